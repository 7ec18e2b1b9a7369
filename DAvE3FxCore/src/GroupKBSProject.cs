/*
 * Presents a whole group as a single IKBSProject. Variable reads, variable writes and events are
 * passed down the tree of the corresponding Project to the first module that answers. Most other
 * members return fixed values such as true, false, null or an empty string. Handlers registered
 * here are only stored in a map, which GroupKBS reads by global variable name when a linked
 * variable changes.
 */
using System;
using System.Collections;

using iDAvE;

namespace DAvE3FxCore
{
	public class GroupKBSProject : IKBSProject, IDisposable
	{
		private string kbsProjectPath;
		private string kbsProjectName;

		public string[] GetRangeList(string dlgname, string rangename)
		{
			return null;
		}

		private string kbsName = "";
		private Hashtable regVarsToHdlrMap = new Hashtable();

		private Project corrPrj = null;

		/// <summary>
		/// Example: the path "Motor.dpt\sub\x" gives "Motor", the text before the first backslash
		/// with its last dot and what follows removed. With no backslash, the name stays null.
		/// </summary>
		public GroupKBSProject(Project prj)
		{
			corrPrj = prj;
			kbsProjectPath = prj.KBSProjPath;
			string temp = kbsProjectPath;
			int index = temp.IndexOf("\\");
			if(index >= 0)
			{
				kbsProjectName = temp.Remove(index, temp.Length - index);
				temp = kbsProjectName;
				int index1 = temp.LastIndexOf(".");
				if(index1 >=0)
				{
					kbsProjectName = temp.Remove(index1, temp.Length - index1);
				}
			}
		}

		public Hashtable RegVarsToHdlrMap
		{
			get
			{
				return regVarsToHdlrMap;
			}
		}

		public string KBSProjectPath
		{
			get
			{
				return kbsProjectPath;
			}
		}

		public string KBSProjectName
		{
			get
			{
				return kbsProjectName;
			}
		}

		public string GetKBSVersion()
		{
			return string.Empty;
		}

		public string KBSName
		{
			get
			{
				return kbsName;
			}
		}

		/// <summary>
		/// Hashtable.Add throws when the same name is registered twice; BuildMaps clears this map
		/// before each rebuild.
		/// </summary>
		public void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr)
		{
			regVarsToHdlrMap.Add(varname, hdlr);
		}

		public Validation PutVar(string varname, object val)
		{
			if(corrPrj != null)
			{
				return PutVar(corrPrj, varname, val);
			}
			return null;
		}

		/// <summary>
		/// A leaf is a Project with no sub-projects and a module other than this group project; any
		/// other node recurses into its children. The search stops at the first child returning
		/// code OK. Otherwise the last child's result is returned, or null for a node that has no
		/// children.
		/// </summary>
		private Validation PutVar(Project prj, string varname, object val)
		{
			Validation validationObj = null;
			// A module answers for itself; the first module that takes the value ends the search.
			if(prj.projects == null && prj.prj != null && prj.prj != this)
			{
				return prj.prj.PutVar(varname, val);
			}
			
			if(prj.projects != null)
			{
				foreach(Project subPrj in prj.projects)
				{
					validationObj = PutVar(subPrj, varname, val);
					if(validationObj != null && validationObj.code == Validation.ValidationCode.OK)
					{
						break;
					}
				}
			}

			return validationObj;
		}

		public object GetVar(string varname)
		{
			if(corrPrj != null)
			{
				return GetVar(corrPrj, varname);
			}
			
			return null;
		}

		/// <summary>
		/// Walks the tree the same way PutVar does, but the first non-null value ends the search;
		/// null means that no leaf returned a value.
		/// </summary>
		private object GetVar(Project prj, string varname)
		{
			object varValObj = null;
			if(prj.projects == null && prj.prj != null && prj.prj != this)
			{
				return prj.prj.GetVar(varname);
			}
			if(prj.projects != null)
			{
				foreach(Project subPrj in prj.projects)
				{
					varValObj = GetVar(subPrj, varname);
					if(varValObj != null)
					{
						break;
					}
				}
			}

			return varValObj;
		}

		public bool IsInternalGenPresent()
		{
			return false;
		}

		public bool Close(bool bSaveProject)
		{
			return true;
		}

		public bool Save()
		{
			return true;
		}

		public bool SaveAs(string projpath, string projname)
		{
			return false;
		}

		public bool Rename(string projname)
		{
			return false;
		}

		public bool Update(string KBSPath)
		{
			return false;
		}

		public Module[] GetModules()
		{
			return null;
		}

		public string GetDialogDef(string dlgname)
		{
			return "";
		}

		public string GetDialogState(string dlgname)
		{
			return "";
		}

		public string GetMenuDef(string dlgname, string menuname)
		{
			return "";
		}

		/// <summary>
		/// Reports success with no output list.
		/// </summary>
		public GenRetValue Generate(string outpath)
		{
			GenRetValue genRetVal = new GenRetValue();
			genRetVal.retVal = RetStatus.SUCCESS;
			genRetVal.outputList = null;
			return genRetVal;
		}

		public ConfigElem GetConfigData(string module)
		{
			return null;
		}

		/// <summary>
		/// An empty result from the walk becomes "OK"; a null result is returned as null.
		/// </summary>
		public string SendEvent(string dialogName, string controlName, string eventName, object valueobj)
		{
			string strEvent = string.Empty;

			if(corrPrj != null)
			{
				strEvent = SendEvent(corrPrj, dialogName, controlName, eventName, valueobj);
			}

			if(strEvent == string.Empty)
			{
				strEvent = "OK";
			}
			
			return strEvent;
		}

		/// <summary>
		/// A Project that lists the dialog name hands the event to its own module, even if it has
		/// sub-projects. Otherwise its children are tried until one returns a non-empty string.
		/// </summary>
		private string SendEvent(Project prj, string dialogName, string controlName, string eventName, object valueobj)
		{
			string retStr = string.Empty;
			if(prj.DialogNames != null)
			{
				foreach(string dlgName in prj.DialogNames)
				{
					if(dlgName == dialogName)
					{
						return prj.prj.SendEvent(dialogName, controlName, eventName, valueobj);
					}
				}
			}

			if(prj.projects != null)
			{
				foreach(Project subPrj in prj.projects)
				{
					retStr = SendEvent(subPrj, dialogName, controlName, eventName, valueobj);
					if(retStr != string.Empty && retStr != null)
					{
						break;
					}
				}
			}
			return retStr;
		}

		public string GetStatus()
		{
			return "";
		}

		public void SetDebugMode(bool bFlag)
		{
		}
		public void Dispose()
		{
		}
	}
}
