using System;
using System.Collections.Generic;
using EvvaNex;

namespace LanlaNor.Entities
{
    /// <summary>
    /// salary report main class which compose with a list of salary report elements
    /// </summary>
    public class ElmevelSalaryMain : ElmevelDatabaseEntitiesClass
    {
        /// <summary>
        /// a list contains salary report elements
        /// </summary>
        public List<ElmevelSalaryDetails> detail = new List<ElmevelSalaryDetails>();

        /// <summary>
        /// The header's columns in LtbdorneLixMain; mOverBefore and the other times are texts.
        /// </summary>
        public ElmevelSalaryMain()
        {
            fileds = new ElmevelEntitiyFields[]
                {
                    new ElmevelEntitiyFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0)
                    ,new ElmevelEntitiyFields("mCardNo", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntitiyFields("mFamily", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntitiyFields("mYear", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mMonth", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mShiftDuration", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mWorkDuration", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mOverBefore", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mOverTime", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mOverHoliday", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mOverMission", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mNightWork", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mLate", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mEarly", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mDeduction", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mLateAllowed", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mMissionHourly", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntitiyFields("mMissionDaily", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mAbsence", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mSumAdd", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mSumSub", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mSumPay", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntitiyFields("mComment", ElmevelDatabaseFieldTypes.VARCHAR, 255, "")
                };
        }

        /// <summary>
        /// The header comes from the working time. The detail list starts empty and the loop body
        /// adds nothing, so it stays empty for every formula list passed in.
        /// </summary>
        public ElmevelSalaryMain(ElmevelWorkingTime inWorkingTime, List<ElmevelFormula> inFormulaList) : this()
        {
            setByName("mCardNo", inWorkingTime.cardNo);
            setByName("mName", inWorkingTime.name);
            setByName("mFamily", inWorkingTime.family);
            setByName("mYear", inWorkingTime.year);
            setByName("mMonth", inWorkingTime.month);
            setByName("mShiftDuration", inWorkingTime.monthDuration);
            setByName("mWorkDuration", inWorkingTime.workingDuration);
            setByName("mOverBefore", inWorkingTime.overBefore);
            setByName("mOverTime", inWorkingTime.totalOverTime);
            setByName("mOverHoliday", inWorkingTime.overHoliday);
            setByName("mOverMission", inWorkingTime.overMission);
            setByName("mNightWork", inWorkingTime.nightWorking);
            setByName("mLate", inWorkingTime.late);
            setByName("mEarly", inWorkingTime.earlyGo);
            setByName("mDeduction", inWorkingTime.totalDeduction);
            setByName("mLateAllowed", inWorkingTime.lateAllowed);
            setByName("mMissionHourly", inWorkingTime.missionHours);
            setByName("mMissionDaily", inWorkingTime.missionDays);
            setByName("mAbsence", inWorkingTime.absenceDays);
            foreach (ElmevelFormula formula in inFormulaList)
            {
            }
        }

    }
}
