/*
 * Results a popup-window hit test can report: None 0, Client 1 and Border 2, numbered implicitly
 * in declaration order.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4D09EAFF-9D96-488F-96B8-6DA292BABED9")]
    public enum PopupWindowHitTestConstants
    {
        dsxpPopupWindowHitTestNone,
        dsxpPopupWindowHitTestClient,
        dsxpPopupWindowHitTestBorder,
    }
}
