/*
 * A handler type that matches _ICommandWindowListEvents.ContextClick, with its context type and
 * EventBoolean.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandWindowListEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
}
