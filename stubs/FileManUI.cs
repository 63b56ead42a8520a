// Stand-in for the FileManUI ActiveX control (not the control; there is no COM here). It keeps
// its view flags (SetupConnection sets Initialized) and its current location and project; the
// modes set the current location from their arguments. Acting as the user, the example or a test
// raises its seven notifications to the advised __FileManUI sinks through the Raise methods,
// which return through their ref parameters what the sinks wrote back. Members no caller drives
// have plain bodies.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using TorsaRixFileManUI;

namespace Stubs
{
    public class FileManUI : _FileManUI, IConnectionPointContainer
    {
        private readonly ConnectionPoint events;
        private readonly Dictionary<int, string> locations = new Dictionary<int, string>();
        private int currentLocationID;
        private string currentLocationDescription = "";
        private int currentProjectID;
        private string currentProjectDescription = "";

        public FileManUI()
        {
            events = new ConnectionPoint(this, typeof(__FileManUI));
        }

        /// <summary>The bNoInit of the last ControlInSpecificLocationMode.</summary>
        public bool NoInit { get; private set; }

        public bool StatusBarVisible { get; set; }
        public bool ToolbarVisible { get; set; }
        public bool HeaderLabelsVisible { get; set; }
        public bool AllowPopupMenu { get; set; }
        public bool ReadOnly { get; set; }
        public bool FileInfoVisible { get; set; }
        public bool HideLocations { get; set; }
        public bool AutoShowPreview { get; set; }
        public bool ExternalFileCopy { get; set; }
        public bool NoFileOpenOnDoubleClick { get; set; }
        public bool Initialized { get; set; }
        public string LastSavedFileName { get { return ""; } }
        public int LastSavedProjectID { get { return 0; } }
        public int CountOfProjectsInUseByUser { get { return 0; } }
        public int GetCurrentLocationID { get { return currentLocationID; } }
        public string GetCurrentLocationDescription { get { return currentLocationDescription; } }
        public int GetCurrentProjectID { get { return currentProjectID; } }
        public string GetCurrentProjectDescription { get { return currentProjectDescription; } }

        /// <summary>Goes to the location; a known location's description is written back.</summary>
        private bool EnterMode(ref int lLocationID, ref string strDescription)
        {
            string known;
            if (locations.TryGetValue(lLocationID, out known))
                strDescription = known;
            currentLocationID = lLocationID;
            currentLocationDescription = strDescription;
            return true;
        }

        public bool ControlInSaveFileMode(ref int lLocationID, ref string strDescription)
        {
            return EnterMode(ref lLocationID, ref strDescription);
        }

        public bool ControlInSelectFileMode(ref int lLocationID, ref string strDescription)
        {
            return EnterMode(ref lLocationID, ref strDescription);
        }

        public bool ControlInRootMode()
        {
            int root = 0;
            string description = "";
            return EnterMode(ref root, ref description);
        }

        public bool ControlInUserMode(ref string strUserID, ref string strUserDescription)
        {
            int user = 0;
            return EnterMode(ref user, ref strUserDescription);
        }

        public bool ControlInSpecificLocationMode(ref int lLocationID, ref string strDescription, ref bool bNoInit)
        {
            NoInit = bNoInit;
            return EnterMode(ref lLocationID, ref strDescription);
        }

        public void AddAdditionalSpecificLocation(ref int lLocationID, ref string strDescription)
        {
            locations[lLocationID] = strDescription;
        }

        public bool SetupConnection(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity)
        {
            Initialized = !string.IsNullOrEmpty(strServer) && !string.IsNullOrEmpty(strCatalog);
            return Initialized;
        }

        public bool FileManSessionProjectsGetLocalCopy(ref int hwnd, ref int vProjectID, ref string strTargetPath) { return false; }
        public void RefreshTreeView() { }
        public void RefreshListView() { }
        public void RestoreSettings(ref string vAppDescription) { }
        public void SaveSettings(ref string vAppDescription) { }
        public object SetupLanguage(ref string vLanguageFile) { return null; }
        public bool CreateEmptyFileInCurrentLocation(ref string strFileName, ref string strExtentionName) { return false; }
        public bool AddFileToCurrentLocation(ref string strFilePath, ref bool bSilent) { return false; }
        public object GetCSSString() { return null; }

        /// <summary>The user went to a location; the control keeps what the sinks wrote back.</summary>
        public void RaiseLocationChanged(ref string strLocationPath, ref int lLocationID)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.LocationChanged(ref strLocationPath, ref lLocationID);
            currentLocationID = lLocationID;
            currentLocationDescription = strLocationPath;
        }

        /// <summary>The user picked a project; the control keeps what the sinks wrote back.</summary>
        public void RaiseProjectChanged(ref string strProjectDescription, ref int lProjectID, ref bool bMultipleSelected, ref bool bNothingSelected)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.ProjectChanged(ref strProjectDescription, ref lProjectID, ref bMultipleSelected, ref bNothingSelected);
            currentProjectID = lProjectID;
            currentProjectDescription = strProjectDescription;
        }

        public void RaiseFileOpen(ref string strFilePath, ref int lProjectID)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.FileOpen(ref strFilePath, ref lProjectID);
        }

        public void RaiseFileCheckOut(ref string strFilePath, ref int lProjectID)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.FileCheckOut(ref strFilePath, ref lProjectID);
        }

        public void RaiseFileCheckIn(ref int lProjectID)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.FileCheckIn(ref lProjectID);
        }

        public void RaiseProjectDblClick()
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.ProjectDblClick();
        }

        public void RaiseFileCopy(ref int lSourceProjectID, ref int lSourceLocationID)
        {
            foreach (__FileManUI sink in events.Sinks<__FileManUI>())
                sink.FileCopy(ref lSourceProjectID, ref lSourceLocationID);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            events.Find(riid, out ppCP);
        }

        /// <summary>
        /// EnumConnectionPoints throws NotImplementedException in this stub, whereas a COM
        /// connection point container returns an enumerator over its connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
