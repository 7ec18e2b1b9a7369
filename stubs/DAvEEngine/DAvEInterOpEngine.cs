// Stand-in for the knowledge-base engine DLL that DAvE2DLL's DAvEInterOpClass reaches through COM.
// There is no COM here, so the DAVEDIPS handler (DAVEDIPSKBSHdlr) creates this managed class instead; it
// implements the members of DAvE2DLL.DAvEInterOp that DAVEDIPSKBSHdlr calls.
//
// Knowledge base: a plain XML data file (the KBS node's TargetPath):
//   <KnowledgeBase Version="..">
//     <Module Name=".." Id=".." Desc=".." Dialog=".."/>
//     <Dialog Name=".." Caption=".." Left=".." Top=".." Height=".." Width="..">
//       <Control name=".." type="TextBox|Label|Check|Combobox|..." [any control key as an
//                attribute] [Var="variable shown and set by the control"]
//                [EnabledBy="variable whose True/False enables the control"]/>
//       <Info Caption=".."/>  (lines of the dialog's Info menu)
//     </Dialog>
//     <Var Name=".." Default=".." Dialog=".." Desc=".."/>
//     <File Name="..">text written by Generate, %variable% replaced by its value</File>
//   </KnowledgeBase>
// Project file (<dir><name>.dav): <DAvEProject Kbs=".."><Var Name=".." Value=".."/></DAvEProject>
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using DAvE2DLL;

namespace DAvEEngine
{
	public class DAvEInterOpEngine : DAvEInterOp
	{
		public const string PrjExtn = ".dav";

		// Every control collection holds these keys; an attribute of the same name overrides the
		// default.
		private static readonly string[] CtrlKeys = { "name", "type", "text", "Enabled", "Visible", "Left", "Top", "Height", "Width", "TabIndex", "Parent", "ToolTip", "BorderStyle", "FontBold", "Value", "ctrlList", "ImagePath" };
		private static readonly string[] CtrlDefaults = { "", "", "", "True", "True", "0", "0", "0", "0", "0", "", "", "0", "False", "", "", "" };

		private string product;
		private XmlDocument kbs;
		private string projectPath;
		private Hashtable vars = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private Hashtable watched = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public event __DAvEInterOp_VarChangedEventHandler VarChanged;

		public bool OpenKBS(string paraProductName, string paraDataPath)
		{
			string path = Local(paraDataPath);
			if (!File.Exists(path))
			{
				return false;
			}
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			kbs = doc;
			product = paraProductName;
			return true;
		}

		public bool CreateProject(string paraProjdir, string paraProjname, string paraPassword)
		{
			SetDefaults();
			projectPath = Path.Combine(Local(paraProjdir), paraProjname + PrjExtn);
			return SaveProject();
		}

		public bool OpenProject(string paraFileName)
		{
			string path = Local(paraFileName);
			if (!File.Exists(path))
			{
				return false;
			}
			SetDefaults();
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			foreach (XmlElement v in doc.DocumentElement.SelectNodes("Var"))
			{
				if (vars.ContainsKey(v.GetAttribute("Name")))
				{
					vars[v.GetAttribute("Name")] = v.GetAttribute("Value");
				}
			}
			projectPath = path;
			return true;
		}

		public bool SaveProject()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("DAvEProject");
			root.SetAttribute("Kbs", product);
			doc.AppendChild(root);
			foreach (XmlElement v in kbs.DocumentElement.SelectNodes("Var"))
			{
				XmlElement e = doc.CreateElement("Var");
				e.SetAttribute("Name", v.GetAttribute("Name"));
				e.SetAttribute("Value", (string)vars[v.GetAttribute("Name")]);
				root.AppendChild(e);
			}
			doc.Save(projectPath);
			return true;
		}

		public bool SaveAsProject(string paraProjectPath)
		{
			projectPath = Local(paraProjectPath);
			return SaveProject();
		}

		public bool CloseProject()
		{
			projectPath = null;
			vars.Clear();
			watched.Clear();
			return true;
		}

		public object CloseKBS()
		{
			CloseProject();
			kbs = null;
			return true;
		}

		public string GetKBSVersion()
		{
			return kbs.DocumentElement.GetAttribute("Version");
		}

		public VBA.Collection GetModules()
		{
			VBA.Collection mods = new VBA.Collection();
			foreach (XmlElement m in kbs.DocumentElement.SelectNodes("Module"))
			{
				VBA.Collection mod = new VBA.Collection();
				Add(mod, "moduleName", m.GetAttribute("Name"));
				Add(mod, "moduleId", m.GetAttribute("Id"));
				Add(mod, "ModuleDescription", m.GetAttribute("Desc"));
				Add(mod, "DialogName", m.GetAttribute("Dialog"));
				Add(mods, null, mod);
			}
			return mods;
		}

		public VBA.Collection GetDialogDef(string paraDlgName)
		{
			return BuildDialog(paraDlgName);
		}

		/// <summary>
		/// A fresh collection of the dialog as the project's variables show it now, so the caller
		/// can compare it with the one it got before.
		/// </summary>
		public VBA.Collection GetDialogState(string paraDlgName)
		{
			return BuildDialog(paraDlgName);
		}

		public VBA.Collection GetMenuDef(string paraDlgName)
		{
			VBA.Collection info = new VBA.Collection();
			int i = 0;
			foreach (XmlElement line in Dialog(paraDlgName).SelectNodes("Info"))
			{
				Add(info, "SubMenu" + i, line.GetAttribute("Caption"));
				i++;
			}
			VBA.Collection col = new VBA.Collection();
			Add(col, "Info", info);
			return col;
		}

		/// <summary>
		/// A changed value of a control bound to a variable is stored in that variable, and the
		/// follow-up command asks for the dialogs to be updated, since they show the variables.
		/// Other events return no command.
		/// </summary>
		public string SendEvent(string paraSource, string paraCtrl, string paraEventType, string paraValue)
		{
			if (paraEventType == "TextChanged" || paraEventType == "CheckChanged" || paraEventType == "RadioChanged")
			{
				XmlElement ctrl = (XmlElement)Dialog(paraSource).SelectSingleNode("Control[@name='" + paraCtrl + "']");
				if (ctrl != null && ctrl.HasAttribute("Var"))
				{
					SetVar(ctrl.GetAttribute("Var"), paraValue);
					return "UpdateDialogs";
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// var is one name or an array of names that all take the value.
		/// </summary>
		public bool PutVar(object var, object paraVal)
		{
			string val = Convert.ToString(paraVal, CultureInfo.InvariantCulture);
			if (var is Array)
			{
				foreach (object name in (Array)var)
				{
					SetVar((string)name, val);
				}
			}
			else
			{
				SetVar((string)var, val);
			}
			return true;
		}

		public VBA.Collection GetVar(string paraVarName)
		{
			if (!vars.ContainsKey(paraVarName))
			{
				throw new ArgumentException("Unknown variable " + paraVarName);
			}
			VBA.Collection col = new VBA.Collection();
			Add(col, "type", "ProjectDataVar");
			Add(col, paraVarName, vars[paraVarName]);
			return col;
		}

		public void RegVarChangedHdlr(string varName)
		{
			watched[varName] = true;
		}

		/// <summary>
		/// Rows of name, value, default, dialog, description and dialog caption.
		/// </summary>
		public Array GetConfigData()
		{
			XmlNodeList list = kbs.DocumentElement.SelectNodes("Var");
			object[,] rows = new object[list.Count, 6];
			for (int i = 0; i < list.Count; i++)
			{
				XmlElement v = (XmlElement)list[i];
				rows[i, 0] = v.GetAttribute("Name");
				rows[i, 1] = vars[v.GetAttribute("Name")];
				rows[i, 2] = v.GetAttribute("Default");
				rows[i, 3] = v.GetAttribute("Dialog");
				rows[i, 4] = v.GetAttribute("Desc");
				rows[i, 5] = Dialog(v.GetAttribute("Dialog")).GetAttribute("Caption");
			}
			return rows;
		}

		/// <summary>
		/// Writes each File of the knowledge base into paraPath with the variables filled in and
		/// returns the file names, keyed "0", "1", ...
		/// </summary>
		public VBA.Collection Generate(string paraPath)
		{
			VBA.Collection names = new VBA.Collection();
			int i = 0;
			foreach (XmlElement f in kbs.DocumentElement.SelectNodes("File"))
			{
				string text = f.InnerText;
				foreach (DictionaryEntry v in vars)
				{
					text = text.Replace("%" + v.Key + "%", (string)v.Value);
				}
				File.WriteAllText(Path.Combine(Local(paraPath), f.GetAttribute("Name")), text);
				Add(names, i.ToString(), f.GetAttribute("Name"));
				i++;
			}
			return names;
		}

		private void SetDefaults()
		{
			vars.Clear();
			foreach (XmlElement v in kbs.DocumentElement.SelectNodes("Var"))
			{
				vars[v.GetAttribute("Name")] = v.GetAttribute("Default");
			}
		}

		private void SetVar(string name, string val)
		{
			if (!vars.ContainsKey(name))
			{
				throw new ArgumentException("Unknown variable " + name);
			}
			string old = (string)vars[name];
			vars[name] = val;
			if (old != val && watched.ContainsKey(name) && VarChanged != null)
			{
				VarChanged(name, val);
			}
		}

		private XmlElement Dialog(string name)
		{
			foreach (XmlElement d in kbs.DocumentElement.SelectNodes("Dialog"))
			{
				if (d.GetAttribute("Name") == name)
				{
					return d;
				}
			}
			throw new ArgumentException("Unknown dialog " + name);
		}

		/// <summary>
		/// The controls in order, then the six form items FormName, FormCaption, Left, Top, Height
		/// and Width.
		/// </summary>
		private VBA.Collection BuildDialog(string name)
		{
			XmlElement dlg = Dialog(name);
			VBA.Collection coll = new VBA.Collection();
			int index = 0;
			foreach (XmlElement c in dlg.SelectNodes("Control"))
			{
				VBA.Collection ctrl = new VBA.Collection();
				for (int k = 0; k < CtrlKeys.Length; k++)
				{
					string val = CtrlDefaults[k];
					if (c.HasAttribute(CtrlKeys[k]))
					{
						val = c.GetAttribute(CtrlKeys[k]);
					}
					else if (CtrlKeys[k] == "Parent")
					{
						val = name;
					}
					else if (CtrlKeys[k] == "TabIndex")
					{
						val = index.ToString();
					}
					if (CtrlKeys[k] == ValueKey(c.GetAttribute("type")) && c.HasAttribute("Var"))
					{
						val = (string)vars[c.GetAttribute("Var")];
					}
					if (CtrlKeys[k] == "Enabled" && c.HasAttribute("EnabledBy"))
					{
						val = (string)vars[c.GetAttribute("EnabledBy")];
					}
					Add(ctrl, CtrlKeys[k], val);
				}
				Add(coll, null, ctrl);
				index++;
			}
			Add(coll, "FormName", name);
			Add(coll, "FormCaption", dlg.GetAttribute("Caption"));
			Add(coll, "Left", dlg.GetAttribute("Left"));
			Add(coll, "Top", dlg.GetAttribute("Top"));
			Add(coll, "Height", dlg.GetAttribute("Height"));
			Add(coll, "Width", dlg.GetAttribute("Width"));
			return coll;
		}

		/// <summary>
		/// Check boxes and option buttons show their variable as Value, other controls as text.
		/// </summary>
		private static string ValueKey(string type)
		{
			return (type == "Check" || type == "Optionbutton") ? "Value" : "text";
		}

		private static void Add(VBA.Collection col, string key, object item)
		{
			object k = key;
			object none = null;
			col.Add(ref item, ref k, ref none, ref none);
		}

		private static string Local(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
