/*
 * Summarizes one employee's attendance for a period: shift and work time, overtime kinds, night
 * work, lateness, deductions, vacation, missions and absence. Time amounts are kept as display
 * strings and day counts as integers. It is filled either from a database row by column position
 * or from an ElmevelWorkingTime result, whose time spans are turned into text by
 * catalyzer.timespan2TimeString.
 */
using LanlaNor;
using System.Data;
using LanlaNor.Entities;

namespace DorneLix.Entity
{
    public class LEmployeeSummary
    {
        public int mCardNo { get; set; }
        public string mName { get; set; }
        public string mFamily { get; set; }
        public string mShiftDuration { get; set; }
        public string mWorkDuration { get; set; }
        public string mOverBefore { get; set; }
        public string mOverTime { get; set; }
        public string mOverHoliday { get; set; }
        public string mOverMission { get; set; }
        public string mOverForbidden { get; set; }
        public string mNightWorking { get; set; }
        public string mLate { get; set; }
        public string mDeduction { get; set; }
        public string mLateAllowed { get; set; }
        public string mVacationHourly { get; set; }
        public int mVacationDays { get; set; }
        public string mMissionHourly { get; set; }
        public int mMissionDays { get; set; }
        public int mAbsenceDays { get; set; }
        public string mComment { get; set; }


        /// <summary>
        /// Columns are read by position, not by name, so the query's column order must match these
        /// indexes exactly; columns 0, 2 to 5, 10, 13, 22 and 25 are never read. Only the card
        /// number and the three day counts become numbers, and every other value is copied as text.
        /// </summary>
        public LEmployeeSummary(IDataReader inRd)
        {
            mCardNo = catalyzer.StringToInt(inRd[28].ToString(), 0);
            mName = inRd[27].ToString();
            mFamily = inRd[26].ToString();
            mShiftDuration = inRd[24].ToString();
            mWorkDuration = inRd[23].ToString();
            mOverBefore = inRd[21].ToString();
            mOverTime = inRd[20].ToString();
            mOverHoliday = inRd[19].ToString();
            mOverMission = inRd[18].ToString();
            mOverForbidden = inRd[17].ToString();
            mNightWorking = inRd[16].ToString();
            mLate = inRd[15].ToString();
            mDeduction = inRd[14].ToString();
            mLateAllowed = inRd[12].ToString();
            mVacationHourly = inRd[9].ToString();
            // Day counts come from columns 11, 8 and 6, which sit between the hourly columns 9 and
            // 7, so the indexes do not follow the field order.
            mVacationDays = safeRead(inRd[11].ToString(), 0);
            mMissionHourly = inRd[7].ToString();
            mMissionDays = safeRead(inRd[8].ToString(), 0);
            mAbsenceDays = safeRead(inRd[6].ToString(), 0);
            mComment = inRd[1].ToString();
        }

        /// <summary>
        /// All values come from the calculated working time and not from storage, so the comment
        /// starts empty.
        /// </summary>
        public LEmployeeSummary(ElmevelWorkingTime inNewWT)
        {
            mCardNo = inNewWT.cardNo;
            mName = inNewWT.name;
            mFamily = inNewWT.family;
            // Every time span here is passed with true as the second argument.
            mShiftDuration = catalyzer.timespan2TimeString(inNewWT.monthDuration, true);
            mWorkDuration = catalyzer.timespan2TimeString(inNewWT.workingDuration, true);
            mOverBefore = catalyzer.timespan2TimeString(inNewWT.overBefore, true);
            mOverTime = catalyzer.timespan2TimeString(inNewWT.totalOverTime, true);
            mOverHoliday = catalyzer.timespan2TimeString(inNewWT.overHoliday, true);
            mOverMission = catalyzer.timespan2TimeString(inNewWT.overMission, true);
            mOverForbidden = catalyzer.timespan2TimeString(inNewWT.overForbidden, true);
            mNightWorking = catalyzer.timespan2TimeString(inNewWT.nightWorking, true);
            mLate = catalyzer.timespan2TimeString(inNewWT.late, true);
            mDeduction = catalyzer.timespan2TimeString(inNewWT.totalDeduction, true);
            mLateAllowed = catalyzer.timespan2TimeString(inNewWT.lateAllowed, true);
            mVacationHourly = catalyzer.timespan2TimeString(inNewWT.vacationHours, true);
            // The stored count is the sum of the three vacation kinds; for example 2 + 1 + 0 gives
            // 3.
            mVacationDays = inNewWT.vacationEstehghaghiDays + inNewWT.vacationEstelajiDays + inNewWT.vacationTashvighiDays;
            mMissionHourly = catalyzer.timespan2TimeString(inNewWT.missionHours, true);
            mMissionDays = inNewWT.missionDays;
            mAbsenceDays = inNewWT.absenceDays;
            mComment = "";
        }

        /// <summary>
        /// int.TryParse leaves 0 for text that is not an integer, such as the empty text of a NULL
        /// column, so a bad cell never throws here.
        /// </summary>
        private int safeRead(string strValue, int inDefault)
        {
            int retVal = inDefault;
            int.TryParse(strValue, out retVal);
            return retVal;
        }

    }
}
