/*
 * Lists popup-window types; Form, value 0, is the only member.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C1C96828-1B50-4E0E-8912-43B01BE5F0CC")]
    public enum PopupWindowTypeConstants
    {
        dsxpPopupWindowTypeForm,
    }
}
