/*
 * Bridges COM connection-point events to .NET delegates for two event interfaces. The provider
 * class looks up the connection point on first subscription, then gives every added handler its
 * own sink helper object with its own Advise cookie. It keeps those helpers in a list so a later
 * remove can find the matching one and Unadvise it. When the last helper is removed, the
 * connection point is released and the list dropped, so the next add starts over from lookup. The
 * sink helper classes are the objects the COM source calls; each forwards a call to whichever
 * delegate slot is set.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICommandCustomPopupEvents_SinkHelper : _ICommandCustomPopupEvents
    {
        /// <summary>
        /// One slot per event; the provider's add_X method sets only the X slot on a new helper and
        /// leaves the rest null.
        /// </summary>
        public _ICommandCustomPopupEvents_DblClickEventHandler m_DblClickDelegate;
        public _ICommandCustomPopupEvents_HidePopupEventHandler m_HidePopupDelegate;
        public _ICommandCustomPopupEvents_HighlightEventHandler m_HighlightDelegate;
        public _ICommandCustomPopupEvents_ShowPopupEventHandler m_ShowPopupDelegate;
        public _ICommandCustomPopupEvents_ContextClickEventHandler m_ContextClickDelegate;
        public _ICommandCustomPopupEvents_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. remove_X hands it to Unadvise to disconnect
        /// this exact helper and no other.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// A null slot makes the call a no-op, which is how a helper advised for Click ignores
        /// DblClick and the other events.
        /// </summary>
        public void DblClick(EventBoolean Cancel) => m_DblClickDelegate?.Invoke(Cancel);

        public void HidePopup() => m_HidePopupDelegate?.Invoke();

        public void Highlight(CommandHighlightStateConstants State) => m_HighlightDelegate?.Invoke(State);

        public void ShowPopup() => m_ShowPopupDelegate?.Invoke();

        /// <summary>
        /// Cancel is passed straight through, so a handler can set it to tell the source to cancel
        /// the action.
        /// </summary>
        public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel) => m_ContextClickDelegate?.Invoke(ContextType, Cancel);

        public void Click() => m_ClickDelegate?.Invoke();

        /// <summary>
        /// Internal, so only code in this assembly such as the provider creates helpers; they start
        /// unadvised with every slot empty.
        /// </summary>
        internal _ICommandCustomPopupEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DblClickDelegate = null;
            m_HidePopupDelegate = null;
            m_HighlightDelegate = null;
            m_ShowPopupDelegate = null;
            m_ContextClickDelegate = null;
            m_ClickDelegate = null;
        }
    }

    internal sealed partial class _ICommandCustomPopupEvents_EventProvider : _ICommandCustomPopupEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's lifetime so Init can look up the connection point again after
        /// the last handler is removed.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in add order. It is null both before the first
        /// add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handlers are connected; every add_X checks this to decide whether to call
        /// Init.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called lazily under the lock by the first add, and again by the first add after a full
        /// teardown.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint tmpConnectionPoint = null;
            // The interface ID of the outgoing event interface whose connection point is requested
            // from the container.
            Guid tmpIID = new Guid(0x7E8A7E34, 0xE361, 0x4872, 0x8A, 0xDD, 0xB1, 0xE7, 0x9A, 0x7F, 0x41, 0x1A);
            // FindConnectionPoint is expected to fail if the container does not support this event
            // interface, so Init does not finish and the add that called it never advises.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // A fresh list replaces any earlier one, which remove_X sets to null during teardown.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adding the same handler twice creates two helpers and two Advise connections, so it runs
        /// twice per event until it is removed twice.
        /// </summary>
        public void add_DblClick(_ICommandCustomPopupEvents_DblClickEventHandler handler)
        {
            // Locking on the instance serializes every add and remove, so Init, the list and the
            // connection point change together.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                // Advise registers the helper with the source, which will then call its methods
                // until Unadvise is called with this cookie.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose DblClick slot equals the handler; a handler that was
        /// never added, or a call made while no list exists, changes nothing.
        /// </summary>
        public void remove_DblClick(_ICommandCustomPopupEvents_DblClickEventHandler handler)
        {
            lock (this)
            {
                // With no list the count is 0 and the loop body never runs.
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals compares target and method, so a newly created delegate for
                    // the same instance method still matches.
                    if (tmpSinkHelper.m_DblClickDelegate != null && tmpSinkHelper.m_DblClickDelegate.Equals(handler))
                    {
                        // Breaking right after RemoveAt keeps the stale count and shifted indexes
                        // from being used again.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // count was read before RemoveAt. For example, with one helper, count is
                        // 1, the list becomes empty, and the connection point is released; with
                        // three helpers, count is 3 and nothing is torn down.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Clearing the list and connection point makes the next add call Init
                            // again.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern as add_DblClick, filling the HidePopup slot.
        /// </summary>
        public void add_HidePopup(_ICommandCustomPopupEvents_HidePopupEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_HidePopupDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same remove and teardown logic as remove_DblClick, matched on the HidePopup slot.
        /// </summary>
        public void remove_HidePopup(_ICommandCustomPopupEvents_HidePopupEventHandler handler)
        {
            lock (this)
            {
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_HidePopupDelegate != null && tmpSinkHelper.m_HidePopupDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern, filling the Highlight slot; the helper forwards the highlight state
        /// value unchanged.
        /// </summary>
        public void add_Highlight(_ICommandCustomPopupEvents_HighlightEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_HighlightDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same remove and teardown logic, matched on the Highlight slot.
        /// </summary>
        public void remove_Highlight(_ICommandCustomPopupEvents_HighlightEventHandler handler)
        {
            lock (this)
            {
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_HighlightDelegate != null && tmpSinkHelper.m_HighlightDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern, filling the ShowPopup slot.
        /// </summary>
        public void add_ShowPopup(_ICommandCustomPopupEvents_ShowPopupEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ShowPopupDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same remove and teardown logic, matched on the ShowPopup slot.
        /// </summary>
        public void remove_ShowPopup(_ICommandCustomPopupEvents_ShowPopupEventHandler handler)
        {
            lock (this)
            {
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_ShowPopupDelegate != null && tmpSinkHelper.m_ShowPopupDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern, filling the ContextClick slot.
        /// </summary>
        public void add_ContextClick(_ICommandCustomPopupEvents_ContextClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ContextClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same remove and teardown logic, matched on the ContextClick slot.
        /// </summary>
        public void remove_ContextClick(_ICommandCustomPopupEvents_ContextClickEventHandler handler)
        {
            lock (this)
            {
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_ContextClickDelegate != null && tmpSinkHelper.m_ContextClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same add pattern, filling the Click slot.
        /// </summary>
        public void add_Click(_ICommandCustomPopupEvents_ClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = new _ICommandCustomPopupEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same remove and teardown logic, matched on the Click slot.
        /// </summary>
        public void remove_Click(_ICommandCustomPopupEvents_ClickEventHandler handler)
        {
            lock (this)
            {
                int count = m_aEventSinkHelpers?.Count ?? 0;
                for (int i = 0; i < count; i++)
                {
                    _ICommandCustomPopupEvents_SinkHelper tmpSinkHelper = (_ICommandCustomPopupEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_ClickDelegate != null && tmpSinkHelper.m_ClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container; the connection point is not looked up until the first handler
        /// is added.
        /// </summary>
        public _ICommandCustomPopupEvents_EventProvider(Object container)
        {
            // The cast to UCOMIConnectionPointContainer throws InvalidCastException if the object
            // passed in does not implement that interface.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Looks up the non-public instance Finalize method declared on object by reflection,
        /// invokes it on this instance, and then suppresses later finalization.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same forwarding pattern as the popup sink helper, applied to toolbar events; each instance
    /// reacts only to the event whose slot is set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICommandBarToolBarEvents_SinkHelper : _ICommandBarToolBarEvents
    {
        /// <summary>
        /// Eight slots, one per toolbar event method below; a null slot means the call is ignored.
        /// </summary>
        public _ICommandBarToolBarEvents_DblClickEventHandler m_DblClickDelegate;
        public _ICommandBarToolBarEvents_FloatEventHandler m_FloatDelegate;
        public _ICommandBarToolBarEvents_DockEventHandler m_DockDelegate;
        public _ICommandBarToolBarEvents_ContextClickEventHandler m_ContextClickDelegate;
        public _ICommandBarToolBarEvents_ShowEventHandler m_ShowDelegate;
        public _ICommandBarToolBarEvents_ShowingEventHandler m_ShowingDelegate;
        public _ICommandBarToolBarEvents_HideEventHandler m_HideDelegate;
        public _ICommandBarToolBarEvents_HidingEventHandler m_HidingDelegate;
        /// <summary>
        /// Cookie from Advise, used to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Cancel is forwarded unchanged so a handler can set it.
        /// </summary>
        public void DblClick(EventBoolean Cancel) => m_DblClickDelegate?.Invoke(Cancel);

        public void Float() => m_FloatDelegate?.Invoke();

        public void Dock() => m_DockDelegate?.Invoke();

        /// <summary>
        /// Receives the context type and the Cancel flag and forwards both.
        /// </summary>
        public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel) => m_ContextClickDelegate?.Invoke(ContextType, Cancel);

        public void Show(VisibleStateChangedConstants Reason) => m_ShowDelegate?.Invoke(Reason);

        /// <summary>
        /// The -ing events carry Cancel so a handler can act before the state change. Show and Hide
        /// only report why the visibility changed.
        /// </summary>
        public void Showing(VisibleStateChangedConstants Reason, EventBoolean Cancel) => m_ShowingDelegate?.Invoke(Reason, Cancel);

        /// <summary>
        /// Like Show, reports only the reason for the change and carries no Cancel flag.
        /// </summary>
        public void Hide(VisibleStateChangedConstants Reason) => m_HideDelegate?.Invoke(Reason);

        /// <summary>
        /// Reason and Cancel pass straight through to the handler.
        /// </summary>
        public void Hiding(VisibleStateChangedConstants Reason, EventBoolean Cancel) => m_HidingDelegate?.Invoke(Reason, Cancel);

        /// <summary>
        /// Starts with no cookie and every slot empty, ready for a caller to fill one slot and
        /// advise it.
        /// </summary>
        internal _ICommandBarToolBarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DblClickDelegate = null;
            m_FloatDelegate = null;
            m_DockDelegate = null;
            m_ContextClickDelegate = null;
            m_ShowDelegate = null;
            m_ShowingDelegate = null;
            m_HideDelegate = null;
            m_HidingDelegate = null;
        }
    }
}
