using System;
using System.Collections;
using System.IO;
using System.Xml;

using IDECommon;

namespace DAvE_IDE
{
	/// <summary>
	/// One setting of a project: a Var of its .dpr file, or a compiler/target setting.
	/// </summary>
	public class IDEVar
	{
		public String varName;
		public String varValue;

		public IDEVar(String paramName, String paramValue)
		{
			varName=paramName;
			varValue=paramValue;
		}
	}

	/// <summary>
	/// A project of the workspace, read from its .dpr file:
	/// &lt;Project&gt;&lt;Var Name Value/&gt;...&lt;File Path Type="C|H"/&gt;...&lt;/Project&gt;.
	/// The Vars Compiler and Target name the definition files in Compiler/ and Target/; the
	/// settings those files define and the .dpr lacks start at their Default.
	/// </summary>
	public class IDEProject
	{
		public String ProjectName;
		public String PrjFilePath;
		public Hashtable VarMap=new Hashtable();
		public ArrayList SourceFiles=new ArrayList();
		public ArrayList HeaderFiles=new ArrayList();
		public bool settingChanged=false;

		public IDEProject(String paramName, String paramPrjFilePath)
		{
			ProjectName=paramName;
			PrjFilePath=paramPrjFilePath;

			XmlDocument doc = new XmlDocument();
			doc.Load(PrjFilePath);
			foreach(XmlNode node in doc.SelectNodes("/Project/Var"))
				VarMap[node.Attributes["Name"].Value]=new IDEVar(node.Attributes["Name"].Value, node.Attributes["Value"].Value);

			String dir=Path.GetDirectoryName(PrjFilePath);
			foreach(XmlNode node in doc.SelectNodes("/Project/File"))
			{
				String path=IDEWorkSpace.ResolvePath(dir, node.Attributes["Path"].Value);
				if(Common.AttributeExists(node, "Type") && node.Attributes["Type"].Value.Trim().ToUpper()=="H")
					HeaderFiles.Add(path);
				else
					SourceFiles.Add(path);
			}

			AddDefaults(LoadDefinition(Settings.CompilerSetting), "/Compilerdef/Variables");
			AddDefaults(LoadDefinition(Settings.TargetSetting), "/Target/Variables");
		}

		public String Compiler
		{
			get { return VarValue("Compiler"); }
		}

		public String Target
		{
			get { return VarValue("Target"); }
		}

		private String VarValue(String name)
		{
			IDEVar var=(IDEVar)VarMap[name];
			return var==null ? String.Empty : var.varValue.Trim();
		}

		/// <summary>
		/// Compiler/&lt;Compiler&gt;.xml or Target/&lt;Target&gt;.xml of the install folder, or
		/// null when the project names none or the file is missing.
		/// </summary>
		public XmlDocument LoadDefinition(Settings setting)
		{
			String folder=(setting==Settings.CompilerSetting) ? "Compiler" : "Target";
			String name=(setting==Settings.CompilerSetting) ? Compiler : Target;
			String path=Path.Combine(Path.Combine(Common.AppPath(), folder), name + ".xml");
			if(name==String.Empty || !File.Exists(path))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			return doc;
		}

		/// <summary>
		/// The settings of a definition file: every entry with a Name under Variables/Group/*.
		/// </summary>
		public static XmlNodeList SettingNodes(XmlDocument def, String variablesPath)
		{
			return def.SelectNodes(variablesPath + "/Group/*/*[@Name]");
		}

		private void AddDefaults(XmlDocument def, String variablesPath)
		{
			if(def==null)
				return;
			foreach(XmlNode node in SettingNodes(def, variablesPath))
			{
				String name=node.Attributes["Name"].Value;
				if(VarMap[name]==null)
					VarMap[name]=new IDEVar(name, Common.AttributeExists(node, "Default") ? node.Attributes["Default"].Value : String.Empty);
			}
		}

		/// <summary>
		/// Writes the VarMap back into the .dpr file as its Var entries; the file list stays.
		/// </summary>
		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(PrjFilePath);
			XmlElement root=doc.DocumentElement;
			foreach(IDEVar var in VarMap.Values)
			{
				XmlElement node=(XmlElement)root.SelectSingleNode("Var[@Name='" + var.varName + "']");
				if(node==null)
				{
					node=doc.CreateElement("Var");
					node.SetAttribute("Name", var.varName);
					root.InsertBefore(node, root.SelectSingleNode("File"));
				}
				node.SetAttribute("Value", var.varValue);
			}
			doc.Save(PrjFilePath);
			settingChanged=false;
		}
	}

	/// <summary>
	/// The open workspace, read from the .dws file:
	/// &lt;Workspace&gt;&lt;Project Name Path Active="Yes|No"/&gt;...&lt;/Workspace&gt;,
	/// Path being the project's .dpr file, absolute or relative to the .dws folder.
	/// </summary>
	public class IDEWorkSpace
	{
		public static IDEWorkSpace SingleInstance=new IDEWorkSpace();

		public String WSPath;
		public ArrayList Projects=new ArrayList();
		public IDEProject ActiveProject;

		/// <summary>
		/// Reads the workspace and its projects. A project that can't be read is left out and its
		/// error returned; the first project is active when none is marked.
		/// </summary>
		public ArrayList Open(String wsPath)
		{
			ArrayList errors=new ArrayList();
			WSPath=wsPath;
			Projects.Clear();
			ActiveProject=null;

			XmlDocument doc = new XmlDocument();
			doc.Load(wsPath);
			String dir=Path.GetDirectoryName(Path.GetFullPath(wsPath));
			foreach(XmlNode node in doc.SelectNodes("/Workspace/Project"))
			{
				String path=ResolvePath(dir, node.Attributes["Path"].Value);
				String name=Common.AttributeExists(node, "Name") ? node.Attributes["Name"].Value : Path.GetFileNameWithoutExtension(path);
				try
				{
					IDEProject prj=new IDEProject(name, path);
					Projects.Add(prj);
					if(Common.AttributeExists(node, "Active") && node.Attributes["Active"].Value.Trim().ToUpper()=="YES")
						ActiveProject=prj;
				}
				catch(Exception e)
				{
					errors.Add("Project " + name + " (" + path + "): " + e.Message);
				}
			}
			if(ActiveProject==null && Projects.Count>0)
				ActiveProject=(IDEProject)Projects[0];
			return errors;
		}

		/// <summary>
		/// A path as the generator wrote it: backslashes, relative to baseDir or absolute, and
		/// possibly upper-cased. Each part is matched ignoring case; a path not found that way
		/// is looked for by its file name in baseDir.
		/// </summary>
		public static String ResolvePath(String baseDir, String path)
		{
			path=path.Trim().Replace('\\', Path.DirectorySeparatorChar);
			if(!Path.IsPathRooted(path))
				path=Path.Combine(baseDir, path);
			if(File.Exists(path))
				return path;

			String found=FindIgnoreCase(Path.GetPathRoot(path), path.Substring(Path.GetPathRoot(path).Length));
			if(found==null)
				found=FindIgnoreCase(baseDir, Path.GetFileName(path));
			return found==null ? path : found;
		}

		private static String FindIgnoreCase(String dir, String relPath)
		{
			foreach(String part in relPath.Split(new char[]{Path.DirectorySeparatorChar}, StringSplitOptions.RemoveEmptyEntries))
			{
				String next=null;
				if(Directory.Exists(dir))
				{
					foreach(String entry in Directory.GetFileSystemEntries(dir))
					{
						if(String.Compare(Path.GetFileName(entry), part, true)==0)
						{
							next=entry;
							break;
						}
					}
				}
				if(next==null)
					return null;
				dir=next;
			}
			return dir;
		}
	}
}
