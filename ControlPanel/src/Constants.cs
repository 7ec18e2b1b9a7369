/*
 * Holds fixed numeric settings as static read-only fields, which are read at run time rather than
 * inlined.
 */
namespace ControlPanel
{
    public class Constants
    {
        public static readonly int DataInSample = 200;
        public static readonly int NumOfGParam = 3;
        public static readonly int DecimalPrecision = 7;
        public static readonly int TimerInterval = 250;
        public static readonly int GraphThickness = 1;
    }
}
