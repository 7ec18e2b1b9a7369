// Stand-in for the commands, categories and hot keys of the docking/command-bar ActiveX. A command
// is a named menu item, toolbar button or popup menu; each bar that holds it shows it as one
// ToolStripItem, and a click on any of them raises CommandClick on the AxDockStudio.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuataRel;

namespace AxQuataRelLib
{
	public abstract class CommandImpl : Command
	{
		internal readonly DockStudio Studio;
		internal readonly ArrayList Controls = new ArrayList();
		internal string Caption;
		internal System.Drawing.Image Picture;
		internal CategoryImpl CategoryRef;
		private string name;
		private bool enabled = true;

		protected CommandImpl(DockStudio studio, string name, string caption, object image)
		{
			Studio = studio;
			this.name = name;
			Caption = caption;
			Picture = ToPicture(image);
		}

		public string Name
		{
			get { return name; }
		}

		public object Tag { get; set; }

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Update(); }
		}

		internal virtual bool Checked
		{
			get { return false; }
		}

		/// <summary>
		/// An image may be given as an Image or as the path of an image file.
		/// </summary>
		internal static System.Drawing.Image ToPicture(object image)
		{
			if (image is System.Drawing.Image)
			{
				return (System.Drawing.Image)image;
			}
			string path = image as string;
			if (!string.IsNullOrEmpty(path) && File.Exists(path))
			{
				return System.Drawing.Image.FromFile(path);
			}
			return null;
		}

		/// <summary>
		/// Shows the command's state on every item that displays it.
		/// </summary>
		internal void Update()
		{
			foreach (CommandBarControlImpl control in Controls)
			{
				control.Update();
			}
		}

		public virtual void Delete()
		{
			foreach (CommandBarControlImpl control in (ArrayList)Controls.Clone())
			{
				control.Delete();
			}
			Studio.Commands.List.Remove(this);
			foreach (HotKeyImpl hotKey in (ArrayList)Studio.HotKeys.Clone())
			{
				if (hotKey.Command == this)
				{
					hotKey.Delete();
				}
			}
		}

		public void ShowDescriptionPopup(float X, float Y)
		{
		}

		public void _Reserved01(int Flags)
		{
		}

		public CommandBarControl _CopyTo(CommandBar CommandBar, int BeforeIndex = -1)
		{
			return ((CommandBarImpl)CommandBar).ControlsImpl.Add(this, BeforeIndex);
		}

		public QuataRel.Image get_Image(CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal)
		{
			return null;
		}

		public void set_Image(CommandImageIndexConstants Index, QuataRel.Image ppVal)
		{
		}

		public string get_MediumImageID(CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal)
		{
			return "";
		}

		public void set_MediumImageID(CommandImageIndexConstants Index, string pVal)
		{
		}

		public QuataRel.Image get_MediumImage(CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal)
		{
			return null;
		}

		public void set_MediumImage(CommandImageIndexConstants Index, QuataRel.Image ppVal)
		{
		}

		public string get_LargeImageID(CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal)
		{
			return "";
		}

		public void set_LargeImageID(CommandImageIndexConstants Index, string pVal)
		{
		}

		public QuataRel.Image get_LargeImage(CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal)
		{
			return null;
		}

		public void set_LargeImage(CommandImageIndexConstants Index, QuataRel.Image ppVal)
		{
		}
	}

	public class CommandToolButtonImpl : CommandImpl, CommandToolButton
	{
		private CommandToolButtonStateConstants state = CommandToolButtonStateConstants.dsxpCommandToolButtonStateUnchecked;
		private readonly HotKeysImpl hotKeys;

		internal CommandToolButtonImpl(DockStudio studio, string name, string caption, object image)
			: base(studio, name, caption, image)
		{
			hotKeys = new HotKeysImpl(this);
		}

		public CommandToolButtonStateConstants State
		{
			get { return state; }
			set { state = value; Update(); }
		}

		internal override bool Checked
		{
			get { return state == CommandToolButtonStateConstants.dsxpCommandToolButtonStateChecked; }
		}

		public HotKeys HotKeys
		{
			get { return hotKeys; }
		}
	}

	public class CommandPopupMenuImpl : CommandImpl, CommandPopupMenu
	{
		internal readonly PopupMenuBarImpl Bar;

		internal CommandPopupMenuImpl(DockStudio studio, string name, string caption, object image)
			: base(studio, name, caption, image)
		{
			Bar = new PopupMenuBarImpl(studio, name);
		}

		public CommandBar CommandBar
		{
			get { return Bar; }
		}

		/// <summary>
		/// Deleting a popup menu also empties its bar.
		/// </summary>
		public override void Delete()
		{
			base.Delete();
			Bar.Delete();
		}

		/// <summary>
		/// Opens the menu at X, Y (screen twips) or, when they are left out, at the cursor.
		/// </summary>
		public void ShowPopup(object X = null, object Y = null)
		{
			System.Drawing.Point at = Cursor.Position;
			if (X != null && Y != null && !(X is System.Reflection.Missing))
			{
				double twipsPerPixel = Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsPerPixelX();
				at = new System.Drawing.Point((int)(Convert.ToDouble(X) / twipsPerPixel), (int)(Convert.ToDouble(Y) / twipsPerPixel));
			}
			((ToolStripDropDown)Bar.Strip).Show(at);
		}
	}

	public class CommandsImpl : Commands
	{
		private readonly DockStudio studio;
		internal readonly ArrayList List = new ArrayList();

		internal CommandsImpl(DockStudio studio)
		{
			this.studio = studio;
		}

		public QuataRel.DockStudio DockStudio
		{
			get { return studio; }
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)List.Clone()).GetEnumerator();
		}

		/// <summary>
		/// A command by name (case ignored) or by 1-based index; null when there is none.
		/// </summary>
		internal CommandImpl Find(object index)
		{
			if (index is CommandImpl)
			{
				return (CommandImpl)index;
			}
			if (index is string)
			{
				foreach (CommandImpl command in List)
				{
					if (string.Equals(command.Name, (string)index, StringComparison.OrdinalIgnoreCase))
					{
						return command;
					}
				}
				return null;
			}
			if (index != null && !(index is System.Reflection.Missing))
			{
				int i = Convert.ToInt32(index);
				if (i >= 1 && i <= List.Count)
				{
					return (CommandImpl)List[i - 1];
				}
			}
			return null;
		}

		public CommandToolButton GetToolButton(object Index)
		{
			return Find(Index) as CommandToolButton;
		}

		public CommandPopupMenu GetPopupMenu(object Index)
		{
			return Find(Index) as CommandPopupMenu;
		}

		public CommandToolButton AddToolButton(string Name = "", string Caption = "", object Image = null, object Category = null, object InsertBefore = null)
		{
			return (CommandToolButton)Add(new CommandToolButtonImpl(studio, Name, Caption, Image), Category, InsertBefore);
		}

		public CommandPopupMenu AddPopupMenu(string Name = "", string Caption = "", object Image = null, object Category = null, object InsertBefore = null)
		{
			return (CommandPopupMenu)Add(new CommandPopupMenuImpl(studio, Name, Caption, Image), Category, InsertBefore);
		}

		/// <summary>
		/// A command added under a name already in use replaces the old one.
		/// </summary>
		private CommandImpl Add(CommandImpl command, object category, object insertBefore)
		{
			CommandImpl old = Find(command.Name);
			if (old != null)
			{
				old.Delete();
			}
			if (category is string && ((string)category).Length > 0)
			{
				command.CategoryRef = (CategoryImpl)(studio.Categories[category] ?? studio.Categories.Add((string)category));
			}
			else
			{
				command.CategoryRef = category as CategoryImpl;
			}
			CommandImpl before = insertBefore == null ? null : Find(insertBefore);
			if (before != null)
			{
				List.Insert(List.IndexOf(before), command);
			}
			else
			{
				List.Add(command);
			}
			return command;
		}
	}

	public class CategoryImpl : Category
	{
		private readonly CategoriesImpl owner;
		internal readonly string Name;

		internal CategoryImpl(CategoriesImpl owner, string name)
		{
			this.owner = owner;
			Name = name;
		}

		public void Delete()
		{
			owner.List.Remove(this);
		}
	}

	public class CategoriesImpl : Categories
	{
		internal readonly ArrayList List = new ArrayList();

		public Category Add(string Name, object InsertBefore = null)
		{
			CategoryImpl category = new CategoryImpl(this, Name);
			CategoryImpl before = InsertBefore == null ? null : this[InsertBefore] as CategoryImpl;
			if (before != null)
			{
				List.Insert(List.IndexOf(before), category);
			}
			else
			{
				List.Add(category);
			}
			return category;
		}

		public Category this[object Index]
		{
			get
			{
				if (Index is string)
				{
					foreach (CategoryImpl category in List)
					{
						if (string.Equals(category.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
						{
							return category;
						}
					}
					return null;
				}
				int i = Convert.ToInt32(Index);
				return i >= 1 && i <= List.Count ? (Category)List[i - 1] : null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)List.Clone()).GetEnumerator();
		}
	}

	/// <summary>
	/// A key binding of a command. Modifiers are Shift 1, Control 2, Alt 4; the code is the
	/// virtual-key code, the same number as System.Windows.Forms.Keys.
	/// </summary>
	public class HotKeyImpl : HotKey
	{
		internal readonly CommandToolButtonImpl Command;
		internal readonly HotKeyModifierConstants Modifiers;
		internal readonly HotKeyCodeConstants Code;

		internal HotKeyImpl(CommandToolButtonImpl command, HotKeyModifierConstants modifiers, HotKeyCodeConstants code)
		{
			Command = command;
			Modifiers = modifiers;
			Code = code;
		}

		internal Keys Keys
		{
			get
			{
				Keys keys = (Keys)Code;
				if ((Modifiers & HotKeyModifierConstants.dsxpHotKeyModifierShift) != 0)
				{
					keys |= Keys.Shift;
				}
				if ((Modifiers & HotKeyModifierConstants.dsxpHotKeyModifierControl) != 0)
				{
					keys |= Keys.Control;
				}
				if ((Modifiers & HotKeyModifierConstants.dsxpHotKeyModifierAlt) != 0)
				{
					keys |= Keys.Alt;
				}
				return keys;
			}
		}

		public void Delete()
		{
			Command.Studio.HotKeys.Remove(this);
			Command.Update();
		}
	}

	public class HotKeysImpl : HotKeys
	{
		private readonly CommandToolButtonImpl command;

		internal HotKeysImpl(CommandToolButtonImpl command)
		{
			this.command = command;
		}

		/// <summary>
		/// Binds the key to the command; a binding the command already has is returned as it is.
		/// </summary>
		public HotKey Add(HotKeyModifierConstants Modifiers, HotKeyCodeConstants Code)
		{
			foreach (HotKeyImpl existing in command.Studio.HotKeys)
			{
				if (existing.Command == command && existing.Modifiers == Modifiers && existing.Code == Code)
				{
					return existing;
				}
			}
			HotKeyImpl hotKey = new HotKeyImpl(command, Modifiers, Code);
			command.Studio.HotKeys.Add(hotKey);
			command.Update();
			return hotKey;
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList mine = new ArrayList();
			foreach (HotKeyImpl hotKey in command.Studio.HotKeys)
			{
				if (hotKey.Command == command)
				{
					mine.Add(hotKey);
				}
			}
			return mine.GetEnumerator();
		}
	}
}
