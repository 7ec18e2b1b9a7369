/*
 * Hosts the motor control panel form as a DAvE add-in. Open must run first: it takes the
 * configuration file path from args[0], loads it into the panel and makes the panel an MDI child
 * of the host form. Show then attaches a parent-resize handler once and, if the panel is hidden,
 * points it at the project's hex output before showing it. GetConfVar looks up a project variable
 * through the project tree.
 */
using System;
using iDAvE;
using ControlPanel;
using MotorControlPanel;
using System.Windows.Forms;
using MotorControlPanel.IControlBase;


namespace ControlPanel
{
	public class ControlPanelAddIn : IAddIn
	{
		private MotorControlPanel ctrlPanel;
		private string configFilePath = null;
        private string compiler = "Compileroption";
        private string srcDir = "Source";
        /// <summary>
        /// True while the MDI parent's Resize handler still needs attaching; Close copies
        /// closeOrHide into it, so a real close lets the next Show attach it again.
        /// </summary>
        bool doneOnce = true;
        private string description = "Motor Control Panel for DAvE3";

		public ControlPanelAddIn()
		{
			ctrlPanel = new MotorControlPanel();
		}

		public object Open(object parent, string basePath,string[] args)
		{
			// args[0] must hold the configuration path; it is passed through
			// Utility.FormAbsolutePath with basePath before the panel loads it.
			configFilePath = args[0];
			Utility.FormAbsolutePath(basePath,ref configFilePath,false);
			ctrlPanel.ConfigFilePath = configFilePath;
			ctrlPanel.LoadConfiguration();
			ctrlPanel.MdiParent = (Form)parent;
			return ctrlPanel;
		}

		public bool Close(bool closeOrHide)
		{
            doneOnce = closeOrHide;
            ctrlPanel.CloseCP(closeOrHide);
			return true;
		}

		public bool Show(Project prj)
		{
            if (ctrlPanel.MdiParent != null && doneOnce == true)
            {
                ctrlPanel.MdiParent.Resize += new EventHandler(ctrlPanel.MdiParent_Resize);
                doneOnce = false;
            }

            if (!ctrlPanel.Visible)
            {
                if(prj != null)
                {
                    // The hex location combines ProjectDir plus "Source\" with the project name
                    // and the "Compileroption" variable's value.
                    object hexPath = GetConfVar(prj, compiler);
                    ctrlPanel.UpdateHexFilePath(prj.ProjectDir + srcDir + "\\", prj.ProjectName, (string)hexPath);                    
                }
            }
			ctrlPanel.Show();
            ctrlPanel.BringToFront();
			return true;
		}

		/// <summary>
		/// Searches depth first: this project's own variable wins, then each child project in
		/// order, stopping at the first non-null value; returns null if none has it.
		/// </summary>
		object GetConfVar(Project prj,string varName)
		{
			object val = null;
			if(prj.prj != null)
			{
				val = prj.prj.GetVar(varName);
			}
			if(val == null && prj.projects != null)
			{
				foreach(Project p in prj.projects)
				{
					val = GetConfVar(p,varName);
					if(val != null)
						break;
				}
			}
			return val;
		}

		public bool ShowSettingsDialog()
		{
			ctrlPanel.Show();
            return true;
		}

		public bool Hide()
		{
			ctrlPanel.Hide();
			return true;
		}

		public string DisplayName
		{
			get
			{
				return ctrlPanel.Text;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
		}

		public Menu AddInMenu
		{
			get
			{
				return ctrlPanel.mainMenu;
			}
		}

	}
}
