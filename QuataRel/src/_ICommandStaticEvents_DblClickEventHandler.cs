/*
 * A handler type that mirrors _ICommandStaticEvents.DblClick and takes only the
 * interface-marshalled EventBoolean.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandStaticEvents_DblClickEventHandler([MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
}
