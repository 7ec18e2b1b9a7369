/*
 * Builds the main window of a motor control panel and connects it to the shared Controller object.
 * The fields hold the form's controls, the names of the supported compilers with the hex file
 * extension each produces, and the session state of target, port, baud rate and download. The
 * constructor subscribes the form's handlers to the controller's state, direction, timer,
 * load/save, status word and capture events, then builds the controls and tag table and hands the
 * controller its unit table. LoadConfiguration reads the XML file at ConfigFilePath into cpData,
 * so ConfigFilePath must be set before it is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using MotorControlPanel.IControlBase.Xml;
using MotorControlPanel.IControlBase.Programmer;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace ControlPanel
{
    public partial class MotorControlPanel : System.Windows.Forms.Form
    {
        #region Constants
        /// <summary>
        /// ASCII code 32 is the space character and 95 the underscore; casting the codes to char
        /// gives the same values as the literals ' ' and '_'.
        /// </summary>
        private const char space = (char)32;
        private const char underscore = (char)95;
        /// <summary>
        /// SC_CLOSE (0xF060) is the system command for closing a window and WM_SYSCOMMAND (0x0112)
        /// is the message that carries it, so the pair identifies a click on the close box or on
        /// Close in the system menu.
        /// </summary>
        private const int SC_CLOSE = 61536;
        private const int WM_SYSCOMMAND = 274;
        /// <summary>
        /// Win32 message id 0x0010, sent by Close; under Mono the MDI close box sends it too.
        /// </summary>
        private const int WM_CLOSE = 16;
        #endregion

        #region Class Level Declarations
        // List of the supported compilers available here
        private string compilerKeil = "Keil";
        /// <summary>
        /// Each compiler name is paired with the extension of the hex file it generates: Keil gives
        /// .H86, while Tasking and Keil8 both give .Hex, so the extension alone does not tell
        /// Tasking and Keil8 output apart.
        /// </summary>
        private string compilerKeilGenHexFmt = ".H86";

        /// <summary>
        /// The Tasking name and extension follow the same pairing pattern as the Keil entries
        /// above.
        /// </summary>
        private string compilerTasking = "Tasking";
        private string compilerTaskingGenHexFmt = ".Hex";

        /// <summary>
        /// Keil8 is kept separate from Keil because its output extension differs (.Hex instead of
        /// .H86).
        /// </summary>
        private string compilerKeil8 = "Keil8";
        private string compilerKeil8GenHexFmt = ".Hex";
        /// <summary>
        /// Set once in the constructor from Controller.Instance; the form's handlers are attached
        /// to this object, so the controller keeps a reference to the form for as long as those
        /// subscriptions last.
        /// </summary>
        private Controller curController;
        
        // This is the ConfigFilePath Path variable that holds the path of the 
        // control panel data file that is loaded with the applicataion exe
        // This configuration file holds 2 things
        //	1) Registers
        //	2) Memory Locations for Calls
        public string ConfigFilePath = string.Empty;
        /// <summary>
        /// Stays null until LoadConfiguration runs, so code that reads it before the configuration
        /// is loaded has to allow for null.
        /// </summary>
        public ControlPanelData cpData = null;		// Variable that holds the control panel read from the xml file
        /// <summary>
        /// Starts null and is not assigned by anything shown here.
        /// </summary>
        private IProgram downloadCode = null;		// Variable that interacts with the program dll file
        /// <summary>
        /// Session state begins empty: nothing downloaded, no target, COM port or hex directory
        /// chosen (null), and a baud rate of 0; these fields are changed only by code elsewhere in
        /// the class.
        /// </summary>
        private bool isDownloaded = false;
        private string SelectedTarget = null;
        private string SelComPort = null;
        private uint SelBaudRate = 0;
        private string HexDirPath = null;
        private bool isControlBoxPressed = false;
        /// <summary>
        /// Starts at 0f; no trigger level value is read from tbTriggerLevel in the code shown.
        /// </summary>
        private float TriggerLevel = 0f;
        private int currFocPosValue = -11796580;
        private bool currFocPosFlag = false;

        // To hold the current status of the motor, whether is should be started or stopped
        // alternatively start / stop menus are displayed
        private string[] strtStpCaption = { "Stop Motor", "Start Motor" };
        /// <summary>
        /// Index 0 holds the caption shown while a target is disconnected and index 1 the caption
        /// shown while connected; strtStpCaption works the same way, index 0 "Stop Motor" and index
        /// 1 "Start Motor", so the caption flips with the state.
        /// </summary>
        private string[] tgtCaption		= { "Initialize Target", "Disconnect" };

        /// <summary>
        /// The entries are boxed as ushort on purpose. Unboxing must use the exact boxed type, so a
        /// selected item can be read back with (ushort)item, while (int)item would throw
        /// InvalidCastException. Keep every entry as ushort if the list is extended.
        /// </summary>
        private object[] SampleTime = { (ushort)1, (ushort)2, (ushort)3, (ushort)5, (ushort)10, (ushort)20, (ushort)30, (ushort)50, (ushort)100, (ushort)200, (ushort)300 };

        private System.Windows.Forms.TabControl tbctl;
        private System.Windows.Forms.TabPage pgGeneral;
        private System.Windows.Forms.TabPage pgAppCtl;
        private System.Windows.Forms.TabControl tbAppCtl;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lblParamSettings;
        private System.Windows.Forms.Label lblVoltageInc;
        private System.Windows.Forms.Label lblFreqInc;
        private System.Windows.Forms.Label lblStartDutyCycle;
        private System.Windows.Forms.Label lblStartFreq;
        private System.Windows.Forms.Label lblFlowCtrl;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.Label lblStpBits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cbGenFlwCtrl;
        private System.Windows.Forms.ComboBox cbGenDtaBits;
        private System.Windows.Forms.ComboBox cbGenStpBits;
        private System.Windows.Forms.ComboBox cbGenParity;
        private System.Windows.Forms.ComboBox cbGenBaudRate;
        private System.Windows.Forms.ComboBox cbGenComPort;
        private System.Windows.Forms.Label lblGenDnldOption;
        private System.Windows.Forms.Label lblGenComSettings;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.Label lblIdleSte;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label lblHallSenErr;
        private System.Windows.Forms.Label lblOff;
        private System.Windows.Forms.Label lblOn;
        private System.Windows.Forms.Label lblSpdCC6x;
        private System.Windows.Forms.Label lblOverCur;
        private System.Windows.Forms.Label lblCTrap;
        private System.Windows.Forms.Label lblCur;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox SpdCC6xBit;
        private System.Windows.Forms.TextBox CurrentBit;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.Button btnTrapReset;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage pgGraphCtl;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox tbHexPath;
        private System.Windows.Forms.Label lblStatusWord;
        private NumericUpDown nudStartDutyCycle;
        private System.Windows.Forms.TextBox tbStartFreq;

        /// <summary>
        /// Eight text boxes, one per bit of an 8-bit status word, from bit 0 to bit 7.
        /// </summary>
        private System.Windows.Forms.TextBox tbSWBit6;
        private System.Windows.Forms.TextBox tbSWBit5;
        private System.Windows.Forms.TextBox tbSWBit4;
        private System.Windows.Forms.TextBox tbSWBit3;
        private System.Windows.Forms.TextBox tbSWBit2;
        private System.Windows.Forms.TextBox tbSWBit1;
        private System.Windows.Forms.TextBox tbSWBit0;
        private System.Windows.Forms.TextBox tbSWBit7;


        /// <summary>
        /// This field is public, unlike the other controls, so code outside the form can reach the
        /// main menu directly.
        /// </summary>
        public System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem itemMenu1;
        private ProgressBar pbDownloadBar;
        private GroupBox gbTriggerMode;
        private RadioButton rbManual;
        private RadioButton rbAutomatic;
        private GroupBox gbTriggerFlanke;
        private TextBox tbTriggerLevel;
        private RadioButton rbFFlanke;
        private RadioButton rbSFlanke;
        private MenuItem itemMenu2;
        private TextBox tbBEMFCheckFreq;
        private Label lblBEMFCheckFreq;
        private TextBox tbBEMFEndFreq;
        private Label lbltbBEMFEndFreq;
        private GroupBox groupBox3;
        private Button btnTraceGraph;
        private ComboBox cbSamplePeriod;
        private Label lblSamplePrd;
        private ComboBox cbTrigVar;
        private Label lblTrigVar;
        private Label lblTrigLbl;
        private GroupBox gbGraphSettings;
        /// <summary>
        /// One tab page per motor control mode; each mode's gain, reference and ramp fields are
        /// declared in the regions that follow.
        /// </summary>
        private TabPage VCTabPage;
        private TabPage SCTabPage;
        private TabPage SCCTabPage;
        private TabPage CCTabPage;
        private TabPage FOCPOSTabPage;
        private RadioButton rbRtrAngCalDis;
        private RadioButton rbRtrAngCalEn;
        private TabPage BEMFTabPage;

        #endregion Class Level Declarations

        #region VC Controls
        private TextBox tbFOCPOSposCtlrType;
        private Label lblFOCPOSposCtlrType;
        private TextBox tbFOCPOScurCtlrType;
        private Label lblFOCPOScurCtlrType;
        private TextBox tbFOCPOSspdCtlrType;
        private Label lblFOCPOSspdCtlrType;
        private TextBox tbCCcurCtlrType;
        private Label lblCCcurRefUnit;
        private TextBox tbCCcurRef;
        private Label lblCCcurRef;
        private TextBox tbCCcurIntGain;
        private Label lblCCcurIntGain;
        private TextBox tbCCcurPosGain;
        private Label lblCCcurPosGain;
        private Label lblCCCtlr;
        private Label lblVCCtlr;
        private Label lblVCrampUpTimeUnit;
        private Label lblVCvEndRefUnit;
        private Label lblVCvStrtRefUnit;
        private TextBox tbVCrampUpTime;
        private Label lblVCrampUpTime;
        private TextBox tbVCvEndRef;
        private TextBox tbVCvStrtRef;
        private Label lblVCvEndRef;
        private Label lblVCvStrtRef;
        private GroupBox gbCCCtlr;
        private GroupBox gbVCCtlr;
        #endregion

        #region SC Controls
        private Label lblSCCtlr;
        // SC Ctlr
        private Label lblCCcurCtlrType;
        private Label lblSCspdrampUpTimeUnit;
        private Label lblSCspdEndRefUnit;
        private Label lblSCspdStrtRefUnit;
        private TextBox tbSCspdrampUpTime;
        private Label lblSCspdrampUpTime;
        private TextBox tbSCspdEndRef;
        private TextBox tbSCspdStrtRef;
        private Label lblSCspdEndRef;
        private Label lblSCspdStrtRef;
        private TextBox tbSCspdIntGain;
        private Label lblSCspdIntGain;
        private TextBox tbSCspdPropGain;
        private TextBox tbSCspdCtlrType;
        private Label lblSCspdPropGain;
        private Label lblSCspdCtlrType;

        // SCC ctlr
        private Label lblSCCcurCtlr;
        private TextBox tbSCCcurIntGain;
        private Label lblSCCcurIntGain;
        private TextBox tbSCCcurPropGain;
        private TextBox tbSCCcurCtlrType;
        private Label lblSCCcurPropGain;
        private Label lblSCCcurCtlrType;
        private Label lblSCCspdCtlr;
        private TextBox tbSCCspdIntGain;
        private Label lblSCCspdIntGain;
        private TextBox tbSCCspdPropGain;
        private TextBox tbSCCspdCtlrType;
        private Label lblSCCspdPropGain;
        private Label lblSCCspdCtlrType;
        private Label lblSCCrampUpTimeUnit;
        private Label lblSCCspdEndRefUnit;
        private Label lblSCCspdStrtRefUnit;
        private TextBox tbSCCrampUpTime;
        private Label lblSCCrampUpTime;
        private TextBox tbSCCspdEndRef;
        private TextBox tbSCCspdStrtRef;
        private Label lblSCCspdEndRef;
        private Label lblSCCspdStrtRef;
        #endregion

        #region FOCPOS
        private Label lblFOCPOSposCtlr;
        private Label lblFOCPOScurCtlr;
        private Label lblFOCPOSspdCtlr;
        private TextBox tbFOCPOSposPropGain;
        private Label lblFOCPOSposPropGain;
        private TextBox tbFOCPOScurIntGain;
        private Label lblFOCPOScurIntGain;
        private TextBox tbFOCPOSCurPropGain;
        private Label lblFOCPOScurPropGain;
        private TextBox tbFOCPOSspdIntGain;
        private Label lblFOCPOSspdIntGain;
        private TextBox tbFOCPOSspdPropGain;
        private Label lblFOCPOSspdPropGain;
        private GroupBox gbFOCPOSRtrAngCal;
        private GroupBox gbFOCPOSCtlr2;
        private GroupBox gbFOCPOSCtlr1;
        private GroupBox gbSCCCtlr1;
        private GroupBox gbSCCtlr1;
        private Label lblFOCPOSRampCTEUnit;
        private Label lblFOCPOSpcurRefUnit;
        private Label lblFOCPOSspdMaxRefUnit;
        private TextBox tbFOCPOSRampCTE;
        private Label lblFOCPOSRampCTE;
        private TextBox tbFOCPOSspdMaxRef;
        private Label lblFOCPOSspdMaxRef;
        private TextBox tbFOCPOSposRef;
        private TextBox tbFOCPOSpcurRef;
        private Label lblFOCPOSposRef;
        private Label lblFOCPOSpcurRef;
        private Label lblFOCPOSposRefUint;
        /// <summary>
        /// To keep the string
        /// </summary>
        private Hashtable tagNameTable = new Hashtable();
        #endregion

        #region FOC
        private TabPage FOCTabPage;
        private Label lblFOCcurCtlr;
        private Label lblFOCspdCtlr;
        private TextBox tbFOCcurIntGain;
        private Label lblFOCcurIntGain;
        private TextBox tbFOCcurPropGain;
        private TextBox tbFOCcurCtlrType;
        private Label lblFOCcurPropGain;
        private Label lblFOCcurCtlrType;
        private TextBox tbFOCspdIntGain;
        private Label lblFOCspdIntGain;
        private TextBox tbFOCspdPropGain;
        private TextBox tbFOCspdCtlrType;
        private Label lblFOCspdPropGain;
        private Label lblFOCspdCtlrType;
        private Label lblFOCrampUpTimeUnit;
        private Label lblFOCspdEndRefUnit;
        private Label lblFOCspdStrtRefUnit;
        private TextBox tbFOCrampUpTime;
        private Label lblFOCrampUpTime;
        private TextBox tbFOCspdEndRef;
        private TextBox tbFOCspdStrtRef;
        private Label lblFOCspdEndRef;
        private Label lblFOCspdStrtRef;
        private Label lblFOCphsCurRefUnit;
        private TextBox tbFOCphsCurRef;
        private Label lblFOCphsCurRef;
        private GroupBox gbFOCCtlr1; 
        #endregion 

        #region Members for window objects
        private TextBox tbFreqInc;
        private TextBox tbVoltInc;
        private ToolTip cpToolTip;
        private Label lblFreqIncUnitSub;
        private Label lbltbBEMFEndFreqUnit;
        private Label lblStartFreqUnit;
        private Label lblBEMFCheckFreqUnit;
        private Label lblVoltageIncUnit;
        private Label lblFreqIncUnit;
        private Label lblStartDutyCycleUnit;
        private RadioButton rbMotorDirFw;
        private RadioButton rbMotorDirRe;
        #endregion

        #region GraphDiag Members
        /// <summary>
        /// Reference to the graph dialog used for plotting; it is not created in the code shown
        /// here.
        /// </summary>
        private GraphDialog graphWindow;
        private Button btnLoadOpt;
        private GroupBox gbGraphicsCtrl;
        private GroupBox gbGraphicsStatus;
        private ProgressBar pbGraphicsBar;
        private Button btnEnSampling;
        private Label lblGraphicsStatus;
        private GroupBox gbGraphVarSel;
        private ComboBox cbVar3;
        private ComboBox cbVar2;
        private ComboBox cbVar1;
        private CheckBox cboxG1;
        private CheckBox cboxG3;
        private CheckBox cboxG2;
        private Label lblTargetList;
        private ComboBox cbTargetList;
        private Button btnSaveOpt;
        private Label lblFOCPOSposCali;
        private Label lblFOCPOSposCtrl;
        private TextBox tbFOCPOSposCali;
        private TextBox tbFOCPOSposCtrl;
        #endregion

        /// <summary>
        /// The order matters: cpData must be filled before LoadMemTool runs, since that call comes
        /// straight after the deserialisation.
        /// </summary>
        public void LoadConfiguration()
        {
            // The object returned by the deserialiser is cast to ControlPanelData. A null result
            // passes the cast and leaves cpData null, while an object of any other type throws
            // InvalidCastException.
            cpData = (ControlPanelData)Deserialize.DeserializeData(ConfigFilePath, typeof(ControlPanelData));
            // Runs only after a deserialisation that did not throw, so an exception in the step
            // above leaves the memory tool untouched.
            LoadMemTool();
        }

        /// <summary>
        /// The handlers are attached to the controller before InitializeComponent runs. Any event
        /// the controller raises during construction will therefore reach handlers whose controls
        /// may not exist yet.
        /// </summary>
        public MotorControlPanel()
        {
            // The controller is reached through its Instance property, so every form built this
            // way adds its handlers to the same object.
            curController = Controller.Instance;
            curController.OnStateChange += new StateChangeHandler(Controller_OnStateChange);
            curController.OnDirChange += new DirChangeHandler(Controller_OnDirChange);
            // Setup Control Properties
            InitializeComponent();
            // Setup Other Items here....
            SelfInitializeComponent();
            // The tag table is filled before AddUnits runs, and the units it returns replace the
            // controller's UnitTable each time a form is constructed.
            CreateTagTable();
            curController.UnitTable = AddUnits();

            // To make TextBoxes readonly
            tbHexPath.ReadOnly = true;
            // The state and direction handlers are called directly with DISCONNECT/UNKNOWN and
            // UNKNOWN arguments. This puts the form in its starting state through the same code
            // path later controller events use, after the controls have been created.
            Controller_OnStateChange(new TargetEventArgs(TargetState.DISCONNECT, CTrapHandled.UNKNOWN));
            Controller_OnDirChange(new DirEventArgs(Direction.UNKNOWN));

            // To update UI via timer
            curController.timerDelegate += new TimerDelegate(Timer_RefreshUI);
            // The controller calls back into LoadOption and SaveOption through these delegates, so
            // options are loaded and saved by the form's methods even when the controller starts
            // the action.
            curController.loadFunc += new LoadSaveDelegate(LoadOption);
            curController.saveFunc += new LoadSaveDelegate(SaveOption);
            curController.SWDelegate += new StatusWordDelegate(StatusWordUpdate);
            // The capture delegates are reached through Controller.Instance rather than
            // curController; the capture timer drives CaptureTimer, and the reset delegate calls
            // ResetPB, whose return type comes from TimerDelegateRet.
            Controller.Instance.captureDelegate += new TimerDelegate(CaptureTimer);
            Controller.Instance.resetcaptureDelegate += new TimerDelegateRet(ResetPB);
        }

       
        /// <summary>
        /// Starts as null and is not assigned in the code shown, so Dispose only frees it if other
        /// code has created a container.
        /// </summary>
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing true) and only
            // when it exists; base.Dispose always runs afterwards so the form's own window
            // resources are released.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
