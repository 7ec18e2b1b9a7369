/*
 * Runs the code generator end to end on a temporary workspace named Demo. The constructor copies
 * the built KBS folder, loads the handler and C generator from the copy, and registers them in
 * WorkspaceMgr under SPG and C. It also builds the node tree and collects every error the
 * workspace reports. Each test makes projects of the SPGSample node, sets variables through their
 * KBS, saves the workspace and calls Generate, then reads the sources, project files and workspace
 * file that were written. WorkspaceMgr is a singleton, so Dispose must undo each change: it closes
 * projects and streams and removes the registered handler and generator, or the next test would
 * see them.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using DAvE3FxCore;
using DAvE3GUI;
using iDAvE;
using Xunit;

namespace Tests.Codegen
{
    /// <summary>
    /// Generate and Generate All of WorkspaceMgr on projects of the sample workbook knowledge base
    /// (node SPGSample), with the handler and the C generator loaded from a copy of the built KBS
    /// root as ProjectCon loads them.
    /// </summary>
    public class CodegenTests : IDisposable
    {
        /// <summary>
        /// The built folder is only read; the tests edit files only in their own copy.
        /// </summary>
        static readonly string BuiltKbs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs"));
        static readonly char Sep = Path.DirectorySeparatorChar;

        readonly string dir;
        readonly string kbsRoot;
        readonly IKBS kbs;
        readonly IGenerator cgen;
        readonly WorkspaceMgr ws = WorkspaceMgr.Instance;
        readonly ArrayList errors = new ArrayList();

        public CodegenTests()
        {
            // A GUID in the folder name keeps each test's files apart from those of other tests
            // and other runs.
            dir = Path.Combine(Path.GetTempPath(), "cg-" + Guid.NewGuid().ToString("N"));
            // A copy of the KBS root: the handler locks and writes its base, and one test edits
            // the IDE template.
            kbsRoot = Path.Combine(dir, "kbs");
            foreach (string f in Directory.GetFiles(BuiltKbs, "*", SearchOption.AllDirectories))
            {
                // Substring keeps the part of the path after BuiltKbs, leading separator included,
                // so appending it to kbsRoot rebuilds the same tree: BuiltKbs/SPG/SampleKBS.xls
                // becomes kbsRoot/SPG/SampleKBS.xls.
                string to = kbsRoot + f.Substring(BuiltKbs.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // The handler is loaded by path from the copy and created by its full type name;
            // CreateInstance returns null for an unknown type name, and the cast then gives null.
            kbs = (IKBS)Assembly.LoadFrom(Path.Combine(kbsRoot, "Handlers", "SPGKBSHdlr.dll")).CreateInstance("SPGKBSHdlr.SPGKBSHdlr");
            // OpenKBS must succeed on the copied sample workbook before the generator and
            // workspace are set up.
            Assert.True(kbs.OpenKBS(Path.Combine(kbsRoot, "SPG", "SampleKBS.xls")));
            cgen = (IGenerator)Assembly.LoadFrom(Path.Combine(kbsRoot, "Generators", "CGenerator.dll")).CreateInstance("CGenerator.CGenerator");
            // ProjectCon takes handlers and generators already loaded from these tables.
            ws.KBSHandlers["SPG"] = kbs;
            ws.Generators["C"] = cgen;

            // FormKTree builds the node tree from root.ndis, and NewProject searches that tree, so
            // the path must be set first.
            ws.RootNDISPath = Path.Combine(kbsRoot, "root.ndis");
            ws.FormKTree();
            // The solution path ends in a separator because it is joined by plain concatenation;
            // the workspace file then lands in dir as Demo.dws, where the tests read it.
            ws.CurSlnPath = dir + Sep;
            ws.CurSlnName = "Demo";
            // Reported errors are collected instead of shown, and every test asserts the list
            // stays empty.
            ws.ErrHandler.errDispDelegate = delegate(ErrorInfo info) { errors.Add(info.ErrorDesc); };
        }

        public void Dispose()
        {
            ws.ErrHandler.errDispDelegate = null;
            // Each project's KBS is closed and its file stream released, so the temporary folder
            // can be deleted afterwards.
            foreach (Project prj in ws.prjTrees.Values)
            {
                Kbs(prj).Close(false);
                if (prj.ProjectFileStream != null)
                    prj.ProjectFileStream.Close();
            }
            if (ws.WSFileStream != null)
                ws.WSFileStream.Close();
            ws.WSFileStream = null;
            // Project order and workspace information are reset on the singleton, so the following
            // test starts from an empty workspace.
            ws.prjOrder.Clear();
            ws.ResetWSInformation();
            ws.curWSSavedOnce = false;
            ws.RootNDISPath = "";
            ws.KBSHandlers.Remove("SPG");
            ws.Generators.Remove("C");
            ((IDisposable)kbs).Dispose();
            // A failed delete, for example of a file still held open, is ignored.
            try { Directory.Delete(dir, true); } catch { }
        }

        // A workspace project holding the project of the SPGSample node, made as New Project makes
        // them: ProjectCon creates the node's project with the handler and generator loaded.
        Project NewProject(string name)
        {
            // The SPGSample node is searched in the tree FormKTree built; CreateProject takes it
            // by ref.
            KTreeNode node = ws.kTreeRoot.SearchKTreeNode("SPGSample");
            Project top = new Project();
            top.ProjectName = name;
            // ProjectDir ends in a separator; Src reads generated files from its Source subfolder.
            top.ProjectDir = Directory.CreateDirectory(Path.Combine(dir, name)).FullName + Sep;
            ProjectInfo info = new ProjectInfo();
            info.PrjName = name;
            ws.prjInfos.Add(name, info);
            Project prj = new ProjectCon().CreateProject(name, "SPGSample", top.ProjectDir, ref node, true);
            Assert.NotNull(prj.prj);
            // The node's project is put under top, and Kbs later reads it back as projects[0].
            Utility.Instance.AddPrjToParentPrj(ref top, ref prj);
            ws.AddProject(name, ref top);
            ws.prjOrder.Add(name);
            // Only the first project made becomes active, which the Generate All test checks as
            // Active="Yes" for Motor and Active="No" for Pump.
            if (ws.CurActiveProject == null)
                ws.CurActiveProject = top;
            return top;
        }

        /// <summary>
        /// Valid only for projects built by NewProject, whose first child holds the KBS project.
        /// </summary>
        static IKBSProject Kbs(Project top)
        {
            return top.projects[0].prj;
        }

        static string Src(Project prj, string file)
        {
            return Path.Combine(prj.ProjectDir, "Source", file);
        }

        [Fact]
        public void GenerateWritesSourcesFollowingTheFlagsAndKeepsUserCode()
        {
            Project prj = NewProject("Motor");
            // PutVar returns a validation result; OK means the value was accepted.
            Assert.Equal(Validation.ValidationCode.OK, Kbs(prj).PutVar("UseWdt", "True").code);
            ws.SaveWorkspace();

            string status = ws.Generate(prj);
            // An empty status string means generation reported no problem.
            Assert.Equal("", status);
            string main = File.ReadAllText(Src(prj, "main.c"));
            Assert.Contains("\tWdt_Init();", main);
            // Conditional blocks are resolved during generation: with UseWdt true the watchdog
            // call stays and no #if line reaches the output.
            Assert.DoesNotContain("#if", main);
            Assert.DoesNotContain("the watchdog stays off", main);
            Assert.Contains("/* main.c: Internal clock at 20 MHz", main);
            Assert.Contains("if (++Wdt_Count >= 100)", File.ReadAllText(Src(prj, "wdt.c")));
            string cfg = File.ReadAllText(Src(prj, "SampleKBS_cfg.h"));
            // The trailing space after the value ends the match, so a value of 200 would not pass
            // as 20.
            Assert.Contains("#define CFG_Freq 20 ", cfg);
            Assert.Contains("#define CFG_UseWdt True ", cfg);
            Assert.DoesNotContain("CFG_PinName", cfg);
            string dpr = File.ReadAllText(Src(prj, "Motor.dpr"));
            Assert.Contains("Path=\"" + Src(prj, "wdt.c") + "\"", dpr);
            Assert.Contains("<Var Name=\"Compiler\" Value=\"SDCC\"/>", dpr);
            Assert.Contains("Name=\"Motor\"", File.ReadAllText(Path.Combine(dir, "Demo.dws")));

            // A user line is inserted after the (Main,2) section marker; the second Generate must
            // keep it while the UseWdt change removes the watchdog code around it.
            File.WriteAllText(Src(prj, "main.c"), main.Replace("(Main,2) */\n", "(Main,2) */\n\tP1 = 0x55;\n"));
            Assert.Equal(Validation.ValidationCode.OK, Kbs(prj).PutVar("UseWdt", "False").code);
            Assert.Equal("", ws.Generate(prj));
            main = File.ReadAllText(Src(prj, "main.c"));
            Assert.Contains("\tP1 = 0x55;\n", main);
            Assert.Contains("the watchdog stays off", main);
            Assert.DoesNotContain("Wdt_Init", main);
            // With the watchdog off, wdt.c disappears both from the Source folder and from the
            // project file.
            Assert.False(File.Exists(Src(prj, "wdt.c")));
            Assert.DoesNotContain("wdt.c", File.ReadAllText(Src(prj, "Motor.dpr")));
            Assert.Empty(errors);
        }

        [Fact]
        public void GenerateSkipsNestedConditionalsOfSkippedBranchesAndGivesANewFileNoSavedSections()
        {
            string cgen = Path.Combine(kbsRoot, "SPG", "CGen");
            // Conditionals are nested inside both a skipped #elif and the #else. With UseWdt true
            // only the first branch and the line after the outer #endif may remain, so the nested
            // #if, #else and #endif in skipped branches must not change which lines are kept.
            File.WriteAllText(Path.Combine(cgen, "nest.c"), "#if DAVECG_UseWdt\n\ttaken();\n#elif DAVECG_UsePLL\n#if DAVECG_UsePLL\n\tnested_if();\n#else\n\tnested_else();\n#endif\n\telif_tail();\n#else\n#if DAVECG_UsePLL\n#endif\n\telse_tail();\n#endif\n\tafter();\n");
            string manifest = Path.Combine(cgen, "Manifest.xml");
            string copy = "<Copy Source=\"main.c\" Dest=\"main.c\" Cmd=\"Mod\"/>";
            // The manifest gets two more Mod copies after main.c: main.c again as main2.c, and
            // nest.c.
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace(copy, copy + "<Copy Source=\"main.c\" Dest=\"main2.c\" Cmd=\"Mod\"/><Copy Source=\"nest.c\" Dest=\"nest.c\" Cmd=\"Mod\"/>"));
            Project prj = NewProject("Motor");
            Assert.Equal(Validation.ValidationCode.OK, Kbs(prj).PutVar("UseWdt", "True").code);
            ws.SaveWorkspace();
            Assert.Equal("", ws.Generate(prj));
            // Carriage returns are removed, so the comparison holds whatever line endings are
            // written.
            Assert.Equal("\ttaken();\n\tafter();\n", File.ReadAllText(Src(prj, "nest.c")).Replace("\r", ""));

            // main2.c, written anew after main.c, takes none of main.c's saved sections.
            File.WriteAllText(Src(prj, "main.c"), File.ReadAllText(Src(prj, "main.c")).Replace("(Main,2) */\n", "(Main,2) */\n\tP1 = 0x55;\n"));
            // main2.c is deleted, so the next Generate writes it anew while main.c, edited above,
            // keeps its saved user section.
            File.Delete(Src(prj, "main2.c"));
            Assert.Equal("", ws.Generate(prj));
            Assert.Contains("\tP1 = 0x55;\n", File.ReadAllText(Src(prj, "main.c")));
            Assert.DoesNotContain("P1 = 0x55", File.ReadAllText(Src(prj, "main2.c")));
            Assert.Empty(errors);
        }

        [Fact]
        public void GenerateNumbersEachFileOfTheKeilProjectOnce()
        {
            Project prj = NewProject("Motor");
            Assert.Equal(Validation.ValidationCode.OK, Kbs(prj).PutVar("Compileroption", "Keil").code);
            Directory.CreateDirectory(Path.Combine(prj.ProjectDir, "Source"));
            // An existing Keil project file whose Files section is empty, with a register section
            // after it; generation adds the file entries.
            File.WriteAllText(Src(prj, "Motor.dpt"), "[Files]\n[Registers]\nR0=1\n");
            ws.SaveWorkspace();

            Assert.Equal("", ws.Generate(prj));
            // Only lines starting with File are entries, each in the form key="name".
            string[] entries = File.ReadAllLines(Src(prj, "Motor.dpt")).Where(l => l.StartsWith("File")).ToArray();
            string listed = string.Join(",", entries);
            Assert.Contains("=\"SampleKBS_cfg.h\"", listed);
            Assert.Contains("=\"main.c\"", listed);
            // The keys before '=' must all differ, so no number is given to two files.
            Assert.Equal(entries.Length, entries.Select(l => l.Substring(0, l.IndexOf('='))).Distinct().Count());
            Assert.Empty(errors);
        }

        [Fact]
        public void GenerateAllWritesEveryProjectWithPathsOfItsOwnFolder()
        {
            string tmpl = Path.Combine(kbsRoot, "Generators", "MiniIDE_Project_Template.xml");
            // The IDE template is switched to relative file paths, so the .dpr entries hold names
            // relative to each project's Source folder, such as Path="main.c".
            File.WriteAllText(tmpl, File.ReadAllText(tmpl).Replace("\"FilePathRelative\" IsSpl=\"true\" Val=\"false\"", "\"FilePathRelative\" IsSpl=\"true\" Val=\"true\""));
            Project first = NewProject("Motor");
            Project second = NewProject("Pump");
            Assert.Equal(Validation.ValidationCode.OK, Kbs(second).PutVar("UseWdt", "True").code);
            ws.SaveWorkspace();

            // The second project is generated alone first; Generate with no argument then writes
            // all projects, and each must keep its own UseWdt setting.
            Assert.Equal("", ws.Generate(second));
            Assert.Equal("", ws.Generate());
            Assert.DoesNotContain("Wdt_Init", File.ReadAllText(Src(first, "main.c")));
            Assert.Contains("Wdt_Init();", File.ReadAllText(Src(second, "main.c")));
            string dpr = File.ReadAllText(Src(first, "Motor.dpr"));
            Assert.Contains("Path=\"main.c\"", dpr);
            Assert.DoesNotContain("wdt.c", dpr);
            Assert.Contains("Path=\"wdt.c\"", File.ReadAllText(Src(second, "Pump.dpr")));
            string dws = File.ReadAllText(Path.Combine(dir, "Demo.dws"));
            // The workspace file keeps absolute paths to the .dpr files and marks the first
            // project made as the active one.
            Assert.Contains("Name=\"Motor\" Path=\"" + Src(first, "Motor.dpr") + "\" Active=\"Yes\"", dws);
            Assert.Contains("Name=\"Pump\" Path=\"" + Src(second, "Pump.dpr") + "\" Active=\"No\"", dws);
            Assert.Empty(errors);
        }
    }
}
