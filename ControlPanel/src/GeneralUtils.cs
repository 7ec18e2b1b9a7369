/*
 * Defines event arguments that carry a Direction fixed at construction, and a flag shared by the
 * whole process that Reset sets back to false.
 */
using System;

namespace ControlPanel
{
    public class DirEventArgs : EventArgs
    {
        private readonly Direction targetDir;
        public Direction TargetDir { get { return targetDir; } }

        public DirEventArgs(Direction dir)
        {
            targetDir = dir;
        }
    }

    public class GraphicFlags
    {
        // True while a trace capture runs on the target.
        public static bool Started = false;

        public static void Reset()
        {
            Started = false;
        }
    }
}
