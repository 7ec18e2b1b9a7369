/*
 * Holds one named project variable as a pair of strings; Tostring returns only the value, not the
 * name.
 */
namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for PrjVariable.
	/// </summary>
	public class PrjVariable
	{
		public string name = string.Empty;
		public string varValue = string.Empty;

		public PrjVariable(string paraName, string paraVarValue)
		{
			name = paraName;
			varValue = paraVarValue;
		}

		public string Tostring()
		{
			return varValue;
		}

	}
}
