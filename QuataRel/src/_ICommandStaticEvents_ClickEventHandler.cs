/*
 * A parameterless handler type for _ICommandStaticEvents.Click, hidden from COM by
 * ComVisible(false).
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandStaticEvents_ClickEventHandler();
}
