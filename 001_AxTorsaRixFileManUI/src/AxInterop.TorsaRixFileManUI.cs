/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so the program can place it on a form,
 * read and set its options, call its methods and handle its events as .NET members. The first line
 * turns off the missing-XML-documentation warning, since most public members here carry no doc
 * comments. AxFileManUI holds the COM object in a single field. Every property and method checks
 * that field before forwarding the call, so nothing works until the host has attached the object.
 * Event sink setup and teardown are overridden so that the control's outgoing calls can reach the
 * public events through the internal raise methods. The small classes at the end carry each
 * event's arguments as public fields.
 */
#pragma warning disable 1591

namespace AxTorsaRixFileManUI
{
    /// <summary>
    /// Support class for the 'AxTorsaRixFileManUI.AxFileManUI' ActiveX control.
    /// </summary>
    [global::System.ComponentModel.DefaultEvent(@"LocationChangedEvent")]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    [global::System.Windows.Forms.AxHost.ClsidAttribute("{332224b3-0fee-4ff3-8bc6-dd2b94d4b1e6}")]
    public class AxFileManUI : System.Windows.Forms.AxHost
    {

        /// <summary>
        /// The COM object behind this host, assigned only in AttachInterfaces from GetOcx; it stays
        /// null until then, or if that cast fails, and every wrapper member below tests it first.
        /// </summary>
        private TorsaRixFileManUI._FileManUI ocx;

        /// <summary>
        /// The sink object built in CreateSink with a reference to this control; it is handed to
        /// the connection point as the receiver of the control's __FileManUI outgoing calls.
        /// </summary>
        private AxFileManUIEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle to the live event connection made in CreateSink; DetachSink disconnects through
        /// it, and it stays null if CreateSink threw before the connection was made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Named by the DefaultEvent attribute, so double-clicking the control in the designer
        /// wires this event; its arguments carry a location path and id.
        /// </summary>
        public event __FileManUI_LocationChangedEventHandler LocationChangedEvent;

        public event __FileManUI_ProjectChangedEventHandler ProjectChanged;

        public event __FileManUI_FileOpenEventHandler FileOpen;

        public event __FileManUI_FileCheckOutEventHandler FileCheckOut;

        public event __FileManUI_FileCheckInEventHandler FileCheckIn;

        /// <summary>
        /// Uses the plain EventHandler signature because RaiseOnProjectDblClick forwards only
        /// System.EventArgs, with no project data.
        /// </summary>
        public event System.EventHandler ProjectDblClick;

        /// <summary>
        /// Raised with the source project and source location ids, packed into
        /// __FileManUI_FileCopyEvent.
        /// </summary>
        public event __FileManUI_FileCopyEventHandler FileCopy;

        /// <summary>
        /// Passes the same class id as the ClsidAttribute to AxHost, which creates the COM object
        /// later, when the control is created; nothing is attached here, so ocx is still null after
        /// construction.
        /// </summary>
        public AxFileManUI() : 
                base("332224b3-0fee-4ff3-8bc6-dd2b94d4b1e6")
        {
        }

        /// <summary>
        /// Like every member below, this forwards to the same-named member of ocx; the null guard
        /// throws InvalidActiveXStateException with the member name and access kind, so an early
        /// call fails with a descriptive error instead of a NullReferenceException. The Hidden
        /// serialization setting keeps the designer from writing the value into form code, so it
        /// has to be set at run time.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938444)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool StatusBarVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StatusBarVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StatusBarVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StatusBarVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StatusBarVisible = value;
            }
        }

        /// <summary>
        /// This only forwards the flag to ocx, and this class does nothing further with it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938445)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ToolbarVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolbarVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ToolbarVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolbarVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ToolbarVisible = value;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1073938446)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool HeaderLabelsVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderLabelsVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HeaderLabelsVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderLabelsVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HeaderLabelsVisible = value;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1073938447)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowPopupMenu
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPopupMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowPopupMenu;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPopupMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowPopupMenu = value;
            }
        }

        /// <summary>
        /// The wrapper enforces nothing for this flag; it only forwards the value, so any read-only
        /// behaviour depends on the ActiveX control.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938448)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ReadOnly
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadOnly;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnly = value;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1073938449)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool FileInfoVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileInfoVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileInfoVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileInfoVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileInfoVisible = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through like its neighbours; the wrapper keeps no copy of the
        /// value, so every read goes back to ocx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938450)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool HideLocations
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideLocations", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideLocations;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideLocations", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideLocations = value;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1073938451)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoShowPreview
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoShowPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoShowPreview;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoShowPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoShowPreview = value;
            }
        }

        /// <summary>
        /// This is forwarded unchanged; any link to the FileCopy event depends on the ActiveX
        /// control.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938452)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ExternalFileCopy
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExternalFileCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExternalFileCopy;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExternalFileCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ExternalFileCopy = value;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1073938453)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool NoFileOpenOnDoubleClick
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoFileOpenOnDoubleClick", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NoFileOpenOnDoubleClick;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoFileOpenOnDoubleClick", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoFileOpenOnDoubleClick = value;
            }
        }

        /// <summary>
        /// This is both readable and writable, but setting it only stores the value in ocx; this
        /// class runs no initialization of its own when it changes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938454)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Initialized
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Initialized", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Initialized;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Initialized", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Initialized = value;
            }
        }

        /// <summary>
        /// This is get-only, so code that tries to assign it will not compile; the value is
        /// whatever ocx reports at the moment of the read.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027079)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastSavedFileName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSavedFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSavedFileName;
            }
        }

        /// <summary>
        /// This is get-only like LastSavedFileName and is read from ocx on each access.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027078)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastSavedProjectID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSavedProjectID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSavedProjectID;
            }
        }

        /// <summary>
        /// This is a get-only count read from ocx on each access; the wrapper applies no range
        /// checks.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CountOfProjectsInUseByUser
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CountOfProjectsInUseByUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CountOfProjectsInUseByUser;
            }
        }

        /// <summary>
        /// Despite the Get prefix, this is a property, so callers read it without parentheses; each
        /// read asks ocx again and caches nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027075)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GetCurrentLocationID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentLocationID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetCurrentLocationID;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1745027074)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string GetCurrentLocationDescription
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentLocationDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetCurrentLocationDescription;
            }
        }

        /// <summary>
        /// This is a property like GetCurrentLocationID, and its value is read from ocx on each
        /// access.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GetCurrentProjectID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentProjectID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetCurrentProjectID;
            }
        }

        [global::System.Runtime.InteropServices.DispId(1745027072)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string GetCurrentProjectDescription
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentProjectDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetCurrentProjectDescription;
            }
        }

        /// <summary>
        /// All three arguments are passed by ref, so the ActiveX control may overwrite the caller's
        /// variables; the bool result comes straight from the control.
        /// </summary>
        public virtual bool FileManSessionProjectsGetLocalCopy(ref int hwnd, ref int vProjectID, ref string strTargetPath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileManSessionProjectsGetLocalCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FileManSessionProjectsGetLocalCopy(ref hwnd, ref vProjectID, ref strTargetPath);
        }

        /// <summary>
        /// The id and description are passed by ref and may come back changed; the result is the
        /// control's own bool.
        /// </summary>
        public virtual bool ControlInSaveFileMode(ref int lLocationID, ref string strDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInSaveFileMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ControlInSaveFileMode(ref lLocationID, ref strDescription);
        }

        /// <summary>
        /// This follows the same shape as ControlInSaveFileMode: two ref arguments forwarded, and
        /// the control's bool returned.
        /// </summary>
        public virtual bool ControlInSelectFileMode(ref int lLocationID, ref string strDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInSelectFileMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ControlInSelectFileMode(ref lLocationID, ref strDescription);
        }

        /// <summary>
        /// This is the only mode switch without arguments; it forwards directly and returns the
        /// control's result.
        /// </summary>
        public virtual bool ControlInRootMode()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInRootMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ControlInRootMode();
        }

        /// <summary>
        /// Both user strings are passed by ref, so the caller's variables can be replaced by the
        /// control.
        /// </summary>
        public virtual bool ControlInUserMode(ref string strUserID, ref string strUserDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInUserMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ControlInUserMode(ref strUserID, ref strUserDescription);
        }

        /// <summary>
        /// This two-argument overload calls the three-argument COM method through reflection,
        /// always supplying true as the third argument, and then copies the first two values back
        /// to the caller.
        /// </summary>
        public virtual bool ControlInSpecificLocationMode(ref int lLocationID, ref string strDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInSpecificLocationMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Reflection passes by-ref arguments through an object array, and it writes updated
            // values back into that array, which is why the array is kept and read after the call.
            object[] paramsArray = new object[3];
            paramsArray[0] = lLocationID;
            paramsArray[1] = strDescription;
            // The third argument is fixed at true; after the call its slot is never read, so any
            // value the control writes there is dropped.
            paramsArray[2] = true;
            System.Type classType = typeof(TorsaRixFileManUI._FileManUI);
            // GetMethod looks up by name alone on the _FileManUI interface type, and the result is
            // invoked against ocx.
            global::System.Reflection.MethodInfo invokeMember = classType.GetMethod("ControlInSpecificLocationMode");
            // The unboxing casts assume the control returns a bool and leaves an int and a string
            // in the first two slots. Example: entering with 7 and "Docs" builds {7, "Docs",
            // true}; if the control leaves {7, "Docs (all)", true}, the caller's strDescription
            // becomes "Docs (all)".
            bool returnValue = ((bool)(invokeMember.Invoke(this.ocx, paramsArray)));
            lLocationID = ((int)(paramsArray[0]));
            strDescription = ((string)(paramsArray[1]));
            return returnValue;
        }

        /// <summary>
        /// This full overload calls ocx directly, with no reflection, and bNoInit is passed by ref
        /// like the other two arguments.
        /// </summary>
        public virtual bool ControlInSpecificLocationMode(ref int lLocationID, ref string strDescription, ref bool bNoInit)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlInSpecificLocationMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ControlInSpecificLocationMode(ref lLocationID, ref strDescription, ref bNoInit);
        }

        /// <summary>
        /// This forwards a refresh request; it has no arguments and no return value.
        /// </summary>
        public virtual void RefreshTreeView()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshTreeView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RefreshTreeView();
        }

        /// <summary>
        /// The id and description are passed by ref; the method returns nothing, so the caller has
        /// no success flag to check.
        /// </summary>
        public virtual void AddAdditionalSpecificLocation(ref int lLocationID, ref string strDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAdditionalSpecificLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddAdditionalSpecificLocation(ref lLocationID, ref strDescription);
        }

        /// <summary>
        /// The description string is passed by ref; this class stores no settings itself, and
        /// everything is kept by the control.
        /// </summary>
        public virtual void RestoreSettings(ref string vAppDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RestoreSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RestoreSettings(ref vAppDescription);
        }

        /// <summary>
        /// This is the counterpart of RestoreSettings, taking the same kind of description argument
        /// by ref.
        /// </summary>
        public virtual void SaveSettings(ref string vAppDescription)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveSettings(ref vAppDescription);
        }

        /// <summary>
        /// The return type is object, so callers must cast the result themselves; the language file
        /// path is passed by ref.
        /// </summary>
        public virtual object SetupLanguage(ref string vLanguageFile)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetupLanguage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetupLanguage(ref vLanguageFile);
        }

        /// <summary>
        /// The name and extension are separate ref arguments forwarded unchanged; the result is the
        /// control's bool.
        /// </summary>
        public virtual bool CreateEmptyFileInCurrentLocation(ref string strFileName, ref string strExtentionName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateEmptyFileInCurrentLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateEmptyFileInCurrentLocation(ref strFileName, ref strExtentionName);
        }

        /// <summary>
        /// bSilent is passed by ref alongside the path; the wrapper gives it no meaning of its own.
        /// </summary>
        public virtual bool AddFileToCurrentLocation(ref string strFilePath, ref bool bSilent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddFileToCurrentLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddFileToCurrentLocation(ref strFilePath, ref bSilent);
        }

        /// <summary>
        /// This forwards a list refresh and returns nothing.
        /// </summary>
        public virtual void RefreshListView()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshListView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RefreshListView();
        }

        /// <summary>
        /// All connection details, including bSQLSecurity, are passed by ref and forwarded as
        /// given; the bool result comes from the control.
        /// </summary>
        public virtual bool SetupConnection(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetupConnection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetupConnection(ref strServer, ref strUser, ref strPassWord, ref strCatalog, ref bSQLSecurity);
        }

        /// <summary>
        /// The result is returned as object, so callers must cast it to the type they expect.
        /// </summary>
        public virtual object GetCSSString()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCSSString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCSSString();
        }

        /// <summary>
        /// AxHost calls this to hook up events. The sink has to exist before ConnectionPointCookie
        /// connects it to ocx's __FileManUI connection point. Any exception is swallowed, so if
        /// this fails the control still works, but none of the events fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxFileManUIEventMulticaster(this);
                // If ocx is null here, or the control offers no matching connection point, the
                // constructor throws, the catch absorbs it, and cookie stays null.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TorsaRixFileManUI.__FileManUI));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// This disconnects the sink made in CreateSink. If cookie was never set, Disconnect throws
        /// NullReferenceException, which the empty catch absorbs, so teardown still continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists; this is the only place ocx is set. If the
        /// object does not implement _FileManUI, the cast throws, the exception is swallowed, and
        /// ocx stays null, so later member calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((TorsaRixFileManUI._FileManUI)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// This is internal, so only code in this assembly can raise the event. It passes sender
        /// and arguments through unchanged and does nothing when no handler is subscribed.
        /// </summary>
        internal void RaiseOnLocationChangedEvent(object sender, __FileManUI_LocationChangedEvent e)
        {
            if ((this.LocationChangedEvent != null))
            {
                this.LocationChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// This follows the same null-checked forwarding as RaiseOnLocationChangedEvent, here for
        /// ProjectChanged.
        /// </summary>
        internal void RaiseOnProjectChanged(object sender, __FileManUI_ProjectChangedEvent e)
        {
            if ((this.ProjectChanged != null))
            {
                this.ProjectChanged(sender, e);
            }
        }

        /// <summary>
        /// This forwards to FileOpen subscribers only when at least one is attached.
        /// </summary>
        internal void RaiseOnFileOpen(object sender, __FileManUI_FileOpenEvent e)
        {
            if ((this.FileOpen != null))
            {
                this.FileOpen(sender, e);
            }
        }

        /// <summary>
        /// This forwards to FileCheckOut subscribers, and with no subscribers the call does
        /// nothing.
        /// </summary>
        internal void RaiseOnFileCheckOut(object sender, __FileManUI_FileCheckOutEvent e)
        {
            if ((this.FileCheckOut != null))
            {
                this.FileCheckOut(sender, e);
            }
        }

        /// <summary>
        /// This forwards to FileCheckIn subscribers; its argument object carries only a project id.
        /// </summary>
        internal void RaiseOnFileCheckIn(object sender, __FileManUI_FileCheckInEvent e)
        {
            if ((this.FileCheckIn != null))
            {
                this.FileCheckIn(sender, e);
            }
        }

        /// <summary>
        /// This forwards the EventArgs unchanged to ProjectDblClick subscribers.
        /// </summary>
        internal void RaiseOnProjectDblClick(object sender, System.EventArgs e)
        {
            if ((this.ProjectDblClick != null))
            {
                this.ProjectDblClick(sender, e);
            }
        }

        /// <summary>
        /// This forwards to FileCopy subscribers, and with no subscribers the call does nothing.
        /// </summary>
        internal void RaiseOnFileCopy(object sender, __FileManUI_FileCopyEvent e)
        {
            if ((this.FileCopy != null))
            {
                this.FileCopy(sender, e);
            }
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the
    /// LocationChangedEvent event.
    /// </summary>
    public class __FileManUI_LocationChangedEvent
    {

        /// <summary>
        /// This is a public mutable field with no validation; a handler can change it, and later
        /// handlers of the same event see the change.
        /// </summary>
        public string strLocationPath;

        /// <summary>
        /// This location id is copied as given from the constructor argument.
        /// </summary>
        public int lLocationID;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_LocationChangedEvent"/> class.
        /// </summary>
        public __FileManUI_LocationChangedEvent(string strLocationPath, int lLocationID)
        {
            // The constructor copies both arguments and checks nothing, so a null path is stored
            // as null.
            this.strLocationPath = strLocationPath;
            this.lLocationID = lLocationID;
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the
    /// ProjectChanged event.
    /// </summary>
    public class __FileManUI_ProjectChangedEvent
    {

        /// <summary>
        /// This description is stored exactly as passed, including null.
        /// </summary>
        public string strProjectDescription;

        public int lProjectID;

        /// <summary>
        /// This and bNothingSelected are independent flags; the class does not stop both from being
        /// true at once.
        /// </summary>
        public bool bMultipleSelected;

        public bool bNothingSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_ProjectChangedEvent"/> class.
        /// </summary>
        public __FileManUI_ProjectChangedEvent(string strProjectDescription, int lProjectID, bool bMultipleSelected, bool bNothingSelected)
        {
            // This copies all four values with no checks on how they relate.
            this.strProjectDescription = strProjectDescription;
            this.lProjectID = lProjectID;
            this.bMultipleSelected = bMultipleSelected;
            this.bNothingSelected = bNothingSelected;
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the FileOpen event.
    /// </summary>
    public class __FileManUI_FileOpenEvent
    {

        /// <summary>
        /// This file path is stored as given, and a null value is kept.
        /// </summary>
        public string strFilePath;

        public int lProjectID;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_FileOpenEvent"/> class.
        /// </summary>
        public __FileManUI_FileOpenEvent(string strFilePath, int lProjectID)
        {
            // This copies the path and project id as passed.
            this.strFilePath = strFilePath;
            this.lProjectID = lProjectID;
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the
    /// FileCheckOut event.
    /// </summary>
    public class __FileManUI_FileCheckOutEvent
    {

        /// <summary>
        /// This has the same field layout as __FileManUI_FileOpenEvent but is a separate type, so
        /// handlers for the two events cannot share a signature.
        /// </summary>
        public string strFilePath;

        public int lProjectID;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_FileCheckOutEvent"/> class.
        /// </summary>
        public __FileManUI_FileCheckOutEvent(string strFilePath, int lProjectID)
        {
            // This copies both values without checks.
            this.strFilePath = strFilePath;
            this.lProjectID = lProjectID;
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the FileCheckIn
    /// event.
    /// </summary>
    public class __FileManUI_FileCheckInEvent
    {

        /// <summary>
        /// This is the only payload of the check-in event; no file path is carried.
        /// </summary>
        public int lProjectID;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_FileCheckInEvent"/> class.
        /// </summary>
        public __FileManUI_FileCheckInEvent(int lProjectID)
        {
            // This stores the id unchanged.
            this.lProjectID = lProjectID;
        }
    }

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the FileCopy event.
    /// </summary>
    public class __FileManUI_FileCopyEvent
    {

        /// <summary>
        /// Both ids describe the source of the copy, and no destination is recorded in this class.
        /// </summary>
        public int lSourceProjectID;

        public int lSourceLocationID;

        /// <summary>
        /// Initializes a new instance of the <see cref="__FileManUI_FileCopyEvent"/> class.
        /// </summary>
        public __FileManUI_FileCopyEvent(int lSourceProjectID, int lSourceLocationID)
        {
            // This copies both source ids as given, with no validation.
            this.lSourceProjectID = lSourceProjectID;
            this.lSourceLocationID = lSourceLocationID;
        }
    }
}
