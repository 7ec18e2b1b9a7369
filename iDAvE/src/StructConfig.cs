using System;

namespace iDAvE
{
	/// <summary>
	/// This structure contains config info for a variable
	/// </summary>
	public class ConfigVar
	{
		/// <summary>
		/// Variable name
		/// </summary>
		public string name;
		/// <summary>
		/// Printf format 
		/// </summary>
		public string format;
		/// <summary>
		/// Flags for this config variable
		/// </summary>
		public string flags;
		/// <summary>
		/// Current value for this config variable
		/// </summary>
		public object val;
		/// <summary>
		/// Default value for this config variable
		/// </summary>
		public object defval;
		/// <summary>
		/// Options for this config variable
		/// </summary>
		public object options;
		/// <summary>
		/// Description for variable
		/// </summary>
		public string description;
		/// <summary>
		/// Caption for variable
		/// </summary>
		public string caption;
		/// <summary>
		/// value to be shown in the dialog
		/// </summary>
		public object displayVal;

		/// <summary>
		/// String fields start empty rather than null, so they can be concatenated or compared
		/// without a null check. val, defval and options stay null until filled, so readers must
		/// allow for null there. displayVal is typed object but starts as an empty string, so a
		/// dialog shows blank text instead of failing on null.
		/// </summary>
		public ConfigVar()
		{
			name = String.Empty;
			format = String.Empty;
			flags = String.Empty;
			val = null;
			defval = null;
			options = null;
			description = String.Empty;
			caption = String.Empty;
			displayVal = String.Empty;
		}
	}

	/// <summary>
	/// This structure holds config variable structures for a component
	/// </summary>
	public class ConfigElem
	{
		/// <summary>
		/// Name of the config element 
		/// </summary>
		public string name;
		/// <summary>
		/// Description for config element
		/// </summary>
		public string description;
		/// <summary>
		/// Caption for setting in UpdateConstants dialog
		/// </summary>
		public string caption;
		/// <summary>
		/// URL for help file
		/// </summary>
		public string url;
		/// <summary>
		/// Array of children config elements
		/// </summary>
		public ConfigElem[] children;
		/// <summary>
		/// Array of config variables belonging to this config element
		/// </summary>
		public ConfigVar[] vartable;
	}
}
