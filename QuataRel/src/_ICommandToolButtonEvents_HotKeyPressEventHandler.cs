/*
 * A handler type matching _ICommandToolButtonEvents.HotKeyPress, taking a HotKey and an
 * EventBoolean that are both marshalled as COM interfaces.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandToolButtonEvents_HotKeyPressEventHandler([MarshalAs(UnmanagedType.Interface), In] HotKey HotKey, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
}
