// Stand-in for the DockStudio object of the docking/command-bar ActiveX: it owns the commands,
// bars, categories, hot keys and panes of one AxDockStudio and places their WinForms controls on
// the host (the AxDockStudio itself, or its parent form when that is an MDI container).
using System;
using System.Collections;
using System.Windows.Forms;
using AxQuataRel;
using QuataRel;

namespace AxQuataRelLib
{
	public class EventBool : EventBoolean
	{
		public bool Value { get; set; }
	}

	public class DockStudio : QuataRel.DockStudio
	{
		internal readonly AxDockStudio Owner;
		internal readonly CommandsImpl Commands;
		internal readonly CommandBarsImpl CommandBars;
		internal readonly CategoriesImpl Categories;
		internal readonly DockWindowsImpl DockWindows;
		internal readonly ArrayList HotKeys = new ArrayList();
		private Form keyForm;
		internal bool Attaching;

		public event QuataRel._IDockStudioEvents_CommandBarContextClickEventHandler CommandBarContextClick;
		public event QuataRel._IDockStudioEvents_CommandContextClickEventHandler CommandContextClick;
		public event QuataRel._IDockStudioEvents_ContextClickEventHandler ContextClick;

		internal DockStudio(AxDockStudio owner)
		{
			Owner = owner;
			Commands = new CommandsImpl(this);
			CommandBars = new CommandBarsImpl(this);
			Categories = new CategoriesImpl();
			DockWindows = new DockWindowsImpl(this);
		}

		public bool CustomizeMode { get; set; }

		/// <summary>
		/// Bars and panes go on the parent form when it is an MDI container, so that the MDI
		/// client fills what they leave, and on the parent when the control itself is hidden;
		/// otherwise on the control.
		/// </summary>
		internal Control Host
		{
			get
			{
				Form parentForm = Owner.Parent as Form;
				if (parentForm != null && parentForm.IsMdiContainer)
				{
					return parentForm;
				}
				if (Owner.Parent != null && Owner.Hidden)
				{
					return Owner.Parent;
				}
				return Owner;
			}
		}

		/// <summary>
		/// Moves every bar and pane onto the current host, docks them in order (menu bars outside,
		/// then toolbars, then panes in the order they were added) and hooks the hot keys to the
		/// host's form.
		/// </summary>
		internal void Attach()
		{
			if (Attaching)
			{
				return;
			}
			Attaching = true;
			try
			{
				AttachTo(Host);
			}
			finally
			{
				Attaching = false;
			}
		}

		private void AttachTo(Control host)
		{
			if (host != Owner)
			{
				Owner.Visible = false;
			}
			ArrayList mine = new ArrayList();
			foreach (CommandBarImpl bar in CommandBars.Bars)
			{
				if (bar.Strip is MenuStrip)
				{
					mine.Add(bar.Strip);
				}
			}
			foreach (CommandBarImpl bar in CommandBars.Bars)
			{
				if (!(bar.Strip is MenuStrip))
				{
					mine.Add(bar.Strip);
				}
			}
			foreach (DockWindowFormImpl pane in DockWindows.Panes)
			{
				mine.Add(pane.Panel);
				mine.Add(pane.Splitter);
			}
			host.SuspendLayout();
			foreach (Control c in mine)
			{
				if (c.Parent != host)
				{
					host.Controls.Add(c);
				}
			}
			// The last control sent to the back is docked first, so the outermost goes last.
			for (int i = mine.Count - 1; i >= 0; i--)
			{
				((Control)mine[i]).SendToBack();
			}
			// Side-docked controls of the host's own (a status bar) stay outside the bars and panes.
			ArrayList others = new ArrayList();
			foreach (Control c in host.Controls)
			{
				if (!mine.Contains(c) && c != Owner && c.Dock != DockStyle.Fill && c.Dock != DockStyle.None)
				{
					others.Add(c);
				}
			}
			for (int i = others.Count - 1; i >= 0; i--)
			{
				((Control)others[i]).SendToBack();
			}
			host.ResumeLayout(true);

			Form form = host.FindForm();
			if (form != keyForm)
			{
				if (keyForm != null)
				{
					keyForm.KeyDown -= new KeyEventHandler(FormKeyDown);
				}
				keyForm = form;
				if (keyForm != null)
				{
					keyForm.KeyPreview = true;
					keyForm.KeyDown += new KeyEventHandler(FormKeyDown);
				}
			}
		}

		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			foreach (HotKeyImpl hotKey in HotKeys)
			{
				if (hotKey.Keys == e.KeyData && hotKey.Command.Enabled)
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
					Owner.RaiseCommandClick(hotKey.Command);
					return;
				}
			}
		}

		internal void RaiseCommandClick(Command command)
		{
			Owner.RaiseCommandClick(command);
		}

		/// <summary>
		/// A right click on a bar: the bar's, the studio's and the control's handlers may cancel the
		/// default, which is the list of toolbars to show or hide.
		/// </summary>
		internal void BarContextClick(CommandBarImpl bar, System.Drawing.Point screenPoint)
		{
			EventBool cancel = new EventBool();
			bar.RaiseContextClick(cancel);
			if (CommandBarContextClick != null)
			{
				CommandBarContextClick(bar, default(ContextTypeConstants), cancel);
			}
			if (ContextClick != null)
			{
				ContextClick(DockStudioHitTestConstants.dsxpDockStudioHitTestDockSiteTop, default(ContextTypeConstants), cancel);
			}
			if (Owner.RaiseContextClick(DockStudioHitTestConstants.dsxpDockStudioHitTestDockSiteTop) || cancel.Value)
			{
				return;
			}
			if (CommandBars.DefaultToolBarStyle.CustomizeMenu == CommandBarCustomizeMenuConstants.dsxpCommandBarCustomizeMenuNone)
			{
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (CommandBarImpl b in CommandBars.Bars)
			{
				ToolBarImpl toolBar = b as ToolBarImpl;
				if (toolBar == null || toolBar.BehaviourImpl.AppearsInToolbarsList == ValueConstants.dsxpValueFalse)
				{
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(toolBar.Name);
				item.Checked = toolBar.Visible;
				item.Enabled = toolBar.BehaviourImpl.AllowHiding != ValueConstants.dsxpValueFalse;
				item.Click += delegate { toolBar.SetVisible(!toolBar.Visible, true); };
				menu.Items.Add(item);
			}
			if (menu.Items.Count > 0)
			{
				menu.Show(screenPoint);
			}
		}

		/// <summary>
		/// A right click on a command's item.
		/// </summary>
		internal bool RaiseCommandContextClick(Command command)
		{
			EventBool cancel = new EventBool();
			if (CommandContextClick != null)
			{
				CommandContextClick(command, default(ContextTypeConstants), cancel);
			}
			return cancel.Value;
		}

		public void let_Font(stdole.IFontDisp ppVal)
		{
		}

		public void AlignToParent()
		{
			Attach();
		}

		public void About()
		{
		}

		public void _Reserved(int Flags)
		{
		}
	}
}
