using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;


namespace ControlPanel {
	public partial class MotorControlPanel : Form {
		/// <summary>
		/// Creates every control before configuring any; InitializeComponentPart2 through Part4
		/// continue the setup.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			tbctl = new System.Windows.Forms.TabControl();
			pgGeneral = new System.Windows.Forms.TabPage();
			cbTargetList = new System.Windows.Forms.ComboBox();
			lblTargetList = new System.Windows.Forms.Label();
			pbDownloadBar = new System.Windows.Forms.ProgressBar();
			label35 = new System.Windows.Forms.Label();
			btnBrowse = new System.Windows.Forms.Button();
			tbHexPath = new System.Windows.Forms.TextBox();
			cbGenFlwCtrl = new System.Windows.Forms.ComboBox();
			lblFlowCtrl = new System.Windows.Forms.Label();
			lblGenDnldOption = new System.Windows.Forms.Label();
			btnDownload = new System.Windows.Forms.Button();
			lblGenComSettings = new System.Windows.Forms.Label();
			groupBox9 = new System.Windows.Forms.GroupBox();
			cbGenDtaBits = new System.Windows.Forms.ComboBox();
			lblDataBits = new System.Windows.Forms.Label();
			cbGenStpBits = new System.Windows.Forms.ComboBox();
			lblStpBits = new System.Windows.Forms.Label();
			cbGenParity = new System.Windows.Forms.ComboBox();
			lblParity = new System.Windows.Forms.Label();
			cbGenBaudRate = new System.Windows.Forms.ComboBox();
			lblBaudRate = new System.Windows.Forms.Label();
			cbGenComPort = new System.Windows.Forms.ComboBox();
			lblCommPort = new System.Windows.Forms.Label();
			btnLoadOpt = new System.Windows.Forms.Button();
			btnSaveOpt = new System.Windows.Forms.Button();
			pgAppCtl = new System.Windows.Forms.TabPage();
			tbAppCtl = new System.Windows.Forms.TabControl();
			BEMFTabPage = new System.Windows.Forms.TabPage();
			tbVoltInc = new System.Windows.Forms.TextBox();
			tbFreqInc = new System.Windows.Forms.TextBox();
			lblFreqIncUnitSub = new System.Windows.Forms.Label();
			lbltbBEMFEndFreqUnit = new System.Windows.Forms.Label();
			lblStartFreqUnit = new System.Windows.Forms.Label();
			lblBEMFCheckFreqUnit = new System.Windows.Forms.Label();
			lblVoltageIncUnit = new System.Windows.Forms.Label();
			tbBEMFEndFreq = new System.Windows.Forms.TextBox();
			lbltbBEMFEndFreq = new System.Windows.Forms.Label();
			tbBEMFCheckFreq = new System.Windows.Forms.TextBox();
			lblBEMFCheckFreq = new System.Windows.Forms.Label();
			lblFreqIncUnit = new System.Windows.Forms.Label();
			lblStartDutyCycleUnit = new System.Windows.Forms.Label();
			nudStartDutyCycle = new System.Windows.Forms.NumericUpDown();
			lblParamSettings = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			tbStartFreq = new System.Windows.Forms.TextBox();
			lblVoltageInc = new System.Windows.Forms.Label();
			lblFreqInc = new System.Windows.Forms.Label();
			lblStartDutyCycle = new System.Windows.Forms.Label();
			lblStartFreq = new System.Windows.Forms.Label();
			FOCPOSTabPage = new System.Windows.Forms.TabPage();
			lblFOCPOSposRefUint = new System.Windows.Forms.Label();
			gbFOCPOSRtrAngCal = new System.Windows.Forms.GroupBox();
			rbRtrAngCalDis = new System.Windows.Forms.RadioButton();
			rbRtrAngCalEn = new System.Windows.Forms.RadioButton();
			lblFOCPOSRampCTEUnit = new System.Windows.Forms.Label();
			lblFOCPOSpcurRefUnit = new System.Windows.Forms.Label();
			lblFOCPOSspdMaxRefUnit = new System.Windows.Forms.Label();
			tbFOCPOSRampCTE = new System.Windows.Forms.TextBox();
			lblFOCPOSRampCTE = new System.Windows.Forms.Label();
			tbFOCPOSspdMaxRef = new System.Windows.Forms.TextBox();
			lblFOCPOSspdMaxRef = new System.Windows.Forms.Label();
			tbFOCPOSposPropGain = new System.Windows.Forms.TextBox();
			tbFOCPOSposCtlrType = new System.Windows.Forms.TextBox();
			lblFOCPOSposPropGain = new System.Windows.Forms.Label();
			lblFOCPOSposCtlrType = new System.Windows.Forms.Label();
			tbFOCPOSposRef = new System.Windows.Forms.TextBox();
			tbFOCPOSpcurRef = new System.Windows.Forms.TextBox();
			lblFOCPOSposRef = new System.Windows.Forms.Label();
			lblFOCPOSpcurRef = new System.Windows.Forms.Label();
			lblFOCPOSposCtlr = new System.Windows.Forms.Label();
			lblFOCPOScurCtlr = new System.Windows.Forms.Label();
			tbFOCPOScurIntGain = new System.Windows.Forms.TextBox();
			lblFOCPOScurIntGain = new System.Windows.Forms.Label();
			tbFOCPOSCurPropGain = new System.Windows.Forms.TextBox();
			tbFOCPOScurCtlrType = new System.Windows.Forms.TextBox();
			lblFOCPOScurPropGain = new System.Windows.Forms.Label();
			lblFOCPOScurCtlrType = new System.Windows.Forms.Label();
			lblFOCPOSspdCtlr = new System.Windows.Forms.Label();
			gbFOCPOSCtlr2 = new System.Windows.Forms.GroupBox();
			tbFOCPOSspdIntGain = new System.Windows.Forms.TextBox();
			lblFOCPOSspdIntGain = new System.Windows.Forms.Label();
			tbFOCPOSspdPropGain = new System.Windows.Forms.TextBox();
			tbFOCPOSspdCtlrType = new System.Windows.Forms.TextBox();
			lblFOCPOSspdPropGain = new System.Windows.Forms.Label();
			lblFOCPOSspdCtlrType = new System.Windows.Forms.Label();
			gbFOCPOSCtlr1 = new System.Windows.Forms.GroupBox();
			SCCTabPage = new System.Windows.Forms.TabPage();
			lblSCCrampUpTimeUnit = new System.Windows.Forms.Label();
			lblSCCspdEndRefUnit = new System.Windows.Forms.Label();
			lblSCCspdStrtRefUnit = new System.Windows.Forms.Label();
			tbSCCrampUpTime = new System.Windows.Forms.TextBox();
			lblSCCrampUpTime = new System.Windows.Forms.Label();
			tbSCCspdEndRef = new System.Windows.Forms.TextBox();
			tbSCCspdStrtRef = new System.Windows.Forms.TextBox();
			lblSCCspdEndRef = new System.Windows.Forms.Label();
			lblSCCspdStrtRef = new System.Windows.Forms.Label();
			lblSCCcurCtlr = new System.Windows.Forms.Label();
			tbSCCcurIntGain = new System.Windows.Forms.TextBox();
			lblSCCcurIntGain = new System.Windows.Forms.Label();
			tbSCCcurPropGain = new System.Windows.Forms.TextBox();
			tbSCCcurCtlrType = new System.Windows.Forms.TextBox();
			lblSCCcurPropGain = new System.Windows.Forms.Label();
			lblSCCcurCtlrType = new System.Windows.Forms.Label();
			lblSCCspdCtlr = new System.Windows.Forms.Label();
			tbSCCspdIntGain = new System.Windows.Forms.TextBox();
			lblSCCspdIntGain = new System.Windows.Forms.Label();
			tbSCCspdPropGain = new System.Windows.Forms.TextBox();
			tbSCCspdCtlrType = new System.Windows.Forms.TextBox();
			lblSCCspdPropGain = new System.Windows.Forms.Label();
			lblSCCspdCtlrType = new System.Windows.Forms.Label();
			gbSCCCtlr1 = new System.Windows.Forms.GroupBox();
			CCTabPage = new System.Windows.Forms.TabPage();
			lblCCcurRefUnit = new System.Windows.Forms.Label();
			tbCCcurRef = new System.Windows.Forms.TextBox();
			lblCCcurRef = new System.Windows.Forms.Label();
			lblCCCtlr = new System.Windows.Forms.Label();
			tbCCcurIntGain = new System.Windows.Forms.TextBox();
			lblCCcurIntGain = new System.Windows.Forms.Label();
			tbCCcurPosGain = new System.Windows.Forms.TextBox();
			tbCCcurCtlrType = new System.Windows.Forms.TextBox();
			lblCCcurPosGain = new System.Windows.Forms.Label();
			lblCCcurCtlrType = new System.Windows.Forms.Label();
			gbCCCtlr = new System.Windows.Forms.GroupBox();
			VCTabPage = new System.Windows.Forms.TabPage();
			lblVCCtlr = new System.Windows.Forms.Label();
			lblVCrampUpTimeUnit = new System.Windows.Forms.Label();
			lblVCvEndRefUnit = new System.Windows.Forms.Label();
			lblVCvStrtRefUnit = new System.Windows.Forms.Label();
			tbVCrampUpTime = new System.Windows.Forms.TextBox();
			lblVCrampUpTime = new System.Windows.Forms.Label();
			tbVCvEndRef = new System.Windows.Forms.TextBox();
			tbVCvStrtRef = new System.Windows.Forms.TextBox();
			lblVCvEndRef = new System.Windows.Forms.Label();
			lblVCvStrtRef = new System.Windows.Forms.Label();
			gbVCCtlr = new System.Windows.Forms.GroupBox();
			SCTabPage = new System.Windows.Forms.TabPage();
			lblSCspdrampUpTimeUnit = new System.Windows.Forms.Label();
			lblSCspdEndRefUnit = new System.Windows.Forms.Label();
			lblSCspdStrtRefUnit = new System.Windows.Forms.Label();
			tbSCspdrampUpTime = new System.Windows.Forms.TextBox();
			lblSCspdrampUpTime = new System.Windows.Forms.Label();
			tbSCspdEndRef = new System.Windows.Forms.TextBox();
			tbSCspdStrtRef = new System.Windows.Forms.TextBox();
			lblSCspdEndRef = new System.Windows.Forms.Label();
			lblSCspdStrtRef = new System.Windows.Forms.Label();
			lblSCCtlr = new System.Windows.Forms.Label();
			tbSCspdIntGain = new System.Windows.Forms.TextBox();
			lblSCspdIntGain = new System.Windows.Forms.Label();
			tbSCspdPropGain = new System.Windows.Forms.TextBox();
			tbSCspdCtlrType = new System.Windows.Forms.TextBox();
			lblSCspdPropGain = new System.Windows.Forms.Label();
			lblSCspdCtlrType = new System.Windows.Forms.Label();
			gbSCCtlr1 = new System.Windows.Forms.GroupBox();
			FOCTabPage = new System.Windows.Forms.TabPage();
			lblFOCphsCurRefUnit = new System.Windows.Forms.Label();
			tbFOCphsCurRef = new System.Windows.Forms.TextBox();
			lblFOCphsCurRef = new System.Windows.Forms.Label();
			lblFOCrampUpTimeUnit = new System.Windows.Forms.Label();
			lblFOCspdEndRefUnit = new System.Windows.Forms.Label();
			lblFOCspdStrtRefUnit = new System.Windows.Forms.Label();
			tbFOCrampUpTime = new System.Windows.Forms.TextBox();
			lblFOCrampUpTime = new System.Windows.Forms.Label();
			tbFOCspdEndRef = new System.Windows.Forms.TextBox();
			tbFOCspdStrtRef = new System.Windows.Forms.TextBox();
			lblFOCspdEndRef = new System.Windows.Forms.Label();
			lblFOCspdStrtRef = new System.Windows.Forms.Label();
			lblFOCcurCtlr = new System.Windows.Forms.Label();
			tbFOCcurIntGain = new System.Windows.Forms.TextBox();
			lblFOCcurIntGain = new System.Windows.Forms.Label();
			tbFOCcurPropGain = new System.Windows.Forms.TextBox();
			tbFOCcurCtlrType = new System.Windows.Forms.TextBox();
			lblFOCcurPropGain = new System.Windows.Forms.Label();
			lblFOCcurCtlrType = new System.Windows.Forms.Label();
			lblFOCspdCtlr = new System.Windows.Forms.Label();
			tbFOCspdIntGain = new System.Windows.Forms.TextBox();
			lblFOCspdIntGain = new System.Windows.Forms.Label();
			tbFOCspdPropGain = new System.Windows.Forms.TextBox();
			tbFOCspdCtlrType = new System.Windows.Forms.TextBox();
			lblFOCspdPropGain = new System.Windows.Forms.Label();
			lblFOCspdCtlrType = new System.Windows.Forms.Label();
			gbFOCCtlr1 = new System.Windows.Forms.GroupBox();
			pgGraphCtl = new System.Windows.Forms.TabPage();
			gbGraphicsCtrl = new System.Windows.Forms.GroupBox();
			gbGraphicsStatus = new System.Windows.Forms.GroupBox();
			lblGraphicsStatus = new System.Windows.Forms.Label();
			pbGraphicsBar = new System.Windows.Forms.ProgressBar();
			btnEnSampling = new System.Windows.Forms.Button();
			btnTraceGraph = new System.Windows.Forms.Button();
			gbGraphSettings = new System.Windows.Forms.GroupBox();
			gbGraphVarSel = new System.Windows.Forms.GroupBox();
			cbVar3 = new System.Windows.Forms.ComboBox();
			cboxG3 = new System.Windows.Forms.CheckBox();
			cbVar2 = new System.Windows.Forms.ComboBox();
			cboxG2 = new System.Windows.Forms.CheckBox();
			cbVar1 = new System.Windows.Forms.ComboBox();
			cboxG1 = new System.Windows.Forms.CheckBox();
			gbTriggerMode = new System.Windows.Forms.GroupBox();
			cbSamplePeriod = new System.Windows.Forms.ComboBox();
			lblSamplePrd = new System.Windows.Forms.Label();
			rbManual = new System.Windows.Forms.RadioButton();
			rbAutomatic = new System.Windows.Forms.RadioButton();
			gbTriggerFlanke = new System.Windows.Forms.GroupBox();
			cbTrigVar = new System.Windows.Forms.ComboBox();
			lblTrigVar = new System.Windows.Forms.Label();
			lblTrigLbl = new System.Windows.Forms.Label();
			rbFFlanke = new System.Windows.Forms.RadioButton();
			rbSFlanke = new System.Windows.Forms.RadioButton();
			tbTriggerLevel = new System.Windows.Forms.TextBox();
			btnStartStop = new System.Windows.Forms.Button();
			btnConnect = new System.Windows.Forms.Button();
			SpdCC6xBit = new System.Windows.Forms.TextBox();
			lblSpdCC6x = new System.Windows.Forms.Label();
			tbSWBit6 = new System.Windows.Forms.TextBox();
			lblOverCur = new System.Windows.Forms.Label();
			tbSWBit5 = new System.Windows.Forms.TextBox();
			tbSWBit4 = new System.Windows.Forms.TextBox();
			tbSWBit3 = new System.Windows.Forms.TextBox();
			tbSWBit2 = new System.Windows.Forms.TextBox();
			tbSWBit1 = new System.Windows.Forms.TextBox();
			tbSWBit0 = new System.Windows.Forms.TextBox();
			lblCTrap = new System.Windows.Forms.Label();
			lblTimeOut = new System.Windows.Forms.Label();
			lblHallSenErr = new System.Windows.Forms.Label();
			lblIdleSte = new System.Windows.Forms.Label();
			lblOff = new System.Windows.Forms.Label();
			lblOn = new System.Windows.Forms.Label();
			btnExit = new System.Windows.Forms.Button();
			CurrentBit = new System.Windows.Forms.TextBox();
			lblCur = new System.Windows.Forms.Label();
			btnApply = new System.Windows.Forms.Button();
			btnTrapReset = new System.Windows.Forms.Button();
			tbSWBit7 = new System.Windows.Forms.TextBox();
			groupBox15 = new System.Windows.Forms.GroupBox();
			groupBox19 = new System.Windows.Forms.GroupBox();
			label14 = new System.Windows.Forms.Label();
			lblStatusWord = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			groupBox18 = new System.Windows.Forms.GroupBox();
			groupBox5 = new System.Windows.Forms.GroupBox();
			rbMotorDirRe = new System.Windows.Forms.RadioButton();
			rbMotorDirFw = new System.Windows.Forms.RadioButton();
			groupBox8 = new System.Windows.Forms.GroupBox();
			groupBox17 = new System.Windows.Forms.GroupBox();
			label20 = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			mainMenu = new System.Windows.Forms.MainMenu();
			itemMenu1 = new System.Windows.Forms.MenuItem();
			itemMenu2 = new System.Windows.Forms.MenuItem();
			groupBox3 = new System.Windows.Forms.GroupBox();
			cpToolTip = new System.Windows.Forms.ToolTip(components);
			lblFOCPOSposCali = new System.Windows.Forms.Label();
			lblFOCPOSposCtrl = new System.Windows.Forms.Label();
			tbFOCPOSposCali = new System.Windows.Forms.TextBox();
			tbFOCPOSposCtrl = new System.Windows.Forms.TextBox();
			tbctl.SuspendLayout();
			pgGeneral.SuspendLayout();
			pgAppCtl.SuspendLayout();
			tbAppCtl.SuspendLayout();
			BEMFTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(nudStartDutyCycle)).BeginInit();
			FOCPOSTabPage.SuspendLayout();
			gbFOCPOSRtrAngCal.SuspendLayout();
			SCCTabPage.SuspendLayout();
			CCTabPage.SuspendLayout();
			VCTabPage.SuspendLayout();
			SCTabPage.SuspendLayout();
			FOCTabPage.SuspendLayout();
			pgGraphCtl.SuspendLayout();
			gbGraphicsCtrl.SuspendLayout();
			gbGraphicsStatus.SuspendLayout();
			gbGraphSettings.SuspendLayout();
			gbGraphVarSel.SuspendLayout();
			gbTriggerMode.SuspendLayout();
			gbTriggerFlanke.SuspendLayout();
			groupBox15.SuspendLayout();
			groupBox5.SuspendLayout();
			groupBox8.SuspendLayout();
			groupBox17.SuspendLayout();
			groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbctl
			// 
			this.tbctl.Controls.Add(this.pgGeneral);
			this.tbctl.Controls.Add(this.pgAppCtl);
			this.tbctl.Controls.Add(this.pgGraphCtl);
			this.tbctl.Location = new System.Drawing.Point(6, 4);
			this.tbctl.Name = "tbctl";
			this.tbctl.SelectedIndex = 0;
			this.tbctl.Size = new System.Drawing.Size(672, 268);
			this.tbctl.TabIndex = 0;
			// 
			// pgGeneral
			// 
			this.pgGeneral.Controls.Add(this.cbTargetList);
			this.pgGeneral.Controls.Add(this.lblTargetList);
			this.pgGeneral.Controls.Add(this.pbDownloadBar);
			this.pgGeneral.Controls.Add(this.label35);
			this.pgGeneral.Controls.Add(this.btnBrowse);
			this.pgGeneral.Controls.Add(this.tbHexPath);
			this.pgGeneral.Controls.Add(this.cbGenFlwCtrl);
			this.pgGeneral.Controls.Add(this.lblFlowCtrl);
			this.pgGeneral.Controls.Add(this.lblGenDnldOption);
			this.pgGeneral.Controls.Add(this.btnDownload);
			this.pgGeneral.Controls.Add(this.lblGenComSettings);
			this.pgGeneral.Controls.Add(this.groupBox9);
			this.pgGeneral.Controls.Add(this.cbGenDtaBits);
			this.pgGeneral.Controls.Add(this.lblDataBits);
			this.pgGeneral.Controls.Add(this.cbGenStpBits);
			this.pgGeneral.Controls.Add(this.lblStpBits);
			this.pgGeneral.Controls.Add(this.cbGenParity);
			this.pgGeneral.Controls.Add(this.lblParity);
			this.pgGeneral.Controls.Add(this.cbGenBaudRate);
			this.pgGeneral.Controls.Add(this.lblBaudRate);
			this.pgGeneral.Controls.Add(this.cbGenComPort);
			this.pgGeneral.Controls.Add(this.lblCommPort);
			this.pgGeneral.Controls.Add(this.btnLoadOpt);
			this.pgGeneral.Controls.Add(this.btnSaveOpt);
			this.pgGeneral.Location = new System.Drawing.Point(4, 22);
			this.pgGeneral.Name = "pgGeneral";
			this.pgGeneral.Size = new System.Drawing.Size(664, 242);
			this.pgGeneral.TabIndex = 0;
			this.pgGeneral.Text = "General Settings";
			// 
			// cbTargetList
			// 
			this.cbTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTargetList.Location = new System.Drawing.Point(326, 48);
			this.cbTargetList.Name = "cbTargetList";
			this.cbTargetList.Size = new System.Drawing.Size(160, 21);
			this.cbTargetList.TabIndex = 10;
			this.cbTargetList.SelectedIndexChanged += new System.EventHandler(this.cbTargetList_SelectedIndexChanged);
			// 
			// lblTargetList
			// 
			this.lblTargetList.Location = new System.Drawing.Point(248, 50);
			this.lblTargetList.Name = "lblTargetList";
			this.lblTargetList.Size = new System.Drawing.Size(72, 16);
			this.lblTargetList.TabIndex = 46;
			this.lblTargetList.Text = "Target";
			// 
			// pbDownloadBar
			// 
			this.pbDownloadBar.Location = new System.Drawing.Point(325, 120);
			this.pbDownloadBar.Name = "pbDownloadBar";
			this.pbDownloadBar.Size = new System.Drawing.Size(240, 16);
			this.pbDownloadBar.TabIndex = 42;
			this.pbDownloadBar.Visible = false;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(248, 92);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(72, 16);
			this.label35.TabIndex = 40;
			this.label35.Text = "Hex File Path";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(575, 88);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 23);
			this.btnBrowse.TabIndex = 12;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.Button_Browse_Click);
			// 
			// tbHexPath
			// 
			this.tbHexPath.Location = new System.Drawing.Point(325, 88);
			this.tbHexPath.Name = "tbHexPath";
			this.tbHexPath.Size = new System.Drawing.Size(240, 20);
			this.tbHexPath.TabIndex = 11;
			this.tbHexPath.Text = "";
			// 
			// cbGenFlwCtrl
			// 
			this.cbGenFlwCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenFlwCtrl.Enabled = false;
			this.cbGenFlwCtrl.Items.AddRange(new object[] {
															  "None"});
			this.cbGenFlwCtrl.Location = new System.Drawing.Point(112, 200);
			this.cbGenFlwCtrl.Name = "cbGenFlwCtrl";
			this.cbGenFlwCtrl.Size = new System.Drawing.Size(112, 21);
			this.cbGenFlwCtrl.TabIndex = 9;
			// 
			// lblFlowCtrl
			// 
			this.lblFlowCtrl.Location = new System.Drawing.Point(24, 203);
			this.lblFlowCtrl.Name = "lblFlowCtrl";
			this.lblFlowCtrl.Size = new System.Drawing.Size(80, 23);
			this.lblFlowCtrl.TabIndex = 36;
			this.lblFlowCtrl.Text = "Flow Control";
			// 
			// lblGenDnldOption
			// 
			this.lblGenDnldOption.BackColor = System.Drawing.Color.Transparent;
			this.lblGenDnldOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGenDnldOption.Location = new System.Drawing.Point(232, 8);
			this.lblGenDnldOption.Name = "lblGenDnldOption";
			this.lblGenDnldOption.Size = new System.Drawing.Size(120, 13);
			this.lblGenDnldOption.TabIndex = 34;
			this.lblGenDnldOption.Text = "Download Options";
			this.lblGenDnldOption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(575, 120);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(80, 23);
			this.btnDownload.TabIndex = 13;
			this.btnDownload.Text = "Download...";
			this.btnDownload.Click += new System.EventHandler(this.Button_Download_Click);
			// 
			// lblGenComSettings
			// 
			this.lblGenComSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblGenComSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGenComSettings.Location = new System.Drawing.Point(16, 8);
			this.lblGenComSettings.Name = "lblGenComSettings";
			this.lblGenComSettings.Size = new System.Drawing.Size(128, 13);
			this.lblGenComSettings.TabIndex = 32;
			this.lblGenComSettings.Text = "Communication Settings";
			this.lblGenComSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox9
			// 
			this.groupBox9.Location = new System.Drawing.Point(8, 24);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(648, 8);
			this.groupBox9.TabIndex = 20;
			this.groupBox9.TabStop = false;
			// 
			// cbGenDtaBits
			// 
			this.cbGenDtaBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenDtaBits.Enabled = false;
			this.cbGenDtaBits.Items.AddRange(new object[] {
															  "8"});
			this.cbGenDtaBits.Location = new System.Drawing.Point(112, 168);
			this.cbGenDtaBits.Name = "cbGenDtaBits";
			this.cbGenDtaBits.Size = new System.Drawing.Size(112, 21);
			this.cbGenDtaBits.TabIndex = 8;
			// 
			// lblDataBits
			// 
			this.lblDataBits.Location = new System.Drawing.Point(24, 172);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(80, 23);
			this.lblDataBits.TabIndex = 18;
			this.lblDataBits.Text = "Data Bits";
			// 
			// cbGenStpBits
			// 
			this.cbGenStpBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenStpBits.Enabled = false;
			this.cbGenStpBits.Items.AddRange(new object[] {
															  "1"});
			this.cbGenStpBits.Location = new System.Drawing.Point(112, 136);
			this.cbGenStpBits.Name = "cbGenStpBits";
			this.cbGenStpBits.Size = new System.Drawing.Size(112, 21);
			this.cbGenStpBits.TabIndex = 7;
			// 
			// lblStpBits
			// 
			this.lblStpBits.Location = new System.Drawing.Point(24, 140);
			this.lblStpBits.Name = "lblStpBits";
			this.lblStpBits.Size = new System.Drawing.Size(80, 23);
			this.lblStpBits.TabIndex = 16;
			this.lblStpBits.Text = "Stop Bits";
			// 
			// cbGenParity
			// 
			this.cbGenParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenParity.Enabled = false;
			this.cbGenParity.Items.AddRange(new object[] {
															 "None"});
			this.cbGenParity.Location = new System.Drawing.Point(112, 104);
			this.cbGenParity.Name = "cbGenParity";
			this.cbGenParity.Size = new System.Drawing.Size(112, 21);
			this.cbGenParity.TabIndex = 6;
			// 
			// lblParity
			// 
			this.lblParity.Location = new System.Drawing.Point(24, 108);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(80, 23);
			this.lblParity.TabIndex = 14;
			this.lblParity.Text = "Parity";
			// 
			// cbGenBaudRate
			// 
			this.cbGenBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenBaudRate.Items.AddRange(new object[] {
															   "115200",
															   "57600",
															   "38400",
															   "19200",
															   "9600",
															   "4800",
															   "2400"});
			this.cbGenBaudRate.Location = new System.Drawing.Point(112, 72);
			this.cbGenBaudRate.Name = "cbGenBaudRate";
			this.cbGenBaudRate.Size = new System.Drawing.Size(112, 21);
			this.cbGenBaudRate.TabIndex = 5;
			this.cbGenBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbGenBaudRate_SelectedIndexChanged);
			// 
			// lblBaudRate
			// 
			this.lblBaudRate.Location = new System.Drawing.Point(24, 76);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(80, 23);
			this.lblBaudRate.TabIndex = 12;
			this.lblBaudRate.Text = "Baud Rate";
			// 
			// cbGenComPort
			// 
			this.cbGenComPort.Items.AddRange(new object[] {
															  "COM1",
															  "COM2",
															  "COM3",
															  "COM4"});
			this.cbGenComPort.Location = new System.Drawing.Point(112, 40);
			this.cbGenComPort.Name = "cbGenComPort";
			this.cbGenComPort.Size = new System.Drawing.Size(112, 21);
			this.cbGenComPort.TabIndex = 4;
			this.cbGenComPort.Validating += new System.ComponentModel.CancelEventHandler(this.cbGenComPort_Validating);
			// 
			// lblCommPort
			// 
			this.lblCommPort.Location = new System.Drawing.Point(24, 44);
			this.lblCommPort.Name = "lblCommPort";
			this.lblCommPort.Size = new System.Drawing.Size(80, 23);
			this.lblCommPort.TabIndex = 10;
			this.lblCommPort.Text = "Comm Port";
			// 
			// btnLoadOpt
			// 
			this.btnLoadOpt.Location = new System.Drawing.Point(575, 160);
			this.btnLoadOpt.Name = "btnLoadOpt";
			this.btnLoadOpt.Size = new System.Drawing.Size(80, 23);
			this.btnLoadOpt.TabIndex = 14;
			this.btnLoadOpt.Text = "Load Params";
			this.btnLoadOpt.Click += new System.EventHandler(this.Button_LoadOpt_Click);
			// 
			// btnSaveOpt
			// 
			this.btnSaveOpt.Location = new System.Drawing.Point(575, 192);
			this.btnSaveOpt.Name = "btnSaveOpt";
			this.btnSaveOpt.Size = new System.Drawing.Size(80, 23);
			this.btnSaveOpt.TabIndex = 15;
			this.btnSaveOpt.Text = "Save Params";
			this.btnSaveOpt.Click += new System.EventHandler(this.Button_SaveOpt_Click);
			// 
			// pgAppCtl
			// 
			this.pgAppCtl.Controls.Add(this.tbAppCtl);
			this.pgAppCtl.Location = new System.Drawing.Point(4, 22);
			this.pgAppCtl.Name = "pgAppCtl";
			this.pgAppCtl.Size = new System.Drawing.Size(664, 242);
			this.pgAppCtl.TabIndex = 1;
			this.pgAppCtl.Text = "Application Control";
			// 
			// tbAppCtl
			// 
			this.tbAppCtl.Controls.Add(this.BEMFTabPage);
			this.tbAppCtl.Controls.Add(this.FOCPOSTabPage);
			this.tbAppCtl.Controls.Add(this.SCCTabPage);
			this.tbAppCtl.Controls.Add(this.CCTabPage);
			this.tbAppCtl.Controls.Add(this.VCTabPage);
			this.tbAppCtl.Controls.Add(this.SCTabPage);
			this.tbAppCtl.Controls.Add(this.FOCTabPage);
			this.tbAppCtl.Location = new System.Drawing.Point(0, 0);
			this.tbAppCtl.Name = "tbAppCtl";
			this.tbAppCtl.SelectedIndex = 0;
			this.tbAppCtl.Size = new System.Drawing.Size(664, 240);
			this.tbAppCtl.TabIndex = 0;
			// 
			// BEMFTabPage
			// 
			this.BEMFTabPage.Controls.Add(this.tbVoltInc);
			this.BEMFTabPage.Controls.Add(this.tbFreqInc);
			this.BEMFTabPage.Controls.Add(this.lblFreqIncUnitSub);
			this.BEMFTabPage.Controls.Add(this.lbltbBEMFEndFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblStartFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblBEMFCheckFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblVoltageIncUnit);
			this.BEMFTabPage.Controls.Add(this.tbBEMFEndFreq);
			this.BEMFTabPage.Controls.Add(this.lbltbBEMFEndFreq);
			this.BEMFTabPage.Controls.Add(this.tbBEMFCheckFreq);
			this.BEMFTabPage.Controls.Add(this.lblBEMFCheckFreq);
			this.BEMFTabPage.Controls.Add(this.lblFreqIncUnit);
			this.BEMFTabPage.Controls.Add(this.lblStartDutyCycleUnit);
			this.BEMFTabPage.Controls.Add(this.nudStartDutyCycle);
			this.BEMFTabPage.Controls.Add(this.lblParamSettings);
			this.BEMFTabPage.Controls.Add(this.groupBox1);
			this.BEMFTabPage.Controls.Add(this.tbStartFreq);
			this.BEMFTabPage.Controls.Add(this.lblVoltageInc);
			this.BEMFTabPage.Controls.Add(this.lblFreqInc);
			this.BEMFTabPage.Controls.Add(this.lblStartDutyCycle);
			this.BEMFTabPage.Controls.Add(this.lblStartFreq);
			this.BEMFTabPage.Location = new System.Drawing.Point(4, 22);
			this.BEMFTabPage.Name = "BEMFTabPage";
			this.BEMFTabPage.Size = new System.Drawing.Size(656, 214);
			this.BEMFTabPage.TabIndex = 0;
			this.BEMFTabPage.Text = "BackEMF Parameters";
			// 
			// tbVoltInc
			// 
			this.tbVoltInc.Location = new System.Drawing.Point(152, 144);
			this.tbVoltInc.Name = "tbVoltInc";
			this.tbVoltInc.Size = new System.Drawing.Size(64, 20);
			this.tbVoltInc.TabIndex = 53;
			this.tbVoltInc.Tag = "Voltage Increment";
			this.tbVoltInc.Text = "";
			this.tbVoltInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbVoltInc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbVoltInc.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
			this.tbVoltInc.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbVoltInc.Click += new System.EventHandler(this.Control_Clicked);
			// 
			// tbFreqInc
			// 
			this.tbFreqInc.Location = new System.Drawing.Point(152, 112);
			this.tbFreqInc.Name = "tbFreqInc";
			this.tbFreqInc.Size = new System.Drawing.Size(64, 20);
			this.tbFreqInc.TabIndex = 52;
			this.tbFreqInc.Tag = "Frequency Increment";
			this.tbFreqInc.Text = "";
			this.tbFreqInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFreqInc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFreqInc.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
			this.tbFreqInc.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFreqInc.Click += new System.EventHandler(this.Control_Clicked);
			// 
			// lblFreqIncUnitSub
			// 
			this.lblFreqIncUnitSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFreqIncUnitSub.Location = new System.Drawing.Point(244, 116);
			this.lblFreqIncUnitSub.Name = "lblFreqIncUnitSub";
			this.lblFreqIncUnitSub.Size = new System.Drawing.Size(8, 8);
			this.lblFreqIncUnitSub.TabIndex = 51;
			this.lblFreqIncUnitSub.Text = "2";
			// 
			// lbltbBEMFEndFreqUnit
			// 
			this.lbltbBEMFEndFreqUnit.Location = new System.Drawing.Point(456, 80);
			this.lbltbBEMFEndFreqUnit.Name = "lbltbBEMFEndFreqUnit";
			this.lbltbBEMFEndFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lbltbBEMFEndFreqUnit.TabIndex = 50;
			this.lbltbBEMFEndFreqUnit.Text = "Hz";
			this.lbltbBEMFEndFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStartFreqUnit
			// 
			this.lblStartFreqUnit.Location = new System.Drawing.Point(216, 48);
			this.lblStartFreqUnit.Name = "lblStartFreqUnit";
			this.lblStartFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lblStartFreqUnit.TabIndex = 49;
			this.lblStartFreqUnit.Text = "Hz";
			this.lblStartFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBEMFCheckFreqUnit
			// 
			this.lblBEMFCheckFreqUnit.Location = new System.Drawing.Point(456, 48);
			this.lblBEMFCheckFreqUnit.Name = "lblBEMFCheckFreqUnit";
			this.lblBEMFCheckFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lblBEMFCheckFreqUnit.TabIndex = 49;
			this.lblBEMFCheckFreqUnit.Text = "Hz";
			this.lblBEMFCheckFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVoltageIncUnit
			// 
			this.lblVoltageIncUnit.Location = new System.Drawing.Point(216, 144);
			this.lblVoltageIncUnit.Name = "lblVoltageIncUnit";
			this.lblVoltageIncUnit.Size = new System.Drawing.Size(32, 24);
			this.lblVoltageIncUnit.TabIndex = 48;
			this.lblVoltageIncUnit.Text = "V/s";
			this.lblVoltageIncUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbBEMFEndFreq
			// 
			this.tbBEMFEndFreq.Location = new System.Drawing.Point(392, 80);
			this.tbBEMFEndFreq.Name = "tbBEMFEndFreq";
			this.tbBEMFEndFreq.Size = new System.Drawing.Size(64, 20);
			this.tbBEMFEndFreq.TabIndex = 44;
			this.tbBEMFEndFreq.Tag = "B-EMF End Freq";
			this.tbBEMFEndFreq.Text = "";
			this.tbBEMFEndFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbBEMFEndFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbBEMFEndFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_UShort_Validating);
			this.tbBEMFEndFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbBEMFEndFreq.Click += new System.EventHandler(this.Control_Clicked);
			// 
			// lbltbBEMFEndFreq
			// 
			this.lbltbBEMFEndFreq.Location = new System.Drawing.Point(264, 80);
			this.lbltbBEMFEndFreq.Name = "lbltbBEMFEndFreq";
			this.lbltbBEMFEndFreq.Size = new System.Drawing.Size(112, 20);
			this.lbltbBEMFEndFreq.TabIndex = 45;
			this.lbltbBEMFEndFreq.Text = "BEMF End Freq.";
			this.lbltbBEMFEndFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbBEMFCheckFreq
			// 
			this.tbBEMFCheckFreq.Location = new System.Drawing.Point(392, 48);
			this.tbBEMFCheckFreq.Name = "tbBEMFCheckFreq";
			this.tbBEMFCheckFreq.Size = new System.Drawing.Size(64, 20);
			this.tbBEMFCheckFreq.TabIndex = 42;
			this.tbBEMFCheckFreq.Tag = "B-EMF Check Freq";
			this.tbBEMFCheckFreq.Text = "";
			this.tbBEMFCheckFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbBEMFCheckFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbBEMFCheckFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_UShort_Validating);
			this.tbBEMFCheckFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbBEMFCheckFreq.Click += new System.EventHandler(this.Control_Clicked);
			// 
			// lblBEMFCheckFreq
			// 
			this.lblBEMFCheckFreq.Location = new System.Drawing.Point(264, 48);
			this.lblBEMFCheckFreq.Name = "lblBEMFCheckFreq";
			this.lblBEMFCheckFreq.Size = new System.Drawing.Size(112, 20);
			this.lblBEMFCheckFreq.TabIndex = 43;
			this.lblBEMFCheckFreq.Text = "BEMF Check Freq.";
			this.lblBEMFCheckFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFreqIncUnit
			// 
			this.lblFreqIncUnit.Location = new System.Drawing.Point(216, 112);
			this.lblFreqIncUnit.Name = "lblFreqIncUnit";
			this.lblFreqIncUnit.Size = new System.Drawing.Size(32, 24);
			this.lblFreqIncUnit.TabIndex = 41;
			this.lblFreqIncUnit.Text = "Hz/s";
			this.lblFreqIncUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStartDutyCycleUnit
			// 
			this.lblStartDutyCycleUnit.Location = new System.Drawing.Point(224, 80);
			this.lblStartDutyCycleUnit.Name = "lblStartDutyCycleUnit";
			this.lblStartDutyCycleUnit.Size = new System.Drawing.Size(8, 24);
			this.lblStartDutyCycleUnit.TabIndex = 40;
			this.lblStartDutyCycleUnit.Text = "%";
			this.lblStartDutyCycleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudStartDutyCycle
			// 
			this.nudStartDutyCycle.Location = new System.Drawing.Point(152, 80);
			this.nudStartDutyCycle.Name = "nudStartDutyCycle";
			this.nudStartDutyCycle.Size = new System.Drawing.Size(64, 20);
			this.nudStartDutyCycle.TabIndex = 14;
			this.nudStartDutyCycle.Tag = "Start Duty Cycle";
			this.nudStartDutyCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudStartDutyCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.nudStartDutyCycle.Validating += new System.ComponentModel.CancelEventHandler(this.NumUpDown_Float_Validating);
			// 
			// lblParamSettings
			// 
			this.lblParamSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblParamSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblParamSettings.Location = new System.Drawing.Point(24, 8);
			this.lblParamSettings.Name = "lblParamSettings";
			this.lblParamSettings.Size = new System.Drawing.Size(136, 13);
			this.lblParamSettings.TabIndex = 32;
			this.lblParamSettings.Text = "Ramp Parameter Settings";
			this.lblParamSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(24, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 8);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			// 
			// tbStartFreq
			// 
			this.tbStartFreq.Location = new System.Drawing.Point(152, 48);
			this.tbStartFreq.Name = "tbStartFreq";
			this.tbStartFreq.Size = new System.Drawing.Size(64, 20);
			this.tbStartFreq.TabIndex = 13;
			this.tbStartFreq.Tag = "Start Frequency";
			this.tbStartFreq.Text = "";
			this.tbStartFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbStartFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbStartFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Float_Validating);
			this.tbStartFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbStartFreq.Click += new System.EventHandler(this.Control_Clicked);
			// 
			// lblVoltageInc
			// 
			this.lblVoltageInc.Location = new System.Drawing.Point(24, 144);
			this.lblVoltageInc.Name = "lblVoltageInc";
			this.lblVoltageInc.Size = new System.Drawing.Size(112, 20);
			this.lblVoltageInc.TabIndex = 22;
			this.lblVoltageInc.Text = "Voltage Increment";
			this.lblVoltageInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFreqInc
			// 
			this.lblFreqInc.Location = new System.Drawing.Point(24, 112);
			this.lblFreqInc.Name = "lblFreqInc";
			this.lblFreqInc.Size = new System.Drawing.Size(112, 20);
			this.lblFreqInc.TabIndex = 21;
			this.lblFreqInc.Text = "Frequency Increment";
			this.lblFreqInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartDutyCycle
			// 
			this.lblStartDutyCycle.Location = new System.Drawing.Point(24, 80);
			this.lblStartDutyCycle.Name = "lblStartDutyCycle";
			this.lblStartDutyCycle.Size = new System.Drawing.Size(112, 20);
			this.lblStartDutyCycle.TabIndex = 20;
			this.lblStartDutyCycle.Text = "Start Duty Cycle";
			this.lblStartDutyCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartFreq
			// 
			this.lblStartFreq.Location = new System.Drawing.Point(24, 48);
			this.lblStartFreq.Name = "lblStartFreq";
			this.lblStartFreq.Size = new System.Drawing.Size(112, 20);
			this.lblStartFreq.TabIndex = 19;
			this.lblStartFreq.Text = "Start Frequency";
			this.lblStartFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FOCPOSTabPage
			// 
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposRefUint);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSRtrAngCal);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSRampCTEUnit);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSpcurRefUnit);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdMaxRefUnit);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSRampCTE);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSRampCTE);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdMaxRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdMaxRef);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposRef);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSpcurRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSpcurRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposCtlr);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurCtlr);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOScurIntGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurIntGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSCurPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOScurCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdCtlr);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSCtlr2);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdIntGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdIntGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSCtlr1);
			this.FOCPOSTabPage.Location = new System.Drawing.Point(4, 22);
			this.FOCPOSTabPage.Name = "FOCPOSTabPage";
			this.FOCPOSTabPage.Size = new System.Drawing.Size(656, 214);
			this.FOCPOSTabPage.TabIndex = 6;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
		}
	}
}
