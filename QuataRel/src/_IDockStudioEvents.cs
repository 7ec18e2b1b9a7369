/*
 * Declares the set of events a COM docking component raises, so that a .NET sink object can
 * implement it and receive those events through IDispatch. The interface is ComImport and
 * InterfaceIsIDispatch, so calls arrive through Invoke with a dispatch ID rather than through a
 * vtable slot. The CLR matches that ID to a method by its DispId attribute, so the numbers, the
 * Guid and the parameter types must agree with the component, while the order of the methods does
 * not matter. Every method returns void, so a handler can answer only through the interface
 * objects it is handed, such as EventBoolean, EventString and EventInteger. Many events come in
 * pairs: the form ending in -ing carries a CancelDefault object, and the plain form carries only
 * the window or bar and the Reason.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataRel
{
    /// <summary>
    /// The Guid must equal the interface ID the component uses for these events, because a
    /// different value makes this a different COM interface. FHidden keeps the interface out of
    /// type browsers, and FDispatchable marks it as callable through IDispatch.
    /// </summary>
    [ComImport, Guid("63E35A04-1963-4371-BC70-009983817A43"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IDockStudioEvents
    {
        /// <summary>
        /// Each DispId is the only link between the component's Invoke call and this method.
        /// Renumbering one, or swapping two, sends that event to the wrong handler or to none, even
        /// if the names stay the same.
        /// </summary>
        [DispId(1)]
        void CommandClick([In, MarshalAs(UnmanagedType.Interface)] Command Command);
        /// <summary>
        /// The Hiding form passes CancelDefault as an interface object. Since the method is void,
        /// any answer about cancelling goes through that object and not through a return value.
        /// </summary>
        [DispId(2)]
        void DockWindowHiding([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// Unlike DockWindowHiding above, no EventBoolean is passed here, so the signature gives
        /// the handler no way to report anything back about the hide.
        /// </summary>
        [DispId(3)]
        void DockWindowHide([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason);
        /// <summary>
        /// Takes no arguments, so a handler that needs the new client size must ask the component
        /// for it.
        /// </summary>
        [DispId(4)]
        void ClientResize();
        [DispId(5)]
        void DocumentWindowHiding([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(6)]
        void DocumentWindowHide([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason);
        [DispId(7)]
        void DockWindowActivate([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(8)]
        void DockWindowDeactivate([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(9)]
        void DocumentWindowActivate([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(10)]
        void DocumentWindowDeactivate([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(11)]
        void CommandBarHiding([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(12)]
        void CommandBarHide([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason);
        [DispId(13)]
        void CommandHighlight([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In] CommandHighlightStateConstants HighlightState);
        /// <summary>
        /// Text arrives as an EventString interface rather than a .NET string, so reading or
        /// changing it goes through that object's members.
        /// </summary>
        [DispId(14)]
        void CommandChange([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// KeyCode and Shift are marked In and Out, unlike the In-only parameters elsewhere.
        /// CommandKeyPress and CommandKeyUp below use the same marking for their EventInteger
        /// values.
        /// </summary>
        [DispId(15)]
        void CommandKeyDown([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyCode, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger Shift);
        [DispId(16)]
        void CommandKeyPress([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);
        [DispId(17)]
        void CommandKeyUp([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyCode, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger Shift);
        /// <summary>
        /// CustomizeModeEnter passes a CancelDefault object but CustomizeModeExit takes none, so
        /// only entering customize mode comes with an object a handler can act on.
        /// </summary>
        [DispId(18)]
        void CustomizeModeEnter([In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(19)]
        void CustomizeModeExit();
        /// <summary>
        /// CustomizeDragStart, CustomizeDrag and CustomizeDragFinish all receive a
        /// CustomizeDragInfo, while only the start and finish events also get CancelDefault.
        /// </summary>
        [DispId(20)]
        void CustomizeDragStart([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(21)]
        void CustomizeDrag([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo);
        [DispId(22)]
        void CustomizeDragFinish([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// No arguments are passed, so a handler that must know which drag was cancelled has to
        /// rely on state it kept from the earlier drag events.
        /// </summary>
        [DispId(23)]
        void CustomizeDragCancel();
        /// <summary>
        /// ContextType is an enum passed by value with no MarshalAs, so it arrives as its plain
        /// integral value. The same holds for every VisibleStateChangedConstants Reason and
        /// hit-test enum in this interface.
        /// </summary>
        [DispId(24)]
        void CommandBarContextClick([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(25)]
        void CommandContextClick([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(26)]
        void CustomizeControlDeleted([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        /// <summary>
        /// Both the source control and the newly created copy are passed, so a handler can pair
        /// them up without searching the bars.
        /// </summary>
        [DispId(27)]
        void CustomizeControlCopied([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl SourceControl, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl NewControl);
        /// <summary>
        /// The bar passed is the one the control was moved from; the control itself is passed as
        /// the second argument.
        /// </summary>
        [DispId(28)]
        void CustomizeControlMoved([In, MarshalAs(UnmanagedType.Interface)] CommandBar OriginalCommandBar, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        [DispId(29)]
        void CustomizeControlCreated([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        /// <summary>
        /// SystemCommandClick has the same Command and CancelDefault pair as CommandChange, but no
        /// text object.
        /// </summary>
        [DispId(30)]
        void SystemCommandClick([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(31)]
        void CommandBarShowing([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(32)]
        void CommandBarShow([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason);
        [DispId(33)]
        void DockWindowShowing([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(34)]
        void DockWindowShow([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason);
        [DispId(35)]
        void DocumentWindowShowing([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(36)]
        void DocumentWindowShow([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] VisibleStateChangedConstants Reason);
        [DispId(37)]
        void DocumentWindowScrollVertical([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(38)]
        void DocumentWindowScrollHorizontal([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(39)]
        void DockWindowScrollVertical([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(40)]
        void DockWindowScrollHorizontal([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(41)]
        void CustomizeControlSelected([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        /// <summary>
        /// ContextClick reports its hit as a DockStudioHitTestConstants value with no window
        /// object. The window-specific context events below pass the window plus their own hit-test
        /// enum type.
        /// </summary>
        [DispId(42)]
        void ContextClick([In] DockStudioHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(43)]
        void DockWindowContextClick([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] DockWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(44)]
        void DocumentWindowContextClick([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] DocumentWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// Both the command and the HotKey that triggered it arrive as interface objects, along
        /// with a CancelDefault object.
        /// </summary>
        [DispId(45)]
        void CommandHotKeyPress([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] HotKey HotKey, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(46)]
        void DockWindowEnterFocus([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(47)]
        void DockWindowExitFocus([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(48)]
        void DocumentWindowEnterFocus([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(49)]
        void DocumentWindowExitFocus([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        /// <summary>
        /// CommandShowPopup has a matching CommandHidePopup at DispId 70. Neither of them passes a
        /// CancelDefault object.
        /// </summary>
        [DispId(50)]
        void CommandShowPopup([In, MarshalAs(UnmanagedType.Interface)] Command Command);
        [DispId(51)]
        void CommandDropDown([In, MarshalAs(UnmanagedType.Interface)] Command Command);
        /// <summary>
        /// PopupWindow gets the same Hiding, Hide, Showing and Show set as dock windows, document
        /// windows and command bars, at DispIds 52 to 55.
        /// </summary>
        [DispId(52)]
        void PopupWindowHiding([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(53)]
        void PopupWindowHide([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason);
        [DispId(54)]
        void PopupWindowShowing([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(55)]
        void PopupWindowShow([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] VisibleStateChangedConstants Reason);
        [DispId(56)]
        void PopupWindowScrollVertical([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);
        [DispId(57)]
        void PopupWindowScrollHorizontal([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);
        [DispId(58)]
        void PopupWindowContextClick([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] PopupWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// DockWindowResize, DocumentWindowResize and PopupWindowResize are separate from the
        /// BeforeResize and AfterResize events at DispIds 79 to 84, and each of them carries only
        /// the window.
        /// </summary>
        [DispId(59)]
        void DockWindowResize([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(60)]
        void DocumentWindowResize([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(61)]
        void PopupWindowResize([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);
        [DispId(62)]
        void DockWindowDock([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(63)]
        void DockWindowFloat([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(64)]
        void DockWindowCollapse([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(65)]
        void DockWindowExpand([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(66)]
        void CommandBarDock([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);
        [DispId(67)]
        void CommandBarFloat([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);
        /// <summary>
        /// CommandGotFocus and CommandLostFocus pass both the Command and the CommandBarControl, so
        /// a handler can tell which control of a command has or loses the focus.
        /// </summary>
        [DispId(68)]
        void CommandGotFocus([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        [DispId(69)]
        void CommandLostFocus([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        [DispId(70)]
        void CommandHidePopup([In, MarshalAs(UnmanagedType.Interface)] Command Command);
        /// <summary>
        /// The double-click events at DispIds 71 to 75 each carry a CancelDefault object. The three
        /// window forms also pass the hit-test value of the part that was clicked.
        /// </summary>
        [DispId(71)]
        void CommandBarDblClick([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(72)]
        void CommandDblClick([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(73)]
        void DockWindowDblClick([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] DockWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(74)]
        void DocumentWindowDblClick([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] DocumentWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        [DispId(75)]
        void PopupWindowDblClick([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow, [In] PopupWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        /// <summary>
        /// SystemColorChange and SystemSettingChange take no arguments, so a handler must read any
        /// new settings itself.
        /// </summary>
        [DispId(76)]
        void SystemColorChange();
        [DispId(77)]
        void SystemSettingChange();
        /// <summary>
        /// All three arguments are enums passed by value, with no object and no CancelDefault, so
        /// this event only informs the handler.
        /// </summary>
        [DispId(78)]
        void ApplicationCommand([In] ApplicationCommandConstants AppCommand, [In] ApplicationDeviceConstants Device, [In] ApplicationKeyStateConstants KeyState);
        /// <summary>
        /// The BeforeResize and AfterResize events for dock, document and popup windows run in
        /// consecutive pairs from DispId 79 to 84.
        /// </summary>
        [DispId(79)]
        void DockWindowBeforeResize([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(80)]
        void DockWindowAfterResize([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);
        [DispId(81)]
        void DocumentWindowBeforeResize([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(82)]
        void DocumentWindowAfterResize([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
        [DispId(83)]
        void PopupWindowBeforeResize([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);
        /// <summary>
        /// Closes the DispId range at 84. A new event needs an ID that no method above uses, or two
        /// handlers would share one dispatch ID.
        /// </summary>
        [DispId(84)]
        void PopupWindowAfterResize([In, MarshalAs(UnmanagedType.Interface)] PopupWindow PopupWindow);
    }
}
