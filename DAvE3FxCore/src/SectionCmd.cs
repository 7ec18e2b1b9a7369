/*
 * Holds the commands nested in a template Section and runs each, in list order, on the output
 * stream only when include is true.
 */
namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for Section.
	/// </summary>
	public class SectionCmd : DAvE3FxCore.ScriptDefCmd
	{
		public string sectionName;
		public bool include;
		public System.Collections.ArrayList arrayScriptDefCmd;

		public SectionCmd(string paramSectionName, string paramInclude)
		{
			sectionName = paramSectionName;
			// Accepts only "true" or "false" in any letter case; any other text throws.
			include = bool.Parse(paramInclude);
			arrayScriptDefCmd = new System.Collections.ArrayList();
		}

		public override void proc(System.IO.StreamWriter paramStreamFile)
		{
			if (include == true)
			{
				foreach(ScriptDefCmd scriptDefCmd in arrayScriptDefCmd)
				{
					scriptDefCmd.proc(paramStreamFile);
				}
			}
		}
	}
}
