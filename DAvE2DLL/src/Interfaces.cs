namespace DAvE2DLL
{
    /// <summary>
    /// The engine's source interface. The sink helper implements it to receive VarChanged.
    /// </summary>
    public interface __DAvEInterOp
    {
        void VarChanged(string a, string b);
    }

    public delegate void __DAvEInterOp_VarChangedEventHandler(string a, string b);

    /// <summary>
    /// The managed event side of __DAvEInterOp. VarChanged fires for the names registered through
    /// RegVarChangedHdlr.
    /// </summary>
    public interface __DAvEInterOp_Event
    {
        event __DAvEInterOp_VarChangedEventHandler VarChanged;
    }

    /// <summary>
    /// The engine's default interface, as far as the handler calls it. Collections come back as
    /// VBA.Collection.
    /// </summary>
    public interface _DAvEInterOp
    {
        bool OpenKBS(string paraProductName, string paraDataPath);
        bool CreateProject(string paraProjdir, string paraProjname, string paraPassword);
        bool OpenProject(string paraFileName);
        global::VBA.Collection GetDialogDef(string paraDlgName);
        global::VBA.Collection GetModules();
        global::VBA.Collection GetDialogState(string paraDlgName);
        string SendEvent(string paraSource, string paraCtrl, string paraEventType, string paraValue);
        bool SaveProject();
        bool SaveAsProject(string paraProjectPath);
        bool CloseProject();
        object CloseKBS();
        global::VBA.Collection Generate(string paraPath);
        global::VBA.Collection GetMenuDef(string paraDlgName);
        global::VBA.Collection GetVar(string paraVarName);
        bool PutVar(object var, object paraVal);
        global::System.Array GetConfigData();
        void RegVarChangedHdlr(string varName);
        string GetKBSVersion();
    }

    /// <summary>
    /// The engine as its clients hold it: its methods and its VarChanged event.
    /// </summary>
    public interface DAvEInterOp : _DAvEInterOp, __DAvEInterOp_Event
    {
    }

    public partial class DAvEInterOpClass
    {
        public virtual extern event __DAvEInterOp_VarChangedEventHandler VarChanged;
    }

    internal sealed partial class __DAvEInterOp_EventProvider
    {
        event __DAvEInterOp_VarChangedEventHandler __DAvEInterOp_Event.VarChanged
        {
            add { this.add_VarChanged(value); }
            remove { this.remove_VarChanged(value); }
        }
    }

    /// <summary>
    /// The source interface of the project data object.
    /// </summary>
    public interface __ProjectData
    {
        void Accessed(ref string a, ref object b);
        void Changed(ref string a, ref object b);
    }

    public delegate void __ProjectData_AccessedEventHandler(ref string a, ref object b);

    public delegate void __ProjectData_ChangedEventHandler(ref string a, ref object b);

    public interface __ProjectData_Event
    {
        event __ProjectData_AccessedEventHandler Accessed;
        event __ProjectData_ChangedEventHandler Changed;
    }

    internal sealed partial class __ProjectData_EventProvider
    {
        event __ProjectData_AccessedEventHandler __ProjectData_Event.Accessed
        {
            add { this.add_Accessed(value); }
            remove { this.remove_Accessed(value); }
        }
        event __ProjectData_ChangedEventHandler __ProjectData_Event.Changed
        {
            add { this.add_Changed(value); }
            remove { this.remove_Changed(value); }
        }
    }

    public interface _DAvECollection
    {
    }

    public interface DAvECollection : _DAvECollection
    {
    }

    public interface _DVControl
    {
    }

    public interface DVControl : _DVControl
    {
    }

    public interface _DVGrid
    {
    }

    public interface DVGrid : _DVGrid
    {
    }

    public interface _DVIRTab
    {
    }

    public interface DVIRTab : _DVIRTab
    {
    }

    public interface _Peripherals
    {
    }

    public interface Peripherals : _Peripherals
    {
    }
}
