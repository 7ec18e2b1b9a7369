/*
 * Declares three COM-imported dual interfaces that extend Command, which managed code uses to call
 * command objects living in a COM server. The runtime wraps each COM object in a proxy, so every
 * call marshals its arguments across to the implementation, including BSTR strings and interface
 * pointers. All three interfaces declare delete, description-popup and copy-to-command-bar
 * members. The static and tool button interfaces add an image slot. The tool button interface also
 * adds medium and large image slots, plus enabled, state and hotkey properties.
 */
namespace QuataRel
{

    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport and Guid bind this interface to an existing COM interface ID. The order in which
    /// members are declared fixes their vtable slots for early-bound calls, so members must not be
    /// reordered or inserted between.
    /// </summary>
    [ComImport]
    [Guid("50D28C48-5303-4E55-BE70-904CACC9E38E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandStatic : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);
        /// <summary>
        /// FHidden only hides this member from browsers; late-bound callers can still reach it
        /// through DispId 98.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        /// <summary>
        /// get_Image and set_Image share DispId 13, so late-bound callers see them as one Image
        /// property indexed by image state, with the normal state used when no index is given.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        /// <summary>
        /// The index comes before the required value, and C# default syntax does not allow an
        /// optional parameter there. Optional with DefaultParameterValue supplies the normal index
        /// instead.
        /// </summary>
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    [Guid("E88CEA0C-21DB-4FD0-836F-E0DDB6AFEB38")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICommandToolButton : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Image IDs are marshalled as BSTR strings. Each ID getter and setter pair shares one
        /// DispId, forming an indexed property keyed by image state.
        /// </summary>
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// The medium and large image pairs follow the same pattern as Image, using DispIds 15 and
        /// 17.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(17)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// These properties have no DispId attributes and come after the methods, so their accessor
        /// slots follow the image members in the vtable. HotKeys has only a getter.
        /// </summary>
        bool Enabled { get; set; }
        CommandToolButtonStateConstants State { get; set; }
        HotKeys HotKeys { get; }
    }

    [ComImport]
    [DefaultMember("_Default")]
    [Guid("400740AE-727D-4ACA-AAA2-66DCDD57C0EC")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandWindowList : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
}
