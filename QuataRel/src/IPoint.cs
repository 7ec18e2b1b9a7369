/*
 * Declares a COM interface that moves a point to new Left and Top float coordinates, and the
 * runtime forwards the call to the COM object.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    [Guid("DE566928-0ED1-42EA-B10F-A874924C79BB")]
    [DefaultMemberAttribute("_Default")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IPoint {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void Move([In] float Left, [In] float Top);
    }
}
