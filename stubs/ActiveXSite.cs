// Stand-in for the part of the ActiveX runtime that Mono's AxHost lacks (this machine has no
// COM): on Windows the runtime creates the control, sets it as AxHost's instance, calls
// AttachInterfaces and connects the event multicaster to the control's connection point. Here a
// host (the example, the tests) does that with a stand-in control, and nothing more.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace Stubs
{
    public static class ActiveXSite
    {
        /// <summary>Sets the control as the host's ActiveX instance and attaches its interfaces.</summary>
        public static void Attach(AxHost host, object control)
        {
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, null);
        }

        /// <summary>What AxHost.ConnectionPointCookie does: advises the sink on the control's
        /// connection point for the event interface.</summary>
        public static void Connect(object control, object sink, Type eventInterface)
        {
            Guid iid = eventInterface.GUID;
            IConnectionPoint point;
            ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out point);
            int cookie;
            point.Advise(sink, out cookie);
        }
    }
}
