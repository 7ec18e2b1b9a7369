/*
 * Declares the creatable COM class behind IImage. Constructing it creates the COM object
 * identified by its Guid, and each extern method forwards the call to that object through runtime
 * interop. Because ClassInterfaceType.None is set, no class interface is generated, so callers
 * work through IImage or Image.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F1ED24A4-42E0-4A93-819A-09FC8A4F6A29")]
    [ComImport()]
    public class ImageClass : IImage, Image {
        /// <summary>
        /// The defaults mirror IImage.ChangePicture: a null Mask and a MaskColor of 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern void ChangePicture([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, Optional, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), DefaultParameterValue(null)] stdole.IPictureDisp Mask, [In, Optional, ComAliasName("stdole.OLE_COLOR"), DefaultParameterValue(4294967295)] uint MaskColor);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-801)]
        public virtual extern void Delete();
    }
}
