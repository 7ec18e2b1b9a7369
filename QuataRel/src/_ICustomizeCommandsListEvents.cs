/*
 * Declares a dispatch-only COM event interface whose single event, Click, has no arguments.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("EF77B851-0DC8-4E05-B1BD-E65108E9520C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICustomizeCommandsListEvents
    {
        /// <summary>
        /// Binding is by DispId 1, not by the standard click identifier.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
    }
}
