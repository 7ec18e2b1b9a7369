/*
 * Holds a KBS name, its source name and a version, set together by the constructor.
 */
namespace DAvE3GUI
{
	public class AboutInfo
	{
		public string kbsName;
		public string kbsSrcName;
		public string version;
		public AboutInfo(string kbsName,string kbsSrcName, string version)
		{
			this.kbsName = kbsName;
			this.kbsSrcName = kbsSrcName;
			this.version = version;
		}
	}
}
