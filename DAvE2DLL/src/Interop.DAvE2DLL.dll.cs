/*
 * Exposes a set of COM classes to .NET and bridges their COM connection-point events to .NET
 * delegates. The ComImport classes declare extern members that the runtime forwards to the
 * underlying COM object, marshaling strings as BSTRs, plain objects as VARIANTs or IDispatch
 * pointers, and collections as interface pointers. For events, an event provider wraps an object's
 * connection-point container: an add_ call finds the connection point if none is held, advises a
 * new sink helper carrying the handler and records it, and a remove_ call unadvises the matching
 * sink and releases the connection point once no sinks are left. Sink helpers are the objects COM
 * calls back, and they forward each callback to their stored delegate.
 */
namespace DAvE2DLL
{
    /// <summary>
    /// Callback object handed to the connection point by the event provider; with no class
    /// interface, COM reaches it only through the implemented __DAvEInterOp interface, whose
    /// VarChanged method it implements. One instance is created per subscribed handler, so the
    /// provider can later find and unadvise exactly the sink that belongs to a given delegate.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __DAvEInterOp_SinkHelper : __DAvEInterOp
    {
        /// <summary>
        /// Handler this sink forwards to; set by add_VarChanged only after Advise has returned, and
        /// compared with Equals by remove_VarChanged to find this sink again.
        /// </summary>
        public __DAvEInterOp_VarChangedEventHandler m_VarChangedDelegate;
        /// <summary>
        /// Token returned by Advise for this sink; remove_VarChanged passes it back to Unadvise, so
        /// it must stay as received.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Entry point COM calls when the event fires; both strings are passed through to the
        /// handler unchanged.
        /// </summary>
        public void VarChanged(string a, string b)
        {
            // The sink is advised before its delegate is assigned, so a callback arriving in that
            // short window finds null here and is dropped instead of throwing back into the COM
            // caller.
            if (this.m_VarChangedDelegate != null)
            {
                this.m_VarChangedDelegate(a, b);
            }
            return;
        }
        /// <summary>
        /// Internal constructor: only the event provider in this assembly creates sinks, and it
        /// fills both fields after Advise succeeds.
        /// </summary>
        internal __DAvEInterOp_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_VarChangedDelegate = null;
        }
    }

    internal sealed partial class __DAvEInterOp_EventProvider : __DAvEInterOp_Event, global::System.IDisposable
    {
        /// <summary>
        /// Source of the connection point; set once by the constructor and only read by Init.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every live sink for this provider, in subscription order; null until the first add_ and
        /// set back to null when the last sink is removed, which remove_ treats as a count of zero.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface; null means not yet found or already released,
        /// and add_ uses that null to decide whether to run Init again.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface in the container and starts an
        /// empty sink list; add_VarChanged calls it whenever m_ConnectionPoint is null, so it can
        /// run again after a full unsubscribe.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.UCOMIConnectionPoint aPoint = null;
            // The sixteen bytes form the interface identifier of the event interface that the
            // container is asked about; it must match the identifier the COM object publishes its
            // connection point under.
            global::System.Guid aGUID = new global::System.Guid(new byte[] {142, 180, 158, 174, 160, 67, 188, 73, 167, 132, 82, 106, 101, 243, 215, 78});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGUID, out aPoint);
            this.m_ConnectionPoint = ((global::System.Runtime.InteropServices.UCOMIConnectionPoint)(aPoint));
            // Replaces any previous list; this is safe only because Init runs when the connection
            // point is null, and remove_ nulls the list at that same moment.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a handler: under the provider's lock it makes sure a connection point exists,
        /// advises a fresh sink, stores the cookie and handler on it and records it. Adding the
        /// same delegate twice advises two sinks, so it is then called twice per event and needs
        /// two removals.
        /// </summary>
        public void add_VarChanged(__DAvEInterOp_VarChangedEventHandler aHandler)
        {
            // The lock on this provider serialises add_ and remove_, so the lazy Init, the list
            // and the connection point are never changed by two threads at once; Exit in the
            // finally block releases it even if Advise throws.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                global::DAvE2DLL.__DAvEInterOp_SinkHelper aSink = new global::DAvE2DLL.__DAvEInterOp_SinkHelper();
                int aCookie = 0;
                // Advise registers the sink with the COM source and hands back the cookie needed
                // for Unadvise; if it throws, the sink is never added to the list and the handler
                // is not subscribed.
                this.m_ConnectionPoint.Advise(((object)(aSink)), out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_VarChangedDelegate = aHandler;
                // Recording the sink is what lets remove_VarChanged find it by handler and
                // unadvise it later.
                this.m_aEventSinkHelpers.Add(((object)(aSink)));
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Unsubscribes one handler: scans the sinks from the start, and on the first whose
        /// delegate equals aHandler removes it from the list and unadvises it. If no sink matches,
        /// or nothing was ever subscribed, it returns without changing anything.
        /// </summary>
        public void remove_VarChanged(__DAvEInterOp_VarChangedEventHandler aHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Count is taken once, before any removal, so the later aCount test reflects how
                // many sinks existed when the call began; a null list counts as zero and skips the
                // loop.
                int aCount = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int aIndex = 0;
                if ((aIndex < aCount))
                {
                    do
                    {
                        global::DAvE2DLL.__DAvEInterOp_SinkHelper aSink = ((global::DAvE2DLL.__DAvEInterOp_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
                        // Delegate equality compares target and method, so a delegate built again
                        // from the same method on the same object matches the stored one.
                        if (((aSink.m_VarChangedDelegate != null) 
                                    && aSink.m_VarChangedDelegate.Equals(aHandler)))
                        {
                            // Removed from the list before Unadvise, using the index just checked;
                            // the loop ends right after, so the shifted indices of later sinks are
                            // never used.
                            this.m_aEventSinkHelpers.RemoveAt(aIndex);
                            this.m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            // More than one sink at the start means others still need the
                            // connection point, so it is kept. Example: with two handlers,
                            // removing one sees aCount 2 and returns here; removing the other then
                            // sees aCount 1 and falls through to release.
                            if ((aCount > 1))
                            {
                                return;
                            }
                            // Last sink gone: the runtime's reference to the connection point is
                            // released and both fields are cleared, so the next add_VarChanged
                            // calls Init to find the connection point and build a new list.
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            return;
                        }
                        aIndex = (aIndex + 1);
                    }
                    while ((aIndex < aCount));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Keeps the container for later use; the connection point is not looked up here but on the
        /// first add_VarChanged. The cast fails at once if the object is not a connection-point
        /// container.
        /// </summary>
        public __DAvEInterOp_EventProvider(object aContainer)
        {
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)(aContainer));
        }
        /// <summary>
        /// Looks up the non-public Finalize declared on System.Object and invokes it on this
        /// instance; reflection invokes a virtual method through the instance's own override, so
        /// any finalizer of this class runs now. SuppressFinalize then keeps the garbage collector
        /// from running it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Callback object for the __ProjectData events: one type implements both Accessed and Changed,
    /// but a given instance is created by one add_ call and gets only the delegate for that event,
    /// leaving the other null.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __ProjectData_SinkHelper : __ProjectData
    {
        /// <summary>
        /// Set only by add_Accessed; remove_Accessed matches sinks by this field alone.
        /// </summary>
        public __ProjectData_AccessedEventHandler m_AccessedDelegate;
        /// <summary>
        /// Set only by add_Changed; remove_Changed matches sinks by this field alone.
        /// </summary>
        public __ProjectData_ChangedEventHandler m_ChangedDelegate;
        /// <summary>
        /// Cookie from Advise, passed to Unadvise when the sink's handler is removed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Both arguments are passed by reference to the handler, so any value it assigns is
        /// written back through the same references this method received.
        /// </summary>
        public void Accessed(ref string a, ref object b)
        {
            // Null both before the delegate is assigned after Advise and on every sink created for
            // Changed, so Accessed callbacks on those sinks are ignored.
            if (this.m_AccessedDelegate != null)
            {
                this.m_AccessedDelegate(ref a, ref b);
            }
            return;
        }
        /// <summary>
        /// Same pattern as Accessed: the handler gets both arguments by reference and may overwrite
        /// them.
        /// </summary>
        public void Changed(ref string a, ref object b)
        {
            // Null on sinks created by add_Accessed, so a Changed callback on them does nothing;
            // only sinks from add_Changed forward it.
            if (this.m_ChangedDelegate != null)
            {
                this.m_ChangedDelegate(ref a, ref b);
            }
            return;
        }
        internal __ProjectData_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AccessedDelegate = null;
            this.m_ChangedDelegate = null;
        }
    }

    internal sealed partial class __ProjectData_EventProvider : __ProjectData_Event, global::System.IDisposable
    {
        /// <summary>
        /// Container given to the constructor and read only by Init.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sinks of both events in one list, so its count mixes Accessed and Changed
        /// subscriptions; null before the first add_ and after the last sink of either kind is
        /// removed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// One connection point serves both events, since both add_ methods advise on it and both
        /// remove_ methods unadvise from it.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the __ProjectData event interface by its identifier and
        /// starts an empty sink list; called by either add_ method when no connection point is
        /// held.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.UCOMIConnectionPoint aPoint = null;
            global::System.Guid aGUID = new global::System.Guid(new byte[] {237, 190, 208, 30, 105, 41, 86, 67, 131, 191, 219, 74, 182, 175, 89, 174});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGUID, out aPoint);
            this.m_ConnectionPoint = ((global::System.Runtime.InteropServices.UCOMIConnectionPoint)(aPoint));
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes an Accessed handler with its own sink; the sink's Changed delegate stays
        /// null, so it forwards only Accessed callbacks.
        /// </summary>
        public void add_Accessed(__ProjectData_AccessedEventHandler aHandler)
        {
            // The same lock guards both events, because they share the list and the connection
            // point.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                global::DAvE2DLL.__ProjectData_SinkHelper aSink = new global::DAvE2DLL.__ProjectData_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(aSink)), out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_AccessedDelegate = aHandler;
                this.m_aEventSinkHelpers.Add(((object)(aSink)));
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Removes the first sink whose Accessed delegate equals the handler; sinks created for
        /// Changed are passed over because their Accessed delegate is null.
        /// </summary>
        public void remove_Accessed(__ProjectData_AccessedEventHandler aHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The count covers sinks of both events, which decides whether the shared
                // connection point survives this removal.
                int aCount = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int aIndex = 0;
                if ((aIndex < aCount))
                {
                    do
                    {
                        global::DAvE2DLL.__ProjectData_SinkHelper aSink = ((global::DAvE2DLL.__ProjectData_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
                        if (((aSink.m_AccessedDelegate != null) 
                                    && aSink.m_AccessedDelegate.Equals(aHandler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(aIndex);
                            this.m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            // Release happens only when this was the sole sink of either kind.
                            // Example: one Accessed sink and one Changed sink give aCount 2, so
                            // removing the Accessed handler returns here and the Changed sink
                            // keeps receiving callbacks.
                            if ((aCount > 1))
                            {
                                return;
                            }
                            // After releasing, both fields are null, so the next add_Accessed or
                            // add_Changed runs Init again.
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            return;
                        }
                        aIndex = (aIndex + 1);
                    }
                    while ((aIndex < aCount));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Subscribes a Changed handler with its own sink whose Accessed delegate stays null.
        /// </summary>
        public void add_Changed(__ProjectData_ChangedEventHandler aHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                global::DAvE2DLL.__ProjectData_SinkHelper aSink = new global::DAvE2DLL.__ProjectData_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(aSink)), out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_ChangedDelegate = aHandler;
                this.m_aEventSinkHelpers.Add(((object)(aSink)));
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Counterpart of remove_Accessed for Changed: matches only on the Changed delegate, yet
        /// counts all sinks when deciding whether to release the connection point.
        /// </summary>
        public void remove_Changed(__ProjectData_ChangedEventHandler aHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int aCount = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int aIndex = 0;
                if ((aIndex < aCount))
                {
                    do
                    {
                        global::DAvE2DLL.__ProjectData_SinkHelper aSink = ((global::DAvE2DLL.__ProjectData_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
                        if (((aSink.m_ChangedDelegate != null) 
                                    && aSink.m_ChangedDelegate.Equals(aHandler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(aIndex);
                            this.m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            // Example: if this Changed sink was the only sink (aCount 1), the code
                            // goes on to release the connection point; with any Accessed or
                            // Changed sink left, it returns here.
                            if ((aCount > 1))
                            {
                                return;
                            }
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            return;
                        }
                        aIndex = (aIndex + 1);
                    }
                    while ((aIndex < aCount));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Stores the container; as with the VarChanged provider, the connection point is looked up
        /// on the first add_ call rather than here.
        /// </summary>
        public __ProjectData_EventProvider(object aContainer)
        {
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)(aContainer));
        }
        /// <summary>
        /// Same disposal as the other provider: runs the instance's Finalize through reflection,
        /// then suppresses the garbage collector's own call to it.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM collection class; the GUID attribute is the class identifier, so creating it with new
    /// makes the runtime create the matching COM object, and every extern member is forwarded to
    /// that object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("6E613949-8DC0-4D35-8D8A-6A264D7C3E6C")]
    public class DAvECollectionClass : _DAvECollection, DAvECollection, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard id for a COM enumerator; the custom marshaler turns the
        /// returned COM enumerator into an IEnumerator, which is what lets foreach run over this
        /// collection through IEnumerable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custom" +
            "Marshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index or key travels as a VARIANT and is passed by reference in both directions, so
        /// the callee may change the caller's variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// The new member must be an IDispatch-capable object and is returned as IDispatch; sKey is
        /// marked optional for COM callers, but a C# caller must still pass a string variable by
        /// reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objNewMember, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sKey);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("DAvE2DLL.__DAvEInterOp\0\0")]
    [global::System.Runtime.InteropServices.GuidAttribute("05D1E780-F763-42B7-8560-DB93D417B7FF")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public partial class DAvEInterOpClass : _DAvEInterOp, DAvEInterOp, __DAvEInterOp_Event
    {
        /// <summary>
        /// Main COM class: its extern members forward to the COM object with string arguments
        /// marshaled as BSTRs, and it lists __DAvEInterOp as its source interface and implements
        /// the VarChanged event contract that __DAvEInterOp_EventProvider carries out. OpenKBS
        /// takes two input-only strings and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool OpenKBS([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraProductName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraDataPath);

        /// <summary>
        /// All three strings are input-only BSTRs; the result comes back as a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CreateProject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraProjdir, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraProjname, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraPassword);

        /// <summary>
        /// Takes one input-only BSTR and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool OpenProject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraFileName);

        /// <summary>
        /// Returns a VBA.Collection received as a COM interface pointer; the dialog name goes in as
        /// a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection GetDialogDef([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraDlgName);

        /// <summary>
        /// Takes no arguments and returns a VBA.Collection as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection GetModules();

        /// <summary>
        /// Same shape as GetDialogDef: a BSTR name in, a VBA.Collection interface pointer out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection GetDialogState([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraDlgName);

        /// <summary>
        /// Takes nothing and returns nothing; any effect is only inside the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ChkglbOutVarValues();

        /// <summary>
        /// Four input-only BSTR arguments, and the string result is also received as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string SendEvent([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraCtrl, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraEventType, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraValue);

        /// <summary>
        /// No arguments; the COM method's result is returned as a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveProject();

        /// <summary>
        /// Takes the target path as an input-only BSTR and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveAsProject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraProjectPath);

        /// <summary>
        /// No arguments; returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CloseProject();

        /// <summary>
        /// Its result is a VARIANT, so the returned object can hold whatever type the COM side
        /// places in it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object CloseKBS();

        /// <summary>
        /// No arguments; the result is received as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string HotSptDlgName();

        /// <summary>
        /// Path goes in as a BSTR and a VBA.Collection interface pointer comes back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection Generate([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraPath);

        /// <summary>
        /// Same shape as GetDialogDef: a BSTR name in, a VBA.Collection out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection GetMenuDef([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraDlgName);

        /// <summary>
        /// Variable name goes in as a BSTR and the result comes back as a VBA.Collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::VBA.Collection GetVar([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string paraVarName);

        /// <summary>
        /// Both arguments are input-only VARIANTs, so any value type can be passed for either.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PutVar([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object var, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object paraVal);

        /// <summary>
        /// No arguments; the result arrives as a managed System.Array of the element type the COM
        /// side supplies.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Array GetConfigData();

        /// <summary>
        /// Unlike most string arguments here, the dialog name is passed by reference in both
        /// directions, so the caller's variable may be changed by the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool WinExists([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string paraDlgName);

        /// <summary>
        /// Takes one input-only BSTR and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RegVarChangedHdlr([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string varName);

        /// <summary>
        /// No arguments; the result is received as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetKBSVersion();

        /// <summary>
        /// No arguments and no return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SampleDav();
    }

    /// <summary>
    /// COM control class; its GUID attribute is the class identifier used when it is created, and
    /// each get_/set_ pair below shares one dispatch id, making the two halves of one COM property.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("6E635BB2-0ADA-4EE6-A11B-59ACB74E06EB")]
    public class DVControlClass : _DVControl, DVControl
    {
        /// <summary>
        /// Read half of the Caption property; the string is received as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern string get_Caption();

        /// <summary>
        /// Write half of Caption; the new value is passed by reference as a BSTR in both
        /// directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Caption([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Read half of the Enabled property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern bool get_Enabled();

        /// <summary>
        /// Write half of Enabled; the value is passed by reference, so it must be a bool variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Enabled([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool p0);

        /// <summary>
        /// Indexed property read: the short index is passed by reference and the stored int is
        /// returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern int get_ItemData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short i);

        /// <summary>
        /// Indexed property write: both the short index and the int value go by reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_ItemData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short i, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int p1);

        /// <summary>
        /// Indexed read of the List property: the short index selects the entry, returned as a
        /// BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern string get_List([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short i);

        /// <summary>
        /// Indexed write of List: index and new string both go by reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_List([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short i, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1);

        /// <summary>
        /// Item goes as a VARIANT by reference; index is optional for COM callers but must still be
        /// passed by reference from C#.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Additem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Item, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object index);

        /// <summary>
        /// Index is a short passed by reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short index);

        /// <summary>
        /// No arguments and no return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// Write half of ListIndex; the short value is passed by reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_ListIndex([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short p0);

        /// <summary>
        /// Read half of ListIndex, returned as a short.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern short get_ListIndex();

        /// <summary>
        /// Read half of the Text property, received as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern string get_Text();

        /// <summary>
        /// Write half of Text; the value goes by reference as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Text([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
    }
}
