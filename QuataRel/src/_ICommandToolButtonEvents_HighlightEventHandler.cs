/*
 * A handler type that takes the CommandHighlightStateConstants value passed to
 * _ICommandToolButtonEvents.Highlight.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ICommandToolButtonEvents_HighlightEventHandler([In] CommandHighlightStateConstants HighlightState);
}
