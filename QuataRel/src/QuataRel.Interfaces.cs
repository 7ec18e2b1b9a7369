/*
 * Declares COM interfaces that let managed code drive an unmanaged component's docking windows,
 * document windows, hot keys, toolbar list and image editor. Each interface pairs ComImport with a
 * Guid, so an instance is obtained by casting or receiving a COM object that answers
 * QueryInterface for that identifier, not by constructing one. Each method is marked InternalCall
 * and has no managed body; the runtime forwards the call to the native object, and DispId supplies
 * the dispatch ID used by late-bound callers. Collections hand back enumerators through a custom
 * marshaler so foreach works, and AddForm, GetForm and Add return further interface wrappers for
 * the child objects.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Calls through a ComImport interface like this one bind by declaration order to native vtable
    /// slots, so inserting, removing or reordering members changes which native slot each call
    /// reaches.
    /// </summary>
    [Guid("D34E39E7-4CA8-4214-8DD6-1FF4FB1C7B0D")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface ICustomizeHotKeysEdit
    {
        
        /// <summary>
        /// The let_ prefix plus SpecialName exposes a property-put as an ordinary method, so
        /// callers invoke let_Font(font) directly; the font travels as an stdole.IFontDisp
        /// interface pointer, and DispId -512 is the standard font dispatch ID, reused by every
        /// let_Font in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Both arguments are enum values passed by value, so C# callers must pass members of those
        /// two enums or explicit casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Assign(HotKeyModifierConstants KeyModifiers, HotKeyCodeConstants KeyCode);
        
        /// <summary>
        /// About carries DispId -552, the same ID used by About on the other customize interfaces
        /// and on IDockStudio, so late-bound callers reach it the same way on each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void About();
    }
    
    /// <summary>
    /// Every member takes no arguments and returns nothing; results show only through the native
    /// object's own state.
    /// </summary>
    [Guid("71431712-12EC-458F-9AC9-6BEF8EF6CB33")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface ICustomizeImageEdit
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-550)]
        void Refresh();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ShiftLeft();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void ShiftUp();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void ShiftRight();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void ShiftDown();
        
        /// <summary>
        /// ApplyChanges and DiscardChanges are separate dispatch entries (16 and 17), with no
        /// shared parameter linking a call to one with a call to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void ApplyChanges();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void DiscardChanges();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void About();
    }
    
    /// <summary>
    /// Same let_Font, Refresh and About dispatch IDs as the other customize interfaces, but a
    /// distinct Guid, so a cast from one to another fails unless the object answers for both.
    /// </summary>
    [Guid("F64499ED-5063-4C86-82E7-7003C2C81362")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface ICustomizeToolBarsList
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-550)]
        void Refresh();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void About();
    }
    
    /// <summary>
    /// Mixes explicit methods with a plain property; the property has no DispId and relies on its
    /// position after the methods.
    /// </summary>
    [Guid("4956F844-06CD-46C3-937E-28FA7F9BF72F")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface IDockStudio
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void AlignToParent();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void About();
        
        /// <summary>
        /// TypeLibFunc(64) marks this member hidden in the type library; it still occupies a vtable
        /// slot, so deleting it would shift the slots CustomizeMode's accessors bind to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9999)]
        [TypeLibFunc(64)]
        void _Reserved(int Flags);
        /// <summary>
        /// Declared without DispId or MethodImpl; its getter and setter take the vtable positions
        /// that follow _Reserved.
        /// </summary>
        bool CustomizeMode { get; set; }
    }
    
    /// <summary>
    /// Extends DockWindow, and a cast to this interface succeeds only when the native object
    /// answers QueryInterface for this Guid.
    /// </summary>
    [Guid("847C32F4-4055-4869-B780-806A86EDE49F")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface IDockWindowForm : DockWindow
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
        
        /// <summary>
        /// RelativeDockWindow is optional and marshaled as a VARIANT; when a C# caller omits it,
        /// Type.Missing is sent, and which values the component accepts is decided on the native
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Dock([In()] DockWindowPositionConstants Position, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RelativeDockWindow);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void Activate();
        
        /// <summary>
        /// SpecialName with a parameter turns an indexed property getter into a method, so C# calls
        /// get_RelativeDockPosition(state) and gets one position per dock state passed;
        /// TypeLibFunc(1024) marks it non-browsable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [SpecialName()]
        [TypeLibFunc(1024)]
        DockWindowPositionConstants get_RelativeDockPosition(DockWindowDockStateConstants DockState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        void Drag();
        /// <summary>
        /// These four properties carry no dispatch attributes, and DockedSize and Size are
        /// read-only here, so no setter slot exists for them.
        /// </summary>
        DockWindowDockStateConstants DockState { get; set; }
        bool Visible { get; set; }
        Size DockedSize { get; }
        Size Size { get; }
    }
    
    /// <summary>
    /// Identical members to IDockWindowStyle but a different Guid, so the two are not
    /// interchangeable through casts even though calls look the same.
    /// </summary>
    [Guid("E7EE2E0A-A95F-448F-AEE8-93E19B48B846")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IDockWindowFormStyle
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [SpecialName()]
        void let_ActiveFont([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    [Guid("919F8653-C501-42F3-84D7-20E7B425D6E1")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IDockWindowStyle
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [SpecialName()]
        void let_ActiveFont([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Only let_Font is declared; an object exposing this interface is obtained from
    /// IDockWindows.get_DefaultStyleCollapsed.
    /// </summary>
    [Guid("B27263E9-2BB6-4207-8AEF-0EC2341C37AF")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IDockWindowStyleCollapsed
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Same shape and dispatch IDs as IDocumentWindowStyleTabbed, distinguished only by Guid.
    /// </summary>
    [Guid("C0CAC4CC-39FD-4A59-830B-497CC108BBA9")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IDockWindowStyleTabbed
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [SpecialName()]
        void let_SelectedFont([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Inheriting IEnumerable together with a GetEnumerator marked DispId -4 (the standard new-enum
    /// ID) lets foreach iterate the native collection.
    /// </summary>
    [Guid("65FF46F8-D1D8-4066-B3CE-BCB6AFA09949")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface IDockWindows : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The custom marshaler wraps the IEnumVARIANT returned by the native side as an
        /// IEnumerator; its type is named by an assembly-qualified string, so it is resolved at run
        /// time rather than checked at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void CollapseAll();
        
        /// <summary>
        /// Both indexes are marshaled as VARIANTs, so any value convertible to a VARIANT compiles;
        /// TypeLibFunc(64) marks Swap hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [TypeLibFunc(64)]
        void Swap([In()] [MarshalAs(UnmanagedType.Struct)] object Index1, [In()] [MarshalAs(UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        /// Every parameter is optional: omitted Name and Caption become empty strings, Visible
        /// becomes false, omitted VARIANT parameters go as Type.Missing, and IDispatchConstant
        /// makes an omitted Form travel as an IDispatch-typed default. A call such as
        /// AddForm(Caption: "Log") therefore fills in the other five. The result comes back as a
        /// DockWindowForm interface wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DockWindowForm AddForm([Optional()] [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [Optional()] [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string Caption, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Image, [Optional()] [In()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant()] object Form, [Optional()] [DefaultParameterValue(false)] [In()] bool Visible, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DockWindowForm GetForm([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Both getters are indexed by an enum value and return a style object, one per collapsed
        /// position or dock site passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(91)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        DockWindowStyleCollapsed get_DefaultStyleCollapsed([In()] CollapsedDockWindowPositionConstants Position);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        DockWindowDockSiteStyle get_DefaultDockSiteStyle([In()] DockWindowDockSiteConstants DockSite);
        
        /// <summary>
        /// MoveToBeforeID is optional and goes as Type.Missing when omitted; like Swap and Clone,
        /// Move is hidden from the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [TypeLibFunc(64)]
        void Move([In()] [MarshalAs(UnmanagedType.Struct)] object MoveID, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        /// CopyName is required and marshaled as a BSTR, while SourceID and InsertBefore are
        /// VARIANTs; the copy is returned as a DockWindow wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DockWindow Clone([In()] [MarshalAs(UnmanagedType.Struct)] object SourceID, [In()] [MarshalAs(UnmanagedType.BStr)] string CopyName, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
    
    /// <summary>
    /// DefaultMemberAttribute names Form as the default member seen by late-bound callers of this
    /// interface.
    /// </summary>
    [Guid("1B5990FD-2F4B-409C-9124-3213E7C142F7")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("Form")]
    [ComImport()]
    public interface IDocumentWindowForm : DocumentWindow
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
        
        /// <summary>
        /// DocumentTabGroup defaults to dsxpDocumentTabGroupActive when omitted, and
        /// RelativeDocumentWindow goes as Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void MoveTabGroup([DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [Optional()] [In()] DocumentTabGroupConstants DocumentTabGroup, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RelativeDocumentWindow);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Activate();
        
        /// <summary>
        /// Takes exactly the same parameters and defaults as MoveTabGroup, so the same argument
        /// list can be passed to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        bool CanMoveTabGroup([DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [Optional()] [In()] DocumentTabGroupConstants DocumentTabGroup, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RelativeDocumentWindow);
    }
    
    [Guid("90582979-A0EA-46F9-9460-EEBA01411209")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IDocumentWindowStyleTabbed
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName()]
        void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [SpecialName()]
        void let_SelectedFont([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Enumeration works as in IDockWindows: DispId -4 plus the same custom marshaler.
    /// </summary>
    [Guid("585635B6-3DB6-4F25-9C2B-D531EA98FA68")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface IDocumentWindows : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Arrangement is passed as a single enum value; no return value reports the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Arrange([In()] DocumentWindowArrangementConstants Arrangement);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void HideAll();
        
        /// <summary>
        /// Extends the AddForm defaults of IDockWindows with two tab-group parameters:
        /// DocumentTabGroup defaults to dsxpDocumentTabGroupActive, and RelativeDocumentWindow and
        /// InsertBefore go as Type.Missing when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentWindowForm AddForm([Optional()] [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [Optional()] [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string Caption, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Image, [Optional()] [In()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant()] object Form, [Optional()] [DefaultParameterValue(false)] [In()] bool Visible, [Optional()] [DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [In()] DocumentTabGroupConstants DocumentTabGroup, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RelativeDocumentWindow, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentWindowForm GetForm([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// HotKey objects returned by IHotKeys.Add are reached through this interface when they need
    /// deleting.
    /// </summary>
    [Guid("5DEF49AE-EF2E-48F4-95EE-964BBAF1CB25")]
    [TypeLibType(4304)]
    [DefaultMemberAttribute("_Default")]
    [ComImport()]
    public interface IHotKey
    {
        /// <summary>
        /// Uses DispId -801, the same ID as Delete on IDockWindowForm and IDocumentWindowForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
    }
    
    /// <summary>
    /// Enumerates with the same DispId -4 and marshaler pattern as the window collections.
    /// </summary>
    [Guid("2179F3B5-7FE7-47E4-B09E-77568E9A1D05")]
    [TypeLibType(4304)]
    [ComImport()]
    public interface IHotKeys : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both arguments are required enum values, and the returned wrapper is a HotKey, so
        /// deleting the new entry goes through IHotKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HotKey Add([In()] HotKeyModifierConstants Modifiers, [In()] HotKeyCodeConstants Code);
    }
}
