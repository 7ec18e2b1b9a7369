/*
 * Selects which parts of a layout a Layout save or load call includes, through its Elements
 * argument.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4B0E2B80-7126-47F2-826F-FB0C6FD3AA1C")]
    public enum LayoutElementConstants
    {
        /// <summary>
        /// Default is 0, and every other member is one distinct bit from 0x1 to 0x800, so members
        /// combine with | without collision.
        /// </summary>
        dsxpLayoutElementDefault = 0,
        dsxpLayoutElementDockStudio = 1,
        dsxpLayoutElementClient = 2,
        dsxpLayoutElementParent = 4,
        dsxpLayoutElementCategories = 8,
        dsxpLayoutElementCommands = 0x10,
        dsxpLayoutElementCommandImages = 0x20,
        dsxpLayoutElementCommandBars = 0x40,
        dsxpLayoutElementDockWindows = 0x80,
        dsxpLayoutElementDockWindowImages = 0x100,
        dsxpLayoutElementPopupWindows = 0x200,
        dsxpLayoutElementDocumentWindows = 0x400,
        dsxpLayoutElementDocumentWindowImages = 0x800,
    }
}
