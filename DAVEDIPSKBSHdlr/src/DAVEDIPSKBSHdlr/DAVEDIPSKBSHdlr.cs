#region using directives
using System;
using System.Collections;
using System.IO;
using iDAvE;

#endregion


namespace DAVEDIPSKBSHdlr
{
    /// <summary>
    /// KBS handler for nodes of Type "DAVEDIPS". ProjectCon keeps one instance for all such
    /// projects and calls OpenKBS before each CreateProject or OpenProject. Every project gets its
    /// own engine object, opened on the KBS file given last.
    /// </summary>
    public class DAVEDIPSKBSHdlr : IKBS, IDisposable
    {
        internal const string DavPrjExtn = ".dav";

        string kbsPath;
        //engine object of each open project, by project file path
        Hashtable engines = new Hashtable();

        public bool OpenKBS(string kbspath)
        {
            kbsPath = kbspath.Replace('\\', Path.DirectorySeparatorChar);
            return File.Exists(kbsPath);
        }

        public IKBSProject CreateProject(string projdir, string projname, string password)
        {
            string projectPath = projdir + projname + DavPrjExtn;
            DAvE2DLL.DAvEInterOp daveIop = OpenEngine();
            if (!daveIop.CreateProject(projdir, projname, password))
            {
                throw new Exception("Unable to create project - \"" + projectPath + "\"");
            }
            engines[projectPath] = daveIop;
            return new DAVEDIPSKBSProject(daveIop, Product, kbsPath, projectPath);
        }

        public IKBSProject OpenProject(string projfile, string password)
        {
            DAvE2DLL.DAvEInterOp daveIop = OpenEngine();
            if (!daveIop.OpenProject(projfile))
            {
                throw new Exception("Unable to open project - \"" + projfile + "\"");
            }
            engines[projfile] = daveIop;
            return new DAVEDIPSKBSProject(daveIop, Product, kbsPath, projfile);
        }

        /// <summary>
        /// KBSPath is the project file path the project was created or opened with.
        /// </summary>
        public bool CloseKBS(string KBSPath, bool bForceClose)
        {
            DAvE2DLL.DAvEInterOp daveIop = (DAvE2DLL.DAvEInterOp)engines[KBSPath];
            if (daveIop != null)
            {
                daveIop.CloseKBS();
                engines.Remove(KBSPath);
            }
            return true;
        }

        public void Dispose()
        {
            foreach (DAvE2DLL.DAvEInterOp daveIop in engines.Values)
            {
                daveIop.CloseKBS();
            }
            engines.Clear();
        }

        /// <summary>
        /// The product is the KBS file name without folder or extension.
        /// </summary>
        private string Product
        {
            get { return Path.GetFileNameWithoutExtension(kbsPath); }
        }

        private DAvE2DLL.DAvEInterOp OpenEngine()
        {
            DAvE2DLL.DAvEInterOp daveIop = new DAvEEngine.DAvEInterOpEngine();
            if (!daveIop.OpenKBS(Product, kbsPath))
            {
                throw new Exception("Unable to open KBS - \"" + kbsPath + "\"");
            }
            return daveIop;
        }
    }
}
