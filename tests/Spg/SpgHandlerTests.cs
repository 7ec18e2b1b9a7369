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
            return kbs.CreateProject(dir + Path.DirectorySeparatorChar, "SPGSample", "");
        }

        static int Find(string[,] rows, string key)
        {
            for (int i = 0; i < rows.GetLength(0); i++)
                if (rows[i, 0] == key)
                    return i;
            return -1;
        }

        [Fact]
        public void ProjectIsCreatedAndVarsArePutWithValidationAndKeptOnReopen()
        {
            IKBSProject prj = NewProject();
            string projFile = Path.Combine(dir, "SPGSample.xls");
            Assert.Equal(projFile, prj.KBSProjectPath);
            Assert.True(File.Exists(projFile));
            Assert.Equal("SampleKBS", prj.KBSName);
            Assert.Equal("Clock", prj.GetConfigData(prj.KBSName).children[0].name);
            Assert.Equal(2, prj.GetModules().Length);

            Assert.Equal(Validation.ValidationCode.OK, prj.PutVar("Freq", "25").code);
            Assert.Equal(25.0, prj.GetVar("Freq"));
            Validation bad = prj.PutVar("Freq", "99");
            Assert.Equal(Validation.ValidationCode.Error, bad.code);
            Assert.Contains("1 to 40", bad.message);
            Assert.Equal(Validation.ValidationCode.OK, prj.PutVar("Freq", "30").code);
            Assert.Equal(Validation.ValidationCode.OK, prj.PutVar("ClkSrc", "External").code);
            Assert.True(prj.Close(true));

            prj = kbs.OpenProject(projFile, "");
            Assert.Equal(30.0, prj.GetVar("Freq"));
            Assert.Equal("External", prj.GetVar("ClkSrc"));
            Assert.Contains("Value = '30 MHz'", prj.GetStatus());
            prj.Close(false);
        }

        [Fact]
        public void VarWithFormatOtherThanXIsWrittenAndValidated()
        {
            IKBSProject prj = NewProject();
            Assert.Equal(Validation.ValidationCode.OK, prj.PutVar("WdtTime", "200").code);
            Assert.Equal(200.0, prj.GetVar("WdtTime"));
            Assert.Equal(Validation.ValidationCode.Error, prj.PutVar("WdtTime", "5000").code);
            prj.Close(false);
        }

        [Fact]
        public void ArrayCompareTellsChangedOptionLists()
        {
            IKBSProject prj = NewProject();
            MethodInfo compare = prj.GetType().GetMethod("ArrayCompare");
            object[,] a = { { "Internal" }, { "External" } };
            object[,] b = { { "Internal" }, { "PLL" } };
            object[,] c = { { "Internal" }, { "External" } };
            Assert.False((bool)compare.Invoke(prj, new object[] { a, b }));
            Assert.True((bool)compare.Invoke(prj, new object[] { a, c }));
            prj.Close(false);
        }

        [Fact]
        public void DatabaseRowsAreInsertedUpdatedDeletedExportedAndImported()
        {
            IKBSProject prj = NewProject();
            IDatabase db = (IDatabase)prj;

            string[,] rows = db.GetDBRows("PinTable");
            Assert.Equal(6, rows.GetLength(0));
            Assert.Equal("Output", rows[0, 1]);
            Assert.Equal("", rows[5, 0]);

            for (int i = 0; i < 6; i++)
                Assert.True(db.InsertDBRow("PinTable", "P1." + i, new string[] { "P1." + i, "Input" }, false));
            Assert.Throws<DbException>(() => db.InsertDBRow("PinTable", "P1.0", new string[] { "P1.0", "Output" }, false));
            Assert.True(db.UpdateDBRow("PinTable", "P1.5", new string[] { "P1.5", "Output" }));
            Assert.True(db.DeleteDBRow("PinTable", "P0.1"));
            rows = db.GetDBRows("PinTable");
            Assert.Equal(7, rows.GetLength(0));
            Assert.Equal(-1, Find(rows, "P0.1"));
            Assert.Equal("Output", rows[Find(rows, "P1.5"), 1]);
            Assert.Equal("Input", rows[Find(rows, "P1.3"), 1]);

            // The base took the same changes: a project made from it now sees them.
            Assert.True(db.SetColumn("PinTable", 1, "P1.5", "Input"));
            Assert.True(db.ImportFromDB("PinTable", "PinTable"));
            rows = db.GetDBRows("PinTable");
            Assert.Equal("Output", rows[Find(rows, "P1.5"), 1]);
            prj.Close(false);
            IDatabase fresh = (IDatabase)kbs.CreateProject(dir + Path.DirectorySeparatorChar, "Other", "");
            rows = fresh.GetDBRows("PinTable");
            Assert.Equal(7, rows.GetLength(0));
            Assert.Equal("Output", rows[Find(rows, "P1.5"), 1]);
            ((IKBSProject)fresh).Close(false);
        }
    }
}
