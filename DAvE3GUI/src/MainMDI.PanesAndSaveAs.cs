/*
 * Handles the main window's docking panes and status bar and carries out "save workspace as" and
 * "save project as". Project controllers raise status and dialog requests. SubscribePrjCons routes
 * them to UpdateStatusBar, which builds status bar panels from an XML string, and to
 * ShowOtherKBSDialogs, which opens named dialogs per project. Resize and collapse handlers keep
 * the dialog pane filling the width that the project tree leaves free, and save the pane layout
 * while the form is minimized. The save-as methods copy project folders, save the inner KBS
 * project into each copy, then close and reopen the workspace or project from its new path.
 * Afterwards they rebuild the project tree, reselect the active project and reshow its
 * configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.IO;
using System.Xml;
using System.IO.Compression;
using QuataRel;
using iDAvE;
using DAvE3FxCore;
using DAvE3GUI;

namespace DAvE3GUI
{
	public partial class MainMDI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subscribes the status bar and the other-KBS-dialog handlers once on every project
		/// controller, children included.
		/// </summary>
		private void SubscribePrjCons()
		{
			// Removing each handler before adding it means repeated calls leave one subscription
			// per controller, because removing a delegate that was never added does nothing.
			foreach (ProjectCon pCon in WorkspaceMgr.Instance.prjControllers.Values)
			{
				pCon.KBSStatusBarHdlr -= new KBSStatusBar(UpdateStatusBar);
				pCon.KBSStatusBarHdlr += new KBSStatusBar(UpdateStatusBar);
				pCon.KBSOtherDialogHdlr -= new KBSOtherDialog(ShowOtherKBSDialogs);
				pCon.KBSOtherDialogHdlr += new KBSOtherDialog(ShowOtherKBSDialogs);
			}
		}

		/// <summary>
		/// Opens dialogs named in a list of "project:dialog" entries, given by a project
		/// controller. For each entry it looks up the project by name across all project trees and
		/// asks that project's controller to show the dialog. Every exception is swallowed, so bad
		/// input shows nothing instead of failing.
		/// </summary>
		public void ShowOtherKBSDialogs(string dialognames)
		{
			try
			{
				char[] cols = { ' ', ',', ':'};
				string[] searchRows;
				// The string is split on commas and each entry on colons; for "P1:DlgA,P2:DlgB",
				// the entries are "P1:DlgA" and "P2:DlgB", and the first gives project "P1" and
				// dialog "DlgA".
				searchRows = dialognames.Split(new char[] { cols[1] });
				char[] tmp = { cols[2] };
				Project curProject = null;
				
				foreach (string str in searchRows)
				{
					string[] indStrs;
					indStrs = str.Split(tmp);

					// The search stops at the first project tree in which GetProject finds a match
					// for the name.
					foreach (Project tmpPrj in WorkspaceMgr.Instance.prjTrees.Values)
					{
						curProject = GetProject(tmpPrj, indStrs[0]);
						if (curProject != null)
						{
							break;
						}
					}
		
					if (curProject != null)
					{	
						// An entry with no colon has no indStrs[1], so the lookup throws, and this
						// inner catch skips only that entry while the rest of the list is still
						// handled.
						try
						{
							((ProjectCon)WorkspaceMgr.Instance.prjControllers[curProject.GetHashCode()]).ShowDialog(indStrs[1]);
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The animated busy cursor and the arrow cursor are set on the form itself, the same way
		/// the save-as methods set them inline.
		/// </summary>
		private void ShowBusyCursor()
		{
			this.Cursor = ProgressCursorAni.GetCursor();
		}
		
		private void RestoreCursor()
		{
			this.Cursor = Cursors.Arrow;
		}
		
		/// <summary>
		/// Rebuilds the status bar from an XML description sent by a project controller. A null or
		/// empty string leaves the bar unchanged. Each KBSStatus element clears the panels, and
		/// each StatusItem adds one panel in document order. A parse error is swallowed, and any
		/// panels added before it stay in place.
		/// </summary>
		public void UpdateStatusBar(string statusdef)
		{
			try
			{
				if (statusdef == null)
				{
					return;
				}

				if (statusdef == "")
				{
					return;
				}

				StringReader xmlStr = new StringReader(statusdef);
				XmlTextReader reader = new XmlTextReader(xmlStr);
				// With no resolver, the reader does not fetch external DTDs or entities named in
				// the status string.
				reader.XmlResolver = null;

				while (reader.Read()) 
				{
					// End tags are skipped, so a closing KBSStatus tag does not clear the panels
					// that were just added.
					if (reader.NodeType != XmlNodeType.EndElement)
					{
						switch (reader.Name)
						{
							case("KBSStatus"):
							{
								statusBar.Panels.Clear();
								break;
							}
							// For <StatusItem Name="Mode" Value="Run"/>, the panel shows "Run",
							// has the tooltip "Mode" and is sized to its text.
							case("StatusItem"):
							{
								string tmpName;
								string tmpValue;

								tmpName = reader.GetAttribute("Name");
								tmpValue = reader.GetAttribute("Value");

								StatusBarPanel statusPanel = new StatusBarPanel();
								statusPanel.Text = tmpValue;
								statusPanel.ToolTipText = tmpName;
								statusPanel.AutoSize = StatusBarPanelAutoSize.Contents;
								statusBar.Panels.Add(statusPanel);
								break;
							}
						}
					}
				}
				// Panels only appear once ShowPanels is set, and this is reached only if the whole
				// string parsed without an exception.
				statusBar.ShowPanels = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Setting cancelDefault stops the docking control's default hide, so the dialog pane
		/// cannot be hidden.
		/// </summary>
		private void DlgDispWndHiding(VisibleStateChangedConstants reason, EventBoolean cancelDefault)
		{
			cancelDefault.Value = true;
		}

		private void LogViewWndHiding(VisibleStateChangedConstants reason, EventBoolean cancelDefault)
		{
			// Disabling the toolbar button while the log view is hidden records in the UI that the
			// log window is closed.
			dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = CommandToolButtonStateConstants.cmdStateDisabled;
			logView.Hide();
		}

		private void PrjTreeViewerWndHiding(VisibleStateChangedConstants reason, EventBoolean cancelDefault)
		{
		}
		private void MainMDI_Resize(object sender, System.EventArgs e)
		{
			// Resize events that come before the docking windows are set up are ignored, because
			// the panes they would resize do not exist yet.
			if (!dockWndInitialized)
			{
				return;
			}

			ResizeWnds();
			
			mainIDEResized = true;
		}

		private void prjTreeViewerWnd_Resize()
		{
			// Widths are in twips. At 15 twips per pixel, a 1000-pixel form is 15000 twips, so a
			// tree of 3000 twips leaves 12000 for the dialog pane.
			dlgDispWnd.DockedSize.Width = (float)Support.PixelsToTwipsX(this.Size.Width) - prjTreeViewerWnd.DockedSize.Width;
			dlgDispWndAutoResize = true;
		}

		private void prjTreeViewerWnd_Collapse() 
		{
			dlgDispWndAutoResize = true;
			// With the tree collapsed, the dialog pane takes the whole form width.
			dlgDispWnd.DockedSize.Width = (float)Support.PixelsToTwipsX(this.Size.Width);
		}

		private void prjTreeViewerWnd_Expand()
		{
			prjTreeViewerWndAutoResize = true;
			dlgDispWndAutoResize = true;

			// The expanded tree gets a quarter of the form width, in integer pixels: a 1203-pixel
			// form gives 300 pixels, which is then converted to twips.
			int width = this.Size.Width / 4;
			prjTreeViewerWnd.DockedSize.Width = (float)Support.PixelsToTwipsX(width);
			prjTreeViewerWnd.Size.Width = (float)Support.PixelsToTwipsX(width);
		}

		private void dlgDispWnd_Resize()
		{            
			prjTreeViewerWndAutoResize = true;
		}

		private void dlgDispWnd_Collapse()
		{       
		}

		private void dlgDispWnd_Expand() 
		{       
			prjTreeViewerWndAutoResize = true;
			dlgDispWndAutoResize = true;
			dlgDispWnd.DockedSize.Width = (float)Support.PixelsToTwipsX(this.Size.Width) - prjTreeViewerWnd.DockedSize.Width;
		}
	   
		/// <summary>
		/// Saves the pane layout when the form is minimized and restores it once on the next normal
		/// or maximized resize. The restore only happens while the Project Explorer button is
		/// enabled and Full Screen is off; otherwise miniFlag stays set until a later resize meets
		/// those conditions.
		/// </summary>
		private void ResizeWnds()
		{
			if ((WindowState == FormWindowState.Maximized) || (WindowState == FormWindowState.Normal))
			{
				if (dsDockWndCtrl.Commands.GetToolButton("ViewProjectExplorer").State == CommandToolButtonStateConstants.cmdStateEnabled  
					&& dsDockWndCtrl.Commands.GetToolButton("FullScreen").State == CommandToolButtonStateConstants.cmdStateDisabled )
				{
					prjTreeViewerWnd.Visible = true;

					if (miniFlag == true)
					{
						logViewWnd.Size.Width = logViewWidth;
						prjTreeViewerWnd.Size.Width = prjTreeWidth;
						dlgDispWnd.Size.Width = dlgDispWidth;

						logViewWnd.DockState = logViewState;
						prjTreeViewerWnd.DockState = prjTreeState;
						dlgDispWnd.DockState = dlgDispState;

						miniFlag = false;
					}
				}

			}
			else if (WindowState == FormWindowState.Minimized)
			{
				// Widths and dock states are captured here so that minimizing and restoring brings
				// back the user's pane layout.
				miniFlag = true;

				logViewWidth = logViewWnd.Size.Width;
				prjTreeWidth = prjTreeViewerWnd.Size.Width;
				dlgDispWidth = dlgDispWnd.Size.Width;

				logViewState = logViewWnd.DockState;
				prjTreeState = prjTreeViewerWnd.DockState;
				dlgDispState = dlgDispWnd.DockState;
			}
		}

		private void prjTreeViewerWnd_Hide(VisibleStateChangedConstants Reason)
		{
			dlgDispWndAutoResize = true;
		}

		/// <summary>
		/// Copies each project under the current workspace folder into newWSDir, saves the
		/// workspace file there, then closes and reopens the workspace from the new file. newWSDir
		/// must end with a path separator, because names are appended to it directly. A project
		/// named like the old workspace is then saved again under the new workspace name. Any
		/// exception resets the cursor and shows an error, and whatever was copied or changed
		/// before it is left as it is.
		/// </summary>
		private void SaveWorkspaceAs(string newWSDir, string newWSName)
		{
			string wsDir = WorkspaceMgr.Instance.CurSlnPath;
			string wsName = WorkspaceMgr.Instance.CurSlnName;
			string prjDir = WorkspaceMgr.Instance.CurPrjPath;
			string prjName = WorkspaceMgr.Instance.CurPrjName;

			bool prjNamedLikeWS = false;
			string wsNamedPrjName = "";

			// The name match is case-sensitive, and the name is kept for the rename step after the
			// workspace is reopened.
			if (WorkspaceMgr.Instance.prjTrees.Count > 0)
			{

				foreach (Project tmpPrj in WorkspaceMgr.Instance.prjTrees.Values)
				{
					if (String.Compare(tmpPrj.ProjectName, wsName, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
					{
						prjNamedLikeWS = true;
						wsNamedPrjName = tmpPrj.ProjectName;
						break;
					}
				}
			}


			try
			{
				this.Cursor = ProgressCursorAni.GetCursor();
				
				//Copy project folder(s)
				foreach (Project tmpPrj in WorkspaceMgr.Instance.prjTrees.Values)
				{
					// Only projects whose folder path contains the workspace folder are copied;
					// other projects keep their old paths.
					int id = tmpPrj.ProjectDir.LastIndexOf(wsDir);
					if (id > -1)
					{
						string oldPrjDir;
						string oldPrjName;
						string newPrjDir;
						string newPrjName;

						oldPrjDir = tmpPrj.ProjectDir;
						oldPrjName = tmpPrj.ProjectName;
						
						// For workspace folder "X\new\" and project "B", the copy goes to
						// "X\new\B\".
						newPrjDir = newWSDir + tmpPrj.ProjectName + "\\";
						newPrjName = tmpPrj.ProjectName;

						CopyProjectData(oldPrjDir, newPrjDir, oldPrjName, newPrjName);

						if (tmpPrj.projects != null && tmpPrj.projects[0] != null)
						{							
							string newDir = newPrjDir + ProjectCon.ConfigDir;

							if (tmpPrj.projects[0].prj != null)
							{
								// The inner project is saved over the copy's own KBS project file in
								// its Configuration folder, the file the copied .davprj names.
								tmpPrj.projects[0].prj.SaveAs(newDir, Path.GetFileNameWithoutExtension(tmpPrj.projects[0].KBSProjFile));
							}
						}
 
						
						tmpPrj.ProjectDir = newPrjDir;
						tmpPrj.ProjectPath = newPrjDir + tmpPrj.ProjectName + ".davprj";

						// If the copied project is the current one, the current-project path
						// follows it into the new folder.
						if (String.Compare(oldPrjName, prjName, false, System.Globalization.CultureInfo.InvariantCulture) == 0 && 
							String.Compare(oldPrjDir, prjDir, false, System.Globalization.CultureInfo.InvariantCulture) == 0 )
						{
							WorkspaceMgr.Instance.CurPrjPath = newPrjDir;
							WorkspaceMgr.Instance.CurPrjName = newPrjName;
						}
					}

				}
			 
				// The new path and name must be set before SaveOnlyWorkspace, so that the
				// workspace file is written to the new location with the updated project paths.
				WorkspaceMgr.Instance.CurSlnPath = newWSDir;
				WorkspaceMgr.Instance.CurSlnName = newWSName;
				WorkspaceMgr.Instance.SaveOnlyWorkspace();
			
				foreach (ProjectCon pCon in WorkspaceMgr.Instance.prjControllers.Values)
				{
					pCon.CloseDialogs();
				}

				// Dialogs are closed first, then the workspace is closed and reopened from the new
				// .davws file, so that every project and controller is rebuilt from the copied
				// files.
				WorkspaceMgr.Instance.CloseWorkspace(false);
				prjTreeViewer.RemoveWorkspace();


                WorkspaceMgr.Instance.CurSlnPath = newWSDir;
				WorkspaceMgr.Instance.CurSlnName = newWSName;
				OpenWorkspace(newWSDir + newWSName + ".davws");
				prjTreeViewer.CreateSlnNode(newWSName);
				Project tmpPrj1 = null;

				foreach  (Project tmpPrj in WorkspaceMgr.Instance.prjTrees.Values)
				{
					tmpPrj1 = tmpPrj;
					prjTreeViewer.AddProjectNode(ref tmpPrj1);
				}

				// Example: workspace "A" holding projects "A" and "B" is saved as "C" in "X\new\".
				// The copies are "X\new\A\" and "X\new\B\". Project "A" is then saved as
				// "X\new\C\C.davprj", and "X\new\A\" is deleted, so the project keeps matching the
				// workspace name.
				if (prjNamedLikeWS == true)
				{                   
                    Project currentPrj, newPrj;
                    string currentPrjPath, newPrjPath;

					currentPrj = (Project)WorkspaceMgr.Instance.prjTrees[wsNamedPrjName];
					currentPrjPath = currentPrj.ProjectDir;
					newPrjPath = WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + @"\";
					// An existing folder with the new workspace name is removed first; if this
					// fails, the operation stops after showing an error.
					if (System.IO.Directory.Exists(newPrjPath) == true)
					{
						try
						{
                            Directory.Delete(newPrjPath, true);
						}
						catch(System.Exception)
						{
                            WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace failed. Unable to delete directory \"" + newPrjPath + "\"", Severity.SevereError);
							return;
						}
					}
					
					DirectoryInfo slnDirInfo = Directory.CreateDirectory(newPrjPath);

					if (slnDirInfo.Exists == false)
					{
						WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace Failed. Unable to create directory \"" + newPrjPath + "\"", Severity.SevereError);
						return;
					}

					// The three-argument overload renames the project in place and leaves the
					// active project unchanged, which is set just below.
					this.SaveProjectAs(wsNamedPrjName, newPrjPath, WorkspaceMgr.Instance.CurSlnName);

					// If the renamed project was active, or if no project is active, the renamed
					// project becomes active; otherwise the same active project is looked up again
					// in the reopened trees.
					if (WorkspaceMgr.Instance.CurActiveProject != null)
					{
						if (WorkspaceMgr.Instance.CurActiveProject.ProjectName == wsNamedPrjName)
						{
							newPrj = (Project)WorkspaceMgr.Instance.prjTrees[WorkspaceMgr.Instance.CurSlnName];
						}
						else
						{
							newPrj = (Project)WorkspaceMgr.Instance.prjTrees[WorkspaceMgr.Instance.CurActiveProject.ProjectName];
						}
					}
					else
					{
						newPrj = (Project)WorkspaceMgr.Instance.prjTrees[WorkspaceMgr.Instance.CurSlnName];
					}

					if (newPrj == null)
					{
						WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "Project Not found.", Severity.SevereError);
						return;
					}

					//set the Active Project
					SubscribePrjCons();

					WorkspaceMgr.Instance.CurActiveProject = newPrj;
					SetActiveFlag(newPrj);
					WorkspaceMgr.Instance.ActivePrjName = newPrj.ProjectName;
					WorkspaceMgr.Instance.ActivePrjPath = newPrj.ProjectPath;
					WorkspaceMgr.Instance.CurPrjPath = newPrj.ProjectDir;
					WorkspaceMgr.Instance.CurPrjName = newPrj.ProjectName;
					WorkspaceMgr.Instance.SaveActivePrj();

					if (WorkspaceMgr.Instance.CurSlnName == newPrj.ProjectName)
					{
						this.prjTreeViewer.SetActiveProject(newPrj.ProjectName, true);
					}
					else
					{
						this.prjTreeViewer.SetActiveProject(newPrj.ProjectName, false);
					}

					statusBar.Panels.Clear();
					WorkspaceMgr.Instance.SaveWorkspace();
					// currentPrjPath is the copy under the old name inside the new workspace
					// folder. Once the renamed copy is saved, it is deleted; a failure here is
					// ignored, so only an extra folder remains.
					if (System.IO.Directory.Exists(currentPrjPath) == true)
					{
						try
						{
							Directory.Delete(currentPrjPath, true);
						}
						catch(System.Exception)
						{					
						}
					}

					if (newPrj.IsConfigured())
					{
						DAvEPrjTreeNode node = new DAvEPrjTreeNode();

						node.tag = newPrj.projects[0];
						node.type = NodeTypes.ProjectNode;
						node.parentPrj = newPrj;
						this.DispDAvEPrjTreeNode(ref node);
					}
				}
				// A workspace without an active project (none yet, or none marked in its file) has
				// no marker to set.
				else if (WorkspaceMgr.Instance.CurActiveProject != null)
				{
					if (WorkspaceMgr.Instance.CurSlnName == WorkspaceMgr.Instance.CurActiveProject.ProjectName)
                    {
						this.prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
					}
					else
					{
						this.prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
					}
					statusBar.Panels.Clear();

					if(WorkspaceMgr.Instance.CurActiveProject.IsConfigured())
					{
						DAvEPrjTreeNode node = new DAvEPrjTreeNode();

						node.tag = WorkspaceMgr.Instance.CurActiveProject.projects[0];
						node.type = NodeTypes.ProjectNode;
						node.parentPrj = WorkspaceMgr.Instance.CurActiveProject;
						this.DispDAvEPrjTreeNode(ref node);
					}
				}
			
				// Every project was reopened above, so each gets its handler, as Open Workspace does.
				WorkspaceMgr.Instance.RegAllVarChngHdlrs();
				
				UpdateMRUList(newWSDir + newWSName + ".davws");
				this.Cursor = Cursors.Arrow;
			}
			catch
			{
				this.Cursor = Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAsError", "Unable to save the workspace as \"" + newWSName + "\" in \"" + newWSDir + "\"", Severity.SevereError);
			}
		}	


		/// <summary>
		/// Saves the active project under a new name and folder. It copies the folder, saves the
		/// inner KBS project into the copy's configuration folder, closes the old project and opens
		/// the copy. It then swaps the copy into the same place in the project order, rebuilds the
		/// tree and makes the copy active. newPrjDir must end with a path separator.
		/// </summary>
		private void SaveProjectAs(string newPrjDir, string newPrjName)
		{
			if (WorkspaceMgr.Instance.CurActiveProject == null)
			{
				MessageBox.Show("Active Project not set. Saving the project as a different project cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				this.Cursor = ProgressCursorAni.GetCursor();

				string currentPrj, currentPrjName;
				currentPrj = WorkspaceMgr.Instance.CurActiveProject.ProjectDir;
				currentPrjName = WorkspaceMgr.Instance.CurActiveProject.ProjectName;
				
				CopyProjectData(currentPrj, newPrjDir, currentPrjName, newPrjName);
							
                string newDir;
                if (WorkspaceMgr.Instance.CurActiveProject.projects != null && WorkspaceMgr.Instance.CurActiveProject.projects[0] != null)
                {

                    newDir = newPrjDir + ProjectCon.ConfigDir;

                    if (WorkspaceMgr.Instance.CurActiveProject.projects[0].prj != null)
                    {
                        WorkspaceMgr.Instance.CurActiveProject.projects[0].prj.SaveAs(newDir, Path.GetFileNameWithoutExtension(WorkspaceMgr.Instance.CurActiveProject.projects[0].KBSProjFile));
                    }
                }
 
		
				CloseCfgDlgs(WorkspaceMgr.Instance.CurActiveProject);
				WorkspaceMgr.Instance.CloseProject(currentPrjName, true);

				// Insert then Remove keeps the order. For [P, Q, R], renaming Q to S gives [P, S,
				// Q, R] and then [P, S, R].
				int ProjectIndex = WorkspaceMgr.Instance.prjOrder.IndexOf(currentPrjName);

				if (WorkspaceMgr.Instance.CurSlnName == currentPrjName)
				{
					this.prjTreeViewer.RemoveProjectNode(currentPrjName, true);
				}
				else
				{
					this.prjTreeViewer.RemoveProjectNode(currentPrjName, false);
				}

				ProjectCon prjcon = new ProjectCon();

				Project innerTheProject;
				Project ret = null;
				// A new controller opens the copy from its .davprj file. The path fields are then
				// set explicitly so that they match the new folder and name.
				innerTheProject = prjcon.OpenProject(newPrjName, newPrjDir + newPrjName + ".davprj" , ref ret); 
				innerTheProject.ProjectDir = newPrjDir;
				innerTheProject.ProjectName = newPrjName;
				innerTheProject.ProjectPath = newPrjDir + newPrjName + ".davprj";
	
				if (innerTheProject == null)
				{
					this.Cursor = Cursors.Arrow;
					throw new Exception("Unable to open project - \"" + newPrjName + "\"");
				}

				WorkspaceMgr.Instance.prjTrees.Add(newPrjName, innerTheProject);
				WorkspaceMgr.Instance.prjOrder.Insert(ProjectIndex, newPrjName);
				WorkspaceMgr.Instance.prjOrder.Remove(currentPrjName);

			
				SubscribePrjCons();
				prjTreeViewer.RemoveWorkspace();
				prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);
		        Project tmpPrj1 = null;
				
                // The tree is rebuilt from prjOrder. A name with no entry in prjTrees throws,
                // which the catch below turns into the save error.
                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjOrder != null)
                {
                    foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
                    {
                        tmpPrj1 = (Project)WorkspaceMgr.Instance.prjTrees[prjName];
                       
                      if (tmpPrj1 == null)
                        {
                            throw new Exception("Project - " + prjName + " not found.");
                        }
                        prjTreeViewer.AddProjectNode(ref tmpPrj1);
                    }
                }
				
                    // The reopened copy replaces the old project as active, and SaveActivePrj
                    // records it.
                    WorkspaceMgr.Instance.CurActiveProject = innerTheProject;
                    SetActiveFlag(innerTheProject);
                    WorkspaceMgr.Instance.ActivePrjName = innerTheProject.ProjectName;
                    WorkspaceMgr.Instance.ActivePrjPath = innerTheProject.ProjectPath;
                    WorkspaceMgr.Instance.CurPrjPath = newPrjDir;
                    WorkspaceMgr.Instance.CurPrjName = newPrjName;
                    WorkspaceMgr.Instance.SaveActivePrj();
			
                    // The second argument to SetActiveProject is true when the project shares the
                    // workspace's name.
                    if (WorkspaceMgr.Instance.CurSlnName == innerTheProject.ProjectName)
                    {
                        this.prjTreeViewer.SetActiveProject(innerTheProject.ProjectName, true);
                    }
                    else
                    {
                        this.prjTreeViewer.SetActiveProject(innerTheProject.ProjectName, false);
                    }

                    statusBar.Panels.Clear();
			
                    if (innerTheProject.IsConfigured())
                    {
                        DAvEPrjTreeNode node = new DAvEPrjTreeNode();

                        node.tag = innerTheProject.projects[0];
                        node.type = NodeTypes.ProjectNode;
                        node.parentPrj = innerTheProject;
                        this.DispDAvEPrjTreeNode(ref node);
                    }
                
				this.Cursor = Cursors.Arrow;
			}
			catch(System.Exception)
			{
				this.Cursor = Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs Error", "Unable to save the Project as \"" + newPrjName + "\" in \"" + newPrjDir + "\"", Severity.SevereError);
			}
		}
    
		
		/// <summary>
		/// Does the same as the two-argument overload for a project picked by name, but does not
		/// change the active project or active-project settings. A name not found in prjTrees shows
		/// a warning and does nothing.
		/// </summary>
		private void SaveProjectAs(string prjNameToSaveAs, string newPrjDir, string newPrjName)
		{
			Project prjToSaveAs = (Project)WorkspaceMgr.Instance.prjTrees[prjNameToSaveAs];

			if (prjToSaveAs == null)
			{
				MessageBox.Show("Active Project not set. Saving the project as a different project cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				this.Cursor = ProgressCursorAni.GetCursor();

				string currentPrj, currentPrjName;
				currentPrj = prjToSaveAs.ProjectDir;
				currentPrjName = prjToSaveAs.ProjectName;
				
				CopyProjectData(currentPrj, newPrjDir, currentPrjName, newPrjName);
							
                // The inner KBS project is saved over the copy's KBS project file in the new
                // Configuration folder, as in the other save-as paths.
                if (prjToSaveAs.projects != null && prjToSaveAs.projects[0] != null)
                {
					string newDir = newPrjDir + ProjectCon.ConfigDir;

					if (prjToSaveAs.projects[0].prj != null)
					{
                        prjToSaveAs.projects[0].prj.SaveAs(newDir, Path.GetFileNameWithoutExtension(prjToSaveAs.projects[0].KBSProjFile));
					}
                }         
		
				CloseCfgDlgs(prjToSaveAs);
				WorkspaceMgr.Instance.CloseProject(currentPrjName, true);

				int ProjectIndex = WorkspaceMgr.Instance.prjOrder.IndexOf(currentPrjName);

				if (WorkspaceMgr.Instance.CurSlnName == currentPrjName)
				{
					this.prjTreeViewer.RemoveProjectNode(currentPrjName, true);
				}
				else
				{
					this.prjTreeViewer.RemoveProjectNode(currentPrjName, false);
				}

				ProjectCon prjcon = new ProjectCon();

				Project innerTheProject;
				Project ret = null;
				innerTheProject = prjcon.OpenProject(newPrjName, newPrjDir + newPrjName + ".davprj" , ref ret); 
				innerTheProject.ProjectDir = newPrjDir;
				innerTheProject.ProjectName = newPrjName;
				innerTheProject.ProjectPath = newPrjDir + newPrjName + ".davprj";
	
				if (innerTheProject == null)
				{
					this.Cursor = Cursors.Arrow;
					throw new Exception("Unable to open project - \"" + newPrjName + "\"");
				}

				WorkspaceMgr.Instance.prjTrees.Add(newPrjName, innerTheProject);
				WorkspaceMgr.Instance.prjOrder.Insert(ProjectIndex, newPrjName);
				WorkspaceMgr.Instance.prjOrder.Remove(currentPrjName);

			
				SubscribePrjCons();
				prjTreeViewer.RemoveWorkspace();
				prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);

		        Project tmpPrj1 = null;
				
                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjOrder != null)
                {
                    foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
                    {
                        tmpPrj1 = (Project)WorkspaceMgr.Instance.prjTrees[prjName];
                       
                      if (tmpPrj1 == null)
                        {
                            throw new Exception("Project - " + prjName + " not found.");
                        }

                      prjTreeViewer.AddProjectNode(ref tmpPrj1);
                    }
                }

				if (innerTheProject.IsConfigured())
				{
					DAvEPrjTreeNode node = new DAvEPrjTreeNode();

					node.tag = innerTheProject.projects[0];
					node.type = NodeTypes.ProjectNode;
					node.parentPrj = innerTheProject;
					this.DispDAvEPrjTreeNode(ref node);
				}
                
				this.Cursor = Cursors.Arrow;
			}
			catch(System.Exception)
			{
				this.Cursor = Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs Error", "Unable to save the Project as \"" + newPrjName + "\" in \"" + newPrjDir + "\"", Severity.SevereError);
			}
		}
    
		//copy all src and data directories from oldPrjdir to newPrjDir
		private void CopyProjectData(string oldPrjDir, string newPrjDir, string oldPrjName, string newPrjName)
		{
			// All the copying is done by CopyDir, with the same old and new names and the flag set
			// to true.
			CopyDir(oldPrjDir, newPrjDir, oldPrjName, newPrjName, true);
		}
	}
}
