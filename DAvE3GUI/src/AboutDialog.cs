/*
 * Lists every KBS project found in a project tree, one row each, with a serial number, name and
 * version. The constructor builds three columns and then calls RefreshContents. RefreshContents
 * clears the list, resets the shared row counter and starts the recursive walk in AddAboutItems
 * from the project passed in.
 */
namespace DAvE3GUI
{
	using iDAvE;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using DAvE3FxCore;

	public class AboutDialog : Form
	{
		private GroupBox kbsInfoGrpBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		private ListView aboutListView;
		private Button okBtn;
		Project srcPrj = null;
		/// <summary>
		/// Number of complete rows so far. Because Items.Add appends, it is also the index of the
		/// row being built.
		/// </summary>
		int count=0;
		public AboutDialog(Project curSelPrj)
		{
			InitializeComponent();
			srcPrj = curSelPrj;
			// curSelPrj must not be null, because ProjectName is read here before AddAboutItems'
			// null check can run.
			this.Text = "About "+srcPrj.ProjectName;
			aboutListView.View =View.Details;
			aboutListView.Columns.Add("Sl No.",50,HorizontalAlignment.Left);
			aboutListView.Columns.Add("KBS Name",150,HorizontalAlignment.Left);
			aboutListView.Columns.Add("Version",75,HorizontalAlignment.Left);
			RefreshContents();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutDialog));
			this.okBtn = new System.Windows.Forms.Button();
			this.kbsInfoGrpBox = new System.Windows.Forms.GroupBox();
			this.aboutListView = new System.Windows.Forms.ListView();
			this.kbsInfoGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(108, 216);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(84, 24);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "OK";
			// 
			// kbsInfoGrpBox
			// 
			this.kbsInfoGrpBox.Controls.Add(this.aboutListView);
			this.kbsInfoGrpBox.Location = new System.Drawing.Point(0, 0);
			this.kbsInfoGrpBox.Name = "kbsInfoGrpBox";
			this.kbsInfoGrpBox.Size = new System.Drawing.Size(300, 208);
			this.kbsInfoGrpBox.TabIndex = 3;
			this.kbsInfoGrpBox.TabStop = false;
			this.kbsInfoGrpBox.Text = "KBS Information";
			// 
			// aboutListView
			// 
			this.aboutListView.AllowColumnReorder = true;
			this.aboutListView.BackColor = System.Drawing.Color.LightGray;
			this.aboutListView.FullRowSelect = true;
			this.aboutListView.GridLines = true;
			this.aboutListView.Location = new System.Drawing.Point(8, 16);
			this.aboutListView.Name = "aboutListView";
			this.aboutListView.Size = new System.Drawing.Size(284, 184);
			this.aboutListView.TabIndex = 4;
			// 
			// AboutDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 245);
			this.Controls.Add(this.kbsInfoGrpBox);
			this.Controls.Add(this.okBtn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.kbsInfoGrpBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void RefreshContents()
		{
			aboutListView.Items.Clear();
			count = 0;
			AddAboutItems(srcPrj);

		}
		/// <summary>
		/// Depth-first walk in which a parent's row comes before its children's rows. Only projects
		/// whose ProjectType is exactly "KBS" get a row, but every project's children are visited.
		/// </summary>
		private void AddAboutItems(Project prj)
		{
			if(prj == null)
				return;
			if(prj.ProjectType == "KBS")
			{
			try
			{
						aboutListView.Items.Add((count+1).ToString());
						aboutListView.Items[count].SubItems.Add(prj.ProjectName);
						// The controller is found by the project's hash code. The version comes
						// from the controller's refPrj when one is set, otherwise from the project
						// itself.
						ProjectCon con =(ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()] ;
						// With no controller the method returns at once, so this project's
						// children are not visited.
						if(con == null)
							return;
						else if(con.refPrj!= null)
							aboutListView.Items[count].SubItems.Add(con.refPrj.prj.GetKBSVersion());
						else
							aboutListView.Items[count].SubItems.Add(prj.prj.GetKBSVersion());						
						// The counter advances only after all three cells are added. For example,
						// the third KBS found shows "3".
						count++;
			}
			catch
			{
			}
			}
			// Runs for non-KBS projects too, so KBS projects nested under groups are still listed.
			if(prj.projects != null)
			{
				foreach(Project t in prj.projects)
				{
					AddAboutItems(t);
				}
			}
		}
	}
}
