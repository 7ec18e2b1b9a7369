/*
 * Updates the motor control panel form as the target connects, starts, stops, disconnects or
 * changes direction. It also hides the form instead of closing it, and validates trigger and
 * sampling settings before handing them to the controller object and opening the graph window. A
 * connect event adds the strategy-specific tab pages, fills the graph variable combos and, for the
 * position strategy, installs two timer callbacks that read position and calibration values on
 * each tick. A disconnect event clears those tabs, combos and callbacks again. Most state lives on
 * curController, which every handler reads or writes, and on form fields such as isDownloaded,
 * graphWindow and TriggerLevel.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ControlPanel
{
    /// <summary>
    /// Motor control panel window.
    /// </summary>
    public partial class MotorControlPanel : System.Windows.Forms.Form
    {
        #region "Reserved Functions"

        //======================================================================
        // Function   : public  void Controller_OnStateChange(TargetEventArgs)
        // Description: Event Raised whenever state is changed
        //======================================================================
        private void Controller_OnStateChange(TargetEventArgs stateEvent)
        {
            // The state picks the button layout in the first switch; the trap status picks the
            // Trap Reset and Start/Stop states in the second.
            TargetState state = stateEvent.TgtState;
            CTrapHandled ctrapState = stateEvent.CTrap;

            // Connect and Exit stay usable in every state, including disconnect, so the user can
            // always reconnect or leave.
            btnConnect.Enabled = true;
            btnExit.Enabled = true;
            // Set before the switch, so CONNECT, START and STOP all disable Download, Browse and
            // the target list. Only the DISCONNECT branch sets it back to false.
            isDownloaded = true;
            switch (state)
            {
                case TargetState.CONNECT:
                    btnConnect.Text = tgtCaption[1];
                    btnStartStop.Text = strtStpCaption[1];
                    // isDownloaded is true here, so Start/Stop, direction, Trap Reset and Apply
                    // all become enabled. The trap switch below can still override the first two.
                    btnStartStop.Enabled = isDownloaded;
                    UpdateDirection(isDownloaded);
                    btnTrapReset.Enabled = isDownloaded;
                    btnApply.Enabled = isDownloaded;
                    // Loading a parameter file is possible only while disconnected; saving is
                    // possible only while connected.
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = true;
                    btnDownload.Enabled = !isDownloaded;
                    btnBrowse.Enabled = !isDownloaded;
                    cbTargetList.Enabled = !isDownloaded;

                    gbTriggerMode.Enabled = true;
                    gbTriggerFlanke.Enabled = false;
                    gbGraphSettings.Enabled = true;
                    // Automatic trigger mode is preselected, which is why the edge group box above
                    // is disabled.
                    rbAutomatic.Checked = true;

                    // The COM port and baud rate are locked while a connection exists and unlocked
                    // again on disconnect.
                    cbGenComPort.Enabled = false;
                    cbGenBaudRate.Enabled = false;
                    gbGraphicsCtrl.Enabled = true;

                    SetGraphicsCommand(state, true);

                    // Tab pages and graph combos are added without clearing here; the DISCONNECT
                    // branch clears both, so a reconnect does not duplicate them.
                    AddControlTabs(curController.ControllerType,curController.IsBEMF);
                    AddRTSpecificDelegate(curController.ControllerType);

                    FillGraphCombos(curController.GPParam);

                    // The third call repeats the first's flag with a different list, and all three
                    // pass true as the last argument. START and STOP pass false there.
                    IterateControls(this, true, curController.STParm, true);
                    IterateControls(this, false, curController.STRParm, true);
                    IterateControls(this, true, curController.DYParm, true);

                    break;
                case TargetState.START:
                    btnConnect.Text = tgtCaption[1];
                    btnStartStop.Enabled = true;
                    // The direction radio buttons are locked while the motor runs and unlocked
                    // when it stops.
                    UpdateDirection(false);
                    btnTrapReset.Enabled = true;
                    // Caption index 0 is shown only while running; every other state uses index 1
                    // on the same button.
                    btnStartStop.Text = strtStpCaption[0];
                    btnApply.Enabled = true;
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = true;
                    btnDownload.Enabled = !isDownloaded;
                    btnBrowse.Enabled = !isDownloaded;
                    cbTargetList.Enabled = !isDownloaded;
                    SetGraphicsCommand(state, true);

                    IterateControls(this, false, curController.STParm, false);
                    IterateControls(this, true, curController.DYParm, false);

                    Timer_RefreshUI();
                    break;
                case TargetState.STOP:
                    btnConnect.Text = tgtCaption[1];
                    btnStartStop.Enabled = true;
                    UpdateDirection(true);
                    btnTrapReset.Enabled = true;

                    btnStartStop.Text = strtStpCaption[1];
                    btnApply.Enabled = true;
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = true;
                    btnDownload.Enabled = !isDownloaded;
                    btnBrowse.Enabled = !isDownloaded;
                    cbTargetList.Enabled = !isDownloaded;
                    SetGraphicsCommand(state, true);
                    IterateControls(this, true, curController.STParm, false);
                    IterateControls(this, true, curController.DYParm, false);

                    Timer_RefreshUI();
                    break;
                case TargetState.DISCONNECT:
                    // Cleared first so that the Download, Browse and target list lines below
                    // become enabled.
                    isDownloaded = false;
                    btnConnect.Text = tgtCaption[0];
                    btnStartStop.Text = strtStpCaption[1];
                    btnStartStop.Enabled = false;
                    UpdateDirection(false);
                    btnTrapReset.Enabled = false;
                    btnApply.Enabled = false;
                    btnLoadOpt.Enabled = true;
                    btnSaveOpt.Enabled = false;
                    

                    groupBox5.Enabled = true;
                    btnDownload.Enabled = !isDownloaded;
                    btnBrowse.Enabled = !isDownloaded;
                    cbTargetList.Enabled = !isDownloaded;
                    

                    gbGraphicsCtrl.Enabled = false;
                    cbGenComPort.Enabled = true;
                    cbGenBaudRate.Enabled = true;
                    gbTriggerFlanke.Enabled = false;
                    gbTriggerMode.Enabled = false;
                    rbAutomatic.Checked = false;
                    gbGraphSettings.Enabled = false;
                    // Unlike the other states, the graphics command is sent with false.
                    SetGraphicsCommand(state, false);

                    // Passing null empties all graph combos and checkboxes, and clears the sample
                    // period selection.
                    FillGraphCombos(null);
                    // The graph window is closed only when it exists and is not already disposed,
                    // because Close on a disposed form throws.
                    if ((graphWindow != null) && (!graphWindow.IsDisposed))
                    {
                        graphWindow.Close();
                    }

                    // Removes every strategy tab added by AddControlTabs, so the next connect
                    // starts from an empty tab control.
                    tbAppCtl.Controls.Clear();
                    IterateControls(this, false, null, false);
                   
                    break;
            }
            // Runs after the state switch and overwrites the Trap Reset and Start/Stop states set
            // there. NO leaves only Trap Reset usable, YES leaves only Start/Stop usable, and any
            // other value disables both.
            switch (ctrapState)
            {
                case CTrapHandled.NO:
                    btnTrapReset.Enabled = true;
                    btnStartStop.Enabled = false;
                    break;
                case CTrapHandled.YES:
                    btnTrapReset.Enabled = false;
                    btnStartStop.Enabled = true;
                    break;
                default:
                    btnTrapReset.Enabled = false;
                    btnStartStop.Enabled = false;
                    break;
            }
        }

        //======================================================================
        // Function   : public  void Controller_OnDirChange(DirEventArgs)
        // Description: Event Raised whenever motor direction is changed
        //======================================================================
        private void Controller_OnDirChange(DirEventArgs dirEvent)
        {
            // Any direction other than BACKWARD, including unknown values, selects the forward
            // button.
            switch (dirEvent.TargetDir)
            {
                case Direction.BACKWARD:
                    rbMotorDirRe.Checked = true;
                    break;
                case Direction.FORWARD:
                    rbMotorDirFw.Checked = true;
                    break;
                default:
                    rbMotorDirFw.Checked = true;
                    break;
            }

        }

        //=========================================================
        // Function:     protected  void WndProc(ref , Message)
        // Description:  Window message handler
        //=========================================================
        protected override void WndProc(ref Message m)
        {
            // A close from the caption button or system menu never reaches base.WndProc, nor
            // does a WM_CLOSE of the visible panel (Mono's MDI close box, which base.WndProc
            // would follow by validating every box and disposing the form). The
            // target is disconnected, the graph window closed and the form only hidden, so the
            // same instance is reused when shown again. A failure in DisConnect is reported, but
            // the form is still hidden.
            if ((m.Msg == WM_SYSCOMMAND && m.WParam.ToInt32() == SC_CLOSE) || (m.Msg == WM_CLOSE && Visible))
            {
                // The flag is held while disconnecting, resetting the tab and moving the focus, so
                // TextBox_Trigger_Level_V does not cancel the focus change on an unparsable
                // trigger level.
                isControlBoxPressed = true;
                // A failure in DisConnect skips the graph window close as well, but the reset,
                // focus move and hide below still run.
                try
                {
                    curController.DisConnect();
                    if ((graphWindow != null) && (!graphWindow.IsDisposed))
                    {
                        graphWindow.Close();
                    }
                }
                catch (System.Exception exp)
                {
                    ShowMessage(exp.Message, true);
                }
                tbctl.SelectedIndex = 0;
                btnExit.Focus();
                isControlBoxPressed = false;
                this.Hide();

            }
            else
            {
                // All other messages, and a WM_CLOSE while hidden, follow the normal form
                // handling.
                base.WndProc(ref m);
            }
        }

        //==========================================================================
        // Function: private void ControlPanel_ItemMenu1_Click(object,EventArgs)
        // Description : Handles window menu1 events
        //==========================================================================
        private void ControlPanel_ItemMenu1_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 1 clicked", false);
        }

        //==========================================================================
        // Function: private void ControlPanel_ItemMenu2_Click(object,EventArgs)
        // Description : Handles window menu2 events
        //==========================================================================
        private void ControlPanel_ItemMenu2_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 2 clicked", false);
        }

        //=======================================================================================
        // Function: private bool SaveTriggerInfo()
        // Description : Store all selected data for graphical view related parameters
        //=======================================================================================
        private bool SaveTriggerInfo()
        {
            // Settings are written to the controller only while no capture is running. Otherwise
            // the method returns false, and Button_Enable_Sampling_Click stops on that false.
            if (!GraphicFlags.Started)
            {
                if (cbSamplePeriod.SelectedItem != null)
                {
                    // Unboxing to ushort succeeds only if the combo items are stored as boxed
                    // ushort values; any other item type throws InvalidCastException here.
                    curController.SampleTime = (ushort)cbSamplePeriod.SelectedItem;
                }
                else
                {
                    ShowMessage("Select Sample Rate for data buffering", true);
                    return false;
                }
                if (rbAutomatic.Checked)
                {
                    // Automatic mode uses mode 0 and no trigger variable, and leaves TriggerLevel
                    // on the controller unchanged.
                    curController.TriggerMode = (ushort)0;
                    curController.TriggerVar = null;

                }
                else if (rbManual.Checked)
                {
                    // The rbSFlanke edge selects mode 0x1, and any other manual selection selects
                    // 0x101.
                    if (rbSFlanke.Checked)
                    {
                        curController.TriggerMode = 0x1;
                    }
                    else
                    {
                        curController.TriggerMode = 0x101;
                    }
                    // A manual trigger without a chosen variable aborts before TriggerLevel and
                    // the graph table are written. The mode set just above stays on the
                    // controller.
                    if (cbTrigVar.SelectedItem != null)
                    {
                        curController.TriggerVar = cbTrigVar.SelectedItem.ToString();
                    }
                    else
                    {
                        ShowMessage("Select Trigger Parameter", true);

                        return false;
                    }

                    // TriggerLevel holds the last value that TextBox_Trigger_Level_V parsed and
                    // rounded, or 0 after a rejected entry.
                    curController.TriggerLevel = TriggerLevel;

                }
                // Runs only after every check above has passed, so a rejected setting leaves the
                // previous graph selection in place.
                LoadGraphicsData();
                
            }
            else
            {
                ShowMessage("Data Capturing in progress ..." + Environment.NewLine +
                "Change the trigger parameters once data capturing is over.",false);
                return false;
            }
            return true;
        }

        //=======================================================================================
        // Function: private void LoadGraphicsData()
        // Description : Store all selected data for graphical view parameters
        //=======================================================================================
        private void LoadGraphicsData()
        {
            // The graph table and SelGPParam are rebuilt from the current combo and checkbox state
            // on every call.
            ArrayList alGraphTable = curController.GraphTableData;

            alGraphTable.Clear();

            curController.SelGPParam.Clear();

            if (cbVar1.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar1.SelectedItem.ToString());
            }
            else
            {
                curController.SelGPParam.Add(curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }
            // With no selection in this combo, the name chosen for the previous slot is repeated.
            // This keeps slot indexes 0, 1 and 2 in step with combos 1, 2 and 3.
            if (cbVar2.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar2.SelectedItem.ToString());
            }
            else
            {
                curController.SelGPParam.Add(curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }
            if (cbVar3.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar3.SelectedItem.ToString());
            }
            else
            {
                curController.SelGPParam.Add(curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }
            // The checkboxes decide which of the three slots are graphed. For example, with G1 and
            // G3 checked, the table holds SelGPParam[0] and SelGPParam[2], which is two entries.
            if (cboxG1.Checked)
            {
                alGraphTable.Add(curController.SelGPParam[0]);
            }
            if (cboxG2.Checked)
            {
                alGraphTable.Add(curController.SelGPParam[1]);
            }
            if (cboxG3.Checked)
            {
                alGraphTable.Add(curController.SelGPParam[2]);
            }
        }

        //=======================================================================
        // Function: void Button_TraceGraph_Click( object, EventArgs )
        // Description : Button to open graphical view window
        //=======================================================================
        private void Button_TraceGraph_Click(object sender, EventArgs e)
        {
            Button_TraceGraph_Click(sender, e, true);
        }

        /// <summary>
        /// When value is false, the graph table is not rebuilt, so the window shows whatever
        /// LoadGraphicsData stored last.
        /// </summary>
        private void Button_TraceGraph_Click(object sender, EventArgs e, bool value)
        {
            if (value) LoadGraphicsData();
            // An empty table means no graph checkbox was ticked, so no window is created or shown.
            if (curController.GraphTableData.Count > 0)
            {
                // A new dialog is created when none exists or the last one was closed. A closed
                // form is disposed and cannot be shown again.
                if (graphWindow == null || graphWindow.IsDisposed)
                {
                    graphWindow = new GraphDialog(this);
                    // Inside an MDI host, the graph window joins the same parent as this panel.
                    if (this.MdiParent != null)     // Create a object with mdi property  
                    {
                        graphWindow.MdiParent = this.MdiParent;
                    }
                    graphWindow.Show();

                }
                else
                {
                    // A minimized window is restored and refreshed with UpdateGraphWindow before
                    // being brought to the front.
                    if (graphWindow.WindowState == FormWindowState.Minimized)
                    {
                        graphWindow.WindowState = FormWindowState.Normal;
                    }
                    graphWindow.UpdateGraphWindow();
                    graphWindow.BringToFront();
                    graphWindow.Show();
                }

                // The resize handler is called in both branches so the graph is laid out for the
                // current window size.
                graphWindow.GraphDialog_Resize(null, null);


            }
            else
            {
                ShowMessage("Select Graph to view",false);
            }


        }

        // Show/Hide Manual Tirgger Frame on Click at Trigger Mode Radio Box 
        private void RadioButton_Click(object sender, EventArgs e)
        {
            // The choice is made on the button's caption text. A radio button with any other text
            // changes nothing.
            RadioButton rbtn = (RadioButton)sender;


            if (rbtn.Text == "Automatic")
            {

                // Automatic mode clears both edge choices and the level text, and disables the
                // edge group box.
                rbSFlanke.Checked = false;
                rbFFlanke.Checked = false;
                tbTriggerLevel.Clear();
                gbTriggerFlanke.Enabled = false;
            }
            else if (rbtn.Text == "Manual")
            {
                // Manual mode preselects the rbSFlanke edge, which SaveTriggerInfo turns into
                // trigger mode 0x1.
                rbSFlanke.Checked = true;
                rbFFlanke.Checked = false;
                tbTriggerLevel.Clear();
                gbTriggerFlanke.Enabled = true;
            }



        }

        // Fills the combo boxes with specified control strategy 
        // variable list 
        private void FillGraphCombos(ArrayList al)
        {

            if (al != null)
            {
                // ToArray with typeof(string) throws InvalidCastException if any element of the
                // list is not a string.
                string[] array = (string[])al.ToArray(typeof(string));
                // Items are appended, not replaced. Clearing happens only in the null branch,
                // which the disconnect handler calls.
                cbVar1.Items.AddRange(array);
                // Only the first graph variable is preselected and ticked. Variables 2 and 3 start
                // with no selection, which LoadGraphicsData fills by repeating the previous slot.
                cbVar1.SelectedIndex = 0;
                cboxG1.Checked = true;

                cbVar2.Items.AddRange(array);

                cbVar3.Items.AddRange(array);

                cbTrigVar.Items.AddRange(array);

                // The sample period list is not filled here, so index 0 picks whatever entry the
                // combo already holds.
                cbSamplePeriod.SelectedIndex = 0;
            }
            else
            {
                cbVar1.Items.Clear();
                cbVar2.Items.Clear();
                cbVar3.Items.Clear();
                cbTrigVar.Items.Clear();

                cboxG1.Checked = false;
                cboxG2.Checked = false;
                cboxG3.Checked = false;

                tbTriggerLevel.Clear();

                cbTrigVar.Items.Clear();

                // With index -1 there is no selection, and SaveTriggerInfo rejects sampling until
                // a period is picked again.
                cbSamplePeriod.SelectedIndex = -1;
            }
        }

        // Validate the value of baudrate for given operation
        // default is 9600
        private void SelectBaudRate(BaudRates baudRateObj, UInt32 selBaudRate)
        {
            // A rate that the given operation accepts is left as it is; nothing is changed or
            // shown.
            bool validbr = baudRateObj.Validate(selBaudRate);

            if (!validbr)
            {
                // The combo holds rates as strings, so the default is selected by its ToString
                // form. The SelBaudRate field is set to the same value.
                UInt32 defaultBr = baudRateObj.GetDefaultBaudRate();
                cbGenBaudRate.SelectedItem = defaultBr.ToString();
                SelBaudRate = defaultBr;

                String msg = "Only following baudrate are supported for \"" + baudRateObj.Operation + "\" command"
                    + Environment.NewLine + Environment.NewLine;

                // The list is numbered from 1. For a two-rate array, it reads "1:   " followed by
                // the first rate and "2:   " followed by the second.
                for (int brIndex = 1; brIndex <= baudRateObj.Baudrate.Length; brIndex++)
                {
                    msg += brIndex + ":   " + baudRateObj.Baudrate[brIndex - 1] + Environment.NewLine;
                }
                msg += Environment.NewLine + "Changed Selection forcibly to " + defaultBr.ToString();
                ShowMessage(msg, false);
            }

        }

        // This function is used to deal with Motor trigger value of 
        // graphical view
        private void TextBox_Trigger_Level_V(object sender, CancelEventArgs e)
        {
            try
            {
                // float.Parse uses the current culture's decimal separator, and empty text fails
                // to parse. The value is rounded to Constants.DecimalPrecision digits and written
                // back; with 2 digits, "1.236" becomes 1.24.
                TriggerLevel = float.Parse(tbTriggerLevel.Text, System.Globalization.NumberStyles.Float);
                TriggerLevel = (float)Math.Round((double) TriggerLevel, Constants.DecimalPrecision);
                tbTriggerLevel.Text = TriggerLevel.ToString();
            }
            catch (System.Exception excpt)
            {
                // When focus moves to Automatic or Exit, or the form is being closed, a bad entry
                // is ignored. TriggerLevel then keeps its previous value, because the failed parse
                // assigned nothing.
                if ((rbAutomatic.Focused || btnExit.Focused) || isControlBoxPressed)
                {
                    e.Cancel = false;
                }
                else
                {
                    ShowMessage("For Trigger Level " + excpt.Message, true);
                    // Otherwise the level is reset to 0 and shown as "0". Cancel keeps the focus
                    // in the text box.
                    TriggerLevel = 0;
                    tbTriggerLevel.Text = TriggerLevel.ToString();
                    e.Cancel = true;
                }
            }
        }

        //=============================================================================
        // Function   : private void Control_KeyPress(object, KeyPressEventArgs )
        // Description: Key press handler for controls; ignores the key
        //=============================================================================
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion

        #region "Controller Related"

        // This function toggles the display of controller specific tab page
        // depending on controller selected.
        private void AddControlTabs(CtrlrType control, CtrlrType isBEMF)
        {
            // groupBox5 is enabled by default here; the three FOC variants disable it again below.
            groupBox5.Enabled = true;
            if (control == CtrlrType.VC)
            {
                tbAppCtl.Controls.Add(VCTabPage);
            }
            else if (control == CtrlrType.SC)
            {
                tbAppCtl.Controls.Add(SCTabPage);
            }
            else if (control == CtrlrType.SCC)
            {

                SCCTabPage.Text = "SCC Parameters";
                tbAppCtl.Controls.Add(SCCTabPage);
            }
            else if (control == CtrlrType.CC)
            {
                tbAppCtl.Controls.Add(CCTabPage);
            }
            else if (control == CtrlrType.FOCPOS)
            {
                groupBox5.Enabled = false;
                // Resets the threshold and flag that FOCPOSDelegateForPosRef compares against.
                // This happens before the tab is shown, so the first timer ticks start from a
                // known state.
                currFocPosValue = -11796580;
                currFocPosFlag = false;
                tbAppCtl.Controls.Add(FOCPOSTabPage);
            }

            else if (control == CtrlrType.FOCFW)
            {
                // FOCFW and FOCS share one tab page; only its title tells the two apart.
                groupBox5.Enabled = false;
                FOCTabPage.Text = "FOCFW Parameters";
                tbAppCtl.Controls.Add(FOCTabPage);
            }
            else if (control == CtrlrType.FOCS)
            {
                groupBox5.Enabled = false;
                FOCTabPage.Text = "FOCS Parameters";
                tbAppCtl.Controls.Add(FOCTabPage);
            }

            // The BEMF tab is added in addition to the strategy tab, not instead of it.
            if (isBEMF == CtrlrType.BEMF)
            {
                lblFreqIncUnitSub.Visible = curController.Exponent;
                tbAppCtl.Controls.Add(BEMFTabPage);
            }
        }

        // This function adds controller type specific delegate
        // these delegates are used for timer tick.
        private void AddRTSpecificDelegate(CtrlrType control)
        {
            // Cleared on every connect, so a non-position strategy runs no leftover callbacks from
            // an earlier connection.
            curController.timerDelegateForSpecificStrategy = null;
            if (control == CtrlrType.FOCPOS)
            {
                // The two handlers are combined into one multicast delegate. Each invocation runs
                // the position reference update first and then the calibration update.
                curController.timerDelegateForSpecificStrategy = new TimerDelegate(FOCPOSDelegateForPosRef);
                curController.timerDelegateForSpecificStrategy += new TimerDelegate(FOCPOSDelegateForRotAngCal);
            }
            else
            {
                curController.timerDelegateForSpecificStrategy = null;
            }
        }

        // This function updates the Actual shaft position reference 
        // with latest acquired value.
        private void FOCPOSDelegateForPosRef()
        {
            try
            {
                object data = null;
                TextBox txtBox = tbFOCPOSposRef;
                data = curController.GetTargetValue(TAGTABLE.POSREF);
                if (data == null)
                {
                    // A missing value is shown as 0, and is a boxed int so the (int) casts below
                    // succeed.
                    data = 0;
                }
                // While disconnected, the box stays editable and shows the last read value.
                if (curController.TgtState == TargetState.DISCONNECT)
                {
                    txtBox.Text = data.ToString();
                    txtBox.Enabled = true;
                    currFocPosFlag = false;
                }
                else
                {
                    // The unboxing cast requires the controller to return a boxed int; any other
                    // numeric type throws, and the exception is reported by the catch below.
                    if ((int)data < currFocPosValue)
                    {
                        // Below the threshold, the box is locked and refreshed on every tick.
                        txtBox.Text = data.ToString(); ;
                        txtBox.Enabled = false;
                        currFocPosFlag = false;

                    }
                    else if (((int)data >= (currFocPosValue - 1)) && !currFocPosFlag)
                    {
                        currFocPosFlag = true;
                        txtBox.Enabled = true;
                        txtBox.Text = data.ToString();

                    }
                }
            }
            catch (Exception exp)
            {
                ShowMessage(exp.Message,true);
            }
        }

        // This function updates the Actual Rotor angle calibration 
        // mode of controller.
        private void FOCPOSDelegateForRotAngCal()
        {
            try
            {
                object data = null;
                // With no value, both status boxes are blanked and the calibration radio buttons
                // keep their previous state.
                data = curController.GetTargetValue(TAGTABLE.RTRANGCAL);
                if (data == null)
                {
                    tbFOCPOSposCali.Text = string.Empty;
                    tbFOCPOSposCtrl.Text = string.Empty;
                    return;
                }
                
                // The cast requires the value to be a boxed short; otherwise an
                // InvalidCastException is reported by the catch below.
                FOCPOSRotAngCal((short)data);
            }
            catch (Exception exp)
            {
                ShowMessage(exp.Message,true);
            }
        }

        // This function is used to set Position calibration 
        // and position control status in Motor control panel
        // window.
        private void FOCPOSRotAngCal(short data) 
        {
            // Code 1 means calibration enabled, 2 means done with position control active, and 0
            // or any other code means not calibrated.
            switch (data)
            {
                case 1:
                    tbFOCPOSposCali.Text = "Enabled";
                    tbFOCPOSposCtrl.Text = "DeActivated";
                    break;
                case 2:
                    tbFOCPOSposCali.Text = "Done";
                    tbFOCPOSposCtrl.Text = "Activated";
                    break;
                case 0:
                default:
                    tbFOCPOSposCali.Text = "Non Calibrated";
                    tbFOCPOSposCtrl.Text = "DeActivated";
                    break;
            }
            // For codes other than 0, 1 and 2, both radio buttons are set to unchecked, even
            // though the text shows "Non Calibrated".
            rbRtrAngCalEn.Checked = (data == 1 || data == 2) ? true : false;
            rbRtrAngCalDis.Checked = (data == 0) ? true : false;

        }

        // This function creates the tagTable which is used to 
        // obtain tagname details with its description.
        private void CreateTagTable()
        {
            // Cleared first because Hashtable.Add throws on a duplicate key, so a second call
            // would otherwise fail on the first entry.
            tagNameTable.Clear();

            // The keys must match the Tag strings of the parameter controls, because
            // MouseHoverToolTip looks up the label with the control's Tag.
            tagNameTable.Add(TAGTABLE.BEMFENDFREQ, "BEMF End Frequency[Hz]:");

            tagNameTable.Add(TAGTABLE.BEMFCHECKFREQ, "BEMF Check Frequency[Hz]:");

            tagNameTable.Add(TAGTABLE.VOLTINC, "Voltage Increment[Volt/sec]:");

            tagNameTable.Add(TAGTABLE.FREQINC, "Frequency Increment[Hz/sec]:");

            tagNameTable.Add(TAGTABLE.STARTDUTYCYCLE, "Start Duty Cycle[%]:");

            tagNameTable.Add(TAGTABLE.STARTFREQ, "Start Frequency[Hz]:");

            tagNameTable.Add(TAGTABLE.RAMPCTE, "Ramp Cte[rpm]:");

            tagNameTable.Add(TAGTABLE.SPDMAXREF, "Speed Maximum Reference[rpm]:");

            tagNameTable.Add(TAGTABLE.POSPROPGAIN, "Position Proportional Gain:");

            tagNameTable.Add(TAGTABLE.POSREF, "Position Reference[deg]:");

            tagNameTable.Add(TAGTABLE.PHASECURREF, "Phase Currrent Reference[Amp]:");

            tagNameTable.Add(TAGTABLE.CURINTGAIN, "Current Integral Gain:");

            tagNameTable.Add(TAGTABLE.CURPROPGAIN, "Current Proportional Gain:");

            tagNameTable.Add(TAGTABLE.SPDINTGAIN, "Speed Integral Gain:");

            tagNameTable.Add(TAGTABLE.SPDPROPGAIN, "Speed Proportional Gain:");

            tagNameTable.Add(TAGTABLE.RAMPUPTIME, "RampUp Time[ms]:");

            tagNameTable.Add(TAGTABLE.VOLENDREF, "Voltage End Reference[Volt]:");

            tagNameTable.Add(TAGTABLE.VOLSTRTREF, "Voltage Start Reference[Volt]:");

            tagNameTable.Add(TAGTABLE.SPDENDREF, "Speed End Reference[rpm]:");

            tagNameTable.Add(TAGTABLE.SPDSTRTREF, "Speed Start Reference[rpm]:");
        }

        // This function gets the unit associated with given
        // controller realtime parameters.
        // This unit is appended to textbox labels of UI.
        private Hashtable AddUnits()
        {
            // A new table is built on each call. Parameters without a unit map to an empty string,
            // so appending the unit adds nothing.
            Hashtable unitTable = new Hashtable();
            unitTable.Add(TAGTABLE.VOLREF, "[Volt]");
            unitTable.Add(TAGTABLE.SPDREF, "[rpm]");
            unitTable.Add(TAGTABLE.SPDCC6X, "[rpm]");
            unitTable.Add(TAGTABLE.CURRENT, "[Amp]");
            unitTable.Add(TAGTABLE.PICSPDOUT, "");
            unitTable.Add(TAGTABLE.PICTLROUT, "");
            unitTable.Add(TAGTABLE.CCU6T12, "");
            unitTable.Add(TAGTABLE.DUTYCYCLE, "[%]");
            return unitTable;

        }

        // This function sets the tooltip description details for 
        // all controls is present in the window.
        private void MouseHoverToolTip(object sender, EventArgs e)
        {
            object min;
            object max;
            Control control = (Control)sender;

            // Controls with no Tag get no tooltip.
            if (control.Tag != null)
            {
                curController.GetParamMinMax(control.Tag.ToString(), out min, out max);

                // The Tag must be a key of tagNameTable. A missing key returns null, and ToString
                // then throws NullReferenceException.
                string msg = tagNameTable[control.Tag].ToString();
                msg += "\nMin  : " + min.ToString();
                msg += "\nMax : " + max.ToString();

                // Only the ramp-up time parameter gets the extra note about its end reference.
                if ((control.Tag.ToString() == TAGTABLE.RAMPUPTIME))
                {
                    msg += Environment.NewLine + "Changing " + TAGTABLE.RAMPUPTIME + " will only effect the target when" + Environment.NewLine +
              "corresponding End Reference should also be changed";
                }
                cpToolTip.SetToolTip((Control)sender, msg);
            }
        }

        // This function selects the complete text, if Controller text boxes
        // is focused to do so.
        private void Control_Clicked(object sender, System.EventArgs e)
        {
            // Other control types are ignored; only text boxes have their whole content selected.
            if (sender is TextBox)
            {
                ((TextBox)sender).SelectAll();
            }

        }

        // This function enables/disables the direction of the controller.
        // That is Forward/Backwards. 
        private void UpdateDirection(bool fwRe)
        {
            // Both direction buttons are always locked or unlocked together.
            rbMotorDirFw.Enabled = rbMotorDirRe.Enabled = fwRe;
        }

        // This function toggles the motor direction for the controller based
        // on input through UI.
        private void Motor_Direction_Changed(object sender, EventArgs e)
        {
            try
            {
                // While disconnected, the radio change only updates the UI and nothing is sent to
                // the target.
                if (curController.TgtState != TargetState.DISCONNECT)
                {
                    curController.RunInDir();
                }
            }
            catch (System.Exception exp)
            {
                ShowMessage(exp.Message,true);
            }
        }

        // This function loads the controller configuration file (.csp) for 
        // given motor.
        private void Button_LoadOpt_Click(object sender, EventArgs e) {
            // Passing true discards any previously loaded parameters and skips the question about
            // default parameters.
            LoadOption(true);
        }

        //=======================================================================
        // Function   : void Button_SaveOpt_Click( object, EventArgs )
        // Description: Save the current controller motor configurations
        //=======================================================================
        private void Button_SaveOpt_Click(object sender, EventArgs e) {
            // Passing true skips the "save current parameters?" question and opens the save dialog
            // directly.
            SaveOption(true);
        }

        // This function reads the controller configuration file (.csp) for 
        // given motor.
        private void LoadOption(bool flag) {
            if (flag) {
                // The old parameter object is reset before it is dropped, so the file dialog below
                // always runs.
                if (curController.loadParams != null) {
                    curController.loadParams.Reset();
                }
                curController.loadParams = null;
            } else if (curController.loadParams == null) {
                string msg = "Do You Want to initialize target with default parameters?" + Environment.NewLine +
                             "Yes\t: For Loading Default Parameters" + Environment.NewLine +
                             "No\t: For Loading Previously Saved Parameters" + Environment.NewLine;

                DialogResult result = MessageBox.Show(msg,
                                      "Control Panel Message",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes) {
                    return;
                }
            }

            if (curController.loadParams == null) {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Title = "Select Control Strategy Param File";
                openDlg.Filter = "Control Strategy Param File (*.CSP)|*.csp";
                openDlg.FilterIndex = 1;
                openDlg.RestoreDirectory = true;
                // Cancelling the dialog leaves loadParams null, so nothing is applied below.
                if (openDlg.ShowDialog() == DialogResult.OK) {
                    try {
                        curController.loadParams = new SaveParams();
                        curController.loadParams.DeSerializeData(openDlg.FileName);
                    } catch (System.Exception exp) {
                        ShowMessage(exp.Message, true);
                        // A file that fails to deserialize is discarded, so a partly read file is
                        // never applied.
                        curController.loadParams.Reset();
                        curController.loadParams = null;
                    }
                }
            }
            // Port and baud rate are taken from the file only when it is not flagged as an old
            // file. The baud combo is set by string because its items are strings.
            if ((curController.loadParams != null) && (!curController.loadParams.isOldFile)) {
                SelComPort = curController.loadParams.comPort;
                SelBaudRate = curController.loadParams.baudRate;
                cbGenComPort.SelectedItem = curController.loadParams.comPort;
                cbGenBaudRate.SelectedItem = (curController.loadParams.baudRate).ToString();
            }
        }

        // This function opens file save dialog box to save the current configuration
        // of controller to file(.csp).
        private void SaveOption(bool flag) {
            // A call with flag false first asks whether to save. The default button is No, so
            // pressing Enter skips saving.
            if (!flag) {
                DialogResult result = MessageBox.Show("Do You Want to save currently configured parameters?",
                                        "Control Panel Message",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);

                if (result == DialogResult.No) {
                    return;
                }
            }

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save Control Strategy Param File";
            saveDlg.Filter = "Control Strategy Param File (*.CSP)|*.csp";
            saveDlg.FilterIndex = 1;
            saveDlg.RestoreDirectory = true;

            // Cancelling the dialog saves nothing; write errors from SaveOptionFile are shown as
            // messages.
            if (saveDlg.ShowDialog() == DialogResult.OK) {
                try {
                    String filePath = saveDlg.FileName;
                    curController.SaveOptionFile(filePath);

                } catch (System.Exception exp) {
                    ShowMessage(exp.Message, true);

                }
            }


        }
        #endregion

        #region "Form Related Funcitons"

        // This function sets the next input focus to next control in Control Panel
        // window.
        private void MotorControlPanel_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Moves focus forward from the entered control, wrapping around and including
                // nested controls. Any exception is swallowed so entering the form never fails.
                SelectNextControl((Control)sender, true, true, true, true);
            }
            catch
            {
            }
        }

        // This function resizes the child graph window based on size of parent window.
        public void MdiParent_Resize(object sender, System.EventArgs e)
        {
            // A hidden panel ignores parent resizes. Otherwise the graph window is laid out again
            // and the panel is set to open centred on its parent.
            if (Visible)
            {
                if (graphWindow != null)
                {
                    graphWindow.GraphDialog_Resize(null, null);
                }
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        #endregion

        #region "Graphics Related"

        // This function updates the Motor Actual Control variable graphs and refreshes the 
        // stored graph data.
        private void UpdateGraph(bool data)
        {
            // While a capture runs, both buttons stay disabled whatever data says.
            if (GraphicFlags.Started)
            {
                btnEnSampling.Enabled = false;
                btnTraceGraph.Enabled = false;
            }
            else
            {
                btnEnSampling.Enabled = data;
                btnTraceGraph.Enabled = data;
            }

        }

        private void Button_Enable_Sampling_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are validated and written first; a false result means a message was
                // already shown.
                if (SaveTriggerInfo() == false)
                    return;
                if (GraphicFlags.Started)
                {
                    ShowMessage("Trace is in progress ...", false);
                }
                else
                {
                    // Both buttons are disabled before the capture is requested, so a second click
                    // cannot start another one.
                    UpdateGraph(false);
                    Controller.Instance.GetGraphics();
                }
            }
            catch (System.Exception excpt)
            {
                ShowMessage(excpt.Message, true);
            }
        }
        #endregion
    }
}
