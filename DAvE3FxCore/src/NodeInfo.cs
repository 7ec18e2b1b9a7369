/*
 * Holds the contents of one parsed .ndis file, read through XML serialization: name, description,
 * type, icon, target folder and optional KBS or group details. The type decides the node's role,
 * and the Is methods compare it with exact, case-sensitive strings.
 */
using System;

using System.Xml.Serialization;

namespace DAvE3FxCore
{
    [XmlRoot("NDIS")]
    public class NodeInfo
	{
		[XmlAttribute("Name")]
		public string name;
		[XmlAttribute("Desc")]
		public string desc;
		[XmlAttribute("Type")]
		public string type; // KBE, KBS, GROUP, SELECTION
		[XmlAttribute("Icon")]
		public string icon;
		[XmlElement("TargetPath")]
		public string tgtPath;

		[XmlElement("KBS")]
		public KBSInfo kbsInfo;

		[XmlElement("Group")]
		public GroupInfo groupInfo;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public NodeInfo(string nodeName, string nodeDesc, string nodeType, string nodeIcon)
		{
			name = nodeName;
			desc = nodeDesc;
			type = nodeType;
			icon = nodeIcon;
			// Only this constructor sets tgtPath; the parameterless constructor leaves it null.
			tgtPath = "";
		}

		public NodeInfo()
		{
			name = "";
			desc = "";
			type = "";
			icon = "";
		}

		public bool IsKBS()
		{
            return (type == "KBS");
		}

		public bool IsSelection()
		{
            return (type == "SELECTION");
		}

		public bool IsGroup()
		{
            return (type == "GROUP");
		}
	}
}
