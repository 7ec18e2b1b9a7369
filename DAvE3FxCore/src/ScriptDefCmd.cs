/*
 * Base for script commands, each run through proc with a shared writer.
 */
using System.IO;


namespace DAvE3FxCore
{
	public abstract class ScriptDefCmd
	{
		public abstract void proc(StreamWriter paraStreamFile);
	}
}
