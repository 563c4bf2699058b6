/*
 * Builds INSERT, UPDATE, DELETE and SELECT statements for one table from name/value pairs
 * collected by fieldsAdd, and runs them through its own ElmevelDBWorkers. Each value is turned
 * into SQL literal text when added, so insert and edit only join the stored pairs. The pairs
 * persist between calls: insert with a field array clears them first, while the other methods use
 * whatever has accumulated. WHERE and ORDER text from the caller is inserted as given, and
 * failures return false with the reason in errorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace EvvaNex
{
    public class ElmevelTableWorkers : IDisposable
    {
        public string errorMessage { get; private set; }        
        public string tableName { get; set; }

        private ElmevelDBWorkers _dbWorker = null;

        /// <summary>
        /// value already holds finished SQL literal text, quotes included for strings.
        /// </summary>
        private class ElmevelTableWorkerParameters
        {
            public string name;
            public string value;

            public ElmevelTableWorkerParameters(string inName, string inValue) { name = inName; value = inValue; }

            public override string ToString() { return String.Format("{0} = {1}", name, value); }
        }
        private List<ElmevelTableWorkerParameters> _parameters =
                        new List<ElmevelTableWorkerParameters>();

        public ElmevelTableWorkers(string inTableName, ElmevelDatabase inDatabase)
        {
            tableName = inTableName;            
            _dbWorker = new ElmevelDBWorkers(inDatabase);
        }

        /// <summary>
        /// String.Format writes a bool as True or False and a long such as 1500 as its digits, with
        /// no quotes.
        /// </summary>
        public void fieldsAdd(string inName, bool inValue)
            { addParameters(inName, String.Format("{0}", inValue)); }
        public void fieldsAdd(string inName, long inValue)
            { addParameters(inName, String.Format("{0}", inValue)); }        
        /// <summary>
        /// Null becomes '' and quotes are doubled, so it's is stored as 'it''s'.
        /// </summary>
        public void fieldsAdd(string inName, string inValue)
            { addParameters(inName, String.Format("'{0}'", (inValue ?? "").Replace("'", "''"))); }
        private void addParameters(string inName, string inValue)
        {
            _parameters.Add(new ElmevelTableWorkerParameters(inName, inValue));
        }
        /// <summary>
        /// Both arguments are ignored; the whole pair list is emptied.
        /// </summary>
        public void fieldsClear(string inName, string inValue)
            { _parameters.Clear(); }

        /// <summary>
        /// With no pairs the statement becomes INSERT INTO t () VALUES ().
        /// </summary>
        public bool insert()
        {
            try
            {
                string columns = "";
                string values = "";
                foreach (ElmevelTableWorkerParameters item in _parameters)
                {
                    columns += string.Format("{0},", item.name);
                    values += string.Format("{0},", item.value);
                }
                if (columns.Length > 0) columns = columns.Substring(0, columns.Length - 1);
                if (values.Length > 0) values = values.Substring(0, values.Length - 1);
                #region sql command
                _dbWorker.SqlCommand = String.Format(
                                        "INSERT INTO {0} ({1}) VALUES ({2})",
                                        tableName, columns, values);
                #endregion
                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}) {1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Pairs a=1 and b='x' with inWHERE id=3 give UPDATE t SET a=1,b='x' WHERE id=3; an empty
        /// inWHERE updates every row.
        /// </summary>
        public bool edit(string inWHERE)
        {
            try
            {
                if (inWHERE.Length > 0) inWHERE = String.Format("WHERE {0}", inWHERE);
                string values = "";
                foreach (ElmevelTableWorkerParameters item in _parameters)
                    values += string.Format("{0}={1},", item.name, item.value);
                if (values.Length > 0) values = values.Substring(0, values.Length - 1);
                _dbWorker.SqlCommand = string.Format(
                                        "UPDATE {0} SET {1} {2}",
                                        tableName, values, inWHERE);
                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}) {1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// An empty inWHERE leaves out the clause and deletes every row of the table.
        /// </summary>
        public bool delete(string inWHERE)
        {
            try
            {
                if (inWHERE.Length > 0) inWHERE = String.Format("WHERE {0}", inWHERE);
                _dbWorker.SqlCommand = string.Format(
                                        "DELETE FROM {0} {1}",
                                        tableName, inWHERE);
                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}) {1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        public bool select(string inWHERE, string inORDER, out DataTable outList)
        {
            outList = null;
            try
            {
                // An empty inWHERE or inORDER leaves that clause out; a null one throws on Length
                // and ends in the catch.
                if (inWHERE.Length > 0) inWHERE = String.Format("WHERE {0}", inWHERE);
                if (inORDER.Length > 0) inORDER = String.Format("ORDER BY {0}", inORDER);
                #region sql command
                _dbWorker.SqlCommand = String.Format(
                                            "SELECT * FROM {0} {1} {2}",
                                            tableName, inWHERE, inORDER);
                #endregion
                if (_dbWorker.ExecuteReader(out outList)) return true;
                else errorMessage = string.Format("({0}) {1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }

        //------------------IDisposable------------------
        //Boiler-plate Code  
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The worker and its connection are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing)
            {
                if (_dbWorker != null) _dbWorker.Dispose();
            }
        }

        ~ElmevelTableWorkers()
        {
            Dispose(false);
        }

        /// <summary>
        /// Inserts one row from the fields' values; a counter field is left to the database.
        /// </summary>
        public void insert(ElmevelEntityFields[] inFields)
        {
            // Clearing first keeps pairs added earlier out of this row.
            _parameters.Clear();
            foreach (ElmevelEntityFields item in inFields)
            {
                if (item.type == ElmevelDatabaseFieldTypes.AUTOINCREMENT) continue;
                // Quoted types are escaped and quoted through fieldsAdd; others use invariant
                // culture, so 2.5 stays 2.5, and a null value gives empty text between the commas.
                if (item.isQuotationNeed) fieldsAdd(item.name, Convert.ToString(item.value));
                else addParameters(item.name, Convert.ToString(item.value, System.Globalization.CultureInfo.InvariantCulture));
            }
            // The result is discarded, so a failure shows only in errorMessage.
            insert();
        }
    }
}
