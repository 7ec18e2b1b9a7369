/*
 * Shows error reports as rows in a five-column list on a form. The constructor registers AddError
 * as the workspace error handler's display delegate, so each ErrorInfo the handler dispatches
 * becomes one row. A Fatal error also hides the main window's docked form at index 2 if it is not
 * already hidden. ClearLog empties the rows, the handler's errors and the tooltips together.
 * Hovering over a row shows that row's description as a tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAvE3FxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for LogView.
	/// </summary>
	public class LogView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView logListView;
		private System.Windows.Forms.ColumnHeader errorId;
		private System.Windows.Forms.ColumnHeader errorType;
		private System.Windows.Forms.ColumnHeader timeStamp;
		private System.Windows.Forms.ColumnHeader errorSrc;
		private System.Windows.Forms.ColumnHeader errorDesc;
		/// <summary>
		/// Stored as a Form but cast to MainMDI in AddError, so a Fatal error needs the window
		/// passed in to be a MainMDI.
		/// </summary>
		private Form _Appwin ;
		private ToolTip toolTip = new ToolTip() ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LogView(Form appWin)
		{
			this._Appwin = appWin ;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// add the error display delegate to the global error handler instance
			// this is the delegate that will receive all the errors dispathed from the errorhandler
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = new DAvE3FxCore.ErrorHandler.DisplayError(this.AddError) ;
			// Timings are in milliseconds: the tip appears after 500, stays 2000, and reappears
			// after 200. ShowAlways lets it show while the form is inactive.
			this.toolTip.AutoPopDelay = 2000 ;
			this.toolTip.InitialDelay = 500 ;
			this.toolTip.ReshowDelay  = 200 ;
			this.toolTip.ShowAlways   = true ;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LogView));
			this.logListView = new System.Windows.Forms.ListView();
			this.errorId = new System.Windows.Forms.ColumnHeader();
			this.errorType = new System.Windows.Forms.ColumnHeader();
			this.timeStamp = new System.Windows.Forms.ColumnHeader();
			this.errorId = new System.Windows.Forms.ColumnHeader();
			this.errorSrc = new System.Windows.Forms.ColumnHeader();
			this.errorDesc = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			//
			// logListView
			//
			this.logListView.AccessibleDescription = resources.GetString("logListView.AccessibleDescription");
			this.logListView.AccessibleName = resources.GetString("logListView.AccessibleName");
			this.logListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("logListView.Alignment")));
			this.logListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("logListView.Anchor")));
			this.logListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("logListView.BackgroundImage")));
			this.logListView.BorderStyle = System.Windows.Forms.BorderStyle.None ;
			this.logListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.errorId,
																						   this.errorType,
																						   this.timeStamp,
																						   this.errorSrc,
																						   this.errorDesc});
			this.logListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("logListView.Dock")));
			this.logListView.Enabled = ((bool)(resources.GetObject("logListView.Enabled")));
			this.logListView.Font = ((System.Drawing.Font)(resources.GetObject("logListView.Font")));
			this.logListView.FullRowSelect = true;
			this.logListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("logListView.ImeMode")));
			this.logListView.LabelWrap = ((bool)(resources.GetObject("logListView.LabelWrap")));
			this.logListView.Location = ((System.Drawing.Point)(resources.GetObject("logListView.Location")));
			this.logListView.MultiSelect = false;
			this.logListView.Name = "logListView";
			this.logListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("logListView.RightToLeft")));
			this.logListView.Size = ((System.Drawing.Size)(resources.GetObject("logListView.Size")));
			this.logListView.TabIndex = ((int)(resources.GetObject("logListView.TabIndex")));
			this.logListView.Text = resources.GetString("logListView.Text");
			this.logListView.View = System.Windows.Forms.View.Details;
			this.logListView.Visible = ((bool)(resources.GetObject("logListView.Visible")));
			this.logListView.GridLines = true ;
			this.logListView.MouseHover += new System.EventHandler(this.LogListView_MouseHover);
			//
			// errorId
			//
			this.errorId.Text = resources.GetString("errorId.Text");
			this.errorId.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("errorId.TextAlign")));
			this.errorId.Width = ((int)(resources.GetObject("errorId.Width")));
			//
			// errorType
			//
			this.errorType.Text = resources.GetString("errorType.Text");
			this.errorType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("errorType.TextAlign")));
			this.errorType.Width = ((int)(resources.GetObject("errorType.Width")));
			//
			// timeStamp
			//
			this.timeStamp.Text = resources.GetString("timeStamp.Text");
			this.timeStamp.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("timeStamp.TextAlign")));
			this.timeStamp.Width = ((int)(resources.GetObject("timeStamp.Width")));
			//
			// errorSrc
			//
			this.errorSrc.Text = resources.GetString("errorSrc.Text");
			this.errorSrc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("errorSrc.TextAlign")));
			this.errorSrc.Width = ((int)(resources.GetObject("errorSrc.Width")));
			//
			// errorDesc
			//
			this.errorDesc.Text = resources.GetString("errorDesc.Text");
			this.errorDesc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("errorDesc.TextAlign")));
			this.errorDesc.Width = ((int)(resources.GetObject("errorDesc.Width")));
			//
			// MMLogView
			//
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false ;
			this.Controls.Add(this.logListView);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.SystemColors.HighlightText ;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false ;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MMLogView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false ;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		public void AddError(ErrorInfo errInfo)
		{
			// The cells follow the column order: id, severity, time in general format, source and
			// name joined by a colon, then description.
			string[] errorList = { String.Format("{0}", errInfo.ErrorId) , errInfo.ErrorType.ToString(), String.Format("{0:G}",errInfo.TimeStamp), errInfo.ErrorSource+":"+errInfo.ErrorName, errInfo.ErrorDesc} ;
			ListViewItem errorItem = new ListViewItem(errorList) ;
			this.logListView.Items.Add( errorItem );
			if( errInfo.ErrorType == Severity.Fatal )
				if(((MainMDI)this._Appwin).dsDockWndCtrl.DockWindows.GetForm(2).DockState != QuataRel.DockWindowDockStateConstants.dsDockStateHidden )
					((MainMDI)this._Appwin).dsDockWndCtrl.DockWindows.GetForm(2).DockState = QuataRel.DockWindowDockStateConstants.dsDockStateHidden ;
		}

		public void ClearLog()
		{
			this.logListView.Items.Clear();
			// Clears the handler's stored errors as well as the visible rows.
			WorkspaceMgr.Instance.ErrHandler.ClearError();
			this.toolTip.RemoveAll() ;
		}

		private void LogListView_MouseHover(object sender, System.EventArgs e)
		{
			try
			{
				Point lvPoint = this.PointToClient( Control.MousePosition ) ;
				// Over empty space this returns null, so the next line throws and the catch leaves
				// the tooltip unchanged.
				ListViewItem lvi = this.logListView.GetItemAt(lvPoint.X,lvPoint.Y) ;
				ListViewItem.ListViewSubItemCollection si = lvi.SubItems;
				// Index 4 is the description column.
				this.toolTip.SetToolTip( this.logListView , si[4].Text);

			}
			catch
			{
			}
		}
	}
}
