/*
 * Connects .NET handlers to the COM event source of edit commands through a connection point. The
 * first add_ call finds the connection point on the container given to the constructor. Every add_
 * call then creates a fresh sink helper, advises it to get a cookie, stores that cookie and the
 * one delegate on the sink, and keeps the sink in a list. Each remove_ call finds the first sink
 * whose delegate for its event equals the handler and unadvises it by cookie. When the last sink
 * goes, it releases the connection point and clears the list, so a later add_ starts over. All
 * add_ and remove_ calls lock on the provider instance, so they run one at a time.
 */
namespace QuataRel
{
    using System;
    
    internal sealed partial class _ICommandEditEvents_EventProvider : QuataRel._ICommandEditEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object whose connection point Init looks up; the constructor sets it once and
        /// nothing here changes it afterwards.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per handler added, in add order. It is null before the first add_
        /// and again after the last sink is removed, and remove_ reads null as a count of zero.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection point is held. add_ uses that to decide whether Init must run,
        /// and remove_ sets it back to null after releasing it when the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface named by the fixed IID and starts
        /// a new, empty sink list. add_ calls it only while m_ConnectionPoint is null and the
        /// provider lock is held. If FindConnectionPoint throws, neither field has been assigned
        /// yet.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            // Interface ID passed to FindConnectionPoint; the Guid(byte[]) constructor requires
            // exactly 16 bytes.
            System.Guid tmpIID = new System.Guid(new byte[] {
                    161, 
                    239, 
                    98, 
                    224, 
                    124, 
                    159, 
                    122, 
                    69, 
                    156, 
                    140, 
                    17, 
                    254, 
                    34, 
                    31, 
                    33, 
                    65});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // The result reaches the field only after the lookup returns, so a throw leaves the
            // provider unconnected and the next add_ tries Init again.
            this.m_ConnectionPoint = tmpConnectionPoint;
            // The list is created together with the connection point, and remove_ clears both
            // together, so the two fields are only ever null at the same time.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Registers a DblClick handler by giving it a sink of its own. Adding the same delegate
        /// twice leaves two sinks and two COM connections, and one remove_DblClick takes away only
        /// one of them.
        /// </summary>
        public void add_DblClick(QuataRel._ICommandEditEvents_DblClickEventHandler handler)
        {
            // Locking the instance keeps a concurrent remove_ from releasing the connection point
            // between the null check and Advise. The finally block frees the lock even when Init
            // or Advise throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connection is lazy: the first add_ for any event, or the first add_ after the
                // last removal, runs Init.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // One sink per handler keeps cookies one-to-one with handlers, so unadvising one
                // handler never disconnects another.
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise hands the sink to the COM source and returns the cookie for this
                // connection. If it throws, nothing is added to the list and the lock is still
                // released.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // remove_ passes this cookie to Unadvise, so it must be stored on the same sink
                // object that goes into the list.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the DblClick slot is assigned here; the remove_ methods for other events
                // compare only their own slot, so they pass this sink over.
                tmpSinkHelper.m_DblClickDelegate = handler;
                // Appended last, so a sink enters the list only after it is advised and holds its
                // cookie and delegate.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Undoes one add_DblClick by scanning the list in add order and unadvising the first sink
        /// whose DblClick delegate equals handler. A handler never added, a null handler, or an
        /// empty or null list leaves everything unchanged.
        /// </summary>
        public void remove_DblClick(QuataRel._ICommandEditEvents_DblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is the count before removal, so count <= 1 below means the sink being
                // removed was the only one, whatever event it served.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                // Skips the scan when there are no sinks, including the null list left by the last
                // removal.
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Sinks added for other events are skipped here when their DblClick slot
                        // is null, and the check also keeps Equals from being called on null.
                        if ((tmpSinkHelper.m_DblClickDelegate != null))
                        {
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method and object matches the one that was
                            // added.
                            if (tmpSinkHelper.m_DblClickDelegate.Equals(handler))
                            {
                                // The sink leaves the list before Unadvise is called, so it is
                                // already gone from the list if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: sinks for Click and DblClick give count 2, so removing
                                // DblClick keeps the connection; removing Click afterwards sees
                                // count 1 and releases it.
                                if ((count <= 1))
                                {
                                    // Drops this wrapper's reference to the COM connection point.
                                    // Both fields are nulled right after, so the next add_ runs
                                    // Init and looks the connection point up again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops at the first match: RemoveAt has shifted later items down,
                                // so carrying on up to the old count would index past the end of
                                // the list.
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
        /// Follows the add_DblClick flow for LostFocus: take the lock, run Init if needed, advise a
        /// new sink, store the cookie and delegate on it, and append it.
        /// </summary>
        public void add_LostFocus(QuataRel._ICommandEditEvents_LostFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Init also replaces the sink list; no sinks are lost, because the list and
                    // the connection point are only null together.
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                // Each Advise opens a separate connection, so n handlers of any mix of events mean
                // n connections from the source to this provider's sinks.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_LostFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink holding an equal LostFocus delegate; sinks for other events are
        /// passed over, since only the LostFocus slot is compared.
        /// </summary>
        public void remove_LostFocus(QuataRel._ICommandEditEvents_LostFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_LostFocusDelegate != null))
                        {
                            if (tmpSinkHelper.m_LostFocusDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so a value of 1 here means
                                // the list is now empty.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Clearing the list along with the connection point makes
                                    // later remove_ calls see count 0 until a new add_ runs Init.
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
        /// Adds a GotFocus handler the same way, under the instance lock shared by every add_ and
        /// remove_ in this class.
        /// </summary>
        public void add_GotFocus(QuataRel._ICommandEditEvents_GotFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                // If Advise throws after a fresh Init, Init's work is kept: the connection point
                // stays set and the list stays empty, so the next add_ skips Init.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_GotFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes away one GotFocus registration per call. A delegate added twice needs two calls,
        /// and the first call finds the earlier sink.
        /// </summary>
        public void remove_GotFocus(QuataRel._ICommandEditEvents_GotFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_GotFocusDelegate != null))
                        {
                            if (tmpSinkHelper.m_GotFocusDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie add_GotFocus stored on this exact sink,
                                // so other sinks stay connected, even ones carrying the same
                                // handler.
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
        /// Registers a ContextClick handler on a new, separately advised sink.
        /// </summary>
        public void add_ContextClick(QuataRel._ICommandEditEvents_ContextClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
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
        /// Removes one ContextClick registration and releases the connection point if it was the
        /// last sink of any kind.
        /// </summary>
        public void remove_ContextClick(QuataRel._ICommandEditEvents_ContextClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_ContextClickDelegate != null))
                        {
                            // Example: list [KeyUp sink, ContextClick sink] gives count 2. At i =
                            // 0 the ContextClick slot is null and the sink is skipped; i = 1
                            // matches, RemoveAt(1) runs, and the connection is kept.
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
        /// Registers a KeyUp handler; Init runs first if no connection point is currently held.
        /// </summary>
        public void add_KeyUp(QuataRel._ICommandEditEvents_KeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose KeyUp delegate equals handler and unadvises it by its own
        /// cookie.
        /// </summary>
        public void remove_KeyUp(QuataRel._ICommandEditEvents_KeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_KeyUpDelegate != null))
                        {
                            if (tmpSinkHelper.m_KeyUpDelegate.Equals(handler))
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
        /// Registers a KeyPress handler on its own advised sink under the instance lock.
        /// </summary>
        public void add_KeyPress(QuataRel._ICommandEditEvents_KeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_KeyPressDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one KeyPress registration; when nothing matches, the loop ends without changing
        /// the list or the connection.
        /// </summary>
        public void remove_KeyPress(QuataRel._ICommandEditEvents_KeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_KeyPressDelegate != null))
                        {
                            if (tmpSinkHelper.m_KeyPressDelegate.Equals(handler))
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
        /// Registers a KeyDown handler; the sink joins the list only after Advise has succeeded.
        /// </summary>
        public void add_KeyDown(QuataRel._ICommandEditEvents_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one KeyDown registration, releasing the connection point when the list held only
        /// that sink.
        /// </summary>
        public void remove_KeyDown(QuataRel._ICommandEditEvents_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_KeyDownDelegate != null))
                        {
                            if (tmpSinkHelper.m_KeyDownDelegate.Equals(handler))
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
        /// Registers a Change handler with a new sink and its own cookie.
        /// </summary>
        public void add_Change(QuataRel._ICommandEditEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose Change delegate equals handler; later duplicates stay
        /// advised.
        /// </summary>
        public void remove_Change(QuataRel._ICommandEditEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_ChangeDelegate != null))
                        {
                            if (tmpSinkHelper.m_ChangeDelegate.Equals(handler))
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
        /// Registers a Highlight handler through the same lazy-connect-then-advise sequence.
        /// </summary>
        public void add_Highlight(QuataRel._ICommandEditEvents_HighlightEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_HighlightDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one Highlight registration and unadvises that sink's cookie.
        /// </summary>
        public void remove_Highlight(QuataRel._ICommandEditEvents_HighlightEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((tmpSinkHelper.m_HighlightDelegate != null))
                        {
                            if (tmpSinkHelper.m_HighlightDelegate.Equals(handler))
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
        /// Registers a Click handler on a fresh sink under the instance lock.
        /// </summary>
        public void add_Click(QuataRel._ICommandEditEvents_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = new QuataRel._ICommandEditEvents_SinkHelper();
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
        /// Removes one Click registration; if it was the last sink, the connection point and list
        /// are cleared for a later Init.
        /// </summary>
        public void remove_Click(QuataRel._ICommandEditEvents_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int i = 0;
                if ((0 < count))
                {
                    for (; (i < count); i = (i + 1))
                    {
                        QuataRel._ICommandEditEvents_SinkHelper tmpSinkHelper = ((QuataRel._ICommandEditEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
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
        /// Stores the event source. The cast throws InvalidCastException when container does not
        /// implement UCOMIConnectionPointContainer; a null container is accepted and fails only
        /// when the first add_ calls Init.
        /// </summary>
        public _ICommandEditEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Runs Finalize on this instance through reflection, using the method declared on
            // object.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization afterwards keeps the garbage collector from running
            // Finalize again for this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
