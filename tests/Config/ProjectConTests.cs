/*
 * Runs ProjectCon.HandleEvent against the real SPG handler. xUnit builds a fresh instance for each
 * test, so the constructor copies SampleKBS.xls to a new temp folder, loads SPGKBSHdlr.dll by
 * path, opens the copy, creates project SPGSample and wraps it in a ProjectCon. Commands are the
 * strings a dialog control carries (SetVar, SetVarRange, Reset, SetDBData, UpdateDBData,
 * DelDBData); the expected values come from the sample workbook. Refused commands put up a message
 * box, so those calls are preceded by MainWindowTests.Answer, which closes it. Dispose closes the
 * project, disposes the handler and deletes the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DAvE3GUI;
using iDAvE;
using Xunit;

namespace Tests.Config
{
    /// <summary>
    /// Dialog commands as a control of a module dialog sends them: ProjectCon.HandleEvent on a
    /// project of the sample workbook (a copy, since the database commands write the base too).
    /// </summary>
    public class ProjectConTests : IDisposable
    {
        /// <summary>
        /// The kbs folder one level above the test binaries, holding SPG/SampleKBS.xls and
        /// Handlers/SPGKBSHdlr.dll.
        /// </summary>
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs"));

        readonly string dir;
        readonly IKBS kbs;
        readonly Project prj = new Project();
        readonly ProjectCon con;

        public ProjectConTests()
        {
            // Ends with a separator because the paths below are built by plain concatenation.
            dir = Path.Combine(Path.GetTempPath(), "cfg-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(KbsRoot, "SPG", "SampleKBS.xls"), dir + "SampleKBS.xls");
            // The handler is created by type name from the loaded assembly and used only through
            // IKBS.
            kbs = (IKBS)Assembly.LoadFrom(Path.Combine(KbsRoot, "Handlers", "SPGKBSHdlr.dll")).CreateInstance("SPGKBSHdlr.SPGKBSHdlr");
            Assert.True(kbs.OpenKBS(dir + "SampleKBS.xls"));
            prj.ProjectType = "KBS";
            prj.kbs = kbs;
            prj.prj = kbs.CreateProject(dir, "SPGSample", "");
            con = new ProjectCon(prj);
        }

        public void Dispose()
        {
            prj.prj.Close(false);
            ((IDisposable)kbs).Dispose();
            // Deletion errors are swallowed so cleanup cannot fail a test.
            try { Directory.Delete(dir, true); } catch { }
        }

        bool Event(string control, string command, string evt, object val)
        {
            // Every call through this helper is aimed at the Clock module's dialog; the database
            // test calls HandleEvent directly for Port.
            return con.HandleEvent("Clock", control, command, evt, val);
        }

        [Fact]
        public void SetVarStoresAValidValueAndRefusesAnInvalidOne()
        {
            // The value arrives as the text "25" and is stored as the double 25.0; the project is
            // then flagged modified.
            Assert.True(Event("txtFreq", "SetVar Freq", "ControlChanged", "25"));
            Assert.Equal(25.0, prj.prj.GetVar("Freq"));
            Assert.True(prj.modified);

            // The refusal is shown in a message box; it is closed as soon as it is up.
            string shown = null;
            Timer answers = Tests.Gui.MainWindowTests.Answer(f =>
            {
                shown = f.Text;
                f.Close();
            });
            // 99 is refused: HandleEvent gives false, an Error box is shown, and Freq keeps 25.
            Assert.False(Event("txtFreq", "SetVar Freq", "ControlChanged", "99"));
            answers.Dispose();
            Assert.Equal("Error", shown);
            Assert.Equal(25.0, prj.prj.GetVar("Freq"));
        }

        [Fact]
        public void SetVarRangeRunsEachCommandOfTheRangeAndResetRestoresTheDefaults()
        {
            // SetVarRange runs each command of the workbook's FastSetup range, here setting Freq
            // to 40 and ClkSrc to External.
            Assert.True(Event("btnFast", "SetVarRange FastSetup", "Clicked", ""));
            Assert.Equal(40.0, prj.prj.GetVar("Freq"));
            Assert.Equal("External", prj.prj.GetVar("ClkSrc"));

            // Reset Clock puts the Clock variables back to their defaults, 20 and Internal.
            Assert.True(Event("btnDefaults", "Reset Clock", "Clicked", ""));
            Assert.Equal(20.0, prj.prj.GetVar("Freq"));
            Assert.Equal("Internal", prj.prj.GetVar("ClkSrc"));
        }

        [Fact]
        public void DatabaseCommandsAddUpdateAndDeleteARow()
        {
            IDatabase db = (IDatabase)prj.prj;
            Assert.True(con.HandleEvent("Port", "txtPin", "SetVar PinName", "ControlChanged", "P3.1"));
            // SetDBData names the table, the key variable and further variables; the new row is
            // keyed on P3.1, and PinDir, not set in this test, comes out as Output.
            Assert.True(con.HandleEvent("Port", "btnAdd", "SetDBData PinTable PinName PinDir", "Clicked", ""));
            Assert.Equal("Output", Row(db.GetDBRows("PinTable"), "P3.1"));
            // Adding the same key again is refused with a message box.
            Timer answers = Tests.Gui.MainWindowTests.Answer(f => f.Close());
            Assert.False(con.HandleEvent("Port", "btnAdd", "SetDBData PinTable PinName PinDir", "Clicked", ""));
            answers.Dispose();

            Assert.True(con.HandleEvent("Port", "cmbDir", "SetVar PinDir", "ControlChanged", "Input"));
            // UpdateDBData rewrites the row with key P3.1 using the current PinDir, now Input.
            Assert.True(con.HandleEvent("Port", "btnUpd", "UpdateDBData PinTable PinName PinDir", "Clicked", ""));
            Assert.Equal("Input", Row(db.GetDBRows("PinTable"), "P3.1"));

            // DelDBData needs only the key variable to find the row.
            Assert.True(con.HandleEvent("Port", "btnDel", "DelDBData PinTable PinName", "Clicked", ""));
            Assert.Null(Row(db.GetDBRows("PinTable"), "P3.1"));
        }

        /// <summary>
        /// Column 0 holds the key and column 1 the next value; null when no row has the key.
        /// </summary>
        static string Row(string[,] rows, string key)
        {
            for (int i = 0; i < rows.GetLength(0); i++)
                if (rows[i, 0] == key)
                    return rows[i, 1];
            return null;
        }

        [Fact]
        public void ModuleDialogOpenedFromTheTreeShowsTheBaseValueAndItsButtonSetsTheVariable()
        {
            MainMDI mdi = Tests.Gui.MainWindowTests.NewMainWindow();
            DAvE3FxCore.WorkspaceMgr ws = DAvE3FxCore.WorkspaceMgr.Instance;
            ws.CurSlnName = "Ws";
            // WorkspaceMgr is one instance shared by all tests, so this registration and the
            // solution name are undone in finally.
            ws.prjControllers[prj.GetHashCode()] = con;
            try
            {
                // The Clock module's node selected in the project tree.
                DAvEPrjTreeNode node = new DAvEPrjTreeNode();
                node.type = NodeTypes.ModuleNode;
                node.tag = prj.prj.GetModules()[0];
                node.parentPrj = prj;
                // Displaying the module node opens its dialog, which the controller keeps in dlgs
                // under the module name Clock.
                mdi.DispDAvEPrjTreeNode(ref node);

                KBSDialog dlg = (KBSDialog)con.dlgs["Clock"];
                Assert.True(dlg.Visible);
                Control freq = dlg.Controls.Find("txtFreq", true)[0];
                // The text box starts with the workbook's default 20 for Freq.
                Assert.Equal("20", freq.Text);
                ((Button)dlg.Controls.Find("btnFast", true)[0]).PerformClick();
                Assert.Equal(40.0, prj.prj.GetVar("Freq"));
                // The button's command sets the variable and the text box shows the new value 40.
                Assert.Equal("40", freq.Text);
            }
            finally
            {
                ws.prjControllers.Remove(prj.GetHashCode());
                ws.CurSlnName = "";
                mdi.Dispose();
            }
        }
    }
}
