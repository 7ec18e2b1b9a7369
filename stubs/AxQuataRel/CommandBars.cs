// Stand-in for the command bars of the docking/command-bar ActiveX: a menu bar is a MenuStrip, a
// toolbar a ToolStrip and the bar of a popup menu a ContextMenuStrip. Their controls are the
// commands they show, one ToolStripItem each.
using System;
using System.Collections;
using System.Windows.Forms;
using QuataRel;

namespace AxQuataRelLib
{
	public abstract class CommandBarImpl : CommandBar
	{
		internal readonly DockStudio Studio;
		internal readonly ToolStrip Strip;
		internal readonly CommandBarControlsImpl ControlsImpl;
		internal readonly string Name;
		private bool visible;

		protected CommandBarImpl(DockStudio studio, string name, ToolStrip strip, bool visible)
		{
			Studio = studio;
			Name = name;
			Strip = strip;
			Strip.Text = name;
			this.visible = visible;
			Strip.Visible = visible;
			ControlsImpl = new CommandBarControlsImpl(this);
			Strip.MouseUp += new MouseEventHandler(StripMouseUp);
		}

		private void StripMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Strip.GetItemAt(e.Location) == null)
			{
				Studio.BarContextClick(this, Strip.PointToScreen(e.Location));
			}
		}

		internal virtual void RaiseContextClick(EventBoolean cancel)
		{
		}

		public CommandBarControls Controls
		{
			get { return ControlsImpl; }
		}

		public bool Visible
		{
			get { return visible; }
			set { SetVisible(value, false); }
		}

		/// <summary>
		/// A bar the user hides may be kept by a Hiding handler.
		/// </summary>
		internal virtual void SetVisible(bool value, bool byUser)
		{
			visible = value;
			Strip.Visible = value;
		}

		public CommandBars CommandBars
		{
			get { return Studio.CommandBars; }
		}

		/// <summary>
		/// The item that shows a command on this bar.
		/// </summary>
		internal abstract ToolStripItem CreateItem(CommandImpl command);

		public void Reset()
		{
		}

		public void Dock(CommandBarPositionConstants Position, object X = null, object Y = null)
		{
			switch (Position)
			{
				case CommandBarPositionConstants.dsxpCommandBarPositionLeft:
					Strip.Dock = DockStyle.Left;
					break;
				case CommandBarPositionConstants.dsxpCommandBarPositionRight:
					Strip.Dock = DockStyle.Right;
					break;
				case CommandBarPositionConstants.dsxpCommandBarPositionBottom:
					Strip.Dock = DockStyle.Bottom;
					break;
				default:
					Strip.Dock = DockStyle.Top;
					break;
			}
			Studio.Attach();
		}

		public void Delete()
		{
			Studio.CommandBars.Bars.Remove(this);
			foreach (CommandBarControlImpl control in (ArrayList)ControlsImpl.List.Clone())
			{
				control.Delete();
			}
			if (Strip.Parent != null)
			{
				Strip.Parent.Controls.Remove(Strip);
			}
		}

		/// <summary>
		/// A menu item for a command: a popup menu command opens its own bar as a submenu.
		/// </summary>
		protected static ToolStripMenuItem MenuItem(CommandImpl command)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			CommandPopupMenuImpl popup = command as CommandPopupMenuImpl;
			if (popup != null)
			{
				item.DropDown = popup.Bar.Strip as ToolStripDropDown;
			}
			return item;
		}
	}

	public class MenuBarImpl : CommandBarImpl, CommandBarMenuBar
	{
		internal MenuBarImpl(DockStudio studio, string name, bool visible)
			: base(studio, name, new MenuStrip(), visible)
		{
		}

		internal override ToolStripItem CreateItem(CommandImpl command)
		{
			return MenuItem(command);
		}
	}

	public class PopupMenuBarImpl : CommandBarImpl, CommandBarPopupMenuBar
	{
		internal PopupMenuBarImpl(DockStudio studio, string name)
			: base(studio, name, new ContextMenuStrip(), false)
		{
		}

		internal override ToolStripItem CreateItem(CommandImpl command)
		{
			return MenuItem(command);
		}
	}

	public class ToolBarImpl : CommandBarImpl, CommandBarToolBar
	{
		internal readonly BehaviourImpl BehaviourImpl = new BehaviourImpl();

		public event _ICommandBarToolBarEvents_HidingEventHandler Hiding;
		public event _ICommandBarToolBarEvents_ContextClickEventHandler ContextClick;
		public event _ICommandBarToolBarEvents_DblClickEventHandler DblClick;

		internal ToolBarImpl(DockStudio studio, string name, bool visible)
			: base(studio, name, new ToolStrip(), visible)
		{
			Strip.DoubleClick += delegate
			{
				if (DblClick != null)
				{
					DblClick(new EventBool());
				}
			};
		}

		public CommandBarToolBarBehaviour Behaviour
		{
			get { return BehaviourImpl; }
		}

		internal override void RaiseContextClick(EventBoolean cancel)
		{
			if (ContextClick != null)
			{
				ContextClick(default(ContextTypeConstants), cancel);
			}
		}

		internal override void SetVisible(bool value, bool byUser)
		{
			if (!value && byUser)
			{
				EventBool cancel = new EventBool();
				if (Hiding != null)
				{
					Hiding(VisibleStateChangedConstants.dsxpVisibleStateChangedUser, cancel);
				}
				if (cancel.Value)
				{
					return;
				}
			}
			base.SetVisible(value, byUser);
		}

		/// <summary>
		/// A button shows the command's image when it has one, its caption otherwise; a popup menu
		/// command drops its menu down.
		/// </summary>
		internal override ToolStripItem CreateItem(CommandImpl command)
		{
			CommandPopupMenuImpl popup = command as CommandPopupMenuImpl;
			if (popup != null)
			{
				ToolStripDropDownButton dropDown = new ToolStripDropDownButton();
				dropDown.DropDown = popup.Bar.Strip as ToolStripDropDown;
				return dropDown;
			}
			return new ToolStripButton();
		}
	}

	public class BehaviourImpl : CommandBarToolBarBehaviour
	{
		public ValueConstants AllowMoving { get; set; }
		public ValueConstants AllowCustomize { get; set; }
		public ValueConstants AppearsInCustomizeMenu { get; set; }
		public ValueConstants AppearsInToolbarsList { get; set; }
		public ValueConstants AllowHiding { get; set; }

		internal BehaviourImpl()
		{
			AllowMoving = ValueConstants.dsxpValueInherit;
			AllowCustomize = ValueConstants.dsxpValueInherit;
			AppearsInCustomizeMenu = ValueConstants.dsxpValueInherit;
			AppearsInToolbarsList = ValueConstants.dsxpValueInherit;
			AllowHiding = ValueConstants.dsxpValueInherit;
		}
	}

	public class ToolBarStyleImpl : CommandBarToolBarStyle
	{
		public CommandBarCustomizeMenuConstants CustomizeMenu { get; set; }

		internal ToolBarStyleImpl()
		{
			CustomizeMenu = CommandBarCustomizeMenuConstants.dsxpCommandBarCustomizeMenuToolbar;
		}

		public void let_Font(stdole.IFontDisp ppVal)
		{
		}
	}

	/// <summary>
	/// One command on one bar.
	/// </summary>
	public class CommandBarControlImpl : CommandBarControl
	{
		internal readonly CommandBarImpl Bar;
		internal readonly CommandImpl Command;
		internal readonly ToolStripItem Item;
		private bool visible = true;

		internal CommandBarControlImpl(CommandBarImpl bar, CommandImpl command)
		{
			Bar = bar;
			Command = command;
			Item = bar.CreateItem(command);
			Item.Name = command.Name;
			if (!(command is CommandPopupMenuImpl))
			{
				Item.Click += delegate { Bar.Studio.RaiseCommandClick(Command); };
			}
			Item.MouseUp += delegate(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right)
				{
					Bar.Studio.RaiseCommandContextClick(Command);
				}
			};
			Update();
		}

		/// <summary>
		/// Caption, image, enabled and checked state and hot key come from the command.
		/// </summary>
		internal void Update()
		{
			Item.Text = Command.Caption;
			Item.Image = Command.Picture;
			Item.Enabled = Command.Enabled;
			if (Item is ToolStripButton)
			{
				ToolStripButton button = (ToolStripButton)Item;
				button.Checked = Command.Checked;
				button.DisplayStyle = Command.Picture != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
				button.ToolTipText = Command.Caption == null ? null : Command.Caption.Replace("&", "");
			}
			ToolStripMenuItem menuItem = Item as ToolStripMenuItem;
			if (menuItem != null)
			{
				menuItem.Checked = Command.Checked;
				string keys = null;
				foreach (HotKeyImpl hotKey in Bar.Studio.HotKeys)
				{
					if (hotKey.Command == Command)
					{
						keys = new KeysConverter().ConvertToString(hotKey.Keys);
						break;
					}
				}
				menuItem.ShortcutKeyDisplayString = keys;
			}
			Item.Visible = visible;
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Item.Visible = value; }
		}

		public void Delete()
		{
			Bar.ControlsImpl.List.Remove(this);
			Command.Controls.Remove(this);
			Bar.Strip.Items.Remove(Item);
			Item.Dispose();
		}

		public void Reset()
		{
			Update();
		}

		public void ResetImage()
		{
		}

		public void CopyImage()
		{
		}

		public void PasteImage()
		{
		}

		public void SetFocus()
		{
			Item.Select();
		}

		public void _MoveTo(CommandBar CommandBar, int BeforeIndex = -1)
		{
			Delete();
			((CommandBarImpl)CommandBar).ControlsImpl.Add(Command, BeforeIndex);
		}

		public CommandBarControl _CopyTo(CommandBar CommandBar, int BeforeIndex = -1)
		{
			return ((CommandBarImpl)CommandBar).ControlsImpl.Add(Command, BeforeIndex);
		}

		public void _Reserved01(int Flags)
		{
		}
	}

	public class CommandBarControlsImpl : CommandBarControls
	{
		private readonly CommandBarImpl bar;
		internal readonly ArrayList List = new ArrayList();

		internal CommandBarControlsImpl(CommandBarImpl bar)
		{
			this.bar = bar;
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)List.Clone()).GetEnumerator();
		}

		/// <summary>
		/// Puts a command (given by name or object) on the bar, before the 1-based InsertBefore or
		/// at the end.
		/// </summary>
		public CommandBarControl Add(object Command, int InsertBefore = -1)
		{
			CommandImpl command = bar.Studio.Commands.Find(Command);
			if (command == null)
			{
				throw new ArgumentException("No command " + Command);
			}
			return Add(command, InsertBefore);
		}

		internal CommandBarControlImpl Add(CommandImpl command, int insertBefore)
		{
			CommandBarControlImpl control = new CommandBarControlImpl(bar, command);
			if (insertBefore >= 1 && insertBefore <= List.Count)
			{
				List.Insert(insertBefore - 1, control);
				bar.Strip.Items.Insert(bar.Strip.Items.IndexOf(((CommandBarControlImpl)List[insertBefore]).Item), control.Item);
			}
			else
			{
				List.Add(control);
				bar.Strip.Items.Add(control.Item);
			}
			command.Controls.Add(control);
			return control;
		}

		public void Swap(int Index1, int Index2)
		{
		}

		public CommandBarControl FindControl(string Command, bool FindLast = false)
		{
			int i = FindControlIndex(Command, FindLast);
			return i > 0 ? (CommandBarControl)List[i - 1] : null;
		}

		public int FindControlIndex(string Command, bool FindLast = false)
		{
			int found = 0;
			for (int i = 0; i < List.Count; i++)
			{
				if (string.Equals(((CommandBarControlImpl)List[i]).Command.Name, Command, StringComparison.OrdinalIgnoreCase))
				{
					found = i + 1;
					if (!FindLast)
					{
						break;
					}
				}
			}
			return found;
		}
	}

	public class CommandBarsImpl : CommandBars
	{
		private readonly DockStudio studio;
		internal readonly ArrayList Bars = new ArrayList();
		private readonly ToolBarStyleImpl defaultToolBarStyle = new ToolBarStyleImpl();

		internal CommandBarsImpl(DockStudio studio)
		{
			this.studio = studio;
		}

		public CommandBarToolBarStyle DefaultToolBarStyle
		{
			get { return defaultToolBarStyle; }
		}

		public QuataRel.DockStudio DockStudio
		{
			get { return studio; }
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)Bars.Clone()).GetEnumerator();
		}

		private CommandBarImpl Find(object index)
		{
			if (index is string)
			{
				foreach (CommandBarImpl bar in Bars)
				{
					if (string.Equals(bar.Name, (string)index, StringComparison.OrdinalIgnoreCase))
					{
						return bar;
					}
				}
				return null;
			}
			int i = Convert.ToInt32(index);
			return i >= 1 && i <= Bars.Count ? (CommandBarImpl)Bars[i - 1] : null;
		}

		private CommandBarImpl Add(CommandBarImpl bar, object insertBefore)
		{
			CommandBarImpl before = insertBefore == null || insertBefore is System.Reflection.Missing ? null : Find(insertBefore);
			if (before != null)
			{
				Bars.Insert(Bars.IndexOf(before), bar);
			}
			else
			{
				Bars.Add(bar);
			}
			studio.Attach();
			return bar;
		}

		public CommandBarToolBar AddToolBar(string Name = "", bool Visible = false, object InsertBefore = null)
		{
			return (CommandBarToolBar)Add(new ToolBarImpl(studio, Name, Visible), InsertBefore);
		}

		public CommandBarMenuBar AddMenuBar(string Name = "", bool Visible = false, object InsertBefore = null)
		{
			MenuBarImpl bar = (MenuBarImpl)Add(new MenuBarImpl(studio, Name, Visible), InsertBefore);
			Form form = studio.Host as Form;
			if (form != null && form.MainMenuStrip == null)
			{
				form.MainMenuStrip = (MenuStrip)bar.Strip;
			}
			return bar;
		}

		public CommandBarToolBar GetToolBar(object Index)
		{
			return Find(Index) as CommandBarToolBar;
		}

		public CommandBarMenuBar GetMenuBar(object Index)
		{
			return Find(Index) as CommandBarMenuBar;
		}

		public CommandBarStatusBar AddStatusBar(string Name = "", bool Visible = false, object InsertBefore = null)
		{
			throw new NotSupportedException("Status bars are not part of this stand-in.");
		}

		public CommandBarStatusBar GetStatusBar(object Index)
		{
			return null;
		}

		public CommandBarDockSiteStyle get_DefaultDockSiteStyle(CommandBarDockSiteConstants DockSite)
		{
			return null;
		}

		public void Swap(object Index1, object Index2)
		{
		}

		public void Move(object MoveID, object MoveToBeforeID = null)
		{
		}

		public CommandBar Clone(object SourceID, string CopyName, object InsertBefore = null)
		{
			return null;
		}

		public void Align(CommandBarDockSiteConstants DockSite = CommandBarDockSiteConstants.dsxpCommandBarDockSiteDefault)
		{
			studio.Attach();
		}
	}
}
