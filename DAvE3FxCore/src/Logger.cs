/*
 * Numbers and records events and hands each one to a display delegate. Without a delegate,
 * AddEvent does nothing: no id is used and nothing is stored. The counter is static, so ids
 * continue across Logger instances.
 */
using System.Collections;

namespace DAvE3FxCore
{
	public class Logger : ILog
	{
		private static uint eventId = 1;
		private ArrayList eventList = new ArrayList();

		public DisplayLog logDispDelegate = null;

		public delegate void DisplayLog(EventInfo eventInfo);

		public Logger()
		{
		}

		public void CreateLogFile(string fileName)
		{
		}

		public void ShowLogs()
		{
		}

		public void AddEvent(string eventName, string eventDesc)
		{
			if(logDispDelegate != null)
			{
				EventInfo eventInfo = new EventInfo();
				eventInfo.EventId = eventId;
				eventInfo.EventName = eventName;
				eventInfo.EventDesc = eventDesc;
				eventInfo.TimeStamp = System.DateTime.Now;
				eventId ++;
				eventList.Add(eventInfo);

				logDispDelegate(eventInfo);
			}
		}
	}
}
