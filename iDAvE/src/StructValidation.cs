namespace iDAvE
{
	/// <summary>
	/// This structure is returned by KBS and describes results of 
	/// validation.In case of a fail, the user should be asked if he 
	/// want to Ignore the error. In this case, IgnoreValidation() should be called
	/// </summary>
	public class Validation
	{
		/// <summary>
		/// Valid values held by code. The other names are the spellings the parts use: every
		/// success name is OK, and the numbers 0/1/2 (Error/Warning/Information) read from a KBS
		/// cast straight to this enum.
		/// </summary>
		public enum ValidationCode { Error = 0, Warning, Information, OK,
			SUCCESS = OK, INRANGE = OK, kSuccess = OK, Ok = OK,
			ErrorCode = Error, WarningCode = Warning, InfoCode = Information, kInvalidValue = Error};

		/// <summary>
		/// Code for validation
		/// </summary>
		public ValidationCode code;
		/// <summary>
		/// Longer description of the validation
		/// </summary>
		public string message;
		/// <summary>
		/// User readable 
		/// </summary>
		public string title;

		/// <summary>
		/// Nothing is set here. code therefore holds ValidationCode 0, which is Error, and message
		/// and title are null. A Validation returned without code being assigned reads as an error,
		/// not OK.
		/// </summary>
		public Validation()
		{
		}
	}

	/// <summary>
	/// This class is returned by the Generate method of IKBSProject. IAddIn derived class can get
	/// warnings and error messages here
	/// </summary>
	public class GenRetValue
	{
		/// <summary>
		/// return value of generation
		/// </summary>
		public RetStatus retVal = RetStatus.ERROR; 
		/// <summary>
		/// Extended message, meaningful only for
		/// retVal = RetStatus.SUCCESS
		/// successful generation
		/// retVal = RetStatus.WARNING
		/// warning strings
		/// retVal = RetStatus.ERROR 
		/// error messages
		/// </summary>
		public System.Collections.ArrayList outputList = null;
		/// <summary>
		/// Error message - if generation fails, for non system errors
		/// </summary>
		public string errMessage = null;
	}

}
