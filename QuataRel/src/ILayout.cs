/*
 * Declares the COM interface that saves and restores a layout through a file, a byte array or a
 * string, and that also loads one from a module resource. Each save method has a load counterpart
 * that takes the same element, style and behaviour selectors. Every selector defaults to its
 * Default constant, so a round trip with no optional arguments uses the same selection on both
 * sides. Wherever a format selector appears, it defaults to binary.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("93E28F5F-5EC6-4A3D-9F92-BE491938D36A")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface ILayout {
        
        /// <summary>
        /// All arguments after Filename are C# default parameters whose values are compiled into
        /// each call site. Changing a default here only takes effect in callers once they are
        /// recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// To read a file written by SaveToFile, pass the Format it was saved with. Both methods
        /// default to binary, so leaving Format out on both sides keeps them consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// This method has no Format parameter. Because the result is marshalled as a VARIANT, it
        /// comes back boxed in an object, and it can be handed straight to LoadFromByteArray, which
        /// takes the same VARIANT form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveToByteArray([In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// Like SaveToByteArray, this method takes no Format argument. ByteArray crosses as a
        /// VARIANT, so passing a wrong type compiles and fails only at the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void LoadFromByteArray([In, MarshalAs(UnmanagedType.Struct)] object ByteArray, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// hInstance crosses as a 32-bit int, and Type and ID are both passed as BSTR strings.
        /// Format and the three selectors carry the same defaults as in the file and string
        /// loaders.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void LoadFromResource([In] int hInstance, [In, MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.BStr)] string ID, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// The BSTR result is converted to a managed string. To restore the layout, pass that
        /// string to LoadFromString together with the Format used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveToString([In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        
        /// <summary>
        /// The parameter named String is an ordinary identifier, which C# allows because the
        /// keyword is lowercase string. Its value is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void LoadFromString([In, MarshalAs(UnmanagedType.BStr)] string String, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
    }
}
