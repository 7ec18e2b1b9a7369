using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DAvE3FxCore;
using DAvE3GUI;
using Microsoft.Win32;
using Xunit;

namespace Tests.Can
{
	/// <summary>
	/// The CAN panel as the main window's Add-ins menu opens it, in the dialog pane.
	/// </summary>
	public class DialogPaneTests
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		private static Form OpenPanel(MainMDI mdi)
		{
			mdi.Show();
			Application.DoEvents();
			WorkspaceMgr.Instance.GetAddIn("CANCONTROLPANEL").Show(null);
			Application.DoEvents();
			return Array.Find(mdi.dlgDisplay.MdiChildren, f => f.Visible && f.Text == "DAvE Drive Runtime Control Panel (CAN)");
		}

		private static MainMDI NewMainWindow()
		{
			string kbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs")) + Path.DirectorySeparatorChar;
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelrebex Technologies\DAvE Drive"))
			{
				key.SetValue("ROOTNDISPATH", kbsRoot);
			}
			return new MainMDI();
		}

		[Fact]
		public void PanelInTheDialogPaneIsScaledOnce()
		{
			MainMDI mdi = NewMainWindow();
			Form alone = new CANControlPanel.MotorControlPanel();
			try
			{
				Form panel = OpenPanel(mdi);
				alone.Show();
				Application.DoEvents();

				Assert.NotNull(panel);
				// The borders differ between an MDI child and a window: the controls are compared.
				Assert.Equal(alone.Controls[0].Bounds, panel.Controls[0].Bounds);
			}
			finally
			{
				alone.Dispose();
				mdi.Dispose();
			}
		}

		[Fact]
		public void GraphButtonsStayInsideTheGraphWindow()
		{
			MainMDI mdi = NewMainWindow();
			try
			{
				Form panel = OpenPanel(mdi);
				// A resized pane fits the graph window to it before the window is first shown.
				mdi.dlgDisplay.Width += 200;
				Application.DoEvents();
				panel.GetType().GetMethod("btnGetGraph_Click", Any).Invoke(panel, new object[] { null, EventArgs.Empty });
				Application.DoEvents();

				Form graph = (Form)panel.GetType().GetField("graphWindow", Any).GetValue(panel);
				Control clear = (Control)graph.GetType().GetField("btnClearTrace", Any).GetValue(graph);
				Assert.True(graph.RectangleToClient(clear.RectangleToScreen(clear.ClientRectangle)).Right <= graph.ClientSize.Width);
				graph.Hide();
			}
			finally
			{
				mdi.Dispose();
			}
		}
	}
}
