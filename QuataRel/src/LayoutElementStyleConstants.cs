/*
 * Selects which style settings a Layout save or load call includes, through its Styles argument.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("CAC81CAE-80DB-4F06-890A-53B2DD2622B3")]
    public enum LayoutElementStyleConstants
    {
        /// <summary>
        /// None is -1, with all bits set. Client at 0x400 is the only bit this enum has beyond the
        /// values it shares with LayoutElementBehaviourConstants.
        /// </summary>
        dsxpLayoutElementStyleNone = -1,
        dsxpLayoutElementStyleDefault = 0,
        dsxpLayoutElementStyleCommandDefaults = 1,
        dsxpLayoutElementStyleCommandItems = 2,
        dsxpLayoutElementStyleCommandBarDefaults = 4,
        dsxpLayoutElementStyleCommandBarItems = 8,
        dsxpLayoutElementStyleDockWindowDefaults = 0x10,
        dsxpLayoutElementStyleDockWindowItems = 0x20,
        dsxpLayoutElementStyleDocumentWindowDefaults = 0x40,
        dsxpLayoutElementStyleDocumentWindowItems = 0x80,
        dsxpLayoutElementStylePopupWindowDefaults = 0x100,
        dsxpLayoutElementStylePopupWindowItems = 0x200,
        dsxpLayoutElementStyleClient = 0x400,
    }
}
