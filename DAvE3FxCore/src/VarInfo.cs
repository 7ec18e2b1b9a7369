namespace DAvE3FxCore
{
	/// <summary>
	/// changed from VarInfo to VarInfo due to conflict with iDAvE.VarInfo 
	/// </summary>
	public class VarInfo
	{
		public string name;
		public bool isSplVariable;
		public string val;
		public bool isFromKBS;
		public string kbsName;
		public string varNameInKBS;

		/// <summary>
		/// Built by ScriptDef.ParseScript from a VarInfo element. kbsName and varNameInKBS keep the
		/// raw attribute text.
		/// </summary>
		public VarInfo(string paramName, bool paramIsSplVariable, string paramVal,
			bool paramIsFromKBS, string paramKBSName, string paramVarNameInKBS)
		{
			name = paramName;
			isSplVariable = paramIsSplVariable;
			val = paramVal;
			isFromKBS = paramIsFromKBS;
			kbsName = paramKBSName;
			varNameInKBS = paramVarNameInKBS;
		}
	}
}
