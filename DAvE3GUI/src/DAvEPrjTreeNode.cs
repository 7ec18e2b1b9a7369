using iDAvE; 

namespace DAvE3GUI 
{ 
	/// <summary> 
	/// Class, that holds object with contextinfo to be 
	/// shown in tree. 
	///</summary> 
	public class DAvEPrjTreeNode 
	{ 
		/// <summary>
		/// type tells how to read tag; tag and parentPrj stay null until assigned.
		/// </summary>
		public NodeTypes type; 
		public object tag = null; 
		// reference to project object 
		public iDAvE.Project parentPrj = null; 
	}; 
} 
