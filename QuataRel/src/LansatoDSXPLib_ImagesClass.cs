/*
 * Exposes a COM image collection to .NET code. Every method is extern with InternalCall, so the
 * runtime forwards each call to the COM object by its DispId and marshals arguments as the
 * attributes state, and no logic runs in C#.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;


    /// <summary>
    /// Images adds no members of its own and inherits IImages. Its CoClass attribute makes `new
    /// Images()` create an ImagesClass backed by the COM object.
    /// </summary>
    [CoClass(typeof(ImagesClass))]
    [Guid("967D45F0-85E8-4132-8244-1EFC48B38C7F")]
    [ComImport]
    public interface Images : IImages
    {
    }

    [ComImport]
    [Guid("D8A70D7A-339F-4B14-96A8-C52DBE9D090A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ImagesClass : IImages, Images, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumeration id. The custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator, and together with the class implementing IEnumerable
        /// this lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Both indexes are passed as VARIANTs, so any value the COM side accepts can be given.
        /// FHidden only hides the method from type-library browsers; it stays callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(5)]
        public virtual extern void Swap(
            [In] [MarshalAs(UnmanagedType.Struct)] object Index1,
            [In] [MarshalAs(UnmanagedType.Struct)] object Index2);

        /// <summary>
        /// Only Picture is required. Mask defaults to null and Name to an empty string, and
        /// MaskColor is an unsigned OLE_COLOR value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image Add(
            [In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] IPictureDisp Picture,
            [In] [Optional] [DefaultParameterValue(null)] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] IPictureDisp Mask,
            [In] [Optional] [ComAliasName("stdole.OLE_COLOR")] uint MaskColor,
            [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Name,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(7)]
        public virtual extern void Move(
            [In] [MarshalAs(UnmanagedType.Struct)] object MoveID,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);

        /// <summary>
        /// Clone needs a source and a name for the copy and returns the new Image. InsertBefore is
        /// an optional VARIANT, as in Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image Clone(
            [In] [MarshalAs(UnmanagedType.Struct)] object SourceID,
            [In] [MarshalAs(UnmanagedType.BStr)] string CopyName,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
