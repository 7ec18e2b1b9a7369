/*
 * Wraps a COM coclass identified by GUID; instances are created and called through COM, and every
 * extern member forwards to the native object. DispId attributes pin each call to its dispatch
 * slot. Image, MediumImage and LargeImage each pair a getter and setter on one DispId, forming an
 * indexed property whose Index defaults to the normal image. Events flow to .NET subscribers
 * through the source interface in ComSourceInterfaces. Beyond the members shared with the other
 * popup wrappers, it exposes the CommandBar it holds and an Enabled flag.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataRel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented interfaces and no generated
    /// class interface.
    /// </summary>
    [ComImport, Guid("D960C9C3-E610-490F-B209-60DCDD8B58EA"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandPopupMenuEvents))]
    public class CommandPopupMenuClass : ICommandPopupMenu, CommandPopupMenu, _ICommandPopupMenuEvents_Event
    {
        [DispId(-801)]
        public virtual extern void Delete();

        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        /// <summary>
        /// FHidden keeps this member out of type browsers, though it stays callable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);

        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        /// <summary>
        /// X and Y travel as VARIANTs, so omitting one sends a missing argument rather than zero.
        /// </summary>
        [DispId(103)]
        public virtual extern void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);

        [DispId(13)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        /// <summary>
        /// The value parameter follows Index, matching the COM property put order; a caller relying
        /// on the default Index still supplies the image last.
        /// </summary>
        [DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index,	[In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        
        /// <summary>
        /// The ID strings cross COM as BSTRs, and FNonBrowsable hides them from property browsers.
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
        /// Name has a getter only and cannot be set through this wrapper.
        /// </summary>
        public virtual extern string Name { get; }
        public virtual extern object Tag { get; set; }
        /// <summary>
        /// Returns the CommandBar as an interface reference; no setter is declared, so it cannot be
        /// replaced from here.
        /// </summary>
        public virtual extern CommandBar CommandBar { get; }
        /// <summary>
        /// This bool crosses COM as a VARIANT_BOOL under default interop marshaling.
        /// </summary>
        public virtual extern bool Enabled { get; set; }
    }
}
