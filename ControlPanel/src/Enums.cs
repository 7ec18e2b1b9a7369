using System;

namespace ControlPanel
{
    // Access rights of a parameter: which list of the Controller it falls into.
    [Flags]
    public enum ParamType : int
    {
        FALSE = 0,
        DYNAMIC = 0x1,
        READONLY = 0x2,
        DIRECT = 0x4,
        CONST = 0x40,
        GRAPH = 0x80,
        STATIC = 0x20,
        STATIC_R = 0x100
    }

    public enum ErrCode : int
    {
        Success = 0,
        ERR_INDEX = -1000,
        ERR_PARSE_INPUT = -1001,
        ERR_VALIDATE_RANGE_INPUT = -1002,
        ERR_NULL_PARAMETER = -1003,
        ERR_VALIDATE_GROUP_EXP = -1004,
        ERR_DISABLED_INPUT = -1009
    }

    public enum TargetState : ushort
    {
        START = 0x1,
        STOP = 0x0,
        CONNECT = 0x2,
        DISCONNECT = 0x4,
        UNKNOWN = 0x8
    }

    public enum Direction : short
    {
        BACKWARD = -1,
        UNKNOWN = 0,
        FORWARD = 1
    }

    // Controller type (control strategy of the drive)
    [Flags]
    public enum CtrlrType : short
    {
        UNKNOWN = 0x0,
        FOCPOS = 0x1,
        FOCFW = 0x2,
        FOCS = 0x4,
        SCC = 0x8,
        CC = 0x10,
        SC = 0x20,
        VC = 0x40,
        BEMF = 0x80
    }

    public enum CTrapHandled : byte
    {
        UNKNOWN = 0x0,
        YES = 0x1,
        NO = 0x2
    }

    // Common delegates
    // Checks a new value of pt against the other parameters; false refuses it.
    public delegate bool GroupExp(Parameter pt, object newValue);
    public delegate void StateChangeHandler(TargetEventArgs stateEvent);
    public delegate void DirChangeHandler(DirEventArgs dirEvent);
    public delegate void GraphDelegate();
    public delegate void LoadSaveDelegate(bool flag);
    public delegate void TimerDelegate();
    public delegate void StatusWordDelegate(object val);
    public delegate void TimerDelegateRet(bool reValue);
}
