/*
 * Declares a COM dispatch interface with seven members, each reached by its DispId through
 * IDispatch, along with managed delegates that copy four of those member signatures. Every
 * argument passes by reference in both directions, so either side can read a value and write a
 * replacement back. Strings travel as BSTRs, and integers and booleans travel by pointer. The
 * delegates are hidden from COM, so they serve only managed code that needs a handler type with
 * the same shape as the matching member.
 */
namespace TorsaRixFileManUI {
    /// <summary>
    /// ComImport with this GUID makes the interface stand for an existing COM interface rather than
    /// define a new one. The GUID must stay identical to the one the COM side uses, or lookups for
    /// the interface fail. The flags mark it as hidden from type browsers, closed to added members,
    /// and callable through IDispatch.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("54C9C62B-0730-4C10-AAA6-544588D7F5A1")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface __FileManUI {
        
        /// <summary>
        /// Calls go through IDispatch::Invoke with the DispId, so the number selects the target,
        /// not the member name or its position, and renumbering a member breaks the mapping.
        /// InternalCall means the runtime supplies the body. Both arguments are In and Out, so a
        /// value the callee assigns to strLocationPath or lLocationID is copied back to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LocationChanged([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strLocationPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lLocationID);
        
        /// <summary>
        /// The two booleans travel in the same call as the description and ID, so a receiver can
        /// tell one selected item from several or from none in a single notification. As with every
        /// argument here, the callee can overwrite them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectChanged([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strProjectDescription, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bMultipleSelected, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bNothingSelected);
        
        /// <summary>
        /// Has the same parameter shape as FileCheckOut, a BSTR path followed by an int ID, so only
        /// DispId 3 versus 4 tells the two calls apart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FileOpen([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FileCheckOut([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
        
        /// <summary>
        /// Carries only the project ID, with no path, unlike FileOpen and FileCheckOut.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FileCheckIn([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a receiver learns only that the call
        /// happened.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectDblClick();
        
        /// <summary>
        /// Both IDs describe the source of the copy, and the callee may overwrite either one
        /// through its reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FileCopy([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lSourceProjectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lSourceLocationID);
    }
    
    /// <summary>
    /// Matches ProjectChanged parameter for parameter, including the In/Out and BStr marshaling, so
    /// a method with this signature fits as its handler. ComVisible(false) keeps the delegate out
    /// of what COM sees.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_ProjectChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strProjectDescription, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bMultipleSelected, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bNothingSelected);
    
    /// <summary>
    /// Mirrors FileCheckIn, so a handler that assigns lProjectID changes the value the caller sees
    /// afterwards.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_FileCheckInEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lProjectID);
    
    /// <summary>
    /// Mirrors FileCopy, keeping the source project ID first and the source location ID second.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_FileCopyEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lSourceProjectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int lSourceLocationID);
    
    /// <summary>
    /// Mirrors ProjectDblClick, which has no arguments, so a handler has nothing to read or write
    /// back.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __FileManUI_ProjectDblClickEventHandler();
}
