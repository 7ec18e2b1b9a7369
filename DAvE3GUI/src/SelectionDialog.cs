/*
 * Shows a modal dialog that lays out one icon-and-label item per value of a supplied hashtable of
 * KTreeNode objects and returns the node the user double-clicks. The dialog builds a grid of
 * SelectionNode picture boxes and records each box's hash code against its KTreeNode in
 * selNodeTable. The double-click handler reads that table, passes the node to the optional
 * delegate, and closes with OK. SelectionNode swaps between normal and highlight bitmaps as the
 * mouse enters and leaves it. TTPane is an invisible overlay panel: after the mouse rests for 300
 * ms, it covers a disabled control under the cursor that has tooltip text and carries that text
 * itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

using DAvE3FxCore;

namespace DAvE3GUI {

	#region SelectionDialog
	//
	//--------------------------------------------------------------------------------------
	//	Class SelectionDialog <external>
	//--------------------------------------------------------------------------------------
	//	Purpose:
	//  |  This class provides the GUI for the selection dialog.
	//--------------------------------------------------------------------------------------
	//
	public class SelectionDialog : System.Windows.Forms.Form
	{
		#region WinForm
		// Control
		private System.Windows.Forms.Panel selNodePanel;

		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label selectionHint;
		#endregion

		#region Attributes

		/// <summary>
		/// Set by RetrieveUnknownIconPath from the registry or a fixed default; the highlight path
		/// is the same path with "Highlight" inserted before its last dot.
		/// </summary>
		private string unknownIconPath;
		private string unknownIconHighlightPath;

		private System.ComponentModel.Container components;
		/// <summary>
		/// Key is a SelectionNode's GetHashCode() and value is its KTreeNode; selNode_DoubleClick
		/// looks the sender up with the same key.
		/// </summary>
		private Hashtable selNodeTable = new Hashtable();
		private Hashtable selNodeAndLblMap = new Hashtable();

		/// <summary>
		/// Invoked with the chosen node just before the dialog closes; may stay null, in which case
		/// callers read selKTreeNode after the dialog returns.
		/// </summary>
		public delegate void KTreeNodeSelected(ref DAvE3FxCore.KTreeNode node);
		public KTreeNodeSelected kTreeNodeSelDelegate = null;

		/// <summary>
		/// Holds the double-clicked node; it stays null if the dialog is closed with Cancel.
		/// </summary>
		public DAvE3FxCore.KTreeNode selKTreeNode = null;
		private PictureBox lastSelNode = null;
		#endregion


		#region Contruction
		/// <summary>
		/// Lays out items four per row inside selNodePanel; an exception while placing one item
		/// skips only that item, and an exception outside the loop stops the remaining layout.
		/// </summary>
		public SelectionDialog (ref Hashtable selNodes)
		{
			//
			// Required designer variable.
			//
			components = null;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try
			{
				RetrieveUnknownIconPath();

				selNodeTable.Clear();
				
				// colInRow counts items placed in the current row; once it passes 4, the row wraps
				// back to column 0, 90 px lower.
				int colInRow = 1;
				int rowTop = 30;
				string iconPath = "";
				string iconName = "";
				string iconPathHighlight = "";
				

				// The panel is 368 px wide as set in InitializeComponent, so xIncrement is 92 and
				// halfCol is 46; resizing the panel in the designer changes the spacing.
				int panelWidth = selNodePanel.Width;

				int xIncrement = panelWidth / 4;
				int halfCol = xIncrement / 2;

				int xPos = 0;

				foreach (KTreeNode ktn in selNodes.Values)
				{
					try
					{
						Label lblNodeName = new Label();

						// Nodes without an icon use the unknown-icon images and are captioned
						// "Unknown".
						if (ktn.ndInfo.icon == "")
						{
							iconPath = this.unknownIconPath;
							iconPathHighlight = this.unknownIconHighlightPath;

							iconName = "Unknown";
						}
						else
						{
							iconPath = ktn.ndInfo.icon;

							// Cuts the file name from the node's file path but keeps the trailing
							// backslash, e.g. "D:\kb\mod\n.xml" becomes "D:\kb\mod\", so the icon
							// path can be resolved relative to that folder.
							string nDisPath = ktn.NDISFilePath;

							int pos = nDisPath.LastIndexOf("\\");
							if (pos > -1)
							{
								nDisPath = nDisPath.Remove(pos+1, (nDisPath.Length-pos-1));
							}

							// The resolved path is read back from the first ref argument
							// (nDisPath), not from iconPath.
							Utility.Instance.FormAbsPath(ref nDisPath, ref iconPath, true);

							iconPath = nDisPath;
							
							iconName = ktn.ndInfo.Name;

							// Inserts "Highlight" before the first dot, e.g. "img\adc.ico" becomes
							// "img\adcHighlight.ico"; with no dot, iconPathHighlight keeps the
							// value from the previous item.
							int pos2 = iconPath.IndexOf('.');
							string changeI = "Highlight";

							if (pos2 > -1)
							{
								iconPathHighlight = iconPath.Insert(pos2, changeI);
							}
						}

						// construct node
						SelectionNode selNode = new SelectionNode(iconName, iconPath, iconPathHighlight);

						// colInRow passes 4 only after a row's fourth item, so the fifth item
						// starts a new row at x 0; row tops run 30, 120, 210 and onward.
						if (colInRow > 4)
						{
							colInRow = 1;
							xPos = 0;
							rowTop  += 90;
						}
	

						// If the icon cannot be loaded, the dialog's own image and the node's
						// public paths switch to the unknown icon; the bitmaps cached in the
						// SelectionNode constructor keep their own fallbacks.
						try	
						{
							selNode.Image = new Bitmap(iconPath, false);
						}
						catch
						{
							iconPath = this.unknownIconPath;
							iconPathHighlight = this.unknownIconHighlightPath;

							selNode.Image = new Bitmap(iconPath, false);

							selNode.icoPathNormal = iconPath;
							selNode.icoPathHighlight = iconPathHighlight;

						}

						selNode.Width = selNode.Image.Width;
						selNode.Height = selNode.Image.Height;

						// Centres the icon on the column middle: a 32 px icon gets x = xPos + 46 -
						// 16 = xPos + 30. Icons wider than 46 px are positioned as if 46 px wide.
						int width1 = selNode.Width;
						if (width1 > halfCol)
						{
							width1 = halfCol;
						}

						selNode.Location = new Point(xPos+(halfCol-width1/2), rowTop);

						selNode.BorderStyle = System.Windows.Forms.BorderStyle.None;
						selNode.Text = iconName;
						// Double-click is the only way a selection is made.
						selNode.DoubleClick += new System.EventHandler(this.selNode_DoubleClick);

						lblNodeName.Text = iconName;
						// Label width is estimated at 8 px per character, e.g. "Timer" gets 40 px.
						// Only the centring uses the capped width2, so a long label keeps its full
						// width.
						lblNodeName.Width = lblNodeName.Text.Length * 8;
						lblNodeName.Height = 15;

						int width2 = lblNodeName.Text.Length * 8;
						if (width2 > halfCol)
						{
							width2 = halfCol;
						}

						// Places the caption directly under the icon.
						lblNodeName.Location = new Point((xPos+(halfCol-width2/2)), (rowTop+selNode.Height));

						selNodePanel.Controls.Add(selNode);
						selNodePanel.Controls.Add(lblNodeName);
						
						// Keyed by the picture box's hash code so the double-click sender can be
						// mapped back to its node.
						selNodeTable.Add((object)selNode.GetHashCode(), (object)ktn);

						// After the fourth item, xPos is reset here; the wrap check at the top of
						// the next pass then also moves rowTop down.
						colInRow++;

						if (colInRow > 4)
						{
							xPos = 0;
						}
						else
						{
							xPos += xIncrement;
						}
					}
					catch(Exception ex)
					{
					}
				}

				// display dialog ON TOP of other
				this.TopMost = true;
			}
			catch(Exception e )
			{

			}
		}
		#endregion

		#region GUI Init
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectionDialog));
			this.selNodePanel = new System.Windows.Forms.Panel();
			this.cancel = new System.Windows.Forms.Button();
			this.selectionHint = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// selNodePanel
			// 
			this.selNodePanel.AutoScroll = true;
			this.selNodePanel.BackColor = System.Drawing.Color.White;
			this.selNodePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.selNodePanel.Location = new System.Drawing.Point(8, 8);
			this.selNodePanel.Name = "selNodePanel";
			this.selNodePanel.Size = new System.Drawing.Size(368, 192);
			this.selNodePanel.TabIndex = 0;
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(144, 232);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(96, 32);
			this.cancel.TabIndex = 1;
			this.cancel.Text = "Cancel";
			// 
			// selectionHint
			// 
			this.selectionHint.Location = new System.Drawing.Point(8, 208);
			this.selectionHint.Name = "selectionHint";
			this.selectionHint.Size = new System.Drawing.Size(384, 16);
			this.selectionHint.TabIndex = 2;
			this.selectionHint.Text = "To make a selection, double click an item representing the required option.";
			// 
			// SelectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 269);
			this.ControlBox = false;
			this.Controls.Add(this.selectionHint);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.selNodePanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectionDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Selection";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Retrive unknown icon path
		/// <summary>
		/// Reads the unknown-icon path from a key under HKEY_LOCAL_MACHINE named after
		/// Application.ProductName. If the key cannot be opened or read, it reports an error and
		/// uses the fixed default path. A missing value returns the default through GetValue
		/// without raising an error.
		/// </summary>
		private void RetrieveUnknownIconPath()
		{
			RegistryKey registryAccess = Registry.LocalMachine;
			string pelrebexKey = "SOFTWARE\\Pelrebex Technologies\\"+Application.ProductName;

			RegistryKey keyDAvE = registryAccess.OpenSubKey(pelrebexKey.ToUpper());

			string keyEntry = "UnknownIconPath";

			if (keyDAvE == null)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Registry opening", "Registry Error", "Error in opening Sub key in Registry", Severity.error);
				this.unknownIconPath = "C:\\UserData\\jdoe\\Data\\Sample Workplace\\DAvE30\\DAvE30_KBS\\Applications\\Images\\Unknown.ico";
			}
			else
			{
				try
				{
					this.unknownIconPath = (string) keyDAvE.GetValue(keyEntry.ToUpper(), "C:\\UserData\\jdoe\\Data\\Sample Workplace\\DAvE30\\DAvE30_KBS\\Applications\\Images\\Unknown.ico");
				}
				catch
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("Registry opening", "Registry Error", "Error in reading the Unknown icon Path", Severity.error);
					this.unknownIconPath = "C:\\UserData\\jdoe\\Data\\Sample Workplace\\DAvE30\\DAvE30_KBS\\Applications\\Images\\Unknown.ico";
				}
			}

			// The highlight path is set only when a dot is found past index 0; otherwise
			// unknownIconHighlightPath keeps its earlier value, which is null on the first call.
			int pos = this.unknownIconPath.LastIndexOf(".");

			if (pos > 0)
			{
				this.unknownIconHighlightPath = this.unknownIconPath.Insert(pos, "Highlight");
			}
		}
		#endregion

		#region Event Handler

		/// <summary>
		/// Maps the sender back to its KTreeNode, hands it to the delegate by ref, and closes with
		/// OK; the delegate may replace selKTreeNode through the ref.
		/// </summary>
		private void selNode_DoubleClick(Object sender, System.EventArgs e)
		{
			lastSelNode = (PictureBox)sender;
			// The Hashtable indexer returns null for an unknown key, so selKTreeNode and the
			// delegate argument would then be null.
			this.selKTreeNode = (KTreeNode) selNodeTable[(object) (sender.GetHashCode())];

			if (this.kTreeNodeSelDelegate != null)
			{
				this.kTreeNodeSelDelegate(ref this.selKTreeNode);
			}

			this.DialogResult = DialogResult.OK;
			Close();
		}
		#endregion
	}
	#endregion

	#region SelectionNode
	//
	//--------------------------------------------------------------------------------------
	//	Class SelectionNode <internal>
	//--------------------------------------------------------------------------------------
	//	Purpose:
	//  |  This class provides the display and interaction of a clickable node group in
	//	   the selection dialog.
	//--------------------------------------------------------------------------------------
	//
	public class SelectionNode : PictureBox
	{    
		#region Attributes   

		/// Container
		private System.ComponentModel.Container components = null;
    
		/// File path to normal icon 
		public string icoPathNormal = "";
		
		/// File path to highlight icon
		public string icoPathHighlight = "";

		/// Name of node
		private string nodeName = "";

		/// Tool tip
		private ToolTip toolTip = new ToolTip();
    
		/// In-mem representation or normal icon
		private System.Drawing.Bitmap bmpIcoPathNormal = null;
    
		/// In-mem representation or highlight icon
		private System.Drawing.Bitmap bmpIcoPathHighlight = null;
		#endregion


		#region Construction

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="nodeName"> name of node </param>
		/// <param name="icoPathNormal"> path to normal icon </param>
		/// <param name="icoPathHighlight"> path to higlight icon </param>
		public SelectionNode(string nodeName, string icoPathNormal, string icoPathHighlight)
		{
			// Loads both bitmaps up front. If the normal icon fails, the fixed default file is
			// used. If the highlight icon fails, the default file is used when the normal icon
			// also failed; otherwise the normal icon file is reused, so hovering shows no change.
			// A failure loading the default file is not caught here.
			this.nodeName = nodeName;
      
			this.icoPathNormal = icoPathNormal;
			this.icoPathHighlight = icoPathHighlight;
        
			bool normal = false;
        
			try
			{
				this.bmpIcoPathNormal = new System.Drawing.Bitmap(icoPathNormal, false);
				normal = true;
			}
			catch(Exception e)
			{
          
				//Default icon
				this.bmpIcoPathNormal = new System.Drawing.Bitmap("C:\\UserData\\jdoe\\Data\\Sample Workplace\\DAvE30\\DAvE30_KBS\\Applications\\Images\\Unknown.ico", false);
			}

			try
			{
				this.bmpIcoPathHighlight = new System.Drawing.Bitmap(icoPathHighlight, false);
			}
			catch(Exception e)
			{
				if (!normal)
				{
					this.bmpIcoPathHighlight = new System.Drawing.Bitmap("C:\\UserData\\jdoe\\Data\\Sample Workplace\\DAvE30\\DAvE30_KBS\\Applications\\Images\\Unknown.ico", false);
				}
				else
				{
					this.bmpIcoPathHighlight = new System.Drawing.Bitmap(icoPathNormal, false);
				}
			}

			// Delays are in milliseconds: the tip appears after 200 ms, hides after 2 s, and shows
			// even when the form is inactive.
			this.toolTip.AutoPopDelay = 2000;
			this.toolTip.InitialDelay = 200;
			this.toolTip.ReshowDelay  = 200;
			this.toolTip.ShowAlways   = true;

			// Hooks MouseEnter and MouseLeave, which drive the highlight swap.
			InitializeComponent();
		}
		#endregion

		#region GUI Init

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

		/// <summary>
		/// The cursor position is converted to client coordinates before the bounds test, because
		/// Control.MousePosition is in screen coordinates.
		/// </summary>
		private void OnMouseEnter(object sender, EventArgs e)
		{
			Point mousePosition = Control.MousePosition;
     
			Point mousePos = this.PointToClient(mousePosition);
			if (this.IsPosInImage(mousePos))
			{
				this.Image = this.bmpIcoPathHighlight; 
				this.Width = this.Image.Width;
				this.Height = this.Image.Height;

				toolTip.SetToolTip(this, this.nodeName);
			}
		}

		/// <summary>
		/// For a bitmap, pixel bounds start at (0,0), so a 32x32 image accepts X and Y from 0 to 32
		/// inclusive.
		/// </summary>
		private bool IsPosInImage(System.Drawing.Point posToChk)
		{
			System.Drawing.GraphicsUnit gu = GraphicsUnit.Pixel;
			System.Drawing.RectangleF boundedRec = this.Image.GetBounds(ref gu);

			return ((posToChk.X >= boundedRec.Left) && (posToChk.X <= boundedRec.Right) && (posToChk.Y >= boundedRec.Top) && (posToChk.Y <= boundedRec.Bottom));
		}

		/// <summary>
		/// Restores the normal bitmap and resizes the box to fit it; the first image shown comes
		/// from SelectionDialog, not from bmpIcoPathNormal.
		/// </summary>
		private void OnMouseLeave(object sender, EventArgs e)
		{
			this.Image = this.bmpIcoPathNormal;
			this.Width = this.Image.Width;
			this.Height = this.Image.Height;
		}
	
		private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point mousePos = new System.Drawing.Point(e.X, e.Y);
			
			Point mousePoint = this.PointToClient(mousePos);

			if (!this.IsPosInImage(mousePoint))
			{
				this.Image = this.bmpIcoPathNormal;
			}
		}

		/// <summary>
		/// Initialize icon 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MouseEnter += new EventHandler(this.OnMouseEnter);
			this.MouseLeave += new EventHandler(this.OnMouseLeave);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
		#endregion
	}
	
	#endregion

	#region TTPane
	//
	//--------------------------------------------------------------------------------------
	//	Class TTPane <external>
	//--------------------------------------------------------------------------------------
	//	Purpose:
	//  |  This class provides a tooltip container for the action box
	//--------------------------------------------------------------------------------------
	//
	public class TTPane : System.Windows.Forms.Panel
	{
		#region Attributes
		/// <summary>
		/// A one-shot 300 ms timer whose SynchronizingObject is this panel, so Elapsed runs on the
		/// panel's UI thread.
		/// </summary>
		private System.Timers.Timer thover;
		/// <summary>
		/// The control that last raised a hooked MouseMove; it is the starting point of the search
		/// under the cursor.
		/// </summary>
		private object lastcon;
		private System.Windows.Forms.ToolTip ttip = null;
		private System.Windows.Forms.Form par = null;
		#endregion

		#region Construction
		public TTPane() 
		{
			InitializeComponent();
			ReInit();
		}

		/// <summary>
		/// ORs one extended window style bit into whatever styles the base class requests, keeping
		/// the others.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		/// <summary>
		/// Hides the pane and collapses it to zero size at the origin until the next hover check
		/// places it.
		/// </summary>
		private void ReInit()
		{
			this.Left = 0;
			this.Top = 0;
			this.Height = 0;
			this.Width = 0;
			this.Visible = false;
		}

		/// <summary>
		/// The pane must already be in the parent's Controls for SetChildIndex. Index 0 puts it at
		/// the front of the z-order, so it lies over the control it covers. Call this after the
		/// form's controls are added, since AttachChildren hooks only the controls present at that
		/// moment.
		/// </summary>
		public void Init(System.Windows.Forms.Form parent, System.Windows.Forms.ToolTip ttip)
		{
			this.par = parent;
			this.ttip = ttip;

			((System.Windows.Forms.Control)(parent)).Controls.SetChildIndex(this, 0);
			((System.Windows.Forms.Control)(parent)).MouseMove += new System.Windows.Forms.MouseEventHandler(this.Parent_MouseMove);
			parent.Activated += new System.EventHandler(this.parent_Activated);
			parent.Closing += new System.ComponentModel.CancelEventHandler(this.parent_Closing);
			parent.Deactivate += new System.EventHandler(this.parent_Deactivate);

			AttachChildren(parent.Controls);		
		}

		/// <summary>
		/// Hooks MouseMove only on controls that contain other controls, recursing into each; leaf
		/// controls are never hooked.
		/// </summary>
		private void AttachChildren(System.Windows.Forms.Control.ControlCollection cons)
		{
			foreach (System.Windows.Forms.Control con in cons)
			{
				if (con.Controls.Count> 0)
				{
					con.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Parent_MouseMove);
					AttachChildren(con.Controls);
				}
			}
		}

		/// <summary>
		/// Asks the parent to repaint the rectangle under the pane, including child controls
		/// (true), so the covered control stays visible.
		/// </summary>
		private void InvalidateEx()
		{
			if (this.par == null)
				return;
			
			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(this.Location, this.Size);

			this.par.Invalidate(rc, true);
		}

		/// <summary>
		/// Painting nothing here and in OnPaint leaves the pane with no drawing of its own.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
		{
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.thover = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.thover)).BeginInit();
			// 
			// thover
			// 
			this.thover.AutoReset = false;
			this.thover.Interval = 300;
			this.thover.SynchronizingObject = this;
			this.thover.Elapsed += new System.Timers.ElapsedEventHandler(this.thover_Elapsed);
			((System.ComponentModel.ISupportInitialize)(this.thover)).EndInit();
		}
		#endregion

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			return;
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Any movement hides a shown pane and enables the one-shot timer, so the hover check runs
		/// 300 ms later.
		/// </summary>
		private void Parent_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.Visible)
				ReInit();
		
			this.thover.Enabled = true;
			this.lastcon = sender;
		}

		private void parent_Activated(object sender, System.EventArgs e)
		{
			ReInit();
		}

		/// <summary>
		/// Stopping the timer keeps the hover check from running while the form is inactive or
		/// closing.
		/// </summary>
		private void parent_Deactivate(object sender, System.EventArgs e)
		{
			this.thover.Enabled = false;
		}

		private void parent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.thover.Enabled = false;
		}

		/// <summary>
		/// Starts at lastcon, or at the form when lastcon is not a Control. It descends through
		/// GetChildAtPoint until it reaches a control with no children or no child under the
		/// cursor. For form → group box → button, cur ends at the group box and next at the button.
		/// Only a visible, disabled next with non-empty tooltip text is covered.
		/// </summary>
		private void thover_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			System.Windows.Forms.Control ctl;

			if (this.lastcon != null && this.lastcon is System.Windows.Forms.Control)
				ctl = (System.Windows.Forms.Control)this.lastcon;
			else
				ctl = this.par;

			System.Windows.Forms.Control cur = ctl;
			System.Windows.Forms.Control next = ctl;

			do
			{
				cur = next;
				System.Drawing.Point pt = cur.PointToClient(System.Windows.Forms.Control.MousePosition);
				next = cur.GetChildAtPoint(pt);
			}
			while (next != null && next.Controls.Count > 0);

			if (next != null && !next.Enabled && next.Visible)
			{
				string s = this.ttip.GetToolTip(next);
				if (s != "" && s != null)
				{
					this.ttip.SetToolTip(this, s);
					// next.Bounds is relative to cur, so it is mapped to screen coordinates and
					// then into the form's client coordinates, where the pane is positioned.
					System.Drawing.Rectangle rc1 = cur.RectangleToScreen(next.Bounds);
					System.Drawing.Rectangle rc2 = par.RectangleToClient(rc1);

					this.Bounds = rc2;
					this.Visible = true;

					InvalidateEx();
				}
			}
		}
		#endregion
	}
	#endregion

}
