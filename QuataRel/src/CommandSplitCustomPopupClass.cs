/*
 * Wraps a COM coclass by GUID, so instances are created and called through COM and not through
 * managed code. All members are extern virtual and forward to the native object, each routed by
 * its DispId. The three image sizes each pair a getter and a setter on one DispId, forming indexed
 * properties whose Index defaults to the normal image, while the ID variants travel as BSTR
 * strings. Events reach .NET handlers through the source interface named in ComSourceInterfaces.
 */
using System;
using System.Runtime.InteropServices;
namespace QuataRel
{
    /// <summary>
    /// No class interface is generated, so callers work through the listed interfaces only.
    /// </summary>
    [ComImport, Guid("1FA398C6-F8AD-4381-9FDA-ED050FA57C04"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandSplitCustomPopupEvents))]
    public class CommandSplitCustomPopupClass : ICommandSplitCustomPopup, CommandSplitCustomPopup, _ICommandSplitCustomPopupEvents_Event
    {
        [DispId(-801)]
        public virtual extern void Delete();

        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);

        /// <summary>
        /// Hidden from browsers by FHidden; BeforeIndex may be omitted in C# and then passes -1.
        /// </summary>
        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        /// <summary>
        /// Each coordinate is a VARIANT, so leaving one out hands COM a missing argument in place
        /// of a number.
        /// </summary>
        [DispId(103)]
        public virtual extern void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);

        [DispId(13)]
        public virtual extern Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        /// <summary>
        /// Index precedes the image in the COM put order, so the image is always the second
        /// argument.
        /// </summary>
        [DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(16)]
        public virtual extern string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        /// <summary>
        /// FNonBrowsable hides the ID property from property browsers; its string is marshaled as a
        /// BSTR.
        /// </summary>
        [DispId(16), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index,	[In, MarshalAs(UnmanagedType.BStr)] string pVal);
    
        [DispId(15)]
        public virtual extern Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index,	[In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(18)]
        public virtual extern string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(18), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(17)]
        public virtual extern Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [DispId(17)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Read-only: only a getter is declared.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Tag is a VARIANT on the COM side, so any value COM can carry fits.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }
}
