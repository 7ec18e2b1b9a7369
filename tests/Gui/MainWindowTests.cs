using System;
using System.IO;
using System.Windows.Forms;
using DAvE3FxCore;
using DAvE3GUI;
using Microsoft.Win32;
using QuataRel;
using Xunit;

namespace Tests.Gui
{
    /// <summary>
    /// The main window as Main() builds it, on the built KBS root.
    /// </summary>
    public class MainWindowTests
    {
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs")) + Path.DirectorySeparatorChar;

        static MainMDI NewMainWindow()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelrebex Technologies\DAvE Drive"))
            {
                key.SetValue("ROOTNDISPATH", KbsRoot);
            }
            MainMDI mdi = new MainMDI();
            mdi.Show();
            Application.DoEvents();
            return mdi;
        }

        static bool Enabled(MainMDI mdi, string command)
        {
            return mdi.dsDockWndCtrl.Commands.GetToolButton(command).Enabled;
        }

        static ToolStripMenuItem FindMenuItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                MenuStrip menu = control as MenuStrip;
                if (menu != null)
                {
                    foreach (ToolStripMenuItem top in menu.Items)
                    {
                        foreach (ToolStripItem item in top.DropDownItems)
                        {
                            if (item.Text == text)
                            {
                                return (ToolStripMenuItem)item;
                            }
                        }
                    }
                }
                ToolStripMenuItem found = FindMenuItem(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void MenuStateFollowsWorkspaceAndProjects()
        {
            MainMDI mdi = NewMainWindow();
            try
            {
                mdi.setMenuBarState();
                Assert.False(Enabled(mdi, "SaveWorkspace"));
                Assert.False(Enabled(mdi, "OpenProject"));
                Assert.False(Enabled(mdi, "ToolBarGenerate"));

                WorkspaceMgr.Instance.CurSlnName = "ws";
                mdi.setMenuBarState();
                Assert.True(Enabled(mdi, "SaveWorkspace"));
                Assert.True(Enabled(mdi, "OpenProject"));
                Assert.False(Enabled(mdi, "SaveProject"));
                Assert.False(Enabled(mdi, "ToolBarGenerate"));

                WorkspaceMgr.Instance.prjTrees.Add("prj", new iDAvE.Project());
                mdi.setMenuBarState();
                Assert.True(Enabled(mdi, "SaveProject"));
                Assert.True(Enabled(mdi, "ToolsGenerate"));
                Assert.False(Enabled(mdi, "ToolsGenerateAll"));
            }
            finally
            {
                WorkspaceMgr.Instance.prjTrees.Clear();
                WorkspaceMgr.Instance.CurSlnName = "";
                mdi.Dispose();
            }
        }

        [Fact]
        public void MenuClickReachesItsHandler()
        {
            MainMDI mdi = NewMainWindow();
            try
            {
                ToolStripMenuItem errorLog = FindMenuItem(mdi, "&Error Log");
                Assert.NotNull(errorLog);
                Assert.True(mdi.dsDockWndCtrl.DockWindows.GetForm(2).Visible);

                errorLog.PerformClick();

                Assert.Equal(CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked,
                    mdi.dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State);
                Assert.False(mdi.dsDockWndCtrl.DockWindows.GetForm(2).Visible);
            }
            finally
            {
                mdi.Dispose();
            }
        }
    }
}
