/*
 * Graph-capture part of the motor control panel form. It animates the capture progress bar while
 * the target runs, reports when sampling is done and then opens the trace graph through Invoke. At
 * start-up it sets combo box defaults, tooltips, and the TAGTABLE tags that identify each
 * parameter control.
 */
using System;

using System.Windows.Forms;
using MotorControlPanel.IControlBase;
using System.Collections.Generic;

namespace ControlPanel
{
	/// <summary>
	/// Summary description for MotorControlPanel.
	/// </summary>
	public partial class MotorControlPanel : System.Windows.Forms.Form
	{
        public delegate void CreateSource();

        /// <summary>
        /// When the target is not in START, the label replaces the bar. Otherwise the bar advances
        /// one Step and wraps to Minimum when the next step would pass Maximum: with Maximum 100
        /// and Step 10, 95 goes back to Minimum.
        /// </summary>
        private void CaptureTimer()
        {            
            
                if (curController.TgtState != TargetState.START)
                {
                    // show the header to user
                    GraphicsProgressBar(false);
                    pbGraphicsBar.Value = 0;
                    lblGraphicsStatus.Visible = true;
                    lblGraphicsStatus.Text = "Motor is Not Running";
                }
                else
                {
                    lblGraphicsStatus.Visible = false;
                    GraphicsProgressBar(true);
                    lblGraphicsStatus.Text = String.Empty;
                    if (pbGraphicsBar.Value + pbGraphicsBar.Step <= pbGraphicsBar.Maximum)
                        pbGraphicsBar.Value += pbGraphicsBar.Step;
                    else
                        pbGraphicsBar.Value = pbGraphicsBar.Minimum;
                }
        }

        private void ResetPB(bool value)
        {
            // enable/disable the UI.
            UpdateGraph(true);
            // show the header to user
            GraphicsProgressBar(false);
            pbGraphicsBar.Value = 0;
            lblGraphicsStatus.Visible = true;
            if (value == true)
            {
                lblGraphicsStatus.Text = "Sampling Done";
                // Only a completed sampling run (value true) opens the graph automatically.
                LoadGraphAuto();
            }
        }
     
        private void LoadGraph()
        {
            Button_TraceGraph_Click(null, null, false);
        }

        private void LoadGraphAuto()
        {
            CreateSource dele = new CreateSource(LoadGraph);
            // Invoke runs LoadGraph on the thread that owns the form's handle and waits for it to
            // finish.
            Invoke(dele);
        }


		private void SelfInitializeComponent()
		{
            cbGenFlwCtrl.SelectedIndex = 0;
            string tool =    "Check the Jumper settings on the Target before Downloading."
                              + Environment.NewLine
                              + "Target should be in BOOTSTRAP Mode.";
            
            cpToolTip.SetToolTip(btnDownload, tool);
            cbGenDtaBits.SelectedIndex = 0;
            cbGenStpBits.SelectedIndex = 0;

            cbGenParity.SelectedIndex = 0;
            tool = "BaudRate For Downloading : 2400-19200"
                        + Environment.NewLine
                        + "BaudRate For Target Communication : 19200-115200"
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Baudrate for Target Communication should be same as selected in Control Panel settings window."
                        + Environment.NewLine
                        + "Note: Project Explorer -> 'Control Panel' Settings";
            cpToolTip.SetToolTip(cbGenBaudRate, tool);

            cbGenComPort.DropDownStyle = ComboBoxStyle.DropDown;

            // save the tags.
            tbVoltInc.Tag = TAGTABLE.VOLTINC;
            tbFreqInc.Tag = TAGTABLE.FREQINC;
            tbBEMFEndFreq.Tag = TAGTABLE.BEMFENDFREQ;
            tbBEMFCheckFreq.Tag = TAGTABLE.BEMFCHECKFREQ;
            nudStartDutyCycle.Tag = TAGTABLE.STARTDUTYCYCLE;
            tbStartFreq.Tag = TAGTABLE.STARTFREQ;

            // FOC POS related.
            gbFOCPOSRtrAngCal.Tag = TAGTABLE.RTRANGCAL;
            tbFOCPOSRampCTE.Tag = TAGTABLE.RAMPCTE;
            tbFOCPOSspdMaxRef.Tag = TAGTABLE.SPDMAXREF;
            tbFOCPOSposPropGain.Tag = TAGTABLE.POSPROPGAIN;
            tbFOCPOSposRef.Tag = TAGTABLE.POSREF;
            tbFOCPOSpcurRef.Tag = TAGTABLE.PHASECURREF;  
              
            tbFOCPOScurIntGain.Tag = TAGTABLE.CURINTGAIN;
            tbFOCPOSCurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            tbFOCPOSspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            tbFOCPOSspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;

            // SCC
            tbSCCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            tbSCCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            tbSCCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            tbSCCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            tbSCCcurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            tbSCCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            tbSCCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;
            // CC
            tbCCcurRef.Tag = TAGTABLE.PHASECURREF;
            tbCCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            tbCCcurPosGain.Tag = TAGTABLE.CURPROPGAIN;
            tbVCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            tbVCvEndRef.Tag = TAGTABLE.VOLENDREF;
            tbVCvStrtRef.Tag = TAGTABLE.VOLSTRTREF;
            //SC
            tbSCspdrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            tbSCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            tbSCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            tbSCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            tbSCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;
            //FOC
            tbFOCphsCurRef.Tag = TAGTABLE.PHASECURREF ;
            tbFOCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            tbFOCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            tbFOCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            tbFOCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            tbFOCcurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            tbFOCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            tbFOCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;

            cbSamplePeriod.Items.AddRange(SampleTime);
            tool = "Check the Jumper settings before initializing Target."
                + Environment.NewLine
                + "Target should be in MONITOR Mode.";
            cpToolTip.SetToolTip(btnConnect, tool);
            tool = "Only COM1 to COM9 ports are supported currently."+
            Environment.NewLine+"Do not enter com port more than COM9.";
            cpToolTip.SetToolTip(cbGenComPort, tool);

            SpdCC6xBit.Tag = TAGTABLE.SPDCC6X;
            CurrentBit.Tag = TAGTABLE.CURRENT;
            groupBox15.Tag = TAGTABLE.STATUSWORD;
        }
        

		private void SetGraphicsCommand(TargetState ts,bool enableValue)
		{
            UpdateGraph(enableValue);
            // show the header to user
            GraphicsProgressBar(false);
            if (enableValue == false)
            {
                lblGraphicsStatus.Text = string.Empty;
            }
            else
            {
                lblGraphicsStatus.Text = String.Empty;
            }
		}

        /// <summary>
        /// The bar and the status label share screen space; whichever is brought to the front is
        /// the one the user sees. Any failure here is ignored.
        /// </summary>
        private void GraphicsProgressBar(bool val)
        {
            try
            {
                if (val == true)
                    pbGraphicsBar.BringToFront();
                else
                    lblGraphicsStatus.BringToFront();
            }
            catch
            { }
            
        }
	}
}
