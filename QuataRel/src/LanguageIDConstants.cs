/*
 * Maps named user-interface text identifiers to fixed integer codes that COM clients can read
 * through the enum's type-library identity. The values fall into separate numeric blocks rather
 * than one running sequence, and some blocks are split across the declaration. Every member
 * carries an explicit value, so moving or inserting a member does not renumber the others. A few
 * members are marked hidden so that type-library browsers leave them out, while code can still use
 * them.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid gives the enum a fixed COM identity that does not depend on its .NET name or
    /// namespace.
    /// </summary>
    [Guid("7D955E2A-485D-4A99-8441-B377CAE1BC07")]
    public enum LanguageIDConstants
    {
        /// <summary>
        /// System-menu block: 0x7d1 to 0x7db, which is 2001 to 2011 in decimal, eleven consecutive
        /// values with no gaps.
        /// </summary>
        dsxpLanguageID_SYSCMD_SYSMENURESTORE = 0x7d1,
        dsxpLanguageID_SYSCMD_SYSMENUMOVE = 0x7d2,
        dsxpLanguageID_SYSCMD_SYSMENUSIZE = 0x7d3,
        dsxpLanguageID_SYSCMD_SYSMENUMINIMIZE = 0x7d4,
        dsxpLanguageID_SYSCMD_SYSMENUMAXIMIZE = 0x7d5,
        dsxpLanguageID_SYSCMD_SYSMENUCLOSE = 0x7d6,
        dsxpLanguageID_SYSCMD_SYSMENUNEWTABGROUPHORZ = 0x7d7,
        dsxpLanguageID_SYSCMD_SYSMENUNEWTABGROUPVERT = 0x7d8,
        dsxpLanguageID_SYSCMD_SYSMENUMOVETONEXTTABGROUP = 0x7d9,
        dsxpLanguageID_SYSCMD_SYSMENUMOVETOPREVIOUSTABGROUP = 0x7da,
        dsxpLanguageID_SYSCMD_SYSMENUNEXT = 0x7db,
        /// <summary>
        /// The dock-menu block starts at 0x7e4 (2020), so 0x7dc to 0x7e3 are left unused between it
        /// and the system-menu block.
        /// </summary>
        dsxpLanguageID_SYSCMD_DOCKMENUHIDE = 0x7e4,
        dsxpLanguageID_SYSCMD_DOCKMENUFLOATING = 0x7e5,
        dsxpLanguageID_SYSCMD_DOCKMENUAUTOHIDE = 0x7e6,
        /// <summary>
        /// Toolbar-customize block, 0x835 to 0x838 (2101 to 2104).
        /// </summary>
        dsxpLanguageID_SYSCMD_CUSTOMIZEADDREMOVEBUTTONS = 0x835,
        dsxpLanguageID_SYSCMD_CUSTOMIZERESETTOOLBAR = 0x836,
        dsxpLanguageID_SYSCMD_CUSTOMIZETOOLBAR = 0x837,
        dsxpLanguageID_SYSCMD_CUSTOMIZEMORETOOLS = 0x838,
        /// <summary>
        /// The customize-dialog block starts at 0x1388 (5000). It runs through 0x139f here and
        /// resumes at 0x13a0 after the 0x898 block that is declared in between.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEDLG = 0x1388,
        dsxpLanguageID_CUSTOMIZEDLG_TABTOOLBARS = 0x1389,
        dsxpLanguageID_CUSTOMIZEDLG_TABCOMMANDS = 0x138a,
        dsxpLanguageID_CUSTOMIZEDLG_TABOPTIONS = 0x138b,
        dsxpLanguageID_CUSTOMIZEDLG_BTNCLOSE = 0x138c,
        dsxpLanguageID_CUSTOMIZEDLG_BTNKEYBOARD = 0x138d,
        dsxpLanguageID_CUSTOMIZEDLG_BTNNEW = 0x138e,
        dsxpLanguageID_CUSTOMIZEDLG_BTNRENAME = 0x138f,
        dsxpLanguageID_CUSTOMIZEDLG_BTNDELETE = 0x1390,
        dsxpLanguageID_CUSTOMIZEDLG_BTNRESET = 0x1391,
        dsxpLanguageID_CUSTOMIZEDLG_LBLTOOLBARS = 0x1392,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCOMMANDSHELP = 0x1393,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCOMMANDS = 0x1394,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCATEGORIES = 0x1395,
        dsxpLanguageID_CUSTOMIZEDLG_LBLSELCOMMAND = 0x1396,
        dsxpLanguageID_CUSTOMIZEDLG_BTNSELCOMMANDDESC = 0x1397,
        dsxpLanguageID_CUSTOMIZEDLG_BTNSELCOMMANDMODIFY = 0x1398,
        /// <summary>
        /// FHidden keeps this member out of type-library browsers, but the value is still defined
        /// and usable, and it still fills 0x1399 in the sequence.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_LBLPERSONALISED = 0x1399,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKMENUMRU = 0x139a,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKMENUDELAY = 0x139b,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_BTNMENURESET = 0x139c,
        dsxpLanguageID_CUSTOMIZEDLG_LBLOTHER = 0x139d,
        dsxpLanguageID_CUSTOMIZEDLG_CHKLARGEICONS = 0x139e,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKFONTS = 0x139f,
        /// <summary>
        /// The control-customize block, 0x898 to 0x8a4 (2200 to 2212), is declared in the middle of
        /// the dialog block. Declaration order has no effect on the values because every value is
        /// explicit.
        /// </summary>
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRESET = 0x898,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLDELETE = 0x899,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRENAME = 0x89a,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLCOPYIMAGE = 0x89b,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLPASTEIMAGE = 0x89c,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRESETIMAGE = 0x89d,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLEDITIMAGE = 0x89e,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLCHANGEIMAGE = 0x89f,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLEDEFAULT = 0x8a0,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTALWAYS = 0x8a1,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTMENUS = 0x8a2,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTIMAGE = 0x8a3,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLBEGINGROUP = 0x8a4,
        /// <summary>
        /// Continues the customize-dialog block from 0x139f, so the dialog range runs without gaps
        /// from 0x1388 to 0x13a2.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEDLG_CHKTOOLTIPS = 0x13a0,
        dsxpLanguageID_CUSTOMIZEDLG_CHKSHORTCUTS = 0x13a1,
        dsxpLanguageID_CUSTOMIZEDLG_LBLMENUANIM = 0x13a2,
        /// <summary>
        /// Bar-dialog block, 0x1770 to 0x177a (6000 to 6010).
        /// </summary>
        dsxpLanguageID_CUSTOMIZEBARDLG_NEW = 0x1770,
        dsxpLanguageID_CUSTOMIZEBARDLG_RENAME = 0x1771,
        dsxpLanguageID_CUSTOMIZEBARDLG_BTNOK = 0x1772,
        dsxpLanguageID_CUSTOMIZEBARDLG_BTNCANCEL = 0x1773,
        dsxpLanguageID_CUSTOMIZEBARDLG_LBLNAME = 0x1774,
        dsxpLanguageID_CUSTOMIZEBARDLG_NOEMPTYNAME = 0x1775,
        dsxpLanguageID_CUSTOMIZEBARDLG_NAMEEXISTS = 0x1776,
        dsxpLanguageID_CUSTOMIZEBARDLG_QUERYDELETE = 0x1777,
        dsxpLanguageID_CUSTOMIZEBARDLG_DELETECAPTION = 0x1778,
        dsxpLanguageID_CUSTOMIZEBARDLG_QUERYRESET = 0x1779,
        dsxpLanguageID_CUSTOMIZEBARDLG_RESETCAPTION = 0x177a,
        /// <summary>
        /// The keyboard-dialog block starts at 0x17d4 (6100). Its last member, 0x17e0, is declared
        /// further down, after the menu-animation block.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG = 0x17d4,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNCLOSE = 0x17d5,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNASSIGN = 0x17d6,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNREMOVE = 0x17d7,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNREMOVEALL = 0x17d8,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCATEGORIES = 0x17d9,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCOMMANDS = 0x17da,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLHOTKEY = 0x17db,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCURRENTKEYS = 0x17dc,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLSPECCMD = 0x17dd,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLSPECKEYS = 0x17de,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLDESC = 0x17df,
        /// <summary>
        /// Menu-animation block, 0xbb8 to 0xbbd (3000 to 3005).
        /// </summary>
        dsxpLanguageID_MENUANIM_NONE = 0xbb8,
        dsxpLanguageID_MENUANIM_RANDOM = 0xbb9,
        dsxpLanguageID_MENUANIM_UNFOLD = 0xbba,
        dsxpLanguageID_MENUANIM_SLIDE = 0xbbb,
        dsxpLanguageID_MENUANIM_FADE = 0xbbc,
        dsxpLanguageID_MENUANIM_SYSTEM = 0xbbd,
        /// <summary>
        /// 0x1806 (6150) stands alone between the keyboard-dialog and image-dialog blocks.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEMSG_BLANKCMDCAPTION = 0x1806,
        /// <summary>
        /// Completes the keyboard-dialog range at 0x17e0, directly after 0x17df.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLKEYBIND = 0x17e0,
        /// <summary>
        /// Image-dialog block, 0x1838 to 0x1840 (6200 to 6208).
        /// </summary>
        dsxpLanguageID_CUSTOMIZEIMAGEDLG = 0x1838,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPICTURE = 0x1839,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPALETTE = 0x183a,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_LBLPALETTETRANS = 0x183b,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAMOVE = 0x183c,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPREVIEW = 0x183d,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNOK = 0x183e,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNCANCEL = 0x183f,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNCLEAR = 0x1840,
    }
}
