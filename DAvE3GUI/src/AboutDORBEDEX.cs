/*
 * A fixed-size about window that shows one picture over a text list box, with an OK button that
 * closes it. The constructor picks which of the two overlapping pictures is shown. The list box is
 * public, so a caller can fill it before showing the form.
 */
namespace DAvE3GUI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class AboutDORBEDEX : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Public so callers can add lines. SelectionMode None and TabStop false make it
		/// display-only.
		/// </summary>
		public System.Windows.Forms.ListBox lstAbout;
		private System.Windows.Forms.PictureBox PicDID;
		private System.Windows.Forms.PictureBox PicDORBEDEX;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AboutDORBEDEX()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Both pictures sit at the same location, so only one is made visible; PicDORBEDEX stays
			// hidden.
			this.PicDID.Visible=true;
			this.PicDORBEDEX.Visible=false;
		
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutDORBEDEX));
			this.btnOK = new System.Windows.Forms.Button();
			this.PicDID = new System.Windows.Forms.PictureBox();
			this.lstAbout = new System.Windows.Forms.ListBox();
			this.PicDORBEDEX = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(171, 294);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// PicDID
			// 
			this.PicDID.Image = ((System.Drawing.Image)(resources.GetObject("PicDID.Image")));
			this.PicDID.Location = new System.Drawing.Point(0, 0);
			this.PicDID.Name = "PicDID";
			this.PicDID.Size = new System.Drawing.Size(440, 216);
			this.PicDID.TabIndex = 3;
			this.PicDID.TabStop = false;
			// 
			// lstAbout
			// 
			this.lstAbout.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.lstAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstAbout.ItemHeight = 15;
			this.lstAbout.Location = new System.Drawing.Point(9, 233);
			this.lstAbout.Name = "lstAbout";
			this.lstAbout.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstAbout.Size = new System.Drawing.Size(416, 45);
			this.lstAbout.TabIndex = 4;
			this.lstAbout.TabStop = false;
			// 
			// PicDORBEDEX
			// 
			this.PicDORBEDEX.Image = ((System.Drawing.Image)(resources.GetObject("PicDORBEDEX.Image")));
			this.PicDORBEDEX.Location = new System.Drawing.Point(0, 0);
			this.PicDORBEDEX.Name = "PicDORBEDEX";
			this.PicDORBEDEX.Size = new System.Drawing.Size(320, 216);
			this.PicDORBEDEX.TabIndex = 5;
			this.PicDORBEDEX.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(10, 216);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 8);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 284);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(416, 8);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// AboutDORBEDEX
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(434, 318);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lstAbout);
			this.Controls.Add(this.PicDID);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.PicDORBEDEX);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDORBEDEX";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About ";
			this.Load += new System.EventHandler(this.AboutDORBEDEX_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Wired to btnOK.Click in InitializeComponent. Closing is the only way this form returns a
		/// result, since btnOK has no DialogResult set.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void AboutDORBEDEX_Load(object sender, System.EventArgs e)
		{
		}
	}
}
