/*
 * Handles the main window's close, delete, tools, view, generate and help menu commands, acting on
 * the workspace and projects held by the WorkspaceMgr singleton. Both project-close paths follow
 * one sequence: ask about saving, close the project in the manager, close its configuration
 * dialogs across the whole sub-project tree, remove its tree node, drop it from prjOrder, make the
 * last remaining project active, then save and regenerate the workspace. An external IDE form is
 * loaded by reflection from an assembly whose folder is read from the registry. It is kept in
 * MiniIDEInstance and reloaded after each generation. Generation is refused while that form's
 * MakeProcessing property says a build is running.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using DAvE3FxCore;
using iDAvE;
using QuataRel;
using AxQuataRel;

using Microsoft.Win32;

namespace DAvE3GUI
{
	public partial class MainMDI:Form
	{

		public void menuCloseWorkspace_Click()
		{
			CloseWorkspace();
		}

		private void menuCloseProject_Click()
		{
            // An empty solution name means no workspace is open, so the command quietly does
            // nothing and no error is shown.
            if (WorkspaceMgr.Instance.CurSlnName == "")
                return;
            if (WorkspaceMgr.Instance.ActivePrjName =="")
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: Active project not set.]", Severity.severity_error);
                return;
            }
            try
            {

                string proj = WorkspaceMgr.Instance.ActivePrjName;

                // If the lookup by name gives null, it is turned into an exception so the catch
                // block reports it with the project name.
                Project prj = (Project)WorkspaceMgr.Instance.prjTrees[proj];
                if (prj == null)
                    throw new Exception("Project \"" + proj + "\" not found.");
 
                bool    savePrj = false;
                // Only a modified project asks about saving: Cancel aborts the whole close, Yes
                // sets savePrj, and No closes without saving.
                if (prj.IsModified() == true)
                {
                    DialogResult res = MessageBox.Show("Save Project \"" + WorkspaceMgr.Instance.ActivePrjName + "\" before closing ?", "Close Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Cancel) //cancel
                        return;
                    if (res == DialogResult.Yes)
                        savePrj =true;
                }                
                // The busy cursor covers the manager close and the dialog teardown; the catch
                // block resets it too, since an exception here would otherwise leave it showing.
                this.Cursor = ProgressCursorAni.GetCursor();
                WorkspaceMgr.Instance.CloseProject(WorkspaceMgr.Instance.ActivePrjName, savePrj);
                // Dialogs are closed using the Project object fetched before the manager close,
                // and CloseCfgDlgs walks into all nested sub-projects.
                CloseCfgDlgs(prj);
                this.Cursor = Cursors.Arrow;
                // The flag passed to RemoveProjectNode is true only when the closed project's name
                // equals the solution name.
                if (WorkspaceMgr.Instance.CurSlnName == proj)
                    prjTreeViewer.RemoveProjectNode(proj, true);
                else
                    prjTreeViewer.RemoveProjectNode(proj, false);

                WorkspaceMgr.Instance.prjOrder.Remove(proj);
                statusBar.Panels.Clear();

                // The last name left in prjOrder becomes the active project; for example, with
                // order A, B, C and B closed, C is activated. When prjOrder is empty, no project
                // is made active.
                if (WorkspaceMgr.Instance.prjOrder.Count > 0)
                {

                    string prjname1 = ((string)WorkspaceMgr.Instance.prjOrder[WorkspaceMgr.Instance.prjOrder.Count - 1]);
                    if (WorkspaceMgr.Instance.CurSlnName == prjname1)
                        prjTreeViewer.SetActiveProject(prjname1, true);
                    else
                        prjTreeViewer.SetActiveProject(prjname1, false);


                }
                prjTreeViewer.ActExpnd();
                // Saving and regenerating come last, after the project has left both the manager
                // and prjOrder.
                WorkspaceMgr.Instance.SaveOnlyWorkspace();
                WorkspaceMgr.Instance.GenerateOnlyWS();


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: " + ex.Message + "]", Severity.severity_error);
            }

        }


		/// <summary>
		/// Shared by plain close and delete. When deletePrj is true, the user must confirm first,
		/// and the save prompt is skipped because the files are about to be removed.
		/// </summary>
		public void CloseProject( Project currSelPrj, bool deletePrj)
		{
			if(currSelPrj==null)
			{
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project.", Severity.severity_error);
				return;
			}

			if (deletePrj)
            {
                if (DialogResult.No == MessageBox.Show(this, "Delete project, Are you sure?                            ", "Delete Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question) )
                    return;
            }
            try
            {
                bool savePrj = false;

                // With deletePrj set, the modified state is ignored and savePrj stays false.
                if (currSelPrj.IsModified() == true && deletePrj == false)
                {
                    DialogResult res = MessageBox.Show("Save Project \"" + currSelPrj.ProjectName + "\" before closing ?", "Close Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Cancel) //cancel
                        return;
                    if (res == DialogResult.Yes)
                        savePrj = true;
                }

                this.Cursor = ProgressCursorAni.GetCursor();
                WorkspaceMgr.Instance.CloseProject(currSelPrj.ProjectName, savePrj);
                CloseCfgDlgs(currSelPrj);
                this.Cursor = Cursors.Arrow;
                if (WorkspaceMgr.Instance.CurSlnName == currSelPrj.ProjectName)
                    prjTreeViewer.RemoveProjectNode(currSelPrj.ProjectName, true);
                else
                    prjTreeViewer.RemoveProjectNode(currSelPrj.ProjectName, false);

                WorkspaceMgr.Instance.prjOrder.Remove(currSelPrj.ProjectName);
                statusBar.Panels.Clear();

                if (WorkspaceMgr.Instance.prjOrder.Count > 0)
                {

                    // Same activation rule as the menu close: the last entry in prjOrder becomes
                    // active.
                    string prjname1 = ((string)WorkspaceMgr.Instance.prjOrder[WorkspaceMgr.Instance.prjOrder.Count - 1]);
                    if (WorkspaceMgr.Instance.CurSlnName == prjname1)
                        prjTreeViewer.SetActiveProject(prjname1, true);
                    else
                        prjTreeViewer.SetActiveProject(prjname1, false);
                }
                prjTreeViewer.ActExpnd();
                WorkspaceMgr.Instance.SaveOnlyWorkspace();

                // The directory is deleted only after the project has been closed in the manager
                // and the workspace saved. On failure, DeleteProject has already shown its own
                // warning, and this second box asks the user to remove the folder by hand.
                if (deletePrj)
                {                    
                    if (DeleteProject(currSelPrj) == false)
                        MessageBox.Show(this, "Error in Deleting \"" + currSelPrj.ProjectDir + "\" directory:\nSome of the files/directories are being opened/used by another process.\nPlease delete \"" + currSelPrj.ProjectDir + "\" directory manually.", "Delete Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Regeneration follows the deletion attempt whether or not it succeeded.
                WorkspaceMgr.Instance.GenerateOnlyWS();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: " + ex.Message + "]", Severity.severity_error);
            }

        }
        /// <summary>
        /// Finds the first numeric suffix k, counting up from 0, for which the cut path plus k does
        /// not exist, then tries two moves; any exception makes the result false. Example:
        /// C:\Work\Prj\ loses its last character to become C:\Work\Prj, then C:\Work\Prj0,
        /// C:\Work\Prj1 and so on are probed.
        /// </summary>
        private bool DirDeletionPossible(string paraPrjDir)
        {
            bool    bret;
            DirectoryInfo dInfo ;
            string    tempPrjDir ;
            int     k=-1;
            
            try
            {
                bret = false;
                k = -1;
                dInfo = Directory.GetParent(paraPrjDir);
                tempPrjDir = paraPrjDir.Trim().Substring(0, paraPrjDir.Length - 1);
                while (true)
                {
                    ++k;
                    if (!Directory.Exists(tempPrjDir + k.ToString()))
                        break;
                }
                // The directory is moved to the free suffixed name and then to the parent
                // directory's full path; the result is true only if both moves finish.
                Directory.Move(tempPrjDir, tempPrjDir + k.ToString());
                Directory.Move(tempPrjDir + k.ToString(), dInfo.FullName);
                bret = true;
            }
            catch( Exception)
            {
                bret = false;
            }
            return bret;
        }
        /// <summary>
        /// Deletes the project directory and everything under it. Each failure shows a warning and
        /// returns false; a missing directory and denied access get their own texts, apart from
        /// other errors, so callers only need the bool.
        /// </summary>
        public bool DeleteProject( Project curSelPrj)
        {
            try
            {
                Directory.Delete(curSelPrj.ProjectDir, true);
                return( true);
            }
            catch( DirectoryNotFoundException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Project Directory not found. ", Severity.severity_warning);
                return false;
            }
            catch(UnauthorizedAccessException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Unable to Delete project, UnAuthorized Access. ", Severity.severity_warning);
                return false;
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Unable to Delete project. [Details: " + ex.Message + "]", Severity.severity_warning);
                return false;
            }
        }

        /// <summary>
        /// Controllers sit in prjControllers keyed by the Project's hash code, so the lookup needs
        /// the same Project instance that was used when storing. Projects without a controller are
        /// skipped, and the method recurses into every entry of projects, closing dialogs for the
        /// whole tree.
        /// </summary>
        private void CloseCfgDlgs(Project rootPrj)
        {
            ProjectCon projCon = null;
            projCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[rootPrj.GetHashCode()];

            if (projCon != null)
                projCon.CloseDialogs();

            if (rootPrj.projects != null)
            {
                foreach (Project prj in rootPrj.projects)
                {
                    CloseCfgDlgs(prj);
                }
            }
        }

		private void menuToolsInstallKBS_Click()
        {            
            // Installing is refused while a workspace is open, which a non-empty solution name
            // indicates.
            if( WorkspaceMgr.Instance.CurSlnName != String.Empty )
            {
                MessageBox.Show( "KBS Installer has found a Workspace currently used.\nClose the Workspace before installing the KBS!", "KBS Installer", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            
            String          strMessage;
            OpenFileDialog  fileOpenDlg = new OpenFileDialog();
            fileOpenDlg.Title = "Select Cabinet To Install ";
            fileOpenDlg.Filter = "Cab Files (*.Cab)|*.Cab";
            fileOpenDlg.FilterIndex = 1 ;
            fileOpenDlg.RestoreDirectory = true ;
            
            if( fileOpenDlg.ShowDialog() == DialogResult.OK )
            {
                String          kbsDst;
                // A null kbsDst is reported below as a registry failure instead of unpacking.
                CompDecomp.RetrieveRootNDISDir( out kbsDst );
                
                if( kbsDst != null )
                {
                    DirectoryInfo   chkNDIS = new DirectoryInfo( kbsDst );
                    // Unpacking targets the parent of that directory, with a trailing separator;
                    // for example, C:\Tools\NDIS becomes C:\Tools\.
                    kbsDst = chkNDIS.Parent.FullName + Path.DirectorySeparatorChar;
                    CompDecomp.UnPackKBS( fileOpenDlg.FileName, kbsDst, out strMessage );
                    
                    // An open packer window is refreshed so its tree shows the newly installed
                    // content.
                    if( ktvPacker != null && !ktvPacker.IsDisposed )
                    {
                        ktvPacker.RefreshKTree();
                    }
                }
                else
                    strMessage = "Unable To open registry";
                
                // strMessage holds either the unpacker's result text or the registry error.
                MessageBox.Show( strMessage, "KBS Installer" );
            }
        }
        
        private void menuToolsPackKBS_Click()
        {
            // Only one KTreeViewer is kept: a live one is brought forward, otherwise a new one is
            // created as an MDI child of dlgDisplay.
            if( ktvPacker != null && !ktvPacker.IsDisposed )
            {
                ktvPacker.BringToFront();
            }
            else
            {
                ktvPacker = new KTreeViewer();
                ktvPacker.MdiParent = dlgDisplay;
            }
            
            ktvPacker.Show();
        }
        		
		private void menuToolsImportDAvEDip_Click()
		{
		}

        private void menuExit_Click()
        {
            CloseDORBEDEX();
        }
                
        /// <summary>
        /// Returns true as soon as GeneratedWSPath is non-blank and names an existing file, after
        /// handing off to InitiateMiniIDE; otherwise it explains why the IDE cannot start and
        /// returns false.
        /// </summary>
        private bool menuToolsIDE_Click()
        {
            // Stored in the field because InitiateMiniIDE passes ideWSPath to the IDE form's
            // constructor.
            ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;

            if (ideWSPath != null && ideWSPath.Trim() != "" && ideWSPath.Trim() != String.Empty)
            {
                FileInfo idews = new FileInfo(ideWSPath);

                if (idews.Exists == true)
                {
                    InitiateMiniIDE();
                    return( true );
                }
            }
            
            // Without a usable file, the message tells an empty workspace apart from one whose
            // projects were not generated yet.
            if( WorkspaceMgr.Instance.prjTrees.Count == 0 )
            {
                MessageBox.Show("No project(s) under current workspace. IDE can't be invoked", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return( false );
            }
            
            MessageBox.Show("Missing source information. Invoke \"Generate\" or \"Generate All\" option", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return( false );
        }

        /// <summary>
        /// Reads the InstallDir value under the local-machine key. A missing key shows an error box
        /// and returns null; a missing value also comes back as null.
        /// </summary>
        private string GetIdeInstallDir()
        {
            // get IDE Install path
            RegistryKey lm = Registry.LocalMachine;
            string valueSubkey = @"SOFTWARE\Pelrebex Technologies\MiniIDE";

            // Upper-casing the key and value names does not change the lookup, since registry
            // names are case-insensitive.
            RegistryKey subKey = lm.OpenSubKey(valueSubkey.ToUpper());
            string valueName = "InstallDir";

            if (subKey == null)
            {
                MessageBox.Show("Error in Opening Registry Key", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return (string)subKey.GetValue(valueName.ToUpper());
        }
        
        /// <summary>
        /// Reloads a running IDE window so it opens the current GeneratedWSPath; it does nothing
        /// when there is no live instance. Both generate commands call it after generating.
        /// </summary>
        public void ResetMiniIDE()
        {
            try
            {
                // Size and location are read before Close so the replacement window gets the same
                // bounds as the old one.
                if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                {
                    // Close the  IDE
                    System.Drawing.Size mide_size = ((Form)MiniIDEInstance).Size;
                    System.Drawing.Point mide_position = ((Form)MiniIDEInstance).Location;

                    ((Form)MiniIDEInstance).Close();

                    // The assembly is loaded from the install folder, and CreateInstance picks the
                    // form constructor matching the argument types: workspace path, Size and
                    // Point.
                    string ide_path = GetIdeInstallDir();
                    Assembly assembly = Assembly.LoadFrom(ide_path + "\\MiniIDE.exe");
                    Object[] parameters = new Object[3];
                    ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;
                    parameters[0] = ideWSPath;
                    parameters[1] = mide_size;
                    parameters[2] = mide_position;
                    MiniIDEInstance = null;
                    MiniIDEInstance = assembly.CreateInstance("DAvE_IDE.frmMainMDI", false, BindingFlags.CreateInstance, null, parameters, null, null);
                    ((Form)MiniIDEInstance).WindowState = FormWindowState.Minimized;
                    ((Form)MiniIDEInstance).Show();
                    // Activate gives focus back to this main window after the new IDE form is
                    // shown minimized.
                    Activate();
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "ResetMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]", DAvE3FxCore.Severity.severity_error);
            }
        }
        /// <summary>
        /// Same reload as ResetMiniIDE but unconditional, and the new IDE form takes this window's
        /// size and location instead of the old IDE's.
        /// </summary>
        private void ReInitiateMiniIDE()
        {
            try
            {
                string ide_path = GetIdeInstallDir();
                Assembly assembly = Assembly.LoadFrom(ide_path + "\\MiniIDE.exe");
                Object[] parameters = new Object[3];
                ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;
                parameters[0] = ideWSPath;
                parameters[1] = this.Size;
                parameters[2] = this.Location;

                MiniIDEInstance = null;

                MiniIDEInstance = assembly.CreateInstance("DAvE_IDE.frmMainMDI", false, BindingFlags.CreateInstance, null, parameters, null, null);
                ((Form)MiniIDEInstance).WindowState = FormWindowState.Minimized;
                ((Form)MiniIDEInstance).Show();
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "InitiateMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]", DAvE3FxCore.Severity.severity_error);
            }
        }
        /// <summary>
        /// Raises a live IDE instance if there is one, turning it from minimized to maximized;
        /// otherwise it creates a new form with ideWSPath and this window's bounds. Nothing happens
        /// when the install folder is unknown, as GetIdeInstallDir has already shown its error.
        /// </summary>
        private void InitiateMiniIDE()
        {
            try
            {
                string ide_path = GetIdeInstallDir();
                if (ide_path != null)
                {                    
                    if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                    {
                        if (((Form)MiniIDEInstance).WindowState == FormWindowState.Minimized)
                        {
                            ((Form)MiniIDEInstance).WindowState = FormWindowState.Maximized;
                        }
                        ((Form)MiniIDEInstance).BringToFront();
                        ((Form)MiniIDEInstance).Activate();
                        return;
                    }

                    Assembly assembly = Assembly.LoadFrom(ide_path + "\\MiniIDE.exe");
                    Object[] parameters = new Object[3];
                    parameters[0] = ideWSPath;
                    parameters[1] = this.Size;
                    parameters[2] = this.Location;
                    if (MiniIDEInstance != null)
                    {
                        MiniIDEInstance = null;
                    }
                    MiniIDEInstance = assembly.CreateInstance("DAvE_IDE.frmMainMDI", false, BindingFlags.CreateInstance, null, parameters, null, null);
                    // Assembly.CreateInstance returns null when the type name is not found, which
                    // is reported here rather than failing on the cast below.
                    if (MiniIDEInstance == null)
                    {
                        MessageBox.Show("Could not invoke MiniIDE.", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    ((Form)MiniIDEInstance).ShowInTaskbar = true;
                    ((Form)MiniIDEInstance).Show();
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "InitiateMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]", DAvE3FxCore.Severity.severity_error);
            }
        }

        public void menuViewConfigBrowser_Click(bool useActivePrj)
        {
            try
            {

                Project prj;

                // useActivePrj picks the workspace's active project; otherwise the project
                // selected in the tree is used.
                if (useActivePrj == true)
                    prj = WorkspaceMgr.Instance.CurActiveProject;
                else
                    prj = prjTreeViewer.GetCurrentProject();

                if (prj == null)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Unable to view config brower.", Severity.severity_warning);
                    return;
                }

                ConfigElem rootElem = new ConfigElem();
                rootElem.name = prj.ProjectName;
                ConfigElem mChild = null;
                // The array is sized to the number of sub-projects but filled from index 0 only
                // for those with a KTree node and config data. For example, with three
                // sub-projects where the second has no node, slots 0 and 1 hold the first and
                // third, and slot 2 stays null.
                ConfigElem[] childs = new ConfigElem[prj.projects.Length];
                int childCnt = 0;

                // A project that is not fully configured is refused before any config data is
                // gathered.
                if (prj.IsConfigured() == false)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Project not fully configured", Severity.severity_warning);
                    return;
                }
                KTreeNode tNd;
                
                foreach (Project newPrj in prj.projects)
                {

                    // Each sub-project is found in the shared KTree by its NDISVirtualPath, and
                    // its config data is read under that node's name.
                    tNd = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(newPrj.NDISVirtualPath);

                    if (tNd != null)
                    {
                        mChild = newPrj.prj.GetConfigData(tNd.ndInfo.name);
                        if (mChild != null)
                        {                            
                            childs[childCnt] = mChild;
                            childCnt++;
                        }
                    }

                }

                if (rootElem != null)
                {
                    rootElem.children = childs;

                    // The editor is shown modally, so this method returns only after it is closed.
                    ConfigEditor cfgEdit = new ConfigEditor(rootElem.name);                    
                    cfgEdit.CreateTree(rootElem);
                    cfgEdit.StartPosition = FormStartPosition.CenterScreen;                    
                    cfgEdit.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Unable to view config brower. [Details:- " + ex.Message + "]", Severity.severity_warning);
                return;
            }
        }

        private void CfgEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
        { 

        }
        private void Close_Config_Window(string prjName, bool isPrj)
        {

        }

		/// <summary>
		/// For example, the command ADDINS.abc looks up the add-in ABC and shows it for the
		/// workspace's current active project.
		/// </summary>
		private void OpenAddin(string addinID)
		{
			// The command is "ADDINS.<ID>"; the add-ins are kept under their upper-cased ID.
			IAddIn addIn = WorkspaceMgr.Instance.GetAddIn(addinID.Substring(addinID.IndexOf('.') + 1).ToUpper());
			Project    curActPrj = WorkspaceMgr.Instance.CurActiveProject; 
			addIn.Show(curActPrj );
		}

		/// <summary>
		/// Hides, rather than closes, the dialogs of every project controller, and only when a
		/// workspace is open.
		/// </summary>
		private void menuViewCloseDialogs_Click()
		{
			this.Cursor = ProgressCursorAni.GetCursor();
          
			if( WorkspaceMgr.Instance.CurSlnName != "" )
			{
                foreach (ProjectCon prjCon in WorkspaceMgr.Instance.prjControllers.Values)
                {
                    prjCon.HideDialogs();
                }
			}
			this.Cursor = Cursors.Arrow;
		}

        private void menuViewClearErrorLog_Click()
        {
            logView.ClearLog();
            // After clearing, the bottom dock window is set back to docked so the emptied log is
            // visible.
            dsDockWndCtrl.DockWindows.GetForm(eDockWindowPosition.dwpBottom).DockState = DockWindowDockStateConstants.dwdsDock;
        }

        private void menuToolsGenerate_Click()
        {
            try
            {
                // CanGenerate refuses while the IDE is building and has already told the user why.
                if (!CanGenerate())
                    return;

                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjTrees.Count > 0)
                {
                    if (WorkspaceMgr.Instance.CurActiveProject == null)
                    {
                        MessageBox.Show("Active Project not set. Generation cannot be done without setting Active Project.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Only the active project's configuration is checked here, unlike Generate
                    // All, which checks every root project.
                    bool retVal = WorkspaceMgr.Instance.CurActiveProject.IsConfigured();

                    if (retVal == false)
                    {
                        MessageBox.Show("Active Project - \"" + WorkspaceMgr.Instance.CurActiveProject.ProjectName + "\" not configured completely. Generation cannot be done.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    this.Cursor = ProgressCursorAni.GetCursor();

                    // An empty string means success; any other text is the error shown in the box
                    // below.
                    string errorMsg = WorkspaceMgr.Instance.Generate(WorkspaceMgr.Instance.CurActiveProject);

                    if (errorMsg == "")
                    {
                        MessageBox.Show("Generation Successful.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(errorMsg, "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Cursor = Cursors.Arrow;

                    // A running IDE is reloaded after every generation attempt, successful or not,
                    // so it picks up the regenerated workspace.
                    ResetMiniIDE(); ;
                }
                else
                {
                    MessageBox.Show("No active project found for Generation.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Failures are both logged through ErrHandler and shown in a box, and the cursor,
                // possibly still busy, is reset.
                WorkspaceMgr.Instance.ErrHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: " + ex.Message + "]", Severity.severity_warning);
                MessageBox.Show("Generation Failed. \n[Details: " + ex.Message + "]", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
            }

        }

		public void menuToolsGenerateAll_Click()
        {
            try
            {
                if (!CanGenerate())
                    return;

                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjTrees.Count > 0)
                {
                    this.Cursor = ProgressCursorAni.GetCursor();
                    bool retVal = true;

                    // &= calls IsConfigured on every root project without stopping early; for
                    // example, true, false, true leaves retVal false.
                    foreach (Project rootPrj in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        retVal &= rootPrj.IsConfigured();
                    }

                    if (retVal == false)
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("All Projects under the current workspace have not been configured completely. \nCannot do a GenerateAll.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WorkspaceMgr.Instance.ErrHandler.ShowError("GenerateAll", "GenerateAll", "All Projects under the current workspace have not been configured completely. Cannot do a GenerateAll.", Severity.severity_warning);
                        return;
                    }
                    
                    string errorMsg;
                    // Generate is called without a project here, in contrast to the single-project
                    // command that passes the active one.
                    errorMsg = WorkspaceMgr.Instance.Generate();

                    if (errorMsg == "")
                    {
                        MessageBox.Show("Generation Successful.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(errorMsg, "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Cursor = Cursors.Arrow;

                    ResetMiniIDE(); ;
                }
                else
                {
                    MessageBox.Show("No projects found in the current workspace. Cannot perform a Generate All.", "Generate All Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: " + ex.Message + "]", Severity.severity_warning);
                MessageBox.Show("Generation Failed. \n[Details: " + ex.Message + "]", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
            }
        }

		private void menuViewProjectSettings_Click()
		{
		}

		private void menuWizardProfile_Click()
		{
		}

		private void menuWizardApplication_Click()
		{
		}

        public void FieldOrientedControlHelp_Click()
        {
            ShowFile("FieldOrientedControlHelp");
        }
        public void BlockCommutationHelp_Click()
        {
            ShowFile("BlockCommutationHelp");
        }
        public void FrameWorkHelp_Click()
        {
            ShowFile("UserManualName");
        }

        /// <summary>
        /// filePathTag is a resource key, not a path: the file is the executable's folder, plus the
        /// UserManualDir resource, plus the resource named by the tag. A missing file raises an
        /// exception that ends in the same error box as any other failure here.
        /// </summary>
        private void ShowFile(string filePathTag)
        {
            try
            {
                string applnPath ;
                applnPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                            resources.GetString("UserManualDir"), resources.GetString(filePathTag));
                if (!File.Exists(applnPath))
                {
                    throw new ApplicationException("No such file found :" + applnPath);
                }
                HelpWin.ShowURL(applnPath, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		
		private void menuAbout_Click()
		{
			string appVersion ;
			appVersion = Application.ProductVersion ;
			int nPos ;
			nPos = appVersion.LastIndexOf(".") ;
			if( nPos > -1 )
			{
				appVersion = appVersion.Remove( nPos , appVersion.Length - nPos  ) ;	
			}
			AboutDORBEDEX  aboutDORBEDEX = new AboutDORBEDEX();
			aboutDORBEDEX.lstAbout.Items.Add( Application.ProductName );
			aboutDORBEDEX.lstAbout.Items.Add( "Version " + appVersion );
			aboutDORBEDEX.lstAbout.Items.Add( Application.CompanyName );

			aboutDORBEDEX.Text = "About " + Application.ProductName;
			aboutDORBEDEX.ShowInTaskbar = false;
			aboutDORBEDEX.ShowDialog();
		}

        /// <summary>
        /// Returns false, after telling the user, while the IDE reports a build in progress;
        /// CanBuild below runs the same test with build wording.
        /// </summary>
        public bool CanGenerate()
        {
            bool MP = MakeProcessing;
            if (MP)
                MessageBox.Show("Cannot Generate, Please wait till the MiniIDE completes the build", "Cannot Generate", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return !MP;
        }
        private bool CanBuild()
        {
            bool MP = MakeProcessing;
            if (MP)
                MessageBox.Show("Cannot Build, Please wait till the MiniIDE completes the build", "Cannot Build", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return !MP;
        }
        /// <summary>
        /// The IDE form is created by reflection, so its MakeProcessing property is read by
        /// reflection too. With no live instance the answer is false.
        /// </summary>
        private bool MakeProcessing
        {
            get
            {
                bool makeProcessing = false;
                if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                {
                    PropertyInfo prop = MiniIDEInstance.GetType().GetProperty("MakeProcessing");
                    makeProcessing = (bool)prop.GetValue(MiniIDEInstance, null);
                }
                return makeProcessing;
            }
        }
	}
}
