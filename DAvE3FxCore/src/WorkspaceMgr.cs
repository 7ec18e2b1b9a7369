/*
 * Keeps one process-wide workspace state, reached through Instance, and drives loading, saving,
 * closing and code generation for trees of Project objects held in prjTrees and ordered by
 * prjOrder. RetrieveRootNDISPath must run before the KTree, image and add-in trees are built,
 * because it fills KBSRootDir and the database paths from the registry; FormKTree calls it on
 * demand. Saving writes a .davws XML file through the single shared WSFileStream that
 * GetFileStream reopens, and writes project files through each Project. Generation fills
 * actvPrjVarMap from a script definition and runs external then internal generators over each
 * project tree, collecting outputs in genOutputInfos. It then rebuilds the .dpr, .dpt and
 * workspace files from those outputs.
 */
namespace DAvE3FxCore
{
	using System;
	using System.Xml;
	using Microsoft.Win32;
	using System.IO;
	using System.Collections;
	using System.Reflection;
	using iDAvE;
	using System.Globalization;

	/// <summary>
	/// All state lives in instance fields of the one object created when the type is first used,
	/// and the private constructor stops other instances from being made, so every caller shares
	/// the same tables and current-project fields.
	/// </summary>
	public class WorkspaceMgr
	{
		/// <summary>
		/// Created eagerly; Instance always returns this same object.
		/// </summary>
		private static WorkspaceMgr instance = new WorkspaceMgr();
		
		/// <summary>
		/// Registry value name and subkey under HKEY_LOCAL_MACHINE that RetrieveRootNDISPath reads.
		/// Both are upper-cased before use, which does not change the lookup because registry names
		/// ignore case.
		/// </summary>
		private string rootNDISKeyName = "RootNDISPath";
		private string rootNDISKeyPath = "SOFTWARE\\Pelrebex Technologies\\DAvE Drive";
		//Hashtable prjInfos will have information like ActivePrj, Projects Present etc.. projectName is key for this hashtable.
		public Hashtable prjInfos = new Hashtable(); 

		//Hashtable prjTrees will have information like ActivePrj, Projects Present etc.. projectName is key for this hashtable.
		public Hashtable prjTrees = new Hashtable(); 

		//Path of generated external workspace
		private string generatedWSPath = null;
		//For Keeping Current selected Project.
		private Project curSelProject = null;
		//For Keeping Current Active Project.
		private Project curActiveProject = null;
		//For Keeping Current selected Module.
		private iDAvE.Module curSelModule = null;

		//For storing Path for rootNDIS file.
		private string rootNDISPath = "";
		//For storing Path for Images File.
		private string imageDatabasePath = "";
		//For storing Path for Addins File.
		private string addinsDatabasePath = "";
		//For storing Root File Name
		private string rootFileName = "";

		//For Storing Path for KBS Root Directory
		private string kbsRootDir = "";
		
		//Ktree of KBS Information
		public KTree kTreeRoot = new KTree();

		//Error Logger
		private ErrorHandler errHandler = new ErrorHandler();
		
		//Event Logger
		private Logger evntLogger = new Logger();
		
		//Hashtable for Keeping KBS Handlers
		private Hashtable kbsHandlers = new Hashtable();
		
		//Hashtable for Controllers
		public Hashtable prjControllers = new Hashtable();

		//Hashtable for Projects
		public Hashtable ProjectsRef = new Hashtable();

		//Hashtable for Selected Projects
		private Hashtable seltdPrjToSeltcnPrjMap = new Hashtable();

		//Hash table for Generators
		private Hashtable generators = new Hashtable();

		//Hash table for AddIns
		private Hashtable addIns = new Hashtable();

		//Hash table for KBS Project to Project Map
		private Hashtable iKBSPrjToPrjMap = new Hashtable();

		//Hash table for Project to Parent Project Map
		private Hashtable prjToParentPrjMap = new Hashtable();

		//Hash table for Generated Output Information
		public Hashtable genOutputInfos = new Hashtable();

		//For Storing ProjectFiles to be Generated in MiniIDE Generation
		public ArrayList prjFileInfos = new ArrayList();
		
		//For storing Order in which projects are stored
		public ArrayList prjOrder = new ArrayList();

		//Project whose files Generate is writing; LoopCmd makes file paths relative to its Source folder
		public Project genProject = null;
		
		/// <summary>
		/// Set after the first .davws write by any save method, so later single-project saves skip
		/// rewriting the workspace file. ResetWSInformation clears isWSSavedOnce but leaves this
		/// flag as it is.
		/// </summary>
		public bool curWSSavedOnce = false;

		//For storing Solution Name.
		private string curSlnName = "";
		//For storing Solution Path.
		private string curSlnPath = "";
		//For storing Current Project Name.
		private string curPrjName = "";
		//For storing Current Project Path.
		private string curPrjPath = "";
		//For storing Active Project Name.
		private string activePrjName = "";
		//For storing Active Project Path.
		private string activePrjPath = "";	
		
		//For storing New WS 
		private bool isNewWS = false;
		//For Storing WS Saved Once
		private bool isWSSavedOnce = false;
		
		//For Storing ImageDataBase
		private ImageDataBase imageDataBase = null;
		//For Storing Absolute Path of Images Location
		private string imageDataBaseAbsPath = null;
		//For Storing Images Information in Hash Table for easy retrieval
		private Hashtable imageHashDB = null;
		
		//For Storing AddinsDataBase
		private AddinsDataBase addinsDataBase = null;
		//For Storing Absolute Path of Addins Location
		private string addinsDataBaseAbsPath = null;
		//For Storing Addins Information in Hash Table for easy retrieval		
		private Hashtable addinsHashDB = null;

		//For Storing Project Variables
		private Hashtable actvPrjVarMap = new Hashtable();

		//For Storing WS Stream
		public FileStream WSFileStream = null;

		public delegate void UpdateDialogs(Project prj);
		public UpdateDialogs updateDlgsDelegate = null;

		//Private Constructor
		private WorkspaceMgr()
		{
		}

		//Public Properties
		public string GeneratedWSPath
		{
			get
			{
				return this.generatedWSPath;
			}
			set
			{
				this.generatedWSPath = value;
			}
		}

		public Project CurSelProject
		{
			get
			{
				return this.curSelProject;
			}
			set
			{
				this.curSelProject = value;
			}
		}
		public Project CurActiveProject
		{
			get
			{
				return this.curActiveProject;
			}
			set
			{
				this.curActiveProject = value;
			}
		}
		public iDAvE.Module CurSelModule
		{
			get
			{
				return this.curSelModule;
			}
			set
			{
				this.curSelModule = value;
			}
		}
		
		public string RootNDISPath
		{
			get
			{
				return this.rootNDISPath;
			}
			set
			{
				this.rootNDISPath = value;
			}
		}
		/// <summary>
		/// Read-only and empty until RetrieveRootNDISPath fills it; the image and add-in target
		/// folders are combined onto it.
		/// </summary>
		public string KBSRootDir
		{
			get
			{
				return this.kbsRootDir;
			}
		}
		
		public ErrorHandler ErrHandler
		{
			get
			{
				return this.errHandler;
			}
		}

		public Logger EvntLogger
		{
			get
			{
				return this.evntLogger;
			}
		}

		public Hashtable KBSHandlers
		{
			get
			{
				return this.kbsHandlers;
			}
		}

		public Hashtable SeltdPrjToSeltcnPrjMap
		{
			get
			{
				return this.seltdPrjToSeltcnPrjMap;
			}
		}

		public Hashtable Generators
		{
			get
			{
				return this.generators;
			}
		}

		public Hashtable AddIns
		{
			get
			{
				return this.addIns;
			}
		}

		
		//Solution Name       
		public string CurSlnName
		{
			get
			{
				return this.curSlnName;
			}
			set
			{
				this.curSlnName = value;
			}
		}

		//Solution Path
		public string CurSlnPath
		{
			get
			{
				return this.curSlnPath;
			}
			set
			{
				this.curSlnPath = value;
			}
		}
		
		//Current Project Name
		public string CurPrjName
		{
			get
			{
				return this.curPrjName;
			}
			set
			{
				this.curPrjName = value;
			}
		}
		
		//Current Project Path
		public string CurPrjPath
		{
			get
			{
				return this.curPrjPath;
			}
			set
			{
				this.curPrjPath = value;
			}
		}

		//Active Project Name       
		public string ActivePrjName
		{
			get
			{
				return this.activePrjName;
			}
			set
			{
				this.activePrjName = value;
			}
		}

		//Active Project Path
		public string ActivePrjPath
		{
			get
			{
				return this.activePrjPath;
			}
			set
			{
				this.activePrjPath = value;
			}
		}

		//IsNewWS
		public bool IsNewWS
		{
			get 
			{
				return this.isNewWS;
			}
			set
			{
				this.isNewWS = value;
			}
		}

		//IsWSSavedOnce
		public bool IsWSSavedOnce
		{
			get 
			{
				return this.isWSSavedOnce;
			}
			set
			{
				this.isWSSavedOnce = value;
			}
		}
		
		public static WorkspaceMgr Instance
		{
			get
			{
				return instance;
			}
		}
		
        // Public Methods 
		//Method for Retrieving RootNDISPath
		public void RetrieveRootNDISPath()
		{
			RegistryKey rKey = Registry.LocalMachine;
            // Only read access is requested. A missing subkey makes OpenSubKey return null, which
            // is turned into the exception below.
            RegistryKey sKey = rKey.OpenSubKey (rootNDISKeyPath.ToUpper ());

            if (sKey == null)
            {
				throw new Exception ("Registry Error - Error in opening key in Registry");				
            }

			try
			{
				// Paths are built by plain concatenation, so the stored value must end in a
				// separator: "C:\Kbs\" gives "C:\Kbs\root.ndis", "C:\Kbs\images.xml" and
				// "C:\Kbs\addins.xml". A value that is not a string fails the cast and lands in
				// the catch. A missing value casts to null and leaves bare file names.
				kbsRootDir = (string)sKey.GetValue (rootNDISKeyName.ToUpper ());
				rootNDISPath = kbsRootDir + "root.ndis";
				imageDatabasePath = kbsRootDir + "images.xml";
				addinsDatabasePath = kbsRootDir + "addins.xml";
				
				// rootFileName is the node name that GetRootNode and RefreshKTree search for to
				// find the top KTree node.
				rootFileName = "root";
			}
			catch
			{
				throw new Exception ("Registry Error - Error in opening key in Registry");				
			}
			
			// Only root.ndis is checked here; the image and add-in files are checked when their
			// trees are built.
			if (File.Exists (rootNDISPath) == false)
			{
				throw new Exception ("File Error - Required initialization file missing");				
				
			}
		}

		//For creating KTree Initially.
		public void FormKTree()
		{
			// An empty path means the registry has not been read yet, so it is read first. Any
			// registry or missing-file exception from that call propagates to the caller.
			if (rootNDISPath == "")
			{
				RetrieveRootNDISPath ();
			}
			kTreeRoot.FormKTree (rootNDISPath);
		}
		
		//For Refreshing Contents of KTree.
		public void RefreshKTree (ref KTreeNode kTreeNode)
		{
			// A non-root node is re-read from its own NDIS file under its parent. The ref argument
			// is then replaced by a fresh search by name, so the caller holds the node the tree
			// now contains rather than the stale one.
			if (kTreeNode.parent != null)
			{
				kTreeNode.parent.AddKTreeNode (kTreeNode.NDISFilePath);
				kTreeNode = kTreeRoot.SearchKTreeNode (kTreeNode.ndInfo.Name);
			}
			else
			{
				// The root has no parent, so the whole tree is rebuilt from root.ndis and the ref
				// argument is pointed at the new root node.
				kTreeRoot.CreateKTree (rootNDISPath);
				kTreeNode = kTreeRoot.SearchKTreeNode (rootFileName);
			}
		}

		public void BuildImageTree()
		{
			// Requires RetrieveRootNDISPath to have set imageDatabasePath; otherwise the path is
			// still empty and this throws.
			if ((imageDatabasePath == "") ||  (File.Exists (imageDatabasePath) == false))
			{
				throw new Exception ("Error In Building Image Tree");				
			}

			//Form ImageTree and Image Hash Table
			ImageDataBase.Parse (imageDatabasePath, ref imageDataBase);
			// A new table replaces any earlier one. IDs are stored upper-cased, so two IDs that
			// differ only in case make Hashtable.Add throw.
			imageHashDB = new Hashtable ();
			foreach (ImageInfo imgInfo in imageDataBase.imageInfo)
			{
				imageHashDB.Add (imgInfo.ID.ToUpper (), imgInfo.Path);
			}
			// Stored image paths are relative to this folder. Path.Combine returns TargetPath
			// unchanged when it is already rooted.
			imageDataBaseAbsPath = Path.Combine (KBSRootDir, imageDataBase.TargetPath);
		}

		public string GetImagePath (string imageID)
		{
			string imagePath = string.Empty;

			// Before BuildImageTree has run the table is null, and an empty string is returned
			// instead of throwing.
			if (imageHashDB == null)
			{
				return imagePath;
			}

			// Upper-casing matches the keys stored by BuildImageTree, so lookups ignore case.
			object objFound = imageHashDB [imageID.ToUpper ()];

			if (objFound == null)
			{
				return imagePath;
			}

			imagePath = (string)objFound;

			try
			{
				// For example, a base of "C:\Kbs\Images" and a stored path of "icons\adc.bmp" give
				// "C:\Kbs\Images\icons\adc.bmp". If Path.Combine throws on invalid path
				// characters, the result is an empty string.
				imagePath = Path.Combine (imageDataBaseAbsPath, imagePath);
			}
			catch
			{
				imagePath = string.Empty;
			}

			return imagePath;
		}

		public AddinsDataBase AddinsDataBase
		{
			get 
			{
				return addinsDataBase;
			}
		}

		public IAddIn GetAddIn (string addinID)
		{
			IAddIn addin = null;

			// BuildAddinsTree stores upper-cased IDs, but addinID is looked up exactly as given,
			// so only an upper-case ID matches. An unknown ID returns null. Calling this before
			// BuildAddinsTree throws, because the table is still null.
			if (addinsHashDB.ContainsKey (addinID) == true)
			{
				AddinInfo addinInfo = (AddinInfo)addinsHashDB [addinID];
				addin = addinInfo.addin;
			}
			return addin;
		}

		public void CloseAddins()
		{
			// Requires BuildAddinsTree to have run, since it sets each entry's addin object; every
			// add-in in the parsed database is closed with true.
			foreach (AddinInfo addinInfo in addinsDataBase.addinInfo)
			{
				addinInfo.addin.Close (true);
			}
		}

		public void BuildAddinsTree (object parent)
		{
			// Requires RetrieveRootNDISPath to have set addinsDatabasePath; otherwise this throws.
			if ((addinsDatabasePath == "") ||  (File.Exists (addinsDatabasePath) == false))
			{
				throw new Exception ("Error In Building Addins Tree");				
			}

			//Form AddinsTree and Addins Hash Table
			AddinsDataBase.Parse (addinsDatabasePath, ref addinsDataBase);
			addinsHashDB = new Hashtable ();
			// GetFullPath normalises segments such as "..", so LoadAddin combines a clean base
			// folder with each add-in's relative assembly path.
			addinsDataBaseAbsPath = Path.Combine (KBSRootDir, addinsDataBase.TargetPath);
			addinsDataBaseAbsPath = Path.GetFullPath (addinsDataBaseAbsPath);
			// Each add-in is loaded and opened with the caller's parent object, the base folder
			// and its argument list, and only then indexed by upper-cased ID. An exception at any
			// step stops the loop: earlier add-ins stay open and indexed, and later ones stay
			// unloaded. A duplicate ID throws after that add-in has already been opened.
			foreach (AddinInfo addinInfo in addinsDataBase.addinInfo)
			{
				addinInfo.addin = LoadAddin (addinInfo);
				addinInfo.addin.Open (parent, addinsDataBaseAbsPath, addinInfo.GetArgsList ());
				addinsHashDB.Add (addinInfo.ID.ToUpper (), addinInfo);
			}
		}

		public IAddIn LoadAddin (AddinInfo addinInfo)
		{
			IAddIn addin = null;

			Assembly addinAssembly = null;
			
			// The assembly path in the database is relative to addinsDataBaseAbsPath, which
			// BuildAddinsTree must set before calling this.
			string addinAbsPath = Path.Combine (addinsDataBaseAbsPath, addinInfo.Path);
			addinAbsPath = Path.GetFullPath (addinAbsPath);
			addinAssembly = Assembly.LoadFrom (addinAbsPath);
			// CreateInstance needs the full type name and returns null when the assembly has no
			// such type, so this method can return null. A type that does not implement IAddIn
			// makes the cast throw.
			addin = (IAddIn) addinAssembly.CreateInstance (addinInfo.ClassName);
			
			return addin;
		}

		public KTreeNode GetRootNode ()
		{
			// Searches by rootFileName, which is "root" once RetrieveRootNDISPath has run and
			// empty before that.
			return kTreeRoot.SearchKTreeNode (rootFileName);
		}

		public void SaveProject()
		{
			// With no active project this throws. Unlike SaveProject(string), a failure during the
			// save itself is shown to the user through ErrHandler and not rethrown.
			if (CurActiveProject == null)
			{
				throw new Exception ("Active Project not set for storing.");
			}
			
			try
			{
				XmlTextWriter wrtStream = null;
				CurActiveProject.Save (ref wrtStream, true);

				// The modified flag is cleared only after Save returns, so a failed save leaves
				// the project marked as changed.
				CurActiveProject.ResetMdfyFlag ();
				
				// The .davws file is written here only when no save method has written it yet, so
				// a project saved into a new workspace is also listed in a workspace file.
				if (this.curWSSavedOnce == false)
				{
					SaveOnlyWorkspace ();
					this.curWSSavedOnce = true;
				}
			}
			catch
			{
				this.ErrHandler.ShowError ("Unable to save Project", "Unable to save project because of internal error. You may retry saving. \n\nName: \"" + CurActiveProject.ProjectName + "\"\nPath:\"" + CurActiveProject.ProjectDir + "\\" + CurActiveProject.ProjectFileName + "\"", Severity.Error);
			}
		}

		public void SaveProject(string prjName)
		{
			// Only projects registered in prjTrees are found, by exact key. An unknown name throws
			// before anything is written.
			Project tgtPrj = (Project)prjTrees[prjName];
			if (tgtPrj == null)
			{
				throw new Exception ("Unable to store Project - \"" + prjName + "\".");
			}
			
			try
			{
				XmlTextWriter wrtStream = null;
				tgtPrj.Save (ref wrtStream, true);
				tgtPrj.ResetMdfyFlag ();

				if (this.curWSSavedOnce == false)
				{
					SaveOnlyWorkspace ();
					this.curWSSavedOnce = true;
				}
			}
			catch
			{
				// Any failure, including one from SaveOnlyWorkspace, is replaced by a new
				// Exception naming the project folder and name; the original exception is not
				// attached.
				throw new Exception ("Unable to save file - \"" + tgtPrj.ProjectDir + "\\\\" + tgtPrj.ProjectName);
			}
		}

		//Method for adding a Projects to Hash Tables.
		public void AddProject(string prjName, ref Project project)
		{
			// Hashtable.Add throws ArgumentException when prjName is already a key, so a name can
			// be registered only once until it is closed or the workspace is reset. prjOrder is
			// not changed here.
			prjTrees.Add (prjName, project);
		}
		
		public void SaveActivePrj()
		{
			try
			{
				// The workspace file is written first so the active project is already listed in
				// it. SaveProject then finds the flag set and does not write the file again.
				if (this.curWSSavedOnce == false)
				{
					SaveOnlyWorkspace ();
					this.curWSSavedOnce = true;
				}
				SaveProject();
			}
			catch (Exception e)
			{
				throw e;
			}
		}
      
		//Method for Saving WorkSpace.
		public void SaveOnlyWorkspace()
		{
			FileStream wrtFileStream = null;
			
			try
			{
				// The path is plain concatenation, so CurSlnPath must end in a separator.
				// GetFileStream opens the file with FileMode.Create, which truncates it, and keeps
				// the stream in WSFileStream.
				wrtFileStream = GetFileStream (CurSlnPath + curSlnName + ".davws", true);
				// The writer is only flushed at the end, so the shared WSFileStream stays open. It
				// is closed by the next GetFileStream call or by CloseWorkspace.
				XmlTextWriter mappingStream = new XmlTextWriter (wrtFileStream, null);
				mappingStream.Formatting = Formatting.Indented;
				mappingStream.Indentation = 10;
				mappingStream.Namespaces = false;

				mappingStream.WriteStartDocument ();
				mappingStream.WriteStartElement ("DAvEWorkspace");		//iDAvE Framework Workspace
				mappingStream.WriteAttributeString ("Name", curSlnName);
				mappingStream.WriteAttributeString ("Version", "1.0");

				mappingStream.WriteStartElement ("Projects");

				int retVal = -1;
				string tmpAbsolutePath = "";
				Project prj =  null;
				
				// Projects are written in prjOrder order. Names in prjOrder with no entry in
				// prjTrees are skipped without any message.
				foreach (string aKey in prjOrder)
				{
					prj = (Project)prjTrees[aKey];
					if (prj != null)
					{
						mappingStream.WriteStartElement ("ProjectInfo");
						mappingStream.WriteAttributeString ("Name", prj.ProjectName);
						// ActivePrj is decided by a case-insensitive name comparison with the
						// current active project; when none is active, every project gets "No".
						if ((Instance.CurActiveProject != null) && (prj.ProjectName.ToUpper () == (Instance.CurActiveProject.ProjectName).ToUpper ()))
						{
							mappingStream.WriteAttributeString ("ActivePrj", "Yes");
						}
						else
						{
							mappingStream.WriteAttributeString ("ActivePrj", "No");
						}

						// LastIndexOf returns 0 only when the solution path is at the start of
						// ProjectDir and appears nowhere later, and only then is the directory
						// stored as relative. For example, CurSlnPath "C:\Ws\" and ProjectDir
						// "C:\Ws\Motor\" give ".\Motor\". A project outside the solution folder
						// keeps its absolute path.
						retVal = prj.ProjectDir.LastIndexOf (CurSlnPath);
						if (retVal != 0)
						{
							mappingStream.WriteAttributeString ("Dir", prj.ProjectDir);
						}
						else
						{
							tmpAbsolutePath = prj.ProjectDir;
							tmpAbsolutePath = tmpAbsolutePath.Replace (CurSlnPath, ".\\");
							mappingStream.WriteAttributeString ("Dir", tmpAbsolutePath);
						}
						mappingStream.WriteEndElement ();				
					}
				}
			
				mappingStream.WriteEndElement ();

				mappingStream.WriteEndDocument ();
				mappingStream.Flush ();
			}
			catch
			{
				// Every failure, including opening the stream, becomes one new Exception that
				// names the .davws file.
				throw new Exception ("Unable to save file - \"" + curSlnPath + "\\" + curSlnName + ".davws.");
			}
		}
		
		//Method for Saving WorkSpace.
		public void SaveWorkspace()
		{
			FileStream wrtFileStream = null;
			
			try
			{
				wrtFileStream = GetFileStream (CurSlnPath + curSlnName + ".davws", true);
				// The workspace file is written here, so SaveProject below must not reopen the shared
				// stream under this writer to write it again.
				this.curWSSavedOnce = true;
				XmlTextWriter mappingStream = new XmlTextWriter (wrtFileStream, null);
				mappingStream.Formatting = Formatting.Indented;
				mappingStream.Indentation = 10;
				mappingStream.Namespaces = false;

				// From here the XML matches SaveOnlyWorkspace; the difference is that each listed
				// project is also saved right after its entry.
				mappingStream.WriteStartDocument ();
				mappingStream.WriteStartElement ("DAvEWorkspace");		//iDAvE Framework Workspace
				mappingStream.WriteAttributeString ("Name", curSlnName);
				mappingStream.WriteAttributeString ("Version", "1.0");

				mappingStream.WriteStartElement ("Projects");

				int retVal = -1;
				string tmpAbsolutePath = "";
				Project prj =  null;
				
				foreach (string aKey in prjOrder)
				{
					prj = (Project)prjTrees[aKey];
					if (prj != null)
					{
						mappingStream.WriteStartElement ("ProjectInfo");
						mappingStream.WriteAttributeString ("Name", prj.ProjectName);
						if ((Instance.CurActiveProject != null) && (prj.ProjectName.ToUpper () == (Instance.CurActiveProject.ProjectName).ToUpper ()))
						{
							mappingStream.WriteAttributeString ("ActivePrj", "Yes");
						}
						else
						{
							mappingStream.WriteAttributeString ("ActivePrj", "No");
						}

						retVal = prj.ProjectDir.LastIndexOf (CurSlnPath);
						if (retVal != 0)
						{
							mappingStream.WriteAttributeString ("Dir", prj.ProjectDir);
						}
						else
						{
							tmpAbsolutePath = prj.ProjectDir;
							tmpAbsolutePath = tmpAbsolutePath.Replace (CurSlnPath, ".\\");
							mappingStream.WriteAttributeString ("Dir", tmpAbsolutePath);
						}
						mappingStream.WriteEndElement ();
						
						// A failing project save ends the loop and leaves the remaining projects
						// unsaved. The catch below reports it as a failure of the .davws file.
						SaveProject (prj.ProjectName);
						prj.ResetMdfyFlag ();
					}
				}
			
				mappingStream.WriteEndElement ();

				mappingStream.WriteEndDocument ();
				mappingStream.Flush ();
			}
			catch
			{
				throw new Exception ("Unable to save file - \"" + curSlnPath + "\\" + curSlnName + ".davws.");
			}
		}

		public string GenerateIDEWorkspace()
		{
			string wsName = curSlnName;
			string szPath = curSlnPath;

			FileStream writeStream = null;
			string genIDEPath = "";

			XmlTextWriter mappingStream = null;
			try
			{
				// FileMode.Create overwrites any existing .dws file of that name. This stream is
				// separate from the shared WSFileStream.
				writeStream = new FileStream(szPath + wsName + ".dws", FileMode.Create);
				mappingStream = new XmlTextWriter(writeStream, null);
				mappingStream.Formatting = Formatting.Indented;
				mappingStream.Indentation = 10;
				mappingStream.Namespaces = false;

				mappingStream.WriteStartDocument();
				mappingStream.WriteStartElement("Workspace");

				mappingStream.WriteStartElement("Project");
				// Only the active project is listed, pointing at its .dpr in the Source folder.
				// With curSlnPath "C:\Ws\" and ProjectDir "C:\Ws\Motor\", project "Motor" is
				// written as ".\Motor\Source\Motor.dpr".
				string tmpAbsolutePath = curActiveProject.ProjectDir + @"Source\" + curActiveProject.ProjectName + ".dpr" ;
				tmpAbsolutePath = tmpAbsolutePath.Replace(curSlnPath,".\\");
				mappingStream.WriteAttributeString("Name", curActiveProject.ProjectName);
				mappingStream.WriteAttributeString("Path", tmpAbsolutePath);
				mappingStream.WriteEndElement();
				
				mappingStream.WriteEndDocument();
				mappingStream.Flush();
				mappingStream.Close();
				
				genIDEPath = szPath + wsName + ".dws";
			}
			catch (Exception e)
			{
                // Any failure, including having no active project, is shown as a warning and makes
                // the result an empty string, which callers can test for.
                this.ErrHandler.ShowError("GenerateIDEWSFile", "GenerateIDEWSFile", "Unable to Generate IDE Workspace File. [Details: - " + e.Message + "]", Severity.Warning);
				genIDEPath = "";
			}
			finally
			{
				// Closing both here covers the failure paths; on success the writer has already
				// been closed once above.
				if (mappingStream != null)
				{
					mappingStream.Close();
				}
				if (writeStream != null)
				{
					writeStream.Close();
				}
			}
			return genIDEPath;
		}


		//Method for Closing WorkSpace.
		public void CloseWorkspace (bool save)
		{
			try
			{
				// Saving runs first, while prjTrees and the shared stream are still in place.
				if (save)
				{
					SaveWorkspace ();
				}
				// Every project tree is closed before any KBS is closed. Both passes look projects
				// up again by ProjectName, so each key in prjTrees must equal its project's
				// ProjectName.
				foreach (Project prj in prjTrees.Values)
				{
					CloseIndvlProject (prj.ProjectName, save);
				}
				foreach (Project prj in prjTrees.Values)
				{
					CloseIndvlKBS (prj.ProjectName);
				}
				// Tables and current-project fields are cleared before the stream is closed. This
				// assumes a workspace stream is open from an earlier save or load.
				ResetWSInformation ();
				WSFileStream.Close ();
				WSFileStream = null;
			}

			catch (Exception e)
			{
				throw e;
			}
		}

		//Method which will Reset All Information Regarding WorkSpace.
		public void ResetWSInformation()
		{
			// Clears names, paths, selections, the four project tables and the isNewWS and
			// isWSSavedOnce flags. prjOrder, the generation tables, curWSSavedOnce, the KTree and
			// the image and add-in caches keep their contents.
			CurSlnName = "";
			CurSlnPath = "";
			CurPrjName = "";
			CurPrjPath = "";
			ActivePrjName = "";
			ActivePrjPath = "";
			GeneratedWSPath = "";

			curSelProject = null;
			curSelModule = null;
			curActiveProject = null;
			
			prjControllers.Clear ();
			prjTrees.Clear ();
			ProjectsRef.Clear ();
			prjInfos.Clear ();

			isNewWS = false;
			isWSSavedOnce = false;
		}
		
		//Method for Closing Individual Project
		private void CloseIndvlProject (string prjName, bool save)
		{
			try
			{
				// The project is closed before the name fields are compared, so an exception from
				// CloseProject leaves CurPrjName and ActivePrjName unchanged.
				Project tmpPrj = (Project)prjTrees[prjName];
				if(tmpPrj == null)
				{
					throw new Exception ("Project \"" + prjName + "\" not found.");
				}
				CloseProject (tmpPrj, save);
				if (CurPrjName == prjName)
				{
					CurPrjName = "";
					CurPrjPath = "";
				}

				// Closing the active project also clears CurActiveProject, so SaveProject() throws
				// until another project is made active.
				if (ActivePrjName == prjName)
				{
					ActivePrjName = "";
					ActivePrjPath = "";
					CurActiveProject = null;				
				}

			}
			catch (Exception e)
			{
				throw e;
			}
		}
		
		//Method for Closing Individual KBS
		private void CloseIndvlKBS (string prjName)
		{
			try
			{
				// Needs the project to still be in prjTrees, which is why CloseProject(string,
				// bool) removes it only afterwards.
				Project tmpPrj = (Project)prjTrees[prjName];
				if(tmpPrj == null)
				{
					throw new Exception ("Project \"" + prjName + "\" not found.");
				}
				CloseKBS (tmpPrj);
				
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		//Method for Closing Project.
		public void CloseProject (string prjName, bool save)
		{
			try
			{
				// The save runs first, while the project is still registered; SaveProject(string)
				// throws for an unknown name before anything is closed.
				if (save)
				{
					SaveProject (prjName);
				}
				
				CloseIndvlProject (prjName, save);
				CloseIndvlKBS (prjName);
				
				// Removal comes last because both close helpers look the project up in prjTrees by
				// name.
				prjTrees.Remove (prjName);
				ProjectInfo tmpInfo = (ProjectInfo)prjInfos[prjName];
				if (tmpInfo != null)
				{
					prjInfos.Remove (prjName);
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		//Method for recursively Closing All The Projects in WorkSpace.
		private void CloseProject (Project prj, bool save)
		{
			// Depth-first: this project's KBS project is closed first with save passed on, then
			// each sub-project, and finally this project's file stream. A false return from Close
			// aborts the rest of the walk with an exception, leaving the remaining sub-projects
			// open.
			if (prj.prj != null)
			{
				if (! prj.prj.Close (save))
				{
					throw new Exception ("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close KBS Project.]");
				}
			}
			if (prj.projects != null)
			{
				foreach (Project tmpPrj in prj.projects)
				{
					CloseProject (tmpPrj, save);
				}
			}

			//Closing Project FileStream.
			if (prj != null)
			{
				if (prj.ProjectFileStream != null)
				{
					prj.ProjectFileStream.Close ();
				}
			}
		}
		
		//Method for recursively Closing All The KBSs in WorkSpace.
		private void CloseKBS (Project prj)
		{
			// Same walk as CloseProject(Project, bool), but each KBS is closed with its
			// KBSProjPath and with true. A false return aborts the rest of the walk.
			if (prj.kbs != null)
			{
				if (! prj.kbs.CloseKBS (prj.KBSProjPath, true))
				{
					throw new Exception ("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close KBS.]");
				}
			}
			if (prj.projects != null)
			{
				foreach (Project tmpPrj in prj.projects)
				{
					CloseKBS (tmpPrj);
				}
			}

			//Closing Project FileStream.
			if (prj != null)
			{
				if (prj.ProjectFileStream != null)
				{
					prj.ProjectFileStream.Close ();
				}
			}
		}
		
		//Method which will see wether a particular Project for the Specified PrjName exists or not.
		public bool IsProjectExists (string prjName)
		{
			// An exact key match wins. Otherwise the top-level projects are compared by
			// ProjectName ignoring case, so "motor" matches a project named "Motor". Sub-projects
			// are not searched.
			Project tmpPrj = (Project)prjTrees[prjName];
			if (tmpPrj != null)
			{
				return true;
			}
			foreach (Project tPrj in prjTrees.Values)
			{
				if (tPrj.ProjectName.ToUpper () == prjName.ToUpper ())
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Generates every project in prjOrder, then the shared workspace file if asked for. The
		/// returned string collects generator and file errors, one per line, and is empty when all
		/// succeeded. actvPrjVarMap, prjFileInfos and genOutputInfos are cleared at the start and
		/// stay filled afterwards.
		/// </summary>
		public string Generate() {
			string retStatus = "";
			actvPrjVarMap.Clear ();
			prjFileInfos.Clear ();
			genOutputInfos.Clear ();

			string varVal;
			ArrayList actualSourceFiles = new ArrayList();
			ArrayList actualHeaderFiles = new ArrayList();

			string currPath = RootNDISPath;
			string rltvPath = @".\Generators\";
			// currPath is passed by reference and is used below as the folder holding both
			// template files.
			Utility.Instance.FormAbsPath (ref currPath, ref rltvPath, true);
			ScriptDef scriptDef = new ScriptDef (currPath + "MiniIDE_Project_Template.xml");

			ScriptDef keilScriptDef = new ScriptDef(currPath + "Keil_Project_Template.xml");
			
			// Every name in prjOrder must be a key in prjTrees. A missing name throws out of
			// Generate instead of being added to the returned string.
			foreach (string dorbedexPrjName in prjOrder)
			{
				Project prjToGen = (Project)prjTrees[dorbedexPrjName];
				if (prjToGen == null)
				{
					throw new Exception ("Project - " + dorbedexPrjName + " not found.");
				}
				// genProject stays set to the last generated project after the loop.
				genProject = prjToGen;

				//Remove Variables of Previous Project
				foreach (VarInfo varInfo in scriptDef.arrayVarInfos)
				{
					// The map is shared across the loop, so each old entry is removed before its
					// new value is added; Hashtable.Add would throw on an existing key. Special
					// variables take their fixed value from the script, and the rest are read from
					// the project's KBS through GetVarValue.
					actvPrjVarMap.Remove (varInfo.name);
					if (varInfo.isSplVariable == false)
					{
						actvPrjVarMap.Add (varInfo.name, GetVarValue (prjToGen, varInfo));
					}
					else
					{
						actvPrjVarMap.Add (varInfo.name, varInfo.val);
					}
				}

				string dorbedexPrjName1 = prjToGen.ProjectName;
				string szTargetDir = prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar;
				
				// If the Source folder still does not exist, generation stops for all remaining
				// projects and returns the status gathered so far.
				DirectoryInfo targetDir = Directory.CreateDirectory (szTargetDir);
				
				if (targetDir.Exists == false)
				{
					ErrHandler.ShowError ("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + szTargetDir + "\" ]", Severity.Warning);
					retStatus = retStatus + "Unable to generate. [Details: Unable to create directory \"" + szTargetDir + "\" ]\n";
					return retStatus;
				}

				bool genPrjFileExists = false;
				string absolutePrjFilePath = prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar + prjToGen.ProjectName + ".dpr";
				XmlDocument genPrjXMLDoc = null;
				// The existing .dpr is loaded before the generators run, so its variables can be
				// carried into the rebuilt file below.
				if (File.Exists (absolutePrjFilePath) == true)
				{
					genPrjFileExists = true;
					genPrjXMLDoc = new XmlDocument ();
					genPrjXMLDoc.Load (absolutePrjFilePath);
				}
				// These two lists are reused for every project and are also what the .dpt update
				// receives, so they are cleared for each project.
				actualSourceFiles.Clear ();
				actualHeaderFiles.Clear ();
				
				//Generate Using External Generators
				retStatus += GenerateUsingExtGens (dorbedexPrjName1, szTargetDir, prjToGen);

				//Generate Using Internal Generators
				retStatus += GenerateUsingIntGens (dorbedexPrjName1, szTargetDir, prjToGen);
				
				// By now the external and then the internal generators have recorded their outputs
				// in genOutputInfos under this project's name.
				try
				{
					actvPrjVarMap.Remove ("SourceFiles");
					actvPrjVarMap.Remove ("HeaderFiles");
					GenOutputInfo genOutputInfo = (GenOutputInfo)genOutputInfos[prjToGen.ProjectName];
					// With no recorded outputs, continue skips the project-file merge and the .dpt
					// step for this project, and SourceFiles and HeaderFiles stay absent from the
					// map.
					if ((genOutputInfo == null) || (genOutputInfo.outputLists == null))
					{
						continue;
					}
					Hashtable prjNameVsGenOpList = genOutputInfo.outputLists;
					if ((prjNameVsGenOpList != null) && (prjNameVsGenOpList.Values != null)) 
					{
						//Making a Hashtable for getting Unique files.
						Hashtable tempList = new Hashtable ();
						// Output lists from all sub-projects are merged, and a Hashtable keyed by
						// file name drops duplicates. Hashtable enumeration order is not insertion
						// order, so the file lists come out in hash order.
						foreach (ArrayList filesList in prjNameVsGenOpList.Values)
						{
							foreach (string str in filesList)
							{
								string searchObj = (string)tempList[str];
								if (searchObj == null)
								{
									tempList.Add (str, str);
								}
							}
						}

						// The output names keep their case; each is upper-cased only for the match
						// against ".C" and ".H". For example, "adc.c" becomes a source and "adc.h"
						// a header. A name containing neither is dropped.
						string srcExtUpper;
						srcExtUpper = ".c";
						srcExtUpper = srcExtUpper.ToUpper ();
						string hdrExtUpper;
						hdrExtUpper = ".h";
						hdrExtUpper = hdrExtUpper.ToUpper ();
						foreach (object obj in tempList.Values)
						{
							varVal = (string)obj;
							if (varVal.ToUpper ().IndexOf (srcExtUpper) > -1)
							{
								actualSourceFiles.Add ((string)obj);
							}
							else if (varVal.ToUpper ().IndexOf (hdrExtUpper) > -1)
							{
								actualHeaderFiles.Add ((string)obj);
							}
						}

						actvPrjVarMap.Add ("SourceFiles", actualSourceFiles);
						actvPrjVarMap.Add ("HeaderFiles", actualHeaderFiles);
					}

					//This Directory should be generated only with Project...
					varVal = (string)actvPrjVarMap["GenPrjFile"];
					// GenPrjFile comes from the script variables. A value other than "true" or
					// "false" in any letter case makes Boolean.Parse throw, and the catch below
					// reports it as a project-file error.
					if (varVal != null)
					{
						bool genPrjFile = Boolean.Parse (varVal);
						if (genPrjFile)
						{
							// PrjFileExtension is stored without its dot; when it is absent,
							// ".dpr" is used.
							string prjFileExtension = (string)actvPrjVarMap["PrjFileExtension"];
							if (prjFileExtension == null)
							{
								prjFileExtension = ".dpr";
							}
							else
							{
								prjFileExtension = "." + prjFileExtension;
							}
							
							string szPath1 = prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar + prjToGen.ProjectName + "_NewFile" + prjFileExtension;
							string szPath2 = prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar + prjToGen.ProjectName + "_Temp" + prjFileExtension;
							
							// Without an existing project file, the script writes it directly.
							// Otherwise the new file goes to a _NewFile copy and is merged with
							// the old one into a _Temp file, which then replaces the original.
							if (! genPrjFileExists)
							{
								scriptDef.GeneratePrjFile (absolutePrjFilePath);
							}
							else
							{
								scriptDef.GeneratePrjFile (szPath1);

								//Opening temp file for inserting variables
								XmlDocument tmpPrjXMLDoc = new XmlDocument ();
								tmpPrjXMLDoc.Load (szPath1);
	
								StreamWriter fOut = new StreamWriter (szPath2);
								XmlNode node = null;
								string strOuterXML = "";
								// The new document is copied out node by node with its closing
								// Project tag removed, leaving the root element open for the
								// variables carried over.
								for (int j = 0; j < tmpPrjXMLDoc.ChildNodes.Count; j++)
								{
									node = tmpPrjXMLDoc.ChildNodes[j];
									strOuterXML = node.OuterXml;
									strOuterXML = strOuterXML.Replace ("</Project>", "");
									fOut.Write (strOuterXML);
								}

								int cnt = genPrjXMLDoc.ChildNodes.Count;
								bool ispresent = false;
								// Var elements under each top-level node of the old file are
								// carried over only when the script defines no variable with the
								// same Name. For example, with script variables GenPrjFile and
								// PrjFileExtension, an old Var named "Optimize" is copied and an
								// old Var named "GenPrjFile" is dropped in favour of the new
								// value.
								for (int i = 0; i < cnt; i++)
								{
									try
									{
										for (int j = 0; j < genPrjXMLDoc.ChildNodes[i].ChildNodes.Count; j++)
										{
											ispresent = false;
											XmlNode localNode = genPrjXMLDoc.ChildNodes[i].ChildNodes[j];
											if (localNode.Name == "Var")
											{
												foreach (VarInfo varInfo in scriptDef.arrayVarInfos)
												{
													if (varInfo.name == localNode.Attributes["Name"].Value)
													{
														ispresent = true;
														break;
													}
												}
												if (ispresent == false)
												{
													fOut.Write (localNode.OuterXml);
												}
											}
										}
									}
									catch
									{
									}
								}
								// The tag is closed by hand, so the root element must be named
								// Project.
								fOut.Write ("</Project>");
								fOut.Close ();
								// The temporary files are removed and the merged file replaces the
								// original. File.Move fails if the destination still exists, so
								// the original is deleted first.
								File.Delete (szPath1);
								File.Delete (absolutePrjFilePath);
								File.Move (szPath2, absolutePrjFilePath);
							}
						}
					}
				}
				catch
				{
					// Any error in list building, parsing or file work for this project is
					// reported here, and the loop goes on with the next project.
					ErrHandler.ShowError ("GenerateProjectFile", "GenerateProjectFile", "Error in Generating MiniIDE Project File", Severity.Warning);
					retStatus += "Error in Generating MiniIDE Project File\n";
				}

				// The .dpt file is rewritten when the KBS variable named by the second template
				// has the required value, and deleted otherwise. A failed delete is ignored.
				if (FileGenerationReq(keilScriptDef))
				{
					UpdateKeilPrjFile(prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar + prjToGen.ProjectName + ".dpt", actualSourceFiles , actualHeaderFiles);
				}
				else
				{
					//Delete Keil Project File
					try
					{
						File.Delete (prjToGen.ProjectDir + "Source" + Path.DirectorySeparatorChar + prjToGen.ProjectName + ".dpt");
					}
					catch{
					}
				}
			}

			try
			{
				// This runs after the loop, so GenWSFile, PrjFileExtension and WSFileExtension
				// come from the variables of the last project generated. With an empty prjOrder
				// none of them are set and no workspace file is written.
				varVal = (string)actvPrjVarMap["GenWSFile"];
				if (varVal != null)
				{
					bool genWS = Boolean.Parse (varVal);
					if (genWS)
					{
						string prjFileExtension = (string)actvPrjVarMap["PrjFileExtension"];
						if (prjFileExtension == null)
						{
							prjFileExtension = ".dpr";
						}
						else
						{
							prjFileExtension = "." + prjFileExtension;
						}
						//Here Build Project Files
						foreach (string dorbedexPrjName1 in prjOrder)
						{
							Project prj = (Project)prjTrees [dorbedexPrjName1];
							if (prj == null)
							{
								throw new Exception ("Project - " + dorbedexPrjName1 + " not found.");
							}
							// Each entry points at the project file path the earlier step writes,
							// whether or not that file exists.
							string prjFilePath1 = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + prjFileExtension;
							ProjectFileInfo prjFileInfo = new ProjectFileInfo (prj.ProjectName, prjFilePath1);
							prjFileInfos.Add (prjFileInfo);
						}
						
						// Added once, after all projects are collected, so the key cannot be added
						// twice in this call.
						actvPrjVarMap.Add ("ProjectFiles", prjFileInfos);

						//Generating ECU WS
						string wsFileExtension = (string)actvPrjVarMap["WSFileExtension"];
						if (wsFileExtension == null)
						{
							wsFileExtension = ".dws";
						}
						else
						{
							wsFileExtension = "." + wsFileExtension;
						}

						string szPath = CurSlnPath;
				
						DirectoryInfo targetDir = Directory.CreateDirectory (szPath);
				
						if (targetDir.Exists == false)
						{
							ErrHandler.ShowError ("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]", Severity.Warning);
							retStatus = retStatus + "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]\n";
							return retStatus;
						}
						// An old workspace file is deleted before the script writes the new one,
						// and GeneratedWSPath records the result for callers.
						string wsAbsolutePath = szPath + CurSlnName + wsFileExtension;
						if (File.Exists (wsAbsolutePath))
						{
							File.Delete (wsAbsolutePath);
						}
						scriptDef.GenerateWSFile (wsAbsolutePath);
						Instance.GeneratedWSPath = wsAbsolutePath;	
					}
				}
			}
			catch
			{
				ErrHandler.ShowError ("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				retStatus += "Error in Generating MiniIDE Worspace File\n";
			}
			return retStatus;
		}

		private bool FileGenerationReq(ScriptDef scriptDef)
		{
			// Null makes the search start at the active project's tree. The named variable is
			// compared with the required value ignoring case under the invariant culture. A
			// missing KBS project or a GetVar failure gives false.
			IKBSProject prj = FindIKBSProject (null, scriptDef.kbsName);
		
			if (prj != null)
			{
				try
				{
					string varVal = prj.GetVar (scriptDef.varNameInKBS).ToString ();
					if (string.Compare(varVal, scriptDef.reqValue, true, CultureInfo.InvariantCulture) == 0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch
				{
					return false;
				}
			}

			return false;
		}

		//This method  is for Project Generation and is used when user right clicks on node
		public string Generate(Project prj) 
		{
			// Does the same steps as Generate() for one project. The workspace file lists only
			// this project, and the .dpt step runs last. An exception is thrown only for a null
			// project; other problems go into the returned string.
			string retStatus = "";
			actvPrjVarMap.Clear ();
			prjFileInfos.Clear ();
			genOutputInfos.Clear ();

			if (prj == null)
			{
				throw new Exception ("Project not Valid.");
			}
			genProject = prj;
			string varVal;
			ArrayList actualSourceFiles = new ArrayList();
			ArrayList actualHeaderFiles = new ArrayList();

			string currPath = RootNDISPath;
			string rltvPath = @".\Generators\";
			Utility.Instance.FormAbsPath (ref currPath, ref rltvPath, true);
			ScriptDef scriptDef = new ScriptDef (currPath + "MiniIDE_Project_Template.xml");

			// The map was just cleared, so entries are added without removing first.
			foreach (VarInfo varInfo in scriptDef.arrayVarInfos)
			{
				if (varInfo.isSplVariable == false)
				{
					actvPrjVarMap.Add (varInfo.name, GetVarValue (prj, varInfo));
				}
				else
				{
					actvPrjVarMap.Add (varInfo.name, varInfo.val);
				}
			}

			string dorbedexPrjName = prj.ProjectName;
			string szTargetDir = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar;

			DirectoryInfo targetDir = Directory.CreateDirectory (szTargetDir);
				
			if (targetDir.Exists == false)
			{
				ErrHandler.ShowError ("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + szTargetDir + "\" ]", Severity.Warning);
				retStatus = retStatus + "Unable to generate. [Details: Unable to create directory \"" + szTargetDir + "\" ]\n";
				return retStatus;
			}

			bool genPrjFileExists = false;
			string absolutePrjFilePath = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + ".dpr";
			XmlDocument genPrjXMLDoc = null;
			if (File.Exists (absolutePrjFilePath) == true)
			{
				genPrjFileExists = true;
				genPrjXMLDoc = new XmlDocument ();
				genPrjXMLDoc.Load (absolutePrjFilePath);
			}
			actualSourceFiles.Clear ();
			actualHeaderFiles.Clear ();

			//Generate Using External Generators
			retStatus += GenerateUsingExtGens (dorbedexPrjName, szTargetDir, prj);

			//Generate Using Internal Generators
			retStatus += GenerateUsingIntGens (dorbedexPrjName, szTargetDir, prj);

			try
			{
				actvPrjVarMap.Remove ("SourceFiles");
				actvPrjVarMap.Remove ("HeaderFiles");
				GenOutputInfo genOutputInfo = (GenOutputInfo)genOutputInfos[prj.ProjectName];
				// Unlike Generate(), having no outputs ends this method at once, skipping the
				// project-file, workspace-file and .dpt steps.
				if (genOutputInfo == null)
				{
					return retStatus;
				}
				Hashtable prjNameVsGenOpList = genOutputInfo.outputLists;
				if ((prjNameVsGenOpList != null) && (prjNameVsGenOpList.Values != null)) 
				{
					//Making a Hashtable for getting Unique files.
					Hashtable tempList = new Hashtable ();
					foreach (ArrayList filesList in prjNameVsGenOpList.Values)
					{
						foreach (string str in filesList)
						{
							string searchObj = (string)tempList[str];
							if (searchObj == null)
							{
								tempList.Add (str, str);
							}
						}
					}

					// IndexOf finds ".C" anywhere in the upper-cased name, so "x.cpp" also counts
					// as a source. A name containing both ".C" and ".H" becomes a source because
					// that test runs first.
					string srcExtUpper = ".c";
					srcExtUpper = srcExtUpper.ToUpper ();
					string hdrExtUpper = ".h";
					hdrExtUpper = hdrExtUpper.ToUpper ();
					foreach (object obj in tempList.Values)
					{
						varVal = (string)obj;
						if (varVal.ToUpper ().IndexOf (srcExtUpper) > -1)
						{
							actualSourceFiles.Add ((string)obj);
						}
						else if (varVal.ToUpper ().IndexOf (hdrExtUpper) > -1)
						{
							actualHeaderFiles.Add ((string)obj);
						}
					}

					actvPrjVarMap.Add ("SourceFiles", actualSourceFiles);
					actvPrjVarMap.Add ("HeaderFiles", actualHeaderFiles);
				}
              
				//This Directory should be generated only with Project...
				varVal = (string)actvPrjVarMap["GenPrjFile"];
				if (varVal != null)
				{
					bool genPrjFile = Boolean.Parse (varVal);
					if (genPrjFile)
					{
						string prjFileExtension = (string)actvPrjVarMap["PrjFileExtension"];
						if (prjFileExtension == null)
						{
							prjFileExtension = ".dpr";
						}
						else
						{
							prjFileExtension = "." + prjFileExtension;
						}
						
						string szPath1 = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + "_NewFile" + prjFileExtension;
						string szPath2 = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + "_Temp" + prjFileExtension;
						if (! genPrjFileExists)
						{
							scriptDef.GeneratePrjFile (absolutePrjFilePath);
						}
						else
						{
							// Same merge as in Generate(): variables from the old file that the
							// script does not define are appended after the new content, and the
							// _Temp result replaces the original.
							scriptDef.GeneratePrjFile (szPath1);

							//Opening temp file for inserting variables
							XmlDocument tmpPrjXMLDoc = new XmlDocument ();
							tmpPrjXMLDoc.Load (szPath1);

							StreamWriter fOut = new StreamWriter (szPath2);
							XmlNode node = null;
							string strOuterXML = "";
							for (int j = 0; j < tmpPrjXMLDoc.ChildNodes.Count; j++)
							{
								node = tmpPrjXMLDoc.ChildNodes[j];
								strOuterXML = node.OuterXml;
								strOuterXML = strOuterXML.Replace ("</Project>", "");
								fOut.Write (strOuterXML);
							}

							bool ispresent = false;
							int cnt = genPrjXMLDoc.ChildNodes.Count;
							for (int i = 0; i < cnt; i++)
							{
								try
								{
									for (int j = 0; j < genPrjXMLDoc.ChildNodes[i].ChildNodes.Count; j++)
									{
										ispresent = false;
										XmlNode localNode = genPrjXMLDoc.ChildNodes[i].ChildNodes[j];
										if (localNode.Name == "Var")
										{
											foreach (VarInfo varInfo in scriptDef.arrayVarInfos)
											{
												if (varInfo.name == localNode.Attributes["Name"].Value)
												{
													ispresent = true;
													break;
												}
											}
											if (ispresent == false)
											{
												fOut.Write (localNode.OuterXml);
											}
										}
									}
								}
								catch
								{
								}
							}
							fOut.Write ("</Project>");
							fOut.Close ();
							File.Delete (szPath1);
							try
							{
								File.Delete (absolutePrjFilePath);
							}
							catch{}
							File.Delete (absolutePrjFilePath);
							File.Move (szPath2, absolutePrjFilePath);
						}
					}
				}
			}
			catch
			{
				ErrHandler.ShowError ("GenerateProjectFile", "GenerateProjectFile", "Error in Generating MiniIDE Project File", Severity.Warning);
				retStatus += "Error in Generating MiniIDE Project File\n";
			}

			try
			{
				//This Directory should be generated only with project...
				varVal = (string)actvPrjVarMap["GenWSFile"];
				if (varVal != null)
				{
					bool genWS = Boolean.Parse (varVal);
					if (genWS)
					{
						string prjFileExtension = (string)actvPrjVarMap["PrjFileExtension"];
						if (prjFileExtension == null)
						{
							prjFileExtension = ".dpr";
						}
						else
						{
							prjFileExtension = "." + prjFileExtension;
						}
						// Only this project is listed, so the generated workspace file refers to
						// this one project file.
						string prjFilePath1 = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + prjFileExtension;
						ProjectFileInfo prjFileInfo = new ProjectFileInfo (prj.ProjectName, prjFilePath1);
						prjFileInfos.Add (prjFileInfo);
						actvPrjVarMap.Add ("ProjectFiles", prjFileInfos);

						//Generating ECU WS
						string wsFileExtension = (string)actvPrjVarMap["WSFileExtension"];
						if (wsFileExtension == null)
						{
							wsFileExtension = ".dws";
						}
						else
						{
							wsFileExtension = "." + wsFileExtension;
						}

						string szPath = CurSlnPath;
				
						DirectoryInfo targetDir2 = Directory.CreateDirectory (szPath);
				
						if (targetDir2.Exists == false)
						{
							ErrHandler.ShowError ("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]", Severity.Warning);
							retStatus = retStatus + "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]\n";
							return retStatus;
						}
						string wsAbsolutePath = szPath + CurSlnName + wsFileExtension;
						if (File.Exists (wsAbsolutePath))
						{
							File.Delete (wsAbsolutePath);
						}
						scriptDef.GenerateWSFile (wsAbsolutePath);
						Instance.GeneratedWSPath = wsAbsolutePath;	
					}
				}
			}
			catch
			{
				ErrHandler.ShowError ("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				retStatus += "Error in Generating MiniIDE Worspace File\n";
			}

			// UpdateKeilPrjFile reports its own errors to the user, and its result does not enter
			// the returned status.
			scriptDef = new ScriptDef(currPath + "Keil_Project_Template.xml");
			if (FileGenerationReq(scriptDef))
			{
				UpdateKeilPrjFile (prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + ".dpt", actualSourceFiles , actualHeaderFiles);
			}
			else
			{
				//Delete Keil Project File
				try
				{
					File.Delete (prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + ".dpt");
				}
				catch{}
			}

			return retStatus;
		}

		//This Method Is used to update Keil Project file for the Current Project
		private bool UpdateKeilPrjFile(string paraPath, ArrayList paraSrcFileList, ArrayList paraHdrFileList)
		{
			// Nothing is written when the path is missing or no source list is given, and false is
			// returned.
			if((paraPath == null) || (paraPath == System.String.Empty) || (paraSrcFileList == null))
				return false;

			try
			{
				// The rewrite goes to a fixed file in the TEMP folder and is copied over the
				// original only after both streams are closed.
				string tempPath = System.Environment.GetEnvironmentVariable("TEMP") + "\\" + "tempKeilFile.txt";

				StreamReader sourceFileReader = new StreamReader(paraPath);
				StreamWriter tempFileWriter = new StreamWriter(tempPath);			
							
				string readLine = System.String.Empty;
				// Lines up to and including the "[Files]" header are copied unchanged. Each line
				// is written after it is read, so the header itself is kept.
				while((readLine != null) && (readLine != "[Files]"))
				{
					readLine = sourceFileReader.ReadLine();
					tempFileWriter.WriteLine(readLine);
				}			
					
				// Now File Updating Started
				int count = 0;
				// Entries are numbered from 1 across both lists. For example, sources "Src\adc.c"
				// and "Src\main.c" and header "Src\adc.h" become File1="adc.c" Type1="C",
				// File2="main.c" Type2="C", File3="adc.h" Type3="H". Null or empty names are
				// skipped without using a number.
				foreach(string file in paraSrcFileList)
				{
					if((file != null) && (file != System.String.Empty))
					{
						count++;
						// Only the file name is written.
						tempFileWriter.WriteLine("File" + count + "=\"" + System.IO.Path.GetFileName(file) + "\"");
						tempFileWriter.WriteLine("Type" + count + "=\"" + "C" + "\"");
					}
				}  

				// Header entries continue the numbering of the source entries.
				foreach(string file in paraHdrFileList)
				{
					if((file != null) && (file != System.String.Empty))
					{
						count++;
						tempFileWriter.WriteLine("File" + count + "=\"" + System.IO.Path.GetFileName(file)  + "\"");
						tempFileWriter.WriteLine("Type" + count + "=\"" + "H" + "\"");
					}
				}

				// Old entries between the two headers are skipped, and copying resumes at the
				// "[Registers]" line, after a line holding one space. If a file has no
				// "[Registers]" header, everything after "[Files]" except the new entries is lost.
				while((readLine != null) && (readLine != "[Registers]"))
				{
					readLine = sourceFileReader.ReadLine();
				}

				tempFileWriter.WriteLine(" ");
				while(readLine != null)
				{
					tempFileWriter.WriteLine(readLine);
					readLine = sourceFileReader.ReadLine();
				}
				
				tempFileWriter.Flush();

				tempFileWriter.Close();
				sourceFileReader.Close();
				// Overwrites the original .dpt with the rebuilt file; the temporary file stays in
				// TEMP.
				File.Copy(tempPath,paraPath,true);
				return true;
			}
			catch(System.UnauthorizedAccessException P)
			{
				// Both kinds of failure are shown to the user as fatal and return false.
				ErrHandler.ShowError ("Keil Project Generation", "UnAuthorized Access", "Keil Project file is not updated. " + P.Message, Severity.Fatal);

				return false;
			}
			catch(System.Exception W)
			{
				ErrHandler.ShowError ("Keil Project Generation", "", "Keil Project file is not updated. " + W.Message, Severity.Fatal);

				return false;
			}

			
		}

		private string GetVarValue (Project parentPrj, VarInfo varInfo)
		{
			// Returns an empty string when the variable is not read from a KBS, when its KBS is
			// not found in parentPrj's tree, and when GetVar fails, including a null result whose
			// ToString throws.
			if (!varInfo.isFromKBS)
			{
				return "";
			}
			
			string varNameInKBS = varInfo.varNameInKBS;
			string kbsName = varInfo.kbsName;

			IKBSProject prj = FindIKBSProject (parentPrj, kbsName);
		
			string varVal;
			if (prj != null)
			{
				try
				{
					varVal = prj.GetVar (varNameInKBS).ToString ();
				}
				catch
				{
					varVal = "";
				}
			}
			else
			{
				return "";
			}
			return varVal;
		}

		//Find KBS Project
		private IKBSProject FindIKBSProject (Project prj, string kbsName)
		{
			// A null project starts the search at CurActiveProject. The tree is searched
			// depth-first, checking each project's own KBS before its sub-projects. The first
			// project whose KBSName equals kbsName, compared case-sensitively, is returned; null
			// means no match.
			IKBSProject ikbsPrj = null;
			if (prj == null)
			{
				prj = CurActiveProject;
			}
			if ((prj.prj != null) && (prj.prj.KBSName == kbsName))
			{
				return prj.prj;
			}
			else
			{
				if (prj.projects != null)
				{
					foreach (Project tPrj in prj.projects)
					{
						ikbsPrj = FindIKBSProject (tPrj, kbsName);
						if (ikbsPrj != null)
						{
							return ikbsPrj;
						}
					}
				}
			}
			return ikbsPrj;
		}
		
		//Generate Using External Generators
		private string GenerateUsingExtGens (string dorbedexPrjName, string srcDir, Project prjToGen)
		{
			// All sub-projects get the same dorbedexPrjName and srcDir. Their outputs land in one
			// Source folder and one GenOutputInfo, with an inner entry per sub-project name.
			// Generators run only when the project's KTree node is found.
			string retStatus = "";
			if (prjToGen.Generators != null) 
			{
				// The project's KTree node supplies the generator arguments. Without a node, none
				// of this project's external generators run, but sub-projects are still visited.
				KTreeNode node = kTreeRoot.SearchKTreeNode (prjToGen.NDISVirtualPath);
				if (node != null)
				{
					int tCnt = 0;
					GenRetValue retValue =  null;
				
					foreach (IGenerator generator in prjToGen.Generators)
					{						
						// tCnt pairs the n-th generator with the n-th generator entry of the node,
						// so both lists must be in the same order and the node needs at least as
						// many entries.
						retValue = generator.Generate (dorbedexPrjName, srcDir, prjToGen, node.ndInfo.kbsInfo.genInfos[tCnt].GetArgsList ());
						tCnt++;
						if (retValue.retVal != RetStatus.RET_SUCCESS)
						{
							// On failure, retStatus is assigned rather than appended, so only the
							// latest failure from this project's own generators is kept. RET_RETRY
							// is also shown at once as a fatal error.
							retStatus = retValue.errMessage;
							if (retStatus == null)
							{
								retStatus = "Unknown Error Occured for Project:" + dorbedexPrjName;
							}
							if (retValue.retVal == RetStatus.RET_RETRY)
							{
								ErrHandler.ShowError ("Generate", "Generate", retStatus, Severity.Fatal);
							}
							retStatus += System.Environment.NewLine;
						}	
						else
						{
							GenOutputInfo genOutputInfo;
							if (retValue.outputList != null)
							{
								// Outputs are filed under the top project's name, with one list
								// per sub-project name. An earlier list for the same sub-project
								// is removed first because Hashtable.Add would throw on the key.
								// The list is copied into a new ArrayList before it is stored.
								genOutputInfo = (GenOutputInfo)genOutputInfos[dorbedexPrjName];
								if (genOutputInfo != null)
								{
									//Remove  Previous Entry if it is there.
									ArrayList existingList = (ArrayList)genOutputInfo.outputLists[prjToGen.ProjectName];
									if (existingList != null)
									{
										genOutputInfo.outputLists.Remove (prjToGen.ProjectName);
									}
									
									//Copy OutputList
									ArrayList genOutputList = new ArrayList ();
									foreach (string val in retValue.outputList)
									{
										genOutputList.Add (val);
									}
									//Add New Entry.
									genOutputInfo.outputLists.Add (prjToGen.ProjectName, genOutputList);
								}
								else
								{
									genOutputInfo = new GenOutputInfo ();
									genOutputInfo.dorbedexPrjName = dorbedexPrjName;
									//Copy OutputList
									ArrayList genOutputList = new ArrayList ();
									foreach (string val in retValue.outputList)
									{
										genOutputList.Add (val);
									}
									genOutputInfo.outputLists.Add (prjToGen.ProjectName, genOutputList);
									genOutputInfos.Add (dorbedexPrjName, genOutputInfo);
								}
							}
						}
					}
				}
			}
			if (prjToGen.projects != null)
			{
				foreach (Project tmpPrj in prjToGen.projects)
				{
					// Messages from sub-projects are appended after this project's own message.
					retStatus += GenerateUsingExtGens (dorbedexPrjName, srcDir, tmpPrj);
				}
			}
			return retStatus;
		}

		//Generate Using Internal Generators
		private string GenerateUsingIntGens (string dorbedexPrjName, string srcDir, Project prjToGen)
		{
			string retStatus = "";
			// Runs the KBS project's own generator when it reports one, writing into the same
			// srcDir. Results and sub-projects are handled the same way as for external
			// generators.
			if (prjToGen.prj != null)
			{
				if (prjToGen.prj.IsInternalGenPresent ())
				{
					GenRetValue retValue = prjToGen.prj.Generate (srcDir);
					if (retValue.retVal != RetStatus.RET_SUCCESS)
					{
						retStatus = retValue.errMessage;
						if (retStatus == null)
						{
							retStatus = "Unknown Error Occured for Project:" + dorbedexPrjName;
						}
						if (retValue.retVal == RetStatus.RET_RETRY)
						{
							ErrHandler.ShowError ("Generate", "Generate", retStatus, Severity.Fatal);
						}
						retStatus += System.Environment.NewLine;
					}
					else
					{
						GenOutputInfo genOutputInfo = (GenOutputInfo)genOutputInfos[dorbedexPrjName];
						if (retValue.outputList != null)
						{
							if (genOutputInfo != null)
							{
								//Remove  Previous Entry if it is there.
								ArrayList existingList = (ArrayList)genOutputInfo.outputLists[prjToGen.ProjectName];
								if (existingList != null)
								{
									genOutputInfo.outputLists.Remove (prjToGen.ProjectName);
								}

								//Copy OutputList
								ArrayList genOutputList = new ArrayList ();
								foreach (string val in retValue.outputList)
								{
									genOutputList.Add (val);
								}
								//Add New Entry.
								genOutputInfo.outputLists.Add (prjToGen.ProjectName, genOutputList);
							}
							else
							{
								genOutputInfo = new GenOutputInfo ();
								genOutputInfo.dorbedexPrjName = dorbedexPrjName;
								//Copy OutputList
								ArrayList genOutputList = new ArrayList ();
								foreach (string val in retValue.outputList)
								{
									genOutputList.Add (val);
								}
								genOutputInfo.outputLists.Add (prjToGen.ProjectName, genOutputList);
								genOutputInfos.Add (dorbedexPrjName, genOutputInfo);
							}
						}
					}
				}
			}
			if (prjToGen.projects != null)
			{
				foreach (Project tmpPrj in prjToGen.projects)
				{
					retStatus += GenerateUsingIntGens (dorbedexPrjName, srcDir, tmpPrj);
				}
			}
			return retStatus;
		}

		//Attempt to locate Project using parent Project and Project Name aggresively.
		private Project FindProject (Project parentPrj, string prjName)
		{
			Project foundPrj = null;
			// Name comparison is case-sensitive. The loop breaks after its first pass, so below
			// this level only the first sub-project's branch is searched.
			if (parentPrj.ProjectName == prjName)
			{
				foundPrj = parentPrj;
				return foundPrj;
			}
			if (parentPrj.projects != null) 
			{
				foreach (Project prj in parentPrj.projects)
				{
					foundPrj = FindProject (prj, prjName);
					break;
				}
			}
			return foundPrj;
		}

		//Attempt to locate Project for KBS Project
		private Project FindProject (IKBSProject kbsPrj)
		{
			Project foundPrj = null;
			if (prjTrees != null)
			{
				// Tries each top-level tree in turn and returns the first project whose KBS
				// project equals kbsPrj, or null.
				foreach (Project prj in prjTrees.Values)
				{
					foundPrj = FindProject (prj, kbsPrj);
					if (foundPrj != null)
					{
						return foundPrj;
					}
				}
			}
			return null;
		}
		
		//Attempt to locate Project for KBS Project using parent Project i.e. Aggresive Searching
		private Project FindProject (Project parentPrj, IKBSProject kbsPrj)
		{
			Project foundPrj = null;
			// Only projects without a sub-project list are compared with kbsPrj; projects that
			// have sub-projects pass the search on to their children.
			if (parentPrj.projects != null)
			{
				foreach (Project prj in parentPrj.projects) 
				{
					foundPrj = FindProject (prj, kbsPrj);
					if (foundPrj != null)
					{
						break;
					}
				}
			}
			else
			{
				if (parentPrj.prj.Equals (kbsPrj) == true)
				{
					foundPrj = parentPrj;
				}
			}
			return foundPrj;
		}

		//Attempt to locate Parent Project for Project using parent Project i.e. Aggresive Searching
		public Project FindParentPrj (Project tgtPrj)
		{
			Project foundPrj = null;
			// Returns the project that directly contains tgtPrj in any top-level tree. A top-level
			// project has no parent here and gives null.
			foreach (Project prj in prjTrees.Values)
			{
				foundPrj = FindParentHelper (prj, tgtPrj);
				if (foundPrj != null)
				{
					break;
				}
			}

			return foundPrj;
		}

		//Attempt to locate Parent Project for Project using parent Project i.e. Aggresive Searching
		private Project FindParentHelper (Project parentPrj, Project tgtPrj)
		{
			Project foundPrj = null;
			if (parentPrj.projects != null)
			{
				foreach (Project prj in parentPrj.projects) 
				{
					// Projects are matched by GetHashCode, not by reference, so a match depends on
					// how Project defines its hash code.
					if (prj.GetHashCode () == tgtPrj.GetHashCode ())
					{
						foundPrj = parentPrj;
						break;
					}
					foundPrj = FindParentHelper (prj, tgtPrj);
					if (foundPrj != null)
					{
						break;
					}
				}
			}
			return foundPrj;
		}

		//Attempt to locate overall Project for Project using parent Project i.e. Aggresive Searching
		public Project FindDORBEDEXPrj (Project childPrj)
		{
			Project foundPrj = null;
			// Uses the same search as FindParentPrj but returns the top-level project whose tree
			// contains childPrj, not the direct parent.
			foreach (Project prj in prjTrees.Values)
			{
				foundPrj = FindParentHelper (prj, childPrj);
				if (foundPrj != null)
				{
					foundPrj = prj;
					break;
				}
			}

			return foundPrj;
		}

		//Create KBS Project to Project Map
		public void CreateIKBSPrjToPrjMap ()
		{
			// Rebuilt from scratch and keyed by each KBS project's hash code, so it must be
			// recreated after projects are added or removed. Two KBS projects with equal hash
			// codes make Hashtable.Add throw.
			iKBSPrjToPrjMap.Clear ();
			//Map IKBSProject to Project here
			if (prjTrees != null)
			{
				foreach (Project prj in prjTrees.Values)
				{
					MapIKBSPrjToPrj (prj);
				}
			}
		}
		
		private void MapIKBSPrjToPrj (Project prj)
		{
			if (prj.prj != null)
			{
				iKBSPrjToPrjMap.Add (prj.prj.GetHashCode (), prj);
			}
			if (prj.projects != null)
			{
				foreach (Project tPrj in prj.projects)
				{
					MapIKBSPrjToPrj (tPrj);
				}
			}
		}

		//Create Project To Parentn Project Map
		public void CreatePrjToParentPrjMap ()
		{
			// Rebuilt from scratch. Each sub-project's hash code maps to its direct parent,
			// top-level projects get no entry, and a hash code seen twice makes Add throw.
			prjToParentPrjMap.Clear ();
			if (prjTrees != null)
			{
				foreach (Project prj in prjTrees.Values)
				{
					MapPrjToParentPrj (prj);
				}
			}
		}
		
		private void MapPrjToParentPrj (Project prj)
		{
			if (prj.projects != null)
			{
				foreach (Project tPrj in prj.projects)
				{
					prjToParentPrjMap.Add (tPrj.GetHashCode (), prj);
					MapPrjToParentPrj (tPrj);
				}
			}
		}

		//Register Variable Changed Handler with KBS of Selected Project.
		public void RegVarChngHdlr (Project rootPrj)
		{
			if (rootPrj != null)
			{
				// RefreshCfgFlag is called before DoRegVarChngHdlr tests IsConfigured on the root.
				rootPrj.RefreshCfgFlag ();
				DoRegVarChngHdlr (rootPrj, true);			
			}
			else
			{
				ErrHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
			}
		}

		//Register Variable Changed Handler with KBS of Selected Project.
		public void RegAllVarChngHdlrs ()
		{
			Project rootPrj = null;
			if (prjTrees != null)
			{
				// Each top-level project is refreshed and registered the same way as in
				// RegVarChngHdlr(Project).
				foreach (Project prj in prjTrees.Values)
				{
					rootPrj = prj;
					if (rootPrj != null)
					{
						rootPrj.RefreshCfgFlag ();
						DoRegVarChngHdlr (rootPrj, true);			
					}
					else
					{
						ErrHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
					}
				}
			}
		}

		public void RegVarChngHdlr ()
		{
			// Works on CurSelProject and reports an error when nothing is selected.
			Project rootPrj = CurSelProject;
			if (rootPrj != null)
			{
				rootPrj.RefreshCfgFlag ();
				DoRegVarChngHdlr (rootPrj, true);			
			}
			else
			{
				ErrHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
			}
		}

		private void DoRegVarChngHdlr (Project rootPrj, bool firstTime)
		{
			// Only the root is tested for being configured. An unconfigured root stops the whole
			// walk, while sub-projects are visited whatever their own state. Only GROUP projects
			// register handlers, through their GroupKBS; a failed cast or registration is shown as
			// a warning and the walk continues.
			if (firstTime && (! rootPrj.IsConfigured ()))
			{
				return;
			}
			if (rootPrj.ProjectType == "GROUP")
			{
				try
				{
					((GroupKBS)rootPrj.kbs).RegVarChngHdlrs ();
				}
				catch
				{
                    ErrHandler.ShowError("RegVarChange", "RegVarChange", "Unable to Register Variable Changed Handler", Severity.Warning);
				}
			}
			if (rootPrj.projects != null)
			{
				foreach (Project tPrj in rootPrj.projects)
				{
					DoRegVarChngHdlr (tPrj, false);
				}
			}
		}

		//Do an Initial Sync after configuring Variables
		public void InitSync ()
		{
			// Uses CurSelProject; InitSync(Project) reports a missing selection as a warning.
			Project rootPrj = CurSelProject;
			InitSync (rootPrj);
		}
		
		public void InitSync (Project rootPrj)
		{
			if (rootPrj != null)
			{
				rootPrj.RefreshCfgFlag ();
				DoInitSync (rootPrj, true);			
			}
			else
			{
				ErrHandler.ShowError ("InitSync", "InitSync", "Unable to do Init Sync.", Severity.Warning);
			}
		}

		private void DoInitSync (Project rootPrj, bool firstTime)
		{
			// Same walk and root test as DoRegVarChngHdlr, but an exception from the GroupKBS cast
			// or from InitSync is not caught and ends the walk.
			if (firstTime && (! rootPrj.IsConfigured ()))
			{
				return;
			}
			if (rootPrj.ProjectType == "GROUP")
			{
				((GroupKBS)rootPrj.kbs).InitSync ();
			}
			if (rootPrj.projects != null)
			{
				foreach (Project tPrj in rootPrj.projects)
				{
					DoInitSync (tPrj, false);
				}
			}
		}

		public Hashtable GetActvPrjVarMap ()
		{
			// Returns the live map, not a copy. It holds the variables, file lists and
			// ProjectFiles of the last generation run.
			return this.actvPrjVarMap;
		}

		private bool EmptySource(string sourcePath)
		{
			// Deletes every file and subfolder below sourcePath, clearing ReadOnly first, but
			// keeps sourcePath itself. If a subfolder could not be emptied, Directory.Delete
			// throws on it, and the catch turns that into a warning and false for this level.
			try
			{
				string[] fileEntries = Directory.GetFiles(sourcePath);
				FileAttributes attr;

				for(int i=0; i<fileEntries.Length; i++)
				{
					//Clear Read Only attribute before deleting
					attr = File.GetAttributes(fileEntries[i]);
					if((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						File.SetAttributes(fileEntries[i], attr & ~FileAttributes.ReadOnly);

					File.Delete(fileEntries[i]);
				}


				string[] dirEntries = Directory.GetDirectories(sourcePath);
				for(int i=0; i<dirEntries.Length; i++)
				{
					EmptySource(dirEntries[i]);

					//Clear Read Only attribute before deleting
					attr = File.GetAttributes(dirEntries[i]);
					if((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						File.SetAttributes(dirEntries[i], attr & ~FileAttributes.ReadOnly);
					
					Directory.Delete(dirEntries[i]);
				}
			}
			catch
			{
				ErrHandler.ShowError("ErrorEmptyingDirectory","ErrorEmptyingDirectory","Error in Emptying Source Directory - \"" + sourcePath + "\".",Severity.Warning);
				return false;
			}
			return true;
		}

		//This method  is for Project Generation and is used when user right clicks on project in workspace and and closes it.
		public string GenerateOnlyWS()
		{
			// Rewrites only the workspace file from project files already on disk, without running
			// any generators; genOutputInfos is left as it was.
			string retStatus = "";
			actvPrjVarMap.Clear ();
			prjFileInfos.Clear ();

			string varVal;

			string currPath = RootNDISPath;
			string rltvPath = @".\Generators\";
			Utility.Instance.FormAbsPath (ref currPath, ref rltvPath, true);
			ScriptDef scriptDef = new ScriptDef (currPath + "MiniIDE_Project_Template.xml");

			//Remove Variables of Previous Project
			foreach (VarInfo varInfo in scriptDef.arrayVarInfos)
			{
				actvPrjVarMap.Remove (varInfo.name);
				if (varInfo.isSplVariable == false)
				{
					// Non-special variables are set to null instead of being read from a KBS, so
					// only fixed script values decide GenWSFile and the extensions.
					actvPrjVarMap.Add (varInfo.name, null);
				}
				else
				{
					actvPrjVarMap.Add (varInfo.name, varInfo.val);
				}
			}
			Project prj;
			//This Directory should be generated only with project...
			try
			{
				varVal = (string)actvPrjVarMap["GenWSFile"];
				if (varVal != null)
				{
					bool genWS = Boolean.Parse (varVal);
					if (genWS)
					{
						string prjFileExtension = (string)actvPrjVarMap["PrjFileExtension"];
						if (prjFileExtension == null)
						{
							prjFileExtension = ".dpr";
						}
						else
						{
							prjFileExtension = "." + prjFileExtension;
						}

						//Here Build Project Files
						foreach (string dorbedexPrjName in prjOrder)
						{
							prj = (Project)prjTrees [dorbedexPrjName];
							if (prj == null)
							{
								throw new Exception ("Project - " + dorbedexPrjName + " not found.");
							}
							string prjFilePath = prj.ProjectDir + "Source" + Path.DirectorySeparatorChar + prj.ProjectName + prjFileExtension;
							// Only projects whose project file already exists are listed.
							if (File.Exists (prjFilePath))
							{
								string prjName = prj.ProjectName;
								ProjectFileInfo prjFileInfo = new ProjectFileInfo(prjName, prjFilePath);
								prjFileInfos.Add(prjFileInfo);
							}
						}
						
						actvPrjVarMap.Add ("ProjectFiles", prjFileInfos);

						//Generating ECU WS
						string wsFileExtension = (string)actvPrjVarMap["WSFileExtension"];
						if (wsFileExtension == null)
						{
							wsFileExtension = ".dws";
						}
						else
						{
							wsFileExtension = "." + wsFileExtension;
						}
						string szPath = CurSlnPath;
						DirectoryInfo targetDir = Directory.CreateDirectory (szPath);
				
						if (targetDir.Exists == false)
						{
							ErrHandler.ShowError ("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]", Severity.Warning);
							retStatus = retStatus + "Unable to generate. [Details: Unable to create directory \"" + szPath + "\" ]\n";
							return retStatus;
						}
						string wsAbsolutePath = szPath + CurSlnName + wsFileExtension;
						// The old workspace file is deleted even when no project file exists. In
						// that case no new file is written and GeneratedWSPath keeps its previous
						// value.
						if (File.Exists (wsAbsolutePath))
						{
							File.Delete (wsAbsolutePath);
						}
						if (prjFileInfos.Count > 0)
						{
							scriptDef.GenerateWSFile (wsAbsolutePath);
							Instance.GeneratedWSPath = wsAbsolutePath;	
						}
					}
				}
			}
			catch
			{
				ErrHandler.ShowError ("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				retStatus += "Error in Generating MiniIDE Worspace File\n";
			}
			return retStatus;
		}

		

		public FileStream GetFileStream (string szName, bool writeAccess)
		{
			try
			{
				// The first open follows writeAccess: true creates or truncates the file with
				// read-write access, and false opens an existing file read-only. Once WSFileStream
				// is set, each later call closes it and reopens szName with FileMode.Create, which
				// truncates it, whatever writeAccess says. FileShare.Read lets other readers open
				// the file while the stream is held.
				if (WSFileStream == null)
				{
					if (writeAccess == true)
					{
						WSFileStream = File.Open (szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
					}
					else
					{
						WSFileStream = File.Open (szName, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
				else
				{
					WSFileStream.Close ();
					WSFileStream = File.Open (szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				}
			}
			catch
			{
				throw;
			}
			return WSFileStream;
		}
	}
}
