// Stand-in for the docking/command-bar ActiveX (AxQuataRel.AxDockStudio). A plain WinForms control:
// its commands, menu bar, toolbars, popup menus and docked panes are MenuStrip, ToolStrip,
// ContextMenuStrip and Panel/Splitter objects (AxQuataRelLib) placed on this control, or on the
// parent form when that form is an MDI container.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxQuataRelLib;

namespace AxQuataRel
{
	public class _IDockStudioEvents_CommandClickEvent
	{
		public QuataRel.Command command;

		public _IDockStudioEvents_CommandClickEvent(QuataRel.Command command)
		{
			this.command = command;
		}
	}

	public class _IDockStudioEvents_ContextClickEvent
	{
		public QuataRel.DockStudioHitTestConstants hit;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;

		public _IDockStudioEvents_ContextClickEvent(QuataRel.DockStudioHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.hit = hit;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeDragStartEvent
	{
		public QuataRel.CustomizeDragInfo customizeDragInfo;
		public QuataRel.EventBoolean cancelDefault;

		public _IDockStudioEvents_CustomizeDragStartEvent(QuataRel.CustomizeDragInfo customizeDragInfo, QuataRel.EventBoolean cancelDefault)
		{
			this.customizeDragInfo = customizeDragInfo;
			this.cancelDefault = cancelDefault;
		}
	}

	public delegate void _IDockStudioEvents_CommandClickEventHandler(object sender, _IDockStudioEvents_CommandClickEvent e);
	public delegate void _IDockStudioEvents_ContextClickEventHandler(object sender, _IDockStudioEvents_ContextClickEvent e);
	public delegate void _IDockStudioEvents_CustomizeDragStartEventHandler(object sender, _IDockStudioEvents_CustomizeDragStartEvent e);

	public class AxDockStudio : Control, ISupportInitialize
	{
		private readonly DockStudio studio;
		private bool hidden;

		public event _IDockStudioEvents_CommandClickEventHandler CommandClick;
		public event _IDockStudioEvents_ContextClickEventHandler ContextClick;
		public event _IDockStudioEvents_CustomizeDragStartEventHandler CustomizeDragStart;

		public AxDockStudio()
		{
			studio = new DockStudio(this);
		}

		/// <summary>
		/// The persisted state of the ActiveX; there is none to restore here.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AxHost.State OcxState { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContainerControl ContainingControl { get; set; }

		[Browsable(false)]
		public QuataRel.Commands Commands
		{
			get { return studio.Commands; }
		}

		[Browsable(false)]
		public QuataRel.CommandBars CommandBars
		{
			get { return studio.CommandBars; }
		}

		[Browsable(false)]
		public QuataRel.Categories Categories
		{
			get { return studio.Categories; }
		}

		[Browsable(false)]
		public QuataRel.DockWindows DockWindows
		{
			get { return studio.DockWindows; }
		}

		[Browsable(false)]
		public QuataRel.DockStudio DockStudio
		{
			get { return studio; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			studio.Attach();
		}

		/// <summary>
		/// True when the program has hidden the control: its bars and panes then go on the parent.
		/// </summary>
		internal bool Hidden
		{
			get { return hidden; }
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			if (studio != null && !studio.Attaching)
			{
				hidden = !value;
				studio.Attach();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			studio.Attach();
		}

		internal void RaiseCommandClick(QuataRel.Command command)
		{
			if (CommandClick != null)
			{
				CommandClick(this, new _IDockStudioEvents_CommandClickEvent(command));
			}
		}

		/// <summary>
		/// Returns true when a handler cancelled the default (the toolbar list menu).
		/// </summary>
		internal bool RaiseContextClick(QuataRel.DockStudioHitTestConstants hit)
		{
			EventBool cancel = new EventBool();
			if (ContextClick != null)
			{
				ContextClick(this, new _IDockStudioEvents_ContextClickEvent(hit, default(QuataRel.ContextTypeConstants), cancel));
			}
			return cancel.Value;
		}
	}
}
