// Hosts the three controls as a form would, on the stand-ins in stubs/. ActiveXSite does the
// ActiveX runtime's part (instance, AttachInterfaces, multicaster on the connection point).
using System;
using System.IO;
using AxSolbeTo;
using AxTorsaRixFileManUI;
using AxTorsaRixFileSelUI_11;
using Stubs;

namespace LibraryExample
{
    class Program
    {
        static void Main()
        {
            // Each host is first given its control through Attach, which sets AxHost's instance
            // and runs AttachInterfaces. Only then does Connect advise the multicaster on the
            // connection point it finds by the event interface's GUID.
            var fileMan = new AxFileManUI();
            var fileManControl = new FileManUI();
            ActiveXSite.Attach(fileMan, fileManControl);
            ActiveXSite.Connect(fileManControl, new AxFileManUIEventMulticaster(fileMan), typeof(TorsaRixFileManUI.__FileManUI));

            // Both flags are set through the host and read back. ToolbarVisible is never set, so
            // it prints its starting value.
            fileMan.StatusBarVisible = true;
            fileMan.ReadOnly = false;
            Console.WriteLine("FileManUI StatusBarVisible={0} ReadOnly={1} ToolbarVisible={2}", fileMan.StatusBarVisible, fileMan.ReadOnly, fileMan.ToolbarVisible);
            string server = "127.0.0.1", user = "sa", password = "secret", catalog = "MatrixProject";
            bool sqlSecurity = true;
            // Arguments are evaluated left to right, so Initialized is read after SetupConnection
            // has run.
            Console.WriteLine("SetupConnection: {0}, Initialized={1}", fileMan.SetupConnection(ref server, ref user, ref password, ref catalog, ref sqlSecurity), fileMan.Initialized);

            int locationID = 7;
            string description = "Archive";
            // Registers location 7, "Archive", before the control is switched to it.
            fileMan.AddAdditionalSpecificLocation(ref locationID, ref description);
            bool noInit = false;
            // The description is cleared and passed by ref, so the printed value is whatever it
            // holds after the call.
            description = "";
            Console.WriteLine("ControlInSpecificLocationMode(7, \"\", false): {0}, description \"{1}\"", fileMan.ControlInSpecificLocationMode(ref locationID, ref description, ref noInit), description);
            locationID = 8;
            description = "Drawings";
            // This calls the two-argument form. The control's NoInit shows the bNoInit value that
            // reached it, and the current location is read after the call.
            Console.WriteLine("ControlInSpecificLocationMode(8, \"Drawings\"): {0}, bNoInit {1}; current location {2} \"{3}\"", fileMan.ControlInSpecificLocationMode(ref locationID, ref description), fileManControl.NoInit, fileMan.GetCurrentLocationID, fileMan.GetCurrentLocationDescription);

            // The handlers are added before any event is raised. The LocationChanged handler
            // writes 9 into its arguments.
            fileMan.LocationChangedEvent += (s, e) => { Console.WriteLine("  LocationChanged {0} \"{1}\"; handler moves it to 9", e.lLocationID, e.strLocationPath); e.lLocationID = 9; };
            fileMan.ProjectChanged += (s, e) => Console.WriteLine("  ProjectChanged {0} \"{1}\" multiple={2} nothing={3}", e.lProjectID, e.strProjectDescription, e.bMultipleSelected, e.bNothingSelected);
            fileMan.FileOpen += (s, e) => Console.WriteLine("  FileOpen \"{0}\" in project {1}", e.strFilePath, e.lProjectID);
            fileMan.FileCheckOut += (s, e) => Console.WriteLine("  FileCheckOut \"{0}\" in project {1}", e.strFilePath, e.lProjectID);
            fileMan.FileCheckIn += (s, e) => Console.WriteLine("  FileCheckIn project {0}", e.lProjectID);
            fileMan.ProjectDblClick += (s, e) => Console.WriteLine("  ProjectDblClick");
            fileMan.FileCopy += (s, e) => Console.WriteLine("  FileCopy from project {0} location {1}", e.lSourceProjectID, e.lSourceLocationID);

            string path = @"\\server\projects\Drawings";
            int location = 8;
            // Raised from the control's side with location 8 passed by ref. The next line prints
            // location, showing whether the handler's 9 came back.
            fileManControl.RaiseLocationChanged(ref path, ref location);
            Console.WriteLine("LocationChanged came back with {0}; control's current location {1}", location, fileMan.GetCurrentLocationID);
            string project = "Roof";
            int projectID = 10;
            bool multiple = false, nothing = false;
            fileManControl.RaiseProjectChanged(ref project, ref projectID, ref multiple, ref nothing);
            Console.WriteLine("Current project {0} \"{1}\"", fileMan.GetCurrentProjectID, fileMan.GetCurrentProjectDescription);
            string file = "plan.dwg";
            // projectID is passed by ref through open, check-out and check-in, so a change a
            // handler makes carries into the next call.
            fileManControl.RaiseFileOpen(ref file, ref projectID);
            fileManControl.RaiseFileCheckOut(ref file, ref projectID);
            fileManControl.RaiseFileCheckIn(ref projectID);
            fileManControl.RaiseProjectDblClick();
            // Passes the projectID and location values as they stand after the earlier raises.
            fileManControl.RaiseFileCopy(ref projectID, ref location);

            var fileSel = new AxFileSelUI();
            var fileSelControl = new FileSelUI11();
            ActiveXSite.Attach(fileSel, fileSelControl);
            ActiveXSite.Connect(fileSelControl, new AxFileSelUIEventMulticaster(fileSel), typeof(TorsaRixFileSelUI_11.__FileSelUI));
            // The handler raises the id by one. For example, node 20 arrives as 20, and the
            // handler prints and writes 21.
            fileSel.FileSelected += (s, e) => { Console.WriteLine("  FileSelected project {0}; handler picks {1}", e.lProjectID, e.lProjectID + 1); e.lProjectID++; };
            int node = 20;
            fileSelControl.SelectNode(ref node);
            // Reads the control's SelectedProjectID afterwards, showing whether the handler's 21
            // reached it.
            Console.WriteLine("FileSelUI selected project {0}", fileSelControl.SelectedProjectID);

            var office = new AxOfficeHelper11();
            // The office helper is attached but not connected; its event interface
            // __OfficeHelper11 declares no events.
            ActiveXSite.Attach(office, new OfficeHelper11());
            Console.WriteLine("GetWordReference: {0}, IsWordReferenced={1}", office.GetWordReference(), office.IsWordReferenced);
            string template = "Letter.dotx";
            string document = office.CreateDocument(ref template);
            // The name that CreateDocument returns is reused to make that document active.
            Console.WriteLine("CreateDocument: {0}; SetDocumentAsActive: {1}", document, office.SetDocumentAsActive(ref document));
            office.AddNewCollection();
            string field = "Name", value = "Acme";
            office.AddMailMergeProperty(ref field, ref value);
            field = "City";
            value = "Utrecht";
            office.AddMailMergeProperty(ref field, ref value);
            Console.WriteLine("DoWordMailMerge: {0}", office.DoWordMailMerge());
            // The merge file goes in the temp folder. It is exported and then read back, and
            // TrimEnd drops the trailing line break.
            string mergeFile = Path.Combine(Path.GetTempPath(), "merge.txt");
            Console.WriteLine("ExportMergeFile({0}): {1}", mergeFile, office.ExportMergeFile(ref mergeFile));
            Console.WriteLine(File.ReadAllText(mergeFile).TrimEnd());
            string missing = "NoSuchDocument";
            // Asks for a document that was never created. LatestError is read after that call,
            // because arguments are evaluated left to right.
            Console.WriteLine("SetDocumentAsActive(NoSuchDocument): {0}, LatestError \"{1}\"", office.SetDocumentAsActive(ref missing), office.LatestError);
            // Calls CreateWorkBook without a template first, then with Budget.xltx by ref.
            Console.WriteLine("CreateWorkBook(): {0}", office.CreateWorkBook());
            template = "Budget.xltx";
            Console.WriteLine("CreateWorkBook(Budget.xltx): {0}", office.CreateWorkBook(ref template));
        }
    }
}
