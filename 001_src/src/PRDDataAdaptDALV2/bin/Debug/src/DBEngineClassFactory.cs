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
        return (new System.Data.OleDb.OleDbCommand().Parameters);
    }

    public static IDbTransaction getIDbTransaction()
    {
        return getIDbConnection().BeginTransaction();
    }

    public static IDbTransaction getIDbTransaction(IsolationLevel isolationLeval)
    {
        return getIDbConnection().BeginTransaction(isolationLeval);
    }
}
