/*
 * Reads and writes LZarayeb rows through ElmevelDBWorker in the same pattern as the other
 * data-access classes: one worker per call in a using block, SQL built as text, a bool result, and
 * the last failure stored in the shared static errorMessage. Rows are chosen by card number, not
 * by a separate ID, so edit and delete act on every row for that card.
 */
using System.Collections.Generic;
using EvvaNex;
using DorneLix.Entity;

namespace DorneLix.Model
{
    class LDaoZarayebs
    {
        public static string errorMessage { get; set; }

        /// <summary>
        /// Loads every row sorted by card number; an empty table gives an empty list and true.
        /// </summary>
        public static bool list(out List<LZarayeb> outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "SELECT * FROM LtblZarayeb ORDER BY mCardNo";
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoZarayebs) fail to load data. \n" + worker.errorMessage;
                    outList = null;
                    return false;
                }
                List<LZarayeb> arrL = new List<LZarayeb>();
                while (worker.dataReader.Read())
                {
                    arrL.Add(new LZarayeb(worker.dataReader));
                }
                worker.closeReader();
                outList = arrL;
                return true;
            }
        }

        /// <summary>
        /// A query failure returns false. No matching row returns true, with outItem null and
        /// errorMessage set. Only the first matching row is read, even though year and month are
        /// stored.
        /// </summary>
        public static bool getByCardNo(int inCardNo, out LZarayeb outItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = string.Format("SELECT * FROM LtblZarayeb WHERE mCardNo = {0}",
                    inCardNo);
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoZarayebs) fail to load data. \n" + worker.errorMessage;
                    outItem = null;
                    return false;
                }
                if (!worker.dataReader.Read())
                {
                    errorMessage = "(LDaoZarayebs) fail to load data. \nItem not found";
                    outItem = null;
                }
                else
                {
                    outItem = new LZarayeb(worker.dataReader);
                }
                // Closed on both the found and the not-found path.
                worker.closeReader();
                return true;
            }
        }

        public static bool add(LZarayeb inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Every value is written without quotes, so each field must format as a plain
                // number, and the column and value lists must stay in the same order.
                worker.SqlCommand = @"INSERT INTO LtblZarayeb ( mCardNo,mYear,mMonth,mBaseSalary,mOverBefore,mOverTime,mOverHoliday,mOverMission,mNightWork,mLate,mEarly,mDeduction,mLateAllowed,mMissionHourly,mMissionDaily,mAbsence) VALUES (" +
inItem.mCardNo.ToString() + "," +
inItem.mYear.ToString() + "," +
inItem.mMonth.ToString() + "," +
inItem.mBaseSalary.ToString() + "," +
inItem.mOverBefore.ToString() + "," +
inItem.mOverTime.ToString() + "," +
inItem.mOverHoliday.ToString() + "," +
inItem.mOverMission.ToString() + "," +
inItem.mNightWork.ToString() + "," +
inItem.mLate.ToString() + "," +
inItem.mEarly.ToString() + "," +
inItem.mDeduction.ToString() + "," +
inItem.mLateAllowed.ToString() + "," +
inItem.mMissionHourly.ToString() + "," +
inItem.mMissionDaily.ToString() + "," +
inItem.mAbsence.ToString() + ")";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoZarayebs) fail to add data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        public static bool edit(LZarayeb inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // The WHERE uses only mCardNo, so year and month are overwritten instead of
                // choosing a row, and every row for that card gets the same values. The card
                // number is not in the SET list, so this call cannot change it.
                worker.SqlCommand =
                    @"UPDATE LtblZarayeb SET " +
                    string.Format("mYear={0},", inItem.mYear) +
                    string.Format("mMonth={0},", inItem.mMonth) +
                    string.Format("mBaseSalary={0},", inItem.mBaseSalary) +
                    string.Format("mOverBefore={0},", inItem.mOverBefore) +
                    string.Format("mOverTime={0},", inItem.mOverTime) +
                    string.Format("mOverHoliday={0},", inItem.mOverHoliday) +
                    string.Format("mOverMission={0},", inItem.mOverMission) +
                    string.Format("mNightWork={0},", inItem.mNightWork) +
                    string.Format("mLate={0},", inItem.mLate) +
                    string.Format("mEarly={0},", inItem.mEarly) +
                    string.Format("mDeduction={0},", inItem.mDeduction) +
                    string.Format("mLateAllowed={0},", inItem.mLateAllowed) +
                    string.Format("mMissionHourly={0},", inItem.mMissionHourly) +
                    string.Format("mMissionDaily={0},", inItem.mMissionDaily) +
                    string.Format("mAbsence={0}", inItem.mAbsence) +
                    " WHERE mCardNo=" + inItem.mCardNo.ToString();
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoZarayebs) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }

        }

        public static bool deleteAll()
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // No WHERE clause, so every row in the table is removed.
                worker.SqlCommand = "DELETE FROM LtblZarayeb";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoZarayebs) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        public static bool delete(LZarayeb inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Deletes every row for the card, whatever its year and month.
                worker.SqlCommand = string.Format("DELETE FROM LtblZarayeb WHERE mCardNo={0}", inItem.mCardNo);
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoZarayebs) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

    }
}
