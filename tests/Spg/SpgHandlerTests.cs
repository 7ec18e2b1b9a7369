/*
 * Tests the workbook knowledge-base handler, loaded by reflection, on a copy of the sample
 * workbook in a per-test temporary folder. One test checks a variable's write, read-back and range
 * validation. The other checks the project's ArrayCompare method. Each test makes its project
 * through NewProject and closes it without saving, and Dispose releases the handler before
 * deleting the folder.
 */
using System;
using System.IO;
using System.Reflection;
using iDAvE;
using Xunit;

namespace Tests.Spg
{
    /// <summary>
    /// The workbook handler as ProjectCon loads it (build/kbs/Handlers/SPGKBSHdlr.dll), on a copy
    /// of the sample knowledge base, since the database calls write the base too.
    /// </summary>
    public class SpgHandlerTests : IDisposable
    {
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs"));

        readonly string dir;
        readonly string kbsFile;
        readonly IKBS kbs;

        public SpgHandlerTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "spg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            kbsFile = Path.Combine(dir, "SampleKBS.xls");
            File.Copy(Path.Combine(KbsRoot, "SPG", "SampleKBS.xls"), kbsFile);
            Assembly asm = Assembly.LoadFrom(Path.Combine(KbsRoot, "Handlers", "SPGKBSHdlr.dll"));
            kbs = (IKBS)asm.CreateInstance("SPGKBSHdlr.SPGKBSHdlr");
            Assert.True(kbs.OpenKBS(kbsFile));
        }

        public void Dispose()
        {
            ((IDisposable)kbs).Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        IKBSProject NewProject()
        {
            // The folder is passed with a trailing separator, the same way the engine handler test
            // passes it to CreateProject.
            return kbs.CreateProject(dir + Path.DirectorySeparatorChar, "SPGSample", "");
        }

        [Fact]
        public void VarWithFormatOtherThanXIsWrittenAndValidated()
        {
            IKBSProject prj = NewProject();
            Assert.Equal(Validation.ValidationCode.OK, prj.PutVar("WdtTime", "200").code);
            // The string "200" reads back as the number 200.0, and 5000 is rejected with Error.
            Assert.Equal(200.0, prj.GetVar("WdtTime"));
            Assert.Equal(Validation.ValidationCode.Error, prj.PutVar("WdtTime", "5000").code);
            prj.Close(false);
        }

        [Fact]
        public void ArrayCompareTellsChangedOptionLists()
        {
            IKBSProject prj = NewProject();
            // Found by name on the concrete project type through GetMethod's default public
            // instance lookup.
            MethodInfo compare = prj.GetType().GetMethod("ArrayCompare");
            object[,] a = { { "Internal" }, { "External" } };
            object[,] b = { { "Internal" }, { "PLL" } };
            object[,] c = { { "Internal" }, { "External" } };
            // The arrays are two-dimensional with one column. The method returns false when an
            // entry differs and true when all entries match, even for separate array instances.
            Assert.False((bool)compare.Invoke(prj, new object[] { a, b }));
            Assert.True((bool)compare.Invoke(prj, new object[] { a, c }));
            prj.Close(false);
        }
    }
}
