/*
 * A handler type that mirrors _ICommandToolButtonEvents.DblClick and its interface-marshalled
 * EventBoolean argument.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandToolButtonEvents_DblClickEventHandler([MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
}
