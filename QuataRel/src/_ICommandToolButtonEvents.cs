/*
 * Declares the dispatch-only COM event interface for tool-button commands, with five events bound
 * by DispId through IDispatch. Each event has a matching delegate type in the files that follow.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("58C2C451-6CB0-4186-B36F-505BC5B68B01"), ComImport]
    public interface _ICommandToolButtonEvents
    {
        /// <summary>
        /// Click uses the standard click identifier -600, and the remaining events take the ids 1
        /// to 4 in declaration order. The numbers, not the names, pick the method called.
        /// </summary>
        [DispId(-600), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] CommandHighlightStateConstants HighlightState);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ContextClick([In] ContextTypeConstants ContextType, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
        /// <summary>
        /// HotKeyPress is the only event in this interface that receives a HotKey. The HotKey is
        /// passed as a COM interface pointer, like CancelDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void HotKeyPress([MarshalAs(UnmanagedType.Interface), In] HotKey HotKey, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
    }
}
