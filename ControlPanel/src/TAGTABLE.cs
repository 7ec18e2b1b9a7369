/*
 * Holds the display text for each drive parameter as string fields of TAGTABLE, one label per
 * name, alongside the numeric indices kept in PARAMINDEX.
 */
namespace ControlPanel
{
    /// <summary>
    /// Display labels for the drive parameters. Most are static readonly rather than const, so a
    /// changed label reaches other assemblies without rebuilding them; the few used as switch case
    /// labels are const. All values are distinct apart from the const aliases SPEED and ROTANGCAL.
    /// </summary>
    public class TAGTABLE
    {
        public static readonly string VOLTINC = "Voltage Increment";
        public static readonly string FREQINC = "Frequency Increment";
        public static readonly string BEMFENDFREQ = "B-EMF End Freq";
        public static readonly string BEMFCHECKFREQ = "B-EMF Check Freq";
        public static readonly string STARTDUTYCYCLE = "Start Duty Cycle";
        public static readonly string DUTYCYCLE = "Duty Cycle";
        public static readonly string STARTFREQ = "Start Frequency";
        /// <summary>
        /// RTRANGCAL is const so that ROTANGCAL can be built from it, because a const may only be
        /// initialised from another constant and never from a static readonly field.
        /// </summary>
        public const string RTRANGCAL = "Rotor Angle Calibration";
        public const string ROTANGCAL = RTRANGCAL;
        public static readonly string RAMPCTE = "Ramp Cte";
        public static readonly string SPDMAXREF = "Speed Maximum Reference";
        public static readonly string POSPROPGAIN = "Position Proportional Gain";
        public static readonly string POSREF = "Position Reference";
        public static readonly string PHASECURREF = "Phase Current Reference";
        public static readonly string CURINTGAIN = "Current Integral Gain";
        public static readonly string CURPROPGAIN = "Current Proportional Gain";
        public static readonly string SPDINTGAIN = "Speed Integral Gain";
        public static readonly string SPDPROPGAIN = "Speed Proportional Gain";
        public static readonly string RAMPUPTIME = "RampUp Time";
        public static readonly string VOLENDREF = "Voltage End Reference";
        public static readonly string VOLSTRTREF = "Voltage Start Reference";
        /// <summary>
        /// VOLREF and SPDREF are different strings, yet PARAMINDEX gives VOLTAGE_REF and SPEED_REF
        /// the same index 8, and the start and end reference label pairs around them share indices
        /// 9 and 10 the same way.
        /// </summary>
        public static readonly string VOLREF = "Voltage Reference";
        public static readonly string SPDREF = "Speed Reference";
        public static readonly string SPDENDREF = "Speed End Reference";
        public static readonly string SPDSTRTREF = "Speed Start Reference";
        /// <summary>
        /// Because SPEED is the same constant as SPDCC6X, a switch on a label cannot list both as
        /// case labels, since the compiler rejects the duplicate value.
        /// </summary>
        public const string SPDCC6X = "Speed";
        public const string SPEED = SPDCC6X;
        public const string CURRENT = "Current";
        public const string STATUSWORD = "Status Word";
        public static readonly string TRAP_RESET = "Trap Reset";
        public static readonly string KCCONST = "KC Constant";
        public static readonly string KCONST = "K Constant";
        public static readonly string PWMFREQ = "PWM Frequency";
        public static readonly string CPUFREQ = "CPU Frequency";
        /// <summary>
        /// No field in PARAMINDEX corresponds to this label.
        /// </summary>
        public static readonly string KVCONST = "Kv Constant";
        public static readonly string MTRNOMSPD = "Motor Nominal Speed";
        public static readonly string DIRECTION = "Direction";
        public static readonly string PICSPDOUT = "PIC Speed Out";

        /// <summary>
        /// PICSPDOUT and PICTLROUT differ as text, while PARAMINDEX maps both PIC_SPEED_OUT and
        /// PI_CTLR_OUT to 25.
        /// </summary>
        public static readonly string PICTLROUT = "PI Controller Out";

        public static readonly string CCU6T12 = "CCU6 T12";
        /// <summary>
        /// Unlike the other labels this one is written in capitals, and like KVCONST it has no
        /// matching index in PARAMINDEX.
        /// </summary>
        public static readonly string LOCALKCONST = "LOCAL KC CONST";
    }
}
