/*
 * Drives the main MDI window through its real menus and toolbar commands. It checks enabled
 * states, help navigation, the About box, the configuration browser and the save-on-exit prompt.
 * NewMainWindow writes the registry values the window reads before constructing it. Answer closes
 * modal windows from a timer, because a modal dialog opened by PerformClick blocks the click until
 * it closes. OpenWorkspace uses the workspace test class to build, save and reopen a workspace,
 * and the tests that change the shared WorkspaceMgr.Instance reset or dispose it in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAvE3FxCore;
using DAvE3GUI;
using iDAvE;
using Microsoft.Win32;
using QuataRel;
using Tests.Workspace;
using Xunit;

namespace Tests.Gui
{
    /// <summary>
    /// The main window as Main() builds it, on the built KBS root.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Ends with a separator because the root and icon paths written below are built by
        /// concatenation.
        /// </summary>
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs")) + Path.DirectorySeparatorChar;

        internal static MainMDI NewMainWindow()
        {
            // Writes under HKEY_LOCAL_MACHINE, so the run needs rights to create this key. The two
            // values point the window at the built kbs root and at an image file under it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelrebex Technologies\DAvE Drive"))
            {
                key.SetValue("ROOTNDISPATH", KbsRoot);
                key.SetValue("UNKNOWNICONPATH", KbsRoot + "Images" + Path.DirectorySeparatorChar + "blank.png");
            }
            MainMDI mdi = new MainMDI();
            // Show followed by DoEvents lets the form's load-time handlers run before a test
            // inspects it.
            mdi.Show();
            Application.DoEvents();
            return mdi;
        }

        /// <summary>
        /// Reads the enabled flag from the docking control's command table by command name, not
        /// from the menu item itself.
        /// </summary>
        static bool Enabled(MainMDI mdi, string command)
        {
            return mdi.dsDockWndCtrl.Commands.GetToolButton(command).Enabled;
        }

        /// <summary>
        /// A menu item of a menu bar's menus, or a button of a toolbar, by its text.
        /// </summary>
        static ToolStripItem FindItem(Control parent, string text)
        {
            // Searches depth first. Each child that is a tool strip is checked at its top-level
            // items and one level of drop-down items, and every child is then searched
            // recursively. Deeper submenus are not searched. Text must match exactly, mnemonic
            // ampersand included, and null means no match.
            foreach (Control control in parent.Controls)
            {
                ToolStrip bar = control as ToolStrip;
                if (bar != null)
                {
                    foreach (ToolStripItem top in bar.Items)
                    {
                        if (top.Text == text)
                        {
                            return top;
                        }
                        if (top is ToolStripMenuItem)
                        {
                            foreach (ToolStripItem item in ((ToolStripMenuItem)top).DropDownItems)
                            {
                                if (item.Text == text)
                                {
                                    return item;
                                }
                            }
                        }
                    }
                }
                ToolStripItem found = FindItem(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Hands each modal window that comes up (a message box, the About box, the Config
        /// Browser) to answer, which reads it and closes it, as the user would. Of nested ones,
        /// the last opened comes first.
        /// </summary>
        internal static Timer Answer(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal
            // dialog's message loop. That is what lets the answer run while the PerformClick that
            // opened the dialog has not yet returned.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Picks the last open form that is modal, visible and has no result yet. A form
                // whose DialogResult was already set is skipped, so it is not answered again while
                // it closes. Any window left unanswered is handed over again every 200 ms.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                if (top != null)
                {
                    answer(top);
                }
            };
            timer.Start();
            // The caller must dispose the timer, or it keeps answering modal windows opened by
            // later tests.
            return timer;
        }

        /// <summary>
        /// A workspace with one project on the workbook node, Freq set to 30, saved with the
        /// project active and opened again as Recent Workspaces opens it. Returns the project.
        /// </summary>
        internal static Project OpenWorkspace(MainMDI mdi, WorkspaceTests workspace)
        {
            // The order matters here. The project is made active before saving so the saved
            // workspace records it. The workspace is then closed, so that reopening goes through
            // the menu handler as a user's click would.
            WorkspaceMgr ws = WorkspaceMgr.Instance;
            Project top = workspace.NewProject("Motor");
            ws.CurActiveProject = top;
            // Index 0 of projects is the handler project whose Freq the configuration browser test
            // later reads as 30.
            Assert.Equal(Validation.ValidationCode.OK, top.projects[0].prj.PutVar("Freq", "30").code);
            ws.SaveWorkspace();
            // The file path is built from the current folder and name while the workspace is still
            // open.
            string file = ws.CurSlnPath + ws.CurSlnName + ".davws";
            ws.CloseWorkspace(false);
            mdi.menuOpenWorkspace_Click(file);
            return ws.CurActiveProject;
        }

        [Fact]
        public void MenuStateFollowsWorkspaceAndProjects()
        {
            MainMDI mdi = NewMainWindow();
            try
            {
                // With no workspace name set, saving the workspace, opening projects and
                // generating are all disabled.
                mdi.setMenuBarState();
                Assert.False(Enabled(mdi, "SaveWorkspace"));
                Assert.False(Enabled(mdi, "OpenProject"));
                Assert.False(Enabled(mdi, "ToolBarGenerate"));

                // A name alone counts as an open workspace: workspace commands enable, but project
                // saving and generation stay off until a project tree exists.
                WorkspaceMgr.Instance.CurSlnName = "ws";
                mdi.setMenuBarState();
                Assert.True(Enabled(mdi, "SaveWorkspace"));
                Assert.True(Enabled(mdi, "OpenProject"));
                Assert.False(Enabled(mdi, "SaveProject"));
                Assert.False(Enabled(mdi, "ToolBarGenerate"));

                // One project tree enables project saving and single generation, while Generate
                // All stays disabled in this state.
                WorkspaceMgr.Instance.prjTrees.Add("prj", new iDAvE.Project());
                mdi.setMenuBarState();
                Assert.True(Enabled(mdi, "SaveProject"));
                Assert.True(Enabled(mdi, "ToolsGenerate"));
                Assert.False(Enabled(mdi, "ToolsGenerateAll"));
            }
            finally
            {
                // Resets the shared singleton so later tests in the same process start without a
                // workspace or project trees.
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
                ToolStripItem errorLog = FindItem(mdi, "&Error Log");
                Assert.NotNull(errorLog);
                // Dock window 2 starts visible; the Error Log click both unchecks its command
                // button and hides that window.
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

        [Fact]
        public void HelpMenuShowsEachPageInOneWindowWithBackAndForward()
        {
            MainMDI mdi = NewMainWindow();
            try
            {
                // Three help pages opened in turn share one help child window with a history.
                // After the third page, Forward is disabled.
                FindItem(mdi, "&User Manual").PerformClick();
                FindItem(mdi, "&Block Commutation").PerformClick();
                FindItem(mdi, "&Field Oriented Control").PerformClick();
                Form help = mdi.MdiChildren.Single(f => f is HelpWin);
                Assert.Equal("Help : Field Oriented Control", help.Text);
                ToolStripItem back = FindItem(help, "Back");
                ToolStripItem forward = FindItem(help, "Forward");
                Assert.False(forward.Enabled);

                // Two Back clicks reach the first page and disable Back; one Forward then enables
                // both, since pages lie on each side.
                back.PerformClick();
                Assert.Equal("Help : Block Commutation", help.Text);
                back.PerformClick();
                Assert.Equal("Help : DAvE Drive User Manual", help.Text);
                Assert.False(back.Enabled);
                forward.PerformClick();
                Assert.Equal("Help : Block Commutation", help.Text);
                Assert.True(back.Enabled);
                Assert.True(forward.Enabled);
            }
            finally
            {
                mdi.Dispose();
            }
        }

        [Fact]
        public void AboutBoxShowsTheProductAndItsVersion()
        {
            MainMDI mdi = NewMainWindow();
            string title = null;
            string[] lines = null;
            // The answer copies the About box's title and list lines and closes it, so they are
            // filled by the time PerformClick returns.
            Timer answers = Answer(f =>
            {
                title = f.Text;
                lines = ((AboutDORBEDEX)f).lstAbout.Items.Cast<string>().ToArray();
                f.Close();
            });
            try
            {
                FindItem(mdi, "&About...").PerformClick();
                // DAvE3GUI's AssemblyInfo: the version without its last part.
                Assert.Equal("About DAvE Drive", title);
                Assert.Equal(new[] { "DAvE Drive", "Version 3.0.0", "Pelrebex Technologies" }, lines);
            }
            finally
            {
                answers.Dispose();
                mdi.Dispose();
            }
        }

        [Fact]
        public void ConfigBrowserListsTheActiveProjectWithItsModulesAndVariables()
        {
            MainMDI mdi = NewMainWindow();
            WorkspaceTests workspace = new WorkspaceTests();
            TreeView tree = null;
            ListView vars = null;
            // Before closing, the answer selects the first module node under the first handler
            // node, which fills the variable list. The asserts read both controls after the dialog
            // has gone.
            Timer answers = Answer(f =>
            {
                tree = f.Controls.OfType<TreeView>().Single();
                vars = f.Controls.OfType<ListView>().Single();
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                f.Close();
            });
            try
            {
                OpenWorkspace(mdi, workspace);
                FindItem(mdi, "&Config Browser").PerformClick();
                Assert.Equal("Motor", tree.Nodes[0].Text);
                Assert.Equal("SPGSample", tree.Nodes[0].Nodes[0].Text);
                Assert.Equal(new[] { "Clock", "Port" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                ListViewItem freq = vars.Items[0];
                // Freq shows the value 30 written by OpenWorkspace in the second column and 20 in
                // the third.
                Assert.Equal(new[] { "Freq", "30", "20" }, new[] { freq.Text, freq.SubItems[1].Text, freq.SubItems[2].Text });
            }
            finally
            {
                answers.Dispose();
                workspace.Dispose();
                mdi.Dispose();
            }
        }

        [Fact]
        public void ExitAsksToSaveTheChangedWorkspaceThenSavesItAndCloses()
        {
            MainMDI mdi = NewMainWindow();
            WorkspaceTests workspace = new WorkspaceTests();
            string asked = null;
            // Every modal window is answered Yes. Only the title of the last one seen survives for
            // the check below.
            Timer answers = Answer(f =>
            {
                asked = f.Text;
                f.DialogResult = DialogResult.Yes;
            });
            try
            {
                Project top = OpenWorkspace(mdi, workspace);
                // A change made in the Clock dialog.
                ProjectCon con = (ProjectCon)WorkspaceMgr.Instance.prjControllers[top.projects[0].GetHashCode()];
                // The controller is looked up by the handler project's hash code, the key the
                // workspace manager uses. The event leaves an unsaved change of Freq to 35.
                Assert.True(con.HandleEvent("Clock", "txtFreq", "SetVar Freq", "ControlChanged", "35"));

                // File > Exit asks whether to exit; Yes runs CloseDORBEDEX.
                typeof(MainMDI).GetMethod("CloseDORBEDEX", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, null);
                // The last prompt was the workspace close prompt. Answering Yes saved the
                // workspace, cleared its name and disposed the window.
                Assert.Equal("Close Workspace", asked);
                Assert.Equal("", WorkspaceMgr.Instance.CurSlnName);
                Assert.True(mdi.IsDisposed);

                Project parent = null;
                // A new controller reads the saved project file straight from disk, outside the
                // workspace manager. Freq comes back as the double 35.0, though the event sent it
                // as the string "35".
                Project reopened = new ProjectCon().OpenProject("Motor", top.ProjectDir + "Motor.davprj", ref parent);
                Assert.Equal(35.0, reopened.projects[0].prj.GetVar("Freq"));
                // Both the handler project and the file stream opened above are closed here, since
                // nothing else closes them.
                reopened.projects[0].prj.Close(false);
                reopened.ProjectFileStream.Close();
            }
            finally
            {
                answers.Dispose();
                // Takes the quit messages the close posts, which would end the next modal window.
                Application.DoEvents();
                workspace.Dispose();
                mdi.Dispose();
            }
        }
    }
}
