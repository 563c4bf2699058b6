/*
 * Reads, adds and deletes settings rows through ElmevelDBWorker, with the SQL built directly as
 * text. Each call opens its own worker in a using block and reports success as a bool. The reason
 * for the last failure goes into the static errorMessage, which all callers share and which is not
 * cleared on success.
 */
using System;
using EvvaNex;
using DorneLix.Entity;

namespace DorneLix.Model
{
    class LDaoDBSettings
    {
        public static string errorMessage { get; set; }

        /// <summary>
        /// Returns false only when the query itself fails. An empty table still returns true, but
        /// with outItem null, so callers must check both. Otherwise the array always has two
        /// entries: the first two rows in query order, or a built-in second entry with ID 1 when
        /// only one row exists. Any further rows are ignored.
        /// </summary>
        public static bool getByDBSettings(out LDBSetting[] outItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "SELECT * FROM LtblDBSettings";
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoDBSettings) fail to load data. \n" + worker.errorMessage;
                    outItem = null;
                    return false;
                }
                if (!worker.dataReader.Read())
                {
                    errorMessage = "(LDaoDBSettings) fail to load data. \n" +
                        "Item not found";
                    outItem = null;
                }
                else
                {
                    outItem = new LDBSetting[2];
                    outItem[0] = new LDBSetting(worker.dataReader);
                    if (worker.dataReader.Read())
                    {
                        outItem[1] = new LDBSetting(worker.dataReader);
                    }
                    else
                    {
                        outItem[1] = new LDBSetting()
                        {
                            ID = 1,
                            Code = "حقوق و دستمزد نمونه"
                        };
                    }
                }
                // Reached on both the empty and the filled path, so the reader is closed before
                // the worker is disposed.
                worker.closeReader();
                return true;
            }
        }

        public static bool add(LDBSetting inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Values are pasted into the SQL text: the ID as a bare number and the code inside
                // quotes with each single quote doubled. A null code is stored as empty text.
                worker.SqlCommand = @"INSERT INTO LtblDBSettings ( mID,mCode) VALUES (" +
inItem.ID.ToString() + ",'" +
(inItem.Code == null ? "" : inItem.Code.Replace("'", "''")) + "')";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoDBSettings) fail to add data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        internal static bool delete(LDBSetting newSett)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                // Removes every row with this ID.
                worker.SqlCommand = "DELETE FROM LtblDBSettings "
                    + " WHERE mID=" + newSett.ID.ToString();
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LtblDBSettings) fail to delete data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }
    }
}
