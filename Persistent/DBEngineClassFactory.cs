/*
 * Hands out OLE DB implementations of the System.Data interfaces, so callers use IDbConnection,
 * IDbCommand and related types without naming the provider. The two transaction methods open the
 * given connection if needed before beginning a transaction on it.
 */
using System.Data;
using System.Data.Common;

public class DALDBEngineClassFactory
{
    public static string DALBIOSVersion
    {
        get { return "v.1.0.0.1.OLEDB"; }
    }

    public static IDbDataAdapter getIDbDataAdapter()
    {
        return (new System.Data.OleDb.OleDbDataAdapter());
    }

    public static IDbConnection getIDbConnection()
    {
        return (new System.Data.OleDb.OleDbConnection());
    }

    public static IDbCommand getIDbCommand()
    {
        return (new System.Data.OleDb.OleDbCommand());
    }

    public static IDbDataParameter getIDbDataParameter()
    {
        return (new System.Data.OleDb.OleDbParameter());
    }

    public static IDataParameterCollection getIDataParameterCollection()
    {
        // Returns the parameter collection of a new, otherwise unused OleDbCommand.
        return (new System.Data.OleDb.OleDbCommand().Parameters);
    }

    public static IDbTransaction getIDbTransaction(IDbConnection connectionDB)
    {
        // Any state other than Open triggers Open(), because BeginTransaction needs an open
        // connection.
        if (connectionDB.State != ConnectionState.Open) connectionDB.Open();
        return connectionDB.BeginTransaction();
    }

    public static IDbTransaction getIDbTransaction(IDbConnection connectionDB, IsolationLevel isolationLeval)
    {
        if (connectionDB.State != ConnectionState.Open) connectionDB.Open();
        // Passes the isolation level through unchanged.
        return connectionDB.BeginTransaction(isolationLeval);
    }
}
