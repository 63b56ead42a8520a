/*
 * Bridges a COM object's connection-point events to .NET delegates. The constructor casts the
 * wrapped object to IConnectionPointContainer. The first handler added looks up the connection
 * point by a fixed interface id. Each handler then gets its own sink helper, advised under its own
 * cookie. Removal finds the helper by delegate equality, unadvises its cookie and, when it was the
 * last helper, releases the connection point so the next add starts again with a fresh lookup.
 * Every member locks on the instance.
 */
namespace TorsaRixFileSelUI_11 {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed class __FileSelUI_EventProvider : __FileSelUI_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add call; null until the first add and again after the last
        /// removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            // Interface id of the event source, passed by ref as FindConnectionPoint requires.
            Guid g = new Guid(0xc6d15c18, 0xd4f9, 0x4832, 0x82, 0x96, 1, 0xe4, 0xfb, 0x84, 0x62, 0xbd);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public void add_FileSelected(__FileSelUI_FileSelectedEventHandler eventHandler) {
            __FileSelUI_SinkHelper eventSinkHelper;
            int cookie;
            Monitor.Enter(this);
            try {
                // The lookup is deferred until a handler is actually added, and redone after the
                // last removal reset the field.
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                eventSinkHelper = new __FileSelUI_SinkHelper();
                cookie = 0;
                // The COM object calls the helper when it fires the event; the returned cookie is
                // the only way to unadvise this subscription.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_FileSelectedDelegate = eventHandler;
                // Adding the same delegate twice creates two helpers, and each removal takes out
                // only one.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        public void remove_FileSelected(__FileSelUI_FileSelectedEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int i;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < count; i++) {
                        __FileSelUI_SinkHelper helper = (__FileSelUI_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a new delegate over the
                        // same method matches.
                        if ((helper.m_FileSelectedDelegate != null) && helper.m_FileSelectedDelegate.Equals(eventHandler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means the list is now
                            // empty.
                            if (count == 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match because RemoveAt shifted the remaining
                            // indexes.
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        event __FileSelUI_FileSelectedEventHandler __FileSelUI_Event.FileSelected {
            add { this.add_FileSelected(value); }
            remove { this.remove_FileSelected(value); }
        }
        public __FileSelUI_EventProvider(object RCWObj) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWObj;
        }
        public void Dispose() {
            // Unadvises every sink still advised and releases the connection point; failures are
            // swallowed, since this also runs at teardown.
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint != null) {
                    foreach (__FileSelUI_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception) {
            }
            finally {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}
