/*
 * Declares the managed side of COM event wiring for a docking window library: two dispatch-only
 * source interfaces that a COM object calls by DispId when a dock window form or a document window
 * form raises an event, plus one delegate type per event so managed handlers can be attached with
 * a matching signature. The _IDockStudioEvents delegates cover studio-wide events and take the
 * affected document window, popup window or command as their first argument. The form-event
 * delegates take no window argument and repeat the parameter list of the interface method of the
 * same name. Events named Hiding or Showing, and the click events, carry an EventBoolean named
 * CancelDefault, while their Hide or Show counterparts carry only the Reason.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any export back to COM. Each delegate mirrors
    /// the parameter list of one source event, so a handler must take exactly these parameters in
    /// this order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowHideEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Same as the Hide delegate above plus CancelDefault, which is passed as an interface
    /// reference marked [In], so the reference itself is never sent back and any answer from the
    /// handler has to go through members of that EventBoolean object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowHidingEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Only the window reference is passed; no size values travel with this event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    /// <summary>
    /// Like the vertical scroll delegate below, this passes no scroll position, only the window
    /// that scrolled.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowScrollHorizontalEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowScrollVerticalEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    /// <summary>
    /// Takes the same two parameters as the Hide delegate, so one method can serve both events if
    /// it does not need to tell them apart.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowShowEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Mirrors the Hiding delegate, with Reason before CancelDefault; dispatch arguments bind by
    /// position, so swapping them would break the handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowShowingEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Popup windows get three separate resize delegates, AfterResize, BeforeResize and Resize,
    /// each taking only the PopupWindow.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowAfterResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowBeforeResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);

    /// <summary>
    /// Parameter order is window, Hit, ContextType, then CancelDefault; the Hit type here is
    /// PopupWindowHitTestConstants, not the dock or document window hit-test enums used further
    /// down.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowContextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] PopupWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Same as ContextClick minus the ContextType argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowDblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] PopupWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// This and the popup delegates after it mirror the document window set above, with PopupWindow
    /// in place of DocumentWindow.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowHideEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowHidingEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowScrollHorizontalEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowScrollVerticalEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowShowEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_PopupWindowShowingEventHandler([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Takes no parameters, so a handler learns only that the event fired, not what changed.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_SystemColorChangeEventHandler();

    /// <summary>
    /// The only studio delegate whose first argument is a Command rather than a window.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_SystemCommandClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Like SystemColorChange, no details are passed.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_SystemSettingChangeEventHandler();

    /// <summary>
    /// Dispatch-only sink interface: calls arrive through IDispatch and are matched by DispId, not
    /// by method name, and the Guid is the interface ID the source object looks for, so changing
    /// either breaks the match. ComImport with InternalCall means these methods have no managed
    /// body.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("F5336E04-E553-4348-92E0-82AA4503378C")]
    public interface _IDockWindowFormEvents
    {
        /// <summary>
        /// The order of attributes within the brackets has no effect; DispId 1 is what binds this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Hiding([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Hide([In] VisibleStateChangedConstants Reason);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Deactivate();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Showing([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Show([In] VisibleStateChangedConstants Reason);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void ScrollVertical();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void ScrollHorizontal();
        /// <summary>
        /// Uses DockWindowHitTestConstants, while the document window interface uses
        /// DocumentWindowHitTestConstants for the same event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void ContextClick([In] DockWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void EnterFocus();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void ExitFocus();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Resize();
        /// <summary>
        /// DispIds 13 to 16 (Dock, Float, Collapse, Expand) exist only in this interface; the
        /// document window interface reuses 13 for DblClick.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Dock();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void Float();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void Collapse();
        /// <summary>
        /// 0x10 is 16, so the sequence continues without a gap after Collapse at 15.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void Expand();
        /// <summary>
        /// DblClick is 0x11, which is 17, here but 13 in the document window interface, so a sink
        /// built for one cannot be reused for the other by DispId.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick([In] DockWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// 0x12 and 0x13 below are 18 and 19, putting BeforeResize and AfterResize last.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeResize();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void AfterResize();
    }

    /// <summary>
    /// Form-event delegates omit the window parameter that the studio delegates carry, since each
    /// interface belongs to a single form.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_AfterResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_BeforeResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_CollapseEventHandler();

    /// <summary>
    /// Hit is DockWindowHitTestConstants, matching ContextClick at DispId 9 in the dock form
    /// interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ContextClickEventHandler([In] DockWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Same parameters as the DblClick method at DispId 0x11.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_DblClickEventHandler([In] DockWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_DockEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_EnterFocusEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ExitFocusEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ExpandEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_FloatEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_HideEventHandler([In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Matches Hiding at DispId 1; Reason comes first, then CancelDefault.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_HidingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ScrollHorizontalEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ScrollVerticalEventHandler();

    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ShowEventHandler([In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Matches Showing at DispId 5.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockWindowFormEvents_ShowingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Has the same dispatch shape as the dock form interface without Dock, Float, Collapse and
    /// Expand, and with a different Guid. DispIds 1 to 12 line up with the dock interface, then
    /// DblClick takes 13, BeforeResize 14 and AfterResize 15.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("541A3497-BB94-45E8-975A-1716C7E0C509")]
    public interface _IDocumentWindowFormEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Hiding([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Hide([In] VisibleStateChangedConstants Reason);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Activate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Deactivate();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Showing([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Show([In] VisibleStateChangedConstants Reason);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void ScrollVertical();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void ScrollHorizontal();
        /// <summary>
        /// Hit is DocumentWindowHitTestConstants here; a handler written against the dock window
        /// version will not match this signature.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void ContextClick([In] DocumentWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void EnterFocus();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void ExitFocus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Resize();
        /// <summary>
        /// DispId 13 here, where the dock form interface has Dock at 13 and DblClick at 17.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick([In] DocumentWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void BeforeResize();
        /// <summary>
        /// AfterResize is 15 here but 19 in the dock form interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void AfterResize();
    }

    /// <summary>
    /// These delegates repeat the document form interface one for one, with the same parameter
    /// lists as the methods of the same name.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_AfterResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_BeforeResizeEventHandler();

    /// <summary>
    /// Matches ContextClick at DispId 9, including the DocumentWindowHitTestConstants Hit type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ContextClickEventHandler([In] DocumentWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Matches DblClick at DispId 13.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_DblClickEventHandler([In] DocumentWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_EnterFocusEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ExitFocusEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_HideEventHandler([In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Matches Hiding at DispId 1; CancelDefault is again an [In] interface reference.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_HidingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ScrollHorizontalEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ScrollVerticalEventHandler();

    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ShowEventHandler([In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Matches Showing at DispId 5; the pairing with the Show delegate above follows the same
    /// pattern as Hiding and Hide.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentWindowFormEvents_ShowingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
}
