/*
 * Each instance creates a new SQLite file with a unique name in the temp folder, runs the
 * repository's Persistent/schema.sql on it in one call, and deletes the file on Dispose.
 */
using System;
using System.IO;

// A temporary SQLite database made from the project's schema.
public sealed class TestDatabase : IDisposable
{
    public readonly string FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

    public TestDatabase()
    {
        string schema = File.ReadAllText(Path.Combine(RepositoryRoot, "Persistent", "schema.sql"));
        DBUtility.ExecuteSQLNonQuery(ConnectionString, schema);
    }

    public string ConnectionString { get { return "Data Source=" + FileName; } }

    public static string RepositoryRoot
    {
        get
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test's base folder until it reaches a folder holding
            // Directory.Build.props. TrimEnd('/') keeps a trailing slash from making
            // GetDirectoryName return the same folder again.
            while (!File.Exists(Path.Combine(directory, "Directory.Build.props")))
            {
                directory = Path.GetDirectoryName(directory.TrimEnd('/'));
            }
            return directory;
        }
    }

    public void Dispose()
    {
        File.Delete(FileName);
    }
}
