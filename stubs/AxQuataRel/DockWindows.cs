// Stand-in for the dock windows of the docking/command-bar ActiveX: each pane is a Panel docked to
// one side of the host with a Splitter beside it, a caption bar (close and auto-hide buttons) and
// the form it hosts (TopLevel = false). Sizes are given in twips, as the component did.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using QuataRel;

namespace AxQuataRelLib
{
	public class DockWindowFormImpl : DockWindowForm
	{
		private const int TabExtent = 24;
		internal readonly DockStudio Studio;
		internal readonly string Name;
		internal readonly Panel Panel = new Panel();
		internal readonly Splitter Splitter = new Splitter();
		internal readonly Form HostedForm;
		private readonly Panel captionBar = new Panel();
		private readonly Label captionLabel = new Label();
		private readonly Label tab = new Label();
		private readonly SizeImpl dockedSize;
		private readonly SizeImpl size;
		private Form floatForm;
		private DockWindowPositionConstants position = DockWindowPositionConstants.dsxpDockWindowPositionLeft;
		private bool visible;
		private bool floating;
		private bool autoHide;
		private bool expanded;
		private int extent = 200;

		public event _IDockWindowFormEvents_HidingEventHandler Hiding;
		public event _IDockWindowFormEvents_HideEventHandler Hide;
		public event _IDockWindowFormEvents_ResizeEventHandler Resize;
		public event _IDockWindowFormEvents_CollapseEventHandler Collapse;
		public event _IDockWindowFormEvents_ExpandEventHandler Expand;
		public event _IDockWindowFormEvents_DblClickEventHandler DblClick;

		internal DockWindowFormImpl(DockStudio studio, string name, string caption, Form form, bool visible)
		{
			Studio = studio;
			Name = name;
			HostedForm = form;
			dockedSize = new SizeImpl(this, true);
			size = new SizeImpl(this, false);

			if (form.TopLevel)
			{
				// WinForms lets only a top-level form become an MDI container, not the reverse.
				bool mdiContainer = form.IsMdiContainer;
				form.IsMdiContainer = false;
				form.TopLevel = false;
				form.IsMdiContainer = mdiContainer;
			}
			form.FormBorderStyle = FormBorderStyle.None;
			form.Dock = DockStyle.Fill;

			captionLabel.Text = caption;
			captionLabel.Dock = DockStyle.Fill;
			captionLabel.TextAlign = ContentAlignment.MiddleLeft;
			captionLabel.DoubleClick += new EventHandler(CaptionDoubleClick);
			Label close = CaptionButton("x");
			close.Click += delegate { HideByUser(); };
			Label pin = CaptionButton("<");
			pin.Click += delegate { SetAutoHide(!autoHide); };
			captionBar.Height = 20;
			captionBar.Dock = DockStyle.Top;
			captionBar.BackColor = SystemColors.ActiveCaption;
			captionBar.ForeColor = SystemColors.ActiveCaptionText;
			captionBar.Controls.Add(captionLabel);
			captionBar.Controls.Add(pin);
			captionBar.Controls.Add(close);

			tab.Text = caption;
			tab.Dock = DockStyle.Fill;
			tab.Visible = false;
			tab.BackColor = SystemColors.Control;
			tab.Paint += new PaintEventHandler(TabPaint);
			tab.Click += delegate { SetExpanded(true); };

			Panel.Controls.Add(form);
			Panel.Controls.Add(captionBar);
			Panel.Controls.Add(tab);
			Panel.Leave += delegate { if (autoHide) SetExpanded(false); };
			Splitter.SplitterMoved += new SplitterEventHandler(SplitterMoved);
			ApplyPosition();
			SetVisible(visible);
		}

		private static Label CaptionButton(string text)
		{
			Label button = new Label();
			button.Text = text;
			button.Width = 18;
			button.Dock = DockStyle.Right;
			button.TextAlign = ContentAlignment.MiddleCenter;
			button.Cursor = Cursors.Hand;
			return button;
		}

		private bool Vertical
		{
			get
			{
				return Panel.Dock == DockStyle.Left || Panel.Dock == DockStyle.Right;
			}
		}

		/// <summary>
		/// The collapsed tab shows the caption turned on its side.
		/// </summary>
		private void TabPaint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(tab.BackColor);
			if (Vertical)
			{
				e.Graphics.TranslateTransform(tab.Width, 0);
				e.Graphics.RotateTransform(90);
			}
			e.Graphics.DrawString(captionLabel.Text, tab.Font, SystemBrushes.ControlText, 4, 4);
		}

		private void CaptionDoubleClick(object sender, EventArgs e)
		{
			EventBool cancel = new EventBool();
			if (DblClick != null)
			{
				DblClick(DockWindowHitTestConstants.dsxpDockWindowHitTestCaption, cancel);
			}
			if (!cancel.Value)
			{
				SetFloating(!floating);
			}
		}

		private void SplitterMoved(object sender, SplitterEventArgs e)
		{
			extent = Vertical ? Panel.Width : Panel.Height;
			if (Resize != null)
			{
				Resize();
			}
		}

		/// <summary>
		/// Docks the panel and its splitter to the side of the position; the inner positions and
		/// Tabbed dock to the same sides as the outer ones (Tabbed: left).
		/// </summary>
		private void ApplyPosition()
		{
			DockStyle dock;
			switch (position)
			{
				case DockWindowPositionConstants.dsxpDockWindowPositionTop:
				case DockWindowPositionConstants.dsxpDockWindowPositionInnerTop:
					dock = DockStyle.Top;
					break;
				case DockWindowPositionConstants.dsxpDockWindowPositionRight:
				case DockWindowPositionConstants.dsxpDockWindowPositionInnerRight:
					dock = DockStyle.Right;
					break;
				case DockWindowPositionConstants.dsxpDockWindowPositionBottom:
				case DockWindowPositionConstants.dsxpDockWindowPositionInnerBottom:
					dock = DockStyle.Bottom;
					break;
				default:
					dock = DockStyle.Left;
					break;
			}
			Panel.Dock = dock;
			Splitter.Dock = dock;
			ApplyExtent();
		}

		/// <summary>
		/// The pane last changed keeps its width as far as the other side panes can narrow; they
		/// then give way to it.
		/// </summary>
		private void ApplyExtent()
		{
			ApplyExtent(false);
			foreach (DockWindowFormImpl pane in Studio.DockWindows.Panes)
			{
				if (pane != this)
				{
					pane.ApplyExtent(true);
				}
			}
		}

		private void ApplyExtent(bool giveWay)
		{
			int e = autoHide && !expanded ? TabExtent : extent;
			if (Vertical)
			{
				Panel.Width = Math.Min(e, SideRoom(giveWay));
			}
			else
			{
				Panel.Height = e;
			}
		}

		/// <summary>
		/// A side pane takes at most the width that the other side panes of its host leave, as
		/// docked windows never overlap; unless it gives way, they count at their narrowest.
		/// </summary>
		private int SideRoom(bool giveWay)
		{
			Control host = Panel.Parent;
			if (host == null)
			{
				return extent;
			}
			int room = host.ClientSize.Width - TabExtent;
			foreach (DockWindowFormImpl pane in Studio.DockWindows.Panes)
			{
				if (pane != this && pane.Panel.Parent == host && pane.Panel.Visible && pane.Vertical)
				{
					room -= giveWay ? pane.Panel.Width : TabExtent;
				}
			}
			return Math.Max(TabExtent, room);
		}

		private void ApplyLayout()
		{
			bool collapsed = autoHide && !expanded;
			tab.Visible = collapsed;
			captionBar.Visible = !collapsed;
			HostedForm.Visible = !collapsed;
			Panel.Visible = visible && !floating;
			Splitter.Visible = visible && !floating && !collapsed;
			ApplyExtent();
			if (floatForm != null)
			{
				floatForm.Visible = visible && floating;
			}
			tab.Invalidate();
		}

		internal void SetVisible(bool value)
		{
			visible = value;
			if (value)
			{
				HostedForm.Show();
			}
			ApplyLayout();
		}

		/// <summary>
		/// Closing by the user: a Hiding handler may keep the pane.
		/// </summary>
		private void HideByUser()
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
			SetVisible(false);
			if (Hide != null)
			{
				Hide(VisibleStateChangedConstants.dsxpVisibleStateChangedUser);
			}
		}

		private void SetAutoHide(bool value)
		{
			if (floating)
			{
				SetFloating(false);
			}
			autoHide = value;
			expanded = false;
			ApplyLayout();
			if (value && Collapse != null)
			{
				Collapse();
			}
		}

		private void SetExpanded(bool value)
		{
			if (!autoHide || expanded == value)
			{
				return;
			}
			expanded = value;
			ApplyLayout();
			if (value)
			{
				Panel.BringToFront();
				if (Expand != null)
				{
					Expand();
				}
				HostedForm.Focus();
			}
			else
			{
				Studio.Attach();
				if (Collapse != null)
				{
					Collapse();
				}
			}
		}

		/// <summary>
		/// A floating pane is a tool window owned by the host's form; closing it hides the pane.
		/// </summary>
		private void SetFloating(bool value)
		{
			if (floating == value)
			{
				return;
			}
			if (value)
			{
				if (floatForm == null)
				{
					floatForm = new Form();
					floatForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
					floatForm.ShowInTaskbar = false;
					floatForm.StartPosition = FormStartPosition.Manual;
					floatForm.Text = captionLabel.Text;
					floatForm.FormClosing += delegate(object sender, FormClosingEventArgs e)
					{
						if (e.CloseReason == CloseReason.UserClosing)
						{
							e.Cancel = true;
							HideByUser();
						}
					};
				}
				floatForm.Owner = Studio.Host.FindForm();
				floatForm.Size = new System.Drawing.Size(Math.Max(Panel.Width, 200), Math.Max(Panel.Height, 150));
				floatForm.Location = Panel.Parent != null ? Panel.Parent.PointToScreen(Panel.Location) : Cursor.Position;
				autoHide = false;
				floating = true;
				floatForm.Controls.Add(HostedForm);
			}
			else
			{
				floating = false;
				Panel.Controls.Add(HostedForm);
				HostedForm.SendToBack();
			}
			ApplyLayout();
		}

		public DockWindowDockStateConstants DockState
		{
			get
			{
				if (!visible)
				{
					return DockWindowDockStateConstants.dsDockStateHidden;
				}
				if (floating)
				{
					return DockWindowDockStateConstants.dsxpDockWindowDockStateFloating;
				}
				if (autoHide)
				{
					return expanded ? DockWindowDockStateConstants.dsxpDockWindowDockStateExpanded : DockWindowDockStateConstants.dsxpDockWindowDockStateCollapsed;
				}
				return DockWindowDockStateConstants.dsxpDockWindowDockStateDocked;
			}
			set
			{
				switch (value)
				{
					case DockWindowDockStateConstants.dsDockStateHidden:
						SetVisible(false);
						return;
					case DockWindowDockStateConstants.dsxpDockWindowDockStateFloating:
						SetFloating(true);
						break;
					case DockWindowDockStateConstants.dsxpDockWindowDockStateCollapsed:
						SetAutoHide(true);
						break;
					case DockWindowDockStateConstants.dsxpDockWindowDockStateExpanded:
						SetAutoHide(true);
						SetExpanded(true);
						break;
					default:
						SetFloating(false);
						if (autoHide)
						{
							SetAutoHide(false);
							// Docking an auto-hidden pane again shows it whole, as expanding does.
							if (Expand != null)
							{
								Expand();
							}
						}
						break;
				}
				SetVisible(true);
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { SetVisible(value); }
		}

		public QuataRel.Size DockedSize
		{
			get { return dockedSize; }
		}

		public QuataRel.Size Size
		{
			get { return size; }
		}

		internal float GetWidth(bool docked)
		{
			int pixels;
			if (!docked && floating)
			{
				pixels = floatForm.Width;
			}
			else if (docked && Vertical)
			{
				pixels = extent;
			}
			else
			{
				pixels = Panel.Width;
			}
			return (float)Support.PixelsToTwipsX(pixels);
		}

		/// <summary>
		/// The width of a pane docked left or right (the full span of one docked top or bottom
		/// cannot be set), or of the floating window.
		/// </summary>
		internal void SetWidth(bool docked, float twips)
		{
			int pixels = Math.Max(0, (int)Support.TwipsToPixelsX(twips));
			if (!docked && floating)
			{
				floatForm.Width = pixels;
			}
			else if (Vertical)
			{
				extent = pixels;
				ApplyExtent();
			}
		}

		internal void SetHeight(bool docked, float twips)
		{
			int pixels = Math.Max(0, (int)Support.TwipsToPixelsX(twips));
			if (!docked && floating)
			{
				floatForm.Height = pixels;
			}
			else if (!Vertical)
			{
				extent = pixels;
				ApplyExtent();
			}
		}

		public void Delete()
		{
			Studio.DockWindows.Panes.Remove(this);
			if (Panel.Parent != null)
			{
				Panel.Parent.Controls.Remove(Splitter);
				Panel.Parent.Controls.Remove(Panel);
			}
			if (floatForm != null)
			{
				floatForm.Dispose();
			}
		}

		public void Dock(DockWindowPositionConstants Position, object RelativeDockWindow = null)
		{
			position = Position;
			SetFloating(false);
			ApplyPosition();
			Studio.Attach();
		}

		public void Activate()
		{
			if (!visible)
			{
				SetVisible(true);
			}
			SetExpanded(true);
			if (floating)
			{
				floatForm.Activate();
			}
			HostedForm.Activate();
			HostedForm.Focus();
		}

		public DockWindowPositionConstants get_RelativeDockPosition(DockWindowDockStateConstants DockState)
		{
			return position;
		}

		public void Drag()
		{
		}
	}

	public class SizeImpl : QuataRel.Size
	{
		private readonly DockWindowFormImpl pane;
		private readonly bool docked;

		internal SizeImpl(DockWindowFormImpl pane, bool docked)
		{
			this.pane = pane;
			this.docked = docked;
		}

		public float Width
		{
			get { return pane.GetWidth(docked); }
			set { pane.SetWidth(docked, value); }
		}

		public void Size(float Width, float Height)
		{
			pane.SetWidth(docked, Width);
			pane.SetHeight(docked, Height);
		}
	}

	public class DockWindowsImpl : DockWindows
	{
		private readonly DockStudio studio;
		internal readonly ArrayList Panes = new ArrayList();

		internal DockWindowsImpl(DockStudio studio)
		{
			this.studio = studio;
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)Panes.Clone()).GetEnumerator();
		}

		/// <summary>
		/// Puts the form in a new pane, docked left until Dock moves it.
		/// </summary>
		public DockWindowForm AddForm(string Name = "", string Caption = "", object Image = null, object Form = null, bool Visible = false, object InsertBefore = null)
		{
			Form form = Form as Form;
			if (form == null)
			{
				throw new ArgumentException("A dock window needs a form.");
			}
			DockWindowFormImpl pane = new DockWindowFormImpl(studio, Name, Caption, form, Visible);
			DockWindowFormImpl before = InsertBefore == null || InsertBefore is System.Reflection.Missing ? null : GetForm(InsertBefore) as DockWindowFormImpl;
			if (before != null)
			{
				Panes.Insert(Panes.IndexOf(before), pane);
			}
			else
			{
				Panes.Add(pane);
			}
			studio.Attach();
			return pane;
		}

		/// <summary>
		/// A pane by name, by 1-based index, or by side: an enum value whose name ends in Left,
		/// Top, Right or Bottom gives the first pane docked there. Null when there is none.
		/// </summary>
		public DockWindowForm GetForm(object Index)
		{
			if (Index is string)
			{
				foreach (DockWindowFormImpl pane in Panes)
				{
					if (string.Equals(pane.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
					{
						return pane;
					}
				}
				return null;
			}
			if (Index is Enum && !(Index is DockWindowDockStateConstants))
			{
				string name = Index.ToString();
				foreach (DockStyle side in new DockStyle[] { DockStyle.Left, DockStyle.Top, DockStyle.Right, DockStyle.Bottom })
				{
					if (name.EndsWith(side.ToString(), StringComparison.OrdinalIgnoreCase))
					{
						foreach (DockWindowFormImpl pane in Panes)
						{
							if (pane.Panel.Dock == side)
							{
								return pane;
							}
						}
						return null;
					}
				}
			}
			int i = Convert.ToInt32(Index);
			return i >= 1 && i <= Panes.Count ? (DockWindowForm)Panes[i - 1] : null;
		}

		public void CollapseAll()
		{
			foreach (DockWindowFormImpl pane in Panes)
			{
				pane.DockState = DockWindowDockStateConstants.dsxpDockWindowDockStateCollapsed;
			}
		}

		public void Swap(object Index1, object Index2)
		{
		}

		public DockWindowStyleCollapsed get_DefaultStyleCollapsed(CollapsedDockWindowPositionConstants Position)
		{
			return null;
		}

		public DockWindowDockSiteStyle get_DefaultDockSiteStyle(DockWindowDockSiteConstants DockSite)
		{
			return null;
		}

		public void Move(object MoveID, object MoveToBeforeID = null)
		{
		}

		public DockWindow Clone(object SourceID, string CopyName, object InsertBefore = null)
		{
			return null;
		}
	}
}
