/*
 * Declares a dispatch-only COM event interface with a single parameterless Change event.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("27B80D87-4AA2-4B26-8FD9-B3DD6A41EEE2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _ICustomizeHotKeysEditEvents
    {
        /// <summary>
        /// The COM source raises Change through IDispatch with DispId 1, so that number must stay
        /// fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Change();
    }
}
