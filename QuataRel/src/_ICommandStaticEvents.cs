/*
 * Declares a dispatch-only COM event interface that a COM source calls late-bound through
 * IDispatch. Its three events are chosen by DispId, and sibling delegate types copy their
 * parameter lists.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, Guid("4DBB0C14-956D-4988-A5FF-7043FF69CEEF"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandStaticEvents
    {
        /// <summary>
        /// DispId -600 is the standard COM click identifier. Calls are resolved by these numbers
        /// rather than by names, so changing one breaks the binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-600)]
        void Click();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ContextClick([In] ContextTypeConstants ContextType, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick([MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
    }
}
