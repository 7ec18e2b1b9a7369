/*
 * Lays out the VC, SC and FOC parameter tabs and part of the graph tab, attaching validation,
 * tooltip and click handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using iDAvE;

namespace ControlPanel
{
    public partial class MotorControlPanel : Form
    {
        #region VC Controller

        /// <summary>
        /// Every control field it touches must already be constructed, or these assignments throw.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // Tab - VC Parameters
            this.VCTabPage.Controls.Add(this.lblVCrampUpTime);
            this.VCTabPage.Controls.Add(this.tbVCvEndRef);
            this.VCTabPage.Controls.Add(this.tbVCvStrtRef);
            this.VCTabPage.Controls.Add(this.lblVCvEndRef);
            this.VCTabPage.Controls.Add(this.lblVCvStrtRef);
            this.VCTabPage.Controls.Add(this.gbVCCtlr);
            this.VCTabPage.Location = new System.Drawing.Point(4, 22);
            this.VCTabPage.Name = "VCTabPage";
            this.VCTabPage.Size = new System.Drawing.Size(656, 214);
            this.VCTabPage.TabIndex = 2;
            this.VCTabPage.Text = "VC Parameters";
            // lblVCCtlr
            this.lblVCCtlr.BackColor = System.Drawing.Color.Transparent;
            this.lblVCCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVCCtlr.Location = new System.Drawing.Point(24, 8);
            this.lblVCCtlr.Name = "lblVCCtlr";
            this.lblVCCtlr.Size = new System.Drawing.Size(100, 13);
            this.lblVCCtlr.TabIndex = 97;
            this.lblVCCtlr.Text = "Voltage Control";
            this.lblVCCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblVCrampUpTimeUnit
            this.lblVCrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblVCrampUpTimeUnit.Location = new System.Drawing.Point(200, 104);
            this.lblVCrampUpTimeUnit.Name = "lblVCrampUpTimeUnit";
            this.lblVCrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
            this.lblVCrampUpTimeUnit.TabIndex = 96;
            this.lblVCrampUpTimeUnit.Text = "ms";
            this.lblVCrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblVCvEndRefUnit
            this.lblVCvEndRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblVCvEndRefUnit.Location = new System.Drawing.Point(200, 72);
            this.lblVCvEndRefUnit.Name = "lblVCvEndRefUnit";
            this.lblVCvEndRefUnit.Size = new System.Drawing.Size(10, 20);
            this.lblVCvEndRefUnit.TabIndex = 95;
            this.lblVCvEndRefUnit.Text = "V";
            this.lblVCvEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblVCvStrtRefUnit
            this.lblVCvStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblVCvStrtRefUnit.Location = new System.Drawing.Point(200, 40);
            this.lblVCvStrtRefUnit.Name = "lblVCvStrtRefUnit";
            this.lblVCvStrtRefUnit.Size = new System.Drawing.Size(10, 20);
            this.lblVCvStrtRefUnit.TabIndex = 94;
            this.lblVCvStrtRefUnit.Text = "V";
            this.lblVCvStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbVCrampUpTime
            this.tbVCrampUpTime.Location = new System.Drawing.Point(128, 104);
            this.tbVCrampUpTime.Name = "tbVCrampUpTime";
            this.tbVCrampUpTime.Size = new System.Drawing.Size(60, 20);
            this.tbVCrampUpTime.TabIndex = 90;
            this.tbVCrampUpTime.Tag = "RampUp Time";
            this.tbVCrampUpTime.Text = "";
            this.tbVCrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVCrampUpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbVCrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbVCrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbVCrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
            // lblVCrampUpTime
            this.lblVCrampUpTime.Location = new System.Drawing.Point(24, 104);
            this.lblVCrampUpTime.Name = "lblVCrampUpTime";
            this.lblVCrampUpTime.Size = new System.Drawing.Size(96, 20);
            this.lblVCrampUpTime.TabIndex = 93;
            this.lblVCrampUpTime.Text = "Ramp Up Time";
            this.lblVCrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbVCvEndRef
            this.tbVCvEndRef.Location = new System.Drawing.Point(128, 72);
            this.tbVCvEndRef.Name = "tbVCvEndRef";
            this.tbVCvEndRef.Size = new System.Drawing.Size(60, 20);
            this.tbVCvEndRef.TabIndex = 88;
            this.tbVCvEndRef.Tag = "Voltage End Reference";
            this.tbVCvEndRef.Text = "";
            this.tbVCvEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVCvEndRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbVCvEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbVCvEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbVCvEndRef.Click += new System.EventHandler(this.Control_Clicked);
            // tbVCvStrtRef
            this.tbVCvStrtRef.Location = new System.Drawing.Point(128, 40);
            this.tbVCvStrtRef.Name = "tbVCvStrtRef";
            this.tbVCvStrtRef.Size = new System.Drawing.Size(60, 20);
            this.tbVCvStrtRef.TabIndex = 87;
            this.tbVCvStrtRef.Tag = "Voltage Start Reference";
            this.tbVCvStrtRef.Text = "";
            this.tbVCvStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVCvStrtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbVCvStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbVCvStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbVCvStrtRef.Click += new System.EventHandler(this.Control_Clicked);
            // lblVCvEndRef
            this.lblVCvEndRef.Location = new System.Drawing.Point(24, 72);
            this.lblVCvEndRef.Name = "lblVCvEndRef";
            this.lblVCvEndRef.Size = new System.Drawing.Size(96, 20);
            this.lblVCvEndRef.TabIndex = 92;
            this.lblVCvEndRef.Text = "Voltage End Ref.";
            this.lblVCvEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblVCvStrtRef
            this.lblVCvStrtRef.Location = new System.Drawing.Point(24, 40);
            this.lblVCvStrtRef.Name = "lblVCvStrtRef";
            this.lblVCvStrtRef.Size = new System.Drawing.Size(96, 20);
            this.lblVCvStrtRef.TabIndex = 91;
            this.lblVCvStrtRef.Text = "Voltage Start Ref.";
            this.lblVCvStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // gbox_VC_Controller
            this.gbVCCtlr.Location = new System.Drawing.Point(24, 24);
            this.gbVCCtlr.Name = "gbVCCtlr";
            this.gbVCCtlr.Size = new System.Drawing.Size(624, 8);
            this.gbVCCtlr.TabIndex = 89;
            this.gbVCCtlr.TabStop = false;
            #endregion

            #region SC Controller

            // Tab - SC Parameters
            this.SCTabPage.Controls.Add(this.lblSCspdrampUpTimeUnit);
            this.SCTabPage.Controls.Add(this.lblSCspdEndRefUnit);
            this.SCTabPage.Controls.Add(this.lblSCspdStrtRefUnit);
            this.SCTabPage.Controls.Add(this.tbSCspdrampUpTime);
            this.SCTabPage.Controls.Add(this.lblSCspdrampUpTime);
            this.SCTabPage.Controls.Add(this.tbSCspdEndRef);
            this.SCTabPage.Controls.Add(this.tbSCspdStrtRef);
            this.SCTabPage.Controls.Add(this.lblSCspdEndRef);
            this.SCTabPage.Controls.Add(this.lblSCspdStrtRef);
            this.SCTabPage.Controls.Add(this.lblSCCtlr);
            this.SCTabPage.Controls.Add(this.tbSCspdIntGain);
            this.SCTabPage.Controls.Add(this.lblSCspdIntGain);
            this.SCTabPage.Controls.Add(this.tbSCspdPropGain);
            this.SCTabPage.Controls.Add(this.tbSCspdCtlrType);
            this.SCTabPage.Controls.Add(this.lblSCspdPropGain);
            this.SCTabPage.Controls.Add(this.lblSCspdCtlrType);
            this.SCTabPage.Controls.Add(this.gbSCCtlr1);
            this.SCTabPage.Location = new System.Drawing.Point(4, 22);
            this.SCTabPage.Name = "SCTabPage";
            this.SCTabPage.Size = new System.Drawing.Size(656, 214);
            this.SCTabPage.TabIndex = 3;
            this.SCTabPage.Text = "SC Parameters";
            // lblSCspdrampUpTimeUnit
            this.lblSCspdrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblSCspdrampUpTimeUnit.Location = new System.Drawing.Point(400, 104);
            this.lblSCspdrampUpTimeUnit.Name = "lblSCspdrampUpTimeUnit";
            this.lblSCspdrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
            this.lblSCspdrampUpTimeUnit.TabIndex = 133;
            this.lblSCspdrampUpTimeUnit.Text = "ms";
            this.lblSCspdrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSCspdEndRefUnit
            this.lblSCspdEndRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblSCspdEndRefUnit.Location = new System.Drawing.Point(400, 72);
            this.lblSCspdEndRefUnit.Name = "lblSCspdEndRefUnit";
            this.lblSCspdEndRefUnit.Size = new System.Drawing.Size(32, 20);
            this.lblSCspdEndRefUnit.TabIndex = 132;
            this.lblSCspdEndRefUnit.Text = "rpm";
            this.lblSCspdEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSCspdStrtRefUnit
            this.lblSCspdStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblSCspdStrtRefUnit.Location = new System.Drawing.Point(400, 40);
            this.lblSCspdStrtRefUnit.Name = "lblSCspdStrtRefUnit";
            this.lblSCspdStrtRefUnit.Size = new System.Drawing.Size(32, 20);
            this.lblSCspdStrtRefUnit.TabIndex = 131;
            this.lblSCspdStrtRefUnit.Text = "rpm";
            this.lblSCspdStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbSCspdrampUpTime
            this.tbSCspdrampUpTime.Location = new System.Drawing.Point(328, 104);
            this.tbSCspdrampUpTime.Name = "tbSCspdrampUpTime";
            this.tbSCspdrampUpTime.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdrampUpTime.TabIndex = 110;
            this.tbSCspdrampUpTime.Tag = "RampUp Time";
            this.tbSCspdrampUpTime.Text = "";
            this.tbSCspdrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSCspdrampUpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbSCspdrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbSCspdrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbSCspdrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
            // lblSCspdrampUpTime
            this.lblSCspdrampUpTime.Location = new System.Drawing.Point(216, 104);
            this.lblSCspdrampUpTime.Name = "lblSCspdrampUpTime";
            this.lblSCspdrampUpTime.Size = new System.Drawing.Size(96, 20);
            this.lblSCspdrampUpTime.TabIndex = 126;
            this.lblSCspdrampUpTime.Text = "Ramp Up Time";
            this.lblSCspdrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbSCspdEndRef
            this.tbSCspdEndRef.Location = new System.Drawing.Point(328, 72);
            this.tbSCspdEndRef.Name = "tbSCspdEndRef";
            this.tbSCspdEndRef.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdEndRef.TabIndex = 107;
            this.tbSCspdEndRef.Tag = "Speed End Reference";
            this.tbSCspdEndRef.Text = "2000";
            this.tbSCspdEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSCspdEndRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbSCspdEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Int_Validating);
            this.tbSCspdEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbSCspdEndRef.Click += new System.EventHandler(this.Control_Clicked);
            // tbSCspdStrtRef
            this.tbSCspdStrtRef.Location = new System.Drawing.Point(328, 40);
            this.tbSCspdStrtRef.Name = "tbSCspdStrtRef";
            this.tbSCspdStrtRef.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdStrtRef.TabIndex = 105;
            this.tbSCspdStrtRef.Tag = "Speed Start Reference";
            this.tbSCspdStrtRef.Text = "500";
            this.tbSCspdStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSCspdStrtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbSCspdStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Int_Validating);
            this.tbSCspdStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbSCspdStrtRef.Click += new System.EventHandler(this.Control_Clicked);
            // lblSCspdEndRef
            this.lblSCspdEndRef.Location = new System.Drawing.Point(216, 72);
            this.lblSCspdEndRef.Name = "lblSCspdEndRef";
            this.lblSCspdEndRef.Size = new System.Drawing.Size(96, 20);
            this.lblSCspdEndRef.TabIndex = 120;
            this.lblSCspdEndRef.Text = "Speed End Ref.";
            this.lblSCspdEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSCspdStrtRef
            this.lblSCspdStrtRef.Location = new System.Drawing.Point(216, 40);
            this.lblSCspdStrtRef.Name = "lblSCspdStrtRef";
            this.lblSCspdStrtRef.Size = new System.Drawing.Size(96, 20);
            this.lblSCspdStrtRef.TabIndex = 119;
            this.lblSCspdStrtRef.Text = "Speed Start Ref.";
            this.lblSCspdStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSCCtlr
            this.lblSCCtlr.BackColor = System.Drawing.Color.Transparent;
            this.lblSCCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCCtlr.Location = new System.Drawing.Point(24, 8);
            this.lblSCCtlr.Name = "lblSCCtlr";
            this.lblSCCtlr.Size = new System.Drawing.Size(100, 13);
            this.lblSCCtlr.TabIndex = 106;
            this.lblSCCtlr.Text = "Speed Control";
            this.lblSCCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbSCspdIntGain
            this.tbSCspdIntGain.Location = new System.Drawing.Point(120, 104);
            this.tbSCspdIntGain.Name = "tbSCspdIntGain";
            this.tbSCspdIntGain.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdIntGain.TabIndex = 94;
            this.tbSCspdIntGain.Tag = "Speed Integral Gain";
            this.tbSCspdIntGain.Text = "0.0014954";
            this.tbSCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSCspdIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbSCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbSCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbSCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
            // lblSCspdIntGain
            this.lblSCspdIntGain.Location = new System.Drawing.Point(24, 104);
            this.lblSCspdIntGain.Name = "lblSCspdIntGain";
            this.lblSCspdIntGain.Size = new System.Drawing.Size(88, 20);
            this.lblSCspdIntGain.TabIndex = 96;
            this.lblSCspdIntGain.Text = "Integral Gain";
            this.lblSCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbSCspdPropGain
            this.tbSCspdPropGain.Location = new System.Drawing.Point(120, 72);
            this.tbSCspdPropGain.Name = "tbSCspdPropGain";
            this.tbSCspdPropGain.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdPropGain.TabIndex = 93;
            this.tbSCspdPropGain.Tag = "Speed Proportional Gain";
            this.tbSCspdPropGain.Text = "12";
            this.tbSCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSCspdPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.tbSCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbSCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbSCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
            // tbSCspdCtlrType
            this.tbSCspdCtlrType.Enabled = false;
            this.tbSCspdCtlrType.Location = new System.Drawing.Point(120, 40);
            this.tbSCspdCtlrType.Name = "tbSCspdCtlrType";
            this.tbSCspdCtlrType.Size = new System.Drawing.Size(60, 20);
            this.tbSCspdCtlrType.TabIndex = 92;
            this.tbSCspdCtlrType.Text = "PI";
            this.tbSCspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // lblSCspdPropGain
            this.lblSCspdPropGain.Location = new System.Drawing.Point(24, 72);
            this.lblSCspdPropGain.Name = "lblSCspdPropGain";
            this.lblSCspdPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblSCspdPropGain.TabIndex = 91;
            this.lblSCspdPropGain.Text = "Proportional Gain";
            this.lblSCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSCspdCtlrType
            this.lblSCspdCtlrType.Location = new System.Drawing.Point(24, 40);
            this.lblSCspdCtlrType.Name = "lblSCspdCtlrType";
            this.lblSCspdCtlrType.Size = new System.Drawing.Size(88, 20);
            this.lblSCspdCtlrType.TabIndex = 90;
            this.lblSCspdCtlrType.Text = "Controller Type";
            this.lblSCspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // gbSCCtlr1
            this.gbSCCtlr1.Location = new System.Drawing.Point(24, 24);
            this.gbSCCtlr1.Name = "gbSCCtlr1";
            this.gbSCCtlr1.Size = new System.Drawing.Size(624, 8);
            this.gbSCCtlr1.TabIndex = 89;
            this.gbSCCtlr1.TabStop = false;
            #endregion

            #region FOC Controller

            // Tab - FOC Parameters
            this.FOCTabPage.Controls.Add(this.lblFOCphsCurRefUnit);
            this.FOCTabPage.Controls.Add(this.tbFOCphsCurRef);
            this.FOCTabPage.Controls.Add(this.lblFOCphsCurRef);
            this.FOCTabPage.Controls.Add(this.lblFOCrampUpTimeUnit);
            this.FOCTabPage.Controls.Add(this.lblFOCspdEndRefUnit);
            this.FOCTabPage.Controls.Add(this.lblFOCspdStrtRefUnit);
            this.FOCTabPage.Controls.Add(this.tbFOCrampUpTime);
            this.FOCTabPage.Controls.Add(this.lblFOCrampUpTime);
            this.FOCTabPage.Controls.Add(this.tbFOCspdEndRef);
            this.FOCTabPage.Controls.Add(this.tbFOCspdStrtRef);
            this.FOCTabPage.Controls.Add(this.lblFOCspdEndRef);
            this.FOCTabPage.Controls.Add(this.lblFOCspdStrtRef);
            this.FOCTabPage.Controls.Add(this.lblFOCcurCtlr);
            this.FOCTabPage.Controls.Add(this.tbFOCcurIntGain);
            this.FOCTabPage.Controls.Add(this.lblFOCcurIntGain);
            this.FOCTabPage.Controls.Add(this.tbFOCcurPropGain);
            this.FOCTabPage.Controls.Add(this.tbFOCcurCtlrType);
            this.FOCTabPage.Controls.Add(this.lblFOCcurPropGain);
            this.FOCTabPage.Controls.Add(this.lblFOCcurCtlrType);
            this.FOCTabPage.Controls.Add(this.lblFOCspdCtlr);
            this.FOCTabPage.Controls.Add(this.tbFOCspdIntGain);
            this.FOCTabPage.Controls.Add(this.lblFOCspdIntGain);
            this.FOCTabPage.Controls.Add(this.tbFOCspdPropGain);
            this.FOCTabPage.Controls.Add(this.tbFOCspdCtlrType);
            this.FOCTabPage.Controls.Add(this.lblFOCspdPropGain);
            this.FOCTabPage.Controls.Add(this.lblFOCspdCtlrType);
            this.FOCTabPage.Controls.Add(this.gbFOCCtlr1);
            this.FOCTabPage.Location = new System.Drawing.Point(4, 22);
            this.FOCTabPage.Name = "FOCTabPage";
            this.FOCTabPage.Size = new System.Drawing.Size(656, 214);
            this.FOCTabPage.TabIndex = 7;
            this.FOCTabPage.Text = "FOC Parameters";
            // lblFOCphsCurRefUnit
            this.lblFOCphsCurRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCphsCurRefUnit.Location = new System.Drawing.Point(592, 136);
            this.lblFOCphsCurRefUnit.Name = "lblFOCphsCurRefUnit";
            this.lblFOCphsCurRefUnit.Size = new System.Drawing.Size(16, 20);
            this.lblFOCphsCurRefUnit.TabIndex = 160;
            this.lblFOCphsCurRefUnit.Text = "A";
            this.lblFOCphsCurRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCphsCurRef
            this.tbFOCphsCurRef.Location = new System.Drawing.Point(520, 136);
            this.tbFOCphsCurRef.Name = "tbFOCphsCurRef";
            this.tbFOCphsCurRef.Size = new System.Drawing.Size(60, 20);
            this.tbFOCphsCurRef.TabIndex = 158;
            this.tbFOCphsCurRef.Tag = "Phase Current Reference";
            this.tbFOCphsCurRef.Text = "";
            this.tbFOCphsCurRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCphsCurRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCphsCurRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCphsCurRef.Click += new System.EventHandler(this.Control_Clicked);
            // lblFOCphsCurRef
            this.lblFOCphsCurRef.Location = new System.Drawing.Point(408, 136);
            this.lblFOCphsCurRef.Name = "lblFOCphsCurRef";
            this.lblFOCphsCurRef.Size = new System.Drawing.Size(104, 24);
            this.lblFOCphsCurRef.TabIndex = 159;
            this.lblFOCphsCurRef.Text = "Phase Current Ref.";
            this.lblFOCphsCurRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCrampUpTimeUnit
            this.lblFOCrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCrampUpTimeUnit.Location = new System.Drawing.Point(592, 104);
            this.lblFOCrampUpTimeUnit.Name = "lblFOCrampUpTimeUnit";
            this.lblFOCrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
            this.lblFOCrampUpTimeUnit.TabIndex = 157;
            this.lblFOCrampUpTimeUnit.Text = "ms";
            this.lblFOCrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCspdEndRefUnit
            this.lblFOCspdEndRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCspdEndRefUnit.Location = new System.Drawing.Point(592, 72);
            this.lblFOCspdEndRefUnit.Name = "lblFOCspdEndRefUnit";
            this.lblFOCspdEndRefUnit.Size = new System.Drawing.Size(32, 20);
            this.lblFOCspdEndRefUnit.TabIndex = 156;
            this.lblFOCspdEndRefUnit.Text = "rpm";
            this.lblFOCspdEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCspdStrtRefUnit
            this.lblFOCspdStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCspdStrtRefUnit.Location = new System.Drawing.Point(592, 40);
            this.lblFOCspdStrtRefUnit.Name = "lblFOCspdStrtRefUnit";
            this.lblFOCspdStrtRefUnit.Size = new System.Drawing.Size(32, 20);
            this.lblFOCspdStrtRefUnit.TabIndex = 155;
            this.lblFOCspdStrtRefUnit.Text = "rpm";
            this.lblFOCspdStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCrampUpTime
            this.tbFOCrampUpTime.Location = new System.Drawing.Point(520, 104);
            this.tbFOCrampUpTime.Name = "tbFOCrampUpTime";
            this.tbFOCrampUpTime.Size = new System.Drawing.Size(60, 20);
            this.tbFOCrampUpTime.TabIndex = 149;
            this.tbFOCrampUpTime.Tag = "RampUp Time";
            this.tbFOCrampUpTime.Text = "";
            this.tbFOCrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
            // lblFOCrampUpTime
            this.lblFOCrampUpTime.Location = new System.Drawing.Point(408, 104);
            this.lblFOCrampUpTime.Name = "lblFOCrampUpTime";
            this.lblFOCrampUpTime.Size = new System.Drawing.Size(96, 20);
            this.lblFOCrampUpTime.TabIndex = 154;
            this.lblFOCrampUpTime.Text = "Ramp Up Time";
            this.lblFOCrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCspdEndRef
            this.tbFOCspdEndRef.Location = new System.Drawing.Point(520, 72);
            this.tbFOCspdEndRef.Name = "tbFOCspdEndRef";
            this.tbFOCspdEndRef.Size = new System.Drawing.Size(60, 20);
            this.tbFOCspdEndRef.TabIndex = 146;
            this.tbFOCspdEndRef.Tag = "Speed End Reference";
            this.tbFOCspdEndRef.Text = "2000";
            this.tbFOCspdEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCspdEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Int_Validating);
            this.tbFOCspdEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCspdEndRef.Click += new System.EventHandler(this.Control_Clicked);
            // tbFOCspdStrtRef
            this.tbFOCspdStrtRef.Location = new System.Drawing.Point(520, 40);
            this.tbFOCspdStrtRef.Name = "tbFOCspdStrtRef";
            this.tbFOCspdStrtRef.Size = new System.Drawing.Size(60, 20);
            this.tbFOCspdStrtRef.TabIndex = 144;
            this.tbFOCspdStrtRef.Tag = "Speed Start Reference";
            this.tbFOCspdStrtRef.Text = "500";
            this.tbFOCspdStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCspdStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Int_Validating);
            this.tbFOCspdStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCspdStrtRef.Click += new System.EventHandler(this.Control_Clicked);
            // lblFOCspdEndRef
            this.lblFOCspdEndRef.Location = new System.Drawing.Point(408, 72);
            this.lblFOCspdEndRef.Name = "lblFOCspdEndRef";
            this.lblFOCspdEndRef.Size = new System.Drawing.Size(96, 20);
            this.lblFOCspdEndRef.TabIndex = 153;
            this.lblFOCspdEndRef.Text = "Speed End Ref.";
            this.lblFOCspdEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCspdStrtRef
            this.lblFOCspdStrtRef.Location = new System.Drawing.Point(408, 40);
            this.lblFOCspdStrtRef.Name = "lblFOCspdStrtRef";
            this.lblFOCspdStrtRef.Size = new System.Drawing.Size(96, 20);
            this.lblFOCspdStrtRef.TabIndex = 152;
            this.lblFOCspdStrtRef.Text = "Speed Start Ref.";
            this.lblFOCspdStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCcurCtlr
            this.lblFOCcurCtlr.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCcurCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFOCcurCtlr.Location = new System.Drawing.Point(216, 8);
            this.lblFOCcurCtlr.Name = "lblFOCcurCtlr";
            this.lblFOCcurCtlr.Size = new System.Drawing.Size(100, 13);
            this.lblFOCcurCtlr.TabIndex = 151;
            this.lblFOCcurCtlr.Text = "Current Control";
            this.lblFOCcurCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCcurIntGain
            this.tbFOCcurIntGain.Location = new System.Drawing.Point(320, 104);
            this.tbFOCcurIntGain.Name = "tbFOCcurIntGain";
            this.tbFOCcurIntGain.Size = new System.Drawing.Size(60, 20);
            this.tbFOCcurIntGain.TabIndex = 143;
            this.tbFOCcurIntGain.Tag = "Current Integral Gain";
            this.tbFOCcurIntGain.Text = "0.029999";
            this.tbFOCcurIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCcurIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCcurIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCcurIntGain.Click += new System.EventHandler(this.Control_Clicked);
            // lblFOCcurIntGain
            this.lblFOCcurIntGain.Location = new System.Drawing.Point(216, 104);
            this.lblFOCcurIntGain.Name = "lblFOCcurIntGain";
            this.lblFOCcurIntGain.Size = new System.Drawing.Size(104, 20);
            this.lblFOCcurIntGain.TabIndex = 150;
            this.lblFOCcurIntGain.Text = "Integral Gain";
            this.lblFOCcurIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCcurPropGain
            this.tbFOCcurPropGain.Location = new System.Drawing.Point(320, 72);
            this.tbFOCcurPropGain.Name = "tbFOCcurPropGain";
            this.tbFOCcurPropGain.Size = new System.Drawing.Size(60, 20);
            this.tbFOCcurPropGain.TabIndex = 142;
            this.tbFOCcurPropGain.Tag = "Current Proportional Gain";
            this.tbFOCcurPropGain.Text = "0.019531";
            this.tbFOCcurPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCcurPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCcurPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCcurPropGain.Click += new System.EventHandler(this.Control_Clicked);
            // tbFOCcurCtlrType
            this.tbFOCcurCtlrType.Enabled = false;
            this.tbFOCcurCtlrType.Location = new System.Drawing.Point(320, 40);
            this.tbFOCcurCtlrType.Name = "tbFOCcurCtlrType";
            this.tbFOCcurCtlrType.Size = new System.Drawing.Size(60, 20);
            this.tbFOCcurCtlrType.TabIndex = 140;
            this.tbFOCcurCtlrType.Text = "PI";
            this.tbFOCcurCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // lblFOCcurPropGain
            this.lblFOCcurPropGain.Location = new System.Drawing.Point(216, 72);
            this.lblFOCcurPropGain.Name = "lblFOCcurPropGain";
            this.lblFOCcurPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblFOCcurPropGain.TabIndex = 148;
            this.lblFOCcurPropGain.Text = "Proportional Gain";
            this.lblFOCcurPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCcurCtlrType
            this.lblFOCcurCtlrType.Location = new System.Drawing.Point(216, 40);
            this.lblFOCcurCtlrType.Name = "lblFOCcurCtlrType";
            this.lblFOCcurCtlrType.Size = new System.Drawing.Size(88, 20);
            this.lblFOCcurCtlrType.TabIndex = 147;
            this.lblFOCcurCtlrType.Text = "Controller Type";
            this.lblFOCcurCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCspdCtlr
            this.lblFOCspdCtlr.BackColor = System.Drawing.Color.Transparent;
            this.lblFOCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFOCspdCtlr.Location = new System.Drawing.Point(24, 8);
            this.lblFOCspdCtlr.Name = "lblFOCspdCtlr";
            this.lblFOCspdCtlr.Size = new System.Drawing.Size(96, 13);
            this.lblFOCspdCtlr.TabIndex = 145;
            this.lblFOCspdCtlr.Text = "Speed Control";
            this.lblFOCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCspdIntGain
            this.tbFOCspdIntGain.Location = new System.Drawing.Point(120, 104);
            this.tbFOCspdIntGain.Name = "tbFOCspdIntGain";
            this.tbFOCspdIntGain.Size = new System.Drawing.Size(60, 20);
            this.tbFOCspdIntGain.TabIndex = 139;
            this.tbFOCspdIntGain.Tag = "Speed Integral Gain";
            this.tbFOCspdIntGain.Text = "0.0014954";
            this.tbFOCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
            // lblFOCspdIntGain
            this.lblFOCspdIntGain.Location = new System.Drawing.Point(24, 104);
            this.lblFOCspdIntGain.Name = "lblFOCspdIntGain";
            this.lblFOCspdIntGain.Size = new System.Drawing.Size(104, 20);
            this.lblFOCspdIntGain.TabIndex = 141;
            this.lblFOCspdIntGain.Text = "Integral Gain";
            this.lblFOCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbFOCspdPropGain
            this.tbFOCspdPropGain.Location = new System.Drawing.Point(120, 72);
            this.tbFOCspdPropGain.Name = "tbFOCspdPropGain";
            this.tbFOCspdPropGain.Size = new System.Drawing.Size(60, 20);
            this.tbFOCspdPropGain.TabIndex = 138;
            this.tbFOCspdPropGain.Tag = "Speed Proportional Gain";
            this.tbFOCspdPropGain.Text = "12";
            this.tbFOCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFOCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
            this.tbFOCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
            this.tbFOCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
            // tbFOCspdCtlrType
            this.tbFOCspdCtlrType.Enabled = false;
            this.tbFOCspdCtlrType.Location = new System.Drawing.Point(120, 40);
            this.tbFOCspdCtlrType.Name = "tbFOCspdCtlrType";
            this.tbFOCspdCtlrType.Size = new System.Drawing.Size(60, 20);
            this.tbFOCspdCtlrType.TabIndex = 137;
            this.tbFOCspdCtlrType.Text = "PI";
            this.tbFOCspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // lblFOCspdPropGain
            this.lblFOCspdPropGain.Location = new System.Drawing.Point(24, 72);
            this.lblFOCspdPropGain.Name = "lblFOCspdPropGain";
            this.lblFOCspdPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblFOCspdPropGain.TabIndex = 136;
            this.lblFOCspdPropGain.Text = "Proportional Gain";
            this.lblFOCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblFOCspdCtlrType
            this.lblFOCspdCtlrType.Location = new System.Drawing.Point(24, 40);
            this.lblFOCspdCtlrType.Name = "lblFOCspdCtlrType";
            this.lblFOCspdCtlrType.Size = new System.Drawing.Size(88, 20);
            this.lblFOCspdCtlrType.TabIndex = 135;
            this.lblFOCspdCtlrType.Text = "Controller Type";
            this.lblFOCspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // gbFOCCtlr1
            this.gbFOCCtlr1.Location = new System.Drawing.Point(24, 24);
            this.gbFOCCtlr1.Name = "gbFOCCtlr1";
            this.gbFOCCtlr1.Size = new System.Drawing.Size(624, 8);
            this.gbFOCCtlr1.TabIndex = 134;
            this.gbFOCCtlr1.TabStop = false;
            #endregion

            #region Graph Control

            // Tab - Graph Control
            this.pgGraphCtl.Controls.Add(this.gbGraphicsCtrl);
            this.pgGraphCtl.Controls.Add(this.gbGraphSettings);
            this.pgGraphCtl.Location = new System.Drawing.Point(4, 22);
            this.pgGraphCtl.Name = "pgGraphCtl";
            this.pgGraphCtl.Size = new System.Drawing.Size(664, 242);
            this.pgGraphCtl.TabIndex = 5;
            this.pgGraphCtl.Text = "Graphs";
            // gbox_GraphicsControl
            this.gbGraphicsCtrl.Controls.Add(this.gbGraphicsStatus);
            this.gbGraphicsCtrl.Controls.Add(this.btnEnSampling);
            this.gbGraphicsCtrl.Controls.Add(this.btnTraceGraph);
            this.gbGraphicsCtrl.Location = new System.Drawing.Point(512, 32);
            this.gbGraphicsCtrl.Name = "gbGraphicsCtrl";
            this.gbGraphicsCtrl.Size = new System.Drawing.Size(144, 184);
            this.gbGraphicsCtrl.TabIndex = 11;
            this.gbGraphicsCtrl.TabStop = false;
            this.gbGraphicsCtrl.Text = "Control";
            // gbox_GraphicsStatus
            this.gbGraphicsStatus.Controls.Add(this.lblGraphicsStatus);
            this.gbGraphicsStatus.Controls.Add(this.pbGraphicsBar);
            this.gbGraphicsStatus.Location = new System.Drawing.Point(8, 64);
            this.gbGraphicsStatus.Name = "gbGraphicsStatus";
            this.gbGraphicsStatus.Size = new System.Drawing.Size(124, 72);
            this.gbGraphicsStatus.TabIndex = 4;
            this.gbGraphicsStatus.TabStop = false;
            this.gbGraphicsStatus.Text = "Sampling Status";
            // lblGraphicsStatus
            this.lblGraphicsStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGraphicsStatus.Location = new System.Drawing.Point(8, 24);
            this.lblGraphicsStatus.Name = "lblGraphicsStatus";
            this.lblGraphicsStatus.Size = new System.Drawing.Size(112, 40);
            this.lblGraphicsStatus.TabIndex = 6;
            this.lblGraphicsStatus.Text = "Motor is Not Running";
            this.lblGraphicsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // pb_GraphicsBar
            this.pbGraphicsBar.Location = new System.Drawing.Point(16, 48);
            this.pbGraphicsBar.Name = "pbGraphicsBar";
            this.pbGraphicsBar.Size = new System.Drawing.Size(96, 16);
            this.pbGraphicsBar.TabIndex = 5;
            // btn_Gphs_En_Sampling
            this.btnEnSampling.Location = new System.Drawing.Point(24, 24);
            this.btnEnSampling.Name = "btnEnSampling";
            this.btnEnSampling.Size = new System.Drawing.Size(104, 24);
            this.btnEnSampling.TabIndex = 3;
            this.btnEnSampling.Text = "Enable Sampling";
            this.btnEnSampling.Click += new System.EventHandler(this.Button_Enable_Sampling_Click);
            // btn_TraceGraph
            this.btnTraceGraph.Location = new System.Drawing.Point(24, 152);
            this.btnTraceGraph.Name = "btnTraceGraph";
            this.btnTraceGraph.Size = new System.Drawing.Size(80, 24);
            this.btnTraceGraph.TabIndex = 2;
            this.btnTraceGraph.Text = "View Graphs";
            this.btnTraceGraph.Click += new System.EventHandler(this.Button_TraceGraph_Click);
            // gbox_GraphSettings
            this.gbGraphSettings.Controls.Add(this.gbGraphVarSel);
            this.gbGraphSettings.Controls.Add(this.gbTriggerMode);
            this.gbGraphSettings.Controls.Add(this.gbTriggerFlanke);
            this.gbGraphSettings.Location = new System.Drawing.Point(8, 8);
            this.gbGraphSettings.Name = "gbGraphSettings";
            this.gbGraphSettings.Size = new System.Drawing.Size(656, 224);
            this.gbGraphSettings.TabIndex = 10;
            this.gbGraphSettings.TabStop = false;
            this.gbGraphSettings.Text = "Graphics Settings";
            // gbox_GraphVarSel
            this.gbGraphVarSel.Controls.Add(this.cbVar3);
            this.gbGraphVarSel.Controls.Add(this.cboxG3);
            this.gbGraphVarSel.Controls.Add(this.cbVar2);
            this.gbGraphVarSel.Controls.Add(this.cboxG2);
            this.gbGraphVarSel.Controls.Add(this.cbVar1);
            this.gbGraphVarSel.Controls.Add(this.cboxG1);
            this.gbGraphVarSel.Location = new System.Drawing.Point(8, 24);
            this.gbGraphVarSel.Name = "gbGraphVarSel";
            this.gbGraphVarSel.Size = new System.Drawing.Size(184, 136);
            this.gbGraphVarSel.TabIndex = 43;
            this.gbGraphVarSel.TabStop = false;
            this.gbGraphVarSel.Text = "Graph and Variable Selection";
            // cb_Var3
            this.cbVar3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVar3.Location = new System.Drawing.Point(57, 96);
            this.cbVar3.Name = "cbVar3";
            this.cbVar3.Size = new System.Drawing.Size(121, 21);
            this.cbVar3.TabIndex = 48;
            // cb_G3
            this.cboxG3.Location = new System.Drawing.Point(9, 96);
            this.cboxG3.Name = "cboxG3";
            this.cboxG3.Size = new System.Drawing.Size(40, 24);
            this.cboxG3.TabIndex = 47;
            this.cboxG3.Text = "G3";
            // cb_Var2
            this.cbVar2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVar2.Location = new System.Drawing.Point(57, 64);
            this.cbVar2.Name = "cbVar2";
            this.cbVar2.Size = new System.Drawing.Size(121, 21);
            this.cbVar2.TabIndex = 46;
            // cb_G2
            this.cboxG2.Location = new System.Drawing.Point(9, 64);
            this.cboxG2.Name = "cboxG2";
            this.cboxG2.Size = new System.Drawing.Size(40, 24);
            this.cboxG2.TabIndex = 45;
            this.cboxG2.Text = "G2";
            // cb_Var1
            this.cbVar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVar1.Location = new System.Drawing.Point(57, 32);
            this.cbVar1.Name = "cbVar1";
            this.cbVar1.Size = new System.Drawing.Size(121, 21);
            this.cbVar1.TabIndex = 44;
            // cb_G1
            this.cboxG1.Location = new System.Drawing.Point(9, 32);
            this.cboxG1.Name = "cboxG1";
            this.cboxG1.Size = new System.Drawing.Size(40, 24);
            this.cboxG1.TabIndex = 43;
            this.cboxG1.Text = "G1";
            // gbox_TriggerMode
            this.gbTriggerMode.Controls.Add(this.cbSamplePeriod);
            this.gbTriggerMode.Controls.Add(this.lblSamplePrd);
            this.gbTriggerMode.Controls.Add(this.rbManual);
            this.gbTriggerMode.Controls.Add(this.rbAutomatic);
            this.gbTriggerMode.Location = new System.Drawing.Point(200, 24);
            this.gbTriggerMode.Name = "gbTriggerMode";
            this.gbTriggerMode.Size = new System.Drawing.Size(296, 64);
            this.gbTriggerMode.TabIndex = 8;
            this.gbTriggerMode.TabStop = false;
            this.gbTriggerMode.Text = "Trigger Mode";
            // cb_SamplePeriod
            this.cbSamplePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSamplePeriod.Location = new System.Drawing.Point(96, 24);
            this.cbSamplePeriod.Name = "cbSamplePeriod";
            this.cbSamplePeriod.Size = new System.Drawing.Size(80, 21);
            this.cbSamplePeriod.TabIndex = 6;
            // lbl_SamplePeriod
            this.lblSamplePrd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSamplePrd.Location = new System.Drawing.Point(8, 24);
            this.lblSamplePrd.Name = "lblSamplePrd";
            this.lblSamplePrd.Size = new System.Drawing.Size(80, 23);
            this.lblSamplePrd.TabIndex = 4;
            this.lblSamplePrd.Text = "Sample Period  ";
            this.lblSamplePrd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // rb_Manual
            this.rbManual.Location = new System.Drawing.Point(200, 45);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(64, 16);
            this.rbManual.TabIndex = 1;
            this.rbManual.Text = "Manual";
            this.rbManual.Click += new System.EventHandler(this.RadioButton_Click);
            // rb_Automatic
            this.rbAutomatic.Location = new System.Drawing.Point(200, 21);
            this.rbAutomatic.Name = "rbAutomatic";
            this.rbAutomatic.Size = new System.Drawing.Size(88, 16);
            this.rbAutomatic.TabIndex = 0;
            this.rbAutomatic.Text = "Automatic";
            this.rbAutomatic.Click += new System.EventHandler(this.RadioButton_Click);
            // gbox_TriggerFlanke
            this.gbTriggerFlanke.Controls.Add(this.cbTrigVar);
            this.gbTriggerFlanke.Controls.Add(this.lblTrigVar);
            this.gbTriggerFlanke.Controls.Add(this.lblTrigLbl);
            #endregion
        }
    }
}
