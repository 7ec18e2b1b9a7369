using System;
using iDAvE;

namespace CANControlPanel
{
	public class CANControlPanelAddIn : IAddIn
	{
        MotorControlPanel ctrlPanel;
        string configFilePath = null;
        string compiler = "Compileroption";
        string srcDir = "Source";
        /// <summary>
        /// True means the MdiParent Resize handler still has to be attached. Close resets this from
        /// closeOrHide.
        /// </summary>
        bool doneOnce = true;
        string description = "Motor Control Panel for DAvE3";

        public CANControlPanelAddIn()
        {
            ctrlPanel = new MotorControlPanel();
        }

        #region IAddIn Members
        public bool Close(bool closeOrHide)
        {
            doneOnce = closeOrHide;                        
            ctrlPanel.CloseCP(closeOrHide);
            return true;
        }

		public bool Show(iDAvE.Project prj)//if active project is null control panel has to be displayed with no hex file
		{
            // Subscribes at most once until Close sets doneOnce again. Without the flag, every
            // Show would add another Resize handler.
            if (ctrlPanel.MdiParent != null && doneOnce == true)
            {
                ctrlPanel.MdiParent.Resize += new EventHandler(ctrlPanel.MdiParent_Resize);
                doneOnce = false;
            }

            // The hex path is refreshed only while the panel is hidden and a project exists. With
            // prj null, the panel is shown with no hex path.
            if (!ctrlPanel.Visible && prj != null)
            {
                object compilerOptions = GetConfVar(prj, compiler);
                // Assumes ProjectDir ends with a separator. For example, "X:\proj\" gives
                // "X:\proj\Source\".
                ctrlPanel.UpdateHexFilePath(prj.ProjectDir + srcDir + System.IO.Path.DirectorySeparatorChar, prj.ProjectName,
                    (string)compilerOptions);
            }
            ctrlPanel.Show();
            // Mono shows a hidden MDI child again behind the others, and BringToFront alone
            // leaves it there.
            ctrlPanel.SendToBack();
            ctrlPanel.BringToFront();
			return true;
		}

        /// <summary>
        /// Depth-first search: the project's own variable wins, then the first child project that
        /// yields a non-null value. Returns null if none has it.
        /// </summary>
        private object GetConfVar(iDAvE.Project prj, string varName)
        {
            object localObj = null;
            if (prj.prj != null)
            {
                localObj = prj.prj.GetVar(varName);
            }

            if(localObj == null && prj.projects != null)
            {
                foreach (iDAvE.Project newPrj in prj.projects)
                {
                    localObj = GetConfVar(newPrj, varName);
                    if (localObj != null)
                        break;
                }
            }
            
            return localObj; ;
        }
        #endregion
		/// <summary>
		/// Shows the Settings Dialog for the Control Panel Add In. 
        /// We don't have any settings dialog to show; hence we have populated with 
        /// a dummy Control Panel form.
		/// </summary>
		/// <returns>true if the displaying the Settings Dialog is successful; false otherwise.</returns>
		public bool ShowSettingsDialog()
		{
			ctrlPanel.Show();
            return true;
		}

		/// <summary>
		/// Hides the Control Panel Add In. 
		/// </summary>
		/// <returns>true if the hiding is successful; false otherwise.</returns>
		public bool Hide()
		{
            ctrlPanel.Hide();
            return true;
		}

        /// <summary>
        /// Gets the name of the Add In.
        /// </summary>
        /// <value>The Name of the Add In.</value>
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

		/// <summary>
		/// Gets the menu of the Control Panel.(menu which is related with the Add In).
		/// </summary>
		/// <value>The menu of the Control Panel.</value>
        public System.Windows.Forms.Menu AddInMenu
        {
            get
            {
                return ctrlPanel.mainMenu;
            }
        }

        public object Open(object parent, string basePath, string[] args)
        {
            // args must hold at least one element, the config file path. It is made absolute
            // against basePath before use.
            configFilePath = args[0];
            global::MotorControlPanel.IControlBase.Utility.FormAbsolutePath(basePath, ref configFilePath, true);
            ctrlPanel.ConfigFilePath = configFilePath;
            if (parent != null)
            {
                ctrlPanel.MdiParent = (System.Windows.Forms.Form)parent;
                // parent must be a Form that also implements IAccessGUI, otherwise a cast throws
                // InvalidCastException.
                ctrlPanel.SetBusycursor(((iDAvE.IAccessGUI)parent).ProgressIndicator);
            }
            ctrlPanel.LoadConfiguration();
            return ctrlPanel;
        }
	}
}
