/*
 * Builds the main window's docked panes, menu bar and toolbar through the docking control.
 * InitViewWnds creates the explorer and log forms, docks them together with the existing dialog
 * form, hooks up their window events and only then sets dockWndInitialized. InitMenu registers
 * every command name with its caption and uses AddMenu to place it in a popup. It also adds one
 * command per add-in, attaches both click dispatchers and loads the recent-workspace list.
 * InitToolBar registers the toolbar commands with their pictures and docks the bar at the top.
 */
using System;
using System.Windows.Forms;
using DAvE3FxCore;
using QuataRel;

namespace DAvE3GUI
{
	public partial class MainMDI
	{
		/// <summary>
		/// The docked panes: the project explorer on the left, the error log at the bottom and the
		/// dialog area beside the explorer. They are added in this order, so the log pane is
		/// GetForm(2).
		/// </summary>
		private void InitViewWnds()
		{
			// Both views are given this window as their owner.
			prjTreeViewer = new ProjectTreeViewer(this);
			logView = new LogView(this);

			prjTreeViewerWnd = dsDockWndCtrl.DockWindows.AddForm("ProjectExplorer", "Project Explorer", prjExplorerPic.Image, prjTreeViewer, true, null);
			prjTreeViewerWnd.Dock(DockWindowPositionConstants.dsxpDockWindowPositionLeft, null);
			logViewWnd = dsDockWndCtrl.DockWindows.AddForm("ErrorLog", "Error Log", errorLogPic.Image, logView, true, null);
			logViewWnd.Dock(DockWindowPositionConstants.dsxpDockWindowPositionBottom, null);

			dlgDispWnd = dsDockWndCtrl.DockWindows.AddForm("DialogDisplay", "Dialogs", null, dlgDisplay, true, null);
			// The dialog pane is docked to the right of the explorer window, so the explorer must
			// already be docked at this point.
			dlgDispWnd.Dock(DockWindowPositionConstants.dsxpDockWindowPositionRight, prjTreeViewerWnd);
			// The docked size is given in twips. At 96 DPI, 15 twips make a pixel, so 560 pixels
			// become 8400.
			dlgDispWnd.DockedSize.Width = (float)Microsoft.VisualBasic.Compatibility.VB6.Support.PixelsToTwipsX(560);

			// The explorer pane also takes Hide, but the log pane is hooked only for Hiding.
			prjTreeViewerWnd.Hiding += new _IDockWindowFormEvents_HidingEventHandler(PrjTreeViewerWndHiding);
			prjTreeViewerWnd.Hide += new _IDockWindowFormEvents_HideEventHandler(prjTreeViewerWnd_Hide);
			prjTreeViewerWnd.Resize += new _IDockWindowFormEvents_ResizeEventHandler(prjTreeViewerWnd_Resize);
			prjTreeViewerWnd.Collapse += new _IDockWindowFormEvents_CollapseEventHandler(prjTreeViewerWnd_Collapse);
			prjTreeViewerWnd.Expand += new _IDockWindowFormEvents_ExpandEventHandler(prjTreeViewerWnd_Expand);
			dlgDispWnd.Hiding += new _IDockWindowFormEvents_HidingEventHandler(DlgDispWndHiding);
			dlgDispWnd.Resize += new _IDockWindowFormEvents_ResizeEventHandler(dlgDispWnd_Resize);
			dlgDispWnd.Collapse += new _IDockWindowFormEvents_CollapseEventHandler(dlgDispWnd_Collapse);
			dlgDispWnd.Expand += new _IDockWindowFormEvents_ExpandEventHandler(dlgDispWnd_Expand);
			dlgDispWnd.DblClick += new _IDockWindowFormEvents_DblClickEventHandler(dlgDispWnd_DblClick);
			logViewWnd.Hiding += new _IDockWindowFormEvents_HidingEventHandler(LogViewWndHiding);

			// Set only after every pane has been created, docked and hooked up.
			dockWndInitialized = true;
		}

		/// <summary>
		/// The menu bar "Main Menu": a command for every name the dispatcher and the menu state
		/// methods use, the recent-workspace popup and one ADDINS.&lt;ID&gt; command per add-in.
		/// </summary>
		private void InitMenu()
		{
			CommandBarMenuBar mainMenu = dsDockWndCtrl.CommandBars.AddMenuBar("Main Menu", true, null);

			// Each row holds a command name and its caption; the name is both the command's key
			// and the entry placed in the popup.
			fileMenu = AddMenu(mainMenu, "FileMenu", "&File", new string[,] {
				{"NewWorkspace", "&New Workspace..."}, {"OpenWorkspace", "&Open Workspace..."},
				{"SaveWorkspace", "&Save Workspace"}, {"SaveWorkspaceAs", "Save Workspace &As..."},
				{"CloseWorkspace", "&Close Workspace"}, {"NewProject", "New &Project..."},
				{"OpenProject", "Open P&roject..."}, {"SaveProject", "Sa&ve Project"},
				{"SaveProjectAs", "Save Project As..."}, {"CloseProject", "Close Pro&ject"},
				{"DeleteProject", "&Delete Project"}});
			// The recent-workspace popup and Exit are appended after the AddMenu rows, so they
			// come last in File, with Exit at the very end.
			fileMruMenu = dsDockWndCtrl.Commands.AddPopupMenu("MRUList", "Recent &Workspaces", null, null, null);
			fileMenu.CommandBar.Controls.Add("MRUList", -1);
			dsDockWndCtrl.Commands.AddToolButton("Exit", "E&xit", exitPic.Image, null, null);
			fileMenu.CommandBar.Controls.Add("Exit", -1);

			AddMenu(mainMenu, "ViewMenu", "&View", new string[,] {
				{"ViewProjectExplorer", "&Project Explorer"}, {"ViewErrorLog", "&Error Log"},
				{"ToolBar", "&Toolbar"}, {"FullScreen", "&Full Screen"},
				{"ViewConfigBrowser", "&Config Browser"}, {"ViewCloseDialogs", "Close &Dialogs"},
				{"ViewClearErrorLog", "C&lear Error Log"}});
			// Initial check marks: explorer, log and toolbar are shown, and full screen is off.
			dsDockWndCtrl.Commands.GetToolButton("ViewProjectExplorer").State = CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
			dsDockWndCtrl.Commands.GetToolButton("ViewErrorLog").State = CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
			dsDockWndCtrl.Commands.GetToolButton("ToolBar").State = CommandToolButtonStateConstants.dsCommandToolButtonStateChecked;
			dsDockWndCtrl.Commands.GetToolButton("FullScreen").State = CommandToolButtonStateConstants.dsCommandToolButtonStateUnchecked;

			AddMenu(mainMenu, "ToolsMenu", "&Tools", new string[,] {
				{"ToolsGenerate", "&Generate"}, {"ToolsGenerateAll", "Generate &All"},
				{"ToolsIDE", "&IDE"}, {"ToolsBuildAll", "&Build All"},
				{"ToolsImportDAvE2DIP", "Import DAvE2 DIP"}, {"ToolsInstallKBS", "I&nstall KBS..."},
				{"ToolsPackKBS", "&Pack KBS..."}});
			AddMenu(mainMenu, "WizardMenu", "&Wizards", new string[,] {
				{"WizardProfile", "&Profile Wizard"}, {"WizardApplication", "&Application Wizard"}});

			addInsMenu = dsDockWndCtrl.Commands.AddPopupMenu("AddInsMenu", "&Add-ins", null, null, null);
			// When the add-in database or its list is null, the Add-ins menu is still added to the
			// bar, but empty.
			if (WorkspaceMgr.Instance.AddinsDataBase != null && WorkspaceMgr.Instance.AddinsDataBase.addinInfo != null)
			{
				foreach (AddinInfo addinInfo in WorkspaceMgr.Instance.AddinsDataBase.addinInfo)
				{
					// The command key is the prefix plus the add-in's ID; an ID of X gives
					// "ADDINS.X".
					dsDockWndCtrl.Commands.AddToolButton("ADDINS." + addinInfo.ID, addinInfo.Caption, null, null, null);
					addInsMenu.CommandBar.Controls.Add("ADDINS." + addinInfo.ID, -1);
				}
			}
			mainMenu.Controls.Add("AddInsMenu", -1);

			AddMenu(mainMenu, "HelpMenu", "&Help", new string[,] {
				{"FrameWorkHelp", "&User Manual"}, {"BlockCommutationHelp", "&Block Commutation"},
				{"FieldOrientedControlHelp", "&Field Oriented Control"}, {"About", "&About..."}});

			// Both handlers are attached to the same event, so each command click runs both, in
			// this order.
			dsDockWndCtrl.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(dsDockWndCtrl_CommandClick);
			dsDockWndCtrl.CommandClick += new AxQuataRel._IDockStudioEvents_CommandClickEventHandler(dsDockWndCtrl_CommandClick_ForToolBar);
			// Called after the MRUList popup exists, which the list it loads is shown in.
			GetMRUList();
		}

		/// <summary>
		/// items is an n-by-2 array: column 0 holds command names and column 1 holds captions, and
		/// GetLength(0) gives the row count. Each command is registered and then appended to the
		/// popup, and the popup is appended to the end of the menu bar.
		/// </summary>
		private CommandPopupMenu AddMenu(CommandBarMenuBar menuBar, string name, string caption, string[,] items)
		{
			CommandPopupMenu menu = dsDockWndCtrl.Commands.AddPopupMenu(name, caption, null, null, null);
			for (int i = 0; i < items.GetLength(0); i++)
			{
				dsDockWndCtrl.Commands.AddToolButton(items[i, 0], items[i, 1], null, null, null);
				menu.CommandBar.Controls.Add(items[i, 0], -1);
			}
			menuBar.Controls.Add(name, -1);
			return menu;
		}

		/// <summary>
		/// The toolbar "StandardToolBar" with the toolbar commands, pictured by the hidden
		/// picture boxes.
		/// </summary>
		private void InitToolBar()
		{
			CommandBarToolBar toolBar = dsDockWndCtrl.CommandBars.AddToolBar("StandardToolBar", true, null);
			// Each row holds a command name, a caption and the hidden picture box whose image
			// becomes the button's icon.
			object[,] buttons = {
				{"ToolBarNewProject", "New Project", newPrjPic}, {"ToolBarOpenProject", "Open Project", openPrjPic},
				{"ToolBarSaveProject", "Save Project", savePrjPic}, {"ToolBarOpenWorkSpace", "Open Workspace", openWSPic},
				{"ToolBarSaveWorkSpace", "Save Workspace", saveWSPic}, {"ToolBarSaveWorkSpaceAs", "Save Workspace As", saveWSAsPic},
				{"ToolBarCloseWorkSpace", "Close Workspace", closeWSPic}, {"ToolBarDisplayCfgBrowser", "Config Browser", dispCfgBrowserPic},
				{"ToolBarGenerate", "Generate", genPic}, {"ToolBarGenerateAll", "Generate All", genAllpic},
				{"ToolBarDisplayIDE", "Display IDE", dispIDEPic}, {"ToolBarBuildAll", "Build All", buildAllpic},
				{"ToolBarProfileWizard", "Profile Wizard", profileWizardPic}, {"ToolBarAppWizard", "Application Wizard", appWizardPic},
				{"ToolBarHelp", "Help", helpPic}};
			for (int i = 0; i < buttons.GetLength(0); i++)
			{
				// The casts require the first two columns to be strings and the third a
				// PictureBox; any other type throws InvalidCastException.
				dsDockWndCtrl.Commands.AddToolButton((string)buttons[i, 0], (string)buttons[i, 1], ((PictureBox)buttons[i, 2]).Image, null, null);
				toolBar.Controls.Add((string)buttons[i, 0], -1);
			}
			toolBar.Dock(CommandBarPositionConstants.dsCommandBarPositionTop, null, null);
		}
	}
}
