namespace QuataRel
{
   using System;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// No class interface is generated, so members are reached through the implemented interfaces.
   /// "_Default" is the member used when the object is read without a member name, as late-bound
   /// callers do.
   /// </summary>
   [ComImport, Guid("84CBBB06-7280-4488-BF2A-B5BF2DE515D4")]
   [ClassInterface(ClassInterfaceType.None)]
   [DefaultMember("_Default")]
   public class DockWindowFormStyleClass : IDockWindowFormStyle, DockWindowFormStyle
   {
      /// <summary>
      /// -512 is the standard Font dispatch ID. The let_ name with SpecialName makes this the
      /// by-value property put, so the font is assigned by calling this method.
      /// </summary>
      [DispId(-512)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [DispId(9)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_ActiveFont([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
   }

   /// <summary>
   /// The event source is named by a string, a null-separated list that ends in a double null.
   /// Renaming _IDockWindowFormEvents without updating this text breaks event hookup at run time,
   /// not at compile time.
   /// </summary>
   [ComImport, ComSourceInterfaces("QuataRel._IDockWindowFormEvents\0\0"), Guid("25B2FC3D-01D3-4F63-8A5E-5080759F76B8"), ClassInterface(ClassInterfaceType.None)]
   public class DockWindowFormClass : IDockWindowForm, DockWindowForm, _IDockWindowFormEvents_Event
   {
      /// <summary>
      /// Each extern InternalCall member is forwarded by the runtime to the COM object and has no
      /// managed body. Its dispatch ID must match the type library.
      /// </summary>
      [DispId(-801)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Delete();

      /// <summary>
      /// RelativeDockWindow is marshalled as a VARIANT, so it accepts any window object and may be
      /// left out. Dispatch ID 8 must match the type library, or late-bound calls reach another
      /// member.
      /// </summary>
      [DispId(8)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Dock([In] DockWindowPositionConstants Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RelativeDockWindow);

      [DispId(14)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Activate();

      /// <summary>
      /// This is an indexed property getter that returns the relative position for the given dock
      /// state. FNonBrowsable keeps it out of object browsers.
      /// </summary>
      [DispId(21)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
      public virtual extern DockWindowPositionConstants get_RelativeDockPosition(DockWindowDockStateConstants DockState);

      [DispId(29)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Drag();
      public virtual extern DockWindowDockStateConstants DockState { get; set; }
      public virtual extern bool Visible { get; set; }
      public virtual extern Size DockedSize { get; }
      public virtual extern Size Size { get; }
      public virtual extern event _IDockWindowFormEvents_HidingEventHandler Hiding;
      public virtual extern event _IDockWindowFormEvents_HideEventHandler Hide;
      public virtual extern event _IDockWindowFormEvents_ResizeEventHandler Resize;
      public virtual extern event _IDockWindowFormEvents_CollapseEventHandler Collapse;
      public virtual extern event _IDockWindowFormEvents_ExpandEventHandler Expand;
      public virtual extern event _IDockWindowFormEvents_DblClickEventHandler DblClick;
   }

   /// <summary>
   /// FControl marks this as an ActiveX control and FLicensed marks it as licensed, so creation can
   /// require a license key. Events come from the interface named in ComSourceInterfaces.
   /// </summary>
   [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("QuataRel._ICustomizeHotKeysEditEvents\0\0"), Guid("3975BFFE-DE28-42DA-9E0B-94EBBC48F395"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
   public class CustomizeHotKeysEditClass : ICustomizeHotKeysEdit, CustomizeHotKeysEdit, _ICustomizeHotKeysEditEvents_Event
   {
      [DispId(-512)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      /// <summary>
      /// KeyModifiers may carry several HotKeyModifierConstants bits combined with OR, though the
      /// enum is not marked Flags.
      /// </summary>
      [DispId(5)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Assign(HotKeyModifierConstants KeyModifiers, HotKeyCodeConstants KeyCode);

      /// <summary>
      /// -552 is the standard AboutBox dispatch ID.
      /// </summary>
      [DispId(-552)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void About();
   }

   [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ComSourceInterfaces("QuataRel._ICustomizeImageEditEvents\0\0"), Guid("B001D8EA-1A81-42F6-98F6-21C38349FDDF"), ClassInterface(ClassInterfaceType.None)]
   public class CustomizeImageEditClass : ICustomizeImageEdit, CustomizeImageEdit, _ICustomizeImageEditEvents_Event
   {
      /// <summary>
      /// -550 is the standard Refresh dispatch ID.
      /// </summary>
      [DispId(-550)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Refresh();

      [DispId(6)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Clear();

      [DispId(7)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void ShiftLeft();

      [DispId(8)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void ShiftUp();

      [DispId(9)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void ShiftRight();

      [DispId(10)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void ShiftDown();

      [DispId(16)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void ApplyChanges();

      [DispId(17)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void DiscardChanges();

      [DispId(-552)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void About();
   }

   [ComImport, ComSourceInterfaces("QuataRel._ICustomizeCommandsListEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), Guid("DC0ABA98-8AAA-4765-B0B7-1C93146A3E0C")]
   public class CustomizeCommandsListClass : ICustomizeCommandsList, CustomizeCommandsList, _ICustomizeCommandsListEvents_Event
   {
      [DispId(-512)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [DispId(-550)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Refresh();

      [DispId(-552)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void About();
   }

   [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ComSourceInterfaces("QuataRel._IDockStudioEvents\0\0"), Guid("B8015E2A-A402-4261-87E7-CECA5AB5D003")]
   public class DockStudioClass : IDockStudio, DockStudio, _IDockStudioEvents_Event
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(-512)]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(17)]
      public virtual extern void AlignToParent();

      [DispId(-552)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void About();

      /// <summary>
      /// Hidden from browsers. Dispatch ID 0x270F is 9999 in decimal.
      /// </summary>
      [DispId(0x270f)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [TypeLibFunc(TypeLibFuncFlags.FHidden)]
      public virtual extern void _Reserved(int Flags);
      public virtual extern bool CustomizeMode { get; set; }
      public virtual extern event _IDockStudioEvents_CommandBarContextClickEventHandler CommandBarContextClick;
      public virtual extern event _IDockStudioEvents_CommandContextClickEventHandler CommandContextClick;
      public virtual extern event _IDockStudioEvents_ContextClickEventHandler ContextClick;
   }

   [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ComSourceInterfaces("QuataRel._ICustomizeToolBarsListEvents\0\0"), Guid("6AFA89BB-9FEF-42EB-BCF2-7E7C140C46A6")]
   public class CustomizeToolBarsListClass : ICustomizeToolBarsList, CustomizeToolBarsList, _ICustomizeToolBarsListEvents_Event
   {
      [DispId(-512)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [DispId(-550)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Refresh();

      [DispId(-552)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void About();
   }

   /// <summary>
   /// This dual interface declares the same members and dispatch IDs as DockWindowFormClass, so a
   /// change to one must be made to both.
   /// </summary>
   [ComImport, Guid("1D32A1C9-E4C5-474B-8FBA-FF0C0A3E9EB8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
   public interface DockWindow
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(-801)]
      void Delete();
      
      [DispId(8)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Dock([In] DockWindowPositionConstants Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RelativeDockWindow);
    
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(14)]
      void Activate();
      
      [DispId(21)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
      DockWindowPositionConstants get_RelativeDockPosition(DockWindowDockStateConstants DockState);
      
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(29)]
      void Drag();
   }

   [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("_Default"), Guid("77C35DBF-C392-463B-9A45-765D5FFD4675")]
   public class DockWindowStyleClass : IDockWindowStyle, DockWindowStyle
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(-512)]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [DispId(9)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      public virtual extern void let_ActiveFont([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
   }

   [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("_Default"), Guid("37015688-E91E-41CA-B0EF-9FE8C12EDD99")]
   public class DockWindowStyleTabbedClass : IDockWindowStyleTabbed, DockWindowStyleTabbed
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(-512)]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(4)]
      public virtual extern void let_SelectedFont([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
   }

   [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("_Default"), Guid("D46E62AC-6A1B-49CA-B7F9-C72B182CB26C")]
   public class DockWindowStyleCollapsedClass : IDockWindowStyleCollapsed, DockWindowStyleCollapsed
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(-512)]
      [SpecialName]
      public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
   }

   [Guid("FAFA4D8E-A456-42DB-A4D4-64C7A61E4AD0")]
   public enum CustomizeCommandsListStyleConstants
   {
      dsxpCustomizeCommandsListStyleGraphical = 0,
      dsxpCustomizeCommandsListStyleStandard = 1
   }

   [Guid("31829D7C-257D-4106-9305-A57CB09698AA")]
   public enum CustomizeDragCursorConstants
   {
      /// <summary>
      /// Custom sits at 99, apart from the run 0 to 2, so these values do not form a contiguous
      /// range.
      /// </summary>
      dsxpCustomizeDragCursorCustom = 99,
      dsxpCustomizeDragCursorNone = 0,
      dsxpCustomizeDragCursorMove = 1,
      dsxpCustomizeDragCursorCopy = 2
   }

   [Guid("4A710BB1-A264-40E3-AD22-29A4CC0E1FA9")]
   public enum DisabledImageStyleConstants
   {
      /// <summary>
      /// -1 marks the inherit choice, and the concrete styles start at 0.
      /// </summary>
      dsxpDisabledImageStyleInherit = -1,
      dsxpDisabledImageStyleEtched = 0,
      dsxpDisabledImageStyleGrayscale = 1,
      dsxpDisabledImageStyleBlendedGrayscale = 2,
      dsxpDisabledImageStyleBlended = 3
   }

   [Guid("EDE1DBE7-B02C-44F0-845F-69CCE0495055")]
   public enum DockStudioHitTestConstants
   {
      /// <summary>
      /// 0 means the point hit nothing, and the dock-site values 4 to 7 follow the order left, top,
      /// right, bottom.
      /// </summary>
      dsxpDockStudioHitTestNone = 0,
      dsxpDockStudioHitTestClient = 1,
      dsxpDockStudioHitTestBorder = 2,
      dsxpDockStudioHitTestSplitter = 3,
      dsxpDockStudioHitTestDockSiteLeft = 4,
      dsxpDockStudioHitTestDockSiteTop = 5,
      dsxpDockStudioHitTestDockSiteRight = 6,
      dsxpDockStudioHitTestDockSiteBottom = 7
   }

   [Guid("169AD1AD-13B8-4298-811D-3333C83DA793")]
   public enum DockStudioStyleConstants
   {
      dsxpDockStudioStyleNone = 0,
      dsxpDockStudioStyleUseThemeColors = 1
   }

   [Guid("650A6240-311E-4269-9071-FC27C507A566")]
   public enum DockWindowCaptionStyleConstants
   {
      /// <summary>
      /// -1 marks the inherit choice, and the concrete caption styles run from 0 to 4.
      /// </summary>
      dsxpDockWindowCaptionStyleInherit = -1,
      dsxpDockWindowCaptionStyleFlat = 0,
      dsxpDockWindowCaptionStyleWindow = 1,
      dsxpDockWindowCaptionStyleWindowGradient = 2,
      dsxpDockWindowCaptionStyleWindowBordered = 3,
      dsxpDockWindowCaptionStyleNone = 4
   }

   [Guid("252144CA-88E9-4073-86EB-EFD62E2AF6D6")]
   public enum DockWindowDockSiteConstants
   {
      dsxpDockWindowDockSiteDefault = 0,
      dsxpDockWindowDockSiteLeft = 1,
      dsxpDockWindowDockSiteTop = 2,
      dsxpDockWindowDockSiteRight = 3,
      dsxpDockWindowDockSiteBottom = 4,
      dsxpDockWindowDockSiteFloating = 5
   }

   [Guid("19A4E018-579A-445C-900B-CB46F5BD0FCF")]
   public enum DockWindowDockStateConstants
   {
      dsxpDockWindowDockStateDocked = 0,
      dsDockWindowDockStateDocked = 0,
      dwdsDock = 0,
      dsxpDockWindowDockStateFloating = 1,
      dmDockStateFloating = 1,
      dsxpDockWindowDockStateCollapsed = 2,
      dsDockWindowDockStateAutoHide = 2,
      dsxpDockWindowDockStateExpanded = 3,
      /// <summary>
      /// Not a state the component reports: a pane set to it is hidden.
      /// </summary>
      dsDockStateHidden = 4,
   }

   [Guid("97D16ACC-4D10-4EEF-930C-EC1F306B2E96")]
   public enum DockWindowStyleConstants
   {
      /// <summary>
      /// Each value is a single bit, so members combine with OR into a mask, e.g. BackColor |
      /// BorderColor = 2 | 4 = 6. None is itself bit 1 rather than zero, so a mask of 0 names no
      /// member at all.
      /// </summary>
      dsxpDockWindowStyleNone = 1,
      dsxpDockWindowStyleBackColor = 2,
      dsxpDockWindowStyleBorderColor = 4,
      dsxpDockWindowStyleBorderStyle = 8,
      dsxpDockWindowStyleCaptionStyle = 16,
      dsxpDockWindowStyleDragHandles = 32,
      dsxpDockWindowStyleUseThemeColors = 64,
      dsxpDockWindowStyleHighlightBackColor = 128,
      dsxpDockWindowStyleAllowThemes = 256,
      dsxpDockWindowStyleAppearance = 512,
      dsxpDockWindowStyleActiveBackColor = 1024,
      dsxpDockWindowStyleBackStyle = 2048,
      dsxpDockWindowStyleActiveBackStyle = 4096,
      dsxpDockWindowStyleBackColorGradient = 8192,
      dsxpDockWindowStyleActiveBackColorGradient = 16384
   }

   [Guid("50E769EA-BC6C-4C0F-AD48-1269674EEF35")]
   public enum DockWindowTypeConstants
   {
      /// <summary>
      /// Form is the only declared member, so a value of this type is 0 unless cast from outside
      /// the declared range.
      /// </summary>
      dsxpDockWindowTypeForm = 0
   }

   [Guid("4999C50D-6182-41E9-AF33-7599E2047128")]
   public enum DockWindowHitTestConstants
   {
      dsxpDockWindowHitTestNone = 0,
      dsxpDockWindowHitTestClient = 1,
      dsxpDockWindowHitTestBorder = 2,
      dsxpDockWindowHitTestCaption = 3,
      dsxpDockWindowHitTestCloseButton = 4,
      dsxpDockWindowHitTestCollapseButton = 5
   }

   [Guid("A8C4FB4E-0799-4F53-B69D-8E822B2DA06B")]
   public enum DockWindowImageStyleConstants
   {
      /// <summary>
      /// -1 marks the inherit choice, and the concrete image styles run from 0 to 2.
      /// </summary>
      dsxpDockWindowImageStyleInherit = -1,
      dsxpDockWindowImageStyleTextOnly = 0,
      dsxpDockWindowImageStyleImageOnly = 1,
      dsxpDockWindowImageStyleImageAndText = 2
   }

   [Guid("9F59C572-89EF-42D7-B37A-EEC652D6B7C0")]
   public enum DockWindowPositionConstants
   {
      /// <summary>
      /// Position starts Left at 0, while DockWindowDockSiteConstants puts Default at 0 and Left at
      /// 1, so a value cannot be cast from one enum to the other.
      /// </summary>
      dsxpDockWindowPositionLeft = 0,
      dsxpDockWindowPositionTop = 1,
      dsxpDockWindowPositionRight = 2,
      dsxpDockWindowPositionBottom = 3,
      /// <summary>
      /// Tabbed and the Inner positions follow the four outer sides, so 4 to 8 are distinct from 0
      /// to 3.
      /// </summary>
      dsxpDockWindowPositionTabbed = 4,
      dsxpDockWindowPositionInnerLeft = 5,
      dsxpDockWindowPositionInnerTop = 6,
      dsxpDockWindowPositionInnerRight = 7,
      dsxpDockWindowPositionInnerBottom = 8
   }

#if QUATAREL_SHORT_HOTKEYS
   // HotKeyCodeConstants and HotKeyModifierConstants are built from QuataRel.WindowsAndHotKeys.cs, the fuller copy.
   public enum HotKeyCodeConstants
   {
      /// <summary>
      /// Values match the Windows virtual-key codes, with letters and digits at their ASCII
      /// upper-case codes, e.g. A = 0x41, 0 = 0x30, F1 = 0x70. The mix of decimal and hex is only
      /// spelling: 40 is 0x28 and 90 is 0x5A.
      /// </summary>
      dsxpHotKeyCodeNone = 0,
      dsxpHotKeyCodeBackspace = 8,
      dsxpHotKeyCodeTab = 9,
      dsxpHotKeyCodeReturn = 13,
      dsxpHotKeyCodeSpace = 0x20,
      dsxpHotKeyCodePageUp = 0x21,
      dsxpHotKeyCodePageDown = 0x22,
      dsxpHotKeyCodeEnd = 0x23,
      dsxpHotKeyCodeHome = 0x24,
      dsxpHotKeyCodeLeft = 0x25,
      dsxpHotKeyCodeUp = 0x26,
      dsxpHotKeyCodeRight = 0x27,
      dsxpHotKeyCodeDown = 40,
      dsxpHotKeyCodeInsert = 0x2d,
      dsxpHotKeyCodeDelete = 0x2e,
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
      dsxpHotKeyCodeB = 0x42,
      dsxpHotKeyCodeC = 0x43,
      dsxpHotKeyCodeD = 0x44,
      dsxpHotKeyCodeE = 0x45,
      dsxpHotKeyCodeF = 70,
      dsxpHotKeyCodeG = 0x47,
      dsxpHotKeyCodeH = 0x48,
      dsxpHotKeyCodeI = 0x49,
      dsxpHotKeyCodeJ = 0x4a,
      dsxpHotKeyCodeK = 0x4b,
      dsxpHotKeyCodeL = 0x4c,
      dsxpHotKeyCodeM = 0x4d,
      dsxpHotKeyCodeN = 0x4e,
      dsxpHotKeyCodeO = 0x4f,
      dsxpHotKeyCodeP = 80,
      dsxpHotKeyCodeQ = 0x51,
      dsxpHotKeyCodeR = 0x52,
      dsxpHotKeyCodeS = 0x53,
      dsxpHotKeyCodeT = 0x54,
      dsxpHotKeyCodeU = 0x55,
      dsxpHotKeyCodeV = 0x56,
      dsxpHotKeyCodeW = 0x57,
      dsxpHotKeyCodeX = 0x58,
      dsxpHotKeyCodeY = 0x59,
      dsxpHotKeyCodeZ = 90,
      dsxpHotKeyCodeF1 = 0x70,
      dsxpHotKeyCodeF2 = 0x71,
      dsxpHotKeyCodeF3 = 0x72,
      dsxpHotKeyCodeF4 = 0x73,
      dsxpHotKeyCodeF5 = 0x74,
      dsxpHotKeyCodeF6 = 0x75,
      dsxpHotKeyCodeF7 = 0x76,
      dsxpHotKeyCodeF8 = 0x77,
      dsxpHotKeyCodeF9 = 120,
      dsxpHotKeyCodeF10 = 0x79,
      dsxpHotKeyCodeF11 = 0x7a,
      dsxpHotKeyCodeF12 = 0x7b,
      dsxpHotKeyCodeSemiColon = 0xba,
      dsxpHotKeyCodeEquals = 0xbb,
      dsxpHotKeyCodeComma = 0xbc,
      dsxpHotKeyCodeMinus = 0xbd,
      dsxpHotKeyCodePeriod = 190,
      dsxpHotKeyCodeForwardSlash = 0xbf,
      dsxpHotKeyCodeSingleQuote = 0xc0,
      dsxpHotKeyCodeOpenBracket = 0xdb,
      dsxpHotKeyCodeBackSlash = 220,
      dsxpHotKeyCodeCloseBracket = 0xdd,
      dsxpHotKeyCodeDoubleQuote = 0xde
   }

   public enum HotKeyModifierConstants
   {
      /// <summary>
      /// Modifiers are bits combined with OR, e.g. Ctrl with Shift = 2 | 4 = 6. Members are listed
      /// out of numeric order, so rely on the values rather than their position.
      /// </summary>
      dsxpHotKeyModifierNone = 0,
      dsxpHotKeyModifierAlt = 1,
      dsxpHotKeyModifierCtrl = 2,
      dsxpHotKeyModifierExt = 8,
      dsxpHotKeyModifierShift = 4
   }
#endif
}
