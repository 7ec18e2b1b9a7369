/*
 * Declares the COM collection of images, which adds, clones, moves, swaps and enumerates entries
 * and returns new entries as Image. As a COM import, the declared member order fixes the vtable
 * slots. Reordering members or inserting one between others shifts every later slot.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("E8790466-5FC1-4714-9787-13EA6783E07C")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IImages : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 marks the standard enumerator. The custom marshaller wraps the COM enumerator
        /// as an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc((short)0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Index1 and Index2 are object parameters marshalled as VARIANTs, so any boxed value
        /// compiles. Only the COM object decides whether it names an entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [TypeLibFunc((short)0x40)]
        void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        /// Unlike IImage.ChangePicture, MaskColor here has no declared default, so a C# caller that
        /// omits it passes 0. An omitted Name is an empty string, and an omitted InsertBefore
        /// travels as a missing VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image Add([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, Optional, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), DefaultParameterValue(null)] stdole.IPictureDisp Mask, [In, Optional, ComAliasName("stdole.OLE_COLOR")] uint MaskColor, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)0x40)]
        [DispId(7)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        /// SourceID and InsertBefore are VARIANTs, just as in Move and Swap, so type checking
        /// happens on the COM side and not at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)0x40)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
