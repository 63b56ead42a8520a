// Stand-in for the FileSelUI 11 ActiveX control (not the control; there is no COM here).
// SelectNode, as the user selecting a project, raises FileSelected to the advised __FileSelUI
// sinks and keeps, and writes back, the project id they return. Members no caller drives have
// plain bodies.
using System;
using System.Runtime.InteropServices.ComTypes;
using TorsaRixFileSelUI_11;

namespace Stubs
{
    public class FileSelUI11 : _FileSelUI, IConnectionPointContainer
    {
        private readonly ConnectionPoint events;

        public FileSelUI11()
        {
            events = new ConnectionPoint(this, typeof(__FileSelUI));
        }

        public int SelectedProjectID { get; private set; }

        public void SelectNode(ref int projectID)
        {
            foreach (__FileSelUI sink in events.Sinks<__FileSelUI>())
                sink.FileSelected(ref projectID);
            SelectedProjectID = projectID;
        }

        public bool ControlInSpecificLocationMode(ref int lLocationID, ref string strDescription, ref object bNoInit) { return false; }
        public bool SetupConnection(ref string strServer, ref string strUser, ref string strPassWord, ref string strCatalog, ref bool bSQLSecurity) { return false; }
        public string GetFolders() { return ""; }
        public string GetSelectedFolders() { return ""; }
        public string GetSelectedFiles() { return ""; }
        public string GetFiles() { return ""; }
        public void SelectAll() { }
        public void DeSelectAll() { }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            events.Find(riid, out ppCP);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
