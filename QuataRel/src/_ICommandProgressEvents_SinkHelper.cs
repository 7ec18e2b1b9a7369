/*
 * Bridges the COM events of progress commands to .NET delegates. The provider finds the connection
 * point on the source object when the first handler is added. For each add_ call it builds a new
 * sink helper holding that one delegate, advises it and keeps its cookie. remove_ finds the
 * matching sink, unadvises it, and, when it was the last, releases the connection point so the
 * next add_ starts over. The source calls the sink helper's methods, and each forwards to its
 * delegate only when one is set.
 */
namespace QuataRel
{
    
    
    /// <summary>
    /// ClassInterfaceType.None gives COM no class interface, so the source reaches the sink through
    /// the interface it implements, here _ICommandProgressEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ICommandProgressEvents_SinkHelper : QuataRel._ICommandProgressEvents
    {
        /// <summary>
        /// The DblClick callback forwards to this handler. add_DblClick sets it, and it stays null
        /// on sinks created for the other events.
        /// </summary>
        public _ICommandProgressEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _ICommandProgressEvents_ContextClickEventHandler m_ContextClickDelegate;
        
        public _ICommandProgressEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// Connection cookie from Advise, kept so the provider's remove_ methods can Unadvise this
        /// sink; it is 0 until set.
        /// </summary>
        public int m_dwCookie;
        
        #region _ICommandProgressEvents Members
        
        /// <summary>
        /// The COM source calls this; without a DblClick delegate, as on sinks made for Click or
        /// ContextClick, the call returns without doing anything. Cancel is passed to the handler
        /// as received.
        /// </summary>
        public void DblClick(QuataRel.EventBoolean Cancel)
        {
            if ((this.m_DblClickDelegate != null))
            {
                this.m_DblClickDelegate(Cancel);
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Forwards both arguments, in their original order, to the ContextClick handler when one
        /// is set.
        /// </summary>
        public void ContextClick(QuataRel.ContextTypeConstants ContextType, QuataRel.EventBoolean Cancel)
        {
            if ((this.m_ContextClickDelegate != null))
            {
                this.m_ContextClickDelegate(ContextType, Cancel);
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Click carries no arguments; the handler is invoked only when present.
        /// </summary>
        public void Click()
        {
            if ((this.m_ClickDelegate != null))
            {
                this.m_ClickDelegate();
            }
            else
            {
                return;
            }
        }
        
        #endregion
        
        /// <summary>
        /// Internal, so only this assembly creates sinks. Every delegate slot starts null and the
        /// cookie 0, and the provider's remove_ methods rely on those nulls to skip sinks for other
        /// events.
        /// </summary>
        internal _ICommandProgressEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DblClickDelegate = null;
            this.m_ContextClickDelegate = null;
            this.m_ClickDelegate = null;
        }
    }
    
    
    internal sealed partial class _ICommandProgressEvents_EventProvider : QuataRel._ICommandProgressEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Event source whose connection point Init looks up; assigned once by the constructor.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks in add order, one per handler; null before the first add_ and after the last
        /// removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection point is held, which makes the next add_ run Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for this interface's own IID and starts an empty sink list;
        /// add_ runs it only while no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            // 16-byte interface ID that selects the connection point FindConnectionPoint returns.
            System.Guid tmpIID = new System.Guid(new byte[] {
                    150, 
                    220, 
                    185, 
                    13, 
                    50, 
                    59, 
                    31, 
                    76, 
                    163, 
                    73, 
                    58, 
                    160, 
                    249, 
                    124, 
                    115, 
                    254});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Takes the instance lock, connects if needed, then advises a fresh sink carrying only
        /// this DblClick handler and its cookie.
        /// </summary>
        public void add_DblClick(QuataRel._ICommandProgressEvents_DblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandProgressEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Cookie and delegate are set after Advise returns, so a DblClick raised in
                // between reaches the sink while its slot is still null, and the null check in
                // DblClick ignores it.
                tmpSinkHelper.m_DblClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises and drops the first sink whose DblClick delegate equals handler; unknown or
        /// null handlers change nothing.
        /// </summary>
        public void remove_DblClick(QuataRel._ICommandProgressEvents_DblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is the count before removal, so count <= 1 means this was the only sink
                // left.
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_DblClickDelegate != null))
                        {
                            if (tmpSinkHelper.m_DblClickDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    // Runs only when the sink just removed was the last one,
                                    // whatever event it carried; both fields are then nulled so
                                    // Init runs again on the next add_.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // break is required here: the list has shrunk, so continuing up to
                                // the old count would index past its end.
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers a ContextClick handler on its own sink; if Advise throws, the sink is never
        /// added to the list.
        /// </summary>
        public void add_ContextClick(QuataRel._ICommandProgressEvents_ContextClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandProgressEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ContextClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ContextClick registration; sinks for DblClick and Click are skipped because
        /// their ContextClick slot is null.
        /// </summary>
        public void remove_ContextClick(QuataRel._ICommandProgressEvents_ContextClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_ContextClickDelegate != null))
                        {
                            // Example: list [Click sink, ContextClick sink, ContextClick sink]
                            // with equal delegates gives count 3. i = 1 matches first, so only
                            // that sink is unadvised and two sinks remain.
                            if (tmpSinkHelper.m_ContextClickDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers a Click handler; each call adds another sink and connection, even for a
        /// delegate already registered.
        /// </summary>
        public void add_Click(QuataRel._ICommandProgressEvents_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandProgressEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first Click registration equal to handler, under the same lock as the add_
        /// methods.
        /// </summary>
        public void remove_Click(QuataRel._ICommandProgressEvents_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandProgressEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_ClickDelegate != null))
                        {
                            if (tmpSinkHelper.m_ClickDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Casts the source to UCOMIConnectionPointContainer, throwing InvalidCastException if it
        /// does not implement it; no lookup happens until the first add_.
        /// </summary>
        public _ICommandProgressEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Invokes Finalize, as declared on object, on this instance through reflection.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from finalizing this instance again after that call.
            System.GC.SuppressFinalize(this);
        }
    }
}
