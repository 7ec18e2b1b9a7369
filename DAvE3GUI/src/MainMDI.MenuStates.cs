/*
 * Keeps the docking control's menu and toolbar commands in step with the open workspace and how
 * many project trees it holds. It also copies a project directory under a new name, calls the
 * separately created IDE form through reflection, and keeps a most-recently-used workspace list in
 * the registry. setMenuBarState derives a WSState from WorkspaceMgr.Instance and calls one state
 * method. Each state method first sets a common baseline through setMenuState and then overrides
 * single commands. mruList and mruCount are shared by the MRU methods, which UpdateMRUList calls
 * in the order arrange, write, reload.
 */
#region Using directives

using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuataRel;
using DAvE3FxCore;
using Microsoft.VisualBasic.Compatibility.VB6;
using iDAvE;

#endregion

namespace DAvE3GUI
{
	public partial class MainMDI : Form
	{
        /// <summary>
        /// NoWS starts at 1, so the 0 that setMenuBarState starts from is no member; its checks
        /// replace it for every combination of workspace name and project count.
        /// </summary>
        enum WSState	
        {
        NoWS = 1,
        OnlyWS, 
        WSOneProj, 
        WSMultiProj
        }		

        /// <summary>
        /// create a copy of Directory passed as an argument with all of its contents and 
        /// whose name is passed in as newPrjDir
        /// </summary>
        /// <param name="oldPrjDir"></param>
        /// <param name="newPrjDir"></param>
        private void CopyDir(string oldPrjDir, string newPrjDir, string oldPrjName, string newPrjName, bool isTopLevel) 
        {			           
            // Recursively copies oldPrjDir into newPrjDir, overwriting existing files, renaming
            // files whose name begins with oldPrjName and rewriting the project name inside
            // .davprj files. With Motor and Pump, Motor_io.c becomes Pump_io.c and a top-level
            // Motor.davprj becomes Pump.davprj.
            DirectoryInfo curDir = new DirectoryInfo(oldPrjDir);			

            // create directory
            Directory.CreateDirectory(newPrjDir);

            // copy each file       					
            FileInfo[] list = curDir.GetFiles();
            foreach (FileInfo file in list) 
            {				
                // result is 0 for a project file, with the extension compared ignoring case; it
                // drives both the naming exception and the content rewrite below.
                int result = String.Compare(file.Extension, ".davprj", true, System.Globalization.CultureInfo.InvariantCulture);	
                string destFileName = string.Empty;
                // oldPrjName goes into the pattern as regex text, anchored at the start of the
                // file name, so only a leading occurrence is replaced.
                string pattern = "^" + oldPrjName;
                
                Match m = Regex.Match(file.Name, pattern, RegexOptions.IgnoreCase);
                
                if (m.Success)
                    {
                    destFileName = Regex.Replace(file.Name, pattern, newPrjName);
                    } 
                else
                    {
                    destFileName = file.Name;
                    }

                // In recursive calls isTopLevel is false, so a project file in a subdirectory keeps its
                // name, but its content is still rewritten below.
                if (result == 0 && !isTopLevel) 
                {
                    destFileName = file.Name; 
                }
				
                string newFilePath = newPrjDir + Path.DirectorySeparatorChar + destFileName;

                //copy the file
                file.CopyTo(newFilePath, true);
                
                //update content after copy
                if (result == 0) 
                    {
                    // The reader is closed before the writer opens the same file, because creating
                    // the writer truncates it; the content is already held in memory.
                    StreamReader sr = new StreamReader(newFilePath);
                    string content = sr.ReadToEnd();
                    sr.Close();

                    StreamWriter sw = new StreamWriter(newFilePath);

                    // key matches each KBSProjFile entry whose content starts with the old project
                    // name and an underscore; every such prefix is renamed below.
                    string key  = "<KBSProjFile Content=\"" + oldPrjName + "_";
                    Regex r = new Regex(GetPrjNamePattern(oldPrjName));

                    // Only the first ProjectName element laid out exactly as GetPrjNamePattern
                    // expects is changed; groups 1 and 3 are written back as they were, so only
                    // the quoted name differs. Any other layout is left untouched.
                    content = r.Replace(content, "$1\"" + newPrjName + "\"$3", 1);

                    //replace in one go every occurance of old project name in file content with new project name
                    content = Regex.Replace(content, key, "<KBSProjFile Content=\"" + newPrjName + "_");

                    sw.Write(content);
                    sw.Close();
                    }
            }

            DirectoryInfo[] dirs = curDir.GetDirectories();			
            foreach (DirectoryInfo dir in dirs) 
            {		
                // Subdirectories whose name matches SourceDirName, ignoring case, are not copied.
                // All others are copied recursively with isTopLevel false.
                int result = String.Compare(dir.Name, MainMDI.SourceDirName, true, System.Globalization.CultureInfo.InvariantCulture);							
                    
                    if (result != 0) 
                    {						
                        // A child directory keeps its name; only files inside it can be renamed.
                        CopyDir(dir.FullName, Path.Combine(newPrjDir, dir.Name), oldPrjName, newPrjName, false);
                    } 
            }
        }

        /// <summary>
        /// The three groups are the DAvEProject and ProjectName opening up to Content=, the quoted
        /// name, and the rest up to an empty ProjectType element. Lines must be separated by CRLF
        /// with any indentation, and name is inserted as regex text.
        /// </summary>
        private string GetPrjNamePattern(string name)
            {
            return "(<DAvEProject>\\r\\n\\s*<ProjectName Content=)(\"" + name + "\")(>\\r\\n\\s*<ProjectType Content=\"\" />)";
            }
        
        private void prbar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
            }
        /// <summary>
        /// When the IDE form exists and is not disposed, its public CloseSettingsWin method is
        /// found by reflection and called, then this form is raised and activated. If the method is
        /// not found, the null MethodInfo makes Invoke throw, and the catch reports it with
        /// Information severity.
        /// </summary>
        private void MainMDI_Activated(object sender, System.EventArgs e)		
        {
            try 
            {
                if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                {									 
                    MethodInfo mi = MiniIDEInstance.GetType().GetMethod("CloseSettingsWin");
                    mi.Invoke(MiniIDEInstance, null);		
                    BringToFront();
                    Activate();					
                }
            } 
            catch (Exception ex) 
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("MainMdi Activate", "", ex.Message, Severity.Information);
            }
        }

        /// <summary>
        /// Does nothing when CanBuild fails. Otherwise menuToolsIDE_Click must return true before
        /// the IDE's BuildAll or Build method, chosen by paraBuildAll, is invoked by reflection.
        /// Any exception is reported as Fatal.
        /// </summary>
        public void Build(bool paraBuildAll)
        {
            try 
            {
                if (!CanBuild()) 
                    {
                    return;
                    }

                if (menuToolsIDE_Click()) {
                    if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed) {
                        MethodInfo mi = null;
                        if (paraBuildAll) {
                            mi = MiniIDEInstance.GetType().GetMethod("BuildAll");	
                        } else {
                            mi = MiniIDEInstance.GetType().GetMethod("Build");
                        }					
                        mi.Invoke(MiniIDEInstance, null);					
                    }
                }
            } 
            catch (Exception ex) 
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Build", "Build", ex.Message, Severity.Fatal);	
            }
        }




        /// <summary>
        /// Setting cancelDefault stops the docking control's own customization drag; several
        /// handlers below suppress hiding, double-click and context menus the same way.
        /// </summary>
        private void dsDockWndCtrl_CustomizeDragStart(object sender, AxQuataRel._IDockStudioEvents_CustomizeDragStartEvent e)
        {
            e.cancelDefault.Value = true;
        }

        private void dsMainToolBarCtrl_CustomizeDragStart(object sender, AxQuataRel._IDockStudioEvents_CustomizeDragStartEvent e)
        {
            e.cancelDefault.Value = true;
        }

        public void ShowAbout(iDAvE.Project curSelProject)
        {
            AboutDialog about = new AboutDialog(curSelProject);
	        about.ShowDialog();
        }

        /// <summary>
        /// Every project controller is deactivated and its dialogs hidden before
        /// SetSubPrjConsActive reactivates the selected project and its descendants, so afterwards
        /// only that subtree's controllers are active. A null project changes nothing, and any
        /// exception is swallowed.
        /// </summary>
        public void SetActiveFlag(iDAvE.Project curSelDORBEDEXProject)
        {			
            try 
            {				
                if (curSelDORBEDEXProject != null) 
                {
                    foreach (ProjectCon prjCon in WorkspaceMgr.Instance.prjControllers.Values) 
                    {
                        prjCon.Active = false;
                        prjCon.HideDialogs();    
                    }
                    SetSubPrjConsActive(curSelDORBEDEXProject);
                }
            } 
            catch 
            {
            }
        }
        
        private void dsMainToolBar_Hiding(QuataRel.VisibleStateChangedConstants Reason, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }

        private void dsMainToolBar_ContextClick(QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
        }

        private void dsDockWndCtrl_ContextClick(object sender, AxQuataRel._IDockStudioEvents_ContextClickEvent e)
        {
            e.cancelDefault.Value = true;
        }

        private void DockStudio_CommandBarContextClick(QuataRel.CommandBar CommandBar, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }

        private void dsMainToolBar_DblClick(QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }
        private void MainMDI_SizeChanged(object sender, System.EventArgs e)
		{
		}

        public void SetSubPrjConsActive(iDAvE.Project curPrj)
        {			
            // Controllers are looked up by the project's GetHashCode value; a null result is
            // skipped, but the children are still visited.
            ProjectCon curPrjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[curPrj.GetHashCode()];
            //point the curPrjCon to current selected project			
            if (curPrjCon != null)
                {
                curPrjCon.Active = true;
                curPrjCon.KBSStatusBarUpdate();	
                }

            if (curPrj.projects != null) 
                {
                foreach (iDAvE.Project childPrj in curPrj.projects)
                    {					
                    SetSubPrjConsActive(childPrj);                    					
                    }
                }
        }
        private void dsDockWndCtrl_CommandClick_1(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
        {
		
        }

        private void dlgDispWnd_DblClick(QuataRel.DockWindowHitTestConstants Hit, QuataRel.EventBoolean CancelDefault)
        {

            if (prjTreeViewerWnd.DockState == QuataRel.DockWindowDockStateConstants.dmDockStateFloating) 
            {
                // Only a floating tree viewer triggers this. The dialog window's docked width
                // becomes the form width in twips minus the tree viewer's docked width. For
                // example, an 800-pixel form at 15 twips per pixel is 12000 twips, so a 3000-twip
                // tree viewer leaves 9000.
                dlgDispWnd.DockedSize.Width = (float)Support.PixelsToTwipsX(Size.Width) - prjTreeViewerWnd.DockedSize.Width;
            }
        }

        public void setMenuBarState()
        {			
            // to see whether it is NoWS or OnlyWS	
            WSState wsState = 0;
            // Later checks override earlier ones: with one or more project trees only the count
            // decides, and OnlyWS needs a non-empty name with no trees.
            if (WorkspaceMgr.Instance.CurSlnName 	== "") 
                wsState = WSState.NoWS;
            if (WorkspaceMgr.Instance.CurSlnName != "" && WorkspaceMgr.Instance.prjTrees.Count == 0) 
                wsState = WSState.OnlyWS; 

            if (WorkspaceMgr.Instance.prjTrees.Count == 1) 
                wsState = WSState.WSOneProj;
            if (WorkspaceMgr.Instance.prjTrees.Count > 1)
                wsState = WSState.WSMultiProj;

            switch (wsState)
            {
                case WSState.NoWS:
                    setNoWSState();
                    break;
                case WSState.OnlyWS:
                    setOnlyWSState();
                    break;
                case WSState.WSOneProj:
                    setWSOneProjState();
                    break;
                case WSState.WSMultiProj:
                    setWSMultiProjState();
                    break;
            }
        }
        public void setNoWSState()
        {
            // first enable/disable common menu items
            setMenuState(false);
        }
        /// <summary>
        /// setMenuState(false) disables the shared commands first, then only workspace-level
        /// commands are re-enabled. Project commands, generation, wizards, import and
        /// ViewCloseDialogs stay disabled.
        /// </summary>
        public void setOnlyWSState()
        {
            // first enable/disable common menu items
            setMenuState(false);

            // now enable few more menu items 
            dsDockWndCtrl.Commands.GetToolButton("OpenProject").Enabled = true;
            dsDockWndCtrl.Commands.GetToolButton("SaveWorkspace").Enabled = true;
            dsDockWndCtrl.Commands.GetToolButton("CloseWorkspace").Enabled = true;
            dsDockWndCtrl.Commands.GetToolButton("SaveWorkspaceAs").Enabled = true;	                        
                                               
            // project menu                    
            dsDockWndCtrl.Commands.GetToolButton("CloseProject").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("DeleteProject").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("SaveProject").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("SaveProjectAs").Enabled = false;	

            // view menu	
            dsDockWndCtrl.Commands.GetToolButton("ViewClearErrorLog").Enabled = true;	

            // tools menu
            dsDockWndCtrl.Commands.GetToolButton("ToolsIDE").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolsBuildAll").Enabled = true;		

            // for toolbar 
            dsDockWndCtrl.Commands.GetToolButton("ToolBarOpenProject").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveProject").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveWorkSpace").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveWorkSpaceAs").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarCloseWorkSpace").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerate").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerateAll").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarBuildAll").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarDisplayIDE").Enabled = true;			
        }

        /// <summary>
        /// The override must follow setMenuState(true); generate-all stays off in the menu and the
        /// toolbar, so it is offered only with more than one project.
        /// </summary>
        public void setWSOneProjState()
        {
            setMenuState(true);
            dsDockWndCtrl.Commands.GetToolButton("ToolsGenerateAll").Enabled = false;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerateAll").Enabled = false;		
        }

        public void setWSMultiProjState()
        {
            setMenuState(true);
            dsDockWndCtrl.Commands.GetToolButton("ToolsGenerateAll").Enabled = true;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerateAll").Enabled = true;		
        }

        /// <summary>
        /// Sets each command listed here to flag; the configuration browser commands are not among
        /// them and are set by SetCfgBrwMenuState.
        /// </summary>
        public void setMenuState(bool flag)
        {
            // workspace menu, enable all menuitems 
            dsDockWndCtrl.Commands.GetToolButton("OpenProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("SaveWorkspace").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("SaveProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("CloseWorkspace").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("CloseProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("DeleteProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("SaveWorkspaceAs").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("SaveProjectAs").Enabled = flag;		

            // view menu						
            dsDockWndCtrl.Commands.GetToolButton("ViewCloseDialogs").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ViewClearErrorLog").Enabled = flag;	 

            // tools menu
            dsDockWndCtrl.Commands.GetToolButton("ToolsGenerate").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolsGenerateAll").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolsIDE").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolsBuildAll").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolsImportDAvE2DIP").Enabled = flag;

            // wizards
            dsDockWndCtrl.Commands.GetToolButton("WizardProfile").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("WizardApplication").Enabled = flag;

            // for toolbar 
            dsDockWndCtrl.Commands.GetToolButton("ToolBarOpenProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveProject").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveWorkSpace").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarSaveWorkSpaceAs").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarCloseWorkSpace").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerate").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarGenerateAll").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarBuildAll").Enabled = flag;		
            dsDockWndCtrl.Commands.GetToolButton("ToolBarDisplayIDE").Enabled = flag;			
        }

         
        /// <summary>
        /// Asks the user for the name and location under which the project is saved.
        /// </summary>
        /// <param name="prjName">the chosen project name</param>
        /// <param name="prjPath">the chosen project directory</param>
        /// <returns>false if the dialog was cancelled or failed</returns>
        private bool GetSavePrjAsInfo(ref string prjName, ref string prjPath)
        {
            // The flags put FormToCreateNew in save-project-as mode at the current workspace path.
            // On cancel, or an exception while the dialog runs, false is returned and the ref
            // arguments keep their values. The form is created outside the try, so a constructor
            // exception reaches the caller.
            bool newWS = false;
            bool newPrj = true;
            bool savePrjAs = true;
            bool saveWSAs = false;
            FormToCreateNew frm;

            frm = new FormToCreateNew(newWS, newPrj, WorkspaceMgr.Instance.CurSlnPath, savePrjAs, saveWSAs);
            
            try 
                {                
                if (frm.ShowDialog() == DialogResult.Cancel)
                    {
                    return false;
                    }
                prjPath = frm.curPrjDir;
                prjName = frm.curPrjName;
                } 
            catch 
                {                
                return false;
                }

            return true;
        }

        // for configuration browser
        public void SetCfgBrwMenuState(bool enable) 
        {            	
            // Any failure to find or change the commands is swallowed, so this method does not
            // throw.
            try 
            {
                if (enable) 
                {
                    dsDockWndCtrl.Commands.GetToolButton("ViewConfigBrowser").Enabled = true; 
                    dsDockWndCtrl.Commands.GetToolButton("ToolBarDisplayCfgBrowser").Enabled = true;		
                } 
                else 
                {
                    dsDockWndCtrl.Commands.GetToolButton("ViewConfigBrowser").Enabled = false; 
                    dsDockWndCtrl.Commands.GetToolButton("ToolBarDisplayCfgBrowser").Enabled = false;		
                }				
            } 
            catch 
            {
            }
        }

        private bool GetSaveWSAsInfo(ref string wsName, ref string wsPath)
        {
            FormToCreateNew saveWSAsForm;
            bool newPrj = false;
            bool savePrjAs = false;
            bool newWS = true;
            bool saveWSAs = true;

            // Unlike GetSavePrjAsInfo, creating the form is inside the try, so any failure returns
            // false with wsName and wsPath unchanged.
            try 
            {
                saveWSAsForm = new FormToCreateNew(newWS, newPrj, "", savePrjAs, saveWSAs);	
                if (saveWSAsForm.ShowDialog() == DialogResult.Cancel)
                    {
                    return false;
                    }
                wsPath = saveWSAsForm.curWSDir;
                wsName = saveWSAsForm.curWSName;
            } 
            catch 
            {
                return false;
            }
            return true;
        }

        private void DockStudio_CommandContextClick(QuataRel.Command Command, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }

        #region MRU list
        
        /// <summary>
        /// Order matters: ArrangeMruList changes only the in-memory list, WriteMruList stores it,
        /// and GetMRUList rebuilds mruList and the menu from the registry, so reloading before
        /// writing would lose the change.
        /// </summary>
        private void UpdateMRUList(string paraWs)
        {			
            ArrangeMruList(paraWs);
            WriteMruList();	
            GetMRUList();
        }

        private void GetMRUList()
        {	
            // clear MRU list.
            ClearMruList();																

            string path = null;
            // ClearMruList must run before this reset, because it deletes the old buttons by
            // counting up to the previous mruCount.
            mruList.Clear();
            mruCount = 0;

            // read path from registry
            for (int i = 0; i < MaxMruCount; i++)
            {				
                // Registry slots 0 to MaxMruCount - 1 are read and empty values skipped, so
                // buttons are numbered without gaps: values in slots 0 and 2 become MruKeyName0
                // and MruKeyName1.
                path = DAvE3FxCore.Utility.Instance.RegistryR(DAvE3FxCore.Utility.Instance.AppRegPath, MruKeyName + i);
                if (path != null && path  != "") 	
                {
                    mruList.Add(path);
                    dsDockWndCtrl.Commands.AddToolButton(MruKeyName + mruCount, (string)mruList[mruCount], null, "MRUList", null); 				
                    fileMruMenu.CommandBar.Controls.Add(MruKeyName + mruCount);
                    mruCount++;
                }
            }		

            // if no item, disable MRU menu else enable.
            if (mruList.Count == 0) 
            {
                dsDockWndCtrl.Commands.GetPopupMenu("MRUList").Enabled = false;
            } 	
            else 
            {
                dsDockWndCtrl.Commands.GetPopupMenu("MRUList").Enabled = true;
            }
        }


        /// <summary>
        /// Deletes the buttons created by the last GetMRUList; a name that is not found is skipped.
        /// </summary>
        private void ClearMruList()
        {		
            QuataRel.CommandToolButton btn = null;

            for (int i = 0; i < mruCount; i++) 
            {
                btn = dsDockWndCtrl.Commands.GetToolButton(MruKeyName + i);
                if (btn != null) 
                {
                    btn.Delete();
                }
            }
            mruCount = 0;
        }


        /// <summary>
        /// Paths are compared trimmed and ignoring case. A listed path swaps places with the first
        /// entry instead of moving up, so [A, B, C] with C gives [C, B, A]. A new path grows the
        /// list by one and goes first, so [A, B] with D gives [D, A, B].
        /// </summary>
        private void ArrangeMruList(string paraWs)
        {	
            bool exist = false;
            string swap = null;

            for (int i = 0; i < mruList.Count && i < MaxMruCount; i++) 	
                {
                if (paraWs.ToUpper().Trim() == ((string)mruList[i]).ToUpper().Trim())			
                    {				
                    exist = true;
                    swap = (string)mruList[0];						
                    mruList[0] = mruList[i];					
                    mruList[i] = swap;
                    return;
                    }
                }			
            if (!exist) 
                {
                // The appended null only makes room; the shift below overwrites it with the last
                // entry.
                mruList.Add(null);                    
                
                for (int j = mruList.Count - 1, k = 0; 
                    j > 0 && k < MaxMruCount; 
                    j--, k++)
                    {
                    mruList[j] = mruList[j-1];                    
                    }
                mruList[0] = paraWs;                    
                }
        }


        /// <summary>
        /// Null or empty entries are skipped; when there are none, counter equals i and entry i
        /// goes under MruKeyName + i. A full list plus a new path writes its last entry to a slot
        /// GetMRUList does not read, so that entry drops off the menu.
        /// </summary>
        private void WriteMruList()
        {
            int counter = 0;
            for (int i = 0; i < mruList.Count; i++)	
            {
                if (mruList[i] != null && (string)mruList[i] != "")
                    {
                    DAvE3FxCore.Utility.Instance.RegistryW(DAvE3FxCore.Utility.Instance.AppRegPath, MruKeyName + i, (string)mruList[counter++]);
                    }
            }				
        }
        #endregion

	
	}
}
