/*
 * Wraps an ActiveX control, identified by a class id, in a Windows Forms AxHost so a form can host
 * it and call it through typed members. AxHost creates the COM object from the id passed to the
 * base constructor, then AttachInterfaces casts it to _OfficeHelper11 and stores it in ocx. Every
 * public property and method forwards to that field and throws InvalidActiveXStateException while
 * it is still null. CreateSink and DetachSink connect and disconnect an
 * AxOfficeHelper11EventMulticaster through a connection point, keeping the cookie between the two
 * calls. Exceptions in all three lifecycle overrides are caught and discarded.
 */
namespace AxSolbeTo
{
    /// <summary>
    /// The class id here must match the string given to the base constructor, since AxHost uses
    /// that string to create the control; DesignTimeVisible(true) lets the designer show the
    /// control.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true), System.Windows.Forms.AxHost.ClsidAttribute("{a561b244-0632-4aa2-89e8-8a334e864c18}")]
    public class AxOfficeHelper11 : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed interface to the live control; it is null until AttachInterfaces succeeds, and
        /// every member below checks it first.
        /// </summary>
        private SolbeTo._OfficeHelper11 ocx;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink.
        /// </summary>
        private AxOfficeHelper11EventMulticaster eventMulticaster;

        /// <summary>
        /// Holds the event connection so DetachSink can disconnect it; it stays null if CreateSink
        /// fails.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the class id as a string so the base AxHost can instantiate the COM object.
        /// </summary>
        public AxOfficeHelper11() : 
                base("a561b244-0632-4aa2-89e8-8a334e864c18")
        {
        }

        /// <summary>
        /// DispId ties the property to the control's dispatch member; Hidden stops the designer
        /// from serializing a value that can only be read from a running control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LatestError
        {
            get
            {
                // Throwing here gives a clear AxHost state error instead of a
                // NullReferenceException when the control is not yet created or attaching failed.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LatestError", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read from the control on each access, never cached in this class.
                return this.ocx.LatestError;
            }
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027073), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsWordReferenced
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsWordReferenced", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsWordReferenced;
            }
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027072), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsExcelReferenced
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsExcelReferenced", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsExcelReferenced;
            }
        }

        /// <summary>
        /// The boolean comes straight from the control; this wrapper adds no meaning to it.
        /// </summary>
        public virtual bool GetExcelReference()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetExcelReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetExcelReference();
        }

        public virtual bool GetWordReference()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWordReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetWordReference();
        }

        /// <summary>
        /// Passed by ref, so any value the control writes back into vSjabloonName reaches the
        /// caller's variable.
        /// </summary>
        public virtual string CreateDocument(ref string vSjabloonName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateDocument(ref vSjabloonName);
        }

        public virtual bool SetDocumentAsActive(ref string sDocumentName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDocumentAsActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetDocumentAsActive(ref sDocumentName);
        }

        /// <summary>
        /// Both strings go by ref, so the control may change the caller's name and value variables.
        /// </summary>
        public virtual void AddMailMergeProperty(ref string name, ref string value)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMailMergeProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddMailMergeProperty(ref name, ref value);
        }

        public virtual void AddNewCollection()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddNewCollection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddNewCollection();
        }

        public virtual string DoWordMailMerge()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoWordMailMerge", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DoWordMailMerge();
        }

        public virtual bool ExportMergeFile(ref string sTargetFile)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportMergeFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExportMergeFile(ref sTargetFile);
        }

        public virtual string SaveDocument(ref string sFilename)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveDocument(ref sFilename);
        }

        public virtual string CreateWorkBook()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateWorkBook", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This overload takes no argument, so it builds a one-element argument array holding
            // an empty string and calls the interface's CreateWorkBook through reflection.
            object[] _parameters = new object[1];
            _parameters[0] = "";
            System.Type type = typeof(SolbeTo._OfficeHelper11);
            // The lookup is by name only, so it resolves against the interface methods that are
            // named CreateWorkBook.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("CreateWorkBook");
            // Any value the control writes back into the by-ref slot stays in _parameters and is
            // dropped; only the returned string is passed on.
            return ((string)(methodInfo.Invoke(this.ocx, _parameters)));
        }

        /// <summary>
        /// Calls the interface directly, so a changed sSjabloonName flows back to the caller.
        /// </summary>
        public virtual string CreateWorkBook(ref string sSjabloonName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateWorkBook", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateWorkBook(ref sSjabloonName);
        }

        public virtual void DocumentVerbergen(ref string strDocName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentVerbergen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DocumentVerbergen(ref strDocName);
        }

        public virtual void DocumentTonen(ref string strDocName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentTonen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DocumentTonen(ref strDocName);
        }

        public virtual void DocumentActiveren(ref string strDocName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentActiveren", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DocumentActiveren(ref strDocName);
        }

        public virtual void WordNaarVoorgrond()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WordNaarVoorgrond", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.WordNaarVoorgrond();
        }

        public virtual void ExcelNaarVoorgrond()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExcelNaarVoorgrond", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExcelNaarVoorgrond();
        }

        public virtual void ClearAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAll();
        }

        /// <summary>
        /// All nine arguments are forwarded by ref in the same order, so values the control writes
        /// back into them reach the caller.
        /// </summary>
        public virtual void ScriptsHandlerWord(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath, ref bool bReplaceInHeadersFooters, ref bool bShowDocument)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScriptsHandlerWord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScriptsHandlerWord(ref strServer, ref strUser, ref strPassWord, ref strCatalog, ref bSQLSecurity, ref args, ref scriptpath, ref bReplaceInHeadersFooters, ref bShowDocument);
        }

        /// <summary>
        /// Same forwarding as ScriptsHandlerWord, with seven arguments.
        /// </summary>
        public virtual void ScriptsHandlerExcel(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScriptsHandlerExcel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScriptsHandlerExcel(ref strServer, ref strUser, ref strPassWord, ref strCatalog, ref bSQLSecurity, ref args, ref scriptpath);
        }

        /// <summary>
        /// The boolean result is the control's return value, passed through unchanged; the five ref
        /// arguments may be rewritten by the control.
        /// </summary>
        public virtual bool MakenConnectie(ref string strServer, ref string strGebruiker, ref string strWachtWoord, ref string strCatalog, ref bool bSQLSecurity)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MakenConnectie", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MakenConnectie(ref strServer, ref strGebruiker, ref strWachtWoord, ref strCatalog, ref bSQLSecurity);
        }

        /// <summary>
        /// Called by AxHost to hook up events; it reads this.ocx, so it relies on AttachInterfaces
        /// having set that field already.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // A new sink is created each time this runs and replaces the previous one.
                this.eventMulticaster = new AxOfficeHelper11EventMulticaster(this);
                // Connects the sink to the control's __OfficeHelper11 event interface; if this
                // throws, the catch below leaves cookie unset.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SolbeTo.__OfficeHelper11));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by AxHost to tear down events.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this call throws a NullReferenceException, which
                // the empty catch discards.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by AxHost once the COM object exists, to fetch the typed interface.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the raw COM object; if the cast fails, the exception is swallowed
                // and ocx stays null, so later member calls throw InvalidActiveXStateException.
                this.ocx = ((SolbeTo._OfficeHelper11)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    ///Event multicaster class for AxOfficeHelper11
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxOfficeHelper11EventMulticaster : SolbeTo.__OfficeHelper11
    {
        /// <summary>
        /// Owning host control, set once in the constructor.
        /// </summary>
        private AxOfficeHelper11 parent;

        /// <summary>
        /// Implements the __OfficeHelper11 event interface with ClassInterfaceType.None, so COM
        /// sees that interface rather than a generated class interface.
        /// </summary>
        public AxOfficeHelper11EventMulticaster(AxOfficeHelper11 parent)
        {
            this.parent = parent;
        }
    }
}
