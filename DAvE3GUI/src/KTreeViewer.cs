/*
 * Shows the workspace's knowledge tree in a TreeView, fills read-only boxes with the selected
 * node's details, and packs the selected node into a cabinet file. The constructor and
 * RefreshKTree have WorkspaceMgr rebuild its tree, clear the view, and then FillKTree walks each
 * KTreeNode recursively, creating a TreeNode whose Tag holds the source node. Selection handlers
 * read that Tag back to show the node's name, description, type, NDIS path and version. Packing
 * can start from the button or from a right-click popup menu built on the docking control. Both
 * paths ask for a cab file name, find the root NDIS directory and pass node, directory and file
 * name to CompDecomp.PackKBS.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DAvE3FxCore;
using iDAvE;
using Microsoft.Win32;
namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for FormKTree.
	/// </summary>
	public class KTreeViewer : System.Windows.Forms.Form
	{
		#region Declarations

		private System.Windows.Forms.Panel panelKTreeView;
		private System.Windows.Forms.TreeView TvwTree;
		/// <summary>
		/// Holds the node last selected; AfterSelect and PackKBS both refresh it from
		/// TvwTree.SelectedNode.
		/// </summary>
		private TreeNode curActTreeNode = null;
		/// <summary>
		/// Holds the value that curSelTreeNode had before the latest right-click.
		/// </summary>
		private TreeNode prevSelTreeNode = null;
		/// <summary>
		/// Holds the node under the cursor at the latest right-click, or null if the click missed
		/// every node.
		/// </summary>
		private TreeNode curSelTreeNode = null;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gbNodeDes;
		private System.Windows.Forms.Button btnPackKBS;
		private System.Windows.Forms.TextBox tbNodeNDIS;
		private System.Windows.Forms.TextBox tbNodeType;
		private System.Windows.Forms.TextBox tbNodeDes;
		private System.Windows.Forms.TextBox tbNodeName;
		private System.Windows.Forms.Label lblNodeNDIS;
		private System.Windows.Forms.Label lblNodeType;
		private System.Windows.Forms.Label lblNodeDes;
		private System.Windows.Forms.Label lblNodeName;
		/// <summary>
		/// The ActiveX docking control serves only as host for the context popup menu, and its
		/// CommandClick event is routed to dsPopupMenu_CommandClick.
		/// </summary>
		private AxQuataRel.AxDockStudio dsPopupMenuCtrl;
		private System.Windows.Forms.TextBox tbKBSVersion;
		private System.Windows.Forms.Label lblKBSVersion;
		#endregion

		#region Ctor
		public KTreeViewer()
		{
			// This must run first, because the lines below use controls that it creates.
			InitializeComponent();
   		    //Push the popup menu out of the visible reagion. With out this
            //a empty popup menu will be displayed at left corner of screen.
			dsPopupMenuCtrl.Hide();
            //This line of code is for control the highlight when lose focus. 
			TvwTree.HideSelection= false;
			//KTree/KBS View is refreshed. 
			RefreshKTree();
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Window Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KTreeViewer));
			this.panelKTreeView = new System.Windows.Forms.Panel();
			this.dsPopupMenuCtrl = new AxQuataRel.AxDockStudio();
			this.TvwTree = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.gbNodeDes = new System.Windows.Forms.GroupBox();
			this.tbKBSVersion = new System.Windows.Forms.TextBox();
			this.lblKBSVersion = new System.Windows.Forms.Label();
			this.btnPackKBS = new System.Windows.Forms.Button();
			this.tbNodeNDIS = new System.Windows.Forms.TextBox();
			this.tbNodeType = new System.Windows.Forms.TextBox();
			this.tbNodeDes = new System.Windows.Forms.TextBox();
			this.tbNodeName = new System.Windows.Forms.TextBox();
			this.lblNodeNDIS = new System.Windows.Forms.Label();
			this.lblNodeType = new System.Windows.Forms.Label();
			this.lblNodeDes = new System.Windows.Forms.Label();
			this.lblNodeName = new System.Windows.Forms.Label();
			this.panelKTreeView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsPopupMenuCtrl)).BeginInit();
			this.gbNodeDes.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelKTreeView
			// 
			this.panelKTreeView.Controls.Add(this.dsPopupMenuCtrl);
			this.panelKTreeView.Controls.Add(this.TvwTree);
			this.panelKTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelKTreeView.Location = new System.Drawing.Point(0, 0);
			this.panelKTreeView.Name = "panelKTreeView";
			this.panelKTreeView.Size = new System.Drawing.Size(248, 261);
			this.panelKTreeView.TabIndex = 1;
			// 
			// dsPopupMenuCtrl
			// 
			this.dsPopupMenuCtrl.ContainingControl = this;
			this.dsPopupMenuCtrl.Enabled = true;
			this.dsPopupMenuCtrl.Location = new System.Drawing.Point(72, 56);
			this.dsPopupMenuCtrl.Name = "dsPopupMenuCtrl";
			this.dsPopupMenuCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dsPopupMenuCtrl.OcxState")));
			this.dsPopupMenuCtrl.Size = new System.Drawing.Size(192, 192);
			this.dsPopupMenuCtrl.TabIndex = 2;
			this.dsPopupMenuCtrl.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(this.dsPopupMenu_CommandClick);
			// 
			// TvwTree
			// 
			this.TvwTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TvwTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TvwTree.ImageIndex = -1;
			this.TvwTree.Location = new System.Drawing.Point(0, 0);
			this.TvwTree.Name = "TvwTree";
			this.TvwTree.SelectedImageIndex = -1;
			this.TvwTree.Size = new System.Drawing.Size(248, 261);
			this.TvwTree.TabIndex = 1;
			this.TvwTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TvwTree_MouseUp);
			this.TvwTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterSelect);
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbNodeDes
			// 
			this.gbNodeDes.Controls.Add(this.tbKBSVersion);
			this.gbNodeDes.Controls.Add(this.lblKBSVersion);
			this.gbNodeDes.Controls.Add(this.btnPackKBS);
			this.gbNodeDes.Controls.Add(this.tbNodeNDIS);
			this.gbNodeDes.Controls.Add(this.tbNodeType);
			this.gbNodeDes.Controls.Add(this.tbNodeDes);
			this.gbNodeDes.Controls.Add(this.tbNodeName);
			this.gbNodeDes.Controls.Add(this.lblNodeNDIS);
			this.gbNodeDes.Controls.Add(this.lblNodeType);
			this.gbNodeDes.Controls.Add(this.lblNodeDes);
			this.gbNodeDes.Controls.Add(this.lblNodeName);
			this.gbNodeDes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbNodeDes.Location = new System.Drawing.Point(248, 0);
			this.gbNodeDes.Name = "gbNodeDes";
			this.gbNodeDes.Size = new System.Drawing.Size(296, 261);
			this.gbNodeDes.TabIndex = 2;
			this.gbNodeDes.TabStop = false;
			this.gbNodeDes.Text = "KTree Node Information";
			// 
			// tbKBSVersion
			// 
			this.tbKBSVersion.Location = new System.Drawing.Point(144, 160);
			this.tbKBSVersion.Name = "tbKBSVersion";
			this.tbKBSVersion.ReadOnly = true;
			this.tbKBSVersion.Size = new System.Drawing.Size(128, 20);
			this.tbKBSVersion.TabIndex = 7;
			this.tbKBSVersion.Text = "Node Version";
			// 
			// lblKBSVersion
			// 
			this.lblKBSVersion.Location = new System.Drawing.Point(16, 160);
			this.lblKBSVersion.Name = "lblKBSVersion";
			this.lblKBSVersion.Size = new System.Drawing.Size(120, 16);
			this.lblKBSVersion.TabIndex = 7;
			this.lblKBSVersion.Text = "Node Version";
			this.lblKBSVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPackKBS
			// 
			this.btnPackKBS.Location = new System.Drawing.Point(112, 224);
			this.btnPackKBS.Name = "btnPackKBS";
			this.btnPackKBS.Size = new System.Drawing.Size(72, 24);
			this.btnPackKBS.TabIndex = 8;
			this.btnPackKBS.Text = "Pack KBS";
			this.btnPackKBS.Click += new System.EventHandler(this.Btn_PackKBS_Click);
			// 
			// tbNodeNDIS
			// 
			this.tbNodeNDIS.Location = new System.Drawing.Point(144, 128);
			this.tbNodeNDIS.Name = "tbNodeNDIS";
			this.tbNodeNDIS.ReadOnly = true;
			this.tbNodeNDIS.Size = new System.Drawing.Size(128, 20);
			this.tbNodeNDIS.TabIndex = 6;
			this.tbNodeNDIS.Text = "NDIS File Path";
			// 
			// tbNodeType
			// 
			this.tbNodeType.Location = new System.Drawing.Point(144, 96);
			this.tbNodeType.Name = "tbNodeType";
			this.tbNodeType.ReadOnly = true;
			this.tbNodeType.Size = new System.Drawing.Size(128, 20);
			this.tbNodeType.TabIndex = 5;
			this.tbNodeType.Text = "Node Type";
			// 
			// tbNodeDes
			// 
			this.tbNodeDes.Location = new System.Drawing.Point(144, 64);
			this.tbNodeDes.Name = "tbNodeDes";
			this.tbNodeDes.ReadOnly = true;
			this.tbNodeDes.Size = new System.Drawing.Size(128, 20);
			this.tbNodeDes.TabIndex = 4;
			this.tbNodeDes.Text = "Node Description";
			// 
			// tbNodeName
			// 
			this.tbNodeName.Location = new System.Drawing.Point(144, 32);
			this.tbNodeName.Name = "tbNodeName";
			this.tbNodeName.ReadOnly = true;
			this.tbNodeName.Size = new System.Drawing.Size(128, 20);
			this.tbNodeName.TabIndex = 3;
			this.tbNodeName.Text = "Node Name";
			// 
			// lblNodeNDIS
			// 
			this.lblNodeNDIS.Location = new System.Drawing.Point(16, 128);
			this.lblNodeNDIS.Name = "lblNodeNDIS";
			this.lblNodeNDIS.Size = new System.Drawing.Size(120, 16);
			this.lblNodeNDIS.TabIndex = 2;
			this.lblNodeNDIS.Text = "NDIS File Path";
			this.lblNodeNDIS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNodeType
			// 
			this.lblNodeType.Location = new System.Drawing.Point(16, 96);
			this.lblNodeType.Name = "lblNodeType";
			this.lblNodeType.Size = new System.Drawing.Size(120, 16);
			this.lblNodeType.TabIndex = 2;
			this.lblNodeType.Text = "Node Type";
			this.lblNodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNodeDes
			// 
			this.lblNodeDes.Location = new System.Drawing.Point(16, 64);
			this.lblNodeDes.Name = "lblNodeDes";
			this.lblNodeDes.Size = new System.Drawing.Size(120, 16);
			this.lblNodeDes.TabIndex = 1;
			this.lblNodeDes.Text = "Node Description";
			this.lblNodeDes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNodeName
			// 
			this.lblNodeName.Location = new System.Drawing.Point(16, 32);
			this.lblNodeName.Name = "lblNodeName";
			this.lblNodeName.Size = new System.Drawing.Size(120, 16);
			this.lblNodeName.TabIndex = 0;
			this.lblNodeName.Text = "Node Name";
			this.lblNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// KTreeViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 261);
			this.Controls.Add(this.gbNodeDes);
			this.Controls.Add(this.panelKTreeView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KTreeViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "KTreeViewer";
			this.panelKTreeView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsPopupMenuCtrl)).EndInit();
			this.gbNodeDes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Fills the kTree structure into this tree view.
		/// </summary>
		/// <param name="kTree"></param>
		public void FillKTree( KTree kTree )
		{
			//Fill the tree.
			if( kTree.kTreeNodes != null )
			{
				// Top-level nodes go straight into the view's root collection, and each call then
				// recurses into that node's children.
				foreach( KTreeNode tempKTreeNode in kTree.kTreeNodes.Values )
				{
					FillKTree( tempKTreeNode, this.TvwTree.Nodes );
				}
			}
		}

		/// <summary>
		/// Traverse the KTreeTreeNode and KBSTreeNode Structures.
		/// </summary>
		/// <param name="Node">Node.</param>
		private void FillKTree( KTreeNode Node, TreeNodeCollection ParentNode )
		{
			//Null msg
			if( Node == null )
			{
				return;
			}
			// The default is SelectionNode, so any type string not matched below gets the
			// selection icon; the match is case-sensitive, so "group" falls back to SelectionNode.
			KTreeNodeTypes ktNodeType = KTreeNodeTypes.SelectionNode;
			switch( Node.ndInfo.type )
			{
				case "SELECTION":
					ktNodeType = KTreeNodeTypes.SelectionNode;
					break;
				case "GROUP":
					ktNodeType = KTreeNodeTypes.GroupNode;
					break;
				case "KBS":
					ktNodeType = KTreeNodeTypes.KBSNode;
					break;
			}
			// The returned collection is the new node's children, so the recursion below nests
			// this node's subtree under it.
			TreeNodeCollection tncAdd = AddNodeToTree( Node , ParentNode , ktNodeType);

			//Traverse the KTree
			if ( Node.kTreeNodes!=null )
			{
				foreach ( KTreeNode kTreeNode in Node.kTreeNodes.Values )
				{
					FillKTree( kTreeNode, tncAdd );
				}
			}		
		}
		private TreeNodeCollection AddNodeToTree( KTreeNode Node, TreeNodeCollection ParentNode, KTreeNodeTypes nodeType )
		{
			TreeNode NewNode =  ExtractNodeFromKTreeNode(Node , nodeType ) ;

			//Null msg
			if ( NewNode == null )
			{
				// If no tree node was made, the parent collection is returned, and the children
				// attach one level higher instead of being lost.
				return ParentNode;
			}

			//Add the given node to the parent node.
			if ( ParentNode != null )
			{
				// With a null parent the node stays detached, yet its Nodes collection is still
				// returned, so its subtree is built but never shown.
				ParentNode.Add( NewNode );	
			}
			//Don't return NewNode. Return Newnode.Nodes.
			return NewNode.Nodes;
		}

		/// <summary>
		///To extract the node information and create a node for KTreeView.
		/// </summary>
		/// <returns></returns>
		private TreeNode ExtractNodeFromKTreeNode( KTreeNode node , KTreeNodeTypes nodeType )
		{
			TreeNode newTreeNode = new TreeNode( node.ndInfo.Name );
			// The Tag keeps the source KTreeNode, and AfterSelect and PackKBS cast it back, so
			// every node in the view must be made here.
			newTreeNode.Tag = node;			
            //Assign proper images to the nodes.
			switch( nodeType )
			{
				case KTreeNodeTypes.SelectionNode:
					// These are positions in imageList: 0 for selection, 1 for group and 2 for KBS
					// nodes.
					newTreeNode.ImageIndex = 0;
					break;
				case KTreeNodeTypes.GroupNode:
					newTreeNode.ImageIndex = 1;
					break;
				case KTreeNodeTypes.KBSNode:
					newTreeNode.ImageIndex = 2;
					break;
				default:
					newTreeNode.ImageIndex = 0;
					break;
			}
			return newTreeNode;
			
		}
		/// <summary>
		/// Method to handle the node selection event in KTree windw. 
		/// Once node is selected, node specific information is displayed like
		/// Node Name,Node Description and Node Type.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TvwTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			curActTreeNode = TvwTree.SelectedNode;
			//Get the node from tree node structure.
			KTreeNode Node = (KTreeNode) curActTreeNode.Tag;
			this.tbNodeName.Text = Node.ndInfo.Name;
			this.tbNodeDes.Text = Node.ndInfo.desc;
			this.tbNodeType.Text = Node.ndInfo.type;
			this.tbNodeNDIS.Text = Node.NDISFilePath;	

			// Only nodes with KBS info carry a version; otherwise the box is cleared so the
			// previous selection's version does not linger.
			if(Node.ndInfo.kbsInfo != null)
			{
                this.tbKBSVersion.Text = Node.ndInfo.kbsInfo.version;
			}
			else
			{
                this.tbKBSVersion.Text = string.Empty;
			}
			
		}

		private void TvwTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the right button is handled here, and left-click selection is left to the
			// TreeView itself.
			if( e.Button == MouseButtons.Right )
			{
				Point mousePosition = new Point(e.X, e.Y );

				this.prevSelTreeNode = this.curSelTreeNode;
				// The mouse point is already in the tree's client coordinates, which is what
				// GetNodeAt expects.
				this.curSelTreeNode = TvwTree.GetNodeAt(mousePosition );

				if( this.curSelTreeNode != null )
				{
					// Setting SelectedNode fires AfterSelect, so the detail boxes and SelectedNode
					// follow the right-clicked node before the menu appears; PackKBS later packs
					// SelectedNode.
					TvwTree.SelectedNode = this.curSelTreeNode;
					DisplayCtxtPopupMenu( mousePosition );
				}
			}
		}

		private void DisplayCtxtPopupMenu( Point FormPoint )
		{

			QuataRel.CommandPopupMenu popupMenu;
			QuataRel.Category category;

			// Any menu and category left from an earlier right-click are deleted so that the Add
			// calls below start fresh, and exceptions from these lookups are ignored.
			try
			{
				popupMenu = dsPopupMenuCtrl.Commands.GetPopupMenu("CtxtPopupMenu");
				if( popupMenu != null )
				{
					dsPopupMenuCtrl.Commands.GetPopupMenu("CtxtPopupMenu").Delete();
				}
				category = dsPopupMenuCtrl.Categories["CtxtPopupMenu"];
				if( category != null )
				{
					dsPopupMenuCtrl.Categories["CtxtPopupMenu"].Delete();
				}
			}
			catch( Exception )
			{

			}

			//Add the Category
			dsPopupMenuCtrl.Categories.Add("CtxtPopupMenu", null);
			QuataRel.CommandPopupMenu newPopupMenu =  dsPopupMenuCtrl.Commands.AddPopupMenu("CtxtPopupMenu", "&CtxtPopupMenu",null, null, null);
			try
			{
				try
				{
					// The PackKBS button is removed and re-added for the same reason, then placed
					// on the new menu's bar as its only entry.
					if( dsPopupMenuCtrl.Commands.GetToolButton("PackKBS") != null )
					{
						dsPopupMenuCtrl.Commands.GetToolButton("PackKBS").Delete();
					}
					
				}
				catch(Exception)
				{

				}
				
				dsPopupMenuCtrl.Commands.AddToolButton("PackKBS","Pack KBS", null, null, null );
				newPopupMenu.CommandBar.Controls.Add("PackKBS", -1);
				//Not giving X and Y co-ordinates, results in popping up menu wherever the cursor is clicked.
				newPopupMenu.ShowPopup( null, null );
			}
			catch(Exception)
			{
                // Any failure while building or showing the menu is reported through the workspace
                // error handler instead of being thrown.
                WorkspaceMgr.Instance.ErrHandler.ShowError("ShowPopupMenu", "ShowPopupMenu", "Unable to show popup menu.", Severity.ERROR);
            }
		}

		private void dsPopupMenu_CommandClick(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
		{
			switch( e.command.Name )
			{
				// The name matches the tool button added in DisplayCtxtPopupMenu, and other
				// commands are ignored.
				case "PackKBS":
					PackKBS();
					break;
				default:
					return;
			}
		}

		private void  PackerThreadFunc()
		{  
		}

        /// <summary>
        /// Get the Cab file name.
        /// </summary>
        /// <param name="cabFile">Cab file name which is going to be formed by the following method.</param>
        private static void GetCabFileName(out string cabFile)
        {
            // cabFile stays null when the dialog is cancelled, and PackKBS treats null as "do
            // nothing".
            cabFile = null;
            SaveFileDialog fileBrowDialog = new System.Windows.Forms.SaveFileDialog();
            fileBrowDialog.Title = "Select Location To Store Cabinet File ";
            fileBrowDialog.Filter = "Cab Files (*.Cab)|*.Cab";
            fileBrowDialog.FilterIndex = 1;
            //Restores the Current directory in which Dialog is opened.
            fileBrowDialog.RestoreDirectory = true;
            // No extension is appended by the dialog, so the extension is handled by the FileOk
            // validation instead.
            fileBrowDialog.AddExtension = false;
            //Prompts a message box if file already exists.
            fileBrowDialog.OverwritePrompt = true;
            //Validation of Filename is done by this event.
            fileBrowDialog.FileOk += new System.ComponentModel.CancelEventHandler(fileBrowDialog_FileOk);
            //Prepare fileBrowDialog and get KBS Cabinet File 
            if (fileBrowDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            cabFile = fileBrowDialog.FileName;
        }

       //This method validates the cabinet file name chosen by the user.
       private static void fileBrowDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
       {
           SaveFileDialog fileBrowDialog = (SaveFileDialog)sender;
           try
           {
               string FileName = fileBrowDialog.FileName;
               // Setting Cancel keeps the dialog open so the user can choose another name. The
               // validator may rewrite the name through ref, and that name is written back so the
               // dialog's FileName reflects it.
               e.Cancel = !FileNameValidation.ValidateFileName(string.Empty, ref FileName, ".Cab", "Cabinet", 254, true);
               fileBrowDialog.FileName = FileName;
           }
               //Just in case of exception.
           catch (Exception ex)
           {
               // An exception is shown to the user and the dialog stays open, rather than
               // returning a name that was never validated.
               MessageBox.Show(ex.Message, "View KTree", MessageBoxButtons.OK, MessageBoxIcon.Error);
               e.Cancel = true;
           }
       }

        /// <summary>
        /// Packs KB
        /// </summary>
        private void PackKBS()
        {
            String Error = null;

            string packedKBFileName = null;
            GetCabFileName(out packedKBFileName);

            if (packedKBFileName == null)
            {
                return;
            }
            // This repaints the form after the dialog closes and before packing begins.
            this.Update();
            // SelectedNode is read again here, so the button and the context menu both pack
            // whichever node is selected now.
            curActTreeNode = TvwTree.SelectedNode;

            if (curActTreeNode != null && curActTreeNode.Tag != null)
            {
                Cursor = Cursors.Default;
                KTreeNode Node = (KTreeNode)curActTreeNode.Tag;
                string currentKBSDir;
                // A null result means the root directory could not be found, and that leads to the
                // registry error message below.
                CompDecomp.RetrieveRootNDISDir(out currentKBSDir);

                if (currentKBSDir != null)
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(currentKBSDir);
                        // The packer is given the parent of the root NDIS directory, ending in a
                        // separator; for example, "C:\KB\Root" becomes "C:\KB\".
                        currentKBSDir = dirInfo.Parent.FullName + Path.DirectorySeparatorChar;
                        try
                        {
                            // Any exception from the packer becomes message text, so the single
                            // MessageBox below reports every outcome.
                            CompDecomp.PackKBS( Node , currentKBSDir , packedKBFileName , out Error );
                        }
                        catch (Exception e)
                        {
                            Error = e.Message;
                        }
                       
                    }
                 else
	             {
                     Error = "Unable To open registry";
	             }
                // The text shown comes from the packer's out parameter or from one of the error
                // paths above.
                MessageBox.Show( Error , "KBS Packer");
            }
        }

		
		public void RefreshKTree()
		{
			// The workspace tree is rebuilt before it is read. Clear is needed because FillKTree
			// only appends, and without it a refresh would duplicate every node.
			WorkspaceMgr.Instance.FormKTree();
			TvwTree.Nodes.Clear();
			FillKTree( WorkspaceMgr.Instance.kTreeRoot );
			if( TvwTree.Nodes.Count > 0 )
			{
				// Selecting the first root fires AfterSelect, so the detail boxes are filled as
				// soon as the form opens.
				TvwTree.SelectedNode = TvwTree.Nodes[0];
			}
		}

		private void Btn_PackKBS_Click(object sender, System.EventArgs e)
		{
			// The button takes the same path as the context-menu command and packs the selected
			// node.
			this.PackKBS();
		}
	}
}
