/*
 * A handler type that receives the highlight state passed to _ICommandWindowListEvents.Highlight.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandWindowListEvents_HighlightEventHandler([In] CommandHighlightStateConstants HighlightState);
}
