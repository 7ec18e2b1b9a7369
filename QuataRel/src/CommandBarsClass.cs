/*
 * Declares a COM interop wrapper through which managed code reaches a native collection of command
 * bars. Every member is extern, so the runtime forwards each call to the COM object instead of
 * running managed code. Calls can add tool, menu and status bars, fetch them again by index,
 * reorder, clone and align them, and enumerate the collection with foreach. Arguments pass as
 * VARIANTs, BSTRs or interface pointers, and optional parameters let callers leave out values.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// With ComImport and a Guid, creating this class makes the runtime create the COM object
    /// registered under that GUID. ClassInterfaceType.None generates no class interface, so calls
    /// go through the implemented interfaces.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CD9DCD2C-FE79-40F7-987A-C60C7811B3BC")]
    public class CommandBarsClass : ICommandBars, CommandBars, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard new-enumerator slot. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both indexes are sent as VARIANTs, so the caller may pass any value type the COM side
        /// accepts. The hidden flag keeps it out of browsers, but it can still be called.
        /// </summary>
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Swap(
            [In, MarshalAs(UnmanagedType.Struct)] object Index1,
            [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// If arguments are omitted, the call sends an empty name, false for Visible and, for
        /// InsertBefore, the missing-parameter marker that C# passes for an omitted optional
        /// object.
        /// </summary>
        [DispId(200)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarToolBar AddToolBar(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name,
            [In, Optional, DefaultParameterValue(false)] bool Visible,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Uses the same defaults as AddToolBar but has its own dispatch ID and returns a menu-bar
        /// interface.
        /// </summary>
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarMenuBar AddMenuBar(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name,
            [In, Optional, DefaultParameterValue(false)] bool Visible,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Index is required and sent as a VARIANT. The result comes back as an interface pointer
        /// typed as a tool bar.
        /// </summary>
        [DispId(250)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarToolBar GetToolBar(
            [In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(251)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarMenuBar GetMenuBar(
            [In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(302)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarStatusBar AddStatusBar(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name,
            [In, Optional, DefaultParameterValue(false)] bool Visible,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [DispId(303)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarStatusBar GetStatusBar(
            [In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// C# cannot declare named indexed properties, so the read side of this per-dock-site
        /// property appears as a get_ method that takes the dock site as its index.
        /// </summary>
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarDockSiteStyle get_DefaultDockSiteStyle(
            [In] CommandBarDockSiteConstants DockSite);
        /// <summary>
        /// MoveToBeforeID may be left out, in which case the missing-parameter marker is sent in
        /// its place.
        /// </summary>
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Move(
            [In, MarshalAs(UnmanagedType.Struct)] object MoveID,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        /// <summary>
        /// CopyName is required and sent as a BSTR, while InsertBefore is optional. The copy comes
        /// back typed as the general CommandBar interface.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBar Clone(
            [In, MarshalAs(UnmanagedType.Struct)] object SourceID,
            [In, MarshalAs(UnmanagedType.BStr)] string CopyName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// When called with no argument, the method sends dsxpCommandBarDockSiteDefault as
        /// DockSite.
        /// </summary>
        [DispId(6)]
        public virtual extern void Align(
            [In, Optional, DefaultParameterValue(CommandBarDockSiteConstants.dsxpCommandBarDockSiteDefault)] CommandBarDockSiteConstants DockSite);
        /// <summary>
        /// Both properties are read-only and forwarded to the COM object like the methods above.
        /// </summary>
        public virtual extern CommandBarToolBarStyle DefaultToolBarStyle { get; }
        public virtual extern DockStudio DockStudio { get; }
    }
}
