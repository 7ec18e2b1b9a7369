using System;
using System.Collections;
using System.IO;
using System.Xml;
using DAvE3FxCore;
using DAvE3GUI;
using iDAvE;
using Microsoft.Win32;
using Xunit;

namespace Tests.Workspace
{
    /// <summary>
    /// The workspace and project jobs as the main window joins them: projects on the sample
    /// workbook node (kbs/Nodes/SPGSample.ndis) made through ProjectCon, saved, closed and
    /// reopened through WorkspaceMgr, in a workspace folder of their own.
    /// </summary>
    public class WorkspaceTests : IDisposable
    {
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs")) + Path.DirectorySeparatorChar;

        readonly WorkspaceMgr ws = WorkspaceMgr.Instance;
        readonly string wsDir;
        readonly ArrayList errors = new ArrayList();

        public WorkspaceTests()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelrebex Technologies\DAvE Drive"))
            {
                key.SetValue("ROOTNDISPATH", KbsRoot);
            }
            ws.RootNDISPath = "";
            ws.FormKTree();
            wsDir = Path.Combine(Path.GetTempPath(), "ws-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(wsDir);
            ws.CurSlnPath = wsDir;
            ws.CurSlnName = "Ws";
            ws.curWSSavedOnce = false;
            ws.ErrHandler.errDispDelegate = delegate(ErrorInfo info) { errors.Add(info.ErrorSource + ": " + info.ErrorDesc); };
        }

        public void Dispose()
        {
            ws.ErrHandler.errDispDelegate = null;
            if (ws.WSFileStream != null)
                ws.WSFileStream.Close();
            ws.WSFileStream = null;
            foreach (Project p in ws.prjTrees.Values)
                if (p.ProjectFileStream != null)
                    p.ProjectFileStream.Close();
            ws.prjOrder.Clear();
            ws.ResetWSInformation();
            ws.curWSSavedOnce = false;
            try { Directory.Delete(wsDir, true); } catch { }
        }

        /// <summary>
        /// A project as New Project and the choice of the SPG node make it: its own folder in the
        /// workspace, the node's project inside it, registered and listed in the workspace.
        /// </summary>
        Project NewProject(string name)
        {
            Project top = new Project();
            top.ProjectName = name;
            top.ProjectDir = wsDir + name + Path.DirectorySeparatorChar;
            ProjectInfo info = new ProjectInfo();
            info.PrjName = name;
            ws.prjInfos.Add(name, info);
            KTreeNode node = ws.kTreeRoot.SearchKTreeNode("SPGSample");
            Project kbsPrj = new ProjectCon().CreateProject(name, node.ndInfo.name, top.ProjectDir, ref node, true);
            Utility.Instance.AddPrjToParentPrj(ref top, ref kbsPrj);
            ws.AddProject(name, ref top);
            ws.prjOrder.Add(name);
            return top;
        }

        [Fact]
        public void ProjectIsSavedClosedAndReopenedWithItsValues()
        {
            Project top = NewProject("Motor");
            ws.CurActiveProject = top;
            Assert.Equal(Validation.ValidationCode.OK, top.projects[0].prj.PutVar("Freq", "30").code);
            ws.SaveWorkspace();
            // The file name the readers (Open Workspace, Open Project) build.
            string prjFile = top.ProjectDir + top.ProjectName + ".davprj";
            Assert.True(File.Exists(prjFile));
            Assert.True(File.Exists(top.ProjectDir + "Configuration" + Path.DirectorySeparatorChar + "SPGSample.xls"));

            ws.CloseWorkspace(false);
            Assert.Empty(ws.prjTrees);

            Project parent = null;
            Project reopened = new ProjectCon().OpenProject("Motor", prjFile, ref parent);
            Assert.NotNull(reopened);
            Assert.Equal(top.ProjectDir, reopened.ProjectDir);
            Assert.True(reopened.IsConfigured());
            Assert.Equal("SPGSample", reopened.projects[0].ProjectName);
            Assert.Equal(30.0, reopened.projects[0].prj.GetVar("Freq"));
            Assert.Equal(2, reopened.projects[0].prj.GetModules().Length);
            Assert.Empty(errors);
            reopened.projects[0].prj.Close(false);
            reopened.ProjectFileStream.Close();
        }

        [Fact]
        public void WorkspaceFileListsItsProjectsInOrderWithTheActiveOne()
        {
            NewProject("Motor");
            ws.CurActiveProject = NewProject("Pump");
            ws.SaveWorkspace();
            ws.WSFileStream.Close();
            ws.WSFileStream = null;

            XmlDocument doc = new XmlDocument();
            doc.Load(wsDir + "Ws.davws");
            XmlNodeList infos = doc.SelectNodes("/DAvEWorkspace/Projects/ProjectInfo");
            Assert.Equal(2, infos.Count);
            Assert.Equal("Motor", infos[0].Attributes["Name"].Value);
            Assert.Equal("No", infos[0].Attributes["ActivePrj"].Value);
            Assert.Equal("Pump", infos[1].Attributes["Name"].Value);
            Assert.Equal("Yes", infos[1].Attributes["ActivePrj"].Value);
            // Dir is relative to the workspace, as Open Workspace resolves it.
            string dir = infos[1].Attributes["Dir"].Value;
            Assert.StartsWith(@".\", dir);
            Assert.True(File.Exists(dir.Replace(@".\", wsDir) + "Pump.davprj"));
            Assert.Empty(errors);
        }
    }
}
