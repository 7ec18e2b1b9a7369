/*
 * Declares the dispatch-only COM event interface for window-list commands. It has the tool-button
 * events except HotKeyPress, so its ids run -600, 1, 2 and 3.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A33AB568-0C0D-41F3-8473-E52CBDC83870"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICommandWindowListEvents
    {
        /// <summary>
        /// Dispatch calls resolve by id, so each id must equal the one the COM source sends. -600
        /// is the standard click identifier.
        /// </summary>
        [DispId(-600), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] CommandHighlightStateConstants HighlightState);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// DblClick is id 3 here but id 4 in _ICommandToolButtonEvents, because ids apply per
        /// interface.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick([MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
    }
}
