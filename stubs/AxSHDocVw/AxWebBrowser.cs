// Stand-in for the web browser ActiveX (AxSHDocVw.AxWebBrowser) of the help window. There is no
// browser engine here: it shows the text of the local page it is sent to, without its markup.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	public class AxWebBrowser : Control, System.ComponentModel.ISupportInitialize
	{
		private TextBox view = new TextBox();
		private string locationUrl = "";
		private string locationName = "";

		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

		public AxWebBrowser()
		{
			view.Multiline = true;
			view.ReadOnly = true;
			view.ScrollBars = ScrollBars.Both;
			view.Dock = DockStyle.Fill;
			view.BackColor = System.Drawing.SystemColors.Window;
			Controls.Add(view);
		}

		public AxHost.State OcxState { get { return null; } set { } }
		/// <summary>
		/// Always false here; the real control returns true while a page loads.
		/// </summary>
		public bool Busy { get { return false; } }
		public string LocationName { get { return locationName; } }
		public string LocationURL { get { return locationUrl; } }
		/// <summary>
		/// Docked at the bottom, moving the top edge grows or shrinks the control.
		/// </summary>
		public int CtlTop
		{
			get { return Top; }
			set
			{
				if (Dock == DockStyle.Bottom && Parent != null)
				{
					Height = Math.Max(0, Parent.ClientSize.Height - value);
				}
				else
				{
					Top = value;
				}
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>
		/// Flags, frame, post data and headers are ignored, and NavigateComplete2 fires before
		/// returning; the real control navigates asynchronously.
		/// </summary>
		public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			string path = URL;
			if (path.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
			{
				path = new Uri(path).LocalPath;
			}
			path = path.Replace('\\', Path.DirectorySeparatorChar);
			string html = File.Exists(path) ? File.ReadAllText(path) : "The page \"" + URL + "\" cannot be found.";
			Match title = Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			locationName = title.Success ? title.Groups[1].Value.Trim() : Path.GetFileName(path);
			locationUrl = URL;
			string text = Regex.Replace(html, "<(script|style|title)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, "<br\\s*/?>|</p>|</h\\d>|</li>|</tr>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]+>", "");
			text = Regex.Replace(text, "[ \t]*\n[ \t\r\n]*\n", "\r\n\r\n");
			view.Text = System.Net.WebUtility.HtmlDecode(text).Trim();
			if (NavigateComplete2 != null)
			{
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(null, URL));
			}
		}

		public void Refresh2(ref object level)
		{
			object empty = null;
			if (locationUrl != "")
			{
				Navigate(locationUrl, ref empty, ref empty, ref empty, ref empty);
			}
		}
	}
}
