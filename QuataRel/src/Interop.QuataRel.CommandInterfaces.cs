/*
 * Declares managed views of COM interfaces for command and command-list objects, so .NET code can
 * call them on COM objects obtained elsewhere. None of the members has a body, because every call
 * goes through the COM object the runtime wraps. Each interface is bound by its GUID and is dual.
 * That means declaration order fixes the early-bound slot layout, while each DispId fixes the
 * late-bound entry. Several interfaces repeat the same Delete, ShowDescriptionPopup, _Reserved01
 * and _CopyTo members with identical DispIds. The two popup interfaces add an identical image
 * block reached through paired get_ and set_ methods.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the interface identifier the COM object exposes. Casting a runtime
    /// callable wrapper to this type queries for that identifier and fails if the object does not
    /// implement it. FNonExtensible marks the dispatch surface as fixed to the declared members.
    /// </summary>
    [ComImport, Guid("40A60083-5E6C-4735-82AF-F0DF3B8B6E80"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("_Default")]
    public interface ICommandComboBox : Command
    {
        /// <summary>
        /// Declaration order defines the vtable slots used by early-bound calls. Inserting,
        /// removing or reordering members in any of these interfaces shifts every later slot and
        /// calls the wrong method. DispIds only keep late-bound callers working.
        /// </summary>
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        void _Reserved01([In] int Flags);
        /// <summary>
        /// When BeforeIndex is omitted, the C# compiler inserts -1 from DefaultParameterValue at
        /// the call site. Changing that default therefore affects only callers compiled against the
        /// new value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(98)]
        CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }
    [ComImport, Guid("C9F93FB8-BB83-4DAD-9DA3-B6F1F7382B69"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandCustomPopup : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        void _Reserved01([In] int Flags);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(98)]
        CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// X and Y are marshalled as VARIANTs. A caller that omits them passes Type.Missing, which
        /// reaches the object as a missing optional argument rather than a coordinate. This differs
        /// from ShowDescriptionPopup, where both floats are required.
        /// </summary>
        [DispId(0x67)]
        void ShowPopup([In, MarshalAs(UnmanagedType.Struct), Optional] object X, [In, MarshalAs(UnmanagedType.Struct), Optional] object Y);
        /// <summary>
        /// Get and set of one COM property share a DispId and take the same Index argument. C#
        /// cannot declare named properties with parameters, so each property appears as a pair of
        /// methods. Index falls back to the normal image constant when omitted.
        /// </summary>
        [DispId(13)]
        Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// The ID accessors carry strings marshalled as BSTRs. They are flagged non-browsable, so
        /// object browsers hide them, but they stay callable under the shared DispId.
        /// </summary>
        [DispId(0x10), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(0x10), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(15)]
        Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x11)]
        Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(0x11)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
    /// <summary>
    /// Has the same four members and DispIds as ICommandComboBox under a different GUID. A cast
    /// selects an interface by its identifier, not by its shape, so a reference typed as one cannot
    /// be used as the other.
    /// </summary>
    [ComImport, Guid("A8F21849-9252-4BC2-8859-F306F26728DD"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("_Default")]
    public interface ICommandEdit : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        void _Reserved01([In] int Flags);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(98)]
        CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }
    /// <summary>
    /// Does not derive from Command. DefaultMember makes Caption the member late-bound callers
    /// reach when they use an item without naming one.
    /// </summary>
    [ComImport, DefaultMember("Caption"), Guid("EA88691D-6593-45FB-B53E-5B56C2778E49"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandListItem
    {
        [DispId(2)]
        void Delete();
    }
    /// <summary>
    /// Exposes the collection both for foreach and for editing by position. Swap and Exists are
    /// hidden from browsers but still callable.
    /// </summary>
    [ComImport, Guid("533A3BDB-0104-4701-96BB-5FB42F2BC1D2"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandListItems : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumeration identifier. The custom marshaler wraps the
        /// object's IEnumVARIANT as an IEnumerator, so foreach over this collection yields each
        /// item typed as object, which needs a cast.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
        void Swap([In] int Index1, [In] int Index2);
        /// <summary>
        /// Both criteria are optional VARIANTs, and an omitted one arrives as a missing argument.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(4)]
        bool Exists([In, MarshalAs(UnmanagedType.Struct), Optional] object Caption, [In, MarshalAs(UnmanagedType.Struct), Optional] object Value);
        [DispId(11)]
        void Clear();
        /// <summary>
        /// Omitted strings use their declared defaults, an omitted Image arrives as a missing
        /// VARIANT, and an omitted BeforeIndex passes -1, as in _CopyTo.
        /// </summary>
        [DispId(10)]
        CommandListItem AddItem([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Image, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }
    /// <summary>
    /// Has the same members and DispIds as the other Command-derived interfaces here. The
    /// attributes on _CopyTo are listed in a different order, which has no effect on marshalling.
    /// </summary>
    [ComImport, Guid("34518F8C-C070-4C52-B832-A7A0529D5D41"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("_Default")]
    public interface ICommandMRUFileList : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        void _Reserved01([In] int Flags);
        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }
    /// <summary>
    /// Carries the same members in the same order as ICommandCustomPopup but under its own GUID, so
    /// a change made to one does not carry over to the other.
    /// </summary>
    [ComImport, Guid("9A7E781F-BC76-4A96-89AD-DC1F264172D3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandPopup : Command
    {
        [DispId(-801)]
        void Delete();
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(99), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);
        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        [DispId(0x67)]
        void ShowPopup([In, MarshalAs(UnmanagedType.Struct), Optional] object X, [In, MarshalAs(UnmanagedType.Struct), Optional] object Y);
        /// <summary>
        /// Each setter takes Index first and the new value last, matching the COM property-put
        /// signature.
        /// </summary>
        [DispId(13)]
        Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x10)]
        string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x10)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(15)]
        Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        [DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x12)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x11)]
        Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(0x11)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
}
