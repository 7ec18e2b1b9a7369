using System.Collections;

namespace DAVEDIPSKBSHdlr
{
	/// <summary>
	/// Maps one formula local name to its design variables; dvarList is null until assigned.
	/// </summary>
	internal class VarMap
	{
		public VarMap()
		{
		}

		/// <summary>
		/// local name (i.e. temporal mode) that is used in defining a
		/// fomula using the Excel sytle fomula that is parsed
		/// </summary>
		public string localName = string.Empty;
		/// <summary>
		/// the member elemant name (i.e. Temporal Catalog) that is 
		/// locally refferenced (i.e. temporl mode); http://<site>/<this object>/@nodeVal
		/// </summary>
		public ArrayList dvarList = null;

	}
}
