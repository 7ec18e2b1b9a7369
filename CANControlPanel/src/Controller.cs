/*
 * Keeps the panel's single view of the target, which is its connection state, trap state and run
 * direction, in one instance created by a static initializer. Connect, DisConnect and RunOrStop
 * call CANCommAPI, and when a native call fails they throw with the library's error text. New
 * states go through StateChanged and new directions through DirChanged, which store the value and
 * raise OnStateChange or OnDirChange only when something actually changed. A handler must be
 * attached to OnStateChange before any state update can stick, because StateChanged discards
 * updates when none is attached.
 */
using System;

namespace CANControlPanel
{
    public class Controller
    {
        private static Controller instance = new Controller();// invokes constructor
        public static Controller Instance { get { return instance; } }
        private Controller() { 
            TgtState = TargetState.DISCONNECT;
            runDir = Direction.FORWARD;
            CTrap = CTrapHandled.YES;
        }

        public CallBackDelegate myDelegate;

        #region properties
        private Direction runDir;
        private Direction RunDir
        {
            get { return runDir; }
            set { runDir = value; }
        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the instance really starts in
        /// DISCONNECT, not UNKNOWN.
        /// </summary>
        public TargetState TgtState = TargetState.UNKNOWN;
        #endregion properties

        /// <summary>
        /// Flips the stored direction: FORWARD gives BACKWARD and any other value gives FORWARD,
        /// then DirChanged stores the result and notifies listeners.
        /// </summary>
        public void RunInDir()
        {
            bool dir = runDir != Direction.FORWARD;
            Direction direction = dir ? Direction.FORWARD : Direction.BACKWARD;
            DirChanged(direction);
        }

        #region connect
        /// <summary>
        /// Toggles the connection. From UNKNOWN or DISCONNECT it initialises and connects; from
        /// CONNECT, START or STOP it disconnects. A native failure throws with the library's error text
        /// and leaves TgtState unchanged.
        /// </summary>
        public void Connect(string comPort)
        {
            string errorMessage = string.Empty; ;
            bool ret = false;            
            CTrapHandled ctrap = CTrapHandled.UNKNOWN;
            TargetState state = TargetState.UNKNOWN;

            if (TgtState == TargetState.UNKNOWN || TgtState == TargetState.DISCONNECT)
            {
                ret = CANCommAPI.InitializeTgt(comPort);

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new Exception(errorMessage);
                }

                // The reset flag comes from MotorControlPanel.ResetMessage, and it is asked for
                // only after the port has been initialised successfully.
                bool resetFlag = MotorControlPanel.ResetMessage();

                ret = CANCommAPI.ConnectToTgt(comPort,resetFlag);

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new Exception(errorMessage);
                }

                state = TargetState.CONNECT;
                // Only this path reports trap YES; a successful disconnect below reports
                // DISCONNECT with trap UNKNOWN.
                ctrap = CTrapHandled.YES;
            }
            else if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP)
            {
                ret = CANCommAPI.DisConnectTgt();

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new Exception(errorMessage);
                }

                state = TargetState.DISCONNECT;
            }
            // If TgtState matched neither branch, both state and trap are still UNKNOWN here.
            StateChanged(state, ctrap);
        }

        public void DisConnect()
        {
            string errorMessage = string.Empty; ;
            bool ret = false;
            TargetState state = TargetState.UNKNOWN;

            // Unlike Connect, this treats UNKNOWN as connected, so the native disconnect is
            // attempted from it.
            if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP || TgtState == TargetState.UNKNOWN)
            {
                ret = CANCommAPI.DisConnectTgt();

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new Exception(errorMessage);
                }
                state = TargetState.DISCONNECT;
            }

            // If TgtState was none of CONNECT, START, STOP or UNKNOWN, this reports UNKNOWN with an
            // UNKNOWN trap state.
            StateChanged(state, CTrapHandled.UNKNOWN);
        }
        #endregion connect


        #region run
        /// <summary>
        /// START sends stop, STOP, CONNECT (no status frame yet) or UNKNOWN sends start, and
        /// DISCONNECT sends nothing. TgtState is not changed here; the next status frame reports
        /// the new state.
        /// </summary>
        public void RunOrStop()
        {
            if (TgtState == TargetState.START)
            {
                CANCommAPI.StopCommand();
            }
            else if (TgtState == TargetState.STOP || TgtState == TargetState.CONNECT || TgtState == TargetState.UNKNOWN)
            {
                CANCommAPI.StartCommand();
            }
        }
        #endregion run



        public event StateChangeHandler OnStateChange;


        #region ctrap
        CTrapHandled cTrapTgt;
        private CTrapHandled CTrap
        {
            get { return cTrapTgt; }
            set { cTrapTgt = value; }
        }
        #endregion ctrap


        public void StateChanged(TargetState state, CTrapHandled cTrap)
        {
            // With no subscriber the method returns before storing anything, so TgtState keeps its
            // old value, and the next Connect or RunOrStop decides from that old value.
            if (OnStateChange == null)
                return;

            // Example: with CONNECT/YES stored, a call with CONNECT/YES raises nothing, while a
            // call with START/YES stores START and raises one event carrying START and YES.
            if (TgtState != state || CTrap != cTrap)
            {
                TgtState = state;
                CTrap = cTrap;
                OnStateChange(new TargetEventArgs(TgtState, CTrap));
            }
        }

        #region Direction
        public event DirChangeHandler OnDirChange;

        public void DirChanged(Direction dir)
        {
            // Unlike StateChanged, the direction is stored even when no handler is attached; only
            // the notification depends on a subscriber.
            if (runDir == dir)
                return;
            runDir = dir;
            if (OnDirChange != null)
                OnDirChange(new DirEventArgs(dir));
        }

        public void SaveOptionFile(string fileName)
        {
        }
        #endregion Direction
    }
}
