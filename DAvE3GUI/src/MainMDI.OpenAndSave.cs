/*
 * Opens, saves and "saves as" workspaces (.davws XML files) and their projects (.davprj), keeping
 * all shared state in the WorkspaceMgr.Instance singleton. Opening a workspace goes through
 * menuOpenWorkspace_Click: it confirms closing any open workspace, picks and version-checks the
 * file, and sets CurSlnPath. It then calls OpenWorkspace, which reads each ProjectInfo entry into
 * prjOrder and prjTrees, and finally builds the project tree nodes in prjOrder order. Opening a
 * single project needs an open workspace and a file under its folder. The save handlers delegate
 * the writing to WorkspaceMgr and to SaveWorkspaceAs/SaveProjectAs, after checking configuration
 * and target folders.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml;
using VisualBasic = Microsoft.VisualBasic;
using DAvE3FxCore;
using iDAvE;
using AxQuataRelLib;

namespace DAvE3GUI
{
	public partial class MainMDI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens and Loads the specified WS file.
		/// </summary>
		/// <param name="paraWs"></param>
		public void menuOpenWorkspace_Click(string paraWs)
		{
			OpenFileDialog dlg;
			string wsPath;
			FileInfo wsFileInfo;
			char[] delimiters;
			string extractedFileName;

			try
			{
				
				// A null argument skips this check and leads to the file dialog below; any
				// non-null path must already exist.
				if (paraWs != null && !File.Exists(paraWs))
				{
					MessageBox.Show("The workspace file does not exist in the specified path", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
					return;
				}
				// The KTree is rebuilt and every node gets the display delegate before the current
				// workspace is closed or a file is chosen, with the progress cursor shown
				// meanwhile.
				Cursor = ProgressCursorAni.GetCursor();
				WorkspaceMgr.Instance.FormKTree();
				dispDelegate = new KTreeNode.DisplayKTreeNode(DisplayKTreeNode);
				foreach(KTreeNode curKNode in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
				{
					curKNode.AddDispDelegate(dispDelegate);
				}
				Cursor = Cursors.Arrow;
				// A non-empty CurSlnName means a workspace is open; it must be closed first, and
				// declining or a failed CloseWorkspace leaves it untouched.
				if(WorkspaceMgr.Instance.CurSlnName != "")
				{
					if(MessageBox.Show("Current Workspace will be closed for opening an existing workspace. Do you want to continue ?", "Open Existing Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if(!CloseWorkspace())
						{
							return;
						}
						statusBar.Panels.Clear();
						logView.ClearLog();
					}
					else
					{
						return;
					}
				}
				if(paraWs == null || paraWs == string.Empty)
				{
					dlg = new OpenFileDialog();

					dlg.Title = "Open Workspace";
					dlg.FilterIndex = 1;
					dlg.Filter = Application.ProductName + " Workspace [*.davws]|*.davws";
					dlg.RestoreDirectory = true;
					// The dialog starts in the last workspace location, which the registry write
					// below keeps up to date after each accepted open.
					dlg.InitialDirectory = Utility.Instance.GetLastWSPath();

					if (dlg.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					paraWs = dlg.FileName;
				}

				// For a workspace the root tag must carry the file's own name and version 1.0, so
				// a renamed .davws file fails here.
				if(!CheckCompatibleVersion(paraWs, true))
				{
					MessageBox.Show("Workspace/Projects created with previous versions of DAvE Drive are not supported.", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Stop);	
					return;
				}
				// Stores the folder that contains the workspace folder: for
				// "C:\Work\Ws1\Ws1.davws" the inner call gives "C:\Work\Ws1", ".tmp" makes it
				// "C:\Work\Ws1.tmp", and the outer call gives "C:\Work".
				Utility.Instance.RegistryW(Utility.Instance.AppRegPath, Utility.Instance.LastWSPathRegKey, Path.GetDirectoryName(Path.GetDirectoryName(paraWs) + ".tmp"));
				Cursor = ProgressCursorAni.GetCursor();
				wsPath = paraWs;
				wsFileInfo = new FileInfo(wsPath);
				// The comparison is case-sensitive, so a file ending in ".DAVWS" is rejected.
				if(wsFileInfo.Extension != ".davws")
				{
					MessageBox.Show("File selected is not an " + Application.ProductName + " workspace (.davws) file. Unable to open workspace.", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				
				// On Windows both delimiters are the backslash; the loop below keeps only the
				// final element of the split.
				delimiters = new char[2];
				delimiters[0] = '\\';
				delimiters[1] = Path.DirectorySeparatorChar;
				extractedFileName = "";
				string [] arrStr = wsPath.Split(delimiters);
				foreach(string s in arrStr)
				{
					extractedFileName = s;					
				}
				// The last segment (after a backslash or separator) is the file name. Removing it
				// leaves the folder with its trailing separator, so "C:\Work\Ws1\Ws1.davws" gives
				// "C:\Work\Ws1\". CurSlnPath must keep that separator because later paths are built
				// by plain concatenation.
				wsPath = wsPath.Remove(wsPath.Length - extractedFileName.Length,extractedFileName.Length);

				// Must be set before OpenWorkspace, which resolves project folders written as ".\"
				// relative to this path.
				WorkspaceMgr.Instance.CurSlnPath = wsPath;
				OpenWorkspace(paraWs);

				// Drops the extension from the last dot, so "Ws1.davws" gives the solution node
				// text "Ws1".
				int i = extractedFileName.LastIndexOf(".");
				if(i >= 0)
				{
					extractedFileName = extractedFileName.Remove(i, extractedFileName.Length - i);
				}

				prjTreeViewer.CreateSlnNode(extractedFileName);

				Project curProj = null;

				// Project nodes are added in prjOrder, the order the ProjectInfo entries appear in
				// the file; a name without a matching prjTrees entry throws and is handled by the
				// catch below.
				if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjOrder != null)
					{
					foreach (string s in WorkspaceMgr.Instance.prjOrder)
					{
						curProj = (Project)(WorkspaceMgr.Instance.prjTrees[s]);
						if (curProj == null)
							throw new Exception("Project - " + s + " not found.");
						prjTreeViewer.AddProjectNode(ref curProj);
					}
					}

				// Change handlers are registered only after every project has been read and placed
				// in the tree.
				WorkspaceMgr.Instance.RegAllVarChngHdlrs();
				WorkspaceMgr.Instance.curWSSavedOnce = true;
				// For CurSlnPath "C:\Work\Ws1\" and name "Ws1" this gives "C:\Work\Ws1\Ws1.dws".
				WorkspaceMgr.Instance.GeneratedWSPath = WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".dws";

				if (WorkspaceMgr.Instance.CurActiveProject != null)
				{
					// The second argument is true when the active project has the workspace's
					// name, compared without case.
					if (WorkspaceMgr.Instance.CurActiveProject.ProjectName.ToUpper() == WorkspaceMgr.Instance.CurSlnName.ToUpper())
					{
						prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
					}
					else
					{
						prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
					}
				}

				if (WorkspaceMgr.Instance.prjTrees != null)
				{
					foreach (Project prj in WorkspaceMgr.Instance.prjTrees.Values)
					{
						// Only a configured project whose name matches ActivePrjName, ignoring
						// case, has its first sub-project node displayed.
						if (prj.IsConfigured() && prj.ProjectName.ToUpper() == WorkspaceMgr.Instance.ActivePrjName.ToUpper())
						{
							DAvEPrjTreeNode prjNode = new DAvEPrjTreeNode();
							prjNode.tag = prj.projects[0];
							prjNode.type = NodeTypes.ProjectNode;
							prjNode.parentPrj = prj;
							DispDAvEPrjTreeNode(ref prjNode);
						}
					}
				}

				prjTreeViewer.ActExpnd();
			
				/// Update MRU History 
				UpdateMRUList(paraWs);
				Cursor = Cursors.Arrow;
			}
			catch(Exception ex)
			{
				// Any failure while opening closes what was opened (the projects already read and the
				// workspace file) and resets the workspace information, so no partly opened
				// workspace stays current. Without an open workspace file there is only the reset.
				ErrorHandler errHandle = WorkspaceMgr.Instance.ErrHandler;
				errHandle.ShowError("OpenWorkspace", "OpenWorkspace", "Unable to open workspace - \"" + paraWs + "\" [Details: " + ex.Message + "]", Severity.Critical);
				if (WorkspaceMgr.Instance.WSFileStream != null)
					WorkspaceMgr.Instance.CloseWorkspace(false);
				else
					WorkspaceMgr.Instance.ResetWSInformation();
				Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Called only by menuOpenWorkspace_Click() function.
		/// Gets the Workspace/Solution file data from Xml.
		/// </summary>
		/// <param name="wsPath"></param>
		private void OpenWorkspace(string wsPath)
		{
			try
			{
				// The stream from GetFileStream is not closed here; on failure the caller's
				// handler uses WSFileStream to decide between closing the workspace and only
				// resetting it.
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

				FileStream fs = WorkspaceMgr.Instance.GetFileStream(wsPath, false);

				doc.Load(fs);

				string prjName, prjDir;
				string prjPath = null;
				string strActivePrj = null;
				Project curPrj = null;

				int i = -1;
				
				// A root element without a Name attribute makes the indexer return null, so
				// reading Value throws and the open fails.
				WorkspaceMgr.Instance.CurSlnName = doc.DocumentElement.Attributes["Name"].Value;
				if(WorkspaceMgr.Instance.CurSlnName == "")
				{
					throw new Exception("Invalid Solution Name.");
				}

				// prjOrder is rebuilt from the file; entries are added to it only after each
				// project opens successfully.
				WorkspaceMgr.Instance.prjOrder.Clear();
				// Only the first child of the root is read, and every child of it must be a
				// ProjectInfo element; a missing first child or any other element name aborts the
				// open.
				XmlNode wsProjNode = doc.DocumentElement.ChildNodes[0];
				if (wsProjNode != null && wsProjNode.ChildNodes != null)
				{
					foreach (XmlNode curNode in wsProjNode.ChildNodes)
					{
						switch (curNode.Name)
						{
							case "ProjectInfo":
								prjName = curNode.Attributes["Name"].Value;
								prjDir = curNode.Attributes["Dir"].Value;
								// Only the exact text "Yes" marks the active project; if several
								// entries are marked, the last one read wins.
								strActivePrj = curNode.Attributes["ActivePrj"].Value;
								if (prjName == "" || prjDir == "")
								{
									throw new Exception("Workspace file contains invalid project information.");
								}

								// A Dir beginning with ".\" is relative to the workspace:
								// ".\Prj1\" with CurSlnPath "C:\Work\Ws1\" becomes
								// "C:\Work\Ws1\Prj1\". Replace changes every ".\" in the string, a
								// ".\" anywhere but the start throws, and a Dir without one is
								// used as written.
								i = prjDir.IndexOf(@".\");
								switch (i) 
								{
									case 0:
										prjDir = prjDir.Replace(@".\", WorkspaceMgr.Instance.CurSlnPath);
										break;
									case -1:
										break;
									default:
										throw new Exception("Invalid Project Path"); 
								}

								// Dir must end with a separator because the file path is plain
								// concatenation, e.g. "C:\Work\Ws1\Prj1\" + "Prj1" + ".davprj".
								prjPath = prjDir + prjName + ".davprj";

								// The current project name and folder are set to this entry before
								// OpenProject runs.
								WorkspaceMgr.Instance.CurPrjName = prjName;
								WorkspaceMgr.Instance.CurPrjPath = prjDir;

								ProjectCon prjCon = new ProjectCon();
								/// Project treeView in which this new
								/// project needs to be added is returned from the Open Function.
								Project parent = null;
								curPrj = prjCon.OpenProject(prjName, prjPath, ref parent);
								SubscribePrjCons();

								if (curPrj == null)
								{
									throw new Exception("Unable to open project - \"" + prjName + "\"");
								}

								// ProjectDir keeps the resolved absolute folder, not the ".\" form
								// stored in the file.
								curPrj.ProjectDir = prjDir;

								// prjOrder and prjTrees are filled together so that
								// menuOpenWorkspace_Click finds a tree entry for every ordered
								// name.
								WorkspaceMgr.Instance.prjOrder.Add(prjName);
								WorkspaceMgr.Instance.prjTrees.Add(prjName, curPrj);

								if (strActivePrj == "Yes")
								{
									WorkspaceMgr.Instance.CurActiveProject = curPrj;
									SetActiveFlag(curPrj);
									
									WorkspaceMgr.Instance.ActivePrjName = curPrj.ProjectName;
									WorkspaceMgr.Instance.ActivePrjPath = curPrj.ProjectPath;


								}

								prjName = "";
								prjDir = "";
								prjPath = "";
								curPrj = null;
								i = -1;
								break;

							default:
								throw new Exception("Invalid Workspace file.");
						}
					}
				}
				else
				{
					throw new Exception("Invalid Workspace file.");
				}
			}
			catch(Exception ex)
			{
				// Rethrows to menuOpenWorkspace_Click, whose handler reports the message and
				// closes or resets the workspace.
				throw ex;
			}
		}

		/// <summary>
		/// Creates one controller for the project and, recursively, one for each sub-project, keyed
		/// in prjControllers by the object's hash code and each wired to the status bar handler.
		/// </summary>
		private void AssignPrjCon(Project prj)
		{
			ProjectCon prjCon = null;
			prjCon = new ProjectCon(prj);
			//Note: Based on Object -> Unqiue Hash Code
			WorkspaceMgr.Instance.prjControllers.Add((prj).GetHashCode(), prjCon);
			prjCon.KBSStatusBarHdlr += new KBSStatusBar(UpdateStatusBar);
			if(prj.projects != null)
			{
				foreach(Project subPrj in prj.projects)
				{
					AssignPrjCon(subPrj);
				}
			}
		}

		/// <summary>
		/// Checks the version tag of a workspace or project file before opening it.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="isWs"></param>
		/// <returns></returns>
		private bool CheckCompatibleVersion(string filePath, bool isWs)
		{
			Regex reg;			
			Match m;
			FileInfo finfo = new FileInfo(filePath);
			// For "Ws1.davws" fileName is "Ws1" and the pattern becomes <DAvEWorkspace Name="Ws1"
			// Version="1.0">; Regex.Escape makes characters such as dots in the name match
			// literally.
			string fileName = finfo.Name.Replace(finfo.Extension, string.Empty);
			string regStr = null;
			if(isWs)
			{
				regStr = "<DAvEWorkspace Name=\"" + Regex.Escape(fileName) + "\" Version=\"1.0\">";
			}
			else
			{
				regStr = "<DAvEProject Version=\"1.0\">";
			}
			StreamReader reader = null;
			string curFileCont = null;
			try
			{
				// The whole file is read as text and the reader is closed even if reading fails; a
				// read error such as a missing file propagates to the caller.
				reader = new StreamReader(finfo.FullName);
				curFileCont = reader.ReadToEnd();
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			if(curFileCont != null)
			{
				// IgnoreCase lets the name and tag differ in case, but attribute order, quoting
				// and spacing must match the pattern exactly.
				reg = new Regex(regStr, RegexOptions.IgnoreCase);							
				m = reg.Match(curFileCont);	

				return m.Success;
			}
			return false;
		}

		public void menuOpenProject_Click()
		{
			// Projects can only be added to an open workspace, identified by a non-empty
			// CurSlnName.
			if (WorkspaceMgr.Instance.CurSlnName == "")
			{
				MessageBox.Show("A Project can be opened only after a Workspace is opened.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			/// Displays the open Project dialog box
			OpenFileDialog dlg;
			dlg = new OpenFileDialog();
			dlg.InitialDirectory = WorkspaceMgr.Instance.CurSlnPath;

			string prjpath, prjpathUpper, wsPathUpper ;
			int wsPathPos;
			char[] delimiters; 
			string extractedFileName;
			int i;
			Project curPrj = null, parent = null;
			DAvE3FxCore.ProjectInfo curPrjInfo = null;
			
			try
			{


				dlg.Title = "Open Project";
				dlg.FilterIndex = 1;
				dlg.Filter = Application.ProductName + " Project [*.davprj]|*.davprj";
				dlg.RestoreDirectory = true;

				if (dlg.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				/// Get the path of the Project
				prjpath = dlg.FileName;
				FileInfo prjFileInfo = new FileInfo(prjpath);
				if(prjFileInfo.Extension != ".davprj")
				{
					MessageBox.Show("File selected is not an " + Application.ProductName + " project (.davprj) file. Unable to open project.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				/// To Check whether the selected project is availble in the 
				/// sub directory of current active Workspace.				
				prjpathUpper = prjpath.ToUpper();
				wsPathUpper = (WorkspaceMgr.Instance.CurSlnPath).ToUpper();
				// Checks, ignoring case, that the chosen path contains the workspace folder, e.g.
				// "C:\Work\Ws1\Prj1\Prj1.davprj" contains "C:\WORK\WS1\".
				wsPathPos = prjpathUpper.LastIndexOf(wsPathUpper);
				if (wsPathPos <= -1) 
				{
					MessageBox.Show("A Project which is not present in the sub-directory of the workspace cannot be opened.",
						"Open Project",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;

				}

				/// Get the File path and File Name separately from File path
				delimiters = new char[2];
				delimiters[0] = '\\';
				delimiters[1] = Path.DirectorySeparatorChar;
				
				extractedFileName = "";
				string [] arrStr = prjpath.Split(delimiters);
				foreach(string s in arrStr)
				{
					extractedFileName = s;					
				}

				// Leaves the project folder with its trailing separator, as CurPrjPath expects.
				prjpath = prjpath.Remove(prjpath.Length - extractedFileName.Length, extractedFileName.Length);
				
				i = extractedFileName.LastIndexOf(".");
				if (i >= 0) 
				{
					extractedFileName = extractedFileName.Remove(i, extractedFileName.Length - i);
				}

				// A file named only ".davprj" leaves an empty name and is reported through the
				// catch below.
				if (extractedFileName.Length <= 0)
				{
					throw new Exception("Invalid Project Name");
				}

				if(!CheckCompatibleVersion(dlg.FileName, false))
				{
					MessageBox.Show("Workspace/Projects created with previous versions of DAvE Drive are not supported.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Stop);	
					return;
				}
				
				// A name already known to the workspace is refused before anything is changed.
				if(WorkspaceMgr.Instance.IsProjectExists(extractedFileName))
				{
					MessageBox.Show("Project with name \"" + extractedFileName + "\" already exists in the current workspace.", "Project Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				/// Setting current project name and path to open.
				WorkspaceMgr.Instance.CurPrjPath = prjpath;
				WorkspaceMgr.Instance.CurPrjName = extractedFileName;

				// If prjTrees still holds a project under this name, the user may overwrite it,
				// which removes the old entry before the new one is added.
				curPrj = (Project)WorkspaceMgr.Instance.prjTrees[extractedFileName];
				if(curPrj != null)
				{
					if(MessageBox.Show("Project: \"" + extractedFileName + "\" already exists in the workspace. Do you want to overwrite ?",
						"Project Exists",
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
					else
					{
						WorkspaceMgr.Instance.prjTrees.Remove(extractedFileName);
					}
				}
				
				ProjectCon prjCon = new ProjectCon();
				parent = null;

                Cursor = ProgressCursorAni.GetCursor();

				curPrjInfo = new DAvE3FxCore.ProjectInfo();
				curPrjInfo.PrjName = extractedFileName;
				// The ProjectInfo entry is added before OpenProject runs and stays in prjInfos
				// whether or not the project opens.
				WorkspaceMgr.Instance.prjInfos.Add(extractedFileName, curPrjInfo);
				curPrj = prjCon.OpenProject(extractedFileName, dlg.FileName, ref parent);
				
				Cursor = Cursors.Arrow;

				if(curPrj != null)
				{
					Cursor = ProgressCursorAni.GetCursor();
					WorkspaceMgr.Instance.prjTrees.Add(extractedFileName, curPrj);
					WorkspaceMgr.Instance.RegVarChngHdlr(curPrj);
					SubscribePrjCons();

					// OpenProject sets parent through the reference when the project belongs under
					// an existing project; otherwise it becomes a top-level node.
					if(parent != null)
					{
						prjTreeViewer.AddProjectNode(ref parent, ref curPrj);
					}
					else
					{
						prjTreeViewer.AddProjectNode(ref curPrj);
					}
					
					
					// The first project opened into a workspace without an active project becomes
					// the active one.
					if (WorkspaceMgr.Instance.CurActiveProject == null)
					{
						WorkspaceMgr.Instance.CurActiveProject = curPrj;
						SetActiveFlag(curPrj);
						WorkspaceMgr.Instance.ActivePrjName = curPrj.ProjectName;
						WorkspaceMgr.Instance.ActivePrjPath = curPrj.ProjectPath;
					}
					// Unlike the workspace open, this name comparison is case-sensitive.
					if(WorkspaceMgr.Instance.CurSlnName == curPrj.ProjectName)
					{
						prjTreeViewer.SetActiveProject(curPrj.ProjectName, true);
					}
					else
					{
						prjTreeViewer.SetActiveProject(curPrj.ProjectName, false);
					}


					// The new project is appended, so it comes last in the saved project order.
					WorkspaceMgr.Instance.prjOrder.Add(curPrj.ProjectName);
					
					if(curPrj.IsConfigured())
					{
						DAvEPrjTreeNode curPrjNode = new DAvEPrjTreeNode();
						curPrjNode.tag = curPrj.projects[0];
						curPrjNode.type = NodeTypes.ProjectNode;
						curPrjNode.parentPrj = curPrj;
						DispDAvEPrjTreeNode(ref curPrjNode);
						
					}
					
					// Writes the workspace file so it lists the newly added project.
					WorkspaceMgr.Instance.SaveOnlyWorkspace();

					prjTreeViewer.ActExpnd();
					Cursor = Cursors.Arrow;
				}
				else
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject", "OpenProject", "Unable to open Project", Severity.Critical);
				}
				// Runs whether or not the project opened, as long as no exception was thrown.
				WorkspaceMgr.Instance.GenerateOnlyWS();
			}
			catch(Exception ex)
			{
				Cursor = Cursors.Arrow;
				ErrorHandler errHandle = WorkspaceMgr.Instance.ErrHandler;
				errHandle.ShowError("OpenProject", "OpenProject", "Unable to open project file - \"" + dlg.FileName + "\"  [Details: " + ex.Message + "]", Severity.Normal);
			}

		}

		private void menuSaveWorkspace_Click()
		{
			try
			{
				// Does nothing when no workspace is open.
				if (WorkspaceMgr.Instance.CurSlnName != "")
				{
					Cursor = ProgressCursorAni.GetCursor();
					WorkspaceMgr.Instance.SaveWorkspace();
					WorkspaceMgr.Instance.IsWSSavedOnce = true;
					// The MRU entry is the workspace file path, e.g. "C:\Work\Ws1\" + "Ws1" +
					// ".davws".
					UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".davws");
					Cursor = Cursors.Arrow;
				}
			}
			catch(Exception ex)
			{
				Cursor = Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspace", "SaveWorkspace", "Unable to store workspace. [Details: " + ex.Message + "]", Severity.Critical);
			}
		}

		/// <summary>
		/// Saves the current active Project
		/// </summary>
		private void menuSaveProject_Click()
		{
			try
			{
				// The active project is saved first and then the workspace file; nothing happens
				// when no project is active.
				if (WorkspaceMgr.Instance.ActivePrjName != "")
				{
					Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.SaveActivePrj();
                    WorkspaceMgr.Instance.SaveOnlyWorkspace();
                    WorkspaceMgr.Instance.IsWSSavedOnce = true;

					Cursor = Cursors.Arrow;
				}
			}
			catch(Exception ex)
			{
				Cursor = Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProject", "SaveProject", "Unable to save Active Project. [Details: " + ex.Message + "]", Severity.Critical);
			}
		}

		private void menuSaveAsProfile_Click()
		{
		}

		private void menuSaveWorkspaceAs_Click()
		{
			// A single unconfigured project makes allConfigured false; with no projects it stays
			// true.
			bool allConfigured = true;
			if(WorkspaceMgr.Instance.prjTrees != null)
			{
				foreach(Project prj in WorkspaceMgr.Instance.prjTrees.Values)
				{
					allConfigured &= prj.IsConfigured();
				}
			}

			if(!allConfigured)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "Not all projects in the workspace are configured completely. Save Workspace As cannot be done.", Severity.Critical);
				MessageBox.Show("Not all projects in the workspace are configured completely. Save Workspace As cannot be done.", "Save WorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			/// Display the SaveAs dialog.
			
			string curDir = "", curName = "", wsDir, curWsPathUpper = "";
			int wsPathPos = -1;
			bool newPrj = false, saveWSAs = true, savePrjAs = false;


			bool newWS = true;

			
			FormToCreateNew ftc;
			try
			{
				// An exception from creating or showing the dialog is treated as an invalid name
				// or path.
				ftc = new FormToCreateNew(newWS, newPrj, "", savePrjAs, saveWSAs);
				if (ftc.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				curDir = ftc.curWSDir;
				curName = ftc.curWSName;
			}
			catch
			{
				MessageBox.Show("Invalid Workspace Name/Path. SaveWorkspaceAs cannot be done.", "SaveWorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// When the current workspace shares its name with one of its projects, the new
			// workspace name may not match any project name.
			bool nameExistsInWs = false;
			foreach(string name in WorkspaceMgr.Instance.prjOrder)
			{
				if(name == WorkspaceMgr.Instance.CurSlnName)
				{
					nameExistsInWs = true;
					break;
				}
			}
			if(nameExistsInWs)
			{
				foreach(string name in WorkspaceMgr.Instance.prjOrder)
				{
					if(name == curName)
					{
						MessageBox.Show("Workspace Name specified for SaveAs cannot be same as one of the Project Name in the current workspace, when the current workspace name is same as one of the project in the current workspace.", "SaveWorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
			}

			wsDir = curDir.ToUpper();
			curWsPathUpper = (WorkspaceMgr.Instance.CurSlnPath).ToUpper();
			// Ignoring case, the target must not contain the current workspace path, so
			// "C:\Work\Ws1\Copy" is refused for workspace path "C:\Work\Ws1\".
			wsPathPos = wsDir.LastIndexOf(curWsPathUpper);
			if (wsPathPos >= 0) 
			{
				MessageBox.Show("Path specified for Save Workspace As option cannot be same or a sub directory of the current workspace path.", "Save Workspace As", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			/// Delete the old WS Directory and its contents
			if (Directory.Exists(curDir)) 
			{
				if(MessageBox.Show("Directory \"" + curDir + "\" already exists. Overwrite it ?", "Save Workspace As", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					return;
				}
				try
				{
					Directory.Delete(curDir, true);
				}
				catch (Exception)
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace failed. Unable to delete directory \"" + curDir + "\"", Severity.Critical);
					return;
				}
			}

			/// Create a new WS Directory.
			DirectoryInfo newWsDir = Directory.CreateDirectory(curDir);
			if (!newWsDir.Exists)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace Failed. Unable to create directory \"" + curDir + "\"", Severity.Critical);
				return;
			}
			
			// Runs only once the target folder exists and is empty.
			SaveWorkspaceAs(curDir, curName);
			prjTreeViewer.ActExpnd();
		}

		private void menuSaveProjectAs_Click(string oldPrjName)
		{
			// Save-as needs an active project that is fully configured.
			if (WorkspaceMgr.Instance.CurActiveProject == null)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "No Active Project. Save Active Project As cannot be done.", Severity.Critical);
				MessageBox.Show("No Active Project. Save Active Project As cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (!WorkspaceMgr.Instance.CurActiveProject.IsConfigured()) 
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "Active Project not configured completely. Save Active Project As cannot be done.", Severity.Critical);
				MessageBox.Show("Active Project not configured completely. Save Active Project As cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			

			
			/// Display the SaveAs dialog.
			string curDir = "", curName = "";
			int wsPathPos = -1;

			bool newWS = false, savePrjAs = true, newPrj = true, saveWSAs = false;
			
			FormToCreateNew ftc = new FormToCreateNew(newWS, newPrj, WorkspaceMgr.Instance.CurSlnPath, savePrjAs, saveWSAs);
			try
			{	
				if (ftc.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				curDir = ftc.curPrjDir;
				curName = ftc.curPrjName;
			}
			catch
			{
				MessageBox.Show("Project Name/Path incorrect. Unable to SaveProjectAs.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			string prjdir = curDir.ToUpper();
			string wsdir = (WorkspaceMgr.Instance.CurSlnPath).ToUpper();
			wsPathPos = prjdir.LastIndexOf(wsdir);
			// A folder outside the workspace is refused and the dialog is shown again by calling
			// this method once more.
			if (wsPathPos <= -1) 
			{
				MessageBox.Show("Project can only be \"Saved As\" in a sub-directory of the current workspace.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				menuSaveProjectAs_Click(curName);
				return;
			}

			// The new folder must not contain the active project's folder, compared without case,
			// and again the dialog is reopened.
			int activePrjDirPos = prjdir.LastIndexOf(WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper());
			if (activePrjDirPos >= 0) 
			{
				MessageBox.Show("Path specified for Save Project As option cannot be same or a sub directory of the current Active Project's path.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				menuSaveProjectAs_Click(curName);
				return;
			}

			/// check if the project already exists in the current opened workspace
			Project tempPrj = (Project)WorkspaceMgr.Instance.prjTrees[curName];
			if (tempPrj != null) 
			{
				MessageBox.Show("Project \"" + curName + "\"already exists in the workspace. Close the project and try SaveAs again.",
					"Save Project As",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			if (Directory.Exists(curDir)) 
			{
				if(MessageBox.Show("Directory \"" + curDir + "\" already exists. Overwrite it ?", "Save Project As", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					return;
				}
				/// Delete the old Project Directory and its contents
				else
				{
					try
					{
						Directory.Delete(curDir, true);
					}
					catch (Exception)
					{
						// Unlike Save Workspace As, a failed deletion throws out of this method
						// instead of being reported here.
						throw new Exception("Unable to delete directory \"" + curDir + "\"");
					}
				}
			}
			/// Create a new Project Directory.
			DirectoryInfo newPrjDir = Directory.CreateDirectory(curDir);
			if (!newPrjDir.Exists)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "Unable to create directory \"" + curDir + "\"", Severity.Normal);
				return;
			}
			// The workspace is saved after the project so its file records the project's new
			// location.
			SaveProjectAs(curDir, curName);
			WorkspaceMgr.Instance.SaveWorkspace();
			prjTreeViewer.ActExpnd();
		}
	}
}
