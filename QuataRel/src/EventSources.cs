/*
 * Declares the .NET side of a COM component's event model: dispatch-only source interfaces for
 * toolbar, combo box, popup, edit, recent-file list, progress and split popup controls, and one
 * delegate type for each of their events plus a wider set named after _IDockStudioEvents. A sink
 * class that implements one of the interfaces receives the component's calls through IDispatch,
 * and its methods can forward each call to a handler of the delegate whose name joins the
 * interface and the event. Cancelable and editable arguments travel as EventBoolean, EventInteger
 * or EventString objects rather than plain values. Because these are object references, a handler
 * answers by changing the object. The caller still holds that object once the call returns. Three
 * of the interfaces declare no methods and have no delegates.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Source interfaces of the command and bar objects, as their sink helpers implement them. The
    // component's dispatch ids for these events are not known here, so none are declared.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandBarToolBarEvents
    {
        /// <summary>
        /// InterfaceIsIDispatch exposes this interface to COM only as a dispinterface, so calls
        /// arrive through IDispatch::Invoke rather than through a vtable. FDispatchable marks it in
        /// a type library as derived from IDispatch. Cancel is an EventBoolean object and not a
        /// bool, so a handler's answer is whatever state it leaves in that object.
        /// </summary>
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// Float and Dock carry no arguments, so only the fact of the change reaches the sink.
        /// </summary>
        void Float();
        void Dock();
        /// <summary>
        /// The ContextTypeConstants value and the Cancel object appear in the same order in every
        /// ContextClick method of these interfaces.
        /// </summary>
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// Show and Hide have no Cancel argument. Their -ing partners, Showing and Hiding, take the
        /// same Reason plus a Cancel object. Only the -ing events therefore give a handler an
        /// object through which to refuse the change.
        /// </summary>
        void Show([In] VisibleStateChangedConstants Reason);
        void Showing([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void Hide([In] VisibleStateChangedConstants Reason);
        void Hiding([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
    }

    /// <summary>
    /// The combo box source is the only interface here with DropDown. DropDown takes no arguments.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandComboBoxEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// GotFocus and LostFocus hand over the CommandBarControl involved. UnmanagedType.Interface
        /// marshals it as a COM interface pointer rather than as a variant.
        /// </summary>
        void LostFocus([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);
        void GotFocus([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);
        void DropDown();
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// KeyUp and KeyDown pass two EventInteger objects, named KeyAscii and shift, while
        /// KeyPress passes only KeyAscii. Because these arguments are objects, a handler that
        /// changes one changes what the caller holds.
        /// </summary>
        void KeyUp([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);
        void KeyPress([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);
        void KeyDown([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);
        /// <summary>
        /// Change passes the text wrapped in an EventString object together with a Cancel object,
        /// so a handler sees the text and answers through Cancel in the same call.
        /// </summary>
        void Change([In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// Highlight passes a CommandHighlightStateConstants value by value. Unlike the Event*
        /// arguments, nothing a handler does with it reaches the caller.
        /// </summary>
        void Highlight([In] CommandHighlightStateConstants State);
        /// <summary>
        /// Click carries no arguments.
        /// </summary>
        void Click();
    }

    /// <summary>
    /// The custom popup source and _ICommandSplitPopupMenuEvents declare the same six events in a
    /// different order. ShowPopup and HidePopup carry no arguments and no Cancel object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandCustomPopupEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void HidePopup();
        void Highlight([In] CommandHighlightStateConstants State);
        void ShowPopup();
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void Click();
    }

    /// <summary>
    /// Compared with _ICommandComboBoxEvents, the edit source lacks only DropDown. Every event the
    /// two share keeps the same parameter list, so handling code written for one signature fits the
    /// other.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandEditEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void LostFocus([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);
        void GotFocus([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void KeyUp([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);
        void KeyPress([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);
        void KeyDown([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);
        void Change([In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void Highlight([In] CommandHighlightStateConstants State);
        void Click();
    }

    /// <summary>
    /// The recent-file list source has only click, double-click, context-click and highlight
    /// events, with no key, focus or change events.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandMRUFileListEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void Highlight([In] CommandHighlightStateConstants State);
        void Click();
    }

    /// <summary>
    /// This interface, like _ICommandPopupMenuEvents and _ICommandSplitCustomPopupEvents below,
    /// declares no methods. An implementing class has nothing to supply, and no delegate in this
    /// file is named after any of the three.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandPopupEvents
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandPopupMenuEvents
    {
    }

    /// <summary>
    /// The progress source has three events. DblClick and ContextClick carry a Cancel object, and
    /// Click carries nothing.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandProgressEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void Click();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandSplitCustomPopupEvents
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandSplitPopupMenuEvents
    {
        void DblClick([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        void HidePopup();
        void ShowPopup();
        void ContextClick([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);
        /// <summary>
        /// This Highlight names its argument NewHighlightState instead of State, and the matching
        /// delegate below keeps that name.
        /// </summary>
        void Highlight([In] CommandHighlightStateConstants NewHighlightState);
        void Click();
    }

    // One delegate per source event, with the parameter list of that event.
    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    /// <summary>
    /// ComVisible(false) leaves each delegate out of a type library exported for COM, so only .NET
    /// code uses these types. Each name joins the source interface and the event with EventHandler,
    /// and its parameter list repeats that method's parameters one for one. For example, this
    /// DblClick delegate takes the single EventBoolean Cancel of
    /// _ICommandBarToolBarEvents.DblClick. Within each interface the delegates run alphabetically
    /// by event rather than in the interface's order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_DockEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_FloatEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_HideEventHandler([In] VisibleStateChangedConstants Reason);

    /// <summary>
    /// Like the Hiding method, this delegate carries the Cancel object that the Hide delegate above
    /// lacks.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_HidingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_ShowEventHandler([In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _ICommandBarToolBarEvents_ShowingEventHandler([In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    /// <summary>
    /// The eleven combo box delegates, from Change to LostFocus, cover all eleven methods of
    /// _ICommandComboBoxEvents, including DropDown.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_ChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_DropDownEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_GotFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_HighlightEventHandler([In] CommandHighlightStateConstants State);

    /// <summary>
    /// The per-control key delegates mark their EventInteger arguments [In] only, exactly as the
    /// interface methods do.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_KeyDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_KeyPressEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_KeyUpEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);

    [ComVisible(false)]
    public delegate void _ICommandComboBoxEvents_LostFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_HidePopupEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_HighlightEventHandler([In] CommandHighlightStateConstants State);

    [ComVisible(false)]
    public delegate void _ICommandCustomPopupEvents_ShowPopupEventHandler();

    /// <summary>
    /// The ten edit delegates match the combo box set minus DropDown, just as the interfaces do.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandEditEvents_ChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_GotFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_HighlightEventHandler([In] CommandHighlightStateConstants State);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_KeyDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_KeyPressEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_KeyUpEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii, [In, MarshalAs(UnmanagedType.Interface)] EventInteger shift);

    [ComVisible(false)]
    public delegate void _ICommandEditEvents_LostFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Ctrl);

    [ComVisible(false)]
    public delegate void _ICommandMRUFileListEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandMRUFileListEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandMRUFileListEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandMRUFileListEvents_HighlightEventHandler([In] CommandHighlightStateConstants State);

    [ComVisible(false)]
    public delegate void _ICommandProgressEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandProgressEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandProgressEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    /// <summary>
    /// The split popup menu delegates keep the NewHighlightState name from their interface, while
    /// every other Highlight delegate in the per-control groups uses State.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_ContextClickEventHandler([In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_DblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean Cancel);

    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_HidePopupEventHandler();

    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_HighlightEventHandler([In] CommandHighlightStateConstants NewHighlightState);

    [ComVisible(false)]
    public delegate void _ICommandSplitPopupMenuEvents_ShowPopupEventHandler();

    /// <summary>
    /// The delegates from here on are named after _IDockStudioEvents. Most of them lead with the
    /// object the event concerns (a Command, CommandBar, DockWindow or DocumentWindow), so a
    /// handler learns the source from its first argument. ApplicationCommand takes three enum
    /// values and no object. AppCommand, Device and KeyState arrive by value, so nothing a handler
    /// does with them is passed back.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_ApplicationCommandEventHandler([In] ApplicationCommandConstants AppCommand, [In] ApplicationDeviceConstants Device, [In] ApplicationKeyStateConstants KeyState);

    /// <summary>
    /// ClientResize carries no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_ClientResizeEventHandler();

    /// <summary>
    /// The eight CommandBar delegates have the same shapes as the eight toolbar events, with the
    /// bar placed first and Cancel renamed CancelDefault. For example, Hiding(Reason, Cancel)
    /// becomes CommandBarHiding(CommandBar, Reason, CancelDefault).
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarContextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarDblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarDockEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarFloatEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarHideEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarHidingEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarShowEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandBarShowingEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// The Command delegates follow the same pattern for the per-control events. For example,
    /// Change(Text, Cancel) becomes CommandChange(Command, Text, CancelDefault), and GotFocus(Ctrl)
    /// becomes CommandGotFocus(Command, Control).
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventString Text, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandContextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandDblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandDropDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandGotFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandHidePopupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandHighlightEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In] CommandHighlightStateConstants HighlightState);

    /// <summary>
    /// HotKeyPress has no counterpart among the per-control interfaces in this file. It hands over
    /// the command, the HotKey object and a CancelDefault object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandHotKeyPressEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] HotKey HotKey, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Here the key arguments are named KeyCode and Shift and marked [In, Out]. The per-control
    /// KeyDown and KeyUp name theirs KeyAscii and shift and mark them [In].
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandKeyDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyCode, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger Shift);

    /// <summary>
    /// KeyPress keeps the name KeyAscii from the per-control events but also uses [In, Out].
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandKeyPressEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyAscii);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandKeyUpEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger KeyCode, [In, Out, MarshalAs(UnmanagedType.Interface)] EventInteger Shift);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandLostFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CommandShowPopupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Command Command);

    /// <summary>
    /// This ContextClick names no object. The DockStudioHitTestConstants value Hit is the only
    /// argument that tells what the click hit, and it is followed by the same ContextType and
    /// CancelDefault pair as the other context events.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_ContextClickEventHandler([In] DockStudioHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Among the customize delegates, ControlCopied receives both the source control and the new
    /// one. ControlMoved receives OriginalCommandBar and the control. Created, Deleted and Selected
    /// each receive only the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeControlCopiedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl SourceControl, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl NewControl);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeControlCreatedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeControlDeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeControlMovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBar OriginalCommandBar, [In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeControlSelectedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);

    /// <summary>
    /// DragCancel carries nothing, the plain drag delegate carries only the CustomizeDragInfo, and
    /// DragStart and DragFinish add a CancelDefault object after it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeDragCancelEventHandler();

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeDragEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeDragFinishEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeDragStartEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomizeDragInfo DragInfo, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Entering customize mode comes with a CancelDefault object, while leaving it carries no
    /// arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeModeEnterEventHandler([In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_CustomizeModeExitEventHandler();

    /// <summary>
    /// Every DockWindow delegate takes the DockWindow first. Most take nothing else, apart from the
    /// hit-tested ContextClick and DblClick and the four visibility events.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowAfterResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowBeforeResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowCollapseEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    /// <summary>
    /// ContextClick and DblClick add a DockWindowHitTestConstants value after the window.
    /// ContextClick alone also passes ContextType before CancelDefault.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowContextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] DockWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowDblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] DockWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowDockEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowEnterFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowExitFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowExpandEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowFloatEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    /// <summary>
    /// Hide, Hiding, Show and Showing repeat the toolbar pattern with the window in front. Only
    /// Hiding and Showing carry CancelDefault.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowHideEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowHidingEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// Resize sits between BeforeResize and AfterResize in name. Each of the three passes only the
    /// window.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowScrollHorizontalEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowScrollVerticalEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowShowEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DockWindowShowingEventHandler([In, MarshalAs(UnmanagedType.Interface)] DockWindow DockWindow, [In] VisibleStateChangedConstants Reason, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    /// <summary>
    /// The eight DocumentWindow delegates cover activation, focus, resizing and two hit-tested
    /// mouse events. They use DocumentWindowHitTestConstants in the same positions where the
    /// DockWindow versions use DockWindowHitTestConstants.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowAfterResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowBeforeResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowContextClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] DocumentWindowHitTestConstants Hit, [In] ContextTypeConstants ContextType, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowDblClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow, [In] DocumentWindowHitTestConstants Hit, [In, MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    /// <summary>
    /// EnterFocus and ExitFocus pass only the window, so which window held focus before is not
    /// among the arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowEnterFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);

    [ComVisible(false)]
    public delegate void _IDockStudioEvents_DocumentWindowExitFocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow DocumentWindow);
}
