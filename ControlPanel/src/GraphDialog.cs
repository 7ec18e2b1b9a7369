/*
 * Form that holds three GraphControls (blue, red and dark green) and shows one for each row of
 * Controller.Instance.GraphTableData. It subscribes to the controller's graph delegate, so each
 * graph event rebuilds the child controls and redraws them. Resize stacks the graphs vertically to
 * fill the form or, as an MDI child, most of the parent window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlPanel
{
	/// <summary>
	/// Summary description for GraphDialog.
	/// </summary>
	public class GraphDialog : System.Windows.Forms.Form
	{
        #region members
		private GraphControl[] arrayGCtrlr;
        private GraphControl graphControl1 = new GraphControl(Color.Blue);
        private GraphControl graphControl2 = new GraphControl(Color.Red);
        private GraphControl graphControl3 = new GraphControl(Color.DarkGreen);
        #endregion

        private Form formtoSwitch = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region KnownMethods

	
		public GraphDialog(Form formToSwitch)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
            formtoSwitch = formToSwitch;
			this.MaximizeBox = false;
			this.MinimizeBox = true;
            // From here on, every call of the controller's graph delegate runs UpdateGraph on this
            // dialog.
            Controller.Instance.graphDelegate += new GraphDelegate(UpdateGraph);
            this.arrayGCtrlr = new GraphControl[Constants.NumOfGParam];
            this.arrayGCtrlr[0] = this.graphControl1;
            this.arrayGCtrlr[1] = this.graphControl2;
            this.arrayGCtrlr[2] = this.graphControl3;
            this.Icon = null;
            UpdateGraphWindow();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		public void UpdateGraphWindow()
		{
			// UpdateGraph adds the child graphs first so that the resize pass can position and
			// size them.
			UpdateGraph();
			GraphDialog_Resize(this, null);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// GraphDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(936, 613);
			this.Location = new System.Drawing.Point(15, 15);
			this.MinimizeBox = false;
			this.Name = "GraphDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Graph Display";
			this.Resize += new System.EventHandler(this.GraphDialog_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.GraphDialog_Closing);

		}
        #region InteractionMethods


        /// <summary>
        /// Each GraphTableData row is a comma-separated list of signal names, such as ",a,b,".
        /// Leading and trailing commas are trimmed before splitting, and the row fills the graph at
        /// the same index. Any exception is swallowed, leaving the graphs as they were.
        /// </summary>
        private void UpdateGraph()
        {
            try
            {
                // The delegate subscription from the constructor can still call this after the
                // form is disposed, so that case is skipped.
                if (!this.IsDisposed)
                {
                    Controls.Clear();
                    int dataCount = Controller.Instance.GraphTableData.Count;
                    for (int i = 0; i < dataCount; i++)
                    {
                        Controls.Add(arrayGCtrlr[i]);
                    }

                    int index = 0;
                    string rowData;
                    string[] splitData;
                    double sampleTime;
                    foreach (string astring in Controller.Instance.GraphTableData)
                    {
                        rowData = astring.Trim(new char[1] { ',' });
                        splitData = rowData.Split(new char[1] { ',' });
                        // The graph interval is the controller sample time scaled by its graph
                        // sample-time factor.
                        sampleTime = Controller.Instance.SampleTime * Controller.Instance.GraphSampleTime;
                        this.arrayGCtrlr[index].UpdateUI(splitData, sampleTime);
                        index++;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void GraphDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			GraphicFlags.Reset();
		}


		public void GraphDialog_Resize(object sender, System.EventArgs e)
		{
			if(this.MdiParent != null)
			{
				// As an MDI child, the dialog takes the parent's size less its base size and a
				// further 30 pixels on each axis.
				int width = this.MdiParent.Size.Width-this.MdiParent.AutoScaleBaseSize.Width-30;
				int height = this.MdiParent.Size.Height-this.MdiParent.AutoScaleBaseSize.Height-30;
				this.Size = new System.Drawing.Size(width,height);
			}

			int w = this.Size.Width;
			int h = this.Size.Height;


            int graphDataCount = Controller.Instance.GraphTableData.Count;
			// Graphs are stacked evenly. With h 613, base height 13 and 3 rows: (613-52)/3 - 3 =
			// 184. Integer division is used; an empty GraphTableData leaves the layout alone.
			if (graphDataCount == 0)
				return;
			int gWinHeight = (h-this.AutoScaleBaseSize.Height*4)/graphDataCount -graphDataCount;

			for(int i = 0 ; i <graphDataCount ; i++)
			{
				GraphControl gCntrl = arrayGCtrlr[i];
				gCntrl.Location = new System.Drawing.Point(this.AutoScaleBaseSize.Width,this.AutoScaleBaseSize.Height+gWinHeight*i);
				// Width leaves four base widths of margin: 936 - 4*5 = 916.
				gCntrl.Size = new System.Drawing.Size(w-this.AutoScaleBaseSize.Width*4,gWinHeight);
			}
		}
	}
}
