using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Timers;
using DAvE3FxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// Implements the ProjectController in the MVC delegation of responsibilities.
	/// </summary>
	public class ProjectCon
	{
		/// <summary>
		/// Ends with a backslash so file names can be appended directly.
		/// </summary>
		public const string ConfigDir = "Configuration\\";

		public ProjectCon()
		{
			prj = null;
			dlgs = new Hashtable();
		}

		/// <summary>
		/// Parameterised constructor for the ProjectCon class.
		/// </summary>
		/// <param name="prj">The Project.</param>
		public ProjectCon(iDAvE.Project prj)
		{
			this.prj = prj;
			dlgs = new Hashtable();
		}
		
		#region Event handling

		private KBSStatusBar statusBarHandlers;
		/// <summary>
		/// This event is raised whenever the status bar needs to be updated.
		/// </summary>
		public event KBSStatusBar KBSStatusBarHdlr
		{
			// Synchronized on an instance accessor locks this object for each add and remove.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				statusBarHandlers += value;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				statusBarHandlers -= value;
			}
		}

		private KBSOtherDialog otherDialogHandlers;
		/// <summary>
		/// This event is raised whenever a KBS dialog related to other KBS needs to be displayed.
		/// </summary>
		public event KBSOtherDialog KBSOtherDialogHdlr
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				otherDialogHandlers += value;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				otherDialogHandlers -= value;
			}
		}
	
	#endregion Event handling

		#region Fields

		/// <summary>
		/// The dialogs of this project, by name.
		/// </summary>
		public Hashtable dlgs;

		/// <summary>
		/// Timer that re-enables dialog events after an update.
		/// </summary>
		private System.Timers.Timer unblockTimer;

		/// <summary>
		/// Main Window singleton.
		/// </summary>
		private static Form _AppWin;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Gets/Sets the MainWindow Form singleton.
		/// </summary>
		public static Form AppWin
		{
			get 
			{
				return _AppWin;
			}
			set
			{
				_AppWin = value;
			}
		}

		#endregion Properties

		/// <summary>
		/// The Project.
		/// </summary>
		public iDAvE.Project prj = null;
		/// <summary>
		/// The opened Project, which is acting as the parent of the Temporary Project. Used in KBS projects.
		/// </summary>
		public iDAvE.Project refPrj = null;
		/// <summary>
		/// The initial startup dialog for the project.
		/// </summary>
		public string startupDlgName = null;
		/// <summary>
		/// Indicates whether the KBS project has been updated.
		/// </summary>
		public bool KBSDirty = false;
		/// <summary>
		/// Indicates whether the project is active or is in the background.
		/// </summary>
		public bool Active = false;
		/// <summary>
		/// DialogBuilder responsible for the build as well as display of dialogs.
		/// </summary>
		DialogBuilder dlgBldr = new DialogBuilder();
		/// <summary>
		/// Stores the name of the last opened dialog.
		/// </summary>
		string lastDialogName = string.Empty;
		/// <summary>
		/// Name - KBSDialog struct of the currently visible dialog
		/// </summary>
		public static KBSDialog currDialog = null;
		
		/// <summary>
		/// This method initiates the display of a dialog. If the dialog is already open, it just updates its state.
		/// </summary>
		/// <param name="dlgname">
		/// The name of the dialog as defined in the KBS.
		/// </param>
		public void ShowDialog(string dlgname)
		{
			if( dlgname == null || dlgname == string.Empty )
				return;
			if( dlgs == null )
				dlgs = new Hashtable();
			KBSDialog kbsDlg = (KBSDialog) dlgs[dlgname];
			if( kbsDlg == null )
			{
				try
				{
					kbsDlg = new KBSDialog();
					kbsDlg.Name = dlgname;
					string dlg = prj.prj.GetDialogDef(dlgname);
					if(dlg==null || dlg == "")
					{
						if (dlg == null || dlg == "")
							throw new Exception("Dialog not defined in KBS or \nConnection lost to Knowledge Base.\nPlease logoff/login and retry");
					}
					kbsDlg.BlockEvents = true;
					kbsDlg = dlgBldr.CreateDialog(dlg,prj);
					string menu = prj.prj.GetMenuDef(dlgname,dlgname);
					if (menu == null || menu == "")
						kbsDlg.pnlMenu.Visible = false;
					else
					{
						kbsDlg.pnlMenu.Visible = true;
						dlgBldr.CreateMenu(kbsDlg,menu,prj);
					}
					dlgBldr.UpdateDialog(kbsDlg,dlg,prj);
					dlgBldr.UpdateDialog(kbsDlg,dlg,prj);
					iDAvE.Project tParentPrj = null;
					try
					{
						// Lookup failures are ignored, and the title then carries no parent
						// prefix.
						tParentPrj = WorkspaceMgr.Instance.FindDORBEDEXPrj(prj);
					}
					catch{}
					if(tParentPrj != null)
						kbsDlg.Text = tParentPrj.ProjectName + " :: " + kbsDlg.Text;
					// Cached by name, so later calls take the else branch and only refresh the
					// state.
					dlgs[dlgname] = kbsDlg;
					// The handler is attached only after the dialog and menu are built, so nothing
					// raised during the build reaches HandleEvent.
					kbsDlg.KBSDialogEvent += new KBSDialogEventHdlr(HandleEvent);
					KBSStatusBarUpdate();
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			else
			{
				kbsDlg.BlockEvents = true;
				string State = prj.prj.GetDialogState(dlgname);
				// An existing dialog is refreshed only when the KBS returns a non-empty state.
				if( State != null && State != string.Empty )
					dlgBldr.UpdateDialog(kbsDlg,State,prj);
			}
			kbsDlg.TopMost = true;
			lastDialogName = dlgname;
			// Dialogs whose tag marks them hidden are built and cached but not displayed. For a
			// modal dialog the call blocks, so events are re-enabled only after it closes.
			if(((ControlTag) kbsDlg.Tag).Visible)
				ShowKBSDialog(kbsDlg, ((ControlTag) kbsDlg.Tag).modal);
			kbsDlg.BlockEvents = false;
		}

		/// <summary>
		/// Invokes the specified dialog to be shown.
		/// </summary>
		/// <param name="dlg">The dialog box.</param>
		/// <param name="modal">True for modal dialogs.</param>
		private void ShowKBSDialog(KBSDialog dlg, bool modal)
		{
			if(modal)
			{
				// Modal window is centered on the screen
				// Show it, don't show it in Windows Taskbar
				dlg.StartPosition = FormStartPosition.CenterScreen;
				dlg.ShowInTaskbar = false;
				// Blocks until the user closes the dialog. currDialog is updated only for modeless
				// dialogs.
				dlg.ShowDialog(((MainMDI)AppWin).dlgDisplay);
			}
			else
			{
				// AppWin must be a MainMDI, and modeless dialogs become MDI children of its
				// dlgDisplay.
				dlg.MdiParent = ((MainMDI)AppWin).dlgDisplay;
				dlg.Show();
				dlg.BringToFront();
				currDialog = dlg;
			}
		}

		/// <summary>
		/// Closes the specified dialog.
		/// </summary>
		/// <param name="dlgName">Dialog name.</param>
		public void CloseDialog(string dlgName)
		{
			try
			{
				KBSDialog kbsDlg = (KBSDialog) dlgs[dlgName];
				// The dialog is only hidden and stays in dlgs, so ShowDialog reuses it. An unknown
				// name gives a null entry, and the resulting exception is reported as a system
				// failure.
				kbsDlg.Visible = false;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectController",
												"CloseDialog",
												e.Message,
												Severity.SystemFailure);
			}
		}

		/// <summary>
		/// Handler for an event raised by the view (KBSDialog) when some user action
		/// takes place.
		/// </summary>
		/// <param name="dlgname">Name of the dialog.</param>
		/// <param name="conname">Name of the control in the dialog.</param>
		/// <param name="contag">Command line as mentioned in the ContaiinedFunctionality
		/// slot in the KBS for that control</param>
		/// <param name="evt">Event that took place.</param>
		/// <param name="val">Contains the value for a control if the event is ControlChanged.
		/// For other events, this is null</param>
		/// <returns>False if processing the control's command fails, otherwise the result of the returned command.</returns>
		public bool HandleEvent(string dlgname, string conname, string contag, string evt, object val)
		{
			//KBS handling
			if( contag != null && contag != string.Empty )
			{
				// Control commands run first, and if they fail the event is not sent to the KBS.
				// After them, a radio button reporting "False" is dropped, so only the newly
				// checked button of a group is forwarded.
				if ( ! ProcessCmd(contag, dlgname, val) )
					return false;
			}
			//End KBS handling
			if(evt.Equals("RadioChanged") && ((string)val) == "False")
				return true;
			string cmd = prj.prj.SendEvent(dlgname, conname,evt,val);
			// Tab switches and closing do not count as edits.
			if(evt != "TabIndexChanged" && evt != "Close")
				prj.modified = true;
			if( cmd == string.Empty || cmd == null) 
				return true;
			// The KBS may answer with a follow-up command string, which runs with no control
			// value.
			return ProcessCmd(cmd, dlgname,null);
		}

		/// <summary>
		/// Handler for group dialogs.
		/// </summary>
		/// <param name="dlgname">Name of the dialog.</param>
		/// <param name="conname">Name of the control in the dialog.</param>
		/// <param name="contag">Command line as mentioned in the ContaiinedFunctionality
		/// slot in the KBS for that control</param>
		/// <param name="evt">Event that took place.</param>
		/// <param name="val">Contains the value for a control if the event is ControlChanged.
		/// For other events, this is null</param>
		/// <returns>True in all cases.</returns>
		public bool HandleGroupEvent(string dlgname, string conname, string contag, string evt, object val)
		{
			if( contag != null && contag != string.Empty )
			{
				ProcessGroupCmd(contag, dlgname,val);
			}
			return true;
		}

		/// <summary>
		/// Processes the group events for a dialog.
		/// </summary>
		/// <param name="cmdstr">Command string</param>
		/// <param name="dlgname">Dialog name</param>
		/// <param name="val">Changed value, for ControlChanged event, this is null
		/// for other events.</param>
		/// <returns>False if cmdstr is null or empty, otherwise true.</returns>
		bool ProcessGroupCmd(string cmdstr, string dlgname, object val)
		{
			if(cmdstr == null || cmdstr == "")
				return false;

			char[] cmdSeps = {';'};
			string[] cmds = cmdstr.Split(cmdSeps);
			foreach( string s in cmds )
			{
				char[] sep = {' ',','};
				string[] cmdarr = s.Split(sep[0]);
				// Only ShowDialog is acted on; other group commands are ignored.
				switch(cmdarr[0])
				{
					case "ShowDialog":
					{
						string[] tDlgs = cmdarr[1].Split(sep[1]);
						foreach(string dlg in tDlgs )
						{
							if(dlg != string.Empty && dlg != null)
							{
								if(prj.projects != null)
								{
									foreach( iDAvE.Project childPrj in prj.projects )
									{
										// Each dialog name is tried on the child projects in
										// order. The first child whose ShowDialog does not throw
										// wins, and a throw moves on to the next child.
										ProjectCon childPrjCon = (ProjectCon) WorkspaceMgr.Instance.prjControllers[childPrj.GetHashCode()];
										try
										{
											childPrjCon.ShowDialog(dlg);
										}
										catch{continue;}
										break;
									}
								}
							}
						}
						break;
					}
					default:
					{
						break;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Exception-level errors show an error icon, record-level ones an information icon.
		/// </summary>
		private void DBExceptionHandle(iDAvE.DbException eDb)
		{
			switch( eDb.Validation )
			{	
				case iDAvE.DbValidation.Exception:
				{
					MessageBox.Show(eDb.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				}
				case iDAvE.DbValidation.Record:
				{
					MessageBox.Show(eDb.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
				}
				default:
				{
					MessageBox.Show(eDb.Message,"",MessageBoxButtons.OK);
					break;
				}
			}
		}

		/// <summary>
		/// Processed the commands given in the ContainedFunctionality slot of a KBS control.
		/// </summary>
		/// <param name="cmdstr">(string) The command string.</param>
		/// <param name="dlgname">(string) The dialog name.</param>
		/// <param name="val">(Variant) Null unless self changed.</param>
		/// <returns> returns true if no errors encountered</returns>
		bool ProcessCmd(string cmdstr, string dlgname, object val)
		{
			if(cmdstr == null || cmdstr == "")
				return true;
			char[] cmdSeps = {';'};
			// Commands run in order, and one returning false ends the whole string. A DbException
			// from any command is shown once at the end and yields false. Other exceptions reach
			// the caller.
			string[] cmds = cmdstr.Split(cmdSeps);
			iDAvE.IDatabase prjDB =null;
			
			try
			{
				foreach(string cmd in cmds)
				{
					char[] sep = {' ',','};
					// Tokens are split on single spaces only, so two adjacent spaces yield an
					// empty token. Commas separate items only inside the ShowDialog and
					// CloseDialogs arguments.
					string[] cmdarr = cmd.Split(sep[0]);
					switch(cmdarr[0])
					{
						case "SetVarBlank" :
						{
							KBSDirty = true;
							object old = prj.prj.GetVar(cmdarr[1]);
							// val is the method parameter, so it stays empty for every later
							// command in the same string that reads it.
							val = string.Empty;
							iDAvE.Validation tErr = prj.prj.PutVar(cmdarr[1], val);
							if( tErr != null )
							{
								if( tErr.message != "Success")
									UpdateKBSDialogs();
								switch( tErr.code )
								{
									case iDAvE.Validation.ValidationCode.ErrorCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Error";
										MessageBox.Show(tErr.message,tErr.title,MessageBoxButtons.OK,MessageBoxIcon.Error);
										prj.prj.PutVar(cmdarr[1],old);
										UpdateKBSDialogs();
										return false;
									}
									case iDAvE.Validation.ValidationCode.WarningCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Warning";
										// The default button is No, and answering No keeps the
										// blank value. Either answer returns here, so no command
										// after this one in the string runs.
										DialogResult result = MessageBox.Show(null,tErr.message + "\n\nDo you want to Reset to old value ?",tErr.title,
										MessageBoxButtons.YesNo,MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button2);
										bool ret = false;
										if(result == DialogResult.Yes)
										{
											prj.prj.PutVar(cmdarr[1],old);
											UpdateKBSDialogs();
										}
										else
										{
											ret = true;
										}
										return ret;
									}
									case iDAvE.Validation.ValidationCode.InfoCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Information";
										MessageBox.Show(tErr.message,tErr.title,MessageBoxButtons.OK,MessageBoxIcon.Information);
										break;
									}
								}
							}
							UpdateKBSDialogs();
							break;
						} 
						case "SetDBColumn" :
						{
							prjDB = prj.prj as iDAvE.IDatabase;
							object colName = null,colValue=null;
							string oldval=null;
							// cmdarr[3] and cmdarr[4] are variable names. The first holds the
							// column's current name, the second the value to write.
							colName = prj.prj.GetVar(cmdarr[3]);
							if(colName == null)
							{
								MessageBox.Show("Invalid name, data not updated","Invalid Name",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return false;
							}
							oldval = colName.ToString();
							colValue = prj.prj.GetVar(cmdarr[4]);
							if(colValue == null)
							{
								MessageBox.Show("Invalid name, data not updated","Invalid Name",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return false;
							}
							colValue = colValue.ToString();
							if(prjDB != null)
								prjDB.SetDBColumn(cmdarr[1], int.Parse(cmdarr[2]), oldval, colValue);
							UpdateKBSDialogs();
							break;
						} 
						case "SetColumn" :
						{
							prjDB = prj.prj as iDAvE.IDatabase;
							object colName = null;
							object oldval = null;
							colName = prj.prj.GetVar(cmdarr[3]);
							if(colName == null)
							{
								MessageBox.Show("Invalid name, data not updated","Invalid Name",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return false;
							}
							oldval = colName.ToString();
							if(prjDB != null)
								prjDB.SetColumn(cmdarr[1], int.Parse(cmdarr[2]), oldval.ToString(), val);
							UpdateKBSDialogs();
							break;
						} 
						case "SetDBData" :
						{
							object tempval = null;
							string strInsert = string.Empty ;
							string[] param;
							// param has one slot per variable name after the table token, and a
							// name with no value leaves its slot null. The first value is also the
							// row key. E.g. "SetDBData T Name Addr" inserts key = value of Name,
							// fields = values of Name and Addr.
							param = new string[cmdarr.Length - 2];
							for(int index = 2,i=0;index<cmdarr.Length;index++,i++)
							{
								tempval = prj.prj.GetVar(cmdarr[index]);
								if(tempval != null)
								{
									param[i] = tempval.ToString();
									if(index==2)
										strInsert = param[i];
								}
							}
							prjDB = prj.prj as iDAvE.IDatabase;
							if(prjDB != null)
							{
								prjDB.InsertDBRow(cmdarr[1],strInsert, param, false);
								UpdateKBSDialogs();
							}
							break;
						} 
						case "UpdateDBData" :
						{
							object tempval = null;
							string [] param = new string[cmdarr.Length - 2];
							string strRowName = null;
							// Same layout as SetDBData. The first variable's value names the row,
							// and strRowName stays null when that variable has no value.
							for(int index = 2,i=0;index<cmdarr.Length;index++,i++)
							{
								tempval = prj.prj.GetVar(cmdarr[index]);
								if(tempval != null)
								{
									param[i] = tempval.ToString();
									if(index==2)
										strRowName = param[i];
								}
							}
							prjDB = prj.prj as iDAvE.IDatabase;
							if(prjDB != null)
							{
								prjDB.UpdateDBRow(cmdarr[1], strRowName, param);
								UpdateKBSDialogs();
							}
							break;
						} 
						case "DelDBData" :
						{
							string strName = prj.prj.GetVar(cmdarr[2]).ToString();
							prjDB = prj.prj as iDAvE.IDatabase;
							if(prjDB != null)
							{
								prjDB.DeleteDBRow(cmdarr[1],strName);
								UpdateKBSDialogs();
							}
							break;
						} 
						case "ImportFromDB" :
						{
							prjDB = prj.prj as iDAvE.IDatabase;
							if(prjDB != null)
							{
								prjDB.ImportFromDB(cmdarr[1],cmdarr[2]);
								UpdateKBSDialogs();
								MessageBox.Show("Sync with DataBase done","Sync with DataBase",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							break;
						} 
						case "ImportFromFile" :
						{
							OpenFileDialog cDialog = new OpenFileDialog();
							cDialog.Title = "Import from file";
							cDialog.Filter = "*.csv|*.csv";
							cDialog.RestoreDirectory = true;
							// The file dialog is modal, and cancelling does nothing.
							if(cDialog.ShowDialog() ==  DialogResult.OK)
							{
								prjDB = prj.prj as iDAvE.IDatabase;
								if(prjDB != null)
								{
									ArrayList lstContent = GetDataFromFile(cDialog.FileName);
									// An empty list means a file with no non-empty lines, or one
									// whose extension is not .csv.
									if(lstContent != null && lstContent.Count == 0)
									{
										MessageBox.Show("Nothing to import from the file '" + cDialog.FileName + "', Invalid filename or data ","Import from file",MessageBoxButtons.OK,MessageBoxIcon.Information);
										return false;
									}
									if(lstContent != null)
									{
										foreach(string[] row in lstContent)
										{
											try
											{
												// The first field of each row is the row key, and
												// the whole row, key included, is passed as the
												// fields.
												prjDB.InsertDBRow(cmdarr[1],row[0],row, false);
												UpdateKBSDialogs();
											}
											catch(iDAvE.DbException eDb)
											{
												// A record-level error is reported and the import
												// moves on to the next row. An exception-level error
												// is rethrown to the outer handler, which ends the
												// command string. Other validation kinds are skipped
												// silently.
												switch( eDb.Validation )
												{	
													case iDAvE.DbValidation.Exception:
													{
														throw eDb;
													}
													case iDAvE.DbValidation.Record:
													{
														MessageBox.Show(eDb.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
														break;
													}
												}
											}
										}
										MessageBox.Show("Data import from the file '" + cDialog.FileName + "' done","Import from file",MessageBoxButtons.OK,MessageBoxIcon.Information);
									}
								}
							}
							break;
						} 
						case "ExportToFile" :
						{
							SaveFileDialog cDialog = new SaveFileDialog();
							cDialog.Title = "Export to File";
							cDialog.Filter = "*.csv|*.csv";
							cDialog.RestoreDirectory = true;
							cDialog.OverwritePrompt = true;
							if(cDialog.ShowDialog() ==  DialogResult.OK)
							{
								prjDB = prj.prj as iDAvE.IDatabase;
								if(prjDB != null)
								{
									string[,] dataArray = prjDB.GetDBRows(cmdarr[1]);
									WriteToFile(dataArray,cDialog.FileName);
									MessageBox.Show("Data export to the file '" + cDialog.FileName + "' done","Export ",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
							}
							break;
						}
						case "SetVar" :
						{
							KBSDirty = true;
							object tempval = val;
							string strtempval=string.Empty;
							object old;
							old = prj.prj.GetVar(cmdarr[1]);
							// With more than two tokens the value is the literal text after the
							// variable name, e.g. "SetVar Mode fast mode" stores "fast mode".
							// Otherwise the control's value in val is stored.
							if(cmdarr.Length > 2)
							{
								StringBuilder sb = new StringBuilder();
								for(int index=2;index < cmdarr.Length;index++)
									sb.Append(cmdarr[index] + " ");
								strtempval = (sb.ToString()).TrimEnd(sep[0]);
								tempval = strtempval;
							}
							iDAvE.Validation tErr = prj.prj.PutVar(cmdarr[1], tempval);
							if( tErr != null )
							{
								if( tErr.message != "Success")
									UpdateKBSDialogs();
								switch( tErr.code )
								{
									case iDAvE.Validation.ValidationCode.ErrorCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Error";
										MessageBox.Show(tErr.message,tErr.title,MessageBoxButtons.OK,MessageBoxIcon.Error);
										prj.prj.PutVar(cmdarr[1],old);
										// After an error the companion variable <var>_VLD_FB is
										// set to "Ok". A warning answered No sets it to "No"
										// below, and a Yes answer leaves it unchanged.
										prj.prj.PutVar(cmdarr[1]+"_VLD_FB","Ok");
										UpdateKBSDialogs();
										return false;
									}
									case iDAvE.Validation.ValidationCode.WarningCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Warning";
										// Yes restores the old value and ends the command string
										// with false. No keeps the new value, writes "No" to
										// <var>_VLD_FB and carries on with the next command.
										DialogResult result = MessageBox.Show(null,tErr.message + "\n\nDo you want to Reset to old value ?",tErr.title,
											MessageBoxButtons.YesNo,MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button2);
										strtempval = string.Empty;
										if(result == DialogResult.Yes)
										{
											prj.prj.PutVar(cmdarr[1],old);
											UpdateKBSDialogs();
											return false;
										}
										else
										{
											strtempval = "No";
										}
										prj.prj.PutVar(cmdarr[1]+"_VLD_FB",strtempval);
										break;
									}
									case iDAvE.Validation.ValidationCode.InfoCode :
									{
										if( tErr.title=="" || tErr.title == null)
											tErr.title = "Information";
										MessageBox.Show(tErr.message,tErr.title,MessageBoxButtons.OK,MessageBoxIcon.Information);
										break;
									}
								}
							}
							UpdateKBSDialogs();
							break;						
						}
						case	"SetVarRange" :
						{
							// The argument is everything after the keyword, spaces included, e.g.
							// "SetVarRange a b" passes "a b".
							string rangeArgs = cmd.Replace("SetVarRange",string.Empty).Trim();
							string[] rangeList = prj.prj.GetRangeList(dlgname,rangeArgs);

							for(int i=0;i<rangeList.Length;i++)
							{
								if(rangeList[i] != string.Empty)
								{
									// The nested result is ignored, so one failing entry does not
									// stop the rest of the range.
									ProcessCmd(rangeList[i],dlgname,val);
									// The list is read again after each entry, because that entry
									// may have changed the variables the range is built from.
									rangeList = prj.prj.GetRangeList(dlgname,rangeArgs);
								}
							}
							UpdateKBSDialogs();
							break;
						}
						case	"ShowDialog" :
						{
							string[] tDlgs = cmdarr[1].Split(sep[1]);
							foreach(string dlg in tDlgs )
							{
								if(dlg != string.Empty && dlg != null)
									ShowDialog(dlg);
							}
							break;
						}
						case	"ShowURL" :
						{
							string helppath = string.Empty;
							// More than one argument means the path contained spaces, so the
							// tokens are joined back with single spaces.
							if(cmdarr.Length > 2)
							{
								StringBuilder sb = new StringBuilder();
								for(int index=1;index < cmdarr.Length;index++)
									sb.Append(cmdarr[index] + " ");
								helppath = (sb.ToString()).TrimEnd(sep[0]);
							}
							else
								helppath = cmdarr[1];
							// %KBSDIR% is expanded only when ":\" does not follow the first
							// character. A drive-rooted path such as "C:\doc.htm" is passed
							// unchanged.
							if(helppath.IndexOf(":\\") <= 0) //not an absolute file path
								helppath = helppath.Replace("%KBSDIR%",WorkspaceMgr.Instance.KBSRootDir);

							HelpWin.ShowURL(helppath,false);
							break;
						}
						case	"ShowURLWin" :
						{
							string helppath = string.Empty;
							if(cmdarr.Length > 2)
							{
								StringBuilder sb = new StringBuilder();
								for(int index=1;index < cmdarr.Length;index++)
									sb.Append(cmdarr[index] + " ");
								helppath = (sb.ToString()).TrimEnd(sep[0]);
							}
							else
								helppath = cmdarr[1];
							HelpWin.ShowURL(helppath,true);
							break;
						}
						case	"ShowError":
						{
							try
							{
								KBSDialog kbsdlgs = (KBSDialog) dlgs[dlgname];
								if(kbsdlgs != null)
									MessageBox.Show(kbsdlgs,cmd.Remove(0,cmdarr[0].Length),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
							catch{;}
							UpdateKBSDialogs();
							// Returning false stops the remaining commands and, through
							// HandleEvent, keeps the event from being sent to the KBS.
							return false;
						}
						case	"UpdateDialogs":
						{
							UpdateKBSDialogs();
							break;
						}
						case	"CloseDialogs":
						{
							string[] tDlgs = cmdarr[1].Split(sep[1]);
							foreach(string dlg in tDlgs )
								CloseDialog(dlg );
							break;
						}
						case	"Reset":
						{
							try
							{
								iDAvE.ConfigElem ele = prj.prj.GetConfigData(cmdarr[1]);
								// Errors while resetting are ignored, and the dialogs are
								// refreshed in any case.
								Reset2Default(ele);
							}
							catch{}

							UpdateKBSDialogs();
							break;
						}
						case	"ShowOtherKBSDialog":
						{
							try
							{
								// Exceptions from the subscriber are swallowed.
								if( otherDialogHandlers != null )
									otherDialogHandlers(cmdarr[1]);
							}
							catch{}
							break;
						}
						default:
						{
							break;
						}
					}
				}
			}
			catch(iDAvE.DbException eDb)
			{
				DBExceptionHandle(eDb);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Writes the specified array to csv file.
		/// </summary>
		/// <param name="dataArray">Two dimensional array.</param>
		/// <param name="fileName">File name to be saved.</param>
		private void WriteToFile(string[,] dataArray,string fileName)
		{
			int rows = dataArray.GetLength(0);
			int columns = dataArray.GetLength(1);

			StreamWriter writer = new System.IO.StreamWriter(fileName);
			string line = string.Empty;

			for(int i = 0; i < rows; i++)
			{
				line = string.Empty;
				for(int j = 0; j < columns; j++)
				{
					if(j == columns - 1)
						line += dataArray[i, j];
					else
						line += dataArray[i, j] + System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
				}
				// WriteLine adds its own line break, so every row is followed by an empty line.
				// GetDataFromFile drops empty lines, so the file still reads back one row per
				// line.
				writer.WriteLine(line + System.Environment.NewLine);
			}

			writer.Close();

		}

		/// <summary>
		/// Returns the array which holds the data from the file.
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <returns>Arraylist containing data</returns>
		private ArrayList GetDataFromFile(string fileName)
		{
			ArrayList fileContent = new ArrayList();

			string ext = System.IO.Path.GetExtension(fileName);

			// Only .csv is read; any other extension gives an empty list.
			switch(ext.ToUpper())
			{
				case ".CSV":
				{
					System.IO.StreamReader reader = new System.IO.StreamReader(fileName);
					string fileText=null;
		
					fileText = reader.ReadToEnd();
					// Tabs are removed everywhere, including inside values.
					fileText = fileText.Replace("\t","");

					string[] strList;
					// Splits on CR and LF separately, and the empty pieces between them are
					// dropped below, so both CRLF and bare LF files work.
					strList = fileText.Split(System.Environment.NewLine.ToCharArray());
			
					foreach(string lstString in strList)
					{
						if(lstString != null && lstString != string.Empty)
						{
							fileContent.Add(lstString.Split(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator.ToCharArray()));
						}
					}
					reader.Close();
					break;
				}
				default:
				{
					break;
				}
			}
			return fileContent;
		}

		/// <summary>
		/// Handles the given validation error.
		/// </summary>
		/// <param name="err">Validation object</param>
		/// <returns>Returns false if error exists</returns>
		private bool ReturnMessages(iDAvE.Validation err)
		{
			// Warnings fall through and count as success; only ErrorCode yields false. A null
			// title is not replaced.
			switch( err.code )
			{
				case iDAvE.Validation.ValidationCode.ErrorCode :
				{
					if( err.title == "")
						err.title = "Error";
					MessageBox.Show(err.message,err.title,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				case iDAvE.Validation.ValidationCode.InfoCode :
				{
					if( err.title == "")
						err.title = "Information";
					MessageBox.Show(err.message,err.title,MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
				}
			}
			return true;
		}
		private void Reset2Default(iDAvE.ConfigElem cfg)
		{
			try
			{
				// Depth first: this element's variables are reset before its children's. Only
				// variables with a name and a default are written, and an exception stops the rest
				// of the tree.
				foreach(iDAvE.ConfigVar var in cfg.vartable)
				{
	                if(var.name != null)
					{
						prj.prj.GetVar(var.name);
						if(var.defval != null)
							prj.prj.PutVar(var.name,var.defval);
					}
				}
				foreach(iDAvE.ConfigElem child in cfg.children)
				{
					Reset2Default(child);
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
												"Reset2Default",
												e.Message,
												Severity.SystemFailure);
			}
		}
		#region Depiction methods

		/// <summary>
		/// This method effectively makes sure that all the displayed dialogs
		/// are in sync with the KBS.
		/// </summary>
		public void UpdateKBSDialogs()
		{
			try
			{
				foreach (KBSDialog kbsDlg in dlgs.Values)
				{
					if( kbsDlg.Visible )
					{
						try
						{
							int triesLeft = 2;
							string state = "";
							// State is requested at most twice per dialog, with a second request
							// inside when sub-projects exist, so up to four calls. An empty state
							// after that is still passed to UpdateDialog.
							while(triesLeft-- > 0)
							{
								state = prj.prj.GetDialogState(kbsDlg.Name);
								if( state == string.Empty || state == null) 
									if(prj.projects != null)
										state = prj.prj.GetDialogState(kbsDlg.Name);
								if(state != "" && state != null)
									break;
							}

							// Events stay blocked until the timer below clears them, 100 ms after
							// this pass.
							kbsDlg.BlockEvents = true;
							dlgBldr.UpdateDialog(kbsDlg,state,prj);
						}
						catch(Exception e)
						{
							WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
												"ProcessCmd",
												e.Message,
												Severity.SystemFailure);
							// do not throw exception.
						}
					}
				}
				// Fires once after 100 ms because AutoReset is false, on a thread-pool thread
				// because no SynchronizingObject is set. Each call makes a new timer, and unblockTimer keeps
				// only the latest.
				unblockTimer = new System.Timers.Timer( 100 );
				unblockTimer.AutoReset = false;
				unblockTimer.Elapsed += new System.Timers.ElapsedEventHandler( tr_Elapsed );
				unblockTimer.Start();
				KBSStatusBarUpdate();
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
												"UpdateKBSDialogs",
												e.Message,
												Severity.SystemFailure);
				// do not throw exception.
			}
		}

		/// <summary>
		/// Raises the <c>StatusBarUpdate</c> event with the current status of
		/// the system.
		/// </summary>
		public void KBSStatusBarUpdate()
		{
			try
			{
				// Raised only for the active project and only when there are subscribers; an empty
				// status is not sent.
				if(Active && statusBarHandlers != null)
				{
					string status = prj.prj.GetStatus();
					if( status != string.Empty )
						statusBarHandlers(status);
				}
			}
			catch{;}
		}

		#endregion Depiction methods

		/// <summary>
		/// Timer callback that re-enables the events of all dialogs.
		/// </summary>
		/// <param name="sender">The timer</param>
		/// <param name="e">Elapsed Event arguments</param>
		private void tr_Elapsed(Object sender, ElapsedEventArgs e)
		{
			try
			{
				// Clears the flag on every cached dialog and its child forms, visible or not.
				// After CloseDialogs dlgs is null, and the exception is swallowed.
				foreach(KBSDialog kbsDlg in dlgs.Values)
				{
					kbsDlg.BlockEvents = false;
					foreach(KBSDialog childKBSDlg in kbsDlg.ChildForms.Values)
					{
						childKBSDlg.BlockEvents = false;
					}
				}
			}
			catch{;}
		}

		/// <summary>
		/// Closes all dialogs currently open.
		/// NOTE: CAN NOT BE CALLED AGAIN. Create new object if required 
		/// after calling this method.
		/// </summary>
		public void CloseDialogs()
		{
			try
			{
				if( dlgs != null )
				{
					foreach (KBSDialog kbsDlg in dlgs.Values)
					{
						kbsDlg.CloseFlag = true;
						kbsDlg.Close();
					}
					dlgs.Clear();
				}
				// After this, ShowDialog creates a new table. Until then UpdateKBSDialogs fails
				// inside its own handler.
				dlgs = null;
			}
			catch{;}
		}

		/// <summary>
		/// Hides all dialogs currently open.
		/// </summary>
		public void HideDialogs()
		{
			try
			{
				if( dlgs != null )
				{
					foreach (KBSDialog kbsDlg in dlgs.Values)
					{
						kbsDlg.Hide();
					}
				}
			}
			catch{;}
		}

		#region Project Handling

		/// <summary>
		/// Creates the Project as specified by the kTreeNode.
		/// </summary>
		/// <param name="dorbedexPrjName">The DORBEDEX project Name.</param>
		/// <param name="prjName">The project name.</param>
		/// <param name="curPrjPath">The path of the current project.</param>
		/// <param name="kTreeNode">The KTreeNode.</param>
		/// <param name="selected">True when project is a selection.</param>
		/// <returns>The created project.</returns>
		public iDAvE.Project CreateProject(string dorbedexPrjName, string prjName, string curPrjPath, ref KTreeNode kTreeNode, bool selected)
		{
			try
			{
				switch(kTreeNode.ndInfo.type)
				{
					case "SELECTION":
					{
						ProjectInfo prjInfo = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[dorbedexPrjName];
						if( prjInfo == null )
							throw new Exception( "Unable to create Project" );

						// CreatedProjects is keyed by the node's NDIS file path, so each node is
						// instantiated once per DORBEDEX project. Later instances get a fresh Project
						// that copies only the identifiers and points to the first instance
						// through refPrj. They get no KBS handle of their own.
						iDAvE.Project prjAlreadyCreated = (iDAvE.Project) prjInfo.CreatedProjects[kTreeNode.NDISFilePath];
						if( prjAlreadyCreated != null )
						{
							prj = new iDAvE.Project();
							prj.ProjectName = prjName;
							prj.NDISFilePath = prjAlreadyCreated.NDISFilePath;
							prj.NDISVirtualPath = prjAlreadyCreated.NDISVirtualPath;
							prj.ProjectType = prjAlreadyCreated.ProjectType;
							prj.configured = prjAlreadyCreated.configured;
							refPrj = prjAlreadyCreated;
							// Hashtable.Add throws on a duplicate key, so a project may be
							// registered only once. The catch below reports the failure.
							WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
							break;
						}
						
						// A controller reused for a second creation keeps its existing Project
						// object.
						if(prj == null)
							prj = new iDAvE.Project();

						if( ! AssignNewPrjDetails(dorbedexPrjName, prjName, curPrjPath, ref kTreeNode, ref prj) )
							throw new Exception( "Unable to create Project" );
						// Selection projects are neither marked configured nor added to
						// CreatedProjects.
						prj.configured = false;
						
						WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
					
						break;
					}
					case "GROUP":
					{
						ProjectInfo prjInfo = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[dorbedexPrjName];
						if( prjInfo == null )
							throw new Exception( "Unable to create Project" );

						iDAvE.Project prjAlreadyCreated = (iDAvE.Project) prjInfo.CreatedProjects[kTreeNode.NDISFilePath];
						if( prjAlreadyCreated != null )
						{
							prj = new iDAvE.Project();
							prj.ProjectName = prjName;
							prj.NDISFilePath = prjAlreadyCreated.NDISFilePath;
							prj.NDISVirtualPath = prjAlreadyCreated.NDISVirtualPath;
							prj.ProjectType = prjAlreadyCreated.ProjectType;
							prj.configured = prjAlreadyCreated.configured;
							refPrj = prjAlreadyCreated;
							WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
							break;
						}
						
						if(prj == null)
							prj = new iDAvE.Project();

						if( ! AssignNewPrjDetails(dorbedexPrjName, prjName, curPrjPath, ref kTreeNode, ref prj) )
							throw new Exception( "Unable to create Project" );
						
						if( kTreeNode.ndInfo.groupInfo.dlg.hotspots != null )
						{
							foreach( Hotspot hs in kTreeNode.ndInfo.groupInfo.dlg.hotspots )
							{
								string cpath = kTreeNode.NDISFilePath;
								// Hotspot tags are made absolute against this node's NDIS file
								// path before the tree lookup. Tags that resolve to no node are
								// skipped.
								Utility.Instance.FormAbsPath( ref cpath,
									ref hs.tag, true );
								KTreeNode childKTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(hs.tag);
								if( childKTreeNode == null )
								{
									continue;
								}
							
								ProjectCon childPrjCon = new ProjectCon();
								childPrjCon.startupDlgName = hs.startupDlg;
								// ProjectDir was set by AssignNewPrjDetails above, which must run
								// first so children are created under this group's directory.
								string tPrjCurPath = prj.ProjectDir;
								iDAvE.Project childPrj = childPrjCon.CreateProject( dorbedexPrjName,
									hs.name, tPrjCurPath, ref childKTreeNode, false );
								Utility.Instance.AddPrjToParentPrj(ref prj, ref childPrj);
							}
						}		

						// Evaluated only after all children are attached.
						prj.configured = prj.IsConfigured();
						
						prjInfo.CreatedProjects.Add( kTreeNode.NDISFilePath, prj );

						WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
					
						break;
					}
					case "KBS" :
					{
						ProjectInfo prjInfo = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[dorbedexPrjName];
						
						if( prjInfo == null )
							throw new Exception( "Unable to create Project" );

						iDAvE.Project prjAlreadyCreated = (iDAvE.Project) prjInfo.CreatedProjects[kTreeNode.NDISFilePath];
						if( prjAlreadyCreated != null )
						{
							prj = new iDAvE.Project();
							prj.ProjectName = prjName;
							prj.NDISFilePath = prjAlreadyCreated.NDISFilePath;
							prj.NDISVirtualPath = prjAlreadyCreated.NDISVirtualPath;
							prj.ProjectType = prjAlreadyCreated.ProjectType;
							prj.configured = prjAlreadyCreated.configured;
							refPrj = prjAlreadyCreated;
							WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
							break;
						}
						
						if(prj == null)
							prj = new iDAvE.Project();

						//Affix the configuration directory to the dir name.
						curPrjPath = curPrjPath.Replace("(SELECTION)", "");
						curPrjPath += ConfigDir;

						if( ! AssignNewPrjDetails(dorbedexPrjName, prjName, curPrjPath, ref kTreeNode, ref prj) )
							throw new Exception( "Unable to create Project" );

						prj.configured = true;
						
						prjInfo.CreatedProjects.Add( kTreeNode.NDISFilePath, prj );

						WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);

						break;
					}
					default:
					{
						throw new Exception( "Invalid Node type encountered when creating project." );
					}
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectCon",
						"Unable to add Project",
						"Unable to add Project. [Details: " + e.Message + "]",
						Severity.Error);
			}
			// On failure the error is shown and prj is still returned, possibly only partly set
			// up.
			return prj;
		}

		/// <summary>
		/// Assigns the new project with the passed details.
		/// </summary>
		/// <param name="dorbedexPrjName">The KBS project name.</param>
		/// <param name="newPrjName">The new project name.</param>
		/// <param name="curPrjDir">The path of the current project's directory.</param>
		/// <param name="kTreeNode">The KTreeNode.</param>
		/// <param name="prj">The project whose details are to be set.</param>
		/// <returns>True on success.</returns>
		private static bool AssignNewPrjDetails(string dorbedexPrjName, string newPrjName, string curPrjDir, ref KTreeNode kTreeNode, ref iDAvE.Project prj)
		{
			try
			{
				prj.ProjectName = newPrjName;
				prj.ProjectType = kTreeNode.ndInfo.type;
				prj.NDISVirtualPath = kTreeNode.ndInfo.Name;
				
				prj.ProjectDir = curPrjDir;
				// curPrjDir must end with a backslash, e.g. "C:\W\" and "Mod" give
				// "C:\W\Mod.davprj".
				prj.ProjectPath = prj.ProjectDir + newPrjName + ".davprj";
				//Create the project directory
				DirectoryInfo dirInfo = Directory.CreateDirectory(prj.ProjectDir);
				// CreateDirectory also creates missing parents and succeeds when the directory
				// already exists.
				if(!dirInfo.Exists)
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("Create Directory",
						"Create Directory",
						"Unable to create directory - " + prj.ProjectDir,
						Severity.SystemFailure);
					throw new Exception("Unable to create directory - " + prj.ProjectDir);
				}

				prj.NDISFilePath = kTreeNode.NDISFilePath;



				if( prj.ProjectType == "KBS" )
				{
					//Setup the KBS Info.

					prj.KBSType = kTreeNode.ndInfo.kbsInfo.type;
					prj.KBSVersion = kTreeNode.ndInfo.kbsInfo.version;

					//Load the Handler for the KBS.
					iDAvE.IKBS kbsHandler = (iDAvE.IKBS)WorkspaceMgr.Instance.KBSHandlers[prj.KBSType];
					// Handlers are cached per KBS type and shared by all projects of that type.
					if(kbsHandler != null )
					{
						prj.kbs = kbsHandler;
					}
					else
					{
						// For type "X" the file is <KBSRootDir>\Handlers\XKBSHdlr.dll and the
						// class is XKBSHdlr.XKBSHdlr. CreateInstance returns null when the class
						// is missing.
						string handlerPath = Path.Combine(Path.Combine(WorkspaceMgr.Instance.KBSRootDir,
							"Handlers"), prj.KBSType + "KBSHdlr.dll");
						Assembly KBSAssembly = Assembly.LoadFrom( handlerPath );
						prj.kbs = (iDAvE.IKBS) KBSAssembly.CreateInstance( 
							prj.KBSType + "KBSHdlr."  + prj.KBSType + "KBSHdlr");
						if(prj.kbs == null)
						{
							throw new Exception("Unable to load KBS Handler from - \"" +
								handlerPath + "\"");
						}
						WorkspaceMgr.Instance.KBSHandlers.Add(
							prj.KBSType, prj.kbs );
					}

					//Open the KBS.
					string kbsPath = prj.NDISFilePath;
					string tPath = kTreeNode.ndInfo.tgtPath;
					// A relative target path is resolved against the node's NDIS file path.
					if( ! Path.IsPathRooted( tPath ) )
						Utility.Instance.FormAbsPath( ref kbsPath, ref tPath, true );
					else kbsPath = tPath;
					if( ! prj.kbs.OpenKBS(kbsPath))
					{
						throw new Exception("Unable to open KBS - \"" +
							kbsPath + "\"" );
					}					

					//Create the KBS Project
					prj.prj = prj.kbs.CreateProject(prj.ProjectDir, prj.NDISVirtualPath, "");
					// Stored relative to ProjectDir; AssignOpenPrjDetails rebuilds the full path
					// from the directory the project is opened from.
					prj.KBSProjFile = prj.prj.KBSProjectPath.Replace(prj.ProjectDir, "");
					prj.KBSProjPath = prj.prj.KBSProjectPath;

					//Adding the KBS Dialog Names
					int i = 0;
					if( kTreeNode.ndInfo.kbsInfo.dlgNames != null )
					{
						prj.DialogNames = new string[ kTreeNode.ndInfo.kbsInfo.dlgNames.Length ];
						foreach( Dialog s in kTreeNode.ndInfo.kbsInfo.dlgNames )
						{
							prj.DialogNames[i] = s.name;
							++i;
						}
					}

					//Adding the Generators
					i=0;
					if( kTreeNode.ndInfo.kbsInfo.genInfos != null )
					{
						prj.Generators = new iDAvE.IGenerator[ kTreeNode.ndInfo.kbsInfo.genInfos.Length ];
						string genPath = WorkspaceMgr.Instance.RootNDISPath;
						string treePath = @".\Generators\";
						Utility.Instance.FormAbsPath( ref genPath,
							ref treePath, true );
						foreach( Generator gen in kTreeNode.ndInfo.kbsInfo.genInfos )
						{
							// Generators are cached by name. New ones are loaded from
							// <RootNDISPath>\Generators\<name>Generator.dll, class
							// <name>Generator.<name>Generator.
							iDAvE.IGenerator gInst = (iDAvE.IGenerator) WorkspaceMgr.Instance.Generators[gen.name];
							if( gInst != null )
							{
								prj.Generators[i] = gInst;
							}
							else
							{
								Assembly genAssembly = Assembly.LoadFrom( genPath + gen.name + "Generator.dll" );
								prj.Generators[i] = (iDAvE.IGenerator) genAssembly.CreateInstance( 
									gen.name + "Generator." + gen.name + "Generator" );
								if( prj.Generators[i] == null )
								{
									throw new Exception( "Unable to load " +  gen.name + " Generator" );
								}
								WorkspaceMgr.Instance.Generators.Add( gen.name, prj.Generators[i] );
							}
							++i;
						}
					}
				}
				else if(prj.ProjectType == "GROUP")
				{
					//This is a group method. Setup the global variables table...
					GlobVarTable gvt = new GlobVarTable();

					if( kTreeNode.ndInfo.groupInfo.globalVars != null )
					{
						ArrayList alist = new ArrayList();
						foreach( GlobalVar var in kTreeNode.ndInfo.groupInfo.globalVars )
						{
							GlobVar tVar = new GlobVar();
							tVar.varGlobName = var.globalName;
							tVar.moduleName = var.module;
							tVar.varLocalName = var.localName;
							tVar.type = var.inOut;
							tVar.init = var.init;
							alist.Add( tVar );
						}
						if( alist.Count > 0 )
						{
							gvt.vars = new GlobVar[alist.Count];
							int i = 0;
							foreach( GlobVar var in alist )
							{
								gvt.vars[i] = var;
								i++;
							}
						}
					}
					//Create a "KBS".
					prj.kbs = new DAvE3FxCore.GroupKBS(prj, gvt );
					// The GroupKBS reports changes through the static UpdateKBSDlgs, which finds
					// the controller by the project's hash code. The project must therefore be
					// registered in prjControllers.
					prj.prj = prj.kbs.CreateProject(prj.ProjectDir, prj.ProjectName, "");
					((DAvE3FxCore.GroupKBS)prj.kbs).updateKBSDlgsDelegate = new DAvE3FxCore.GroupKBS.UpdateKBSDlgs(UpdateKBSDlgs);
				}
				else if(prj.ProjectType == "SELECTION")
				{
					// The suffix is stripped again wherever it reaches a path, as in the KBS
					// branch of CreateProject.
					prj.ProjectName += "(SELECTION)";
				}
			} 
			catch( Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Add Project",
					"Add Project",
					"Error in Adding project details [Details: " + e.Message + "]",
					Severity.Error);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Opens a project.
		/// </summary>
		/// <param name="prjName">The Project Name.</param>
		/// <param name="prjFilePath">The path of the saved project</param>
		/// <param name="parentPrj">The parent project.</param>
		/// <returns>The opened project. Null on failure.</returns>
		public iDAvE.Project OpenProject(string prjName, string prjFilePath, ref iDAvE.Project parentPrj)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(prjFilePath);
				string prjDir = prjFilePath;
				int lastbkslsh = prjDir.LastIndexOfAny(new char[] {'\\', Path.DirectorySeparatorChar});
				if( lastbkslsh > -1 )
					prjDir = prjDir.Remove(lastbkslsh,
						prjDir.Length - lastbkslsh);
				// e.g. "C:\W\A\a.davprj" gives "C:\W\A\".
				prjDir += Path.DirectorySeparatorChar;
				
				// Clear onto a new project structure, we may have been 
				//using an existing.
				prj = new iDAvE.Project();
				// The project is read from the first child of the document element.
				prj.Retrieve(doc.DocumentElement.ChildNodes[0]);
				prj.ProjectDir = prjDir;

				// Sub-projects are opened and registered before this project is attached to its
				// parent and registered itself.
				OpenAllSubProjects(prjName, prjDir, parentPrj, true);
				
				if( parentPrj != null )
				{
					Utility.Instance.AddPrjToParentPrj(ref parentPrj, ref prj);
				}

				WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), this);
				
				if (prj.ProjectFileStream == null)
					prj.ProjectFileStream = File.Open(prjFilePath,FileMode.OpenOrCreate,FileAccess.ReadWrite,FileShare.Read);
					
			}
			catch( Exception e )
			{
				// The stream is closed on failure, so a project that failed to open keeps no
				// handle on its file.
				if( (prj != null) && (prj.ProjectFileStream != null))
				{
					prj.ProjectFileStream.Close();
					prj.ProjectFileStream = null;
				}
				WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject",
												"OpenProject",
												"Unable to open project - \"" +  prjName + "\" [Details: " + e.Message + "]",
												Severity.Error);
				return null;
			}
			return prj;
		}
		/// <summary>
		/// Opens the sub-projects of a project if they exist.
		/// </summary>
		/// <param name="dorbedexPrjName">Name of the DORBEDEX project</param>
		/// <param name="prjDir">The project directory</param>
		/// <param name="parentPrj">The parent project</param>
		/// <param name="isTopProject">True if this is a top level project.</param>
		private void OpenAllSubProjects(string dorbedexPrjName, string prjDir, iDAvE.Project parentPrj, bool isTopProject)
		{
			string subprjDir,subprjDirCompPath, NDISFilePath;
			bool fromKBS=false;
			KTreeNode kTreeNode;
			string removedString;
			try
			{
				if(prj.projects != null)
				{
					subprjDir = "";
					subprjDirCompPath = "";
					NDISFilePath = "";
					fromKBS = false;
					if( prj.ProjectType == "GROUP" )
					{
						//Retrieve from dictionary.
						kTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(prj.NDISVirtualPath);
						NDISFilePath = kTreeNode.NDISFilePath;
						Utility.Instance.RemLstEntryFrmPath(NDISFilePath, ref NDISFilePath);
						

						string group = "";
						if(kTreeNode != null )
						{
							group = kTreeNode.ndInfo.tgtPath;
						}							

						NDISFilePath = NDISFilePath.Replace(".\\", "");

						if( ! Path.IsPathRooted( group ) )
							Utility.Instance.FormAbsPath( ref NDISFilePath,
								ref group, true );
						else NDISFilePath = group;

						int lastBackslash = NDISFilePath.LastIndexOf("\\");
						// A trailing backslash is removed so this path can be cut from the front
						// of each sub-project path below.
						if(lastBackslash == (NDISFilePath.Length -1))
						{
							NDISFilePath = NDISFilePath.Remove(lastBackslash,1);
						}

						fromKBS = true;
					}
					foreach( iDAvE.Project subPrj in prj.projects )
					{
						if(fromKBS)
						{
							KTreeNode subKTN = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(subPrj.NDISVirtualPath);
							string tempFilePath = subKTN.NDISFilePath;
							Utility.Instance.RemLstEntryFrmPath(tempFilePath, ref tempFilePath);

							int subKBSIndex = tempFilePath.IndexOf(NDISFilePath);

							if( subKBSIndex >= 0 )
							{
								removedString = tempFilePath.Replace(NDISFilePath, "");

								int startChar  = removedString.IndexOf("\\");
								if(startChar == 0)
									removedString = removedString.Remove(0,1);

								subprjDirCompPath = removedString;
							}
						}
						
						ProjectCon childprjCon = new ProjectCon(subPrj);

						subprjDir = prjDir;
						if( subprjDirCompPath != "")
							subprjDir += subprjDirCompPath + "\\";

						if(subPrj.ProjectName.IndexOf("(SELECTION)") == -1)
							subprjDir += subPrj.ProjectName + "\\";
						else
						{
							subPrj.ProjectName.Replace("(SELECTION)", string.Empty);
							//append the group name and then Temp..
							if(!isTopProject)
								subprjDir += subPrj.NDISVirtualPath + "\\Temp\\";
							else
								subprjDir += "\\Temp\\";
						}
						subprjDir = prjDir;
						// KBS sub-projects keep their files in the Configuration folder.
						if( subPrj.ProjectType == "KBS" )
							subprjDir += ConfigDir;

						iDAvE.Project newPrj = null;
						iDAvE.Project tempPrj = null;

						// Depth first: a child's own sub-projects are opened before the child
						// itself is assigned.
						childprjCon.OpenAllSubProjects(dorbedexPrjName, subprjDir, prj, false);
						childprjCon.AssignOpenPrjDetails(dorbedexPrjName, subprjDir, prj, ref newPrj, ref tempPrj);

						// tempPrj is set only when the same NDIS node was already opened in this
						// DORBEDEX project.
						if(tempPrj != null)
						{
							childprjCon.refPrj = tempPrj;
						}

						//Load the startup dialogs into the prj con.
						if( newPrj != null && newPrj.ProjectType == "GROUP" && newPrj.projects != null && newPrj.NDISFilePath != null )
						{
							kTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(newPrj.NDISVirtualPath);

							if( kTreeNode != null )
							{
								Hashtable startupDlgByHotspot = new Hashtable();
								foreach( Hotspot s in kTreeNode.ndInfo.groupInfo.dlg.hotspots )
								{
									startupDlgByHotspot.Add( s.name, s.startupDlg );
								}

								foreach( iDAvE.Project childPrj in newPrj.projects )
								{
									ProjectCon childPrjCon = (ProjectCon) WorkspaceMgr.Instance.prjControllers[childPrj.GetHashCode()];
									if( childPrjCon != null )
									{
										// Startup dialogs come from the group's hotspots, matched
										// by project name. A child with no matching hotspot gets
										// null.
										childPrjCon.startupDlgName = (string) startupDlgByHotspot[childPrj.ProjectName];
									}
								}
							}
						}

						WorkspaceMgr.Instance.prjControllers.Add(newPrj.GetHashCode(), childprjCon);
					}
				}
			}
			catch(Exception)
			{
				// The original exception is replaced, so only the parent's name reaches the
				// caller.
				Exception newe = new Exception("Unable to open sub projects of - \"" + parentPrj.ProjectName + "\"" );
				throw newe;
			}
		}
		/// <summary>
		/// Assigns the details of the opened project and ensures
		/// that the project is created in only 1 instance of the KBS.
		/// </summary>
		/// <param name="dorbedexPrjName">The name of the dorbeDex project.</param>
		/// <param name="prjDir">The project directory.</param>
		/// <param name="parentPrj">The parent project.</param>
		/// <param name="openedPrj">The opened project.</param>
		/// <param name="prjAlreadyCreated">The project which is already created.</param>
		private void AssignOpenPrjDetails(string dorbedexPrjName, string prjDir, iDAvE.Project parentPrj, ref iDAvE.Project openedPrj, ref iDAvE.Project prjAlreadyCreated)
		{
			try
			{
				//Setup the NDIS file path
				prj.NDISFilePath = WorkspaceMgr.Instance.RootNDISPath;
				Utility.Instance.FormAbsPath(ref prj.NDISFilePath,
					ref prj.NDISVirtualPath, true );
				KTreeNode kTreeNode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode( prj.NDISVirtualPath );
				prj.NDISFilePath = kTreeNode.NDISFilePath;

				ProjectInfo prjInfo = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[dorbedexPrjName];
				if( prjInfo != null )
				{
					// A node already opened in this DORBEDEX project returns here with
					// prjAlreadyCreated set. No handler, KBS or generator is loaded for the
					// duplicate.
					prjAlreadyCreated = (iDAvE.Project) prjInfo.CreatedProjects[prj.NDISFilePath];
					if( prjAlreadyCreated != null )
					{
						openedPrj = prj;
						return;
					}
				}
				else
				{
					// The first project opened for an DORBEDEX name creates its ProjectInfo entry.
					prjInfo = new ProjectInfo();
					prjInfo.PrjName = dorbedexPrjName;
					WorkspaceMgr.Instance.prjInfos.Add( dorbedexPrjName, prjInfo );
				}

				// KBSProjFile is relative, so the KBS project file is looked up inside prjDir.
				prj.KBSProjPath = prjDir + prj.KBSProjFile;

				prj.ProjectDir = prjDir;
				prj.ProjectPath = prjDir + prj.ProjectName + ".davprj";

				if( prj.ProjectType == "KBS" )
				{
					KTreeNode prjnode = null;
					//This method is opening an already opened project.
					//So, setup the .KBS and other things...

					//Load the Handler for the KBS.
					iDAvE.IKBS kbsHandler = (iDAvE.IKBS)WorkspaceMgr.Instance.KBSHandlers[prj.KBSType];
					if(kbsHandler != null)
					{
						prj.kbs = kbsHandler;
					}
					else
					{
						string handlerPath = Path.Combine(Path.Combine(WorkspaceMgr.Instance.KBSRootDir,
							"Handlers"), prj.KBSType + "KBSHdlr.dll");
						Assembly KBSAssembly = Assembly.LoadFrom( handlerPath );
						prj.kbs = (iDAvE.IKBS) KBSAssembly.CreateInstance( 
							prj.KBSType + "KBSHdlr."  + prj.KBSType + "KBSHdlr");
						if( prj.kbs == null)
						{
							throw new Exception("Unable to load KBS Handler from - \"" +
								handlerPath + "\"");
						}
						WorkspaceMgr.Instance.KBSHandlers.Add(
							prj.KBSType, prj.kbs );
					}


					//Get the KBS from the Project.NDISfilepath
					prjnode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(prj.NDISVirtualPath);
					if( prjnode == null )
					{
						throw new Exception("NDIS File - \"" +
							prj.NDISFilePath + "\" not found" );
					}						

					//Open the KBS...
					string tPath = prjnode.ndInfo.tgtPath;
					string kbsPath = prj.NDISFilePath;
					if( ! Path.IsPathRooted( tPath ) )
						Utility.Instance.FormAbsPath( ref kbsPath,
							ref tPath, true );
					else kbsPath = tPath;
					if( ! prj.kbs.OpenKBS(kbsPath))
					{
						throw new Exception("Unable to open KBS - \"" +
							kbsPath + "\"" );
					}					

					//Open the KBS Project
					prj.prj = prj.kbs.OpenProject(prj.KBSProjPath, "");

					//Adding the Dialog Names to the KBS_Project
					int i = 0;
					if( prjnode.ndInfo.kbsInfo.dlgNames != null )
					{
						prj.DialogNames = new string[ prjnode.ndInfo.kbsInfo.dlgNames.Length ];
						foreach( Dialog s in prjnode.ndInfo.kbsInfo.dlgNames )
						{
							prj.DialogNames[i] = s.name;
							++i;
						}
					}

					//Adding the Generators
					i=0;
					if( prjnode.ndInfo.kbsInfo.genInfos != null )
					{
						prj.Generators = new iDAvE.IGenerator[ prjnode.ndInfo.kbsInfo.genInfos.Length ];
						string genPath = WorkspaceMgr.Instance.RootNDISPath;
						string treePath = @".\Generators\";
						Utility.Instance.FormAbsPath( ref genPath,
							ref treePath, true );
						foreach( Generator gen in prjnode.ndInfo.kbsInfo.genInfos )
						{
							iDAvE.IGenerator gInst = (iDAvE.IGenerator) WorkspaceMgr.Instance.Generators[gen.name];
							if( gInst != null )
							{
								prj.Generators[i] = gInst;
							}
							else
							{
								Assembly genAssembly = Assembly.LoadFrom( genPath + gen.name + "Generator.dll" );
								prj.Generators[i] = (iDAvE.IGenerator) genAssembly.CreateInstance( 
									gen.name + "Generator." + gen.name + "Generator" );
								if( prj.Generators[i] == null )
								{
									throw new Exception( "Unable to load " +  gen.name + " Generator" );
								}
								WorkspaceMgr.Instance.Generators.Add( gen.name, prj.Generators[i] );
							}
							++i;
						}
					}
				}
				else if(prj.ProjectType == "GROUP")
				{
					//Get the KBS from the Project.NDISfilepath
					KTreeNode prjnode = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(prj.NDISVirtualPath);
					if( prjnode == null )
					{
						throw new Exception("NDIS File - \"" +
							prj.NDISFilePath + "\" not found" );
					}						
					//This is a group method. Setup the global variables table...
					GlobVarTable gvt = new GlobVarTable();

					if( prjnode.ndInfo.groupInfo.globalVars != null )
					{
						gvt = new GlobVarTable();
						ArrayList alist = new ArrayList();
						foreach( GlobalVar var in prjnode.ndInfo.groupInfo.globalVars )
						{
							GlobVar tVar = new GlobVar();
							tVar.varGlobName = var.globalName;
							tVar.moduleName = var.module;
							tVar.varLocalName = var.localName;
							tVar.type = var.inOut;
							tVar.init = var.init;
							alist.Add( tVar );
						}
						if( alist.Count > 0 )
						{
							gvt.vars = new GlobVar[alist.Count];
							int i = 0;
							foreach( GlobVar var in alist )
							{
								gvt.vars[i] = var;
								i++;
							}
						}
					}
					//Create a "KBS".
					prj.kbs = new DAvE3FxCore.GroupKBS(prj, gvt );
					prj.prj = prj.kbs.OpenProject(prj.ProjectDir, "");
					((DAvE3FxCore.GroupKBS)prj.kbs).updateKBSDlgsDelegate = new DAvE3FxCore.GroupKBS.UpdateKBSDlgs(UpdateKBSDlgs);
				}
				else if( prj.ProjectType == "SELECTION" )
				{
					//The below has to be done to support multiple opens of a project.
					string temporaryPath = prjDir.Replace("(SELECTION)", "");
					// e.g. "C:\W\Sel(SELECTION)\" becomes "C:\W\Sel\".
					prj.ProjectDir = temporaryPath;
				}

				// Hashtable.Add throws if this NDIS path is already registered.
				prjInfo.CreatedProjects.Add( prj.NDISFilePath, prj );
			}
			catch( Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Add Project",
					"Add Project",
					"Error in Adding project details [Details: " + e.Message + "]",
					Severity.Error);
				// The error is shown here and then rethrown, so the caller's handler sees it as
				// well.
				throw e;
			}
			openedPrj = prj;
		}

		/// <summary>
		/// Updates the KBs dialogs of the project corresponding to a
		/// hash code.
		/// </summary>
		/// <param name="prj">The Project.</param>
		public static void UpdateKBSDlgs( iDAvE.Project prj )
		{
			// Projects without a registered controller are ignored.
			ProjectCon prjCon = (ProjectCon) WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
			if( prjCon != null )
				prjCon.UpdateKBSDialogs();
		}
		#endregion Project Handling
	}
}
