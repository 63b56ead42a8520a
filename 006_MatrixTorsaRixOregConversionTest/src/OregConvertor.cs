/*
 * Builds a connection string for the source catalog and opens it, then runs one SELECT for each
 * selected part. Each row goes to ImportCustomer or ImportOrder, which ask mxplayer whether the
 * key already exists, insert the row if it does not, and return true only when they inserted it.
 * RunScript counts inserted and skipped rows and reports them. When both parts are selected,
 * customers always run before orders. A failure inside one script ends only that script, and the
 * next selected script still runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Matrix.TorsaRix.DAL;

namespace Matrix.TorsaRix.OregConversion
{
    /// <summary>
    /// Imports an order-registration catalog into MatrixProject through the data layer, one
    /// script per part: customers become relations, orders become projects. A row whose key is
    /// already in MatrixProject is left as it is and counted as skipped, so an import can be run
    /// again. Progress and failures are reported through EventMessage, never thrown.
    /// </summary>
    public class OregConvertor
    {
        public delegate void MessageHandler(object sender, ConversionMessage e);

        /// <summary>
        /// The event is null while nobody subscribes; OnMessage checks for that.
        /// </summary>
        public event MessageHandler EventMessage;

        /// <summary>
        /// All, the zero member, imports every part; each other member picks one script.
        /// </summary>
        public enum eOregImportType
        {
            All,
            Customers,
            Orders
        }

        private MxPXPOLayer mxplayer;

        public OregConvertor(MxPXPOLayer mxplayer)
        {
            this.mxplayer = mxplayer;
        }

        /// <summary>
        /// Each part runs at most once, however often it appears in the array. For example, {All,
        /// Orders} runs customers and then orders, once each.
        /// </summary>
        public void ImportOregDatabase(string server, string catalog, string user, string password, eOregImportType[] importTypes)
        {
            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
            connectionStringBuilder.DataSource = server;
            connectionStringBuilder.InitialCatalog = catalog;
            // Like the MatrixProject connection: Windows login without a user name, else SQL login.
            if (String.IsNullOrEmpty(user))
                connectionStringBuilder.IntegratedSecurity = true;
            else
            {
                connectionStringBuilder.IntegratedSecurity = false;
                connectionStringBuilder.UserID = user;
                connectionStringBuilder.Password = password;
            }
            SqlConnection oreg = new SqlConnection(connectionStringBuilder.ToString());
            try
            {
                oreg.Open();
            }
            catch (Exception ex)
            {
                // When the connection cannot be opened, nothing is imported and a single Error
                // message names the catalog and the server.
                OnMessage(ConversionMessage.enumMessageType.Error, String.Format("Error connecting with Oreg Db {0} on server {1}: {2}", catalog, server, ex.Message));
                return;
            }
            // Disposes the source connection after both scripts, including when a script has
            // thrown.
            using (oreg)
            {
                if (Selected(importTypes, eOregImportType.Customers))
                    RunScript(oreg, "Import customers into relations", "SELECT CustomerID, Name FROM Customers", ImportCustomer);
                if (Selected(importTypes, eOregImportType.Orders))
                    RunScript(oreg, "Import orders into projects", "SELECT OrderID, CustomerID, Description FROM Orders", ImportOrder);
            }
        }

        private static bool Selected(eOregImportType[] importTypes, eOregImportType importType)
        {
            // Worked example: {Customers} asked about Orders holds neither All nor Orders, so the
            // result is false. An empty array gives false for every part, so nothing runs and no
            // message is sent.
            return Array.IndexOf(importTypes, eOregImportType.All) >= 0 || Array.IndexOf(importTypes, importType) >= 0;
        }

        private void RunScript(SqlConnection oreg, string script, string sql, Func<IDataRecord, bool> importRow)
        {
            OnMessage(ConversionMessage.enumMessageType.ScriptStarting, script);
            int imported = 0;
            int skipped = 0;
            try
            {
                SqlCommand cmd = new SqlCommand(sql, oreg);
                // The using block closes the reader even when importRow throws.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        bool added = importRow(reader);
                        if (added)
                            imported++;
                        else
                            skipped++;
                        // reader[0] is the key column, CustomerID or OrderID. A sample message
                        // reads "Import customers into relations: 42 imported".
                        OnMessage(ConversionMessage.enumMessageType.DebugMessage, String.Format("{0}: {1} {2}", script, reader[0], added ? "imported" : "skipped, already in MatrixProject"));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the script at the current row. Rows inserted before it stay
                // in MatrixProject, and no ScriptFinished message follows.
                OnMessage(ConversionMessage.enumMessageType.Error, String.Format("Error in '{0}': {1}", script, ex.Message));
                return;
            }
            // For example, three rows of which one already exists produce "…: 2 imported, 1
            // skipped".
            OnMessage(ConversionMessage.enumMessageType.ScriptFinished, String.Format("{0}: {1} imported, {2} skipped", script, imported, skipped));
        }

        private bool ImportCustomer(IDataRecord row)
        {
            // GetInt32 throws on NULL or on a non-int column, and RunScript reports that as an
            // Error that ends the script.
            int relationID = row.GetInt32(0);
            if (mxplayer.RelationExists(relationID))
                return false;
            mxplayer.AddRelation(relationID, row.IsDBNull(1) ? null : row.GetString(1));
            return true;
        }

        private bool ImportOrder(IDataRecord row)
        {
            int projectID = row.GetInt32(0);
            if (mxplayer.ProjectExists(projectID))
                return false;
            // The (int?) cast gives both branches of ?: the same type, so a NULL CustomerID
            // reaches AddProject as null.
            mxplayer.AddProject(projectID, row.IsDBNull(1) ? (int?)null : row.GetInt32(1), row.IsDBNull(2) ? null : row.GetString(2));
            return true;
        }

        private void OnMessage(ConversionMessage.enumMessageType messageType, string message)
        {
            // Handlers run synchronously on the importing thread, in between rows.
            if (EventMessage != null)
                EventMessage(this, new ConversionMessage(messageType, message));
        }
    }
}
