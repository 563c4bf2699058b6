/*
 * Builds SQL text for one table from an entity's field list and runs it through an
 * ElmevelDBWorkers created in the constructor. Each of select, insert, edit, delete and
 * createTable writes the whole statement into the worker's SqlCommand and then calls ExecuteReader
 * or ExecuteNonQuery. Values are written into the text itself, through escapeQuotes or
 * plainLiteral depending on each field's isQuotationNeed, and the worker's parameters list is left
 * untouched. The entity's first field acts as the key for delete and edit and becomes the primary
 * key in createTable. No method throws; each returns false and leaves the reason in errorMessage,
 * prefixed with this object's ToString in parentheses.
 */
using System;
using System.Data;
using System.Globalization;

namespace EvvaNex
{
    public class ElmevelDAO : IDisposable
    {
        /// <summary>
        /// Only failures set this, and a later success does not clear it, so it is meaningful only
        /// right after a method returned false.
        /// </summary>
        public string errorMessage { get; private set; }
        public string tableName { get; set; }

        /// <summary>
        /// One worker serves every statement of this object and each call overwrites its
        /// SqlCommand, so concurrent calls on one instance would overwrite each other's text.
        /// </summary>
        private readonly ElmevelDBWorkers _dbWorker = null;

        public ElmevelDAO(string inTableName, ElmevelDatabase inDatabase)
        {
            tableName = inTableName;
            _dbWorker = new ElmevelDBWorkers(inDatabase);
        }

        /// <summary>
        /// Doubles every single quote so the text can sit between the quotes the callers add, e.g.
        /// it's becomes it''s; a null value gives empty text.
        /// </summary>
        private static string escapeQuotes(object inValue)
        {
            return Convert.ToString(inValue).Replace("'", "''");
        }

        /// <summary>
        /// A bool, or any value whose text parses as true or false, becomes True or False;
        /// everything else goes through Convert.ToInt64, so 12 gives 12, a double 3.6 gives 4, null
        /// gives 0, and non-numeric text throws, which every caller catches and returns false.
        /// </summary>
        private static string plainLiteral(object inValue)
        {
            bool flag;
            if (inValue is bool || Boolean.TryParse(Convert.ToString(inValue), out flag))
                return Convert.ToBoolean(inValue).ToString(CultureInfo.InvariantCulture);
            return Convert.ToInt64(inValue).ToString(CultureInfo.InvariantCulture);
        }

        public bool select(string inWHERE, string inORDER, out DataTable outList)
        {
            outList = null;
            try
            {
                // An empty inWHERE or inORDER leaves that clause out; a null one throws on Length
                // and ends in the catch below.
                if (inWHERE.Length > 0) inWHERE = String.Format("WHERE {0}", inWHERE);
                if (inORDER.Length > 0) inORDER = String.Format("ORDER BY {0}", inORDER);
                #region sql command
                _dbWorker.SqlCommand = String.Format(
                                            "SELECT * FROM {0} {1} {2}",
                                            tableName, inWHERE, inORDER);
                #endregion
                // The worker's message already carries its own prefix, so the stored text nests
                // two, e.g. (EvvaNex.ElmevelDAO) followed by the worker's message.
                if (_dbWorker.ExecuteReader(out outList)) return true;
                else errorMessage = string.Format("({0}){1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes every row whose first column equals the entity's first field value, so a first
        /// field that is not unique deletes all matching rows.
        /// </summary>
        public bool delete(ElmevelDatabaseEntitiesClass inEntity)
        {
            try
            {
                string where = String.Format("WHERE {0}=", inEntity.identifier.name);
                // VARCHAR and DATETIME keys are quoted with escaped content, other types use
                // plainLiteral; a LONG key id with value 7 gives WHERE id=7.
                if (inEntity.identifier.isQuotationNeed)
                    where = string.Format("{0}'{1}'", where, escapeQuotes(inEntity.identifier.value));
                else
                    where = string.Format("{0}{1}", where, plainLiteral(inEntity.identifier.value));

                _dbWorker.SqlCommand = string.Format("DELETE FROM {0} {1}", tableName, where);

                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}){1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets every non-AUTOINCREMENT field, the key included, to its current value on the row
        /// matched by the first field.
        /// </summary>
        public bool edit(ElmevelDatabaseEntitiesClass inEntity)
        {
            try
            {
                string where = String.Format("WHERE {0}=", inEntity.identifier.name);
                if (inEntity.identifier.isQuotationNeed)
                    where = string.Format("{0}'{1}'", where, escapeQuotes(inEntity.identifier.value));
                else
                    where = string.Format("{0}{1}", where, plainLiteral(inEntity.identifier.value));
                string values = "";
                foreach (var item in inEntity.fields)
                {
                    if (item.type == ElmevelDatabaseFieldTypes.AUTOINCREMENT) continue;
                    if (item.isQuotationNeed)
                        values += string.Format("{0}='{1}',", item.name, escapeQuotes(item.value));
                    else
                        values += string.Format("{0}={1},", item.name, plainLiteral(item.value));
                }
                // Drops the trailing comma; when every field is AUTOINCREMENT nothing is left and
                // the statement has nothing after SET.
                if (values.Length > 0)
                    values = values.Substring(0, values.Length - 1);
                #region sql command
                _dbWorker.SqlCommand = string.Format(
                                        "UPDATE {0} SET {1} {2}",
                                        tableName, values, where);
                #endregion
                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}){1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Columns and values are appended in the same iteration, so the two lists stay aligned
        /// position by position.
        /// </summary>
        public bool insert(ElmevelDatabaseEntitiesClass inEntity)
        {            
            try
            {
                string columns = "";
                string values = "";
                foreach (var item in inEntity.fields)
                {
                    if (item.type == ElmevelDatabaseFieldTypes.AUTOINCREMENT) continue;
                    columns += string.Format("{0},", item.name);
                    if (item.isQuotationNeed)
                        values += string.Format("'{0}',", escapeQuotes(item.value));
                    else
                        values += string.Format("{0},", plainLiteral(item.value));
                }
                // Trims the trailing comma from each list, e.g. fields name and age give name,age
                // and 'x',30.
                if (columns.Length > 0) 
                    columns = columns.Substring(0, columns.Length - 1);
                if (values.Length > 0) 
                    values = values.Substring(0, values.Length - 1);
                #region sql command
                _dbWorker.SqlCommand = string.Format(
                                        "INSERT INTO {0} ({1}) VALUES ({2})",
                                        tableName, columns, values);
                #endregion
                if (_dbWorker.ExecuteNonQuery()) return true;
                else errorMessage = string.Format("({0}){1}", this, _dbWorker.errorMessage);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                return false;
            }
        }

        public bool createTable(ElmevelDatabaseEntitiesClass inEntity)
        {
            // Each column is prepended with a comma, so the string always starts with one that
            // Substring(1) drops; with no fields, Substring(1) on empty text throws and the catch
            // returns false.
            string fields = "";
            try
            {
                //building fields
                foreach (var item in inEntity.fields)
                {
                    // Underscores in the enum name become spaces, and VARCHAR then takes its
                    // length, e.g. a field title of length 50 adds , title VARCHAR(50).
                    fields = string.Format("{0}, {1} {2}", fields, item.name, item.type.ToString().Replace("_", " "));
                    if (item.type == ElmevelDatabaseFieldTypes.VARCHAR)
                        fields = string.Format("{0}({1})", fields, item.length);
                    fields += " NOT NULL ";

                    // The match is by reference to fields[0], so only the first field becomes
                    // PRIMARY KEY; every column is NOT NULL.
                    if (item == inEntity.identifier) fields += " PRIMARY KEY ";
                }
                //execute
                _dbWorker.SqlCommand = string.Format("CREATE TABLE {0} ({1})", tableName, fields.Substring(1));

                if (!_dbWorker.ExecuteNonQuery())
                {
                    errorMessage = string.Format("({0}){1}", this, _dbWorker.errorMessage);
                    return false;
                }                    
                return true;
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
            // The worker, and with it the connection, is released only on an explicit Dispose; the
            // finalizer path leaves managed objects alone.
            if (disposing)
            {
                if (_dbWorker != null)
                    _dbWorker.Dispose();
            }
        }
        ~ElmevelDAO()
        {
            Dispose(false);
        }
    }
}
