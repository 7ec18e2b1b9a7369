/*
 * Packs a KBS node tree into a cabinet file and unpacks one into a folder, using the native
 * Compress and DeCompress entries of CabinetOp.dll. PackKBS gathers the tree's files with
 * GetNodeFiles and hands them to CompressCab. UnPackKBS extracts into a new temp folder, builds a
 * FileStatus list of targets (asking the user about existing files), copies them and deletes the
 * temp folder. Both show a modal ProgressBar on a second thread through the static prbar. The
 * order is always: create prbar, start the thread, do the work, set ProcessFinished and close,
 * then Join.
 */
namespace DAvE3GUI
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.IO;
	using System.Collections;

	using DAvE3FxCore;
	
	public class CompDecomp
	{
		public CompDecomp()
		{
		}
		
		/// <summary>
		/// Maps each file under initDir (the extraction folder) to the same relative place under
		/// subDir by text replacement. It records a FileState per file. dResult carries the user's
		/// last answer across files, so a "to all" answer or Cancel stops further prompts.
		/// </summary>
		public class FileStatus
		{
			
			private string initDir;
			private string subDir;
			private ArrayList fileList;
			private string InitDir
			{
				get{return initDir;}
			}
			private string SubDir
			{
				get{return subDir;}
			}
			public ArrayList FileList
			{
				get{return fileList;}
			}
			public int FileCount
			{
				get{return fileList.Count;}
			}
			/// <summary>
			/// Starts as YES, so files whose target does not exist are listed without any prompt
			/// until the user answers otherwise.
			/// </summary>
			public DIALOGRESULT dResult = DIALOGRESULT.YES;

			public FileStatus(string initDir,string subDir)
			{
				this.initDir = initDir;
				this.subDir = subDir;
				this.fileList = new ArrayList();
			}

			public void AddFile(string fileName)
			{
			
				string absFilePath = fileName;
				// Replace swaps every occurrence of the initDir text, not only the prefix. For
				// example, "C:\T\tmp1\a\f.ndis" with initDir "C:\T\tmp1\" and subDir "D:\K\"
				// becomes "D:\K\a\f.ndis".
				absFilePath = absFilePath.Replace(this.InitDir,this.SubDir);
				FileInfo fInfo = new FileInfo(absFilePath);
				if(fInfo.Exists)
				{
					FileCopyDialog dlg=null;
					// The user is asked only when the target already exists and no sticky answer
					// (YESTOALL, NOTOALL, CANCEL) has been given.
					if(dResult != DIALOGRESULT.YESTOALL && dResult != DIALOGRESULT.NOTOALL && dResult != DIALOGRESULT.CANCEL)
					{
						dlg =new FileCopyDialog();
						dlg.SetLabel = absFilePath;
						dlg.ShowDialog();
						dResult = dlg.Result;
					}
				}
				// On YES the overwrite flag equals whether the target exists. On NO it is false.
				// After CANCEL nothing more is added.
				if(dResult == DIALOGRESULT.YES || dResult ==DIALOGRESULT.YESTOALL ) 
				{
					this.FileList.Add(new FileState(absFilePath,fInfo.Exists,fInfo.Exists));
				}
				else if(dResult == DIALOGRESULT.NO ||dResult == DIALOGRESULT.NOTOALL)
				{
					this.FileList.Add(new FileState(absFilePath,fInfo.Exists,false));
				}
			}		

			/// <summary>
			/// Recovers the source path by the reverse replacement. An existing target has its
			/// read-only flag cleared and is copied over only when overWrite is set. A new target
			/// gets its directory created first.
			/// </summary>
			public void CopyFile(FileState fState)
			{
				string sourceFile = fState.fileName.Replace(this.SubDir,this.initDir);
				if(fState.isExists)
				{
					FileAttributes atr = File.GetAttributes(fState.fileName);
					if((atr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						File.SetAttributes(fState.fileName, atr & ~FileAttributes.ReadOnly);
					if(fState.overWrite)
						File.Copy(sourceFile,fState.fileName,fState.overWrite);

				}
				else
				{
					FileInfo copFInfo = new FileInfo(fState.fileName);
					if(!copFInfo.Directory.Exists)
						Directory.CreateDirectory(copFInfo.Directory.FullName);
					File.Copy(sourceFile,fState.fileName,fState.overWrite);

				}
			}

			/// <summary>
			/// A cancelled run returns before any copying. Otherwise every file is tried, and any
			/// exception from CopyFile puts that file on the list reported in the message, numbered
			/// from 1.
			/// </summary>
			public void CopyFiles(ref string message)
			{
				message = null;
				ArrayList lockedFileList = new ArrayList();
				if(dResult == DIALOGRESULT.CANCEL)
				{
					message = "KBS Installation was cancelled by user.";
					return;
				}
				foreach(FileState fState in FileList)
				{
					try
					{
						CopyFile(fState);
					}
					catch
					{
						lockedFileList.Add(fState.fileName);
						continue;
					}
				}
				if(lockedFileList.Count == 0)
				{
					message = "KBS Installation  Successful.";
					return;
				}
				message = "KBS Installation Successful.Following Files are not updated because they are currently being accessed by another processes.\n\n";
				int count = 1;
				foreach(string file in lockedFileList)
				{
					message = message + count + " :" + file + "\n";
					count++;
				}
			}
			/// <summary>
			/// Recursive: the files of a folder come first, then each subfolder. AddFile prompts
			/// therefore appear in that order. A missing folder adds nothing.
			/// </summary>
			public void AddToList(string dirName)
			{
				DirectoryInfo di = new DirectoryInfo(dirName);
				if(di.Exists)
				{
					FileInfo[] files= di.GetFiles();
					for(int i = 0;i<files.Length;i++)
						this.AddFile(files[i].FullName);
					DirectoryInfo[] dirs = di.GetDirectories();
					for(int i=0;i<dirs.Length;i++)
						this.AddToList(dirs[i].FullName);
				}
			}

		}

		/// <summary>
		/// Target path, whether it existed when listed, and whether an existing target may be
		/// replaced.
		/// </summary>
		public class FileState
		{
			public string fileName;
			public bool isExists;
			public bool overWrite;
			public FileState(string name,bool isExists,bool overWrite)
			{
				this.fileName = name;
				this.isExists = isExists;
				this.overWrite = overWrite;
			}
		}
		
		private const string cabDllPath="CabinetOp.dll";
		private static ProgressBar prbar=null;

		[DllImport(cabDllPath ,EntryPoint="DeCompress")]
		private static extern bool DeCompress(string cabFullPath, string destnFolder,ref string errMessage);
		[DllImport(cabDllPath, EntryPoint="Compress")]
		private static extern bool Compress(int numFiles, string[] files, string cabName, string baseFolder, ref string errMessage);
	
		/// <summary>
		/// The destination folder is created first; this has no effect if it already exists. Any
		/// exception, including failure to load the native library, becomes a false result and its
		/// message.
		/// </summary>
		public static bool DeCompressCab(string cabFullPath, string destnFolder, ref string errMessage)
		{
			bool bRetVal = false;
			try
			{
				Directory.CreateDirectory(destnFolder);
				bRetVal = DeCompress(cabFullPath, destnFolder, ref errMessage);
			}
			catch(Exception e)
			{
				bRetVal=false;
				errMessage = e.Message;
			}
			return bRetVal;
		}

		// must be called only by PackKBS method
		private static bool CompressCab(string[] files, string cabName, string baseFolder, ref string errMessage)
		{
			bool bRetVal = false;
			try
			{
				// A missing output folder is created. An existing one is first cleared of files
				// matching the cab name plus any suffix: "pack.cab" gives the pattern "pack*.cab",
				// which also deletes "pack1.cab".
				FileInfo cabFInfo = new FileInfo(cabName);
				if(!cabFInfo.Directory.Exists)
					Directory.CreateDirectory(cabFInfo.Directory.FullName);
				else
				{
					string remString = cabFInfo.Name.Replace(cabFInfo.Extension,"");
					string searchPattern = remString + "*" + cabFInfo.Extension;
					FileInfo[] fInfo = cabFInfo.Directory.GetFiles(searchPattern);
					foreach(FileInfo lf in fInfo)
					{
						File.Delete(lf.FullName);
					}
				}
				bRetVal = Compress(files.Length, files, cabName, baseFolder,ref errMessage );
			}
			catch(Exception e)
			{
				bRetVal = false;
				errMessage = e.Message;
			}
			return bRetVal;
		}

		/// <summary>
		/// Recursively collects file paths, skipping any already in the list by exact string
		/// equality, so repeated folders add nothing twice.
		/// </summary>
		private static void AddToList(string dirName, ArrayList al )
		{
			DirectoryInfo di = new DirectoryInfo(dirName);
			if(di.Exists)
			{
				FileInfo[] files= di.GetFiles();
				for(int i = 0;i<files.Length;i++)
					if(al.IndexOf(files[i].FullName)== -1)
						al.Add(files[i].FullName);

				DirectoryInfo[] dirs = di.GetDirectories();
				for(int i=0;i<dirs.Length;i++)
					AddToList(dirs[i].FullName,al);
			}
		}
		
		/// <summary>
		/// Runs on its own thread; ShowDialog blocks that thread until the form is closed. The
		/// worker creates prbar before the thread starts and sets ProcessFinished to close it.
		/// </summary>
		private static void ShowCompProgressBar()
		{
			prbar.Message      = "Compressing KBS";
            prbar.Caption      = "KBS Compression";
		    prbar.Cursor       = Cursors.WaitCursor;
			prbar.ShowDialog();
		}
		/// <summary>
		/// The decompression counterpart, used for both the extraction and the copy phase of
		/// UnPackKBS.
		/// </summary>
		private static void ShowDeCompProgressBar()
		{
			prbar.Message      = "Decompressing KBS";
            prbar.Caption      = "KBS Decompression";
		    prbar.Cursor       = Cursors.WaitCursor;
			prbar.ShowDialog();
		}

		/// <summary>
		/// Adds the node's NDIS file, its icon and a "Highlight" icon variant when they exist, and
		/// the node's folder contents. It then recurses into each child in kTreeNodes. A KBS node
		/// contributes the folder that holds its resolved file. GROUP and SELECTION nodes use the
		/// resolved path itself as the folder. Other types add no folder.
		/// </summary>
		private static void GetNodeFiles(KTreeNode curKTreeNode, ArrayList al)
		{
			string nodeFolder = null;
           	string path = curKTreeNode.NDISFilePath;
            string fPath = curKTreeNode.ndInfo.tgtPath;
			string iconPath = curKTreeNode.ndInfo.icon;
			al.Add(curKTreeNode.NDISFilePath);
			Utility.Instance.FormAbsPath(ref path, ref fPath, true);
			switch(curKTreeNode.ndInfo.type)
			{
				case "KBS":
					FileInfo fInf = new FileInfo(path);
					nodeFolder = fInf.Directory.FullName;
					break;
				case "GROUP":
				case "SELECTION":
					nodeFolder = path;
					break;
				default:
					break;
			}
			path = curKTreeNode.NDISFilePath;
            Utility.Instance.FormAbsPath(ref path, ref iconPath, true);
			// The resolved icon location is read back from path, as for the node folder above.
			iconPath = path;
			FileInfo iInf = new FileInfo(iconPath);
			if(iInf.Exists)
			{
				al.Add(iconPath);
				int findIdx = iconPath.IndexOf(".");
				if(findIdx != -1)
				{
					// The suffix goes before the first dot anywhere in the full path, so
					// "C:\x\icon.ico" becomes "C:\x\iconHighlight.ico".
					iconPath = iconPath.Insert(findIdx,"Highlight");
					iInf = new FileInfo(iconPath);
					if(iInf.Exists)
						al.Add(iconPath);
				}
			}
			if(nodeFolder != null)
				AddToList(nodeFolder, al); 		
			foreach(DictionaryEntry de in curKTreeNode.kTreeNodes)
				GetNodeFiles( (KTreeNode)de.Value,al);
		}


		/// <summary>
		/// Success is not returned. The caller learns the outcome only from message. kbsPath is
		/// passed to the native call as the base folder for the packed files.
		/// </summary>
		public static void PackKBS(KTreeNode curSelKTreeNode, string kbsPath, string outCabFile, out string message)
		{

			#region To Check For ReadOnly Attribute
			FileInfo cabFInfo = new FileInfo(outCabFile);
			// A read-only flag on an existing output file is cleared before packing.
			if(cabFInfo.Exists)
			{
				FileAttributes atr = File.GetAttributes(outCabFile);
				if((atr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					File.SetAttributes(outCabFile, atr & ~FileAttributes.ReadOnly);
			}
			#endregion

			ArrayList al = new ArrayList();
			GetNodeFiles(curSelKTreeNode, al);
			string[] sourceFiles = (string[]) al.ToArray(typeof(string));
            
			string errMessage=new String(' ',256);
            
			prbar = new ProgressBar();
			System.Threading.Thread compPgrThread = new System.Threading.Thread(new System.Threading.ThreadStart(CompDecomp.ShowCompProgressBar));
			compPgrThread.Start();
			try
			{
                CompressCab(sourceFiles, outCabFile, kbsPath, ref errMessage);
			}
			catch(System.Exception e)
			{
				errMessage = e.Message;
			}

			try
			{
                // The progress form closes itself on its own thread once ProcessFinished is set.
                if(prbar != null)
                {
					// Setting ProcessFinished lets the progress form close on its own thread. Join
					// then waits for that thread, and any error here is ignored.
					prbar.ProcessFinished = true;
                    prbar.Close();
                }
                compPgrThread.Join();
			}
			catch
			{
			}

	        message = errMessage;
		}

		/// <summary>
		/// Reads the RootNDISPath value under a local-machine key named after the product. baseDir
		/// stays null when the key or the value is missing, or when the value is not a string.
		/// Registry names are case-insensitive, so the upper-casing does not change the lookup.
		/// </summary>
		public static void RetrieveRootNDISDir(out string baseDir)
		{
			baseDir = null;
			Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.LocalMachine;
			string regDAvEPath = @"SOFTWARE\Pelrebex Technologies\" + Application.ProductName;
			Microsoft.Win32.RegistryKey RegDAvE = HKLM.OpenSubKey(regDAvEPath.ToUpper());
			string infName = "RootNDISPath";
			if(RegDAvE == null)
			{
				baseDir = null;
				return;
			}
			try
			{
				baseDir = (string) RegDAvE.GetValue(infName.ToUpper());
			}
			catch
			{
				baseDir = null;
			}
			
		}

		/// <summary>
		/// Runs in three phases: extract into a fresh temp folder, list targets with overwrite
		/// prompts, then copy. Each phase that does work shows its own progress window. errMessage
		/// ends up holding the decompression error or the copy summary.
		/// </summary>
		public static void UnPackKBS(string cabPath, string extractToFol, out string errMessage)
		{
			errMessage=new String(' ',256);
			bool succeeded = false;
			
			string tempDir = GetTempDir();
			DirectoryInfo dInf = new DirectoryInfo(tempDir);
			// GetTempDir returns a new name, but any leftover folder with that name is removed so
			// the extraction starts empty.
			if(dInf.Exists)
				System.IO.Directory.Delete(tempDir,true);

			prbar = new ProgressBar();
			System.Threading.Thread decompPgrThread = new System.Threading.Thread(new System.Threading.ThreadStart(CompDecomp.ShowDeCompProgressBar));
			decompPgrThread.Start();
			try
			{
				succeeded = DeCompressCab(cabPath,tempDir,ref errMessage);
			}
			catch(System.Exception e)
			{
				errMessage = e.Message;
			}

			try
			{
                if(prbar != null)
                {
                    prbar.ProcessFinished = true;
                    prbar.Close();
                }
                decompPgrThread.Join();
			}
			catch
			{
			}
			// When extraction fails the method stops here, before any prompts or copying.
			if(!succeeded)
				return;
			FileStatus fStatus = new FileStatus(tempDir,extractToFol);
			// Errors while listing are swallowed, so files listed before the error are still
			// copied.
			try
			{ 
				fStatus.AddToList(tempDir);
			}
			catch(System.Exception)
			{	
			}


			prbar = new ProgressBar();
			decompPgrThread = new System.Threading.Thread(new System.Threading.ThreadStart(CompDecomp.ShowDeCompProgressBar));
			decompPgrThread.Start();
			
			// Replaces errMessage with the copy summary, or with the cancel text when the user
			// chose Cancel.
			fStatus.CopyFiles(ref errMessage);

			try
			{
                if(prbar != null)
                {
                    prbar.ProcessFinished = true;
                    prbar.Close();
                }
                decompPgrThread.Join();
			}
			catch
			{
			}
			System.IO.Directory.Delete(tempDir,true);
		}

		/// <summary>
		/// GetTempFileName creates a unique empty file, which is deleted at once. Its name without
		/// the extension becomes a folder under the temp path: "C:\Temp\tmp1A2.tmp" gives
		/// "C:\Temp\tmp1A2\". The folder itself is created later, by DeCompressCab.
		/// </summary>
		public static string GetTempDir()
		{
			
			string tempDir = Path.GetTempFileName();
			File.Delete(tempDir);
			FileInfo fInf = new FileInfo(tempDir);
			string fName = fInf.Name;
			string remName = fName.Replace(fInf.Extension,string.Empty);
	
			return (Path.GetTempPath()+remName+Path.DirectorySeparatorChar);
		}


	}

}
