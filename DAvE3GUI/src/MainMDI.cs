/*
 * The application's main MDI window. Its constructor has WorkspaceMgr.Instance load its trees,
 * then builds the dock windows, menus and toolbar, and wires the project tree and dialog-refresh
 * delegates to handlers on this form. On Load, the form registers itself with ProjectCon and
 * HelpWin and closes the splash screen. Creating a new workspace closes the current one, forms the
 * knowledge tree and attaches display delegates to it, asks for a folder and name, prepares that
 * folder, and saves. Most state, such as the current workspace name, path and project trees, lives
 * in the WorkspaceMgr.Instance singleton rather than in this form.
 */
namespace DAvE3GUI
{
	using System;
	using System.Drawing;
    using AxQuataRel;
    using DAvE3FxCore;
    using QuataRel;
    using Microsoft.VisualBasic;
    using System.Collections;
    using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Resources;
	public partial class MainMDI : System.Windows.Forms.Form
	{
		#region Declaration
		const string SourceDirName = "Source";
		#region General Declaration
		private ProjectTreeViewer prjTreeViewer;
		private LogView logView;
		private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.PictureBox newPrjPic;
		private System.Windows.Forms.PictureBox newWSPic;
		private System.Windows.Forms.PictureBox openPrjPic;
        private System.Windows.Forms.PictureBox openWSPic;
		private System.Windows.Forms.PictureBox savePrjPic;
		private System.Windows.Forms.PictureBox saveWSPic;
		private System.Windows.Forms.PictureBox closePrjPic;
		private System.Windows.Forms.PictureBox closeWSPic;
		private System.Windows.Forms.PictureBox savePrjAsPic;
		private System.Windows.Forms.PictureBox saveWSAsPic;
		private System.Windows.Forms.PictureBox dispCfgBrowserPic;
        private System.Windows.Forms.PictureBox genPic;
        private System.Windows.Forms.PictureBox genAllpic;
		private System.Windows.Forms.PictureBox dispIDEPic;
		private System.Windows.Forms.PictureBox profileWizardPic;
		private System.Windows.Forms.PictureBox appWizardPic;
		private System.Windows.Forms.PictureBox helpPic;
		CommandPopupMenu addInsMenu = null;
		/// <summary>
		/// Public, so other code can reach the dialog display. It must exist before the constructor
		/// runs, because BuildAddinsTree receives it.
		/// </summary>
		public DialogDisplay dlgDisplay = new DialogDisplay();

		private bool dockWndInitialized = false;		
		/// <summary>
		/// Holds the delegate that menuNewWorkspace_Click creates for each new workspace and adds
		/// to every top-level knowledge tree node.
		/// </summary>
		DAvE3FxCore.KTreeNode.DisplayKTreeNode dispDelegate =  null;
		private bool prjTreeViewerWndAutoResize = false;
		private bool dlgDispWndAutoResize = false;
		private bool mainIDEResized = false;
        private QuataRel.DockWindowForm prjTreeViewerWnd;
		private QuataRel.DockWindowForm logViewWnd;
		public QuataRel.DockWindowForm dlgDispWnd;
		bool miniFlag = false;		
		private object MiniIDEInstance;
		private string ideWSPath;
        public AxQuataRel.AxDockStudio dsDockWndCtrl;
		private System.Windows.Forms.PictureBox exitPic;
		private System.Windows.Forms.PictureBox prjExplorerPic;
		private System.Windows.Forms.PictureBox errorLogPic;
		private System.Windows.Forms.PictureBox closeDialogsPic;
		private System.Windows.Forms.PictureBox clearErrorLogPic;
		private bool initSyncInProgress = false;
		#endregion
		public System.Resources.ResourceManager resources = null;
		private const int MaxMruCount = 5;
		/// <summary>
		/// The constant sets only the list's initial capacity. An ArrayList grows past it, so the
		/// shown code does not cap the list at five entries.
		/// </summary>
		private System.Collections.ArrayList mruList = new System.Collections.ArrayList(MaxMruCount);
		private const string MruKeyName = "Workspace";
		private KTreeViewer ktvPacker = null;
		CommandPopupMenu fileMruMenu = null;
		CommandPopupMenu fileMenu = null;
		int mruCount = 0;
		private DockWindowDockStateConstants logViewState;
		private DockWindowDockStateConstants prjTreeState;
		private DockWindowDockStateConstants dlgDispState;		
		private float logViewWidth;
		private float prjTreeWidth;
		private float dlgDispWidth;
		private System.Windows.Forms.PictureBox buildAllpic;
      /// <summary>
      /// Required designer variable.
      /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor, Destructor

		/// <summary>
		/// Order matters here. The workspace manager loads its trees before the view windows and
		/// menus are built, and the add-ins tree gets dlgDisplay, which the field initializer has
		/// already created. The project tree delegates are attached only after InitViewWnds, which
		/// creates prjTreeViewer.
		/// </summary>
		public MainMDI()
		{
			//
			// Required for Windows Form Designer support
			//
            WorkspaceMgr.Instance.RetrieveRootNDISPath();
            WorkspaceMgr.Instance.BuildImageTree();
            WorkspaceMgr.Instance.BuildAddinsTree(this.dlgDisplay);            
			// The registry subkey is a fixed prefix joined with Application.ProductName, so it
			// follows the assembly's product attribute.
			DAvE3FxCore.Utility.Instance.AppRegPath = @"SOFTWARE\Pelrebex Technologies\" + Application.ProductName;
			InitializeComponent();            
            InitViewWnds();
			InitMenu();
			InitToolBar();            
			SetCfgBrwMenuState(false);
			// prjTreeViewer is non-null here only because InitViewWnds created it earlier in this
			// constructor.
			prjTreeViewer.davePrjTreeNodeSelDelegate += new ProjectTreeViewer.DAvEPrjTreeNodeSelected(DispDAvEPrjTreeNode);
			prjTreeViewer.reselectPrjDelegate += new ProjectTreeViewer.ReselectPrjOptSelected(ReselectProject);
            WorkspaceMgr.Instance.updateDlgsDelegate += new DAvE3FxCore.WorkspaceMgr.UpdateDialogs
                                                        (UpdateKBSDialogs);
            // Added to the Resize handler that InitializeComponent attaches, so both run when the
            // size changes.
            this.SizeChanged += new EventHandler(MainMDI_SizeChanged);
            setMenuBarState();
			
			// Set before any ProgressCursorAni.GetCursor call, such as the one in
			// menuNewWorkspace_Click.
			ProgressCursorAni.BasePath = Application.StartupPath;
            
            // If the string resources cannot be loaded, the failure is swallowed and the form
            // keeps its designer caption.
            try
            {
                // The string table is found by base name inside the DAvE3FxCore assembly, which is
                // loaded by its simple name.
                resources = new System.Resources.ResourceManager("DAvE3FxCore." +
                                                        "ResourceFiles.Strings", Assembly.LoadWithPartialName("DAvE3FxCore"));
                Text = (string)resources.GetObject("DIDCaption");
            }
            catch
            {
            }
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{


			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainMDI));

			this.statusBar = new System.Windows.Forms.StatusBar();

			this.helpPic = new System.Windows.Forms.PictureBox();
			this.profileWizardPic = new System.Windows.Forms.PictureBox();
			this.appWizardPic = new System.Windows.Forms.PictureBox();
			this.dispIDEPic = new System.Windows.Forms.PictureBox();
			this.dispCfgBrowserPic = new System.Windows.Forms.PictureBox();
			this.genPic = new System.Windows.Forms.PictureBox();
			this.savePrjPic = new System.Windows.Forms.PictureBox();
			this.openPrjPic = new System.Windows.Forms.PictureBox();
			this.newPrjPic = new System.Windows.Forms.PictureBox();
			this.genAllpic = new System.Windows.Forms.PictureBox();
			this.saveWSPic = new System.Windows.Forms.PictureBox();
			this.dsDockWndCtrl = new AxQuataRel.AxDockStudio();
			this.saveWSAsPic = new System.Windows.Forms.PictureBox();
			this.openWSPic = new System.Windows.Forms.PictureBox();
			this.closeWSPic = new System.Windows.Forms.PictureBox();
			this.newWSPic = new System.Windows.Forms.PictureBox();
			this.savePrjAsPic = new System.Windows.Forms.PictureBox();
			this.closePrjPic = new System.Windows.Forms.PictureBox();
			this.exitPic = new System.Windows.Forms.PictureBox();
			this.prjExplorerPic = new System.Windows.Forms.PictureBox();
			this.errorLogPic = new System.Windows.Forms.PictureBox();
			this.closeDialogsPic = new System.Windows.Forms.PictureBox();
			this.clearErrorLogPic = new System.Windows.Forms.PictureBox();
			this.buildAllpic = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.dsDockWndCtrl)).BeginInit();
			this.SuspendLayout();
			//
			// statusBar
			//

			this.statusBar.Location = new System.Drawing.Point(0, 445);
			this.statusBar.Name = "statusBar";
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(840, 24);
			this.statusBar.TabIndex = 1;
			//
			// helpPic
			//
			this.helpPic.Image = ((System.Drawing.Image)(resources.GetObject("helpPic.Image")));
			this.helpPic.Location = new System.Drawing.Point(648, 128);
			this.helpPic.Name = "helpPic";
			this.helpPic.Size = new System.Drawing.Size(16, 16);
			this.helpPic.TabIndex = 21;
			this.helpPic.TabStop = false;
			this.helpPic.Visible = false;
			//
			// profileWizardPic
			//
			this.profileWizardPic.Image = ((System.Drawing.Image)(resources.GetObject("profileWizardPic.Image")));
			this.profileWizardPic.Location = new System.Drawing.Point(624, 128);
			this.profileWizardPic.Name = "profileWizardPic";
			this.profileWizardPic.Size = new System.Drawing.Size(16, 24);
			this.profileWizardPic.TabIndex = 20;
			this.profileWizardPic.TabStop = false;
			this.profileWizardPic.Visible = false;
			//
			// appWizardPic
			//
			this.appWizardPic.Image = ((System.Drawing.Image)(resources.GetObject("appWizardPic.Image")));
			this.appWizardPic.Location = new System.Drawing.Point(600, 128);
			this.appWizardPic.Name = "appWizardPic";
			this.appWizardPic.Size = new System.Drawing.Size(16, 24);
			this.appWizardPic.TabIndex = 19;
			this.appWizardPic.TabStop = false;
			this.appWizardPic.Visible = false;
			//
			// dispIDEPic
			//
			this.dispIDEPic.Image = ((System.Drawing.Image)(resources.GetObject("dispIDEPic.Image")));
			this.dispIDEPic.Location = new System.Drawing.Point(576, 128);
			this.dispIDEPic.Name = "dispIDEPic";
			this.dispIDEPic.Size = new System.Drawing.Size(16, 16);
			this.dispIDEPic.TabIndex = 18;
			this.dispIDEPic.TabStop = false;
			this.dispIDEPic.Visible = false;
			//
			// dispCfgBrowserPic
			//
			this.dispCfgBrowserPic.Image = ((System.Drawing.Image)(resources.GetObject("dispCfgBrowserPic.Image")));
			this.dispCfgBrowserPic.Location = new System.Drawing.Point(544, 128);
			this.dispCfgBrowserPic.Name = "dispCfgBrowserPic";
			this.dispCfgBrowserPic.Size = new System.Drawing.Size(16, 24);
			this.dispCfgBrowserPic.TabIndex = 17;
			this.dispCfgBrowserPic.TabStop = false;
			this.dispCfgBrowserPic.Visible = false;
			//
			// genPic
			//
			this.genPic.Image = ((System.Drawing.Image)(resources.GetObject("genPic.Image")));
			this.genPic.Location = new System.Drawing.Point(512, 128);
			this.genPic.Name = "genPic";
			this.genPic.Size = new System.Drawing.Size(16, 24);
			this.genPic.TabIndex = 16;
			this.genPic.TabStop = false;
			this.genPic.Visible = false;
			//
			// savePrjPic
			//
			this.savePrjPic.Image = ((System.Drawing.Image)(resources.GetObject("savePrjPic.Image")));
			this.savePrjPic.Location = new System.Drawing.Point(480, 128);
			this.savePrjPic.Name = "savePrjPic";
			this.savePrjPic.Size = new System.Drawing.Size(16, 16);
			this.savePrjPic.TabIndex = 15;
			this.savePrjPic.TabStop = false;
			this.savePrjPic.Visible = false;
			//
			// openPrjPic
			//
			this.openPrjPic.Image = ((System.Drawing.Image)(resources.GetObject("openPrjPic.Image")));
			this.openPrjPic.Location = new System.Drawing.Point(440, 120);
			this.openPrjPic.Name = "openPrjPic";
			this.openPrjPic.Size = new System.Drawing.Size(32, 24);
			this.openPrjPic.TabIndex = 14;
			this.openPrjPic.TabStop = false;
			this.openPrjPic.Visible = false;
			//
			// newPrjPic
			//
			this.newPrjPic.Image = ((System.Drawing.Image)(resources.GetObject("newPrjPic.Image")));
			this.newPrjPic.Location = new System.Drawing.Point(392, 120);
			this.newPrjPic.Name = "newPrjPic";
			this.newPrjPic.Size = new System.Drawing.Size(24, 24);
			this.newPrjPic.TabIndex = 13;
			this.newPrjPic.TabStop = false;
			this.newPrjPic.Visible = false;
			//
			// genAllpic
			//
			this.genAllpic.Image = ((System.Drawing.Image)(resources.GetObject("genAllpic.Image")));
			this.genAllpic.Location = new System.Drawing.Point(344, 120);
			this.genAllpic.Name = "genAllpic";
			this.genAllpic.Size = new System.Drawing.Size(24, 24);
			this.genAllpic.TabIndex = 25;
			this.genAllpic.TabStop = false;
			this.genAllpic.Visible = false;
			//
			// saveWSPic
			//
			this.saveWSPic.Image = ((System.Drawing.Image)(resources.GetObject("saveWSPic.Image")));
			this.saveWSPic.Location = new System.Drawing.Point(312, 120);
			this.saveWSPic.Name = "saveWSPic";
			this.saveWSPic.Size = new System.Drawing.Size(24, 24);
			this.saveWSPic.TabIndex = 26;
			this.saveWSPic.TabStop = false;
			this.saveWSPic.Visible = false;
			//
			// dsDockWndCtrl
			//
			this.dsDockWndCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dsDockWndCtrl.Enabled = true;
			this.dsDockWndCtrl.Location = new System.Drawing.Point(0, 0);
			this.dsDockWndCtrl.Name = "dsDockWndCtrl";
			this.dsDockWndCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dsDockWndCtrl.OcxState")));
			this.dsDockWndCtrl.Size = new System.Drawing.Size(840, 445);
			this.dsDockWndCtrl.TabIndex = 28;
			//
			// saveWSAsPic
			//
			this.saveWSAsPic.Image = ((System.Drawing.Image)(resources.GetObject("saveWSAsPic.Image")));
			this.saveWSAsPic.Location = new System.Drawing.Point(328, 176);
			this.saveWSAsPic.Name = "saveWSAsPic";
			this.saveWSAsPic.Size = new System.Drawing.Size(24, 24);
			this.saveWSAsPic.TabIndex = 30;
			this.saveWSAsPic.TabStop = false;
			this.saveWSAsPic.Visible = false;
			//
			// openWSPic
			//
			this.openWSPic.Image = ((System.Drawing.Image)(resources.GetObject("openWSPic.Image")));
			this.openWSPic.Location = new System.Drawing.Point(384, 176);
			this.openWSPic.Name = "openWSPic";
			this.openWSPic.Size = new System.Drawing.Size(24, 24);
			this.openWSPic.TabIndex = 32;
			this.openWSPic.TabStop = false;
			this.openWSPic.Visible = false;
			//
			// closeWSPic
			//
			this.closeWSPic.Image = ((System.Drawing.Image)(resources.GetObject("closeWSPic.Image")));
			this.closeWSPic.Location = new System.Drawing.Point(424, 176);
			this.closeWSPic.Name = "closeWSPic";
			this.closeWSPic.Size = new System.Drawing.Size(24, 24);
			this.closeWSPic.TabIndex = 33;
			this.closeWSPic.TabStop = false;
			this.closeWSPic.Visible = false;
			//
			// newWSPic
			//
			this.newWSPic.Image = ((System.Drawing.Image)(resources.GetObject("newWSPic.Image")));
			this.newWSPic.Location = new System.Drawing.Point(488, 184);
			this.newWSPic.Name = "newWSPic";
			this.newWSPic.Size = new System.Drawing.Size(24, 24);
			this.newWSPic.TabIndex = 35;
			this.newWSPic.TabStop = false;
			this.newWSPic.Visible = false;
			//
			// savePrjAsPic
			//
			this.savePrjAsPic.Image = ((System.Drawing.Image)(resources.GetObject("savePrjAsPic.Image")));
			this.savePrjAsPic.Location = new System.Drawing.Point(544, 184);
			this.savePrjAsPic.Name = "savePrjAsPic";
			this.savePrjAsPic.Size = new System.Drawing.Size(24, 24);
			this.savePrjAsPic.TabIndex = 36;
			this.savePrjAsPic.TabStop = false;
			this.savePrjAsPic.Visible = false;
			//
			// closePrjPic
			//
			this.closePrjPic.Image = ((System.Drawing.Image)(resources.GetObject("closePrjPic.Image")));
			this.closePrjPic.Location = new System.Drawing.Point(584, 176);
			this.closePrjPic.Name = "closePrjPic";
			this.closePrjPic.Size = new System.Drawing.Size(24, 24);
			this.closePrjPic.TabIndex = 37;
			this.closePrjPic.TabStop = false;
			this.closePrjPic.Visible = false;
			//
			// exitPic
			//
			this.exitPic.Image = ((System.Drawing.Image)(resources.GetObject("exitPic.Image")));
			this.exitPic.Location = new System.Drawing.Point(296, 304);
			this.exitPic.Name = "exitPic";
			this.exitPic.Size = new System.Drawing.Size(24, 24);
			this.exitPic.TabIndex = 39;
			this.exitPic.TabStop = false;
			this.exitPic.Visible = false;
			//
			// prjExplorerPic
			//
			this.prjExplorerPic.Image = ((System.Drawing.Image)(resources.GetObject("prjExplorerPic.Image")));
			this.prjExplorerPic.Location = new System.Drawing.Point(336, 304);
			this.prjExplorerPic.Name = "prjExplorerPic";
			this.prjExplorerPic.Size = new System.Drawing.Size(24, 24);
			this.prjExplorerPic.TabIndex = 40;
			this.prjExplorerPic.TabStop = false;
			this.prjExplorerPic.Visible = false;
			//
			// errorLogPic
			//
			this.errorLogPic.Image = ((System.Drawing.Image)(resources.GetObject("errorLogPic.Image")));
			this.errorLogPic.Location = new System.Drawing.Point(376, 304);
			this.errorLogPic.Name = "errorLogPic";
			this.errorLogPic.Size = new System.Drawing.Size(24, 24);
			this.errorLogPic.TabIndex = 41;
			this.errorLogPic.TabStop = false;
			this.errorLogPic.Visible = false;
			//
			// closeDialogsPic
			//
			this.closeDialogsPic.Image = ((System.Drawing.Image)(resources.GetObject("closeDialogsPic.Image")));
			this.closeDialogsPic.Location = new System.Drawing.Point(416, 304);
			this.closeDialogsPic.Name = "closeDialogsPic";
			this.closeDialogsPic.Size = new System.Drawing.Size(24, 24);
			this.closeDialogsPic.TabIndex = 42;
			this.closeDialogsPic.TabStop = false;
			this.closeDialogsPic.Visible = false;
			//
			// clearErrorLogPic
			//
			this.clearErrorLogPic.Image = ((System.Drawing.Image)(resources.GetObject("clearErrorLogPic.Image")));
			this.clearErrorLogPic.Location = new System.Drawing.Point(456, 304);
			this.clearErrorLogPic.Name = "clearErrorLogPic";
			this.clearErrorLogPic.Size = new System.Drawing.Size(24, 24);
			this.clearErrorLogPic.TabIndex = 43;
			this.clearErrorLogPic.TabStop = false;
			this.clearErrorLogPic.Visible = false;
			//
			// buildAllpic
			//
			this.buildAllpic.Image = ((System.Drawing.Image)(resources.GetObject("buildAllpic.Image")));
			this.buildAllpic.Location = new System.Drawing.Point(288, 184);
			this.buildAllpic.Name = "buildAllpic";
			this.buildAllpic.Size = new System.Drawing.Size(24, 24);
			this.buildAllpic.TabIndex = 45;
			this.buildAllpic.TabStop = false;
			this.buildAllpic.Visible = false;
			//
			// MainMDI
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(840, 469);
			this.Controls.Add(this.dsDockWndCtrl);
			this.Controls.Add(this.buildAllpic);
			this.Controls.Add(this.clearErrorLogPic);
			this.Controls.Add(this.closeDialogsPic);
			this.Controls.Add(this.errorLogPic);
			this.Controls.Add(this.prjExplorerPic);
			this.Controls.Add(this.exitPic);
			this.Controls.Add(this.closePrjPic);
			this.Controls.Add(this.savePrjAsPic);
			this.Controls.Add(this.newWSPic);
			this.Controls.Add(this.closeWSPic);
			this.Controls.Add(this.openWSPic);
			this.Controls.Add(this.saveWSAsPic);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.newPrjPic);
			this.Controls.Add(this.helpPic);
			this.Controls.Add(this.profileWizardPic);
			this.Controls.Add(this.dispIDEPic);
			this.Controls.Add(this.openPrjPic);
			this.Controls.Add(this.dispCfgBrowserPic);
			this.Controls.Add(this.genPic);
			this.Controls.Add(this.appWizardPic);
			this.Controls.Add(this.savePrjPic);
			this.Controls.Add(this.genAllpic);
			this.Controls.Add(this.saveWSPic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "MainMDI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.MainMDI_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainMDI_Closing);
			this.Load += new System.EventHandler(this.MainMDI_Load);
			this.Activated += new System.EventHandler(this.MainMDI_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dsDockWndCtrl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandlers

		private void MainMDI_Load(object sender, System.EventArgs e)
		{						
			// These static fields give other classes a reference to this window once the form has
			// loaded.
			ProjectCon.AppWin = this;
			HelpWin.AppWin = this;
			this.dsDockWndCtrl.Width = this.Width; 
			// A failure while closing the splash screen is ignored so it cannot stop the main
			// window from loading.
			try 
			{
				DAvE3GUI.DORBEDEXMain.SplashScreen.CloseSplashScreen();
			}
			catch
			{ }
		}

		/// <summary>
		/// Public with no event arguments, so it is called directly instead of through a
		/// designer-wired event.
		/// </summary>
		public void menuNewWorkspace_Click()
		{
			// Any exception in the command reaches the catch below and is reported through
			// ErrHandler, not rethrown.
			try
			{
				// An open workspace must be closed, with the user's consent, before a new one is
				// made. Declining, or a failed close, leaves everything as it was.
				if (WorkspaceMgr.Instance.CurSlnName != "")
				{
					if (MessageBox.Show("Current Workspace will be closed for creating a new"
								+ " workspace. Do you want to continue ?", "Create New Workspace",
								MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes )
					{
						if(!CloseWorkspace())
                        {
                            return;
                        }
                        // Clearing only after a successful close keeps the old workspace's status
                        // and log entries from showing in the new one.
                        statusBar.Panels.Clear();
                        logView.ClearLog();                        
					}
					else
					{
						return;
					}
				}
				// The progress cursor is shown only while the knowledge tree is formed and display
				// delegates are attached. It is reset before the dialog opens, and again in the
				// catch block if that step throws.
				this.Cursor = ProgressCursorAni.GetCursor();
				// Marked as new before FormKTree builds the tree.
				WorkspaceMgr.Instance.IsNewWS = true;
				WorkspaceMgr.Instance.FormKTree();				
				// One delegate instance is shared by all nodes, so each node calls
				// DisplayKTreeNode on this form.
				dispDelegate = new DAvE3FxCore.KTreeNode.DisplayKTreeNode(DisplayKTreeNode);
				foreach (DAvE3FxCore.KTreeNode KTreeNode in
					WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
				{
                    KTreeNode.AddDispDelegate(dispDelegate);					
				}
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
                FormToCreateNew frmNewWS = new FormToCreateNew(true, false, "");                
				// Cancelling returns with the knowledge tree already formed and IsNewWS still
				// true.
				if (frmNewWS.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
                // The folder and name are read from the dialog only after it returns OK.
                string curWSDir = frmNewWS.curWSDir;
                string curWSName = frmNewWS.curWSName;
				 // A missing folder is simply created. An existing one is replaced only after the
				 // user confirms it.
				 if (!Directory.Exists(curWSDir))
				 {
					 DirectoryInfo curDir = Directory.CreateDirectory(curWSDir);
					// The DirectoryInfo returned by CreateDirectory is checked, and an exception
					// with the path is thrown if the folder does not show as existing.
					if (!curDir.Exists)
					{
						throw new System.Exception("Unable to create directory \"" + curWSDir + "\"");
					}
				} 
				else 
				 { 
					if (MessageBox.Show("Directory \"" + curWSDir +
						"\" already exists. Overwrite it ?", "New Workspace", MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
					// This is checked before the recursive delete, so that a file held open
					// elsewhere makes the command stop here instead of failing partway through the
					// delete.
					if (!DirDeletionPossible(curWSDir))
					{
						MessageBox.Show(this, "Unable to create new workspace." +
							"\n[Details: Can't overwrite \"" + curWSDir + "\" directory." +
							"\nSome of the files/directories are being opened/used by another process.]", "New Workspace",
							MessageBoxButtons.OK, MessageBoxIcon.Error); 
						return;
					}
					// A recursive delete removes every file and subfolder before the empty folder
					// is made again.
					Directory.Delete(curWSDir,true);
					DirectoryInfo curDir = Directory.CreateDirectory(curWSDir);
					if (!curDir.Exists)
					{
						throw new System.Exception("Unable to create directory \"" + curWSDir + "\"");
					}
				} 				
				// Path and name are set before the solution node is created and the first save,
				// which depend on them. curWSSavedOnce is cleared so this save counts as the
				// workspace's first.
				WorkspaceMgr.Instance.CurSlnPath = curWSDir;
				WorkspaceMgr.Instance.CurSlnName = curWSName;				
				prjTreeViewer.CreateSlnNode(curWSName);
				WorkspaceMgr.Instance.curWSSavedOnce = false;
				WorkspaceMgr.Instance.SaveWorkspace();
				// Cleared after the first save, so the new workspace starts with an empty project
				// order.
				WorkspaceMgr.Instance.prjOrder.Clear();
			} 
			catch (System.Exception ex)
			{
				// Resets the cursor in case the exception came while the progress cursor was still
				// showing.
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				WorkspaceMgr.Instance.ErrHandler.ShowError("Create Workspace", "Create WorkSpace", 
                                                            "Error in Creation of Workspace [Details: " + ex.Message + " ]", Severity.Error);
			}			
		}

		/// <summary>
		/// Finds a project key ignoring case and surrounding spaces, and returns the key as it is
		/// stored. For example, " motor " finds "Motor". Returns null when nothing matches, and the
		/// first match in key order when several do.
		/// </summary>
		private string GetPrjNameAsKey(string paraPrjName)
		{		
			// Linear scan over the keys, so the "first match" is the first key in the dictionary's
			// enumeration order.
			foreach (string prj in WorkspaceMgr.Instance.prjTrees.Keys)
			{
				// ToUpper without arguments uses the current culture, so the comparison follows
				// that culture's case rules.
				if (prj.ToUpper().Trim() == paraPrjName.ToUpper().Trim())
				{
					return prj;
				}
			}
			return null;
		}
		#endregion
	}
}
