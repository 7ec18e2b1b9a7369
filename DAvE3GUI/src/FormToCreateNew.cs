/*
 * A modal dialog that collects a workspace name and path, a project name, or both, for creating a
 * new workspace, a project under the current workspace, or the two together. The constructor flags
 * pick one of three layouts by showing, hiding and relabelling the same text boxes; the longer
 * constructor also retitles the dialog for save-as use. OnOK checks the entries for the chosen
 * mode and builds curWSName, curWSDir, curPrjName and curPrjDir. It sets DialogResult to OK only
 * when every check passes, so callers should read those fields only after an OK result. Key and
 * text handlers keep the path and second name box in step with the first name box, and turn Enter
 * into an OK click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using DAvE3FxCore;

namespace DAvE3GUI
{
	public class FormToCreateNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to every FileNameValidation.ValidateFileName call in OnOK.
		/// </summary>
		private const int maxSize = 200;

		private System.Windows.Forms.Label instructionsLbl;
		private System.Windows.Forms.Label nameLbl;
		private System.Windows.Forms.Label dirLbl;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.TextBox dir;
		private System.Windows.Forms.Button browseBtn;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;



		/// <summary>
		/// Results for the caller: curWSDir starts as the wsDir argument and is rebuilt by OnOK in
		/// the workspace modes; the others are assigned only by OnOK in the modes that use them.
		/// </summary>
		public string curWSName;
		public string curWSDir;
		public string curPrjName;
		public string curPrjDir;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox createDirChkBox;
		private System.Windows.Forms.TextBox newPrjName;
		private System.Windows.Forms.Label newPrjNameLbl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// newWS and newPrj choose which branch of OnOK runs and whether OnNameTextChanged rewrites
		/// the path box.
		/// </summary>
		bool newWS = false;
		bool newPrj = false;
		bool saveAs = false;

		public FormToCreateNew(bool newWS, bool newPrj, string wsDir)
		{
			InitializeComponent();


			this.newWS = newWS;
			this.newPrj = newPrj;
			curWSDir = wsDir;
			this.createDirChkBox.Checked = true;

			// Workspace-only layout; the path box is read-only, so the path can change only
			// through Browse.
			if (newWS && !newPrj)
			{
				this.Text = "Create New Workspace";
				this.instructionsLbl.Text = "Create New Workspace. " +
					"\nSpecify the Workspace Name and Path where this Workspace needs to be created.";

				name.Visible = true;
				nameLbl.Visible =true;
				nameLbl.Text = "Workspace Name :";

				dir.Visible = true;
				dir.ReadOnly = true;
				dirLbl.Visible = true;
				dirLbl.Text = "Workspace Path :";

				newPrjName.Visible = false;
				newPrjNameLbl.Visible = false;

				createDirChkBox.Visible = false;
				this.dir.Text = Utility.Instance.GetLastWSPath();
			}
			
			if (newWS)
			{
				if (newPrj)
				{ 
					this.Text = "Create New Workspace & Project";
					this.instructionsLbl.Text = "Create New Workspace & Project. " +
						"\nSpecify the Workspace Name, Project Name and Path where this Workspace needs to be created. " +
						"\nA Project will be created under the specified Workspace.";

					name.Visible = true;
					nameLbl.Visible =true;
					nameLbl.Text = "Workspace Name :";

					dir.Visible = true;
					dir.ReadOnly = true;
					dirLbl.Visible = true;
					dirLbl.Text = "Workspace Path :";

					newPrjName.Visible = true;
					newPrjNameLbl.Visible = true;
					newPrjNameLbl.Text = "Project Name :";

					createDirChkBox.Visible = false;
					this.dir.Text = Utility.Instance.GetLastWSPath();
				}
			}

			if (!newWS)
			{
				if (newPrj)
				{
					this.Text = "Create New Project";
					this.instructionsLbl.Text = "Create New Project. " +
						"\nSpecify the Project Name. " +
						"\nProject will be created under the current Workspace.";

					name.Visible = true;
					// With no projects yet, the name defaults to CurSlnName and the path to
					// curWSDir plus that name plus a separator, e.g. "C:\ws\" and "Demo" give
					// "C:\ws\Demo\".
					if(WorkspaceMgr.Instance.prjTrees.Count<=0) 
						name.Text=WorkspaceMgr.Instance.CurSlnName;

					nameLbl.Visible =true;
					nameLbl.Text = "Project Name :";

					dir.Visible = true;
					// When projects already exist the bare curWSDir shown here lasts only until
					// the first edit, because OnNameTextChanged then appends the name.
					if(WorkspaceMgr.Instance.prjTrees.Count<=0)
						dir.Text = curWSDir + this.name.Text + Path.DirectorySeparatorChar;
					else
						dir.Text = curWSDir;
					dir.ReadOnly = true;
					dirLbl.Visible = true;
					dirLbl.Text = "Project Path :";

					newPrjName.Visible = false;
					newPrjNameLbl.Visible = false;

					createDirChkBox.Visible = false;

					// Browse is hidden because in this mode the path follows the name box.
					browseBtn.Visible = false;					
				}
			}

			name.Select();
		}

		/// <summary>
		/// Builds the same three layouts as the first constructor, then savePrjAs and saveWSAs
		/// replace only the title and instructions; if both are true the Save Workspace As texts
		/// win, being applied last, while the fields shown still follow newWS and newPrj.
		/// </summary>
		public FormToCreateNew(bool newWS, bool newPrj, string wsDir, bool savePrjAs, bool saveWSAs)
		{
			InitializeComponent();
			saveAs = true;

			this.newWS = newWS;
			this.newPrj = newPrj;
			curWSDir = wsDir;
			this.createDirChkBox.Checked = true;

			if (newWS && !newPrj)
			{
				this.Text = "Create New Workspace";
				this.instructionsLbl.Text = "Create New Workspace. " +
					"\nSpecify the Workspace Name and Path where this Workspace needs to be created.";

				name.Visible = true;
				nameLbl.Visible =true;
				nameLbl.Text = "Workspace Name :";

				dir.Visible = true;
				dir.ReadOnly = true;
				dirLbl.Visible = true;
				dirLbl.Text = "Workspace Path :";

				newPrjName.Visible = false;
				newPrjNameLbl.Visible = false;

				createDirChkBox.Visible = false;
				this.dir.Text = Utility.Instance.GetLastWSPath();
			}
			
			if (newWS)
			{
				if (newPrj)
				{
					this.Text = "Create New Workspace & Project";
					this.instructionsLbl.Text = "Create New Workspace & Project. " +
						"\nSpecify the Workspace Name, Project Name and Path where this Workspace needs to be created. " +
						"\nA Project will be created under the specified Workspace.";

					name.Visible = true;
					nameLbl.Visible =true;
					nameLbl.Text = "Workspace Name :";

					dir.Visible = true;
					dir.ReadOnly = true;
					dirLbl.Visible = true;
					dirLbl.Text = "Workspace Path :";

					newPrjName.Visible = true;
					newPrjNameLbl.Visible = true;
					newPrjNameLbl.Text = "Project Name :";

					createDirChkBox.Visible = false;
					this.dir.Text = Utility.Instance.GetLastWSPath();
				}
			}

			if (!newWS)
			{
				if (newPrj)
				{
					this.Text = "Create New Project";
					this.instructionsLbl.Text = "Create New Project. " +
						"\nSpecify the Project Name. " +
						"\nProject will be created under the current Workspace.";

					name.Visible = true;
					if(WorkspaceMgr.Instance.prjTrees.Count<=0) 
						name.Text = WorkspaceMgr.Instance.CurSlnName;

					nameLbl.Visible =true;
					nameLbl.Text = "Project Name :";

					dir.Visible = true;
					if(WorkspaceMgr.Instance.prjTrees.Count<=0)
						dir.Text = curWSDir + this.name.Text + Path.DirectorySeparatorChar;
					else
						dir.Text = curWSDir;
					dir.ReadOnly = true;
					dirLbl.Visible = true;
					dirLbl.Text = "Project Path :";

					newPrjName.Visible = false;
					newPrjNameLbl.Visible = false;										

					createDirChkBox.Visible = false;

					browseBtn.Visible = false;
				}
			}
			
			if (savePrjAs)
			{
				this.Text = "Save Project As";
				this.instructionsLbl.Text = "Save Project As. Specify the project name to which the current Active Project is to be saved as, under the current Workspace location.";
			}

			if (saveWSAs)
			{
				this.Text = "Save Workspace As";
				this.instructionsLbl.Text = "Save Workspace As. Specify a Workspace Name and a Location where the current Workspace needs to be Saved As.";
			}

			name.Select();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager objResources = new ResourceManager(typeof(FormToCreateNew));
			this.instructionsLbl = new System.Windows.Forms.Label();
			this.nameLbl = new System.Windows.Forms.Label();
			this.dirLbl = new System.Windows.Forms.Label();
			this.newPrjNameLbl = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.TextBox();
			this.dir = new System.Windows.Forms.TextBox();
			this.newPrjName = new System.Windows.Forms.TextBox();
			this.browseBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.createDirChkBox = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// instructionsLbl
			// 
			this.instructionsLbl.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.instructionsLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.instructionsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.instructionsLbl.Location = new System.Drawing.Point(16, 152);
			this.instructionsLbl.Name = "instructionsLbl";
			this.instructionsLbl.Size = new System.Drawing.Size(544, 56);
			this.instructionsLbl.TabIndex = 0;
			this.instructionsLbl.Text = "Create New Project";
			// 
			// nameLbl
			// 
			this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nameLbl.Location = new System.Drawing.Point(16, 16);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size(112, 24);
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Text = "Workspace Name";
			// 
			// dirLbl
			// 
			this.dirLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dirLbl.Location = new System.Drawing.Point(16, 48);
			this.dirLbl.Name = "dirLbl";
			this.dirLbl.Size = new System.Drawing.Size(112, 24);
			this.dirLbl.TabIndex = 2;
			this.dirLbl.Text = "Workspace Path";
			// 
			// newPrjNameLbl
			// 
			this.newPrjNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newPrjNameLbl.Location = new System.Drawing.Point(16, 80);
			this.newPrjNameLbl.Name = "newPrjNameLbl";
			this.newPrjNameLbl.Size = new System.Drawing.Size(112, 24);
			this.newPrjNameLbl.TabIndex = 3;
			this.newPrjNameLbl.Text = "Project Name";
			// 
			// name
			// 
			this.name.Location = new System.Drawing.Point(128, 16);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(232, 20);
			this.name.TabIndex = 5;
			this.name.Text = "";
			this.name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			this.name.TextChanged += new System.EventHandler(this.OnNameTextChanged);
			this.name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.name_KeyUp);
			// 
			// dir
			// 
			this.dir.Location = new System.Drawing.Point(128, 48);
			this.dir.Name = "dir";
			this.dir.ReadOnly = true;
			this.dir.Size = new System.Drawing.Size(360, 20);
			this.dir.TabIndex = 6;
			this.dir.Text = "";
			this.dir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			// 
			// newPrjName
			// 
			this.newPrjName.Location = new System.Drawing.Point(128, 80);
			this.newPrjName.Name = "newPrjName";
			this.newPrjName.Size = new System.Drawing.Size(232, 20);
			this.newPrjName.TabIndex = 7;
			this.newPrjName.Text = "";
			this.newPrjName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			// 
			// browseBtn
			// 
			this.browseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.browseBtn.Location = new System.Drawing.Point(496, 48);
			this.browseBtn.Name = "browseBtn";
			this.browseBtn.Size = new System.Drawing.Size(64, 24);
			this.browseBtn.TabIndex = 8;
			this.browseBtn.Text = "Browse...";
			this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.okBtn.Location = new System.Drawing.Point(168, 224);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(88, 32);
			this.okBtn.TabIndex = 11;
			this.okBtn.Text = "OK";
			this.okBtn.Click += new System.EventHandler(this.OnOK);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelBtn.Location = new System.Drawing.Point(304, 224);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(88, 32);
			this.cancelBtn.TabIndex = 12;
			this.cancelBtn.Text = "Cancel";
			// 
			// groupBox1
			// 
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 136);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 80);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Instructions";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.createDirChkBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(560, 136);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			// 
			// createDirChkBox
			// 
			this.createDirChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createDirChkBox.Location = new System.Drawing.Point(336, 104);
			this.createDirChkBox.Name = "createDirChkBox";
			this.createDirChkBox.Size = new System.Drawing.Size(216, 24);
			this.createDirChkBox.TabIndex = 0;
			this.createDirChkBox.Text = "Create Directory for New Workspace";
			// 
			// FormToCreateNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(574, 259);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.browseBtn);
			this.Controls.Add(this.newPrjName);
			this.Controls.Add(this.dir);
			this.Controls.Add(this.name);
			this.Controls.Add(this.newPrjNameLbl);
			this.Controls.Add(this.dirLbl);
			this.Controls.Add(this.nameLbl);
			this.Controls.Add(this.instructionsLbl);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(objResources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormToCreateNew";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create New ";
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// An empty path is first filled from the last workspace path so the browser opens there;
		/// the read-only path box changes only if the user confirms, and focus then moves to OK so
		/// Enter confirms.
		/// </summary>
		private void browseBtn_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDial = new FolderBrowserDialog();
			if(this.dir.Text.Trim()=="")
				this.dir.Text=Utility.Instance.GetLastWSPath();
			if(this.dir.Text!=null||this.dir.Text!=String.Empty)
				folderDial.SelectedPath = this.dir.Text;
			if(folderDial.ShowDialog() == DialogResult.OK)
			{
				this.dir.Text = folderDial.SelectedPath;
			}
			this.okBtn.Select();
		}

		private void OnOK(object sender, EventArgs e)
		{
			// okBtn carries no DialogResult of its own (a modal form closes as soon as one is set),
			// so the dialog stays open after any failed check below; OK is set only at the end.
			this.DialogResult = DialogResult.None;
			this.okBtn.Select();
			// Each branch checks the path, then the name, then builds the directory and validates
			// the full name; any failure returns early with DialogResult still None.
			if (this.newWS && !this.newPrj)
			{
				string wsDir = this.dir.Text.Trim();
				if (wsDir == String.Empty)
				{
					MessageBox.Show("Workspace Directory cannot be empty.", 
						"New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				curWSName = this.name.Text.Trim();
				if (curWSName == String.Empty)
				{
					MessageBox.Show("Workspace Name cannot be empty.", 
						"New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				DirectoryInfo objDirInfo = new DirectoryInfo(wsDir);
				curWSDir = wsDir;
				// The separator is added only when the folder is not a drive root, since a root
				// such as "C:\" already ends in one; "D:\work" becomes "D:\work\".
				if (objDirInfo.FullName != objDirInfo.Root.FullName)
				{
					curWSDir += Path.DirectorySeparatorChar;
				}
				// The check box is hidden but checked by both constructors, so here the workspace
				// always gets its own subfolder: with name "ws1", "D:\work\" becomes
				// "D:\work\ws1\".
				if (this.createDirChkBox.Checked)
				{
					curWSDir += curWSName + Path.DirectorySeparatorChar;
				}

				// The validated path has no extension, e.g. "D:\work\ws1\ws1", with WSFileExt
				// passed separately; on failure the name is selected so the user can retype it.
				String strCompletePath = curWSDir + curWSName;								
				if(!FileNameValidation.ValidateFileName(curWSName,ref strCompletePath ,FileNameValidation.WSFileExt,"Workspace",maxSize,true))				
				{					
					this.name.Focus();
					this.name.SelectAll();				
					return;				
				}

				MessageBox.Show("Workspace - \"" + curWSName + "\" will be created in \"" + curWSDir + "\".",
					"New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Same workspace checks as above, plus a project stored in a subfolder named after
			// itself: curWSDir "D:\work\ws1\" and project "p1" give curPrjDir "D:\work\ws1\p1\"
			// and check "D:\work\ws1\p1\p1".
			if (this.newWS && this.newPrj)
			{
				string wsDir = this.dir.Text.Trim();
				if (wsDir == String.Empty)
				{
					MessageBox.Show("Workspace Directory cannot be empty.", 
						"New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				curWSName = this.name.Text.Trim();
				if (curWSName == String.Empty)
				{
					MessageBox.Show("Workspace Name cannot be empty.", 
						"New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				DirectoryInfo objDirInfo = new DirectoryInfo(wsDir);
				curWSDir = wsDir;
				if (objDirInfo.FullName != objDirInfo.Root.FullName)
				{
					curWSDir += Path.DirectorySeparatorChar;
				}
				if (this.createDirChkBox.Checked)
				{
					curWSDir += curWSName + Path.DirectorySeparatorChar;
				}

				String strCompletePath = curWSDir + curWSName;								
				if(!FileNameValidation.ValidateFileName(curWSName,ref strCompletePath ,FileNameValidation.WSFileExt,"Workspace",maxSize,true))				
				{					
					this.name.Focus();
					this.name.SelectAll();				
					return;				
				}

				curPrjName = this.newPrjName.Text.Trim();
				if (curPrjName == String.Empty)
				{
					MessageBox.Show("Project Name cannot be empty.", 
						"New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				curPrjDir = curWSDir + curPrjName + Path.DirectorySeparatorChar;

				String strCompletePrjPath = curPrjDir + curPrjName;								
				if(!FileNameValidation.ValidateFileName(curPrjName,ref strCompletePrjPath ,FileNameValidation.PJFileExt,"Project",maxSize,true))				
				{					
					this.newPrjName.Focus();
					this.newPrjName.SelectAll();				
					return;				
				}

				MessageBox.Show("Workspace - \"" + curWSName + "\" will be created in \"" + curWSDir  + "\" and Project - \"" + curPrjName + 
					"\" will be created in \"" + curPrjDir + "\".",
					"New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			if (!this.newWS && this.newPrj)
			{
				string prjDir = this.dir.Text.Trim();
				if (prjDir == String.Empty)
				{
					MessageBox.Show("Project Directory cannot be empty.", 
						"New Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				curPrjName = this.name.Text.Trim();
				if (curPrjName == String.Empty)
				{
					MessageBox.Show("Project Name cannot be empty.", 
						"New Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// Taken untrimmed from the path box, which OnNameTextChanged keeps as curWSDir
				// plus the trimmed name plus a separator.
				curPrjDir = this.dir.Text;

				String strCompletePath = curPrjDir + curPrjName;								
				if(!FileNameValidation.ValidateFileName(curPrjName,ref strCompletePath ,FileNameValidation.PJFileExt,"Project",maxSize,true))				
				{					
					this.name.Focus();
					this.name.SelectAll();				
					return;				
				}

				MessageBox.Show("Project - \"" + curPrjName + "\" will be created in \"" + curPrjDir + "\".",
					"New Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Records the parent folder typed or browsed, e.g. "D:\work", not curWSDir with its
			// name subfolder, and only after every check above has passed.
			if(this.newWS)
			{
				Utility.Instance.RegistryW(Utility.Instance.AppRegPath,Utility.Instance.LastWSPathRegKey,this.dir.Text.Trim());
			}

			// Setting a result on a modal form closes it, so the dialog ends here only on success.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// In project-only mode every change to the name, including the one made in the
		/// constructor, rebuilds the path as curWSDir plus name plus separator, e.g. "C:\ws\" and
		/// "p1" give "C:\ws\p1\".
		/// </summary>
		private void OnNameTextChanged(object sender, System.EventArgs e)
		{
			if (!this.newWS && this.newPrj)
			{
				this.dir.Text = curWSDir + this.name.Text.Trim() + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Every key release except Tab copies the first name box into the project name box, so in
		/// the combined mode the project name follows the workspace name until the user edits the
		/// project box, and any later key in the name box overwrites that edit.
		/// </summary>
		private void name_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode!=Keys.Tab)
			{
				this.newPrjName.Text="";
				this.newPrjName.Text=this.name.Text;
			}
		}

		/// <summary>
		/// Attached to all three text boxes; Enter clicks OK and so runs the same checks as the
		/// button.
		/// </summary>
		private void Enter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
				this.okBtn.PerformClick();
		}
	}
}
