using System.Data;
using EvvaNex;
using DorneLix.Core;

namespace DorneLix.Model
{
    /// <summary>
    /// EvvaNex's worker on the program's database, read row by row as the DAOs here do.
    /// </summary>
    class ElmevelDBWorker : ElmevelDBWorkers
    {
        public IDataReader dataReader { get; private set; }

        public ElmevelDBWorker() : base(Current.database)
        {
        }

        public bool ExecuteReader()
        {
            DataTable result;
            if (!ExecuteReader(out result)) return false;
            dataReader = result.CreateDataReader();
            return true;
        }

        public void closeReader()
        {
            dataReader.Close();
        }
    }
}
