// Stand-in for the Microsoft Jet OLE DB provider, which Mono does not have ("OleDb is not
// implemented"). Compiled into EvvaNex only off Windows, where this source type is preferred over
// the framework's (CS0436). It opens the file named by "Data Source=dir\name.mdb" as a SQLite
// database through Mono.Data.Sqlite, turns the Jet column type AUTOINCREMENT into SQLite's
// self-numbering INTEGER PRIMARY KEY, and passes '?' parameters on by position.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDbConnection
    {
        private readonly SqliteConnection _connection;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = Convert.ToString(builder["Data Source"]).Replace('\\', '/');
            _connection = new SqliteConnection("Data Source=" + file);
        }

        /// <summary>
        /// Setting this only stores the text; the file from the constructor stays in use, unlike
        /// OleDbConnection, which opens the new string.
        /// </summary>
        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return _connection.ConnectionTimeout; } }
        public string Database { get { return _connection.Database; } }
        public ConnectionState State { get { return _connection.State; } }

        public IDbTransaction BeginTransaction() { return _connection.BeginTransaction(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return _connection.BeginTransaction(il); }
        public void ChangeDatabase(string databaseName) { _connection.ChangeDatabase(databaseName); }
        public void Open() { _connection.Open(); }
        public void Close() { _connection.Close(); }
        public IDbCommand CreateCommand() { return new OleDbCommand(_connection.CreateCommand()); }

        public void Dispose()
        {
            try { _connection.Dispose(); }
            catch (Exception) { }
        }
    }

    public sealed class OleDbCommand : IDbCommand
    {
        private static readonly Regex _counterType = new Regex(@"\bAUTOINCREMENT\b", RegexOptions.IgnoreCase);
        private readonly SqliteCommand _command;

        internal OleDbCommand(SqliteCommand command) { _command = command; }

        public string CommandText { get; set; }
        public int CommandTimeout { get { return _command.CommandTimeout; } set { _command.CommandTimeout = value; } }
        public CommandType CommandType { get { return _command.CommandType; } set { _command.CommandType = value; } }
        /// <summary>
        /// Setting Connection throws here; the real OleDbCommand accepts one.
        /// </summary>
        public IDbConnection Connection { get { return _command.Connection; } set { throw new NotSupportedException(); } }
        public IDataParameterCollection Parameters { get { return _command.Parameters; } }
        public IDbTransaction Transaction { get { return _command.Transaction; } set { _command.Transaction = (SqliteTransaction)value; } }
        public UpdateRowSource UpdatedRowSource { get { return _command.UpdatedRowSource; } set { _command.UpdatedRowSource = value; } }

        public void Cancel() { _command.Cancel(); }
        public IDbDataParameter CreateParameter() { return _command.CreateParameter(); }
        public void Prepare() { translate().Prepare(); }
        public int ExecuteNonQuery() { return translate().ExecuteNonQuery(); }
        public IDataReader ExecuteReader() { return translate().ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return translate().ExecuteReader(behavior); }
        public object ExecuteScalar() { return translate().ExecuteScalar(); }
        public void Dispose() { _command.Dispose(); }

        private SqliteCommand translate()
        {
            _command.CommandText = _counterType.Replace(CommandText ?? "", "INTEGER");
            return _command;
        }
    }
}
