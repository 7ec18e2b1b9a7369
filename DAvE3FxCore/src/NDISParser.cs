using System;
using System.Xml;
using System.Xml.Serialization;
using iDAvE;

namespace DAvE3FxCore
{
	// Useful as a way to add <Generator .. /> element inside
	//  FormInfo .ndis element.
	[XmlRoot("Generator")] public class Generator
	{
		[XmlAttribute("Name")] 
		public string name;
		[XmlAttribute("Version")] 
		public string version;
		[XmlAttribute("Args")] 
		public string args;
		private string[] argsList = null;
		/// <summary>
		/// Splits args on commas once and caches the result, so later changes to args are not seen.
		/// Null args returns null and caches nothing. There is no trimming: "a, b" gives {"a", "
		/// b"}, and an empty string gives {""}.
		/// </summary>
		public string[] GetArgsList() 
		{
			if (argsList == null) 
			{
				if (args == null)
					return null;

				char[] separators = ",".ToCharArray();
				argsList = args.Split(separators);
			}

			return argsList;
		}


		/// <summary>
		/// Fields start as empty strings, so an attribute missing from the XML deserializes as ""
		/// rather than null.
		/// </summary>
		public Generator() { name = ""; version = ""; args = ""; }
		public Generator(string genName, string genVersion, string genArgs)
		{
			name = genName;
			version = genVersion;
			args = genArgs;
			argsList = null;
		}

		/// <summary>
		/// Splits on every call and ignores the cached list. args must not be null.
		/// </summary>
		public string[] GetArgs
		{
			get {
				char[] commaChar = {','};
				return args.Split(commaChar); }
		}
	} // Generator class.


	// Useful as a way to add <ImportExport .. /> element inside
	//  FormInfo .ndis element.
	[XmlRoot("ImportExport")] public class ImportExport
	{
		[XmlAttribute("Name")] 
		public string name;
		[XmlAttribute("FileFilter")] 
		public string fileFilter;
		[XmlAttribute("Version")] 
		public string version;
		[XmlAttribute("Args")] 
		public string args;

		public ImportExport(string impexpName, 
			string impexpFileFilter, 
			string impexpVersion, 
			string impexpArgs)
		{
			name = impexpName;
			fileFilter = impexpFileFilter;
			version = impexpVersion;
			args = impexpArgs;
		} // Constructor.

		public ImportExport() { }

		/// <summary>
		/// args has no default, so it is null when the Args attribute is absent and Split then
		/// throws.
		/// </summary>
		public string[] GetArgs
		{
			get { 
				char[] commaChar = {','};
				return args.Split(commaChar); }
		}
	} // ImportExport class.

	// Useful as a way to add <Doc .. /> element inside
	//  FormInfo .ndis element.
	[XmlRoot("Doc")] public class Doc
	{
		[XmlAttribute("Name")] 
		public string name;
		[XmlAttribute("Desc")] 
		public string desc;
		[XmlAttribute("URL")] 
		public string url;

		public Doc(string docName, 
			string docDesc, 
			string docURL)
		{
			name = docName;
			desc = docDesc;
			url = docURL; 
		} // Constructor.

		public Doc() { }
	} // Doc class.


	// The following classes are useful as a way to extract information
	//  from .ndis input document.
	[XmlRoot("KBSInfo")] public class KBSInfo
	{
		[XmlAttribute("Type")]
		public string type;

		[XmlAttribute("Key")]
		public string key;

		[XmlAttribute("Version")] 
		public string version;

		[XmlArray("Dialogs")] 
		public Dialog[] dlgNames;

		[XmlArray("Generators")] 
		public Generator[] genInfos;

		[XmlArray("ImportExports")] 
		public ImportExport[] impexpInfos;

		[XmlArray("Documents")] 
		public Doc[] docInfos;
	} // KBSInfo class.


	[XmlRoot("HotSpot")] public class Hotspot
	{
		[XmlAttribute("Name")] public string name;
		[XmlAttribute("Left")] public string left;
		[XmlAttribute("Top")] public string top;
		[XmlAttribute("Height")] public string height;
		[XmlAttribute("Width")] public string width;
		[XmlAttribute("Parent")] public string parent;
		[XmlAttribute("Tag")] public string tag;
		[XmlAttribute("Startup")] public string startupDlg;
		[XmlAttribute("ToolTip")] public string toolTip;
		[XmlAttribute("TabIndex")] public string tabIndex;

		/// <summary>
		/// Parsed on every access. A missing attribute throws ArgumentNullException, and a negative
		/// or non-numeric one throws FormatException.
		/// </summary>
		public uint Left
		{ get { return uint.Parse(left); } }
		public uint Top
		{ get { return uint.Parse(top); } }
		public uint Height
		{ get { return uint.Parse(height); } }
		public uint Width
		{ get { return uint.Parse(width); } }

		/// <summary>
		/// Values go unescaped between single quotes, so none may contain an apostrophe or '&lt;'.
		/// Null fields render as empty. Tag and Startup are not written.
		/// </summary>
		public override string ToString()
		{
			// <HotSpot Name=“button_2” Parent=“Form6” Left=“32” Top=“248”
			//   Height=“48” Width=“96” TabIndex=“3” ToolTip=”Close” />
			return "<HotSpot " +
				"Name='" + name + "' " +
				"Parent='" + parent + "' " +
				"Left='" + left + "' " +
				"Top='" + top + "' " +
				"Height='" + height + "' " +
				"Width='" + width + "' " +
				"TabIndex='" + tabIndex + "' " +
				"ToolTip='" + toolTip + "' " +
				"/>";
		} // ToString().
	} // Hotspot class.


	[XmlRoot("Picture")] public class Picture
	{
		[XmlAttribute("Name")] public string name;
		[XmlAttribute("Image")] public string image;
		[XmlAttribute("Left")] public string left;
		[XmlAttribute("Top")] public string top;
		[XmlAttribute("Height")] public string height;
		[XmlAttribute("Width")] public string width;
		[XmlAttribute("ToolTip")] public string toolTip;
		[XmlAttribute("Startup")] public string startupDlg;
		[XmlAttribute("Parent")] public string parent;

		public uint Left
		{ get { return uint.Parse(left); } }
		public uint Top
		{ get { return uint.Parse(top); } }
		public uint Height
		{ get { return uint.Parse(height); } }
		public uint Width
		{ get { return uint.Parse(width); } }

		/// <summary>
		/// Image is the only value in double quotes, so it may contain an apostrophe but not a
		/// double quote. Startup is written as Command='ShowDialog &lt;name&gt;'.
		/// </summary>
		public string ToString(string ndisFilePath)
		{
			string quote = "\"";
/*	<Picture Name='Picture1' Parent='Form1' Command='ShowDialog Form5' 
      Left='8' Top='8' Height='60' Width='215' 
		Image="d:\dfi.bmp"
      ToolTip="Justification Method" />*/

			return "<Picture " +
				"Name='" + name + "' " +
				"Parent='" + parent + "' " +
				"Command='ShowDialog " + startupDlg + "' " +
				"Left='" + left + "' " +
				"Top='" + top + "' " +
				"Height='" + height + "' " +
				"Width='" + width + "' " +
				"Image=" + quote + image + quote +
				" ToolTip='" + toolTip + "'" +
				"/>";
		} // ToString().
	} // Picture class.


	[XmlRoot("FormInfo")] public class FormInfo
	{
		[XmlAttribute("Name")] public string name;
		[XmlAttribute("Text")] public string text;
		[XmlAttribute("Left")] public string left;
		[XmlAttribute("Top")] public string top;
		[XmlAttribute("Height")] public string height;
		[XmlAttribute("Width")] public string width;
		/// <summary>
		/// XmlElement on an array means each Picture appears directly under FormInfo, with no
		/// wrapper element.
		/// </summary>
		[XmlElement("Picture")] public Picture[] picInfos;
		/// <summary>
		/// Matches child elements named "Hotspot". The class's XmlRoot name "HotSpot" applies only
		/// when a Hotspot is the document root.
		/// </summary>
		[XmlElement("Hotspot")] public Hotspot[] hotspots;

		public uint Left
		{ get { return uint.Parse(left); } }
		public uint Top
		{ get { return uint.Parse(top); } }
		public uint Height
		{ get { return uint.Parse(height); } }
		public uint Width
		{ get { return uint.Parse(width); } }

		/// <summary>
		/// Not public, so XmlSerializer neither reads nor writes it.
		/// </summary>
		string xmlString = "";

		/// <summary>
		/// The first result is cached, because ToString never returns "". Later field changes or a
		/// different ndisFilePath are not reflected.
		/// </summary>
		public string GetString(string ndisFilePath)
		{
			if (xmlString == "")
			{
				xmlString = ToString(ndisFilePath);
			}

			return xmlString;
		} // GetString().

		/// <summary>
		/// Writes all pictures, then all hotspots, each in array order.
		/// </summary>
		public string ToString(string ndisFilePath)
		{
			// <Form Name=“Form6” Left=“334” Top=“159” Height=“345”
			// Width=“452” Text=“GAMS GUI - Welcome”>

			string formInfo = "<Form " +
				"Name='" + name + "' " +
				"Left='" + left + "' " +
				"Top='" + top + "' " +
				"Height='" + height + "' " +
				"Width='" + width + "' " +
				"Text='" + text + "'>";

			// Add <picinfo> child tags.
			if (picInfos != null)
			{
				foreach (Picture picInfo in picInfos)
				{
					formInfo += picInfo.ToString(ndisFilePath);
				}
			} // if (picInfos != null) ...

			// Add <hotspots> child tags.
			if (hotspots != null)
			{
				foreach (Hotspot hotspot in hotspots)
				{
					formInfo += hotspot.ToString();
				}
			} // if (hotspots != null) ...

			// Close tag.
			formInfo += "</Form>";

			return formInfo;
		} // ToString().
	} // FormInfo class.


	[XmlRoot("GlobalVar")] public class GlobalVar
	{
		[XmlAttribute("GlobalName")] public string globalName;
		[XmlAttribute("Module")] public string module;
		[XmlAttribute("LocalName")] public string localName;
		[XmlAttribute("INOUT")] public string inOut;
		/// <summary>
		/// Stays true when the INIT attribute is absent. Values use xsd:boolean spelling ("true",
		/// "false", "1", "0").
		/// </summary>
		[XmlAttribute("INIT")] public bool init = true;

		public GlobalVar()
		{
			globalName = ""; module = ""; localName = ""; inOut = "";
		}
	}


	[XmlRoot("GroupInfo")] public class GroupInfo
	{
		[XmlElement("Form")] public FormInfo dlg;
		[XmlArray("GlobalVarTable")] public GlobalVar[] globalVars;
	} // GroupInfo class.


	/// <summary>
	/// This class is useful as a way to facilitate extraction of relevant
	///  information from an .ndis GUI doc. With Parse, the user gets 
	///  data associated with particular .ndis tags represented as "child"
	///  classes of this class; see aforementioned classes for tags 
	///  contained in an .ndis doc.
	/// </summary>
	public class NDISParser
	{
		/// <summary>
		/// Singleton, reached only through Instance.
		/// </summary>
		private NDISParser() {}
		private static NDISParser instance = new NDISParser();
		public static NDISParser Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// Errors are shown as fatal and not thrown, so nodeInfo keeps its previous value on
		/// failure. A null XmlResolver stops external DTDs and entities from being fetched.
		/// </summary>
		public void Parse(string ndisPath, ref NodeInfo nodeInfo)
		{
			XmlSerializer xmlSerializer = null;
			XmlTextReader xmlReader = null;
			
			try
			{
				xmlSerializer = new XmlSerializer(typeof(NodeInfo));
			    xmlReader = new XmlTextReader(ndisPath);
				xmlReader.XmlResolver = null;

				// Instantiate object of class <xmlRoot_name> and 
				//  initialize with data in xml doc.
				nodeInfo = (NodeInfo) xmlSerializer.Deserialize(xmlReader);
			}
			catch (System.Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Parsing NDIS File",
					"Parsing Error", "Error in parsing NDIS File \"" + 
					ndisPath + "\" [Details: " + e.Message + "]", 
					Severity.Fatal);
			}

			if (xmlReader != null)
			{
				xmlReader.Close();
			}
		} // Parse().
	} // NDISParser class.


	#region Image & AddinsDataBase Class

	[XmlRoot("ImageDataBase")]
	public class ImageDataBase
	{
		[XmlArray("Images")]
		public ImageInfo[] imageInfo;

		[XmlElement("TargetPath")]
		public string TargetPath = "";

		public ImageDataBase(){}

		/// <summary>
		/// Unlike NDISParser.Parse, failures reach the caller, and imgDB is then left unchanged.
		/// </summary>
		public static void Parse(string imagePath, ref ImageDataBase imgDB)
		{
			XmlSerializer xmlSerializer = null;
			XmlTextReader xmlReader = null;
			
			try
			{
				xmlSerializer = 
					new XmlSerializer(typeof(ImageDataBase));

				xmlReader = new XmlTextReader(imagePath);
				xmlReader.XmlResolver = null;

				// Instantiate object of class <xmlRoot_name> and 
				//  initialize with data in xml doc.
				imgDB = (ImageDataBase) xmlSerializer.Deserialize(xmlReader);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			if (xmlReader != null)
			{
				xmlReader.Close();
			}
		} // Parse().
	}

	[XmlRoot("ImageInfo")]
	public class ImageInfo
	{
		[XmlAttribute("ID")]
		public string ID = "";

		[XmlAttribute("Path")]
		public string Path = "";

	}

	[XmlRoot("AddinsDataBase")]
	public class AddinsDataBase
	{
		[XmlArray("Addins")]
		public AddinInfo[] addinInfo;

		[XmlElement("TargetPath")]
		public string TargetPath = "";

		public AddinsDataBase(){}

		public static void Parse(string addinsPath, 
			ref AddinsDataBase addinsDB)
		{
			XmlSerializer xmlSerializer = null;
			XmlTextReader xmlReader = null;
			
			try
			{
				xmlSerializer = 
					new XmlSerializer(typeof(AddinsDataBase));

				xmlReader = new XmlTextReader(addinsPath);
				xmlReader.XmlResolver = null;

				// Instantiate object of class <xmlRoot_name> and 
				//  initialize with data in xml doc.
				addinsDB = (AddinsDataBase) xmlSerializer.Deserialize(xmlReader);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			if (xmlReader != null)
			{
				xmlReader.Close();
			}
		} // Parse().
	} 

	[XmlRoot("AddinInfo")]
	public class AddinInfo
	{
		/// <summary>
		/// Same one-time comma split and cache as Generator.GetArgsList. Args defaults to "", which
		/// yields {""}.
		/// </summary>
		public string[] GetArgsList() 
		{
			if (argsList == null) 
			{
				if (Args == null)
					return null;

				char[] separators = ",".ToCharArray();
				argsList = Args.Split(separators);
			}

			return argsList;
		}


		[XmlAttribute("ID")]
		public string ID 		= "";

		[XmlAttribute("Path")]
		public string Path 		= "";

		[XmlAttribute("Version")]
		public string Version 	= "";

		[XmlAttribute("Args")]
		public string Args		= "";

		[XmlAttribute("ClassName")]
		public string ClassName	= "";

		[XmlAttribute("Caption")]
		public string Caption	= "";

		/// <summary>
		/// Filled in at run time. It is never read from or written to the XML.
		/// </summary>
		[XmlIgnore]
		public IAddIn addin		= null;

		[XmlIgnore]
		private string[] argsList = null;
	} 


	#endregion

} // Namespace DAvE3FxCore.
