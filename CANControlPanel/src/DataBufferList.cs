using System;
using System.Collections;

namespace CANControlPanel
{
	/// <summary>
	/// One sample of the three plotted channels.
	/// </summary>
	public class DATA
	{
		public double data0 = 0;
		public double data1 = 0;
		public double data2 = 0;
		public bool isReceived=false;
		
		public DATA()
		{
			
		}
	}

	/// <summary>
	/// Groups incoming samples into buffers of up to TraceManager.Instance.MaxBufferSize entries.
	/// Only the last buffer takes new data (WRITE). Earlier ones are sealed as READ, and
	/// GetReadingBuffer drops them once they are marked READINGDONE.
	/// </summary>
	public class DataBufferList
	{
		public ArrayList bufferList = null;
		public object LockObj = new object();
		public ArrayList currentDataList = null;
		public bool isNewBufferAdded=false;
		public DataBufferList()
		{
			bufferList =  new ArrayList();
		}

		public bool  IsNewBufferAdded()
		{
			return isNewBufferAdded;
		}

		

		public void AddData(DATA data)
		{
		
			DataBuffer buffer = null;
			if (bufferList.Count == 0)
			{
				buffer = new DataBuffer();
				buffer.AddData(data);
				buffer.dataMode = DataMode.WRITE;
				bufferList.Add(buffer);
				isNewBufferAdded = true;
				TraceManager.Instance.SetRec();
			}
			else
			{
				int nIndex = bufferList.Count-1;
				buffer = (DataBuffer)bufferList[nIndex];

				// A full buffer, or one no longer in WRITE mode, is sealed as READ and a new
				// buffer is started, so each sample lands in exactly one buffer.
				if(buffer.dataMode == DataMode.WRITE && buffer.dataList.Count < TraceManager.Instance.MaxBufferSize)	
				{
					buffer.AddData(data);
					buffer.dataMode = DataMode.WRITE;
				}
				else
				{
					buffer.dataMode = DataMode.READ;
					DataBuffer newBuffer = new DataBuffer();
					newBuffer.AddData(data);
					newBuffer.dataMode = DataMode.WRITE;
					bufferList.Add(newBuffer);
					isNewBufferAdded = true;
					TraceManager.Instance.SetRec();
				}
			}
		}

		public void RemoveBuffer(DataBuffer dBuffer )
		{
			if (this.bufferList.IndexOf(dBuffer) != -1)
			{
				this.bufferList.Remove(dBuffer);
			}
			
		}


		/// <summary>
		/// Returns the oldest READ buffer, or null when there is none. WRITE buffers are never
		/// returned.
		/// </summary>
		public DataBuffer GetReadingBuffer()
		{
			lock(LockObj)
			{												
				int nBufferCount = bufferList.Count;
				int nMaxLastBuffers = 5;
				// With more than five buffers, all but the newest two are dropped, so 7 buffers
				// lose 5.
				if(nBufferCount>nMaxLastBuffers)
				{
					bufferList.RemoveRange(0, nBufferCount-(nMaxLastBuffers-3));
				}
				nBufferCount = bufferList.Count;
				DataBuffer returnBuffer = null;
				for(int i = 0; i < nBufferCount; i++)
				{
					returnBuffer = (DataBuffer)bufferList[i];
					if (returnBuffer.dataMode == DataMode.READINGDONE)
					{
						RemoveBuffer(returnBuffer);
						returnBuffer = null;
						// Step back so the buffer that shifted into this index is not skipped.
						i--;
						nBufferCount--;
                    }
					else if (returnBuffer.dataMode == DataMode.READ)
					{
						break;
					}
					else returnBuffer = null;
				}
				return returnBuffer;
			}
		}

		public void ClearBuffers()
		{
			lock(LockObj)
			{
				bufferList.Clear();
				isNewBufferAdded = false;
			}
		}

		
	}

	public class DataBuffer
	{
		public DataBuffer PreviousBuffer = null;
		public DataBuffer NextBuffer = null;
		public ArrayList dataList = null;
		public DataMode dataMode = DataMode.WRITE;

		public DataBuffer()
		{
			dataList = new ArrayList();
			dataMode = DataMode.WRITE;
		}

		public void AddData(DATA data)
		{
			dataList.Add (data);
		}

		public void ClearBuffer()
		{
			this.dataList.Clear();
		}
	}

}
