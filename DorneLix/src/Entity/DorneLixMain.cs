/*
 * The header of one payslip: one employee's card, name, year and month, the month's durations as
 * text, mission and absence as day counts, and the added, subtracted and paid sums. It is filled
 * in code by LanlaNorLocal before being stored, or from a database row through the reader
 * constructor, whose column names follow LtbdorneLixMain.
 */
using System.Data;

namespace DorneLix.Entity
{
    /// <summary>
    /// سرفصل فیش حقوق: one employee's month, its figures as "hours:minutes" texts and day counts,
    /// and the sums of its lines.
    /// </summary>
    public class DorneLixMain
    {
        /// <summary>
        /// Zero until the header has been stored and read back with the mID the database gives it.
        /// </summary>
        public long mID { get; set; }
        public int mCardNo { get; set; }
        public string mName { get; set; }
        public string mFamily { get; set; }
        public int mYear { get; set; }
        public int mMonth { get; set; }
        public string mShiftDuration { get; set; }
        public string mWorkDuration { get; set; }

        /// <summary>
        /// اضافه کار قبل از وقت
        /// </summary>
        public string mOverBefore { get; set; }
        public string mOverTime { get; set; }
        public string mOverHoliday { get; set; }
        public string mOverMission { get; set; }
        public string mNightWork { get; set; }
        public string mLate { get; set; }
        public string mEarly { get; set; }
        public string mDeduction { get; set; }
        public string mLateAllowed { get; set; }
        public string mMissionHourly { get; set; }
        public int mMissionDaily { get; set; }
        public int mAbsence { get; set; }
        public decimal mSumAdd { get; set; }
        public decimal mSumSub { get; set; }
        public decimal mSumPay { get; set; }
        public string mComment { get; set; }

        public DorneLixMain()
        {
            // Only mComment gets a default; every other text stays null until it is set.
            mComment = "";
        }

        public DorneLixMain(IDataReader inReader)
        {
            // Each column goes through ToString first, so a null database value arrives as empty
            // text before catalyzer.StringToInt sees it.
            mID = catalyzer.StringToInt(inReader["mID"].ToString(), 0);
            mCardNo = catalyzer.StringToInt(inReader["mCardNo"].ToString(), 0);
            mName = inReader["mName"].ToString();
            mFamily = inReader["mFamily"].ToString();
            mYear = catalyzer.StringToInt(inReader["mYear"].ToString(), 0);
            mMonth = catalyzer.StringToInt(inReader["mMonth"].ToString(), 0);
            mShiftDuration = inReader["mShiftDuration"].ToString();
            mWorkDuration = inReader["mWorkDuration"].ToString();
            mOverBefore = inReader["mOverBefore"].ToString();
            mOverTime = inReader["mOverTime"].ToString();
            mOverHoliday = inReader["mOverHoliday"].ToString();
            mOverMission = inReader["mOverMission"].ToString();
            mNightWork = inReader["mNightWork"].ToString();
            mLate = inReader["mLate"].ToString();
            mEarly = inReader["mEarly"].ToString();
            mDeduction = inReader["mDeduction"].ToString();
            mLateAllowed = inReader["mLateAllowed"].ToString();
            mMissionHourly = inReader["mMissionHourly"].ToString();
            mMissionDaily = catalyzer.StringToInt(inReader["mMissionDaily"].ToString(), 0);
            mAbsence = catalyzer.StringToInt(inReader["mAbsence"].ToString(), 0);
            // The sums use decimal.Parse instead of StringToInt, so an empty or non-numeric sum
            // throws here instead of getting a default.
            mSumAdd = decimal.Parse(inReader["mSumAdd"].ToString());
            mSumSub = decimal.Parse(inReader["mSumSub"].ToString());
            mSumPay = decimal.Parse(inReader["mSumPay"].ToString());
            mComment = inReader["mComment"].ToString();
        }
    }
}
