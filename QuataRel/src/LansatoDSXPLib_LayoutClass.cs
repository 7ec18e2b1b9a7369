/*
 * Exposes a COM layout object that saves layout data to, and loads it from, a file, a string, a
 * byte array or a module resource. Each save method has a load counterpart that takes the same
 * format and the same three selector arguments. Unless the caller passes them, the format is
 * binary and each selector is the zero Default member of its enum. Every method is extern and
 * dispatched to the COM object by its DispId, and `new Layout()` creates a LayoutClass through the
 * CoClass attribute.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(LayoutClass))]
    [Guid("BC552875-FD7E-483B-88CE-8F2B483ED7E2")]
    [ComImport]
    public interface Layout : ILayout
    {
    }

    [ComImport]
    [Guid("AC77EDDF-9B7D-4BFB-B3AD-DC1E2144AB98")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LayoutClass : ILayout, Layout
    {
        /// <summary>
        /// The three selector arguments are enums whose members are powers of two, so several can
        /// be combined with | into one argument. For example, dsxpLayoutElementCommands |
        /// dsxpLayoutElementCommandBars is 0x10 | 0x40 = 0x50.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SaveToFile(
            [In] [MarshalAs(UnmanagedType.BStr)] string Filename,
            [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary,
            [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// Mirrors SaveToFile's parameter list, with Load-named selectors in the same order and
        /// with the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void LoadFromFile(
            [In] [MarshalAs(UnmanagedType.BStr)] string Filename,
            [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary,
            [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// Unlike the file and string forms, this takes no format argument. It returns the data as
        /// a VARIANT object rather than a typed byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SaveToByteArray(
            [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// ByteArray is declared as a VARIANT object, the same type SaveToByteArray returns, so
        /// that value can be passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void LoadFromByteArray(
            [In] [MarshalAs(UnmanagedType.Struct)] object ByteArray,
            [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// Type and ID are both passed as strings. The remaining arguments follow the same order
        /// and defaults as LoadFromFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void LoadFromResource(
            [In] int hInstance,
            [In] [MarshalAs(UnmanagedType.BStr)] string Type,
            [In] [MarshalAs(UnmanagedType.BStr)] string ID,
            [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary,
            [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// Returns the layout as a BSTR string, and Format still defaults to binary here, as in
        /// SaveToFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveToString(
            [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary,
            [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);

        /// <summary>
        /// The parameter named String carries the text to load. String is not a C# keyword, so it
        /// is valid as a plain parameter name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void LoadFromString(
            [In] [MarshalAs(UnmanagedType.BStr)] string String,
            [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary,
            [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault,
            [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault,
            [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
    }
}
