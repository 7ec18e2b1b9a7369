/*
 * Shows a fixed start-up window with four actions: new workspace, open workspace, help and exit.
 * Each action is a picture plus a label. Each action has two pictures stacked at the same spot:
 * the plain one is visible at start and only reacts to the mouse entering, and the hidden
 * highlight one carries the Click and MouseLeave handlers. Entering a plain picture or its label
 * calls the matching HighLight method, which swaps the two pictures, recolours the label and sets
 * the hand cursor; leaving swaps them back. Clicks reach the main window through
 * ProjectCon.AppWin, run the chosen menu command and then close this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// Start-up window offering the most common actions.
	/// </summary>
	public class frmQuickLaunch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox picNewWS;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox picOpenWS;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox PicHelp;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox picQuit;
		private System.Windows.Forms.PictureBox PicHelpHighLight;
		private System.Windows.Forms.PictureBox picNewWSHightLight;
		private System.Windows.Forms.PictureBox picOpenWSHighLight;
		
		private System.Windows.Forms.PictureBox picQuitHightLight;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmQuickLaunch()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The window gets no taskbar button of its own.
			ShowInTaskbar = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base call runs
			// in both cases.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmQuickLaunch));
			this.panel2 = new System.Windows.Forms.Panel();
			this.picQuitHightLight = new System.Windows.Forms.PictureBox();
			this.picOpenWSHighLight = new System.Windows.Forms.PictureBox();
			this.picNewWSHightLight = new System.Windows.Forms.PictureBox();
			this.PicHelpHighLight = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.picQuit = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.PicHelp = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.picOpenWS = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.picNewWS = new System.Windows.Forms.PictureBox();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.picQuitHightLight);
			this.panel2.Controls.Add(this.picOpenWSHighLight);
			this.panel2.Controls.Add(this.picNewWSHightLight);
			this.panel2.Controls.Add(this.PicHelpHighLight);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.picQuit);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.PicHelp);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.picOpenWS);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.picNewWS);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(738, 374);
			this.panel2.TabIndex = 1;
			// 
			// picQuitHightLight
			// 
			this.picQuitHightLight.BackColor = System.Drawing.Color.Transparent;
			this.picQuitHightLight.Image = ((System.Drawing.Image)(resources.GetObject("picQuitHightLight.Image")));
			this.picQuitHightLight.Location = new System.Drawing.Point(352, 296);
			this.picQuitHightLight.Name = "picQuitHightLight";
			this.picQuitHightLight.Size = new System.Drawing.Size(40, 40);
			this.picQuitHightLight.TabIndex = 13;
			this.picQuitHightLight.TabStop = false;
			this.picQuitHightLight.Visible = false;
			this.picQuitHightLight.Click += new System.EventHandler(this.picQuitHightLight_Click);
			this.picQuitHightLight.MouseLeave += new System.EventHandler(this.picQuitHightLight_MouseLeave);
			// 
			// picOpenWSHighLight
			// 
			this.picOpenWSHighLight.BackColor = System.Drawing.Color.Transparent;
			this.picOpenWSHighLight.Image = ((System.Drawing.Image)(resources.GetObject("picOpenWSHighLight.Image")));
			this.picOpenWSHighLight.Location = new System.Drawing.Point(352, 192);
			this.picOpenWSHighLight.Name = "picOpenWSHighLight";
			this.picOpenWSHighLight.Size = new System.Drawing.Size(40, 40);
			this.picOpenWSHighLight.TabIndex = 12;
			this.picOpenWSHighLight.TabStop = false;
			this.picOpenWSHighLight.Visible = false;
			this.picOpenWSHighLight.Click += new System.EventHandler(this.picOpenWSHighLight_Click);
			this.picOpenWSHighLight.MouseLeave += new System.EventHandler(this.picOpenWSHighLight_MouseLeave);
			// 
			// picNewWSHightLight
			// 
			this.picNewWSHightLight.BackColor = System.Drawing.Color.Transparent;
			this.picNewWSHightLight.Image = ((System.Drawing.Image)(resources.GetObject("picNewWSHightLight.Image")));
			this.picNewWSHightLight.Location = new System.Drawing.Point(352, 136);
			this.picNewWSHightLight.Name = "picNewWSHightLight";
			this.picNewWSHightLight.Size = new System.Drawing.Size(40, 40);
			this.picNewWSHightLight.TabIndex = 11;
			this.picNewWSHightLight.TabStop = false;
			this.picNewWSHightLight.Visible = false;
			this.picNewWSHightLight.Click += new System.EventHandler(this.picNewWSHightLight_Click);
			this.picNewWSHightLight.MouseLeave += new System.EventHandler(this.picNewWSHightLight_MouseLeave);
			// 
			// PicHelpHighLight
			// 
			this.PicHelpHighLight.BackColor = System.Drawing.Color.Transparent;
			this.PicHelpHighLight.Image = ((System.Drawing.Image)(resources.GetObject("PicHelpHighLight.Image")));
			this.PicHelpHighLight.Location = new System.Drawing.Point(352, 240);
			this.PicHelpHighLight.Name = "PicHelpHighLight";
			this.PicHelpHighLight.Size = new System.Drawing.Size(40, 40);
			this.PicHelpHighLight.TabIndex = 10;
			this.PicHelpHighLight.TabStop = false;
			this.PicHelpHighLight.Visible = false;
			this.PicHelpHighLight.Click += new System.EventHandler(this.PicHelpHighLight_Click);
			this.PicHelpHighLight.MouseLeave += new System.EventHandler(this.PicHelpHighLight_MouseLeave);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.SteelBlue;
			this.label6.Location = new System.Drawing.Point(400, 304);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 24);
			this.label6.TabIndex = 9;
			this.label6.Text = "Exit";
			this.label6.Click += new System.EventHandler(this.label6_Click);
			this.label6.MouseEnter += new System.EventHandler(this.label6_MouseEnter);
			this.label6.MouseLeave += new System.EventHandler(this.label6_MouseLeave);
			// 
			// picQuit
			// 
			this.picQuit.BackColor = System.Drawing.Color.Transparent;
			this.picQuit.Image = ((System.Drawing.Image)(resources.GetObject("picQuit.Image")));
			this.picQuit.Location = new System.Drawing.Point(352, 296);
			this.picQuit.Name = "picQuit";
			this.picQuit.Size = new System.Drawing.Size(40, 40);
			this.picQuit.TabIndex = 8;
			this.picQuit.TabStop = false;
			this.picQuit.MouseEnter += new System.EventHandler(this.picQuit_MouseEnter);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.SteelBlue;
			this.label5.Location = new System.Drawing.Point(400, 248);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(150, 24);
			this.label5.TabIndex = 7;
			this.label5.Text = "DAvE Drive Help";
			this.label5.Click += new System.EventHandler(this.label5_Click);
			this.label5.MouseEnter += new System.EventHandler(this.label5_MouseEnter);
			this.label5.MouseLeave += new System.EventHandler(this.label5_MouseLeave);
			// 
			// PicHelp
			// 
			this.PicHelp.BackColor = System.Drawing.Color.Transparent;
			this.PicHelp.Image = ((System.Drawing.Image)(resources.GetObject("PicHelp.Image")));
			this.PicHelp.Location = new System.Drawing.Point(352, 240);
			this.PicHelp.Name = "PicHelp";
			this.PicHelp.Size = new System.Drawing.Size(40, 40);
			this.PicHelp.TabIndex = 6;
			this.PicHelp.TabStop = false;
			this.PicHelp.MouseEnter += new System.EventHandler(this.PicHelp_MouseEnter);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.SteelBlue;
			this.label4.Location = new System.Drawing.Point(400, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(192, 24);
			this.label4.TabIndex = 5;
			this.label4.Text = "Open Existing Workspace";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			this.label4.MouseEnter += new System.EventHandler(this.label4_MouseEnter);
			this.label4.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
			// 
			// picOpenWS
			// 
			this.picOpenWS.BackColor = System.Drawing.Color.Transparent;
			this.picOpenWS.Image = ((System.Drawing.Image)(resources.GetObject("picOpenWS.Image")));
			this.picOpenWS.Location = new System.Drawing.Point(352, 192);
			this.picOpenWS.Name = "picOpenWS";
			this.picOpenWS.Size = new System.Drawing.Size(40, 40);
			this.picOpenWS.TabIndex = 4;
			this.picOpenWS.TabStop = false;
			this.picOpenWS.MouseEnter += new System.EventHandler(this.picOpenWS_MouseEnter);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.SteelBlue;
			this.label3.Location = new System.Drawing.Point(400, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(240, 24);
			this.label3.TabIndex = 3;
			this.label3.Text = "Create New Workspace/Project";
			this.label3.Click += new System.EventHandler(this.label3_Click);
			this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
			this.label3.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
			// 
			// picNewWS
			// 
			this.picNewWS.BackColor = System.Drawing.Color.Transparent;
			this.picNewWS.Image = ((System.Drawing.Image)(resources.GetObject("picNewWS.Image")));
			this.picNewWS.Location = new System.Drawing.Point(352, 136);
			this.picNewWS.Name = "picNewWS";
			this.picNewWS.Size = new System.Drawing.Size(40, 40);
			this.picNewWS.TabIndex = 2;
			this.picNewWS.TabStop = false;
			this.picNewWS.MouseEnter += new System.EventHandler(this.picNewWS_MouseEnter);
			// 
			// frmQuickLaunch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(738, 374);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmQuickLaunch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "QuickLaunch";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmQuickLaunch_KeyUp);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Mono also reports a leave when the cursor of the form changes over the picture; the
		/// highlight stays while the mouse is still on it.
		/// </summary>
		private static bool MouseStillOver(Control picture)
		{
			// MousePosition is in screen coordinates, so it is first mapped into the picture's own
			// coordinates. For a 40 by 40 picture, a cursor at client point (10, 10) counts as
			// still over it, while (45, 10) does not.
			return picture.ClientRectangle.Contains(picture.PointToClient(Control.MousePosition));
		}

		/// <summary>
		/// Sets the form's cursor; child controls that have no cursor of their own show it as well.
		/// </summary>
		private void EnableHyperLink(object sender , bool flag)
		{
			if(flag)
				Cursor = Cursors.Hand;
			else
				Cursor = Cursors.Default;

		}
		/// <summary>
		/// Only one of the two stacked pictures is visible at a time. A true flag shows the
		/// highlight picture, the only one of the pair with a Click handler, so the picture can be
		/// clicked only once the mouse has entered.
		/// </summary>
		private void HighLightNewWsS(object sender, bool flag)
		{
			// New Workspace button
			if(flag)
			{
				picNewWSHightLight.Visible = true;
				picNewWS.Visible = false;
				EnableHyperLink(sender , true);
				label3.ForeColor = Color.BlueViolet;
			}
			else
			{
				picNewWSHightLight.Visible = false;
				picNewWS.Visible = true;
				EnableHyperLink(sender , false);
				label3.ForeColor = Color.SteelBlue;
			}

		}
		/// <summary>
		/// Same swap as HighLightNewWsS, applied to the open-workspace pictures and label4.
		/// </summary>
		private void HighLightOpenWsS(object sender, bool flag)
		{
			//Open Workspace Button
			if(flag)
			{
				picOpenWSHighLight.Visible = true;
				picOpenWS.Visible = false;
				EnableHyperLink(sender , true);
				label4.ForeColor = Color.BlueViolet;
			}
			else
			{
				picOpenWSHighLight.Visible = false;
				picOpenWS.Visible = true;
				EnableHyperLink(sender , false);
				label4.ForeColor = Color.SteelBlue;
			}
		}
		/// <summary>
		/// Same swap, applied to the help pictures and label5.
		/// </summary>
		private void HighLightHelp(object sender, bool flag)
		{	//Help button
			if(flag)
			{
				PicHelpHighLight.Visible = true;
				PicHelp.Visible = false;
				EnableHyperLink(sender , true);
				label5.ForeColor = Color.BlueViolet;
			}
			else
			{
				PicHelpHighLight.Visible = false;
				PicHelp.Visible = true;
				EnableHyperLink(sender , false);
				label5.ForeColor = Color.SteelBlue;
			}
		}
		/// <summary>
		/// Same swap, applied to the exit pictures and label6.
		/// </summary>
		private void HighLightQuit(object sender, bool flag)
		{	
			// Quit button
			if(flag)
			{
				picQuitHightLight.Visible = true;
				picQuit.Visible = false;
				EnableHyperLink(sender , true);
				label6.ForeColor = Color.BlueViolet;
			}
			else
			{
				picQuitHightLight.Visible = false;
				picQuit.Visible = true;
				EnableHyperLink(sender , false);
				label6.ForeColor = Color.SteelBlue;
			}
		}
		
		#region picNewWSHightLight
		private void picNewWSHightLight_MouseLeave(object sender, System.EventArgs e)
		{
			// A leave reported while the cursor is still inside is ignored, so the plain picture
			// does not come back under the mouse.
			if (MouseStillOver((Control)sender)) return;
			HighLightNewWsS(sender , false);
		}

		private void picNewWS_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightNewWsS(sender , true);
		}
		#endregion
		#region picOpenWSHighLight
		private void picOpenWSHighLight_MouseLeave(object sender, System.EventArgs e)
		{
			if (MouseStillOver((Control)sender)) return;
			HighLightOpenWsS(sender , false);
		}

		private void picOpenWS_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightOpenWsS(sender , true);
		}
		#endregion
		#region PicHelpHighLight
		private void PicHelpHighLight_MouseLeave(object sender, System.EventArgs e)
		{
			if (MouseStillOver((Control)sender)) return;
			HighLightHelp(sender , false);
		}

		private void PicHelp_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightHelp(sender , true);
		}
		#endregion
		#region picQuitHightLight
		private void picQuit_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightQuit(sender , true);
		}

		private void picQuitHightLight_MouseLeave(object sender, System.EventArgs e)
		{
			if (MouseStillOver((Control)sender)) return;
			HighLightQuit(sender , false);
		}

		private void picQuitHightLight_Click(object sender, System.EventArgs e)
		{
			// Closes the form, then ends the message loop of this thread, so more than just this
			// window stops.
			this.Close();
			Application.ExitThread();
		}
		#endregion
		private void picNewWSHightLight_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The cast throws if the application window is not a MainMDI. Any exception from
				// here on is swallowed below, and because Close comes last, the start-up window
				// then stays open.
				MainMDI mainframe = (MainMDI)ProjectCon.AppWin;
				mainframe.menuNewProject_Click();
				mainframe.setMenuBarState();
				this.Close();
			}
			catch(System.Exception)
			{
			}
		}

		private void picOpenWSHighLight_Click(object sender, System.EventArgs e)
		{
			try
			{
				MainMDI mainframe = (MainMDI)ProjectCon.AppWin;
				// A failure in any of these calls leaves the form open, as in the new-workspace
				// action.
				mainframe.menuOpenWorkspace_Click(null);
				mainframe.setMenuBarState();
				this.Close();
			}
			catch(System.Exception)
			{
				
			}
		}

		private void PicHelpHighLight_Click(object sender, System.EventArgs e)
		{
			try
			{
				MainMDI mainframe = (MainMDI)ProjectCon.AppWin;
				// Same pattern: run the main window's help command, refresh its menu state, then
				// close.
				mainframe.FrameWorkHelp_Click();
				mainframe.setMenuBarState();
				this.Close();
			}
			catch(System.Exception)
			{
				
			}
		}

		private void label3_MouseHover(object sender, System.EventArgs e)
		{
			label3.ForeColor = Color.Blue;
			EnableHyperLink(sender , true);
		}

		private void label3_MouseLeave(object sender, System.EventArgs e)
		{
			// Unlike the picture leave handlers, the label leave handlers revert without checking
			// the mouse position.
			HighLightNewWsS(sender , false);
			
		}

		private void label3_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightNewWsS(sender , true);
		}

		private void label4_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightOpenWsS(sender , true);
		}

		private void label4_MouseLeave(object sender, System.EventArgs e)
		{
			HighLightOpenWsS(sender , false);
		}

		private void label5_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightHelp(sender , true);
		}

		private void label5_MouseLeave(object sender, System.EventArgs e)
		{
			HighLightHelp(sender , false);
		}

		private void label6_MouseEnter(object sender, System.EventArgs e)
		{
			HighLightQuit(sender , true);
		}

		private void label6_MouseLeave(object sender, System.EventArgs e)
		{
			HighLightQuit(sender , false);
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
			// Clicking a label runs the same path as clicking its highlight picture.
			picNewWSHightLight_Click(sender , e);
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
			picOpenWSHighLight_Click(sender , e);
		}

		private void label5_Click(object sender, System.EventArgs e)
		{
			PicHelpHighLight_Click(sender , e);	
		}

		private void label6_Click(object sender, System.EventArgs e)
		{
			picQuitHightLight_Click(sender , e);	
		}

		private void frmQuickLaunch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// close the form when user press "esc" key
			if(e.KeyCode == Keys.Escape)
			{
				// Escape closes only this form; unlike Exit, it does not end the thread's message
				// loop.
				this.Close();
			}
		}
	}
}
