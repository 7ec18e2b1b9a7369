// Serial framing between the Controller and the board (8N1 at the chosen baud rate).
//
// Request:  0xA5  CMD  LEN  DATA[LEN]  CHK
// Reply:    0x5A  CMD  LEN  DATA[LEN]  CHK      (same CMD as the request)
// Refusal:  0x5A  CMD|0x80  1  ERR  CHK         (ERR: 1 checksum, 2 command, 3 index, 4 value out
//                                                of range, 5 trap pending, 6 motor running)
// CHK makes the byte sum of the whole frame 0 (mod 256). Numbers are little endian; a parameter
// travels as a signed 32-bit raw value, raw = value * Parameter.Factor for floats.
//
// CMD  request data                                          reply data
// 0x01 identify  -                                           strategy(u16) flags(u8: 1 BEMF, 2 exponent)
// 0x02 read      index(u8)                                   index(u8) raw(i32)
// 0x03 write     index(u8) raw(i32)                          index(u8) raw(i32) as stored
// 0x04 start     -                                           -
// 0x05 stop      -                                           -
// 0x10 trace     sample(u16) mode(u16) trigger index(u8)     -
//                level raw(i32) n(u8) channel index(u8)*n
// 0x11 trace state -                                         state(u8: 0 idle, 1 armed, 2 capturing,
//                                                            3 done) samples(u16)
// 0x12 trace read channel(u8) offset(u16) count(u8 <= 50)    raw(i32)*count
// Trap reset and direction are writes of PARAMINDEX.TRAP_RESET (1) and PARAMINDEX.DIRECTION (1 or -1).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;

namespace ControlPanel
{
    /// <summary>
    /// The one connection to the drive on the serial port, shared by the panel and its graph
    /// window. Polls the target with a WinForms timer, so every delegate and event is raised on
    /// the UI thread.
    /// </summary>
    public class Controller
    {
        /// <summary>
        /// Created by the static initializer. The constructor is private, so Instance is the only
        /// object, and building it fills the parameter table.
        /// </summary>
        private static Controller instance = new Controller();
        public static Controller Instance { get { return instance; } }

        /// <summary>
        /// Value of GetParamValue for a parameter the connected strategy does not have.
        /// </summary>
        public const string NOT_REQ = "NOT_REQ";

        /// <summary>
        /// Requests start with SOF_REQ. Request drops incoming bytes until it sees SOF_REP.
        /// </summary>
        private const byte SOF_REQ = 0xA5, SOF_REP = 0x5A;
        private const byte CMD_IDENTIFY = 0x01, CMD_READ = 0x02, CMD_WRITE = 0x03, CMD_START = 0x04,
            CMD_STOP = 0x05, CMD_TRACE = 0x10, CMD_TRACE_STATE = 0x11, CMD_TRACE_READ = 0x12;
        /// <summary>
        /// Milliseconds. Used as the port's write timeout and as the budget for a whole reply,
        /// measured from the end of the write.
        /// </summary>
        private const int ReplyTimeout = 1000;
        /// <summary>
        /// Matches the count limit of the trace-read command. PollTrace splits a capture into reads
        /// of this size, e.g. 120 samples become reads of 50, 50 and 20.
        /// </summary>
        private const int TraceChunk = 50;
        // Status word bits, as the panel labels them.
        private const short SW_ON = 0x1, SW_CTRAP = 0x20;

        /// <summary>
        /// Raised only when the state or trap status actually changes, through StateChanged.
        /// </summary>
        public StateChangeHandler OnStateChange;
        public DirChangeHandler OnDirChange;
        /// <summary>
        /// Both are called on each poll tick after the real-time values are read, the general one
        /// first.
        /// </summary>
        public TimerDelegate timerDelegate;
        public TimerDelegate timerDelegateForSpecificStrategy;
        /// <summary>
        /// Called on each tick while a capture is armed, after the trace state is fetched.
        /// </summary>
        public TimerDelegate captureDelegate;
        /// <summary>
        /// Called with true after the captured samples are stored, and with false when the
        /// connection ends while a capture is armed.
        /// </summary>
        public TimerDelegateRet resetcaptureDelegate;
        /// <summary>
        /// Both are called with false, loadFunc in Connect before the settings are written and
        /// saveFunc in DisConnect before the motor is stopped. Connect reads loadParams after
        /// loadFunc returns.
        /// </summary>
        public LoadSaveDelegate loadFunc;
        public LoadSaveDelegate saveFunc;
        public StatusWordDelegate SWDelegate;
        public GraphDelegate graphDelegate;

        public Hashtable UnitTable;
        public SaveParams loadParams;
        /// <summary>
        /// Connect decides whether to connect or disconnect from this state. Only StateChanged
        /// changes it.
        /// </summary>
        public TargetState TgtState = TargetState.DISCONNECT;
        public CtrlrType ControllerType = CtrlrType.UNKNOWN;
        /// <summary>
        /// Either BEMF or UNKNOWN. Applies ORs it with ControllerType into one mask.
        /// </summary>
        public CtrlrType IsBEMF = CtrlrType.UNKNOWN;
        public bool Exponent;

        /// <summary>
        /// Name lists filled by BuildLists for the connected strategy. SelGPParam holds the graph
        /// variables chosen for capture and is not cleared by BuildLists.
        /// </summary>
        public ArrayList STParm = new ArrayList();
        public ArrayList STRParm = new ArrayList();
        public ArrayList DYParm = new ArrayList();
        public ArrayList RTParm = new ArrayList();
        public ArrayList GPParam = new ArrayList();
        public ArrayList SelGPParam = new ArrayList();
        public ArrayList GraphTableData = new ArrayList();

        /// <summary>
        /// Samples are taken every SampleTime control periods of GraphSampleTime milliseconds.
        /// </summary>
        public ushort SampleTime = 1;
        /// <summary>
        /// Set by Connect to 1000 divided by the raw PWM frequency, e.g. 20000 gives 0.05. A raw 0
        /// gives infinity, because the division is done in double.
        /// </summary>
        public double GraphSampleTime = 1;
        /// <summary>
        /// Mode 0 means no trigger, and GetGraphics then sends trigger index and level as 0.
        /// TriggerVar is a paramTable tag, and TriggerLevel is in that parameter's units.
        /// </summary>
        public ushort TriggerMode;
        public string TriggerVar;
        public float TriggerLevel;

        /// <summary>
        /// Cached so StateChanged and DirChanged raise their events only on a change.
        /// </summary>
        private CTrapHandled cTrap = CTrapHandled.UNKNOWN;
        private Direction runDir = Direction.UNKNOWN;
        /// <summary>
        /// Keyed by tag. Add replaces an earlier entry with the same tag.
        /// </summary>
        private Dictionary<string, Parameter> paramTable = new Dictionary<string, Parameter>();
        /// <summary>
        /// Captured samples per parameter name, replaced on each completed capture and cleared on
        /// connect.
        /// </summary>
        private Dictionary<string, ArrayList> buffers = new Dictionary<string, ArrayList>();
        /// <summary>
        /// port is null when the line had to be opened as a file; line is then a FileStream. line
        /// being non-null is the connected test used throughout.
        /// </summary>
        private SerialPort port;
        private Stream line;
        private string connPort;
        private uint connBaud;
        private System.Windows.Forms.Timer pollTimer;
        /// <summary>
        /// Keeps a tick from starting while an earlier Poll is still running, so requests cannot
        /// interleave on the line.
        /// </summary>
        private bool polling;

        private Controller()
        {
            // Strategy masks. A parameter applies when its Controller mask shares a bit with
            // ControllerType or IsBEMF.
            const CtrlrType ALL = CtrlrType.VC | CtrlrType.SC | CtrlrType.SCC | CtrlrType.CC | CtrlrType.FOCPOS | CtrlrType.FOCFW | CtrlrType.FOCS;
            const CtrlrType SPD = CtrlrType.SC | CtrlrType.SCC | CtrlrType.FOCFW | CtrlrType.FOCS;
            const CtrlrType CUR = CtrlrType.SCC | CtrlrType.CC | CtrlrType.FOCPOS | CtrlrType.FOCFW | CtrlrType.FOCS;
            const CtrlrType FOC = CtrlrType.FOCFW | CtrlrType.FOCS;
            // The closures look up the partner parameter when they run, so they compare against
            // its current kept Value. For example, a speed start of 2500 against an end of 2000
            // fails with ERR_VALIDATE_GROUP_EXP.
            GroupExp spdStart = StartBelowEnd(TAGTABLE.SPDENDREF), spdEnd = EndAboveStart(TAGTABLE.SPDSTRTREF);
            GroupExp volStart = StartBelowEnd(TAGTABLE.VOLENDREF), volEnd = EndAboveStart(TAGTABLE.VOLSTRTREF);
            // When the ramp-up time changes, ApplyChanges also resends those end references that
            // apply to the strategy.
            string[] rampDeps = { TAGTABLE.SPDENDREF, TAGTABLE.VOLENDREF };

            // Real-time values polled while connected.
            Add(TAGTABLE.STATUSWORD, (short)0, null, null, ParamType.READONLY, PARAMINDEX.STATUS_WORD, true, null, null, ALL | CtrlrType.BEMF, "uint8", 0);
            // The boxed type of each default fixes the parameter's type. SetParamValue demands
            // that exact type, and FromRaw converts raw values back to it. The status word is a
            // short because Poll unboxes its TargetVal as short.
            Add(TAGTABLE.SPEED, 0, null, null, ParamType.READONLY | ParamType.GRAPH, PARAMINDEX.SPEEDCC6X, true, null, null, ALL, "sint16", 0);
            Add(TAGTABLE.CURRENT, 0f, null, null, ParamType.READONLY | ParamType.GRAPH, PARAMINDEX.CURRENT, true, null, null, ALL, "sint16", 2);
            // Traced only.
            Add(TAGTABLE.SPDREF, 0, null, null, ParamType.GRAPH, PARAMINDEX.SPEED_REF, false, null, null, SPD | CtrlrType.FOCPOS, "sint16", 0);
            // Neither real-time nor a setting, so these are never polled or written; they only
            // serve as trace channels.
            Add(TAGTABLE.VOLREF, 0f, null, null, ParamType.GRAPH, PARAMINDEX.VOLTAGE_REF, false, null, null, CtrlrType.VC, "sint16", 2);
            Add(TAGTABLE.PICSPDOUT, 0f, null, null, ParamType.GRAPH, PARAMINDEX.PIC_SPEED_OUT, false, null, null, SPD | CtrlrType.FOCPOS, "sint16", 2);
            Add(TAGTABLE.PICTLROUT, 0f, null, null, ParamType.GRAPH, PARAMINDEX.PI_CTLR_OUT, false, null, null, CtrlrType.CC | CtrlrType.VC, "sint16", 2);
            Add(TAGTABLE.DUTYCYCLE, 0f, null, null, ParamType.GRAPH, PARAMINDEX.DUTY_CYCLE, false, null, null, ALL, "uint16", 1);
            Add(TAGTABLE.CCU6T12, (ushort)0, null, null, ParamType.GRAPH, PARAMINDEX.CCU6_T12, false, null, null, ALL, "uint16", 0);
            // Settings of the strategies.
            Add(TAGTABLE.RAMPUPTIME, 1000f, 0f, 60000f, ParamType.STATIC, PARAMINDEX.RAMP_UP_TIME, false, null, rampDeps, SPD | CtrlrType.VC, "uint16", 1);
            // STATIC settings are held back by ApplyChanges while the motor runs; DYNAMIC ones are
            // sent.
            Add(TAGTABLE.SPDSTRTREF, 500, 0, 4000, ParamType.STATIC, PARAMINDEX.SPEED_START_REF, false, spdStart, null, SPD, "sint16", 0);
            Add(TAGTABLE.SPDENDREF, 2000, 0, 4000, ParamType.DYNAMIC, PARAMINDEX.SPEED_END_REF, false, spdEnd, null, SPD, "sint16", 0);
            Add(TAGTABLE.VOLSTRTREF, 2f, 0f, 24f, ParamType.STATIC, PARAMINDEX.VOLTAGE_START_REF, false, volStart, null, CtrlrType.VC, "sint16", 2);
            Add(TAGTABLE.VOLENDREF, 12f, 0f, 24f, ParamType.DYNAMIC, PARAMINDEX.VOLTAGE_END_REF, false, volEnd, null, CtrlrType.VC, "sint16", 2);
            Add(TAGTABLE.SPDPROPGAIN, 0.01f, 0f, 1f, ParamType.DYNAMIC, PARAMINDEX.KP_SPEED, false, null, null, SPD | CtrlrType.FOCPOS, "sint16", 4);
            Add(TAGTABLE.SPDINTGAIN, 0.2f, 0f, 10f, ParamType.DYNAMIC, PARAMINDEX.KI_SPEED, false, null, null, SPD | CtrlrType.FOCPOS, "sint16", 4);
            Add(TAGTABLE.CURPROPGAIN, 0.05f, 0f, 1f, ParamType.DYNAMIC, PARAMINDEX.KP_CURRENT, false, null, null, CUR, "sint16", 4);
            Add(TAGTABLE.CURINTGAIN, 20f, 0f, 1000f, ParamType.DYNAMIC, PARAMINDEX.KI_CURRENT, false, null, null, CUR, "sint16", 4);
            Add(TAGTABLE.PHASECURREF, 2f, 0f, 8f, ParamType.DYNAMIC, PARAMINDEX.PHASE_CURRENT_REF, false, null, null, CtrlrType.CC | CtrlrType.FOCPOS | FOC, "sint16", 2);
            // DIRECT, so SetParamValue writes it at once while connected.
            Add(TAGTABLE.RTRANGCAL, (short)0, (short)0, (short)2, ParamType.STATIC | ParamType.DIRECT, PARAMINDEX.ROTOR_ANGLE_CALIBRATION, false, null, null, CtrlrType.FOCPOS, "uint8", 0);
            Add(TAGTABLE.RAMPCTE, (short)100, (short)0, (short)1000, ParamType.STATIC, PARAMINDEX.RAMP_CTE, false, null, null, CtrlrType.FOCPOS, "sint16", 0);
            Add(TAGTABLE.SPDMAXREF, (short)3000, (short)0, (short)4000, ParamType.STATIC, PARAMINDEX.SPEED_REF_MAX, false, null, null, CtrlrType.FOCPOS, "sint16", 0);
            Add(TAGTABLE.POSPROPGAIN, 0.5f, 0f, 10f, ParamType.DYNAMIC, PARAMINDEX.KP_POSITION, false, null, null, CtrlrType.FOCPOS, "sint16", 4);
            // Precision 0 and an int value give Factor 1, so the raw value equals the value.
            Add(TAGTABLE.POSREF, 0, -11796480, 11796480, ParamType.DYNAMIC, PARAMINDEX.POSITION_REF, false, null, null, CtrlrType.FOCPOS, "sint32", 0);
            // Start-up of the sensorless (B-EMF) variants.
            Add(TAGTABLE.VOLTINC, 1f, 0f, 100f, ParamType.STATIC, PARAMINDEX.VOLT_INC, false, null, null, CtrlrType.BEMF, "uint16", 2);
            // These apply only when the identify reply set the B-EMF flag.
            Add(TAGTABLE.FREQINC, 10f, 0f, 1000f, ParamType.STATIC, PARAMINDEX.FREQ_INC, false, null, null, CtrlrType.BEMF, "uint16", 2);
            Add(TAGTABLE.BEMFENDFREQ, (ushort)50, (ushort)1, (ushort)1000, ParamType.STATIC, PARAMINDEX.BEMF_END_FREQ, false, null, null, CtrlrType.BEMF, "uint16", 0);
            Add(TAGTABLE.BEMFCHECKFREQ, (ushort)20, (ushort)1, (ushort)1000, ParamType.STATIC, PARAMINDEX.BEMF_CHECK_FREQ, false, null, null, CtrlrType.BEMF, "uint16", 0);
            Add(TAGTABLE.STARTDUTYCYCLE, 10f, 0f, 100f, ParamType.STATIC, PARAMINDEX.START_DUTY_CYCLE, false, null, null, CtrlrType.BEMF, "uint16", 1);
            Add(TAGTABLE.STARTFREQ, 5f, 0f, 100f, ParamType.STATIC, PARAMINDEX.START_FREQ, false, null, null, CtrlrType.BEMF, "uint16", 2);
        }

        private void Add(string name, object defValue, object minVal, object maxVal, ParamType type, uint code, bool isRealTime,
            GroupExp expression, string[] dependents, CtrlrType controllers, string tgtType, int precision)
        {
            // The constructor leaves Factor at 1, so the scale is set here from the value type and
            // precision.
            Parameter p = new Parameter(name, defValue, minVal, maxVal, type, code, isRealTime, expression, dependents, controllers, tgtType, precision);
            p.Factor = ScaleOf(p);
            paramTable[name] = p;
        }

        private static float ScaleOf(Parameter p)
        {
            // For example, precision 4 gives 10000, so 0.01 travels as raw 100. Non-float
            // parameters travel unscaled.
            return p.Value is float ? (float)Math.Pow(10, p.Precision) : 1f;
        }

        private GroupExp StartBelowEnd(string endTag)
        {
            // v is the proposed value. Comparer.Default needs both values to be of the same
            // comparable type; the tag pairs above are both int or both float.
            return delegate(Parameter p, object v) { return Comparer.Default.Compare(v, paramTable[endTag].Value) <= 0; };
        }

        private GroupExp EndAboveStart(string startTag)
        {
            return delegate(Parameter p, object v) { return Comparer.Default.Compare(v, paramTable[startTag].Value) >= 0; };
        }

        #region Connection

        /// <summary>
        /// Toggles: connects when disconnected, else disconnects. Connecting identifies the
        /// strategy, initialises the target with the default or loaded parameters (loadFunc
        /// decides), reads them back and starts polling.
        /// </summary>
        public void Connect(string comPort, BaudRate baudRate)
        {
            // Any state other than DISCONNECT and UNKNOWN counts as connected, so the call
            // disconnects instead.
            if (TgtState != TargetState.DISCONNECT && TgtState != TargetState.UNKNOWN)
            {
                DisConnect();
                return;
            }
            // Rejects values cast into BaudRate that are not among its members.
            if (!Enum.IsDefined(typeof(BaudRate), baudRate))
            {
                throw new Exception("Baud rate " + (uint)baudRate + " is not supported");
            }
            // Called outside the try: if opening fails, there is nothing to close.
            OpenLine(comPort, baudRate);
            try
            {
                byte[] id;
                try
                {
                    // Only a timeout on the identify request gets this hint. Later timeouts reach
                    // the outer catch as they are.
                    id = Request(CMD_IDENTIFY);
                }
                catch (TimeoutException)
                {
                    throw new Exception("No answer from the target on " + comPort + " at " + (uint)baudRate + " baud." + Environment.NewLine
                        + "Check the connection, the baud rate and that the target is in MONITOR mode.");
                }
                // Strategy from the little-endian u16 in bytes 0 and 1, e.g. bytes 0x04 0x00 give
                // 4.
                ControllerType = (CtrlrType)(id[0] | (id[1] << 8));
                IsBEMF = (id[2] & 1) != 0 ? CtrlrType.BEMF : CtrlrType.UNKNOWN;
                Exponent = (id[2] & 2) != 0;
                GraphSampleTime = 1000.0 / ReadRaw(PARAMINDEX.PWM_FREQUENCY);
                connPort = comPort;
                connBaud = (uint)baudRate;
                // Must run after the strategy is known, since Applies and therefore Settings and
                // RTParm depend on it.
                BuildLists();

                if (loadFunc != null)
                    loadFunc(false);
                // Saved values are used only if they were saved for the same strategy.
                SaveParams loaded = (loadParams != null && loadParams.ctrlType == ControllerType) ? loadParams : null;
                foreach (Parameter p in Settings())
                {
                    // SetDefault puts Factor back to 1, so it is recomputed on the next line.
                    p.SetDefault();
                    p.Factor = ScaleOf(p);
                    // A saved value is taken only when its type matches the parameter's. Otherwise
                    // the default is sent.
                    if (loaded != null && loaded.saveHS[p.Name] != null && loaded.saveHS[p.Name].GetType() == p.Value.GetType())
                        p.Value = loaded.saveHS[p.Name];
                    // WriteParam stores the value the target reports back into both Value and
                    // TargetVal.
                    WriteParam(p);
                }
                // Fills the status word's TargetVal, which is unboxed below.
                foreach (string name in RTParm)
                    ReadParam(paramTable[name]);

                // Reset so that DirChanged raises its event for the direction read, unless that
                // equals UNKNOWN.
                runDir = Direction.UNKNOWN;
                DirChanged((Direction)ReadRaw(PARAMINDEX.DIRECTION));
                short sw = (short)paramTable[TAGTABLE.STATUSWORD].TargetVal;
                GraphicFlags.Reset();
                buffers.Clear();
                StateChanged(TargetState.CONNECT, (sw & SW_CTRAP) != 0 ? CTrapHandled.NO : CTrapHandled.YES);
            }
            catch
            {
                CloseLine();
                throw;
            }
            // Polling starts only after a successful connect. WinForms timer ticks run on the UI
            // thread.
            pollTimer = new System.Windows.Forms.Timer();
            pollTimer.Interval = Constants.TimerInterval;
            pollTimer.Tick += new EventHandler(Poll);
            pollTimer.Start();
        }

        /// <summary>
        /// Offers to save the parameters, stops the motor and closes the port. Does nothing when
        /// not connected.
        /// </summary>
        public void DisConnect()
        {
            if (line == null)
                return;
            // Called before the stop request and the close, while the parameter values are still
            // in place.
            if (saveFunc != null)
                saveFunc(false);
            // If the stop request fails, the line is still closed and DISCONNECT raised, and then
            // the exception propagates.
            try
            {
                if (TgtState == TargetState.START)
                    Request(CMD_STOP);
            }
            finally
            {
                CloseLine();
                Disconnected();
            }
        }

        private void Disconnected()
        {
            // Read before Reset clears it, so the capture owner is told only when a capture was
            // armed.
            bool capturing = GraphicFlags.Started;
            GraphicFlags.Reset();
            StateChanged(TargetState.DISCONNECT, CTrapHandled.UNKNOWN);
            if (capturing && resetcaptureDelegate != null)
                resetcaptureDelegate(false);
        }

        /// <summary>
        /// The panel offers COM1 to COM9. This is the one place that maps them to this machine's
        /// serial devices: Windows opens the name itself; elsewhere COMn opens the link
        /// &lt;dir&gt;/comn (to /dev/ttyS0, /dev/ttyUSB0 or the board stand-in's pseudo-terminal),
        /// where &lt;dir&gt; is $DAVE3_SERIAL_DIR, or ~/.dave3/serial.
        /// </summary>
        private static string PortPath(string comPort)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return comPort;
            string dir = Environment.GetEnvironmentVariable("DAVE3_SERIAL_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".dave3"), "serial");
            return Path.Combine(dir, comPort.ToLowerInvariant());
        }

        private void OpenLine(string comPort, BaudRate baudRate)
        {
            string path = PortPath(comPort);
            // 8 data bits, no parity, one stop bit, at the chosen rate.
            port = new SerialPort(path, (int)baudRate, Parity.None, 8, StopBits.One);
            // Short, so ReadExact loops and checks the reply budget itself.
            port.ReadTimeout = 100;
            port.WriteTimeout = ReplyTimeout;
            try
            {
                port.Open();
                line = port.BaseStream;
            }
            catch (Exception ex)
            {
                // Cleared so that CloseLine and the drain below take the file-stream path.
                port = null;
                // The file fallback is tried only on Unix, for an IOException, when the path
                // exists. Any other failure is reported with the path.
                if (Environment.OSVersion.Platform != PlatformID.Unix || !(ex is IOException) || !File.Exists(path))
                    throw new Exception("Cannot open " + comPort + " (" + path + "): " + ex.Message);
                // Mono's SerialPort sets the modem lines on opening, which a pseudo-terminal (such
                // as the board stand-in's) refuses: such a line is set to raw 8N1 by stty and
                // opened as a file, reads returning after 0.1 s without data.
                Process stty = Process.Start(new ProcessStartInfo("stty", "-F " + path + " " + (uint)baudRate
                    + " cs8 -cstopb -parenb raw -echo min 0 time 1") { UseShellExecute = false });
                // Waits for stty. A non-zero exit reports the original open error.
                stty.WaitForExit();
                if (stty.ExitCode != 0)
                    throw new Exception("Cannot open " + comPort + " (" + path + "): " + ex.Message);
                // A buffer size of 1 turns off FileStream buffering, so each write and read
                // reaches the device directly.
                line = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            // Replies left over from an earlier session are dropped.
            byte[] stale = new byte[256];
            // With the stty settings above, a read with no data returns 0 after 0.1 s, which ends
            // the drain loop.
            if (port != null)
                port.DiscardInBuffer();
            else
                while (line.Read(stale, 0, stale.Length) > 0) { }
        }

        private void CloseLine()
        {
            // The timer is stopped first so that no tick uses a closed line.
            if (pollTimer != null)
            {
                pollTimer.Stop();
                pollTimer.Dispose();
                pollTimer = null;
            }
            // An IOException on closing is ignored; other exceptions propagate. The fields below
            // are still not cleared then.
            try
            {
                if (port != null)
                    port.Close();
                else if (line != null)
                    line.Close();
            }
            catch (IOException)
            {
            }
            port = null;
            line = null;
        }

        #endregion

        #region Motor operations

        /// <summary>
        /// Starts a stopped motor, stops a running one.
        /// </summary>
        public void StartStop()
        {
            CheckConnected();
            // The request decides the toggle from TgtState. The state changes only after the
            // target accepts the request.
            if (TgtState == TargetState.START)
            {
                Request(CMD_STOP);
                // Keeps the current trap status. Starting reports the trap as handled.
                StateChanged(TargetState.STOP, cTrap);
            }
            else
            {
                Request(CMD_START);
                StateChanged(TargetState.START, CTrapHandled.YES);
            }
        }

        public void TrapReset()
        {
            CheckConnected();
            // Writes 1 to the trap-reset index, then reads the status word back to see whether the
            // trap cleared.
            WriteRaw(PARAMINDEX.TRAP_RESET, 1);
            Parameter sw = paramTable[TAGTABLE.STATUSWORD];
            ReadParam(sw);
            if (SWDelegate != null)
                SWDelegate(sw.TargetVal);
            // CONNECT becomes STOP; other states are kept. A status word with bit 0x20 set reports
            // the trap as still pending.
            TargetState state = TgtState == TargetState.CONNECT ? TargetState.STOP : TgtState;
            StateChanged(state, ((short)sw.TargetVal & SW_CTRAP) != 0 ? CTrapHandled.NO : CTrapHandled.YES);
        }

        /// <summary>
        /// Reverses the direction of the motor.
        /// </summary>
        public void RunInDir()
        {
            CheckConnected();
            // From UNKNOWN or BACKWARD it goes FORWARD.
            Direction dir = runDir == Direction.FORWARD ? Direction.BACKWARD : Direction.FORWARD;
            try
            {
                // The enum value itself travels as the raw value.
                WriteRaw(PARAMINDEX.DIRECTION, (int)dir);
            }
            catch
            {
                // The radio buttons show the direction that stays.
                if (OnDirChange != null)
                    OnDirChange(new DirEventArgs(runDir));
                throw;
            }
            // runDir changes only after the target accepted the write.
            DirChanged(dir);
        }

        /// <summary>
        /// Sends the parameters whose value differs from the target's (with their dependents),
        /// then reads them back. Static ones are not sent while the motor runs.
        /// </summary>
        public void ApplyChanges()
        {
            CheckConnected();
            List<Parameter> send = new List<Parameter>();
            foreach (Parameter p in Settings())
            {
                if (TgtState == TargetState.START && (p.Type & ParamType.DYNAMIC) == 0)
                    continue;
                // object.Equals needs the same boxed type and value. A TargetVal still null counts
                // as different.
                if (!object.Equals(p.Value, p.TargetVal))
                {
                    if (!send.Contains(p))
                        send.Add(p);
                    // Dependents are sent even when unchanged, but only if they apply to the
                    // strategy and are not already queued.
                    foreach (string d in p.Dependents ?? new string[0])
                        if (Applies(paramTable[d]) && !send.Contains(paramTable[d]))
                            send.Add(paramTable[d]);
                }
            }
            // Written in the order collected. An exception stops the loop, and earlier writes stay
            // in effect. Each write sets Value to the target's echo.
            foreach (Parameter p in send)
                WriteParam(p);
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Checks the type, the limits and the parameter's expression, then keeps the value for
        /// ApplyChanges (a DIRECT parameter is sent at once).
        /// </summary>
        public ErrCode SetParamValue(string tag, object value)
        {
            Parameter p;
            // The order of the checks decides which error code a bad input gets.
            if (!paramTable.TryGetValue(tag, out p))
                return ErrCode.ERR_INDEX;
            // Only STATIC or DYNAMIC parameters of the connected strategy accept input. Read-only
            // and STATIC_R ones are refused.
            if (!Applies(p) || (p.Type & (ParamType.STATIC | ParamType.DYNAMIC)) == 0)
                return ErrCode.ERR_DISABLED_INPUT;
            if (value == null)
                return ErrCode.ERR_NULL_PARAMETER;
            // Exact type match: an int 5 for a float parameter gives ERR_PARSE_INPUT.
            if (value.GetType() != p.Value.GetType())
                return ErrCode.ERR_PARSE_INPUT;
            // Limits are inclusive. For example, a speed start reference of 4001 fails against its
            // maximum of 4000.
            if (Comparer.Default.Compare(value, p.MinVal) < 0 || Comparer.Default.Compare(value, p.MaxVal) > 0)
                return ErrCode.ERR_VALIDATE_RANGE_INPUT;
            if (p.EvalExp != null && !p.EvalExp(p, value))
                return ErrCode.ERR_VALIDATE_GROUP_EXP;
            p.Value = value;
            // Sent at once only while the line is open. Otherwise it is just kept.
            if ((p.Type & ParamType.DIRECT) != 0 && line != null)
                WriteParam(p);
            return ErrCode.Success;
        }

        /// <summary>
        /// The polled value of a real-time parameter, the kept value of a setting, or NOT_REQ
        /// when the connected strategy has no such parameter.
        /// </summary>
        public object GetParamValue(string tag)
        {
            Parameter p;
            if (!paramTable.TryGetValue(tag, out p) || !Applies(p))
                return NOT_REQ;
            // Real-time parameters report the polled target value; settings report the kept value.
            return p.IsRealTime ? p.TargetVal : p.Value;
        }

        public object GetParamValue(string tag, out object min, out object max)
        {
            GetParamMinMax(tag, out min, out max);
            return GetParamValue(tag);
        }

        public object GetParamVal(string tag)
        {
            // Unlike GetParamValue, this and GetParamMinMax use the dictionary indexer and throw
            // KeyNotFoundException for an unknown tag.
            return paramTable[tag].Value;
        }

        public void GetParamMinMax(string tag, out object min, out object max)
        {
            Parameter p = paramTable[tag];
            min = p.MinVal;
            max = p.MaxVal;
        }

        public object GetTargetValue(string tag)
        {
            Parameter p;
            return paramTable.TryGetValue(tag, out p) ? p.TargetVal : null;
        }

        public int GetPrecision(string name)
        {
            Parameter p;
            return paramTable.TryGetValue(name, out p) ? p.Precision : 0;
        }

        public void SaveOptionFile(string fileName)
        {
            SaveParams sp = new SaveParams();
            sp.ctrlType = ControllerType;
            sp.isBEMF = IsBEMF;
            // Only the settings of the connected strategy are saved. Port and baud are those of
            // the last successful Connect.
            foreach (Parameter p in Settings())
                sp.saveHS[p.Name] = p.Value;
            sp.comPort = connPort;
            sp.baudRate = connBaud;
            sp.SerializeData(fileName);
        }

        private bool Applies(Parameter p)
        {
            // A bitwise overlap between the parameter's mask and the identified strategy plus the
            // B-EMF flag.
            return (p.Controller & (ControllerType | IsBEMF)) != 0;
        }

        // The settings of the connected strategy: what is written to the target and saved.
        private List<Parameter> Settings()
        {
            List<Parameter> list = new List<Parameter>();
            // STATIC_R settings are included here, so Connect writes and saves them, though
            // SetParamValue refuses input for them.
            foreach (Parameter p in paramTable.Values)
                if (Applies(p) && (p.Type & (ParamType.STATIC | ParamType.DYNAMIC | ParamType.STATIC_R)) != 0)
                    list.Add(p);
            return list;
        }

        private void BuildLists()
        {
            // SelGPParam is left alone, so the selection survives a reconnect.
            STParm.Clear(); STRParm.Clear(); DYParm.Clear(); RTParm.Clear(); GPParam.Clear();
            foreach (Parameter p in paramTable.Values)
            {
                if (!Applies(p))
                    continue;
                // A parameter can appear in several lists, e.g. one that is both STATIC and
                // real-time.
                if ((p.Type & ParamType.STATIC) != 0) STParm.Add(p.Name);
                if ((p.Type & ParamType.STATIC_R) != 0) STRParm.Add(p.Name);
                if ((p.Type & ParamType.DYNAMIC) != 0) DYParm.Add(p.Name);
                if (p.IsRealTime) RTParm.Add(p.Name);
                if ((p.Type & ParamType.GRAPH) != 0) GPParam.Add(p.Name);
            }
        }

        private int ToRaw(Parameter p, object value)
        {
            // Math.Round rounds midpoints to even. For example, 0.05 with Factor 10000 becomes
            // 500.
            if (value is float)
                return (int)Math.Round((float)value * p.Factor);
            // Non-floats are converted unscaled. Convert.ToInt32 throws OverflowException for a
            // uint above int.MaxValue.
            return Convert.ToInt32(value);
        }

        private object FromRaw(Parameter p, int raw)
        {
            // The current value's type decides the conversion.
            object v = p.Value;
            // For example, raw 1234 with precision 2 (Factor 100) gives 12.34.
            if (v is float) return (float)Math.Round(raw / p.Factor, p.Precision);
            if (v is short) return (short)raw;
            if (v is ushort) return (ushort)raw;
            if (v is uint) return (uint)raw;
            return raw;
        }

        private void WriteParam(Parameter p)
        {
            // The value sent is the kept one. What comes back is what the target reports it
            // stored, so the panel then shows the stored value.
            object v = FromRaw(p, WriteRaw(p.Code, ToRaw(p, p.Value)));
            p.TargetVal = v;
            p.Value = v;
        }

        private void ReadParam(Parameter p)
        {
            // Only the target value is updated; the kept Value stays as the user left it.
            p.TargetVal = FromRaw(p, ReadRaw(p.Code));
        }

        #endregion

        #region Graphics

        /// <summary>
        /// Arms a capture of the selected graph variables with the sample time and trigger set;
        /// polling reads the samples when the target has them and calls resetcaptureDelegate.
        /// </summary>
        public void GetGraphics()
        {
            CheckConnected();
            List<string> channels = Channels();
            if (channels.Count == 0)
                throw new Exception("Select the variables to capture");
            int level = 0;
            byte trigger = 0;
            // With TriggerMode 0, the trigger index and level are sent as 0.
            if (TriggerMode != 0)
            {
                Parameter tv = paramTable[TriggerVar];
                trigger = (byte)tv.Code;
                // Integer parameters get the level rounded first, because ToRaw converts them
                // unscaled. A float one is scaled, e.g. level 2.5 with Factor 100 gives 250.
                level = ToRaw(tv, tv.Value is float ? (object)TriggerLevel : (object)(int)Math.Round(TriggerLevel));
            }
            List<byte> data = new List<byte>();
            // Laid out as in the trace request: sample, mode, trigger index, level, channel count,
            // then one parameter index per channel.
            data.AddRange(BitConverter.GetBytes(SampleTime));
            data.AddRange(BitConverter.GetBytes(TriggerMode));
            data.Add(trigger);
            data.AddRange(BitConverter.GetBytes(level));
            data.Add((byte)channels.Count);
            foreach (string c in channels)
                data.Add((byte)paramTable[c].Code);
            Request(CMD_TRACE, data.ToArray());
            // Set only after the target accepted the request. From then on, Poll checks the trace
            // state each tick.
            GraphicFlags.Started = true;
        }

        public ArrayList GetBuffer(string name)
        {
            ArrayList al;
            return buffers.TryGetValue(name, out al) ? al : null;
        }

        private List<string> Channels()
        {
            List<string> channels = new List<string>();
            foreach (object o in SelGPParam)
                if (o != null && !channels.Contains(o.ToString()) && channels.Count < Constants.NumOfGParam)
                    channels.Add(o.ToString());
            return channels;
        }

        private void PollTrace()
        {
            byte[] st = Request(CMD_TRACE_STATE);
            if (captureDelegate != null)
                captureDelegate();
            // State 3 is done. Any other state waits for a later tick.
            if (st[0] != 3)
                return;
            // The sample count is the u16 in bytes 1 and 2 of the reply.
            int count = BitConverter.ToUInt16(st, 1);
            List<string> channels = Channels();
            buffers.Clear();
            for (int ch = 0; ch < channels.Count; ch++)
            {
                Parameter p = paramTable[channels[ch]];
                ArrayList al = new ArrayList();
                for (int offset = 0; offset < count; offset += TraceChunk)
                {
                    int n = Math.Min(TraceChunk, count - offset);
                    // Channel, little-endian offset split into two bytes, then the count.
                    byte[] raw = Request(CMD_TRACE_READ, new byte[] { (byte)ch, (byte)offset, (byte)(offset >> 8), (byte)n });
                    for (int i = 0; i < n; i++)
                        al.Add(BitConverter.ToInt32(raw, 4 * i) / (double)p.Factor);
                }
                buffers[p.Name] = al;
            }
            // Cleared before the delegates run, so polling stops asking for the trace state.
            GraphicFlags.Started = false;
            if (graphDelegate != null)
                graphDelegate();
            if (resetcaptureDelegate != null)
                resetcaptureDelegate(true);
        }

        #endregion

        #region Polling and events

        private void Poll(object sender, EventArgs e)
        {
            // Also returns when the line closed since the tick was queued.
            if (line == null || polling)
                return;
            polling = true;
            try
            {
                foreach (string name in RTParm)
                    ReadParam(paramTable[name]);
                short sw = (short)paramTable[TAGTABLE.STATUSWORD].TargetVal;
                CTrapHandled trap = (sw & SW_CTRAP) != 0 ? CTrapHandled.NO : CTrapHandled.YES;
                TargetState state = TgtState;
                // A running motor whose status word has the on bit cleared is reported as stopped.
                if (state == TargetState.START && (sw & SW_ON) == 0)
                    state = TargetState.STOP;
                // While still in CONNECT, a change in the trap bit moves the state to STOP.
                if (state == TargetState.CONNECT && trap != cTrap)
                    state = TargetState.STOP;
                StateChanged(state, trap);
                if (timerDelegate != null)
                    timerDelegate();
                if (timerDelegateForSpecificStrategy != null)
                    timerDelegateForSpecificStrategy();
                // The line is checked again, because the delegates above run in between.
                if (GraphicFlags.Started && line != null)
                    PollTrace();
            }
            catch (Exception ex)
            {
                CloseLine();
                Disconnected();
                MotorControlPanel.ShowMessage("Connection to the target lost: " + ex.Message, true);
            }
            finally
            {
                polling = false;
            }
        }

        private void StateChanged(TargetState state, CTrapHandled trap)
        {
            // Nothing is raised when neither the state nor the trap status changed.
            if (TgtState == state && cTrap == trap)
                return;
            TgtState = state;
            cTrap = trap;
            if (OnStateChange != null)
                OnStateChange(new TargetEventArgs(state, trap));
        }

        private void DirChanged(Direction dir)
        {
            if (runDir == dir)
                return;
            runDir = dir;
            if (OnDirChange != null)
                OnDirChange(new DirEventArgs(dir));
        }

        private void CheckConnected()
        {
            if (line == null)
                throw new Exception("The target is not connected");
        }

        #endregion

        #region Framing

        private int ReadRaw(uint index)
        {
            // The reply is the index byte followed by the i32 at offset 1.
            return BitConverter.ToInt32(Request(CMD_READ, new byte[] { (byte)index }), 1);
        }

        private int WriteRaw(uint index, int raw)
        {
            // Index byte, then the raw value in bytes 1 to 4. The reply echoes the value as
            // stored.
            byte[] data = new byte[5];
            data[0] = (byte)index;
            BitConverter.GetBytes(raw).CopyTo(data, 1);
            return BitConverter.ToInt32(Request(CMD_WRITE, data), 1);
        }

        private byte[] Request(byte cmd, params byte[] data)
        {
            // SOF, CMD, LEN and CHK add four bytes to the data.
            byte[] frame = new byte[data.Length + 4];
            frame[0] = SOF_REQ;
            frame[1] = cmd;
            frame[2] = (byte)data.Length;
            data.CopyTo(frame, 3);
            // For example, an identify request A5 01 00 sums to 0xA6, so its checksum is 0x5A.
            frame[frame.Length - 1] = Checksum(frame, frame.Length - 1);
            line.Write(frame, 0, frame.Length);
            line.Flush();

            // Started after the write. The whole reply, including any late replies skipped, must
            // arrive within ReplyTimeout.
            Stopwatch sw = Stopwatch.StartNew();
            byte[] head = new byte[3];
            while (true)
            {
                ReadExact(head, 0, 1, sw);
                // Bytes before a reply start byte are dropped one at a time.
                if (head[0] != SOF_REP)
                    continue;
                ReadExact(head, 1, 2, sw);
                // The data plus the checksum byte.
                byte[] rest = new byte[head[2] + 1];
                ReadExact(rest, 0, rest.Length, sw);
                byte[] reply = new byte[head.Length + rest.Length];
                head.CopyTo(reply, 0);
                rest.CopyTo(reply, head.Length);
                // Over the whole reply including CHK, the byte sum must be 0.
                if (Checksum(reply, reply.Length) != 0)
                    throw new IOException("Checksum error in the target's reply");
                byte[] payload = new byte[head[2]];
                Array.Copy(rest, payload, payload.Length);
                // A refusal carries the command with bit 0x80 set and is turned into an exception
                // with its error text.
                if (head[1] == (cmd | 0x80))
                    throw new Exception(Refusal(cmd, payload.Length > 0 ? payload[0] : (byte)0));
                if (head[1] == cmd)
                    return payload;
                // A late reply to an earlier request: skip it.
            }
        }

        private void ReadExact(byte[] buf, int offset, int count, Stopwatch sw)
        {
            while (count > 0)
            {
                int n = 0;
                try
                {
                    // A SerialPort read throws TimeoutException after 100 ms without data, while
                    // the file stream returns 0. Both leave n at 0.
                    n = line.Read(buf, offset, count);
                }
                catch (TimeoutException)
                {
                }
                // Checked after a read that found nothing, so a pause of this thread is no timeout.
                if (n == 0 && sw.ElapsedMilliseconds > ReplyTimeout)
                    throw new TimeoutException("The target did not answer");
                // Partial reads are allowed; the loop continues until count bytes have arrived.
                offset += n;
                count -= n;
            }
        }

        private static byte Checksum(byte[] frame, int length)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
                sum += frame[i];
            // The sum is kept as int, and the cast of its negation keeps the low 8 bits, e.g. 0xA6
            // becomes 0x5A.
            return (byte)(-sum);
        }

        private static string Refusal(byte cmd, byte err)
        {
            // The codes follow the refusal list above. Unknown codes are shown as a number.
            switch (err)
            {
                case 1: return "The target received a corrupted request";
                case 2: return "The target does not know command " + cmd;
                case 3: return "The target has no such parameter";
                case 4: return "The target refused the value";
                case 5: return "The target is trapped: reset the trap first";
                case 6: return "Not possible while the motor runs";
                default: return "The target refused the request (" + err + ")";
            }
        }

        #endregion
    }
}
