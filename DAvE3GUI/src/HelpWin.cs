/*
 * A help window hosts an ActiveX web browser under a toolbar with Back, Forward and Refresh
 * commands. Callers go through static ShowURL, which either builds a separate window or reuses one
 * shared instance that is parented to the form stored through AppWin. Closing and Dispose both
 * clear the shared reference, so the next call creates a fresh window. Each form keeps its own
 * history: NavigateComplete2 records every URL and sets the button states, and Back and Forward
 * move the index and navigate again. The context-click handlers set the cancel flag to suppress
 * default menus.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;
using AxQuataRel;
using QuataRel;

namespace DAvE3GUI
{
    public partial class HelpWin : System.Windows.Forms.Form
    {
        private AxSHDocVw.AxWebBrowser axWebBrowser;
        private AxQuataRel.AxDockStudio dsbar;
        internal System.Windows.Forms.PictureBox picImage1;
        internal System.Windows.Forms.PictureBox picImage2;
        internal System.Windows.Forms.PictureBox picImage3;
        /// <summary>
        /// Read only when the shared instance is created, so it must be assigned before the first
        /// ShowURL call with bUseNewWin false.
        /// </summary>
        private static System.Windows.Forms.Form _AppWin;
        public static System.Windows.Forms.Form AppWin {
            set {
                _AppWin = value;
            }
        }
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds each URL once, because NavigateComplete2 appends a URL only when IndexOf does not
        /// find it.
        /// </summary>
        ArrayList urlsVisited = new ArrayList();
        /// <summary>
        /// -1 means no navigation has completed yet, and the first completed page sets it to 0.
        /// </summary>
        int currentUrlIndex = -1;
        /// <summary>
        /// The constructor is private, so instances come only from ShowURL. All three buttons start
        /// disabled until the first NavigateComplete2.
        /// </summary>
        private HelpWin()
        {
            InitializeComponent();
            InitToolBar();
            ((ICommandToolButton)dsbar.Commands.GetToolButton("Refresh")).Enabled = false;
            ((ICommandToolButton)dsbar.Commands.GetToolButton("Back")).Enabled = false;
            ((ICommandToolButton)dsbar.Commands.GetToolButton("Forward")).Enabled = false;
        }
        private static HelpWin _inst = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Clears the shared reference when the shared form is disposed, so ShowURL never
            // returns a disposed window.
            if (this == _inst)
            {
                _inst = null;
            }
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpWin));
			this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.dsbar = new AxQuataRel.AxDockStudio();
			this.picImage1 = new System.Windows.Forms.PictureBox();
			this.picImage2 = new System.Windows.Forms.PictureBox();
			this.picImage3 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsbar)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new System.Drawing.Point(0, 29);
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(840, 480);
			this.axWebBrowser.TabIndex = 0;
			this.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
			// 
			// dsbar
			// 
			this.dsbar.Enabled = true;
			this.dsbar.Location = new System.Drawing.Point(328, 0);
			this.dsbar.Name = "dsbar";
			this.dsbar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dsbar.OcxState")));
			this.dsbar.Size = new System.Drawing.Size(192, 24);
			this.dsbar.TabIndex = 2;
			this.dsbar.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(this.dsbar_CommandClick);

			// 
			// picImage1
			// 
			this.picImage1.Image = ((System.Drawing.Image)(resources.GetObject("picImage1.Image")));
			this.picImage1.Location = new System.Drawing.Point(384, 246);
			this.picImage1.Name = "picImage1";
			this.picImage1.Size = new System.Drawing.Size(16, 16);
			this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picImage1.TabIndex = 5;
			this.picImage1.TabStop = false;
			this.picImage1.Visible = false;
			// 
			// picImage2
			// 
			this.picImage2.Image = ((System.Drawing.Image)(resources.GetObject("picImage2.Image")));
			this.picImage2.Location = new System.Drawing.Point(408, 248);
			this.picImage2.Name = "picImage2";
			this.picImage2.Size = new System.Drawing.Size(16, 16);
			this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picImage2.TabIndex = 6;
			this.picImage2.TabStop = false;
			this.picImage2.Visible = false;
			// 
			// picImage3
			// 
			this.picImage3.Image = ((System.Drawing.Image)(resources.GetObject("picImage3.Image")));
			this.picImage3.Location = new System.Drawing.Point(432, 248);
			this.picImage3.Name = "picImage3";
			this.picImage3.Size = new System.Drawing.Size(16, 16);
			this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picImage3.TabIndex = 7;
			this.picImage3.TabStop = false;
			this.picImage3.Visible = false;
			// 
			// HelpWin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(840, 509);
			this.Controls.Add(this.picImage3);
			this.Controls.Add(this.picImage2);
			this.Controls.Add(this.picImage1);
			this.Controls.Add(this.dsbar);
			this.Controls.Add(this.axWebBrowser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "HelpWin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Help";
			this.Resize += new System.EventHandler(this.HelpWin_Resize);
			this.MaximizedBoundsChanged += new System.EventHandler(this.HelpWin_MaximizedBoundsChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HelpWin_Closing);
			this.Load += new System.EventHandler(this.HelpWin_Load);
			this.Move += new System.EventHandler(this.HelpWin_Move);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsbar)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// With bUseNewWin true, each call creates a new, non-MDI window with a control box.
        /// Otherwise it reuses or creates the shared MDI child. Any exception, including a
        /// navigation error, is shown in a message box instead of being thrown.
        /// </summary>
        public static void ShowURL(string URL, bool bUseNewWin)
        {
            try
            {
                object emptyObj = string.Empty;
                object strTargetFrameName = string.Empty;
                object post_data = string.Empty;
                object headers = string.Empty;
                HelpWin _helpWin;
                if (bUseNewWin)
                {
                    _helpWin = new HelpWin();
                    _helpWin.ControlBox = true;
                }
                else{
                    if (_inst == null){
                        _inst = new HelpWin();
                        _inst.MdiParent = _AppWin;
                    }
                    _helpWin = _inst;
                }
                // Show is called only on a hidden form, so a reused shared window is navigated in
                // place.
                if (!_helpWin.Visible)
                {
                    _helpWin.Show();
                }
                _helpWin.axWebBrowser.Navigate(URL,ref emptyObj,ref headers,ref strTargetFrameName, ref post_data);
                _helpWin.WindowState = FormWindowState.Maximized;
                _helpWin.BringToFront();
            }
            catch(Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Closing clears the shared reference too, covering a close that happens before Dispose
        /// runs.
        /// </summary>
        private void HelpWin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(sender == _inst){
                _inst =null;
            }
        }

        private void HelpWin_Load(object sender, System.EventArgs e)
        {
            dsbar.Left = 0;
            dsbar.Top = 0;
            dsbar.Height = 25;
            dsbar.Width = this.Width;
        
        }

        /// <summary>
        /// The toolbar stays 25 pixels tall across the full form width, and the browser top is set
        /// to 30 so it sits below the toolbar.
        /// </summary>
        private void HelpWin_Resize(object sender, System.EventArgs e)
        {
            dsbar.Left = 0;
            dsbar.Top = 0;
            dsbar.Height = 25;
            dsbar.Width = this.Width;
            axWebBrowser.CtlTop = 30;
        }

        private void HelpWin_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The wait cursor is reset in finally, so a failing Navigate call still restores the
        /// default cursor.
        /// </summary>
        public void GotoURL(string theURL)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                object pvaIn=null;
                this.axWebBrowser.Navigate(theURL,ref pvaIn, ref pvaIn,ref pvaIn, ref pvaIn);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void dsbar_CommandClick(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
        {
            try
            {
                switch (e.command.Name)
                {
                    // The index is clamped at 0. For example, at index 2 Back moves to 1 and loads
                    // urlsVisited[1], and NavigateComplete2 then finds that URL and keeps the
                    // index at 1. With an empty list the indexer throws, and the inner catch
                    // ignores it.
                    case "Back":
                        try
                        {
                            currentUrlIndex--;
                            if (currentUrlIndex < 0) currentUrlIndex = 0;
                            string backUrl = (string)urlsVisited[currentUrlIndex];
                            GotoURL(backUrl);
                        }
                        catch{}
                        break;
                    // The index is clamped at Count - 1. For example, with 3 URLs at index 2,
                    // Forward reaches 3, is clamped back to 2, and reloads the same page.
                    case "Forward":
                        try
                        {
                            currentUrlIndex++;
                            if (currentUrlIndex > urlsVisited.Count - 1)
                                currentUrlIndex = urlsVisited.Count - 1;
                            string forwardUrl = (string)urlsVisited[currentUrlIndex];
                            GotoURL(forwardUrl);
                        }
                        catch{}
                        break;
                    case "Refresh":
                        try{
                            object Level=3;
                            // Refresh is skipped while the browser is still busy loading.
                            if(!axWebBrowser.Busy){
                                axWebBrowser.Refresh2(ref Level);
                            }
                        }catch{}
                        break;
                    default:
                        break;    
                }
            }
            catch{}
        }

        private void HelpWin_MaximizedBoundsChanged(object sender, EventArgs e)
        {
            // Runs only when the form has a parent, and keeps its top at least 25 pixels below the
            // parent's top.
            if (this.Parent == null) return;
            if (this.Top < this.Parent.Top + 25) this.Top = this.Parent.Top + 25;
        }

        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                 ((ICommandToolButton)dsbar.Commands.GetToolButton("Refresh")).Enabled = currentUrlIndex==0?false:true;
                this.Text  = "Help : " + axWebBrowser.LocationName;
                string theURL = e.uRL.ToString();
                // A revisited URL only moves the index, and forward entries are kept. For example,
                // after A, B, C (index 2), going Back to B gives index 1 with Forward enabled
                // because 1 < 2. A new URL D is then appended at index 3, since ArrayList.Add
                // returns the new position.
                int visitedIndex = urlsVisited.IndexOf(theURL);
                if(visitedIndex >= 0)
                {
                    currentUrlIndex = visitedIndex;
                }
                else
                {
                    currentUrlIndex = urlsVisited.Add(theURL);
                }
                ((ICommandToolButton)dsbar.Commands.GetToolButton("Back")).Enabled = currentUrlIndex==0?false:true;
                ((ICommandToolButton)dsbar.Commands.GetToolButton("Forward")).Enabled = currentUrlIndex < urlsVisited.Count - 1?true:false;
            }
            catch(Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

        /// <summary>
        /// Each context-click handler sets the cancel flag so the control's default context menu
        /// does not appear.
        /// </summary>
        private void oBar_ContextClick(QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }

        private void HelpWin_ContextClick(QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        }

        private void DockStudio_CommandBarContextClick(QuataRel.CommandBar CommandBar, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        
        }

        private void dsbar_ContextClick(object sender, AxQuataRel._IDockStudioEvents_ContextClickEvent e)
        {
            e.cancelDefault.Value=true;;
        }

        private void DockStudio_CommandContextClick(QuataRel.Command Command, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
        {
            CancelDefault.Value = true;
        
        }
    }
}
