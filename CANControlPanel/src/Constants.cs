/*
 * Numeric settings shared as static readonly values. CommDelay is in milliseconds, the pause
 * TraceManager.InitGraphs sleeps between its two graph-scale commands.
 */
namespace CANControlPanel {
    public class Constants {
		public static readonly int	DataInSample = 200;
		public static readonly int	NumOfGParam = 3;
		public static readonly int  MaxSyncCount = 2;
		public static readonly int  DecimalPrecision = 7;
        public static readonly double TimerInterval = 1000;
        public static readonly int GraphThickness = 1;
        public static readonly int CommDelay = 1000;
        public static readonly int GraphPrecision = 2;
    }
}
