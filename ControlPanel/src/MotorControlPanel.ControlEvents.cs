/*
 * Connects the motor control panel's widgets to a controller object held in curController and to a
 * code-download plug-in held in downloadCode. Validating handlers parse each edit box by the type
 * their handler names and push the value to the controller under the control's Tag string. On
 * failure they show a message, restore the controller's value and keep focus, except while the
 * user is leaving through the Exit button or the window's control box. Connect and Download both
 * rely on SelComPort and SelBaudRate, which the combo handlers fill in and reset. IterateControls
 * walks the control tree and, through three per-type helpers, loads, enables or disables each
 * tagged control; LoadMemTool must run before a download, since it creates downloadCode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using MotorControlPanel.IControlBase;
using MotorControlPanel.IControlBase.Programmer;
using System.Reflection;

namespace ControlPanel
{
	public partial class MotorControlPanel : Form
	{
		#region Class Variables

		#region Control Events

		/// <summary>
		/// Setting Cancel to false lets the window close, and the empty catch keeps a failing
		/// disconnect from stopping the close.
		/// </summary>
		private void ControlPanel_Closing(object sender, CancelEventArgs e)
		{
			// Close (with out triggering the code in the Form.Closing Event)
			// We catch the close ourselves.
			try
			{
				//Disconnect the port.
				e.Cancel = false;
				curController.DisConnect();
			}
			catch
			{}
		}

		#endregion

		#endregion
		public void CloseCP(bool closeOrHide)
		{
			// Goes through the Exit button's click handler, so closing from outside disconnects,
			// closes the graph window and hides the form just as a user click does.
			btnExit.PerformClick();
		}
		#region Button Event Handlers

		/// <summary>
		/// The parameter name comes from the Tag of the radio button's parent container, so both
		/// buttons of a pair write the same parameter. Only the button that has become checked
		/// writes 1, and the related display is updated only when the controller reports success.
		/// </summary>
		private void RB_Yes_Click(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			string tagName = rb.Parent.Tag.ToString();

			if(rb.Checked)
			{
				ErrCode ret = curController.SetParamValue(tagName,(short)1);
				if(ret==ErrCode.Success)
				{
					FOCPOSRotAngCal(1);
				}
			}
		}

		/// <summary>
		/// Mirror of RB_Yes_Click that writes 0 under the same parent Tag.
		/// </summary>
		private void RB_No_Click(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			string tagName = rb.Parent.Tag.ToString();

			if(rb.Checked)
			{
				ErrCode ret = curController.SetParamValue(tagName,(short)0);
				if(ret==ErrCode.Success)
				{
					FOCPOSRotAngCal(0);
				}
			}

		}

		/// <summary>
		/// Converts the control's decimal Value to float before sending; a rejected write sets
		/// Cancel, which keeps focus in the control until an accepted value is entered.
		/// </summary>
		private void NumUpDown_Float_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			NumericUpDown nud = (NumericUpDown)sender;
			string tagName = nud.Tag.ToString();

			float val = (float)nud.Value;
			ErrCode ret = curController.SetParamValue(tagName,val);

			if(ret!=ErrCode.Success)
			{
				ShowMessage("Error Occured while validating entered value for \""+tagName+"\"",true);
				e.Cancel = true;
				return;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// The five typed handlers differ only in the type code they pass to TextBoxProcess: US, S,
		/// I, UI or F.
		/// </summary>
		private void TextBox_UShort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBoxProcess(sender, "US", e);
		}

		private void TextBox_Short_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBoxProcess(sender, "S", e);
		}

		private void TextBox_Int_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBoxProcess(sender, "I", e);
		}

		private void TextBox_UInt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBoxProcess(sender, "UI", e);
		}
		
		private void TextBox_Float_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBoxProcess(sender, "F", e);
		}

		/// <summary>
		/// Parses the text according to the type code, sends it to the controller and decides
		/// whether focus may leave. Every failure path lets focus go when the Exit button is
		/// focused or the control box was pressed, so an invalid entry never blocks leaving.
		/// Otherwise it shows a message, restores the controller's current value through
		/// SetOrigValue and cancels. An unknown type code leaves valParam null, which is still
		/// passed to SetParamValue.
		/// </summary>
		private void TextBoxProcess(object sender, string type, System.ComponentModel.CancelEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			string tagName = tb.Tag.ToString();

			object valParam = null;
			string val = tb.Text;
			try
			{
				switch(type)
				{
					case "F":	//Floating Type
						// NumberStyles.Float accepts a sign, a decimal point, an exponent and
						// surrounding white space under the current culture, but no group
						// separators; a bad string lands in the FormatException handler.
						float tval = float.Parse(val, System.Globalization.NumberStyles.Float);
						// The value is rounded to Constants.DecimalPrecision digits, and the box
						// is rewritten so it shows exactly what is sent.
						valParam = (float)Math.Round(tval,Constants.DecimalPrecision);
						tb.Text = valParam.ToString();
						break;
					case "I":	// Integer (signed) 32 bits
						
						// For the position reference, currFocPosValue is set to this fixed value
						// before parsing, so it keeps that value if int.Parse throws and takes the
						// parsed number only after a successful parse.
						if(tagName== TAGTABLE.POSREF)
						{
							currFocPosValue = -11796580;
						}
						valParam = int.Parse(val);
						if(tagName== TAGTABLE.POSREF)
						{
							currFocPosValue = (int)valParam;
						}
						break;
					case "UI":	// Unsigned Integer 32 bits
						valParam = uint.Parse(val);
						break;
					// Text outside the target type's range, such as "70000" for a short, throws
					// OverflowException, which is handled by the general catch below rather than
					// the FormatException one.
					case "S":	// Signed Short (16 bits)
						valParam = short.Parse(val);
						break;
					case "US":	// Unsigned Short (16 bits)
						valParam = ushort.Parse(val);
						break;
				}

				// Set the value to the parameter. If exception, then show message
				// & get the original value for the parameter.
				ErrCode ret = curController.SetParamValue(tagName,valParam);
				// When the controller rejects the value, the message also lists the min and max
				// the controller reports; if fetching them throws, the message has no range part.
				if(ret!=ErrCode.Success)
				{
					if(btnExit.Focused || isControlBoxPressed)
					{
						e.Cancel = false;
					}
					else
					{
						string message = String.Empty;
						try
						{
                            object minVal, maxVal;
                            curController.GetParamValue(tagName, out minVal, out maxVal);
							message += "\nMin Value     :" + minVal.ToString();
                            message += "\nMax Value    :" + maxVal.ToString();
						}
						catch
						{
							message=String.Empty;
						}
						ShowMessage("Error Occured while validating entered value for \""+tagName+"\"" + message,true);
						e.Cancel = true;
						SetOrigValue(tb,tagName);
					}
					// A rejected position reference also returns currFocPosValue to the fixed
					// value, even while exiting.
					if(tagName == TAGTABLE.POSREF)
					{
						currFocPosValue = -11796580;
					}
				}
				else
				{
					tb.Text = tb.Text;			// Set it back again
					e.Cancel = false;
				}
				
			}
			catch(System.FormatException exp)
			{
				if(btnExit.Focused || isControlBoxPressed)
				{
					e.Cancel = false;
				}
				else
				{
					ShowMessage(exp.Message + " for \"" + tagName + "\"", true);
					tb.Clear();
					SetOrigValue(tb,tagName);
					e.Cancel = true;
				}
			}
			catch(Exception exp)
			{
				if(btnExit.Focused || isControlBoxPressed)
				{
					e.Cancel = false;
				}
				else
				{
					ShowMessage(exp.Message, true);
					SetOrigValue(tb,tagName);
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Reads the controller's current value through GetParamVal; if that throws, temp keeps the
		/// empty string, so the box ends up blank rather than keeping the rejected text.
		/// </summary>
		private void SetOrigValue(TextBox tb,string name)
		{
			object temp = string.Empty;
			try
			{
				temp = curController.GetParamVal(name);
			}
			catch{}
			tb.Text = temp.ToString();
		}

		/// <summary>
		/// Hides the form instead of closing it, so it can be shown again; the state reset after
		/// the try runs even when disconnecting throws. Clearing isControlBoxPressed, returning to
		/// the first tab and clearing HexDirPath prepare the next showing.
		/// </summary>
		private void Button_Exit_Click(object sender, System.EventArgs e)
		{
			try
			{
				curController.DisConnect();
				if (graphWindow != null && !graphWindow.IsDisposed)
				{
					graphWindow.Close();
				}
			}
			catch(Exception exp)
			{
				ShowMessage(exp.Message, true);
			}
			isControlBoxPressed = false;
			tbctl.SelectedIndex = 0;
			HexDirPath = null;
			this.Hide();
		}

		/// <summary>
		/// Port, nonzero baud rate, hex path and target must all be set; otherwise the thrown
		/// message is shown by the same catch that resets the progress bar and cursor. isDownloaded
		/// is set before Download runs, so it stays true even if Download throws.
		/// </summary>
		private void Button_Download_Click(object sender, EventArgs e)
		{
			try
			{
				string binPath = tbHexPath.Text;
				if (SelComPort != null && SelBaudRate!=0 && binPath != String.Empty && SelectedTarget!=null)
				{
					SelectBaudRate(cpData.DownloadBaudRates, SelBaudRate);
					isDownloaded = true;
					downloadCode.Download(binPath, SelComPort, SelBaudRate, SelectedTarget);
				}
				else
				{
					throw (new Exception("Select Communication port,Baud rate,Target & Hex File to Download"));
				}
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message, true);
				Download_Reset();
			}
		}

		//Loads the Memtool Assembly
		private void LoadMemTool()
		{
			// Relative paths in the MemTool settings are resolved against the folder that holds
			// the configuration file.
			string folder = Path.GetDirectoryName(ConfigFilePath);
			string dllPath = cpData.MemTool.DllPath;
			Utility.FormAbsolutePath(folder, ref dllPath, false);
			string memConfigPath = cpData.MemTool.ConfigFilePath;
			Utility.FormAbsolutePath(folder, ref memConfigPath, false);
			// The plug-in is loaded from the resolved path and created by its configured class
			// name, then cast to IProgram; the object must implement that interface for the cast
			// to succeed.
			Assembly DLL= Assembly.LoadFrom(dllPath);
			downloadCode = (IProgram)DLL.CreateInstance(cpData.MemTool.ClassName);
			downloadCode.LoadConfiguration(memConfigPath);
			// The four download events drive the progress bar and cursor: Init shows the bar with
			// a wait cursor, Progress moves it, Reset hides it and restores the arrow, and Result
			// reports success.
			downloadCode.DownloadProgress+=new Progress(Download_Progress);
			downloadCode.DownloadInit+=new Init(Download_Init);
			downloadCode.DownloadReset+=new Reset(Download_Reset);
			downloadCode.DownloadResult+=new Result(Download_Result);
			// The target list is rebuilt from the plug-in's supported targets, replacing any
			// earlier entries.
			cbTargetList.Items.Clear();
			cbTargetList.Items.AddRange(downloadCode.GetSupportedTargets());
		}

		/// <summary>
		/// A cleared selection sets SelectedTarget to null, which makes Button_Download_Click
		/// refuse to start.
		/// </summary>
		private void cbTargetList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbTargetList.SelectedItem != null)
			{
				SelectedTarget = cbTargetList.SelectedItem.ToString();
			}
			else
			{
				SelectedTarget = null;
			}
		}
		/// <summary>
		/// upto must lie between the bar's Minimum and Maximum, or ProgressBar throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void Download_Progress(int upto)
		{
			pbDownloadBar.Value = upto;
		}
		private void Download_Reset()
		{
			pbDownloadBar.Value = pbDownloadBar.Minimum;
			pbDownloadBar.Visible = false;
			this.Cursor = Cursors.Arrow;
		}
		private void Download_Init()
		{
			pbDownloadBar.Value = pbDownloadBar.Minimum;
			pbDownloadBar.Visible = true;
			this.Cursor = Cursors.WaitCursor;
		}
		/// <summary>
		/// Only success produces a message here; a false result shows nothing.
		/// </summary>
		private void Download_Result(bool success)
		{
			if (success)
			{
				ShowMessage("Download Successful!!",false);
			}
		}

		private void Button_Apply_Clicked(object sender, EventArgs e)
		{
			try
			{
				curController.ApplyChanges();
			}
			catch(Exception exp)
			{
				ShowMessage(exp.Message, true);
			}
		}

		/// <summary>
		/// If the remembered folder no longer exists, its parent is used instead; only one level up
		/// is tried.
		/// </summary>
		private void Button_Browse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openHexFile = new OpenFileDialog();
			openHexFile.Title = "Select Hex File To Download";
			// File names are case-sensitive on some systems, so the lower-case patterns are listed too.
			openHexFile.Filter = "Hex Files (*.Hex;*.Ihx;*.H86)|*.Hex;*.Ihx;*.H86;*.hex;*.ihx;*.h86|All Files (*.*)|*.*";
			openHexFile.FilterIndex = 1;
			openHexFile.RestoreDirectory = true;
			if (HexDirPath != null)
			{
				DirectoryInfo dir = new DirectoryInfo(HexDirPath);
				if (!dir.Exists)
				{
					dir = dir.Parent;
				}
				openHexFile.InitialDirectory = dir.FullName;
			}
			if (openHexFile.ShowDialog() == DialogResult.OK)
			{
				tbHexPath.Text = openHexFile.FileName;
				tbHexPath.SelectAll();
			}
		}

		/// <summary>
		/// Remembers path for the Browse dialog and looks for the hex file the named compiler would
		/// produce. Spaces in the project name become underscores before the compiler-specific
		/// pattern is appended, so "Motor Demo" becomes "Motor_Demo" plus that pattern. A compiler
		/// name matching none of the three, compared without case, or no matching file leaves the
		/// path box empty; with several matches the first one GetFiles returns is used.
		/// </summary>
		public void UpdateHexFilePath(string path, string prjName, string compiler)
		{
			//Set the current folder path as the initial path when Browse button is clicked
			HexDirPath = path;
			//Get the target hex file with default naming convention
			DirectoryInfo dir = new DirectoryInfo(path);
			if (!dir.Exists)
			{
				dir = dir.Parent;
			}
			FileInfo[] files = null;
			if (string.Compare(compiler, compilerKeil, true) == 0)
			{
				files = dir.GetFiles(prjName.Replace(' ', '_') + compilerKeilGenHexFmt);
			}
			else if (string.Compare(compiler, compilerTasking, true) == 0)
			{
				files = dir.GetFiles(prjName.Replace(' ', '_') + compilerTaskingGenHexFmt);
			}
			else if (string.Compare(compiler, this.compilerKeil8, true) == 0)
			{
				files = dir.GetFiles(prjName.Replace(' ', '_') + this.compilerKeil8GenHexFmt);
			}

			if((files != null) && (files.Length > 0))
			{
				tbHexPath.Text = files[0].FullName;
			}
			else
			{
				tbHexPath.Text = String.Empty;
			}
		}

		/// <summary>
		/// Passes straight to the controller and reports any exception in a message box.
		/// </summary>
		private void Button_TrapReset_Click(object sender, EventArgs e)
		{
			try
			{
				curController.TrapReset();
			}
			catch(Exception exp)
			{
				ShowMessage(exp.Message, true);
			}

		}

		/// <summary>
		/// Like the trap reset, the start/stop request goes straight to the controller, and any
		/// exception only produces a message box.
		/// </summary>
		private void btnStartStop_Click(object sender, EventArgs e)
		{
			try
			{
				curController.StartStop();
			}
			catch(Exception exp)
			{
				ShowMessage(exp.Message, true);
			}
		}

		#endregion

		#region Combo Event Handlers

		/// <summary>
		/// Text that is not an unsigned number sets SelBaudRate to 0, which Connect and Download
		/// treat as no baud rate selected.
		/// </summary>
		private void cbGenBaudRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SelBaudRate = uint.Parse(cbGenBaudRate.Text.ToString());
			}
			catch
			{
				SelBaudRate = 0;
			}

		}

		/// <summary>
		/// The text is upper-cased and trimmed first, so "com3 " becomes "COM3". Empty text, text
		/// that is not COM followed by a number without a leading zero, or a port above COM9 (for
		/// example "COM12" passes the first pattern but fails the second) resets the combo to its
		/// first item. The message is skipped while exiting, but the reset still happens, and
		/// SelComPort then takes the final text.
		/// </summary>
		private void cbGenComPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			cbGenComPort.Text = cbGenComPort.Text.ToUpper().Trim();
			if (cbGenComPort.Text != String.Empty)
			{
				//System string for Matching string patterns.
				string patternAnyCOM= "^COM[1-9][0-9]*$";
				string patternMaxCOM9 ="^COM[1-9]$";
				//for comparison of Case insensitive texts.
				System.Text.RegularExpressions.Match matchComPortAnyCOM = System.Text.RegularExpressions.Regex.Match(cbGenComPort.Text, patternAnyCOM);
				System.Text.RegularExpressions.Match matchComPortMaxCOM9 = System.Text.RegularExpressions.Regex.Match(cbGenComPort.Text, patternMaxCOM9);

				if (!matchComPortAnyCOM.Success)
				{
					if (!btnExit.Focused && !isControlBoxPressed)
					{
						ShowMessage("Invalid COM port input!" + Environment.NewLine + " - Reset to COM1", true);
					}
					cbGenComPort.SelectedIndex = 0;
				}
				else if (!matchComPortMaxCOM9.Success)
				{
					if (!btnExit.Focused && !isControlBoxPressed)
					{
						ShowMessage("Only COM1 to COM9 ports are supported currently." + Environment.NewLine + "Do not enter com port more than COM9." + Environment.NewLine + " - Reset to COM1", true);
					}
					cbGenComPort.SelectedIndex = 0;
				}
			}
			else
			{
				if (!btnExit.Focused && !isControlBoxPressed)
				{
					ShowMessage("Invalid COM port input!" + Environment.NewLine + " - Reset to COM1", true);
				}
				cbGenComPort.SelectedIndex = 0;
			}
			SelComPort = cbGenComPort.Text;
		}

		#endregion

		#region Connection Events

		/// <summary>
		/// The button stays disabled while Connect runs so it cannot be clicked again, and is
		/// re-enabled on both success and failure. SelBaudRate is cast to the BaudRate enum by its
		/// number.
		/// </summary>
		private void Button_Connect_Clicked(object sender, EventArgs e)
		{
			if (SelComPort != null && SelBaudRate != 0)
			{
				// SelectBaudRate gets the connection list here, as the download path passes its
				// own list.
				SelectBaudRate(cpData.ConnectionBaudRates, SelBaudRate);
				try
				{
					btnConnect.Enabled = false;
					curController.Connect(SelComPort, (BaudRate)SelBaudRate);
					btnConnect.Enabled = true;
				}
				catch (Exception ex)
				{
					btnConnect.Enabled = true;
					ShowMessage(ex.Message, true);
				}
			}
			else
			{
				ShowMessage("Select both Communication port and Baud rate to connect",true);
			}

		}

		#endregion

		#region Refresh UI Events

		/// <summary>
		/// Polls each real-time parameter name the controller lists and writes it to its display;
		/// flag stays false, so these three displays are shown disabled. A null value becomes a
		/// boxed short 0 so that the status-word path, which unboxes to short, does not throw; any
		/// exception ends the pass and is shown in a message box.
		/// </summary>
		private void Timer_RefreshUI()
		{
			try
			{
				bool flag;
				object val;

				foreach (string str in curController.RTParm)
				{
					flag = false;
					val = null;

					val = curController.GetParamValue(str);
					if (val == null)
					{
						val = (short)0;
					}
					switch (str)
					{
						case TAGTABLE.STATUSWORD:
							GroupBoxValue(str, val);
							GroupBoxEnable(str, flag);
							break;
						case TAGTABLE.SPEED:
							SpdCC6xBit.Enabled = flag;
							SpdCC6xBit.Text = val.ToString();
							break;
						case TAGTABLE.CURRENT:
							CurrentBit.Enabled = flag;
							CurrentBit.Text = val.ToString();
							break;
					}

				}
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message, true);
			}
		}

		/// <summary>
		/// Same status-word update as the refresh loop, for a value supplied by the caller.
		/// </summary>
		private void StatusWordUpdate(object val)
		{
			GroupBoxValue(TAGTABLE.STATUSWORD, val);
			GroupBoxEnable(TAGTABLE.STATUSWORD, false);
		}


		#endregion

		#region Methods

		public static void ShowMessage(string message, bool error)
		{
			string caption = "Control Panel Message";
			MessageBoxButtons button = MessageBoxButtons.OK;
			MessageBoxIcon icon = error ? MessageBoxIcon.Error : MessageBoxIcon.Information;

			MessageBox.Show(message, caption, button, icon);
		}

		/// <summary>
		/// Unboxing with (short) needs the object to hold exactly a short; a boxed int or float
		/// throws InvalidCastException.
		/// </summary>
		private void GroupBoxValue(string name, object val)
		{
			switch (name)
			{
				case TAGTABLE.ROTANGCAL:
					FOCPOSRotAngCal((short)val);
					break;
				case TAGTABLE.STATUSWORD:
					DisplayStatusWord((short)val);
					break;
			}
		}

		private void GroupBoxEnable(string name, bool val)
		{
			switch (name)
			{
				case TAGTABLE.ROTANGCAL:
					rbRtrAngCalDis.Enabled = val;
					rbRtrAngCalEn.Enabled = val;
					break;
				case TAGTABLE.STATUSWORD:
					this.tbSWBit7.Enabled = val;
					this.tbSWBit6.Enabled = val;
					this.tbSWBit5.Enabled = val;
					this.tbSWBit4.Enabled = val;
					this.tbSWBit3.Enabled = val;
					this.tbSWBit2.Enabled = val;
					this.tbSWBit1.Enabled = val;
					this.tbSWBit0.Enabled = val;
					break;
			}
		}

		/// <summary>
		/// Tests the low eight bits one at a time with a mask that doubles each step. For example
		/// 37 (binary 100101) sets bits 0, 2 and 5, so boxes 0, 2 and 5 show 1 and the others 0;
		/// bit 7 is read, but its box always shows "X".
		/// </summary>
		private void DisplayStatusWord(short stWord)
		{
			short iterator = 1;
			BitArray bit = new BitArray(8);

			for (byte i = 0; 8 > i; i++)
			{
				short check = (short)(stWord & iterator);
				if (check != 0)
					bit[i] = true;
				iterator <<= 1;
			}

			this.tbSWBit7.Text = "X";

			short temp = (short)(bit[6] == true ? 1 : 0);
			this.tbSWBit6.Text = temp.ToString();

			temp = (short)(bit[5] == true ? 1 : 0);
			this.tbSWBit5.Text = temp.ToString();

			temp = (short)(bit[4] == true ? 1 : 0);
			this.tbSWBit4.Text = temp.ToString();

			temp = (short)(bit[3] == true ? 1 : 0);
			this.tbSWBit3.Text = temp.ToString();

			temp = (short)(bit[2] == true ? 1 : 0);
			this.tbSWBit2.Text = temp.ToString();

			temp = (short)(bit[1] == true ? 1 : 0);
			this.tbSWBit1.Text = temp.ToString();

			temp = (short)(bit[0] == true ? 1 : 0);
			this.tbSWBit0.Text = temp.ToString();
		}

		/// <summary>
		/// Four modes come from enable and list. With no list, each tagged text box is cleared and
		/// disabled when enable is false, or loaded and enabled when it is true. With a list, only
		/// boxes whose Tag is in it are touched, and readFlag decides whether the value is reloaded
		/// or only Enabled changes. A value equal to Controller.NOT_REQ clears the box and leaves
		/// it disabled in every mode.
		/// </summary>
		private void TextBoxProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
		{
			string tagName = thisCtrl.Tag.ToString();

			if (!enable && list == null)	//For Writing Mode
			{
				((TextBox)thisCtrl).Clear();
				((TextBox)thisCtrl).Enabled = enable;
			}
			else if (enable && list == null)	//For Reading Mode
			{
				object val = curController.GetParamValue(tagName);
				if (val is string && (string)val == Controller.NOT_REQ)
				{
					((TextBox)thisCtrl).Clear();
					((TextBox)thisCtrl).Enabled = !enable;
					return;
				}
				((TextBox)thisCtrl).Enabled = enable;
				((TextBox)thisCtrl).Text = val.ToString();
			}
			else if (!enable && list != null)	//writing mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag == true)
					{
						object val = curController.GetParamValue(tagName);
						if (val is string && (string)val == Controller.NOT_REQ)
						{
							((TextBox)thisCtrl).Clear();
							((TextBox)thisCtrl).Enabled = enable;
							return;
						}
						((TextBox)thisCtrl).Enabled = enable;
						((TextBox)thisCtrl).Text = val.ToString();
					}
					else
					{
						((TextBox)thisCtrl).Enabled = enable;
					}
				}
			}
			else if (enable && list != null)  //Reading mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag == true)
					{
						object val = curController.GetParamValue(tagName);
						if (val is string && (string)val == Controller.NOT_REQ)
						{
							((TextBox)thisCtrl).Clear();
							((TextBox)thisCtrl).Enabled = !enable;
							return;
						}
						((TextBox)thisCtrl).Enabled = enable;
						((TextBox)thisCtrl).Text = val.ToString();
					}
					else
					{
						((TextBox)thisCtrl).Enabled = enable;
					}
				}
			}
		}

		/// <summary>
		/// Same four modes as TextBoxProcessing, applied to a group box through GroupBoxValue and
		/// GroupBoxEnable; a NOT_REQ value disables the group without changing what it shows.
		/// </summary>
		private void GroupBoxProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
		{
			string tagName = thisCtrl.Tag.ToString();

			if (!enable && list == null)	//For Writing Mode
			{
				GroupBoxEnable(tagName, enable);
			}
			else if (enable && list == null)	//For Reading Mode
			{
				object val = curController.GetParamValue(tagName);
				if (val is string && (string)val == Controller.NOT_REQ)
				{
					GroupBoxEnable(tagName, !enable);
					return;
				}
				GroupBoxValue(tagName, val);
				GroupBoxEnable(tagName, enable);
			}
			else if (!enable && list != null) //writing mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag)
					{
						object val = curController.GetParamValue(tagName);
						if (val is string && (string)val == Controller.NOT_REQ)
						{
							GroupBoxEnable(tagName, enable);
							return;
						}
						GroupBoxValue(tagName, val);
						GroupBoxEnable(tagName, enable);
					}
					else
					{
						GroupBoxEnable(tagName, enable);
					}
				}
			}
			else if (enable && list != null) //Reading mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag)
					{
						object val = curController.GetParamValue(tagName);
						if (val is string && (string)val == Controller.NOT_REQ)
						{
							GroupBoxEnable(tagName, !enable);
							return;
						}
						GroupBoxEnable(tagName, enable);
						GroupBoxValue(tagName, val);
					}
					else
					{
						GroupBoxEnable(tagName, enable);
					}
				}
			}
		}

		/// <summary>
		/// Same four modes for numeric boxes, with the controller's min and max also applied.
		/// SetNumericRange takes value, max, min in that order, so the fallback (0f, 100f, 0f)
		/// gives a range of 0 to 100 with value 0. In the last branch any string value takes the
		/// fallback.
		/// </summary>
		private void NumericUpDownProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
		{
			string tagName = thisCtrl.Tag.ToString();

			if (!enable && list == null)	//For Writing Mode
			{
				SetNumericRange(thisCtrl, 0f, 100f, 0f, enable);
			}
			else if (enable && list == null)	//For Reading Mode
			{
				object minVal, maxVal;
				object val = curController.GetParamValue(tagName, out minVal, out maxVal);
				if (val is string && (string)val == Controller.NOT_REQ)
				{
					SetNumericRange(thisCtrl, 0f, 100f, 0f, !enable);
					return;
				}
				SetNumericRange(thisCtrl, val, maxVal, minVal, enable);
			}
			else if (!enable && list != null)	//writing mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag == true)
					{
						object minVal, maxVal;
						object val = curController.GetParamValue(tagName, out minVal, out maxVal);
						if (val is string && (string)val == Controller.NOT_REQ)
						{
							SetNumericRange(thisCtrl, 0f, 100f, 0f, enable);
							return;
						}
						SetNumericRange(thisCtrl, val, maxVal, minVal, enable);
					}
					else
					{
						((NumericUpDown)thisCtrl).Enabled = enable;
					}
				}
			}
			else if (enable && list != null)  //Reading mode for Clicked buttons
			{
				if (list.IndexOf(tagName) != -1)
				{
					if (readFlag == true)
					{
						object minVal, maxVal;
						object val = curController.GetParamValue(tagName, out minVal, out maxVal);
						if (val is string)
						{
							SetNumericRange(thisCtrl, 0f, 100f, 0f, !enable);
							return;
						}
						SetNumericRange(thisCtrl, val, maxVal, minVal, enable);
					}
					else
					{
						((NumericUpDown)thisCtrl).Enabled = enable;
					}
				}
			}
		}

		/// <summary>
		/// Each object is unboxed as float, so the controller has to return boxed floats here.
		/// Maximum and Minimum are set before Value because NumericUpDown throws
		/// ArgumentOutOfRangeException for a Value outside its current range.
		/// </summary>
		private void SetNumericRange(Control nud, object val, object max, object min, bool enable)
		{
			((NumericUpDown)nud).Maximum = (decimal)((float)max);
			((NumericUpDown)nud).Minimum = (decimal)((float)min);
			((NumericUpDown)nud).Value = (decimal)((float)val);
			((NumericUpDown)nud).Enabled = enable;
		}

		/// <summary>
		/// Walks the control tree depth first, passing first on as the enable flag. Exceptions from
		/// one control are swallowed so the walk goes on with the rest. A tagged control with no
		/// children ends the walk there, while untagged controls and tagged containers such as
		/// group boxes are descended into.
		/// </summary>
		private void IterateControls(Control thisCtrl, bool first, ArrayList list, bool readFlag)
		{
			try
			{
				if (thisCtrl is TextBox && thisCtrl.Tag != null)
				{
					TextBoxProcessing(thisCtrl, first, list, readFlag);
				}
				else if (thisCtrl is GroupBox && thisCtrl.Tag != null)
				{
					GroupBoxProcessing(thisCtrl, first, list, readFlag);
				}
				else if (thisCtrl is NumericUpDown && thisCtrl.Tag != null)
				{
					NumericUpDownProcessing(thisCtrl, first, list, readFlag);
				}

			}
			catch (Exception)
			{
			}
			if (thisCtrl.Tag != null && thisCtrl.Controls.Count == 0)
				return;
			foreach (Control ctl in thisCtrl.Controls)
				IterateControls(ctl, first, list, readFlag);
		}

		#endregion

	}
}
