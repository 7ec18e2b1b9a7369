using System;
using QuataRel;

namespace DAvE3GUI
{
    public partial class HelpWin
    {
        /// <summary>
        /// The help window's own toolbar: Back, Forward and Refresh, with the pictures of the
        /// hidden picture boxes. dsbar_CommandClick handles them by name.
        /// </summary>
        private void InitToolBar()
        {
            CommandBarToolBar helpBar = dsbar.CommandBars.AddToolBar("HelpToolBar", true, null);
            dsbar.Commands.AddToolButton("Back", "Back", picImage1.Image, null, null);
            dsbar.Commands.AddToolButton("Forward", "Forward", picImage2.Image, null, null);
            dsbar.Commands.AddToolButton("Refresh", "Refresh", picImage3.Image, null, null);
            helpBar.Controls.Add("Back", -1);
            helpBar.Controls.Add("Forward", -1);
            helpBar.Controls.Add("Refresh", -1);
        }
    }
}
