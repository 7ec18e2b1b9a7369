/*
 * A parameterless handler type for _ICommandToolButtonEvents.Click that is kept out of COM export.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandToolButtonEvents_ClickEventHandler();
}
