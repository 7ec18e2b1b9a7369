/*
 * Receives the edit command's events through the _ICommandEditEvents interface and hands each one
 * to the delegate held in the matching public field. A caller subscribes to an event by storing a
 * delegate in that field and stops by setting the field back to null. Each method reads its field
 * at the moment the event arrives, so a change takes effect from the next event on. With
 * ClassInterfaceType.None, COM sees only the interfaces the class implements and no class
 * interface of its own.
 */
namespace QuataRel
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A sink for the edit command source: the combo box events without DropDown. Each slot is
/// forwarded only when its delegate is set, and every other call is ignored.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _ICommandEditEvents_SinkHelper : _ICommandEditEvents
{
    public int m_dwCookie;
    public _ICommandEditEvents_DblClickEventHandler m_DblClickDelegate;
    public _ICommandEditEvents_LostFocusEventHandler m_LostFocusDelegate;
    public _ICommandEditEvents_GotFocusEventHandler m_GotFocusDelegate;
    public _ICommandEditEvents_ContextClickEventHandler m_ContextClickDelegate;
    public _ICommandEditEvents_KeyUpEventHandler m_KeyUpDelegate;
    public _ICommandEditEvents_KeyPressEventHandler m_KeyPressDelegate;
    public _ICommandEditEvents_KeyDownEventHandler m_KeyDownDelegate;
    public _ICommandEditEvents_ChangeEventHandler m_ChangeDelegate;
    public _ICommandEditEvents_HighlightEventHandler m_HighlightDelegate;
    public _ICommandEditEvents_ClickEventHandler m_ClickDelegate;

    /// <summary>
    /// Being internal, the constructor lets only code in this assembly create a sink. Every
    /// delegate starts out null, so all events are dropped until a field is set.
    /// </summary>
    internal _ICommandEditEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_DblClickDelegate = null;
        this.m_LostFocusDelegate = null;
        this.m_GotFocusDelegate = null;
        this.m_ContextClickDelegate = null;
        this.m_KeyUpDelegate = null;
        this.m_KeyPressDelegate = null;
        this.m_KeyDownDelegate = null;
        this.m_ChangeDelegate = null;
        this.m_HighlightDelegate = null;
        this.m_ClickDelegate = null;
    }

    /// <summary>
    /// The sink never touches Cancel itself. It goes to the handler as received, so only the
    /// handler can act on it.
    /// </summary>
    public void DblClick(EventBoolean Cancel)
    {
        if (this.m_DblClickDelegate != null)
        {
            this.m_DblClickDelegate(Cancel);
        }
    }

    public void LostFocus(CommandBarControl Ctrl)
    {
        if (this.m_LostFocusDelegate != null)
        {
            this.m_LostFocusDelegate(Ctrl);
        }
    }

    public void GotFocus(CommandBarControl Ctrl)
    {
        if (this.m_GotFocusDelegate != null)
        {
            this.m_GotFocusDelegate(Ctrl);
        }
    }

    public void ContextClick(ContextTypeConstants ContextType, EventBoolean Cancel)
    {
        if (this.m_ContextClickDelegate != null)
        {
            this.m_ContextClickDelegate(ContextType, Cancel);
        }
    }

    /// <summary>
    /// KeyUp and KeyDown pass both arguments on unchanged and in the same order: KeyAscii first,
    /// then shift.
    /// </summary>
    public void KeyUp(EventInteger KeyAscii, EventInteger shift)
    {
        if (this.m_KeyUpDelegate != null)
        {
            this.m_KeyUpDelegate(KeyAscii, shift);
        }
    }

    public void KeyPress(EventInteger KeyAscii)
    {
        if (this.m_KeyPressDelegate != null)
        {
            this.m_KeyPressDelegate(KeyAscii);
        }
    }

    public void KeyDown(EventInteger KeyAscii, EventInteger shift)
    {
        if (this.m_KeyDownDelegate != null)
        {
            this.m_KeyDownDelegate(KeyAscii, shift);
        }
    }

    /// <summary>
    /// Change forwards the text object and the cancel flag together, so one handler sees both.
    /// </summary>
    public void Change(EventString Text, EventBoolean Cancel)
    {
        if (this.m_ChangeDelegate != null)
        {
            this.m_ChangeDelegate(Text, Cancel);
        }
    }

    public void Highlight(CommandHighlightStateConstants State)
    {
        if (this.m_HighlightDelegate != null)
        {
            this.m_HighlightDelegate(State);
        }
    }

    /// <summary>
    /// Click carries no arguments, so its handler is called with none.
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
