/*
 * Declares managed COM interop types for a family of command-bar controls: enumerations of style
 * flags, control kinds, text kinds, button states and icon sizes, and coclass wrappers whose
 * members have no managed bodies. Each method marked extern and InternalCall is routed by the
 * runtime to the underlying COM object, and DispId picks the member when the call goes through
 * IDispatch. A get_ and set_ pair sharing one DispId forms a single indexed COM property, keyed by
 * a CommandImageIndexConstants value. The classes also implement event interfaces named in
 * ComSourceInterfaces, so managed handlers can subscribe to events the COM object raises.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// The Guid ties this enum to its type-library counterpart. Every member except None is a
    /// distinct power of two, so members combine bitwise; for example BackColor | ForeColor gives 4
    /// | 8 = 12.
    /// </summary>
    [Guid("BB51B333-F5BF-4C05-9A17-576D5A6B7187")]
    public enum CommandStyleConstants
    {
        /// <summary>
        /// Zero sets no bits, so a HasFlag test against None is true for every value; test specific
        /// bits instead.
        /// </summary>
        dsxpCommandStyleNone = 0,
        dsxpCommandStyleDisabledImageStyle = 1,
        dsxpCommandStyleAppearance = 2,
        dsxpCommandStyleBackColor = 4,
        dsxpCommandStyleForeColor = 8,
        dsxpCommandStyleHighlightBackColor = 0x10,
        dsxpCommandStyleHighlightForeColor = 0x20,
        dsxpCommandStylePopupMenuBackColor = 0x40,
        dsxpCommandStylePopupMenuForeColor = 0x80,
        dsxpCommandStyleHighlightImageStyle = 0x100,
        dsxpCommandStyleImageStyle = 0x200,
        dsxpCommandStyleBorderStyle = 0x400
    }

    /// <summary>
    /// ComImport with this Guid makes new CommandSplitPopupMenuClass() create the registered COM
    /// class rather than a managed object. ClassInterface value 0 is ClassInterfaceType.None, so no
    /// class interface is generated and callers reach the object only through the implemented
    /// interfaces. The ComSourceInterfaces string is a null-separated list of event interface
    /// names, in the form the attribute expects.
    /// </summary>
    [ComImport, Guid("A0ADB3E1-0DDF-4E44-88D2-54AE2188ED0D"), ClassInterface((short) 0), ComSourceInterfaces("QuataRel._ICommandSplitPopupMenuEvents\x0\0")]
    public class CommandSplitPopupMenuClass : ICommandSplitPopupMenu, CommandSplitPopupMenu, _ICommandSplitPopupMenuEvents_Event
    {
        /// <summary>
        /// DispId -801 binds this call to that dispatch member of the COM object; keep the DispId
        /// in step with the type library, or late-bound calls will reach the wrong member.
        /// </summary>
        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// TypeLibFunc 0x40 is TypeLibFuncFlags.FHidden, which hides this member from object
        /// browsers. It is still callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x63), TypeLibFunc(0x40)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// When the caller omits BeforeIndex, -1 is passed through unchanged, and the COM component
        /// decides what that value means. The copy comes back as a CommandBarControl interface
        /// pointer.
        /// </summary>
        [DispId(0x62), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        /// <summary>
        /// X and Y are marshaled as VARIANTs. An omitted argument reaches COM as Type.Missing,
        /// which lets the component tell an omitted coordinate from a supplied zero.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowPopup([In, MarshalAs(UnmanagedType.Struct), Optional] object X, [In, MarshalAs(UnmanagedType.Struct), Optional] object Y);
        /// <summary>
        /// C# cannot declare indexed properties, so this COM property is exposed as separate get_
        /// and set_ methods sharing DispId 13. An omitted Index passes 0, which is
        /// dsxpCommandImageIndexNormal.
        /// </summary>
        [SpecialName, DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = 0);
        /// <summary>
        /// Index comes before the value to match COM's property-put order, where the assigned value
        /// is always the last argument. The Optional and DefaultParameterValue attributes supply
        /// dsxpCommandImageIndexNormal when a late-bound caller leaves Index out.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void set_Image([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// TypeLibFunc 0x400 is TypeLibFuncFlags.FNonBrowsable. The ID is returned as a BSTR, which
        /// interop converts to a managed string.
        /// </summary>
        [TypeLibFunc(0x400), SpecialName, DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In] CommandImageIndexConstants Index = 0);
        [DispId(0x10), SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x400)]
        public virtual extern void set_MediumImageID([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// The medium-size image for the given index is returned as an Image interface under DispId
        /// 15. It is a separate slot from the MediumImageID string, which uses DispId 0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In] CommandImageIndexConstants Index = 0);
        [SpecialName, DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MediumImage([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [TypeLibFunc(0x400), SpecialName, DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In] CommandImageIndexConstants Index = 0);
        [DispId(0x12), SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x400)]
        public virtual extern void set_LargeImageID([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x11), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In] CommandImageIndexConstants Index = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11), SpecialName]
        public virtual extern void set_LargeImage([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Name is get-only, while Tag can be both read and assigned.
        /// </summary>
        public virtual extern string Name { get; }
        public virtual extern object Tag { get; set; }
    }

    /// <summary>
    /// Same COM activation and event wiring as the split popup class, but with no medium or large
    /// image accessors.
    /// </summary>
    [ComImport, Guid("BECDD7C8-1ED7-4B35-9E86-C38DE6B22471"), ClassInterface((short) 0), ComSourceInterfaces("QuataRel._ICommandStaticEvents\x0\0")]
    public class CommandStaticClass : ICommandStatic, CommandStatic, _ICommandStaticEvents_Event
    {
        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x63)]
        public virtual extern void _Reserved01([In] int Flags);
        [DispId(0x62), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        /// <summary>
        /// Only the DispId 13 Image property is exposed here, indexed the same way as on the other
        /// command classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = 0);
        [DispId(13), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        public virtual extern string Name { get; }
        public virtual extern object Tag { get; set; }
    }

    /// <summary>
    /// These values select what text the static control shows. They are sequential codes from 0 to
    /// 7, not flags, so they must not be combined.
    /// </summary>
    [Guid("35F139BA-2D45-4456-81A6-A82E8B85A303")]
    public enum CommandStaticTextTypeConstants
    {
        dsxpCommandStaticTextTypeText = 0,
        dsxpCommandStaticTextTypeKeyCapsLock = 1,
        dsxpCommandStaticTextTypeKeyNumLock = 2,
        dsxpCommandStaticTextTypeKeyInsert = 3,
        dsxpCommandStaticTextTypeKeyScrollLock = 4,
        dsxpCommandStaticTextTypeTime = 5,
        dsxpCommandStaticTextTypeDate = 6,
        dsxpCommandStaticTextTypeKana = 7
    }

    /// <summary>
    /// These are sequential size codes, not flags.
    /// </summary>
    [Guid("C3BFC617-B6D8-4C67-BD34-6906A7D463CA")]
    public enum CommandToolBarIconSizeConstants
    {
        /// <summary>
        /// -1 is the only negative value, and it is set apart from the concrete sizes 0, 1 and 2.
        /// </summary>
        dsxpCommandToolBarIconSizeInherit = -1,
        dsxpCommandToolBarIconSizeNormal = 0,
        dsxpCommandToolBarIconSizeLarge = 1,
        dsxpCommandToolBarIconSizeMedium = 2
    }

    /// <summary>
    /// This wrapper has the full image set plus the button-specific Enabled, State and HotKeys
    /// members. COM activation and event subscription work as for the other command classes.
    /// </summary>
    [ComImport, Guid("99A7003B-F7C5-4330-A1D7-95652D898432"), ClassInterface((short) 0), ComSourceInterfaces("QuataRel._ICommandToolButtonEvents\x0\0")]
    public class CommandToolButtonClass : ICommandToolButton, CommandToolButton, _ICommandToolButtonEvents_Event
    {
        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(0x63), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Reserved01([In] int Flags);
        [DispId(0x62), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        [DispId(13), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = 0);
        [DispId(13), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [TypeLibFunc(0x400), SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In] CommandImageIndexConstants Index = 0);
        [DispId(0x10), SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x400)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In] CommandImageIndexConstants Index = 0);
        [DispId(15), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [TypeLibFunc(0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x12), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In] CommandImageIndexConstants Index = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12), SpecialName, TypeLibFunc(0x400)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [SpecialName, DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In] CommandImageIndexConstants Index = 0);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void set_LargeImage([In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal), Optional] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        public virtual extern string Name { get; }
        public virtual extern object Tag { get; set; }
        /// <summary>
        /// Enabled and State are separate properties, even though the state enum also has members
        /// named cmdStateDisabled and cmdStateEnabled.
        /// </summary>
        public virtual extern bool Enabled { get; set; }
        /// <summary>
        /// State takes a CommandToolButtonStateConstants value. The only defined values are 0 and
        /// 1.
        /// </summary>
        public virtual extern CommandToolButtonStateConstants State { get; set; }
        /// <summary>
        /// HotKeys is get-only, so callers change it through the returned object rather than by
        /// assigning a new one.
        /// </summary>
        public virtual extern HotKeys HotKeys { get; }
    }

    /// <summary>
    /// Each underlying value has three names: 0 is unchecked and cmdStateDisabled, and 1 is checked
    /// and cmdStateEnabled. Because of these aliases, which name Enum.ToString returns for 0 or 1
    /// is not defined, so compare numeric values rather than names.
    /// </summary>
    [Guid("8D10E4A7-7612-470B-9A9F-5563C70FA79B")]
    public enum CommandToolButtonStateConstants
    {
        dsxpCommandToolButtonStateUnchecked = 0,
        dsCommandToolButtonStateUnchecked = 0,
        cmdStateDisabled = 0,
        dsxpCommandToolButtonStateChecked = 1,
        dsCommandToolButtonStateChecked = 1,
        cmdStateEnabled = 1,
    }

    /// <summary>
    /// This is a sequential list of control kinds from 0 to 12, with one value per control kind.
    /// The values are not flags.
    /// </summary>
    [Guid("BD6C15EB-FAC0-49EF-8059-BA4282D75545")]
    public enum CommandTypeConstants
    {
        dsxpCommandTypeToolButton = 0,
        dsxpCommandTypeEdit = 1,
        dsxpCommandTypeComboBox = 2,
        dsxpCommandTypePopup = 3,
        dsxpCommandTypePopupMenu = 4,
        dsxpCommandTypeSplitPopup = 5,
        dsxpCommandTypeSplitPopupMenu = 6,
        dsxpCommandTypeWindowList = 7,
        dsxpCommandTypeMRUFileList = 8,
        dsxpCommandTypeStatic = 9,
        dsxpCommandTypeCustomPopup = 10,
        dsxpCommandTypeSplitCustomPopup = 11,
        dsxpCommandTypeProgress = 12
    }

    /// <summary>
    /// DefaultMember names _Default as the member that late-bound callers reach when they use the
    /// object without naming a member. The rest of the attributes follow the pattern of the other
    /// command classes.
    /// </summary>
    [ComImport, DefaultMember("_Default"), Guid("CF799040-B194-47C0-AB82-C79EC5017078"), ClassInterface((short) 0), ComSourceInterfaces("QuataRel._ICommandWindowListEvents\x0\0")]
    public class CommandWindowListClass : ICommandWindowList, CommandWindowList, _ICommandWindowListEvents_Event
    {
        /// <summary>
        /// DispId -801 is the same dispatch member used by Delete on the other command classes.
        /// </summary>
        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(0x40), DispId(0x63), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Reserved01([In] int Flags);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(0x62)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        /// <summary>
        /// Unlike the tool button, this wrapper exposes only Name and Tag as properties.
        /// </summary>
        public virtual extern string Name { get; }
        public virtual extern object Tag { get; set; }
    }
}
