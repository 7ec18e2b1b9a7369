/*
 * A handler type carrying the same context-type and EventBoolean parameters as
 * _ICommandToolButtonEvents.ContextClick.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandToolButtonEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [MarshalAs(UnmanagedType.Interface), In] EventBoolean CancelDefault);
}
