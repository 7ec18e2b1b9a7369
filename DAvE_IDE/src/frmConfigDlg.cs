/*
 * Builds a tabbed project options dialog from two XML definition files, the compiler's and then
 * the target's, and writes the edited values back into the active project's variable map. Each
 * Group element becomes a tab page and each child of a group a column. Each element inside a
 * column becomes a label plus either a drop-down list or a text box, named after the element's
 * Name attribute, which is also the key into the variable map. Control tags carry what Apply needs
 * later: a value-to-text collection for lists, and range data or null for text boxes. Apply first
 * runs the range checks, then stores every list and text box value, flags the project as changed
 * when any value differs, sets isCancelled to false and closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Specialized;
using System.Globalization;

using IDECommon;

namespace DAvE_IDE
{
	public class frmConfigDlg : System.Windows.Forms.Form
	{
		//This contains the information of Format,Min,Max wrt to TextBox
		private struct RangeProperties
		{
			public String format;
			public String min;
			/// <summary>
			/// Empty when the Range element has no Max attribute; the hex check then tests only the
			/// lower bound, while the decimal check treats it as Int64.MaxValue.
			/// </summary>
			public String max;

			public RangeProperties(String paraFormat, String paraMin, String paraMax)
			{
				format=paraFormat;
				min=paraMin;
				max=paraMax;
			}
		}

		/// <summary>
		/// Attribute names read from the Variables element for the dialog size and from column
		/// elements for their width.
		/// </summary>
		const String HEIGHT="Height", WIDTH="Width";
		const int TopStart=15,LeftStart=10;
		/// <summary>
		/// Each field takes 55 pixels vertically: its label at the current top, its control 20
		/// pixels (ControlHeight) below.
		/// </summary>
		const int HeightDiff=55;
		const int LabelCtrlHeightDiff=20;
		const int ControlHeight=20;
		const int DefaultWinHeight=480,DefaultWinWidth=624;
		/// <summary>
		/// Base names of the XML files under the application's Compiler and Target folders.
		/// </summary>
		string compilerName,targetName;

		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabSetting;
		/// <summary>
		/// Stays true unless Apply validates and stores every value, so the caller can tell whether
		/// anything was accepted.
		/// </summary>
		public bool isCancelled=true;
		private System.ComponentModel.Container components = null;

		public frmConfigDlg(String ParamCompilerName, String ParamTargetName)
		{
			InitializeComponent();
			this.Text = "Project Options - " + IDEWorkSpace.SingleInstance.ActiveProject.ProjectName;
			// These must be set before SettingsBuildGUI, which builds the file paths from them.
			compilerName=ParamCompilerName;
			targetName=ParamTargetName;
			SettingsBuildGUI();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConfigDlg));
			this.tabSetting = new System.Windows.Forms.TabControl();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tabSetting
			// 
			this.tabSetting.Location = new System.Drawing.Point(32, 24);
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.SelectedIndex = 0;
			this.tabSetting.Size = new System.Drawing.Size(544, 360);
			this.tabSetting.TabIndex = 0;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(368, 395);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(88, 29);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(492, 395);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 29);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmConfigDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(616, 453);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfigDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project Options";
			this.ResumeLayout(false);

		}
		#endregion
		private void SettingsBuildGUI()
		{
			XmlNode node;
			XmlDocument doc = new XmlDocument();
			try
			{
				// Read the file.
				XmlTextReader reader = new XmlTextReader(IDECommon.Common.AppPath()+"\\Compiler\\" + compilerName + ".xml");
				reader.XmlResolver = null;
				// XmlResolver was cleared above so loading resolves no external DTDs or entities.
				doc.Load(reader);
				node = doc.SelectSingleNode("/Compilerdef/Variables");

				// Size is taken from the compiler file only; the target file's Variables element
				// is never read for it.
				if(Common.AttributeExists(node, HEIGHT))
					this.Height=Convert.ToInt32(node.Attributes[HEIGHT].Value.Trim());
				else
					this.Height=DefaultWinHeight;

				if(Common.AttributeExists(node, WIDTH))
					this.Width=Convert.ToInt32(node.Attributes[WIDTH].Value.Trim());
				else
					this.Width=DefaultWinWidth;

				this.tabSetting.Top=20;
				this.tabSetting.Left=20;
				// The tab control and buttons follow the window size; with the defaults 624 by 480
				// the tab is 574 by 380 and both buttons sit at top 410.
				this.tabSetting.Width=this.Width-50;
				this.tabSetting.Height=this.Height-100;

				this.btnApply.Top=this.tabSetting.Height+30;
				this.btnCancel.Top=this.tabSetting.Height+30;

				// Compiler tabs are added first, then target tabs, so the tab order follows the
				// two files.
				DisplayTabPages(doc, reader, IDECommon.Settings.CompilerSetting);
				reader.Close();

				// Read the xml file
				reader = new XmlTextReader(IDECommon.Common.AppPath()+"\\Target\\" + targetName + ".xml");
				reader.XmlResolver = null;
				doc.Load(reader);
				DisplayTabPages(doc, reader, IDECommon.Settings.TargetSetting);
			}
			catch(System.Exception e)
			{
				// Any failure, including a bad file path or a malformed definition, is only
				// logged; tabs already added stay in the dialog, and the target file is skipped if
				// the compiler file failed.
				frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
			}

		}

		
		/// <summary>
		/// Adds one tab page per Group under the root chosen by paramSetting and fills it from the
		/// project's variable map; Paramreader is used only for the line number in error text.
		/// </summary>
		public void DisplayTabPages(XmlDocument ParamDoc, XmlTextReader Paramreader, IDECommon.Settings paramSetting)
		{
			int count; 
			String format, min="", max="";
			int topPos=0,leftPos=0;
			int defWidth, nodeCount=0;
			String visible="", name="", text="";

			Hashtable varMap = IDEWorkSpace.SingleInstance.ActiveProject.VarMap;
			XmlNodeList nodes=null;

			//if configuring Compiler
			if(paramSetting==IDECommon.Settings.CompilerSetting)
				nodes = ParamDoc.SelectNodes("/Compilerdef/Variables/Group");
			else	// Configuring Target
			    nodes = ParamDoc.SelectNodes("/Target/Variables/Group");
			foreach(XmlNode node in nodes)
			{
				TabPage myTabPage = new TabPage();
				myTabPage.Text = node.Attributes["Text"].Value;
				// count includes every child node and sets how many equal columns share the tab
				// width.
				count = node.ChildNodes.Count;
				nodeCount=0;

				foreach(XmlNode groupNode in node)
				{
					if(Common.AttributeExists(groupNode, WIDTH))
						defWidth=System.Int32.Parse(groupNode.Attributes[WIDTH].Value);
					else
						defWidth=((tabSetting.Width)/count)-LeftStart;

					topPos=TopStart;
					leftPos=LeftStart+defWidth*nodeCount;

					foreach(XmlNode n in groupNode)
					{
						if(n.NodeType!=XmlNodeType.Element)
							continue;
						//Read the attribute of the xml file
						visible=text=name=String.Empty;
						for(int i=0;i<n.Attributes.Count;i++)
						{
							switch(n.Attributes[i].Name)
							{
								case "Text":
									text=n.Attributes[i].Value;
									break;
								case "Name":
									name=n.Attributes[i].Value;
									break;
								case "Default":
									break;
								case "Value":
									break;
								case "Visible":
									visible=n.Attributes[i].Value;
									break;
								default:
									break;
							}
						}

						// Only the first child decides the control kind; a first child other than
						// Options or Range adds nothing, not even a label.
						if(n.ChildNodes.Count>0)	//Option or Range nodes are present
						{
							XmlNode childNode = n.ChildNodes[0];
							switch(childNode.Name)
							{
								case "Options":		
									Label comboLabel = new Label();
									this.SetLabelProperties(comboLabel, text, topPos, leftPos);
									
									ComboBox combo = new ComboBox();
									combo.DropDownStyle = ComboBoxStyle.DropDownList;
									// DropDownList limits the user to the listed texts; the stored
									// value is recovered from map on Apply.
									SetComboProperties(combo, name, topPos, leftPos);

									NameValueCollection map = new NameValueCollection();
									topPos+=HeightDiff;

									//Add all the items in combo box
									foreach(XmlNode optionNode in childNode)
									{
										//childnodes may contain comments
										if(optionNode.Name == "Option")
										{
											combo.Items.Add(optionNode.Attributes["Text"].Value);
											// Keyed by the option's Value with its Text as the
											// entry, the reverse of what the user sees.
											map.Add(optionNode.Attributes["Value"].Value, optionNode.Attributes["Text"].Value);
											// A Name missing from the variable map gives null
											// here, and the member access throws; SettingsBuildGUI
											// catches and logs it.
											IDEVar varOption=((IDEVar)varMap[combo.Name]);
											// Setting Text on a DropDownList selects the item with
											// that text, so the project's current value becomes
											// the selection.
											if(varOption.varValue==optionNode.Attributes["Value"].Value.Trim())
											{
												//Default Selected Item
												combo.Text=optionNode.Attributes["Text"].Value;
											}
										}
										else
											throw new Exception("Expecing attribute Option in Options(Line no. "+ Paramreader.LineNumber +")");
									}
									combo.Tag = map;

									myTabPage.Controls.Add(comboLabel);
									myTabPage.Controls.Add(combo);

									combo=null;
									comboLabel=null;
									break;
							
								case "Range":
									format=min=max=String.Empty;

									if(Common.AttributeExists(childNode, "Format"))
										format = childNode.Attributes["Format"].Value;
									else
										format = "{X}";

									if(Common.AttributeExists(childNode, "Min"))
										min = childNode.Attributes["Min"].Value;
									else
										min = "0";
									
									if(Common.AttributeExists(childNode, "Max"))
										max = childNode.Attributes["Max"].Value;

									//New label
									Label myLabel = new Label();
									SetLabelProperties(myLabel, text, topPos, leftPos);

									//New text box
									TextBox txtBox = new TextBox();
									SetTextProperties(txtBox, name, topPos, leftPos);

			
									// Giving the text box a RangeProperties tag is what makes
									// ValidateInputs check it.
									txtBox.Tag =  new RangeProperties(format,min, max);
								
									txtBox.Text=((IDEVar)varMap[txtBox.Name]).varValue;
									topPos+=HeightDiff;

									myTabPage.Controls.Add(myLabel);
									myTabPage.Controls.Add(txtBox);

									myLabel=null;
									txtBox=null;
									break;
								default:
									break;
							}
						}
						else
						{
							// To Check = false for serial no.
							if(visible.Trim()!="false")
							{
								//Add Label
								Label myLabel = new Label();
								SetLabelProperties(myLabel, text, topPos, leftPos);

								//Add TextBox
								TextBox input = new TextBox();
								SetTextProperties(input, name, topPos, leftPos);
								// A null tag exempts this box from the range checks.
								input.Tag = null;
								// Stored values keep backslashes doubled; the box shows them
								// single, and Apply doubles them again.
								input.Text = ((IDEVar)varMap[input.Name]).varValue.Replace("\\\\", "\\");
								topPos+=HeightDiff;
								myTabPage.Controls.Add(myLabel);
								myTabPage.Controls.Add(input);
								myLabel=null;
								input=null;
							}
						}
					}//foreach attribute tags
					// Moves the next column one column width to the right.
					nodeCount++;
				}//foreach Group
				tabSetting.TabPages.Add(myTabPage);
			}
		}
		private String ExceptionString(String ParamAttribute, String ParamElement, XmlTextReader ParamXmlReader)
		{
			return ("Expecing attribute "+ParamAttribute+" in "+ParamElement+"(Line no. "+ParamXmlReader.LineNumber+")");
		}
		private void SetLabelProperties(Label paramLabel, String ParamText, int top, int left)
		{
			paramLabel.Text = ParamText;
			// Sized to its text so long captions are not clipped.
			paramLabel.Width = paramLabel.PreferredWidth;
			paramLabel.Height = paramLabel.PreferredHeight;
			paramLabel.Top = top;
			paramLabel.Left = left;
		}
		private void SetComboProperties(ComboBox paramCombo, String ParamName, int top, int left)
		{
			paramCombo.Name = ParamName;
			paramCombo.Top = top + ControlHeight;
			paramCombo.Left= left;
		}
		private void SetTextProperties(TextBox paramText, String ParamName, int top, int left)
		{
			paramText.Width=200;
			paramText.Name = ParamName;
			paramText.Top = top + ControlHeight;
			paramText.Left= left;
		}
		/// <summary>
		/// Checks every non-empty text box that has a range tag and returns false at the first
		/// failure, after showing its tab, warning with the control's name and focusing it; true
		/// means all passed.
		/// </summary>
		private bool ValidateInputs()
		{
			long enteredValue=0, maxValue=0, minValue=0;
			
			for(int j=0;j<tabSetting.TabPages.Count;j++)
			{			
				foreach(Control formCtrl in tabSetting.TabPages[j].Controls)
				{
					if((formCtrl is TextBox) && formCtrl.Tag != null && formCtrl.Text.Trim()!=String.Empty)
					{
						if(((RangeProperties)formCtrl.Tag).format != String.Empty)
						{
							RangeProperties range = (RangeProperties)formCtrl.Tag;	
							// Case-insensitive match on the trimmed format, so "{x}" also counts
							// as hexadecimal.
							if(range.format.Trim().ToLower()==("{X}").ToLower())
							{
								try
								{
									//Check for the right format									
									if(formCtrl.Text.IndexOf("0x")!=-1)
										enteredValue = long.Parse(formCtrl.Text.Replace("0x",""), NumberStyles.HexNumber);
									else
									{	
										enteredValue = 
											long.Parse(formCtrl.Text, NumberStyles.Number);
										formCtrl.Text = "0x" + enteredValue.ToString("X");
	
									}
									// In this branch Min and Max are always read as hex whether or
									// not they carry "0x", so a Min of "10" means 16.
									minValue = long.Parse(range.min.Replace("0x",""), NumberStyles.HexNumber);
									if(range.max!=String.Empty)
										maxValue = long.Parse(range.max.Replace("0x",""), NumberStyles.HexNumber);
								}
								catch(System.FormatException)
								{
									tabSetting.TabPages[j].Show();
									MessageBox.Show(formCtrl.Name + " contains illegal value", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									formCtrl.Focus();
									return false;
								}
								catch(System.OverflowException)
								{
									tabSetting.TabPages[j].Show();
									MessageBox.Show(formCtrl.Name + ": Data OverFlow", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									
									formCtrl.Focus();
									return false;
								}
							}
							else
							{
								try
								{
									//Check for the right format
									enteredValue = long.Parse(formCtrl.Text, NumberStyles.Number);
									minValue = long.Parse(range.min, NumberStyles.Number);
									// range is a copy of the struct held in Tag, so filling
									// in Int64.MaxValue here leaves the stored range empty and
									// applies only to this check.
									if(range.max==String.Empty)
										range.max = Int64.MaxValue.ToString();
									maxValue = long.Parse(range.max, NumberStyles.Number);
								}
								catch(System.FormatException)
								{
									tabSetting.TabPages[j].Show();
									MessageBox.Show(formCtrl.Name + " contains illegal value", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									formCtrl.Focus();
									return false;
								}
								catch(System.OverflowException)
								{
									tabSetting.TabPages[j].Show();
									MessageBox.Show(formCtrl.Name + ": Data OverFlow", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									
									formCtrl.Focus();
									return false;
								}
							}

							//Now Check for the boundaries
							if(range.max!=String.Empty)
							{
								if(!(enteredValue>=minValue && enteredValue<=maxValue))
								{
									this.tabSetting.TabPages[j].Show();						
									MessageBox.Show(formCtrl.Name+ " is not within the range", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									formCtrl.Focus();
									return false;
								}
							}
							else
							{
								if(enteredValue<minValue)
								{
									this.tabSetting.TabPages[j].Show();						
									MessageBox.Show(formCtrl.Name+ " is not within the range", formCtrl.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									formCtrl.Focus();
									return false;
								}		
							}
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Writes each control back into the variable map only after ValidateInputs passes; a
		/// failure leaves the dialog open with the cursor restored.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			if(ValidateInputs())
			{
				try
				{
					Hashtable varMap = IDEWorkSpace.SingleInstance.ActiveProject.VarMap;
					String value=string.Empty;
					for(int j=0;j<tabSetting.TabPages.Count;j++)
					{			
						foreach(Control formCtrl in tabSetting.TabPages[j].Controls)
						{
							if(formCtrl is TextBox)
								{
									// The comparison uses the escaped, trimmed text, so a value
									// differing only in surrounding spaces does not mark the
									// project changed.
									if(((IDEVar)varMap[formCtrl.Name]).varValue.Trim()!=(formCtrl.Text.Replace("\\","\\\\").Trim()))
										SettingChanged();
									((IDEVar)varMap[formCtrl.Name]).varValue=formCtrl.Text.Replace("\\","\\\\").Trim();							
								}
							else
								if(formCtrl is ComboBox)
								{
									ComboBox tempCombo = (ComboBox)formCtrl;
									NameValueCollection map=((NameValueCollection)tempCombo.Tag);
									value=((IDEVar)varMap[formCtrl.Name]).varValue;
									for(int i=0;i<map.Count;i++)
									{
										// Finds the first option whose Text matches the selection
										// and stores its Value; if nothing matches, such as with
										// no selection, the current value is kept.
										if(map[i] == (String)tempCombo.SelectedItem)
										{
											value= map.GetKey(i);
											break;
										}
									}
									if(((IDEVar)varMap[formCtrl.Name]).varValue.Trim()!=value.Trim())
										SettingChanged();
									((IDEVar)varMap[formCtrl.Name]).varValue=value;
								}
						}
					}
					// Reached only when every control was stored; an exception leaves isCancelled
					// true and the dialog open.
					isCancelled=false;
					this.Close();
				}
				catch(Exception ex)
				{
					frmMainMDI.instance.compilerLog.LogMessage(ex.Message,true);
					this.Cursor = System.Windows.Forms.Cursors.Arrow;
				}
			}
			this.Cursor=System.Windows.Forms.Cursors.Arrow;
		}
		private void SettingChanged()
		{
			// The only place the project's change flag is set; it is never cleared here.
			IDEWorkSpace.SingleInstance.ActiveProject.settingChanged=true;
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Also runs for Escape, since this button is the form's CancelButton.
			isCancelled=true;
			this.Close();
		}

	}
}
