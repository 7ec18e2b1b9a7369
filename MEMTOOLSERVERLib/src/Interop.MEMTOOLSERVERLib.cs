/*
 * Declares managed views of the COM dispatch interfaces of a memory and flash programming server,
 * and a class that stands in for the server's creatable class. Section lists hold address ranges
 * with data. A target interface declares connect, read, write, run and break calls. Flash modules
 * erase sectors and program sections, and target info exposes setup entries and MCU data. Objects
 * pass between the interfaces rather than being built by callers: a section's data array matches
 * what the target's array calls take, and a section list matches WriteSectionList and
 * ReadSectionList. UDEMemtoolClass holds only a reference to the loaded server, so any call order
 * the tool needs is kept there, not here.
 */
namespace MEMTOOLSERVERLib
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats these ComImport interfaces as
    /// dual, and the order in which members are declared fixes their vtable slots; reordering or
    /// inserting members breaks calls made through the vtable even though each DispId stays the
    /// same.
    /// </summary>
    [ComImport, Guid("4DB21060-33D5-11D3-BA21-00400141A0CE")]
    [TypeLibType(4160)]
    public interface DIUDESection
    {
        /// <summary>
        /// StartAddr, EndAddr and Size come back as signed int while IsAddrInSection takes uint, so
        /// an address at or above 0x80000000 reads back negative, for example 0x80000000 as
        /// -2147483648; cast with unchecked before comparing the two.
        /// </summary>
        [DispId(1)]
        int StartAddr { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)] get; }
        [DispId(2)]
        int EndAddr { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)] get; }
        [DispId(3)]
        int Size { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int IsAddrInSection([In] uint Addr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int IsOffsetInSection([In] uint Offset);
        [DispId(6)]
        int Selection {
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(6)] get;
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(6)][param: In] set;
        }
        [DispId(7)]
        int HasData { [MethodImpl(MethodImplOptions.InternalCall)][DispId(7)] get; }
        [DispId(8)]
        uint AddData {
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(8)] get;
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(8)][param: In] set;
        }
        /// <summary>
        /// StartVal carries [Optional] without a default value, so a C# caller that leaves it out
        /// passes 0; the same holds for every optional int and uint parameter in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int CalcCheckSum([Optional, In] int StartVal);
        /// <summary>
        /// The returned interface is the same type that ReadArray and WriteArray on the target
        /// interface take, so a section's data array can be handed straight to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        DIUDEArray AccessDataArray();
    }

    /// <summary>
    /// Addresses, sizes and section selectors travel as object parameters marshalled as VARIANT, so
    /// the caller may pass any value a VARIANT can hold; which types are accepted is decided by the
    /// server, not by these declarations.
    /// </summary>
    [ComImport, Guid("EFC50010-33CE-11D3-BA21-00400141A0CE")]
    [TypeLibType(4160)]
    public interface DIUDESectionList
    {
        [DispId(1)]
        int NumOfSections { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        DIUDESection GetSection([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        DIUDESection GetSectionByAddress([In, MarshalAs(UnmanagedType.Struct)] object Addr);
        /// <summary>
        /// GetFirstSection through GetPrevSection take no position, so what the next and previous
        /// calls return depends only on the list object's own state and on SelectedOnly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        DIUDESection GetFirstSection([Optional, In] int SelectedOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        DIUDESection GetLastSection([Optional, In] int SelectedOnly);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        DIUDESection GetNextSection([Optional, In] int SelectedOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        DIUDESection GetPrevSection([Optional, In] int SelectedOnly);
        /// <summary>
        /// StartAddr and Size must always be given, while Mode is optional and goes as 0 when a C#
        /// caller omits it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DIUDESection AddSection([In, MarshalAs(UnmanagedType.Struct)] object StartAddr, [In, MarshalAs(UnmanagedType.Struct)] object Size, [Optional, In] uint Mode);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveSection([In, MarshalAs(UnmanagedType.Struct)] object Var);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveSections([Optional, In] int SelectedOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void ReadFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary>
        /// An omitted Type, being an optional object parameter, is passed by the C# compiler as
        /// Type.Missing, which COM interop sends as a VARIANT that marks the argument as not
        /// supplied.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteFile([MarshalAs(UnmanagedType.BStr), In] string Path, [Optional, MarshalAs(UnmanagedType.Struct), In] object Type);
        [DispId(13)]
        string LastError {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
        }
        /// <summary>
        /// Unlike the read-only int StartAddr of a single section, this one belongs to the whole
        /// list, can be written, and travels as a VARIANT.
        /// </summary>
        [DispId(14)]
        object StartAddr {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(15)]
        uint MaxSectionSize {
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(15)] get;
            [MethodImpl(MethodImplOptions.InternalCall)][DispId(15)][param: In] set;
        }
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CalcCheckSum([Optional, In] int StartVal);
    }

    [TypeLibType(4160)]
    [Guid("B9AA0130-AB0D-11D3-A330-0000B45B10B3")]
    [ComImport]
    public interface DIUDETargInfo
    {
        [DispId(0)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Init();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cleanup();
        [DispId(3)]
        int Loaded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)] get; }
        [DispId(4)]
        int EditMode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(4)] get; }
        [DispId(5)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)][DispId(5)][MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary>
        /// New is optional, so Edit(path) from C# passes 0 for it.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Edit([MarshalAs(UnmanagedType.BStr), In] string Path, [Optional, In] int New);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        [DispId(9)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(10)]
        int NumOfMcus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(10)] get; }
        /// <summary>
        /// IndexerName makes the C# indexer appear in metadata as a property named McuInfo; C# code
        /// still writes info[i]. The item comes back as a late-bound IDispatch object, as do
        /// McuInfos, AddMcu and AccPrivateInfo, so their members are reached through dynamic or
        /// reflection.
        /// </summary>
        [IndexerName("McuInfo")]
        [DispId(11)]
        object this[[In] int Index] { [DispId(11)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)]
        object McuInfos { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string QueryStringEntry([MarshalAs(UnmanagedType.BStr), In] string Entry);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int QueryNumEntry([MarshalAs(UnmanagedType.BStr), In] string Entry, [In] uint ulDefault);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddMcu([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Family, [In, MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteStringEntry([In, MarshalAs(UnmanagedType.BStr)] string Entry, [In, MarshalAs(UnmanagedType.BStr)] string Val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        void WriteNumEntry([In, MarshalAs(UnmanagedType.BStr)] string Entry, [In] int Val);
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AccPrivateInfo([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// DefaultMember names Version, the DispId 0 member, as the default member for late-bound
    /// callers that read the object without naming a member.
    /// </summary>
    [Guid("5782C095-4522-47DE-9479-02D756AE6A59")]
    [ComImport]
    [DefaultMember("Version")]
    [TypeLibType(4160)]
    public interface DIUDETargIntf
    {
        [DispId(0)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        DIUDECompSetup Setup { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        DIUDECompInfo Info { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Connect, Disconnect and Reset make Var optional, so an omitted Var goes as Type.Missing,
        /// whereas Run and Break require it.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Connect([Optional, In, MarshalAs(UnmanagedType.Struct)] object Var);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Disconnect([Optional, In, MarshalAs(UnmanagedType.Struct)] object Var);
        [DispId(5)]
        int Connected { [MethodImpl(MethodImplOptions.InternalCall)][DispId(5)] get; }
        [DispId(6)]
        string TargetVersion { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)][DispId(6)] get; }
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Reset([Optional, In, MarshalAs(UnmanagedType.Struct)] object Var);
        /// <summary>
        /// Data and Mode are optional, so omitted ones go as Type.Missing; Read returns a VARIANT
        /// as object, whose runtime type is whatever the server puts in it.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Write([In, MarshalAs(UnmanagedType.Struct)] object Addr, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Data, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Mode);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Read([In, MarshalAs(UnmanagedType.Struct)] object Addr, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Mode);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteArray([In, MarshalAs(UnmanagedType.Struct)] object Addr, [In, MarshalAs(UnmanagedType.Interface)] DIUDEArray pArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void ReadArray([In, MarshalAs(UnmanagedType.Struct)] object Addr, [In, MarshalAs(UnmanagedType.Interface)] DIUDEArray pArray);
        /// <summary>
        /// Verify is optional, so leaving it out passes 0.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteSectionList([In, MarshalAs(UnmanagedType.Interface)] DIUDESectionList pSectionList, [Optional, In] int Verify, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Var);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void ReadSectionList([In, MarshalAs(UnmanagedType.Interface)] DIUDESectionList pSectionList, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Var);
        /// <summary>
        /// Breakpoints comes back as a late-bound IDispatch object used through dynamic or
        /// reflection, and ProgramCounter as a VARIANT whose runtime type the server sets.
        /// </summary>
        [DispId(14)]
        object Breakpoints { [MethodImpl(MethodImplOptions.InternalCall)][DispId(14)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(15)]
        object ProgramCounter { [return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall)][DispId(15)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        int Run([In, MarshalAs(UnmanagedType.Struct)] object Var);
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Break([In, MarshalAs(UnmanagedType.Struct)] object Var);
        [DispId(0x12)]
        int Running { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0x12)] get; }
        [DispId(0x13)]
        DIUDECommDev CommunicationDevice { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x13)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Interfaces the members above pass along; nothing here calls their members.
    /// </summary>
    [ComImport, Guid("02D6A7AE-1E20-4252-BEA4-467D420AC7D7")]
    [TypeLibType(4160)]
    public interface DIUDEArray
    {
    }

    [ComImport, Guid("B7219C83-3392-46D2-A79D-2BA7690BDF29")]
    [TypeLibType(4160)]
    public interface DIUDECompSetup
    {
    }

    [ComImport, Guid("010F0535-0D4B-4044-B93E-D11B51FB8C6D")]
    [TypeLibType(4160)]
    public interface DIUDECompInfo
    {
    }

    [ComImport, Guid("BB9D629F-04F5-4DC5-AD24-72057B636496")]
    [TypeLibType(4160)]
    public interface DIUDECommDev
    {
    }

    /// <summary>
    /// A flash module of the connected target: its sectors are erased one by one, then the file
    /// sections added to the module are programmed.
    /// </summary>
    [ComImport, Guid("2E3E26E6-09D5-4DB0-B097-63CFBB88AA1B")]
    [TypeLibType(4160)]
    public interface UDEFlashMod
    {
        [DispId(1)]
        int NumOfSectors { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)] get; }
        /// <summary>
        /// Index reaches the server as is; nothing on the managed side checks it against
        /// NumOfSectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void EraseSector([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ProgramSections();
    }

    /// <summary>
    /// The programming tool: Init reads the target setup file, OpenFile reads a hex file into
    /// file sections, AddFileSections hands the selected ones to the flash modules.
    /// </summary>
    [ComImport, Guid("B1A1F8A6-CCCC-4D15-806C-3E33FAE0ECD4")]
    [TypeLibType(4160)]
    public interface DIUDEMemtool
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Init([In, MarshalAs(UnmanagedType.BStr)] string SetupFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Cleanup();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ConnectTarget();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DisconnectTarget();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        UDEFlashMod GetFlashMod([In] int Index);
        /// <summary>
        /// FileType, Mode and SelectedOnly are optional in this interface, so callers holding a
        /// DIUDEMemtool reference may leave them out and pass 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OpenFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [Optional, In] int FileType, [Optional, In] int Mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SelectAllFileSections();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void AddFileSections([Optional, In] int SelectedOnly);
    }

    /// <summary>
    /// The server's class. There is no COM here, so it is a plain class: it loads the server from
    /// MemToolServer.dll beside this assembly, as COM would start the registered in-process
    /// server, and hands every call to it.
    /// </summary>
    [Guid("4FBE2B2C-2D6C-46C3-A472-F57BDFD2F7C2")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UDEMemtoolClass : DIUDEMemtool
    {
        /// <summary>
        /// Set once in the constructor and read by every forwarding method without a null check; if
        /// CreateInstance found no such type it is null, and each call then throws
        /// NullReferenceException.
        /// </summary>
        private readonly DIUDEMemtool server;

        public UDEMemtoolClass()
        {
            // The directory comes from this assembly's own file location, so the server DLL is
            // found beside it whatever the process's current directory is.
            string dir = System.IO.Path.GetDirectoryName(typeof(UDEMemtoolClass).Assembly.Location);
            // LoadFrom throws if MemToolServer.dll is missing or is not a loadable assembly, so
            // the constructor fails and no instance is created.
            Assembly serverDll = Assembly.LoadFrom(System.IO.Path.Combine(dir, "MemToolServer.dll"));
            // CreateInstance looks the type up by its full name, case-sensitively, and calls its
            // public parameterless constructor. It returns null when the type is absent. The cast
            // throws InvalidCastException when the type exists but does not implement
            // DIUDEMemtool.
            server = (DIUDEMemtool)serverDll.CreateInstance("MemToolServer.MemtoolServer");
        }

        /// <summary>
        /// Each method is virtual so a subclass can intercept a call. Each passes its arguments to
        /// the server unchanged, returns the server's result and lets its exceptions propagate.
        /// </summary>
        public virtual void Init(string SetupFile) { server.Init(SetupFile); }
        public virtual void Cleanup() { server.Cleanup(); }
        public virtual void ConnectTarget() { server.ConnectTarget(); }
        public virtual void DisconnectTarget() { server.DisconnectTarget(); }
        /// <summary>
        /// The flash module comes straight from the server and is not wrapped, so erase and program
        /// calls on it bypass this class.
        /// </summary>
        public virtual UDEFlashMod GetFlashMod(int Index) { return server.GetFlashMod(Index); }
        /// <summary>
        /// These parameters carry no [Optional], so code holding a UDEMemtoolClass must pass
        /// FileType and Mode, for example OpenFile(path, 0, 0), while the same call through a
        /// DIUDEMemtool reference may omit them.
        /// </summary>
        public virtual void OpenFile(string Path, int FileType, int Mode) { server.OpenFile(Path, FileType, Mode); }
        public virtual void SelectAllFileSections() { server.SelectAllFileSections(); }
        public virtual void AddFileSections(int SelectedOnly) { server.AddFileSections(SelectedOnly); }
    }
}
