/*
 * Holds one logged event: its running id, name, description and time. Logger fills each field,
 * keeps the record in its list and hands it to its display delegate.
 */
using System;

namespace DAvE3FxCore
{
	public class EventInfo
	{
		private uint eventId;
		private string eventName;
		private string eventDesc;
		private DateTime timeStamp;

		public uint EventId
		{
			get
			{
				return eventId;
			}
			set
			{
				eventId = value;
			}
		}

		public string EventName
		{
			get
			{
				return eventName;
			}
			set
			{
				eventName = value;
			}
		}

		public string EventDesc
		{
			get
			{
				return eventDesc;
			}
			set
			{
				eventDesc = value;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				timeStamp = value;
			}
		}
	}
}
