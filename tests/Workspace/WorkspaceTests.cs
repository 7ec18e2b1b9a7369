/*
 * Tests how projects and workspaces are saved, closed and reopened. They drive the shared
 * WorkspaceMgr singleton directly, and through a main window built by MainWindowTests for the menu
 * steps. The constructor sets the knowledge base root and forms the node tree, then gives each
 * test a fresh temporary workspace folder named "Ws". Dispose releases the file streams and resets
 * the singleton, so the next test starts clean. Most tests build their projects with NewProject,
 * and each asserts that Record caught no reported error.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DAvE3FxCore;
using DAvE3GUI;
using iDAvE;
using Microsoft.Win32;
using Tests.Gui;
using Xunit;

namespace Tests.Workspace
{
    /// <summary>
    /// The workspace and project jobs as the main window joins them: projects on the sample
    /// workbook node (kbs/Nodes/SPGSample.ndis) or the Variants node made through ProjectCon,
    /// saved, closed and reopened through WorkspaceMgr, in a workspace folder of their own.
    /// </summary>
    public class WorkspaceTests : IDisposable
    {
        /// <summary>
        /// Absolute path of the kbs folder one level above the test binaries, ending in a
        /// separator.
        /// </summary>
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs")) + Path.DirectorySeparatorChar;

        /// <summary>
        /// The manager is a singleton, so everything set on it outlives the test and Dispose must
        /// undo it.
        /// </summary>
        readonly WorkspaceMgr ws = WorkspaceMgr.Instance;
        readonly string wsDir;
        readonly ArrayList errors = new ArrayList();

        public WorkspaceTests()
        {
            // CreateSubKey opens the key or creates it, and writing under LocalMachine needs the
            // rights to do so. The root is stored before FormKTree runs below.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelrebex Technologies\DAvE Drive"))
            {
                key.SetValue("ROOTNDISPATH", KbsRoot);
            }
            ws.RootNDISPath = "";
            ws.FormKTree();
            // A new GUID folder per test instance keeps tests from seeing each other's files. The
            // trailing separator lets names be appended directly, as in wsDir + name.
            wsDir = Path.Combine(Path.GetTempPath(), "ws-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(wsDir);
            ws.CurSlnPath = wsDir;
            ws.CurSlnName = "Ws";
            // Cleared so that no earlier test's saved state carries into this one.
            ws.curWSSavedOnce = false;
            // Errors go into the list instead of being shown, so tests can assert on them.
            ws.ErrHandler.errDispDelegate = Record;
        }

        /// <summary>
        /// Keeps the errors reported; the main window's log takes them over when it is made.
        /// </summary>
        internal void Record(ErrorInfo info)
        {
            errors.Add(info.ErrorSource + ": " + info.ErrorDesc);
        }

        /// <summary>
        /// Streams are closed before the folder is deleted, since open files would block the
        /// delete. A failed delete is ignored so cleanup cannot fail a test.
        /// </summary>
        public void Dispose()
        {
            ws.ErrHandler.errDispDelegate = null;
            if (ws.WSFileStream != null)
                ws.WSFileStream.Close();
            ws.WSFileStream = null;
            // Runs before ResetWSInformation, while prjTrees still holds the projects whose files
            // are open.
            foreach (Project p in ws.prjTrees.Values)
                if (p.ProjectFileStream != null)
                    p.ProjectFileStream.Close();
            ws.prjOrder.Clear();
            ws.ResetWSInformation();
            ws.curWSSavedOnce = false;
            try { Directory.Delete(wsDir, true); } catch { }
        }

        /// <summary>
        /// A project as New Project and the choice of a node (the SPG node unless another is
        /// named) make it: its own folder in the workspace, the node's project inside it,
        /// registered and listed in the workspace.
        /// </summary>
        internal Project NewProject(string name, string nodeName = "SPGSample")
        {
            // The top project is only a container; the node's project becomes its child. For name
            // "Motor", ProjectDir is wsDir + "Motor" + separator.
            Project top = new Project();
            top.ProjectName = name;
            top.ProjectDir = wsDir + name + Path.DirectorySeparatorChar;
            ProjectInfo info = new ProjectInfo();
            info.PrjName = name;
            ws.prjInfos.Add(name, info);
            // An unknown node name gives null here and a NullReferenceException on the next line.
            KTreeNode node = ws.kTreeRoot.SearchKTreeNode(nodeName);
            Project kbsPrj = new ProjectCon().CreateProject(name, node.ndInfo.name, top.ProjectDir, ref node, true);
            // After linking, the node project is top.projects[0], which the tests read.
            Utility.Instance.AddPrjToParentPrj(ref top, ref kbsPrj);
            ws.AddProject(name, ref top);
            // prjOrder fixes the order in which the workspace file lists the projects.
            ws.prjOrder.Add(name);
            return top;
        }

        [Fact]
        public void ProjectIsSavedClosedAndReopenedWithItsValues()
        {
            Project top = NewProject("Motor");
            ws.CurActiveProject = top;
            // Freq is given as the string "30" and later read back as the number 30.0.
            Assert.Equal(Validation.ValidationCode.OK, top.projects[0].prj.PutVar("Freq", "30").code);
            ws.SaveWorkspace();
            // The file name the readers (Open Workspace, Open Project) build.
            string prjFile = top.ProjectDir + top.ProjectName + ".davprj";
            Assert.True(File.Exists(prjFile));
            Assert.True(File.Exists(top.ProjectDir + "Configuration" + Path.DirectorySeparatorChar + "SPGSample.xls"));

            // Closing empties prjTrees, so the reopen below must work from the files alone.
            ws.CloseWorkspace(false);
            Assert.Empty(ws.prjTrees);

            Project parent = null;
            // A null parent opens the project on its own, outside any workspace.
            Project reopened = new ProjectCon().OpenProject("Motor", prjFile, ref parent);
            Assert.NotNull(reopened);
            Assert.Equal(top.ProjectDir, reopened.ProjectDir);
            Assert.True(reopened.IsConfigured());
            Assert.Equal("SPGSample", reopened.projects[0].ProjectName);
            Assert.Equal(30.0, reopened.projects[0].prj.GetVar("Freq"));
            // The SPG sample node's project carries two modules.
            Assert.Equal(2, reopened.projects[0].prj.GetModules().Length);
            Assert.Empty(errors);
            // The reopened project is closed here so its files are released before Dispose deletes
            // the folder.
            reopened.projects[0].prj.Close(false);
            reopened.ProjectFileStream.Close();
        }

        [Fact]
        public void WorkspaceFileListsItsProjectsInOrderWithTheActiveOne()
        {
            // Motor is listed first and Pump second. Pump is made the active project.
            NewProject("Motor");
            ws.CurActiveProject = NewProject("Pump");
            // A second save writes over the workspace file the first one made.
            ws.SaveWorkspace();
            ws.SaveWorkspace();
            // The stream is closed before the file is read with XmlDocument below.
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
            // For example ".\Pump\" becomes wsDir + "Pump\", which points at the project file's
            // folder.
            Assert.True(File.Exists(dir.Replace(@".\", wsDir) + "Pump.davprj"));
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveProjectAsCarriesAChangeNotYetSavedIntoTheCopy()
        {
            MainMDI mdi = MainWindowTests.NewMainWindow();
            // Making the main window takes over the error delegate, so it is pointed back at
            // Record.
            ws.ErrHandler.errDispDelegate = Record;
            try
            {
                // Freq is set to 31 but not saved, so the copy must take it from memory.
                MainWindowTests.OpenWorkspace(mdi, this).projects[0].prj.PutVar("Freq", "31");
                // A file nested two folders deep checks that Save Project As copies subfolders
                // too.
                string notes = Path.Combine("Configuration", "Notes", "a.txt");
                Directory.CreateDirectory(Path.GetDirectoryName(wsDir + "Motor" + Path.DirectorySeparatorChar + notes));
                File.WriteAllText(wsDir + "Motor" + Path.DirectorySeparatorChar + notes, "");
                // The step behind the Save Project As dialog.
                typeof(MainMDI).GetMethod("SaveProjectAs", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string) }, null)
                    .Invoke(mdi, new object[] { wsDir + "Copy" + Path.DirectorySeparatorChar, "Copy" });

                // The copy is reopened from its own files.
                Project copy = (Project)ws.prjTrees["Copy"];
                Assert.Equal(wsDir + "Copy" + Path.DirectorySeparatorChar, copy.ProjectDir);
                Assert.Equal(31.0, copy.projects[0].prj.GetVar("Freq"));
                Assert.True(File.Exists(copy.ProjectDir + notes));
                Assert.Empty(errors);
            }
            finally
            {
                mdi.Dispose();
            }
        }

        static Control Field(FormToCreateNew dialog, string name)
        {
            // Reads a private field of the dialog by name. A wrong name makes GetField return null
            // and the call throw.
            return (Control)typeof(FormToCreateNew).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        [Fact]
        public void SaveWorkspaceAsIntoAnExistingFolderReplacesItOnlyWhenTheUserAgrees()
        {
            MainMDI mdi = MainWindowTests.NewMainWindow();
            ws.ErrHandler.errDispDelegate = Record;
            string name = "Other" + Guid.NewGuid().ToString("N");
            string other = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(other);
            // keep.txt marks whether the existing folder was replaced or left alone.
            File.WriteAllText(Path.Combine(other, "keep.txt"), "");
            ArrayList asked = new ArrayList();
            // The first Save Workspace As is refused; reply is changed to Yes before the second
            // one.
            DialogResult reply = DialogResult.No;
            // The Save Workspace As dialog names the folder, then its note and the question are
            // answered.
            Timer answers = MainWindowTests.Answer(f =>
            {
                FormToCreateNew dialog = f as FormToCreateNew;
                if (dialog == null)
                {
                    // Each message box title is recorded. The replace question gets reply and
                    // every other note gets OK.
                    asked.Add(f.Text);
                    f.DialogResult = f.Text == "Save Workspace As" ? reply : DialogResult.OK;
                }
                else if (dialog.Tag == null)
                {
                    dialog.Tag = name;
                    Field(dialog, "dir").Text = Path.GetTempPath();
                    Field(dialog, "name").Text = name;
                    // BeginInvoke queues the click on the dialog's message loop, so it runs after
                    // this callback returns.
                    dialog.BeginInvoke((Action)((Button)Field(dialog, "okBtn")).PerformClick);
                }
            });
            MethodInfo saveAs = typeof(MainMDI).GetMethod("menuSaveWorkspaceAs_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                MainWindowTests.OpenWorkspace(mdi, this);
                saveAs.Invoke(mdi, null);
                // With No, the folder keeps its file and the workspace keeps its name "Ws".
                Assert.Contains("Save Workspace As", asked.Cast<string>());
                Assert.True(File.Exists(Path.Combine(other, "keep.txt")));
                Assert.Equal("Ws", ws.CurSlnName);

                reply = DialogResult.Yes;
                saveAs.Invoke(mdi, null);
                // With Yes, the folder is emptied and the workspace is saved there under the new
                // name.
                Assert.False(File.Exists(Path.Combine(other, "keep.txt")));
                Assert.True(File.Exists(Path.Combine(other, name + ".davws")));
                Assert.Equal(name, ws.CurSlnName);
                Assert.Empty(errors);
            }
            finally
            {
                answers.Dispose();
                mdi.Dispose();
                // The other folder lies outside wsDir, so Dispose would not remove it.
                try { Directory.Delete(other, true); } catch { }
            }
        }

        [Fact]
        public void AWorkspaceThatFailedToOpenOpensOnceItsProjectIsBack()
        {
            MainMDI mdi = MainWindowTests.NewMainWindow();
            ws.ErrHandler.errDispDelegate = Record;
            try
            {
                NewProject("Motor");
                ws.CurActiveProject = NewProject("Pump");
                ws.SaveWorkspace();
                ws.CloseWorkspace(false);
                string pumpFile = wsDir + "Pump" + Path.DirectorySeparatorChar + "Pump.davprj";
                // Moving the Pump project file away makes opening the workspace fail.
                File.Move(pumpFile, pumpFile + ".bak");

                mdi.menuOpenWorkspace_Click(wsDir + "Ws.davws");
                Assert.Contains(errors.Cast<string>(), e => e.StartsWith("OpenWorkspace"));
                // The failed open leaves no project loaded, not even Motor, whose file is still
                // present.
                Assert.Empty(ws.prjTrees);

                File.Move(pumpFile + ".bak", pumpFile);
                // Errors are cleared so the second open is judged on its own.
                errors.Clear();
                mdi.menuOpenWorkspace_Click(wsDir + "Ws.davws");
                Assert.Empty(errors);
                // Opening restores the saved order and the active project.
                Assert.Equal(new[] { "Motor", "Pump" }, ws.prjOrder.Cast<string>());
                Assert.Equal("Pump", ws.CurActiveProject.ProjectName);
            }
            finally
            {
                mdi.Dispose();
            }
        }

        [Fact]
        public void EachVariantChosenOnTheSelectionNodeGivesItsModules()
        {
            MainMDI mdi = MainWindowTests.NewMainWindow();
            string[] variants = { "VarClock", "VarADC" };
            // The expected module names of each variant, joined with commas in module order.
            string[] modules = { "Clock,Port", "ADC" };
            try
            {
                for (int i = 0; i < variants.Length; i++)
                {
                    // Each pass makes a fresh project on the Variants node, named P0 and then P1.
                    Project top = NewProject("P" + i, "Variants");
                    ws.CurActiveProject = top;
                    Assert.Equal("SELECTION", top.projects[0].ProjectType);
                    // The variant's icon is double-clicked in the selection dialog.
                    Timer answers = MainWindowTests.Answer(f =>
                    {
                        // Searches the form's controls two levels deep for the variant's icon.
                        // Forms without the icon are closed.
                        Control icon = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>())
                            .FirstOrDefault(c => c is SelectionNode && c.Text == variants[i]);
                        if (icon == null)
                            f.Close();
                        else
                            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
                    });
                    mdi.DisplayKTreeNode(ws.kTreeRoot.SearchKTreeNode("Variants"), top.projects[0]);
                    // The timer is disposed before i changes, so the lambda's captured i always
                    // names the current variant.
                    answers.Dispose();

                    // The chosen variant's name becomes the project's NDISVirtualPath.
                    Assert.Equal(variants[i], top.projects[0].NDISVirtualPath);
                    Assert.Equal(modules[i], string.Join(",", top.projects[0].prj.GetModules().Select(m => m.name)));
                }
            }
            finally
            {
                mdi.Dispose();
            }
        }
    }
}
