using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// Shows that a long job (KBS compression or decompression) is running. It closes only once
	/// ProcessFinished is set.
	/// </summary>
	public class ProgressBar : System.Windows.Forms.Form
	{
		private Label lblMessage = new Label();
		private System.Windows.Forms.ProgressBar bar = new System.Windows.Forms.ProgressBar();
		private volatile bool processFinished = false;
		private Timer closeTimer = new Timer();

		public ProgressBar()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(320, 80);
			lblMessage.SetBounds(10, 10, 300, 20);
			bar.SetBounds(10, 40, 300, 20);
			bar.Style = ProgressBarStyle.Marquee;
			Controls.Add(lblMessage);
			Controls.Add(bar);
			closeTimer.Interval = 100;
			closeTimer.Tick += delegate { if (processFinished) base.Close(); };
		}

		/// <summary>
		/// The timer is started here, on the thread that shows the form, so that its ticks are
		/// handled by that thread's message loop.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			closeTimer.Start();
		}

		public string Message
		{
			set { lblMessage.Text = value; }
		}

		public string Caption
		{
			set { Text = value; }
		}

		public bool ProcessFinished
		{
			get { return processFinished; }
			set { processFinished = value; }
		}

		/// <summary>
		/// May be called from any thread: the form closes itself on its own thread, from its
		/// timer, once ProcessFinished is set.
		/// </summary>
		public new void Close()
		{
			processFinished = true;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			e.Cancel = !processFinished;
			base.OnClosing(e);
		}
	}
}
