/*
 * Drives the library's Ax host classes against the controls in Stubs. In the first four tests
 * ActiveXSite.Attach is given a host and a control. For events, ActiveXSite.Connect is given the
 * control, the host's event multicaster and the sink interface, so a Raise or SelectNode call on
 * the control reaches the host's .NET event, and ref values changed by handlers return to the
 * control. The last two tests skip the host and build the event provider named by the event
 * interface's attribute directly, then add, remove and dispose handlers on it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using AxSolbeTo;
using AxTorsaRixFileManUI;
using AxTorsaRixFileSelUI_11;
using Stubs;
using TorsaRixFileManUI;
using TorsaRixFileSelUI_11;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's controls on the stand-ins, joined as the ActiveX runtime joins them. Hosts
    /// with a control are not disposed: Mono's AxHost.Dispose releases it as a COM object.
    /// </summary>
    public class LibraryTests
    {
        private static object EventProvider(Type eventInterface, object control)
        {
            // The provider type comes from the EventProvider of the ComEventInterfaceAttribute. It
            // is built with the control as its only constructor argument, and the callers cast it
            // to the event interface.
            return Activator.CreateInstance(eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, control);
        }

        [Fact]
        public void TwoArgumentSpecificLocationModeReachesTheControlWithNoInitAndCopiesBack()
        {
            var ax = new AxFileManUI();
            var control = new FileManUI();
            ActiveXSite.Attach(ax, control);
            int id = 7;
            string description = "Archive";
            // Location 7 is registered as Archive and the description is then cleared. The control
            // writes back the description of a known location, so getting Archive back shows that
            // the ref value returns to the caller.
            ax.AddAdditionalSpecificLocation(ref id, ref description);
            description = "";
            Assert.True(ax.ControlInSpecificLocationMode(ref id, ref description));
            // The host's overload without bNoInit must pass true for it, which the control records
            // in NoInit.
            Assert.True(control.NoInit);
            Assert.Equal("Archive", description);
            Assert.Equal(7, ax.GetCurrentLocationID);
        }

        [Fact]
        public void FileManUINotificationReachesTheFormAndTheHandlersChangeFlowsBack()
        {
            var ax = new AxFileManUI();
            var control = new FileManUI();
            ActiveXSite.Attach(ax, control);
            ActiveXSite.Connect(control, new AxFileManUIEventMulticaster(ax), typeof(__FileManUI));
            object sender = null;
            // The handler multiplies the id by ten and appends to the description, and the control
            // keeps what comes back: 4 becomes 40 and Roof becomes "Roof (checked)". multiple is
            // not touched and stays true.
            ax.ProjectChanged += (s, e) => { sender = s; e.lProjectID = e.lProjectID * 10; e.strProjectDescription += " (checked)"; e.bNothingSelected = false; };
            string description = "Roof";
            int project = 4;
            bool multiple = true, nothing = true;
            control.RaiseProjectChanged(ref description, ref project, ref multiple, ref nothing);
            // The sender seen by the form's handler is the host, not the control.
            Assert.Same(ax, sender);
            Assert.Equal(40, ax.GetCurrentProjectID);
            Assert.Equal("Roof (checked)", ax.GetCurrentProjectDescription);
            Assert.True(multiple);
            Assert.False(nothing);
        }

        [Fact]
        public void FileSelectedReachesTheFormThroughAxFileSelUIAndFlowsBack()
        {
            var ax = new AxFileSelUI();
            var control = new FileSelUI11();
            ActiveXSite.Attach(ax, control);
            ActiveXSite.Connect(control, new AxFileSelUIEventMulticaster(ax), typeof(__FileSelUI));
            var seen = new List<int>();
            ax.FileSelected += (s, e) => { seen.Add(e.lProjectID); e.lProjectID = 99; };
            int project = 12;
            control.SelectNode(ref project);
            // seen holds the 12 that was sent. The 99 set by the handler is what SelectNode stores
            // in SelectedProjectID.
            Assert.Equal(new[] { 12 }, seen);
            Assert.Equal(99, control.SelectedProjectID);
        }

        [Fact]
        public void ParameterlessCreateWorkBookPassesAnEmptyTemplate()
        {
            var ax = new AxOfficeHelper11();
            ActiveXSite.Attach(ax, new OfficeHelper11());
            // The empty template gives the kind name and the count 1. The second call counts 2 and
            // uses the template name without its extension: Budget.xltx gives Budget2.
            Assert.Equal("Workbook1", ax.CreateWorkBook());
            string template = "Budget.xltx";
            Assert.Equal("Budget2", ax.CreateWorkBook(ref template));
        }

        [Fact]
        public void FileManUIEventProviderCallsEachHandlerUntilRemovedOrDisposed()
        {
            var control = new FileManUI();
            var provider = EventProvider(typeof(__FileManUI_Event), control);
            var events = (__FileManUI_Event)provider;
            var calls = new List<string>();
            TorsaRixFileManUI.__FileManUI_FileCheckInEventHandler first = (ref int id) => { calls.Add("first " + id); id += 1; };
            TorsaRixFileManUI.__FileManUI_FileCheckInEventHandler second = (ref int id) => { calls.Add("second " + id); id += 10; };
            events.FileCheckIn += first;
            events.FileCheckIn += second;
            int project = 5;
            control.RaiseFileCheckIn(ref project);
            // Handlers run in the order they were added, and each sees the id the previous one
            // wrote: 5, then 5 + 1 = 6, then 6 + 10 = 16.
            Assert.Equal(new[] { "first 5", "second 6" }, calls);
            Assert.Equal(16, project);

            events.FileCheckIn -= first;
            calls.Clear();
            control.RaiseFileCheckIn(ref project);
            // With first removed, only second runs, and it sees the 16 left by the previous raise.
            Assert.Equal(new[] { "second 16" }, calls);

            events.FileCopy += (ref int source, ref int location) => calls.Add("copy");
            ((IDisposable)provider).Dispose();
            calls.Clear();
            control.RaiseFileCheckIn(ref project);
            control.RaiseFileCopy(ref project, ref project);
            // Dispose must detach every handler, including the FileCopy handler added just before
            // it, so neither raise reaches a handler.
            Assert.Empty(calls);
        }

        [Fact]
        public void FileSelUIEventProviderCallsEachHandlerUntilRemovedOrDisposed()
        {
            var control = new FileSelUI11();
            var provider = EventProvider(typeof(__FileSelUI_Event), control);
            var events = (__FileSelUI_Event)provider;
            var calls = new List<string>();
            TorsaRixFileSelUI_11.__FileSelUI_FileSelectedEventHandler first = (ref int id) => { calls.Add("first " + id); id += 1; };
            TorsaRixFileSelUI_11.__FileSelUI_FileSelectedEventHandler second = (ref int id) => { calls.Add("second " + id); id += 10; };
            events.FileSelected += first;
            events.FileSelected += second;
            int project = 5;
            control.SelectNode(ref project);
            Assert.Equal(new[] { "first 5", "second 6" }, calls);
            // As with FileCheckIn, 5 goes through first (+1) and second (+10), and SelectNode
            // stores the 16.
            Assert.Equal(16, control.SelectedProjectID);

            events.FileSelected -= first;
            calls.Clear();
            control.SelectNode(ref project);
            Assert.Equal(new[] { "second 16" }, calls);

            ((IDisposable)provider).Dispose();
            calls.Clear();
            control.SelectNode(ref project);
            Assert.Empty(calls);
        }
    }
}
