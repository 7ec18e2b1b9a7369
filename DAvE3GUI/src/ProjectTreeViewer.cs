/*
 * Shows a workspace's project hierarchy in a borderless tree-view form and turns mouse clicks on
 * it into selection and active-project changes held by the shared WorkspaceMgr singleton. The
 * model root slnNode owns the project hierarchy. Methods that add, replace or refresh projects
 * rebuild the whole TreeView from it through FillProjectTree, which creates one TreeNode per
 * project and per displayed module. Each node is tagged with a DAvEPrjTreeNode carrying the model
 * object and its NodeTypes. A right-click on the root or a top-level project builds a context menu
 * on the hidden docking control, and its CommandClick handler dispatches to active-project
 * setting, generation, close/delete and workspace commands on the MainMDI window. A left-click
 * records the selection in WorkspaceMgr and notifies davePrjTreeNodeSelDelegate, while a bold font
 * marks the active project node and Reset clears that marking before another node is made bold.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAvE3FxCore;

namespace DAvE3GUI
{
   /// <summary>
   /// Needs the main application window at construction, because many commands cast it to MainMDI
   /// and call back into it.
   /// </summary>
   public class ProjectTreeViewer : System.Windows.Forms.Form
   {
      /// <summary>
      /// Receives, by reference, the DAvEPrjTreeNode tag of the node the user left-clicked.
      /// </summary>
      public delegate void DAvEPrjTreeNodeSelected (ref DAvEPrjTreeNode davePrjTreeNode);
      public delegate void ReselectPrjOptSelected (ref DAvEPrjTreeNode davePrjTreeNode);

      /// <summary>
      /// Model root of the tree: ProjectName is the workspace label and projects holds the child
      /// projects. RemoveWorkspace sets it to null, and CreateSlnNode creates a new one in that
      /// case.
      /// </summary>
      private iDAvE.Project     slnNode = new iDAvE.Project ();
    
      /// <summary>
      /// Node last chosen by a left-click, or the node made active by SetActiveProject(string,
      /// bool); ExpandSelPrjHelper compares projects against the one in its tag.
      /// </summary>
      private System.Windows.Forms.TreeNode curActPrjTreeNode = null;

      /// <summary>
      /// Project from the last left-click on a project node; SetActiveProject(string, bool) also
      /// sets it to the newly active project.
      /// </summary>
      private iDAvE.Project curSelProject = null;
      /// <summary>
      /// Project targeted by the context-menu commands. A right-click on a project node sets it
      /// from WorkspaceMgr.prjTrees by name, and a right-click on the solution node sets it to
      /// null.
      /// </summary>
      private iDAvE.Project curSelDORBEDEXPrj = null;
      
      /// <summary>
      /// Module from the last left-click on a module node; cleared when a project is made active by
      /// name.
      /// </summary>
      private iDAvE.Module curSelModule = null;
      
      /// <summary>
      /// Node under the most recent right-click. SetActiveProject() makes this node active when
      /// "Set As Active Project" is chosen.
      /// </summary>
      private System.Windows.Forms.TreeNode curSelTreeNode = null;
      /// <summary>
      /// Right-clicked node from before the current one; SetActiveProject() uses it to turn the
      /// previously bold project node back to a regular font.
      /// </summary>
      private System.Windows.Forms.TreeNode prevSelTreeNode = null;

      /// <summary>
      /// Node type for which the last popup was built, so DisplayCtxtPopupMenu can delete exactly
      /// the tool buttons it added for that type before adding new ones.
      /// </summary>
      private NodeTypes prevPrjExpNodeType = NodeTypes.UnknownNode;
   
      private System.Windows.Forms.TreeView TvwTree;
      private System.Windows.Forms.ContextMenu treecontextMenu;
      private System.ComponentModel.IContainer components;
   
      /// <summary>
      /// Called after every left-click on a node's label, once the WorkspaceMgr selection has been
      /// updated.
      /// </summary>
      public DAvEPrjTreeNodeSelected davePrjTreeNodeSelDelegate = null;
      public ReselectPrjOptSelected  reselectPrjDelegate = null;     
 
      private System.Windows.Forms.ImageList imageList;
      /// <summary>
      /// Docking ActiveX control used only for its command collection and popup menus; it is hidden
      /// right after construction.
      /// </summary>
      private AxQuataRel.AxDockStudio dsPopupMenuCtrl;
      /// <summary>
      /// Main window; every use casts it to MainMDI, so it must be that type for menu commands and
      /// left-clicks to work.
      /// </summary>
      private System.Windows.Forms.Form _AppWin = null;
	
      public ProjectTreeViewer ( System.Windows.Forms.Form appWin )
      {
         _AppWin = appWin;
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // The control stays hidden; popups are shown through its command collection without the
         // control itself being visible.
         this.dsPopupMenuCtrl.Hide ();         
      }

      /// <summary>
      /// Disposes the designer-created component container along with the form.
      /// </summary>
      protected override void Dispose (bool disposing)
      {
         if (disposing && components != null) 
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectTreeViewer));
            this.TvwTree = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treecontextMenu = new System.Windows.Forms.ContextMenu();
            this.dsPopupMenuCtrl = new AxQuataRel.AxDockStudio();
            ((System.ComponentModel.ISupportInitialize)(this.dsPopupMenuCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // TvwTree
            // 
            this.TvwTree.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TvwTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TvwTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TvwTree.ImageIndex = 6;
            this.TvwTree.ImageList = this.imageList;
            this.TvwTree.Location = new System.Drawing.Point(0, 0);
            this.TvwTree.Name = "TvwTree";
            this.TvwTree.Size = new System.Drawing.Size(256, 512);
            this.TvwTree.TabIndex = 0;
            this.TvwTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TvwTree_MouseUp);
            this.TvwTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treecontextMenu
            // 
            this.treecontextMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // dsPopupMenuCtrl
            // 
            this.dsPopupMenuCtrl.Enabled = true;
            this.dsPopupMenuCtrl.Location = new System.Drawing.Point(184, 136);
            this.dsPopupMenuCtrl.Name = "dsPopupMenuCtrl";
            this.dsPopupMenuCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dsPopupMenuCtrl.OcxState")));
            this.dsPopupMenuCtrl.Size = new System.Drawing.Size(192, 192);
            this.dsPopupMenuCtrl.TabIndex = 1;
            this.dsPopupMenuCtrl.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(this.dsPopupMenu_CommandClick);
            // 
            // ProjectTreeViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(256, 512);
            this.ControlBox = false;
            this.Controls.Add(this.dsPopupMenuCtrl);
            this.Controls.Add(this.TvwTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectTreeViewer";
            this.Text = "frmTreeView";
            ((System.ComponentModel.ISupportInitialize)(this.dsPopupMenuCtrl)).EndInit();
            this.ResumeLayout(false);

      }
	  #endregion Windows Form Designer generated code
  

      #region Project Tree related Methods
      /// <summary>
      /// Names the solution and drops its child projects, then appends a root node for it under
      /// TvwTree.Nodes. The existing nodes are not cleared here, unlike the AddProjectNode
      /// overloads.
      /// </summary>
      public void CreateSlnNode (string slnName)
      {
         if (slnNode == null)
            slnNode = new iDAvE.Project ();

         slnNode.ProjectName = slnName;
         // With projects null, FillProjectTree adds only the root and whatever modules it owns.
         slnNode.projects    = null;

         FillProjectTree (slnNode, TvwTree.Nodes, NodeTypes.SolutionNode);	 
      }

      /// <summary>
      /// Adds prj as a direct child of the solution in the model, then rebuilds the tree. Because
      /// all TreeNodes are recreated, expansion state and bold marking are lost; RefreshPrjTree
      /// re-applies the active project.
      /// </summary>
      public void AddProjectNode (ref iDAvE.Project prj)
      {
         Utility.Instance.AddPrjToParentPrj (ref slnNode, ref prj); 
         TvwTree.Nodes.Clear();
         FillProjectTree (slnNode, TvwTree.Nodes, NodeTypes.SolutionNode);	 
      }
	 
      /// <summary>
      /// Same as the overload above, but nests prj under parentPrj, which should already be part of
      /// the slnNode hierarchy to appear after the rebuild.
      /// </summary>
      public void AddProjectNode (ref iDAvE.Project parentPrj, ref iDAvE.Project prj)
      {
         Utility.Instance.AddPrjToParentPrj (ref parentPrj, ref prj); 
         TvwTree.Nodes.Clear();
         FillProjectTree (slnNode, TvwTree.Nodes, NodeTypes.SolutionNode);	 
      }

      /// <summary>
      /// Rebuilds the tree inside one BeginUpdate/EndUpdate pair, then re-marks WorkspaceMgr's
      /// active project in bold so the rebuild does not lose that marking.
      /// </summary>
      public void RefreshPrjTree ()
      {
         TvwTree.BeginUpdate ();
         TvwTree.Nodes.Clear();
         FillProjectTree (slnNode, TvwTree.Nodes, NodeTypes.SolutionNode);	 

         if (WorkspaceMgr.Instance.CurActiveProject != null)
         {
            // Passes whether the workspace name equals the active project's name.
            if (WorkspaceMgr.Instance.CurSlnName == WorkspaceMgr.Instance.CurActiveProject.ProjectName)
               SetActiveProject (WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
            else
               SetActiveProject (WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
         }
         
         TvwTree.EndUpdate ();
      }
	 
      /// <summary>
      /// Returns without touching the view when the solution has no projects. Otherwise the display
      /// is rebuilt purely from slnNode, so any replacement must already have been made in the
      /// model.
      /// </summary>
      public void ReplacePrjNode (ref iDAvE.Project prevPrj, ref iDAvE.Project curPrj)
      {
         if (slnNode.projects == null)
            return;

         TvwTree.Nodes.Clear();
         FillProjectTree (slnNode, TvwTree.Nodes, NodeTypes.SolutionNode);	 
      }
      
      /// <summary>
      /// Depth-first search that can match only leaf projects, those whose projects array is null.
      /// A project with children is never returned itself; only its subtree is searched. Equality
      /// uses Equals, and the first match in array order wins; null means not found.
      /// </summary>
      private iDAvE.Project FindProject (iDAvE.Project parentPrj, iDAvE.Project prjToFind)
      {
         iDAvE.Project prj = null;
         
         if (parentPrj.projects == null)
         {
            if (parentPrj.Equals (prjToFind))
            {
               prj = parentPrj;
            }
         }
         else
         {
            foreach (iDAvE.Project dorbedexPrj in parentPrj.projects)
            {
               prj = FindProject (dorbedexPrj, prjToFind);
               if (prj != null)
                  break;
            }
         }
         
         return prj;
      }	 	 
      #endregion

      #region Proj Explr Helper Methods
      /// <summary>
      /// Recursively mirrors one project into the tree. It creates the node, lists the modules of
      /// Node.prj, then lists the modules of the project referenced by Node's controller, and
      /// finally recurses into child projects as ProjectNode. Modules therefore precede
      /// sub-projects among a node's children, and a null Node adds nothing.
      /// </summary>
      private void FillProjectTree (iDAvE.Project Node, TreeNodeCollection ParentNode, NodeTypes nodeType)
      {	  
         if(Node == null)
            return;

         // Recursive calls nest BeginUpdate/EndUpdate pairs; the outermost pair decides when the
         // control repaints.
         TvwTree.BeginUpdate();

         // Children are attached to the new node's Nodes collection; if no node could be created,
         // they go into ParentNode itself.
         TreeNodeCollection tempParentNode = AddNodeToTree(Node, ParentNode, nodeType);
         
         if (Node.prj != null)
         {
            iDAvE.Module[] modules = Node.prj.GetModules ();
            if (modules != null && modules.Length > 0)
            {
               foreach (iDAvE.Module module in modules)
               {
                  // A module is shown when its flags are empty or do not contain "ND"; for
                  // example, flags "X" show the module and "NDX" hide it.
                  if (module.flags == String.Empty || module.flags.IndexOf ("ND") == -1 )
                     AddNodeToTree (Node, module, tempParentNode, NodeTypes.ModuleNode);
               }
            }
         }

         // Controllers are looked up by the project object's hash code. When the lookup gives no
         // controller, or the controller has no referenced project, no extra modules are added.
         if (WorkspaceMgr.Instance.prjControllers.Values != null)
         {
            ProjectCon prjCon = (ProjectCon) WorkspaceMgr.Instance.prjControllers [Node.GetHashCode ()];               
            if (prjCon != null && prjCon.refPrj != null && prjCon.refPrj.prj != null)
            {
               // Modules of the referenced project are listed under this same node with the same
               // flag filter and with Node as their owning project.
               iDAvE.IKBSProject refPrj = prjCon.refPrj.prj;
                     
               iDAvE.Module[] modules = refPrj.GetModules ();
               if (modules != null && modules.Length > 0)
               {
                  foreach (iDAvE.Module module in modules)
                  {
                     if (module.flags == String.Empty || module.flags.IndexOf ("ND") == -1 )
                        AddNodeToTree (Node, module, tempParentNode, NodeTypes.ModuleNode);
                  }
               }
            }
         }
     
         // Child projects are added after all modules, each recursively with its own modules and
         // sub-projects.
         if (Node.projects != null)
         {
            foreach (iDAvE.Project childNode in Node.projects)
            {
               FillProjectTree (childNode, tempParentNode, NodeTypes.ProjectNode);
            }
         }
		               
         TvwTree.EndUpdate();
      }
		
      /// <summary>
      /// Creates the node for a project and returns the collection its children should go into.
      /// When ExtractNodeFromProject declines the node type, ParentNode is returned so children
      /// attach one level up.
      /// </summary>
      private TreeNodeCollection AddNodeToTree (iDAvE.Project Node, TreeNodeCollection ParentNode, NodeTypes nodeType)
      {
         TreeNode newChild  = ExtractNodeFromProject(Node, nodeType);
	
         if(newChild == null)
            return ParentNode;
	
         // With a null ParentNode the node is still created and its Nodes returned, but it is not
         // attached to the tree.
         if(ParentNode != null)
            ParentNode.Add(newChild);
	
         return newChild.Nodes;
      }
      #endregion
	 
      #region Proj Explorer related methods
      /// <summary>
      /// Collapses every top-level project except the active one, then selects the node of
      /// WorkspaceMgr's active project, found anywhere in the tree by hash code.
      /// </summary>
      public void ActExpnd ()
      {
         TvwTree.BeginUpdate();
         this.CollapseAllButActive ();
	 
         if (WorkspaceMgr.Instance.CurActiveProject != null)
         {
            TreeNode actPrj = FindNode (this.TvwTree.Nodes, WorkspaceMgr.Instance.CurActiveProject);
            if (actPrj != null)
               TvwTree.SelectedNode = actPrj;
         }

         TvwTree.EndUpdate ();
      }
	  
      /// <summary>
      /// Walks the direct children of the first root node and compares project names
      /// case-insensitively with WorkspaceMgr.ActivePrjName. The matching project is expanded with
      /// all descendants and the others are collapsed. The walk stops at the first child whose tag
      /// is not a project, and TvwTree must hold at least one root node.
      /// </summary>
      private void CollapseAllButActive ()
      {
         DAvEPrjTreeNode prjTreeNode = null;
         iDAvE.Project prj = null;
         foreach (TreeNode tn in TvwTree.Nodes[0].Nodes)
         {
            prjTreeNode = (DAvEPrjTreeNode)tn.Tag;
            prj = null; 
            if (prjTreeNode.tag is iDAvE.Project)
               prj = (iDAvE.Project) prjTreeNode.tag;
            else break;
            // ToUpper on both sides makes "Motor" and "MOTOR" match.
            if(prj.ProjectName.ToUpper () == WorkspaceMgr.Instance.ActivePrjName.ToUpper ())
               tn.ExpandAll ();
            else
               tn.Collapse ();       
         }     
      }

      /// <summary>
      /// Recursive form of the expansion rule: solution nodes are expanded one level, and a project
      /// node whose name matches the active name case-insensitively is expanded fully. At each
      /// level the walk stops at the first node not tagged with a project.
      /// </summary>
      private void ActExpnd (TreeNodeCollection ndCol)
      {
         DAvEPrjTreeNode prjTreeNode = null;
         iDAvE.Project prj = null;
         foreach (TreeNode tn in ndCol)
         {
            prjTreeNode = (DAvEPrjTreeNode)tn.Tag;
            prj = null; 
            if (prjTreeNode.tag is iDAvE.Project)
               prj = (iDAvE.Project) prjTreeNode.tag;
            else break;
            if(prjTreeNode.type == NodeTypes.SolutionNode)
               tn.Expand ();
            if(prjTreeNode.type == NodeTypes.ProjectNode && 
               prj.ProjectName.ToUpper() == WorkspaceMgr.Instance.ActivePrjName.ToUpper())
               tn.ExpandAll ();
            ActExpnd (tn.Nodes);
         }     
      }

      public void SetActiveNodeSelection ()
      {
      }	 
	 
      /// <summary>
      /// Only collapses non-active top-level projects; unlike ActExpnd(), it does not change the
      /// selection.
      /// </summary>
      public void ExpandSelProject ()	 
      {
         TvwTree.BeginUpdate();
         this.CollapseAllButActive ();
               
         TvwTree.EndUpdate();	 
      }
	 
      /// <summary>
      /// Same walk as ActExpnd(TreeNodeCollection), but a project is expanded fully when its hash
      /// code equals that of the project in curActPrjTreeNode. That field must hold a project node
      /// when this runs.
      /// </summary>
      private void ExpandSelPrjHelper(TreeNodeCollection ndCol) 
      {
         DAvEPrjTreeNode prjTreeNode = null;
         iDAvE.Project prj = null;
         foreach (TreeNode tn in ndCol)
         {
            prjTreeNode = (DAvEPrjTreeNode)tn.Tag;
            prj = null; 
            if (prjTreeNode.tag is iDAvE.Project)
               prj = (iDAvE.Project) prjTreeNode.tag;
            else break;
            if(prjTreeNode.type == NodeTypes.SolutionNode)
               tn.Expand ();
            if(prjTreeNode.type == NodeTypes.ProjectNode && 
               prj.GetHashCode()== ((iDAvE.Project)((DAvEPrjTreeNode)curActPrjTreeNode.Tag).tag).GetHashCode())
               tn.ExpandAll ();
            ExpandSelPrjHelper (tn.Nodes);
         }     
      }
	

      /// <summary>
      /// Module counterpart of AddNodeToTree: ExtractNodeFromModule returns null for any type other
      /// than ModuleNode, and in that case ParentNode is handed back.
      /// </summary>
      private TreeNodeCollection AddNodeToTree (iDAvE.Project parentPrj, iDAvE.Module Node, TreeNodeCollection ParentNode, NodeTypes nodeType)
      {
         TreeNode newChild  = ExtractNodeFromModule(parentPrj, Node, nodeType);

         if(newChild == null)
            return ParentNode;

         if(ParentNode != null)
            ParentNode.Add(newChild);
	
         return newChild.Nodes;
      }

      /// <summary>
      /// Builds a project's label padded with trailing spaces: names shorter than 12 characters get
      /// 4 spaces, and longer ones get length/4. For example, "Motor" gets 4 spaces and a
      /// 20-character name gets 5. The name lookups Trim node text for this reason.
      /// </summary>
      private TreeNode ExtractNodeFromProject(iDAvE.Project node, NodeTypes nodeType)
      {
         String padStr = String.Empty;
         
         int repSz = 0;
         if (node.ProjectName.Length < 12)
            repSz = 4;
         else
            repSz = node.ProjectName.Length / 4;
         
         padStr = (String.Empty).PadRight (repSz, ' '); 
         TreeNode newNode = new TreeNode(node.ProjectName + padStr);

         DAvEPrjTreeNode newPrjNode = new DAvEPrjTreeNode ();
         newPrjNode.tag = node;
         newPrjNode.type = nodeType;
         (newNode.Tag) = newPrjNode;
         
         // The solution node sets only ImageIndex, while project nodes set both indexes from the
         // image list according to ProjectType.
         if(nodeType == NodeTypes.SolutionNode)
            (newNode).ImageIndex = 0;
         else if(nodeType == NodeTypes.ProjectNode)
         {
            // ProjectType is matched exactly and case-sensitively; any other value, including
            // null, takes the default image.
            switch (node.ProjectType)
            {            
            case "GROUP":
               (newNode).ImageIndex = 2;
               (newNode).SelectedImageIndex = 2;
               break;      
            case "KBS":
               (newNode).ImageIndex = 3;
               (newNode).SelectedImageIndex = 3;
               break;      
            case "SELECTION":
               (newNode).ImageIndex = 5;
               (newNode).SelectedImageIndex = 5;
               break;      
            default:
               (newNode).ImageIndex = 1;
               (newNode).SelectedImageIndex = 1;
               break;      
            }
            
         }
         else return null;

         return newNode;
      }
	  
      /// <summary>
      /// Creates a module node labelled with the module's text, without padding, and records the
      /// owning project in parentPrj, since a module can come from the node's own project or from a
      /// referenced one.
      /// </summary>
      private TreeNode ExtractNodeFromModule(iDAvE.Project parentPrj, iDAvE.Module node, NodeTypes nodeType)
      {
         if(nodeType != NodeTypes.ModuleNode)
            return null;
		
         TreeNode newNode = new TreeNode(node.text);

         DAvEPrjTreeNode newPrjNode = new DAvEPrjTreeNode ();
         newPrjNode.tag = node;
         newPrjNode.type = nodeType;
         newPrjNode.parentPrj = parentPrj;
         (newNode.Tag) = newPrjNode;
         
         newNode.ImageIndex = 4;
         newNode.SelectedImageIndex = 4; 
         
         return newNode;
      }
      #endregion

      #region Project Context Menu
      /// <summary>
      /// Removes the selected node from the view and its project from the model. With no selection,
      /// the first child of the root is selected and removed instead. The removed node's tag must
      /// hold a project for the model update to succeed.
      /// </summary>
      public void RemoveProjectNode ()
      {
         TreeNode pnode = null;
         pnode = TvwTree.SelectedNode;
         if(pnode == null )
         {
            TvwTree.SelectedNode = TvwTree.Nodes[0].Nodes[0];
            pnode = TvwTree.Nodes[0].Nodes[0];
         }

         // The view is updated first; pnode still refers to the detached node, so its tag remains
         // available for the model removal.
         TvwTree.SelectedNode.Remove();

         iDAvE.Project prjToRemove = (iDAvE.Project) ((DAvEPrjTreeNode)(pnode.Tag)) .tag;
         Utility.Instance.RemPrjFromParentPrj(ref slnNode, ref prjToRemove);
      }
      
      /// <summary>
      /// Looks up the project among the root's direct children by trimmed label; if none matches,
      /// an error is reported and nothing is removed.
      /// </summary>
      public void RemoveProjectNode (string prjName, bool wsNameSameAsPrjName)
      {
         TreeNode prjNode = FindNode(TvwTree.Nodes, prjName);
         if (prjNode != null)
         {
            TvwTree.SelectedNode = prjNode;
            this.RemoveProjectNode ();
         }
         else 
         {
            WorkspaceMgr.Instance.ErrHandler.ShowError("RemoveProject", "RemoveProject", "Unable to find project - \"" + prjName + "\"", Severity.Error);         
         }
      }

      /// <summary>
      /// Removes the root node, clears the tree and drops the model and the selection fields.
      /// CreateSlnNode must run again before projects can be added, since slnNode is then null.
      /// </summary>
      public void RemoveWorkspace ()
      {
         TvwTree.SelectedNode = TvwTree.Nodes[0];
         TvwTree.SelectedNode.Remove();

         TvwTree.Nodes.Clear();
         slnNode = null;
         curActPrjTreeNode = null;
         curSelDORBEDEXPrj = null;
         curSelModule = null; 
         curSelProject = null; 
         curSelTreeNode = null; 
      }
      #endregion
		
      #region Find/Reset tree node related Methods
      /// <summary>
      /// Compares trimmed labels, so the padding added by ExtractNodeFromProject does not matter.
      /// Only the direct children of collection[0] are searched, and a null collection gives null.
      /// </summary>
      private TreeNode FindNode(TreeNodeCollection collection, string nodeName)
      {
         if (collection != null)
         {
            foreach(TreeNode nd in collection[0].Nodes )
            {
               if(nd.Text.Trim() == nodeName)
               {
                  return nd;
               }
            }
         }
            return null;
      }
	 
      /// <summary>
      /// Depth-first search over all levels that matches by GetHashCode, the same key used for
      /// prjControllers. A node whose tag is not a project makes the cast throw; that node is
      /// skipped with continue, and so is its subtree.
      /// </summary>
      private TreeNode FindNode (TreeNodeCollection collection, iDAvE.Project prjToFind)
      {
         if (collection == null || prjToFind == null)
            return null;
		    
         iDAvE.Project dorbedexPrj = null;
         TreeNode tn1 = null;
		   
         foreach (TreeNode tn in collection)
         {
            try 
            {
               dorbedexPrj = (iDAvE.Project) ((DAvEPrjTreeNode)tn.Tag).tag;
            }
            catch 
            {
               continue;
            }
			    
            if (dorbedexPrj != null)
            {
               if (dorbedexPrj.GetHashCode () == prjToFind.GetHashCode ())
               {
                  return tn;
               }
            }

            if (tn.Nodes != null)
            {
               tn1 = FindNode(tn.Nodes, prjToFind);
               if (tn1 != null)
               {
                  return tn1;
               }
            }
         }
         return null;
      }
	 
      /// <summary>
      /// Matches a trimmed label only at depth one, directly under a root node. Deeper nodes with
      /// the same name are visited but never returned, so "P" nested under another project is
      /// ignored.
      /// </summary>
      private TreeNode FindDORBEDEXPrjNode(TreeNodeCollection collection, string dorbedexPrjNodeName)
      {
         foreach(TreeNode tn in collection)
         {   
            if (tn.Text.Trim()== dorbedexPrjNodeName && tn.Parent != null && tn.Parent.Parent == null)
            {
               return tn;
            }

            if(tn.Nodes != null)
            {
               TreeNode tnNode = FindDORBEDEXPrjNode (tn.Nodes, dorbedexPrjNodeName);
               if (tnNode != null)
               {
                  return tnNode;
               }
            }
         }
         return null;
      }
	  
      /// <summary>
      /// Turns every bold node back to a regular 9-point font at all depths. Nodes with no
      /// NodeFont, or with a non-bold one, are left as they are.
      /// </summary>
      private void Reset (TreeNodeCollection collection)
      {
         foreach (TreeNode nd in collection)
         {   
            if (nd.NodeFont != null && nd.NodeFont.Bold)
            {
               nd.NodeFont = new Font("Tahoma", 9, FontStyle.Regular);
            }

            if (nd.Nodes != null)
            {
               Reset (nd.Nodes);
            }
         }
      }
      #endregion
      /// <summary>
      /// Selection is handled in TvwTree_MouseUp; this handler performs no work for either
      /// programmatic or user-driven selection.
      /// </summary>
      private void TvwTree_AfterSelect (object sender, System.Windows.Forms.TreeViewEventArgs e)
      {
         if (e.Action == TreeViewAction.Unknown)
            return;
      }
	  
      /// <summary>
      /// Counts parent links: the root is 0, a top-level project is 1 and a module under it is 2.
      /// currNode must not be null.
      /// </summary>
      public int GetNodeDepth (TreeNode currNode)
      {
         int depth = 0; 

         TreeNode parentNode = currNode;
         while(parentNode.Parent != null)
         {
            parentNode = parentNode.Parent;
            depth ++;
         }
         return depth;
      }
	  
      /// <summary>
      /// Right-clicks build context menus and left-clicks change the selection; other buttons are
      /// ignored.
      /// </summary>
      private void TvwTree_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
      {
         Point FormPoint = new Point (e.X, e.Y);
		 
         if(e.Button == MouseButtons.Right)
         {
            // The previous/current pair is shifted on every right-click, including clicks that end
            // up showing no menu.
            this.prevSelTreeNode = this.curSelTreeNode;
            this.curSelTreeNode = TvwTree.GetNodeAt (FormPoint);
			    
            // Menus exist only for the root (depth 0) and top-level projects (depth 1); modules
            // and nested projects get none.
            if (this.curSelTreeNode == null || GetNodeDepth (this.curSelTreeNode) > 1)
               return;
			   
            DAvEPrjTreeNode treeNode = ((DAvEPrjTreeNode)curSelTreeNode.Tag);

            if (treeNode == null)
               return;
			   
            bool enableCtxt = false;
            if (treeNode.type == NodeTypes.ProjectNode)
            {              
               // The menu is enabled for a project only when WorkspaceMgr.prjTrees knows its name.
               curSelDORBEDEXPrj = (iDAvE.Project) WorkspaceMgr.Instance.prjTrees [((iDAvE.Project) treeNode.tag).ProjectName];
               if (curSelDORBEDEXPrj != null)
                  enableCtxt = true;
            }
            else if (treeNode.type == NodeTypes.SolutionNode)
            {               
               curSelDORBEDEXPrj = null;
               enableCtxt = true;
            }
			
            // The menu is built before prevPrjExpNodeType is updated, so its cleanup removes the
            // buttons of the previous popup's type.
            this.DisplayCtxtPopupMenu (treeNode.type, FormPoint, enableCtxt);
            this.prevPrjExpNodeType = treeNode.type;
		
            TvwTree.BeginUpdate();
            // Moves the selection to the right-clicked node so the highlight matches the menu's
            // target.
            TvwTree.SelectedNode = this.curSelTreeNode;
            TvwTree.EndUpdate();
            return;
         }
		
         if(e.Button == MouseButtons.Left)
         {
            TreeNode nodeSelected = TvwTree.GetNodeAt (FormPoint);
            // Clicks outside the node's label rectangle are ignored even when a node is found at
            // that point.
            if (nodeSelected == null || !(nodeSelected.Bounds.Contains (FormPoint)))
               return;

            this.curActPrjTreeNode = nodeSelected;
		    
            DAvEPrjTreeNode clickedNode =  ((DAvEPrjTreeNode)curActPrjTreeNode.Tag);
            if (clickedNode == null)
               return;
		   
            // A project click stores the project found by FindDORBEDEXPrj as the workspace
            // selection and clears the module. A module click does the reverse, and a solution
            // click changes neither.
            switch (clickedNode.type)
            {
            case NodeTypes.ProjectNode:
               curSelProject = (iDAvE.Project) clickedNode.tag;

               iDAvE.Project pPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj (curSelProject);
               WorkspaceMgr.Instance.CurSelProject = pPrj;
               WorkspaceMgr.Instance.CurSelModule  = null;
               break;
            case NodeTypes.ModuleNode:
               curSelModule = (iDAvE.Module) clickedNode.tag;                  
               WorkspaceMgr.Instance.CurSelProject = null;
               WorkspaceMgr.Instance.CurSelModule  = curSelModule;
               break;
            }
		    
            // The tag is passed by reference, but any replacement made by the handler is not read
            // afterwards.
            if (davePrjTreeNodeSelDelegate != null)
               davePrjTreeNodeSelDelegate (ref clickedNode);
         
            ((QuataRel.IDockWindowForm)((MainMDI)_AppWin).dlgDispWnd).Activate();
         }
      }
            	 
      /// <summary>
      /// Runs for "Set As Active Project" and makes the right-clicked node active. It clears all
      /// bold marking and sets the previous right-clicked project node to a regular font. It then
      /// updates WorkspaceMgr and MainMDI, bolds the node and shows the Startup dialog of the
      /// controller of its first child project. It ends by collapsing the other projects.
      /// </summary>
      private void SetActiveProject ()
      {
         this.Reset (this.TvwTree.Nodes);
		   
         iDAvE.Project clickedPrjNode = null;
         iDAvE.Project prjNode = null;
         iDAvE.Module clickedModNode = null;
         iDAvE.Module modNode = null;
         // The as-cast leaves clickedPrjNode null when the right-clicked node holds a module, so
         // nothing is made active below.
         if (this.curSelTreeNode != null && this.curSelTreeNode.Tag is DAvEPrjTreeNode)
            clickedPrjNode = ((DAvEPrjTreeNode)this.curSelTreeNode.Tag).tag as iDAvE.Project;
         // Each cast runs in its own try block; a failed cast leaves its variable null, so a node
         // is read as either a project or a module.
         if (this.prevSelTreeNode != null)
         {
            if (this.curSelTreeNode != null)
            {
               try
               {
                  clickedPrjNode = (iDAvE.Project)((DAvEPrjTreeNode)this.curSelTreeNode.Tag).tag;
               }
               catch {}
               try
               {
                  clickedModNode = (iDAvE.Module)((DAvEPrjTreeNode)this.curSelTreeNode.Tag).tag;
               }
               catch {}
               try
               {
                  prjNode = (iDAvE.Project)((DAvEPrjTreeNode)this.prevSelTreeNode.Tag).tag;
               }
               catch {}
               try
               {
                  modNode = (iDAvE.Module)((DAvEPrjTreeNode)this.prevSelTreeNode.Tag).tag;
               }
               catch {}

               // Returns early when the same project node is clicked again while it is still bold.
               if (clickedPrjNode != null && prjNode != null && clickedPrjNode.GetHashCode () == prjNode.GetHashCode ()
                  && this.curSelTreeNode.NodeFont != null && this.curSelTreeNode.NodeFont.Bold)
                  return;
            }

            // Keeps the previous node's font name and size and drops only the bold style; a node
            // without its own font gets regular 9-point.
            if (prjNode != null)
            {
               if(this.prevSelTreeNode.NodeFont != null)
               {
                  this.prevSelTreeNode.NodeFont = new Font (this.prevSelTreeNode.NodeFont.Name, this.prevSelTreeNode.NodeFont.SizeInPoints, FontStyle.Regular);
               }
               else
               {
                  this.prevSelTreeNode.NodeFont = new Font ("Tahoma", 9, FontStyle.Regular);
               }
            }
         }
		   
         // Active state is set in WorkspaceMgr (project, name, path) and in MainMDI before the
         // node is styled.
         if  (this.curSelTreeNode != null && clickedPrjNode != null)
         {
            WorkspaceMgr.Instance.CurActiveProject = (iDAvE.Project) ((DAvEPrjTreeNode)curSelTreeNode.Tag).tag;
            ((MainMDI)_AppWin).SetActiveFlag (WorkspaceMgr.Instance.CurActiveProject);
               
            WorkspaceMgr.Instance.ActivePrjName = ((iDAvE.Project) ((DAvEPrjTreeNode)this.curSelTreeNode.Tag).tag).ProjectName; 
            WorkspaceMgr.Instance.ActivePrjPath = ((iDAvE.Project) ((DAvEPrjTreeNode)this.curSelTreeNode.Tag).tag).ProjectPath; 
               
            if (curSelTreeNode.NodeFont != null )
            {
               curSelTreeNode.NodeFont = new Font (curSelTreeNode.NodeFont.Name, 8, FontStyle.Bold);
            }
            else
            {
               curSelTreeNode.NodeFont = new Font ("Tahoma", 8, FontStyle.Bold);
            }
                              
            TvwTree.SelectedNode = this.curSelTreeNode;
               
            // The Startup dialog belongs to the controller of the first child project, looked up
            // by hash code; it is shown only when that controller has a project.
            if (WorkspaceMgr.Instance.CurActiveProject.projects.Length > 0)
            {
               ProjectCon ctrlr = (ProjectCon)WorkspaceMgr.Instance.prjControllers [WorkspaceMgr.Instance.CurActiveProject.projects [0].GetHashCode ()];
               if (ctrlr != null && ctrlr.prj != null)
               {
                  KBSDialog startup = null;
                  startup = (KBSDialog)ctrlr.dlgs ["Startup"];
                  if (startup != null)
                  {
                     startup.Visible = true;
                     startup.BringToFront();
                  }
               }
            }
            curSelTreeNode.EnsureVisible();
         }
         // Collapses the other top-level projects and reselects the active node.
         ActExpnd ();
      }

      /// <summary>
      /// Makes the depth-one node with the given trimmed label active. When no such node exists it
      /// returns with the bold marking already cleared by Reset. Unlike the parameterless overload,
      /// it also updates every selection field to the new node.
      /// </summary>
      public void SetActiveProject (string dorbedexPrjName, bool wsNameSameAsPrjName)
      {
         this.Reset (this.TvwTree.Nodes);
		   
         TreeNode tnToSelTmp = FindDORBEDEXPrjNode (this.TvwTree.Nodes, dorbedexPrjName);		   
         if (tnToSelTmp == null)
            return;
			
         if(this.prevSelTreeNode != null)
         {
            bool prevIsProject = false;
            try
            {
               // The cast only tests whether the previous right-clicked node holds a project; the
               // value itself is not kept.
               iDAvE.Project dorbedexPrj = (iDAvE.Project) ((DAvEPrjTreeNode)this.prevSelTreeNode.Tag).tag;
               prevIsProject = true;
            }
            catch
            {
               prevIsProject = false;
            }
            if (tnToSelTmp != null && prevIsProject)
            {
               // Returns without changes when the target is the previous node's project and is
               // still bold.
               if (((iDAvE.Project)((DAvEPrjTreeNode)tnToSelTmp.Tag).tag).GetHashCode () == 
                  ((iDAvE.Project)((DAvEPrjTreeNode)this.prevSelTreeNode.Tag).tag).GetHashCode ())
               {
                  if(tnToSelTmp.NodeFont != null)
                  {
                     if (tnToSelTmp.NodeFont.Bold)
                        return;
                  }
               }
            }

            {
               // Reached on every remaining path where a previous node exists, whether or not it
               // held a project.
               if(this.prevSelTreeNode.NodeFont != null)
               {
                  this.prevSelTreeNode.NodeFont = new Font (this.prevSelTreeNode.NodeFont.Name, this.prevSelTreeNode.NodeFont.SizeInPoints, FontStyle.Regular);
               }
               else
               {
                  this.prevSelTreeNode.NodeFont = new Font ("Tahoma", 9, FontStyle.Regular);
               }
            }
         }
		 
         if  (tnToSelTmp != null)
         {
            // A tag holding a module makes this cast throw; only a project node can proceed.
            if (((iDAvE.Project) ((DAvEPrjTreeNode)tnToSelTmp.Tag).tag) != null)
            {
               WorkspaceMgr.Instance.CurActiveProject = (iDAvE.Project) ((DAvEPrjTreeNode)tnToSelTmp.Tag).tag;
               ((MainMDI)_AppWin).SetActiveFlag (WorkspaceMgr.Instance.CurActiveProject);
               
               WorkspaceMgr.Instance.ActivePrjName = ((iDAvE.Project) ((DAvEPrjTreeNode)tnToSelTmp.Tag).tag).ProjectName; 
               WorkspaceMgr.Instance.ActivePrjPath = ((iDAvE.Project) ((DAvEPrjTreeNode)tnToSelTmp.Tag).tag).ProjectPath; 
               
               if (tnToSelTmp.NodeFont != null )
               {
                  tnToSelTmp.NodeFont = new Font (tnToSelTmp.NodeFont.Name, 8, FontStyle.Bold);
               }
               else
               {
                  tnToSelTmp.NodeFont = new Font ("Tahoma", 8, FontStyle.Bold);
               }
               
               // All selection fields point at the new active node, so later context commands and
               // ExpandSelPrjHelper target it.
               this.curSelTreeNode = tnToSelTmp;
               this.curSelDORBEDEXPrj = ((iDAvE.Project) ((DAvEPrjTreeNode)tnToSelTmp.Tag).tag);
               this.curActPrjTreeNode = tnToSelTmp;

               this.curSelProject = this.curSelDORBEDEXPrj;
               this.curSelModule = null;
				
               TvwTree.SelectedNode = tnToSelTmp;
		   
               tnToSelTmp.EnsureVisible();
               
               // Same Startup dialog lookup as in the parameterless overload, but here the
               // controller's project is not checked.
               if (WorkspaceMgr.Instance.CurActiveProject.projects.Length > 0)
               {
                  ProjectCon ctrlr = (ProjectCon)WorkspaceMgr.Instance.prjControllers [WorkspaceMgr.Instance.CurActiveProject.projects [0].GetHashCode ()];
                  if (ctrlr != null)
                  {
                     KBSDialog startup = null;
                     startup = (KBSDialog)ctrlr.dlgs ["Startup"];
                     if (startup != null)
                     {
                        startup.Visible = true;
                        startup.BringToFront();
                     }
                  }
               }
            }
         }
      }
		   
           #region Project PopUp Menu
      
      

      /// <summary>
      /// Returns the selected node's project, or null when a module is selected. It requires a
      /// selected node.
      /// </summary>
      public iDAvE.Project GetSelProject
      {
         get
         {
            return ((DAvEPrjTreeNode) TvwTree.SelectedNode.Tag).tag as iDAvE.Project;
         }
      }
      
      /// <summary>
      /// Rebuilds the context popup from scratch each time it is shown. It deletes the old popup
      /// and its category, deletes the buttons added for the previous node type and then adds the
      /// buttons for the current type. Errors from the control are swallowed, and when
      /// enableCtxtMenu is false nothing is shown.
      /// </summary>
      private void DisplayCtxtPopupMenu ( NodeTypes prjExpNodeType, Point FormPoint, bool enableCtxtMenu)
      {
         if (enableCtxtMenu)
         {
            try
            {
               if (this.dsPopupMenuCtrl.Commands.GetPopupMenu ("CtxtPopupMenu") != null)
                  this.dsPopupMenuCtrl.Commands.GetPopupMenu ("CtxtPopupMenu").Delete ();
               if (this.dsPopupMenuCtrl.Categories ["CtxtPopupMenu"] != null)
                  this.dsPopupMenuCtrl.Categories ["CtxtPopupMenu"].Delete ();
            }
            catch {}
            
            // UnknownNode holds only before the first popup, when there are no earlier buttons to
            // delete.
            if (this.prevPrjExpNodeType != NodeTypes.UnknownNode)
            {		  	  
               switch (prevPrjExpNodeType)
               {
               case NodeTypes.ProjectNode:					
                  try
                  {
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("SetAsCurrentPrj") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("SetAsCurrentPrj").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("Generate") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("Generate").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("CloseProject") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("CloseProject").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("DeleteProject") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("DeleteProject").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("About") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("About").Delete ();
                  }
                  catch {}
                  break;
               
               case NodeTypes.SolutionNode: 
                  try
                  {
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("CreateProject") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("CreateProject").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("OpenProject") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("OpenProject").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("GenerateAll") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("GenerateAll").Delete ();
                     if (this.dsPopupMenuCtrl.Commands.GetToolButton ("CloseWorkspace") != null)
                        this.dsPopupMenuCtrl.Commands.GetToolButton ("CloseWorkspace").Delete ();
                  }
                  catch {}
                  break;
               }
            }

            // The popup is recreated under the same name "CtxtPopupMenu", which was deleted just
            // above.
            QuataRel.CommandPopupMenu popMenu = this.dsPopupMenuCtrl.Commands.AddPopupMenu ("CtxtPopupMenu","&CtxtPopupMenu" ,null, null, null);
            switch (prjExpNodeType)
            {
            case NodeTypes.ProjectNode:
					
               try
               {
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("SetAsCurrentPrj","Set As Active Project", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("Generate","Generate", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("About","About Knowledge Base", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("CloseProject","Close Project", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("DeleteProject","Delete Project", null, null, null);

                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("SetAsCurrentPrj",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("Generate",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("About",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("CloseProject",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("DeleteProject",-1);
                  // Generate is shown only for the active project and Set As Active only for the
                  // others. With no active project, the resulting exception is caught by the
                  // surrounding catch and no popup appears.
                  if (this.curSelDORBEDEXPrj.ProjectName != WorkspaceMgr.Instance.CurActiveProject.ProjectName )
                  {
                     ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.FindControl ("Generate", false).Visible = false;
                  }
                  else
                  {
                     ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.FindControl ("SetAsCurrentPrj", false).Visible = false;
                  }
                  popMenu.ShowPopup (null,null);	
               }               
               catch {}            
            break;
      
            case NodeTypes.SolutionNode:
               
               try
               {
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("CreateProject","Create New Project", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("OpenProject","Open Existing Project", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("GenerateAll","Generate All", null, null, null);
                  this.dsPopupMenuCtrl.Commands.AddToolButton ("CloseWorkspace","Close Workspace", null, null, null);

                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("CreateProject",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("OpenProject",-1);                  
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("GenerateAll",-1);
                  ((QuataRel.CommandBarPopupMenuBar)popMenu.CommandBar).Controls.Add("CloseWorkspace",-1);
                  // Generate All is enabled only when prjTrees holds more than one entry; with
                  // exactly one it is greyed out.
                  if (WorkspaceMgr.Instance.prjTrees.Count <= 1 )
                  {
                     this.dsPopupMenuCtrl.Commands.GetToolButton ("GenerateAll").Enabled = false;
                  }
                  else
                  {
                     this.dsPopupMenuCtrl.Commands.GetToolButton ("GenerateAll").Enabled = true;
                  }
                  popMenu.ShowPopup (null,null);	
               }               
               catch {}            
            break;

            default:
            break;
            }
         }
      }

      /// <summary>
      /// Dispatches by command name; names without a case do nothing. Project commands act on
      /// curSelDORBEDEXPrj from the last right-click.
      /// </summary>
      private void dsPopupMenu_CommandClick(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
      {
         string btnName = e.command.Name;
         switch (btnName)
         {
         case "SetAsCurrentPrj":  
            this.SetActiveProject ();			
            break;
         
         case "Generate":     
            try
            {               
               // Generation stops early when MainMDI refuses it or the project is not fully
               // configured; these returns happen before the wait cursor is set.
               if (!((MainMDI)_AppWin).CanGenerate ())
                  return;

               bool configSucceeded = this.curSelDORBEDEXPrj.IsConfigured();
               if (!configSucceeded)
               {
                  MessageBox.Show ("Active Project - \"" +  this.curSelDORBEDEXPrj.ProjectName + "\" not configured completely. Generation cannot be done.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  return;
               }
               // The animated cursor is restored both after the result message and in the catch
               // block.
               this.Cursor = ProgressCursorAni.GetCursor();

               string msg = WorkspaceMgr.Instance.Generate (this.curSelDORBEDEXPrj);
               // An empty message from Generate means success; any other text is shown as the
               // error.
               if (msg == "")
                  MessageBox.Show ("Generation Successful.", "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
               else
                  MessageBox.Show (msg, "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
      
               this.Cursor = Cursors.Arrow;
               ((MainMDI)_AppWin).ResetMiniIDE ();
            }
            catch (Exception ex)
            {
               WorkspaceMgr.Instance.ErrHandler.ShowError ("Generate", "Generate", ex.Message, Severity.Error);
               this.Cursor = Cursors.Arrow;
            }
            break;
               
         // CloseProject with false closes the project, while "DeleteProject" below passes true;
         // the menu bar state is refreshed after either.
         case "CloseProject":
            ((MainMDI)_AppWin).CloseProject (this.curSelDORBEDEXPrj, false);
            ((MainMDI)_AppWin).setMenuBarState();
            break;
         
         case "DeleteProject":
            ((MainMDI)_AppWin).CloseProject (this.curSelDORBEDEXPrj, true);
            ((MainMDI)_AppWin).setMenuBarState();
            break;
         
         // Shows information for the right-clicked project.
         case "About":
            this.About ();
            break;
               
         case "CreateProject":
            ((MainMDI)_AppWin).menuNewProject_Click ();
            ((MainMDI)_AppWin).setMenuBarState();
            break;

         case "OpenProject":
            ((MainMDI)_AppWin).menuOpenProject_Click ();
            ((MainMDI)_AppWin).setMenuBarState();
            break;

         case "GenerateAll":
            ((MainMDI)_AppWin).menuToolsGenerateAll_Click ();
            break;

         case "CloseWorkspace":
            ((MainMDI)_AppWin).menuCloseWorkspace_Click ();
            ((MainMDI)_AppWin).setMenuBarState();
            break;
         }
      }
      

      /// <summary>
      /// Walks up from the selected node to the node directly below the solution root and returns
      /// its project. For example, a module under top-level project P returns P. It returns null
      /// when nothing is selected, when the root itself is selected or when a node on the way lacks
      /// a DAvEPrjTreeNode tag.
      /// </summary>
      public iDAvE.Project GetCurrentProject()
      {
         TreeNode node	= TvwTree.SelectedNode;
         TreeNode prjNd = null;
         
         if(node == null)
				 return null;
         
         while(true)
         {
            object obj = node.Tag; //DAvEPrjTreeNode
            if(obj is DAvEPrjTreeNode)
            {
               DAvEPrjTreeNode prjTreeNode = (DAvEPrjTreeNode)obj;
               if(prjTreeNode.type == NodeTypes.SolutionNode)
                  break;
            }
            else
            {
               node = null;
               prjNd = null;
               break;
            }
            
            // prjNd trails one step behind node, so when the solution is reached it holds the
            // depth-one ancestor.
            prjNd = node;
            node = node.Parent;
         }
			
         if(prjNd == null)
            return null;
			
				 
         // The depth-one node is assumed to hold a project, which holds for trees built by
         // FillProjectTree.
         DAvEPrjTreeNode prjTreeNdd = (DAvEPrjTreeNode)prjNd.Tag;

         return (iDAvE.Project)prjTreeNdd.tag;
      }      
      
      /// <summary>
      /// Passes the right-clicked project to MainMDI's about display.
      /// </summary>
      private void About ()
      {
         ((MainMDI)_AppWin).ShowAbout (this.curSelDORBEDEXPrj);
      }
      #endregion
   }
}
