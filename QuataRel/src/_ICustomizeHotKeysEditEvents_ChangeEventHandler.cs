/*
 * A parameterless handler type for _ICustomizeHotKeysEditEvents.Change, hidden from COM.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICustomizeHotKeysEditEvents_ChangeEventHandler();
}
