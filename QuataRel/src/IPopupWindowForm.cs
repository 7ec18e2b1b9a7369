/*
 * Declares a COM interface that extends PopupWindow and redeclares Delete with the new modifier.
 * This gives Delete its own slot on this interface, with DispId -801.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    [Guid("81153EAD-023F-48F6-8A8B-3AAD130D216B")]
    [DefaultMemberAttribute("Form")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IPopupWindowForm : PopupWindow {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-801)]
        new void Delete();
    }
}
