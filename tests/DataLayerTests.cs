/*
 * Checks the database helper against a new temporary database for each test. It covers queries by
 * connection string, work on a caller's own connection, bound parameters, transactions, the table
 * search and thrown errors. A second class checks reading an appSettings file into the property
 * bag. The assembly attribute turns off parallel runs, so no two test classes run at the same
 * time.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DBUtilityTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from these two Customer rows
    /// (ObjectID 1 and 2) in its own database. Both statements go in one call, so the helper has to
    /// run a script of several statements.
    /// </summary>
    public DBUtilityTests()
    {
        DBUtility.ExecuteSQLNonQuery(_db.ConnectionString,
            "INSERT INTO Customer (ObjectID) VALUES (1); INSERT INTO Customer (ObjectID) VALUES (2);");
    }

    public void Dispose()
    {
        _db.Dispose();
    }

    [Fact]
    public void QueriesByConnectionStringReturnRows()
    {
        DataSet dataSet = DBUtility.ExecuteSQL2DataSet(_db.ConnectionString, "SELECT ObjectID FROM Customer ORDER BY ObjectID");
        DataTable table = DBUtility.ExecuteSQL2DataTable(_db.ConnectionString, "SELECT ObjectID FROM Customer WHERE ObjectID = 2");

        // With two seeded rows, the data set holds 2 rows, the filtered table's first row is
        // ObjectID 2, and COUNT(*) gives 2. Convert.ToInt64 accepts whatever integer type the
        // provider returns.
        Assert.Equal(2, dataSet.Tables[0].Rows.Count);
        Assert.Equal(2L, Convert.ToInt64(table.Rows[0]["ObjectID"]));
        Assert.Equal(2L, Convert.ToInt64(DBUtility.ExecuteScalarToObject(_db.ConnectionString, "SELECT COUNT(*) FROM Customer")));
    }

    [Fact]
    public void LiveConnectionKeepsItsState()
    {
        // This connection is never opened by the test. The helper has to open it for the query and
        // close it again, which the Closed state afterwards checks.
        IDbConnection closed = DALDBEngineClassFactory.getIDbConnection();
        closed.ConnectionString = _db.ConnectionString;
        Assert.Single(DBUtility.ExecuteSQL2DataTable(closed, "SELECT * FROM Customer WHERE ObjectID = 1").Rows);
        Assert.Equal(ConnectionState.Closed, closed.State);

        IDbConnection open = DALDBEngineClassFactory.getIDbConnection();
        open.ConnectionString = _db.ConnectionString;
        // This connection is opened by the caller, so the helper must leave it open. The delete
        // and the count run on the same connection, and the count after deleting ObjectID 1 of 2
        // is 1.
        open.Open();
        DBUtility.ExecuteSQLNonQuery(open, "DELETE FROM Customer WHERE ObjectID = 1");
        Assert.Equal(1L, Convert.ToInt64(DBUtility.ExecuteScalarToObject(open, "SELECT COUNT(*) FROM Customer")));
        Assert.Equal(ConnectionState.Open, open.State);
        open.Close();
    }

    [Fact]
    public void ParameterisedCommandsBindTheirValues()
    {
        IDbConnection connection = DALDBEngineClassFactory.getIDbConnection();
        connection.ConnectionString = _db.ConnectionString;
        IDbCommand insert = DALDBEngineClassFactory.getIDbCommand();
        insert.CommandText = "INSERT INTO SiteLocation (ObjectID, Customer, SiteStatus) VALUES (@Id, @Customer, 1)";
        insert.Parameters.Add(Parameter("@Id", 7));
        insert.Parameters.Add(Parameter("@Customer", 2));
        // The command carries no connection of its own; the helper uses the connection passed
        // here, and the check below shows it is left closed.
        DBUtility.ExecuteSQLNonQuery(connection, insert);

        IDbCommand select = DALDBEngineClassFactory.getIDbCommand();
        select.CommandText = "SELECT Customer FROM SiteLocation WHERE ObjectID = @Id";
        select.Parameters.Add(Parameter("@Id", 7));
        // The same kind of command is run here by connection string instead, so the helper uses
        // its own connection. @Id 7 finds the row inserted above, whose Customer is 2.
        DataTable table = DBUtility.ExecuteSQL2DataTable(_db.ConnectionString, select);

        Assert.Equal(2L, Convert.ToInt64(table.Rows[0][0]));
        Assert.Equal(ConnectionState.Closed, connection.State);
    }

    [Fact]
    public void TransactionsRollBackOrCommitOnTheGivenConnection()
    {
        IDbConnection connection = DALDBEngineClassFactory.getIDbConnection();
        connection.ConnectionString = _db.ConnectionString;
        IDbCommand delete = DALDBEngineClassFactory.getIDbCommand();
        delete.CommandText = "DELETE FROM Customer WHERE ObjectID = 1";

        // The transaction is made from the connection by the factory and attached to the command
        // before the delete runs. After Rollback, a count through another connection still finds 2
        // rows.
        delete.Transaction = DALDBEngineClassFactory.getIDbTransaction(connection);
        DBUtility.ExecuteSQLNonQuery(connection, delete);
        delete.Transaction.Rollback();
        Assert.Equal(2L, Convert.ToInt64(DBUtility.ExecuteScalarToObject(_db.ConnectionString, "SELECT COUNT(*) FROM Customer")));

        // The second round uses Serializable isolation and commits. The connection is closed
        // before the count is read through another connection, which then sees 1 row.
        delete.Transaction = DALDBEngineClassFactory.getIDbTransaction(connection, IsolationLevel.Serializable);
        DBUtility.ExecuteSQLNonQuery(connection, delete);
        delete.Transaction.Commit();
        connection.Close();
        Assert.Equal(1L, Convert.ToInt64(DBUtility.ExecuteScalarToObject(_db.ConnectionString, "SELECT COUNT(*) FROM Customer")));
    }

    [Fact]
    public void SearchDataTableFindsTheValueOfAnotherColumn()
    {
        // In SQLite, || joins strings, so the Name column holds name1 and name2.
        DataTable table = DBUtility.ExecuteSQL2DataTable(_db.ConnectionString, "SELECT ObjectID, 'name' || ObjectID AS Name FROM Customer");

        // SearchDataTable finds the row whose ObjectID equals the string "2" and returns that
        // row's Name. A value with no match gives the empty string, not null.
        Assert.Equal("name2", DBUtility.SearchDataTable(table, "ObjectID", "2", "Name"));
        Assert.Equal(string.Empty, DBUtility.SearchDataTable(table, "ObjectID", "9", "Name"));
    }

    [Fact]
    public void BadStatementSurfacesItsException()
    {
        // Any exception type passes. A missing table and an incomplete statement must both throw
        // out of the helper rather than return an empty result.
        Assert.ThrowsAny<Exception>(() => DBUtility.ExecuteSQL2DataSet(_db.ConnectionString, "SELECT * FROM NoSuchTable"));
        Assert.ThrowsAny<Exception>(() => DBUtility.ExecuteSQLNonQuery(_db.ConnectionString, "DELETE FROM"));
    }

    /// <summary>
    /// The parameter is built by the same factory as the commands, so it matches their provider.
    /// </summary>
    private static IDbDataParameter Parameter(string name, object value)
    {
        IDbDataParameter parameter = DALDBEngineClassFactory.getIDbDataParameter();
        parameter.ParameterName = name;
        parameter.Value = value;
        return parameter;
    }
}

public class GenericPropertyBagTests
{
    [Fact]
    public void ReadsAppSettingsAndEditsThem()
    {
        string fileName = Path.GetTempFileName();
        // An XML comment sits between the two add entries, so reading the file has to step over
        // nodes that are not add elements.
        File.WriteAllText(fileName, "<?xml version=\"1.0\"?><configuration><appSettings>" +
            "<add key=\"DB_CONN_STR\" value=\"Data Source=a.db\" /><!-- note --><add key=\"Other\" value=\"1\" />" +
            "</appSettings></configuration>");
        GenericPropertyBag bag = new GenericPropertyBag();

        bag.ReadFromStanderdConfigurationFile(fileName);
        // The file is deleted right after reading, so the checks below show that the values are
        // held in the bag and are not read from the file again.
        File.Delete(fileName);

        Assert.Equal("Data Source=a.db", bag.getValue("DB_CONN_STR"));
        bag.EditValue("Other", "2");
        Assert.Equal("2", bag.getValue("Other"));
        // A key that was never in the file gives null.
        Assert.Null(bag.getValue("Missing"));
    }
}
