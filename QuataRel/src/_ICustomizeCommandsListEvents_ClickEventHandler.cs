/*
 * A parameterless handler type for _ICustomizeCommandsListEvents.Click, kept out of COM export.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICustomizeCommandsListEvents_ClickEventHandler();
}
