/*
 * Tests the engine knowledge-base handler, which is loaded by reflection from the built kbs
 * folder. Each test gets a fresh temporary project folder and an opened knowledge base from the
 * constructor. It then drives an IKBSProject through creation, variable writes, dialog events and
 * code generation. Dispose releases the handler and deletes the folder. xUnit builds a new
 * instance for each test, so every test starts from a newly created project and not from one left
 * behind by another test.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using iDAvE;
using Xunit;

namespace Tests.Dips
{
    /// <summary>
    /// The engine handler as ProjectCon loads it (build/kbs/Handlers/DAVEDIPSKBSHdlr.dll) on the
    /// sample knowledge base build/kbs/DIPS/DIPSDemo.dkb, with projects in a temporary folder.
    /// </summary>
    public class DipsHandlerTests : IDisposable
    {
        /// <summary>
        /// Resolved once from the test binary's folder: the kbs tree sits beside that folder, one
        /// level up.
        /// </summary>
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs"));

        readonly string dir;
        readonly IKBS kbs;

        public DipsHandlerTests()
        {
            // Ends with a separator because the project file path is formed by plain
            // concatenation, as dir + "Dips.dav" below expects.
            dir = Path.Combine(Path.GetTempPath(), "dips-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // The handler type is created by its full name and cast to IKBS. A wrong name makes
            // CreateInstance return null, and the test then fails at OpenKBS with a
            // NullReferenceException.
            Assembly asm = Assembly.LoadFrom(Path.Combine(KbsRoot, "Handlers", "DAVEDIPSKBSHdlr.dll"));
            kbs = (IKBS)asm.CreateInstance("DAVEDIPSKBSHdlr.DAVEDIPSKBSHdlr");
            Assert.True(kbs.OpenKBS(Path.Combine(KbsRoot, "DIPS", "DIPSDemo.dkb")));
        }

        public void Dispose()
        {
            ((IDisposable)kbs).Dispose();
            // Deletion errors are swallowed, so a file still held open does not turn a passed test
            // into a failure.
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void ProjectIsCreatedVarPutSavedAndKeptOnReopen()
        {
            // The project file is named from the folder and the project name, and Target comes
            // back as the knowledge base's name.
            IKBSProject prj = kbs.CreateProject(dir, "Dips", "");
            Assert.Equal(dir + "Dips.dav", prj.KBSProjectPath);
            Assert.Equal("DIPSDemo", prj.GetVar("Target"));
            iDAvE.Module[] mods = prj.GetModules();
            Assert.Equal("ADC", mods[0].name);
            Assert.Equal("ADC_Main", mods[0].dialog[0]);

            Assert.Equal(Validation.ValidationCode.Ok, prj.PutVar("ADC_CLOCK", "750").code);
            Assert.Equal("750", prj.GetVar("ADC_CLOCK"));
            // Close(true) saves the project, and CloseKBS is called with the same file path before
            // it is reopened. The reopen must show the written ADC_CLOCK and also ADC_MODE as
            // SINGLE, which this test never set.
            Assert.True(prj.Close(true));
            Assert.True(kbs.CloseKBS(dir + "Dips.dav", true));

            prj = kbs.OpenProject(dir + "Dips.dav", "");
            Assert.Equal("750", prj.GetVar("ADC_CLOCK"));
            Assert.Equal("SINGLE", prj.GetVar("ADC_MODE"));
            Assert.True(prj.Close(false));
        }

        [Fact]
        public void DialogTakesOverridesAndItsStateShowsChangedControlsOnly()
        {
            IKBSProject prj = kbs.CreateProject(dir, "Dips", "");
            string def = prj.GetDialogDef("ADC_Main");
            Assert.Contains("Text=\"Clock (kHz)\"", def);
            Assert.Contains("<Option Value=\"CONTINUOUS\" />", def);

            // SendEvent returns the follow-up action: unchecking the box writes ADC_ENABLE as
            // False and asks for the dialogs to be refreshed.
            Assert.Equal("UpdateDialogs", prj.SendEvent("ADC_Main", "chkEnable", "CheckChanged", false));
            Assert.Equal("False", prj.GetVar("ADC_ENABLE"));
            // The state lists only controls whose value or enabled flag changed, so the untouched
            // label is absent.
            string state = prj.GetDialogState("ADC_Main");
            Assert.Contains("<Control Name=\"chkEnable\" Value=\"False\" />", state);
            Assert.Contains("<Control Name=\"txtClock\" Enabled=\"False\" />", state);
            Assert.DoesNotContain("lblClock", state);
            prj.Close(false);
        }

        [Fact]
        public void MappedVarReachesEngineAndRegisteredHandlerHearsTheChange()
        {
            IKBSProject prj = kbs.CreateProject(dir, "Dips", "");
            ArrayList heard = new ArrayList();
            // The handler is registered on ADC_ENABLE, but the write below goes to ADC_ON. The
            // handler hears it only through the mapping between the two, and exactly once, as the
            // single-entry array shows.
            prj.RegVarChangedHdlr("ADC_ENABLE", delegate(IKBSProject p, string name, object val) { heard.Add(name + "=" + val); });
            Assert.Equal(Validation.ValidationCode.Ok, prj.PutVar("ADC_ON", false).code);
            Assert.Equal("False", prj.GetVar("ADC_ENABLE"));
            Assert.Equal(new object[] { "ADC_ENABLE=False" }, heard.ToArray());
            prj.Close(false);
        }

        [Fact]
        public void GenerateWritesTheEngineFilesWithTheVariables()
        {
            IKBSProject prj = kbs.CreateProject(dir, "Dips", "");
            prj.PutVar("ADC_MODE", "CONTINUOUS");
            // Generation is only run after confirming that the project reports its own generator.
            Assert.True(prj.IsInternalGenPresent());
            GenRetValue gen = prj.Generate(dir);
            Assert.Equal(RetStatus.SUCCESS, gen.retVal);
            // Output paths come back in full, header before source. The source shows 500 kHz
            // because only ADC_MODE was written in this test.
            Assert.Equal(new object[] { dir + "ADC.h", dir + "ADC.c" }, gen.outputList.ToArray());
            Assert.Contains("#define ADC_MODE_CONTINUOUS", File.ReadAllText(dir + "ADC.h"));
            Assert.Contains("CONTINUOUS conversions at 500 kHz", File.ReadAllText(dir + "ADC.c"));
            prj.Close(false);
        }
    }
}
