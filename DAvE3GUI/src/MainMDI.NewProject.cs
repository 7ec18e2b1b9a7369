/*
 * Creates a new project, and a new workspace first when none is open, and opens the configuration
 * dialogs for nodes of the knowledge tree. menuNewProject_Click gets names and directories from
 * FormToCreateNew and clears or creates the directories on disk. It then builds the project
 * through CreateProjects, wraps it in a container project, and registers, saves and shows that
 * container. DisplayKTreeNode is the delegate attached to tree nodes and switches on the node's
 * type: SELECTION replaces a project with one built from the chosen child node, GROUP builds or
 * reuses a cached dialog, and KBS shows the controller's dialogs. Shared state lives in the
 * WorkspaceMgr.Instance singleton: current names and paths, prjOrder, prjTrees, prjInfos and
 * prjControllers.
 */
using System;
using System.Windows.Forms;
using System.IO;

using DAvE3FxCore;

using System.Xml.XPath;

namespace DAvE3GUI
{
    public partial class MainMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs in stages: dialog and clash checks, directory work inside one try, then tree
        /// building, registration and saving after it. Any exception in the first stage is shown as
        /// fatal and nothing is created. A Cancel, a No or a failed directory check returns before
        /// any project object is registered.
        /// </summary>
        public void menuNewProject_Click()
        {
            // The status bar and log are emptied so that only messages from this creation show up.
            statusBar.Panels.Clear();
            logView.ClearLog();

            // tNewWS makes the dialog also ask for a workspace name and folder, and later decides
            // whether the workspace directory is made and the order list is cleared.
            bool tNewWS = false;
            bool forNProject = true;

            // An empty CurSlnName means no workspace is open, so the tree is formed here before
            // any project can be built from it.
            if(WorkspaceMgr.Instance.CurSlnName=="")
            {
                tNewWS = true;

                WorkspaceMgr.Instance.FormKTree();
                // The delegate is kept in a field because CreateProjects attaches the same one to
                // the node it builds from. Here it is added only to the direct children of the
                // root, not to deeper nodes.
                dispDelegate = new KTreeNode.DisplayKTreeNode(DisplayKTreeNode);
                foreach (KTreeNode node in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                {
                    node.AddDispDelegate(dispDelegate);
                }
            }

            // The container project only gets a name and directory here; the root project built
            // from the tree is added into it after the try block.
            iDAvE.Project tDORBEDEXPrj = new iDAvE.Project();

            FormToCreateNew tFTDlg = new FormToCreateNew(tNewWS,forNProject,WorkspaceMgr.Instance.CurSlnPath);

            // Everything up to the catch can throw; the catch turns any exception into one fatal
            // error message and returns, so the steps after the block run only on success.
            try
            {
                if(tFTDlg.ShowDialog()==DialogResult.Cancel)
                {
                    return;
                }
            
                string tPrjPath = tFTDlg.curPrjDir;
                string tPrjName = tFTDlg.curPrjName;

                bool tCreateNewPrj = false;

                // A name clash gives the user a choice: Yes closes and unregisters the old
                // project, and No leaves the method with nothing changed.
                if(WorkspaceMgr.Instance.IsProjectExists(tPrjName))
                {
                    if(MessageBox.Show("Project with name \"" + tPrjName + "\" already exists in the current workspace. Overwrite it ?","Project Exists",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
                    {

                        // The key returned here is the one used for prjTrees, CloseProject,
                        // prjOrder and the tree viewer below, so the same string must reach all
                        // four.
                        string tIndexingStr = GetPrjNameAsKey(tPrjName);

                        iDAvE.Project existingPrj;
                        existingPrj = (iDAvE.Project)WorkspaceMgr.Instance.prjTrees[tIndexingStr];
                        // A clash that prjTrees cannot resolve throws, and the catch at the end of
                        // the try reports it as a creation error.
                        if (existingPrj == null)
                        {
                            throw new Exception("Project \""+ tPrjName + "\" not found.");
                        }
                        // The old project's configuration dialogs are closed before CloseProject
                        // so none of them stays open on a project that is being removed.
                        this.CloseCfgDlgs(existingPrj);

                        WorkspaceMgr.Instance.CloseProject(tIndexingStr, false);

                        WorkspaceMgr.Instance.prjOrder.Remove(tIndexingStr);
                        // The flag passed to RemoveProjectNode is true only when the project's key
                        // equals the workspace name.
                        if (WorkspaceMgr.Instance.CurSlnName == tIndexingStr)
                        {
                            this.prjTreeViewer.RemoveProjectNode(tIndexingStr, true);
                        }
                        else
                        {
                            this.prjTreeViewer.RemoveProjectNode(tIndexingStr, false);
                        }

                        // With tCreateNewPrj false, an existing project directory is deleted later
                        // without a second question, since the user already agreed to overwrite.
                        tCreateNewPrj = false;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // tCreateNewPrj true means the project is new to this workspace, so an
                    // existing directory of the same name still needs the user's consent below.
                    tCreateNewPrj = true;
                }



                // The current name and path are read again after the try block, where they name
                // the root project and the ProjectInfo entry.
                WorkspaceMgr.Instance.CurPrjPath = tPrjPath;
                WorkspaceMgr.Instance.CurPrjName = tPrjName;
            
                tDORBEDEXPrj.ProjectName = tPrjName;
                tDORBEDEXPrj.ProjectDir = tPrjPath;

                // For a new workspace the folder is made fresh: created if missing, or, after a
                // Yes, deleted with all its contents and created again.
                if (tNewWS)
                {
                    string tNewWSPath = tFTDlg.curWSDir;
                    string tWS = "New Workspace";

                    if (!(Directory.Exists(tNewWSPath)))
                    {
                        // CreateDirectory returns the DirectoryInfo of the folder; the Exists
                        // check turns an unexpected result into a reported error.
                        DirectoryInfo tDir = Directory.CreateDirectory(tNewWSPath);
                        if (!(tDir.Exists))
                        {
                            throw new Exception("Unable to create directory \"" + tNewWSPath + "\"");
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Directory \"" + tNewWSPath + "\" already exists. Overwrite it ?", tWS, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                        // The check comes before the recursive delete, so a folder in use ends in
                        // a message box instead of a delete that fails part way.
                        if (!(DirDeletionPossible(tNewWSPath)))
                        {
                            MessageBox.Show(this, "Unable to create new workspace." + "\n" + "[Details: Can't overwrite \"" + tNewWSPath + "\" directory." + "\n" + "Some of the files/directories are being opened/used by another process.]", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }

                        // The second argument true removes every file and subfolder, so any
                        // content in the old workspace folder is lost.
                        Directory.Delete(tNewWSPath, true);

                        DirectoryInfo tDir = Directory.CreateDirectory(tNewWSPath);
                        if (!(tDir.Exists))
                        {
                            throw new Exception("Unable to create directory \"" + tNewWSPath + "\"");
                        }
                    }
                    // The workspace name and path are only set once its folder exists, so an
                    // earlier return leaves no workspace recorded.
                    WorkspaceMgr.Instance.CurSlnName = tFTDlg.curWSName;
                    WorkspaceMgr.Instance.CurSlnPath = tFTDlg.curWSDir;

                    // The solution node goes into the tree viewer before any project node is added
                    // under it.
                    prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);
                    
                    WorkspaceMgr.Instance.IsNewWS = true;
                    
                }

                // Three cases reach this test. Overwriting a clashing project (tCreateNewPrj
                // false) deletes the folder at once, and so does a new project in a new workspace.
                // A new project in an existing workspace asks first, and No cancels creation.
                if(Directory.Exists(tPrjPath))
                {
                    bool tOverWrite = true;
                    if(tCreateNewPrj)
                    {
                        if(tNewWS)
                        {
                            tOverWrite = true;
                        }
                        else
                        {
                            if(MessageBox.Show("Project Directory \""+tPrjPath+"\" exists. Overwrite ?","Create New Project.",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                tOverWrite = true;
                            }
                            else
                            {
                                tOverWrite = false;
                            }
                        }
                    }

                    if(tOverWrite)
                    {
                        // Recursive delete of the project folder; whatever the cause of a failure,
                        // it is reported with this one generic message and the original exception
                        // text is dropped.
                        try
                        {
                            Directory.Delete(tPrjPath,true);
                        }
                        catch(Exception)
                        {
                            throw new Exception("Unable to delete directory \""+tPrjPath+"\"");
                        }

                        // The folder is recreated empty so the project files are written into a
                        // clean directory.
                        DirectoryInfo tDir = Directory.CreateDirectory(tPrjPath);
                        if(!(tDir.Exists))
                        {
                            throw new Exception("Unable to create directory \""+tPrjPath+"\"");
                        }
                    }
                    else
                    {
                        // When the user declines and the workspace was only just made here, its
                        // name, path and tree node are cleared so the application is back to
                        // having no open workspace.
                        if(tNewWS)
                        {
                            WorkspaceMgr.Instance.CurSlnName = "";
                            WorkspaceMgr.Instance.CurSlnPath = "";
                            this.prjTreeViewer.RemoveWorkspace();
                        }
                        return;
                    }
                }
            }
            catch(Exception e)
            {
                // Fatal severity and an immediate return: no project info, tree node or order
                // entry has been added at this point.
                WorkspaceMgr.Instance.ErrHandler.ShowError("Create Project","Create Project","Error in Creation of Project [Details: "+e.Message+" ]",Severity.Fatal);

                return;

            }

            // The root node of the tree is the source of the whole project; a null root ends in
            // the KTree error in the else branch and nothing is created.
            KTreeNode tRootNode = WorkspaceMgr.Instance.GetRootNode();

            if(tRootNode!=null)
            {
                ProjectInfo tPrjInfo;
	
				// A ProjectInfo keyed by the current project name is added before the project is
				// built, so it exists when later steps look the project up by name.
				tPrjInfo = new ProjectInfo();
				tPrjInfo.PrjName = WorkspaceMgr.Instance.CurPrjName;

                WorkspaceMgr.Instance.prjInfos.Add(WorkspaceMgr.Instance.CurPrjName,tPrjInfo);
                
                //Always project(root project) will be Root Node and will have complete tree.
                iDAvE.Project tRPrj = CreateProjects(WorkspaceMgr.Instance.CurPrjName,WorkspaceMgr.Instance.CurPrjName,WorkspaceMgr.Instance.CurPrjPath,tRootNode,true,false);
                // The root project is placed inside the container project tDORBEDEXPrj, and the
                // container is what becomes active and is saved.
                Utility.Instance.AddPrjToParentPrj(ref tDORBEDEXPrj, ref tRPrj);

                // The container, not the root project, becomes the active project, and its name
                // and path are what the workspace keeps as active.
                WorkspaceMgr.Instance.CurActiveProject = tDORBEDEXPrj;
                SetActiveFlag(tDORBEDEXPrj);
                WorkspaceMgr.Instance.ActivePrjName = tDORBEDEXPrj.ProjectName;
                // ActivePrjPath is taken from ProjectPath, while the container was given
                // ProjectDir earlier.
                WorkspaceMgr.Instance.ActivePrjPath = tDORBEDEXPrj.ProjectPath;

				// For a new workspace the order list is cleared first, so this project becomes its
				// only entry. It is listed before the saves, so the workspace file
				// written with it names it.
				if(tNewWS)
                	WorkspaceMgr.Instance.prjOrder.Clear();
                
				// The container's name goes to the end of prjOrder; for a new workspace it is the
				// only entry.
				WorkspaceMgr.Instance.prjOrder.Add(tDORBEDEXPrj.ProjectName);
                // Registration, the tree node and both saves only happen when the container holds
                // child projects; without them these steps are skipped and the code below still
                // runs.
                if(tDORBEDEXPrj.projects!=null)
                {
                    // A busy cursor covers the saves and is set back to the arrow when they
                    // finish.
                    this.Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.AddProject(tDORBEDEXPrj.ProjectName,ref tDORBEDEXPrj);
                    this.prjTreeViewer.AddProjectNode(ref tDORBEDEXPrj);
                    // The project is saved before the workspace so the workspace file is written
                    // after the project it lists.
                    WorkspaceMgr.Instance.SaveProject(tDORBEDEXPrj.ProjectName);
                    
                    WorkspaceMgr.Instance.SaveOnlyWorkspace();
                    this.Cursor = Cursors.Arrow;
                }

                // Marked as saved once whether or not the saves above ran.
                WorkspaceMgr.Instance.curWSSavedOnce = true;
                this.Cursor = ProgressCursorAni.GetCursor();

                try
                {
                    // Change handlers are registered for the root project; a failure here only
                    // resets the cursor and shows no message.
                    WorkspaceMgr.Instance.RegVarChngHdlr(tRPrj);
                }
                catch
                {
                    this.Cursor = Cursors.Arrow;
                }
                // Same flag rule as for RemoveProjectNode: true only when the project has the
                // workspace's name.
                if (WorkspaceMgr.Instance.CurSlnName == tDORBEDEXPrj.ProjectName)
                {
                    this.prjTreeViewer.SetActiveProject(tDORBEDEXPrj.ProjectName, true);
                }
                else
                {
                    this.prjTreeViewer.SetActiveProject(tDORBEDEXPrj.ProjectName, false);
                }

                // The tree is expanded and the arrow cursor set back as the last steps of a
                // successful creation.
                this.prjTreeViewer.ActExpnd();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Create New Workspace","Create New Workspace","KTree not valid",Severity.Fatal);
            }
        }

        
        /// <summary>
        /// Builds one project from a tree node through a new ProjectCon and returns it, or shows a
        /// fatal error and returns null if any step throws. dorbedexPrjName names the container the
        /// project belongs to and prjName the project itself. menuNewProject_Click passes
        /// refreshKTree true and selected false; DisplayKTreeNode passes false and true for the
        /// node chosen in a selection dialog.
        /// </summary>
        private iDAvE.Project CreateProjects(string dorbedexPrjName,string prjName, string prjPath, KTreeNode kTreeNode, bool refreshKTree, bool selected)
        {
            // The same handler as the close-dialogs menu command runs first, so no dialog stays
            // open while a project is being built.
            menuViewCloseDialogs_Click();

            iDAvE.Project tDORBEDEXPrj = null;

            try
            {
                this.Cursor = ProgressCursorAni.GetCursor();
                if (refreshKTree)
                {
                    // RefreshKTree takes the node by reference, so the node used below is whatever
                    // it leaves in kTreeNode.
                    WorkspaceMgr.Instance.RefreshKTree(ref kTreeNode);
                }

                ProjectCon tPrjCon = new ProjectCon();
                // The node gets the form's display delegate so that later clicks on it reach
                // DisplayKTreeNode.
                kTreeNode.AddDispDelegate(this.dispDelegate);

                tDORBEDEXPrj = tPrjCon.CreateProject(dorbedexPrjName,prjName, prjPath, ref kTreeNode, selected);
                // The handlers are subscribed after CreateProject returns, so they receive only
                // updates raised after that point.
                SubscribePrjCons();

                this.Cursor = Cursors.Arrow;
            }
            catch
            {
                // Whatever threw, the user sees one generic message, the cursor is reset and the
                // caller receives null.
                WorkspaceMgr.Instance.ErrHandler.ShowError("CreateProject","CreateProject","Unable to create new project.",Severity.Fatal);
                this.Cursor = Cursors.Arrow;
                return null;
            }
            

            return tDORBEDEXPrj;
        }
        /// <summary>
        /// Depth-first search for a node by its path key. Each level first looks the key up in the
        /// node's own child map, then recurses into each child in turn and returns the first match.
        /// The node passed in is never compared itself. Example: a key two levels down misses the
        /// root's map, is found in the first child's map and is returned from that call.
        /// </summary>
        private KTreeNode GetKTreeNodeFromCurrentKTree(KTreeNode kTreeNode, string ndisPath)
        {
            // The cast and null check expect the child map's indexer to return null for a missing
            // key instead of throwing.
            KTreeNode tTargetNode = (KTreeNode)kTreeNode.kTreeNodes[ndisPath];

            if(tTargetNode!=null)
            {
                return tTargetNode;
            }

            foreach(KTreeNode tEachNode in kTreeNode.kTreeNodes.Values)
            {
                tTargetNode = this.GetKTreeNodeFromCurrentKTree(tEachNode,ndisPath);

                if(tTargetNode!=null)
                {
                    return tTargetNode;
                }
            }

            // Null when no node at any depth has the key.
            return null;
        }
        /// <summary>
        /// Delegate called for a tree node and its project. Dialogs are bound to the controller's
        /// refPrj and its own controller when refPrj is set, and to prj and its controller
        /// otherwise. Each branch then handles SELECTION, GROUP or KBS. Exceptions not caught
        /// inside end as one fatal message, and the cursor is restored at the end on every path.
        /// </summary>
        public void DisplayKTreeNode(KTreeNode kTreeNode, iDAvE.Project prj)
        {
            try
            {
                iDAvE.Project tDORBEDEXPrj;

                // The container that holds prj supplies the title prefix for group dialogs and the
                // configured flag that gates GROUP and KBS.
                tDORBEDEXPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj(prj);

				if(tDORBEDEXPrj==null)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("Display Node","Display Node","Unable to display Node.",Severity.Fatal);
                    return;
                }

                bool tCfg = tDORBEDEXPrj.IsConfigured();

                // Controllers are keyed by the hash code of their project object, so the lookup
                // needs the same project instance that was registered.
                ProjectCon tPrjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
                
                // With a referenced project, the selection, dialogs and event handlers all work on
                // refPrj and its controller nPrjCon instead of prj.
                if(tPrjCon.refPrj != null)
                {
                    iDAvE.Project tNPrj;
                    tNPrj = tPrjCon.refPrj;
                    ProjectCon nPrjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[tNPrj.GetHashCode()];
                    
                    switch(kTreeNode.ndInfo.type)
                    {
                    //Selection Node
                        case "SELECTION" :
                            // The dialog lists the node's children; on OK its selKTreeNode is the
                            // child that the new project is built from.
                            SelectionDialog tSelDlg = new SelectionDialog(ref kTreeNode.kTreeNodes);
							
                            if(tSelDlg.ShowDialog() == DialogResult.OK)
                            {
                                this.ShowBusyCursor();
                                try
                                {
                                    // Parent and container are looked up for the referenced
                                    // project, not for prj.
                                    iDAvE.Project parentPrj = WorkspaceMgr.Instance.FindParentPrj(tNPrj);
                                    iDAvE.Project chldPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj(tNPrj);

                                    if(chldPrj==null)
                                    {
                                        WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg","Display Selection Dialog","Error in creating project.",Severity.Fatal);

                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }

                                        throw new Exception("Error in creating project.");
                                    }

                                    // The new project is built in the container's directory from
                                    // the chosen node, without refreshing the tree and with
                                    // selected true.
                                    iDAvE.Project tSelPrj = this.CreateProjects(chldPrj.ProjectName,tSelDlg.selKTreeNode.ndInfo.name,chldPrj.ProjectDir,tSelDlg.selKTreeNode,false,true);
                                    tSelPrj.modified = true;

                                    tSelDlg.Close();
                                    // Records which selection project the new project replaced,
                                    // keyed by the new project's hash code.
                                    WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(tSelPrj.GetHashCode(),tNPrj);

                                    // The new project takes prj's place under the parent found for
                                    // the referenced project.
                                    Utility.Instance.ReplacePrj(ref parentPrj,ref prj,ref tSelPrj);

                                    // The container is saved before InitSync, so its file already
                                    // holds the replacement if the sync fails.
                                    WorkspaceMgr.Instance.SaveProject(chldPrj.ProjectName);
                                                       
                                    this.ShowBusyCursor();
                                    try
                                    {
                                        // initSyncInProgress is set to true only while InitSync
                                        // runs.
                                        this.initSyncInProgress = true;
                                        WorkspaceMgr.Instance.InitSync();
                                        this.initSyncInProgress = false;
                                        // A failure in InitSync or in saving the workspace gives a
                                        // warning, not a fatal error, and the steps below still
                                        // run.
                                        WorkspaceMgr.Instance.SaveWorkspace();
                                    }
                                    catch
                                    {
                                        this.Cursor = Cursors.Arrow;
                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }
                                        WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync","InitSync","Init Sync Failed.",Severity.Warning);
                                    }
                            

                                    try
                                    {
                                        // Called with no argument after the swap, so the change
                                        // handlers are registered again; a failure here is
                                        // reported as fatal but does not stop the steps below.
                                        WorkspaceMgr.Instance.RegVarChngHdlr();
                                    }
                                    catch
                                    {
                                        this.Cursor = Cursors.Arrow;
                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }
                                        WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr","RegVarChngdHdlr","Register Var Changed Handler Failed.",Severity.Fatal);
                                    }

                                    this.Cursor = Cursors.Arrow;

                                    // The configured flag is refreshed before it is read, so the
                                    // test below sees the state after the swap and sync.
                                    chldPrj.RefreshCfgFlag();


                                    try
                                    {
                                        this.prjTreeViewer.RefreshPrjTree();
                                    }
                                    catch
                                    {
                                    }

                                    // Once configured, the container's first child is opened as a
                                    // project node whose parent is the container.
                                    if(chldPrj.IsConfigured() && (chldPrj.projects!=null) && (chldPrj.projects[0]!=null))
                                    {
                                        DAvEPrjTreeNode prjNode1 = new DAvEPrjTreeNode();
						                prjNode1.tag = chldPrj.projects[0];
						                prjNode1.type = NodeTypes.ProjectNode;
						                prjNode1.parentPrj = chldPrj;
						                this.DispDAvEPrjTreeNode(ref prjNode1);
                                    }

                                    this.prjTreeViewer.RefreshPrjTree();
                                    try
                                    {
                                        this.RestoreCursor();
                                    }
                                    catch
                                    {
                                    }

                                    // While the new project is still unconfigured, each child of
                                    // type SELECTION opens its own selection dialog through a
                                    // recursive call. Example: children of types GROUP and
                                    // SELECTION give exactly one more dialog.
                                    if(!tSelPrj.IsConfigured())
                                    {
                                        this.prjTreeViewer.ExpandSelProject();
                                        foreach(iDAvE.Project tEachPrj in tSelPrj.projects)
                                        {
                                            if(tEachPrj.ProjectType=="SELECTION")
                                            {
                                                KTreeNode innerkTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(tEachPrj.NDISVirtualPath);

                                                DisplayKTreeNode(innerkTreeNode,tEachPrj);
                                            }

                                        }
                                    }
                                }
                                catch
                                {
                                    try
                                    {
                                        this.RestoreCursor();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // The selection project is expanded whether the dialog ended with OK
                            // or not.
                            this.prjTreeViewer.ExpandSelProject();
                            break;
                    //Group Node
                        case "GROUP" :
                            // Group dialogs are only opened for a configured container; otherwise
                            // the user gets a warning and a hint to select the MCU first.
                            if(tCfg)
                            {
                                KBSDialog tDlg = null;

                                // Dialogs are cached in the controller by dialog name, so a second
                                // click on the node reuses the open one instead of building it
                                // again.
                                tDlg = (KBSDialog)nPrjCon.dlgs[kTreeNode.ndInfo.groupInfo.dlg.name];

                                if(tDlg == null)
                                {
                                    tDlg = new KBSDialog();
                                    // The dialog description is read as one string from the node's
                                    // NDIS file and is the input to the builder below.
                                    string tDialogInfo = kTreeNode.ndInfo.groupInfo.dlg.GetString(kTreeNode.NDISFilePath);

                                    string tTextStr="";

                                    int textStart = tDialogInfo.IndexOf("Text='");
                                    int textEnd = tDialogInfo.IndexOf("'>");

                                    // The title is rewritten only when "Text='" comes before the
                                    // first "'>". Example with container "P1": "<Dlg
                                    // Text='Ports'>" has textStart 5 and textEnd 16. tTextStr
                                    // becomes "Ports", then "Text='P1 :: Ports'", and the result
                                    // is "<Dlg Text='P1 :: Ports'>".
                                    if((textStart<textEnd) && (textStart>=0))
                                    {
                                        // Cutting at textEnd and then before textStart leaves just
                                        // "Text='" and the title, and the Replace strips the
                                        // prefix.
                                        tTextStr = tDialogInfo.Remove(textEnd,tDialogInfo.Length - textEnd);
                                        tTextStr = tTextStr.Remove(0,textStart);
                                        tTextStr = tTextStr.Replace("Text='","");
                                        string[] strArray = new string[] {"Text='",tDORBEDEXPrj.ProjectName," :: ",tTextStr,"'"
                                                                    };
                                        tTextStr = string.Concat(strArray);


                                        // Removes textEnd - textStart + 1 characters, from the "T"
                                        // of "Text='" through the closing quote, and leaves "'>"
                                        // alone. The new "Text='...'" text, which ends in its own
                                        // quote, goes in at the same index.
                                        tDialogInfo = tDialogInfo.Remove(textStart,textEnd-textStart+1);
                                        tDialogInfo = tDialogInfo.Insert(textStart,tTextStr);
                                    }
                                    DialogBuilder builder = new DialogBuilder();
                                    tDlg.BlockEvents = true;
                                    // The builder creates the dialog from the description bound to
                                    // the referenced project, and UpdateDialog then fills it from
                                    // the same description.
                                    tDlg = builder.CreateDialog(tDialogInfo,tNPrj);
                                    builder.UpdateDialog(tDlg,tDialogInfo,tNPrj);
                                    // The dialog's MDI parent is the dlgDisplay of the application
                                    // window held by ProjectCon.
                                    tDlg.MdiParent = ((MainMDI)ProjectCon.AppWin).dlgDisplay;
                                    tDlg.pnlMenu.Visible = false;
                                    // Events are enabled on the built dialog only after it is
                                    // built, updated and parented, and just before its handler is
                                    // attached.
                                    tDlg.BlockEvents = false;
                                    // Group dialog events go to the controller of the referenced
                                    // project.
                                    tDlg.KBSDialogEvent +=new KBSDialogEventHdlr(nPrjCon.HandleGroupEvent);
                                
                                    // The new dialog goes into the cache under the same name used
                                    // for the lookup above.
                                    nPrjCon.dlgs[kTreeNode.ndInfo.groupInfo.dlg.name] = tDlg;
                                    tDlg.Show();
                                }
                            
                                // Both a cached and a new dialog are made visible and raised.
                                tDlg.Visible = true;
                                tDlg.BringToFront();
                            }
                            else
                            {
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog","Display Group Dialog","Project Not Configured completely. Group Dialog cannot be displayed.",Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs","Display Group Dialog",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            }
                        
                            break;
                    
                    //KBS Node
                        case "KBS" :
                            // The cursor is restored before the KBS dialogs open, in either
                            // outcome of the configured test.
                            try
                            {
                                this.RestoreCursor();
                            }
                            catch
                            {
                            }

                            
                            if(tCfg)
                            {
                                // The startup dialog name comes from prj's controller but is shown
                                // by the referenced project's controller, followed by each name in
                                // the referenced project's DialogNames.
                                nPrjCon.ShowDialog(tPrjCon.startupDlgName);
                                
                                if(tNPrj.DialogNames!=null)
                                {
                                    foreach(string dlgName in tNPrj.DialogNames)
                                    {
                                        nPrjCon.ShowDialog(dlgName);
                                    }
                                }
                            
                            }
                            else
                            {
                                try
                                {
                                    this.prjTreeViewer.ActExpnd();
                                }
                                catch
                                {
                                }
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayKBSDialogs","Display KBS Dialog","Project Not Configured completely. KBS Dialogs cannot be displayed.", Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs","Display KBS Dialogs",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            }
                        
                            break;
                        default :
                            // Any type other than the three above only gets a warning box.
                            MessageBox.Show("Unknown Node","Unknown Node",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                    }

                }
                else
                {
                    // No referenced project: the same three cases run against prj and its own
                    // controller tPrjCon.
                    switch(kTreeNode.ndInfo.type)
                    {
                        //Selection Node
                        case "SELECTION" :
                            SelectionDialog tSelDlg = new SelectionDialog(ref kTreeNode.kTreeNodes);
							
                            if(tSelDlg.ShowDialog() == DialogResult.OK)
                            {
                                this.ShowBusyCursor();
                                try
                                {
                                    // Parent and container are those of prj itself in this branch.
                                    iDAvE.Project parentPrj = WorkspaceMgr.Instance.FindParentPrj(prj);
                                    iDAvE.Project chldPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj(prj);

                                    if(chldPrj==null)
                                    {
                                        WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg","Display Selection Dialog","Error in creating project.",Severity.Fatal);
                                    
                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }

                                        throw new Exception("Error in creating project.");
                                    }

                                    iDAvE.Project tSelPrj = this.CreateProjects(chldPrj.ProjectName,tSelDlg.selKTreeNode.ndInfo.name,chldPrj.ProjectDir,tSelDlg.selKTreeNode,false,true);
                                    tSelPrj.modified = true;

                                    tSelDlg.Close();
                                    // The replaced project recorded for the new one is prj itself.
                                    WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(tSelPrj.GetHashCode(),prj);

                                    Utility.Instance.ReplacePrj(ref parentPrj,ref prj,ref tSelPrj);

                                    WorkspaceMgr.Instance.SaveProject(chldPrj.ProjectName);
                                    

                                    this.ShowBusyCursor();
                                    try
                                    {
                                        this.initSyncInProgress = true;
                                        WorkspaceMgr.Instance.InitSync();
                                        this.initSyncInProgress = false;
                                        // After a successful sync the container is saved again and
                                        // then only the workspace file, unlike the other branch,
                                        // which calls SaveWorkspace.
                                        WorkspaceMgr.Instance.SaveProject(chldPrj.ProjectName);
                                        WorkspaceMgr.Instance.SaveOnlyWorkspace();
                                    }
                                    catch
                                    {
                                        this.Cursor = Cursors.Arrow;
                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }

                                        WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync","InitSync","Init Sync Failed.",Severity.Warning);
                                    }
                            

                                    try
                                    {
                                        WorkspaceMgr.Instance.RegVarChngHdlr();
                                    }
                                    catch
                                    {
                                        this.Cursor = Cursors.Arrow;
                                        try
                                        {
                                            this.RestoreCursor();
                                        }
                                        catch
                                        {
                                        }
                                        WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr","RegVarChngdHdlr","Register Var Changed Handler Failed.",Severity.Fatal);
                                    }

                                    this.Cursor = Cursors.Arrow;

                                    chldPrj.RefreshCfgFlag();

                                    try
                                    {
                                        this.prjTreeViewer.RefreshPrjTree();
                                    }
                                    catch
                                    {
                                    }

                                    if(chldPrj.IsConfigured() && (chldPrj.projects!=null) && (chldPrj.projects[0]!=null))
                                    {
                                        DAvEPrjTreeNode prjNode1 = new DAvEPrjTreeNode();
						                prjNode1.tag = chldPrj.projects[0];
						                prjNode1.type = NodeTypes.ProjectNode;
						                prjNode1.parentPrj = chldPrj;
						                this.DispDAvEPrjTreeNode(ref prjNode1);
                                    }

                                    this.prjTreeViewer.RefreshPrjTree();

                                    // If the changed container is the active project, it is marked
                                    // active again in the refreshed tree, with the same
                                    // workspace-name flag used elsewhere.
                                    if(WorkspaceMgr.Instance.CurActiveProject.ProjectName==chldPrj.ProjectName)
                                    {
                                        if (WorkspaceMgr.Instance.CurSlnName == chldPrj.ProjectName)
                                        {
                                            this.prjTreeViewer.SetActiveProject(chldPrj.ProjectName, true);
                                        }
                                        else
                                        {
                                            this.prjTreeViewer.SetActiveProject(chldPrj.ProjectName, false);
                                        }
                                    }


                                    try
                                    {
                                        this.RestoreCursor();
                                    }
                                    catch
                                    {
                                    }


                                    if(!tSelPrj.IsConfigured())
                                    {

                                        this.prjTreeViewer.ExpandSelProject();
                                        // Here the new project itself is checked as well: if it is
                                        // a selection, its own dialog opens before those of its
                                        // children.
                                        if(tSelPrj.ProjectType=="SELECTION")
                                        {
                                            KTreeNode innerkTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(tSelPrj.NDISVirtualPath);
                                            DisplayKTreeNode(innerkTreeNode,tSelPrj);
                                        }

                                        // Children are only walked when the project has any.
                                        if(tSelPrj.projects!=null)
                                        {
                                            foreach(iDAvE.Project tEachPrj in tSelPrj.projects)
                                            {
                                                if(tEachPrj.ProjectType=="SELECTION")
                                                {
                                                    KTreeNode innerkTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(tEachPrj.NDISVirtualPath);

                                                    DisplayKTreeNode(innerkTreeNode,tEachPrj);
                                                }

                                            }
                                        }
                                    }
                                }
                                catch(Exception)
                                {
                                    try
                                    {
                                        this.RestoreCursor();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            this.prjTreeViewer.ExpandSelProject();
                            break;
                        //Group Node
                        case "GROUP" :
                            if(tCfg)
                            {
                                KBSDialog tDlg = null;

                                // The cache here is prj's controller, since no referenced project
                                // is involved.
                                tDlg = (KBSDialog)tPrjCon.dlgs[kTreeNode.ndInfo.groupInfo.dlg.name];

                                if(tDlg == null)
                                {
                                    tDlg = new KBSDialog();
                                    string tDialogInfo = kTreeNode.ndInfo.groupInfo.dlg.GetString(kTreeNode.NDISFilePath);
                                    string tTextStr="";

                                    int textStart = tDialogInfo.IndexOf("Text='");
                                    int textEnd = tDialogInfo.IndexOf("'>");

                                    if((textStart<textEnd) && (textStart>=0))
                                    {
                                        tTextStr = tDialogInfo.Remove(textEnd,tDialogInfo.Length - textEnd);
                                        tTextStr = tTextStr.Remove(0,textStart);
                                        tTextStr = tTextStr.Replace("Text='","");
                                        string[] strArray3 = new string[] {"Text='",tDORBEDEXPrj.ProjectName," :: ",tTextStr,"'"
                                                                     };
                                        tTextStr = string.Concat(strArray3);


                                        tDialogInfo = tDialogInfo.Remove(textStart,textEnd-textStart+1);
                                        tDialogInfo = tDialogInfo.Insert(textStart,tTextStr);
                                    }

                                    DialogBuilder builder = new DialogBuilder();
                                    tDlg.BlockEvents = true;
                                    tDlg = builder.CreateDialog(tDialogInfo,prj);
                                    builder.UpdateDialog(tDlg,tDialogInfo,prj);
                                    // Two assignments of MdiParent follow each other, and the
                                    // second one is the value that holds.
                                    tDlg.MdiParent = this.dlgDisplay;
                                    tDlg.MdiParent = ((MainMDI)ProjectCon.AppWin).dlgDisplay;
                                    tDlg.pnlMenu.Visible = false;
                                    tDlg.BlockEvents = false;
                                    // Group events go to prj's own controller in this branch.
                                    tDlg.KBSDialogEvent +=new KBSDialogEventHdlr(tPrjCon.HandleGroupEvent);
                                
                                    tPrjCon.dlgs[kTreeNode.ndInfo.groupInfo.dlg.name] = tDlg;
                                    tDlg.Show();
                                }
                            
                                tDlg.Visible = true;
                                tDlg.BringToFront();
                            }
                            else
                            {
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog","Display Group Dialog","Project Not Configured completely. Group Dialog cannot be displayed.",Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs","Display Group Dialog",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            }
                            break;
                        //KBS Node
                        case "KBS" :

                            // In this branch the cursor is restored only on the configured path.
                            if(tCfg)
                            {
                                try
                                {
                                    this.RestoreCursor();
                                }
                                catch
                                {
                                }

                                // Startup dialog first, then each name listed by prj, all through
                                // prj's controller.
                                tPrjCon.ShowDialog(tPrjCon.startupDlgName);
                                
                                if(prj.DialogNames!=null)
                                {
                                    foreach(string dlgName in prj.DialogNames)
                                    {
                                        tPrjCon.ShowDialog(dlgName);
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    this.prjTreeViewer.ActExpnd();
                                }
                                catch
                                {
                                }

                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayKBSDialogs","Display KBS Dialogs","Project Not Configured completely. KBS Dialogs cannot be displayed.",Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs","Display KBS Dialogs",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            }
                        
                            break;
                        default :
                            MessageBox.Show("Unknown Node","Unknown Node",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch(Exception e)
            {
                // Exceptions from any branch that are not caught inside, including the one thrown
                // when no container is found during a selection, end up here as one fatal message.
                WorkspaceMgr.Instance.ErrHandler.ShowError("ShowDialog","ShowDialog","Unable to show dialog [Details: "+e.Message+"]",Severity.Fatal);
            }
            
            // Runs after every path, including the early return inside the try; errors from
            // RestoreCursor are ignored.
            try
            {
                this.RestoreCursor();
            }
            catch
            {
            }
        }
    }
}
