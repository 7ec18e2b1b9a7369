/*
 * Declares COM helpers that read a theme colour by index and convert measurements between twips
 * and pixels, with a separate pair of methods for each axis.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("81C52536-EAE2-4ADE-94CE-8CCD74945FA2")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IUtility {
        
        /// <summary>
        /// SpecialName marks this get_ method as a property accessor. C# callers invoke it as a
        /// method, get_ThemeColor(index), and receive the OLE_COLOR as a raw uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(2)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_ThemeColor([In] ThemeColorConstants Index);
        
        /// <summary>
        /// Its counterpart along the same axis is PixelsToTwipsX. Vertical values go through the Y
        /// pair instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        float TwipsToPixelsX([In] float Twips);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        float TwipsToPixelsY([In] float Twips);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        float PixelsToTwipsX([In] float Pixels);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        float PixelsToTwipsY([In] float Pixels);
    }
}
