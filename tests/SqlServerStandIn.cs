/*
 * Runs a TDS server script as a python3 child process and gives the tests SQL Server connections
 * to it. The constructor passes a new temporary data folder and name="script path" pairs for the
 * two catalogs, then reads the first line of stdout to learn the address. Execute opens a new
 * unpooled connection for each call, binds values as @p0, @p1 and so on, and returns the scalar
 * result. Dispose kills the process before deleting the data folder.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Starts stubs/tds_sqlite_server.py on a free port (port 0) with a new data folder, serving the
    /// program's two catalogs, and stops it when disposed.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        public const string MatrixProject = "MatrixProject";
        public const string OrderRegistration = "MxOrderReg40";
        private readonly Process process;
        /// <summary>
        /// A new GUID in "N" format gives a folder name of its own to each instance, so two servers
        /// never share data.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public string Server { get; private set; }

        public SqlServerStandIn()
        {
            string sql = Path.Combine(AppContext.BaseDirectory, "sql");
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0 --data \"{1}\" {2}=\"{3}\" {4}=\"{5}\"",
                Path.Combine(AppContext.BaseDirectory, "tds_sqlite_server.py"), data,
                MatrixProject, Path.Combine(sql, "MatrixProject.sql"), OrderRegistration, Path.Combine(sql, "MxOrderReg.sql")))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The first stdout line must begin with "listening on ", and the rest, including the
            // port the system chose, becomes the Data Source. If the process ends without
            // printing, ReadLine returns null and Substring throws.
            Server = process.StandardOutput.ReadLine().Substring("listening on ".Length);
        }

        public string ConnectionString(string catalog)
        {
            // Pooling is off so that each connection really closes at the end of its using block,
            // and no pooled connection outlives the server killed in Dispose.
            return new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = catalog, UserID = "sa", Password = "secret", Pooling = false }.ToString();
        }

        public object Execute(string catalog, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString(catalog)))
            {
                connection.Open();
                var command = new SqlCommand(sql, connection);
                // Values are bound by position: the first is @p0, the second @p1, matching the
                // names in the SQL text.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                // ExecuteScalar gives the first column of the first row, or null when there is
                // none, as for an INSERT.
                return command.ExecuteScalar();
            }
        }

        /// <summary>Two customers and three orders; order 12 belongs to customer 1.</summary>
        public void FillOrderRegistration()
        {
            Execute(OrderRegistration, "INSERT INTO Customers (CustomerID, Name) VALUES (@p0, @p1)", 1, "Acme");
            Execute(OrderRegistration, "INSERT INTO Customers (CustomerID, Name) VALUES (@p0, @p1)", 2, "Bolt");
            Execute(OrderRegistration, "INSERT INTO Orders (OrderID, CustomerID, Description) VALUES (@p0, @p1, @p2)", 10, 1, "Roof");
            Execute(OrderRegistration, "INSERT INTO Orders (OrderID, CustomerID, Description) VALUES (@p0, @p1, @p2)", 11, 2, "Door");
            Execute(OrderRegistration, "INSERT INTO Orders (OrderID, CustomerID, Description) VALUES (@p0, @p1, @p2)", 12, 1, "Window");
        }

        public int Count(string table)
        {
            // The count always reads the MatrixProject catalog. The table name becomes part of the
            // SQL text rather than a parameter.
            return Convert.ToInt32(Execute(MatrixProject, "SELECT COUNT(*) FROM " + table));
        }

        public void Dispose()
        {
            // The server is killed and waited for before its data folder is deleted, since a
            // running server may still hold files in it.
            process.Kill();
            process.WaitForExit();
            Directory.Delete(data, true);
        }
    }
}
