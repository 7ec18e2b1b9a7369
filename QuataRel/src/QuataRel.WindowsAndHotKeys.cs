/*
 * Declares managed views of a COM docking-window library: coclasses whose extern methods have no
 * C# body, plus the enums those methods take. MethodImplOptions.InternalCall with
 * MethodCodeType.Runtime has the runtime route each call through the COM object's interface to the
 * native implementation. Creating one of the ComImport classes with new asks COM for the object
 * registered under its Guid, and ClassInterfaceType.None means callers reach members only through
 * the interfaces each class implements. The dock-window, document-window and hot-key collections
 * hand out individual objects through AddForm, GetForm and Add, and expose enumeration so foreach
 * works. Enum values cross the boundary as plain integers, so renumbering a constant changes what
 * the native side receives.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// A COM-created collection of dock windows in which every member is forwarded to the native
    /// object. The DispId numbers, not the C# names, identify each member to IDispatch callers.
    /// </summary>
    [Guid("138F6220-5CAE-4F9D-A9AE-DBE2C5110EA3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DockWindowsClass : IDockWindows, DockWindows, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard new-enum member. The EnumeratorToEnumVariantMarshaler wraps
        /// the IEnumVARIANT the object returns as an IEnumerator, which is what lets C# foreach
        /// walk the collection. TypeLibFunc 0x40 is the hidden flag, so type-library browsers do
        /// not list this member.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CollapseAll();
        /// <summary>
        /// Both indexes travel as VARIANTs (UnmanagedType.Struct), so their meaning is decided by
        /// the native collection. Like GetEnumerator, the member is hidden by the 0x40 flag.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// Every parameter is optional. Name and Caption default to empty BSTRs, Visible defaults
        /// to false, and Form carries IDispatchConstant so an omitted form goes as a null
        /// IDispatch. Image and InsertBefore are VARIANTs with no default. This list has six
        /// parameters and no tab-group arguments, so positional calls line up differently than with
        /// DocumentWindowsClass.AddForm.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DockWindowForm AddForm([In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Name, [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), Optional] string Caption, [In, MarshalAs(UnmanagedType.Struct), Optional] object Image, [Optional, MarshalAs(UnmanagedType.IDispatch), IDispatchConstant, In] object Form, [Optional, DefaultParameterValue(false), In] bool Visible, [MarshalAs(UnmanagedType.Struct), In, Optional] object InsertBefore);
        /// <summary>
        /// Uses DispId 150, the same number DocumentWindowsClass.GetForm writes as 0x96 (9×16+6 =
        /// 150), so both collections answer GetForm at the same dispatch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DockWindowForm GetForm([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// SpecialName with the get_ prefix makes this a property getter that takes an argument. C#
        /// cannot declare such a parameterized property, so callers invoke it as a method with one
        /// position constant per call.
        /// </summary>
        [DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DockWindowStyleCollapsed get_DefaultStyleCollapsed([In] CollapsedDockWindowPositionConstants Position);
        /// <summary>
        /// Has the same parameterized-getter shape as get_DefaultStyleCollapsed, but is keyed by a
        /// dock-site constant instead of a collapsed position.
        /// </summary>
        [SpecialName, DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DockWindowDockSiteStyle get_DefaultDockSiteStyle([In] DockWindowDockSiteConstants DockSite);
        /// <summary>
        /// MoveID is required and MoveToBeforeID is optional. Both are VARIANTs, and the member is
        /// hidden by the same 0x40 flag.
        /// </summary>
        [TypeLibFunc(0x40), DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [Optional, MarshalAs(UnmanagedType.Struct), In] object MoveToBeforeID);
        /// <summary>
        /// CopyName is a required BSTR, unlike the optional Name of AddForm. The result is typed as
        /// DockWindow rather than DockWindowForm.
        /// </summary>
        [TypeLibFunc(0x40), DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DockWindow Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [MarshalAs(UnmanagedType.Struct), Optional, In] object InsertBefore);
    }

    /// <summary>
    /// Members are listed out of numeric order; the values run from 0 to 5. Active = 0 is the
    /// default that MoveTabGroup, CanMoveTabGroup and DocumentWindowsClass.AddForm supply when the
    /// argument is omitted.
    /// </summary>
    [Guid("0FD64651-E145-42A7-849E-548E6B8F771A")]
    public enum DocumentTabGroupConstants
    {
        dsxpDocumentTabGroupActive = 0,
        dsxpDocumentTabGroupHorizontal = 5,
        dsxpDocumentTabGroupNext = 2,
        dsxpDocumentTabGroupPrevious = 1,
        dsxpDocumentTabGroupRelative = 3,
        dsxpDocumentTabGroupVertical = 4
    }

    /// <summary>
    /// TypeLibType 0x10c0 combines the dual, non-extensible and dispatchable flags (0x40 + 0x80 +
    /// 0x1000). DocumentWindowFormClass repeats these four members with the same DispIds (-801, 12,
    /// 15, 0x11).
    /// </summary>
    [TypeLibType(0x10c0), ComImport, Guid("201639A7-CBA0-4657-8EBD-F0DDFA4DFBA2")]
    public interface DocumentWindow
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-801)]
        void Delete();
        /// <summary>
        /// The tab group defaults to the active group. RelativeDocumentWindow is an optional
        /// VARIANT with no default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void MoveTabGroup([Optional, In, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [In, MarshalAs(UnmanagedType.Struct), Optional] object RelativeDocumentWindow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void Activate();
        /// <summary>
        /// Takes exactly the same arguments as MoveTabGroup but returns a bool, so a caller can ask
        /// about a move before making it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        bool CanMoveTabGroup([In, Optional, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [Optional, MarshalAs(UnmanagedType.Struct), In] object RelativeDocumentWindow);
    }

    /// <summary>
    /// Passed to DocumentWindowsClass.Arrange. Members are listed alphabetically, not by value;
    /// Cascade is 0.
    /// </summary>
    [Guid("099FA6D3-4D90-4025-AA3B-CA137045F777")]
    public enum DocumentWindowArrangementConstants
    {
        dsxpDocumentWindowArrangementArrangeIcons = 3,
        dsxpDocumentWindowArrangementCascade = 0,
        dsxpDocumentWindowArrangementTileHorizontal = 1,
        dsxpDocumentWindowArrangementTileVertical = 2
    }

    /// <summary>
    /// ComSourceInterfaces names the events interface as a null-separated list ending in two nulls.
    /// Implementing _IDocumentWindowFormEvents_Event lets managed code attach handlers with +=,
    /// which the runtime connects to the COM object's connection point. DefaultMember("Form") names
    /// the member that reflection's InvokeMember uses when it is given an empty name.
    /// </summary>
    [DefaultMember("Form"), Guid("30DC0600-1AF2-488D-B135-B2255991A0E5"), ComSourceInterfaces("QuataRel._IDocumentWindowFormEvents\0\0"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DocumentWindowFormClass : IDocumentWindowForm, DocumentWindowForm, _IDocumentWindowFormEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-801)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void MoveTabGroup([Optional, In, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [Optional, MarshalAs(UnmanagedType.Struct), In] object RelativeDocumentWindow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void Activate();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanMoveTabGroup([Optional, In, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [Optional, MarshalAs(UnmanagedType.Struct), In] object RelativeDocumentWindow);
    }

    /// <summary>
    /// Values span 0 to 7 with no gaps. None is 0, so a zero-initialized field of this type reads
    /// as None.
    /// </summary>
    [Guid("99B219D3-CF23-4EAD-A081-732B3B76C3C5")]
    public enum DocumentWindowHitTestConstants
    {
        dsxpDocumentWindowHitTestBorder = 2,
        dsxpDocumentWindowHitTestCaption = 3,
        dsxpDocumentWindowHitTestClient = 1,
        dsxpDocumentWindowHitTestCloseButton = 5,
        dsxpDocumentWindowHitTestMaximizeButton = 7,
        dsxpDocumentWindowHitTestMinimizeButton = 6,
        dsxpDocumentWindowHitTestNone = 0,
        dsxpDocumentWindowHitTestSysMenuIcon = 4
    }

    /// <summary>
    /// Inherit = -1 lies outside the 0–2 range of the concrete styles. DragHandleConstants and
    /// HighlightImageStyleConstants use the same -1 for Inherit.
    /// </summary>
    [Guid("6DD07C57-0960-4A40-9B0E-058EDFCF72C6")]
    public enum DocumentWindowImageStyleConstants
    {
        dsxpDocumentWindowImageStyleImageAndText = 2,
        dsxpDocumentWindowImageStyleImageOnly = 1,
        dsxpDocumentWindowImageStyleInherit = -1,
        dsxpDocumentWindowImageStyleTextOnly = 0
    }

    /// <summary>
    /// Normal is 0, so default(DocumentWindowStateConstants) is Normal.
    /// </summary>
    [Guid("F5FA4618-283B-4029-939A-CD1212639D43")]
    public enum DocumentWindowStateConstants
    {
        dsxpDocumentWindowStateMaximized = 2,
        dsxpDocumentWindowStateMinimized = 1,
        dsxpDocumentWindowStateNormal = 0
    }

    /// <summary>
    /// Only two setters are declared here, both in the let_ form, which assigns a property by
    /// value. DispId -512 on let_Font is the standard font-property dispatch id; SelectedFont uses
    /// the library's own id 4.
    /// </summary>
    [ComImport, Guid("D92C6838-9070-4787-A65D-CC5465DA7DC3"), DefaultMember("_Default"), ClassInterface(ClassInterfaceType.None)]
    public class DocumentWindowStyleTabbedClass : IDocumentWindowStyleTabbed, DocumentWindowStyleTabbed
    {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-512)]
        public virtual extern void let_Font([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp"), In] stdole.IFontDisp ppVal);
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void let_SelectedFont([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp"), In] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Has a single member, so 0 is the only named value.
    /// </summary>
    [Guid("7A8ACB33-2C65-440F-97D1-134713AF3CA9")]
    public enum DocumentWindowTypeConstants
    {
        dsxpDocumentWindowTypeForm = 0
    }

    /// <summary>
    /// Follows the same enumerate, add and get pattern as DockWindowsClass, and adds
    /// whole-collection operations through Arrange and HideAll.
    /// </summary>
    [Guid("34FE6F9A-4A5E-4287-877F-AD9E5DE357E6"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DocumentWindowsClass : IDocumentWindows, DocumentWindows, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Arrange([In] DocumentWindowArrangementConstants Arrangement);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HideAll();
        /// <summary>
        /// Takes eight positional parameters. The first five match DockWindowsClass.AddForm;
        /// DocumentTabGroup (default Active) and RelativeDocumentWindow then come before
        /// InsertBefore. As a result, InsertBefore is the eighth argument here but the sixth in the
        /// dock-window version.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentWindowForm AddForm([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [DefaultParameterValue(""), Optional, MarshalAs(UnmanagedType.BStr), In] string Caption, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Image, [Optional, IDispatchConstant, In, MarshalAs(UnmanagedType.IDispatch)] object Form, [Optional, DefaultParameterValue(false), In] bool Visible, [Optional, In, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RelativeDocumentWindow, [Optional, MarshalAs(UnmanagedType.Struct), In] object InsertBefore);
        [DispId(0x96), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentWindowForm GetForm([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// Inherit is -1 and the concrete handles run 0 to 2, so the value rises with the handle count:
    /// None 0, Single 1, Double 2.
    /// </summary>
    [Guid("91AEE31E-A247-4998-8FD5-36FFC657FA65")]
    public enum DragHandleConstants
    {
        dsxpDragHandleDouble = 2,
        dsxpDragHandleInherit = -1,
        dsxpDragHandleNone = 0,
        dsxpDragHandleSingle = 1
    }

    /// <summary>
    /// Global is 0 and is therefore the zero value of this enum; Both is 2, not a bitwise union of
    /// 0 and 1.
    /// </summary>
    [Guid("C9E803DE-AFAF-48AD-AA02-15C2D03C0F18")]
    public enum EventModeConstants
    {
        dsxpEventModeBoth = 2,
        dsxpEventModeGlobal = 0,
        dsxpEventModeLocal = 1
    }

    [Guid("4713114F-31B5-46D9-A053-84D5008872F0")]
    public enum HighlightImageStyleConstants
    {
        dsxpHighlightImageStyleBlended = 1,
        dsxpHighlightImageStyleInherit = -1,
        dsxpHighlightImageStyleNone = 0
    }

    /// <summary>
    /// HotKeysClass.Add returns objects through this type. Delete is its only member here, at
    /// DispId -801, the same id the document-window types use for Delete.
    /// </summary>
    [DefaultMember("_Default"), ComImport, Guid("A710A907-533E-4669-A4F0-DE554DA37815"), ClassInterface(ClassInterfaceType.None)]
    public class HotKeyClass : IHotKey, HotKey
    {
        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Literals mix hex and decimal: dsxpHotKeyCode2 = 50 equals 0x32, so digits run contiguously
    /// from 0x30 to 0x39. Letters run from 0x41 to 90 (0x5A), and F1–F16 run from 0x70 to 0x7f,
    /// with F9 written as 120 = 0x78. Numpad4 = 100 = 0x64 likewise fits between 0x63 and 0x65.
    /// </summary>
    [Guid("9400A71B-465B-4F42-A507-C025A7E4BE08")]
    public enum HotKeyCodeConstants
    {
        dsxpHotKeyCode0 = 0x30,
        dsxpHotKeyCode1 = 0x31,
        dsxpHotKeyCode2 = 50,
        dsxpHotKeyCode3 = 0x33,
        dsxpHotKeyCode4 = 0x34,
        dsxpHotKeyCode5 = 0x35,
        dsxpHotKeyCode6 = 0x36,
        dsxpHotKeyCode7 = 0x37,
        dsxpHotKeyCode8 = 0x38,
        dsxpHotKeyCode9 = 0x39,
        dsxpHotKeyCodeA = 0x41,
        dsxpHotKeyCodeAdd = 0x6b,
        dsxpHotKeyCodeB = 0x42,
        dsxpHotKeyCodeBackspace = 8,
        dsxpHotKeyCodeBreak = 0x13,
        dsxpHotKeyCodeC = 0x43,
        dsxpHotKeyCodeD = 0x44,
        dsxpHotKeyCodeDecimal = 110,
        dsxpHotKeyCodeDelete = 0x2e,
        dsxpHotKeyCodeDivide = 0x6f,
        dsxpHotKeyCodeDown = 40,
        dsxpHotKeyCodeE = 0x45,
        dsxpHotKeyCodeEnd = 0x23,
        dsxpHotKeyCodeEnter = 13,
        dsxpHotKeyCodeEscape = 0x1b,
        /// <summary>
        /// Shares 0x1b with dsxpHotKeyCodeEscape. C# accepts the duplicate, but Enum.ToString and
        /// Enum.GetName on 27 may return either name, so compare values rather than names.
        /// </summary>
        dsHotKeyCodeEscape = 0x1b,
        dsxpHotKeyCodeF = 70,
        dsxpHotKeyCodeF1 = 0x70,
        dsxpHotKeyCodeF10 = 0x79,
        dsxpHotKeyCodeF11 = 0x7a,
        dsxpHotKeyCodeF12 = 0x7b,
        dsxpHotKeyCodeF13 = 0x7c,
        dsxpHotKeyCodeF14 = 0x7d,
        dsxpHotKeyCodeF15 = 0x7e,
        dsxpHotKeyCodeF16 = 0x7f,
        dsxpHotKeyCodeF2 = 0x71,
        dsxpHotKeyCodeF3 = 0x72,
        dsxpHotKeyCodeF4 = 0x73,
        dsxpHotKeyCodeF5 = 0x74,
        dsxpHotKeyCodeF6 = 0x75,
        dsxpHotKeyCodeF7 = 0x76,
        dsxpHotKeyCodeF8 = 0x77,
        dsxpHotKeyCodeF9 = 120,
        dsxpHotKeyCodeG = 0x47,
        dsxpHotKeyCodeH = 0x48,
        dsxpHotKeyCodeHome = 0x24,
        dsxpHotKeyCodeI = 0x49,
        dsxpHotKeyCodeInsert = 0x2d,
        dsxpHotKeyCodeJ = 0x4a,
        dsxpHotKeyCodeK = 0x4b,
        dsxpHotKeyCodeL = 0x4c,
        dsxpHotKeyCodeLeft = 0x25,
        dsxpHotKeyCodeM = 0x4d,
        dsxpHotKeyCodeMultiply = 0x6a,
        dsxpHotKeyCodeN = 0x4e,
        dsxpHotKeyCodeNone = 0,
        dsxpHotKeyCodeNumpad0 = 0x60,
        dsxpHotKeyCodeNumpad1 = 0x61,
        dsxpHotKeyCodeNumpad2 = 0x62,
        dsxpHotKeyCodeNumpad3 = 0x63,
        dsxpHotKeyCodeNumpad4 = 100,
        dsxpHotKeyCodeNumpad5 = 0x65,
        dsxpHotKeyCodeNumpad6 = 0x66,
        dsxpHotKeyCodeNumpad7 = 0x67,
        dsxpHotKeyCodeNumpad8 = 0x68,
        dsxpHotKeyCodeNumpad9 = 0x69,
        dsxpHotKeyCodeO = 0x4f,
        dsxpHotKeyCodeP = 80,
        dsxpHotKeyCodePageDown = 0x22,
        dsxpHotKeyCodePageUp = 0x21,
        dsxpHotKeyCodeQ = 0x51,
        dsxpHotKeyCodeR = 0x52,
        dsxpHotKeyCodeRight = 0x27,
        dsxpHotKeyCodeS = 0x53,
        dsxpHotKeyCodeSeparator = 0x6c,
        dsxpHotKeyCodeSpace = 0x20,
        dsxpHotKeyCodeSubtract = 0x6d,
        dsxpHotKeyCodeT = 0x54,
        dsxpHotKeyCodeTab = 9,
        dsxpHotKeyCodeU = 0x55,
        dsxpHotKeyCodeUp = 0x26,
        dsxpHotKeyCodeV = 0x56,
        dsxpHotKeyCodeW = 0x57,
        dsxpHotKeyCodeX = 0x58,
        dsxpHotKeyCodeY = 0x59,
        dsxpHotKeyCodeZ = 90
    }

    /// <summary>
    /// Shift, Control and Alt are distinct bits (1, 2, 4), so Control | Shift gives 3. The enum has
    /// no Flags attribute, so ToString on 3 prints "3" rather than member names.
    /// </summary>
    [Guid("AF4F9799-3568-4337-9539-B2DDCEAE382C")]
    public enum HotKeyModifierConstants
    {
        dsxpHotKeyModifierAlt = 4,
        dsxpHotKeyModifierControl = 2,
        dsxpHotKeyModifierNone = 0,
        /// <summary>
        /// Shares 0 with dsxpHotKeyModifierNone; as with the Escape pair, name lookups on 0 may
        /// return either member.
        /// </summary>
        dsHotKeyModifierNone = 0,
        dsxpHotKeyModifierShift = 1
    }

    /// <summary>
    /// Enumerates hot keys through DispId -4 like the window collections, and creates them with
    /// Add.
    /// </summary>
    [Guid("5DD0E023-19F1-4BB3-93F6-51A3FE375EAA"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class HotKeysClass : IHotKeys, HotKeys, IEnumerable
    {
        [DispId(-4), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Takes the modifiers first and the key code second. Both enums marshal as their integer
        /// values, and this declaration does no range check, so any value cast to either enum
        /// reaches the native side unchanged.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HotKey Add([In] HotKeyModifierConstants Modifiers, [In] HotKeyCodeConstants Code);
    }
}
