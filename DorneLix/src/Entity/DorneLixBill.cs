/*
 * Holds one employee's pay-slip figures for a card number and date as whole numbers: base salary,
 * overtime kinds, night work, lateness, deductions, missions and absence. An instance is either
 * empty from the default constructor or filled from the current row of an open data reader, with
 * columns matched by name.
 */
using System.Data;

namespace DorneLix.Entity
{
    class DorneLixBill
    {
        public int mCardNo { get; set; }
        public string mName { get; set; }
        public string mFamily { get; set; }
        public string mDate { get; set; }
        public int mBaseSalary { get; set; }
        public int mOverBefore { get; set; }
        public int mOverTime { get; set; }
        public int mOverHoliday { get; set; }
        public int mOverMission { get; set; }
        public int mNightWork { get; set; }
        public int mLate { get; set; }
        public int mDeduction { get; set; }
        public int mLateAllowed { get; set; }
        public int mMissionHourly { get; set; }
        public int mMissionDaily { get; set; }
        public int mAbsence { get; set; }

        /// <summary>
        /// Only the two name fields get empty strings here; mDate stays null and every number stays
        /// 0 until set.
        /// </summary>
        public DorneLixBill()
        {
            mName = "";
            mFamily = "";
        }

        /// <summary>
        /// Reads the reader's current row, so the caller must already have called Read, and every
        /// named column must be in the result set. A NULL column arrives as DBNull, whose ToString
        /// is an empty string, so each number goes through catalyzer.StringToInt with 0 as its
        /// second argument rather than a direct parse.
        /// </summary>
        public DorneLixBill(IDataReader inDataReader)
        {
            mCardNo = catalyzer.StringToInt(inDataReader["mCardNo"].ToString(), 0);
            mName = inDataReader["mName"].ToString();
            mFamily = inDataReader["mFamily"].ToString();
            // The date is kept as the database text, with no parsing or format check.
            mDate = inDataReader["mDate"].ToString();
            mBaseSalary = catalyzer.StringToInt(inDataReader["mBaseSalary"].ToString(), 0);
            mOverBefore = catalyzer.StringToInt(inDataReader["mOverBefore"].ToString(), 0);
            mOverTime = catalyzer.StringToInt(inDataReader["mOverTime"].ToString(), 0);
            mOverHoliday = catalyzer.StringToInt(inDataReader["mOverHoliday"].ToString(), 0);
            mOverMission = catalyzer.StringToInt(inDataReader["mOverMission"].ToString(), 0);
            mNightWork = catalyzer.StringToInt(inDataReader["mNightWork"].ToString(), 0);
            mLate = catalyzer.StringToInt(inDataReader["mLate"].ToString(), 0);
            mLateAllowed = catalyzer.StringToInt(inDataReader["mLateAllowed"].ToString(), 0);
            mDeduction = catalyzer.StringToInt(inDataReader["mDeduction"].ToString(), 0);
            mMissionHourly = catalyzer.StringToInt(inDataReader["mMissionHourly"].ToString(), 0);
            mMissionDaily = catalyzer.StringToInt(inDataReader["mMissionDaily"].ToString(), 0);
            mAbsence = catalyzer.StringToInt(inDataReader["mAbsence"].ToString(), 0);
        }
    }
}
