using System.Data;

namespace DorneLix.Entity
{
    /// <summary>
    /// ضرایب: one employee's base salary and the coefficient of each figure of the month. A
    /// coefficient above zero is an amount per hour or day; one below zero pays minus the
    /// coefficient times the base salary over ten million per hour or day (ElmevelFishItemCalculate).
    /// </summary>
    public class LZarayeb
    {
        public int mCardNo { get; set; }
        public int mYear { get; set; }
        public int mMonth { get; set; }
        public int mBaseSalary { get; set; }

        /// <summary>
        /// اضافه کار قبل از وقت
        /// </summary>
        public int mOverBefore { get; set; }
        public int mOverTime { get; set; }
        public int mOverHoliday { get; set; }
        public int mOverMission { get; set; }
        public int mNightWork { get; set; }
        public int mLate { get; set; }
        public int mEarly { get; set; }
        public int mDeduction { get; set; }
        public int mLateAllowed { get; set; }
        public int mMissionHourly { get; set; }
        public int mMissionDaily { get; set; }
        public int mAbsence { get; set; }

        public LZarayeb()
        {
        }

        public LZarayeb(IDataReader inReader)
        {
            mCardNo = catalyzer.StringToInt(inReader["mCardNo"].ToString(), 0);
            mYear = catalyzer.StringToInt(inReader["mYear"].ToString(), 0);
            mMonth = catalyzer.StringToInt(inReader["mMonth"].ToString(), 0);
            mBaseSalary = catalyzer.StringToInt(inReader["mBaseSalary"].ToString(), 0);
            mOverBefore = catalyzer.StringToInt(inReader["mOverBefore"].ToString(), 0);
            mOverTime = catalyzer.StringToInt(inReader["mOverTime"].ToString(), 0);
            mOverHoliday = catalyzer.StringToInt(inReader["mOverHoliday"].ToString(), 0);
            mOverMission = catalyzer.StringToInt(inReader["mOverMission"].ToString(), 0);
            mNightWork = catalyzer.StringToInt(inReader["mNightWork"].ToString(), 0);
            mLate = catalyzer.StringToInt(inReader["mLate"].ToString(), 0);
            mEarly = catalyzer.StringToInt(inReader["mEarly"].ToString(), 0);
            mDeduction = catalyzer.StringToInt(inReader["mDeduction"].ToString(), 0);
            mLateAllowed = catalyzer.StringToInt(inReader["mLateAllowed"].ToString(), 0);
            mMissionHourly = catalyzer.StringToInt(inReader["mMissionHourly"].ToString(), 0);
            mMissionDaily = catalyzer.StringToInt(inReader["mMissionDaily"].ToString(), 0);
            mAbsence = catalyzer.StringToInt(inReader["mAbsence"].ToString(), 0);
        }
    }
}
