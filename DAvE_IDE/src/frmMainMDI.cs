/*
 * Opens a workspace through the IDEWorkSpace singleton, shows its projects with their source and
 * header file names in a tree, and builds projects on a background thread. Menu items and the
 * public Build and BuildAll all go through StartBuild, which sets makeProcessing, clears the log
 * and starts a thread that calls BuildProject for each project. BuildProject reads the compiler's
 * Build element, gathers option text through Options, and calls RunCompiler once per source file
 * and once to link. The window thread and the build thread share compilerLog and makeProcessing,
 * and the flag is cleared back on the window thread. Project Options opens a non-modal dialog
 * whose Closed handler saves the active project.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using IDECommon;

namespace DAvE_IDE
{
	/// <summary>
	/// The IDE window on a generated workspace: its projects and files, the compiler log, Project
	/// Options and Build / Build All. The main program creates it by reflection with
	/// (workspace file, size, location) and calls CloseSettingsWin, MakeProcessing, Build and
	/// BuildAll.
	/// </summary>
	public class frmMainMDI : System.Windows.Forms.Form
	{
		public static frmMainMDI instance;
		public CompilerLog compilerLog;

		private System.Windows.Forms.TreeView tvWorkspace;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuProject;
		private System.Windows.Forms.MenuItem menuProjectOptions;
		private System.Windows.Forms.MenuItem menuBuild;
		private System.Windows.Forms.MenuItem menuBuildAll;
		private frmConfigDlg settingsWin;
		private bool makeProcessing=false;

		/// <summary>
		/// Failures to open the workspace are logged as errors instead of leaving the constructor,
		/// whether Open returns them as messages or throws. The window is therefore still built and
		/// the tree filled. A path ending in demo.ws gives the title "MiniIDE - demo.ws".
		/// </summary>
		public frmMainMDI(String wsPath, Size size, Point location)
		{
			instance=this;
			InitializeComponent();
			this.StartPosition=FormStartPosition.Manual;
			this.Size=size;
			this.Location=location;
			this.Text="MiniIDE - " + Path.GetFileName(wsPath);
			try
			{
				foreach(String error in IDEWorkSpace.SingleInstance.Open(wsPath))
					compilerLog.LogMessage(error, true);
			}
			catch(Exception e)
			{
				compilerLog.LogMessage("Unable to open workspace " + wsPath + ": " + e.Message, true);
			}
			FillWorkspaceTree();
		}

		[STAThread]
		static void Main(String[] args)
		{
			Application.Run(new frmMainMDI(args.Length>0 ? args[0] : String.Empty, new Size(800, 600), new Point(0, 0)));
		}

		/// <summary>
		/// Docked controls are laid out from the last one in Controls to the first. So compilerLog
		/// takes the bottom 200 pixels, the splitter sits just above it and the tree fills the
		/// rest; reordering the Add calls changes this layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.tvWorkspace = new System.Windows.Forms.TreeView();
			this.splitter = new System.Windows.Forms.Splitter();
			this.compilerLog = new CompilerLog();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuProject = new System.Windows.Forms.MenuItem();
			this.menuProjectOptions = new System.Windows.Forms.MenuItem();
			this.menuBuild = new System.Windows.Forms.MenuItem();
			this.menuBuildAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// tvWorkspace
			// 
			this.tvWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvWorkspace.Name = "tvWorkspace";
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// compilerLog
			// 
			this.compilerLog.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.compilerLog.Height = 200;
			this.compilerLog.Name = "compilerLog";
			// 
			// menus
			// 
			this.menuProject.Text = "&Project";
			this.menuProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.menuProjectOptions, this.menuBuild, this.menuBuildAll});
			this.menuProjectOptions.Text = "Project &Options...";
			this.menuProjectOptions.Click += new System.EventHandler(this.menuProjectOptions_Click);
			this.menuBuild.Text = "&Build";
			this.menuBuild.Click += new System.EventHandler(this.menuBuild_Click);
			this.menuBuildAll.Text = "Build &All";
			this.menuBuildAll.Click += new System.EventHandler(this.menuBuildAll_Click);
			this.mainMenu.MenuItems.Add(this.menuProject);
			// 
			// frmMainMDI
			// 
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.tvWorkspace);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.compilerLog);
			this.Menu = this.mainMenu;
			this.Name = "frmMainMDI";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clears and rebuilds the tree, so it can run again after the workspace changes. Path
		/// C:\w\Motor.ws with projects A (active) and B gives the root "Workspace 'Motor': 2
		/// project(s)" and the children "A (active)" and "B". Each child lists its source names
		/// before its header names.
		/// </summary>
		private void FillWorkspaceTree()
		{
			IDEWorkSpace ws=IDEWorkSpace.SingleInstance;
			tvWorkspace.Nodes.Clear();
			TreeNode wsNode=tvWorkspace.Nodes.Add("Workspace '" + Path.GetFileNameWithoutExtension(ws.WSPath) + "': " + ws.Projects.Count + " project(s)");
			foreach(IDEProject prj in ws.Projects)
			{
				TreeNode prjNode=wsNode.Nodes.Add(prj.ProjectName + (prj==ws.ActiveProject ? " (active)" : ""));
				foreach(String file in prj.SourceFiles)
					prjNode.Nodes.Add(Path.GetFileName(file));
				foreach(String file in prj.HeaderFiles)
					prjNode.Nodes.Add(Path.GetFileName(file));
			}
			tvWorkspace.ExpandAll();
		}

		/// <summary>
		/// True from the start of Build or BuildAll until its last message is in the log.
		/// </summary>
		public bool MakeProcessing
		{
			get { return makeProcessing; }
		}

		/// <summary>
		/// Does nothing when there is no dialog or when it is already closed and disposed. Closing
		/// raises Closed, so settingsWin_Closed may save the project during this call.
		/// </summary>
		public void CloseSettingsWin()
		{
			if(settingsWin!=null && !settingsWin.IsDisposed)
				settingsWin.Close();
		}

		private void menuProjectOptions_Click(object sender, System.EventArgs e)
		{
			IDEProject prj=IDEWorkSpace.SingleInstance.ActiveProject;
			if(prj==null)
			{
				compilerLog.LogMessage("No project in the workspace.", true);
				return;
			}
			CloseSettingsWin();
			settingsWin=new frmConfigDlg(prj.Compiler, prj.Target);
			settingsWin.Closed += new System.EventHandler(this.settingsWin_Closed);
			settingsWin.Show(this);
		}

		/// <summary>
		/// Saves only if the dialog was not cancelled, a project is active and its settingChanged
		/// flag is set. It saves whichever project is active at close time, and logs a failed save
		/// instead of throwing.
		/// </summary>
		private void settingsWin_Closed(object sender, System.EventArgs e)
		{
			IDEProject prj=IDEWorkSpace.SingleInstance.ActiveProject;
			if(((frmConfigDlg)sender).isCancelled || prj==null || !prj.settingChanged)
				return;
			try
			{
				prj.Save();
			}
			catch(Exception ex)
			{
				compilerLog.LogMessage("Unable to save " + prj.PrjFilePath + ": " + ex.Message, true);
			}
		}

		private void menuBuild_Click(object sender, System.EventArgs e)
		{
			Build();
		}

		private void menuBuildAll_Click(object sender, System.EventArgs e)
		{
			BuildAll();
		}

		/// <summary>
		/// Builds the active project in the background.
		/// </summary>
		public void Build()
		{
			ArrayList prjs=new ArrayList();
			if(IDEWorkSpace.SingleInstance.ActiveProject!=null)
				prjs.Add(IDEWorkSpace.SingleInstance.ActiveProject);
			StartBuild(prjs);
		}

		/// <summary>
		/// Builds every project of the workspace in the background.
		/// </summary>
		public void BuildAll()
		{
			StartBuild(new ArrayList(IDEWorkSpace.SingleInstance.Projects));
		}

		private void StartBuild(ArrayList prjs)
		{
			if(makeProcessing)
			{
				compilerLog.LogMessage("A build is already running.", true);
				return;
			}
			if(prjs.Count==0)
			{
				compilerLog.LogMessage("No project in the workspace.", true);
				return;
			}
			makeProcessing=true;
			compilerLog.Clear();
			// The build thread's messages reach the log through its window handle, made here on
			// the window's thread even before the window is shown.
			IntPtr logHandle=compilerLog.Handle;
			Thread thread=new Thread(delegate()
			{
				// failed counts projects, not steps: with three projects of which one fails, the
				// summary reads "2 succeeded, 1 failed" and is logged as an error.
				int failed=0;
				foreach(IDEProject prj in prjs)
				{
					if(!BuildProject(prj))
						failed++;
				}
				compilerLog.LogMessage("========== Build: " + (prjs.Count-failed) + " succeeded, " + failed + " failed ==========", failed>0);
				// While the window has a handle, the flag is cleared through BeginInvoke on the
				// window thread. BeginInvoke needs that handle, so once the window is gone the
				// flag is cleared directly.
				if(this.IsHandleCreated && !this.IsDisposed)
					this.BeginInvoke(new MethodInvoker(delegate { makeProcessing=false; }));
				else
					makeProcessing=false;
			});
			thread.IsBackground=true;
			thread.Start();
		}

		/// <summary>
		/// Compiles the project's source files, then links them, with the compiler its settings
		/// name. The compiler definition's Build element gives the program and its command lines:
		/// %Options% (Switch + value of every compiler and target setting that has a value),
		/// %Source%, %Objects%, %Output%.
		/// </summary>
		private bool BuildProject(IDEProject prj)
		{
			compilerLog.LogMessage("------ Build started: Project: " + prj.ProjectName + ", Compiler: " + prj.Compiler + " ------", false);
			XmlNode build=null;
			String options=String.Empty;
			try
			{
				XmlDocument compilerDef=prj.LoadDefinition(Settings.CompilerSetting);
				if(compilerDef!=null)
					build=compilerDef.SelectSingleNode("/Compilerdef/Build");
				if(build==null)
				{
					compilerLog.LogMessage("Compiler '" + prj.Compiler + "' is not supported: no Build entry in " + Path.Combine(Path.Combine(Common.AppPath(), "Compiler"), prj.Compiler + ".xml"), true);
					return false;
				}
				options=Options(prj, compilerDef, "/Compilerdef/Variables");
				XmlDocument targetDef=prj.LoadDefinition(Settings.TargetSetting);
				if(targetDef!=null)
					options+=Options(prj, targetDef, "/Target/Variables");
				else
					compilerLog.LogMessage("No definition for target '" + prj.Target + "': target settings not used.", false);
			}
			catch(Exception e)
			{
				compilerLog.LogMessage(e.Message, true);
				return false;
			}

			String dir=Path.GetDirectoryName(prj.PrjFilePath);
			String objects=String.Empty;
			int errors=0;
			foreach(String source in prj.SourceFiles)
			{
				// Example: Compile "-c %Options% %Source%", options " -O2" and source C:\p\main.c
				// give -c  -O2 "C:\p\main.c". The doubled inner space stays, because RunCompiler
				// trims only the ends.
				String args=build.Attributes["Compile"].Value.Replace("%Options%", options).Replace("%Source%", "\"" + source + "\"");
				if(!RunCompiler(build.Attributes["Program"].Value, args, dir))
					errors++;
				// Compiling goes on after a failure so every error is logged, and each source
				// still adds its object name. For example, main.c with ObjectExt .obj adds a space
				// and "main.obj". The list is used only when no compile failed.
				objects+=" \"" + Path.GetFileNameWithoutExtension(source) + build.Attributes["ObjectExt"].Value + "\"";
			}
			String output=prj.ProjectName + build.Attributes["OutputExt"].Value;
			if(errors==0)
			{
				String args=build.Attributes["Link"].Value.Replace("%Options%", options).Replace("%Objects%", objects).Replace("%Output%", "\"" + output + "\"");
				if(!RunCompiler(build.Attributes["Program"].Value, args, dir))
					errors++;
			}
			if(errors==0)
				compilerLog.LogMessage(prj.ProjectName + ": build succeeded, " + Path.Combine(dir, output), false);
			else
				compilerLog.LogMessage(prj.ProjectName + ": build failed, " + errors + " step(s) with errors", true);
			return errors==0;
		}

		/// <summary>
		/// Builds an option string from the settings listed under variablesPath, each as a space,
		/// then the node's Switch if it has one, then the project's value. Switch -I with stored
		/// value C:\\inc (a doubled backslash) gives " -IC:\inc". A name missing from VarMap, or a
		/// value that is blank after trimming, adds nothing.
		/// </summary>
		private String Options(IDEProject prj, XmlDocument def, String variablesPath)
		{
			String options=String.Empty;
			foreach(XmlNode node in IDEProject.SettingNodes(def, variablesPath))
			{
				IDEVar var=(IDEVar)prj.VarMap[node.Attributes["Name"].Value];
				String value=(var==null) ? String.Empty : var.varValue.Replace("\\\\", "\\").Trim();
				if(value!=String.Empty)
					options+=" " + (Common.AttributeExists(node, "Switch") ? node.Attributes["Switch"].Value : String.Empty) + value;
			}
			return options;
		}

		/// <summary>
		/// Runs the compiler in the project's folder and logs its command line and output; lines
		/// telling of an error are marked. False when it fails or can't be started.
		/// </summary>
		private bool RunCompiler(String program, String args, String dir)
		{
			compilerLog.LogMessage(program + " " + args.Trim(), false);
			try
			{
				ProcessStartInfo info=new ProcessStartInfo(program, args.Trim());
				info.WorkingDirectory=dir;
				info.UseShellExecute=false;
				info.CreateNoWindow=true;
				info.RedirectStandardOutput=true;
				info.RedirectStandardError=true;
				using(Process process=new Process())
				{
					process.StartInfo=info;
					// Runs for both stdout and stderr lines, possibly on other threads, so both
					// reach the log in arrival order. Blank lines are dropped, and a line
					// containing "error" in any case is marked, so "0 Errors" is marked too.
					DataReceivedEventHandler handler=delegate(object sender, DataReceivedEventArgs e)
					{
						if(e.Data!=null && e.Data.Trim()!=String.Empty)
							compilerLog.LogMessage(e.Data, e.Data.ToLower().IndexOf("error")!=-1);
					};
					process.OutputDataReceived+=handler;
					process.ErrorDataReceived+=handler;
					process.Start();
					// Both streams are read asynchronously before WaitForExit, so neither pipe can
					// fill up and stall the compiler while this thread waits.
					process.BeginOutputReadLine();
					process.BeginErrorReadLine();
					process.WaitForExit();
					if(process.ExitCode!=0)
						compilerLog.LogMessage(program + " exited with code " + process.ExitCode, true);
					return process.ExitCode==0;
				}
			}
			catch(System.ComponentModel.Win32Exception e)
			{
				compilerLog.LogMessage("Compiler program '" + program + "' is not installed on this machine: " + e.Message, true);
				return false;
			}
		}
	}
}
