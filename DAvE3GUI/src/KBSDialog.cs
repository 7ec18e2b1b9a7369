/*
 * A Windows Forms dialog that hosts controls built elsewhere and turns user actions on them into
 * calls of one event, passing dialog name, control name, a source string from the control's
 * ControlTag, an event name and a value. AddControl registers controls by name for FindControl,
 * and the wiring code attaches the internal handlers below to those controls. The shared
 * BlockEvents flag stops handlers from reporting while a subscriber runs, and most handlers clear
 * it and restore the arrow cursor when an exception is shown. Closing the form hides it and
 * reports "Close" unless CloseFlag is set, in which case the form disposes itself. A DockStudio
 * toolbar at the top acts as the dialog menu, and its command clicks are reported as "MenuClick".
 */
using System;
using DAvE3FxCore;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AxQuataRel;
using QuataRel;

namespace DAvE3GUI
{

	#region KBSDialog Class
	public class KBSDialog : System.Windows.Forms.Form, IDisposable
	{
		#region Designer
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Name-to-control map filled by AddControl; Hashtable.Add throws when two controls share a
		/// Name.
		/// </summary>
		private Hashtable conmap;
		/// <summary>
		/// Backing field for KBSDialogEvent; it stays null until something subscribes. Its bool
		/// result is used by KBSDialog_Validating and KBSDialog_RadioChanged.
		/// </summary>
		private KBSDialogEventHdlr dialogEventHandlers;
		public event KBSDialogEventHdlr KBSDialogEvent{add{dialogEventHandlers+=value;}remove{dialogEventHandlers-=value;}}
		public ToolTip ttip;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Read by KBSDialog_MenuClicked under two keys per item: the item text gives the reported
		/// name and text plus "_Command" gives the source.
		/// </summary>
		public System.Collections.Hashtable menumap;
		/// <summary>
		/// Re-entrancy guard: set while a subscriber runs, so control events raised as a side
		/// effect return early instead of being reported again.
		/// </summary>
		public bool BlockEvents = false;
		/// <summary>
		/// Chooses the closing path: false hides the form and cancels the close, true disposes it.
		/// </summary>
		public bool CloseFlag = false;
		public System.Collections.Hashtable ChildForms;
		public AxQuataRel.AxDockStudio ds;
		public Panel pnlMenu;
		public QuataRel.CommandBarToolBar oBar;
		#endregion

		/// <summary>
		/// InitializeComponent must run first because the toolbar setup below uses ds.
		/// </summary>
		public KBSDialog()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            SetStyle(ControlStyles.EnableNotifyMessage, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SizeGripStyle = SizeGripStyle.Hide;
            KeyPreview = true;
            conmap = new Hashtable();
            menumap = new Hashtable();
            ChildForms = new Hashtable();
            // The "DialogMenu" toolbar is locked against moving, hiding and customizing, so it
            // stays fixed as the dialog menu.
            oBar = ds.CommandBars.AddToolBar("DialogMenu", false, null);
            ds.Categories.Add("DialogMenu", null);
            oBar.Behaviour.AllowMoving = ValueConstants.False;
            oBar.Behaviour.AllowCustomize = ValueConstants.False;
            oBar.Behaviour.AppearsInCustomizeMenu = ValueConstants.False;
            oBar.Behaviour.AppearsInToolbarsList = ValueConstants.False;
            oBar.CommandBars.DefaultToolBarStyle.CustomizeMenu = CommandBarCustomizeMenuConstants.None;
            ds.CommandBars.DefaultToolBarStyle.CustomizeMenu = CommandBarCustomizeMenuConstants.None;
            ds.CommandBars.GetToolBar("DialogMenu").Behaviour.AllowCustomize = ValueConstants.False;
            ds.CommandBars.GetToolBar("DialogMenu").Behaviour.AppearsInCustomizeMenu = ValueConstants.False;
            oBar.Behaviour.AllowHiding = ValueConstants.False;
            ds.CommandBars.DockStudio.CustomizeMode = false;
            ds.Commands.DockStudio.CustomizeMode = false;
            ds.CommandBars.GetToolBar("DialogMenu").Behaviour.AllowHiding = ValueConstants.False;
            // With no accept or cancel button, Enter and Escape reach the controls' own key
            // handlers instead of clicking a form button.
            AcceptButton = null; 
            CancelButton = null;
            HelpButton = false;

            // Move window as far left and top as possible
            
            Left = 0;
            // These take effect because InitializeComponent sets StartPosition to Manual.
            Top = 0;

        }
		
		/// <summary>
		/// Tab pages and the form itself are only registered, not added. Other controls are added
		/// to this form only if they have no parent yet. Every control goes into conmap, so a
		/// duplicate or null Name throws.
		/// </summary>
		public void AddControl(Control con)
		{
			TabPage tp = con as TabPage;
			
			// Add to clutter not contained on dialog and not the form itself - can cause problems
			if (tp == null && con != this)
			{
				if (con.Parent == null)
					Controls.Add(con);
			}

			conmap.Add(con.Name, con);
		}
		/// <summary>
		/// Returns null for a null or empty name, and also for an unknown name, because the
		/// Hashtable indexer yields null for a missing key.
		/// </summary>
		public Control FindControl(String name)
		{
            if (name == null || name == "")
            {
                return null;
            }
			return (Control)conmap[name];
		}
		/// <summary>
		/// Hides the inherited Dispose so a direct call runs the guarded overload and skips
		/// finalization.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// The disposed flag makes repeated calls do nothing. conmap and ChildForms are set to
		/// null, so FindControl with a non-empty name throws after disposal, while menumap is only
		/// emptied.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (!disposed)
			{
				if( disposing )
				{
					if (components != null) 
					{
						//Call dispose on all owned components
						components.Dispose();
					}
				}

				if (conmap != null)
				{
					conmap.Clear(); conmap = null;
				}
				if (ChildForms != null)
				{
					ChildForms.Clear(); ChildForms = null;
				}
				if (menumap != null)
				{
					menumap.Clear();
				}


				base.Dispose( disposing );
			}
			disposed=true;
		}

		#region KBSDialog_Events

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KBSDialog));
			this.ttip = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.ds = new AxQuataRel.AxDockStudio();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // ttip
            // 
            this.ttip.AutoPopDelay = 5000;
            this.ttip.InitialDelay = 100;
            this.ttip.ReshowDelay = 100;
            this.ttip.ShowAlways = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(40, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.ds);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(602, 32);
            this.pnlMenu.TabIndex = 1;
            // 
            // ds
            // 
            this.ds.ContainingControl = this;
            this.ds.Dock = System.Windows.Forms.DockStyle.Top;
            this.ds.Enabled = true;
            this.ds.Location = new System.Drawing.Point(0, 0);
            this.ds.Name = "ds";
            this.ds.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ds.OcxState")));
            this.ds.Size = new System.Drawing.Size(602, 30);
            this.ds.TabIndex = 0;
            this.ds.Visible = false;
            this.ds.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(this.ds_CommandClick);
            // 
            // KBSDialog
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(602, 127);
            this.Controls.Add(this.pnlMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KBSDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "KBSDialog";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.KBSDialog_Closing);
            this.Load += new System.EventHandler(this.KBSDialog_Load);
            this.Activated += new System.EventHandler(this.KBSDialog_Activated);
            this.Enter += new System.EventHandler(this.KBSDialog_Enter);
            this.pnlMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The dlgname argument is ignored and this dialog's Name is sent instead. There is no null
        /// check here, so the call throws when nobody has subscribed.
        /// </summary>
        internal bool ChildKBSDialogEvent(String dlgname, string conname, String contag, String evt, object val)
		{
			return dialogEventHandlers(Name, conname, contag, evt, val);
		}

		/// <summary>
		/// Reports the newly selected tab's Name with "TabIndexChanged", using the TabControl's tag
		/// as the source.
		/// </summary>
		internal void KBSDialog_TabControl_SelectedIndexChanged(object o, EventArgs e)
		{
			if (BlockEvents) return;
			try
			{
				BlockEvents = true;
				TabControl tb = (TabControl)o;
				ControlTag ct = (ControlTag)tb.Tag;
				this.Cursor = ProgressCursorAni.GetCursor();
				String name = tb.SelectedTab.Name;
				if (dialogEventHandlers != null)  dialogEventHandlers(this.Name, name, ct.source, "TabIndexChanged", "");
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_TabControl_SelectedIndexChanged", ex.Message);
				BlockEvents = false;
				this.Cursor = Cursors.Arrow;
			}

		}
		/// <summary>
		/// Reports a combo box change only when KBSDialog_MouseDown armed ct.mouseDown first.
		/// Example: the user clicks and then picks index 3, so "TextChanged" is sent with the new
		/// text, lastIndex becomes 3 and the flag is cleared. Changes made while the flag is clear
		/// are not reported.
		/// </summary>
		internal void SelectedIndexChanged(object o, EventArgs e)
		{
			if (BlockEvents) return;
			try
			{
				Control con = (Control)o;
				if (con.Text == null) return;
				ControlTag ct = (ControlTag)con.Tag;
				if (ct == null) return;
				if (ct.mouseDown)
				{
					BlockEvents = true;
					this.Cursor = ProgressCursorAni.GetCursor();
					ct.mouseDown = false;
					ct.lastIndex = ((ComboBox)con).SelectedIndex;
					if (dialogEventHandlers != null) dialogEventHandlers(this.Name, con.Name, ct.source, "TextChanged", con.Text);
					this.Cursor = Cursors.Arrow;
				}
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_TextChanged", ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}

		}
		
		/// <summary>
		/// The event name defaults to "CustomEvent" and the value defaults to Text. If the tag
		/// names a valueField, that property is read by reflection instead, so a valueField of
		/// "Checked" on a CheckBox would send a boxed bool. This handler does not check
		/// BlockEvents.
		/// </summary>
		internal void HandleCustomEvent(object sender, EventArgs e)
		{
			Control con = (Control)sender;
			ControlTag ct = (ControlTag)con.Tag;
			object eVal = con.Text;
			String eName = "CustomEvent";
			if (ct.eventName != null)
				eName = ct.eventName;
			if (ct.valueField != null)
			{
				System.Reflection.PropertyInfo pi = con.GetType().GetProperty(ct.valueField);
				eVal = pi.GetValue(con, null);
			}
			if (dialogEventHandlers != null) 
				dialogEventHandlers(this.Name, con.Name, ct.source, eName, eVal);
		}
		
		/// <summary>
		/// Sets a combo box back to the last index chosen by mouse. BlockEvents is set during the
		/// assignment, so the SelectedIndexChanged it raises returns early and is not reported.
		/// </summary>
		internal void KBSDialog_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (BlockEvents) return;
			try
			{
				BlockEvents = true;
				if (sender is ComboBox)
				{
					Control con = (Control)sender;
					ControlTag ct = (ControlTag)con.Tag;
					((ComboBox)con).SelectedIndex = ct.lastIndex;
					ct.mouseDown = false;
				}
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_MouseDown", ex.Message);
				BlockEvents = false;
			}
		}
		internal void KBSDialog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (BlockEvents) return;
			try
			{
				BlockEvents = true;
				if (sender is ComboBox)
				{
					Control con = (Control)sender;
					ControlTag ct = (ControlTag)con.Tag;
					// Arms the flag that SelectedIndexChanged needs before it will report a
					// selection.
					ct.mouseDown = true;
				}
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_MouseDown", ex.Message);
				BlockEvents = false;
			}
		}

		/// <summary>
		/// A Button that neither has focus nor can take it drops the click. After reporting, a
		/// PictureBox holding exactly one child and not named "PicMain" makes the dialog re-show
		/// itself and brings ProjectCon.currDialog to the front, then clears it.
		/// </summary>
		internal void KBSDialog_Clicked(object o, EventArgs args)
		{
			if (BlockEvents) return;
			try
			{
				Control con = (Control)o;
				// A clicked Button takes focus; the click is dropped only when it cannot take it.
				if (con is Button && con.Focused == false && con.Focus() == false) return;
				BlockEvents = true;
				ControlTag ct = (ControlTag)con.Tag;
				this.Cursor = ProgressCursorAni.GetCursor();
				if (dialogEventHandlers != null) dialogEventHandlers(this.Name, con.Name, ct.source, "Clicked", "");
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
				if (con is PictureBox &&
					((PictureBox)con).Controls.Count == 1 &&
					((PictureBox)con).Name != "PicMain")
				{
					this.Visible = false;
					this.Show();
					if (ProjectCon.currDialog != null)
					{
						ProjectCon.currDialog.BringToFront();
						ProjectCon.currDialog = null;
					}
				}
				// User has clicked Enter on keyboard - button is pressed
				if (con is Button)
					ProcessTabKey(true);
				
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_Clicked", ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}
		internal void KBSDialog_CheckChanged(object o, EventArgs args)
		{
			if (BlockEvents) return;
			try
			{
				CheckBox cb = (CheckBox)o;
				ControlTag ct = (ControlTag)cb.Tag;
				if (ct == null) return;
				BlockEvents = true;
				this.Cursor = ProgressCursorAni.GetCursor();
				// The checked state is sent as the string "True" or "False", not as a bool.
				if (dialogEventHandlers != null) dialogEventHandlers(this.Name, cb.Name, ct.source, "CheckChanged", cb.Checked ? "True" : "False");
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_CheckChanged", ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}
		
		/// <summary>
		/// Remembers the source of the radio button most recently reported as unchecked;
		/// KBSDialog_RadioChanged reads and resets both fields.
		/// </summary>
		public String prevSetVar = String.Empty;
		public String prevControl = String.Empty;
		
		/// <summary>
		/// If the subscriber returns false and the last report was an unchecked radio, "True" is
		/// sent again for that earlier radio's source. Example: A is reported unchecked, so
		/// prevSetVar holds A's source; B is then reported checked and refused, so A's source is
		/// re-sent as "True". A checked report clears both fields. Focus then moves to the next
		/// control.
		/// </summary>
		internal void KBSDialog_RadioChanged(object o, EventArgs args)
		{
			if (BlockEvents) return;
			try
			{
				RadioButton rb = (RadioButton)o;
				ControlTag ct = (ControlTag)rb.Tag;
				if (ct == null) return;
				BlockEvents = true;
				this.Cursor = ProgressCursorAni.GetCursor();
				if (dialogEventHandlers != null) 
				{
					if (!dialogEventHandlers(this.Name, rb.Name, ct.source, "RadioChanged", rb.Checked ? "True" : "False") &&
						prevControl == "RadioButton")
					{
						// Error condition catching on server side - don't know why this happens.
						dialogEventHandlers(this.Name, rb.Name, prevSetVar, "RadioChanged", "True");
					}

					if (!rb.Checked)
					{
						prevControl = "RadioButton";
						prevSetVar = ct.source;
					}
					else
					{
						prevControl = String.Empty;
						prevSetVar = String.Empty;
					}
				}
				this.Cursor = Cursors.Arrow;
				ProcessTabKey(true);
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_RadioChanged", ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}
		internal void KBSDialog_MenuClicked(object o, EventArgs args)
		{
			if (BlockEvents) return;
			try
			{
				BlockEvents = true; // Don't issue events while I am closing the form
				MenuItem mi = (MenuItem)o;
				this.Cursor = ProgressCursorAni.GetCursor();
				// If either menumap key is missing, ToString on null throws and the catch below
				// shows the error.
				if (dialogEventHandlers != null)  dialogEventHandlers(this.Name, menumap[mi.Text].ToString(), menumap[mi.Text +"_Command"].ToString(), "MenuClick", String.Empty);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_MenuClicked", ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}
		private void KBSDialog_Load(object sender, System.EventArgs e)
		{
			if (BlockEvents) return;
			
		}
		/// <summary>
		/// Closing is raised by the form itself, so the name and tag used here are the dialog's
		/// own. When CloseFlag is false, the close is reported, cancelled and the form only hidden,
		/// so a closed dialog can be shown again. If an exception occurs first, e.Cancel stays
		/// false and the close goes ahead.
		/// </summary>
		private void KBSDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (BlockEvents) return;
			if (!CloseFlag) 
			{
				if (BlockEvents) return;
				try
				{
					BlockEvents = true; // Don't issue events while I am closing the form
					Control con = (Control)sender;
					ControlTag ct = (ControlTag)con.Tag;
					this.Cursor = ProgressCursorAni.GetCursor();
					if (dialogEventHandlers != null)  dialogEventHandlers(this.Name, con.Name, ct.source, "Close", "");
					this.Cursor = Cursors.Arrow;
					BlockEvents = false;
					e.Cancel = true;
					// Single point calling close thru child dialogs, he has to close me
					Hide();
				}
				catch(Exception ex)
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_Closing", ex.Message);
				}
			}
			else	// Single point on close
			{
				Dispose();
			}
		}
		private void tbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (BlockEvents) return;
		}

		/// <summary>
		/// EnteredKey is set by KBSDialog_KeyDown for Enter. The key character is swallowed and
		/// focus moves to the next control, so Enter acts like Tab.
		/// </summary>
		internal void KBSDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (EnteredKey)
			{
				e.Handled = true; // Prevent KeyDown, KeyPress next on form.
				ProcessTabKey(true);
			}
		}
		internal void KBSDialog_GotFocus(object o, EventArgs e)
		{
			if (BlockEvents) return;
			Control con = (Control)o;
			try
			{
				if (con.Text == null) return;
				// Selecting all text means typing into a box just reached replaces its contents.
				if (con is TextBox)
				{
					// This is when you tab into a box - select the text and override the tab
					((TextBox)con).SelectAll();
				}
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_LostFocus",  ex.Message);
			}
		}
		/// <summary>
		/// Posts text only when KBSDialog_KeyDown marked the control dirty. A false result from the
		/// subscriber cancels validation, so focus stays on the control. Dirty is cleared either
		/// way, and the MDI parent is focused afterwards unless an early return skipped the step.
		/// </summary>
		internal void KBSDialog_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (BlockEvents) return;
			Control con = (Control)sender;
			try
			{
				if (con.Text == null) return;
				ControlTag ct = (ControlTag)con.Tag;
				if (ct != null && ct.dirty)
				{
					BlockEvents = true;
					this.Cursor = ProgressCursorAni.GetCursor();
					// don't post textbox input variables
					if (dialogEventHandlers != null && !(dialogEventHandlers(this.Name, con.Name, ct.source, "TextChanged", con.Text)))
					{
						e.Cancel = true;
					}
					ct.dirty = false;
					BlockEvents = false;
					this.Cursor = Cursors.Arrow;
				}
			}
			catch(Exception ex)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "KBSDialog_Validating",  ex.Message);
				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
				((ControlTag)con.Tag).dirty = false;
			}
			MdiParent.Focus();

		}
		internal void cb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Marks every key as handled, so keys have no effect on a combo box this is
				// attached to.
				e.Handled = true;
			}
			catch
			{
  
			}
		}
		internal void cb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Get rid of comboBox key down on currently selected item message and bell sounds.
			e.Handled = true;
		}
		/// <summary>
		/// EnteredKey is cleared on every key, even while events are blocked. Enter in a
		/// single-line control also sets EnteredKey, and any key marks the tag dirty. Enter in a
		/// multiline TextBox returns before either step. The control's Tag must be a ControlTag.
		/// </summary>
		internal void KBSDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			EnteredKey = false;
			if (BlockEvents) return;
			if (e.KeyCode == Keys.Enter)
			{
				if (sender is TextBox && ((TextBox)sender).Multiline)
					return;
				Control con = (Control)sender;
				((ControlTag)con.Tag).dirty = true;
				EnteredKey = true;
			}
			Control keyCon = (Control)sender;
			((ControlTag)keyCon.Tag).dirty = true;
		}
		private bool EnteredKey = false;

		#endregion
		/// <summary>
		/// Exposes the protected ResetMouseEventArgs, which re-arms MouseHover so it can be raised
		/// again.
		/// </summary>
		public void ResetMouse()
		{
			ResetMouseEventArgs();
		}
		/// <summary>
		/// Clears the active control when the dialog is activated, so no control starts out
		/// focused.
		/// </summary>
		internal void KBSDialog_Activated(object sender, EventArgs e)
		{	
			try
			{
				if (sender is KBSDialog)
				{
					((KBSDialog)sender).ActiveControl = null;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Clears BlockEvents so handlers start reporting again.
		/// </summary>
		private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			BlockEvents = false;
		}

        #region KBSAcc - The Dialog Menu replacement - Send the Command back when the menu is clicked
        /// <summary>
        /// The command's Name is sent as the control name and its Tag as the source, with an I-beam
        /// cursor shown while the subscriber runs.
        /// </summary>
        private void ds_CommandClick(object sender, AxQuataRel._IDockStudioEvents_CommandClickEvent e)
        {
            if (BlockEvents) return;
            try
            {
                BlockEvents = true;
                this.Cursor = Cursors.IBeam;
                if (dialogEventHandlers != null) dialogEventHandlers(this.Name, e.command.Name, e.command.Tag.ToString(), "MenuClick", String.Empty);
                BlockEvents = false;
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("KBSDialog", "ds_CommandClick", ex.Message);
                BlockEvents = false;
                this.Cursor = Cursors.Arrow;
            }
        }
		#endregion
		#region Tab Order in Dialog
		private void KBSDialog_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Moves focus forward in tab order from the sender, including nested controls and
				// wrapping at the end.
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
			catch{}
		}

		#endregion
		#region ContextMenu Suppression
		/// <summary>
		/// Cancels DockStudio's default context menu.
		/// </summary>
		void DockStudio_ContextClick(DockStudioHitTestConstants Hit, ContextTypeConstants ContextType, EventBoolean CancelDefault)
		{
			CancelDefault.Value = true;
		}

		#endregion
	}
	#endregion
}
