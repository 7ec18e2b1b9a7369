/*
 * Declares a dual COM interface for a popup window, callable through IDispatch or its vtable, with
 * a single Delete method at DispId -801.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;

    [Guid("4453CEA7-6482-42ED-9974-93DCD41D5332")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface PopupWindow
    {
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
