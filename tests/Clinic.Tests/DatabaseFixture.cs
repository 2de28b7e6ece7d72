/*
 * Shared setup for the Database collection. It starts a database server process, waits until the
 * process reports its port, points the program's connection setting at that port and starts the
 * program once for all tests in the collection. Sql lets tests run statements directly against the
 * same database, and Dispose ends the server process after the collection.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// The empty class only ties the collection name to the fixture type through its attribute and
    /// interface.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }

    /// <summary>
    /// Starts the database stand-in on a free port with a fresh database built from Clinic.sql,
    /// points clinicConnectionString at it and starts the program as Main does.
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// The server process belongs to the fixture and is ended in Dispose.
        /// </summary>
        private readonly Process m_Server;

        public string Folder { get; private set; }
        public string ConnectionString { get; private set; }

        public DatabaseFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until one holds src/Database/Clinic.sql, so the
            // tests find the schema and the server build wherever they run.
            while (!File.Exists(Path.Combine(root, "src", "Database", "Clinic.sql")))
                root = Path.GetDirectoryName(root);
            // Each fixture gets its own temporary folder for the data file, so every run starts
            // from a database newly built from the schema.
            Folder = Path.Combine(Path.GetTempPath(), "clinic-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);

            // Port 0 lets the server choose a free port, which it then reports on standard output.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port 0 --schema \"{1}\" --data \"{2}\"",
                Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll"),
                Path.Combine(root, "src", "Database", "Clinic.sql"), Path.Combine(Folder, "clinic.db")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            m_Server = Process.Start(info);
            string line;
            // Reads output until a line begins with "listening on ". A null line means the output
            // ended before that.
            while ((line = m_Server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening on "))
            {
            }
            if (line == null)
                throw new InvalidOperationException("The database stand-in did not start");
            string port = line.Substring(line.LastIndexOf(':') + 1).Trim();

            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=clinic;User ID=clinic;Password=clinic";
            // The setting is changed in memory before StartApplication, so the program connects to
            // this server.
            Properties.Settings.Default["clinicConnectionString"] = ConnectionString;
            if (!ProgramStart.StartApplication())
                throw new InvalidOperationException("The program did not start");
        }

        /// <summary>
        /// Runs a batch with its parameters (name, value pairs) and returns the first value it selects
        /// </summary>
        public static object Sql(string _SQL, params object[] _Parameters)
        {
            // Each call opens its own connection from the current setting and closes it on
            // leaving.
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(_SQL, connection);
                // Parameters come in pairs of name then value, so the count must be even; a null
                // value is sent as DBNull.
                for (int i = 0; i < _Parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)_Parameters[i], _Parameters[i + 1] ?? DBNull.Value);
                // Returns the first column of the first row, or null when the batch selects
                // nothing. For this reason, callers that only insert or delete add "SELECT 0".
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Pooled connections are cleared before the server is killed.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            if (!m_Server.HasExited)
                m_Server.Kill();
            m_Server.WaitForExit();
        }
    }
}
