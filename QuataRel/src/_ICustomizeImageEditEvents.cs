/*
 * Declares a dispatch-only COM event interface that has just one event, Change, with no
 * parameters.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5175C67A-44E6-470C-8E36-E315F6B6A3D0"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICustomizeImageEditEvents
    {
        /// <summary>
        /// The event is dispatched by id 1, and renaming the method does not affect binding.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Change();
    }
}
