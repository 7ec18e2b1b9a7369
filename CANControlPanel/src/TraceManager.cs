/*
 * Singleton that turns raw 16-bit samples into up to three scaled graph values and feeds them to
 * the UI. InitGraphs maps the trace-enable bit mask to graph names and precisions, and
 * StartTraceThreads then launches a background thread. AddDataToTrace scales each sample under a
 * lock and sets mreTrace. The thread waits on that event, passes the values to printTraceDelegate,
 * and wraps the display after MaxBufferSize samples. ClearTrace(true) restores all settings so
 * InitGraphs can run again.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace CANControlPanel {
    public class GraphConfig {
        public static readonly string DefaultParamName = "Unknown";
        public static readonly int DefaultPrecision = 2;
        public static readonly int ScalingRoundedTo = 4;
        public static readonly float DefaultParamScalingFactor = 1f;
        /// <summary>
        /// This is not readonly, but the singleton's arrays are sized from it once, when
        /// TraceManager is first used. SetScaling always writes three slots.
        /// </summary>
        public static int NumOfGraphs = 3;
        public static readonly float ScalingFactor = 100;
        public static readonly float DefaultZoomIndex = 10;
        public static readonly float MaxZoomIndex = 0.25f;
        public static readonly float MinZoomIndex = 20;
        /// <summary>
        /// 100 × 10 = 1000 samples before the display wraps. GraphDataBlock below is 100 × 0.25 =
        /// 25.
        /// </summary>
        public static readonly float DefaultBufferSize = (ScalingFactor * DefaultZoomIndex);
        public static readonly float GraphDataBlock = (ScalingFactor * MaxZoomIndex);
    }

    public class TraceManager {
        public GenericDelegate InitGraphsDel = null;
        public GenericDelegate ClearGraphsDel = null;

        public float MaxBufferSize = GraphConfig.DefaultBufferSize;
        public int TraceCounter = 0;
        public PrintDelegate printTraceDelegate = null;

        private string[] GraphNames = new string[GraphConfig.NumOfGraphs];
        private int[] precision = new int[GraphConfig.NumOfGraphs];
        private double[] scaling = new double[GraphConfig.NumOfGraphs];
        /// <summary>
        /// Created in a static initializer, so the private constructor runs once and Instance
        /// always returns this object.
        /// </summary>
        private static TraceManager instance = new TraceManager();

        /// <summary>
        /// 65535 is 0xFFFF, with all sixteen TraceParamList bits set. ClearTrace(true) restores it.
        /// </summary>
        private int parameterEnabledCode = 65535;
        private bool parameterEnabledCodeInitFlag = false;
        private bool isGraphsEnabled = false;
        public bool isGraphsInitDone = false;
        public int	NumberOfInitGraphs = 0;
        public bool CommgraphScaleFlag = false;

        // Thread related variables
        private Thread threadTrace = null;
        private Thread threadRec = null;
        private ManualResetEvent mreTrace = new ManualResetEvent(false);
        public ManualResetEvent mreRec = new ManualResetEvent(false);

        private DATA traceData = new DATA();
        private object lockObj = new object();

        TraceManager() {
            ResetToDefault();
        }

        public static TraceManager Instance {
            get {
                return instance;
            }
        }

        /// <summary>
        /// Only the first assignment is kept. Later writes are ignored until ClearTrace(true)
        /// clears the init flag.
        /// </summary>
        public int ParameterEnabledCode {
            set {
                if (!parameterEnabledCodeInitFlag) {
                    parameterEnabledCode = value;
                    parameterEnabledCodeInitFlag = true;
                }
            }
            get {
                return parameterEnabledCode;
            }
        }

        private void ResetToDefault() {
            for (int i = 0; i < GraphConfig.NumOfGraphs; i++) {
                GraphNames[i] = GraphConfig.DefaultParamName;
                precision[i] = GraphConfig.DefaultPrecision;
                scaling[i] = GraphConfig.DefaultParamScalingFactor;
            }
        }

        /// <summary>
        /// An index past the configured graphs returns the default name and precision instead of
        /// throwing.
        /// </summary>
        public void GetGraphInfo(int index, out string name, out int precision) {
            if (index < GraphNames.Length) {
                name = GraphNames[index];
                precision = this.precision[index];
            }
            else {
                name = GraphConfig.DefaultParamName;
                precision = GraphConfig.DefaultPrecision;
            }
        }

        public bool IsGraphsEnabled { get { return isGraphsEnabled; } }

		/// <summary>
		/// Runs only once until ClearTrace(true). Bits are tested in fixed order from SPEED to
		/// PI_IQ_OUT and fill slots 0, 1 and 2 in that order, so later bits are dropped once
		/// NumOfGraphs slots are used. Example: mask 0x605 (SPEED, IQ, SPEED_REF, PI_SPEED_OUT)
		/// gives Speed (precision 0), Iq (4) and Speed Reference (0), and PI_SPEED_OUT is ignored.
		/// Slots left unfilled keep their earlier name, "Unknown" after a reset.
		/// </summary>
		public void InitGraphs(int traceEnableMask) {
			int graphCount = 0;
			if(!isGraphsInitDone) {
                NumberOfInitGraphs = 0;
				// Each flag is a single bit, so this equals a nonzero test of that bit in the
				// mask.
				bool isSet = (((int)TraceParamList.SPEED & traceEnableMask) == (int)TraceParamList.SPEED);
				if(isSet && graphCount < GraphConfig.NumOfGraphs) {
					GraphNames[graphCount]	= "Speed";
					precision[graphCount] = 0;
					graphCount++;
				}
				isSet = (((int)TraceParamList.ID & traceEnableMask) == (int)TraceParamList.ID);
				if(isSet && graphCount < GraphConfig.NumOfGraphs) {
					precision[graphCount]		= 4;
					GraphNames[graphCount++]	= "Id";
				}
				isSet = (((int)TraceParamList.IQ & traceEnableMask) == (int)TraceParamList.IQ);
				if(isSet && graphCount < GraphConfig.NumOfGraphs) {
					precision[graphCount]		= 4;
					GraphNames[graphCount++]	= "Iq";
				}
                isSet = (((int)TraceParamList.I_ALPHA & traceEnableMask) == (int)TraceParamList.I_ALPHA);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 4;
                    GraphNames[graphCount++] = "Ialpha";
                }
                isSet = (((int)TraceParamList.I_BETA & traceEnableMask) == (int)TraceParamList.I_BETA);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 4;
                    GraphNames[graphCount++] = "Ibeta";
                }
                isSet = (((int)TraceParamList.I_A & traceEnableMask) == (int)TraceParamList.I_A);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 4;
                    GraphNames[graphCount++] = "Ia";
                }
                isSet = (((int)TraceParamList.I_B & traceEnableMask) == (int)TraceParamList.I_B);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 4;
                    GraphNames[graphCount++] = "Ib";
                }
                isSet = (((int)TraceParamList.V_ALPHA & traceEnableMask) == (int)TraceParamList.V_ALPHA);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 2;
                    GraphNames[graphCount++] = "Valpha";
                }
                isSet = (((int)TraceParamList.V_BETA & traceEnableMask) == (int)TraceParamList.V_BETA);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 2;
                    GraphNames[graphCount++] = "Vbeta";
                }
                isSet = (((int)TraceParamList.SPEED_REF & traceEnableMask) == (int)TraceParamList.SPEED_REF);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 0;
                    GraphNames[graphCount++] = "Speed Reference";
                }
                isSet = (((int)TraceParamList.PI_SPEED_OUT & traceEnableMask) == (int)TraceParamList.PI_SPEED_OUT);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 2;
                    GraphNames[graphCount++] = "PI Out (Speed)";
                }
                isSet = (((int)TraceParamList.PI_ID_OUT & traceEnableMask) == (int)TraceParamList.PI_ID_OUT);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 2;
                    GraphNames[graphCount++] = "PI Out (Id)";
                }
                isSet = (((int)TraceParamList.PI_IQ_OUT & traceEnableMask) == (int)TraceParamList.PI_IQ_OUT);
                if (isSet && graphCount < GraphConfig.NumOfGraphs) {
                    precision[graphCount] = 2;
                    GraphNames[graphCount++] = "PI Out (Iq)";
                }
                NumberOfInitGraphs = graphCount;
                isGraphsInitDone = true;
                // With no graph selected the trace stays disabled and CommgraphScaleFlag is set at
                // once, because no scale command is sent.
                if (graphCount == 0) {
                    isGraphsEnabled = false;
                    CommgraphScaleFlag = true;
                }
                else {
					isGraphsEnabled = true;
                    // The scale command is sent twice with CommDelay (1000 ms) between, so the
                    // caller blocks for about a second.
                    CANCommAPI.GraphScaleCommand(); Thread.Sleep(Constants.CommDelay); CANCommAPI.GraphScaleCommand();
				}

                // Lets the UI build its graphs through InitGraphsDel, whether or not any graph was
                // selected.
                InitTrace(true);
            }
		}
        // set the scaling factor for the realtime graphs
        public void SetScaling(float scale1, float scale2, float scale3) {
            // Rounded to four decimals, for example 0.123456 becomes 0.1235. These values become
            // the divisors in AddDataToTrace.
            scaling[0] =  Math.Round(scale1, GraphConfig.ScalingRoundedTo);
            scaling[1] = Math.Round(scale2, GraphConfig.ScalingRoundedTo);
            scaling[2] = Math.Round(scale3, GraphConfig.ScalingRoundedTo);
            // Marks the scaling as received. InitGraphs sets the same flag when no graph is in
            // use.
            CommgraphScaleFlag = true;
        }

        public int GetNumberofChunks() {
            // The buffer size divided by 0.25, so the default 1000 gives 4000. Instance is this
            // same object.
            int i = (int)(Instance.MaxBufferSize / GraphConfig.MaxZoomIndex);
            return i;
        }

        public void InitThreads(TargetState currentState) {
            // A thread starts only on START while none runs, and stops only on STOP while one
            // runs. Other states change nothing.
            if (currentState == TargetState.START && threadExit)
                StartTraceThreads();
            else if (currentState == TargetState.STOP && !threadExit)
                StopTraceThreads();
        }

        /// <summary>
        /// True whenever no trace loop should run. Both thread loops and PrintTrace poll it.
        /// </summary>
        bool threadExit = true;
        /// <summary>
        /// Waits for SetRec, forwards the signal to the trace thread through mreTrace, then rearms
        /// its own event.
        /// </summary>
        private void ThreadFuncRec() {
            while (!threadExit) {
                mreRec.WaitOne();
                RaiseSignal(mreTrace, true);
                Trace.WriteLine("Data has come rec");
                RaiseSignal(mreRec, false);
            }
        }
        /// <summary>
        /// PrintTrace has its own loop on threadExit. Once the first sample arrives, this thread
        /// stays inside it until a stop is requested.
        /// </summary>
        private void ThreadFuncTrace() {
            while (!threadExit) {
                mreTrace.WaitOne();
                Trace.WriteLine("Data has come trace");
                PrintTrace();
                RaiseSignal(mreTrace, false);
            }
        }

        public void SetRec() { RaiseSignal(mreRec, true); }

        private void RaiseSignal(ManualResetEvent mre, bool setFlag) {
            if (setFlag)
                mre.Set();
            else
                mre.Reset();
        }

        public void StartTraceThreads() {
            // Needs InitGraphs to have run with at least one graph selected; otherwise nothing
            // starts.
            if (isGraphsInitDone) {
                if (NumberOfInitGraphs != 0) {
                    // If already one Threads are running stop it.    
                    StopTraceThreads();
                    ThreadStart startTrace = new ThreadStart(ThreadFuncTrace);
                    threadTrace = new Thread(startTrace);
                    // Cleared before Start so the new thread's loops run. ClearTrace(false) then
                    // empties the display without resetting the graph settings.
                    threadExit = false;
                    ClearTrace(false);
                    InitTrace(true);
                    if (threadTrace != null && !threadTrace.IsAlive) {
                        threadTrace.Start();// Start threads
                    }
                }
            }
        }

        public void StopTraceThreads() {
            if (isGraphsInitDone) {
                if (NumberOfInitGraphs != 0) {
					if (threadTrace != null && threadTrace.IsAlive) {
						// The event is reset, so a thread waiting in WaitOne does not wake to see
						// threadExit. After 100 ms, a thread not yet stopped is resumed and
						// aborted, and any exception from those calls is ignored.
						RaiseSignal(mreTrace, false);
						threadExit = true;
						Thread.Sleep(100);
						// stop thread
						if ((threadTrace.ThreadState & System.Threading.ThreadState.Stopped) !=
							System.Threading.ThreadState.Stopped) {
							try { threadTrace.Resume(); }
							catch { }
							try { threadTrace.Abort(); }
							catch { }
						}
					}
					threadTrace = null;

					if (threadRec != null && threadRec.IsAlive) {
						RaiseSignal(mreRec, false);
						threadExit = true;
						Thread.Sleep(100);
						// stop thread
						if ((threadRec.ThreadState & System.Threading.ThreadState.Stopped) !=
							System.Threading.ThreadState.Stopped) {
							try { threadRec.Resume(); }
							catch { }
							try { threadRec.Abort(); }
							catch { }
						}
					}
					threadRec = null;
                }
            }
        }

        /// <summary>
        /// Each pass waits for a sample, prints the latest scaled values, then resets the event and
        /// sleeps 10 ms. Samples that arrive during a pass overwrite traceData, so only the newest
        /// one is printed.
        /// </summary>
        public void PrintTrace() {
            while (!threadExit) {
                mreTrace.WaitOne();
                // With MaxBufferSize at 1000, passes with counter 0 to 999 print normally. On the
                // next pass the counter is reset and the graphs are cleared and rebuilt, so the
                // display wraps.
                if (TraceCounter >= MaxBufferSize) {
                    TraceCounter = 0;
                    ClearTrace(false);
                    InitTrace(false);
                }
                if (printTraceDelegate != null && traceData != null) {
                    printTraceDelegate(traceData.data0, traceData.data1, traceData.data2);
                }
                TraceCounter++;
                mreTrace.Reset();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Each raw value is divided by its graph's scaling and rounded to its precision: raw 1234
        /// with scaling 100 and precision 2 gives 12.34. The division is done in double, so a zero
        /// scaling yields infinity or NaN rather than an exception.
        /// </summary>
        public void AddDataToTrace(short data0, short data1, short data2) {
            // The lock keeps concurrent callers from interleaving the three writes.
            lock (lockObj) {
                this.traceData.data0 = Math.Round(((double)data0) / scaling[0], precision[0]);
                this.traceData.data1 = Math.Round(((double)data1) / scaling[1], precision[1]);
                this.traceData.data2 = Math.Round(((double)data2) / scaling[2], precision[2]);
                traceData.isReceived = true;
                // Wakes the trace thread waiting in PrintTrace.
                mreTrace.Set();
			}
        }

        /// <summary>
        /// Passes the flag to the UI through InitGraphsDel when one is assigned. The flag is true
        /// on first setup and false when PrintTrace wraps.
        /// </summary>
        public void InitTrace(bool initFlag) {
            if (InitGraphsDel != null)
                InitGraphsDel(initFlag);
        }

        /// <summary>
        /// With true, every setting returns to its default, so InitGraphs and the
        /// ParameterEnabledCode setter take effect again. With false, only the displays are cleared
        /// through ClearGraphsDel.
        /// </summary>
        public void ClearTrace(bool initFlag) {
            if (initFlag) {
                NumberOfInitGraphs = 0;
                CommgraphScaleFlag = false;
                isGraphsEnabled = false;
                isGraphsInitDone = false;
                parameterEnabledCode = 65535;
                parameterEnabledCodeInitFlag = false;
                ResetToDefault();
                MaxBufferSize = GraphConfig.DefaultBufferSize;
            }
            if (ClearGraphsDel != null)
                ClearGraphsDel(initFlag);
        }
    }
}
