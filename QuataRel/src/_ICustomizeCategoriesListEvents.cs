/*
 * Declares a dispatch-only COM event interface with one parameterless Click, which is reached
 * through IDispatch.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9267D8ED-17B1-4ECD-84C6-53AA404621C3"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICustomizeCategoriesListEvents
    {
        /// <summary>
        /// Here Click uses id 1 rather than the standard click id -600.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Click();
    }
}
