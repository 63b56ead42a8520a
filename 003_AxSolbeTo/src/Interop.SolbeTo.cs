namespace SolbeTo
{
    /// <summary>
    /// The OfficeHelper11 control's interface, as AxOfficeHelper11 calls it. Its IID is not in
    /// these files, so it is declared without ComImport and Guid. CreateWorkBook has exactly one
    /// overload, because AxOfficeHelper11 finds it by name through reflection.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface _OfficeHelper11
    {
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string LatestError { get; }

        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool IsWordReferenced { get; }

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        bool IsExcelReferenced { get; }

        bool GetExcelReference();

        bool GetWordReference();

        string CreateDocument(ref string vSjabloonName);

        bool SetDocumentAsActive(ref string sDocumentName);

        void AddMailMergeProperty(ref string name, ref string value);

        void AddNewCollection();

        string DoWordMailMerge();

        bool ExportMergeFile(ref string sTargetFile);

        string SaveDocument(ref string sFilename);

        string CreateWorkBook(ref string sSjabloonName);

        void DocumentVerbergen(ref string strDocName);

        void DocumentTonen(ref string strDocName);

        void DocumentActiveren(ref string strDocName);

        void WordNaarVoorgrond();

        void ExcelNaarVoorgrond();

        void ClearAll();

        void ScriptsHandlerWord(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath, ref bool bReplaceInHeadersFooters, ref bool bShowDocument);

        void ScriptsHandlerExcel(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath);

        bool MakenConnectie(ref string strServer, ref string strGebruiker, ref string strWachtWoord, ref string strCatalog, ref bool bSQLSecurity);
    }

    /// <summary>
    /// The control's event interface. AxOfficeHelper11EventMulticaster handles no event, so none
    /// is declared.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface __OfficeHelper11
    {
    }
}
