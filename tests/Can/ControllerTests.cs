/*
 * Drives the CAN motor panel through its fields and click handlers by reflection, with the
 * Controller singleton connected to the DRIVEMONITOR target. Before building a panel, each test
 * clears the controller's two change events, so panels left from earlier tests stop reacting. It
 * then starts a timer that answers message boxes with Yes and records their text. WaitFor polls a
 * condition while pumping Windows messages, because the board's replies reach the panel on the UI
 * thread. Each finally block stops the answering timer, disconnects and disposes the panel, so a
 * failed test leaves no connection open for the next one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CANControlPanel;
using Panel = CANControlPanel.MotorControlPanel;
using Xunit;

namespace Tests.Can
{
	/// <summary>
	/// The CAN panel's Controller against the CANComm stand-in: the board's frames come back through
	/// the panel's callback on the UI thread, so the tests pump messages while they wait.
	/// </summary>
	public class ControllerTests
	{
		/// <summary>
		/// Reflection flags that reach public and non-public instance members alike; every field
		/// and handler lookup below uses them.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Texts of the message boxes shown during one test; xUnit creates a new instance of the
		/// class for each test, so the list starts empty every time.
		/// </summary>
		private readonly List<string> messages = new List<string>();

		/// <summary>A fresh panel (the only one listening to the controller) with its handle created.</summary>
		private Panel NewPanel()
		{
			// Setting the event fields to null drops every subscriber, so only the panel built
			// next is told of the singleton's state and direction changes.
			typeof(Controller).GetField("OnStateChange", Any).SetValue(Controller.Instance, null);
			typeof(Controller).GetField("OnDirChange", Any).SetValue(Controller.Instance, null);
			Panel panel = new Panel();
			// Reading Handle forces the window handle to be created, so calls sent to the panel's
			// UI thread have a window to go to; the value itself is unused.
			IntPtr handle = panel.Handle;
			return panel;
		}

		/// <summary>Answers every message box with Yes (the reset question too) and keeps its text.</summary>
		private System.Windows.Forms.Timer AnswerMessageBoxes()
		{
			return Tests.Gui.MainWindowTests.Answer(f =>
			{
				// Forms that have a msgbox_text field give that text; any other form gives its
				// Text.
				FieldInfo text = f.GetType().GetField("msgbox_text", Any);
				messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
				f.DialogResult = DialogResult.Yes;
			});
		}

		/// <summary>
		/// Polls every 20 ms and calls DoEvents between tries, so the panel's handlers and timers
		/// can run on this thread. Returns true as soon as the condition holds and false once ms
		/// milliseconds have passed (8000 by default). The condition is tested before the deadline,
		/// so a condition that already holds returns true even with ms of 0.
		/// </summary>
		private static bool WaitFor(Func<bool> condition, int ms = 8000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		private static TextBox Field(Panel panel, string name)
		{
			// A wrong field name makes GetField return null, and GetValue then throws a
			// NullReferenceException.
			return (TextBox)typeof(Panel).GetField(name, Any).GetValue(panel);
		}

		private static void Handler(Panel panel, string name)
		{
			// Calls a click handler as a button press would, with a null sender and empty event
			// arguments.
			typeof(Panel).GetMethod(name, Any).Invoke(panel, new object[] { null, EventArgs.Empty });
		}

		private static void Disconnect(Panel panel)
		{
			// Any exception from disconnecting is swallowed, so the panel is still disposed.
			try { Controller.Instance.DisConnect(); } catch { }
			panel.Dispose();
		}

		/// <summary>Waits until the panel has read all the parameters that a Get asked for.</summary>
		private static void WaitForReading(Panel panel)
		{
			// The panel keeps commcheckGPTimer enabled while it reads; the timer turning off is
			// taken as the end of the read.
			System.Windows.Forms.Timer reading = (System.Windows.Forms.Timer)typeof(Panel).GetField("commcheckGPTimer", Any).GetValue(panel);
			Assert.True(WaitFor(() => !reading.Enabled));
		}

		/// <summary>Connects with a board reset and waits until the ten parameters have been read.</summary>
		private void ConnectAndRead(Panel panel)
		{
			// The reset question is answered Yes by the timer of the calling test; the state
			// reaches STOP only once the board has answered.
			Controller.Instance.Connect("DRIVEMONITOR");
			Assert.True(WaitFor(() => Controller.Instance.TgtState == TargetState.STOP));
			Handler(panel, "btnGetParam_Click");
			// After a reset the board reports 1500 as the speed reference, so this value shows
			// that the Get has begun filling fields; WaitForReading waits for the rest.
			Assert.True(WaitFor(() => Field(panel, "tbSCCspdRef").Text == "1500"));
			WaitForReading(panel);
		}

		[Fact]
		public void SetParametersAreReadBack()
		{
			Panel panel = NewPanel();
			System.Windows.Forms.Timer answers = AnswerMessageBoxes();
			try
			{
				ConnectAndRead(panel);
				// The typed values are sent and then the fields are cleared, so only the Get below
				// can fill them again, from the board.
				Field(panel, "tbSCCspdRef").Text = "2500";
				Field(panel, "tbSCCIQIntGain").Text = "0.07";
				Field(panel, "tbSCCspdPropGain").Text = "20";
				Handler(panel, "btnSetParam_Click");

				Field(panel, "tbSCCspdRef").Text = "";
				Field(panel, "tbSCCIQIntGain").Text = "";
				Field(panel, "tbSCCspdPropGain").Text = "";
				Handler(panel, "btnGetParam_Click");
				// The values are compared only after the Get has refilled each field checked
				// below.
				Assert.True(WaitFor(() => Field(panel, "tbSCCspdRef").Text != ""));
				Assert.True(WaitFor(() => Field(panel, "tbSCCspdPropGain").Text != "" && Field(panel, "tbSCCIQIntGain").Text != ""));
				Assert.Equal("2500", Field(panel, "tbSCCspdRef").Text);
				Assert.Equal("0.07", Field(panel, "tbSCCIQIntGain").Text);
				Assert.Equal("20", Field(panel, "tbSCCspdPropGain").Text);

				// A reference of zero has no sign: the direction stays forward.
				WaitForReading(panel);
				// The wait above lets the previous Get finish first; otherwise its late replies
				// could land in the field being set here.
				Field(panel, "tbSCCspdRef").Text = "0";
				Handler(panel, "btnSetParam_Click");
				Field(panel, "tbSCCspdRef").Text = "";
				Handler(panel, "btnGetParam_Click");
				Assert.True(WaitFor(() => Field(panel, "tbSCCspdRef").Text == "0"));
				Assert.False(((RadioButton)typeof(Panel).GetField("rbMotorDirRe", Any).GetValue(panel)).Checked);
			}
			finally
			{
				// The timer is stopped first, so it cannot answer a box shown during a later test.
				answers.Stop();
				Disconnect(panel);
			}
		}

		[Fact]
		public void SetWithOneBadFieldSendsNothing()
		{
			Panel panel = NewPanel();
			System.Windows.Forms.Timer answers = AnswerMessageBoxes();
			try
			{
				ConnectAndRead(panel);
				// One good value and one unparsable value: the whole set is refused with an error
				// box.
				Field(panel, "tbSCCspdRef").Text = "3000";
				Field(panel, "tbSCCspdPropGain").Text = "abc";
				Handler(panel, "btnSetParam_Click");
				Assert.Contains("Error in scanning values", messages);

				Field(panel, "tbSCCspdRef").Text = "";
				// The Get proves the board still holds the 1500 from the reset, not the 3000 typed
				// in.
				Handler(panel, "btnGetParam_Click");
				Assert.True(WaitFor(() => Field(panel, "tbSCCspdRef").Text != ""));
				Assert.Equal("1500", Field(panel, "tbSCCspdRef").Text);
			}
			finally
			{
				answers.Stop();
				Disconnect(panel);
			}
		}

		/// <summary>The panel as the add-in host opens it (the only one listening to the controller).</summary>
		private static Panel OpenAddIn(CANControlPanelAddIn addIn)
		{
			typeof(Controller).GetField("OnStateChange", Any).SetValue(Controller.Instance, null);
			typeof(Controller).GetField("OnDirChange", Any).SetValue(Controller.Instance, null);
			// Open is given no host, the test folder as base directory and a single empty
			// argument; the control it returns is the panel.
			return (Panel)addIn.Open(null, AppDomain.CurrentDomain.BaseDirectory, new string[] { "" });
		}

		[Fact]
		public void ConnectStartStopAndClosingTheAddInFollowTheBoard()
		{
			CANControlPanelAddIn addIn = new CANControlPanelAddIn();
			Panel panel = OpenAddIn(addIn);
			System.Windows.Forms.Timer answers = AnswerMessageBoxes();
			try
			{
				// The panel is shown first, so the later check that Close hides it has meaning.
				addIn.Show(null);
				Controller.Instance.Connect("DRIVEMONITOR");
				Assert.True(WaitFor(() => Controller.Instance.TgtState == TargetState.STOP));

				Controller.Instance.RunOrStop();
				Assert.True(WaitFor(() => Controller.Instance.TgtState == TargetState.START));
				// A running motor must show a positive real-time speed in the panel.
				Assert.True(WaitFor(() => int.Parse(Field(panel, "tbRTSpeed").Text) > 0));

				Controller.Instance.RunOrStop();
				Assert.True(WaitFor(() => Controller.Instance.TgtState == TargetState.STOP));

				// Start pressed before the board's first status frame.
				Controller.Instance.DisConnect();
				Controller.Instance.Connect("DRIVEMONITOR");
				// Right after Connect the state is still CONNECT, since no status frame has come
				// back yet; RunOrStop must also start the motor from this state.
				Assert.Equal(TargetState.CONNECT, Controller.Instance.TgtState);
				Controller.Instance.RunOrStop();
				Assert.True(WaitFor(() => Controller.Instance.TgtState == TargetState.START));

				// The main window's exit closes every add-in this way.
				addIn.Close(true);
				// The state and visibility are checked at once, without WaitFor, so Close must
				// disconnect and hide the panel before it returns.
				Assert.Equal(TargetState.DISCONNECT, Controller.Instance.TgtState);
				Assert.False(panel.Visible);
			}
			finally
			{
				answers.Stop();
				Disconnect(panel);
			}
		}

		[Fact]
		public void GetGraphShowsTheGraphAfterThePanelWasClosedBeforeAnyGraph()
		{
			CANControlPanelAddIn addIn = new CANControlPanelAddIn();
			Panel panel = OpenAddIn(addIn);
			// The graph form is read before the panel is closed, so the checks below concern this
			// same form instance.
			Form graph = (Form)typeof(Panel).GetField("graphWindow", Any).GetValue(panel);
			try
			{
				addIn.Show(null);
				// The graph window must survive both the panel's close and the panel being shown
				// again.
				panel.Close();
				addIn.Show(null);
				Handler(panel, "btnGetGraph_Click");
				Assert.False(graph.IsDisposed);
				Assert.True(graph.Visible);
			}
			finally
			{
				// The graph form is disposed on its own, apart from the panel.
				graph.Dispose();
				Disconnect(panel);
			}
		}
	}
}
