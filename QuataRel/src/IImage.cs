/*
 * Declares a COM interface that changes an image's picture and optional mask, or deletes the
 * image. The runtime forwards each call to the underlying COM object.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("9EC71D90-42DC-4066-9464-9A1515354913")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IImage {
        
        /// <summary>
        /// If a C# caller omits them, Mask defaults to null and MaskColor to 4294967295, which is
        /// 0xFFFFFFFF with every bit set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void ChangePicture([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, Optional, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), DefaultParameterValue(null)] stdole.IPictureDisp Mask, [In, Optional, ComAliasName("stdole.OLE_COLOR"), DefaultParameterValue(4294967295)] uint MaskColor);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-801)]
        void Delete();
    }
}
