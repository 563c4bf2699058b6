/*
 * Builds a salary header row from one working-time record. The default constructor declares the
 * column list that the base class reads and writes by name, and the second constructor runs it
 * through this() first, so every setByName call below finds its column. The formula list is taken
 * but not used to fill any column.
 */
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
            // The column names here must match those used by setByName below. mID, mSumAdd,
            // mSumSub, mSumPay and mComment are not set by the second constructor, so they keep
            // the defaults given in this list.
            fields = new ElmevelEntityFields[]
                {
                    new ElmevelEntityFields("mID", ElmevelDatabaseFieldTypes.AUTOINCREMENT, 0, 0)
                    ,new ElmevelEntityFields("mCardNo", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mName", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntityFields("mFamily", ElmevelDatabaseFieldTypes.VARCHAR, 50, "")
                    ,new ElmevelEntityFields("mYear", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mMonth", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mShiftDuration", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mWorkDuration", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mOverBefore", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mOverTime", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mOverHoliday", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mOverMission", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mNightWork", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mLate", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mEarly", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mDeduction", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mLateAllowed", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mMissionHourly", ElmevelDatabaseFieldTypes.VARCHAR, 20, "")
                    ,new ElmevelEntityFields("mMissionDaily", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mAbsence", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mSumAdd", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mSumSub", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mSumPay", ElmevelDatabaseFieldTypes.LONG, 0, 0)
                    ,new ElmevelEntityFields("mComment", ElmevelDatabaseFieldTypes.VARCHAR, 255, "")
                };
        }

        /// <summary>
        /// The header comes from the working time. The detail list starts empty and the loop body
        /// adds nothing, so it stays empty for every formula list passed in.
        /// </summary>
        public ElmevelSalaryMain(ElmevelWorkingTime inWorkingTime, List<ElmevelFormula> inFormulaList) : this()
        {
            // The cardNo getter returns -1 when the stored card number does not parse as an
            // integer, so a bad import value reaches this column as -1.
            setByName("mCardNo", inWorkingTime.cardNo);
            setByName("mName", inWorkingTime.name);
            setByName("mFamily", inWorkingTime.family);
            setByName("mYear", inWorkingTime.year);
            setByName("mMonth", inWorkingTime.month);
            // Shift duration is taken from the working time's monthDuration, so the column name
            // and the source property differ.
            setByName("mShiftDuration", inWorkingTime.monthDuration);
            setByName("mWorkDuration", inWorkingTime.workingDuration);
            setByName("mOverBefore", inWorkingTime.overBefore);
            // This column takes totalOverTime, not overtime; overtime and overForbidden are not
            // copied anywhere in the header.
            setByName("mOverTime", inWorkingTime.totalOverTime);
            setByName("mOverHoliday", inWorkingTime.overHoliday);
            setByName("mOverMission", inWorkingTime.overMission);
            setByName("mNightWork", inWorkingTime.nightWorking);
            setByName("mLate", inWorkingTime.late);
            setByName("mEarly", inWorkingTime.earlyGo);
            // This column takes totalDeduction, while the working time's plain deduction value is
            // dropped.
            setByName("mDeduction", inWorkingTime.totalDeduction);
            setByName("mLateAllowed", inWorkingTime.lateAllowed);
            setByName("mMissionHourly", inWorkingTime.missionHours);
            // Mission days and absence days go into LONG columns, unlike the time values, which go
            // into 20-character text columns. Their getters return -1 when the stored text does
            // not parse.
            setByName("mMissionDaily", inWorkingTime.missionDays);
            setByName("mAbsence", inWorkingTime.absenceDays);
            // inFormulaList must not be null, because foreach on a null list throws
            // NullReferenceException even though the loop body is empty.
            foreach (ElmevelFormula formula in inFormulaList)
            {
            }
        }

    }
}
