using System;
using iDAvE;
using System.IO;
using System.Collections;
using Microsoft.Win32;

namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for Utility.
	/// </summary>
	/// 
	public class Utility
	{
		private static Utility instance = new Utility();

		string appRegPath;
		public string AppRegPath
		{
			get 
			{
				return appRegPath;
			}
			set
			{
				appRegPath = value;
			}
		}

		string lastWSPathRegKey = "LastWsFolder";
		public string LastWSPathRegKey
		{
			get
			{
				return lastWSPathRegKey;
			}
		}

		private Utility()
		{
		}

		public static Utility Instance 
		{
			get 
			{
				return instance;
			}
		}

		/// <summary>
		/// Rebuilds the array one entry longer and puts prjToAdd last. With two existing projects
		/// the new one lands at index 2. A null list becomes a one-entry array.
		/// </summary>
		public void AddPrjToParentPrj(ref Project parentPrj, ref Project prjToAdd)
		{
			Hashtable temp = new Hashtable();
			uint index = 0;
			if(parentPrj.projects != null)
			{
				foreach(Project tempPrj in parentPrj.projects)
				{
					temp[index] = tempPrj;
					index++;
				}
			}

			uint newIndex = index+1;
			parentPrj.projects = new Project[newIndex];

			index = 0;

			for(index=0;index<(newIndex-1);index++)
			{
				parentPrj.projects[index] = (Project)temp[index];
			}
			parentPrj.projects[index] = prjToAdd;
		}

		// when a prj is converted from static to non-static we need to replace the description of 
		// the static prj with non-static prj in its parent prj's project list.
		public void ReplacePrj(ref Project parentPrj, ref Project oldChildPrj, 
			ref Project newChildPrj)
		{
			if(parentPrj.projects != null)
			{
				int i = 0;
				int index = -1;
				foreach(Project tempPrj in parentPrj.projects)
				{
					if(oldChildPrj.GetHashCode() == tempPrj.GetHashCode())
					{
						index = i;
						break;
					}
					i++;
				}

				if(index >= 0)
				{
					parentPrj.projects[index] = newChildPrj;
				}
			}
		}
	
		//returns the number of occurance and neglects the count further if occurance becomes zero
		//Convert all single dot occurance if any 
		public int CountDoubleDot(ref string path)
		{
			// Both '\' and '/' are taken as separators; the path comes back with this platform's.
			path = path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
			int rCount = 0;
			while(true)
			{
				int index = path.IndexOf(".." + Path.DirectorySeparatorChar);
				if(index>=0)
				{
					rCount++;
					path = path.Remove(index,3);
				}
				else
				{
					return rCount;
				}
			}
		}

		public void RemoveSingleDot(ref string path)
		{
			// "..\" is stripped first so the ".\" search below cannot hit the tail of "..\".
			// ".\a\.\b" becomes "a\b".
			CountDoubleDot(ref path);

			//Convert all single dot occurance if any 
			while(true)
			{
				int index = path.IndexOf("." + Path.DirectorySeparatorChar);
				if(index>=0) 
				{
					path = path.Remove(index,2);
				}
				else
				{
					return;
				}
			}
		}

		// Given the root path, generates relative path appended to root path based on rel path.
		// eg. generates d:\prj.pdps from d:\temp\prj.gams\prj.pdps and ..\prj.pdps
		public bool FormAbsPath(ref string rootPath, ref string relPath, bool filePath)
		{
			// Both '\' and '/' are taken as separators; the result uses this platform's.
			string sep = Path.DirectorySeparatorChar.ToString();
			string absPath = rootPath.Replace("\\", sep).Replace("/", sep);
			string tempRelPath = relPath;
			int index1;

			if(filePath == true)
			{
				int index = absPath.LastIndexOf(".");
				if(index >=0)
				{
					index1 = absPath.LastIndexOf(sep);
					if(index1 < 0)
					{
						return false;
					}
					absPath = absPath.Remove(index1, absPath.Length-index1);
					absPath += sep;
				}
			}

			int count = CountDoubleDot(ref tempRelPath);
			RemoveSingleDot(ref tempRelPath);

			index1 = absPath.LastIndexOf(sep);
			
			// root path is of form d:\
			if(index1 == (absPath.Length - 1))
			{
				count++;
				while(true)
				{
					index1 = absPath.LastIndexOf(sep);							
					if(index1 >=0 && count >0)
					{
						absPath = absPath.Remove(index1, absPath.Length - index1);
						count--;
					}
					else
					{
						//append relative path to root path 
						absPath = absPath + sep + tempRelPath;
						break;
					}
				}
				rootPath = absPath;
			}				
			// root path is of form d:
			else if(index1 == 0)
			{
				if(count <= 0)
				{
					//append relative path to root path 
					absPath = absPath + sep + tempRelPath;
					rootPath = absPath;			
				}
				else
				{
					return false;
				}
			}
			// root path is of the form d:\temp
			else
			{
				if(count <= 0)
				{
					//append relative path to root path 
					absPath = absPath + sep + tempRelPath;
					rootPath = absPath;			
				}
				else
				{

					// since root path is of not of the form d:\ adding extra 
					// to remove last directory as well along with current file
					count++;
					// The trailing '\' makes the first pass remove nothing but it. d:\temp\sub
					// with ..\x gives d:\temp\x.
					absPath = absPath + sep;
					while(true)
					{
						index1 = absPath.LastIndexOf(sep);							
						if(index1 >=0 && count >0)
						{
							absPath = absPath.Remove(index1, absPath.Length - index1);
							count--;
						}
						else
						{
							//append relative path to root path 
							absPath = absPath + sep + tempRelPath;
							break;
						}
					}
					rootPath = absPath;			
				}
			}
			return true;
		}

		// in the path remove the last entry eg. path = d:\temp\prj.gams\prj.pdps
		// result is d:\temp\prj.gams
		public void RemLstEntryFrmPath(string rootPath, ref string remPath)
		{
			string sep = Path.DirectorySeparatorChar.ToString();
			remPath = rootPath.Replace("\\", sep).Replace("/", sep);
			int index1 = remPath.LastIndexOf(sep);
			
			// if this is the last char then remove it.
			if(index1 >=0 && index1 == (remPath.Length - 1))
			{
				remPath = remPath.Remove(index1, 1);
			}
			
			index1 = remPath.LastIndexOf(sep);

			// remove the last "\"
			if(index1 >=0)
			{
				remPath = remPath.Remove(index1, remPath.Length - index1);
			}
		}

		/// <summary>
		/// projects must be non-null and non-empty. Entries match on ProjectName and ProjectDir.
		/// With two or more entries, exactly one must match, because the new array is one shorter.
		/// A single entry that does not match is left in place.
		/// </summary>
		public void RemPrjFromParentPrj(ref Project parentPrj, ref Project prjToRem)
		{
			int n = parentPrj.projects.Length;

			// if there is only one prj in parent then this is the prj to be
			// removed.
			if(n <= 1)
			{
				if(parentPrj.projects[0].ProjectName == prjToRem.ProjectName
					&& parentPrj.projects[0].ProjectDir == prjToRem.ProjectDir)
				{
					parentPrj.projects = null;
					return;
				}
			}
			else
			{
				Project[] tempProjects = new Project[n-1];
				int i = 0;
				// check for each prj in parent if it matches with the prj to 
				// be removed.
				foreach(Project tempPrj in parentPrj.projects)
				{
					// prj is not to be removed then add it to the temp prj list
					if(tempPrj.ProjectName != prjToRem.ProjectName 
						|| tempPrj.ProjectDir != prjToRem.ProjectDir)
					{
						tempProjects[i] = tempPrj;
						i++;
					}
				}
				parentPrj.projects = tempProjects;
			}
		}

		// Function called when workspace is opened to store it as last ws
		// do not call this function directly to set the last ws.
		public void RegistryW(string paraKeyPath, string paraKeyName, string paraValue)
		{
			try
			{
				RegistryKey ChosenKey = Registry.CurrentUser;
				RegistryKey keyChecker = ChosenKey.OpenSubKey(paraKeyPath);
							
				if (keyChecker != null)
				{
					keyChecker = ChosenKey.CreateSubKey(paraKeyPath);
					if (keyChecker != null)
					{
						keyChecker.SetValue(paraKeyName, paraValue);
						ChosenKey.Close();
						keyChecker.Close();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns "" when the key is missing or reading fails. Returns null when the key exists
		/// without this value. A non-string value fails the cast and returns "".
		/// </summary>
		public string RegistryR(string paraKeyPath, string paraKeyName)
		{
			try
			{
				string returnValue = string.Empty;
				
				RegistryKey ChosenKey = Registry.CurrentUser;
				RegistryKey keyChecker = ChosenKey.OpenSubKey(paraKeyPath);
							
				if (keyChecker != null)
				{
					returnValue = (string)keyChecker.GetValue(paraKeyName);				
					ChosenKey.Close();
					keyChecker.Close();
				}
				return (returnValue);
			}
			catch
			{
				return string.Empty;
			}
		}

		public string GetLastWSPath()
		{
			string sPath = RegistryR(appRegPath, lastWSPathRegKey);			

			// if no prev. ws exists, set default as the Temp folder on the
			// root of the program files drive
			if (sPath == null || sPath == string.Empty)
			{
				// With Program Files on C:, the default becomes C:\Temp, because Root ends in '\'.
				sPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
				// Where the platform has no Program Files folder (Mono gives ""), the temp folder is
				// the default.
				if (sPath == string.Empty)
				{
					return Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
				}
				DirectoryInfo dirInfo = new DirectoryInfo(sPath); 
				sPath = dirInfo.Root.ToString() + "Temp";							
			}
			return sPath;
		}
	}
}
