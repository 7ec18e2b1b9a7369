using System;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// The form shown in the dialog pane. It is the MDI parent of the KBS dialogs and of the
	/// add-ins, which reach the progress cursor through IAccessGUI.
	/// </summary>
	public class DialogDisplay : System.Windows.Forms.Form, iDAvE.IAccessGUI
	{
		public DialogDisplay()
		{
			this.Text = "Dialogs";
			this.TopLevel = false;
			this.IsMdiContainer = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Mono's MdiClient scales its child forms with the main window's auto-scaling, and the
		/// add-in panels, already children here, scale themselves again when they load: the
		/// dialogs are left to their own scaling.
		/// </summary>
		protected override void ScaleCore(float x, float y)
		{
		}

		public object ProgressIndicator
		{
			get { return ProgressCursorAni.GetCursor(); }
		}
	}
}
