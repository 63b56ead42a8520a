/*
 * Console entry point that imports and converts an order-registration database into a project
 * database. Main reads four to six positional arguments and connects the data-access layer to the
 * target database through InitTorsaRix. It then hands that layer to an OregConvertor, runs the
 * import, and prints the convertor's messages as they arrive. The static connection fields must be
 * filled by Main before InitTorsaRix reads them through GetConnectionString.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using Matrix.TorsaRix.DAL;
using Matrix.TorsaRix.OregConversion;

namespace Matrix.TorsaRix.OregConversionTest
{
    class Program
    {
        static string mxpserver = "";
        static string mxpdb = "";
        static string mxoserver = "";
        static string mxodb = "";
        /// <summary>
        /// An empty user name means integrated security is used; a non-empty one switches to a SQL
        /// login with mxpassword.
        /// </summary>
        static string mxuser = "";
        static string mxpassword = "";
        static MxPXPOLayer mxplayer = null;

        static void Main(string[] args)
        {
            Console.WriteLine("MatrixProject import/conversion of Orderregistration Database");
            ConsoleWriteLine();
            // With fewer than four arguments, it prints usage and an example, waits for a key and
            // exits without connecting.
            if (args.Length < 4)
            {
                Console.WriteLine("Missing commandline parameters!");
                Console.WriteLine("Specify source and target SQL database:");
                string fullname = Assembly.GetExecutingAssembly().CodeBase;
                string exename = Path.GetFileName(fullname);
                Console.WriteLine("{0} SQLServer SQLCatalog SQLServerOreg SQLCatalogOreg [username] [password]", exename);
                Console.WriteLine("{0} 127.0.0.1 MatrixProject 127.0.0.1 MxOrderReg40", exename);

                Console.WriteLine("Press any key to quit");
                Console.ReadKey();
                return;
            }
            mxpserver = args[0];
            mxpdb = args[1];
            mxoserver = args[2];
            mxodb = args[3];
            // A fifth argument selects a SQL login; the password is read only when exactly six
            // arguments are given, otherwise it stays empty.
            if (args.Length >= 5)   //Mixed security
                mxuser = args[4];
            if (args.Length == 6)
                mxpassword = args[5];
            Console.WriteLine("Connecting with MxP database '{0}' on sever '{1}'", mxpdb, mxpserver);
            mxplayer = InitTorsaRix();
            // A null layer means connecting failed and the error was already printed, so the
            // import is skipped but the program still waits for a key.
            if (mxplayer != null)
            {
                OregConvertor conv = new OregConvertor(mxplayer);
                conv.EventMessage += new OregConvertor.MessageHandler(conv_EventMessage);
                Console.WriteLine("Connecting with Oreg Db {0} on server {1}", mxodb, mxoserver);
                Console.WriteLine("Start import/conversion");
                ConsoleWriteLine();
                // The one-element array holds the enum's default value in its single entry. The
                // same credentials are used for the source server.
                conv.ImportOregDatabase(mxoserver, mxodb, mxuser, mxpassword, new OregConvertor.eOregImportType[1]);
            }
            Console.WriteLine("Press any key to quit");
            Console.ReadKey();
        }

        /// <summary>
        /// Any exception while connecting is printed and turned into a null return instead of being
        /// thrown.
        /// </summary>
        private static MxPXPOLayer InitTorsaRix()
        {
            MxPXPOLayer dal = new MxPXPOLayer();
            try
            {
                dal.ConnectDAL(GetConnectionString());
                // Default is set only after ConnectDAL succeeds, so a failed connection is never
                // registered.
                MxPXPOLayer.Default = dal;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error init DAL TorsaRix:\n{0}", ex.Message);
                return null;
            }
            Console.WriteLine("Init DAL TorsaRix complete");
            return dal;
        }
        private static string GetConnectionString()
        {
            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();

            connectionStringBuilder.DataSource = mxpserver;
            connectionStringBuilder.InitialCatalog = mxpdb;
            // For example, the arguments "srv db srv2 db2" give Windows authentication; adding
            // "sa" gives a SQL login with an empty password.
            if (String.IsNullOrEmpty(mxuser))
                connectionStringBuilder.IntegratedSecurity = true;
            else
            {
                connectionStringBuilder.IntegratedSecurity = false;
                connectionStringBuilder.UserID = mxuser;
                connectionStringBuilder.Password = mxpassword;
            }
            return connectionStringBuilder.ToString();
        }

        /// <summary>
        /// Debug messages are dropped, and a ScriptStarting message is preceded by a separator line
        /// so each script's output stands apart.
        /// </summary>
        private static void conv_EventMessage(object sender, ConversionMessage e)
        {
            if (e.MessageType == ConversionMessage.enumMessageType.DebugMessage)
                return;
            if (e.MessageType == ConversionMessage.enumMessageType.ScriptStarting)
                ConsoleWriteLine();

            Console.WriteLine(e.Message);
        }

        private static void ConsoleWriteLine()
        {
            Console.WriteLine("-------------------------------------------");
        }
    }
}
