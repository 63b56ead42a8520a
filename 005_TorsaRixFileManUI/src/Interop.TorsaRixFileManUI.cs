/*
 * Declares the file manager control's dual interface, its managed event interface and the
 * delegates for three of its events. Managed callers work through _FileManUI: they set display and
 * behaviour flags, read values that describe the current location, project and last save, and call
 * methods that switch the control's mode or act on the current location. The delegates take ref
 * parameters marked In and Out, so a value a handler assigns travels back to the code that raised
 * the event.
 */
namespace TorsaRixFileManUI {
    
    /// <summary>
    /// The control's own interface, as AxFileManUI calls it. The DispIds are those AxFileManUI
    /// gives; its IID is not in these files, so it is declared without ComImport and Guid.
    /// ControlInSpecificLocationMode has exactly one overload here, because AxFileManUI finds it by
    /// name through reflection.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface _FileManUI {
        
        /// <summary>
        /// The flags from here through Initialized have consecutive DispIds from 1073938444 to
        /// 1073938454. That is eleven properties, one id each, and all of them can be read and
        /// written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938444)]
        bool StatusBarVisible { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938445)]
        bool ToolbarVisible { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938446)]
        bool HeaderLabelsVisible { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938447)]
        bool AllowPopupMenu { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938448)]
        bool ReadOnly { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938449)]
        bool FileInfoVisible { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938450)]
        bool HideLocations { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938451)]
        bool AutoShowPreview { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938452)]
        bool ExternalFileCopy { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938453)]
        bool NoFileOpenOnDoubleClick { get; set; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938454)]
        bool Initialized { get; set; }
        
        /// <summary>
        /// The values from here on are get-only, so callers can read them but never assign them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string LastSavedFileName { get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        int LastSavedProjectID { get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        int CountOfProjectsInUseByUser { get; }
        
        /// <summary>
        /// This is a property despite its Get prefix, so it is read without parentheses, as in
        /// fileMan.GetCurrentLocationID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        int GetCurrentLocationID { get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string GetCurrentLocationDescription { get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int GetCurrentProjectID { get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string GetCurrentProjectDescription { get; }
        
        /// <summary>
        /// The window handle is passed as a 32-bit int by reference.
        /// </summary>
        bool FileManSessionProjectsGetLocalCopy(ref int hwnd, ref int vProjectID, ref string strTargetPath);
        
        /// <summary>
        /// Save-file mode and select-file mode take the same location id and description pair.
        /// </summary>
        bool ControlInSaveFileMode(ref int lLocationID, ref string strDescription);
        
        bool ControlInSelectFileMode(ref int lLocationID, ref string strDescription);
        
        bool ControlInRootMode();
        
        /// <summary>
        /// User mode is chosen by a user id string, not by a numeric location.
        /// </summary>
        bool ControlInUserMode(ref string strUserID, ref string strUserDescription);
        
        bool ControlInSpecificLocationMode(ref int lLocationID, ref string strDescription, ref bool bNoInit);
        
        void RefreshTreeView();
        
        void AddAdditionalSpecificLocation(ref int lLocationID, ref string strDescription);
        
        void RestoreSettings(ref string vAppDescription);
        
        void SaveSettings(ref string vAppDescription);
        
        /// <summary>
        /// Returns object, so callers receive whatever the control hands back and must convert it
        /// themselves. GetCSSString does the same.
        /// </summary>
        object SetupLanguage(ref string vLanguageFile);
        
        bool CreateEmptyFileInCurrentLocation(ref string strFileName, ref string strExtentionName);
        
        bool AddFileToCurrentLocation(ref string strFilePath, ref bool bSilent);
        
        void RefreshListView();
        
        /// <summary>
        /// The example reads Initialized right after this call to see its effect.
        /// </summary>
        bool SetupConnection(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity);
        
        object GetCSSString();
    }
    
    /// <summary>
    /// The managed view of the __FileManUI events. Subscribing through it goes to
    /// __FileManUI_EventProvider, which connects one sink per handler.
    /// </summary>
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(global::TorsaRixFileManUI.__FileManUI), typeof(global::TorsaRixFileManUI.__FileManUI_EventProvider))]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface __FileManUI_Event {
        
        event __FileManUI_LocationChangedEventHandler LocationChanged;
        
        event __FileManUI_ProjectChangedEventHandler ProjectChanged;
        
        event __FileManUI_FileOpenEventHandler FileOpen;
        
        event __FileManUI_FileCheckOutEventHandler FileCheckOut;
        
        event __FileManUI_FileCheckInEventHandler FileCheckIn;
        
        event __FileManUI_ProjectDblClickEventHandler ProjectDblClick;
        
        event __FileManUI_FileCopyEventHandler FileCopy;
    }
    
    /// <summary>
    /// The string is marshalled as a BSTR in both directions. A handler that assigns
    /// strLocationPath or lLocationID therefore changes the values the caller holds after the call.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_LocationChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strLocationPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lLocationID);
    
    /// <summary>
    /// FileOpen and FileCheckOut take the same path and project id, yet they are distinct delegate
    /// types. A handler of one cannot be added to the other without first being wrapped.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_FileOpenEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_FileCheckOutEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
}
