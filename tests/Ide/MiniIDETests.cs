/*
 * Builds small workspaces on disk in the layout the IDE reads, then opens them in the IDE's main
 * window. The tests check Build All output, red marking of errors in the compiler log, and the
 * project options dialog. MakeWorkspace writes the files, and BuildAll starts the build and pumps
 * messages until it ends. Each test closes the window in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DAvE_IDE;
using Xunit;

namespace Tests.Ide
{
    public class MiniIDETests
    {
        // A workspace as the MiniIDE template writes it: a .dws naming the .dpr files, each .dpr
        // naming compiler, target and the generated (upper-cased) source paths.
        static string MakeWorkspace(string name, string utilBody, params string[] prjs)
        {
            // Each test uses a fixed folder name, so a leftover from an earlier run is deleted
            // first instead of being merged into.
            string dir = Path.Combine(Path.GetTempPath(), name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            string dws = "<Workspace>\n";
            foreach (string prj in prjs)
            {
                string src = Directory.CreateDirectory(Path.Combine(dir, prj, "Source")).FullName;
                // MAIN.C calls util from UTIL.C. utilBody fills the user code block, so the caller
                // decides whether the project compiles.
                File.WriteAllText(Path.Combine(src, "MAIN.C"), "#include \"UTIL.H\"\nvoid main(void) { util(1); while (1) {} }\n");
                File.WriteAllText(Path.Combine(src, "UTIL.H"), "int util(int x);\n");
                File.WriteAllText(Path.Combine(src, "UTIL.C"), "int util(int x)\n{\n// USER CODE BEGIN (Util,1)\n" + utilBody + "\n// USER CODE END\n}\n");
                // MAIN.C is listed by an upper-cased absolute path and the UTIL files by bare
                // names, so one build covers both forms.
                File.WriteAllText(Path.Combine(src, prj + ".dpr"), "<Project>\n<Var Name=\"Compiler\" Value=\"SDCC\"/>\n<Var Name=\"Target\" Value=\"MCS51\"/>\n"
                    + "<File Path=\"" + Path.Combine(src, "MAIN.C").ToUpper() + "\" Type=\"C\"/>\n<File Path=\"UTIL.C\" Type=\"C\"/>\n<File Path=\"UTIL.H\" Type=\"H\"/>\n</Project>\n");
                // Project paths are relative and use backslashes. Only the first project named is
                // marked active, and that is the project the options test edits.
                dws += "<Project Name=\"" + prj + "\" Path=\"" + prj + "\\Source\\" + prj + ".dpr\" Active=\"" + (prj == prjs[0] ? "Yes" : "No") + "\"/>\n";
            }
            File.WriteAllText(Path.Combine(dir, "Sln.dws"), dws + "</Workspace>\n");
            return dir;
        }

        static frmMainMDI BuildAll(string dir)
        {
            frmMainMDI ide = new frmMainMDI(Path.Combine(dir, "Sln.dws"), new Size(600, 400), new Point(0, 0));
            ide.Show();
            ide.BuildAll();
            // The build continues after BuildAll returns. Messages are pumped for up to 60 seconds
            // while MakeProcessing is set, and the assert fails the test if the build is still
            // running.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (ide.MakeProcessing && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(ide.MakeProcessing);
            return ide;
        }

        [Fact]
        public void BuildAllCompilesEveryProjectWithSdcc()
        {
            string dir = MakeWorkspace("ide_build", "return x + 1;", "Motor", "Pump");
            frmMainMDI ide = BuildAll(dir);
            try
            {
                // The log text is the failure message, so a missing .ihx file shows the compiler
                // output.
                Assert.True(File.Exists(Path.Combine(dir, "Motor", "Source", "Motor.ihx")), ide.compilerLog.Text);
                Assert.True(File.Exists(Path.Combine(dir, "Pump", "Source", "Pump.ihx")), ide.compilerLog.Text);
                Assert.Contains("2 succeeded, 0 failed", ide.compilerLog.Text);
            }
            finally
            {
                ide.Close();
            }
        }

        [Fact]
        public void BuildAllLogsCompilerErrorMarked()
        {
            string dir = MakeWorkspace("ide_error", "return x +;", "Motor");
            frmMainMDI ide = BuildAll(dir);
            try
            {
                Assert.False(File.Exists(Path.Combine(dir, "Motor", "Source", "Motor.ihx")));
                // The first five characters of the error text are selected to read their colour
                // from the log, which must be red.
                int at = ide.compilerLog.Text.IndexOf("syntax error");
                Assert.True(at >= 0, ide.compilerLog.Text);
                ide.compilerLog.Select(at, 5);
                Assert.Equal(Color.Red.ToArgb(), ide.compilerLog.SelectionColor.ToArgb());
            }
            finally
            {
                ide.Close();
            }
        }

        [Fact]
        public void ProjectOptionsApplyWritesVarMapAndProjectFile()
        {
            string dir = MakeWorkspace("ide_options", "return x;", "Motor");
            // A stored value that none of its combo's options gives.
            string dprPath = Path.Combine(dir, "Motor", "Source", "Motor.dpr");
            // The value is inserted before the closing tag. After Apply, the map must still hold
            // it unchanged.
            File.WriteAllText(dprPath, File.ReadAllText(dprPath).Replace("</Project>", "<Var Name=\"SDCC_Optimize\" Value=\"--stack-auto\"/>\n</Project>"));
            frmMainMDI ide = new frmMainMDI(Path.Combine(dir, "Sln.dws"), new Size(600, 400), new Point(0, 0));
            ide.Show();
            try
            {
                // The first item of the first menu opens the options dialog, which is then found
                // among the open forms by its type.
                ide.Menu.MenuItems[0].MenuItems[0].PerformClick();
                Form dlg = Application.OpenForms.Cast<Form>().First(f => f is frmConfigDlg);
                ComboBox model = (ComboBox)dlg.Controls.Find("SDCC_Model", true)[0];
                // The combo shows the display text Small, while the variable map stores a flag;
                // choosing Large stores --model-large.
                Assert.Equal("Small", model.Text);
                model.SelectedItem = "Large";
                // The code location is typed as decimal 256 and stored in hex as 0x100.
                dlg.Controls.Find("CodeLoc", true)[0].Text = "256";
                ((Button)dlg.Controls.Find("btnApply", true)[0]).PerformClick();

                IDEProject prj = IDEWorkSpace.SingleInstance.ActiveProject;
                Assert.Equal("--model-large", ((IDEVar)prj.VarMap["SDCC_Model"]).varValue);
                Assert.Equal("0x100", ((IDEVar)prj.VarMap["CodeLoc"]).varValue);
                Assert.Equal("--stack-auto", ((IDEVar)prj.VarMap["SDCC_Optimize"]).varValue);
                // Apply rewrites the .dpr with a space before each closing slash, unlike the
                // layout MakeWorkspace wrote.
                string dpr = File.ReadAllText(dprPath);
                Assert.Contains("<Var Name=\"SDCC_Model\" Value=\"--model-large\" />", dpr);
            }
            finally
            {
                ide.Close();
            }
        }
    }
}
