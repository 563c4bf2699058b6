/*
 * Stores the detail lines of a salary record in table LtbdorneLixDetail, with each line tied to
 * its parent by mMainID. list and deleteAll act on all lines of one parent, while add, edit and
 * delete act on a single line. Each method builds its SQL as text and runs it through its own
 * ElmevelDBWorker inside a using block. On failure it returns false and writes the shared static
 * errorMessage, which a later success leaves unchanged.
 */
namespace DorneLix.Model
{
    using System;
    using System.Collections.Generic;
    using DorneLix.Entity;

    class LDaoSalaryDetail
    {
        public static string errorMessage
        {
            set;
            get;
        }

        /// <summary>
        /// Doubles single quotes so the item name fits inside a quoted SQL literal, for example
        /// it's becomes it''s; null stays null and ends up as ''.
        /// </summary>
        private static string escapeSql(string inValue)
        {
            return inValue == null ? null : inValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the lines of one parent ordered by mID; a parent with no lines gives an empty
        /// list and true, and a failed query gives null and false.
        /// </summary>
        public static bool list(long inMainID, out List<DorneLixDetail> outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = String.Format("SELECT * FROM LtbdorneLixDetail WHERE mMainID={0} ORDER BY mID", inMainID);
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoSalaryDetails) fail to load data. \n" + worker.errorMessage;
                    outList = null;
                    return false;
                }

                List<DorneLixDetail> tmpList = new List<DorneLixDetail>();
                while (worker.dataReader.Read())
                {
                    tmpList.Add(new DorneLixDetail(worker.dataReader));
                }
                worker.closeReader();
                outList = tmpList;
                return true;
            }
        }

        /// <summary>
        /// mID is not in the column list, so its value comes from the database rather than from
        /// inItem; the two enum fields are stored as their integer values.
        /// </summary>
        public static bool add(DorneLixDetail inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "INSERT INTO LtbdorneLixDetail " +
                    "( mMainID,mItemName,mItemValue,mEffectOnSalary,mPosition" + 
                    ") VALUES (" +
                     inItem.mMainID.ToString()+
                     ",'" +
                     escapeSql(inItem.mItemName)+
                     "'," +
                     inItem.mItemValue.ToString()+
                     "," +
                     ((int)inItem.mEffectOnSalary).ToString()+
                     "," +
                     ((int)inItem.mPosition).ToString()+

                    ")";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryDetails) fail to add data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Rewrites every column of the line whose mID matches. mID is set to its own value, so the
        /// key stays the same, while a changed mMainID moves the line to another parent.
        /// </summary>
        public static bool edit(DorneLixDetail inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "UPDATE LtbdorneLixDetail SET " +
                    String.Format( "mID={0},", inItem.mID) + 
                    String.Format( "mMainID={0},", inItem.mMainID) + 
                    String.Format( "mItemName='{0}',", escapeSql(inItem.mItemName)) + 
                    String.Format( "mItemValue={0},", inItem.mItemValue) + 
                    String.Format( "mEffectOnSalary={0},", (int)inItem.mEffectOnSalary) + 
                    String.Format( "mPosition={0}", (int)inItem.mPosition) +
               
                    " WHERE mID=" + inItem.mID.ToString();
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryDetails) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes all lines whose mMainID equals inMainID, the same set that list returns for that
        /// parent.
        /// </summary>
        public static bool deleteAll(long inMainID)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "DELETE FROM LtbdorneLixDetail" +
                        String.Format(" WHERE mMainID={0}", inMainID)
               ;
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryDetails) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes the single line with the item's mID; no other field of inItem is read.
        /// </summary>
        public static bool delete(DorneLixDetail inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "DELETE FROM LtbdorneLixDetail" +
                    String.Format(" WHERE mID={0}", inItem.mID)
               ;
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoSalaryDetails) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }
    }
}
