/*
 * Shared enums and delegate types for the panel: flag sets for parameter access, controller type
 * and trace channels, plus error codes, target state, direction and parameter addresses.
 * TraceManager reads TraceParamList bits to choose its graphs, and SaveParams writes CtrlrType as
 * its underlying short.
 */
using System;
using System.Xml.Serialization;

namespace CANControlPanel {
    // Access Rights of the parameter
    [Flags]
    public enum ParamType : int {
        /// <summary>
        /// Zero means no access flag. As a Flags member it matches any value under HasFlag, so test
        /// it with equality.
        /// </summary>
        FALSE = 0,
        DYNAMIC = 0x1,
        READONLY = 0x2,
        DIRECT = 0x4,
        INDIRECT = 0x8,
        CONFIG = 0x10,
        STATIC = 0x20,
        CONST = 0x40,
        GRAPH = 0x80,
        STATIC_R = 0x100
    }

    public enum ErrCode : int {
        ERR_NOERROR = 0,

        /// <summary>
        /// All error codes are negative, counting down from -1000; only success is 0.
        /// </summary>
        ERR_INDEX = -1000,
        ERR_PARSE_INPUT = -1001,
        ERR_VALIDATE_RANGE_INPUT = -1002,
        ERR_NULL_PARAMETER = -1003,
        ERR_VALIDATE_GROUP_EXP = -1004,
        ERR_CLOSE_CONNECTION = -1005,
        ERR_OPEN_CONNECTION = -1006,
        ERR_INIT_CONNECTION = -1007,
        ERR_NO_CHANGE = -1008,
        ERR_DISABLED_INPUT = -1009
    }

	public enum HWBoardType : short {
		BTS = 0,
		TLE = 1,
		UNKNOWN = 2
	}

	public enum DataMode : int {
		READ = 0,
		WRITE = 1,
        READINGDONE = 2,
    }

    public enum LEVELS : int {
        Init = 0,
        Range = 1,
        Other = 2
    }

    public enum TargetState : ushort {
        /// <summary>
        /// STOP is 0 while the others are single bits. TraceManager.InitThreads compares against
        /// START and STOP with equality.
        /// </summary>
        START = 0x1,
        STOP = 0x0,
        CONNECT = 0x2,
        DISCONNECT = 0x4,
        UNKNOWN = 0x8
    }

    public enum Direction : short {
        BACKWARD = -1,
        FORWARD = 1
    }

    // Controller Type
    [Flags]
    public enum CtrlrType : short {
        /// <summary>
        /// Values double from 0x1 to 0x200, so several controller types can be combined. UNKNOWN is
        /// 0 and sets no bit.
        /// </summary>
        UNKNOWN = 0x0,
        FOCPOS = 0x1,
        FOCFW = 0x2,
        FOCS = 0x4,
        SCC = 0x8,
        CC = 0x10,
        SC = 0x20,
        VC = 0x40,
        BEMF = 0x80,
        HALL = 0x100,
        ALL = 0x200
    }

    public enum ParamAddress : byte {
        /// <summary>
        /// Values mix decimal and hex: SPEED_SLEW_RATE is 0xc2, that is 194, and the three GRAPH
        /// entries take 241 to 243.
        /// </summary>
        SPEED_REFERENCE = 50, IQ_STARTUP = 56, V_F_CONSTANT = 44, SPEED_SLEW_RATE = 0xc2,
        SPEED_PROP_GAIN = 147, SPEED_INT_GAIN = 149, IQ_PROP_GAIN = 139, IQ_INT_GAIN = 141,
        ID_PROP_GAIN = 131, ID_INT_GAIN = 133, GRAPH_1 = 241, GRAPH_2 = 242, GRAPH_3 = 243
    }

    public enum CTrapHandled : byte {
        UNKNOWN = 0x0,
        YES = 0x1,
        NO = 0x2
    }

    // Common delegates
    public delegate bool GroupExp(ref Parameter pt, LEVELS flag);
    public delegate void StateChangeHandler(TargetEventArgs stateEvent);
    public delegate void DirChangeHandler(DirEventArgs dirEvent);

    public delegate void GenericDelegate(bool flag);
    public delegate void DownloadProgress(int valuePB);
    public delegate void PrintDelegate(double data0, double data1, double data2);
    public delegate void GraphDelegate();
    public delegate void LoadSaveDelegate(bool flag);
    // Callback delegate
    public delegate void CallBackDelegate(ref CAN_DATA_FRAME can_data);
    public delegate void TimerDelegate();
    public delegate void StatusWordDelegate(object val);
    public delegate void TimerDelegateRet(bool reValue);

    [Flags]
    public enum TraceParamList : int {
        /// <summary>
        /// XmlEnum makes XML serialization write and read SPEED as the text "UNKNOWN" instead of
        /// its member name. The bits run from 0x1 to 0x8000, so all sixteen fit in TraceManager's
        /// default code 65535 (0xFFFF).
        /// </summary>
        [XmlEnum("UNKNOWN")]
        SPEED = 0x1,
        ID = 0x2,
        IQ = 0x4, 
        I_ALPHA = 0x8,
        I_BETA = 0x10,
        I_A = 0x20, 
        I_B = 0x40, 
        V_ALPHA = 0x80,
        V_BETA = 0x100, 
        SPEED_REF = 0x200, 
        PI_SPEED_OUT = 0x400,
        PI_ID_OUT = 0x800, 
        PI_IQ_OUT = 0x1000, 
		NOT_USED_1 = 0x2000,
		NOT_USED_2 = 0x4000,
		NOT_USED_3 = 0x8000
    }
}
