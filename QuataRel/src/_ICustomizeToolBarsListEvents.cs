/*
 * Declares a dispatch-only COM event interface whose only event is a parameterless Click.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5FF8CBE7-0FE4-4DC7-99D7-C9E60FF9C223"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICustomizeToolBarsListEvents
    {
        /// <summary>
        /// Click is dispatched by id 1, not by the standard click id -600.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
    }
}
