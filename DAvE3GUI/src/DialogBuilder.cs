using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using DAvE3FxCore;
using System.Globalization;
using System.Data;
using System.Reflection;
using System.Security;

namespace DAvE3GUI
{
	public class DialogBuilder : System.IDisposable
	{
		/// <summary>
		/// Holds a control whose parent was named before that parent could be matched.
		/// </summary>
		private class Orphan
		{
			public string Parent;
			public System.Windows.Forms.Control Con;
			public Orphan(string parent, System.Windows.Forms.Control con)
			{
				Con = con;
				Parent = parent;

			}
		}

		public DialogBuilder()
		{}

		// Method to build dialog from dialog description
		public KBSDialog CreateDialog(string dlgdef, iDAvE.Project prj)
		{
			string[]				stokens;
			string				funcName;

			// Housekeeping
			Control outerCon = null; //current control
			Control insideCon = null; //provides current parent
			KBSDialog newDlg;
			ArrayList orph = new ArrayList();

			// Create string to use as stream for dialoge descriptions
			StringReader dlgdefStr = new StringReader(dlgdef);
			XmlTextReader dlgdefReader = new XmlTextReader(dlgdefStr);

			// Set up dialog background
			newDlg = new KBSDialog();			// Base-level dialog
			newDlg.SuspendLayout();

			try
			{
				while(dlgdefReader.Read())
				{
				 // Closing tags carry the same names, so skipping them prevents a second control
				 // being created for each element.
				 if (dlgdefReader.NodeType != XmlNodeType.EndElement) 
				 {  
					switch(dlgdefReader.Name)
					{
						case "xml":
							continue;
						case "Form":
						{
							//Parse Form definition

							outerCon = newDlg;
							// Only the most recent container can become a parent at once. Any
							// other parent name goes on the orphan list.
							insideCon = newDlg; //this is where the next item gets placed inside something.(parent)
							
							newDlg.AutoScale = true;
							newDlg.AutoScroll = true;

							newDlg.Activated += new System.EventHandler(newDlg.KBSDialog_Activated);
							newDlg.GotFocus += new System.EventHandler(newDlg.KBSDialog_GotFocus);
							break;
						}
						case "ChildForm":
						{
							// Create nested dialogue
							KBSDialog childDlg = new KBSDialog();
							childDlg.AutoScale = true;
							childDlg.AutoScroll = true;

							// Check for dialogue instance naming
							stokens = dlgdefReader.GetAttribute("Name").Split(':');
							funcName = stokens[0];

							// Create dialogue
							string definition = prj.prj.GetDialogDef(funcName);
							childDlg = CreateDialog(definition, prj);
							
							// The definition is also applied as state, so the child gets its
							// layout values before it is placed.
							UpdateDialog(childDlg, definition, prj);
							// A form must stop being top-level before it can be parented inside
							// another control.
							childDlg.TopLevel = false;
							childDlg.Visible = true;
							childDlg.FormBorderStyle = FormBorderStyle.None;
							outerCon = childDlg;
							newDlg.ChildForms.Add(funcName, childDlg);

							// Events from the child form are passed on to the containing dialog.
							childDlg.KBSDialogEvent += new KBSDialogEventHdlr(newDlg.ChildKBSDialogEvent);
							break;
						}
						case "TextBox":
						{
							// Parse text box definition
							TextBox textCon = new TextBox();
							textCon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newDlg.KBSDialog_KeyPress);
							textCon.Validating += new System.ComponentModel.CancelEventHandler(newDlg.KBSDialog_Validating);
							textCon.KeyDown += new System.Windows.Forms.KeyEventHandler(newDlg.KBSDialog_KeyDown);
							textCon.GotFocus += new System.EventHandler(newDlg.KBSDialog_GotFocus);
							outerCon = textCon;
							break;
						}
						case "ListBox":
						{
							// Parse list box definition
							ListBox lbCon = new ListBox();
							lbCon.SelectedIndexChanged += new System.EventHandler(newDlg.SelectedIndexChanged);
							lbCon.MouseDown += new System.Windows.Forms.MouseEventHandler(newDlg.KBSDialog_MouseDown);
							outerCon = lbCon;
							break;
						}
						case "Label":
						{
							// Parse label definition
							Label labelCon = new Label();
							labelCon.BackColor = Color.Transparent;
							labelCon.SendToBack();
							outerCon = labelCon;
							break;
						}
						case "Button":
						{
							// Parse button definition
							Button butCon = new Button();
							butCon.Click += new System.EventHandler(newDlg.KBSDialog_Clicked);
							outerCon = butCon;
							break;
						}
						case "ComboBox":
						{
							// Parse combo box definition
							ComboBox comboCon = new ComboBox();
							comboCon.DropDownStyle = ComboBoxStyle.DropDownList;
							comboCon.SelectedIndexChanged += new System.EventHandler(newDlg.SelectedIndexChanged);
							comboCon.MouseDown += new System.Windows.Forms.MouseEventHandler(newDlg.KBSDialog_MouseDown);
							comboCon.KeyDown += new System.Windows.Forms.KeyEventHandler(newDlg.cb_KeyDown);
							comboCon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newDlg.cb_KeyPress);
							outerCon = comboCon;
							break;
						}
						case "DataGrid":
						{
							// Parse data grid definition
							DataGrid gridCon = new DataGrid();
							outerCon = gridCon;
							break;
						}
						case "TabControl":
						{
							// Parse tab control definition
							TabControl tabCon = new TabControl();
							tabCon.SelectedIndexChanged += new System.EventHandler(newDlg.KBSDialog_TabControl_SelectedIndexChanged);
							outerCon = tabCon;
							insideCon = tabCon;
							break;
						}
						case "TabPage":
						{
							// Parse tab page definition
							TabPage tabPage = new TabPage();
							outerCon = tabPage;
							insideCon = tabPage;
							break;
						}
						case "Picture":
						{
							// Parse picture box
							PictureBox picCon = new PictureBox();
							picCon.Click += new System.EventHandler(newDlg.KBSDialog_Clicked);
							outerCon = picCon;
							insideCon = picCon;	//for adding buttons to picboxes
							break;
						}
						case "GroupBox":
						{
							// Parse group box definition
							GroupBox gBox = new GroupBox();
							outerCon = gBox;
							insideCon = gBox;
							break;
						}
						case "RadioButton":
						{
							RadioButton rButton = new RadioButton();
							outerCon = rButton;
							rButton.CheckedChanged += new System.EventHandler(newDlg.KBSDialog_RadioChanged);
							break;
						}
						case "CheckBox":
						{
							CheckBox cBox = new CheckBox();
							outerCon = cBox;
							cBox.CheckedChanged += new System.EventHandler(newDlg.KBSDialog_CheckChanged);
							break;
						}
						// covering the HotSpot control as well
						case "HotSpot":
						{
							HotSpot hs = new HotSpot();
							outerCon = hs;
							hs.Click+= new System.EventHandler(newDlg.KBSDialog_Clicked);
							break;
						}
						case "Option":
						{
							// Option entries in a definition create no control, and continue skips
							// the attribute loop and AddControl.
							continue;
						}
						case "Options":
						{
							
							continue;
						}
						default: 
						{
							//this is needed for the objects that are in the dialog file that 
							//don't have a known type. This might occur eg if a dialog file has been created
							//in another version of DAvE3.
							if (dlgdefReader.Name == null)
								continue;
							if (dlgdefReader.Name == "")
								continue;
							// An unknown element name is treated as a full type name, and its
							// assembly is everything before the last dot. "A.B.Widget" loads "A.B"
							// and creates "A.B.Widget". A name without a dot, or an unloadable
							// one, yields null and the element is skipped.
							outerCon = GetControl(dlgdefReader.Name);
							if (outerCon == null)
								continue;
							
							break;
						}
						
					}//end switch
					
					// Store for future easy retrieval
					outerCon.Tag = new ControlTag();

					// Parse control attributes
					while (dlgdefReader.MoveToNextAttribute())
					{
						string attrName = dlgdefReader.Name;
						dlgdefReader.ReadAttributeValue();
						string attrValue = dlgdefReader.Value;
						if (attrValue != null && attrValue != "")
						{
							switch (string.Intern(attrName))
							{
								case "Name" :
									outerCon.Name = attrValue;
									break;
								case "Parent" : 
								{
									//Add on parent if they are processed already, or on the orph list
									//to be processed later
									
									if ((insideCon != null) && insideCon.Name == attrValue)
										outerCon.Parent = insideCon;
									else
										orph.Add(new Orphan(attrValue,outerCon));
									
									break;
								}
								case "Event":
									SetEvent(ref newDlg,outerCon, attrValue);
									//Set the Event Tag
									ControlTag t = (ControlTag)outerCon.Tag;
									t.eventName = attrValue;
									break;
								case "ValueField": //to Set the valuefield
									ControlTag t2 = (ControlTag)outerCon.Tag;
									t2.valueField = attrValue;
									break;
							}
						}
					}

					// Every created control is registered, even while its parent is still
					// unresolved.
					newDlg.AddControl(outerCon);//Add to the bldg prop
				 }
				}

				//Now go through the orphan list to settle things
				//This allows panels etc to be defined after they are served up dialogs...

				foreach (Orphan o in orph)
				{
					// Orphans are resolved after all controls exist, so a container may be defined
					// after its contents. A name that is never found leaves the control without a
					// parent.
					Control parentCon=newDlg.FindControl(o.Parent);
					if (parentCon != null)
					{
						o.Con.Parent = parentCon;
					}
				}

			
				orph.Clear();
				orph = null;
			}
			catch (Exception exc) 
			{
				// On error the dialog built so far is still returned, with the tooltip pane added.
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "CreateDialog",exc.Message, Severity.Error);
			}
			finally 
			{
				//final clean up goes here
				if (dlgdefReader != null)
					dlgdefReader.Close();
			}

			TTPane ttpane = new TTPane();
			newDlg.Controls.Add(ttpane);
			// 20000 ms keeps each tooltip up for 20 seconds.
			newDlg.ttip.AutoPopDelay = 20000; 
			ttpane.Init(newDlg,newDlg.ttip);

			newDlg.ResumeLayout(false); 

            return newDlg;
		}

		public void UpdateChildren(KBSDialog dlg, iDAvE.Project prj)
		{
			foreach (object o in dlg.ChildForms.Values)
			{
				KBSDialog childDlg = o as KBSDialog;
				if (childDlg != null)
				{
					string[] stokens = childDlg.Name.Split(':');
					string funcName = stokens[0];
					string instName = (stokens.Length > 1) ? stokens[1] : null;
					
					// Push naming into project
					if (instName != null)
						prj.prj.PutVar(funcName + "_Inst", instName);

					string dlgstate = prj.prj.GetDialogState(funcName);
					// The flag is set before the child's state is written.
					childDlg.BlockEvents = true;
					UpdateDialog(childDlg, dlgstate, prj);
					
				}
			}
		}
		
		// Method to update dialog contents from dialog state
		public void UpdateDialog(KBSDialog frm, string dlgstate, iDAvE.Project prj)
		{
			string				str=null;
			string				conName;
			string				tagValue;
			string				fmt=string.Empty;
			string				imagePath="";
			object				o;
			
			// A null or empty state changes nothing, and child forms are not updated either.
			if(dlgstate=="" || dlgstate==null)
				return;

			frm.SuspendLayout();

			// Create stream from dialog state
			StringReader dlgstateStr = new StringReader(dlgstate);
			XmlTextReader dlgstateReader = new XmlTextReader(dlgstateStr);

			Control control = null;
			#region Try
			try
			{
				while(dlgstateReader.Read())
				{
					// Options and Option nodes act on the control found by the last named element,
					// so they must follow it in the state. IsStartElement keeps the closing
					// Options tag from clearing the list again.
					switch(dlgstateReader.Name)
					{
						case "xml":
							continue;
						case "Options":
							try
							{
								// Clear current item list - new list follows
								if((control is ComboBox) && dlgstateReader.IsStartElement())
									((ComboBox)control).Items.Clear();
								if((control is ListBox) && dlgstateReader.IsStartElement())
									((ListBox)control).Items.Clear();
							}
							catch
							{}
							continue;
						case "Option":
							try
							{
								// Load items
								if(control is ComboBox)
								{
									((ComboBox)control).Items.Add(dlgstateReader.GetAttribute("Value"));
									((ComboBox)control).Text = str;
								}
								else if(control is ListBox)
								{
									((ListBox)control).Items.Add(dlgstateReader.GetAttribute("Value"));
									((ListBox)control).Text = str;
								}
							}
							catch
							{}
							continue;
					}	

					if(dlgstateReader.Name!=null && dlgstateReader.Name!="")
					{
						conName=dlgstateReader.GetAttribute("Name");
						control=frm.FindControl(conName);
						if(control!=null)
						{
							// Labels go behind the other controls so they do not cover them.
							if(control is Label)
								control.SendToBack();

							str=string.Empty;
							fmt = string.Empty;

							// The current combo or list text is kept in str so each Option can
							// restore it after the items are reloaded. On a DropDownList combo,
							// setting Text only selects an item that exists.
							if(control is ComboBox)
								str=((ComboBox)control).Text;
							else if(control is ListBox)
								str=((ListBox)control).Text;
							// Read function attributes from state
							while(dlgstateReader.MoveToNextAttribute())
							{
								string attrName = dlgstateReader.Name;
								dlgstateReader.ReadAttributeValue();
								tagValue=dlgstateReader.Value;
								// Value and ToolTip are handled even when empty, so an empty state
								// clears the text or tooltip. Other attributes are skipped when
								// empty.
								if ((tagValue!=null && tagValue!="") || attrName == "Value" || attrName == "ToolTip")
								{
									switch(attrName)
									{
										case "Name":
											break;
										case "Parent":
											break;
										case "Left":
										{
											// A non-numeric value throws here, which aborts the
											// rest of this update, including the child forms.
											control.Left = int.Parse(tagValue);
											break;
										}
										case "Top" :
										{
											control.Top = int.Parse(tagValue);
											break;
										}
										case "Height" :
											control.Height = int.Parse(tagValue);
											break;
										case "Width" :
											control.Width = int.Parse(tagValue);
											break;
										case "TabIndex" :
											control.TabIndex = int.Parse(tagValue);
											break;
										case "Value" :
										{
											ControlTag t = (ControlTag)control.Tag;
											o = tagValue;
											// A value written as "^[name]" is looked up in the
											// project's variables instead of used literally.
											// Example: "^[Speed]" (length 8) gives Substring(2, 5)
											// = "Speed".
											if (tagValue.StartsWith("^[") && tagValue.EndsWith("]"))
												o = prj.prj.GetVar(tagValue.Substring(2, tagValue.Length-3));
											if(control is ComboBox)
											{
												str = (string) o;
												((ComboBox)control).Text = str;
												break;
											}

											if (control is ListBox)
											{
												if ((string) o == "")
													break;
												str = (string) o;
												break;
											}
											if (control is TextBox)
											{
												// The format comes from the tag, so a Format
												// attribute only applies to a Value that is read
												// after it.
												fmt = t.format;

												// The value is formatted first as a double, then as
												// an int, and the int result wins when it parses.
												// This lets integer-only formats work: "{0:X4}" with
												// "255" fails for the double and gives "00FF" from
												// the int. A non-numeric value leaves Text
												// unchanged.
												if (fmt != string.Empty)
												{
													double dVal = 0;
													int iVal = 0;

													try
													{
														dVal = double.Parse(o.ToString());
														control.Text = String.Format(fmt, dVal);
													}
													catch
													{}
													try
													{
														iVal = int.Parse(o.ToString());
														control.Text = String.Format(fmt, iVal);
														break;
													}
													catch
													{
														break;
													}
												}
												else
													control.Text = (string)o;
												break;
											}

											if (control is CheckBox)
											{
												if ((string) o == "")
													break;
												((CheckBox)control).Checked = bool.Parse((string) o);
												break;
											}

											if (control is RadioButton)
											{
												if ((string) o == "")
													break;
												((RadioButton)control).Checked = bool.Parse((string) o);
												break;
											}

											if (control is DataGrid)
											{
												Array rowAry;
												object[] cellVal;
												System.Data.DataTable dataTab;
												int rowCount, i, j;
												int[] idx;

												// The value may be a scalar, a 1-D array or a 2-D
												// array. A scalar becomes a one-cell table. The
												// column count is the second dimension's length, or
												// 1 for fewer dimensions.
												rowAry = o as Array;
												if (rowAry == null)
													rowAry = new object[] { o };
												dataTab = new System.Data.DataTable();
												rowCount = rowAry.GetLength(0);
												cellVal = new object[rowAry.Rank > 1 ? rowAry.GetLength(1) : 1];
												// Indexing starts from each dimension's lower bound,
												// so arrays that are not zero-based load correctly.
												// Example: a [1..3, 1..2] array gives 3 rows; idx[1]
												// goes back to 1 at the start of each row.
												idx = new int[rowAry.Rank];
												for (i = 0; i < rowAry.Rank; i++)
													idx[i] = rowAry.GetLowerBound(i);
												for (i = 0; i < cellVal.Length; i++)
													dataTab.Columns.Add();
												dataTab.BeginLoadData();
												for (i = 0; i < rowCount; i++)
												{
													if (idx.Length > 1)
														idx[1] = rowAry.GetLowerBound(1);
													for (j = 0; j < cellVal.Length; j++)
													{
														cellVal[j] = rowAry.GetValue(idx);
														if (idx.Length > 1)
															idx[1]++;
													}
													idx[0]++;
													dataTab.LoadDataRow(cellVal, true);
												}
												dataTab.EndLoadData();
												((DataGrid)control).DataSource = dataTab;
												((DataGrid)control).ReadOnly = true;
												((DataGrid)control).ColumnHeadersVisible = false;
												break;
											}

											// Any other control takes the value through the
											// property named by ValueField. The raw object is
											// assigned without conversion, and a null value is
											// skipped.
											if (t.valueField == null)
												break;// dont think there is anything to do
											// Get property info, so we know how to set it
											PropertyInfo pInfo = control.GetType().GetProperty(t.valueField);

											// Get the type of control, so we can check what we're going to do
											if (o == null) 
												break;
											pInfo.SetValue(control, o, null);
											break;
										}
										case "Text" :
											try
											{
												if(!(control is ComboBox))
													control.Text=tagValue;
												else
													control.Text = str;
											}
											catch
											{}
											break;
										case "Visible" :
											//the tag for containers is now much the same as a control tag.
											if (!(control is KBSDialog) && !(control is TabControl))
												control.Visible=bool.Parse(tagValue);
											else
												((ControlTag)control.Tag).Visible=bool.Parse(tagValue);
											break;
										case "Modal":
											if (!(control is KBSDialog))
												break;
											((ControlTag)control.Tag).modal=bool.Parse(tagValue);
											break;
										case "Enabled":
											if(control is KBSDialog || control is TabControl)
													break;
											control.Enabled=bool.Parse(tagValue);
											break;
										case "Color" :
											try
											{
												// The colour is stored as AABBGGRR hex. Masking to
												// the low 24 bits forces the alpha byte to zero, so
												// the colour always comes out opaque. Example:
												// "FF0000FF" becomes "000000ff", giving R=255, G=0,
												// B=0 (red).
												Int64 v = Int64.Parse(tagValue, NumberStyles.AllowHexSpecifier);
												v &= 0x0ffffff;
												control.ForeColor = HexToColor(Convert.ToString(v, 16).PadLeft(8, '0'));
											}
											catch
											{}
											break;
										case "BringToFront":
											control.BringToFront();
											break;
										case "BackColor":
											try
											{
												Int64 v = Int64.Parse(tagValue, NumberStyles.HexNumber);
												// Here all 32 bits are kept, so a non-zero top byte
												// makes HexToColor return Transparent. "00123456"
												// gives R=0x56, G=0x34, B=0x12, while "FF123456"
												// gives Transparent.
												v &= 0x0ffffffffL;
												control.BackColor = HexToColor(Convert.ToString(v, 16).PadLeft(8, '0'));
											}
											catch
											{}
											break;
										case "ToolTip" :
										{
											if (tagValue==null)
											{
												break;
											}
											//KBS declares a tooltip coordinate which can be passed as a 0.  Ignore.
											if (tagValue == "0")
												tagValue = String.Empty;

											frm.ttip.SetToolTip(control, tagValue);
											break;
										}//endcase ToolTip

										case "BorderStyle":
											if(!(control is Label))
												break;
											switch(tagValue)
											{
												case "0":
													((Label)control).BorderStyle=BorderStyle.None;
													break;
												case "1":
													((Label)control).BorderStyle=BorderStyle.FixedSingle;
													break;
												// Any value other than "0" or "1" gives a 3D border.
												default:
													((Label)control).BorderStyle=BorderStyle.Fixed3D;
													break;
											}
											break;
										case "Command":	// Button Commands and DataGrid sources are set in this attribute
											ControlTag c = (ControlTag)control.Tag;
											c.source = tagValue;
											c.dirty = false;
											break;
										case "Image":
											try
											{
												ControlTag c3 = (ControlTag)control.Tag;
												c3.dirty = false;
												c3.imagesrc = tagValue;	//store the image source for later
												
												// A path with ":\" after its first character, e.g.
												// "C:\img\a.bmp", is used as is. Otherwise it is
												// resolved as an image name.
												if (tagValue.IndexOf(":\\") > 0)//if the image src had the full path use it  (eg from a screen grab, otherwise find it in the img folder
													imagePath = tagValue;
												else
													imagePath=WorkspaceMgr.Instance.GetImagePath(tagValue);;

												Image img = null;
												// The file is read fully into memory and closed, so
												// it stays unlocked. Image.FromStream needs its
												// stream for the image's lifetime, so ms is not
												// closed.
												FileStream imgfs = File.OpenRead(imagePath);
												byte[] imgdata = new byte[imgfs.Length];
												imgfs.Read(imgdata, 0, imgdata.Length);
												imgfs.Close();
												MemoryStream ms = new MemoryStream(imgdata);
												img = Image.FromStream(ms);
												// Controls whose name starts with "Pic" are resized
												// to the image, because auto size does not do it.
												if (conName.StartsWith("Pic")) // to force a boxes size to be the 
												{										//pic size - auto size doesn' work
													control.Anchor = System.Windows.Forms.AnchorStyles.Left;
													control.Size = img.Size;
												}
												
												control.BackgroundImage = img;
												
												break;
											}
											catch
											{
												break;
											}
										case "Format":
											// TextBox format
											if(control is TextBox && (tagValue != string.Empty) && tagValue != null)
											{
												ControlTag t1 = (ControlTag)control.Tag;
												t1.format=tagValue;
												t1.dirty = false;
											}
											break;
										case "Tag" :
										{
											//deals with pictures being placed on the screen by other programs
											//and then being talked to by the program thro' the tag.
											//Images can only be placed as backgrounds to pictureboxes, which may then have
											//buttons etc. on them.
											//If a picture had the full path included that is used, otherwise
											//the path is formed from the root folder.
											try
											{
												//don't over-write a more relevant tag with this one...
												if(conName.StartsWith("Pic") && (control.Tag.ToString() != tagValue))
												{
													if (tagValue.IndexOf(":\\") > 0)//if the image src had the full path use it  (eg from a screen grab, otherwise find it in the img folder
														imagePath = tagValue;
													else
													{
														imagePath = WorkspaceMgr.Instance.KBSRootDir; // work out the path.
												
														Utility.Instance.FormAbsPath(ref imagePath, ref tagValue, false);
													}

													FileStream imgfs = File.OpenRead(imagePath);
													byte[] imgdata = new byte[imgfs.Length];
													imgfs.Read(imgdata, 0, imgdata.Length);
													imgfs.Close();
													MemoryStream ms = new MemoryStream(imgdata);
													Image img = Image.FromStream(ms);
		
													if (conName.StartsWith("Pic")) // to force a boxes size to be the 
													{										//pic size - auto size doesn' work
														control.Anchor = System.Windows.Forms.AnchorStyles.Left;
														control.Size = img.Size;
													}
													control.BackgroundImage = img;
													
												}
												break;
											}
											catch
											{
												break;
											}
										}
										default:
                                            //checks for the "Nothing" -- KBS text for null string and converts to null
                                            string tagVal = tagValue;
                                            if (tagVal == "Nothing")
                                            {
                                                tagVal = null;
                                            }

                                            SetProperty(control,attrName, tagVal);
											break;
									}
								}
							}
						}
					}
				}
				#endregion \Try

				// Now update any child forms
				UpdateChildren(frm, prj);
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "UpdateDialog", e.Message, Severity.Error);
				frm.ResumeLayout(false); 
			}
			finally 
			{
				// Final clean up
				if (dlgstateReader != null)
					dlgstateReader.Close();
			}

			frm.ResumeLayout(false); 
		}

		// Method to cnvert Hex String into System.Drawing.Color
		public Color HexToColor(string hexString)
		{
			Color retCol = Color.Transparent;
			try
			{
				short R;int G;int B;
				short A = 0;
				R=0; G=0; B=0;
				// Only an 8-digit string is decoded, read as A, B, G, R pairs. Any other length,
				// or a non-zero A, yields Transparent. A parse failure is reported at Info level
				// and also yields Transparent.
				if (hexString.Length == 8)
				{
					A = System.Convert.ToInt16(hexString.Substring(0, 2), 16);
					B = System.Convert.ToInt16(hexString.Substring(2, 2), 16);
					G = System.Convert.ToInt16(hexString.Substring(4, 2), 16);
					R = System.Convert.ToInt16(hexString.Substring(6, 2), 16);
					if( A == 0 )
						retCol = System.Drawing.Color.FromArgb(R, G, B);
					else
						retCol = Color.Transparent;
				}
				else
					retCol = Color.Transparent;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "HexToColor", e.Message, Severity.Info);
			}
			return retCol;
		}

		// Method to set a named property, or else call a method of that name
		public void SetProperty(Control con, string prop, string val)
		{
			try
			{
				// If the property is a member of the control, set it directly
                PropertyInfo pi = null;
				// A property is tried first. The string is converted with Convert.ChangeType, so
				// simple types such as bool or int work, while types like enums or Color throw and
				// are reported.
				pi = con.GetType().GetProperty(prop);

				if (pi != null)
				{
                    Object propVal = Convert.ChangeType(val, pi.PropertyType);
                    pi.SetValue(con, propVal, null);
				}
				else 
				{
						// Else call the member function
						MethodInfo[] pMethodInfo = con.GetType().GetMethods();
						foreach(System.Reflection.MethodInfo m in pMethodInfo)
						{
							// Otherwise the first public method with this name is invoked, with
							// the string as its only argument, or with none when the value is
							// null.
							if(m.Name == prop)
							{
								object[] parameters = null;
								if(val != null)
								{
									parameters = new object[] {val};
								}
								m.Invoke(con, System.Reflection.BindingFlags.InvokeMethod, null, parameters, null);
								break;
							}
						}
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "SetProperty", e.Message, Severity.Error);
			}
		}

		// Method to instantiate controls
		public Control GetControl(string controlName)
		{
			try
			{
				Control con=null;
				string assemblyName =
					controlName.Substring(0, controlName.LastIndexOf('.'));
				Assembly a =
					Assembly.LoadWithPartialName(assemblyName);  
				if(a!=null)
					con = (Control)a.CreateInstance(controlName);
				
				return con;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "GetControl:" + controlName, e.Message, Severity.Error);
				return null;
			}
		}
		
		// Method to attach an event handler
		public void SetEvent(ref KBSDialog dlg, Control con, string evt)
		{
			try
			{
				System.Reflection.EventInfo eventInfo = con.GetType().GetEvent(evt); 
				// Every named event is routed to the dialog's HandleCustomEvent. If its signature
				// does not fit the event type, the error is reported and the control is still
				// added.
				Delegate method = Delegate.CreateDelegate(eventInfo.EventHandlerType, dlg, "HandleCustomEvent");
				eventInfo.AddEventHandler(con, method);
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "SetEvent", e.Message, Severity.Error);
			}
		}

		/// <summary>
		/// Puts the dialog's menu on its toolbar: one button a MenuItem, whose Tag carries the
		/// command that ds_CommandClick sends back as "MenuClick".
		/// </summary>
		public void CreateMenu(KBSDialog dlg, string menuXml, iDAvE.Project prj)
		{
			try
			{
				AddMenuItems(dlg, menuXml, prj, dlg.oBar.Controls);
				dlg.oBar.Visible = true;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "CreateMenu", e.Message, Severity.Error);
			}
		}

		/// <summary>
		/// Adds the items of a menu definition to a bar. A "Popup <name>" command becomes a popup
		/// menu of the items the project gives for menu <name> of the dialog.
		/// </summary>
		private void AddMenuItems(KBSDialog dlg, string menuXml, iDAvE.Project prj, QuataRel.CommandBarControls controls)
		{
			XmlDocument menuDoc = new XmlDocument();
			menuDoc.LoadXml(menuXml);
			foreach (XmlElement item in menuDoc.SelectNodes("/Menu/MenuItem"))
			{
				string command = item.GetAttribute("Command");
				if (command.StartsWith("Popup "))
				{
					QuataRel.CommandPopupMenu popup = dlg.ds.Commands.AddPopupMenu(item.GetAttribute("Name"), item.GetAttribute("Caption"), null, "DialogMenu", null);
					AddMenuItems(dlg, prj.prj.GetMenuDef(dlg.Name, command.Substring(6)), prj, popup.CommandBar.Controls);
				}
				else
					dlg.ds.Commands.AddToolButton(item.GetAttribute("Name"), item.GetAttribute("Caption"), null, "DialogMenu", null).Tag = command;
				controls.Add(item.GetAttribute("Name"), -1);
			}
		}

		// Required by the IDisposable interface
		public void Dispose()
		{}
	

		// suppress the context menu
		private void DockStudio_CommandBarContextClick(QuataRel.CommandBar CommandBar, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
		{
			CancelDefault.Value=true;
		}

		// suppress the context menu
		private void DockStudio_CommandContextClick(QuataRel.Command Command, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
		{
			CancelDefault.Value=true;
		}

		// suppress the context menu
		private void DockStudio_ContextClick(QuataRel.DockStudioHitTestConstants Hit, QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean CancelDefault)
		{
			CancelDefault.Value=true;
		}
	}
}
