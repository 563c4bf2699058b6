/*
 * Reads and writes rows of table LtblKasrEzafeParameter through ElmevelDBWorker, building each SQL
 * statement as text with the values written straight into it. Every public method opens its own
 * worker in a using block, so the worker is disposed when the method returns. Each method reports
 * success as a bool. On failure it stores a message in the shared static errorMessage, which keeps
 * the text of the last failure because a later success never clears it.
 */
namespace DorneLix.Model
{
    using System;
    using System.Collections.Generic;
    using DorneLix.Entity;

    class LDaoKasrEzafeParameters
    {
        /// <summary>
        /// Holds the text of the most recent failure from any method of this class; being static,
        /// one value is shared by all callers and threads.
        /// </summary>
        public static string errorMessage
        {
            set;
            get;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// O'Hara becomes O''Hara; null is passed through, and concatenating null adds nothing, so
        /// the statement gets ''.
        /// </summary>
        private static string escapeSql(string inValue)
        {
            return inValue == null ? null : inValue.Replace("'", "''");
        }

        /// <summary>
        /// Loads all rows, ordered by mID, into a new list; an empty table gives an empty list and
        /// true, while a failed query gives a null list and false.
        /// </summary>
        public static bool list(out List<LKasrEzafeParameter> outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "SELECT * FROM LtblKasrEzafeParameter ORDER BY mID";
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to load data. \n" + worker.errorMessage;
                    outList = null;
                    return false;
                }

                List<LKasrEzafeParameter> tmpList = new List<LKasrEzafeParameter>();
                while (worker.dataReader.Read())
                {
                    tmpList.Add(new LKasrEzafeParameter(worker.dataReader));
                }
                // The reader is closed before the list is handed out, and the using block then
                // disposes the worker.
                worker.closeReader();
                outList = tmpList;
                return true;
            }
        }

        /// <summary>
        /// Looks up one row by its id. True means only that the query ran: when no row matches,
        /// outItem is null and errorMessage is set, yet true is still returned, so a caller must
        /// also test outItem for null.
        /// </summary>
        public static bool getByID(int inID, out LKasrEzafeParameter outItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = String.Format("SELECT * FROM LtblKasrEzafeParameter WHERE mID = {0}", inID);
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to load data. \n" + worker.errorMessage;
                    outItem = null;
                    return false;
                }

                if (!worker.dataReader.Read())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to load data. \nItem not found";
                    outItem = null;
                }
                else
                {
                    outItem = new LKasrEzafeParameter(worker.dataReader);
                }
                worker.closeReader();
                return true;
            }
        }

        /// <summary>
        /// Inserts the item with its own mID, so the caller supplies the key; the numbers are
        /// written with ToString and the title is quoted after escaping.
        /// </summary>
        public static bool add(LKasrEzafeParameter inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "INSERT INTO LtblKasrEzafeParameter " +
                    "( mID,mTitle,mTax,mInsurance" + 
                    ") VALUES (" +
                     inItem.mID.ToString()+
                     ",'" +
                     escapeSql(inItem.mTitle)+
                     "'," +
                     inItem.mTax.ToString()+
                     "," +
                     inItem.mInsurance.ToString()+

                    ")";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to add data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Changes title, tax and insurance of the row whose mID equals the item's; mID appears
        /// only in the WHERE clause, so the key is never changed.
        /// </summary>
        public static bool edit(LKasrEzafeParameter inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "UPDATE LtblKasrEzafeParameter SET " +
                    String.Format("mTitle='{0}',", escapeSql(inItem.mTitle)) +
                    String.Format("mTax={0},", inItem.mTax) + 
                    String.Format("mInsurance={0}", inItem.mInsurance) +
               
                    " WHERE mID=" + inItem.mID.ToString();
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Removes every row of the table, since the statement has no WHERE clause.
        /// </summary>
        public static bool deleteAll()
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = 
                    "DELETE FROM LtblKasrEzafeParameter" 
               ;
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Removes only the row matching the item's mID; no other field of inItem is read.
        /// </summary>
        public static bool delete(LKasrEzafeParameter inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "DELETE FROM LtblKasrEzafeParameter" +
                    String.Format(" WHERE mID={0}", inItem.mID)
               ;
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKasrEzafeParameters) fail to edit data. \n" + worker.errorMessage;
                    return false;
                }

                return true;
            }
        }
    }
}
