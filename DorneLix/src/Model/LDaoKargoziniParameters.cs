/*
 * Static reads and writes of the LtblKargoziniParameter table, each call on its own
 * ElmevelDBWorker: list returns every row ordered by mID, add inserts one row, deleteAll empties
 * the table. Each returns false on failure and puts a message naming this class, followed by the
 * worker's own message, in errorMessage, which is not cleared on success.
 */
namespace DorneLix.Model
{
    using System.Collections.Generic;
    using DorneLix.Entity;

    /// <summary>
    /// The nine personnel parameters, the twin of LDaoKasrEzafeParameters; failures return false
    /// with the reason in errorMessage.
    /// </summary>
    class LDaoKargoziniParameters
    {
        public static string errorMessage { get; set; }

        public static bool list(out List<LKargoziniParameter> outList)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "SELECT * FROM LtblKargoziniParameter ORDER BY mID";
                if (!worker.ExecuteReader())
                {
                    errorMessage = "(LDaoKargoziniParameters) fail to load data. \n" + worker.errorMessage;
                    // outList is null on failure and an empty list when the table has no rows.
                    outList = null;
                    return false;
                }

                List<LKargoziniParameter> tmpList = new List<LKargoziniParameter>();
                while (worker.dataReader.Read())
                {
                    tmpList.Add(new LKargoziniParameter(worker.dataReader));
                }
                // The reader is closed only on this path, after every row has been read.
                worker.closeReader();
                outList = tmpList;
                return true;
            }
        }

        public static bool add(LKargoziniParameter inItem)
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "INSERT INTO LtblKargoziniParameter (mID,mTitle,mTax,mInsurance) VALUES (?,?,?,?)";
                // Values bind in the order of the ? placeholders, so this order must follow the
                // column list of the statement above.
                worker.parameters.AddRange(new object[] { inItem.mID, inItem.mTitle, inItem.mTax, inItem.mInsurance });
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKargoziniParameters) fail to add data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }

        public static bool deleteAll()
        {
            using (ElmevelDBWorker worker = new ElmevelDBWorker())
            {
                worker.SqlCommand = "DELETE FROM LtblKargoziniParameter";
                if (!worker.ExecuteNonQuery())
                {
                    errorMessage = "(LDaoKargoziniParameters) fail to delete data. \n" + worker.errorMessage;
                    return false;
                }
                return true;
            }
        }
    }
}
