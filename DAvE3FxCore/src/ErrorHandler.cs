using System;
using System.Collections;
using System.Resources;
using System.Reflection;

namespace DAvE3FxCore
{
	/// <summary>
	/// Records errors and passes each one to the display delegate. Without a delegate attached,
	/// nothing is recorded and no id is used.
	/// </summary>
	public class ErrorHandler : IErrorHandler
	{
		private ResourceManager resources = null;

		/// <summary>
		/// Static, so ids are shared by every ErrorHandler instance and keep counting across them
		/// until ClearError resets the count to 1.
		/// </summary>
		private static uint errId = 1;
		private ArrayList errList = new ArrayList();

		public DisplayError errDispDelegate = null;

		public delegate void DisplayError(ErrorInfo errInfo);

		public ErrorHandler()
		{
			// Error descriptions are looked up as resource keys in the calling assembly's string
			// table.
			resources = new ResourceManager("DAvE3FxCore.ResourceFiles.Strings", Assembly.GetCallingAssembly());
		}

		public void ShowError(string errSrc, string errName, string errDesc, Severity errType)
		{
			if(errDispDelegate != null)
			{
				ErrorInfo errInfo = new ErrorInfo();
				errInfo.ErrorId = errId;
				errId ++;

				errInfo.ErrorSource = errSrc;
				errInfo.ErrorName = errName;
				
				// A description with no matching resource key is shown as given.
				errInfo.ErrorDesc = (string)resources.GetObject(errDesc);
				if(errInfo.ErrorDesc == null)
				{
					errInfo.ErrorDesc = errDesc;
				}
				errInfo.ErrorType = errType;
				errInfo.TimeStamp = DateTime.Now;

				// The oldest entry is dropped before the add, so the list settles at 1001 entries:
				// at count 1001, one is removed and one is added.
				if(errList.Count > 1000)
				{
					errList.RemoveAt(0);
				}
				errList.Add(errInfo);

				errDispDelegate(errInfo);
			}
		}

		/// <summary>
		/// Reports an error whose source and name are one title.
		/// </summary>
		public void ShowError(string errName, string errDesc, Severity errType)
		{
			ShowError(errName, errName, errDesc, errType);
		}

		/// <summary>
		/// Reports an error of kind Severity.Error.
		/// </summary>
		public void ShowError(string errSrc, string errName, string errDesc)
		{
			ShowError(errSrc, errName, errDesc, Severity.Error);
		}

		public void ClearError()
		{
			try
			{
				// Call this function to clear all the displayed errors and clear the data pool
				errId = 1;
				errList.Clear();
			}
			catch
			{
			}
		}
	}
}
