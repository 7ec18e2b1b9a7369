/*
 * Declares the .NET view of a COM docking and command-bar component: dual interfaces whose members
 * carry dispatch ids and per-argument marshaling, coclass interfaces, event interfaces, event
 * argument objects and constant enums. Each coclass interface joins a default interface with an
 * event interface. A caller gets objects either with new on the coclass interfaces marked
 * ComImport and CoClass, which creates the named class, or from factory members such as
 * ICommandBars.AddToolBar, Commands.AddToolButton and Categories.Add. Because a coclass interface
 * inherits its event interface, one reference both calls members and takes += handlers.
 * Collections implement IEnumerable, so foreach walks the component's items.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Default interfaces of the bar, style and list classes, with the members their classes declare.
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarControl
    {
        /// <summary>
        /// Dispatch ids are how late-bound callers reach a member, and they need only be unique
        /// within one interface. The id on Delete here recurs on Delete in the bar and toolbar
        /// interfaces below.
        /// </summary>
        [DispId(-801)]
        void Delete();
        /// <summary>
        /// Reset has id 10 here but 8 on the bar interfaces; this is no clash, since each interface
        /// has its own id space.
        /// </summary>
        [DispId(10)]
        void Reset();
        [DispId(11)]
        void ResetImage();
        [DispId(12)]
        void CopyImage();
        [DispId(13)]
        void PasteImage();
        [DispId(18)]
        void SetFocus();
        /// <summary>
        /// The flag value 64 is TypeLibFuncFlags.FHidden, the flag the later interfaces spell out
        /// by name: the member is hidden from object browsers but still callable. When a caller
        /// omits BeforeIndex, -1 is passed as a 32-bit integer.
        /// </summary>
        [DispId(19)]
        [TypeLibFunc(((short)(64)))]
        void _MoveTo([In()] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// _CopyTo returns the copy as the CommandBarControl coclass interface, so the result
        /// offers the same members as this one.
        /// </summary>
        [DispId(20)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In()] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Hidden like the other underscore members; Flags goes over as a 32-bit integer.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(((short)(64)))]
        void _Reserved01([In()] [MarshalAs(UnmanagedType.I4)] int Flags);
        /// <summary>
        /// A .NET bool on a COM interface is marshaled as VARIANT_BOOL by default, so true crosses
        /// as -1 and false as 0.
        /// </summary>
        bool Visible { get; set; }
    }

    /// <summary>
    /// Inheriting IEnumerable lets foreach run over a CommandBarControls reference.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarControls : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for a collection's enumerator. The custom marshaler
        /// wraps the component's IEnumVARIANT in a .NET IEnumerator. Here it is named by an
        /// assembly-qualified string, while ICommandBars names the same marshaler with typeof.
        /// </summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" + ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" + "f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Swaps two controls by 32-bit position; ICommandBars.Swap takes VARIANTs instead.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(((short)(64)))]
        void Swap([In()] [MarshalAs(UnmanagedType.I4)] int Index1, [In()] [MarshalAs(UnmanagedType.I4)] int Index2);
        /// <summary>
        /// Command goes over as a VARIANT (UnmanagedType.Struct on an object), so the caller
        /// chooses its type. An omitted InsertBefore is sent as -1.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl Add([In()] [MarshalAs(UnmanagedType.Struct)] object Command, [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int InsertBefore);
        /// <summary>
        /// Command is sent as a BSTR and FindLast as a VARIANT_BOOL; omitting FindLast passes
        /// false.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl FindControl([In()] [MarshalAs(UnmanagedType.BStr)] string Command, [In()] [MarshalAs(UnmanagedType.VariantBool)] [Optional()] [DefaultParameterValue(false)] bool FindLast);
        /// <summary>
        /// Same lookup as FindControl, but it returns a 32-bit position instead of the control.
        /// </summary>
        [DispId(7)]
        int FindControlIndex([In()] [MarshalAs(UnmanagedType.BStr)] string Command, [In()] [MarshalAs(UnmanagedType.VariantBool)] [Optional()] [DefaultParameterValue(false)] bool FindLast);
    }

    /// <summary>
    /// A menu bar adds Reset, Dock and Delete to what CommandBar declares.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarMenuBar : CommandBar
    {
        /// <summary>
        /// Reset is id 8 on every bar interface in this file, so a late-bound call to Reset on any
        /// bar uses the same id.
        /// </summary>
        [DispId(8)]
        void Reset();
        /// <summary>
        /// Position is the 32-bit value of a CommandBarPositionConstants member. X and Y are
        /// optional VARIANTs with no default value given here.
        /// </summary>
        [DispId(100)]
        void Dock([In()] [MarshalAs(UnmanagedType.I4)] CommandBarPositionConstants Position, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object X, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object Y);
        [DispId(-801)]
        void Delete();
    }

    /// <summary>
    /// Each style interface here, from menu bar to toolbar, declares let_Font; the toolbar style
    /// also adds CustomizeMenu.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarMenuBarStyle
    {
        /// <summary>
        /// DispId -512 is the standard COM id of a Font property. Only the by-value put is
        /// declared, so through this interface a font can be set but not read back. The argument
        /// must be an stdole IFontDisp, not a System.Drawing.Font.
        /// </summary>
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// A popup bar gets only Reset; no Dock or Delete is declared for it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarPopupBar : CommandBar
    {
        [DispId(8)]
        void Reset();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarPopupBarStyle
    {
        /// <summary>
        /// Same put-only Font accessor as the other styles, with the same id.
        /// </summary>
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Like the popup bar, only Reset is declared on top of CommandBar.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarPopupMenuBar : CommandBar
    {
        [DispId(8)]
        void Reset();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarPopupMenuBarStyle
    {
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// A status bar can be reset and deleted but has no Dock here.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarStatusBar : CommandBar
    {
        [DispId(8)]
        void Reset();
        [DispId(-801)]
        void Delete();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarStatusBarStyle
    {
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// The base style interface carries the same Font setter as the specialized ones.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarStyle
    {
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// The toolbar is the only bar interface here that adds a property, Behaviour, on top of Reset,
    /// Dock and Delete.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarToolBar : CommandBar
    {
        [DispId(8)]
        void Reset();
        /// <summary>
        /// Same signature and id as the menu bar's Dock, so code docking either bar passes the same
        /// arguments.
        /// </summary>
        [DispId(100)]
        void Dock([In()] [MarshalAs(UnmanagedType.I4)] CommandBarPositionConstants Position, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object X, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object Y);
        [DispId(-801)]
        void Delete();
        /// <summary>
        /// Read-only: callers change what a user may do with the toolbar by setting properties on
        /// the returned object, not by replacing it.
        /// </summary>
        CommandBarToolBarBehaviour Behaviour { get; }
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBarToolBarStyle
    {
        [SpecialName]
        [DispId(-512)]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        /// <summary>
        /// Read and written as a CommandBarCustomizeMenuConstants value. It is the only member of a
        /// style interface here that can also be read.
        /// </summary>
        CommandBarCustomizeMenuConstants CustomizeMenu { get; set; }
    }

    /// <summary>
    /// Creates, finds, orders and clones bars.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBars : IEnumerable
    {
        /// <summary>
        /// Uses the same enumerator id -4 and marshaler as ICommandBarControls.GetEnumerator, with
        /// FHidden written by name.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike ICommandBarControls.Swap, both indexes here are VARIANTs.
        /// </summary>
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// When omitted, Name defaults to an empty string and Visible to false; InsertBefore is an
        /// optional VARIANT. The new bar comes back as CommandBarToolBar, so its events can be
        /// subscribed at once.
        /// </summary>
        [DispId(200)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarToolBar AddToolBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Takes the same arguments as AddToolBar but returns a CommandBarMenuBar.
        /// </summary>
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarMenuBar AddMenuBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Index is a VARIANT, so a .NET string is sent inside it as a BSTR and an int as a 32-bit
        /// integer.
        /// </summary>
        [DispId(250)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarToolBar GetToolBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(251)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarMenuBar GetMenuBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Status bars follow the same Add and Get pair as toolbars and menu bars.
        /// </summary>
        [DispId(302)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarStatusBar AddStatusBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [DispId(303)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarStatusBar GetStatusBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Takes a dock site argument. C# cannot declare a named property with parameters, so this
        /// getter stands as a method.
        /// </summary>
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarDockSiteStyle get_DefaultDockSiteStyle([In] CommandBarDockSiteConstants DockSite);
        /// <summary>
        /// MoveToBeforeID is optional; both ids travel as VARIANTs.
        /// </summary>
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        /// <summary>
        /// Returns the copy as the general CommandBar type, not as one of the typed bar interfaces.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBar Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Calling Align() with no argument passes dsxpCommandBarDockSiteDefault.
        /// </summary>
        [DispId(6)]
        void Align([In, Optional, DefaultParameterValue(CommandBarDockSiteConstants.dsxpCommandBarDockSiteDefault)] CommandBarDockSiteConstants DockSite);
        CommandBarToolBarStyle DefaultToolBarStyle { get; }
        /// <summary>
        /// Returns the DockStudio coclass interface, so its members and events are reachable from
        /// the bar collection.
        /// </summary>
        DockStudio DockStudio { get; }
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICustomizeCommandsList
    {
        /// <summary>
        /// The same Font setter as the style interfaces, with the attributes in another order;
        /// attribute order has no effect.
        /// </summary>
        [DispId(-512)]
        [SpecialName]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        [DispId(-550)]
        void Refresh();
        [DispId(-552)]
        void About();
    }

    // Coclass interfaces: the default interface and the event interface of each class.
    public interface CommandBarControl : ICommandBarControl
    {
    }

    /// <summary>
    /// These coclass interfaces lack ComImport and CoClass, so new cannot be used on them. Objects
    /// of these types come from the component's own members, such as AddToolBar or GetMenuBar.
    /// </summary>
    public interface CommandBarControls : ICommandBarControls
    {
    }

    /// <summary>
    /// Inheriting both the default and the event interface lets one CommandBarMenuBar reference
    /// take calls and += handlers.
    /// </summary>
    public interface CommandBarMenuBar : ICommandBarMenuBar, _ICommandBarMenuBarEvents_Event
    {
    }

    public interface CommandBarMenuBarStyle : ICommandBarMenuBarStyle
    {
    }

    public interface CommandBarPopupBar : ICommandBarPopupBar, _ICommandBarPopupBarEvents_Event
    {
    }

    public interface CommandBarPopupBarStyle : ICommandBarPopupBarStyle
    {
    }

    public interface CommandBarPopupMenuBar : ICommandBarPopupMenuBar, _ICommandBarPopupMenuBarEvents_Event
    {
    }

    public interface CommandBarPopupMenuBarStyle : ICommandBarPopupMenuBarStyle
    {
    }

    public interface CommandBarStatusBar : ICommandBarStatusBar, _ICommandBarStatusBarEvents_Event
    {
    }

    public interface CommandBarStatusBarStyle : ICommandBarStatusBarStyle
    {
    }

    public interface CommandBarStyle : ICommandBarStyle
    {
    }

    /// <summary>
    /// Returned by AddToolBar and GetToolBar. Hiding, ContextClick and DblClick from
    /// _ICommandBarToolBarEvents_Event are subscribed on this same reference.
    /// </summary>
    public interface CommandBarToolBar : ICommandBarToolBar, _ICommandBarToolBarEvents_Event
    {
    }

    public interface CommandBarToolBarStyle : ICommandBarToolBarStyle
    {
    }

    public interface CommandBars : ICommandBars
    {
    }

    /// <summary>
    /// ComImport with CoClass lets C# write new CommandComboBox(), which creates a
    /// CommandComboBoxClass and returns it as this interface. The Guid is the interface id used
    /// when a COM object is cast to it.
    /// </summary>
    [ComImport, Guid("40A60083-5E6C-4735-82AF-F0DF3B8B6E80"), CoClass(typeof(CommandComboBoxClass))]
    public interface CommandComboBox : ICommandComboBox, _ICommandComboBoxEvents_Event
    {
    }

    [ComImport, Guid("C9F93FB8-BB83-4DAD-9DA3-B6F1F7382B69"), CoClass(typeof(CommandCustomPopupClass))]
    public interface CommandCustomPopup : ICommandCustomPopup, _ICommandCustomPopupEvents_Event
    {
    }

    [ComImport, Guid("A8F21849-9252-4BC2-8859-F306F26728DD"), CoClass(typeof(CommandEditClass))]
    public interface CommandEdit : ICommandEdit, _ICommandEditEvents_Event
    {
    }

    /// <summary>
    /// CommandListItem and CommandListItems join no event interface, so they offer no events to
    /// subscribe.
    /// </summary>
    [ComImport, Guid("EA88691D-6593-45FB-B53E-5B56C2778E49"), CoClass(typeof(CommandListItemClass))]
    public interface CommandListItem : ICommandListItem
    {
    }

    [ComImport, Guid("533A3BDB-0104-4701-96BB-5FB42F2BC1D2"), CoClass(typeof(CommandListItemsClass))]
    public interface CommandListItems : ICommandListItems
    {
    }

    [ComImport, Guid("34518F8C-C070-4C52-B832-A7A0529D5D41"), CoClass(typeof(CommandMRUFileListClass))]
    public interface CommandMRUFileList : ICommandMRUFileList, _ICommandMRUFileListEvents_Event
    {
    }

    [ComImport, Guid("9A7E781F-BC76-4A96-89AD-DC1F264172D3"), CoClass(typeof(CommandPopupClass))]
    public interface CommandPopup : ICommandPopup, _ICommandPopupEvents_Event
    {
    }

    [ComImport, Guid("E185F8D8-1D8A-46FA-8FC0-97CC6233B9ED"), CoClass(typeof(CommandPopupMenuClass))]
    public interface CommandPopupMenu : ICommandPopupMenu, _ICommandPopupMenuEvents_Event
    {
    }

    [ComImport, Guid("6EAD9656-6849-4A60-A66E-62D26A2F9460"), CoClass(typeof(CommandProgressClass))]
    public interface CommandProgress : ICommandProgress, _ICommandProgressEvents_Event
    {
    }

    [ComImport, Guid("EAE58863-98F6-4303-B7A8-697B0EF7DE2A"), CoClass(typeof(CommandSplitCustomPopupClass))]
    public interface CommandSplitCustomPopup : ICommandSplitCustomPopup, _ICommandSplitCustomPopupEvents_Event
    {
    }

    [ComImport, Guid("9B883693-2FFF-438E-973E-F13147F6EC99"), CoClass(typeof(CommandSplitPopupMenuClass))]
    public interface CommandSplitPopupMenu : ICommandSplitPopupMenu, _ICommandSplitPopupMenuEvents_Event
    {
    }

    [ComImport, Guid("50D28C48-5303-4E55-BE70-904CACC9E38E"), CoClass(typeof(CommandStaticClass))]
    public interface CommandStatic : ICommandStatic, _ICommandStaticEvents_Event
    {
    }

    [ComImport, Guid("E88CEA0C-21DB-4FD0-836F-E0DDB6AFEB38"), CoClass(typeof(CommandToolButtonClass))]
    public interface CommandToolButton : ICommandToolButton, _ICommandToolButtonEvents_Event
    {
    }

    [ComImport, Guid("400740AE-727D-4ACA-AAA2-66DCDD57C0EC"), CoClass(typeof(CommandWindowListClass))]
    public interface CommandWindowList : ICommandWindowList, _ICommandWindowListEvents_Event
    {
    }

    /// <summary>
    /// Unlike its neighbours, CustomizeCommandsList carries no ComImport or CoClass, so it cannot
    /// be created with new.
    /// </summary>
    public interface CustomizeCommandsList : ICustomizeCommandsList, _ICustomizeCommandsListEvents_Event
    {
    }

    [ComImport, Guid("D34E39E7-4CA8-4214-8DD6-1FF4FB1C7B0D"), CoClass(typeof(CustomizeHotKeysEditClass))]
    public interface CustomizeHotKeysEdit : ICustomizeHotKeysEdit, _ICustomizeHotKeysEditEvents_Event
    {
    }

    [ComImport, Guid("71431712-12EC-458F-9AC9-6BEF8EF6CB33"), CoClass(typeof(CustomizeImageEditClass))]
    public interface CustomizeImageEdit : ICustomizeImageEdit, _ICustomizeImageEditEvents_Event
    {
    }

    [ComImport, Guid("F64499ED-5063-4C86-82E7-7003C2C81362"), CoClass(typeof(CustomizeToolBarsListClass))]
    public interface CustomizeToolBarsList : ICustomizeToolBarsList, _ICustomizeToolBarsListEvents_Event
    {
    }

    /// <summary>
    /// Commands and ICommandBars both return this interface from their DockStudio property.
    /// </summary>
    [ComImport, Guid("4956F844-06CD-46C3-937E-28FA7F9BF72F"), CoClass(typeof(DockStudioClass))]
    public interface DockStudio : IDockStudio, _IDockStudioEvents_Event
    {
    }

    [ComImport, Guid("847C32F4-4055-4869-B780-806A86EDE49F"), CoClass(typeof(DockWindowFormClass))]
    public interface DockWindowForm : IDockWindowForm, _IDockWindowFormEvents_Event
    {
    }

    [ComImport, Guid("E7EE2E0A-A95F-448F-AEE8-93E19B48B846"), CoClass(typeof(DockWindowFormStyleClass))]
    public interface DockWindowFormStyle : IDockWindowFormStyle
    {
    }

    [ComImport, Guid("919F8653-C501-42F3-84D7-20E7B425D6E1"), CoClass(typeof(DockWindowStyleClass))]
    public interface DockWindowStyle : IDockWindowStyle
    {
    }

    [ComImport, Guid("B27263E9-2BB6-4207-8AEF-0EC2341C37AF"), CoClass(typeof(DockWindowStyleCollapsedClass))]
    public interface DockWindowStyleCollapsed : IDockWindowStyleCollapsed
    {
    }

    [ComImport, Guid("C0CAC4CC-39FD-4A59-830B-497CC108BBA9"), CoClass(typeof(DockWindowStyleTabbedClass))]
    public interface DockWindowStyleTabbed : IDockWindowStyleTabbed
    {
    }

    [ComImport, Guid("65FF46F8-D1D8-4066-B3CE-BCB6AFA09949"), CoClass(typeof(DockWindowsClass))]
    public interface DockWindows : IDockWindows
    {
    }

    [ComImport, Guid("1B5990FD-2F4B-409C-9124-3213E7C142F7"), CoClass(typeof(DocumentWindowFormClass))]
    public interface DocumentWindowForm : IDocumentWindowForm, _IDocumentWindowFormEvents_Event
    {
    }

    [ComImport, Guid("90582979-A0EA-46F9-9460-EEBA01411209"), CoClass(typeof(DocumentWindowStyleTabbedClass))]
    public interface DocumentWindowStyleTabbed : IDocumentWindowStyleTabbed
    {
    }

    [ComImport, Guid("585635B6-3DB6-4F25-9C2B-D531EA98FA68"), CoClass(typeof(DocumentWindowsClass))]
    public interface DocumentWindows : IDocumentWindows
    {
    }

    [ComImport, Guid("5DEF49AE-EF2E-48F4-95EE-964BBAF1CB25"), CoClass(typeof(HotKeyClass))]
    public interface HotKey : IHotKey
    {
    }

    [ComImport, Guid("2179F3B5-7FE7-47E4-B09E-77568E9A1D05"), CoClass(typeof(HotKeysClass))]
    public interface HotKeys : IHotKeys
    {
    }

    /// <summary>
    /// Inside namespace QuataRel, Image and Size resolve to these interfaces before any imported
    /// type of the same name. Code here that needs System.Drawing.Image or Size must therefore
    /// qualify it.
    /// </summary>
    [ComImport, Guid("9EC71D90-42DC-4066-9464-9A1515354913"), CoClass(typeof(ImageClass))]
    public interface Image : IImage
    {
    }

    [ComImport, Guid("81153EAD-023F-48F6-8A8B-3AAD130D216B"), CoClass(typeof(PopupWindowFormClass))]
    public interface PopupWindowForm : IPopupWindowForm, _IPopupWindowFormEvents_Event
    {
    }

    [ComImport, Guid("8327E19B-B98F-47E4-A3CF-809B6BD963B9"), CoClass(typeof(PopupWindowsClass))]
    public interface PopupWindows : IPopupWindows
    {
    }

    [ComImport, Guid("9ABB84E8-51BC-4A87-8ABA-2B203F781810"), CoClass(typeof(ScrollInfoClass))]
    public interface ScrollInfo : IScrollInfo
    {
    }

    [ComImport, Guid("471B4210-CF5F-4B9E-AAB9-44B06A345CC7"), CoClass(typeof(SizeClass))]
    public interface Size : ISize
    {
    }

    [ComImport, Guid("A2A11EBB-9F18-49CA-BA68-EF596151520B"), CoClass(typeof(StyleManagerClass))]
    public interface StyleManager : IStyleManager
    {
    }

    [ComImport, Guid("81C52536-EAE2-4ADE-94CE-8CCD74945FA2"), CoClass(typeof(UtilityClass))]
    public interface Utility : IUtility
    {
    }

    // Event interfaces of the classes. Each declares the events the program subscribes to; the others
    // stay reachable through the source interface and its sink helper.
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandBarMenuBarEvents_Event
    {
    }

    /// <summary>
    /// An empty event interface adds no members to the coclass interface that inherits it.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandBarPopupBarEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandBarPopupMenuBarEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandBarStatusBarEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandBarToolBarEvents_Event
    {
        /// <summary>
        /// Each event's handler delegate type fixes the arguments its handler receives.
        /// </summary>
        event _ICommandBarToolBarEvents_HidingEventHandler Hiding;
        event _ICommandBarToolBarEvents_ContextClickEventHandler ContextClick;
        event _ICommandBarToolBarEvents_DblClickEventHandler DblClick;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandComboBoxEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface names the COM source interface and the provider class. When a handler is
    /// added to an event of this interface, the runtime uses the provider to connect to the
    /// object's connection point.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICommandCustomPopupEvents), typeof(_ICommandCustomPopupEvents_EventProvider))]
    public interface _ICommandCustomPopupEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICommandEditEvents), typeof(_ICommandEditEvents_EventProvider))]
    public interface _ICommandEditEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICommandMRUFileListEvents), typeof(_ICommandMRUFileListEvents_EventProvider))]
    public interface _ICommandMRUFileListEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandPopupEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandPopupMenuEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICommandProgressEvents), typeof(_ICommandProgressEvents_EventProvider))]
    public interface _ICommandProgressEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandSplitCustomPopupEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandSplitPopupMenuEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandStaticEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICommandToolButtonEvents), typeof(_ICommandToolButtonEvents_EventProvider))]
    public interface _ICommandToolButtonEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICommandWindowListEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICustomizeCommandsListEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICustomizeHotKeysEditEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_ICustomizeImageEditEvents), typeof(_ICustomizeImageEditEvents_EventProvider))]
    public interface _ICustomizeImageEditEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICustomizeToolBarsListEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IDockStudioEvents_Event
    {
        /// <summary>
        /// Three separate context-click events, each with its own handler type.
        /// </summary>
        event _IDockStudioEvents_CommandBarContextClickEventHandler CommandBarContextClick;
        event _IDockStudioEvents_CommandContextClickEventHandler CommandContextClick;
        event _IDockStudioEvents_ContextClickEventHandler ContextClick;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IDockWindowFormEvents_Event
    {
        /// <summary>
        /// Hiding and Hide are separate events with separate handler types, so subscribing to one
        /// does not deliver the other.
        /// </summary>
        event _IDockWindowFormEvents_HidingEventHandler Hiding;
        event _IDockWindowFormEvents_HideEventHandler Hide;
        event _IDockWindowFormEvents_ResizeEventHandler Resize;
        /// <summary>
        /// Collapse and Expand are separate events; a handler that needs both must subscribe to
        /// each.
        /// </summary>
        event _IDockWindowFormEvents_CollapseEventHandler Collapse;
        event _IDockWindowFormEvents_ExpandEventHandler Expand;
        event _IDockWindowFormEvents_DblClickEventHandler DblClick;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IDocumentWindowFormEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPopupWindowFormEvents_Event
    {
    }

    // Argument objects of the events. A handler sets EventBoolean.Value to true to cancel the default.
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface EventBoolean
    {
        /// <summary>
        /// Read and written as a bool, marshaled as VARIANT_BOOL.
        /// </summary>
        bool Value { get; set; }
    }

    /// <summary>
    /// EventInteger and EventString declare no members here, so in C# these argument objects expose
    /// nothing to read or set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface EventInteger
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface EventString
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface CustomizeDragInfo
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBarDockSiteStyle
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface DockWindowDockSiteStyle
    {
    }

    /// <summary>
    /// The commands of a DockStudio: every menu item, toolbar button and popup menu is a command,
    /// found by its name. GetToolButton and GetPopupMenu return null for a name that is not there.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Commands : IEnumerable
    {
        /// <summary>
        /// Index is a VARIANT; passing a .NET string name sends it as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandToolButton GetToolButton([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandPopupMenu GetPopupMenu([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Name and Caption default to empty strings; Image, Category and InsertBefore are optional
        /// VARIANTs. The returned CommandToolButton is a creatable coclass interface, so the same
        /// type can also be made with new.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandToolButton AddToolButton([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Image, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Category, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// Takes the same arguments as AddToolButton; the result is a CommandPopupMenu.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandPopupMenu AddPopupMenu([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Image, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Category, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        DockStudio DockStudio { get; }
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Categories : IEnumerable
    {
        /// <summary>
        /// Name is sent as a BSTR; InsertBefore is an optional VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        Category Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// By name or index; null when there is no such category.
        /// </summary>
        Category this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Category
    {
        /// <summary>
        /// Category has no other member here, so after creation a category can only be deleted
        /// through this interface.
        /// </summary>
        void Delete();
    }

    /// <summary>
    /// What the user may do with a toolbar. Inherit takes the value of the default toolbar style.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBarToolBarBehaviour
    {
        /// <summary>
        /// Five independent settings, each holding a ValueConstants value.
        /// </summary>
        ValueConstants AllowMoving { get; set; }
        ValueConstants AllowCustomize { get; set; }
        ValueConstants AppearsInCustomizeMenu { get; set; }
        ValueConstants AppearsInToolbarsList { get; set; }
        ValueConstants AllowHiding { get; set; }
    }

    // The component passes these values through unchanged; no member is named here.
    public enum ContextTypeConstants
    {
    }

    /// <summary>
    /// An empty enum still holds any int: (ApplicationCommandConstants)5 is valid, and its
    /// ToString() gives "5" because no member name matches. default(ApplicationCommandConstants) is
    /// 0.
    /// </summary>
    public enum ApplicationCommandConstants
    {
    }

    /// <summary>
    /// The same holds here: values are made by casting an int.
    /// </summary>
    public enum ApplicationDeviceConstants
    {
    }

    public enum ApplicationKeyStateConstants
    {
    }
}
