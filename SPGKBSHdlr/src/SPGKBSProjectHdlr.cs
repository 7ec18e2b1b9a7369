using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using SpreadsheetGear;

using DAvE3FxCore;
using iDAvE;

namespace SPGKBSHdlr
{
	
	// Hold all the function dealing with the whole KBSfile
	public class SPGKBSProjectHdlr : IKBSProject, IDatabase, IDisposable
	{
		#region Member_Variables
		
		string projfile;		
		string projpath;
		string kbsname;
		string kbsPath;
		
        public Hashtable guiDef;

        public Hashtable GlbOutVar;
        public Hashtable GlbMemMap;

        const string PopWinVarName = "PopupShow";
        const string PopWinShow = "1";
        const string PopWinNoShow = "0";
        const string PopWinNotReq = "2";

        const string DataSheetName = "DB1";
    
		bool isDisposed=false;

        private System.IO.FileStream fileStream = null;

        private SpreadsheetGear.IWorkbook spgBook = null;
		#endregion //Member_Variables

		#region GlobalRegVar

		// Constructor to create instance for Popup Window in KBS
		public SPGKBSProjectHdlr()
		{			
			projfile = string.Empty;			
			projpath = string.Empty;
			kbsname = string.Empty;
            spgBook = null;
            GlbOutVar = new Hashtable();
            guiDef = new Hashtable();
            GlbMemMap = new Hashtable();			
            BuildGlbRegVar();
            // kbsname is still empty here, so the registry name is "PopupShow" with no suffix.
            string val = DAvE3FxCore.Utility.Instance.RegistryR(DAvE3FxCore.Utility.Instance.AppRegPath, PopWinVarName +kbsname);
            // A stored "0" or "1" is applied through PutVar. A value of "2" or higher, or a
            // missing or empty one, leaves the variable untouched.
            if (val != null && val != string.Empty && int.Parse(val) < int.Parse(PopWinNotReq))
            {
                if (val == PopWinShow)
                    PutVar(PopWinVarName, true);
                else
                    PutVar(PopWinVarName, false);
            }
			
		}

        // Constructor 
        public SPGKBSProjectHdlr(string projFile, SpreadsheetGear.IWorkbook wbook, string kbsFilePath)
		{
            projfile = projFile;			
			projpath = string.Empty;
			this.kbsname = string.Empty;
            // The third parameter is the base file path. kbsPath keeps the full path, and kbsname
            // becomes its file name without extension.
            this.kbsPath = kbsFilePath;
			spgBook = wbook;
			guiDef = new Hashtable();
            GlbOutVar = new Hashtable();
			GlbMemMap = new Hashtable();
			// kbsname has to be set before the registry read below, because the registry name
			// includes it.
			this.kbsname = GetKBSName(kbsFilePath);

			BuildGlbRegVar();
            string val = DAvE3FxCore.Utility.Instance.RegistryR(DAvE3FxCore.Utility.Instance.AppRegPath, PopWinVarName + this.kbsname);
            if (val != null && val != string.Empty && int.Parse(val) < int.Parse(PopWinNotReq))
            {
                if (val == PopWinShow)
                    PutVar(PopWinVarName, true);
                else
                    PutVar(PopWinVarName, false);
            }
            // The lock is taken last, after the workbook passed in has been loaded.
            LockKBSFile();
		}

		// Destructor
		~SPGKBSProjectHdlr()
		{
			Dispose(false);
		}
        private void CopyDBSheets()
        {
            SpreadsheetGear.IWorkbook book = SpreadsheetGear.Factory.GetWorkbook(kbsPath);
            SpreadsheetGear.IRange InRng = book.Worksheets[DataSheetName].Cells["MotorTableRange"];
            spgBook.Worksheets[DataSheetName].Cells["MotorTableRange"].Value = InRng.Value;
            spgBook.Save();
        }

		//Gets the KBS Name 
		private string GetKBSName(string kbspath)
		{
			char[] delimiter ={'\\', '/'};
			string kbsname = "";
			foreach(string tmpstr in kbspath.Split(delimiter))
				kbsname = tmpstr;
			int index = kbsname.LastIndexOf(".");
			if(index >= 0)
				kbsname = kbsname.Remove(index,kbsname.Length - index);		
			
			return kbsname;
		}
		/* Function IsBinary checks whether the string value contains only 0 and 1
		 * If this is not a binary value then this function returns false
		 * else it returns TRUE
		 * This function will be called from PutVar and SetValue
		 * > Delibaerately we have not allowed 0x,0b and b or B infront of the bt number from file.
		 */
		private bool IsBinary(string bval)
		{
			bool bFlag = true;
			try
			{
				Regex objNotBinaryPattern = new Regex("[^0-1]");
				
				Regex objBinaryPattern = new Regex("^[0-1]+$"); // allow only 0-1 digits for the comparison
				bFlag = !objNotBinaryPattern.IsMatch(bval) && objBinaryPattern.IsMatch(bval);
			}
			catch
			{
				bFlag = false;
			}
			return bFlag;
		}

        //Locks the KBS File so that other DAvE don't open the same kbs
        private void LockKBSFile()
        {
            try
            {
                if (fileStream == null)
                {
                    fileStream = new System.IO.FileStream(projfile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                }
            }
            catch
            { }

        }

        //Unlocks the KBS, Works opposite to LockKBSFile()
        private void UnLockKBSFile()
        {
            try
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Reads the GLBRegVars range. The first column of each row is "Source;Linked1;Linked2",
        /// which gives GlbMemMap["Source"] a RegVar for Linked1 and for Linked2. Empty segments are
        /// skipped, and a later row with the same source replaces an earlier one. With no workbook,
        /// or no such sheet or range, the map stays empty.
        /// </summary>
        private void BuildGlbRegVar()
        {
            try
            {
                if (spgBook != null)
                {
                    SpreadsheetGear.IRange RegVarRng = spgBook.Worksheets["GLB_RegVars"].Cells["GLBRegVars"];
                    object ReturnedValue = RegVarRng.Value;
                    RegVarRng = null;

                    System.Array array = ReturnedValue as System.Array;
                    int num = array.GetLength(0);
                    char[] lineChar = { ';' };
                    for (int j = 0; j < num; j++)
                    {
                        string s = array.GetValue(j, 0) as string;
                        string[] glbRegVars = s.Split(lineChar);
                        ArrayList val = new ArrayList();

                        for (int i = 1; i < glbRegVars.Length; i++)
                        {
                            if (glbRegVars[i] != "" && glbRegVars[i] != null)
                            {
                                RegVar rv = new RegVar();
                                rv.RegVarName = glbRegVars[i];
                                val.Add(rv);
                            }
                        }
                        this.GlbMemMap[glbRegVars[0]] = val;
                    }
                }
            }
            catch
            {
                //Glb Reg Var Not found, So just return;
            }
        }

        //This function finds the GLb Reg vars that are linked by the changed varname and updates the linked variables in kbs.
        //And invokes the Cchanged handler registered.
        private void VarChangedHandler(string varname)
        {
            try
            {
                ArrayList val = (ArrayList)this.GlbMemMap[varname];
                if (val == null)
                    return;
                for (int i = 0; i < val.Count; i++)
                {
                    RegVar rv = (RegVar)val[i];

                    string glbvarname = rv.RegVarName;
                    SpreadsheetGear.IRange vRng = null;
                    try
                    {
                        vRng = spgBook.Worksheets["Vars"].Cells[glbvarname];
                    }
                    catch
                    {
                    }
                    if (vRng != null) //else linkhandler should set the value
                    {
                        VarChangedHdlr chdlr = (VarChangedHdlr)GlbOutVar[rv.RegVarName];
                        if (chdlr != null)
                        {
                            chdlr(this, rv.RegVarName, vRng.Value);
                            rv.RegVarValue = vRng.Value;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "VarChangedHandler", e.Message, Severity.kCritical);
            }
        }
		#endregion //GlobalRegVar

		#region Base_Functions

		//This method save the speadsheet book if it is not marked as readonly.
		public bool SaveBook()
		{
			// The lock stream is closed before saving so the save can write the file, and the lock
			// is taken again afterwards. A book marked ReadOnlyRecommended is not saved, yet the
			// method still returns true.
			try
			{
                if (spgBook != null )
                {
                    if (spgBook.ReadOnlyRecommended == false)
                    {
                        UnLockKBSFile();
                        spgBook.Save();
                        LockKBSFile();
                    }
                }
			
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "SaveBook", e.Message, DAvE3FxCore.Severity.kCritical);
				return false;
			}

			return true;
		}
		/// <summary>
		/// "&amp;" is escaped first so the entities added after it are not escaped again. For
		/// example, "&lt;a&amp;b&gt;" becomes "&amp;lt;a&amp;amp;b&amp;gt;". Double quotes are left
		/// as they are, and the output is used inside single-quoted attributes. Null gives an empty
		/// string.
		/// </summary>
		private string XMLReplace(object strobj)
		{
			if(strobj == null)
				return string.Empty;
			
			string str = string.Empty;
			try
			{
				str = strobj.ToString();

				str = str.Replace("&", "&amp;");
				str = str.Replace("'", "&apos;");
				str = str.Replace("<", "&lt;");
				str = str.Replace(">", "&gt;");
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "XMLReplace", e.Message, DAvE3FxCore.Severity.kCritical);
			}
			return str;
		}

		/// <summary>
		/// flag true takes column 0 of each row and false takes column 1. A single value is wrapped
		/// as one row. Null returns null. On failure the rows gathered so far are returned.
		/// </summary>
		private string[] GetDialogs(object parr, bool flag)
		{
			ArrayList alist = new ArrayList();
			try 
			{
				if (parr == null)
				{
					return null;
				}
                System.Array array = parr as System.Array;

				if (array == null)
				{
					object[] objarr = { parr };
					array = objarr;
				}

				int num = array.GetLength(0);
				int num2 = (array.Rank > 1) ? array.GetLength(1): 1;
				int[] indices = new int[array.Rank];
				object[] values = new object[num2];
				for (int i = 0; i < array.Rank; i++)
				{
					indices[i] = array.GetLowerBound(i);
				}
				
				for (int i = 0; i < num; i++)
				{
					// The column index is reset to its lower bound at the start of each row.
					if (indices.Length > 1)
						indices[1] = array.GetLowerBound(1);

					for (int j = 0; j < num2; j++)
					{
						values[j] = array.GetValue(indices);
						if (indices.Length > 1)
							indices[1]++;
					}
					if (flag)
						alist.Add(values[0]);
					else
						alist.Add(values[1]);
					indices[0]++;
				}
			}
			catch (Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "GetDialogs", e.Message, Severity.kWarning);
			}
			return (string[])alist.ToArray(typeof(string));
		}

		/// <summary>
		/// Row 0 is a header, and columns are matched by header text, so column order is free and
		/// unknown headers are ignored. Each later row becomes one Module. Null returns null.
		/// </summary>
		private Module[] FrameModules(object modules)
		{
			ArrayList alist = new ArrayList();
			try
			{
				if (modules == null)
				{
					return null;
				}
                System.Array array = modules as System.Array;

				if (array == null)
				{
					object[] objarr = { modules };
					array = objarr;
				}

				int num = array.GetLength(0);
				int num2 = (array.Rank > 1) ? array.GetLength(1): 1;

				for (int i = 1; i<num; i++)	//only from the second row
				{
					Module module = new Module();
					for (int j = 0; j<num2; j++)
					{
						string str = array.GetValue(0, j) as string;
						if (str != null && str != string.Empty)
						{
							switch(str)
							{
								case "Module":
									module.name = array.GetValue(i, j) as string;
									break;
								case "Module Caption":
									module.text = array.GetValue(i, j) as string;
									break;
								case "Description":
									module.description = array.GetValue(i, j) as string;
									break;
								case "Flags":
									if (array.GetValue(i, j) == null)
									{
										module.flags = string.Empty;
									}
									else
									{
										module.flags = array.GetValue(i, j) as string;
									}
									break;
								case "Dialogs":
									{
										string strDlg = array.GetValue(i, j) as string;
										if ((strDlg != null) && (strDlg != string.Empty))
										{
											// "^[Name]" refers to a range on the GUI sheet,
											// qualified with the book name. For example,
											// "^[DlgList]" becomes "<book>!DlgList", and that
											// range's first column lists the dialogs. Any other
											// text is taken as a single dialog name.
											if (strDlg.StartsWith("^[") && strDlg.EndsWith("]"))
											{
												string formula = spgBook.Name + @"!" + strDlg.Substring(2, strDlg.Length - 3);
											
												SpreadsheetGear.IRange c = spgBook.Worksheets["GUI"].Cells[formula];
                                                System.Array array1 = c.Value as System.Array;

												module.dialog = GetDialogs(array1, true);
											}
											else
											{
												module.dialog = new string[] {strDlg};
											}
										}
									}
									break;
							}
						}
					}
					alist.Add(module);
				}
			}
			catch (Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("EXCELKBSHdlr", "FrameModueles", e.Message, Severity.kWarning);
			}
			return (Module[])alist.ToArray(typeof(Module));
		}
		
		/// <summary>
		/// Columns are found by the header names StatusName, StatusCaption and StatusValue. Cells
		/// that are not text are written as empty attributes. Input that is not an array returns an
		/// empty string.
		/// </summary>
		private string FrameStatusXMLFile(object statusDef)
		{
			StringBuilder sb = null;
            System.Array array = statusDef as System.Array;
			try
			{
				sb = new StringBuilder();
				sb.AppendFormat("<KBSStatus>\n");

				int row = array.GetLength(0);
				int num2 = (array.Rank > 1) ? array.GetLength(1): 1;

				for (int i = 1; i < row; i++)
				{
					string strName = string.Empty;
					string strCaption = string.Empty;
					string strval = string.Empty;

					for (int j = 0; j < num2; j++)
					{
						string str = array.GetValue(0, j) as string;
						if (str != null && str != string.Empty)
						{
							switch(str)
							{
								case "StatusName":
									strName = array.GetValue(i, j) as string;
									break;
								case "StatusCaption":
									strCaption = array.GetValue(i, j) as string;
									break;
								case "StatusValue":
									strval = array.GetValue(i, j) as string;
									break;
							}
						}	
					}
					sb.AppendFormat("<StatusItem Name = '{0}' Caption = '{1}' Value = '{2}' />\n", XMLReplace(strName), XMLReplace(strCaption), XMLReplace(strval));
				}
				sb.AppendFormat("\n</KBSStatus>");
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "FrameStatusXMLFile", e.Message, Severity.kWarning);
				return string.Empty;
			}
			return sb.ToString();
		}

		//Called From FrameMenuXml(), primarily for GUI Guardian to Frame the Menu
		private string FrameMenuXMLFile(string menuname, object menuDef)
		{
			StringBuilder sb = null;
            System.Array array = menuDef as System.Array;

			try
			{
				sb = new StringBuilder();
				sb.AppendFormat("<Menu Name = '{0:}' >\n", XMLReplace(menuname));

				int row = array.GetLength(0);
				int num2 = (array.Rank > 1) ? array.GetLength(1): 1;

				for (int i = 1; i < row; i++)
				{
					string strCaption = string.Empty;
					string strName = string.Empty;
					string strCommand = string.Empty;
					string strOption = string.Empty;
					
					for (int j = 0; j < num2; j++)
					{
						string str = array.GetValue(0, j) as string;
						if (str != null && str != string.Empty)
						{
							switch(str)
							{
								case "MenuName":
									strName = array.GetValue(i, j) as string;
									break;
								case "Option":
									strOption = array.GetValue(i, j) as string;
									break;
								case "MenuCommand":
									strCommand = array.GetValue(i, j) as string;
									break;
								case "MenuCaption":
									strCaption = array.GetValue(i, j) as string;
									break;
							}
						}	
					}
					sb.AppendFormat("<MenuItem Caption = '{0}' Command = '{1}' Name = '{2}' Option = '{3}' />\n", 
						XMLReplace(strCaption), XMLReplace(strCommand), XMLReplace(strName), XMLReplace(strOption));
				}
				sb.AppendFormat("\n</Menu>");
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "FrameMenuXMLFile", e.Message, Severity.kWarning);
				return string.Empty;
			}
			
			return sb.ToString();
		}
		public 	 bool ArrayCompare(System.Array ar1, System.Array ar2)
		{
			try
			{
				// Either array being null, or the two lengths differing, counts as unequal.
				if((ar1 == null)||(ar2 == null))
					return false;
				if(ar1.Length != ar2.Length)
					return false;
				for(int i =0; i< ar1.GetLength(0);i++)
				{
					if(Convert.ToString(ar1.GetValue(i,0)) != Convert.ToString(ar2.GetValue(i,0)))
						return false;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the dialog XML from a definition array. Row 0 holds property names, row 1 the
		/// form's own values (column 0 is the form name) and each row from 2 on is a control, with
		/// its name in column 0 and its element type in column 1. When guiDef already holds the
		/// previous definition for this dialog, only changed values are written. The first call,
		/// with nothing cached, writes everything.
		/// </summary>
		private string FrameXMLFile(string dialogName, object dlgDef)
		{
			StringBuilder sb = null;
            System.Array oldGuiDef = guiDef[dialogName] as System.Array;
            System.Array newguiDef = dlgDef as System.Array;

			try
			{
				sb = new StringBuilder();
				sb.AppendFormat("<Form Name = '{0:}' ", XMLReplace(newguiDef.GetValue(1, 0)));
				int row = newguiDef.GetLength(0);
				int num2 = (newguiDef.Rank > 1) ? newguiDef.GetLength(1): 1;
				// formed the string for Dialog Property
				for (int i = 2; i < num2; i++)
				{
					// OtherProperties holds raw attribute text. It is inserted as is, without
					// escaping, and the form row always sends it.
					if(newguiDef.GetValue(0,i).ToString() == "OtherProperties")
					{
						sb.AppendFormat("{0:} ", newguiDef.GetValue(1, i));
					}
					else
					{
						if(oldGuiDef != null)
						{
							if(XMLReplace(oldGuiDef.GetValue(1,i)) != XMLReplace(newguiDef.GetValue(1,i)))//To avoid sending repeated Strings
							{
								sb.AppendFormat("{0:}='{1:}' ", XMLReplace(newguiDef.GetValue(0, i)), 
									XMLReplace(newguiDef.GetValue(1, i)));
							}
						}
						else
						{
							sb.AppendFormat("{0:}='{1:}' ", XMLReplace(newguiDef.GetValue(0, i)), 
								XMLReplace(newguiDef.GetValue(1, i)));
						}
					}
				}
				sb.Append(">\n");

				// formed the string for all Dialog Controls
				StringBuilder sbi = null; string ctrlTypeName = "";
				for (int i = 2; i < row; i++)
				{
					StringBuilder tempSB = new StringBuilder();
                    int count = 0; ;
					sbi = null;
					ctrlTypeName = newguiDef.GetValue(i, 1).ToString();
					tempSB.AppendFormat("<{0:} Name = '{1:}' ", 
						XMLReplace(newguiDef.GetValue(i, 1)), 
						XMLReplace(newguiDef.GetValue(i, 0)));
						
					for (int j = 2; j < num2; j++)
					{
						if(newguiDef.GetValue(0,j).ToString() == "OtherProperties")
						{
							if(oldGuiDef != null)
							{
								if(oldGuiDef.GetValue(i,j) != newguiDef.GetValue(i,j))
								{
									tempSB.AppendFormat("{0: } ", newguiDef.GetValue(i,j));
									count ++;
								}
							}
							else
							{
								tempSB.AppendFormat("{0:} ", newguiDef.GetValue(i, j));
							}
						}
						else if(newguiDef.GetValue(0,j).ToString() == "Value")
						{
							if(oldGuiDef != null)
							{
								// A TextBox whose value is empty is always written, even when it
								// matches the cached definition.
								if(oldGuiDef.GetValue(i,j) != newguiDef.GetValue(i,j) || 
									(XMLReplace(newguiDef.GetValue(i,j)) == string.Empty && newguiDef.GetValue(i, 1).ToString() == "TextBox"))
								{
									tempSB.AppendFormat("{0:}='{1:}' ", newguiDef.GetValue(0,j).ToString(), XMLReplace(newguiDef.GetValue(i,j)));
									count ++;
								}
							}
							else
							{
								tempSB.AppendFormat("{0:}='{1:}' ", newguiDef.GetValue(0,j).ToString(), XMLReplace(newguiDef.GetValue(i,j)));
							}
						}
						else
						{
							if(newguiDef.GetValue(0,j).ToString() == "Options")
							{
								try
								{
									if(XMLReplace(newguiDef.GetValue(i, j)) != "")
									{
										sbi = new StringBuilder();

										// The option list is held as a range name, and that range
										// is read from the sheet "Vars_" + dialog name. The list
										// just read is compared with the cached one, and a new
										// list is stored in guiDef under the control name.
										System.Array originalOptions = guiDef[newguiDef.GetValue(i, 0).ToString()] as System.Array;
										string exlOptName = newguiDef.GetValue(i, j).ToString();
                                        SpreadsheetGear.IRange OptionRng = spgBook.Worksheets["Vars_" + dialogName].Cells[exlOptName];
										System.Array newOptions = ConvertToSystemArray(OptionRng);
										OptionRng = null;
										if(ArrayCompare(newOptions,originalOptions) == false)
										{
											count ++;
											guiDef[newguiDef.GetValue(i, 0).ToString()] = newOptions;
											if(newOptions != null)
											{
											    int orow = newOptions.GetLength(0);
											    int ocol = (newOptions.Rank > 1) ? newOptions.GetLength(1): 1;
												for(int k=0; k<orow; k++)
												{
													string strOption = string.Empty;
													if (ocol > 1)
													{
														for (int m = 0; m < ocol; m++)
														{
															// Each cell of a multi-column option row is followed
															// by two tabs. For example, the cells A and B become
															// "A\t\tB\t\t".
															strOption = strOption + newOptions.GetValue(k,m).ToString() + "\t\t";
														}
													}
													else
													{
														strOption = newOptions.GetValue(k, 0).ToString();
													}
													sbi.AppendFormat("<Option Value = '{0:}' />", new object[] {XMLReplace(strOption)});
												}
											}
										}
									}
								}
								catch
								{
								}
								// Any failure in the Options column is ignored. The continue keeps
								// that column out of the plain-property branch below.
								continue;
							}
							//Used when the KBS Writer wants to update controls like TextBox DataGrid
							if(oldGuiDef != null)
							{
                                // A value starting with "^[" is written every time, even when its
                                // text has not changed.
                                if (XMLReplace(newguiDef.GetValue(i, j)).StartsWith("^[") || XMLReplace(oldGuiDef.GetValue(i,j)) != XMLReplace(newguiDef.GetValue(i,j)))
								{
									tempSB.AppendFormat("{0:}='{1:}' ", newguiDef.GetValue(0, j).ToString(), XMLReplace(newguiDef.GetValue(i, j)));
									count ++;
								}
							}
							else
							{
								tempSB.AppendFormat("{0:}='{1:}' ", newguiDef.GetValue(0, j).ToString(), XMLReplace(newguiDef.GetValue(i, j)));
							}
						}
					}
					// A control that has options is written with a child Options block and a
					// closing tag named after its element type from column 1. Otherwise it is
					// written as a self-closing element.
					if(sbi == null || sbi.ToString() == "")
						tempSB.Append(" />\n");
					else
					{
						tempSB.Append(" >\n");
						tempSB.Append("<Options>\n");
						tempSB.Append(sbi.ToString());
						tempSB.Append("</Options>\n");
						tempSB.AppendFormat("</{0:}>", ctrlTypeName);
					}

					// When a cache exists, a control with no counted change is left out of the
					// output entirely.
					if (count > 0 || oldGuiDef == null)
						sb.Append(tempSB.ToString());
				}
				sb.Append("</Form>\n");
			}
			catch(Exception e)
			{
                DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "FrameXMLFile", e.Message, Severity.kWarning);
				// Returns null rather than an empty string on failure, and callers pass that on.
				return null;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns a Count-by-1 object array.
		/// </summary>
		private System.Array ConvertToSystemArray(SpreadsheetGear.IRange rng)
		{
			System.Array array1 = System.Array.CreateInstance(System.Type.GetType ("System.Object"), rng.Count,1);
			for (int i = 0; i < rng.Count; i++)
			{
                if (rng[i,0] == null)
                {
                    array1.SetValue("", i, 0);
                }
                else
                {
                 array1.SetValue(rng[i, 0].Value, i, 0);
                }
			}

			return array1;
		}

		/// <summary>
		/// Row 0 is a header. A row whose first cell is "^[Range]" becomes a child element, built
		/// recursively from that range on the Vars sheet. Its description comes from column 5 and
		/// its caption from column 6 by position, not by header. Every other row becomes a
		/// ConfigVar.
		/// </summary>
		private ConfigElem FrameConfigElement(object cfgobj)
		{
			ConfigElem cfgElement = new ConfigElem();
			ArrayList alist = new ArrayList();
			ArrayList tablist = new ArrayList();

			try
			{
                System.Array array = cfgobj as System.Array;
				int row = array.GetLength(0);
				int col = (array.Rank > 1) ? array.GetLength(1): 1;//for dynamic creatioin of 2 D Array
				bool flag = false;
				for (int i = 1; i < row; i++)	//only from the second row
				{
					ConfigVar cfgvar = new ConfigVar();
					for (int j = 0; j < col; j++)
					{
						string strRngName = array.GetValue(i, 0).ToString();
						if(strRngName.StartsWith("^[") && strRngName.EndsWith("]"))
						{
							// For example, "^[Sub]" gives "Sub".
							string range = strRngName.Substring(2,strRngName.Length-3);

							SpreadsheetGear.IRange c = spgBook.Worksheets["Vars"].Cells[range];
							object obj = c.Value;
							c = null;

							ConfigElem child = FrameConfigElement(obj);

							child.name = strRngName.Substring(2,strRngName.Length-3);
							child.description = array.GetValue(i, 5) as string;
							child.caption = array.GetValue(i, 6) as string;
							alist.Add(child);
							flag = true;
							break;
						}
						// A failure reading a single cell is ignored and leaves that field at its
						// default.
						try
						{
							string str = array.GetValue(0, j) as string;
			
							{
								switch(str)
								{
									case "Var name":
										cfgvar.name = array.GetValue(i, j).ToString();
										break;
									case "Value":		
										cfgvar.val = array.GetValue(i, j);
										break;
									case "Default":		
										cfgvar.defval = array.GetValue(i, j);
										break;
									case "Flags":		
										cfgvar.flags = array.GetValue(i, j).ToString();
										break;
									case "Format":
										cfgvar.format = array.GetValue(i, j).ToString();
										break;
									case "Description":
										cfgvar.description = array.GetValue(i, j).ToString();
										break;
									case "Vars_Caption":
										cfgvar.caption = array.GetValue(i, j).ToString();

										// The fallback to name works only when the "Var name"
										// column comes before "Vars_Caption".
										if(cfgvar.caption == null || cfgvar.caption == string.Empty)
											cfgvar.caption = cfgvar.name;
										break;
									case "Vars_Value":
										cfgvar.displayVal = array.GetValue(i, j).ToString();
										if(cfgvar.displayVal == null)
											cfgvar.displayVal = cfgvar.val;
										break;
								}
							}
						}
						catch
						{
						}
					}
					if (!flag)
						tablist.Add(cfgvar);

					flag = false;
				}
				
				
				cfgElement.vartable = (ConfigVar[])tablist.ToArray(typeof(ConfigVar));
				cfgElement.children = (ConfigElem[])alist.ToArray(typeof(ConfigElem));
			}
			catch(Exception e)
			{
                DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "FrameConfigElement", e.Message, Severity.kCritical);
			}
			return cfgElement;

		}
		
		#endregion //Base_Functions
	
		#region DerivedClass_Functions
		//dummy function
		public string SendEvent(string dialogName, string controlName, string eventName, object valueobj)
		{
			return null;
		}
		//IDAvE interface function.

		public Validation PutVar(string varname, object val)
		{
			Validation vld = new Validation();

			bool bflag = false;

			// formed the string for Dialog Property
			try
			{
				// The popup setting is also kept per KBS in the registry, as "1" or "0", so the
				// constructors can restore it on the next open.
				if (varname != null && (varname.Trim() == PopWinVarName))
				{
					if (bool.Parse(val.ToString()))
					{
	                    DAvE3FxCore.Utility.Instance.RegistryW(DAvE3FxCore.Utility.Instance.AppRegPath, PopWinVarName + kbsname, PopWinShow);
					}
					else
					{
	                    DAvE3FxCore.Utility.Instance.RegistryW(DAvE3FxCore.Utility.Instance.AppRegPath, PopWinVarName + kbsname, PopWinNoShow);
					}
				}

				SpreadsheetGear.IRange c = spgBook.Worksheets["Vars"].Cells[varname];

				SpreadsheetGear.IRange format = null;
				try
				{
					format = spgBook.Worksheets["Vars"].Cells[varname + "_Format"];
				}
				catch
				{
				}
				// get the value of format range; a format other than "X" stores the value typed
				if (format == null || (format.Value as string) != "X")
				{
					try
					{
						bool boolVal = bool.Parse(val.ToString());
						c.Value = boolVal;
						bflag = true;
					}
					catch
					{
					}
					if(!bflag && (!IsBinary(val as string)))
					{
						try
						{
							int intVal = int.Parse(val.ToString());
							c.Value = intVal;
							bflag = true;
						}
						catch
						{
						}
					}
					if(!bflag && (!IsBinary(val as string)))
					{
						try
						{
							double dblVal = double.Parse(val.ToString());
							c.Value = dblVal;
							bflag = true;
						}
						catch
						{
						}
					}
					if(!bflag)
					{
						if (val == null)
						{
							c.Value = "";
						}
						else
						{
							c.Value = val.ToString();
						}
					}
				}
				else
				{
					if(val == null)
					{
						c.Value = "";
					}
					else
					{
						c.Value = val.ToString();
					}
				}
                // Recalculation has to come before the "_VLD" cell is read, so that its formula
                // sees the new value.
                spgBook.WorkbookSet.Calculate();
				SpreadsheetGear.IRange vrng = null;
				try
				{
					vrng = spgBook.Worksheets["Vars"].Cells[varname + "_VLD"];
				}
				catch
				{
				}
				if(vrng != null)
				{
					if(vrng.HasFormula)
					{
						// Assigning the formula back to itself makes this cell recompute before
						// its value is read.
						vrng.Formula = vrng.Formula;
					}
                    // The validation cell holds "<code>|<message>". For example, "2|Out of range"
                    // gives code 2 with that message. A non-empty result returns at once, so
                    // VarChangedHandler is not called.
                    string tempValue = (string)vrng.Value;
					char[] charSeparators = new char[] {'|'};
					if(tempValue != null && tempValue != string.Empty)
					{
						string[] result;
						result = tempValue.Split(charSeparators);
                        vld.code = (Validation.ValidationCode)int.Parse(result[0]);
						vld.message = result[1];
						return vld;
					}
				}
			}
			catch(Exception e)
			{
				// Errors on names ending in "_VLD_FB" are not shown, but they still return
				// kInvalidValue.
				if(!varname.EndsWith("_VLD_FB"))
					DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "PutVar", e.Message, Severity.kCritical);
				vld.code = Validation.ValidationCode.kInvalidValue;
				vld.message = "Invalid Value";

				return vld;
			}
			vld.code = Validation.ValidationCode.kSuccess;
			vld.message = "Success";
			VarChangedHandler(varname);
			return vld;
		}
		
		/// <summary>
		/// Registering for certain Glb Reg Var for KBS to receive Update Notification for those variables.
		/// The Output variables present in KBSs global variables will be updated in Excel KBS immedialtey upon change, subsequent notification will be provided to DAvE 
		/// </summary>
		/// <param name="varname"></param>
		/// <param name="hdlr"></param>
		public void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr)
		{
			// One handler is kept per variable. Registering again replaces the previous handler.
			GlbOutVar[varname] = hdlr;
		}
		
		public string GetDialogState(string dlgname)
		{
			
			//Access the definition of the dialog
			string strXml = null;
			try
			{
				if(spgBook != null)
				{
					SpreadsheetGear.IRange defRng = spgBook.Worksheets["GUI_"+dlgname].Cells[dlgname + "_Def"];
					object obj = defRng.Value;
					defRng = null;
					
					if (obj != null)
					{
						strXml = FrameXMLFile(dlgname, obj);
                        // The cache is stored only after FrameXMLFile has run, so the framing
                        // compares against the previous call's definition. Swapping these two
                        // lines would make every later call find no changes.
                        guiDef[dlgname] = obj;
					}
				}
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "GetDialogState:" + dlgname, e.Message + " Dialog Definition not found", Severity.kCritical);
				return null;
			}
			return strXml;
		}

		//Returns the kbs version variable in the KBS.
		//KBS should have KBSVersion variable and DAvE 3.0 read this variable accordingly.
		public string GetKBSVersion()
		{
			string strVersion = string.Empty;
			try
			{
				if(spgBook != null)
				{
					SpreadsheetGear.IRange VrsnVar = spgBook.Worksheets["Vars"].Cells["KBSVersion"];
					
					strVersion = VrsnVar.Value.ToString();
				}
			}
			catch
			{
			}

			return strVersion;
		}

		public string KBSName
		{
			get{ return kbsname;}
		}

		public void SetDebugMode(bool bFlag)
		{

		}
		/// <summary>
		/// Returns the config Data in DAvE 3.0 Format as defined in ../DAvE3/KBSMgrIF/KBSMgrProvider.cs
		/// </summary>
		/// <param name="moduleName"></param>
		/// <returns></returns>
		public ConfigElem GetConfigData(string moduleName)
		{
			// A null moduleName means the range named after the KBS. Failures are reported, and
			// null is returned.
			ConfigElem cfgObtain = null;
			try
			{
				
				if(moduleName == null)
				{
					if(kbsname != null && kbsname != string.Empty)
						moduleName = kbsname;
					else
						return null;
				}
					
				SpreadsheetGear.IRange cfgRngs = spgBook.Worksheets["Vars"].Cells[moduleName];
				object obj = cfgRngs.Value;	
				cfgObtain = FrameConfigElement(obj);
				cfgObtain.name = moduleName;

			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "GetConfigData", e.Message + " Config Variables Not Found in KBS", Severity.kCritical);
			}

			return cfgObtain;
		}

		public string KBSProjectName
		{
			get {return Path.GetFileNameWithoutExtension(KBSProjectPath);}
		}

		// Get all the GLobal Method functions from the HDlr
		public string KBSProjectPath
		{
			get {return projfile;}
		}		
		//calls the excel's save as function and saves the kbs or else same as earlier
		public bool SaveAs(string projpath,string projname)
		{
			try
			{
				UnLockKBSFile();
				// The target is plain concatenation, so projpath has to end with a separator. The
				// file is written in the Excel 97-2003 format.
				spgBook.SaveAs(projpath + projname + SPGKBSHdlr.SPGKbsExtn, SpreadsheetGear.FileFormat.Excel8);
				LockKBSFile();
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "SaveAs", e.Message, Severity.kCritical);
				return false;
			}
			return true;
		}
		
		public Module[] GetModules()
		{
			Module[] modules = null;
			
			try
			{
				SpreadsheetGear.IRange c = spgBook.Worksheets["GUI"].Cells["Modules"]; 
				object obj = c.Value;
				c = null;
				modules = FrameModules(obj);
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "GetModules", e.Message, Severity.kCritical);
				return null;
			}
			return modules;
		}	
		
		// close the kbs object
		public bool Close(bool bSaveProject)	
		{
			// Order: save, clear the maps, close the workbook, dispose, and unlock last.
			// Afterwards the maps are null and the instance cannot be used. Always returns true.
			try
			{
				if(bSaveProject)
				{
					SaveBook();
				}
                guiDef.Clear();
				GlbOutVar.Clear();
                this.GlbMemMap.Clear();

			    spgBook.Close();
                try
                {
                    // ReleaseComObject throws for objects that are not COM wrappers. That error is
                    // ignored.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(spgBook);
                }
                catch
                {
                }
			    spgBook = null;
				Dispose();
                UnLockKBSFile();
			}
			catch
			{
			}

			return true;
		}
		//gets a perticular variable from the excel sheet and returns back
		public object GetVar(string varname)
		{
			try
			{
                SpreadsheetGear.IRange vRng = spgBook.Worksheets["Vars"].Cells[varname];
				if(vRng.HasFormula)
				{
					vRng.Formula = vRng.Formula;
				}
				object obj = vRng.Value;
				vRng = null;
				return obj;
			}
			catch(Exception e)
			{
				DAvE3FxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "GetVar", e.Message + " Error getting Value from KBS:" + varname, Severity.kCritical);
				return null;
			}
		}

		//by this the under Operation object path versioning can be taken care 
		//not supported as of now 
		
		public bool Rename(string projname)
		{
			return false;
		}

		public string GetStatus()
		{
			string strXml = null;
			
			try
			{
				if(spgBook != null)
				{
					SpreadsheetGear.IRange statusval = spgBook.Worksheets["Vars"].Cells["KBSStatus"];
					object obj = statusval.Value;
					statusval = null;
					if (obj != null)
					{
						strXml = FrameStatusXMLFile(obj);
					}
				}
			}
			catch
			{
				return null;
			}

			return strXml;
		}

		// has internal kbs gernetor or not , if it has any interal kbs generator
		public bool IsInternalGenPresent()
		{
			return false;
		}
		
		//takes the two functions publish and wat not
		// Online Updater Tool or the Tool Chain Plugins
		public bool Update(string KBSPath)
		{
			return false;
		}



		#region GETVares_FROM_GUI
		// This method is used in Validation part to give the SolutionDialog the PRangeList	
		public string[] GetRangeList(string dlgname, string rangename)
		{
			string[] ReturnedString = null;
			
			try
			{
                if (spgBook != null)
                {
                    SpreadsheetGear.IRange RngList = spgBook.Worksheets["Vars_" + dlgname].Cells[rangename];
                    if (RngList.HasFormula)
                    {
                        RngList.Formula = RngList.Formula;
                    }
                    object ReturnedValue = RngList.Value;
                    RngList = null;
                    if (ReturnedValue != null)
                    {
                        System.Array array = ReturnedValue as System.Array;

                        if (array == null)
                        {
                            object[] objarr = { ReturnedValue };
                            array = objarr;
                        }

                        int num = array.GetLength(0);
                        ReturnedString = new string[num];

                        int num2 = (array.Rank > 1) ? array.GetLength(1) : 1;
                        int[] indices = new int[array.Rank];

                        for (int i = 0; i < array.Rank; i++)
                        {
                            indices[i] = array.GetLowerBound(i);
                        }

                        for (int i = 0; i < num; i++)
                        {
                            if (indices.Length > 1)
                                indices[1] = array.GetLowerBound(1);

                            for (int j = 0; j < num2; j++)
                            {
                                ReturnedString[i] = "";
                                if (array.GetValue(indices) != null)
                                {
                                    ReturnedString[i] = array.GetValue(indices).ToString();
                                }
                                if (indices.Length > 1)
                                    indices[1]++;
                            }

                            indices[0]++;
                        }
                    }
                }
			}
			catch(Exception)
			{
				ReturnedString = null;
			}
			return ReturnedString;
		}

		#endregion //GETVares_FROM_GUI
		
		//Dipswit sheet dips to query a dialog scalar defs.
		public string GetDialogDef(string dlgname)
		{
			string strXml = null;
			
			try
			{
				if(spgBook != null)
				{
                    SpreadsheetGear.IRange defRng = spgBook.Worksheets["GUI_"+dlgname].Cells[dlgname+"_Def"];
					if(defRng.HasFormula)
					{
						defRng.Formula = defRng.Formula;
					}
					object obj = defRng.Value;
					defRng = null;
					
					if (obj != null)
					{
						strXml = FrameXMLFile(dlgname, obj);
                        // Same order as in GetDialogState: frame first, then cache, so the next
                        // call sends only the differences.
                        guiDef[dlgname] = obj;						
					}
				}
			}
			catch(Exception)
			{
				return null;
			}
			return strXml;
		}

		//Get the Menu Def from the KBS for the requested Dialog.
		public string GetMenuDef(string dlgname, string menuname)
		{
			string strXml = null;
			try
			{
				if(spgBook != null)
				{
					SpreadsheetGear.IRange sngRng = spgBook.Worksheets["GUI_"+dlgname].Cells[menuname + "_MenuDef"];
					
					object obj = sngRng.Value;
					sngRng = null;
					if (obj != null)
					{
						strXml = FrameMenuXMLFile(menuname, obj);						
					}
				}
			}
			catch
			{
				return null;
			}
			return strXml;
		}

        //No Generation is done in EKBS hdlr(3.0), This interface is anyway not supported.
		public GenRetValue Generate(string outpath)
		{
			GenRetValue genValue = new GenRetValue();
			genValue.retVal = RetStatus.kSuccess;
			genValue.outputList = null;
			
			return genValue;
		}
		/// <summary>
		/// Save the KBS, used in the frame KBS- Save KBS
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
			// Returns true whatever SaveBook reports.
			SaveBook();
							
			return true;
		}
		/// <summary>
		/// Database interface functions
		/// </summary>
		#region Database_Interface

		/// <summary>
		/// Return the BaseName, this can be file Path or Database Connection String etc..
		/// This basically identifies the Base, either a File path or string.
		/// This function will be used in PSAX to cache the Base.
		/// </summary>
		public string BaseName
		{
			get{return kbsPath;}
		}

		/// <summary>
		/// This function is called by PSAX once before starting the probablity study.
		/// If multiple tables are present in the base it will open the requested base and will cache the Database for the object.
		/// 
		/// Lot of initializations would also be done from kbsmgr. Invokation of thi function is responsibility of DAvE not object.
		/// i.e Server base name will not be changed by objects.
		/// </summary>
		/// <param name="baseName"></param>
		/// <returns></returns>
		public bool SelectBase(string baseName)
		{
			// Only records the path. Each database call opens the base again from this path.
			kbsPath = baseName;
			return true;
		}

		/// <summary>
		/// This function is again called in frameProvider, when object is removed from the list or containter for which kbsmgr is not shut the base is reused for the next objects.
		/// FrameProvider manages to close the base if the ref count of the base is 0.
		/// </summary>
		/// <returns></returns>
		public bool CloseBase()
		{
			return true;
		}

		/// <summary>
		/// Insert a record in the existing table.
		/// If overWrite param is false and if the record already exists then it will raise an Error.
		/// If overWrite param is true and the record exists then it overwrites.
		/// </summary>
		/// <param name="tableName">Excel Sheet Name</param>
		/// <param name="keyName">KeyValue</param>
		/// <param name="val">Array of Values to be set in DB. Array size should not exceed max allowed column - 1. Since first column is set to key value.</param>
		/// <returns></returns>
		public bool InsertDBRow(string tableName, string keyName, object val, bool overWrite)
		{
            String[] array = val as String[];
            SpreadsheetGear.IWorkbook wbook = SpreadsheetGear.Factory.GetWorkbook(kbsPath);

            // The column count is checked only when val is a string array.
            if (array != null && array.Length != wbook.Worksheets[DataSheetName].Cells[tableName].Columns.Count)
                throw new DbException(DbValidation.kInsertedDataNotAsPerRange, "Invalid data, Cannot update");
      
            SetDBData(wbook.Worksheets[DataSheetName].Cells[tableName], keyName, array, overWrite);
            SetDBData(spgBook.Worksheets[DataSheetName].Cells[tableName], keyName, array, overWrite);
            wbook.Save();
			return true;
		}

		/// <summary>
		/// Updates the specified records, if the record not found the function raises an error.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="keyName"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public bool UpdateDBRow(string tableName, string keyName, object val)
		{
            // overWrite is passed as true, so a key that is missing is added as a new row instead
            // of raising an error.
            String[] array = val as String[];
            SpreadsheetGear.IWorkbook wbook = SpreadsheetGear.Factory.GetWorkbook(kbsPath);
			SetDBData(wbook.Worksheets[DataSheetName].Cells[tableName], keyName, array, true);
			SetDBData(spgBook.Worksheets[DataSheetName].Cells[tableName], keyName, array, true);
            wbook.Save();
			return true;
		}

		/// <summary>
		/// Deletes the record from the table, The first column of the row in the table is compared against the specifoed keyname.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="keyName"></param>
		/// <returns></returns>
		public bool DeleteDBRow(string tableName, string keyName)
		{
            // The key is trimmed and deleted from both the base and the open project. A key that
            // is absent from either table is skipped silently, and the method always returns true.
            SpreadsheetGear.IWorkbook InRefBook = SpreadsheetGear.Factory.GetWorkbook(kbsPath);
            DeleteDBData(InRefBook.Worksheets[DataSheetName].Cells[tableName], keyName.Trim());
            DeleteDBData(spgBook.Worksheets[DataSheetName].Cells[tableName], keyName.Trim());
            InRefBook.Save();
			return true;
		}



		/// <summary>
		/// Sets the value to the range reference.
		/// </summary>
		/// <param name="rng"></param>
		/// <param name="val"></param>
		private void SetValue(SpreadsheetGear.IRange rng, object val)
		{
			bool bflag = false;
			
			try
			{
				bool boolVal = bool.Parse(val.ToString());
				rng.Value = boolVal;
				bflag = true;
			}
			catch
			{
			}
			if(!bflag && (!IsBinary(val as string)))
			{
				try
				{
					int intVal = int.Parse(val.ToString());
					rng.Value = intVal;
					bflag = true;
				}
				catch
				{
				}
			}
			if(!bflag && (!IsBinary(val as string)))
			{
				try
				{
					double dblVal = double.Parse(val.ToString());
					rng.Value = dblVal;
					bflag = true;
				}
				catch
				{
				}
			}
            if (bflag == false)
            {
                if (val == null)
                {
                    rng.Value = "";
                }
                else
                {
                    rng.Value = val.ToString();
                }
            }
	}

		/// <summary>
		/// Sets the value of the particular cell in a table. Identifies the cell using the Key Value, and column number.
		/// This is used by PSAX to set member list values in a JPDF.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="columnNumber"></param>
		/// <param name="keyName"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public bool SetColumn(string tableName, int columnNumber, string keyName, object val)
		{
			// Writes only to the open project and does not save it. columnNumber is a zero-based
			// offset within the table, so 0 overwrites the key.
			SpreadsheetGear.IRange rng = spgBook.Worksheets[DataSheetName].Cells[tableName];
			int rowNumber = this.FindRecord(rng, keyName);
			if (rowNumber == -1)
				return false;
			SetValue(rng[rowNumber, columnNumber], val);

			return true;
		}

        public bool SetDBColumn(string tableName, int columnNumber, string keyName, object val)
        {
            // Both tables must contain the key. If either lacks it, false is returned and nothing
            // is written. Only the base file is saved.
            SpreadsheetGear.IWorkbook InRefBook = SpreadsheetGear.Factory.GetWorkbook(kbsPath);

            SpreadsheetGear.IRange rng = InRefBook.Worksheets[DataSheetName].Cells[tableName];
            int rowNumber = this.FindRecord(rng, keyName);
            if (rowNumber == -1)
                return false;
            SpreadsheetGear.IRange rng1 = spgBook.Worksheets[DataSheetName].Cells[tableName];
            int rowNumber1 = this.FindRecord(rng1, keyName);
            if (rowNumber1 == -1)
                return false;

            SetValue(rng1[rowNumber1, columnNumber], val);
            SetValue(rng[rowNumber, columnNumber], val);
            InRefBook.Save();
            return true;
        }
		/// <summary>
		/// Imports the table from the same base to the table in the opened base.
		/// This will simply set all the contents, for complex type record Header should match, for simple type records only the range should match.
		/// </summary>
		/// <param name="srcTableName"></param>
		/// <param name="destTableName"></param>
		/// <returns></returns>
		public bool ImportFromDB(string srcTableName, string destTableName)
		{
           
            // Reads the source table from the base file and upserts each of its rows into the
            // destination table of the open project, keyed on the first column. Only as many
            // columns as the destination has are copied.
            SpreadsheetGear.IWorkbook InRefBook = SpreadsheetGear.Factory.GetWorkbook(kbsPath);

            SpreadsheetGear.IRange InRng;
            InRng = InRefBook.Worksheets[DataSheetName].Cells[srcTableName];
			string key = string.Empty;
			string[] data = null;
			for (int i = 0; i < InRng.Rows.Count; i++ )
			{
				// The destination range is looked up again for every row, after any insert made by
				// the previous row.
				SpreadsheetGear.IRange desRng = spgBook.Worksheets[DataSheetName].Cells[destTableName];

                key = Convert.ToString(InRng[i, 0].Value);
				// A row with an empty key holds no record.
				if (key == string.Empty)
					continue;
				data = new string[InRng.Columns.Count];
				for (int j = 0; j < desRng.Columns.Count; j ++)
				{
					data[j] = Convert.ToString(InRng[i, j].Value);
				}
				SetDBData(desRng, key, data, true); 
			}
			return true;
		}
       // Get the column value from the specified key record in the table.
		public object GetDBColumn(string tableName, string keyName, long columnNumber)
		{
            return null;
		}
		/// <summary>
		/// Return all the records in a string array, for complex type records this will be left row based data.
		/// </summary>
		/// <param name="tableName"></param>
		/// <returns></returns>
		public string[,] GetDBRows(string tableName)
		{
            // Reads the open project, not the base file, and returns the rows in row-major order.
            SpreadsheetGear.IRange InRng = spgBook.Worksheets[DataSheetName].Cells[tableName];

			string[,] rngData = new string[InRng.Rows.Count, InRng.Columns.Count];
			for (int row = 0; row < InRng.Rows.Count; row ++ )
			{
				for (int col = 0; col <  InRng.Columns.Count; col ++)
				{
					rngData[row, col] = Convert.ToString(InRng.Cells[row, col].Value);
				}
			}
			return rngData;
		}
		
		#region DBHelpers
		
		/// <summary>
		/// Set the data in the database, check for existence of the record.
		/// </summary>
		/// <param name="rng"></param>
		/// <param name="keyName"></param>
		/// <param name="dataArray"></param>
		/// <param name="overWrite"></param>
		private void SetDBData(SpreadsheetGear.IRange rng, string keyName, string[] dataArray, bool overWrite)
		{
			int row = FindRecord(rng, keyName.Trim());
			
			if (row != -1 && !overWrite)
			{
				throw new DbException(DbValidation.kDataAlreadyExists, keyName + " Data already exists in the database, cannot update");
			}

			// If the key is not found, the first row whose key cell is empty is used.
			row = ((row == -1) ? FindNextEmptyRow(rng) : row);

			//Appending the row, if there is no empty row found
			if (row == -1)
			{
				// When every row is taken, cells are inserted at the last row of the range and the
				// old last row moves down. For example, in a full 5-row table the new data lands
				// at offset 4 and the former offset 4 moves to 5.
				SpreadsheetGear.IRange InRng = null;
                row = rng.Rows.Count - 1;
                InRng = rng.Cells[row, 0, row, rng.Columns.Count - 1];
                InRng.Insert(SpreadsheetGear.InsertShiftDirection.Down);
				for (int i = 0; i < dataArray.Length; i ++)
				{
					SetValue(InRng[0, i], dataArray[i]);
				}
			}
			else if(row != -1 && row <= rng.Rows.Count && dataArray.Length <= rng.Columns.Count)
			{
				for (int i = 0; i < dataArray.Length; i ++)
				{
					SetValue(rng[row,i], dataArray[i]);
				}
			}
			else
			{
				throw new DbException(DbValidation.kInsertedDataNotAsPerRange, "Cannot update the data, Maximum Row/Column count reached");				
			}
		}

		private bool DeleteDBData(SpreadsheetGear.IRange rng, string key)
		{
			int row = FindRecord(rng, key);
			if (row == -1)
				return false;

			// The cells are deleted only across the table's own columns and shift up, so cells
			// beside the table stay where they are.
			SpreadsheetGear.IRange InRng = rng.Cells[row, 0, row, rng.Columns.Count - 1];
            InRng.Delete(SpreadsheetGear.DeleteShiftDirection.Up);

			return true;
		}

		/// <summary>
		/// Returns the zero-based row offset of the first key match. The match ignores case and
		/// surrounding spaces, and empty key cells are skipped. Returns -1 when there is no match.
		/// </summary>
		private int FindRecord(SpreadsheetGear.IRange rng, string key)
		{
			for (int i = 0; i < rng.Rows.Count; i ++)
			{
				if (rng[i,0].Value != null && string.Compare(rng[i,0].Value.ToString().Trim(), key.Trim(), true) == 0)		//Compare the first column only for Key field
					return i;
			}

			return -1;
		}

		/// <summary>
		/// A row counts as empty when its first cell is empty, whatever the other columns hold.
		/// </summary>
		private int FindNextEmptyRow(SpreadsheetGear.IRange rng)
		{	
			for (int i = 0; i < rng.Rows.Count; i ++)
			{
				if (rng[i,0].Value == null)		//Compare the first column only for Key field
					return i;
			}

			return -1;
		}
		#endregion //DBHelpers

		#endregion //Database_Interface

		#region IDispose_Members

		/// <summary>
		/// Required implementation of IDAvE interface.
		/// Cleans up strings, so avoids memory leakage.
		/// </summary>
		public void Dispose()
		{
			// The file lock is not released here. Close calls UnLockKBSFile after calling this.
			Dispose(true);
			
			//Without explictly invoking Garbage collector, Garbage collector will get invoked when App memory grows larger...
			GC.SuppressFinalize(this);
		}

		//IDispose Worker, errors ignored
		protected virtual void Dispose(bool disposing)
		{
			// The cleanup runs at most once. isDisposed is set even when the cleanup failed.
			if (!isDisposed)
			{
				try
				{
					guiDef.Clear();
					GlbOutVar.Clear();
					GlbMemMap.Clear();
					guiDef = null;
					GlbOutVar = null;
					GlbMemMap = null;

					if (spgBook != null )
					{
						
						spgBook.Close();
						try
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(spgBook);
						}
						catch
						{
						}
						spgBook = null;
					}
				}
				catch
				{
					//Ingore the error, since Excel Kbs is already closed.
				}
			}
			isDisposed = true;
		}


		#endregion //IDispose_Members

		/// <summary>
		/// A linked variable's name and the last value passed to its handler.
		/// </summary>
		private class RegVar
		{
			public string RegVarName;
			public object RegVarValue;

			public RegVar()
			{
				RegVarName = string.Empty;
				RegVarValue = null;
			}
		}
		
	}
	#endregion //DerivedClass_Functions

}
