/*
 * Routes menu and toolbar commands from the docking control to the form's menu handlers, and
 * closes either the open workspace or the whole application. Both command handlers do nothing
 * while initSyncInProgress is set; otherwise they switch on the command's Name, and most cases
 * call a menu handler and then setMenuBarState so the menu follows the new workspace state.
 * CloseWorkspace and CloseDORBEDEX follow one sequence: refresh and OR together each project's
 * modified flag, ask whether to save, close every project controller's dialogs, and remove the
 * tree. They then either discard or keep a never-saved new workspace, or save and close it through
 * WorkspaceMgr. DispDAvEPrjTreeNode shows the page for a selected project or module node, and
 * GetProject searches nested projects by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using iDAvE;
using DAvE3FxCore;

namespace DAvE3GUI
{
    public partial class MainMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles main-menu commands. A name without a dot is matched exactly against the cases
        /// below. A dotted name whose first part is ADDINS opens an add-in, and any other dotted
        /// name is ignored. For example, "ADDINS.Foo" splits into two parts, and because the first
        /// part is ADDINS it goes to OpenAddin. Any exception that escapes a case reaches the outer
        /// catch and is dropped.
        /// </summary>
        private void dsDockWndCtrl_CommandClick(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
        {
            // Commands raised while initSyncInProgress is set run no handler at all, including the
            // add-in branch.
            if (initSyncInProgress)
            {
                return;
            }
            try
            {
                // Split returns a single element when the name has no dot, and that is what
                // selects the plain-command switch.
                string[] cmdParts = e.command.Name.Split(new char[] { '.' });
                if (cmdParts.Length == 1)
                {
                    switch (e.command.Name)
                    {
                        case "NewWorkspace":
                            // In each case like this, an exception from the handler is dropped by
                            // the local catch, and setMenuBarState is skipped because it comes
                            // after the failing call.
                            try
                            {
                                menuNewWorkspace_Click();
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "NewProject":
                            try
                            {
                                menuNewProject_Click();
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "OpenWorkspace":
                            try
                            {
                                // Passing null means no MRU path is given; the MRU cases at the
                                // end of this switch pass a path instead.
                                menuOpenWorkspace_Click(null);
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "OpenProject":
                            try
                            {
                                menuOpenProject_Click();
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        // The save commands do not call setMenuBarState afterwards, unlike the
                        // new, open and close commands.
                        case "SaveWorkspace":
                            try
                            {
                                menuSaveWorkspace_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "SaveProject":
                            try
                            {
                                menuSaveProject_Click();
                            }
                            catch
                            {
                            }
                            break;
                        // SaveWorkspaceAs and SaveProjectAs have no local try, so their exceptions
                        // go to the outer catch instead.
                        case "SaveWorkspaceAs":
                            menuSaveWorkspaceAs_Click();
                            setMenuBarState();
                            break;
                        case "SaveProjectAs":
                            // Saves the project whose name WorkspaceMgr holds as ActivePrjName.
                            menuSaveProjectAs_Click(WorkspaceMgr.Instance.ActivePrjName);
                            setMenuBarState();
                            break;
                        case "ViewConfigBrowser":
                            menuViewConfigBrowser_Click(true);
                            break;
                        case "ToolsInstallKBS":
                            menuToolsInstallKBS_Click();
                            break;
                        case "ToolsPackKBS":
                            menuToolsPackKBS_Click();
                            break;
                        case "CloseWorkspace":
                            try
                            {
                                menuCloseWorkspace_Click();
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "CloseProject":
                            try
                            {
                                menuCloseProject_Click();
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "DeleteProject":
                            try
                            {
                                // Looks up the active project by name in prjTrees and hands it to
                                // CloseProject with true as the second argument; any exception is
                                // dropped by the local catch.
                                string prjName = WorkspaceMgr.Instance.ActivePrjName;
                                CloseProject((iDAvE.Project)WorkspaceMgr.Instance.prjTrees[prjName], true);
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "Exit":
                            try
                            {
                                // Exit reuses the form's Closing handler with null arguments. Yes
                                // shuts the application down, and No returns without any change
                                // because there are no event arguments to cancel.
                                MainMDI_Closing(null, null);
                                setMenuBarState();
                            }
                            catch
                            {
                            }
                            break;
                        case "ToolsGenerate":
                            try
                            {
                                menuToolsGenerate_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "ToolsGenerateAll":
                            try
                            {
                                menuToolsGenerateAll_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "ToolsBuildAll":
                            // Build has no local try, so its exceptions reach the outer catch.
                            Build(true);
                            break;
                        case "ToolsIDE":
                            try
                            {
                                menuToolsIDE_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "ViewProjectExplorer":
                            try
                            {
                                // Toggles the project explorer. A checked button hides it. An
                                // unchecked button shows it only while FullScreen is unchecked, so
                                // the explorer stays hidden in full screen.
                                if (dsDockWndCtrl.Commands.GetToolButton("ViewProjectExplorer").State == QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked)
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ViewProjectExplorer").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    prjTreeViewerWnd.Visible = false;
                                    QuataRel.Size dockedSize = dlgDispWnd.DockedSize;
                                    dockedSize.Width = (float)Microsoft.VisualBasic.Compatibility.VB6.Support.PixelsToTwipsX((double)this.Size.Width);
                                }
                                else if (dsDockWndCtrl.Commands.GetToolButton("FullScreen").State == QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked)
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ViewProjectExplorer").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    prjTreeViewerWnd.Visible = true;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "ViewErrorLog":
                            try
                            {
                                // Keeps the ViewErrorLog button's checked state equal to the log
                                // window's visibility, flipping both together.
                                if (dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State == QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked)
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    logViewWnd.Visible = false;
                                }
                                else
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    logViewWnd.Visible = true;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "ViewCloseDialogs":
                            try
                            {
                                menuViewCloseDialogs_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "ViewProjectSettings":
                            break;
                        case "ViewClearErrorLog":
                            try
                            {
                                menuViewClearErrorLog_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "ToolBar":
                            try
                            {
                                // Toggles the standard toolbar together with the ToolBar button
                                // state. Unlike most cases, a failure here is shown to the user in
                                // a message box.
                                if (dsDockWndCtrl.Commands.GetToolButton("ToolBar").State == QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked)
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    dsDockWndCtrl.CommandBars.GetToolBar("StandardToolBar").Visible = false;
                                }
                                else
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    dsDockWndCtrl.CommandBars.GetToolBar("StandardToolBar").Visible = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error :" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "FullScreen":
                            try
                            {
                                // FullScreen toggles a set of windows together. Leaving it
                                // restores the top docking of the menu and standard toolbar,
                                // re-enables and checks ToolBar and ViewErrorLog, docks the
                                // explorer and shows the log. Entering it does the reverse, hiding
                                // the toolbar and log, disabling their buttons and setting the
                                // explorer to auto-hide.
                                if (dsDockWndCtrl.Commands.GetToolButton("FullScreen").State == QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked)
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("FullScreen").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    // Takes the Escape binding without modifiers off the
                                    // FullScreen command by calling Delete on the object that
                                    // HotKeys.Add returns for it. This pairs with the Add made
                                    // when entering full screen.
                                    dsDockWndCtrl.Commands.GetToolButton("FullScreen").HotKeys.Add(QuataRel.HotKeyModifierConstants.dsHotKeyModifierNone, QuataRel.HotKeyCodeConstants.dsHotKeyCodeEscape).Delete();
                                    // The menu bar is docked at the top in both branches.
                                    dsDockWndCtrl.CommandBars.GetMenuBar("Main Menu").Dock(QuataRel.CommandBarPositionConstants.dsCommandBarPositionTop, null, null);
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").Enabled = true;
                                    dsDockWndCtrl.CommandBars.GetToolBar("StandardToolBar").Visible = true;
                                    dsDockWndCtrl.CommandBars.GetToolBar("StandardToolBar").Dock(QuataRel.CommandBarPositionConstants.dsCommandBarPositionTop, null, null);
                                    prjTreeViewerWnd.DockState = QuataRel.DockWindowDockStateConstants.dsDockWindowDockStateDocked;
                                    logViewWnd.Visible = true;
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").Enabled = true;
                                }
                                else
                                {
                                    dsDockWndCtrl.Commands.GetToolButton("FullScreen").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
                                    // While in full screen, Escape with no modifier is bound to
                                    // the FullScreen command.
                                    dsDockWndCtrl.Commands.GetToolButton("FullScreen").HotKeys.Add(QuataRel.HotKeyModifierConstants.dsHotKeyModifierNone, QuataRel.HotKeyCodeConstants.dsHotKeyCodeEscape);
                                    dsDockWndCtrl.CommandBars.GetToolBar("StandardToolBar").Visible = false;
                                    dsDockWndCtrl.CommandBars.GetMenuBar("Main Menu").Dock(QuataRel.CommandBarPositionConstants.dsCommandBarPositionTop, null, null);
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    // Disabling ToolBar and ViewErrorLog stops those toggles from
                                    // bringing the toolbar or log back while full screen is on;
                                    // leaving full screen enables them again.
                                    dsDockWndCtrl.Commands.GetToolButton("ToolBar").Enabled = false;
                                    prjTreeViewerWnd.DockState = QuataRel.DockWindowDockStateConstants.dsDockWindowDockStateAutoHide;
                                    logViewWnd.Visible = false;
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = QuataRel.CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;
                                    dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").Enabled = false;
                                    QuataRel.Size dockedSize = dlgDispWnd.DockedSize;
                                    dockedSize.Width = (float)Microsoft.VisualBasic.Compatibility.VB6.Support.PixelsToTwipsX((double)this.Size.Width);
                                }
                            }
                            catch (Exception ex)
                            {
                                // As with ToolBar, a failure here is reported in a message box
                                // instead of being dropped.
                                MessageBox.Show("Error:" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "WizardProfile":
                            try
                            {
                                menuWizardProfile_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "WizardApplication":
                            try
                            {
                                menuWizardApplication_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "FrameWorkHelp":
                            try
                            {
                                FrameWorkHelp_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "BlockCommutationHelp":
                            try
                            {
                                BlockCommutationHelp_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "FieldOrientedControlHelp":
                            try
                            {
                                FieldOrientedControlHelp_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "About":
                            try
                            {
                                menuAbout_Click();
                            }
                            catch
                            {
                            }
                            break;
                        case "Workspace0":
                        case "Workspace1":
                        case "Workspace2":
                        case "Workspace3":
                        case "Workspace4":
                            {
                                // For MRU entries, the last character of the command name is the
                                // index into mruList. For example, "Workspace3" gives "3", so
                                // mruList[3] is opened. Only the names 0 to 4 listed above reach
                                // this code.
                                string mruIndex = e.command.Name.Substring(e.command.Name.Length - 1, 1);
                                menuOpenWorkspace_Click((string)mruList[int.Parse(mruIndex)]);
                                setMenuBarState();
                                break;
                            }
                        default:
                            break;
                    }
                }
                else if (cmdParts[0] == "ADDINS")
                {
                    // OpenAddin receives the full dotted name, prefix included.
                    OpenAddin(e.command.Name);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles toolbar commands with the same initSyncInProgress guard and dispatch as the menu
        /// handler. It matches ToolBar-prefixed names and has no add-in branch; unknown names fall
        /// to the default case and do nothing.
        /// </summary>
        private void dsDockWndCtrl_CommandClick_ForToolBar(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
        {
            if (initSyncInProgress)
            {
                return;
            }
            try
            {
                switch (e.command.Name)
                {
                    case "ToolBarNewProject":
                        try
                        {
                            menuNewProject_Click();
                            setMenuBarState();
                        }
                        catch (Exception ex)
                        {
                            // New, open and save project failures from the toolbar are reported
                            // through ErrHandler at error severity, with the exception message
                            // appended. The other toolbar cases drop their exceptions.
                            WorkspaceMgr.Instance.ErrHandler.ShowError("NewProject", "NewProject", "Unable to create new project. [Details: " + ex.Message + "]", Severity.error);
                        }
                        break;
                    case "ToolBarOpenProject":
                        try
                        {
                            menuOpenProject_Click();
                            setMenuBarState();
                        }
                        catch (Exception ex)
                        {
                            WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject", "OpenProject", "Unable to open existing project. [Details: " + ex.Message + "]", Severity.error);
                        }
                        break;
                    case "ToolBarOpenWorkSpace":
                        try
                        {
                            // Like the menu command, this passes null, so no MRU path is given.
                            menuOpenWorkspace_Click(null);
                            setMenuBarState();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarCloseWorkSpace":
                        try
                        {
                            menuCloseWorkspace_Click();
                            setMenuBarState();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarSaveProject":
                        try
                        {
                            menuSaveProject_Click();
                        }
                        catch (Exception ex)
                        {
                            WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProject", "SaveProject", "Unable to Save project. [Details: " + ex.Message + "]", Severity.error);
                        }
                        break;
                    case "ToolBarGenerate":
                        try
                        {
                            menuToolsGenerate_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarDisplayCfgBrowser":
                        // The config browser and SaveWorkSpaceAs cases have no local try, so their
                        // exceptions reach the outer catch.
                        menuViewConfigBrowser_Click(true);
                        break;
                    case "ToolBarDisplayIDE":
                        try
                        {
                            menuToolsIDE_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarSaveWorkSpace":
                        try
                        {
                            menuSaveWorkspace_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarSaveWorkSpaceAs":
                        menuSaveWorkspaceAs_Click();
                        setMenuBarState();
                        break;
                    case "ToolBarGenerateAll":
                        try
                        {
                            menuToolsGenerateAll_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarBuildAll":
                        Build(true);
                        break;
                    case "ToolBarAppWizard":
                        try
                        {
                            menuWizardApplication_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarProfileWizard":
                        try
                        {
                            menuWizardProfile_Click();
                        }
                        catch
                        {
                        }
                        break;
                    case "ToolBarHelp":
                        try
                        {
                            FrameWorkHelp_Click();
                        }
                        catch
                        {
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        public void ReselectProject(ref DAvEPrjTreeNode davePrjTreeNode)
        {
            return;
        }
        /// <summary>
        /// Shows the view for a selected tree node. A project node shows the tree node found at the
        /// project's NDISVirtualPath. A module node shows every dialog the module lists, through
        /// its parent project's controller. Other node types do nothing. Any exception, including
        /// the two thrown below, is reported through ErrHandler at info severity rather than passed
        /// on.
        /// </summary>
        public void DispDAvEPrjTreeNode(ref DAvEPrjTreeNode davePrjTreeNode)
        {
            try
            {
                // An empty CurSlnName means no workspace is open, so there is nothing to show.
                if (WorkspaceMgr.Instance.CurSlnName == string.Empty)
                {
                    return;
                }
                // The configuration browser shows the active project once it is configured.
                SetCfgBrwMenuState(WorkspaceMgr.Instance.CurActiveProject != null && WorkspaceMgr.Instance.CurActiveProject.IsConfigured());
                switch (davePrjTreeNode.type)
                {
                    case NodeTypes.ProjectNode:
                        iDAvE.Project prj = (iDAvE.Project)davePrjTreeNode.tag;
                        // When no tree node matches the project's virtual path, nothing is shown
                        // for the project.
                        KTreeNode ktreenode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(prj.NDISVirtualPath);
                        if (ktreenode != null)
                        {
                            ktreenode.Show(prj);
                        }
                        break;
                    case NodeTypes.ModuleNode:
                        string[] _dialogs;
                        iDAvE.Module module = (iDAvE.Module)davePrjTreeNode.tag;
                        ProjectCon projCon;
                        iDAvE.Project parentPrj = davePrjTreeNode.parentPrj;
                        if (parentPrj == null)
                        {
                            // A module node without a parent project cannot be tied to a
                            // controller, so this stops the display with a message.
                            throw new System.Exception("Unable to display module dialog. [Details:- Unable to find the Project to which this module belongs to.]");
                        }
                        // Controllers are looked up by the parent project's GetHashCode. A null
                        // result is turned into an exception below, so no dialog is shown.
                        projCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[parentPrj.GetHashCode()];
                        if (projCon == null)
                        {
                            throw new System.Exception("Unable to display module dialog.");
                        }
                        _dialogs = module.dialog;
                        // Each name in module.dialog is shown in array order; an empty array shows
                        // nothing.
                        foreach (string dialog in _dialogs)
                        {
                            projCon.ShowDialog(dialog);
                        }
                        break;
                }
            }
            catch (System.Exception eException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayModule", "DisplayModule", eException.Message, Severity.info);
            }
        }

        /// <summary>
        /// Closes the open workspace and clears the form's workspace state. It returns false when
        /// the user cancels the save prompt or when an exception is reported through ErrHandler,
        /// and true otherwise. The cleanup after the workspace block also runs when no workspace is
        /// open.
        /// </summary>
        private bool CloseWorkspace()
        {
            bool bRet = false;
            try
            {
                this.Cursor = ProgressCursorAni.GetCursor();
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    bool modified = false, bClsWithSave = false;
                    string s;
                    DialogResult dlgRes;

                    // RefreshMdfyFlag is called before IsModified for each project, and the
                    // results are ORed, so one modified project is enough to trigger the save
                    // prompt.
                    foreach (iDAvE.Project curPrj in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        curPrj.RefreshMdfyFlag();
                        modified |= curPrj.IsModified();
                    }
                    if (modified)
                    {
                        s = "Save Workspace \"" + WorkspaceMgr.Instance.CurSlnName + "\" before closing ?";
                        // Yes marks the workspace to be saved on close, and No closes it without
                        // saving. Cancel returns false before any dialog, tree or workspace is
                        // closed.
                        dlgRes = MessageBox.Show(s, "Close Workspace", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dlgRes == DialogResult.Cancel)
                        {
                            return false;
                        }
                        else if (dlgRes == DialogResult.Yes)
                        {
                            bClsWithSave = true;
                        }
                    }
                    // Dialogs of every project controller are closed before the tree is removed
                    // and the workspace itself is closed.
                    foreach (ProjectCon projCon in WorkspaceMgr.Instance.prjControllers.Values)
                    {
                        projCon.CloseDialogs();
                    }
                    prjTreeViewer.RemoveWorkspace();
                    // Handles a new workspace that was never saved and is not being saved now. It
                    // is closed without saving, and its directory is then either deleted or kept
                    // and added to the MRU list.
                    if ((WorkspaceMgr.Instance.IsNewWS) && (!WorkspaceMgr.Instance.IsWSSavedOnce) && (!bClsWithSave))
                    {
                        // Path and name are read before CloseWorkspace(false), because they are
                        // needed afterwards for deleting the directory or building the MRU entry.
                        string strSlnPath = WorkspaceMgr.Instance.CurSlnPath;
                        string strSlnName = WorkspaceMgr.Instance.CurSlnName;
                        WorkspaceMgr.Instance.CloseWorkspace(false);
                        // No is the default. If the user has just declined to save modified
                        // projects, the retain question is skipped and the directory is deleted.
                        dlgRes = DialogResult.No;
                        if (!modified)
                        {
                            dlgRes =
                                MessageBox.Show("Auto saved Workspace/Projects exist!\nDo you wish to retain?",
                                                "Close Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        if (dlgRes == DialogResult.No)
                        {
                            // Deletion is attempted only when DirDeletionPossible allows it;
                            // otherwise the user is asked to delete the directory by hand.
                            if (!DirDeletionPossible(strSlnPath))
                            {
                                MessageBox.Show(this, "Unable to delete workspace directory.\n[Details: Can't delete \"" + strSlnPath + "\" directory.\nSome of the files/directories are being opened/used by another process.\nPlease delete workspace directory manually.]",
                                    "Close Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                Directory.Delete(strSlnPath, true);
                            }
                        }
                        else if (dlgRes == DialogResult.Yes)
                        {
                            // The MRU entry is path plus name plus ".davws". For example, path
                            // "D:\Work\" and name "Demo" give "D:\Work\Demo.davws", so the path
                            // must end with a separator.
                            UpdateMRUList(strSlnPath + strSlnName + ".davws");
                        }
                    }
                    else
                    {
                        // In every other case the workspace file is added to the MRU list and
                        // saved by SaveOnlyWorkspace whatever the answer was. The user's save
                        // choice is then passed to WorkspaceMgr.CloseWorkspace.
                        UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath +
                                  WorkspaceMgr.Instance.CurSlnName + (".davws"));
                        WorkspaceMgr.Instance.SaveOnlyWorkspace();
                        WorkspaceMgr.Instance.CloseWorkspace(bClsWithSave);
                    }
                }
                // Status bar panels, the log, the project order and the KBS handlers are cleared
                // even when no workspace was open.
                statusBar.Panels.Clear();
                logView.ClearLog();
                System.GC.Collect();
                WorkspaceMgr.Instance.prjOrder.Clear();
                try
                {
                    // Each KBS handler is disposed through IDisposable before the table is
                    // cleared. An exception in this loop is dropped so the remaining cleanup still
                    // runs.
                    foreach (iDAvE.IKBS ikbs in WorkspaceMgr.Instance.KBSHandlers.Values)
                    {
                        ((IDisposable)ikbs).Dispose();
                    }
                }
                catch { }
                WorkspaceMgr.Instance.KBSHandlers.Clear();
                this.Cursor = Cursors.Arrow;
                bRet = true;
            }
            catch (System.Exception eException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseWorkspace", "CloseWorkspace", eException.Message, Severity.info);
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Serves as the form's Closing handler and, with null arguments, as the Exit command. Yes
        /// runs CloseDORBEDEX, which ends the application. No cancels the close only when e is given.
        /// </summary>
        private void MainMDI_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string Msg = "Do you really want to exit?";
            string Cap = "Close " + Application.ProductName + " ?";
            MessageBoxButtons btns = MessageBoxButtons.YesNo;
            DialogResult dlgRes = MessageBox.Show(this, Msg, Cap, btns, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                try
                {
                    CloseDORBEDEX();
                }
                catch (Exception)
                {
                    // CloseDORBEDEX catches the errors from its own cleanup, so this message
                    // appears only for an exception raised by its final exit calls.
                    MessageBox.Show("Closing " + Application.ProductName + " failed.", "Close", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (e != null)
                    e.Cancel = true;
            }
        }
        /// <summary>
        /// Shuts the application down, first closing the workspace the same way CloseWorkspace
        /// does. The save prompt offers no Cancel, a failed directory check deletes nothing and
        /// shows no message, and add-ins are closed as well. The exit calls at the end run after
        /// the try block, so the application exits even when cleanup throws.
        /// </summary>
        private void CloseDORBEDEX()
        {
            try
            {
                this.Cursor = ProgressCursorAni.GetCursor();
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    bool modified = false;
                    foreach (iDAvE.Project curPrj in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        curPrj.RefreshMdfyFlag();
                        modified |= curPrj.IsModified();
                    }
                    bool bClsWithSave = false;
                    if (modified)
                    {
                        DialogResult dlgRes;
                        string s = "Save Workspace \"" + WorkspaceMgr.Instance.CurSlnName + "\" before closing ?";
                        // YesNo only: at this point the user can choose whether to save, but
                        // cannot stop the shutdown.
                        dlgRes = MessageBox.Show(s, "Close Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlgRes == DialogResult.Yes)
                        {
                            bClsWithSave = true;
                        }
                    }
                    foreach (ProjectCon projCon in WorkspaceMgr.Instance.prjControllers.Values)
                    {
                        projCon.CloseDialogs();
                    }
                    prjTreeViewer.RemoveWorkspace();
                    if ((WorkspaceMgr.Instance.IsNewWS) && (!WorkspaceMgr.Instance.IsWSSavedOnce) && (!bClsWithSave))
                    {
                        string strSlnPath = WorkspaceMgr.Instance.CurSlnPath;
                        string strSlnName = WorkspaceMgr.Instance.CurSlnName;
                        WorkspaceMgr.Instance.CloseWorkspace(false);
                        // As in CloseWorkspace, declining to save modified projects skips the
                        // retain question and deletes the directory.
                        DialogResult dlgRes = DialogResult.No;
                        if (!modified)
                        {
                            dlgRes =
                                MessageBox.Show("Auto saved Workspace/Projects exist!\nDo you wish to retain?",
                                                "Close Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        if (dlgRes == DialogResult.No)
                        {
                            if (DirDeletionPossible(strSlnPath))
                            {
                                Directory.Delete(strSlnPath, true);
                            }

                        }
                        else if (dlgRes == DialogResult.Yes)
                        {
                            UpdateMRUList(strSlnPath + strSlnName + ".davws");
                        }
                    }
                    else
                    {
                        UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath +
                                  WorkspaceMgr.Instance.CurSlnName + (".davws"));
                        WorkspaceMgr.Instance.SaveOnlyWorkspace();
                        WorkspaceMgr.Instance.CloseWorkspace(bClsWithSave);
                    }
                }
                statusBar.Panels.Clear();
                // CloseWorkspace does not close add-ins; this method does, as part of shutdown.
                WorkspaceMgr.Instance.CloseAddins();
                logView.ClearLog();
                System.GC.Collect();
                this.Cursor = Cursors.Arrow;
            }
            catch
            {
            }
            // ExitThread ends this thread's message loop and Exit closes all application windows.
            // Both run whatever the outcome of the cleanup above.
            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>
        /// Refreshes the KBS dialogs of the given project's controller, which is found by the
        /// project's hash code, the same key DispDAvEPrjTreeNode uses. A project without a
        /// controller is skipped.
        /// </summary>
        public void UpdateKBSDialogs(iDAvE.Project prj)
        {
            ProjectCon projCon;
            projCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
            if (projCon != null)
            {
                projCon.UpdateKBSDialogs();
            }
        }

        /// <summary>
        /// Searches project.projects depth-first for the first project whose ProjectName exactly
        /// equals prjName, and returns null when none matches. For A with children B and C, where B
        /// has a child D, a search for D checks B, descends into B, finds D and returns before C is
        /// checked. An exception, such as a null projects array, is dropped and also yields null.
        /// </summary>
        private iDAvE.Project GetProject(iDAvE.Project project, string prjName)
        {
            iDAvE.Project retProject = null;
            try
            {
                foreach (iDAvE.Project prj1 in project.projects)
                {
                    if (prj1.ProjectName == prjName)
                        return prj1;
                    else
                    {
                        // Only children that have children of their own are searched recursively.
                        // A null recursive result lets the loop go on to the next sibling.
                        if (prj1.projects.Length > 0)
                            retProject = GetProject(prj1, prjName);
                        if (retProject != null)
                            return retProject;

                    }
                }
            }
            catch
            {
            }
            return retProject;
        }
    }
}
