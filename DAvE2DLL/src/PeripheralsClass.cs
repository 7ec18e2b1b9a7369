/*
 * Declares a managed wrapper for a COM class with a fixed CLSID, and holds no managed logic of its
 * own. Every member is an extern with no body: the runtime routes each call to the COM object's
 * member with the matching DispId. Strings travel as BSTRs and object results travel as VARIANTs.
 * Almost every parameter is passed by reference in both directions, so the COM side can overwrite
 * the caller's variables. Many numeric and string arguments are optional, and their defaults apply
 * only when a caller leaves them out.
 */
namespace DAvE2DLL {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because of ComImport and this Guid, constructing the class with new asks COM to create the
    /// object registered under that CLSID, and FCanCreate marks the coclass as creatable.
    /// ClassInterfaceType.None means no class interface is exposed, so COM clients see only
    /// _Peripherals and Peripherals. Behaviour lives entirely in the registered COM server. Each
    /// signature below must match the server's type library exactly, including DispId, parameter
    /// order, types and In/Out marshaling, or calls will fail or corrupt arguments at run time.
    /// </summary>
    [ComImport]
    [Guid("026FFD97-D00F-43CE-A94F-B5992FC30460")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComConversionLoss]
    public class PeripheralsClass : _Peripherals, Peripherals {

        /// <summary>
        /// Setter half of DontDestroyOnProjectClose. It shares DispId 1745027081 with the getter
        /// below, because COM models a property as one member with separate get and put entries.
        /// The flag is passed by ref with In and Out, so the variable handed in may come back
        /// changed by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027081)]
        public virtual extern void set_DontDestroyOnProjectClose([In] [Out] ref bool p0);

        /// <summary>
        /// Getter half of the same property. It takes no arguments and returns the server's current
        /// flag as a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027081)]
        public virtual extern bool get_DontDestroyOnProjectClose();

        /// <summary>
        /// Setter for Scriptfile, paired with the getter below through DispId 1745027076. The
        /// string goes by ref as a BSTR in both directions, and a null string reaches the server as
        /// a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027076)]
        public virtual extern void set_Scriptfile([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p0);

        /// <summary>
        /// The server returns a BSTR. The marshaler copies it into a managed string and frees the
        /// native one, so the caller owns only the managed copy.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027076)]
        public virtual extern string get_Scriptfile();

        /// <summary>
        /// Setter for Caption, paired with the getter below through DispId 1745027072. It uses the
        /// same by-ref BSTR handling as Scriptfile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027072)]
        public virtual extern void set_Caption([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027072)]
        public virtual extern string get_Caption();

        /// <summary>
        /// Both size arguments are optional, and omitted ones become 9195 and 6795. C# lets callers
        /// of a COM import drop the ref keyword; the compiler then passes a temporary, so any value
        /// the server writes back is lost. The bool result comes straight from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809364)]
        public virtual extern bool Show([In] [Out] [Optional] [DefaultParameterValue(((short)(9195)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(6795)))] ref short Height);

        /// <summary>
        /// The text goes in by ref and a separate string comes back. After the call, both the
        /// caller's variable and the return value may hold server-produced text.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809365)]
        public virtual extern string RemoveSpecialCharacters([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraText);

        /// <summary>
        /// Takes no input and returns whatever BSTR the server produces, converted to a managed
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809366)]
        public virtual extern string GetThisFormName();

        /// <summary>
        /// Only name is required. Unlike most Add methods, whose Left and Top default to 300, an
        /// omitted position here is 0,0, with a default size of 5000 by 5000 and an empty caption.
        /// The result is a VARIANT unpacked into object, so callers must check its runtime type
        /// before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809367)]
        public virtual extern object AddFrame([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(0)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(0)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(5000)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(5000)))] ref short Height, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] [DefaultParameterValue("")] ref string Caption);

        /// <summary>
        /// Takes only a name and no position or size, and returns a VARIANT as object like the
        /// other Add methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809368)]
        public virtual extern object AddPage([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name);

        /// <summary>
        /// Border is marked Optional but has no DefaultParameterValue, so an omitted Border is
        /// passed as default(short), which is zero. The remaining defaults are 300,300 for
        /// position, 1575 by 380 for size, and an empty caption.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809369)]
        public virtual extern object AddLabel([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] ref short Border, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1575)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(380)))] ref short Height, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] [DefaultParameterValue("")] ref string Caption);

        /// <summary>
        /// Has no Caption parameter, unlike AddLabel or AddButton. Defaults are 300,300 for
        /// position and 975 by 315 for size.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809370)]
        public virtual extern object AddText([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(315)))] ref short Height);

        /// <summary>
        /// Same shape as AddText, with a wider default width: 1815 by 315 instead of 975 by 315.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809371)]
        public virtual extern object AddCombo([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1815)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(315)))] ref short Height);

        /// <summary>
        /// AddOption and AddCheck below have identical parameter lists and defaults (300,300 and
        /// 1975 by 380, empty caption) and differ only in DispId. Calling the wrong one still
        /// compiles and runs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809372)]
        public virtual extern object AddOption([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(380)))] ref short Height, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] [DefaultParameterValue("")] ref string Caption);

        /// <summary>
        /// Same signature and defaults as AddOption, dispatched to DispId 1610809373.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809373)]
        public virtual extern object AddCheck([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(380)))] ref short Height, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] [DefaultParameterValue("")] ref string Caption);

        /// <summary>
        /// Accepts only a name and a position, both defaulting to 300. There is no size or caption
        /// argument to pass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809374)]
        public virtual extern object AddInOut([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top);

        /// <summary>
        /// Defaults are 300,300 for position and 1155 by 315 for size, with an empty caption, which
        /// is passed by ref like every other string here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809375)]
        public virtual extern object AddButton([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1155)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(315)))] ref short Height, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] [DefaultParameterValue("")] ref string Caption);

        /// <summary>
        /// Takes position only, defaulting to the origin 0,0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809376)]
        public virtual extern object AddIRTab32([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(0)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(0)))] ref short Top);

        /// <summary>
        /// Like AddIRTab32, except an omitted Top is 100 rather than 0, so the default placements
        /// of the two differ.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809377)]
        public virtual extern object AddIRTab16([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(0)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(100)))] ref short Top);

        /// <summary>
        /// Sources is not marked Optional, so it must always be supplied. It sits between name and
        /// Left, so a positional call has to give it second. Omitted position defaults to 50,100.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809378)]
        public virtual extern object AddIRTab81([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] ref short Sources, [In] [Out] [Optional] [DefaultParameterValue(((short)(50)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(100)))] ref short Top);

        /// <summary>
        /// Same position defaults as AddIRTab81 (50,100) but without the Sources argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809379)]
        public virtual extern object AddIRTab82([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(50)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(100)))] ref short Top);

        /// <summary>
        /// Default size is a 1000 by 1000 square at 300,300.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809380)]
        public virtual extern object AddGraphics([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1000)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1000)))] ref short Height);

        /// <summary>
        /// AddListBox and AddListBoxSorted have identical signatures and defaults, 1975 by 1975 at
        /// 300,300. Only the DispId decides which server member runs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809381)]
        public virtual extern object AddListBox([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Height);

        /// <summary>
        /// Same parameters and defaults as AddListBox, dispatched to DispId 1610809382.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809382)]
        public virtual extern object AddListBoxSorted([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Height);

        /// <summary>
        /// Defaults to a wide, short shape: 1975 by 280.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809383)]
        public virtual extern object AddHScroll([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(280)))] ref short Height);

        /// <summary>
        /// The default size mirrors AddHScroll with the two dimensions swapped: 280 wide by 1975
        /// high.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809384)]
        public virtual extern object AddVScroll([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(280)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Height);

        /// <summary>
        /// Default size matches AddVScroll, 280 by 1975. A caller wanting another shape must pass
        /// Width and Height explicitly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809385)]
        public virtual extern object AddProgressbar([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(280)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Height);

        /// <summary>
        /// Also defaults to 280 by 1975, the same as AddProgressbar and AddVScroll, so explicit
        /// sizes are needed for any other layout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809386)]
        public virtual extern object AddFlexGrid([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string name, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Left, [In] [Out] [Optional] [DefaultParameterValue(((short)(300)))] ref short Top, [In] [Out] [Optional] [DefaultParameterValue(((short)(280)))] ref short Width, [In] [Out] [Optional] [DefaultParameterValue(((short)(1975)))] ref short Height);

        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no status back from this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809387)]
        public virtual extern void Terminate();

        /// <summary>
        /// The page index is a 16-bit value passed by ref. Nothing on the managed side checks its
        /// range; an index that does not exist is left for the server to handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809388)]
        public virtual extern void SelectPage([In] [Out] ref short iPage);

        /// <summary>
        /// Takes no arguments and reports no result. Any object references obtained from earlier
        /// Add calls stay held by the caller after this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809389)]
        public virtual extern void RemoveAllControls();

        /// <summary>
        /// OnLoad and the other On methods below each take a Peripherals reference by ref as their
        /// first argument and return bool. The reference is marshaled as a COM interface pointer,
        /// and PeripheralsClass implements Peripherals, so passing an instance of this class
        /// type-checks. Because it is ref, the server may replace the reference in the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809392)]
        public virtual extern bool OnLoad([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// Receives both a page index and a page name, each by ref, next to the Peripherals
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809393)]
        public virtual extern bool OnChangingPage([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In] [Out] ref short Page, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string PageName);

        /// <summary>
        /// v is a VARIANT passed by ref and surfaced as object. The server may replace it with a
        /// value of any VARIANT-compatible type, so callers should check its type after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809394)]
        public virtual extern bool OnShow([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Controlname, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object v, [In] [Out] ref short Page, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string PageName);

        /// <summary>
        /// Adds only a control name, as a BSTR, to the Peripherals reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809395)]
        public virtual extern bool OnClick([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Controlname);

        /// <summary>
        /// ToolId is a 32-bit int, unlike the short indices used elsewhere here. Passing a short
        /// variable by ref will not compile without a separate int variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809396)]
        public virtual extern bool OnMenuClick([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Toolname, [In] [Out] ref int ToolId, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Tooltext);

        /// <summary>
        /// Takes only the Peripherals reference and returns the server's bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809397)]
        public virtual extern bool OnCancelTerminate([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// Takes only the Peripherals reference and returns the server's bool, like
        /// OnCancelTerminate but under its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809398)]
        public virtual extern bool OnTerminate([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// All three arguments are strings passed by ref as BSTRs, so any of them may come back
        /// altered, alongside the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809399)]
        public virtual extern bool ControlActivity([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraCtrlType, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraCtrlName, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraValue);

        /// <summary>
        /// Takes a name and a 16-bit index, both by ref, and returns the page name the server
        /// produces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809400)]
        public virtual extern string GetPageName([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraName, [In] [Out] ref short paraIndex);

        /// <summary>
        /// Takes only a name, by ref, and returns a BSTR converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809401)]
        public virtual extern string GetDave2PageName([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraName);

        /// <summary>
        /// Identifies the page by name rather than by the numeric index used in SelectPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809402)]
        public virtual extern void RefreshPage([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string paraPageName);

        /// <summary>
        /// Takes no arguments and returns nothing, so a caller cannot tell from this call whether
        /// any page was refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809403)]
        public virtual extern void RefreshAllPages();
    }
}
