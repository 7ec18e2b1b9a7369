/*
 * Maps a Dialog XML element and its Name attribute to a class.
 */
using System.Xml.Serialization;

namespace DAvE3FxCore
{
	[XmlRoot("Dialog")]
	public class Dialog
	{
		[XmlAttribute("Name")]
		public string name;
	}
}
