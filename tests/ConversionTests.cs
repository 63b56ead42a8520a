/*
 * Tests the conversion program in two ways. RunProgram starts the built console program under mono
 * with command-line arguments and checks the lines it prints. Import drives OregConvertor in the
 * test process against the same SQL server and collects the messages it raises. xUnit builds a new
 * class instance for each test, so each test gets its own SqlServerStandIn from the field
 * initializer, and Dispose stops that server afterwards. FillOrderRegistration fills the source
 * catalog, and the assertions count the rows that reach the Relations and Projects tables of the
 * MatrixProject catalog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Matrix.TorsaRix.DAL;
using Matrix.TorsaRix.OregConversion;
using Xunit;

namespace Tests
{
    public class ConversionTests : IDisposable
    {
        private const string Separator = "-------------------------------------------";
        private readonly SqlServerStandIn sql = new SqlServerStandIn();

        public void Dispose()
        {
            sql.Dispose();
        }

        private static string[] RunProgram(params string[] args)
        {
            // The program path is quoted so that a base directory with spaces stays one argument.
            // The other arguments are joined with plain spaces, so none of them may contain a
            // space.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppContext.BaseDirectory, "MatrixTorsaRixOregConversionTest.exe") + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
            using (var process = Process.Start(start))
            {
                // Standard input is closed before anything is read, so the program reads end of
                // input instead of waiting when it asks for a key at the end.
                process.StandardInput.Close();
                // All output is read before WaitForExit, because waiting first could block once
                // the redirected output pipe is full.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Splitting on '\n' drops empty lines and each trailing '\r' is trimmed, so
                // Windows line endings compare equal and blank lines never show in the result.
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        private List<ConversionMessage> Import(params OregConvertor.eOregImportType[] importTypes)
        {
            var layer = new MxPXPOLayer();
            // The DAL is connected to the MatrixProject catalog, which is the target. The source
            // catalog is named only in the ImportOregDatabase call.
            layer.ConnectDAL(sql.ConnectionString(SqlServerStandIn.MatrixProject));
            var convertor = new OregConvertor(layer);
            var messages = new List<ConversionMessage>();
            // The handler is added before the import starts, so messages collects every message in
            // the order it was raised. Of later filters them by type.
            convertor.EventMessage += (sender, e) => messages.Add(e);
            convertor.ImportOregDatabase(sql.Server, SqlServerStandIn.OrderRegistration, "sa", "secret", importTypes);
            return messages;
        }

        private static string[] Of(List<ConversionMessage> messages, ConversionMessage.enumMessageType type)
        {
            return messages.Where(m => m.MessageType == type).Select(m => m.Message).ToArray();
        }

        [Fact]
        public void FewerThanFourArgumentsPrintsTheUsage()
        {
            // Three arguments are given, one fewer than the four that the usage line marks as
            // required.
            string[] output = RunProgram("127.0.0.1", "MatrixProject", "127.0.0.1");
            Assert.Contains("Missing commandline parameters!", output);
            Assert.Contains("MatrixTorsaRixOregConversionTest.exe SQLServer SQLCatalog SQLServerOreg SQLCatalogOreg [username] [password]", output);
            Assert.Equal("Press any key to quit", output.Last());
        }

        [Fact]
        public void ImportLandsInMatrixProjectWithASeparatorBeforeEachScript()
        {
            sql.FillOrderRegistration();
            string[] output = RunProgram(sql.Server, SqlServerStandIn.MatrixProject, sql.Server, SqlServerStandIn.OrderRegistration, "sa", "secret");
            // IndexOf gives -1 for a missing line. Requiring customers > 0 leaves room for the
            // separator line before it, and orders > customers fixes the order of the two scripts.
            // The whole output is passed as the failure message.
            int customers = Array.IndexOf(output, "Import customers into relations");
            int orders = Array.IndexOf(output, "Import orders into projects");
            Assert.True(customers > 0 && orders > customers, string.Join("\n", output));
            Assert.Equal(Separator, output[customers - 1]);
            Assert.Equal(Separator, output[orders - 1]);
            Assert.Equal("Import customers into relations: 2 imported, 0 skipped", output[customers + 1]);
            Assert.Equal("Import orders into projects: 3 imported, 0 skipped", output[orders + 1]);
            // With every row new, no line may end in " imported" or contain "skipped, already".
            // Only the two total lines above may report rows.
            Assert.DoesNotContain(output, l => l.EndsWith(" imported") || l.Contains("skipped, already"));
            Assert.Equal(2, sql.Count("Relations"));
            Assert.Equal(3, sql.Count("Projects"));
            // In FillOrderRegistration order 12 belongs to customer 1, so project 12 must point at
            // relation 1. Convert.ToInt64 makes the comparison hold whatever integer type the
            // scalar comes back as.
            Assert.Equal(1L, Convert.ToInt64(sql.Execute(SqlServerStandIn.MatrixProject, "SELECT RelationID FROM Projects WHERE ProjectID = @p0", 12)));
        }

        [Fact]
        public void AFailedConnectionPrintsTheErrorAndImportsNothing()
        {
            // NoSuchCatalog is not one of the two catalogs the server was started with, so the
            // connection to the target must fail before any import starts.
            string[] output = RunProgram(sql.Server, "NoSuchCatalog", sql.Server, SqlServerStandIn.OrderRegistration, "sa", "secret");
            Assert.Contains("Error init DAL TorsaRix:", output);
            Assert.DoesNotContain("Start import/conversion", output);
        }

        [Fact]
        public void ARowAlreadyInMatrixProjectIsSkipped()
        {
            sql.FillOrderRegistration();
            // Relation 1 exists under the name Kept before the import. Customer 1 (Acme) must be
            // skipped rather than overwritten, which gives 1 imported and 1 skipped for the two
            // customers.
            sql.Execute(SqlServerStandIn.MatrixProject, "INSERT INTO Relations (RelationID, Name) VALUES (@p0, @p1)", 1, "Kept");
            var messages = Import(OregConvertor.eOregImportType.All);
            Assert.Contains("Import customers into relations: 1 imported, 1 skipped", Of(messages, ConversionMessage.enumMessageType.ScriptFinished));
            Assert.Equal("Kept", sql.Execute(SqlServerStandIn.MatrixProject, "SELECT Name FROM Relations WHERE RelationID = @p0", 1));
            Assert.Equal(5, Of(messages, ConversionMessage.enumMessageType.DebugMessage).Length);
        }

        [Fact]
        public void AChosenImportTypeRunsOnlyItsScript()
        {
            sql.FillOrderRegistration();
            // Only the orders type is chosen. Relations stays at 0 while all 3 orders still become
            // projects.
            var messages = Import(OregConvertor.eOregImportType.Orders);
            Assert.Equal(new[] { "Import orders into projects" }, Of(messages, ConversionMessage.enumMessageType.ScriptStarting));
            Assert.Equal(0, sql.Count("Relations"));
            Assert.Equal(3, sql.Count("Projects"));
        }

        [Fact]
        public void AMissingSourceTableEndsInAnErrorMessage()
        {
            sql.FillOrderRegistration();
            // Orders is dropped after the fill, so the customers remain. The run must give exactly
            // one Error message, naming Orders, while the 2 relations still land and no project is
            // written.
            sql.Execute(SqlServerStandIn.OrderRegistration, "DROP TABLE Orders");
            var messages = Import(OregConvertor.eOregImportType.All);
            Assert.Contains("Orders", Assert.Single(Of(messages, ConversionMessage.enumMessageType.Error)));
            Assert.Equal(2, sql.Count("Relations"));
            Assert.Equal(0, sql.Count("Projects"));
        }
    }
}
