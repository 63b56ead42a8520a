// Stand-in for the OfficeHelper11 ActiveX control (not the control, and no Word or Excel; there
// is no COM here). Documents, mail-merge fields and workbooks are kept in memory under names
// made from the arguments; ExportMergeFile writes the merge fields to the target file;
// LatestError tells the last failure. Members no caller drives have plain bodies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolbeTo;

namespace Stubs
{
    public class OfficeHelper11 : _OfficeHelper11
    {
        private readonly List<string> documents = new List<string>();
        private readonly List<string> workbooks = new List<string>();
        private readonly List<Dictionary<string, string>> mergeRecords = new List<Dictionary<string, string>>();
        private string activeDocument;

        public string LatestError { get; private set; }
        public bool IsWordReferenced { get; private set; }
        public bool IsExcelReferenced { get; private set; }

        public bool GetExcelReference()
        {
            return IsExcelReferenced = true;
        }

        public bool GetWordReference()
        {
            return IsWordReferenced = true;
        }

        private static string NameFrom(string template, string kind, int number)
        {
            return (string.IsNullOrEmpty(template) ? kind : Path.GetFileNameWithoutExtension(template)) + number;
        }

        public string CreateDocument(ref string vSjabloonName)
        {
            activeDocument = NameFrom(vSjabloonName, "Document", documents.Count + 1);
            documents.Add(activeDocument);
            return activeDocument;
        }

        public bool SetDocumentAsActive(ref string sDocumentName)
        {
            if (!documents.Contains(sDocumentName))
            {
                LatestError = "No document named " + sDocumentName;
                return false;
            }
            activeDocument = sDocumentName;
            return true;
        }

        public void AddNewCollection()
        {
            mergeRecords.Add(new Dictionary<string, string>());
        }

        public void AddMailMergeProperty(ref string name, ref string value)
        {
            if (mergeRecords.Count == 0)
                AddNewCollection();
            mergeRecords[mergeRecords.Count - 1][name] = value;
        }

        public string DoWordMailMerge()
        {
            if (activeDocument == null || mergeRecords.Count == 0)
            {
                LatestError = "A mail merge needs an active document and merge fields";
                return "";
            }
            string merged = activeDocument + " merged (" + mergeRecords.Count + " records)";
            documents.Add(merged);
            return merged;
        }

        /// <summary>Writes the merge fields: a tab-separated header of field names, then one line
        /// per record.</summary>
        public bool ExportMergeFile(ref string sTargetFile)
        {
            List<string> fields = mergeRecords.SelectMany(r => r.Keys).Distinct().ToList();
            var lines = new List<string> { string.Join("\t", fields) };
            foreach (Dictionary<string, string> record in mergeRecords)
                lines.Add(string.Join("\t", fields.Select(f => record.ContainsKey(f) ? record[f] : "")));
            try
            {
                File.WriteAllLines(sTargetFile, lines);
                return true;
            }
            catch (Exception ex)
            {
                LatestError = ex.Message;
                return false;
            }
        }

        public string SaveDocument(ref string sFilename)
        {
            if (activeDocument == null)
            {
                LatestError = "No active document to save";
                return "";
            }
            return sFilename;
        }

        public string CreateWorkBook(ref string sSjabloonName)
        {
            string workbook = NameFrom(sSjabloonName, "Workbook", workbooks.Count + 1);
            workbooks.Add(workbook);
            return workbook;
        }

        public void DocumentVerbergen(ref string strDocName) { }
        public void DocumentTonen(ref string strDocName) { }
        public void DocumentActiveren(ref string strDocName) { }
        public void WordNaarVoorgrond() { }
        public void ExcelNaarVoorgrond() { }
        public void ClearAll() { }
        public void ScriptsHandlerWord(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath, ref bool bReplaceInHeadersFooters, ref bool bShowDocument) { }
        public void ScriptsHandlerExcel(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity, ref string args, ref string scriptpath) { }
        public bool MakenConnectie(ref string strServer, ref string strGebruiker, ref string strWachtWoord, ref string strCatalog, ref bool bSQLSecurity) { return false; }
    }
}
