using System.Runtime.InteropServices;

namespace TorsaRixFileManUI {
	/// <summary>
	/// One sink per handler: the provider advises it on the control's connection point and keeps
	/// the cookie on it. Each notification calls the one delegate that is set, passing the ref
	/// values through, so a handler's change flows back to the control.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __FileManUI_SinkHelper : __FileManUI {
		public __FileManUI_LocationChangedEventHandler m_LocationChangedDelegate;
		public __FileManUI_ProjectChangedEventHandler m_ProjectChangedDelegate;
		public __FileManUI_FileOpenEventHandler m_FileOpenDelegate;
		public __FileManUI_FileCheckOutEventHandler m_FileCheckOutDelegate;
		public __FileManUI_FileCheckInEventHandler m_FileCheckInDelegate;
		public __FileManUI_ProjectDblClickEventHandler m_ProjectDblClickDelegate;
		public __FileManUI_FileCopyEventHandler m_FileCopyDelegate;
		public int m_dwCookie;

		internal __FileManUI_SinkHelper() {
			m_dwCookie = 0;
		}

		public void LocationChanged(ref string strLocationPath, ref int lLocationID) {
			if (m_LocationChangedDelegate != null)
				m_LocationChangedDelegate(ref strLocationPath, ref lLocationID);
		}
		public void ProjectChanged(ref string strProjectDescription, ref int lProjectID, ref bool bMultipleSelected, ref bool bNothingSelected) {
			if (m_ProjectChangedDelegate != null)
				m_ProjectChangedDelegate(ref strProjectDescription, ref lProjectID, ref bMultipleSelected, ref bNothingSelected);
		}
		public void FileOpen(ref string strFilePath, ref int lProjectID) {
			if (m_FileOpenDelegate != null)
				m_FileOpenDelegate(ref strFilePath, ref lProjectID);
		}
		public void FileCheckOut(ref string strFilePath, ref int lProjectID) {
			if (m_FileCheckOutDelegate != null)
				m_FileCheckOutDelegate(ref strFilePath, ref lProjectID);
		}
		public void FileCheckIn(ref int lProjectID) {
			if (m_FileCheckInDelegate != null)
				m_FileCheckInDelegate(ref lProjectID);
		}
		public void ProjectDblClick() {
			if (m_ProjectDblClickDelegate != null)
				m_ProjectDblClickDelegate();
		}
		public void FileCopy(ref int lSourceProjectID, ref int lSourceLocationID) {
			if (m_FileCopyDelegate != null)
				m_FileCopyDelegate(ref lSourceProjectID, ref lSourceLocationID);
		}
	}
}
