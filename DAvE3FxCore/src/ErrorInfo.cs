/*
 * Holds one reported error: its running id, source, name, description, severity and time.
 * ErrorHandler fills every field before it keeps the record in its list and passes it to its
 * display delegate.
 */
using System;

namespace DAvE3FxCore
{
	public class ErrorInfo
	{
		/// <summary>
		/// Comes from ErrorHandler's static counter, which restarts at 1 after ClearError.
		/// </summary>
		private uint errorId;
		private string errorName;
		private string errorDesc;
		private string errorSource;
		private Severity errorType;
		private DateTime timeStamp;

		public uint ErrorId
		{
			get
			{
				return errorId;
			}
			set
			{
				errorId = value;
			}
		}

		public string ErrorName
		{
			get
			{
				return errorName;
			}
			set
			{
				errorName = value;
			}
		}

		public string ErrorDesc
		{
			get
			{
				return errorDesc;
			}
			set
			{
				errorDesc = value;
			}
		}

		public string ErrorSource
		{
			get
			{
				return errorSource;
			}
			set
			{
				errorSource = value;
			}
		}

		public Severity ErrorType
		{
			get
			{
				return errorType;
			}
			set
			{
				errorType = value;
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
