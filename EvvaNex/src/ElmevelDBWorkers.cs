/*
 * Runs SQL text against a connection created once from an ElmevelDatabase, opening it before each
 * command and closing it afterwards so it does not stay open between calls. Callers set
 * SqlCommand, or pass the text to an overload, then call ExecuteNonQuery or ExecuteReader, and
 * every value in parameters is attached to each command. Failures return false and leave the
 * message in errorMessage. ElmevelSafeConverters turns text into numbers, falling back to a
 * default.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace EvvaNex
{
    public class ElmevelDBWorkers : IDisposable
    {
        public string errorMessage { get; private set; }
        /// <summary>
        /// Kept between calls, so calling ExecuteNonQuery again without setting it reruns the
        /// previous statement.
        /// </summary>
        public string SqlCommand { get; set; }
        /// <summary>
        /// Values for the command's '?' placeholders, in their order.
        /// </summary>
        public List<object> parameters { get; } = new List<object>();

        private readonly IDbConnection _connection = null;

        public ElmevelDBWorkers(ElmevelDatabase inDatabase)
        {
            _connection = inDatabase.createConnectionObject();
        }

        public bool ExecuteNonQuery(string inSQLCommand)
        {
            SqlCommand = inSQLCommand;
            return ExecuteNonQuery();
        }
        public bool ExecuteNonQuery()
        {
            try
            {
                // If Open or the command throws, the catch closes the connection; Close on an
                // already closed connection is allowed in ADO.NET.
                _connection.Open();
                using (IDbCommand cmdObject = _connection.CreateCommand())
                {
                    cmdObject.CommandText = SqlCommand;
                    // The list is never cleared in this class, so values added for one command are
                    // sent with every later command until the caller clears them.
                    addParameters(cmdObject);
                    cmdObject.ExecuteNonQuery();
                }
                _connection.Close();                
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                _connection.Close();
                return false;
            }
        }

        public bool ExecuteReader(string inSQLCommand, out DataTable outResult)
        {
            SqlCommand = inSQLCommand;
            return ExecuteReader(out outResult);
        }
        /// <summary>
        /// All rows are copied into a new DataTable before the connection closes, so the result
        /// stays usable afterwards; on failure outResult is null.
        /// </summary>
        public bool ExecuteReader(out DataTable outResult)
        {
            outResult = null;
            try
            {
                _connection.Open();

                using (IDbCommand cmdObject = _connection.CreateCommand())
                {
                    cmdObject.CommandText = SqlCommand;
                    addParameters(cmdObject);
                    using (IDataReader reader = cmdObject.ExecuteReader())
                    {
                        outResult = new DataTable();
                        outResult.Load(reader);
                    }

                    _connection.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("({0}) {1}", this, ex.Message);
                _connection.Close();
                outResult = null;
                return false;
            }
        }

        /// <summary>
        /// Parameters are unnamed and bound by position; a null entry becomes DBNull.Value because
        /// ADO.NET treats a null Value as a missing value rather than SQL NULL.
        /// </summary>
        private void addParameters(IDbCommand inCommand)
        {
            foreach (object value in parameters)
            {
                IDbDataParameter parameter = inCommand.CreateParameter();
                parameter.Value = value ?? DBNull.Value;
                inCommand.Parameters.Add(parameter);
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
            if (disposing)
            {
                if (_connection != null)
                    _connection.Dispose();
            }
        }
        ~ElmevelDBWorkers()
        {
            Dispose(false);
        }
    }

    public static class ElmevelSafeConverters
    {
        /// <summary>
        /// TryParse sets result to 0 on failure, so the default is assigned again: ("12", 5) gives
        /// 12, while ("abc", 5), null or an overflowing "3000000000" give 5.
        /// </summary>
        public static int StringToInt(string strValue, int inDefault)
        {
            int result = inDefault;
            if (!Int32.TryParse(strValue, out result)) result = inDefault;
            return result;
        }
        public static long StringToLong(string strValue, long inDefault)
        {
            long result = inDefault;
            if (!Int64.TryParse(strValue, out result)) result = inDefault;
            return result;
        }
    }
}
