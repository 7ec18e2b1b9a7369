using System;
using System.IO;
using System.Xml;

namespace IDECommon
{
	/// <summary>
	/// Which definition file a settings page comes from: Compiler/&lt;compiler&gt;.xml or
	/// Target/&lt;target&gt;.xml in the IDE's install folder.
	/// </summary>
	public enum Settings
	{
		CompilerSetting,
		TargetSetting
	}

	public class Common
	{
		/// <summary>
		/// The IDE's install folder: the folder of MiniIDE.exe, which holds the Compiler and
		/// Target folders.
		/// </summary>
		public static String AppPath()
		{
			return Path.GetDirectoryName(typeof(Common).Assembly.Location);
		}

		public static bool AttributeExists(XmlNode node, String name)
		{
			return node != null && node.Attributes != null && node.Attributes[name] != null;
		}
	}
}
