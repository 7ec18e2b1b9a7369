/*
 * Drives the UART panel's Controller against a board program started for each test on COM1.
 * DAVE3_SERIAL_DIR points the serial folder at a per-test directory. The constructor waits for the
 * board's first output line and clears every callback on the shared Controller. Dispose
 * disconnects, tells the board to quit and deletes the folder. PumpUntil keeps the message loop
 * running while a test waits for values the Controller updates.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ControlPanel;
using Xunit;

namespace Tests.Uart
{
    /// <summary>
    /// The UART panel's Controller against the board stand-in on a pseudo-terminal linked as COM1
    /// in a fresh serial folder. The board answers at 57600 baud only.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        private readonly string dir;
        private readonly Process board;
        private readonly Controller ctrl = Controller.Instance;

        public ControllerTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "uart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DAVE3_SERIAL_DIR", dir);
            // The board executable is looked up in a UartBoard folder beside the test output
            // folder.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ControllerTests).Assembly.Location), "..", "UartBoard", "uartboard");
            // Standard input is redirected so tests can send the trap and quit commands. Standard
            // output is redirected so the first line can be read below.
            board = Process.Start(new ProcessStartInfo(exe, "-p COM1 -b 57600") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Blocks until the board writes its first line, before any test connects.
            board.StandardOutput.ReadLine();
            // The Controller is one per process: a panel made by another test must not answer here.
            ctrl.OnStateChange = null;
            ctrl.OnDirChange = null;
            ctrl.timerDelegate = ctrl.timerDelegateForSpecificStrategy = ctrl.captureDelegate = null;
            ctrl.resetcaptureDelegate = null;
            ctrl.loadFunc = ctrl.saveFunc = null;
            ctrl.SWDelegate = null;
            ctrl.graphDelegate = null;
            ctrl.loadParams = null;
        }

        public void Dispose()
        {
            ctrl.DisConnect();
            board.StandardInput.WriteLine("quit");
            // Waits at most two seconds for the board to exit, then deletes the folder either way.
            board.WaitForExit(2000);
            Directory.Delete(dir, true);
        }

        private static void PumpUntil(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Returns when done holds or the time runs out, without saying which; callers assert
            // afterwards.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void WrongBaudRateGetsNoAnswer()
        {
            // At 19200 baud the board does not answer, so Connect throws and the state stays
            // DISCONNECT.
            Exception ex = Assert.ThrowsAny<Exception>(() => ctrl.Connect("COM1", BaudRate.BAUDRATE19200));
            Assert.Contains("No answer", ex.Message);
            Assert.Equal(TargetState.DISCONNECT, ctrl.TgtState);
        }

        [Fact]
        public void StartRunsTheMotorAndStopHaltsIt()
        {
            ctrl.Connect("COM1", BaudRate.BAUDRATE57600);
            ctrl.StartStop();
            Assert.Equal(TargetState.START, ctrl.TgtState);
            // SPEED may not be an int yet, so the type is checked before the cast. Running is
            // judged as speed over 1000 with bit 0 of the status word set.
            PumpUntil(() => ctrl.GetParamValue(TAGTABLE.SPEED) is int && (int)ctrl.GetParamValue(TAGTABLE.SPEED) > 1000, 5000);
            Assert.True((int)ctrl.GetParamValue(TAGTABLE.SPEED) > 1000);
            Assert.Equal(1, (short)ctrl.GetParamValue(TAGTABLE.STATUSWORD) & 1);

            ctrl.StartStop();
            Assert.Equal(TargetState.STOP, ctrl.TgtState);
            // After stopping, the wait is for bit 0 of the status word to clear.
            PumpUntil(() => ((short)ctrl.GetParamValue(TAGTABLE.STATUSWORD) & 1) == 0, 2000);
            Assert.Equal(0, (short)ctrl.GetParamValue(TAGTABLE.STATUSWORD) & 1);
        }

        [Fact]
        public void TrapStopsTheMotorUntilReset()
        {
            ctrl.Connect("COM1", BaudRate.BAUDRATE57600);
            ctrl.StartStop();
            // The trap command reaches the board through its standard input. The Controller sees
            // it as a change to STOP, and StartStop then throws until TrapReset is called.
            board.StandardInput.WriteLine("trap");
            PumpUntil(() => ctrl.TgtState == TargetState.STOP, 3000);
            Assert.Equal(TargetState.STOP, ctrl.TgtState);
            Assert.ThrowsAny<Exception>(() => ctrl.StartStop());

            ctrl.TrapReset();
            ctrl.StartStop();
            Assert.Equal(TargetState.START, ctrl.TgtState);
        }

        [Fact]
        public void CapturesTheSelectedChannelsAfterTheTrigger()
        {
            bool? done = null;
            TimerDelegateRet onDone = v => done = v;
            // Subscribed before connecting and removed in finally, because the singleton
            // Controller outlives this test.
            ctrl.resetcaptureDelegate += onDone;
            try
            {
                ctrl.Connect("COM1", BaudRate.BAUDRATE57600);
                ctrl.SelGPParam.Clear();
                // SPEED is selected twice among three entries, yet each tag still yields one
                // buffer of DataInSample values.
                ctrl.SelGPParam.AddRange(new[] { TAGTABLE.SPEED, TAGTABLE.CURRENT, TAGTABLE.SPEED });
                ctrl.SampleTime = 10;
                ctrl.TriggerMode = 0x1;
                // The trigger is set on SPEED at level 1000 and armed by GetGraphics before the
                // motor starts. The first sample therefore lies between 1000 and 1100, and the
                // last is over 500 higher as speed keeps rising.
                ctrl.TriggerVar = TAGTABLE.SPEED;
                ctrl.TriggerLevel = 1000;
                ctrl.GetGraphics();
                ctrl.StartStop();
                PumpUntil(() => done != null, 8000);

                Assert.True(done);
                ArrayList speed = ctrl.GetBuffer(TAGTABLE.SPEED);
                Assert.Equal(Constants.DataInSample, speed.Count);
                Assert.Equal(Constants.DataInSample, ctrl.GetBuffer(TAGTABLE.CURRENT).Count);
                Assert.InRange((double)speed[0], 1000, 1100);
                Assert.True((double)speed[speed.Count - 1] > (double)speed[0] + 500);
            }
            finally
            {
                ctrl.resetcaptureDelegate -= onDone;
            }
        }

        [Fact]
        public void SavedParametersInitialiseTheNextConnection()
        {
            string csp = Path.Combine(dir, "motor.csp");
            ctrl.Connect("COM1", BaudRate.BAUDRATE57600);
            Assert.Equal(CtrlrType.SCC, ctrl.ControllerType);
            // SetParamValue validates the value: 5000 fails the range check, 100 fails a group
            // expression, and only 2500 passes. The target reads 2500 after ApplyChanges.
            Assert.Equal(ErrCode.ERR_VALIDATE_RANGE_INPUT, ctrl.SetParamValue(TAGTABLE.SPDENDREF, 5000));
            Assert.Equal(ErrCode.ERR_VALIDATE_GROUP_EXP, ctrl.SetParamValue(TAGTABLE.SPDENDREF, 100));
            Assert.Equal(ErrCode.Success, ctrl.SetParamValue(TAGTABLE.SPDENDREF, 2500));
            ctrl.ApplyChanges();
            Assert.Equal(2500, ctrl.GetTargetValue(TAGTABLE.SPDENDREF));
            ctrl.SaveOptionFile(csp);
            ctrl.DisConnect();

            // The saved file is loaded into loadParams before the next Connect, so the new
            // connection starts with SPDENDREF at 2500 without it being set again.
            ctrl.loadParams = new SaveParams();
            ctrl.loadParams.DeSerializeData(csp);
            Assert.Equal("COM1", ctrl.loadParams.comPort);
            ctrl.Connect("COM1", BaudRate.BAUDRATE57600);
            Assert.Equal(2500, ctrl.GetTargetValue(TAGTABLE.SPDENDREF));
        }
    }
}
