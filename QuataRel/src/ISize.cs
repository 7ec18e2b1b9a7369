/*
 * Declares a COM interface that sets width and height together through Size and exposes Width as a
 * float property.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    [Guid("471B4210-CF5F-4B9E-AAB9-44B06A345CC7")]
    [DefaultMemberAttribute("_Default")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface ISize {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void Size([In] float Width, [In] float Height);
        /// <summary>
        /// Width has no DispId attribute, and as the last member its accessors come after Size in
        /// the vtable.
        /// </summary>
        float Width { get; set; }
    }
}
