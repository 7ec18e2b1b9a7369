/*
 * Immutable event data carrying the target state and the trap information; both are set once in
 * the constructor and are only readable afterwards.
 */
using System;

namespace ControlPanel
{
    /// <summary>
    /// Summary description for TargetEventArgs.
    /// </summary>
    public class TargetEventArgs : EventArgs
    {
        private readonly TargetState targetState;
        private readonly CTrapHandled cTrap;

        public TargetState TgtState
        {
            get { return targetState; }
        }

        public CTrapHandled CTrap
        {
            get { return cTrap; }
        }

        public TargetEventArgs(TargetState state, CTrapHandled cTrap)
        {
            targetState = state;
            this.cTrap = cTrap;
        }
    }
}
