/*
 * Builds a GROUP project by hand from two modules, each opened with its own handler on a copy of
 * its KBS file in a temporary folder, and checks that GroupKBS carries values between them. The
 * global variable table is filled from the node's group info. InitSync copies OUT values to their
 * linked IN variables. After RegVarChngHdlrs, a PutVar on one module reaches the other module and
 * is passed to updateKBSDlgsDelegate. Dispose removes the Top project from the WorkspaceMgr
 * singleton and disposes every handler.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using DAvE3FxCore;
using iDAvE;
using Xunit;

namespace Tests.Config
{
    /// <summary>
    /// The sample GROUP node (kbs/Nodes/DriveGroup.ndis): a clock module on the workbook handler
    /// and an ADC module on the engine handler, linked through its GlobalVarTable.
    /// </summary>
    public class GroupLinkTests : IDisposable
    {
        static readonly string KbsRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "kbs"));

        readonly string dir;
        readonly ArrayList handlers = new ArrayList();

        public GroupLinkTests()
        {
            // The folder path ends in a separator, because NewModule joins file names to it by
            // concatenation.
            dir = Path.Combine(Path.GetTempPath(), "grp-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            WorkspaceMgr.Instance.prjTrees.Remove("Top");
            WorkspaceMgr.Instance.RootNDISPath = "";
            foreach (IDisposable h in handlers)
                h.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        Project NewModule(string node, string type, string kbsFile)
        {
            // Assembly and type names follow the pattern typeKBSHdlr: SPG loads SPGKBSHdlr.dll and
            // creates SPGKBSHdlr.SPGKBSHdlr.
            IKBS kbs = (IKBS)Assembly.LoadFrom(Path.Combine(KbsRoot, "Handlers", type + "KBSHdlr.dll")).CreateInstance(type + "KBSHdlr." + type + "KBSHdlr");
            // Kept so that Dispose can release each handler.
            handlers.Add(kbs);
            string copy = dir + Path.GetFileName(kbsFile);
            // The KBS file is copied so the built one is never opened; File.Copy throws if the
            // same file name is copied twice within one test.
            File.Copy(kbsFile, copy);
            Assert.True(kbs.OpenKBS(copy));
            Project prj = new Project();
            prj.ProjectName = node;
            prj.ProjectType = "KBS";
            prj.NDISVirtualPath = node;
            prj.kbs = kbs;
            prj.prj = kbs.CreateProject(dir, node, "");
            return prj;
        }

        [Fact]
        public void OutVariableOfOneModuleReachesTheLinkedInVariableOfTheOther()
        {
            WorkspaceMgr ws = WorkspaceMgr.Instance;
            ws.RootNDISPath = Path.Combine(KbsRoot, "root.ndis");
            ws.FormKTree();
            KTreeNode node = ws.kTreeRoot.SearchKTreeNode("DriveGroup");
            // The sample node must be a group with two child nodes and two hotspots in its dialog.
            Assert.True(node.ndInfo.IsGroup());
            Assert.Equal(2, node.kTreeNodes.Count);
            Assert.Equal(2, node.ndInfo.groupInfo.dlg.hotspots.Length);

            // The table as ProjectCon makes it from the node.
            GlobVarTable gvt = new GlobVarTable();
            gvt.vars = new GlobVar[node.ndInfo.groupInfo.globalVars.Length];
            // Each global variable of the node becomes one entry, taking its global name, module,
            // local name, in/out kind and initial value.
            for (int i = 0; i < gvt.vars.Length; i++)
            {
                GlobalVar v = node.ndInfo.groupInfo.globalVars[i];
                gvt.vars[i].varGlobName = v.globalName;
                gvt.vars[i].moduleName = v.module;
                gvt.vars[i].varLocalName = v.localName;
                gvt.vars[i].type = v.inOut;
                gvt.vars[i].init = v.init;
            }

            Project clock = NewModule("GrpClock", "SPG", Path.Combine(KbsRoot, "SPG", "SampleKBS.xls"));
            Project adc = NewModule("GrpADC", "DAVEDIPS", Path.Combine(KbsRoot, "DIPS", "DIPSDemo.dkb"));
            Project grp = new Project();
            grp.ProjectName = "DriveGroup";
            grp.ProjectType = "GROUP";
            grp.NDISVirtualPath = "DriveGroup";
            grp.projects = new Project[] { clock, adc };
            Project top = new Project();
            top.ProjectName = "Top";
            top.projects = new Project[] { grp };
            // The tree is registered under Top in the workspace's project trees, and Dispose
            // removes it.
            ws.prjTrees["Top"] = top;

            // A group node without a GlobalVarTable links nothing.
            new GroupKBS(grp, new GlobVarTable()).RegVarChngHdlrs();

            GroupKBS group = new GroupKBS(grp, gvt);
            grp.kbs = group;
            grp.prj = group.CreateProject(dir, "DriveGroup", "");
            ArrayList updated = new ArrayList();
            group.updateKBSDlgsDelegate = delegate(Project p) { updated.Add(p); };

            // Opening syncs the IN side from the OUT side.
            group.InitSync();
            // 20 is the sample workbook's Freq, copied into the linked ADC_CLOCK input.
            Assert.Equal("20", adc.prj.GetVar("ADC_CLOCK").ToString());

            group.RegVarChngHdlrs();
            Assert.Equal(Validation.ValidationCode.OK, clock.prj.PutVar("Freq", "25").code);
            Assert.Equal("25", adc.prj.GetVar("ADC_CLOCK").ToString());
            // The delegate receives the module whose value changed, here the ADC module.
            Assert.True(updated.Contains(adc));

            // The group project reads and writes through its modules.
            Assert.Equal("25", grp.prj.GetVar("ADC_CLOCK").ToString());
            Assert.Equal(Validation.ValidationCode.OK, grp.prj.PutVar("ADC_MODE", "CONTINUOUS").code);
            Assert.Equal("CONTINUOUS", adc.prj.GetVar("ADC_MODE"));
        }
    }
}
