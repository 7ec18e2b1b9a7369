/*
 * Declares the COM collection of popup windows, which adds form entries, fetches them by index,
 * and moves, swaps, clones and enumerates them. AddForm and GetForm return PopupWindowForm,
 * whereas Clone returns PopupWindow. Member order fixes the vtable layout, so members must not be
 * reordered.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("8327E19B-B98F-47E4-A3CF-809B6BD963B9")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IPopupWindows : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 with the custom marshaller turns the COM enumerator into an IEnumerator, which
        /// foreach can use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)0x40)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)0x40)]
        [DispId(9)]
        void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        /// Form is marshalled as IDispatch, and IDispatchConstant makes an omitted Form arrive as a
        /// null dispatch pointer. An omitted Name is an empty string, and an omitted InsertBefore
        /// travels as a missing VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindowForm AddForm([In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Name, [In, Optional, MarshalAs(UnmanagedType.IDispatch), IDispatchConstant()] object Form, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// Index is a VARIANT, so any boxed value compiles, and whether it matches an entry is
        /// decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindowForm GetForm([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        [TypeLibFunc((short)0x40)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        /// Clone returns the base PopupWindow type rather than PopupWindowForm. Callers that need
        /// form members must cast the result to that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)0x40)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindow Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
