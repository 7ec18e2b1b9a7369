/*
 * Receives the COM events of split popup menu commands and forwards each of its six callbacks to
 * the delegate stored for it, doing nothing when that delegate is null. The delegate fields and
 * the connection cookie are public, so code holding the sink can set them after construction. The
 * constructor starts every delegate at null and the cookie at 0.
 */
namespace QuataRel
{
    
    
    /// <summary>
    /// With no class interface generated, COM reaches this sink only through the
    /// _ICommandSplitPopupMenuEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ICommandSplitPopupMenuEvents_SinkHelper : QuataRel._ICommandSplitPopupMenuEvents
    {
        public _ICommandSplitPopupMenuEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _ICommandSplitPopupMenuEvents_HidePopupEventHandler m_HidePopupDelegate;
        
        public _ICommandSplitPopupMenuEvents_ShowPopupEventHandler m_ShowPopupDelegate;
        
        public _ICommandSplitPopupMenuEvents_ContextClickEventHandler m_ContextClickDelegate;
        
        public _ICommandSplitPopupMenuEvents_HighlightEventHandler m_HighlightDelegate;
        
        public _ICommandSplitPopupMenuEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// Cookie of the connection this sink was advised on; 0 until assigned.
        /// </summary>
        public int m_dwCookie;
        
        #region _ICommandSplitPopupMenuEvents Members
        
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
        
        public void HidePopup()
        {
            if ((this.m_HidePopupDelegate != null))
            {
                this.m_HidePopupDelegate();
            }
            else
            {
                return;
            }
        }
        
        public void ShowPopup()
        {
            if ((this.m_ShowPopupDelegate != null))
            {
                this.m_ShowPopupDelegate();
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Passes the context type and the Cancel object through unchanged to the ContextClick
        /// handler.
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
        
        public void Highlight(QuataRel.CommandHighlightStateConstants NewHighlightState)
        {
            if ((this.m_HighlightDelegate != null))
            {
                this.m_HighlightDelegate(NewHighlightState);
            }
            else
            {
                return;
            }
        }
        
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
        /// Internal constructor; it clears all six delegate slots and the cookie, so a new sink
        /// ignores every event until a slot is set.
        /// </summary>
        internal _ICommandSplitPopupMenuEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DblClickDelegate = null;
            this.m_HidePopupDelegate = null;
            this.m_ShowPopupDelegate = null;
            this.m_ContextClickDelegate = null;
            this.m_HighlightDelegate = null;
            this.m_ClickDelegate = null;
        }
    }
}
