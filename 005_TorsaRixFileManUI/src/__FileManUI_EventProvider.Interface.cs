using System;
using System.Runtime.InteropServices;

namespace TorsaRixFileManUI {
	/// <summary>
	/// The __FileManUI_Event events, each routed to its add_/remove_ method, and the cleanup that
	/// Dispose runs.
	/// </summary>
	internal sealed partial class __FileManUI_EventProvider {
		event __FileManUI_LocationChangedEventHandler __FileManUI_Event.LocationChanged { add { add_LocationChanged(value); } remove { remove_LocationChanged(value); } }
		event __FileManUI_ProjectChangedEventHandler __FileManUI_Event.ProjectChanged { add { add_ProjectChanged(value); } remove { remove_ProjectChanged(value); } }
		event __FileManUI_FileOpenEventHandler __FileManUI_Event.FileOpen { add { add_FileOpen(value); } remove { remove_FileOpen(value); } }
		event __FileManUI_FileCheckOutEventHandler __FileManUI_Event.FileCheckOut { add { add_FileCheckOut(value); } remove { remove_FileCheckOut(value); } }
		event __FileManUI_FileCheckInEventHandler __FileManUI_Event.FileCheckIn { add { add_FileCheckIn(value); } remove { remove_FileCheckIn(value); } }
		event __FileManUI_ProjectDblClickEventHandler __FileManUI_Event.ProjectDblClick { add { add_ProjectDblClick(value); } remove { remove_ProjectDblClick(value); } }
		event __FileManUI_FileCopyEventHandler __FileManUI_Event.FileCopy { add { add_FileCopy(value); } remove { remove_FileCopy(value); } }

		// Called by Dispose: disconnects every sink still advised and releases the connection
		// point. Failures are swallowed, since this also runs at teardown.
		public void Finalize() {
			lock(this){
				try {
					if (m_ConnectionPoint != null){
						foreach (__FileManUI_SinkHelper pSinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception){
				}
			}
		}
	}
}
