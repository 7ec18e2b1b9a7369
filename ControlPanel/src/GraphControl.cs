/*
 * Wraps an NTGraph ActiveX chart as a user control that plots one or more named signals from the
 * shared Controller buffers in a single trace colour. UpdateUI is the entry point: for each name
 * it adds a chart element, labels it with its unit from Controller's unit table, and DrawGraph
 * plots the buffered samples while collecting the overall minimum and maximum. SetPrecision then
 * widens and rounds that range to the signal's precision so ten grid divisions fall on round
 * values, unless a percentage unit forces a fixed 0 to 110 scale. The min and max fields carry
 * this state between calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlPanel
{
	/// <summary>
	/// Summary description for GraphControl.
	/// </summary>
	public class GraphControl : System.Windows.Forms.UserControl
	{
		private AxNTGRAPHLib.AxNTGraph axNTGraphCtrl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #region Members
		private Color displayColor;
        #endregion
		/// <summary>
		/// Running extremes of the plotted values; reset at the start of each UpdateUI, grown by
		/// DrawGraph and rounded by SetPrecision.
		/// </summary>
		private double max = 0.0;
		private double min = double.MaxValue;

        #region KnownMethods
		/// <summary>
		/// Later assignments override earlier ones, so the grid ends hidden, the axis light grey,
		/// and both labels and lines use the given colour; the control starts disabled.
		/// </summary>
		public GraphControl(Color color)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.axNTGraphCtrl.ShowGrid = true;
			this.axNTGraphCtrl.XGridNumber = 20;
			this.axNTGraphCtrl.YGridNumber = 10;
			this.axNTGraphCtrl.LabelColor = System.Drawing.Color.White;
			this.axNTGraphCtrl.GridColor = System.Drawing.Color.Silver;
			this.axNTGraphCtrl.XLabel = "Time [ms]";
			this.axNTGraphCtrl.AxisColor = System.Drawing.Color.Black;
			this.axNTGraphCtrl.FrameStyle = NTGRAPHLib.FrameStyle.Flat;
			this.axNTGraphCtrl.FormatAxisBottom = "%.2f";
			this.axNTGraphCtrl.FormatAxisLeft = "%.2f";
            this.axNTGraphCtrl.PlotAreaColor = System.Drawing.Color.LightGray;
            this.axNTGraphCtrl.AxisColor = System.Drawing.Color.LightGray;
            this.axNTGraphCtrl.GridColor = System.Drawing.Color.Black;
            this.axNTGraphCtrl.ShowGrid = false;
            this.axNTGraphCtrl.ControlFrameColor = Color.LightGray;
            this.axNTGraphCtrl.ElementLineColor = color;
            this.axNTGraphCtrl.LabelColor = color;
            this.displayColor = color;
            this.Enabled = false;
		}
		#endregion
        #region InteractionMethods
        public void UpdateUI(string[] names,double sampleTime)
		{
            bool showpercentageGraph = false;

            // Set the range of Y Axis.
            this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, this.min, this.max);
            // Change the unit of Time Axis.
            if ((Constants.DataInSample * sampleTime) >= 1000)
            {
                this.axNTGraphCtrl.XLabel = "Time [s]";
                // sampleTime is in milliseconds; once the window reaches 1000 it is converted to
                // seconds, so a 2000 ms window is shown as 2 s.
                sampleTime = sampleTime / 1000;
            }
            else
                this.axNTGraphCtrl.XLabel = "Time [ms]";
            max = double.MinValue;
            min = double.MaxValue;

			axNTGraphCtrl.ClearGraph();
            this.axNTGraphCtrl.ElementLineColor = displayColor;
            ArrayList al = null;
            for (int i = 0; i < names.Length; i++)
            {
                // Element 0 exists after ClearGraph, so only later names add a new element.
                if (i != 0)
                {
                    axNTGraphCtrl.AddElement();
                }
                axNTGraphCtrl.ElementName = names[i];
                
                string unit = string.Empty;
                if (Controller.Instance.UnitTable != null && Controller.Instance.UnitTable[names[i]] != null)
                {
                    unit = Controller.Instance.UnitTable[names[i]].ToString();
                    if (unit.IndexOf("%") != -1)
                    {
                        // Any name whose unit contains "%" switches the whole chart to the fixed 0
                        // to 110 scale below.
                        showpercentageGraph = true;
                    }
                }
                    
				// YLabel is shared, so the label of the last name is the one that remains.
				this.axNTGraphCtrl.YLabel = names[i] + "   " + unit;
                al = Controller.Instance.GetBuffer(names[i]);
                if (al != null && al.Count > 0)
                {
                    DrawGraph(al, i, sampleTime);
                }
            }          
            //The following code is to set the "nice" display of the value.
            if (al != null && al.Count > 0)
            {
                // The precision comes from the first name, but the check above only tests the last
                // name's buffer.
                int precision = Controller.Instance.GetPrecision(names[0]);
                SetPrecision(ref max, ref min, precision);

                this.axNTGraphCtrl.FormatAxisLeft = "%." + precision.ToString() + "f";
            }
            if (!showpercentageGraph)
            {
                this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, this.min, this.max);
                this.axNTGraphCtrl.YGridNumber = 10;
            }
            else
            {
                this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, 0, 110);
                // Eleven divisions over 0 to 110 give one grid line every 10 percent.
                this.axNTGraphCtrl.YGridNumber = 11; 
            }

		}


        /// <summary>
        /// Pads the range and rounds it outward to the given number of decimals. Example with max
        /// 12.34, min 10, precision 2: extra = 0.23, and 10*extra &lt; min, so max becomes 18.51
        /// and min 5. After outward rounding min is 5 and max 18.6. The step (18.6-5)/10 = 1.36
        /// rounds up to 1.4, so max becomes 5 + 14 = 19.
        /// </summary>
        private void SetPrecision(ref double max, ref double min, int precision)
        {
            double extra = 0.05;

            if (max != 0 && min != 0)
            {
                extra = System.Math.Round((max - min) / 10, precision);
                if (extra != 0)
                {
                    if (10 * extra < min)
                    {
                        max = (System.Math.Round(max, precision) * 3) / 2;
                        min = (System.Math.Round(min, precision) / 2);
                    }
                    else
                    {
                        max = (System.Math.Round(max, precision) + extra);
                        min = (System.Math.Round(min, precision) - extra);
                    }
                }
                else
                {
                    max = (System.Math.Round(max, precision) * 3) / 2;
                    min = (System.Math.Round(min, precision) / 2);
                }
            }
            else if (max != 0)
            {
                max =(System.Math.Round(max + max / 10, precision) + extra);
                min =(min - max / 10);
            }
            else
            {
                max = (System.Math.Round(max, precision) + extra);
                min = (System.Math.Round(min, precision) - extra);
            }
            min = System.Math.Floor((min * System.Math.Pow(10, precision))/10) * 10 / System.Math.Pow(10, precision);
            max = System.Math.Ceiling((max * System.Math.Pow(10, precision))/10) * 10 / System.Math.Pow(10, precision);
            extra =System.Math.Ceiling(((max-min) / 10)* System.Math.Pow(10, precision)/10)*10 / System.Math.Pow(10, precision);

            // Max is rebuilt from the rounded step so the ten grid divisions span exactly min to
            // max.
            max = min + (extra * 10);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                this.axNTGraphCtrl.Dispose();
                this.axNTGraphCtrl.ContainingControl = null;
                if (this.axNTGraphCtrl != null && components != null)
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
        #region Methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControl));
            this.axNTGraphCtrl = new AxNTGRAPHLib.AxNTGraph();
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraphCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // axNTGraphCtrl
            // 
            this.axNTGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNTGraphCtrl.Location = new System.Drawing.Point(0, 0);
            this.axNTGraphCtrl.Name = "axNTGraphCtrl";
            this.axNTGraphCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNTGraphCtrl.OcxState")));
            this.axNTGraphCtrl.Size = new System.Drawing.Size(512, 200);
            this.axNTGraphCtrl.TabIndex = 2;
            // 
            // GraphControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.axNTGraphCtrl);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(512, 200);
            this.Resize += new EventHandler(GraphControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraphCtrl)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Each sample is plotted at the start and end of its interval, i*sampleTime and
		/// (i+1)*sampleTime, which draws a staircase rather than a sloped line.
		/// </summary>
		private void DrawGraph(ArrayList al,int index, double sampleTime)
		{
			short ind= (short)index;
			this.axNTGraphCtrl.Element = ind;
			this.axNTGraphCtrl.ElementWidth = Constants.GraphThickness;
			this.axNTGraphCtrl.CursorMode = 0;
            for (int i = 0; i < al.Count; i++)
			{
                double val = (double) al[i];
                if (val > this.max) this.max = val;
                if (val < this.min) this.min = val;
                this.axNTGraphCtrl.PlotXY((double)i * sampleTime, val, ind);
                this.axNTGraphCtrl.PlotXY(((double)i + 1) * sampleTime, val, ind);


            }
        }


        private void GraphControl_Resize(object sender, EventArgs e)
        {
            int w = Size.Width;
            int h = Size.Height;
            this.axNTGraphCtrl.Size = new Size(w, h);
            this.axNTGraphCtrl.Location = this.Location;
        }
        #endregion

    }
}
