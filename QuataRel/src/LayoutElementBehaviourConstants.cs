/*
 * Selects which behaviour settings a Layout save or load call includes, through its Behaviours
 * argument.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("32E4D30B-28D3-48DB-B0A0-03B4DB5296C7")]
    public enum LayoutElementBehaviourConstants
    {
        /// <summary>
        /// -1 has every bit set in two's complement, so it overlaps each flag below. Default is 0,
        /// the value Layout methods use when none is passed.
        /// </summary>
        dsxpLayoutElementBehaviourNone = -1,
        dsxpLayoutElementBehaviourDefault = 0,
        dsxpLayoutElementBehaviourCommandDefaults = 1,
        dsxpLayoutElementBehaviourCommandItems = 2,
        dsxpLayoutElementBehaviourCommandBarDefaults = 4,
        dsxpLayoutElementBehaviourCommandBarItems = 8,
        dsxpLayoutElementBehaviourDockWindowDefaults = 0x10,
        dsxpLayoutElementBehaviourDockWindowItems = 0x20,
        dsxpLayoutElementBehaviourDocumentWindowDefaults = 0x40,
        dsxpLayoutElementBehaviourDocumentWindowItems = 0x80,
        dsxpLayoutElementBehaviourPopupWindowDefaults = 0x100,
        dsxpLayoutElementBehaviourPopupWindowItems = 0x200,
    }
}
