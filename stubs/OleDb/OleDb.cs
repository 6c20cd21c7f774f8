// Stand-in for the OLE DB provider (System.Data.OleDb), which Mono does not implement.
// Compiled into the data layer's assembly, so that DALDBEngineClassFactory's "new System.Data.OleDb..."
// makes these classes; every call is handed on to SQLite through Mono.Data.Sqlite.
// The connection string is SQLite's ("Data Source=FILE").
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        public string Database { get { return Inner.Database; } }
        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public IDbTransaction BeginTransaction() { return Inner.BeginTransaction(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return Inner.BeginTransaction(il); }
        public IDbCommand CreateCommand() { return new OleDbCommand { Connection = this }; }
        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommand : IDbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public IDataParameterCollection Parameters { get { return _parameters; } }

        public IDbDataParameter CreateParameter() { return new OleDbParameter(); }
        public int ExecuteNonQuery() { return ToSqlite().ExecuteNonQuery(); }
        public object ExecuteScalar() { return ToSqlite().ExecuteScalar(); }
        public IDataReader ExecuteReader() { return ToSqlite().ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return ToSqlite().ExecuteReader(behavior); }
        /// <summary>
        /// Prepare, Cancel and Dispose do nothing here, whereas the real OleDbCommand prepares,
        /// cancels and releases the command.
        /// </summary>
        public void Prepare() { }
        public void Cancel() { }
        public void Dispose() { }

        // A SQLite command with this command's text, connection, transaction and parameters.
        private SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(CommandText, ((OleDbConnection)Connection).Inner);
            command.Transaction = (SqliteTransaction)Transaction;
            foreach (OleDbParameter parameter in _parameters)
            {
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            }
            return command;
        }
    }

    public class OleDbParameter : IDbDataParameter
    {
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary>
        /// Always true here; the real OleDbParameter lets callers set it and starts as false.
        /// </summary>
        public bool IsNullable { get { return true; } }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }

    public class OleDbParameterCollection : ArrayList, IDataParameterCollection
    {
        public object this[string parameterName]
        {
            get { return this[IndexOf(parameterName)]; }
            set { this[IndexOf(parameterName)] = value; }
        }

        public bool Contains(string parameterName) { return IndexOf(parameterName) >= 0; }
        public void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }

        public int IndexOf(string parameterName)
        {
            for (int i = 0; i < Count; i++)
            {
                if (((OleDbParameter)this[i]).ParameterName == parameterName) return i;
            }
            return -1;
        }
    }

    // DbDataAdapter fills a DataSet from any IDbCommand set as its SelectCommand.
    public class OleDbDataAdapter : DbDataAdapter
    {
    }
}
