/*
 * Script command that runs its nested commands once for each entry of a list in the active
 * project's variable map: source files, header files or project files. Before each pass it
 * rewrites entries in that same map, such as FileName, FilePath, ProjectName and LoopCount, so the
 * nested commands run with those entries set while they write to the shared stream. The static
 * count lets one loop carry on the numbering of the loop before it.
 */
using System;
using System.IO;
using System.Collections;


namespace DAvE3FxCore
{
	public class LoopCmd : ScriptDefCmd
	{
		/// <summary>
		/// Count reached by the last loop that ran, shared by all LoopCmd instances. A loop with
		/// contWithPrevLoop starts from it; any other loop resets it to 0 first.
		/// </summary>
		static int curLoopCount = 0;
	
		/// <summary>
		/// Nested commands, run in list order on every pass.
		/// </summary>
		public ArrayList arrayScriptDefCmd;

		private string on;
		private string filter;
		private string filterValue;
		private bool modify;
		private bool contWithPrevLoop;

		public LoopCmd(string paramOn, string paramFilter, string paramFilterVal, bool paramModify, bool paramContWithPrevLoop)
		{
			on = paramOn;
			filter = paramFilter;
			filterValue = paramFilterVal;
			modify = paramModify;
			contWithPrevLoop = paramContWithPrevLoop;

			arrayScriptDefCmd = new ArrayList();
		}

		public override void proc(StreamWriter paraStreamFile)
		{
			Hashtable varMap = WorkspaceMgr.Instance.GetActvPrjVarMap();

			// "SettingsInfo" or any unknown value runs nothing.
			switch(on)
			{
				case "SourceFiles":
					int I = 0;
					ArrayList sourceFilesList = (ArrayList)varMap["SourceFiles"];

					// A missing list ends the command without changing curLoopCount.
					if(sourceFilesList == null)
						return;

					// Example: if the previous loop ended at 3, a continuing loop numbers its
					// first file 4; otherwise it starts at 1.
					if(contWithPrevLoop)
						I = curLoopCount;
					else
						curLoopCount = 0;

					foreach(string path in sourceFilesList)
					{
						I++;
						FileInfo pathInfo= new FileInfo(path);
						
						// Remove comes before Add because Hashtable.Add throws on an existing key,
						// and Remove does nothing when the key is absent.
						varMap.Remove("FileName");
						varMap.Add("FileName", pathInfo.Name);
						
						varMap.Remove("FilePath");
						string filePathRelative = (string)varMap["FilePathRelative"];
						if(filePathRelative == null)
						{
							filePathRelative = "False";
						}
						// FilePathRelative defaults to "False"; Boolean.Parse accepts "True" or
						// "False" in any case and throws on any other text.
						bool filePathRel = Boolean.Parse(filePathRelative);
						if(filePathRel)
						{
                            // Example: "/Prj/Source/main.c" gives "main.c" when "/Prj/" is the
                            // ProjectDir of the project being generated.
                            varMap.Add("FilePath", pathInfo.FullName.Replace(WorkspaceMgr.Instance.genProject.ProjectDir + "Source" + Path.DirectorySeparatorChar, ""));
						}
						else
						{
						varMap.Add("FilePath", pathInfo.FullName);
						}
						
						varMap.Remove("FileType");
						varMap.Add("FileType", "C"); 
						
						varMap.Remove("LoopCount");
						varMap.Add("LoopCount", I.ToString());

						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							cmd.proc(paraStreamFile);
						}
					}

					// Stored after the loop, so a later continuing loop picks up from the last
					// number used.
					curLoopCount = I;

					break;
				// Same steps as SourceFiles, but FileType is set to "H".
				case "HeaderFiles":
					int J = 0;
					ArrayList headerFilesList = (ArrayList)varMap["HeaderFiles"];

					if(headerFilesList == null)
						return;

					if(contWithPrevLoop)
						J = curLoopCount;
					else
						curLoopCount = 0;

					foreach(string path in headerFilesList)
					{
						J++;
						
						FileInfo pathInfo= new FileInfo(path);
						
						varMap.Remove("FileName");
						varMap.Add("FileName", pathInfo.Name);
						
						varMap.Remove("FilePath");
						string filePathRelative = (string)varMap["FilePathRelative"];
						if(filePathRelative == null)
						{
							filePathRelative = "False";
						}
						bool filePathRel = Boolean.Parse(filePathRelative);
						if(filePathRel)
						{
                            varMap.Add("FilePath", pathInfo.FullName.Replace(WorkspaceMgr.Instance.genProject.ProjectDir + "Source" + Path.DirectorySeparatorChar, ""));
						}
						else
						{
							varMap.Add("FilePath", pathInfo.FullName);
						}
						
						varMap.Remove("FileType");
						varMap.Add("FileType", "H");
						
						varMap.Remove("LoopCount");
						varMap.Add("LoopCount", J.ToString());

						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							cmd.proc(paraStreamFile);
						}
					}

					curLoopCount = J;

					break;
				
				// The entries here are ProjectFileInfo objects, not path strings. ActProject is
				// "Yes" for the entry whose name matches the current active project, ignoring
				// case.
				case "ProjectFiles":
					int K = 0;
					ArrayList projFilesList = (ArrayList)varMap["ProjectFiles"];

					if(projFilesList == null)
						return;

					if(contWithPrevLoop)
						K = curLoopCount;
					else
						curLoopCount = 0;

					foreach(ProjectFileInfo prjFileInfo in projFilesList)
					{
						K++;

						varMap.Remove("ProjectName");
						varMap.Add("ProjectName", prjFileInfo.name);
							
						varMap.Remove("ProjectPath");

						string prjFilePathRel = (string)varMap["PrjFilePathRelative"];
						if(prjFilePathRel == null)
						{
							prjFilePathRel = "False";
						}
						bool prjFilePathRelative = Boolean.Parse(prjFilePathRel);
						if(prjFilePathRelative)
						{
							// Removes the current solution path from the project path when
							// PrjFilePathRelative is true.
							varMap.Add("ProjectPath", prjFileInfo.path.Replace(WorkspaceMgr.Instance.CurSlnPath,""));
						}
						else
						{
							varMap.Add("ProjectPath", prjFileInfo.path);
						}
	
						if(varMap.Contains("ActProject"))
						{
							varMap.Remove("ActProject");
						}
						
						if(WorkspaceMgr.Instance.CurActiveProject.ProjectName.ToUpper() == prjFileInfo.name.ToUpper())
							varMap.Add("ActProject", "Yes");
						else
							varMap.Add("ActProject", "No");

						varMap.Remove("LoopCount");

						varMap.Add("LoopCount", K.ToString());

						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							cmd.proc(paraStreamFile);
						}
					}

					curLoopCount = K;

					break;

				case "SettingsInfo":
					break;
			}
		}
	}
}
