/*
 * Binds a managed class to a COM coclass by its GUID, so creating or casting an instance goes
 * through COM and not through managed code. Every member is extern virtual with no body, and each
 * call is forwarded to the COM object, with DispId choosing the dispatch slot it lands in. Events
 * the object raises reach .NET handlers through the source interface named in ComSourceInterfaces.
 * Image members come as getter and setter pairs that share one DispId, which makes each pair a
 * single indexed property keyed by CommandImageIndexConstants.
 */
using System;
using System.Runtime.InteropServices;
namespace QuataRel
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach this
    /// object only through the interfaces it lists.
    /// </summary>
    [ComImport, Guid("E85036E9-B38F-4915-B5B9-9627D354CC38"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandPopupEvents))]
    public class CommandPopupClass : ICommandPopup, CommandPopup, _ICommandPopupEvents_Event
    {
        [DispId(-801)]
        public virtual extern void Delete();

        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);

        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        /// <summary>
        /// Both coordinates are marshaled as VARIANTs, so either may be left out and the COM object
        /// receives a missing argument instead of a number.
        /// </summary>
        [DispId(103)]
        public virtual extern void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);

        [DispId(13)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        /// <summary>
        /// Index comes before the value, the order a COM indexed property put uses, so setting the
        /// normal image still needs the image as the second argument.
        /// </summary>
        [DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index,	[In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        
        /// <summary>
        /// FNonBrowsable hides this ID property from property browsers without stopping calls to
        /// it; the matching setter marshals its string as a BSTR.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(16)]
        public virtual extern string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(16), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
    
        [DispId(15)]
        public virtual extern Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(18)]
        public virtual extern string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(18), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(17)]
        public virtual extern Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(17)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Only a getter is declared, so the name can be read but not assigned from managed code.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Object maps to a VARIANT, so the tag can hold any value COM can carry.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }
}
