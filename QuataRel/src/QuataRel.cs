/*
 * Declares managed views of a set of COM types so .NET code can drive command bars, their controls
 * and their styles through COM interop. It has two imported interfaces, a group of imported
 * classes whose extern members have no managed body, and integer enums that travel across the
 * boundary as 4-byte values. A typical path runs from a bar object through Controls to the
 * CommandBarControlsClass collection, whose Add, FindControl and enumerator hand back
 * CommandBarControl objects. No member keeps state on the managed side: every read, write and call
 * is forwarded to the COM object behind the wrapper, and HRESULT failures come back as
 * COMException. Bar classes that list an event interface in ComSourceInterfaces connect managed
 * handlers to the COM object's events.
 */
namespace QuataRel {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Reflection;
    
    /// <summary>
    /// The interface Command
    /// </summary>
    /// <remarks>
    /// Uid: 26DEF0B5-DA72-4461-80D1-E32C5AB3C598
    /// </remarks>
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4288)))]
    [Guid("26DEF0B5-DA72-4461-80D1-E32C5AB3C598")]
    public interface Command {
        
        /// <summary>
        /// Calls through an imported interface like this are bound by slot order, so the declared
        /// member order must match the COM interface; inserting or moving a member shifts every
        /// later slot. Dispatch id -801 is also used by Delete on the control, menu bar, status bar
        /// and tool bar classes below, so a late-bound Delete reaches the same id on each.
        /// </summary>
        [DispId(-801)]
        void Delete();
        
        /// <summary>
        /// X and Y are plain floats with no MarshalAs, so each value is passed through unchanged.
        /// Dispatch id 10 also belongs to CommandBarControlClass.Reset; ids are scoped to each
        /// interface, so the two do not collide.
        /// </summary>
        [DispId(10)]
        void ShowDescriptionPopup(
            [In()] float X, 
            [In()] float Y);
        
        /// <summary>
        /// The short in TypeLibFunc is read as TypeLibFuncFlags, and the same value sits on every
        /// underscore-prefixed member here as well as on Swap and GetEnumerator. Flags is forced to
        /// a 4-byte integer.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(((short)(64)))]
        void _Reserved01([In()] [MarshalAs(UnmanagedType.I4)] int Flags);
        
        /// <summary>
        /// BeforeIndex has DefaultParameterValue(-1), so a caller that omits it sends -1; any other
        /// index goes through as given. Here the dispatch id is 98, while
        /// CommandBarControlClass._CopyTo uses 20, so a late-bound caller reaches a different id
        /// depending on which interface it holds.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo(
            [In()] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, 
            [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Name is read-only through this interface.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Tag is typed object with no MarshalAs, so it crosses as a VARIANT and can carry a
        /// string, a number or an interface pointer.
        /// </summary>
        object Tag { get; set; }
    }
    
    /// <summary>
    /// The interface CommandBar
    /// </summary>
    /// <remarks>
    /// Uid: 0FAB76A8-2BD9-4186-A36D-ED88CD68474C
    /// </remarks>
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4288)))]
    [Guid("0FAB76A8-2BD9-4186-A36D-ED88CD68474C")]
    public interface CommandBar {
        
        /// <summary>
        /// Reset has dispatch id 8 here, the same id carried by Reset on the menu bar, popup bar,
        /// popup menu bar, status bar and tool bar classes.
        /// </summary>
        [DispId(8)]
        void Reset();
        /// <summary>
        /// Controls returns the collection interface through which Add, FindControl and
        /// FindControlIndex reach individual controls.
        /// </summary>
        CommandBarControls Controls { get; }
        /// <summary>
        /// In COM interop a bool marshals as VARIANT_BOOL by default, so true travels as -1 and
        /// false as 0.
        /// </summary>
        bool Visible { get; set; }
        CommandBars CommandBars { get; }
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 31E7E508-E313-4485-A98C-1ED69347C335
    /// </remarks>
    [Guid("31E7E508-E313-4485-A98C-1ED69347C335")]
    public enum CommandAlignmentConstants {
        
        /// <summary>
        /// C# enum casts don't validate, so (CommandAlignmentConstants)3 is accepted and sent as 3;
        /// Enum.IsDefined tests a value against the named range -1 through 2.
        /// </summary>
        dsxpCommandAlignmentInherit = -1,
        
        dsxpCommandAlignmentLeft = 0,
        
        dsxpCommandAlignmentCenter = 1,
        
        dsxpCommandAlignmentRight = 2,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: B00DE00A-152F-4520-84E9-4314005E2D17
    /// </remarks>
    [Guid("B00DE00A-152F-4520-84E9-4314005E2D17")]
    public enum CommandAutoSizeConstants {
        
        /// <summary>
        /// Same layout as the alignment enum: Inherit is -1 and the three real choices run 0 to 2.
        /// A zero-initialized field therefore holds None, not Inherit.
        /// </summary>
        dsxpCommandAutoSizeInherit = -1,
        
        dsxpCommandAutoSizeNone = 0,
        
        dsxpCommandAutoSizeContent = 1,
        
        dsxpCommandAutoSizeSpring = 2,
    }
    
    /// <summary>
    /// The COM class CommandBarControlClass implements the CommandBarControl interface.
    /// </summary>
    /// <remarks>
    /// Uid: 3E673A8C-B4AD-416A-8E80-D89DEBB01645
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E673A8C-B4AD-416A-8E80-D89DEBB01645")]
    [ComImport()]
    public class CommandBarControlClass : ICommandBarControl, CommandBarControl {
        
        /// <summary>
        /// Each InternalCall extern member is forwarded by the runtime to the COM object, and the
        /// Guid names the COM class that new CommandBarControlClass() activates. The class
        /// implements both ICommandBarControl and CommandBarControl, so one extern member serves
        /// the matching member of each interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Reset on a control uses dispatch id 10, not the 8 used by the bar classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Reset();
        
        /// <summary>
        /// ResetImage, CopyImage and PasteImage return nothing, so a failure shows up only as a
        /// COMException raised from the failed HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void ResetImage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void CopyImage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PasteImage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// _MoveTo takes the same arguments as _CopyTo but returns nothing; omitting BeforeIndex
        /// sends -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void _MoveTo(
            [In()] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, 
            [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int BeforeIndex);
        
        /// <summary>
        /// The result comes back as an interface pointer wrapped for CommandBarControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo(
            [In()] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, 
            [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int BeforeIndex);
        
        /// <summary>
        /// Dispatch id 99 matches Command._Reserved01.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(99)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void _Reserved01([In()] [MarshalAs(UnmanagedType.I4)] int Flags);
        /// <summary>
        /// Visible has no DispId, so a late-bound caller resolves it by name.
        /// </summary>
        public virtual extern bool Visible { get; set; }
    }
    
    /// <summary>
    /// The COM class CommandBarControlsClass implements the CommandBarControls interface.
    /// </summary>
    /// <remarks>
    /// Uid: 5F8F903E-DDF3-41D2-BA61-ADC0D95ED283
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5F8F903E-DDF3-41D2-BA61-ADC0D95ED283")]
    [ComImport()]
    public class CommandBarControlsClass : ICommandBarControls, CommandBarControls, IEnumerable {
        
        /// <summary>
        /// Dispatch id -4 is the standard COM enumeration id. EnumeratorToEnumVariantMarshaler
        /// wraps the COM enumerator as a managed IEnumerator, so foreach over this collection walks
        /// the COM side and yields each item as object, which needs a cast. The marshaler is named
        /// by a full assembly string, and that assembly must load when the method is first called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both indices cross as 4-byte integers with no managed check; Index1 equal to Index2 is
        /// sent unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void Swap(
            [In()] [MarshalAs(UnmanagedType.I4)] int Index1, 
            [In()] [MarshalAs(UnmanagedType.I4)] int Index2);
        
        /// <summary>
        /// Command is an object marshaled as Struct, so it travels as a VARIANT and may hold a
        /// Command interface, a string or a number; the COM object decides what it accepts.
        /// Omitting InsertBefore sends -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl Add(
            [In()] [MarshalAs(UnmanagedType.Struct)] object Command, 
            [In()] [MarshalAs(UnmanagedType.I4)] [Optional()] [DefaultParameterValue(-1)] int InsertBefore);
        
        /// <summary>
        /// Command goes as a BSTR, and a null string as a null BSTR. FindLast is a VARIANT_BOOL
        /// that defaults to false, so true sends -1 and an omitted value sends 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl FindControl(
            [In()] [MarshalAs(UnmanagedType.BStr)] string Command, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] [Optional()] [DefaultParameterValue(false)] bool FindLast);
        
        /// <summary>
        /// Takes the same arguments as FindControl but returns the control's index as a 4-byte
        /// integer instead of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int FindControlIndex(
            [In()] [MarshalAs(UnmanagedType.BStr)] string Command, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] [Optional()] [DefaultParameterValue(false)] bool FindLast);
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 38E88957-E4D3-4204-8C2B-32FBED47EBA0
    /// </remarks>
    [Guid("38E88957-E4D3-4204-8C2B-32FBED47EBA0")]
    public enum CommandBarCustomizeMenuConstants {
        
        dsxpCommandBarCustomizeMenuInherit = -1,
        
        dsxpCommandBarCustomizeMenuNone = 0,
        /// <summary>
        /// None shares value 0 with dsxpCommandBarCustomizeMenuNone, so Enum.ToString on 0 may
        /// return either name; compare values, not names.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Toolbar is 1 and Inherit is -1; CommandBarToolBarStyleClass.CustomizeMenu reads and
        /// writes this enum.
        /// </summary>
        dsxpCommandBarCustomizeMenuToolbar = 1,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 13722467-2329-422C-B13B-0E33EB918680
    /// </remarks>
    [Guid("13722467-2329-422C-B13B-0E33EB918680")]
    public enum CommandBarDockSiteConstants {
        
        /// <summary>
        /// There is no Inherit member and Default is 0, so default(CommandBarDockSiteConstants) is
        /// Default.
        /// </summary>
        dsxpCommandBarDockSiteDefault = 0,
        
        dsxpCommandBarDockSiteLeft = 1,
        
        dsxpCommandBarDockSiteTop = 2,
        
        dsxpCommandBarDockSiteRight = 3,
        
        dsxpCommandBarDockSiteBottom = 4,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 17735257-4EDF-4FB2-AF7E-AD12B39C7937
    /// </remarks>
    [Guid("17735257-4EDF-4FB2-AF7E-AD12B39C7937")]
    public enum CommandBarDockStateConstants {
        
        /// <summary>
        /// Only two states exist; a zero-initialized value is Docked.
        /// </summary>
        dsxpCommandBarDockStateDocked = 0,
        
        dsxpCommandBarDockStateFloating = 1,
    }
    
    /// <summary>
    /// The COM class CommandBarMenuBarClass implements the CommandBarMenuBar interface.
    /// </summary>
    /// <remarks>
    /// Uid: 5A60AC4B-6181-4DC8-BC84-66ACB3452816
    /// </remarks>
    [DefaultMember("_Default")]
    [ComSourceInterfaces("QuataRel._ICommandBarMenuBarEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5A60AC4B-6181-4DC8-BC84-66ACB3452816")]
    [ComImport()]
    public class CommandBarMenuBarClass : ICommandBarMenuBar, CommandBarMenuBar, _ICommandBarMenuBarEvents_Event {
        
        /// <summary>
        /// ComSourceInterfaces names _ICommandBarMenuBarEvents in a null-separated list that ends
        /// in a double null. The runtime uses it to link managed event handlers to the COM object's
        /// events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Position crosses as a 4-byte integer. X and Y are optional objects, so a C# caller that
        /// omits them passes Type.Missing, which marshals as a missing-parameter VARIANT; the COM
        /// object can then tell an omitted value from 0. Example: Dock(dsxpCommandBarPositionTop)
        /// sends 1 and two missing VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern void Dock(
            [In()] [MarshalAs(UnmanagedType.I4)] CommandBarPositionConstants Position, 
            [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object X, 
            [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Controls, Visible and CommandBars repeat the CommandBar interface's properties on this
        /// class.
        /// </summary>
        public virtual extern CommandBarControls Controls { get; }
        public virtual extern bool Visible { get; set; }
        public virtual extern CommandBars CommandBars { get; }
    }
    
    /// <summary>
    /// The COM class CommandBarMenuBarStyleClass implements the CommandBarMenuBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: F2E51ED9-5570-47C7-8943-7C3DAA6F4D8D
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F2E51ED9-5570-47C7-8943-7C3DAA6F4D8D")]
    [ComImport()]
    public class CommandBarMenuBarStyleClass : ICommandBarMenuBarStyle, CommandBarMenuBarStyle {
        
        /// <summary>
        /// SpecialName together with the let_ prefix makes this a by-value property put rather than
        /// an ordinary method. Dispatch id -512 is the standard COM font id, and the font crosses
        /// as a stdole.IFontDisp interface pointer, so the stdole assembly must be referenced. The
        /// same declaration appears on each style class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// The COM class CommandBarPopupBarClass implements the CommandBarPopupBar interface.
    /// </summary>
    /// <remarks>
    /// Uid: 8A8E502D-54C0-4D3C-B4EF-32FF0F94269E
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandBarPopupBarEvents\0\0")]
    [Guid("8A8E502D-54C0-4D3C-B4EF-32FF0F94269E")]
    [ComImport()]
    public class CommandBarPopupBarClass : ICommandBarPopupBar, CommandBarPopupBar, _ICommandBarPopupBarEvents_Event {
        
        /// <summary>
        /// The same event-source pattern applies here, with _ICommandBarPopupBarEvents. Reset again
        /// uses dispatch id 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Reset();
        public virtual extern CommandBarControls Controls { get; }
        public virtual extern bool Visible { get; set; }
        public virtual extern CommandBars CommandBars { get; }
    }
    
    /// <summary>
    /// The COM class CommandBarPopupBarStyleClass implements the CommandBarPopupBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: 90ACEE2D-F195-46A7-AB04-2412D28CAE35
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("90ACEE2D-F195-46A7-AB04-2412D28CAE35")]
    [ComImport()]
    public class CommandBarPopupBarStyleClass : ICommandBarPopupBarStyle, CommandBarPopupBarStyle {
        
        /// <summary>
        /// Same font put as on the other style classes: dispatch id -512 and an IFontDisp pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// The COM class CommandBarPopupMenuBarClass implements the CommandBarPopupMenuBar interface.
    /// </summary>
    /// <remarks>
    /// Uid: 41D9F28C-B380-419A-B710-6ACEC2AD287E
    /// </remarks>
    [DefaultMember("_Default")]
    [ComSourceInterfaces("QuataRel._ICommandBarPopupMenuBarEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("41D9F28C-B380-419A-B710-6ACEC2AD287E")]
    [ComImport()]
    public class CommandBarPopupMenuBarClass : ICommandBarPopupMenuBar, CommandBarPopupMenuBar, _ICommandBarPopupMenuBarEvents_Event {
        
        /// <summary>
        /// Event source _ICommandBarPopupMenuBarEvents is linked the same way as on the menu bar
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Reset();
        public virtual extern CommandBarControls Controls { get; }
        public virtual extern bool Visible { get; set; }
        public virtual extern CommandBars CommandBars { get; }
    }
    
    /// <summary>
    /// The COM class CommandBarPopupMenuBarStyleClass implements the CommandBarPopupMenuBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: 84906DD3-A59E-4C06-9827-AC9943B6653E
    /// </remarks>
    [DefaultMember("_Default")]
    [Guid("84906DD3-A59E-4C06-9827-AC9943B6653E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CommandBarPopupMenuBarStyleClass : ICommandBarPopupMenuBarStyle, CommandBarPopupMenuBarStyle {
        
        /// <summary>
        /// Same font put as on the other style classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: B748A451-5703-4C3F-A357-8B0AE611DB42
    /// </remarks>
    [Guid("B748A451-5703-4C3F-A357-8B0AE611DB42")]
    public enum CommandBarPositionConstants {
        
        /// <summary>
        /// The layout differs from CommandBarDockSiteConstants: a cast from
        /// dsxpCommandBarPositionTop (1) to that enum yields dsxpCommandBarDockSiteLeft, so a
        /// mapping between the two must go by name, not by value.
        /// </summary>
        dsxpCommandBarPositionLeft = 0,
        
        dsxpCommandBarPositionTop = 1,
        /// <summary>
        /// dsCommandBarPositionTop duplicates the value 1, so Enum.ToString on 1 may return either
        /// name.
        /// </summary>
        dsCommandBarPositionTop = 1,
        
        dsxpCommandBarPositionRight = 2,
        
        dsxpCommandBarPositionBottom = 3,
    }
    
    /// <summary>
    /// The COM class CommandBarStatusBarClass implements the CommandBarStatusBar interface.
    /// </summary>
    /// <remarks>
    /// Uid: C322B4C3-996B-4D04-9F9A-0942B3288500
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C322B4C3-996B-4D04-9F9A-0942B3288500")]
    [ComSourceInterfaces("QuataRel._ICommandBarStatusBarEvents\0\0")]
    [ComImport()]
    public class CommandBarStatusBarClass : ICommandBarStatusBar, CommandBarStatusBar, _ICommandBarStatusBarEvents_Event {
        
        /// <summary>
        /// Event source _ICommandBarStatusBarEvents; Reset is id 8 and Delete is id -801, as on the
        /// menu bar class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
        public virtual extern CommandBarControls Controls { get; }
        public virtual extern bool Visible { get; set; }
        public virtual extern CommandBars CommandBars { get; }
    }
    
    /// <summary>
    /// The COM class CommandBarStatusBarStyleClass implements the CommandBarStatusBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: 0C3056C1-A845-42E8-934B-204E0ED1129B
    /// </remarks>
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0C3056C1-A845-42E8-934B-204E0ED1129B")]
    [ComImport()]
    public class CommandBarStatusBarStyleClass : ICommandBarStatusBarStyle, CommandBarStatusBarStyle {
        
        /// <summary>
        /// Same font put as on the other style classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// The COM class CommandBarToolBarClass implements the CommandBarToolBar interface.
    /// </summary>
    /// <remarks>
    /// Uid: 0ABC40E5-4DAA-40CE-BC6E-10004D69BA9C
    /// </remarks>
    [DefaultMember("_Default")]
    [ComSourceInterfaces("QuataRel._ICommandBarToolBarEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0ABC40E5-4DAA-40CE-BC6E-10004D69BA9C")]
    [ComImport()]
    public class CommandBarToolBarClass : ICommandBarToolBar, CommandBarToolBar, _ICommandBarToolBarEvents_Event {
        
        /// <summary>
        /// Reset, Dock and Delete carry the same ids and argument marshaling as on
        /// CommandBarMenuBarClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern void Dock(
            [In()] [MarshalAs(UnmanagedType.I4)] CommandBarPositionConstants Position, 
            [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object X, 
            [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
        public virtual extern CommandBarControls Controls { get; }
        public virtual extern bool Visible { get; set; }
        public virtual extern CommandBars CommandBars { get; }
        /// <summary>
        /// Behaviour is read-only and returns a CommandBarToolBarBehaviour object.
        /// </summary>
        public virtual extern CommandBarToolBarBehaviour Behaviour { get; }
        /// <summary>
        /// Adding a handler to Hiding, ContextClick or DblClick makes the runtime connect to the
        /// COM object's _ICommandBarToolBarEvents source; removing the last handler disconnects it.
        /// </summary>
        public virtual extern event _ICommandBarToolBarEvents_HidingEventHandler Hiding;
        public virtual extern event _ICommandBarToolBarEvents_ContextClickEventHandler ContextClick;
        public virtual extern event _ICommandBarToolBarEvents_DblClickEventHandler DblClick;
    }
    
    /// <summary>
    /// The COM class CommandBarToolBarStyleClass implements the CommandBarToolBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: 8281A4B1-287C-41A3-8348-904A1813A5A7
    /// </remarks>
    [DefaultMember("_Default")]
    [Guid("8281A4B1-287C-41A3-8348-904A1813A5A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CommandBarToolBarStyleClass : ICommandBarToolBarStyle, CommandBarToolBarStyle {
        
        /// <summary>
        /// Same font put as on the other style classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        /// <summary>
        /// CustomizeMenu reads and writes CommandBarCustomizeMenuConstants as a 4-byte integer, so
        /// -1, 0 and 1 are the named values.
        /// </summary>
        public virtual extern CommandBarCustomizeMenuConstants CustomizeMenu { get; set; }
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 3B7E9607-EF8A-42A8-9073-729DDCCDFECE
    /// </remarks>
    [Guid("3B7E9607-EF8A-42A8-9073-729DDCCDFECE")]
    public enum CommandBarTypeConstants {
        
        /// <summary>
        /// The five bar kinds run 0 to 4 in this order: menu bar, tool bar, popup bar, popup menu
        /// bar, status bar. There is no Inherit member.
        /// </summary>
        dsxpCommandBarTypeMenuBar = 0,
        
        dsxpCommandBarTypeToolBar = 1,
        
        dsxpCommandBarTypePopupBar = 2,
        
        dsxpCommandBarTypePopupMenuBar = 3,
        
        dsxpCommandBarTypeStatusBar = 4,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 820DCB75-E9FC-4DC2-9B85-450B1442CBA9
    /// </remarks>
    [Guid("820DCB75-E9FC-4DC2-9B85-450B1442CBA9")]
    public enum CommandBarCaptionStyleConstants {
        
        /// <summary>
        /// Inherit is -1 and the three caption styles run 0 to 2.
        /// </summary>
        dsxpCommandBarCaptionStyleInherit = -1,
        
        dsxpCommandBarCaptionStyleFlat = 0,
        
        dsxpCommandBarCaptionStyleWindow = 1,
        
        dsxpCommandBarCaptionStyleWindowGradient = 2,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 00FE96C0-19B8-4A5F-A11E-7830A726567E
    /// </remarks>
    [Guid("00FE96C0-19B8-4A5F-A11E-7830A726567E")]
    public enum CommandBarCheckStyleConstants {
        
        /// <summary>
        /// Only two styles follow Inherit (-1): 0 and 1.
        /// </summary>
        dsxpCommandBarCheckStyleInherit = -1,
        
        dsxpCommandBarCheckStyleImageOrCheck = 0,
        
        dsxpCommandBarCheckStyleImageAndCheck = 1,
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: 00FF6009-2353-47FC-9997-9923E4BC5E0E
    /// </remarks>
    [Guid("00FF6009-2353-47FC-9997-9923E4BC5E0E")]
    public enum CollapsedDockWindowPositionConstants {
        
        /// <summary>
        /// This uses the same 0 to 4 layout as CommandBarDockSiteConstants, so Top is 2 here but 1
        /// in CommandBarPositionConstants.
        /// </summary>
        dsxpCollapsedDockWindowPositionDefault = 0,
        
        dsxpCollapsedDockWindowPositionLeft = 1,
        
        dsxpCollapsedDockWindowPositionTop = 2,
        
        dsxpCollapsedDockWindowPositionRight = 3,
        
        dsxpCollapsedDockWindowPositionBottom = 4,
    }
    
    /// <summary>
    /// The COM class CommandBarStyleClass implements the CommandBarStyle interface.
    /// </summary>
    /// <remarks>
    /// Uid: BECB92D9-5E09-41F8-91D0-113C1E6537A5
    /// </remarks>
    [Guid("BECB92D9-5E09-41F8-91D0-113C1E6537A5")]
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CommandBarStyleClass : ICommandBarStyle, CommandBarStyle {
        
        /// <summary>
        /// Same font put as on the other style classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font(
            [In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Constants Enum
    /// </summary>
    /// <remarks>
    /// Uid: B0BCB401-E480-4EDA-BFB1-FE385E86A7E6
    /// </remarks>
    [Guid("B0BCB401-E480-4EDA-BFB1-FE385E86A7E6")]
    public enum CommandBarStyleConstants {
        
        /// <summary>
        /// Each value after None is a distinct power of two, so values can be combined with bitwise
        /// or and taken apart again; for example DragHandles | BorderStyle | BackColor is 1 | 4 |
        /// 16 = 21. Enum.HasFlag(None) is true for every value because None is 0.
        /// </summary>
        dsxpCommandBarStyleNone = 0,
        
        dsxpCommandBarStyleDragHandles = 1,
        
        dsxpCommandBarStyleCustomizeMenu = 2,
        
        dsxpCommandBarStyleBorderStyle = 4,
        
        dsxpCommandBarStyleAppearance = 8,
        
        dsxpCommandBarStyleBackColor = 16,
        
        dsxpCommandBarStyleBackColorGradient = 32,
        
        dsxpCommandBarStyleForeColor = 64,
        
        dsxpCommandBarStyleHighlightBackColor = 128,
        
        dsxpCommandBarStyleHighlightForeColor = 256,
        
        dsxpCommandBarStyleBackStyle = 512,
        
        dsxpCommandBarStyleCaptionStyle = 1024,
        
        dsxpCommandBarStylePopupMenuBackColor = 2048,
        
        dsxpCommandBarStylePopupMenuForeColor = 4096,
        
        dsxpCommandBarStylePopupBackColor = 8192,
        
        dsxpCommandBarStylePopupForeColor = 16384,
        
        /// <summary>
        /// UseThemeColors is 32768, the highest bit used, so every combination fits in 16 bits.
        /// </summary>
        dsxpCommandBarStyleUseThemeColors = 32768,
    }
}
