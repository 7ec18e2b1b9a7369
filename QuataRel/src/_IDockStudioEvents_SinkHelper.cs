/*
 * Routes each call made through the _IDockStudioEvents interface to a delegate held in a public
 * field of this sink, with one field for each interface method. Every method has the same shape:
 * it reads its own field and, if the field is not null, invokes that delegate with its arguments
 * in the same order; if the field is null, the call does nothing. The fields are the only state
 * and are written from outside the class, so which calls have any effect depends on what other
 * code stored before the call arrives. The constructor leaves every field null and m_dwCookie at
 * zero.
 */
namespace QuataRel
{
    /// <summary>
    /// ClassInterfaceType.None tells COM interop to generate no class interface for this class, so
    /// COM callers reach the object only through the interfaces it implements, here
    /// _IDockStudioEvents; adding an extra public method to the class does not expose that method
    /// to COM.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IDockStudioEvents_SinkHelper : QuataRel._IDockStudioEvents
    {
        /// <summary>
        /// Each delegate field is the only target of the interface method with the same stem name,
        /// and each has its own delegate type, so a handler must match that method's parameter list
        /// exactly. Plain assignment replaces any earlier handler, while combining with += keeps
        /// both, and invocation then runs them in the order they were added.
        /// </summary>
        public QuataRel._IDockStudioEvents_PopupWindowAfterResizeEventHandler m_PopupWindowAfterResizeDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowBeforeResizeEventHandler m_PopupWindowBeforeResizeDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowAfterResizeEventHandler m_DocumentWindowAfterResizeDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowBeforeResizeEventHandler m_DocumentWindowBeforeResizeDelegate;
        public QuataRel._IDockStudioEvents_DockWindowAfterResizeEventHandler m_DockWindowAfterResizeDelegate;
        public QuataRel._IDockStudioEvents_DockWindowBeforeResizeEventHandler m_DockWindowBeforeResizeDelegate;
        /// <summary>
        /// Its handler receives three values of three different enum types from ApplicationCommand,
        /// so a mismatch in their order is caught when the code compiles.
        /// </summary>
        public QuataRel._IDockStudioEvents_ApplicationCommandEventHandler m_ApplicationCommandDelegate;
        /// <summary>
        /// This field and the next one take handlers with no parameters, because their interface
        /// methods have empty parameter lists.
        /// </summary>
        public QuataRel._IDockStudioEvents_SystemSettingChangeEventHandler m_SystemSettingChangeDelegate;
        public QuataRel._IDockStudioEvents_SystemColorChangeEventHandler m_SystemColorChangeDelegate;
        /// <summary>
        /// The three double-click fields for windows take handlers whose last parameter is an
        /// EventBoolean, while the command and command bar variants below take two parameters, with
        /// EventBoolean second.
        /// </summary>
        public QuataRel._IDockStudioEvents_PopupWindowDblClickEventHandler m_PopupWindowDblClickDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowDblClickEventHandler m_DocumentWindowDblClickDelegate;
        public QuataRel._IDockStudioEvents_DockWindowDblClickEventHandler m_DockWindowDblClickDelegate;
        public QuataRel._IDockStudioEvents_CommandDblClickEventHandler m_CommandDblClickDelegate;
        public QuataRel._IDockStudioEvents_CommandBarDblClickEventHandler m_CommandBarDblClickDelegate;
        public QuataRel._IDockStudioEvents_CommandHidePopupEventHandler m_CommandHidePopupDelegate;
        public QuataRel._IDockStudioEvents_CommandLostFocusEventHandler m_CommandLostFocusDelegate;
        public QuataRel._IDockStudioEvents_CommandGotFocusEventHandler m_CommandGotFocusDelegate;
        public QuataRel._IDockStudioEvents_CommandBarFloatEventHandler m_CommandBarFloatDelegate;
        public QuataRel._IDockStudioEvents_CommandBarDockEventHandler m_CommandBarDockDelegate;
        public QuataRel._IDockStudioEvents_DockWindowExpandEventHandler m_DockWindowExpandDelegate;
        /// <summary>
        /// Collapse, Expand, Float and Dock handlers each receive only the DockWindow the call
        /// names.
        /// </summary>
        public QuataRel._IDockStudioEvents_DockWindowCollapseEventHandler m_DockWindowCollapseDelegate;
        public QuataRel._IDockStudioEvents_DockWindowFloatEventHandler m_DockWindowFloatDelegate;
        public QuataRel._IDockStudioEvents_DockWindowDockEventHandler m_DockWindowDockDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowResizeEventHandler m_PopupWindowResizeDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowResizeEventHandler m_DocumentWindowResizeDelegate;
        public QuataRel._IDockStudioEvents_DockWindowResizeEventHandler m_DockWindowResizeDelegate;
        /// <summary>
        /// The context-click handlers for the three kinds of window take four parameters, the most
        /// that any method in this class forwards.
        /// </summary>
        public QuataRel._IDockStudioEvents_PopupWindowContextClickEventHandler m_PopupWindowContextClickDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowScrollHorizontalEventHandler m_PopupWindowScrollHorizontalDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowScrollVerticalEventHandler m_PopupWindowScrollVerticalDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowShowEventHandler m_PopupWindowShowDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowShowingEventHandler m_PopupWindowShowingDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowHideEventHandler m_PopupWindowHideDelegate;
        public QuataRel._IDockStudioEvents_PopupWindowHidingEventHandler m_PopupWindowHidingDelegate;
        public QuataRel._IDockStudioEvents_CommandDropDownEventHandler m_CommandDropDownDelegate;
        public QuataRel._IDockStudioEvents_CommandShowPopupEventHandler m_CommandShowPopupDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowExitFocusEventHandler m_DocumentWindowExitFocusDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowEnterFocusEventHandler m_DocumentWindowEnterFocusDelegate;
        public QuataRel._IDockStudioEvents_DockWindowExitFocusEventHandler m_DockWindowExitFocusDelegate;
        public QuataRel._IDockStudioEvents_DockWindowEnterFocusEventHandler m_DockWindowEnterFocusDelegate;
        public QuataRel._IDockStudioEvents_CommandHotKeyPressEventHandler m_CommandHotKeyPressDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowContextClickEventHandler m_DocumentWindowContextClickDelegate;
        public QuataRel._IDockStudioEvents_DockWindowContextClickEventHandler m_DockWindowContextClickDelegate;
        /// <summary>
        /// Unlike the window-specific context-click fields, this one's handler receives no window
        /// or command object, only a hit-test value, a context type and an EventBoolean.
        /// </summary>
        public QuataRel._IDockStudioEvents_ContextClickEventHandler m_ContextClickDelegate;
        public QuataRel._IDockStudioEvents_CustomizeControlSelectedEventHandler m_CustomizeControlSelectedDelegate;
        public QuataRel._IDockStudioEvents_DockWindowScrollHorizontalEventHandler m_DockWindowScrollHorizontalDelegate;
        public QuataRel._IDockStudioEvents_DockWindowScrollVerticalEventHandler m_DockWindowScrollVerticalDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowScrollHorizontalEventHandler m_DocumentWindowScrollHorizontalDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowScrollVerticalEventHandler m_DocumentWindowScrollVerticalDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowShowEventHandler m_DocumentWindowShowDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowShowingEventHandler m_DocumentWindowShowingDelegate;
        public QuataRel._IDockStudioEvents_DockWindowShowEventHandler m_DockWindowShowDelegate;
        public QuataRel._IDockStudioEvents_DockWindowShowingEventHandler m_DockWindowShowingDelegate;
        public QuataRel._IDockStudioEvents_CommandBarShowEventHandler m_CommandBarShowDelegate;
        public QuataRel._IDockStudioEvents_CommandBarShowingEventHandler m_CommandBarShowingDelegate;
        public QuataRel._IDockStudioEvents_SystemCommandClickEventHandler m_SystemCommandClickDelegate;
        /// <summary>
        /// The Customize fields from here to CustomizeModeEnter serve calls about moving, copying,
        /// creating and deleting controls and about drag operations; the sink forwards them without
        /// tracking whether a customize mode or a drag is in progress.
        /// </summary>
        public QuataRel._IDockStudioEvents_CustomizeControlCreatedEventHandler m_CustomizeControlCreatedDelegate;
        public QuataRel._IDockStudioEvents_CustomizeControlMovedEventHandler m_CustomizeControlMovedDelegate;
        public QuataRel._IDockStudioEvents_CustomizeControlCopiedEventHandler m_CustomizeControlCopiedDelegate;
        public QuataRel._IDockStudioEvents_CustomizeControlDeletedEventHandler m_CustomizeControlDeletedDelegate;
        public QuataRel._IDockStudioEvents_CommandContextClickEventHandler m_CommandContextClickDelegate;
        public QuataRel._IDockStudioEvents_CommandBarContextClickEventHandler m_CommandBarContextClickDelegate;
        public QuataRel._IDockStudioEvents_CustomizeDragCancelEventHandler m_CustomizeDragCancelDelegate;
        public QuataRel._IDockStudioEvents_CustomizeDragFinishEventHandler m_CustomizeDragFinishDelegate;
        public QuataRel._IDockStudioEvents_CustomizeDragEventHandler m_CustomizeDragDelegate;
        public QuataRel._IDockStudioEvents_CustomizeDragStartEventHandler m_CustomizeDragStartDelegate;
        public QuataRel._IDockStudioEvents_CustomizeModeExitEventHandler m_CustomizeModeExitDelegate;
        public QuataRel._IDockStudioEvents_CustomizeModeEnterEventHandler m_CustomizeModeEnterDelegate;
        public QuataRel._IDockStudioEvents_CommandKeyUpEventHandler m_CommandKeyUpDelegate;
        public QuataRel._IDockStudioEvents_CommandKeyPressEventHandler m_CommandKeyPressDelegate;
        public QuataRel._IDockStudioEvents_CommandKeyDownEventHandler m_CommandKeyDownDelegate;
        public QuataRel._IDockStudioEvents_CommandChangeEventHandler m_CommandChangeDelegate;
        public QuataRel._IDockStudioEvents_CommandHighlightEventHandler m_CommandHighlightDelegate;
        public QuataRel._IDockStudioEvents_CommandBarHideEventHandler m_CommandBarHideDelegate;
        public QuataRel._IDockStudioEvents_CommandBarHidingEventHandler m_CommandBarHidingDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowDeactivateEventHandler m_DocumentWindowDeactivateDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowActivateEventHandler m_DocumentWindowActivateDelegate;
        public QuataRel._IDockStudioEvents_DockWindowDeactivateEventHandler m_DockWindowDeactivateDelegate;
        public QuataRel._IDockStudioEvents_DockWindowActivateEventHandler m_DockWindowActivateDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowHideEventHandler m_DocumentWindowHideDelegate;
        public QuataRel._IDockStudioEvents_DocumentWindowHidingEventHandler m_DocumentWindowHidingDelegate;
        /// <summary>
        /// ClientResize, like SystemSettingChange, SystemColorChange, CustomizeDragCancel and
        /// CustomizeModeExit, forwards a call that carries no arguments.
        /// </summary>
        public QuataRel._IDockStudioEvents_ClientResizeEventHandler m_ClientResizeDelegate;
        public QuataRel._IDockStudioEvents_DockWindowHideEventHandler m_DockWindowHideDelegate;
        public QuataRel._IDockStudioEvents_DockWindowHidingEventHandler m_DockWindowHidingDelegate;
        public QuataRel._IDockStudioEvents_CommandClickEventHandler m_CommandClickDelegate;
        /// <summary>
        /// The constructor sets this field to zero, and no method in this class reads or writes it
        /// afterwards; since it is public, any meaning it has comes from outside code that assigns
        /// or reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// With no handler stored, the call returns having done nothing. If the handler throws, the
        /// exception leaves this method and reaches whoever called through the interface, because
        /// nothing here catches it.
        /// </summary>
        public void PopupWindowAfterResize(QuataRel.PopupWindow a)
        {
            // The null test is what makes an unsubscribed call harmless: invoking a null delegate
            // field throws NullReferenceException, so removing the check would make every call
            // that has no handler fail.
            if (m_PopupWindowAfterResizeDelegate != null) { m_PopupWindowAfterResizeDelegate(a); return; }
        }
        /// <summary>
        /// The Before and After resize methods are independent: the sink does not enforce or
        /// remember any order between them, so handlers see the calls in whatever order the caller
        /// makes them.
        /// </summary>
        public void PopupWindowBeforeResize(QuataRel.PopupWindow a)
        {
            if (m_PopupWindowBeforeResizeDelegate != null) { m_PopupWindowBeforeResizeDelegate(a); return; }
        }
        public void DocumentWindowAfterResize(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowAfterResizeDelegate != null) { m_DocumentWindowAfterResizeDelegate(a); return; }
        }
        public void DocumentWindowBeforeResize(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowBeforeResizeDelegate != null) { m_DocumentWindowBeforeResizeDelegate(a); return; }
        }
        public void DockWindowAfterResize(QuataRel.DockWindow a)
        {
            if (m_DockWindowAfterResizeDelegate != null) { m_DockWindowAfterResizeDelegate(a); return; }
        }
        public void DockWindowBeforeResize(QuataRel.DockWindow a)
        {
            if (m_DockWindowBeforeResizeDelegate != null) { m_DockWindowBeforeResizeDelegate(a); return; }
        }
        /// <summary>
        /// The arguments are forwarded positionally as a, b and c, so the handler's first parameter
        /// gets the command constant, its second the device constant and its third the key-state
        /// constant.
        /// </summary>
        public void ApplicationCommand(QuataRel.ApplicationCommandConstants a, QuataRel.ApplicationDeviceConstants b, QuataRel.ApplicationKeyStateConstants c)
        {
            if (m_ApplicationCommandDelegate != null) { m_ApplicationCommandDelegate(a, b, c); return; }
        }
        /// <summary>
        /// With no arguments, the only decision is whether a handler is stored.
        /// </summary>
        public void SystemSettingChange()
        {
            if (m_SystemSettingChangeDelegate != null) { m_SystemSettingChangeDelegate(); return; }
        }
        /// <summary>
        /// Works the same way as SystemSettingChange above, through its own separate field, so a
        /// handler stored for one of the two never runs for the other.
        /// </summary>
        public void SystemColorChange()
        {
            if (m_SystemColorChangeDelegate != null) { m_SystemColorChangeDelegate(); return; }
        }
        /// <summary>
        /// The EventBoolean c is passed on exactly as received; the sink neither reads nor sets it,
        /// so anything the caller later observes through it depends only on what the handler did.
        /// </summary>
        public void PopupWindowDblClick(QuataRel.PopupWindow a, QuataRel.PopupWindowHitTestConstants b, QuataRel.EventBoolean c)
        {
            if (m_PopupWindowDblClickDelegate != null) { m_PopupWindowDblClickDelegate(a, b, c); return; }
        }
        public void DocumentWindowDblClick(QuataRel.DocumentWindow a, QuataRel.DocumentWindowHitTestConstants b, QuataRel.EventBoolean c)
        {
            if (m_DocumentWindowDblClickDelegate != null) { m_DocumentWindowDblClickDelegate(a, b, c); return; }
        }
        public void DockWindowDblClick(QuataRel.DockWindow a, QuataRel.DockWindowHitTestConstants b, QuataRel.EventBoolean c)
        {
            if (m_DockWindowDblClickDelegate != null) { m_DockWindowDblClickDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Command and EventBoolean are forwarded in that order; as with the window double-click
        /// methods, the sink adds no logic of its own around the EventBoolean.
        /// </summary>
        public void CommandDblClick(QuataRel.Command a, QuataRel.EventBoolean b)
        {
            if (m_CommandDblClickDelegate != null) { m_CommandDblClickDelegate(a, b); return; }
        }
        public void CommandBarDblClick(QuataRel.CommandBar a, QuataRel.EventBoolean b)
        {
            if (m_CommandBarDblClickDelegate != null) { m_CommandBarDblClickDelegate(a, b); return; }
        }
        /// <summary>
        /// CommandHidePopup, CommandShowPopup and CommandDropDown each carry only the Command and
        /// use separate fields, so one handler does not receive the others' calls.
        /// </summary>
        public void CommandHidePopup(QuataRel.Command a)
        {
            if (m_CommandHidePopupDelegate != null) { m_CommandHidePopupDelegate(a); return; }
        }
        /// <summary>
        /// Both the Command and the CommandBarControl reach the handler, and the two are of
        /// different types, so swapping them in the call would not compile.
        /// </summary>
        public void CommandLostFocus(QuataRel.Command a, QuataRel.CommandBarControl b)
        {
            if (m_CommandLostFocusDelegate != null) { m_CommandLostFocusDelegate(a, b); return; }
        }
        public void CommandGotFocus(QuataRel.Command a, QuataRel.CommandBarControl b)
        {
            if (m_CommandGotFocusDelegate != null) { m_CommandGotFocusDelegate(a, b); return; }
        }
        /// <summary>
        /// CommandBarFloat and CommandBarDock go to separate fields even though both pass only the
        /// CommandBar.
        /// </summary>
        public void CommandBarFloat(QuataRel.CommandBar a)
        {
            if (m_CommandBarFloatDelegate != null) { m_CommandBarFloatDelegate(a); return; }
        }
        public void CommandBarDock(QuataRel.CommandBar a)
        {
            if (m_CommandBarDockDelegate != null) { m_CommandBarDockDelegate(a); return; }
        }
        public void DockWindowExpand(QuataRel.DockWindow a)
        {
            if (m_DockWindowExpandDelegate != null) { m_DockWindowExpandDelegate(a); return; }
        }
        public void DockWindowCollapse(QuataRel.DockWindow a)
        {
            if (m_DockWindowCollapseDelegate != null) { m_DockWindowCollapseDelegate(a); return; }
        }
        public void DockWindowFloat(QuataRel.DockWindow a)
        {
            if (m_DockWindowFloatDelegate != null) { m_DockWindowFloatDelegate(a); return; }
        }
        public void DockWindowDock(QuataRel.DockWindow a)
        {
            if (m_DockWindowDockDelegate != null) { m_DockWindowDockDelegate(a); return; }
        }
        /// <summary>
        /// The plain Resize methods are separate from the BeforeResize and AfterResize methods
        /// above; for example, a DockWindow resize can reach up to three handlers, one for each
        /// field, if the caller makes all three calls.
        /// </summary>
        public void PopupWindowResize(QuataRel.PopupWindow a)
        {
            if (m_PopupWindowResizeDelegate != null) { m_PopupWindowResizeDelegate(a); return; }
        }
        public void DocumentWindowResize(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowResizeDelegate != null) { m_DocumentWindowResizeDelegate(a); return; }
        }
        public void DockWindowResize(QuataRel.DockWindow a)
        {
            if (m_DockWindowResizeDelegate != null) { m_DockWindowResizeDelegate(a); return; }
        }
        /// <summary>
        /// The four arguments are forwarded in the order window, hit-test value, context type,
        /// EventBoolean; this order must match the order of the delegate type's parameters.
        /// </summary>
        public void PopupWindowContextClick(QuataRel.PopupWindow a, QuataRel.PopupWindowHitTestConstants b, QuataRel.ContextTypeConstants c, QuataRel.EventBoolean d)
        {
            if (m_PopupWindowContextClickDelegate != null) { m_PopupWindowContextClickDelegate(a, b, c, d); return; }
        }
        public void PopupWindowScrollHorizontal(QuataRel.PopupWindow a)
        {
            if (m_PopupWindowScrollHorizontalDelegate != null) { m_PopupWindowScrollHorizontalDelegate(a); return; }
        }
        public void PopupWindowScrollVertical(QuataRel.PopupWindow a)
        {
            if (m_PopupWindowScrollVerticalDelegate != null) { m_PopupWindowScrollVerticalDelegate(a); return; }
        }
        /// <summary>
        /// Show forwards two arguments, and Showing below forwards the same two plus an
        /// EventBoolean; the Hide and Hiding pairs follow the same pattern for every kind of window
        /// and for command bars.
        /// </summary>
        public void PopupWindowShow(QuataRel.PopupWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_PopupWindowShowDelegate != null) { m_PopupWindowShowDelegate(a, b); return; }
        }
        /// <summary>
        /// The extra EventBoolean c is the only difference from PopupWindowShow, and the sink
        /// passes it on untouched.
        /// </summary>
        public void PopupWindowShowing(QuataRel.PopupWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_PopupWindowShowingDelegate != null) { m_PopupWindowShowingDelegate(a, b, c); return; }
        }
        public void PopupWindowHide(QuataRel.PopupWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_PopupWindowHideDelegate != null) { m_PopupWindowHideDelegate(a, b); return; }
        }
        public void PopupWindowHiding(QuataRel.PopupWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_PopupWindowHidingDelegate != null) { m_PopupWindowHidingDelegate(a, b, c); return; }
        }
        public void CommandDropDown(QuataRel.Command a)
        {
            if (m_CommandDropDownDelegate != null) { m_CommandDropDownDelegate(a); return; }
        }
        public void CommandShowPopup(QuataRel.Command a)
        {
            if (m_CommandShowPopupDelegate != null) { m_CommandShowPopupDelegate(a); return; }
        }
        /// <summary>
        /// The focus methods come in Exit and Enter pairs for document and dock windows, each with
        /// its own field and no state shared between the pair.
        /// </summary>
        public void DocumentWindowExitFocus(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowExitFocusDelegate != null) { m_DocumentWindowExitFocusDelegate(a); return; }
        }
        public void DocumentWindowEnterFocus(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowEnterFocusDelegate != null) { m_DocumentWindowEnterFocusDelegate(a); return; }
        }
        public void DockWindowExitFocus(QuataRel.DockWindow a)
        {
            if (m_DockWindowExitFocusDelegate != null) { m_DockWindowExitFocusDelegate(a); return; }
        }
        public void DockWindowEnterFocus(QuataRel.DockWindow a)
        {
            if (m_DockWindowEnterFocusDelegate != null) { m_DockWindowEnterFocusDelegate(a); return; }
        }
        /// <summary>
        /// The HotKey b sits between the Command and the EventBoolean, so a handler for this call
        /// takes three parameters in that order.
        /// </summary>
        public void CommandHotKeyPress(QuataRel.Command a, QuataRel.HotKey b, QuataRel.EventBoolean c)
        {
            if (m_CommandHotKeyPressDelegate != null) { m_CommandHotKeyPressDelegate(a, b, c); return; }
        }
        public void DocumentWindowContextClick(QuataRel.DocumentWindow a, QuataRel.DocumentWindowHitTestConstants b, QuataRel.ContextTypeConstants c, QuataRel.EventBoolean d)
        {
            if (m_DocumentWindowContextClickDelegate != null) { m_DocumentWindowContextClickDelegate(a, b, c, d); return; }
        }
        public void DockWindowContextClick(QuataRel.DockWindow a, QuataRel.DockWindowHitTestConstants b, QuataRel.ContextTypeConstants c, QuataRel.EventBoolean d)
        {
            if (m_DockWindowContextClickDelegate != null) { m_DockWindowContextClickDelegate(a, b, c, d); return; }
        }
        /// <summary>
        /// Of the four context-click methods, this is the only one whose arguments include no
        /// window or command object.
        /// </summary>
        public void ContextClick(QuataRel.DockStudioHitTestConstants a, QuataRel.ContextTypeConstants b, QuataRel.EventBoolean c)
        {
            if (m_ContextClickDelegate != null) { m_ContextClickDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Customize methods take CommandBarControl or CustomizeDragInfo objects rather than
        /// windows; the sink passes them on without inspecting them.
        /// </summary>
        public void CustomizeControlSelected(QuataRel.CommandBarControl a)
        {
            if (m_CustomizeControlSelectedDelegate != null) { m_CustomizeControlSelectedDelegate(a); return; }
        }
        public void DockWindowScrollHorizontal(QuataRel.DockWindow a)
        {
            if (m_DockWindowScrollHorizontalDelegate != null) { m_DockWindowScrollHorizontalDelegate(a); return; }
        }
        public void DockWindowScrollVertical(QuataRel.DockWindow a)
        {
            if (m_DockWindowScrollVerticalDelegate != null) { m_DockWindowScrollVerticalDelegate(a); return; }
        }
        public void DocumentWindowScrollHorizontal(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowScrollHorizontalDelegate != null) { m_DocumentWindowScrollHorizontalDelegate(a); return; }
        }
        public void DocumentWindowScrollVertical(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowScrollVerticalDelegate != null) { m_DocumentWindowScrollVerticalDelegate(a); return; }
        }
        public void DocumentWindowShow(QuataRel.DocumentWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_DocumentWindowShowDelegate != null) { m_DocumentWindowShowDelegate(a, b); return; }
        }
        public void DocumentWindowShowing(QuataRel.DocumentWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_DocumentWindowShowingDelegate != null) { m_DocumentWindowShowingDelegate(a, b, c); return; }
        }
        public void DockWindowShow(QuataRel.DockWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_DockWindowShowDelegate != null) { m_DockWindowShowDelegate(a, b); return; }
        }
        public void DockWindowShowing(QuataRel.DockWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_DockWindowShowingDelegate != null) { m_DockWindowShowingDelegate(a, b, c); return; }
        }
        public void CommandBarShow(QuataRel.CommandBar a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_CommandBarShowDelegate != null) { m_CommandBarShowDelegate(a, b); return; }
        }
        public void CommandBarShowing(QuataRel.CommandBar a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_CommandBarShowingDelegate != null) { m_CommandBarShowingDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Takes the same argument types as CommandDblClick, but has its own field, so handlers for
        /// the two calls never mix.
        /// </summary>
        public void SystemCommandClick(QuataRel.Command a, QuataRel.EventBoolean b)
        {
            if (m_SystemCommandClickDelegate != null) { m_SystemCommandClickDelegate(a, b); return; }
        }
        public void CustomizeControlCreated(QuataRel.CommandBarControl a)
        {
            if (m_CustomizeControlCreatedDelegate != null) { m_CustomizeControlCreatedDelegate(a); return; }
        }
        /// <summary>
        /// Passes the CommandBar first and the CommandBarControl second, and the handler receives
        /// them in that order.
        /// </summary>
        public void CustomizeControlMoved(QuataRel.CommandBar a, QuataRel.CommandBarControl b)
        {
            if (m_CustomizeControlMovedDelegate != null) { m_CustomizeControlMovedDelegate(a, b); return; }
        }
        /// <summary>
        /// Both arguments are CommandBarControl, so the compiler cannot catch a swap: a must stay
        /// first and b second to match the delegate's parameter order.
        /// </summary>
        public void CustomizeControlCopied(QuataRel.CommandBarControl a, QuataRel.CommandBarControl b)
        {
            if (m_CustomizeControlCopiedDelegate != null) { m_CustomizeControlCopiedDelegate(a, b); return; }
        }
        public void CustomizeControlDeleted(QuataRel.CommandBarControl a)
        {
            if (m_CustomizeControlDeletedDelegate != null) { m_CustomizeControlDeletedDelegate(a); return; }
        }
        public void CommandContextClick(QuataRel.Command a, QuataRel.ContextTypeConstants b, QuataRel.EventBoolean c)
        {
            if (m_CommandContextClickDelegate != null) { m_CommandContextClickDelegate(a, b, c); return; }
        }
        public void CommandBarContextClick(QuataRel.CommandBar a, QuataRel.ContextTypeConstants b, QuataRel.EventBoolean c)
        {
            if (m_CommandBarContextClickDelegate != null) { m_CommandBarContextClickDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Cancel carries no data, while Start, Drag and Finish pass a CustomizeDragInfo; Start and
        /// Finish also pass an EventBoolean, and Drag does not.
        /// </summary>
        public void CustomizeDragCancel()
        {
            if (m_CustomizeDragCancelDelegate != null) { m_CustomizeDragCancelDelegate(); return; }
        }
        public void CustomizeDragFinish(QuataRel.CustomizeDragInfo a, QuataRel.EventBoolean b)
        {
            if (m_CustomizeDragFinishDelegate != null) { m_CustomizeDragFinishDelegate(a, b); return; }
        }
        public void CustomizeDrag(QuataRel.CustomizeDragInfo a)
        {
            if (m_CustomizeDragDelegate != null) { m_CustomizeDragDelegate(a); return; }
        }
        /// <summary>
        /// The sink keeps no drag state, so a Drag or Finish call is forwarded even if no Start
        /// call came before it.
        /// </summary>
        public void CustomizeDragStart(QuataRel.CustomizeDragInfo a, QuataRel.EventBoolean b)
        {
            if (m_CustomizeDragStartDelegate != null) { m_CustomizeDragStartDelegate(a, b); return; }
        }
        public void CustomizeModeExit()
        {
            if (m_CustomizeModeExitDelegate != null) { m_CustomizeModeExitDelegate(); return; }
        }
        /// <summary>
        /// CustomizeModeEnter passes an EventBoolean, while CustomizeModeExit above passes nothing.
        /// </summary>
        public void CustomizeModeEnter(QuataRel.EventBoolean a)
        {
            if (m_CustomizeModeEnterDelegate != null) { m_CustomizeModeEnterDelegate(a); return; }
        }
        /// <summary>
        /// b and c are both EventInteger, so their order is not checked by type; they must be
        /// forwarded as b then c to land in the right handler parameters. KeyDown below has the
        /// same shape, and KeyPress has only one EventInteger.
        /// </summary>
        public void CommandKeyUp(QuataRel.Command a, QuataRel.EventInteger b, QuataRel.EventInteger c)
        {
            if (m_CommandKeyUpDelegate != null) { m_CommandKeyUpDelegate(a, b, c); return; }
        }
        public void CommandKeyPress(QuataRel.Command a, QuataRel.EventInteger b)
        {
            if (m_CommandKeyPressDelegate != null) { m_CommandKeyPressDelegate(a, b); return; }
        }
        public void CommandKeyDown(QuataRel.Command a, QuataRel.EventInteger b, QuataRel.EventInteger c)
        {
            if (m_CommandKeyDownDelegate != null) { m_CommandKeyDownDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Forwards the Command, an EventString and an EventBoolean; the sink reads neither
        /// wrapper, so any change a handler makes to them is left to the handler alone.
        /// </summary>
        public void CommandChange(QuataRel.Command a, QuataRel.EventString b, QuataRel.EventBoolean c)
        {
            if (m_CommandChangeDelegate != null) { m_CommandChangeDelegate(a, b, c); return; }
        }
        /// <summary>
        /// The highlight state is passed as a plain enum value, so the handler gets a copy and
        /// cannot change what the caller holds.
        /// </summary>
        public void CommandHighlight(QuataRel.Command a, QuataRel.CommandHighlightStateConstants b)
        {
            if (m_CommandHighlightDelegate != null) { m_CommandHighlightDelegate(a, b); return; }
        }
        public void CommandBarHide(QuataRel.CommandBar a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_CommandBarHideDelegate != null) { m_CommandBarHideDelegate(a, b); return; }
        }
        public void CommandBarHiding(QuataRel.CommandBar a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_CommandBarHidingDelegate != null) { m_CommandBarHidingDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Activate and Deactivate have separate fields for document and dock windows; storing a
        /// handler for one of the four affects none of the others.
        /// </summary>
        public void DocumentWindowDeactivate(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowDeactivateDelegate != null) { m_DocumentWindowDeactivateDelegate(a); return; }
        }
        public void DocumentWindowActivate(QuataRel.DocumentWindow a)
        {
            if (m_DocumentWindowActivateDelegate != null) { m_DocumentWindowActivateDelegate(a); return; }
        }
        public void DockWindowDeactivate(QuataRel.DockWindow a)
        {
            if (m_DockWindowDeactivateDelegate != null) { m_DockWindowDeactivateDelegate(a); return; }
        }
        public void DockWindowActivate(QuataRel.DockWindow a)
        {
            if (m_DockWindowActivateDelegate != null) { m_DockWindowActivateDelegate(a); return; }
        }
        public void DocumentWindowHide(QuataRel.DocumentWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_DocumentWindowHideDelegate != null) { m_DocumentWindowHideDelegate(a, b); return; }
        }
        public void DocumentWindowHiding(QuataRel.DocumentWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_DocumentWindowHidingDelegate != null) { m_DocumentWindowHidingDelegate(a, b, c); return; }
        }
        /// <summary>
        /// A call with no arguments, like SystemSettingChange; it goes to m_ClientResizeDelegate
        /// only.
        /// </summary>
        public void ClientResize()
        {
            if (m_ClientResizeDelegate != null) { m_ClientResizeDelegate(); return; }
        }
        public void DockWindowHide(QuataRel.DockWindow a, QuataRel.VisibleStateChangedConstants b)
        {
            if (m_DockWindowHideDelegate != null) { m_DockWindowHideDelegate(a, b); return; }
        }
        public void DockWindowHiding(QuataRel.DockWindow a, QuataRel.VisibleStateChangedConstants b, QuataRel.EventBoolean c)
        {
            if (m_DockWindowHidingDelegate != null) { m_DockWindowHidingDelegate(a, b, c); return; }
        }
        /// <summary>
        /// Forwards only the Command; unlike SystemCommandClick and CommandDblClick, it passes no
        /// EventBoolean to the handler.
        /// </summary>
        public void CommandClick(QuataRel.Command a)
        {
            if (m_CommandClickDelegate != null) { m_CommandClickDelegate(a); return; }
        }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create a sink; other
        /// code can only reach one that such code hands out.
        /// </summary>
        internal _IDockStudioEvents_SinkHelper()
        {
            // A new object's fields already start at zero and null, so these assignments spell out
            // the starting state rather than change it.
            m_dwCookie = 0;

            // After construction every delegate field is null, so every interface method does
            // nothing on a fresh sink until handlers are stored. A new field added above also
            // needs a matching method, or whatever is stored in it is never invoked.
            m_PopupWindowAfterResizeDelegate = null;
            m_PopupWindowBeforeResizeDelegate = null;
            m_DocumentWindowAfterResizeDelegate = null;
            m_DocumentWindowBeforeResizeDelegate = null;
            m_DockWindowAfterResizeDelegate = null;
            m_DockWindowBeforeResizeDelegate = null;
            m_ApplicationCommandDelegate = null;
            m_SystemSettingChangeDelegate = null;
            m_SystemColorChangeDelegate = null;
            m_PopupWindowDblClickDelegate = null;
            m_DocumentWindowDblClickDelegate = null;
            m_DockWindowDblClickDelegate = null;
            m_CommandDblClickDelegate = null;
            m_CommandBarDblClickDelegate = null;
            m_CommandHidePopupDelegate = null;
            m_CommandLostFocusDelegate = null;
            m_CommandGotFocusDelegate = null;
            m_CommandBarFloatDelegate = null;
            m_CommandBarDockDelegate = null;
            m_DockWindowExpandDelegate = null;
            m_DockWindowCollapseDelegate = null;
            m_DockWindowFloatDelegate = null;
            m_DockWindowDockDelegate = null;
            m_PopupWindowResizeDelegate = null;
            m_DocumentWindowResizeDelegate = null;
            m_DockWindowResizeDelegate = null;
            m_PopupWindowContextClickDelegate = null;
            m_PopupWindowScrollHorizontalDelegate = null;
            m_PopupWindowScrollVerticalDelegate = null;
            m_PopupWindowShowDelegate = null;
            m_PopupWindowShowingDelegate = null;
            m_PopupWindowHideDelegate = null;
            m_PopupWindowHidingDelegate = null;
            m_CommandDropDownDelegate = null;
            m_CommandShowPopupDelegate = null;
            m_DocumentWindowExitFocusDelegate = null;
            m_DocumentWindowEnterFocusDelegate = null;
            m_DockWindowExitFocusDelegate = null;
            m_DockWindowEnterFocusDelegate = null;
            m_CommandHotKeyPressDelegate = null;
            m_DocumentWindowContextClickDelegate = null;
            m_DockWindowContextClickDelegate = null;
            m_ContextClickDelegate = null;
            m_CustomizeControlSelectedDelegate = null;
            m_DockWindowScrollHorizontalDelegate = null;
            m_DockWindowScrollVerticalDelegate = null;
            m_DocumentWindowScrollHorizontalDelegate = null;
            m_DocumentWindowScrollVerticalDelegate = null;
            m_DocumentWindowShowDelegate = null;
            m_DocumentWindowShowingDelegate = null;
            m_DockWindowShowDelegate = null;
            m_DockWindowShowingDelegate = null;
            m_CommandBarShowDelegate = null;
            m_CommandBarShowingDelegate = null;
            m_SystemCommandClickDelegate = null;
            m_CustomizeControlCreatedDelegate = null;
            m_CustomizeControlMovedDelegate = null;
            m_CustomizeControlCopiedDelegate = null;
            m_CustomizeControlDeletedDelegate = null;
            m_CommandContextClickDelegate = null;
            m_CommandBarContextClickDelegate = null;
            m_CustomizeDragCancelDelegate = null;
            m_CustomizeDragFinishDelegate = null;
            m_CustomizeDragDelegate = null;
            m_CustomizeDragStartDelegate = null;
            m_CustomizeModeExitDelegate = null;
            m_CustomizeModeEnterDelegate = null;
            m_CommandKeyUpDelegate = null;
            m_CommandKeyPressDelegate = null;
            m_CommandKeyDownDelegate = null;
            m_CommandChangeDelegate = null;
            m_CommandHighlightDelegate = null;
            m_CommandBarHideDelegate = null;
            m_CommandBarHidingDelegate = null;
            m_DocumentWindowDeactivateDelegate = null;
            m_DocumentWindowActivateDelegate = null;
            m_DockWindowDeactivateDelegate = null;
            m_DockWindowActivateDelegate = null;
            m_DocumentWindowHideDelegate = null;
            m_DocumentWindowHidingDelegate = null;
            m_ClientResizeDelegate = null;
            m_DockWindowHideDelegate = null;
            m_DockWindowHidingDelegate = null;
            // This is the last field reset; once the constructor returns, the sink holds no
            // handlers and a cookie value of zero.
            m_CommandClickDelegate = null;
        }
    }
}
