using System;

namespace iDAvE
{
	/// <summary>
	/// This structure contains information about each module in the kbs file.
	/// This is modelled after modstruct in kbssup.h file
	/// </summary>
	public class Module
	{
		/// <summary>
		/// Name of the module
		/// </summary>
		public string name;
		/// <summary>
		/// Body text
		/// </summary>
		public string text;
		/// <summary>
		/// Description of the module
		/// </summary>
		public string description;
		/// <summary>
		/// List of dialogs in this modules
		/// </summary>
		public string[] dialog;
		/// <summary>
		/// List of dialog captions
		/// </summary>
		public string[] dialogCaption;
		/// <summary>
		/// Flags for the module
		/// </summary>
		public string flags; 

		/// <summary>
		/// The text fields start empty, but dialog and dialogCaption stay null rather than empty
		/// arrays. Check them for null before iterating or reading Length.
		/// </summary>
		public Module()
		{
			name = String.Empty;
			description = String.Empty;
			flags = String.Empty;
			text = String.Empty;
			dialog = null;
			dialogCaption = null;
		}

	}
}
