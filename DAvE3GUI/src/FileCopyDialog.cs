/*
 * Asks a five-way overwrite question. Each button stores its DIALOGRESULT in Tag, and a click
 * records that answer and closes the form. A caller sets SetLabel, shows the form, then reads
 * Result; closing it any other way leaves CANCEL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// Asks whether an existing file may be overwritten while a KBS is installed.
	/// </summary>
	public class FileCopyDialog : System.Windows.Forms.Form
	{
		private Label lblFile = new Label();
		private DIALOGRESULT result = DIALOGRESULT.CANCEL;

		public FileCopyDialog()
		{
			this.Text = "Confirm File Replace";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(480, 110);
			lblFile.SetBounds(10, 10, 460, 50);
			Controls.Add(lblFile);
			string[] captions = { "Yes", "Yes to All", "No", "No to All", "Cancel" };
			// Matched with captions by index, so both arrays must keep the same length and order.
			DIALOGRESULT[] answers = { DIALOGRESULT.YES, DIALOGRESULT.YESTOALL, DIALOGRESULT.NO, DIALOGRESULT.NOTOALL, DIALOGRESULT.CANCEL };
			for (int i = 0; i < captions.Length; i++)
			{
				Button btn = new Button();
				btn.Text = captions[i];
				btn.Tag = answers[i];
				// Buttons are 93 pixels apart: the fifth, at i = 4, spans 382 to 468 and fits
				// inside the 480-pixel width.
				btn.SetBounds(10 + i * 93, 72, 86, 26);
				btn.Click += new EventHandler(Answer_Click);
				Controls.Add(btn);
			}
		}

		public string SetLabel
		{
			set { lblFile.Text = "The file \"" + value + "\" already exists.\nDo you want to replace it?"; }
		}

		public DIALOGRESULT Result
		{
			get { return result; }
		}

		private void Answer_Click(object sender, EventArgs e)
		{
			result = (DIALOGRESULT)((Button)sender).Tag;
			Close();
		}
	}
}
