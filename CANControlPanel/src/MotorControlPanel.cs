/*
 * Runs the CAN motor control panel: it connects through the Controller singleton, sends commands
 * through CANCommAPI, and updates its fields from frames the adapter passes to CallBackFunction.
 * After a connect, the status handler starts commcheckTimer, which waits for a 0x0007 status
 * frame. The Connect click starts commcheckGPTimer, which keeps requesting parameters until every
 * entry in hsControlMap has received a 0x0057 reply. hsControlMap ties each ParamAddress to its
 * text box, label, scale, range and last value, and scaling, validation, visibility and Set all
 * read it. The close box and Exit hide the form after disconnecting rather than destroying it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace CANControlPanel
{
	/// <summary>
	/// Its state is used on the UI thread: the callback moves frames onto it before reading them,
	/// and both timers are Windows Forms timers.
	/// </summary>
	public class MotorControlPanel : System.Windows.Forms.Form
	{
		#region Constants

		/// <summary>
		/// Sizes the array built in btnSetParam_Click and is the count passed to InitAddressTable1,
		/// so it has to agree with the ten entries in addLst and the ten map entries.
		/// </summary>
		private readonly uint numOfParameters = 10;

		private const char space = ' ';
		private const char underscore = '_';

		/// <summary>
		/// Windows message constants that WndProc uses to recognise the close box.
		/// </summary>
		private const int SC_CLOSE = 0xF060;
		private const int WM_SYSCOMMAND = 0x0112;

		#endregion Constants

		#region Controls

		/// <summary>
		/// Cached reference to the process-wide controller; every connect, run and disconnect call
		/// goes through it.
		/// </summary>
		private Controller curController;
		private System.Windows.Forms.TabControl tbctl;
		private System.Windows.Forms.TabPage pgGeneral;
		private System.Windows.Forms.TabPage pgAppCtl;
		private System.Windows.Forms.TabControl tbAppCtl;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.ComboBox cbGenComPort;
		private System.Windows.Forms.Label lblGenDnldOption;
		private System.Windows.Forms.Label lblGenComSettings;
		private System.Windows.Forms.Label lblCommPort;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Button btnStartStop;
		private System.Windows.Forms.Button btnTrapReset;
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox tbHexPath;
		private System.Windows.Forms.Label lblStatusWord;
		private System.Windows.Forms.TextBox tbSWBit6;
		private System.Windows.Forms.TextBox tbSWBit5;
		private System.Windows.Forms.TextBox tbSWBit4;
		private System.Windows.Forms.TextBox tbSWBit3;
		private System.Windows.Forms.TextBox tbSWBit2;
		private System.Windows.Forms.TextBox tbSWBit1;
		private System.Windows.Forms.TextBox tbSWBit0;
		private System.Windows.Forms.TextBox tbSWBit7;
		public System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem itemMenu1;
		private System.Windows.Forms.MenuItem itemMenu2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TabPage SCCTabPage;
		private System.Windows.Forms.Label lblSCCspdCtlr;
		private System.Windows.Forms.TextBox tbSCCspdIntGain;
		private System.Windows.Forms.Label lblSCCspdIntGain;
		private System.Windows.Forms.TextBox tbSCCspdPropGain;
		private System.Windows.Forms.Label lblSCCspdPropGain;
		private System.Windows.Forms.GroupBox gbSCCCtlr1;
		private System.Windows.Forms.ToolTip cpToolTip;
		private System.Windows.Forms.RadioButton rbMotorDirFw;
		private System.Windows.Forms.RadioButton rbMotorDirRe;
		private System.Windows.Forms.Button btnLoadOpt;
		private System.Windows.Forms.Label lblTargetList;
		private System.Windows.Forms.ComboBox cbTargetList;
		private System.Windows.Forms.Button btnSaveOpt;
		private System.Windows.Forms.Label lblBit5;
		private System.Windows.Forms.Label lblBit6;
		private System.Windows.Forms.Label lblBit4;
		private System.Windows.Forms.Label lblTrap;
		private System.Windows.Forms.Label lblgb_EnableFOC;
		private System.Windows.Forms.Label lblgb_On;
		private System.Windows.Forms.Label lblgb_Off;
		private System.Windows.Forms.Label lblBit7;
		private System.Windows.Forms.Button btnGetParam;
		private System.Windows.Forms.Button btnSetParam;
		private System.Windows.Forms.TextBox tbRTSpeed;
		private System.Windows.Forms.Label lblSCCIQ;
		private System.Windows.Forms.Label lblSCCID;
		private System.Windows.Forms.Label lblSCCspdRef;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbSCCIQIntGain;
		private System.Windows.Forms.Label lblSCCIQIntGain;
		private System.Windows.Forms.TextBox tbSCCIQPropGain;
		private System.Windows.Forms.TextBox tbSCCIQStartUp;
		private System.Windows.Forms.Label lblSCCIQPropGain;
		private System.Windows.Forms.Label lblSCCIQStartUp;
		private System.Windows.Forms.TextBox tbSCCIDIntGain;
		private System.Windows.Forms.TextBox tbSCCIDPropGain;
		private System.Windows.Forms.Label lblSCCIDIntGain;
		private System.Windows.Forms.Label lblSCCIDPropGain;
		private System.Windows.Forms.TextBox tbSCCspdRef;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnGetGraph;
		private System.Windows.Forms.GroupBox gbDirectionCtrl;
		private System.Windows.Forms.Label lblRTSpeed;
		private System.Windows.Forms.GroupBox gbdownloadMethod;
		private System.Windows.Forms.RadioButton rbJCANBased;
		private System.Windows.Forms.RadioButton rbCANBased;
		private System.Windows.Forms.TextBox tbSCCspdSlewRate;
		private System.Windows.Forms.Label lblSCCspdSlewRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbSCCIQVFConstant;
		private System.Windows.Forms.Label lblSCCIQVFConstant;

		#endregion Controls

		#region EventHandlers

		/// <summary>
		/// The argument is cast to Cursor, so passing any other type throws InvalidCastException.
		/// </summary>
		public void SetBusycursor(object obj)
		{
			busyCursor = (Cursor)obj;
		}

		/// <summary>
		/// Until this runs, graphWindow is null and the Get Graph, resize and hide paths skip the
		/// graph window.
		/// </summary>
		public void LoadConfiguration()
		{
			graphWindow = new GraphControlForm(this.MdiParent,this);
		}

		#endregion EventHandlers

		#region Declarations

		/// <summary>
		/// Shown during commands that call into the adapter; each of those handlers sets the arrow
		/// back in its finally block.
		/// </summary>
		public Cursor busyCursor = Cursors.WaitCursor;
		
		/// <summary>
		/// commcheckTimer waits for a first status frame after connecting; commcheckGPTimer drives
		/// the repeated parameter requests.
		/// </summary>
		System.Windows.Forms.Timer commcheckTimer = null;
		System.Windows.Forms.Timer commcheckGPTimer = null;
		
		/// <summary>
		/// Compiler names are compared without case in UpdateHexFilePath; both compilers produce
		/// the same ".Hex" extension.
		/// </summary>
		string compilerKeil8 = "Keil8";
		string compilerKeil8GenHexFmt = ".Hex";
		string compilerSDCC = "SDCC";
		string compilerSDCCGenHexFmt = ".Hex";

		/// <summary>
		/// Written by DownloadMethod_Click and reset on disconnect; the download itself picks its
		/// method from the radio buttons' Checked state, not from this field.
		/// </summary>
		DownloadMethod currDownloadMethod = DownloadMethod.CAN;

		public string ConfigFilePath = String.Empty;
		
		private bool isDownloaded = false;
		string[] strtStpCaption = {"Stop Motor","Start Motor"};
		string[] tgtCaption = { "Initialize Target", "Disconnect" };

		object [] SampleTime = new object [] { 		(UInt16) 1,
													(UInt16) 2,
													(UInt16) 3,
													(UInt16) 5,
													(UInt16) 10,
													(UInt16) 20,
													(UInt16) 30,
													(UInt16) 50,
													(UInt16) 100,
													(UInt16) 200,
													(UInt16) 300
											};

		#endregion Declarations

		#region Form Declarations

		/// <summary>
		/// Directory remembered from UpdateHexFilePath as the Browse dialog's starting folder; Exit
		/// sets it back to null.
		/// </summary>
		private string HexDirPath=null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private GraphControlForm graphWindow = null;

		/// <summary>
		/// True only while HideOnClose runs, so Data_Validation lets the focus move away from
		/// invalid fields.
		/// </summary>
		private bool isControlBoxPressed = false;

		/// <summary>
		/// The panel's own record of direction, kept apart from the controller's; clicks and 0x0057
		/// speed replies update it, and Set uses it to sign the speed.
		/// </summary>
		private Direction CurDirection = Direction.FORWARD;

		/// <summary>
		/// An empty string means nothing is chosen; a download needs all three of these to be
		/// non-empty.
		/// </summary>
		string connectionString = String.Empty;
		string targetTypeString = string.Empty;
		string hexFileToDownload = string.Empty;

		/// <summary>
		/// ParamAddress to UIControl map, filled once with ten entries; the callback, scaling,
		/// validation and the intact checks all look values up here.
		/// </summary>
		Hashtable hsControlMap = new Hashtable();

		/// <summary>
		/// Tick counters for the two timers; each goes back to 0 on success or when its timer gives
		/// up.
		/// </summary>
		int commCheckAttempts = 0;
		int commDataCheckAttempts = 0;

		/// <summary>
		/// Set by each 0x0007 frame and cleared by commcheckTimer_Tick once it has seen it.
		/// </summary>
		bool commCheckFlag = false;

		/// <summary>
		/// Tracks whether Exit holds the focus; btnExit_Click does nothing while this is false.
		/// </summary>
		bool exitFocused = false;

		#endregion Form Declarations


		#region Class Constructors

		public MotorControlPanel()
		{
			// The handlers below are added to the shared singleton, so each new panel adds its own
			// subscriptions and replaces myDelegate.
			curController = Controller.Instance;

			// 200 ms between liveness checks.
			commcheckTimer = new System.Windows.Forms.Timer();
			commcheckTimer.Interval = 200;
			commcheckTimer.Tick += new EventHandler(commcheckTimer_Tick);

			// 500 ms between parameter request rounds.
			commcheckGPTimer = new System.Windows.Forms.Timer();
			commcheckGPTimer.Interval = 500;
			commcheckGPTimer.Tick += new EventHandler(commcheckGPTimer_Tick);

			curController.OnStateChange += new StateChangeHandler(Controller_OnStateChange);
			curController.OnDirChange += new DirChangeHandler(Controller_OnDirChange);
			// Stored on the controller so the delegate given to the adapter stays referenced after
			// the constructor returns.
			curController.myDelegate = new CallBackDelegate(CallBackFunction);

			// Required for Windows Form Designer support
			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(ControlPanel_FormClosing);

			// Controls must exist and the parameter map must be filled before the initial state
			// handler below runs, because it walks the map.
			SelfInitializeComponent();
			FrameSetInit();
			// The address table is registered before the callback is installed.
			CANCommAPI.SetCallBack(curController.myDelegate);
			// The panel starts in the disconnected layout with the trap state unknown, so Start
			// and Trap Reset begin disabled.
			Controller_OnStateChange(new TargetEventArgs(TargetState.DISCONNECT,CTrapHandled.UNKNOWN));
			// Checks the Forward radio button directly, without going through the controller or
			// CurDirection.
			Controller_OnDirChange(new DirEventArgs(Direction.FORWARD));
		}

		#endregion Class Constructors


		#region Functions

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
			components = new System.ComponentModel.Container();
			this.tbctl = new System.Windows.Forms.TabControl();
			this.pgGeneral = new System.Windows.Forms.TabPage();
			this.cbTargetList = new System.Windows.Forms.ComboBox();
			this.lblTargetList = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.gbdownloadMethod = new System.Windows.Forms.GroupBox();
			this.rbJCANBased = new System.Windows.Forms.RadioButton();
			this.rbCANBased = new System.Windows.Forms.RadioButton();
			this.tbHexPath = new System.Windows.Forms.TextBox();
			this.lblGenDnldOption = new System.Windows.Forms.Label();
			this.btnDownload = new System.Windows.Forms.Button();
			this.lblGenComSettings = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.cbGenComPort = new System.Windows.Forms.ComboBox();
			this.lblCommPort = new System.Windows.Forms.Label();
			this.btnLoadOpt = new System.Windows.Forms.Button();
			this.btnSaveOpt = new System.Windows.Forms.Button();
			this.pgAppCtl = new System.Windows.Forms.TabPage();
			this.tbAppCtl = new System.Windows.Forms.TabControl();
			this.SCCTabPage = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSCCspdSlewRate = new System.Windows.Forms.TextBox();
			this.lblSCCspdSlewRate = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSCCID = new System.Windows.Forms.Label();
			this.tbSCCIDIntGain = new System.Windows.Forms.TextBox();
			this.tbSCCIDPropGain = new System.Windows.Forms.TextBox();
			this.lblSCCIDIntGain = new System.Windows.Forms.Label();
			this.lblSCCIDPropGain = new System.Windows.Forms.Label();
			this.lblSCCIQ = new System.Windows.Forms.Label();
			this.tbSCCIQIntGain = new System.Windows.Forms.TextBox();
			this.lblSCCIQIntGain = new System.Windows.Forms.Label();
			this.tbSCCIQPropGain = new System.Windows.Forms.TextBox();
			this.tbSCCIQStartUp = new System.Windows.Forms.TextBox();
			this.lblSCCIQPropGain = new System.Windows.Forms.Label();
			this.lblSCCIQStartUp = new System.Windows.Forms.Label();
			this.lblSCCspdCtlr = new System.Windows.Forms.Label();
			this.tbSCCspdIntGain = new System.Windows.Forms.TextBox();
			this.lblSCCspdIntGain = new System.Windows.Forms.Label();
			this.tbSCCspdPropGain = new System.Windows.Forms.TextBox();
			this.tbSCCspdRef = new System.Windows.Forms.TextBox();
			this.lblSCCspdPropGain = new System.Windows.Forms.Label();
			this.lblSCCspdRef = new System.Windows.Forms.Label();
			this.gbSCCCtlr1 = new System.Windows.Forms.GroupBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnGetGraph = new System.Windows.Forms.Button();
			this.btnStartStop = new System.Windows.Forms.Button();
			this.btnConnect = new System.Windows.Forms.Button();
			this.tbRTSpeed = new System.Windows.Forms.TextBox();
			this.lblRTSpeed = new System.Windows.Forms.Label();
			this.tbSWBit6 = new System.Windows.Forms.TextBox();
			this.lblBit5 = new System.Windows.Forms.Label();
			this.tbSWBit5 = new System.Windows.Forms.TextBox();
			this.tbSWBit4 = new System.Windows.Forms.TextBox();
			this.tbSWBit3 = new System.Windows.Forms.TextBox();
			this.tbSWBit2 = new System.Windows.Forms.TextBox();
			this.tbSWBit1 = new System.Windows.Forms.TextBox();
			this.tbSWBit0 = new System.Windows.Forms.TextBox();
			this.lblBit6 = new System.Windows.Forms.Label();
			this.lblBit4 = new System.Windows.Forms.Label();
			this.lblTrap = new System.Windows.Forms.Label();
			this.lblgb_EnableFOC = new System.Windows.Forms.Label();
			this.lblgb_On = new System.Windows.Forms.Label();
			this.lblgb_Off = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnGetParam = new System.Windows.Forms.Button();
			this.btnTrapReset = new System.Windows.Forms.Button();
			this.tbSWBit7 = new System.Windows.Forms.TextBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.lblBit7 = new System.Windows.Forms.Label();
			this.lblStatusWord = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.gbDirectionCtrl = new System.Windows.Forms.GroupBox();
			this.rbMotorDirRe = new System.Windows.Forms.RadioButton();
			this.rbMotorDirFw = new System.Windows.Forms.RadioButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.itemMenu1 = new System.Windows.Forms.MenuItem();
			this.itemMenu2 = new System.Windows.Forms.MenuItem();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnSetParam = new System.Windows.Forms.Button();
			this.cpToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tbSCCIQVFConstant = new System.Windows.Forms.TextBox();
			this.lblSCCIQVFConstant = new System.Windows.Forms.Label();
			this.tbctl.SuspendLayout();
			this.pgGeneral.SuspendLayout();
			this.gbdownloadMethod.SuspendLayout();
			this.pgAppCtl.SuspendLayout();
			this.tbAppCtl.SuspendLayout();
			this.SCCTabPage.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.gbDirectionCtrl.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbctl
			// 
			this.tbctl.Controls.Add(this.pgGeneral);
			this.tbctl.Controls.Add(this.pgAppCtl);
			this.tbctl.Controls.Add(this.tabPage1);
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
			this.pgGeneral.Controls.Add(this.label35);
			this.pgGeneral.Controls.Add(this.btnBrowse);
			this.pgGeneral.Controls.Add(this.gbdownloadMethod);
			this.pgGeneral.Controls.Add(this.tbHexPath);
			this.pgGeneral.Controls.Add(this.lblGenDnldOption);
			this.pgGeneral.Controls.Add(this.btnDownload);
			this.pgGeneral.Controls.Add(this.lblGenComSettings);
			this.pgGeneral.Controls.Add(this.groupBox9);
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
			this.cbTargetList.Items.AddRange(new object[] {
															  "XC88x"});
			this.cbTargetList.Location = new System.Drawing.Point(326, 48);
			this.cbTargetList.Name = "cbTargetList";
			this.cbTargetList.Size = new System.Drawing.Size(160, 21);
			this.cbTargetList.TabIndex = 5;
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
			this.btnBrowse.TabIndex = 10;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// gbdownloadMethod
			// 
			this.gbdownloadMethod.Controls.Add(this.rbJCANBased);
			this.gbdownloadMethod.Controls.Add(this.rbCANBased);
			this.gbdownloadMethod.Location = new System.Drawing.Point(336, 152);
			this.gbdownloadMethod.Name = "gbdownloadMethod";
			this.gbdownloadMethod.Size = new System.Drawing.Size(120, 80);
			this.gbdownloadMethod.TabIndex = 7;
			this.gbdownloadMethod.TabStop = false;
			this.gbdownloadMethod.Text = "Download Method";
			// 
			// rbJCANBased
			// 
			this.rbJCANBased.Checked = true;
			this.rbJCANBased.Location = new System.Drawing.Point(16, 56);
			this.rbJCANBased.Name = "rbJCANBased";
			this.rbJCANBased.Size = new System.Drawing.Size(56, 16);
			this.rbJCANBased.TabIndex = 9;
			this.rbJCANBased.TabStop = true;
			this.rbJCANBased.Tag = DownloadMethod.JTAG;
			this.rbJCANBased.Text = "JTAG";
			this.rbJCANBased.Click += new System.EventHandler(this.DownloadMethod_Click);
			// 
			// rbCANBased
			// 
			this.rbCANBased.Enabled = false;
			this.rbCANBased.Location = new System.Drawing.Point(16, 24);
			this.rbCANBased.Name = "rbCANBased";
			this.rbCANBased.Size = new System.Drawing.Size(56, 16);
			this.rbCANBased.TabIndex = 8;
			this.rbCANBased.TabStop = true;
			this.rbCANBased.Tag = DownloadMethod.CAN;
			this.rbCANBased.Text = "CAN";
			this.rbCANBased.Click += new System.EventHandler(this.DownloadMethod_Click);
			// 
			// tbHexPath
			// 
			this.tbHexPath.Location = new System.Drawing.Point(325, 88);
			this.tbHexPath.Name = "tbHexPath";
			this.tbHexPath.ReadOnly = true;
			this.tbHexPath.Size = new System.Drawing.Size(240, 20);
			this.tbHexPath.TabIndex = 6;
			this.tbHexPath.Text = "";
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
			this.btnDownload.TabIndex = 11;
			this.btnDownload.Text = "Download...";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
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
			// cbGenComPort
			// 
			this.cbGenComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenComPort.Items.AddRange(new object[] {
															  "DRIVEMONITOR"});
			this.cbGenComPort.Location = new System.Drawing.Point(112, 40);
			this.cbGenComPort.Name = "cbGenComPort";
			this.cbGenComPort.Size = new System.Drawing.Size(112, 21);
			this.cbGenComPort.TabIndex = 4;
			this.cbGenComPort.SelectedIndexChanged += new System.EventHandler(this.cbGenComPort_SelectedIndexChanged);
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
			this.btnLoadOpt.TabIndex = 12;
			this.btnLoadOpt.Text = "Load Params";
			this.btnLoadOpt.Visible = false;
			this.btnLoadOpt.Click += new System.EventHandler(this.Button_LoadOpt_Click);
			// 
			// btnSaveOpt
			// 
			this.btnSaveOpt.Location = new System.Drawing.Point(575, 192);
			this.btnSaveOpt.Name = "btnSaveOpt";
			this.btnSaveOpt.Size = new System.Drawing.Size(80, 23);
			this.btnSaveOpt.TabIndex = 13;
			this.btnSaveOpt.Text = "Save Params";
			this.btnSaveOpt.Visible = false;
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
			this.tbAppCtl.Controls.Add(this.SCCTabPage);
			this.tbAppCtl.Location = new System.Drawing.Point(0, 0);
			this.tbAppCtl.Name = "tbAppCtl";
			this.tbAppCtl.SelectedIndex = 0;
			this.tbAppCtl.Size = new System.Drawing.Size(664, 240);
			this.tbAppCtl.TabIndex = 0;
			// 
			// SCCTabPage
			// 
			this.SCCTabPage.Controls.Add(this.tbSCCIQVFConstant);
			this.SCCTabPage.Controls.Add(this.lblSCCIQVFConstant);
			this.SCCTabPage.Controls.Add(this.label2);
			this.SCCTabPage.Controls.Add(this.tbSCCspdSlewRate);
			this.SCCTabPage.Controls.Add(this.lblSCCspdSlewRate);
			this.SCCTabPage.Controls.Add(this.label1);
			this.SCCTabPage.Controls.Add(this.lblSCCID);
			this.SCCTabPage.Controls.Add(this.tbSCCIDIntGain);
			this.SCCTabPage.Controls.Add(this.tbSCCIDPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCIDIntGain);
			this.SCCTabPage.Controls.Add(this.lblSCCIDPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCIQ);
			this.SCCTabPage.Controls.Add(this.tbSCCIQIntGain);
			this.SCCTabPage.Controls.Add(this.lblSCCIQIntGain);
			this.SCCTabPage.Controls.Add(this.tbSCCIQPropGain);
			this.SCCTabPage.Controls.Add(this.tbSCCIQStartUp);
			this.SCCTabPage.Controls.Add(this.lblSCCIQPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCIQStartUp);
			this.SCCTabPage.Controls.Add(this.lblSCCspdCtlr);
			this.SCCTabPage.Controls.Add(this.tbSCCspdIntGain);
			this.SCCTabPage.Controls.Add(this.lblSCCspdIntGain);
			this.SCCTabPage.Controls.Add(this.tbSCCspdPropGain);
			this.SCCTabPage.Controls.Add(this.tbSCCspdRef);
			this.SCCTabPage.Controls.Add(this.lblSCCspdPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCspdRef);
			this.SCCTabPage.Controls.Add(this.gbSCCCtlr1);
			this.SCCTabPage.Location = new System.Drawing.Point(4, 22);
			this.SCCTabPage.Name = "SCCTabPage";
			this.SCCTabPage.Size = new System.Drawing.Size(656, 214);
			this.SCCTabPage.TabIndex = 5;
			this.SCCTabPage.Text = "SCC Parameters";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(184, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 20);
			this.label2.TabIndex = 138;
			this.label2.Text = "rpm/sec";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdSlewRate
			// 
			this.tbSCCspdSlewRate.Location = new System.Drawing.Point(120, 136);
			this.tbSCCspdSlewRate.Name = "tbSCCspdSlewRate";
			this.tbSCCspdSlewRate.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdSlewRate.TabIndex = 104;
			this.tbSCCspdSlewRate.Tag = "Speed Integral Gain";
			this.tbSCCspdSlewRate.Text = "0.0014954";
			this.tbSCCspdSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdSlewRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdSlewRate.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdSlewRate.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCspdSlewRate.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCspdSlewRate
			// 
			this.lblSCCspdSlewRate.Location = new System.Drawing.Point(24, 136);
			this.lblSCCspdSlewRate.Name = "lblSCCspdSlewRate";
			this.lblSCCspdSlewRate.Size = new System.Drawing.Size(104, 20);
			this.lblSCCspdSlewRate.TabIndex = 137;
			this.lblSCCspdSlewRate.Text = "Slew Rate";
			this.lblSCCspdSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(192, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 20);
			this.label1.TabIndex = 135;
			this.label1.Text = "rpm";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCID
			// 
			this.lblSCCID.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCID.Location = new System.Drawing.Point(456, 8);
			this.lblSCCID.Name = "lblSCCID";
			this.lblSCCID.Size = new System.Drawing.Size(100, 13);
			this.lblSCCID.TabIndex = 134;
			this.lblSCCID.Text = "ID";
			this.lblSCCID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCIDIntGain
			// 
			this.tbSCCIDIntGain.Location = new System.Drawing.Point(568, 72);
			this.tbSCCIDIntGain.Name = "tbSCCIDIntGain";
			this.tbSCCIDIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIDIntGain.TabIndex = 110;
			this.tbSCCIDIntGain.Tag = "Speed End Reference";
			this.tbSCCIDIntGain.Text = "2000";
			this.tbSCCIDIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIDIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIDIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIDIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIDIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// tbSCCIDPropGain
			// 
			this.tbSCCIDPropGain.Location = new System.Drawing.Point(568, 40);
			this.tbSCCIDPropGain.Name = "tbSCCIDPropGain";
			this.tbSCCIDPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIDPropGain.TabIndex = 109;
			this.tbSCCIDPropGain.Tag = "Speed Start Reference";
			this.tbSCCIDPropGain.Text = "500";
			this.tbSCCIDPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIDPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIDPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIDPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIDPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCIDIntGain
			// 
			this.lblSCCIDIntGain.Location = new System.Drawing.Point(456, 72);
			this.lblSCCIDIntGain.Name = "lblSCCIDIntGain";
			this.lblSCCIDIntGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIDIntGain.TabIndex = 120;
			this.lblSCCIDIntGain.Text = "Integral Gain";
			this.lblSCCIDIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIDPropGain
			// 
			this.lblSCCIDPropGain.Location = new System.Drawing.Point(456, 40);
			this.lblSCCIDPropGain.Name = "lblSCCIDPropGain";
			this.lblSCCIDPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIDPropGain.TabIndex = 119;
			this.lblSCCIDPropGain.Text = "Proportional Gain";
			this.lblSCCIDPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIQ
			// 
			this.lblSCCIQ.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCIQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCIQ.Location = new System.Drawing.Point(240, 8);
			this.lblSCCIQ.Name = "lblSCCIQ";
			this.lblSCCIQ.Size = new System.Drawing.Size(100, 13);
			this.lblSCCIQ.TabIndex = 115;
			this.lblSCCIQ.Text = "IQ";
			this.lblSCCIQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCIQIntGain
			// 
			this.tbSCCIQIntGain.Location = new System.Drawing.Point(344, 72);
			this.tbSCCIQIntGain.Name = "tbSCCIQIntGain";
			this.tbSCCIQIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIQIntGain.TabIndex = 106;
			this.tbSCCIQIntGain.Tag = "Current Integral Gain";
			this.tbSCCIQIntGain.Text = "0.029999";
			this.tbSCCIQIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIQIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIQIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIQIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIQIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCIQIntGain
			// 
			this.lblSCCIQIntGain.Location = new System.Drawing.Point(240, 72);
			this.lblSCCIQIntGain.Name = "lblSCCIQIntGain";
			this.lblSCCIQIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCIQIntGain.TabIndex = 114;
			this.lblSCCIQIntGain.Text = "Integral Gain";
			this.lblSCCIQIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCIQPropGain
			// 
			this.tbSCCIQPropGain.Location = new System.Drawing.Point(344, 40);
			this.tbSCCIQPropGain.Name = "tbSCCIQPropGain";
			this.tbSCCIQPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIQPropGain.TabIndex = 105;
			this.tbSCCIQPropGain.Tag = "Current Proportional Gain";
			this.tbSCCIQPropGain.Text = "0.019531";
			this.tbSCCIQPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIQPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIQPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIQPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIQPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// tbSCCIQStartUp
			// 
			this.tbSCCIQStartUp.Enabled = false;
			this.tbSCCIQStartUp.Location = new System.Drawing.Point(344, 104);
			this.tbSCCIQStartUp.Name = "tbSCCIQStartUp";
			this.tbSCCIQStartUp.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIQStartUp.TabIndex = 107;
			this.tbSCCIQStartUp.Text = "PI";
			this.tbSCCIQStartUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIQStartUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIQStartUp.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIQStartUp.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIQStartUp.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCIQPropGain
			// 
			this.lblSCCIQPropGain.Location = new System.Drawing.Point(240, 40);
			this.lblSCCIQPropGain.Name = "lblSCCIQPropGain";
			this.lblSCCIQPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIQPropGain.TabIndex = 109;
			this.lblSCCIQPropGain.Text = "Proportional Gain";
			this.lblSCCIQPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIQStartUp
			// 
			this.lblSCCIQStartUp.Location = new System.Drawing.Point(240, 104);
			this.lblSCCIQStartUp.Name = "lblSCCIQStartUp";
			this.lblSCCIQStartUp.Size = new System.Drawing.Size(88, 20);
			this.lblSCCIQStartUp.TabIndex = 108;
			this.lblSCCIQStartUp.Text = "Startup";
			this.lblSCCIQStartUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdCtlr
			// 
			this.lblSCCspdCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCspdCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblSCCspdCtlr.Name = "lblSCCspdCtlr";
			this.lblSCCspdCtlr.Size = new System.Drawing.Size(96, 13);
			this.lblSCCspdCtlr.TabIndex = 106;
			this.lblSCCspdCtlr.Text = "Speed Control";
			this.lblSCCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdIntGain
			// 
			this.tbSCCspdIntGain.Location = new System.Drawing.Point(120, 104);
			this.tbSCCspdIntGain.Name = "tbSCCspdIntGain";
			this.tbSCCspdIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdIntGain.TabIndex = 103;
			this.tbSCCspdIntGain.Tag = "Speed Integral Gain";
			this.tbSCCspdIntGain.Text = "0.0014954";
			this.tbSCCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCspdIntGain
			// 
			this.lblSCCspdIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblSCCspdIntGain.Name = "lblSCCspdIntGain";
			this.lblSCCspdIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCspdIntGain.TabIndex = 96;
			this.lblSCCspdIntGain.Text = "Integral Gain";
			this.lblSCCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdPropGain
			// 
			this.tbSCCspdPropGain.Location = new System.Drawing.Point(120, 72);
			this.tbSCCspdPropGain.Name = "tbSCCspdPropGain";
			this.tbSCCspdPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdPropGain.TabIndex = 102;
			this.tbSCCspdPropGain.Tag = "Speed Proportional Gain";
			this.tbSCCspdPropGain.Text = "12";
			this.tbSCCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// tbSCCspdRef
			// 
			this.tbSCCspdRef.Location = new System.Drawing.Point(120, 40);
			this.tbSCCspdRef.Name = "tbSCCspdRef";
			this.tbSCCspdRef.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdRef.TabIndex = 101;
			this.tbSCCspdRef.Text = "PI";
			this.tbSCCspdRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdRef.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCspdRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCspdPropGain
			// 
			this.lblSCCspdPropGain.Location = new System.Drawing.Point(24, 72);
			this.lblSCCspdPropGain.Name = "lblSCCspdPropGain";
			this.lblSCCspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCspdPropGain.TabIndex = 91;
			this.lblSCCspdPropGain.Text = "Proportional Gain";
			this.lblSCCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdRef
			// 
			this.lblSCCspdRef.Location = new System.Drawing.Point(24, 40);
			this.lblSCCspdRef.Name = "lblSCCspdRef";
			this.lblSCCspdRef.Size = new System.Drawing.Size(88, 20);
			this.lblSCCspdRef.TabIndex = 90;
			this.lblSCCspdRef.Text = "Reference";
			this.lblSCCspdRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbSCCCtlr1
			// 
			this.gbSCCCtlr1.Location = new System.Drawing.Point(24, 24);
			this.gbSCCCtlr1.Name = "gbSCCCtlr1";
			this.gbSCCCtlr1.Size = new System.Drawing.Size(624, 8);
			this.gbSCCCtlr1.TabIndex = 89;
			this.gbSCCCtlr1.TabStop = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnGetGraph);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(664, 242);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "Graphic Display";
			// 
			// btnGetGraph
			// 
			this.btnGetGraph.Location = new System.Drawing.Point(576, 200);
			this.btnGetGraph.Name = "btnGetGraph";
			this.btnGetGraph.Size = new System.Drawing.Size(72, 32);
			this.btnGetGraph.TabIndex = 110;
			this.btnGetGraph.Text = "Get Graph";
			this.btnGetGraph.Click += new System.EventHandler(this.btnGetGraph_Click);
			// 
			// btnStartStop
			// 
			this.btnStartStop.Location = new System.Drawing.Point(8, 64);
			this.btnStartStop.Name = "btnStartStop";
			this.btnStartStop.Size = new System.Drawing.Size(96, 24);
			this.btnStartStop.TabIndex = 16;
			this.btnStartStop.Text = "Start";
			this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(8, 32);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(96, 24);
			this.btnConnect.TabIndex = 15;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// tbRTSpeed
			// 
			this.tbRTSpeed.Enabled = false;
			this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRTSpeed.Location = new System.Drawing.Point(96, 24);
			this.tbRTSpeed.Name = "tbRTSpeed";
			this.tbRTSpeed.Size = new System.Drawing.Size(60, 20);
			this.tbRTSpeed.TabIndex = 14;
			this.tbRTSpeed.Tag = "Speed";
			this.tbRTSpeed.Text = "0";
			this.tbRTSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblRTSpeed
			// 
			this.lblRTSpeed.Location = new System.Drawing.Point(21, 24);
			this.lblRTSpeed.Name = "lblRTSpeed";
			this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
			this.lblRTSpeed.TabIndex = 51;
			this.lblRTSpeed.Text = "Speed";
			// 
			// tbSWBit6
			// 
			this.tbSWBit6.Enabled = false;
			this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit6.Location = new System.Drawing.Point(104, 24);
			this.tbSWBit6.Name = "tbSWBit6";
			this.tbSWBit6.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit6.TabIndex = 52;
			this.tbSWBit6.Tag = "";
			this.tbSWBit6.Text = "";
			this.tbSWBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBit5
			// 
			this.lblBit5.Location = new System.Drawing.Point(8, 128);
			this.lblBit5.Name = "lblBit5";
			this.lblBit5.Size = new System.Drawing.Size(96, 20);
			this.lblBit5.TabIndex = 49;
			this.lblBit5.Text = "Bit5 : X";
			this.lblBit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSWBit5
			// 
			this.tbSWBit5.Enabled = false;
			this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit5.Location = new System.Drawing.Point(128, 24);
			this.tbSWBit5.Name = "tbSWBit5";
			this.tbSWBit5.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit5.TabIndex = 53;
			this.tbSWBit5.Tag = "";
			this.tbSWBit5.Text = "";
			this.tbSWBit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit4
			// 
			this.tbSWBit4.Enabled = false;
			this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit4.Location = new System.Drawing.Point(152, 24);
			this.tbSWBit4.Name = "tbSWBit4";
			this.tbSWBit4.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit4.TabIndex = 54;
			this.tbSWBit4.Tag = "";
			this.tbSWBit4.Text = "";
			this.tbSWBit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit3
			// 
			this.tbSWBit3.Enabled = false;
			this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit3.Location = new System.Drawing.Point(176, 24);
			this.tbSWBit3.Name = "tbSWBit3";
			this.tbSWBit3.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit3.TabIndex = 55;
			this.tbSWBit3.Tag = "";
			this.tbSWBit3.Text = "";
			this.tbSWBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit2
			// 
			this.tbSWBit2.Enabled = false;
			this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit2.Location = new System.Drawing.Point(200, 24);
			this.tbSWBit2.Name = "tbSWBit2";
			this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit2.TabIndex = 56;
			this.tbSWBit2.Tag = "";
			this.tbSWBit2.Text = "";
			this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit1
			// 
			this.tbSWBit1.Enabled = false;
			this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit1.Location = new System.Drawing.Point(224, 24);
			this.tbSWBit1.Name = "tbSWBit1";
			this.tbSWBit1.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit1.TabIndex = 57;
			this.tbSWBit1.Tag = "";
			this.tbSWBit1.Text = "";
			this.tbSWBit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit0
			// 
			this.tbSWBit0.Enabled = false;
			this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit0.Location = new System.Drawing.Point(248, 24);
			this.tbSWBit0.Name = "tbSWBit0";
			this.tbSWBit0.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit0.TabIndex = 58;
			this.tbSWBit0.Tag = "";
			this.tbSWBit0.Text = "";
			this.tbSWBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBit6
			// 
			this.lblBit6.Location = new System.Drawing.Point(8, 104);
			this.lblBit6.Name = "lblBit6";
			this.lblBit6.Size = new System.Drawing.Size(96, 20);
			this.lblBit6.TabIndex = 42;
			this.lblBit6.Text = "Bit6 : X";
			this.lblBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBit4
			// 
			this.lblBit4.Location = new System.Drawing.Point(8, 152);
			this.lblBit4.Name = "lblBit4";
			this.lblBit4.Size = new System.Drawing.Size(96, 20);
			this.lblBit4.TabIndex = 41;
			this.lblBit4.Text = "Bit4 : X";
			this.lblBit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTrap
			// 
			this.lblTrap.Location = new System.Drawing.Point(144, 80);
			this.lblTrap.Name = "lblTrap";
			this.lblTrap.Size = new System.Drawing.Size(64, 20);
			this.lblTrap.TabIndex = 40;
			this.lblTrap.Text = "Bit3 : Trap";
			this.lblTrap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgb_EnableFOC
			// 
			this.lblgb_EnableFOC.Location = new System.Drawing.Point(144, 104);
			this.lblgb_EnableFOC.Name = "lblgb_EnableFOC";
			this.lblgb_EnableFOC.Size = new System.Drawing.Size(112, 20);
			this.lblgb_EnableFOC.TabIndex = 39;
			this.lblgb_EnableFOC.Text = "Bit2 : gb_EnableFOC";
			this.lblgb_EnableFOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgb_On
			// 
			this.lblgb_On.Location = new System.Drawing.Point(144, 128);
			this.lblgb_On.Name = "lblgb_On";
			this.lblgb_On.Size = new System.Drawing.Size(72, 20);
			this.lblgb_On.TabIndex = 38;
			this.lblgb_On.Text = "Bit1 : gb_On";
			this.lblgb_On.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgb_Off
			// 
			this.lblgb_Off.Location = new System.Drawing.Point(144, 152);
			this.lblgb_Off.Name = "lblgb_Off";
			this.lblgb_Off.Size = new System.Drawing.Size(72, 20);
			this.lblgb_Off.TabIndex = 37;
			this.lblgb_Off.Text = "Bit0 : gb_Off";
			this.lblgb_Off.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(32, 152);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 23);
			this.btnExit.TabIndex = 23;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnExit.GotFocus += new System.EventHandler(this.btnExit_GotFocus);
			this.btnExit.LostFocus += new System.EventHandler(this.btnExit_LostFocus);
			// 
			// btnGetParam
			// 
			this.btnGetParam.Location = new System.Drawing.Point(32, 72);
			this.btnGetParam.Name = "btnGetParam";
			this.btnGetParam.Size = new System.Drawing.Size(72, 23);
			this.btnGetParam.TabIndex = 21;
			this.btnGetParam.Text = "Get";
			this.btnGetParam.Click += new System.EventHandler(this.btnGetParam_Click);
			// 
			// btnTrapReset
			// 
			this.btnTrapReset.Location = new System.Drawing.Point(32, 32);
			this.btnTrapReset.Name = "btnTrapReset";
			this.btnTrapReset.TabIndex = 20;
			this.btnTrapReset.Text = "Trap Reset";
			this.btnTrapReset.Click += new System.EventHandler(this.btnTrapReset_Click);
			// 
			// tbSWBit7
			// 
			this.tbSWBit7.Enabled = false;
			this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit7.Location = new System.Drawing.Point(80, 24);
			this.tbSWBit7.Name = "tbSWBit7";
			this.tbSWBit7.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit7.TabIndex = 51;
			this.tbSWBit7.Tag = "";
			this.tbSWBit7.Text = "";
			this.tbSWBit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.groupBox19);
			this.groupBox15.Controls.Add(this.lblBit7);
			this.groupBox15.Controls.Add(this.lblStatusWord);
			this.groupBox15.Controls.Add(this.label11);
			this.groupBox15.Controls.Add(this.label12);
			this.groupBox15.Controls.Add(this.label9);
			this.groupBox15.Controls.Add(this.label10);
			this.groupBox15.Controls.Add(this.label7);
			this.groupBox15.Controls.Add(this.label8);
			this.groupBox15.Controls.Add(this.label6);
			this.groupBox15.Controls.Add(this.label5);
			this.groupBox15.Controls.Add(this.tbSWBit1);
			this.groupBox15.Controls.Add(this.tbSWBit7);
			this.groupBox15.Controls.Add(this.tbSWBit0);
			this.groupBox15.Controls.Add(this.tbSWBit6);
			this.groupBox15.Controls.Add(this.tbSWBit5);
			this.groupBox15.Controls.Add(this.tbSWBit4);
			this.groupBox15.Controls.Add(this.tbSWBit3);
			this.groupBox15.Controls.Add(this.tbSWBit2);
			this.groupBox15.Controls.Add(this.lblgb_Off);
			this.groupBox15.Controls.Add(this.lblgb_On);
			this.groupBox15.Controls.Add(this.lblgb_EnableFOC);
			this.groupBox15.Controls.Add(this.lblTrap);
			this.groupBox15.Controls.Add(this.lblBit4);
			this.groupBox15.Controls.Add(this.lblBit5);
			this.groupBox15.Controls.Add(this.lblBit6);
			this.groupBox15.Controls.Add(this.groupBox18);
			this.groupBox15.Location = new System.Drawing.Point(257, 278);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(280, 192);
			this.groupBox15.TabIndex = 62;
			this.groupBox15.TabStop = false;
			this.groupBox15.Tag = "Status Word";
			this.groupBox15.Text = "Status Word Information";
			// 
			// groupBox19
			// 
			this.groupBox19.Location = new System.Drawing.Point(8, 176);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(264, 8);
			this.groupBox19.TabIndex = 72;
			this.groupBox19.TabStop = false;
			// 
			// lblBit7
			// 
			this.lblBit7.Location = new System.Drawing.Point(8, 80);
			this.lblBit7.Name = "lblBit7";
			this.lblBit7.Size = new System.Drawing.Size(72, 20);
			this.lblBit7.TabIndex = 71;
			this.lblBit7.Text = "Bit7 : X";
			this.lblBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStatusWord
			// 
			this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
			this.lblStatusWord.Name = "lblStatusWord";
			this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
			this.lblStatusWord.TabIndex = 70;
			this.lblStatusWord.Text = "Status Bits";
			this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(248, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 16);
			this.label11.TabIndex = 69;
			this.label11.Text = "0";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(224, 48);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 16);
			this.label12.TabIndex = 68;
			this.label12.Text = "1";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(200, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 67;
			this.label9.Text = "2";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(176, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 16);
			this.label10.TabIndex = 66;
			this.label10.Text = "3";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(152, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 16);
			this.label7.TabIndex = 65;
			this.label7.Text = "4";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(128, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 16);
			this.label8.TabIndex = 64;
			this.label8.Text = "5";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(104, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 16);
			this.label6.TabIndex = 63;
			this.label6.Text = "6";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(80, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 16);
			this.label5.TabIndex = 62;
			this.label5.Text = "7";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox18
			// 
			this.groupBox18.Location = new System.Drawing.Point(8, 72);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(264, 8);
			this.groupBox18.TabIndex = 68;
			this.groupBox18.TabStop = false;
			// 
			// gbDirectionCtrl
			// 
			this.gbDirectionCtrl.Controls.Add(this.rbMotorDirRe);
			this.gbDirectionCtrl.Controls.Add(this.rbMotorDirFw);
			this.gbDirectionCtrl.Location = new System.Drawing.Point(122, 16);
			this.gbDirectionCtrl.Name = "gbDirectionCtrl";
			this.gbDirectionCtrl.Size = new System.Drawing.Size(104, 72);
			this.gbDirectionCtrl.TabIndex = 17;
			this.gbDirectionCtrl.TabStop = false;
			this.gbDirectionCtrl.Text = "Set Direction";
			// 
			// rbMotorDirRe
			// 
			this.rbMotorDirRe.Location = new System.Drawing.Point(12, 44);
			this.rbMotorDirRe.Name = "rbMotorDirRe";
			this.rbMotorDirRe.Size = new System.Drawing.Size(88, 20);
			this.rbMotorDirRe.TabIndex = 19;
			this.rbMotorDirRe.Tag = Direction.BACKWARD;
			this.rbMotorDirRe.Text = "  Reverse  ";
			this.rbMotorDirRe.Click += new System.EventHandler(this.Motor_Direction_Changed);
			// 
			// rbMotorDirFw
			// 
			this.rbMotorDirFw.Location = new System.Drawing.Point(12, 20);
			this.rbMotorDirFw.Name = "rbMotorDirFw";
			this.rbMotorDirFw.Size = new System.Drawing.Size(88, 20);
			this.rbMotorDirFw.TabIndex = 18;
			this.rbMotorDirFw.Tag = Direction.FORWARD;
			this.rbMotorDirFw.Text = "  Forward  ";
			this.rbMotorDirFw.Click += new System.EventHandler(this.Motor_Direction_Changed);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.btnStartStop);
			this.groupBox8.Controls.Add(this.btnConnect);
			this.groupBox8.Controls.Add(this.gbDirectionCtrl);
			this.groupBox8.Location = new System.Drawing.Point(6, 374);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(240, 96);
			this.groupBox8.TabIndex = 65;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Motor Control Operation";
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.tbRTSpeed);
			this.groupBox17.Controls.Add(this.lblRTSpeed);
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Location = new System.Drawing.Point(6, 278);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(240, 96);
			this.groupBox17.TabIndex = 67;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Actual Response";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Location = new System.Drawing.Point(160, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 20);
			this.label20.TabIndex = 83;
			this.label20.Text = "rpm";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.itemMenu1,
																					 this.itemMenu2});
			// 
			// itemMenu1
			// 
			this.itemMenu1.Index = 0;
			this.itemMenu1.Text = "Item1";
			this.itemMenu1.Click += new System.EventHandler(this.ControlPanel_ItemMenu1_Click);
			// 
			// itemMenu2
			// 
			this.itemMenu2.Index = 1;
			this.itemMenu2.Text = "Item2";
			this.itemMenu2.Click += new System.EventHandler(this.ControlPanel_ItemMenu2_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnSetParam);
			this.groupBox3.Controls.Add(this.btnTrapReset);
			this.groupBox3.Controls.Add(this.btnGetParam);
			this.groupBox3.Controls.Add(this.btnExit);
			this.groupBox3.Location = new System.Drawing.Point(550, 278);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(128, 192);
			this.groupBox3.TabIndex = 68;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Control Keys";
			// 
			// btnSetParam
			// 
			this.btnSetParam.Location = new System.Drawing.Point(32, 112);
			this.btnSetParam.Name = "btnSetParam";
			this.btnSetParam.Size = new System.Drawing.Size(72, 23);
			this.btnSetParam.TabIndex = 22;
			this.btnSetParam.Text = "Set";
			this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
			// 
			// cpToolTip
			// 
			this.cpToolTip.AutoPopDelay = 15000;
			this.cpToolTip.InitialDelay = 500;
			this.cpToolTip.ReshowDelay = 100;
			// 
			// tbSCCIQVFConstant
			// 
			this.tbSCCIQVFConstant.Enabled = false;
			this.tbSCCIQVFConstant.Location = new System.Drawing.Point(344, 136);
			this.tbSCCIQVFConstant.Name = "tbSCCIQVFConstant";
			this.tbSCCIQVFConstant.Size = new System.Drawing.Size(60, 20);
			this.tbSCCIQVFConstant.TabIndex = 108;
			this.tbSCCIQVFConstant.Text = "PI";
			this.tbSCCIQVFConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCIQVFConstant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCIQVFConstant.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCIQVFConstant.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			this.tbSCCIQVFConstant.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			// 
			// lblSCCIQVFConstant
			// 
			this.lblSCCIQVFConstant.Location = new System.Drawing.Point(241, 136);
			this.lblSCCIQVFConstant.Name = "lblSCCIQVFConstant";
			this.lblSCCIQVFConstant.Size = new System.Drawing.Size(88, 20);
			this.lblSCCIQVFConstant.TabIndex = 140;
			this.lblSCCIQVFConstant.Text = "V/F Constant";
			this.lblSCCIQVFConstant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MotorControlPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(682, 479);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox15);
			this.Controls.Add(this.tbctl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MotorControlPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DAvE Drive Runtime Control Panel (CAN)";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ControlPanel_Closing);
			this.Load += new System.EventHandler(this.MotorControlPanel_Load);
			this.tbctl.ResumeLayout(false);
			this.pgGeneral.ResumeLayout(false);
			this.gbdownloadMethod.ResumeLayout(false);
			this.pgAppCtl.ResumeLayout(false);
			this.tbAppCtl.ResumeLayout(false);
			this.SCCTabPage.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.gbDirectionCtrl.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ControlPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Errors during disconnect are swallowed so the form can still close.
			try
			{
				// Lets the close go ahead even though the disconnect below may fail.
				e.Cancel= false;
				// When the target is already disconnected, the controller makes no native call
				// here.
				curController.DisConnect();
			}
			catch
			{}
		}

		public void CloseCP(bool closeOrHide)
		{
			// Exit's click acts only while its button holds focus, which the program's close does
			// not give: the panel disconnects and hides as its close box does, before the adapter
			// could call back into destroyed windows.
			HideOnClose();
		}

		public void UpdateHexFilePath(string path,string prjName,string compiler)
		{
			// Kept even when no hex file is found, so Browse still opens near the project.
			HexDirPath=path;
			DirectoryInfo dirInfo = new DirectoryInfo(path);
			// If the path is not an existing directory, its parent is searched instead.
			if (!dirInfo.Exists) 
				dirInfo = dirInfo.Parent;

			FileInfo[] files=null;
			// Case-insensitive comparison, so "keil8" and "KEIL8" both select the Keil branch.
			if(string.Compare(compiler,compilerKeil8,true)==0)
			{
				// The hex file name is the project name with spaces turned into underscores, so
				// "My Motor" looks for "My_Motor.Hex".
				string hexfilename=prjName.Replace(space,underscore)+compilerKeil8GenHexFmt;
				// GetFiles with the exact file name as pattern; only the first match is used
				// below.
				files=dirInfo.GetFiles(hexfilename);
			}
			else if(string.Compare(compiler,compilerSDCC,true)==0)
			{
				string hexfilename=prjName.Replace(space,underscore)+compilerSDCCGenHexFmt;
				files=dirInfo.GetFiles(hexfilename);
			}

			// With an unknown compiler or no match, the path is cleared and a download will be
			// refused.
			if(files!= null && files.Length!=0)
				tbHexPath.Text= files[0].FullName;
			else
				tbHexPath.Text = String.Empty;

			// The download reads this field, so it is kept in step with the text box.
			hexFileToDownload = tbHexPath.Text;
		}

		/// <summary>
		/// Rebuilds button states from a controller report; called by Controller.StateChanged and
		/// once from the constructor. Connect and Exit are enabled in every state.
		/// </summary>
		private void Controller_OnStateChange(TargetEventArgs stateEvent)
		{
			TargetState ts = stateEvent.TgtState;
			CTrapHandled ctrap= stateEvent.CTrap;

			btnConnect.Enabled=true;
			btnExit.Enabled=true;

			isDownloaded = true;
			switch(ts)
			{
				case TargetState.CONNECT:
					// Re-enables the parameter fields; their visibility is left to SetVisible on
					// the 0x0057 replies.
					DisableControls(false);
					btnConnect.Text = "Disconnect";

					btnDownload.Enabled = false;
					btnBrowse.Enabled = false;
					gbdownloadMethod.Enabled = false;
					btnLoadOpt.Enabled = false;
					btnSaveOpt.Enabled = false;
					
					btnGetParam.Enabled = true;
					btnSetParam.Enabled = true;

					btnStartStop.Enabled = true;
					// Direction can be changed while connected or stopped, but not while running.
					UpdateDirection(true);
					
					// Only the CONNECT report, which the controller gives after a fresh
					// connection, starts the wait for the first status frame.
					commcheckTimer.Start();
					break;
				case TargetState.START:
					DisableControls(false);
					btnConnect.Text = "Disconnect";

					btnDownload.Enabled = false;
					btnBrowse.Enabled = false;
					gbdownloadMethod.Enabled = false;
					btnLoadOpt.Enabled = false;
					btnSaveOpt.Enabled = false;
					
					btnGetParam.Enabled = true;
					btnSetParam.Enabled = true;
					
					btnStartStop.Enabled = true;
					btnStartStop.Text = "Stop";
					// Direction buttons are locked while the motor runs.
					UpdateDirection(false);
					break;
				case TargetState.STOP:
					DisableControls(false);
					btnConnect.Text = "Disconnect";

					btnDownload.Enabled = false;
					btnBrowse.Enabled = false;
					gbdownloadMethod.Enabled = false;
					btnLoadOpt.Enabled = false;
					btnSaveOpt.Enabled = false;
					
					btnGetParam.Enabled = true;
					btnSetParam.Enabled = true;

					btnStartStop.Enabled = true;
					btnStartStop.Text = "Start";
					UpdateDirection(true);
					break;
				case TargetState.DISCONNECT:
					// Trace threads are stopped before the trace is cleared below.
					TraceManager.Instance.StopTraceThreads();
					
					// Every mapped field shows XXXX, is disabled and is made visible again.
					DisableControls(true);
					btnConnect.Text = "Connect";

					btnDownload.Enabled = true;
					btnBrowse.Enabled = true; 
					gbdownloadMethod.Enabled = true;
					// Disconnecting resets the remembered download method to CAN.
					currDownloadMethod = DownloadMethod.CAN;
					btnLoadOpt.Enabled = true;
					btnSaveOpt.Enabled = true;

					btnGetParam.Enabled = false;
					btnSetParam.Enabled = false;

					btnStartStop.Enabled = false;
					btnConnect.Text = "Connect";
					btnStartStop.Text = "Start";
					btnGetGraph.Enabled = false;
					
					// Zeroes ranges and values and clears the visibility flags, so the next
					// connection fetches and lays out everything again.
					ResetDataIntact(true);
					
					tbRTSpeed.Text = "XXXX";
					
					tbSWBit0.Text = "X";
					tbSWBit1.Text = "X";
					tbSWBit2.Text = "X";
					tbSWBit3.Text = "X";
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";

					// Clears the graphs and returns them to their default buffer size.
					TraceManager.Instance.ClearTrace(true);

					if(graphWindow != null && !graphWindow.IsDisposed)
						graphWindow.Hide();

					// Direction cannot be chosen while disconnected; Motor_Direction_Changed also
					// ignores clicks in that state.
					UpdateDirection(false);
					break;
				default:
					break;
			}

			// The trap switch runs after the state switch. It therefore overrides the Start/Stop
			// enable set above, and UNKNOWN always leaves Start/Stop disabled.
			switch(ctrap)
			{
				case CTrapHandled.NO:
					btnTrapReset.Enabled = true;
					btnStartStop.Enabled = false;
					break;
				case CTrapHandled.YES:
					btnTrapReset.Enabled = false;
					btnStartStop.Enabled = true;
					break;
				case CTrapHandled.UNKNOWN:
				default:
					btnTrapReset.Enabled = false;
					btnStartStop.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Raised when the controller's run direction changes; an unknown direction falls back to
		/// Forward.
		/// </summary>
		private void Controller_OnDirChange(DirEventArgs dirEvent)
		{
			switch(dirEvent.TargetDir)
			{
				case Direction.FORWARD:
					rbMotorDirFw.Checked = true;
					break;
				case Direction.BACKWARD:
					rbMotorDirRe.Checked = true;
					break;
				default:
					rbMotorDirFw.Checked = true;
					break;
			}
		}

		#region CloseBoxPressExitCode
		protected override void WndProc(ref Message m)
		{
			// The close box hides the form instead of destroying it. The target is disconnected
			// first, and the message is not passed on.
			if(m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
			{
				HideOnClose();
				return;    // Indicate that the message was processed.
			}
			
			base.WndProc(ref m);
		}

		private void HideOnClose()
		{
			// Set for the duration so that Data_Validation does not cancel the focus moves
			// below.
			isControlBoxPressed = true;
			
			try
			{
				// A failed disconnect is reported, but the tab reset and hide below still run.
				curController.DisConnect();
				if(graphWindow != null && !graphWindow.IsDisposed)
					graphWindow.Hide();
			}
			catch(Exception ex)
			{
				ShowMessage(ex.Message,true);
			}

			// Switches back to the first tab so the panel reopens on General Settings.
			tbctl.SelectedIndex = 0;
			isControlBoxPressed = false;
			btnExit.Focus();
			// Hide keeps the form and its subscriptions, so it can be shown again later.
			this.Hide();
		}

		/// <summary>
		/// Mono closes an MDI child from its close box without WM_SYSCOMMAND/SC_CLOSE, so a user
		/// close is turned into the same hide here.
		/// </summary>
		private void ControlPanel_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes started by the user are turned into a hide; other close reasons go
			// ahead.
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				HideOnClose();
			}
		}
		#endregion CloseBoxPressExitCode

		/// <summary>
		/// Placeholder menu handlers that only show a message.
		/// </summary>
		private void ControlPanel_ItemMenu1_Click(System.Object sender, System.EventArgs e)
		{
			ShowMessage("Item 1 clicked",false);
		}

		private void ControlPanel_ItemMenu2_Click(System.Object sender, System.EventArgs e)
		{		
			ShowMessage("Item 2 clicked",false);
		}

		private void AddControlTabs()
		{
			gbDirectionCtrl.Enabled = true;
			this.SCCTabPage.Text = "SCC Parameters";
			tbAppCtl.Controls.Add(SCCTabPage);

		}

		/// <summary>
		/// Selects the whole entry so that typing replaces it.
		/// </summary>
		private void Control_Clicked(object sender, System.EventArgs e)
		{
			if(sender is TextBox)
			{
				((TextBox)sender).SelectAll();
			}
		}


		/// <summary>
		/// Both direction buttons are always enabled or disabled together.
		/// </summary>
		private void UpdateDirection(bool fwRe)
		{
			rbMotorDirFw.Enabled = rbMotorDirRe.Enabled = fwRe;
		}

		/// <summary>
		/// Takes a sign: 1 from a Forward click, -1 from Reverse, or Math.Sign of the raw speed
		/// reference from a 0x0057 reply; the value is cast straight to Direction.
		/// </summary>
		private void UpdateDirectionStatus(int data)
		{
			// A zero (no sign) is treated as forward. The radio buttons are updated only when the
			// direction actually changes.
			if(data == 0)
				data = (int)Direction.FORWARD;

			if(CurDirection != (Direction)data)
			{
				CurDirection = (Direction)data;
				bool status = (CurDirection == Direction.FORWARD);
				rbMotorDirFw.Checked = status;
				rbMotorDirRe.Checked = !status;
			}
		}

		private void Motor_Direction_Changed(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = busyCursor;
				// Clicks while disconnected only change the radio button, without updating
				// CurDirection or sending anything.
				if(curController.TgtState != TargetState.DISCONNECT)
				{
					
					int value = -1;
					RadioButton rb = (RadioButton)sender;
					// The Tag holds the Direction set in InitializeComponent.
					Direction newDir = (Direction)rb.Tag;

					// Nothing is sent when the selected direction is already current; the finally
					// block still restores the cursor.
					if(CurDirection == newDir)
						return;

					if(newDir == Direction.FORWARD)
					{
						value = 1;
					}
					else if(newDir == Direction.BACKWARD)
					{
						value = -1;
					}

					UpdateDirectionStatus(value);

					//---Update Actual speed
					float speedValue = 0;
					string data = tbSCCspdRef.Text;
					bool errorflag;
					// The field holds a magnitude, because validation strips minus signs, so value
					// alone supplies the sign.
					ParseString(data,out errorflag,out speedValue);

					if(!errorflag) 
					{
						// The new direction is applied by resending the speed reference with the
						// matching sign.
						short tgtdata = GetValue(speedValue * value,ParamAddress.SPEED_REFERENCE,true);
						// tgtdata is the signed speed in target counts, scaled with the speed
						// reference's current scale.
						CANCommAPI.ChangeDirectionCommand(tgtdata);
					}

				}

			}
			catch(Exception ex)
			{
				ShowMessage(ex.Message,true);
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		private void MouseHoverToolTip(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Assigns connection string based on the combo selection.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbGenComPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The text of the selected item is what Connect and Download pass to the adapter.
			ComboBox cb = (ComboBox) sender;
			if(cb.SelectedItem!=null)
				connectionString = cb.SelectedItem.ToString();
			else
				connectionString = String.Empty;

		}

		private void cbTargetList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cb = (ComboBox) sender;
			if(cb.SelectedItem!=null)
				targetTypeString = cb.SelectedItem.ToString();
			else
				targetTypeString = string.Empty;
		}
	
		/// <summary>
		/// Allows user to specify the source file path.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The dialog is created on each click and starts in the remembered hex directory when
			// there is one.
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Title = "Select Hex File To Download";
			openFileDialog1.Filter = "Hex Files (*.Hex;*.Ihx;*.H86)|*.Hex;*.Ihx;*.H86|All Files (*.*)|*.*" ;
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;

			if(HexDirPath!=null)
			{
				DirectoryInfo dirInfo = new DirectoryInfo(HexDirPath);
				// A path that does not exist falls back to its parent directory.
				if (!dirInfo.Exists) dirInfo = dirInfo.Parent;
				openFileDialog1.InitialDirectory = dirInfo.FullName;
			}

			if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Updates both the text box and the download path, as UpdateHexFilePath does.
				hexFileToDownload = tbHexPath.Text = (openFileDialog1.FileName);
				
				tbHexPath.SelectAll();
			}
		}
		
		/// <summary>
		/// To Show Message Dialog.
		/// </summary>
		public static void ShowMessage(string message,bool error)
		{
			// Static so that other classes can show messages with the same caption.
			string caption = "Control Panel Message";
			// The enum's zero value, which is MessageBoxButtons.OK.
			MessageBoxButtons buttons =new MessageBoxButtons();
			MessageBoxIcon Icon = (error ? MessageBoxIcon.Error : MessageBoxIcon.Information);

			MessageBox.Show(message, caption, buttons, Icon);
		}

		/// <summary>
		/// To Show Dialog to decide reset status.
		/// </summary>
		public static bool  ResetMessage()
		{
			// Controller.Connect calls this between target initialisation and connection and
			// passes the answer on as the reset flag.
			string caption = "Control Panel Message";
			string message = "Do you want to reset the target.";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			MessageBoxIcon Icon = MessageBoxIcon.Question;
			DialogResult dlgRes = MessageBox.Show(message, caption, buttons, Icon);

		
			if(dlgRes == DialogResult.Yes) //if pressed OK
				return true;
			else
				return false; 
		}

		/// <summary>
		/// Checks the communication setting.
		/// Launches the hex file downloading.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			// Target index 0 is forced before downloading, so targetTypeString is always set.
			cbTargetList.SelectedIndex = 0;
			// The read-only path box is selected to show which file will be sent.
			tbHexPath.SelectAll();
			if((connectionString != String.Empty)	&&
				(targetTypeString != String.Empty)	&& 
				(hexFileToDownload != String.Empty))
			{
				try
				{
					this.Cursor = busyCursor;
					string message= string.Empty;

					// Both buttons unchecked would leave 0, the CAN code; the CAN button starts
					// disabled and JTAG starts checked.
					int downloadmeth=0;

					// Method code 0 means CAN and 1 means JTAG.
					if(rbCANBased.Checked)
					{
						downloadmeth=0;
					}
					else if(rbJCANBased.Checked)
					{
						downloadmeth =1;
					}

					CANCommAPI.DownloadToTgt(hexFileToDownload,downloadmeth);
					message = CANCommAPI.GetErrorMessage();

					// The API's message is shown even when the download succeeds.
					ShowMessage(message,false);
				}
				catch(Exception exc)
				{
					ShowMessage(exc.Message,true);
				}
				finally
				{
					this.Cursor = Cursors.Arrow;
				}
			}
			else
			{
				// Shown for any of the three missing settings; no adapter call is made.
				ShowMessage("Connection Type ,Target type or Hex File not selected",false);
			}
		}

		/// <summary>
		/// Load Parameters from a file and load in value and range tables.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_LoadOpt_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Save Parameters from value and range tables to file.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_SaveOpt_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Connects to the target through the controller.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			// The target list is forced to its only entry before each connect or disconnect.
			cbTargetList.SelectedIndex = 0;
			try
			{
				this.Cursor = busyCursor;
		
				// The same button connects or disconnects, depending on the controller's current
				// state.
				curController.Connect(connectionString);
				
				// Parameters are read only if Connect left the target in a live state.
				if(curController.TgtState != TargetState.UNKNOWN && curController.TgtState != TargetState.DISCONNECT)
				{
					// TgtState is updated through StateChanged, which needs a subscriber; this
					// form subscribes in its constructor.
					commcheckGPTimer.Start();
				}			
			}
			catch(Exception exc)
			{
				ShowMessage(exc.Message,true);
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// The controller picks start or stop from its state; the button text follows when the next
		/// status frame arrives.
		/// </summary>
		private void btnStartStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = busyCursor;

				curController.RunOrStop();
			}
			catch(Exception ex)
			{
				ShowMessage(ex.Message,true);
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Public so a parent form can attach it to its own resize; nothing happens while the panel
		/// is hidden.
		/// </summary>
		public void MdiParent_Resize(object sender, System.EventArgs e)
		{
			if(Visible==true)
			{
				if(graphWindow !=null)
				{
					graphWindow.GraphDialog_Resize(null,null);
				}
				// Sets where the panel appears the next time it is shown.
				this.StartPosition = FormStartPosition.CenterParent;
			}
		}
		/// <summary>
		/// Disconnects the communication by calling DisConnect method of controller.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Exit acts only while its button holds focus. If a text box's validation kept the
			// focus, the click is ignored.
			if(!exitFocused)
				return;

			// Unlike HideOnClose, this path does not set isControlBoxPressed.
			try
			{
				curController.DisConnect();
				
				if(graphWindow != null && !graphWindow.IsDisposed)
					graphWindow.Hide();
			}
			catch(Exception ex)
			{
				ShowMessage(ex.Message,true);
			}
			isControlBoxPressed = false;
			tbctl.SelectedIndex = 0;
			// The next Browse opens without a remembered starting folder.
			HexDirPath=null;
			this.Hide();
		}


		/// <summary>
		/// Set Parameters to target.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetParam_Click(object sender, System.EventArgs e)
		{
			// The sleep below holds the UI thread for two seconds, so frames posted by the
			// callback queue until this handler returns.
			this.Cursor = busyCursor;
			System.Threading.Thread.Sleep(2000);
			// Each slot holds one parameter in target counts, in the order SetData sends them.
			short [] data = new short[numOfParameters];

			//Write data to Controls
			
			//0.
			string strdata = tbSCCspdRef.Text;
			
			bool error = false;
			bool scanerror;
			float fldata=0;

			// Every field is parsed even after an error; a failed field yields 0 and only sets the
			// error flag.
			ParseString(strdata,out scanerror,out fldata);
			error = error || scanerror;
			float tmpData=Math.Abs(fldata);
			short DirData=1;
			// The speed sent is the magnitude of the entry, signed by the current direction. For
			// example, 1500 with BACKWARD is sent as -1500 before scaling.
			if(CurDirection == Direction.BACKWARD)
				DirData = (short)(-1);

			data[0] = GetValue(tmpData * DirData,ParamAddress.SPEED_REFERENCE,true);
				
			//1.
			strdata = tbSCCspdPropGain.Text;
				
			ParseString(strdata,out scanerror,out fldata);
			// Proportional gains are sent one below their scaled value: 12 with a scale of 1 goes
			// out as 11. The 0x0057 reply is not adjusted back.
			data[1] = (short)(GetValue(fldata,ParamAddress.SPEED_PROP_GAIN,true)-1);
			error = error || scanerror;

			//2.
			strdata = tbSCCspdIntGain.Text;
			ParseString(strdata,out scanerror,out fldata);
			data[2] = GetValue(fldata,ParamAddress.SPEED_INT_GAIN,true);
			error = error || scanerror;

			//3.
			strdata = tbSCCspdSlewRate.Text;
			ParseString(strdata,out scanerror,out fldata);
			// The slew rate uses the raw scale and its own conversion rather than GetValue.
			float slewRate = fldata*GetScaling(ParamAddress.SPEED_SLEW_RATE);
			// Converts the slew rate to a 16-bit reload count: 65536 - 24e6 / (rate * 32). With a
			// scaled rate of 20 this gives 65536 - 37500 = 28036. The 0x0057 branch reverses the
			// same formula when reading the value back.
			data[3] = (short)(Math.Pow(2,16)-((24*Math.Pow(10,6))/(slewRate*32)));
			error = error || scanerror;

			//4.
			strdata = tbSCCIQPropGain.Text;
			ParseString(strdata,out scanerror,out fldata);
			data[4] = (short)(GetValue(fldata,ParamAddress.IQ_PROP_GAIN,true)-1);
			error = error || scanerror;

			//5.
			strdata = tbSCCIQIntGain.Text;
				
			ParseString(strdata,out scanerror,out fldata);
			data[5] = GetValue(fldata,ParamAddress.IQ_INT_GAIN,true);
			error = error || scanerror;

			//6.
			strdata = tbSCCIQStartUp.Text;
			ParseString(strdata,out scanerror,out fldata);
			data[6] = GetValue(fldata,ParamAddress.IQ_STARTUP,true);
			error = error || scanerror;
				
			//7.
			strdata = tbSCCIQVFConstant.Text;
				
			ParseString(strdata,out scanerror,out fldata);
			data[7] = GetValue(fldata,ParamAddress.V_F_CONSTANT,true);
			error = error || scanerror;
			
					
			//8.
			strdata = tbSCCIDPropGain.Text;
			ParseString(strdata,out scanerror,out fldata);
			data[8] = (short)(GetValue(fldata,ParamAddress.ID_PROP_GAIN,true)-1);
			error = error || scanerror;

			//9.
			strdata = tbSCCIDIntGain.Text;
					
			ParseString(strdata,out scanerror,out fldata);
			data[9] = GetValue(fldata,ParamAddress.ID_INT_GAIN,true);
			error = error || scanerror;

			// A single bad field stops the whole set; nothing is sent.
			if(error)
			{
				this.Cursor = Cursors.Arrow;
				ShowMessage("Error in scanning values",true);
			}
			else
				CANCommAPI.SetData(data);
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// errorFlag tells callers whether value is usable; on error value stays 0.
		/// </summary>
		private void ParseString(string data,out bool errorFlag, out float value)
		{//This converts incomming strings to numeric value
			//It sets the errorflag to true if errors in conversion found
			//It also set the return value to zero as default.
			errorFlag = false;
			value = 0;
			// Null or empty text counts as an error and yields 0.
			if(data == null || data == String.Empty)
			{
				errorFlag = true;
				return;
			}

			try
			{
				// Single.Parse uses the current culture, so the decimal separator follows the
				// system settings.
				value = Single.Parse(data);
			}
			catch
			{
				errorFlag = true;
			}
		}

		/// <summary>
		/// Get Parameters from target.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGetParam_Click(object sender, System.EventArgs e)
		{
			// Ignored unless a connection is live; repeat clicks just restart the same polling
			// timer.
			if(curController.TgtState != TargetState.UNKNOWN && curController.TgtState != TargetState.DISCONNECT)
			{
				commcheckGPTimer.Start();
			}
		}

		/// <summary>
		/// Set Various Profiles of CAN Message Format.
		/// </summary>
		private void FrameSetInit()
		{
			
			//Get Parameters Initializations
			uint tCount = numOfParameters;
			
			// Ten addresses, the same count as numOfParameters. tCount is passed by reference to
			// the API.
			byte [] addLst = new byte[] 
				{50,147,149,194,139,141,56,44,131,133};
				
			CANCommAPI.InitAddressTable1(ref tCount,addLst);
		}

		/// <summary>
		/// Trap Reset is enabled only while the trap is reported as not handled; the button states
		/// change again when the next status frame clears bit 3.
		/// </summary>
		private void btnTrapReset_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = busyCursor;
				CANCommAPI.ResetCTrapCommand();
			}
			catch(Exception ex)
			{
				ShowMessage(ex.Message,true);
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// flag true gives the disconnected layout; false only enables the fields.
		/// </summary>
		private void DisableControls(bool flag)
		{
			foreach(ParamAddress pa in hsControlMap.Keys)
			{
				UIControl ctrl = (UIControl) hsControlMap[pa];
				
				if(ctrl.SelfControl != null)
				{
					TextBox tb=(TextBox)ctrl.SelfControl;
					
					// On disconnect, every field shows XXXX, is disabled and is made visible
					// again. On connect fields are only enabled, and SetVisible decides their
					// visibility.
					if(flag)
					{
						tb.Clear();
						tb.Text = "XXXX";
					}
					tb.Enabled= !flag;
					if(flag)
					{
						tb.Visible = flag;
						ctrl.SelfText.Visible = flag;
					}
				}

			}

		}

		/// <summary>
		/// With resetRange false only the received flags are cleared, so ranges and values survive
		/// for validation.
		/// </summary>
		private void ResetDataIntact(bool resetRange)
		{
			UIControl ctrl;
			foreach(ParamAddress pa in hsControlMap.Keys)
			{
				ctrl = (UIControl) hsControlMap[pa];
				ctrl.GotIntact = false;
				if(resetRange)
				{
					// On a full reset, ranges and values go to 0 and visibility is decided again
					// on the next connection.
					ctrl.MinValue = ctrl.MaxValue = ctrl.Value = 0;
					ctrl.isUIStateInitDone=false;
				}
			}
		}

		/// <summary>
		/// Returns true when the map is empty.
		/// </summary>
		private bool IsAllDataIntact()
		{
			// The AND of every entry's GotIntact flag.
			bool value = true;
			UIControl ctrl;
			foreach(ParamAddress pa in hsControlMap.Keys)
			{
				ctrl = (UIControl) hsControlMap[pa];
				value &= ctrl.GotIntact;
			}
			return value;
		}
		

		#region UIControl

		/// <summary>
		/// State for one parameter field: its text box and label, the scale from the target,
		/// whether a reply has arrived, the allowed range, the last received value, and the enable
		/// bit for visibility.
		/// </summary>
		public class UIControl
		{
			public string Name;
			public Control SelfControl;
			public Label SelfText;
			
			/// <summary>
			/// Public as well as behind Scale; the slew rate conversion reads this field directly.
			/// </summary>
			public float selfScale;
			public float Scale
			{
				get
				{
					return selfScale;
				}
				set
				{
					// Only the setter rounds; the constructor stores the scale as given.
					selfScale = (float)Math.Round(value,4);
				}
			}

			/// <summary>
			/// Set on each 0x0057 reply and cleared by ResetDataIntact; IsAllDataIntact combines
			/// these flags.
			/// </summary>
			public bool GotIntact = false;
			/// <summary>
			/// Both start at 0 and stay 0 until a reply arrives; the slew rate is the only
			/// parameter given a minimum.
			/// </summary>
			public float MinValue= 0;
			public float MaxValue= 0;
			/// <summary>
			/// Last value received from the target; Data_Validation puts it back after a rejected
			/// entry.
			/// </summary>
			public float Value = 0;
			/// <summary>
			/// Ensures SetVisible is applied only once per connection.
			/// </summary>
			public bool isUIStateInitDone=false;
			public int selfMask=0;
			
			public UIControl( string name, 
				Control selfControl,
				Label selfLabel,
				float scale,
				int index)
			{
				Name = name;
				SelfControl = selfControl;
				SelfText= selfLabel;
				
				selfScale = scale;
				// Each field owns one bit of the parameter enable code. For example, a code of
				// 0x0007 shows only the speed reference and the two speed gains. Bit numbers
				// follow the index argument, not the order in which fields are added.
				selfMask = 1<<index;
			}

			/// <summary>
			/// Sets the field and its label to visible or hidden together, and marks visibility as
			/// done for this connection.
			/// </summary>
			public void SetVisible(int data)
			{
				isUIStateInitDone=true;
				if((data & selfMask)== 0)
				{
					SelfControl.Visible = false;
					SelfText.Visible = false;
				}
				else
				{
					SelfControl.Visible = true;
					SelfText.Visible = true;
				}
			}
		}

		#endregion UIControl

		#region UIControls for Communicating

		/// <summary>
		/// Called for every 0x0007 frame with DATA6:DATA7 as its argument.
		/// </summary>
		void InitGraphs(int data)
		{
			TraceManager.Instance.InitGraphs(data);
			// The Get Graph button is enabled only when the trace manager reports graphs.
			btnGetGraph.Enabled=TraceManager.Instance.IsGraphsEnabled;
		}

		#region DataUnpacking operations.
		private void GetValue(byte msb, byte lsb, out short data)
		{
			data = 0;
			// Joins two bytes, high byte first, into a signed 16-bit value. For example, 0xFF and
			// 0x38 give 65336, which becomes -200 as a short.
			data = (short) ((msb*256) + lsb);
		}

		private short GetValue(float data,ParamAddress address,bool isUIToTgt)
		{
			// An address missing from the map gets a scale of 1.
			float scaling = GetScaling(address);

			short retval=0;
			if(isUIToTgt)
			{
				// Going to the target the value is multiplied by the scale, and coming back it is
				// divided; both results are rounded to whole counts. With a scale of 2.5, an entry
				// of 12 is sent as 30, and a received 30 is shown as 12.
				retval = (short)Math.Round(data*scaling,0);
			}
			else
			{
				retval = (short)Math.Round(data/scaling,0);
			}

			return retval;
		}

		#endregion DataUnpacking operations.

		#region CallBackFunction

		public delegate void CreateSource();
		
		//Created function for CAN Callback call.
		public void CallBackFunction(ref CAN_DATA_FRAME can_data)
		{
			// The adapter calls from its own thread: the frame is handled on the UI thread.
			if(InvokeRequired)
			{
				// A ref parameter cannot be used inside an anonymous method, so the frame is
				// copied to a local first.
				CAN_DATA_FRAME frame = can_data;
				BeginInvoke((MethodInvoker)delegate { CallBackFunction(ref frame); });
				return;
			}
			// Frames that arrive after disconnecting are dropped, including those already queued
			// by BeginInvoke.
			if(curController.TgtState == TargetState.DISCONNECT)
				return;
			int tempData;
			short tgtData;

			switch(can_data.CAN_ID)
			{
					//D2C_DEBUG	
				case 0x0007:
					// Each 0x0007 frame counts as a sign of life for commcheckTimer.
					commCheckFlag=true;
					// DATA4:DATA5 carry the measured speed in target counts, divided back by the
					// speed reference's scale, so raw 3000 with scale 2 shows 1500. The sign is
					// kept here.
					GetValue(can_data.DATA4,can_data.DATA5,out tgtData);
					float speedValue = tgtData;
					tgtData = GetValue(speedValue,ParamAddress.SPEED_REFERENCE,false);
					tbRTSpeed.Text = tgtData.ToString();

					//To invoke the tracing Draw on demand
					tempData = can_data.DATA6;
					// DATA6 is the high byte and DATA7 the low byte.
					tempData <<= 8;
					tempData |= can_data.DATA7;
					
					InitGraphs(tempData);

					// This enable code must be stored before the 0x0057 replies arrive, because
					// they read it to decide which fields are shown.
					tempData = can_data.DATA2;
					tempData <<=8;
					tempData |= can_data.DATA3;
					TraceManager.Instance.ParameterEnabledCode = tempData;

					//StatusBits
					tempData = can_data.DATA0;

					TargetState targetState=TargetState.STOP;
					CTrapHandled targetCTrap = CTrapHandled.YES;

					// Status bit 0 selects STOP and bit 1 selects START. Bit 1 is tested second,
					// so START wins if both bits are set. With neither bit set the state stays
					// STOP.
					if((tempData & 1) != 0) targetState = TargetState.STOP;
					tbSWBit0.Text = (((tempData & 1) == 0)? "0" : "1");
					
					if((tempData & 2) != 0) targetState = TargetState.START;
					tbSWBit1.Text = (((tempData & 2) == 0)? "0" : "1");
					
					tbSWBit2.Text = (((tempData & 4) == 0)? "0" : "1");
					
					// Bit 3 set means the trap is not handled, which keeps Start disabled and
					// enables Trap Reset.
					if((tempData & 8) != 0) targetCTrap = CTrapHandled.NO;
					tbSWBit3.Text = (((tempData & 8) == 0)? "0" : "1");
					
					// Bits 4 to 7 are never decoded and always show X.
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";

					// Trace threads are updated for the new state before the controller raises its
					// state change.
					TraceManager.Instance.InitThreads(targetState);
					
					// StateChanged acts only when the state or trap value differs, so repeated
					// identical frames do not rebuild the buttons.
					curController.StateChanged(targetState,targetCTrap);						
					
					break;

				case 0x0077:
					short tgt1, tgt2, tgt3;
					// Samples sit in DATA0:1, DATA2:3 and DATA4:5.
					GetValue(can_data.DATA0,can_data.DATA1,out tgt1);
					GetValue(can_data.DATA2,can_data.DATA3,out tgt2);
					GetValue(can_data.DATA4,can_data.DATA5,out tgt3);
					
					// Each trace frame carries three signed 16-bit samples, high byte first.
					TraceManager.Instance.AddDataToTrace(tgt1,tgt2,tgt3);
					break;

					//D2C
				case 0x0057:
					
					// DATA0 holds the parameter address; frames for addresses not in the map are
					// ignored, and DATA1 is not read.
					ParamAddress paramAdd = (ParamAddress)can_data.DATA0;
					
					if(hsControlMap.ContainsKey(paramAdd))
					{
						short rawValue=0;
						short tScale=0;
						short tMax=0;
						float tempValue=0;
						
						GetValue(can_data.DATA2,can_data.DATA3,out rawValue);
						
						GetValue(can_data.DATA4,can_data.DATA5,out tScale);

						GetValue(can_data.DATA6,can_data.DATA7,out tMax);

						UIControl ctrl = (UIControl)hsControlMap[paramAdd];
						// The scale arrives in sixteenths, so a raw 40 gives a scale of 2.5. The
						// Scale setter then rounds it to four decimals.
						ctrl.Scale = tScale/16.0f;
						ctrl.GotIntact = true;
						
						// Visibility is applied once per connection, from the enable code taken
						// from the last 0x0007 frame. ResetDataIntact(true) clears the flag on
						// disconnect.
						if(!ctrl.isUIStateInitDone)
						{
							ctrl.SetVisible(TraceManager.Instance.ParameterEnabledCode);
						}

						// Received counts are divided by the new scale before any rounding.
						tempValue = rawValue/ctrl.Scale;
						// MinValue is left as it was, which after a full reset is 0.
						ctrl.MaxValue = tMax*1.0f;
						if(paramAdd == ParamAddress.SPEED_REFERENCE)
						{
							// For the speed reference, the sign of the raw value carries the
							// direction and the field shows only the magnitude. A raw -3000 with a
							// scale of 2 shows 1500 and selects the direction for -1.
							int dir = Math.Sign(rawValue);
							UpdateDirectionStatus(dir);
							tempValue = Math.Abs(tempValue);
							tempValue = (float)Math.Round(tempValue,0);
						}
						else if(paramAdd == ParamAddress.SPEED_SLEW_RATE)
						{
							double numer = (24*Math.Pow(10,6));

							// The target value arrives as a signed short, so it is masked back to
							// 0..65535 before the formula is inverted. With a raw value of 28036
							// and a scale of 1, 24e6 / ((65536 - 28036) * 32) = 20.
							int mod1 = rawValue & 0xffff;
							double denom = (Math.Pow(2,16) - mod1)*ctrl.selfScale*32;

							tempValue = (float)(numer/denom);
							tempValue = (float)Math.Round(tempValue,2);
							// The slew rate range is fixed at 10..10000. This replaces the maximum
							// sent in DATA6/DATA7 for this parameter.
							ctrl.MaxValue = 10000;
							ctrl.MinValue = 10;
						}
						else
						{
							tempValue = (float)Math.Round(tempValue,2);
						
						}
						// Stored so that a rejected entry can be put back.
						ctrl.Value = tempValue;

						((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
						
					}
					break;

					//D2C_TARGET_SERVICE
				case 0x0075:
				
					short mintgt;
					short maxtgt;
					short deftgt;
					
					// Each value is a high-byte-first signed pair from DATA0 to DATA5.
					GetValue(can_data.DATA0,can_data.DATA1,out mintgt);
					GetValue(can_data.DATA2,can_data.DATA3,out maxtgt);
					GetValue(can_data.DATA4,can_data.DATA5,out deftgt);

					// Minimum, maximum and default trace scaling also arrive in sixteenths.
					TraceManager.Instance.SetScaling(mintgt/16.0f, 
						maxtgt/16.0f, 
						deftgt/16.0f);
					break;
			}
		}
		#endregion CallBackFunction

		void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Control cntrl = (Control) sender;
			// Pressing Enter moves to the next control, which runs validation on the field being
			// left.
			if(e.KeyChar == '\r')
			{
				// Moves forward among tab stops, into nested controls, wrapping at the end.
				SelectNextControl(cntrl,true,true,true,true);
			}	
		}

		/// <summary>
		/// Checks a parameter entry against the range last received for it, and rejects bad entries
		/// by restoring the last target value and keeping the focus.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validation is skipped when focus is moving to Exit or Connect, or while the close
			// box is handled. This keeps an invalid field from blocking the panel from leaving.
			if(btnExit.Focused || isControlBoxPressed || btnConnect.Focused)
			{
				e.Cancel = false;
				return;
			}
			if(sender is TextBox)
			{
				TextBox InputControl= (TextBox)sender;
				// Text boxes without a parameter Tag are not checked, nor disabled ones (Mono
				// validates every child when a form closes, even the fields showing XXXX).
				if(InputControl.Tag == null || !InputControl.Enabled)
				{
					e.Cancel = false;
					return;
				}
				
				// The Tag is the ParamAddress set in SelfInitializeComponent.
				ParamAddress paramAdd=(ParamAddress)InputControl.Tag;
				object uiCtrl = hsControlMap[paramAdd];
				UIControl Control=(UIControl)uiCtrl;
				
				bool HasIntegerError=false;
				// The range comes from the 0x0057 replies; before any reply both bounds are 0, so
				// only 0 is accepted.
				float range_min=Control.MinValue;
				float range_max=Control.MaxValue;
				
				float val=0;
				bool ErrorInValue=false;
				
				// Empty text counts as a format error, not a range error.
				if(InputControl.Text== null || InputControl.Text == String.Empty)
				{
					HasIntegerError = true;
					ErrorInValue= true;
				}
				else
				{
					try
					{
						val=Single.Parse(InputControl.Text);

						// Negative entries are accepted but replaced by their magnitude, because
						// the direction is chosen with the radio buttons.
						if(Math.Sign(val) == -1)
						{
							val = Math.Abs(val);
							InputControl.Text = val.ToString();
						}
					}
					catch
					{
						HasIntegerError = true;
						ErrorInValue= true;
					}
					
					//Range error
					if(val < range_min || val > range_max)
					{
						// Also runs after a parse failure with val at 0; for example, a slew rate
						// of 5 is below its minimum of 10.
						HasIntegerError = true;
					}
				}

				// Format errors are reported before range errors.
				if(HasIntegerError == true && ErrorInValue == true)
				{
					ShowMessage("Input Format Error!" + Environment.NewLine + "Enter Decimal value.",true);
					
					InputControl.SelectAll();
					InputControl.Text=Control.Value.ToString();
				}
				else if(HasIntegerError)
				{
					ShowMessage("Input Range Error!" + Environment.NewLine 
						+ "Min :" + range_min + Environment.NewLine
						+ "Max :" + range_max
						,true);
					
					InputControl.SelectAll();
					InputControl.Text=Control.Value.ToString();
				}
				// Cancelling keeps the focus in the field, and the field is restored to its last
				// value received from the target.
				e.Cancel=HasIntegerError;

				
			}
		}
		#endregion UIControls for Communicating

		private void btnGetGraph_Click(object sender, System.EventArgs e)
		{
			// Nothing happens until LoadConfiguration has created the window.
			if(graphWindow != null)
			{
				if(graphWindow.WindowState == FormWindowState.Minimized)
					graphWindow.WindowState = FormWindowState.Normal;
				graphWindow.Show();
				// Mono shows a hidden MDI child again behind the others, and BringToFront alone
				// leaves it there.
				graphWindow.SendToBack();
				graphWindow.BringToFront();
				graphWindow.GraphDialog_Resize(null,null);
			}

		}
		private void MotorControlPanel_Load(object sender, System.EventArgs e)
		{
			
		}

		#region Timer relatedCode

		/// <summary>
		/// Each tick either ends the fetch, gives up, or sends another request round.
		/// </summary>
		private void commcheckGPTimer_Tick(object sender, System.EventArgs e)
		{
			commDataCheckAttempts++;

			// Done when every mapped parameter has arrived and the trace manager reports its graph
			// scaling flag as set.
			if(IsAllDataIntact() && TraceManager.Instance.CommgraphScaleFlag)
			{
				commDataCheckAttempts=0;
				// Only the received flags are cleared here; ranges and values are kept for the
				// next Get.
				ResetDataIntact(false);
				commcheckGPTimer.Stop();
			}
			else
			{ 
				// The loop gives up after 21 ticks of 500 ms, about 10.5 s, without every
				// parameter and the graph scaling arriving.
				if(commDataCheckAttempts>20)
				{
					//Disconect and bring prompt

					commDataCheckAttempts=0;
					ResetDataIntact(false);
					TraceManager.Instance.CommgraphScaleFlag=false;

					GenericDelegate genDel = new GenericDelegate(DisconnectSelf);
					// The prompt is posted with BeginInvoke so this tick handler returns before
					// the message box opens.
					BeginInvoke(genDel,new object[]{true});
					 
					commcheckGPTimer.Stop();
				}
				else
				{
					// Requests are repeated on every tick until all parameters and the graph
					// scaling have been received.
					if(!IsAllDataIntact())
						CANCommAPI.GetData();
					// Graph scaling is requested only when graphs were set up from a status frame.
					if(TraceManager.Instance.NumberOfInitGraphs!=0 && !TraceManager.Instance.CommgraphScaleFlag)
						CANCommAPI.GraphScaleCommand();
				}
			}
		}

		/// <summary>
		/// Ends as soon as one status frame has been seen since the last tick.
		/// </summary>
		private void commcheckTimer_Tick(object sender, System.EventArgs e)
		{
			commCheckAttempts++;
			if(commCheckFlag)
			{
				commCheckAttempts=0;
				commCheckFlag=false;
				commcheckTimer.Stop();
			}
			else
			{ 
				// The loop gives up after 21 ticks of 200 ms, about 4.2 s, without a 0x0007 frame.
				if(commCheckAttempts>20)
				{
					//Disconect and bring prompt
					GenericDelegate genDel = new GenericDelegate(Disconnect);
					// Posted so that the message box opens after this tick handler returns.
					BeginInvoke(genDel,new object[]{true});
					
					commCheckAttempts=0;
					commCheckFlag=false;
					commcheckTimer.Stop();
				}
			}
		}

		/// <summary>
		/// Shows the prompt only; the connection is left as it is.
		/// </summary>
		private void DisconnectSelf(bool noFlag)
		{
			commDataCheckAttempts=0;
			ShowMessage("Invalid initialization occured.Please reset the board manually and connect",false);
		}
		/// <summary>
		/// The polling timer is stopped first so no more requests go out during the teardown.
		/// </summary>
		private void Disconnect(bool noFlag)
		{
			commCheckAttempts=0;
			commCheckFlag=false;
			commcheckGPTimer.Stop();
			ShowMessage("Invalid initialization occured.Please check the hardware connection",false);
			// Clicking Connect here routes the teardown through the same path the user takes.
			btnConnect.PerformClick();
		}
		#endregion Timer relatedCode

		/// <summary>
		/// Returns the parameter's current scale, or 1 for an address that is not in the map.
		/// </summary>
		private float GetScaling(ParamAddress address)
		{
			float retVal = 1;
			if(hsControlMap.ContainsKey(address))
			{
				UIControl Control=(UIControl)hsControlMap[address];
				retVal = Control.Scale;
			}
			return retVal;
		}

		/// <summary>
		/// Only radio buttons whose Tag is a DownloadMethod change the stored method.
		/// </summary>
		private void DownloadMethod_Click(object sender, System.EventArgs e)
		{
			if(sender!= null && sender is RadioButton)
			{
				RadioButton radButton=(RadioButton)sender;
				if(radButton.Tag!=null && radButton.Tag is DownloadMethod)
				{
					currDownloadMethod = (DownloadMethod)radButton.Tag;
				}
			}
		}

		private void btnExit_GotFocus(object sender, System.EventArgs e)
		{
			// Trace output only; the flag is what btnExit_Click checks.
			exitFocused=true;
			
			System.Diagnostics.Trace.WriteLine("Exit button got focused");
		}

		private void btnExit_LostFocus(object sender, System.EventArgs e)
		{
			// Losing focus makes a later Exit click do nothing until the button is focused again.
			exitFocused=false;
			System.Diagnostics.Trace.WriteLine("Exit button LOST focused");
		}

		/// <summary>
		/// Associates UI controls with Addresses in TextBox.Tag property.
		/// </summary>
		private void SelfInitializeComponent()
		{
			//*********SCC Parameters
			tbSCCspdRef.Tag = ParamAddress.SPEED_REFERENCE;
			tbSCCspdRef.Clear();
			tbSCCspdRef.Enabled = true;
			this.hsControlMap.Add(ParamAddress.SPEED_REFERENCE,new UIControl("",tbSCCspdRef,lblSCCspdRef,1,0));
			
			tbSCCspdPropGain.Tag = ParamAddress.SPEED_PROP_GAIN;
			tbSCCspdPropGain.Clear();
			tbSCCspdPropGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.SPEED_PROP_GAIN,new UIControl("",tbSCCspdPropGain,lblSCCspdPropGain,1,1));
			
			tbSCCspdIntGain.Tag = ParamAddress.SPEED_INT_GAIN;
			tbSCCspdIntGain.Clear();
			tbSCCspdIntGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.SPEED_INT_GAIN,new UIControl("",tbSCCspdIntGain,lblSCCspdIntGain,1,2));
			
			tbSCCspdSlewRate.Tag = ParamAddress.SPEED_SLEW_RATE;
			tbSCCspdSlewRate.Clear();
			tbSCCspdSlewRate.Enabled = true;
			this.hsControlMap.Add(ParamAddress.SPEED_SLEW_RATE,new UIControl("",tbSCCspdSlewRate,lblSCCspdSlewRate,1,3));
			
			tbSCCIQPropGain.Tag = ParamAddress.IQ_PROP_GAIN;
			tbSCCIQPropGain.Clear();
			tbSCCIQPropGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.IQ_PROP_GAIN,new UIControl("",tbSCCIQPropGain,lblSCCIQPropGain,1, 4));
			
			tbSCCIQIntGain.Tag = ParamAddress.IQ_INT_GAIN;
			tbSCCIQIntGain.Clear();
			tbSCCIQIntGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.IQ_INT_GAIN,new UIControl("",tbSCCIQIntGain,lblSCCIQIntGain,1
				, 5));

			tbSCCIQStartUp.Tag= ParamAddress.IQ_STARTUP;
			tbSCCIQStartUp.Clear();
			tbSCCIQStartUp.Enabled = true;
			this.hsControlMap.Add(ParamAddress.IQ_STARTUP,new UIControl("",tbSCCIQStartUp,lblSCCIQStartUp,
				1, 6));

			tbSCCIQVFConstant.Tag= ParamAddress.V_F_CONSTANT;
			tbSCCIQVFConstant.Clear();
			tbSCCIQVFConstant.Enabled = true;
			this.hsControlMap.Add(ParamAddress.V_F_CONSTANT,new UIControl("",tbSCCIQVFConstant,lblSCCIQVFConstant,
				1, 9));


			tbSCCIDPropGain.Tag = ParamAddress.ID_PROP_GAIN;
			tbSCCIDPropGain.Clear();
			tbSCCIDPropGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.ID_PROP_GAIN,new UIControl("",tbSCCIDPropGain,lblSCCIDPropGain,1,7));
			
			tbSCCIDIntGain.Tag = ParamAddress.ID_INT_GAIN;
			tbSCCIDIntGain.Clear();
			tbSCCIDIntGain.Enabled = true;
			this.hsControlMap.Add(ParamAddress.ID_INT_GAIN,new UIControl("",tbSCCIDIntGain,lblSCCIDIntGain,1,8));
			
			cbTargetList.SelectedIndex = 0;
			
			cbGenComPort.SelectedIndex = 0;	
			
		}

		#endregion Functions
	}
}
