/*
 * Exposes a COM file-selection control to managed code and carries its FileSelected event back to
 * managed handlers. Callers create the control through the FileSelUI coclass interface, which
 * yields a FileSelUIClass whose extern methods forward to the COM object's _FileSelUI members by
 * DispId. Events travel the other way. The COM object calls FileSelected on the dispatch source
 * interface __FileSelUI, and a __FileSelUI_SinkHelper receives it and invokes its stored delegate
 * with the project ID by reference. The DispIds on FileSelUIClass and _FileSelUI must stay
 * identical for a call to reach the same member.
 */
namespace TorsaRixFileSelUI_11 {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Implements the source interface so the COM object's FileSelected calls land here;
    /// ClassInterfaceType.None exposes only __FileSelUI to COM, with no generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FileSelUI_SinkHelper : __FileSelUI {
        /// <summary>
        /// Holds the single handler this helper forwards to; while it is null, incoming
        /// FileSelected calls are dropped without error.
        /// </summary>
        public __FileSelUI_FileSelectedEventHandler m_FileSelectedDelegate;
        /// <summary>
        /// Starts at zero in the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void FileSelected(ref int lProjectID) {
            // Copying the field to a local before the null test means that if another thread
            // clears the handler between the test and the call, the call cannot go through a null
            // delegate.
            __FileSelUI_FileSelectedEventHandler handler = this.m_FileSelectedDelegate;
            if (handler != null) {
                // The ID is passed by reference, so a value the handler assigns flows back to the
                // COM caller through the in/out parameter.
                handler(ref lProjectID);
                return;
            }
            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create helpers.
        /// </summary>
        internal __FileSelUI_SinkHelper() {
            m_dwCookie = 0;
            m_FileSelectedDelegate = null;
        }
    }

    /// <summary>
    /// The GUID is the COM class ID used to create the control; the ComSourceInterfaces string
    /// names __FileSelUI as the event source, ended by null characters as that attribute's list
    /// format requires.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), Guid("A9CF7772-8F03-4088-9AC4-98E3DB85F170"), ComSourceInterfaces("TorsaRixFileSelUI_11.__FileSelUI\0\0")]
    public class FileSelUIClass : _FileSelUI, FileSelUI, __FileSelUI_Event {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070002)]
        public virtual extern bool ControlInSpecificLocationMode([In, Out] ref int lLocationID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strDescription, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object bNoInit);
        /// <summary>
        /// These extern members have no managed body: the runtime forwards each call to the wrapped
        /// COM object, and the in/out BStr strings travel both ways, so the control can overwrite
        /// strServer or the other ref strings in the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070009)]
        public virtual extern bool SetupConnection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strServer, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strUser, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strPassWord, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strCatalog, [In, Out] ref bool bSQLSecurity);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070015)]
        public virtual extern string GetFolders();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070016)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSelectedFolders();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSelectedFiles();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFiles();
        /// <summary>
        /// projectID is in/out, so the control may write a value back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001a)]
        public virtual extern void SelectNode([In, Out] ref int projectID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001b)]
        public virtual extern void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001c)]
        public virtual extern void DeSelectAll();
        // Events
        public virtual extern event __FileSelUI_FileSelectedEventHandler FileSelected;
    }

    /// <summary>
    /// The coclass interface: it carries _FileSelUI's IID, and new FileSelUI() creates
    /// FileSelUIClass.
    /// </summary>
    [ComImport, Guid("DBB17AF7-F063-4226-B10B-166ED8E4B6B1"), CoClass(typeof(FileSelUIClass))]
    public interface FileSelUI : _FileSelUI, __FileSelUI_Event {
    }

    /// <summary>
    /// Dual, so callers can use either vtable slots or IDispatch; for vtable calls the order of the
    /// members below fixes the slots, so reordering or inserting members would misroute calls.
    /// </summary>
    [ComImport, Guid("DBB17AF7-F063-4226-B10B-166ED8E4B6B1"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible|TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FHidden), ComConversionLoss]
    public interface _FileSelUI {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070002)]
        bool ControlInSpecificLocationMode([In, Out] ref int lLocationID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strDescription, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object bNoInit);
        /// <summary>
        /// The bNoInit parameter above is optional and marshaled as a VARIANT, so C# callers may
        /// pass Type.Missing for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070009)]
        bool SetupConnection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strServer, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strUser, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strPassWord, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strCatalog, [In, Out] ref bool bSQLSecurity);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60070015), MethodImpl(MethodImplOptions.InternalCall)]
        string GetFolders();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070016)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectedFolders();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectedFiles();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60070018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFiles();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001a)]
        void SelectNode([In, Out] ref int projectID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001b)]
        void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6007001c)]
        void DeSelectAll();
    }

    /// <summary>
    /// IDispatch-only, so the control reaches FileSelected by DispId 1 rather than by a vtable
    /// slot; the sink helper's method must keep that name and signature.
    /// </summary>
    [ComImport, Guid("C6D15C18-D4F9-4832-8296-01E4FB8462BD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible|TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FHidden)]
    public interface __FileSelUI {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, with no HRESULT-to-exception
        /// translation added for this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void FileSelected([In, Out] ref int lProjectID);
    }

    /// <summary>
    /// The managed view of the __FileSelUI events; subscribing goes through
    /// __FileSelUI_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__FileSelUI), typeof(__FileSelUI_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __FileSelUI_Event {
        // Events
        event __FileSelUI_FileSelectedEventHandler FileSelected;
    }

    // Events
    [ComVisible(false)]
    public delegate void __FileSelUI_FileSelectedEventHandler([In, Out] ref int lProjectID);
}
