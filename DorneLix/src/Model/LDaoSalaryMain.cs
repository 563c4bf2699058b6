/*
 * Reads and writes pay-slip header rows (DorneLixMain) through ElmevelDBWorker. Each method opens
 * its own worker in a using block, builds the SQL as text with the values inlined and returns
 * false only on a database error. In that case the reason goes into the static errorMessage, which
 * all callers share and which is never cleared on success. Text values pass through sqlText before
 * being quoted; numbers are inlined with ToString or string.Format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvvaNex;
using DorneLix.Entity;

namespace DorneLix.Model
{
    public class LDaoSalaryMain
    {
        public static string errorMessage { get; set; }

        /// <summary>
        /// Loads every row sorted by family name; an empty table gives an empty list and true.
        /// </summary>
        public static bool list(out List<DorneLixMain> outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "SELECT * FROM LtbdorneLixMain ORDER BY mFamily";
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoSalaryMains) fail to load data. \n" + worker.errorMessage;
                    outList = null;
                    return false;
                }
                List<DorneLixMain> arrL = new List<DorneLixMain>();
                while (worker.dataReader.Read())
                {
                    arrL.Add(new DorneLixMain(worker.dataReader));
                }
                worker.closeReader();
                outList = arrL;
                return true;
            }
        }

        /// <summary>
        /// Picks the slip for one card in one year and month. When no row matches, it still returns
        /// true, with outItem null and errorMessage set, so null means not found and false means
        /// the query failed. When several rows match, only the first one the database returns is
        /// used.
        /// </summary>
        public static bool getByCardNo(int inCardNo, int inYear, int inMonth, out DorneLixMain outItem)
        {

            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = string.Format("SELECT * FROM LtbdorneLixMain WHERE (mCardNo = {0} AND mYear={1} AND mMonth={2})",
                    inCardNo, inYear, inMonth);
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoSalaryMain) fail to load data. \n" + worker.errorMessage;
                    outItem = null;
                    return false;
                }
                if (!worker.dataReader.Read())
                {
                    errorMessage = "(LDaoSalaryMain) fail to load data. \n" +
                        "Item not found";
                    outItem = null;
                }
                else
                {
                    outItem = new DorneLixMain(worker.dataReader);
                }
                // Runs on both the found and the not-found path; the early return above skips it
                // because no reader was opened.
                worker.closeReader();
                return true;
            }
        }

        /// <summary>
        /// Returns every month for one card in database order, as an array that is empty rather
        /// than null when nothing matches.
        /// </summary>
        internal static bool getAllByCardNo(int inCardNo, out DorneLixMain[] outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = string.Format(
                    "SELECT * FROM LtbdorneLixMain WHERE (mCardNo = {0})", inCardNo);
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoSalaryMains) fail to load data. \n" + worker.errorMessage;
                    outList = null;
                    return false;
                }
                List<DorneLixMain> arrL = new List<DorneLixMain>();
                while (worker.dataReader.Read())
                {
                    arrL.Add(new DorneLixMain(worker.dataReader));
                }
                worker.closeReader();
                outList = arrL.ToArray();
                return true;
            }
        }

        public static bool add(DorneLixMain inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // The column list and the value list must stay in the same order, and mID is not
                // listed, so this insert supplies no ID. Text columns are wrapped in single quotes
                // after sqlText. Card number, year, month, mission days, absence and the three
                // sums are written bare, so they must format as plain numbers.
                worker.SqlCommand = @"INSERT INTO LtbdorneLixMain ( mCardNo,mName,mFamily,mYear,mMonth,mShiftDuration,mWorkDuration,mOverBefore,mOverTime,mOverHoliday,mOverMission,mNightWork,mLate,mEarly,mDeduction,mLateAllowed,mMissionHourly,mMissionDaily,mAbsence,mSumAdd,mSumSub,mSumPay,mComment) VALUES (" +
inItem.mCardNo.ToString() + ",'" +
sqlText(inItem.mName) + "','" +
sqlText(inItem.mFamily) + "'," +
inItem.mYear.ToString() + "," +
inItem.mMonth.ToString() + ",'" +
sqlText(inItem.mShiftDuration) + "','" +
sqlText(inItem.mWorkDuration) + "','" +
sqlText(inItem.mOverBefore) + "','" +
sqlText(inItem.mOverTime) + "','" +
sqlText(inItem.mOverHoliday) + "','" +
sqlText(inItem.mOverMission) + "','" +
sqlText(inItem.mNightWork) + "','" +
sqlText(inItem.mLate) + "','" +
sqlText(inItem.mEarly) + "','" +
sqlText(inItem.mDeduction) + "','" +
sqlText(inItem.mLateAllowed) + "','" +
sqlText(inItem.mMissionHourly) + "'," +
inItem.mMissionDaily.ToString() + "," +
inItem.mAbsence.ToString() + "," +
inItem.mSumAdd.ToString() + "," +
inItem.mSumSub.ToString() + "," +
inItem.mSumPay.ToString() + ",'" +
sqlText(inItem.mComment) + "')";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryMains) fail to add data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        public static bool edit(DorneLixMain inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Rewrites every column, including card number, year and month, on the row chosen
                // by mID, so the item must carry the mID of a stored row. The three sums are
                // written through an (int) cast.
                worker.SqlCommand =
                    @"UPDATE LtbdorneLixMain SET " +
                    string.Format("mCardNo={0},", inItem.mCardNo) +
                    string.Format("mName='{0}',", sqlText(inItem.mName)) +
                    string.Format("mFamily='{0}',", sqlText(inItem.mFamily)) +
                    string.Format("mYear={0},", inItem.mYear) +
                    string.Format("mMonth={0},", inItem.mMonth) +
                    string.Format("mShiftDuration='{0}',", sqlText(inItem.mShiftDuration)) +
                    string.Format("mWorkDuration='{0}',", sqlText(inItem.mWorkDuration)) +
                    string.Format("mOverBefore='{0}',", sqlText(inItem.mOverBefore)) +
                    string.Format("mOverTime='{0}',", sqlText(inItem.mOverTime)) +
                    string.Format("mOverHoliday='{0}',", sqlText(inItem.mOverHoliday)) +
                    string.Format("mOverMission='{0}',", sqlText(inItem.mOverMission)) +
                    string.Format("mNightWork='{0}',", sqlText(inItem.mNightWork)) +
                    string.Format("mLate='{0}',", sqlText(inItem.mLate)) +
                    string.Format("mEarly='{0}',", sqlText(inItem.mEarly)) +
                    string.Format("mDeduction='{0}',", sqlText(inItem.mDeduction)) +
                    string.Format("mLateAllowed='{0}',", sqlText(inItem.mLateAllowed)) +
                    string.Format("mMissionHourly='{0}',", sqlText(inItem.mMissionHourly)) +
                    string.Format("mMissionDaily={0},", inItem.mMissionDaily) +
                    string.Format("mAbsence={0},", inItem.mAbsence) +
                    string.Format("mSumAdd={0},", (int)inItem.mSumAdd) +
                    string.Format("mSumSub={0},", (int)inItem.mSumSub) +
                    string.Format("mSumPay={0},", (int)inItem.mSumPay) +
                    string.Format("mComment='{0}'", sqlText(inItem.mComment)) +
                    " WHERE mID=" + inItem.mID.ToString();
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryMains) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }

        }

        public static bool delete(DorneLixMain inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Removes only the row with this mID; the same card's other months stay.
                worker.SqlCommand = string.Format("DELETE FROM LtbdorneLixMain WHERE mID={0}", inItem.mID);
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryMain) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Null becomes empty text. Otherwise ToString is used and each single quote is doubled so
        /// the value stays inside its SQL string literal; for example a'b becomes a''b.
        /// </summary>
        private static string sqlText(object inValue)
        {
            return inValue == null ? "" : inValue.ToString().Replace("'", "''");
        }

    }
}
