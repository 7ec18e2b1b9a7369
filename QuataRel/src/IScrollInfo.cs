/*
 * Declares a COM interface that sets a scroll range, page, step sizes and position in a single
 * call.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    [Guid("9ABB84E8-51BC-4A87-8ABA-2B203F781810")]
    [DefaultMemberAttribute("_Default")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IScrollInfo {
        
        /// <summary>
        /// All six arguments are optional VARIANTs, so a caller can supply any subset. An omitted
        /// argument is passed as a missing VARIANT rather than as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void SetScrollInfo([In, Optional, MarshalAs(UnmanagedType.Struct)] object Min, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Max, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Page, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SmallChange, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LargeChange, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position);
    }
}
