/*
 * Gives each drive parameter a fixed UInt32 index, from 1 to 29 with 7 left unassigned, plus one
 * out-of-range marker. Several parameters share an index because the second name is initialised
 * from the first field, so SPEED_REF and VOLTAGE_REF, for example, both hold 8.
 */
using System;
using System.Windows.Forms;
using NTGRAPHLib;                   /* From NtGraph Server						*/

namespace ControlPanel
{
    /// <summary>
    /// The fields are static readonly rather than const, so they cannot serve as switch case labels
    /// or attribute arguments, and code that branches on them has to use if/else or equality tests.
    /// </summary>
    public class PARAMINDEX
    {
        public static readonly UInt32 STATUS_WORD = 1;
        public static readonly UInt32 DIRECTION = 2;
        public static readonly UInt32 TRAP_RESET = 3;
        public static readonly UInt32 CURRENT = 4;
        public static readonly UInt32 SPEEDCC6X = 5;
        public static readonly UInt32 NOM_SPEED = 6;
        public static readonly UInt32 VOLTAGE_REF = 8;       /*SPEED_REF*/
        /// <summary>
        /// Static initialisers run in textual order, so each alias must stay below the field it
        /// copies; moved above it, the alias would read the default 0 instead of 8.
        /// </summary>
        public static readonly UInt32 SPEED_REF = VOLTAGE_REF;
        public static readonly UInt32 VOLTAGE_START_REF = 9;     /*SPEED_START_REF*/
        public static readonly UInt32 SPEED_START_REF = VOLTAGE_START_REF;
        public static readonly UInt32 VOLTAGE_END_REF = 10;      /*SPEED_END_REF*/
        public static readonly UInt32 SPEED_END_REF = VOLTAGE_END_REF;
        public static readonly UInt32 CURRENT_REF = 11;      /*PHASE_CURRENT_REF*/
        public static readonly UInt32 PHASE_CURRENT_REF = CURRENT_REF;
        public static readonly UInt32 RAMP_UP_TIME = 12;     /*RAMP_CTE*/
        public static readonly UInt32 RAMP_CTE = RAMP_UP_TIME;
        public static readonly UInt32 SPEED_REF_MAX = 13;        /*START_FREQ*/
        public static readonly UInt32 START_FREQ = SPEED_REF_MAX;
        public static readonly UInt32 ROTOR_ANGLE_CALIBRATION = 14;  /*START_DUTY_CYCLE*/
        public static readonly UInt32 START_DUTY_CYCLE = ROTOR_ANGLE_CALIBRATION;
        public static readonly UInt32 POSITION_REF = 15;     /*FREQ_INC*/
        public static readonly UInt32 FREQ_INC = POSITION_REF;
        public static readonly UInt32 KP_POSITION = 16;      /*VOLT_INC*/
        public static readonly UInt32 VOLT_INC = KP_POSITION;
        public static readonly UInt32 KC_CONST = 17;
        public static readonly UInt32 KP_SPEED = 18;
        public static readonly UInt32 KI_SPEED = 19;
        public static readonly UInt32 KP_CURRENT = 20;
        public static readonly UInt32 KI_CURRENT = 21;
        public static readonly UInt32 K_CONST = 22;
        public static readonly UInt32 CPU_FREQUENCY = 23;
        public static readonly UInt32 PWM_FREQUENCY = 24;
        public static readonly UInt32 PIC_SPEED_OUT = 25;        /*PI_CTLR_OUT*/
        public static readonly UInt32 PI_CTLR_OUT = PIC_SPEED_OUT;
        public static readonly UInt32 BEMF_CHECK_FREQ = 26;
        public static readonly UInt32 BEMF_END_FREQ = 27;
        public static readonly UInt32 DUTY_CYCLE = 28;
        public static readonly UInt32 CCU6_T12 = 29;
        /// <summary>
        /// At 10000 this lies far above the highest parameter index, 29, so it never coincides with
        /// a real parameter.
        /// </summary>
        public static readonly UInt32 NOT_REQ_FROM_TGT = 10000;
    }
}
