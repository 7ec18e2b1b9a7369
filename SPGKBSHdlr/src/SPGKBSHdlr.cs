using System;
using System.IO;

using iDAvE;

namespace SPGKBSHdlr
{
	/// <summary>
	/// Handler of the workbook knowledge bases, one instance per KBS type (ProjectCon caches it).
	/// OpenKBS remembers the knowledge-base workbook; a project is a copy of it in the project
	/// folder, named after the project.
	/// </summary>
	public class SPGKBSHdlr : IKBS, IDisposable
	{
		// Extension of the project copy, saved in the Excel 97-2003 format.
		public const string SPGKbsExtn = ".xls";

		string kbsPath = string.Empty;

		//Paths reach the handler with '\' separators.
		private static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public bool OpenKBS(string kbspath)
		{
			if (kbspath == null || !File.Exists(LocalPath(kbspath)))
				return false;
			kbsPath = kbspath;
			return true;
		}

		public bool CloseKBS(string KBSPath, bool bForceClose)
		{
			kbsPath = string.Empty;
			return true;
		}

		// The project file is projdir + projname + SPGKbsExtn, so projdir ends with a separator.
		public IKBSProject CreateProject(string projdir, string projname, string password)
		{
			string projfile = projdir + projname + SPGKbsExtn;
			File.Copy(LocalPath(kbsPath), LocalPath(projfile), true);
			return OpenProject(projfile, password);
		}

		public IKBSProject OpenProject(string projfile, string password)
		{
			SpreadsheetGear.IWorkbook book = SpreadsheetGear.Factory.GetWorkbook(projfile);
			return new SPGKBSProjectHdlr(projfile, book, kbsPath);
		}

		public void Dispose()
		{
			kbsPath = string.Empty;
			GC.SuppressFinalize(this);
		}
	}
}
