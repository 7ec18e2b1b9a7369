/*
 * A parameterless handler type for _ICommandWindowListEvents.Click, hidden from COM.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandWindowListEvents_ClickEventHandler();
}
