/*
 * Event arguments that carry either a target state with its trap status or a direction. Also a
 * static set of five graphic flags shared by the whole program.
 */
using System;

namespace CANControlPanel {

    public class TargetEventArgs : EventArgs {

        private readonly TargetState targetState;
        private readonly CTrapHandled cTrap;
        public TargetState TgtState { get { return targetState; } }
        public CTrapHandled CTrap { get { return cTrap; } }

        public TargetEventArgs(TargetState state, CTrapHandled cTrap) {
            targetState = state;
            this.cTrap = cTrap;
        }
    }

    public class DirEventArgs : EventArgs {
        private readonly Direction targetDir;
        public Direction TargetDir { get { return targetDir; } }

        public DirEventArgs(Direction dir) {
            targetDir = dir;
        }
    }

    public class GraphicFlags {
        public static bool Init = false;
        public static bool Started = false;
        public static bool Triggered = false;
        public static bool Ready = false;
        public static bool Read = false;

        /// <summary>
        /// Sets all five flags back to false. The class has no instance state, so this affects
        /// every user of the class.
        /// </summary>
        public static void Reset() {
            Init = false;
            Started = false;
            Triggered = false;
            Ready = false;
            Read = false;
        }
    }
}
