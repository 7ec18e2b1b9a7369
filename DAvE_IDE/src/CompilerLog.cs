using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAvE_IDE
{
	/// <summary>
	/// The IDE's output pane: one line per message, errors in red. Messages from the build
	/// thread are passed to the window's thread.
	/// </summary>
	public class CompilerLog : System.Windows.Forms.RichTextBox
	{
		public CompilerLog()
		{
			this.ReadOnly = true;
			this.WordWrap = false;
			this.BackColor = Color.White;
			this.Font = new Font(FontFamily.GenericMonospace, 9);
		}

		public void LogMessage(String message, bool isError)
		{
			// A window closed while a build still runs takes no more messages.
			if(this.IsDisposed)
				return;
			if(this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(delegate { LogMessage(message, isError); }));
				return;
			}
			this.SelectionStart = this.TextLength;
			this.SelectionLength = 0;
			this.SelectionColor = isError ? Color.Red : Color.Black;
			this.AppendText(message + Environment.NewLine);
			this.SelectionColor = Color.Black;
			this.ScrollToCaret();
		}
	}
}
