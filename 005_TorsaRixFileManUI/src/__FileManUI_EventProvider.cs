/*
 * Bridges COM connection-point events to .NET delegates for seven event types: location and
 * project changes, file open, check-out, check-in, copy, and project double-click. The constructor
 * stores the source object as an IConnectionPointContainer. The first add_ call looks up the
 * connection point, and every add_ call advises a new sink helper that carries one delegate and
 * its cookie. The matching remove_ call finds the first helper holding an equal delegate and
 * unadvises it; once the last helper is gone, it releases the connection point so a later add_
 * starts over.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.InteropServices.ComTypes;

namespace TorsaRixFileManUI {
	internal sealed partial class __FileManUI_EventProvider : __FileManUI_Event, IDisposable {
		/// <summary>
		/// Set only by the constructor; Init needs it to look up the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add_ call, each with one delegate field set; it is null before
		/// the first add_ and again after the last helper is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add_ and reset to null when the last helper is removed, which is
		/// how add_ decides to call Init again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Replaces both the connection point and the helper list, so it runs under the instance
		/// lock, as every caller does.
		/// </summary>
		private void Init() {
			// Identifier of the outgoing event interface that the container is asked for.
			Guid mgid = new Guid(0x54C9C62B, 0x0730, 0x4C10, 0xAA, 0xA6, 0x54, 0x45, 0x88, 0xD7, 0xF5, 0xA1);
			m_ConnectionPointContainer.FindConnectionPoint(ref mgid, out m_ConnectionPoint);
			// A fresh list is made each time, so no stale helpers survive a full teardown.
			m_aEventSinkHelpers = new ArrayList();
		}

		//This function attaches a new event sink
		public void add_LocationChanged(__FileManUI_LocationChangedEventHandler _dgt) {
			// Locking on the instance serializes all add_ and remove_ calls, since they read and
			// replace the same two fields.
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				// A separate sink is advised for each delegate, so adding two handlers makes two
				// connections with different cookies.
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				// The returned cookie is the only handle for later disconnecting this sink, so it
				// is stored on the helper.
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_LocationChangedDelegate = _dgt;
				// The helper is listed only after Advise returns, so if Advise throws, nothing is
				// recorded.
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_LocationChanged(__FileManUI_LocationChangedEventHandler _dgt) {
			lock(this){
				// A remove_ before any add_, or after everything was removed, finds a null list
				// and does nothing.
				if (m_aEventSinkHelpers != null){
					// The count is taken before removal, so nCount equal to 1 below means the list
					// has just become empty.
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so only the same method on
						// the same instance matches; helpers for other events have this field null
						// and are skipped.
						if (pSinkHelper.m_LocationChangedDelegate != null && pSinkHelper.m_LocationChangedDelegate.Equals(_dgt)){
							// Only the first match is removed, so a handler added twice needs two
							// remove_ calls.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							// Example: with two helpers, the first remove_ sees nCount 2 and keeps
							// the connection point; the second sees nCount 1, then releases it and
							// clears both fields.
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Leaving right after RemoveAt keeps the loop from reading indexes
							// that shifted or ran past the shortened list.
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_ProjectChanged(__FileManUI_ProjectChangedEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				// Same per-delegate advise as for LocationChanged; only the delegate field set
				// below differs.
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_ProjectChangedDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_ProjectChanged(__FileManUI_ProjectChangedEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						if (pSinkHelper.m_ProjectChangedDelegate != null && pSinkHelper.m_ProjectChangedDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							// nCount counts helpers of every event type, so teardown happens only
							// when this is the last helper of any kind, not just the last
							// ProjectChanged one.
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_FileOpen(__FileManUI_FileOpenEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_FileOpenDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_FileOpen(__FileManUI_FileOpenEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						// Only the FileOpen field is compared, so an equal delegate registered
						// under another event stays connected.
						if (pSinkHelper.m_FileOpenDelegate != null && pSinkHelper.m_FileOpenDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_FileCheckOut(__FileManUI_FileCheckOutEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				// The helper's other delegate fields stay null, which the remove_ methods rely on
				// to skip it.
				pSink.m_FileCheckOutDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_FileCheckOut(__FileManUI_FileCheckOutEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						if (pSinkHelper.m_FileCheckOutDelegate != null && pSinkHelper.m_FileCheckOutDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_FileCheckIn(__FileManUI_FileCheckInEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_FileCheckInDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_FileCheckIn(__FileManUI_FileCheckInEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						if (pSinkHelper.m_FileCheckInDelegate != null && pSinkHelper.m_FileCheckInDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_ProjectDblClick(__FileManUI_ProjectDblClickEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_ProjectDblClickDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_ProjectDblClick(__FileManUI_ProjectDblClickEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						if (pSinkHelper.m_ProjectDblClickDelegate != null && pSinkHelper.m_ProjectDblClickDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							if (nCount == 1){
								// Drops the runtime wrapper's reference to the connection point
								// before the field is cleared.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		//This function attaches a new event sink
		public void add_FileCopy(__FileManUI_FileCopyEventHandler _dgt) {
			lock(this){
				if (m_ConnectionPoint == null)
					Init();
				__FileManUI_SinkHelper pSink = new __FileManUI_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSink, out dwCookie);
				pSink.m_dwCookie = dwCookie;
				pSink.m_FileCopyDelegate = _dgt;
				m_aEventSinkHelpers.Add(pSink);
			}
		}
		//This function removes an existing event sink
		public void remove_FileCopy(__FileManUI_FileCopyEventHandler _dgt) {
			lock(this){
				if (m_aEventSinkHelpers != null){
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++){
						__FileManUI_SinkHelper pSinkHelper = (__FileManUI_SinkHelper)m_aEventSinkHelpers[i];
						// An unregistered handler matches nothing, and the call returns without
						// any change.
						if (pSinkHelper.m_FileCopyDelegate != null && pSinkHelper.m_FileCopyDelegate.Equals(_dgt)){
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							if (nCount == 1){
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		// Constructor
		public  __FileManUI_EventProvider(Object pUnk) {
			// The cast throws if the object is not an IConnectionPointContainer; no connection is
			// made until the first add_.
			m_ConnectionPointContainer = (IConnectionPointContainer)pUnk;
		}
		
		public void  Dispose() {
			// Runs Finalize first, then SuppressFinalize so the garbage collector does not
			// finalize this object later.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
