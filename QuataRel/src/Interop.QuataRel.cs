/*
 * Bridges COM connection-point events to .NET delegates. Each provider wraps a connection-point
 * container and looks up the connection point for its event interface when the first handler is
 * added. Every add then creates a new sink helper, registers it with Advise, and records it in a
 * list that all events of that provider share. The COM source calls a sink helper, and each
 * callback forwards to the delegate stored for that event, if there is one. A removal finds the
 * first helper whose delegate equals the handler and unregisters it with Unadvise; once the last
 * helper is gone, the provider releases the connection point so the next add starts over.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;

namespace QuataRel
{
/// <summary>
/// COM-callable sink for the edit events source. ClassInterfaceType.None generates no class
/// interface, so COM sees only the implemented event interface. The provider creates one instance
/// per subscribed handler.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _ICustomizeImageEditEvents_SinkHelper : _ICustomizeImageEditEvents
{
    /// <summary>
    /// Cookie that Advise returned for this helper. The provider passes it back to Unadvise to end
    /// exactly this subscription and no other.
    /// </summary>
    public int m_dwCookie;
    /// <summary>
    /// Delegate that Change forwards to. The provider stores it only after Advise has returned.
    /// </summary>
    public _ICustomizeImageEditEvents_ChangeEventHandler m_ChangeDelegate;

    internal _ICustomizeImageEditEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ChangeDelegate = null;
    }

    /// <summary>
    /// The COM source calls this when the event fires. If the delegate is null the call does
    /// nothing, including a callback that arrives between Advise and the storing of the delegate.
    /// </summary>
    public void Change()
    {
        if (this.m_ChangeDelegate != null)
        {
            this.m_ChangeDelegate();
        }
    }
}

internal sealed partial class _ICustomizeImageEditEvents_EventProvider : _ICustomizeImageEditEvents_Event, IDisposable
{
    /// <summary>
    /// Registered sink helpers, in the order they were added. It is null before the first add and
    /// again after the last removal.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Source object passed to the constructor. It is kept for the provider's whole life so that
    /// Init can look up the connection point again after a full release.
    /// </summary>
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// A null value means nothing is subscribed. Each add checks this to decide whether Init must
    /// run first.
    /// </summary>
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Gets the connection point for the event interface id and starts an empty helper list. It
    /// runs only from an add, under the lock, while the connection point is null. The list is null
    /// at those times too, so no live helper record is discarded.
    /// </summary>
    private void Init()
    {
        UCOMIConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[] { 0x7a, 0xc6, 0x75, 0x51, 230, 0x44, 12, 0x47, 0x8e, 0x36, 0xe3, 0x15, 0xf6, 0xb6, 0xa3, 0xd0 });
        // The interface id is passed by ref because the COM signature takes a pointer to it.
        this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        this.m_ConnectionPoint = (UCOMIConnectionPoint) ppCP;
        this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Subscribes one handler by giving it its own sink and its own COM subscription. Adding the
    /// same handler twice therefore gives two callbacks per event and needs two removals.
    /// </summary>
    public void add_Change(_ICustomizeImageEditEvents_ChangeEventHandler handler)
    {
        // Locks on the provider so that adds and removes see a consistent list and connection
        // point. The finally block releases the lock even when Init or Advise throws.
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                // This is the first subscription, or the first one after everything was removed,
                // so the connection point is fetched now.
                this.Init();
            }
            _ICustomizeImageEditEvents_SinkHelper helper2 = new _ICustomizeImageEditEvents_SinkHelper();
            int pdwCookie = 0;
            // Advise registers the helper with the COM source and returns a cookie. If Advise
            // throws, the helper never reaches the list.
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_ChangeDelegate = handler;
            // The helper is recorded only after Advise succeeds, so every entry in the list holds
            // a cookie that Unadvise accepts.
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Unsubscribes the first helper whose delegate equals the handler; delegates are equal when
    /// they share target and method. A handler that was never added, or a call with no
    /// subscriptions, leaves everything unchanged.
    /// </summary>
    public void remove_Change(_ICustomizeImageEditEvents_ChangeEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // A null list means nothing is subscribed, so the count is zero and the loop is
            // skipped.
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICustomizeImageEditEvents_SinkHelper helper2 = (_ICustomizeImageEditEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                // The null check passes over helpers that have no delegate for this event.
                if ((helper2.m_ChangeDelegate != null) && helper2.m_ChangeDelegate.Equals(handler))
                {
                    // The loop breaks right after this removal, so the count read earlier and the
                    // shifted indexes are not used again.
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    // The count was taken before the removal, so a value of 1 means the list is
                    // now empty. For example, with two handlers the first removal sees 2 and keeps
                    // the connection point, and the second sees 1 and releases it.
                    if (count == 1)
                    {
                        // Releases the wrapper for the connection point and clears both fields.
                        // The next add then runs Init and gets a fresh connection point.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Only stores the source. The cast throws InvalidCastException if the object does not
    /// implement the container interface. No connection is made until the first handler is added.
    /// </summary>
    public _ICustomizeImageEditEvents_EventProvider(object RCWConnectionPointContainer)
    {
        this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) RCWConnectionPointContainer;
    }

    /// <summary>
    /// Invokes the Finalize method declared on object through reflection, and MethodInfo.Invoke
    /// dispatches it virtually on this instance. It then tells the GC not to run finalization for
    /// this object again.
    /// </summary>
    public void Dispose()
    {
        typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// COM-callable sink for the MRU file list command events. It has a field for each event, but the
/// provider fills only the field for the event being subscribed, so each instance passes on one
/// event and ignores the others.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _ICommandMRUFileListEvents_SinkHelper : _ICommandMRUFileListEvents
{
    /// <summary>
    /// Cookie from Advise, which is later given to Unadvise for this helper alone.
    /// </summary>
    public int m_dwCookie;
    public _ICommandMRUFileListEvents_DblClickEventHandler m_DblClickDelegate;
    public _ICommandMRUFileListEvents_ContextClickEventHandler m_ContextClickDelegate;
    public _ICommandMRUFileListEvents_HighlightEventHandler m_HighlightDelegate;
    public _ICommandMRUFileListEvents_ClickEventHandler m_ClickDelegate;

    internal _ICommandMRUFileListEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_DblClickDelegate = null;
        this.m_ContextClickDelegate = null;
        this.m_HighlightDelegate = null;
        this.m_ClickDelegate = null;
    }

    /// <summary>
    /// Forwards Cancel to the DblClick delegate exactly as the source supplied it.
    /// </summary>
    public void DblClick(EventBoolean Cancel)
    {
        if (this.m_DblClickDelegate != null)
        {
            this.m_DblClickDelegate(Cancel);
        }
    }

    /// <summary>
    /// Passes the context type and the Cancel argument straight through, and only when a
    /// ContextClick delegate is set.
    /// </summary>
    public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel)
    {
        if (this.m_ContextClickDelegate != null)
        {
            this.m_ContextClickDelegate(ContextType, Cancel);
        }
    }

    /// <summary>
    /// Forwards the highlight state, or does nothing if this helper was created for a different
    /// event.
    /// </summary>
    public void Highlight(CommandHighlightStateConstants State)
    {
        if (this.m_HighlightDelegate != null)
        {
            this.m_HighlightDelegate(State);
        }
    }

    /// <summary>
    /// Click carries no arguments, so the helper only checks for a delegate and calls it.
    /// </summary>
    public void Click()
    {
        if (this.m_ClickDelegate != null)
        {
            this.m_ClickDelegate();
        }
    }
}

internal sealed partial class _ICommandMRUFileListEvents_EventProvider : _ICommandMRUFileListEvents_Event, IDisposable
{
    /// <summary>
    /// One list serves all four events, so the count in each remove method also includes helpers
    /// created for the other events.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Same lazy lookup as the edit events provider, but with this provider's own event interface
    /// id. It runs only while the connection point is null.
    /// </summary>
    private void Init()
    {
        UCOMIConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[] { 0x69, 0xea, 0xf9, 0x33, 0x86, 0xdd, 0xcd, 0x4a, 0x98, 0x84, 0x13, 120, 6, 0xd6, 0xef, 0x60 });
        this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        this.m_ConnectionPoint = (UCOMIConnectionPoint) ppCP;
        this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Follows the same steps as every add here: take the lock, run Init if needed, advise a new
    /// helper on its own, then set only its DblClick field.
    /// </summary>
    public void add_DblClick(_ICommandMRUFileListEvents_DblClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandMRUFileListEvents_SinkHelper helper2 = new _ICommandMRUFileListEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_DblClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Matches only on the DblClick field; helpers for other events have it null and are skipped.
    /// Because the list is shared, the connection point is released only when this removal empties
    /// the whole list. With one DblClick and one Click handler, removing DblClick sees a count of 2
    /// and keeps the connection point.
    /// </summary>
    public void remove_DblClick(_ICommandMRUFileListEvents_DblClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandMRUFileListEvents_SinkHelper helper2 = (_ICommandMRUFileListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_DblClickDelegate != null) && helper2.m_DblClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    // True only when the removed helper was the last one of any event in the
                    // shared list.
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Adds a ContextClick subscription with its own helper and cookie. Other events' subscriptions
    /// are not affected.
    /// </summary>
    public void add_ContextClick(_ICommandMRUFileListEvents_ContextClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandMRUFileListEvents_SinkHelper helper2 = new _ICommandMRUFileListEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_ContextClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first helper whose ContextClick delegate equals the handler. The connection
    /// point stays as long as helpers for other events remain.
    /// </summary>
    public void remove_ContextClick(_ICommandMRUFileListEvents_ContextClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandMRUFileListEvents_SinkHelper helper2 = (_ICommandMRUFileListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_ContextClickDelegate != null) && helper2.m_ContextClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Adds a Highlight subscription. If it is the first of any event, it also triggers Init.
    /// </summary>
    public void add_Highlight(_ICommandMRUFileListEvents_HighlightEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandMRUFileListEvents_SinkHelper helper2 = new _ICommandMRUFileListEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_HighlightDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes one Highlight subscription. A second, identical registration needs a second call.
    /// </summary>
    public void remove_Highlight(_ICommandMRUFileListEvents_HighlightEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandMRUFileListEvents_SinkHelper helper2 = (_ICommandMRUFileListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_HighlightDelegate != null) && helper2.m_HighlightDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Adds a Click subscription; a failed Advise leaves the list unchanged.
    /// </summary>
    public void add_Click(_ICommandMRUFileListEvents_ClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandMRUFileListEvents_SinkHelper helper2 = new _ICommandMRUFileListEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_ClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first matching Click helper and unadvises its cookie. The connection point is
    /// released only if the list held just that helper.
    /// </summary>
    public void remove_Click(_ICommandMRUFileListEvents_ClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandMRUFileListEvents_SinkHelper helper2 = (_ICommandMRUFileListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_ClickDelegate != null) && helper2.m_ClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Stores the source without connecting to it; the first add performs the lookup.
    /// </summary>
    public _ICommandMRUFileListEvents_EventProvider(object RCWConnectionPointContainer)
    {
        this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) RCWConnectionPointContainer;
    }

    /// <summary>
    /// Runs the Finalize method through reflection, as the edit events provider does, then
    /// suppresses further finalization.
    /// </summary>
    public void Dispose()
    {
        typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// COM-callable sink for the tool button command events. It holds five delegate slots, of which the
/// provider sets only the one for the event being subscribed.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _ICommandToolButtonEvents_SinkHelper : _ICommandToolButtonEvents
{
    /// <summary>
    /// Cookie issued by Advise for this helper.
    /// </summary>
    public int m_dwCookie;
    public _ICommandToolButtonEvents_DblClickEventHandler m_DblClickDelegate;
    public _ICommandToolButtonEvents_HotKeyPressEventHandler m_HotKeyPressDelegate;
    public _ICommandToolButtonEvents_ContextClickEventHandler m_ContextClickDelegate;
    public _ICommandToolButtonEvents_HighlightEventHandler m_HighlightDelegate;
    public _ICommandToolButtonEvents_ClickEventHandler m_ClickDelegate;

    internal _ICommandToolButtonEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_DblClickDelegate = null;
        this.m_HotKeyPressDelegate = null;
        this.m_ContextClickDelegate = null;
        this.m_HighlightDelegate = null;
        this.m_ClickDelegate = null;
    }

    public void DblClick(EventBoolean Cancel)
    {
        if (this.m_DblClickDelegate != null)
        {
            this.m_DblClickDelegate(Cancel);
        }
    }

    /// <summary>
    /// Forwards the hot key code and the Cancel argument together, if a HotKeyPress delegate is
    /// set.
    /// </summary>
    public void HotKeyPress(HotKey Code, EventBoolean Cancel)
    {
        if (this.m_HotKeyPressDelegate != null)
        {
            this.m_HotKeyPressDelegate(Code, Cancel);
        }
    }

    /// <summary>
    /// Does nothing unless this helper was created through add_ContextClick.
    /// </summary>
    public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel)
    {
        if (this.m_ContextClickDelegate != null)
        {
            this.m_ContextClickDelegate(ContextType, Cancel);
        }
    }

    /// <summary>
    /// Passes the highlight state to the Highlight delegate when one is set.
    /// </summary>
    public void Highlight(CommandHighlightStateConstants State)
    {
        if (this.m_HighlightDelegate != null)
        {
            this.m_HighlightDelegate(State);
        }
    }

    /// <summary>
    /// Calls the Click delegate if one is set; otherwise it returns without effect.
    /// </summary>
    public void Click()
    {
        if (this.m_ClickDelegate != null)
        {
            this.m_ClickDelegate();
        }
    }
}

internal sealed partial class _ICommandToolButtonEvents_EventProvider : _ICommandToolButtonEvents_Event, IDisposable
{
    /// <summary>
    /// Shared list of helpers for all five tool button events. The last removal of any event sets
    /// it to null.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the tool button event interface id and creates the helper
    /// list.
    /// </summary>
    private void Init()
    {
        UCOMIConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[] { 0x51, 0xc4, 0xc2, 0x58, 0xb0, 0x6c, 0x86, 0x41, 0xb3, 0x6f, 80, 0x5b, 0xc5, 0xb6, 0x8b, 1 });
        this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        this.m_ConnectionPoint = (UCOMIConnectionPoint) ppCP;
        this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// New DblClick subscription: Init runs first if nothing is connected, then a dedicated helper
    /// is advised.
    /// </summary>
    public void add_DblClick(_ICommandToolButtonEvents_DblClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandToolButtonEvents_SinkHelper helper2 = new _ICommandToolButtonEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_DblClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Only helpers whose DblClick delegate equals the handler match. Helpers for HotKeyPress,
    /// Click and the other events are skipped by the null check.
    /// </summary>
    public void remove_DblClick(_ICommandToolButtonEvents_DblClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandToolButtonEvents_SinkHelper helper2 = (_ICommandToolButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_DblClickDelegate != null) && helper2.m_DblClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a HotKeyPress handler with its own helper and cookie.
    /// </summary>
    public void add_HotKeyPress(_ICommandToolButtonEvents_HotKeyPressEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandToolButtonEvents_SinkHelper helper2 = new _ICommandToolButtonEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_HotKeyPressDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes one HotKeyPress subscription. The release happens only if the shared list held this
    /// single helper.
    /// </summary>
    public void remove_HotKeyPress(_ICommandToolButtonEvents_HotKeyPressEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandToolButtonEvents_SinkHelper helper2 = (_ICommandToolButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_HotKeyPressDelegate != null) && helper2.m_HotKeyPressDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a ContextClick handler; the stored cookie lets it be unadvised independently of
    /// the others.
    /// </summary>
    public void add_ContextClick(_ICommandToolButtonEvents_ContextClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandToolButtonEvents_SinkHelper helper2 = new _ICommandToolButtonEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_ContextClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first ContextClick helper that matches. Later duplicates stay registered.
    /// </summary>
    public void remove_ContextClick(_ICommandToolButtonEvents_ContextClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandToolButtonEvents_SinkHelper helper2 = (_ICommandToolButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_ContextClickDelegate != null) && helper2.m_ContextClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a Highlight handler under the provider lock.
    /// </summary>
    public void add_Highlight(_ICommandToolButtonEvents_HighlightEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandToolButtonEvents_SinkHelper helper2 = new _ICommandToolButtonEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_HighlightDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first matching Highlight helper and unadvises it by its cookie.
    /// </summary>
    public void remove_Highlight(_ICommandToolButtonEvents_HighlightEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandToolButtonEvents_SinkHelper helper2 = (_ICommandToolButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_HighlightDelegate != null) && helper2.m_HighlightDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a Click handler. Advise runs before the helper is listed, so only successful
    /// registrations are kept.
    /// </summary>
    public void add_Click(_ICommandToolButtonEvents_ClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ICommandToolButtonEvents_SinkHelper helper2 = new _ICommandToolButtonEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(helper2, out pdwCookie);
            helper2.m_dwCookie = pdwCookie;
            helper2.m_ClickDelegate = handler;
            this.m_aEventSinkHelpers.Add(helper2);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes one Click subscription. Removing a handler that was never added does nothing.
    /// </summary>
    public void remove_Click(_ICommandToolButtonEvents_ClickEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICommandToolButtonEvents_SinkHelper helper2 = (_ICommandToolButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                if ((helper2.m_ClickDelegate != null) && helper2.m_ClickDelegate.Equals(handler))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(helper2.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Keeps the source object; no lookup happens until the first add.
    /// </summary>
    public _ICommandToolButtonEvents_EventProvider(object RCWConnectionPointContainer)
    {
        this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) RCWConnectionPointContainer;
    }

    /// <summary>
    /// Calls Finalize through reflection, then suppresses finalization for this instance.
    /// </summary>
    public void Dispose()
    {
        typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// COM-callable sink for the combo box command events. Each of its eleven callbacks forwards to its
/// own delegate slot and is ignored while that slot is null.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _ICommandComboBoxEvents_SinkHelper : _ICommandComboBoxEvents
{
    /// <summary>
    /// Cookie from Advise, which Unadvise needs to end this helper's subscription.
    /// </summary>
    public int m_dwCookie;
    public _ICommandComboBoxEvents_DblClickEventHandler m_DblClickDelegate;
    public _ICommandComboBoxEvents_LostFocusEventHandler m_LostFocusDelegate;
    public _ICommandComboBoxEvents_GotFocusEventHandler m_GotFocusDelegate;
    public _ICommandComboBoxEvents_DropDownEventHandler m_DropDownDelegate;
    public _ICommandComboBoxEvents_ContextClickEventHandler m_ContextClickDelegate;
    public _ICommandComboBoxEvents_KeyUpEventHandler m_KeyUpDelegate;
    public _ICommandComboBoxEvents_KeyPressEventHandler m_KeyPressDelegate;
    public _ICommandComboBoxEvents_KeyDownEventHandler m_KeyDownDelegate;
    public _ICommandComboBoxEvents_ChangeEventHandler m_ChangeDelegate;
    public _ICommandComboBoxEvents_HighlightEventHandler m_HighlightDelegate;
    public _ICommandComboBoxEvents_ClickEventHandler m_ClickDelegate;

    internal _ICommandComboBoxEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_DblClickDelegate = null;
        this.m_LostFocusDelegate = null;
        this.m_GotFocusDelegate = null;
        this.m_DropDownDelegate = null;
        this.m_ContextClickDelegate = null;
        this.m_KeyUpDelegate = null;
        this.m_KeyPressDelegate = null;
        this.m_KeyDownDelegate = null;
        this.m_ChangeDelegate = null;
        this.m_HighlightDelegate = null;
        this.m_ClickDelegate = null;
    }

    /// <summary>
    /// Forwards Cancel unchanged to the DblClick delegate.
    /// </summary>
    public void DblClick(EventBoolean Cancel)
    {
        if (this.m_DblClickDelegate != null)
        {
            this.m_DblClickDelegate(Cancel);
        }
    }

    /// <summary>
    /// Passes the control that lost focus through to the delegate.
    /// </summary>
    public void LostFocus(CommandBarControl Ctrl)
    {
        if (this.m_LostFocusDelegate != null)
        {
            this.m_LostFocusDelegate(Ctrl);
        }
    }

    /// <summary>
    /// Passes the control that received focus through to the delegate.
    /// </summary>
    public void GotFocus(CommandBarControl Ctrl)
    {
        if (this.m_GotFocusDelegate != null)
        {
            this.m_GotFocusDelegate(Ctrl);
        }
    }

    /// <summary>
    /// DropDown carries no arguments; the helper only checks for a delegate and calls it.
    /// </summary>
    public void DropDown()
    {
        if (this.m_DropDownDelegate != null)
        {
            this.m_DropDownDelegate();
        }
    }

    /// <summary>
    /// Forwards the context type and Cancel when a ContextClick delegate is set.
    /// </summary>
    public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel)
    {
        if (this.m_ContextClickDelegate != null)
        {
            this.m_ContextClickDelegate(ContextType, Cancel);
        }
    }

    /// <summary>
    /// Key code and shift state are forwarded as the source supplies them.
    /// </summary>
    public void KeyUp(EventInteger KeyAscii, EventInteger shift)
    {
        if (this.m_KeyUpDelegate != null)
        {
            this.m_KeyUpDelegate(KeyAscii, shift);
        }
    }

    /// <summary>
    /// KeyPress forwards only the key code, with no shift argument.
    /// </summary>
    public void KeyPress(EventInteger KeyAscii)
    {
        if (this.m_KeyPressDelegate != null)
        {
            this.m_KeyPressDelegate(KeyAscii);
        }
    }

    /// <summary>
    /// Same argument shape as KeyUp, but routed to the KeyDown delegate.
    /// </summary>
    public void KeyDown(EventInteger KeyAscii, EventInteger shift)
    {
        if (this.m_KeyDownDelegate != null)
        {
            this.m_KeyDownDelegate(KeyAscii, shift);
        }
    }

    /// <summary>
    /// Forwards the text and the Cancel argument as received.
    /// </summary>
    public void Change(EventString Text, EventBoolean Cancel)
    {
        if (this.m_ChangeDelegate != null)
        {
            this.m_ChangeDelegate(Text, Cancel);
        }
    }

    /// <summary>
    /// Forwards the highlight state when a Highlight delegate is set.
    /// </summary>
    public void Highlight(CommandHighlightStateConstants State)
    {
        if (this.m_HighlightDelegate != null)
        {
            this.m_HighlightDelegate(State);
        }
    }

    /// <summary>
    /// Calls the Click delegate if one is set.
    /// </summary>
    public void Click()
    {
        if (this.m_ClickDelegate != null)
        {
            this.m_ClickDelegate();
        }
    }
}
}
