using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CANControlPanel
{
	public class GraphControl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Panel graphPanel;
		public AxNTGRAPHLib.AxNTGraph axNTGraph;
		public System.Collections.ArrayList data = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private double yMin=0;
		private double yMax=0;
		private double MaxBufferSize = GraphConfig.DefaultBufferSize;
		private int precision = GraphConfig.DefaultPrecision;

		public GraphControl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Both Y bounds start at zero and the first Plot widens them. Precision 0 formats the axis
		/// with "%g". Any other value gives a fixed number of decimals, e.g. 2 gives "%.2f".
		/// </summary>
		public void InitializeTrace(string name,int precision)
		{
			this.axNTGraph.Element=(short)0;
			this.axNTGraph.YGridNumber=(short)5;
			yMin = 0;
			yMax = 0;
			this.axNTGraph.ElementLineColor = Color.White;
			this.axNTGraph.XTime=true;
			this.axNTGraph.ElementLinetype = NTGRAPHLib.LineType.ltSolid;
			this.axNTGraph.Enabled=false;
			this.precision = precision;
			if(precision == 0)
			{
				this.axNTGraph.FormatAxisLeft="%g";
			}
			else
			{
				this.axNTGraph.FormatAxisLeft="%."+precision+"f";
			}
			this.axNTGraph.SetRange(0,TraceManager.Instance.MaxBufferSize,yMin,yMax);		
			this.SetTraceCaption(name);
		}

		/// <summary>
		/// Bounds only ever grow. The graph range is reset only when a bound or the buffer size
		/// changes, not on every sample.
		/// </summary>
		public void Plot(double data)
		{
			bool rangeChanged = false;

			// A value equal to a bound also widens it, by the half step described below.
			if(data>=yMax)
			{
				this.yMax = data;
				this.EvaluateMinMax(data,ref yMax,false);
				rangeChanged = true;
			}
			if (data<=yMin)
			{
				this.yMin = data;
				EvaluateMinMax(data,ref yMin,true);
				rangeChanged = true;
			}
			if (MaxBufferSize != TraceManager.Instance.MaxBufferSize) 
			{
				MaxBufferSize = TraceManager.Instance.MaxBufferSize;
				rangeChanged = true;
			}
			if (rangeChanged) 
			{
				this.axNTGraph.SetRange(0, MaxBufferSize, yMin,yMax);
			}
			this.axNTGraph.PlotY(data,(short)0);
		}


		/// <summary>
		/// offset to view the buffer from the left corner of screen
		/// </summary>
		/// <param name="offset"></param>
		public void updateRange(float offset)
		{
			if (MaxBufferSize != TraceManager.Instance.MaxBufferSize) 
			{
				MaxBufferSize = TraceManager.Instance.MaxBufferSize;
			}
			// Shows the X window from offset to offset + MaxBufferSize and keeps the current Y
			// bounds.
			this.axNTGraph.SetRange(0 + offset, MaxBufferSize+offset, yMin, yMax); 
		}

		private void SetPrecision(double data, ref double max, ref double min, int precision)
		{
			if (true)
			{
				this.EvaluateMinMax(data,ref max,false);
				this.EvaluateMinMax(data,ref min,true);
			}

		}

		/// <summary>
		/// Rounds dataValue outward to a half step of its leading digit. As a maximum, 37 becomes
		/// 40 and 0.37 becomes 0.4; as a minimum, 37 becomes 35. A value already on a whole step
		/// moves out by half a step, so 40 as a maximum becomes 45. The data parameter is not read.
		/// </summary>
		private void EvaluateMinMax(double data, ref double dataValue,bool minMaxflag)
		{
			bool flag = minMaxflag;
			double newDataValue = 0;
			double temp =0;
			int nSign = Math.Sign(dataValue);
			newDataValue = Math.Abs(dataValue);
			double copyData = newDataValue;
			int count = 0;
			if (newDataValue>1)
			{
				while (newDataValue > 1 )
				{
					newDataValue/=10;
					count++;
				}
				newDataValue*=10;
				temp = copyData/Math.Pow(10,count-1);
				// For a negative value, outward means the opposite rounding, so -37 as a minimum
				// becomes -40.
				if(nSign == -1)//for negative
					flag = !flag;

				if(flag)
				{
					newDataValue = Math.Floor(newDataValue);
					if (temp - newDataValue>0.5)
						newDataValue+=0.5;
					else if(temp - newDataValue == 0)
						newDataValue-=0.5;
				}
				else
				{
					newDataValue = Math.Ceiling(newDataValue);
					if(newDataValue-temp >0.5)
						newDataValue-=0.5;
					else if(newDataValue - temp == 0)
						newDataValue+=0.5;
				}
				dataValue = newDataValue = newDataValue*Math.Pow(10,count-1)*nSign;
				Console.WriteLine("Modified scale"+newDataValue);
			}
			else if(newDataValue > 0)
			{
				while(newDataValue < 1)
				{
					newDataValue*=10 ;
					count++;
				}
				newDataValue = newDataValue;
				temp = copyData * Math.Pow(10,count);
				
				if(nSign == -1)//for negative
					flag = !flag;

				if(flag)
				{
					newDataValue = Math.Floor(newDataValue);
					if (temp - newDataValue>0.5)
						newDataValue+=0.5;
					if(temp - newDataValue == 0)
						newDataValue-=0.5;
				}
				else
				{
					newDataValue = Math.Ceiling(newDataValue);
					if(newDataValue-temp >0.5)
						newDataValue-=0.5;
					if(newDataValue - temp == 0)
						newDataValue+=0.5;
				}

				dataValue = newDataValue = newDataValue/Math.Pow(10,count)*nSign;
				
				Console.WriteLine("Modified scale"+newDataValue);
			}
			else
			{
				// Zero stays zero.
				dataValue = newDataValue;
			}
		}

		/// <summary>
		/// yMax starts at 1 so the cleared graph has a nonzero Y span. With initFlag the cached
		/// size returns to the default, so the next Plot resets the range if TraceManager's size
		/// differs.
		/// </summary>
		public void ClearTrace(bool initFlag)
		{
			this.axNTGraph.ClearGraph();
			this.axNTGraph.Caption=null;
			this.yMin=0;
			this.yMax=1;
			if(initFlag) 
			{
				MaxBufferSize = GraphConfig.DefaultBufferSize; //set default buffer size when initialising.
			}
			this.axNTGraph.SetRange(0,TraceManager.Instance.MaxBufferSize,yMin,yMax);
		}

		public void SetTraceCaption(string caption)
		{
			this.axNTGraph.YLabel = caption;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControl));
			this.graphPanel = new System.Windows.Forms.Panel();
			this.axNTGraph = new AxNTGRAPHLib.AxNTGraph();
			this.graphPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).BeginInit();
			this.SuspendLayout();
			// 
			// graphPanel
			// 
			this.graphPanel.Controls.Add(this.axNTGraph);
			this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphPanel.Location = new System.Drawing.Point(0, 0);
			this.graphPanel.Name = "graphPanel";
			this.graphPanel.Size = new System.Drawing.Size(576, 384);
			this.graphPanel.TabIndex = 2;
			// 
			// axNTGraph
			// 
			this.axNTGraph.ContainingControl = this;
			this.axNTGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axNTGraph.Location = new System.Drawing.Point(0, 0);
			this.axNTGraph.Name = "axNTGraph";
			this.axNTGraph.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNTGraph.OcxState")));
			this.axNTGraph.Size = new System.Drawing.Size(576, 384);
			this.axNTGraph.TabIndex = 0;
			// 
			// GraphControl
			// 
			this.Controls.Add(this.graphPanel);
			this.Name = "GraphControl";
			this.Size = new System.Drawing.Size(576, 384);
			this.graphPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
	}
}
