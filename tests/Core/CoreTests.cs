/*
 * Checks that WorkspaceMgr.FormKTree reads a root .ndis file and the node files in its target
 * folder into a tree. The result should be a SELECTION root with a KBS child, whose kbsInfo
 * carries the handler type and the generator arguments. The files go into a fresh temp folder, and
 * the singleton's root path is reset in finally.
 */
using System;
using System.IO;
using DAvE3FxCore;
using Xunit;

namespace Tests.Core
{
    public class CoreTests
    {
        /// <summary>
        /// A GUID suffix gives each call a folder of its own.
        /// </summary>
        static string NewDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N"));
            return Directory.CreateDirectory(dir).FullName;
        }

        [Fact]
        public void KnowledgeTreeIsBuiltFromRootNdis()
        {
            string kbs = NewDir("ktree");
            Directory.CreateDirectory(Path.Combine(kbs, "Nodes"));
            File.WriteAllText(Path.Combine(kbs, "root.ndis"),
                "<NDIS Name=\"root\" Type=\"SELECTION\" Desc=\"Drives\" Icon=\"\"><TargetPath>Nodes</TargetPath></NDIS>");
            File.WriteAllText(Path.Combine(kbs, "Nodes", "Motor.ndis"),
                "<NDIS Name=\"Motor\" Type=\"KBS\" Desc=\"Motor\" Icon=\"\"><TargetPath>..\\SPG\\Motor.xls</TargetPath>"
                + "<KBS Type=\"SPG\" Key=\"k\" Version=\"1.0\"><Dialogs/><Generators><Generator Name=\"C\" Version=\"1.0\" Args=\"C\\manifest.xml,C\\template.xml,true\"/></Generators>"
                + "<ImportExports/><Documents/></KBS></NDIS>");

            WorkspaceMgr ws = WorkspaceMgr.Instance;
            ws.RootNDISPath = Path.Combine(kbs, "root.ndis");
            try
            {
                ws.FormKTree();
                KTreeNode root = ws.kTreeRoot.SearchKTreeNode("root");
                Assert.True(root.ndInfo.IsSelection());
                // Children are keyed by their Name attribute.
                KTreeNode motor = (KTreeNode)root.kTreeNodes["Motor"];
                Assert.True(motor.ndInfo.IsKBS());
                Assert.Same(root, motor.parent);
                Assert.Equal("SPG", motor.ndInfo.kbsInfo.type);
                // The Args attribute splits at commas into three strings, backslashes kept.
                Assert.Equal(new[] { "C\\manifest.xml", "C\\template.xml", "true" }, motor.ndInfo.kbsInfo.genInfos[0].GetArgsList());
            }
            finally
            {
                ws.RootNDISPath = "";
            }
        }
    }
}
