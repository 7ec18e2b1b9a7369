/*
 * Round-trip test for CompDecomp. It builds a small knowledge base in a temp folder, with a
 * SELECTION root and one KBS node, and forms the knowledge tree through the shared WorkspaceMgr
 * singleton. It then packs that node into a cab file and unpacks the cab into an empty folder. The
 * unpacked set must be exactly the node's .ndis, its workbook and the files in the workbook's
 * folder, plus the icon and its Highlight variant, each identical in bytes. root.ndis and
 * unrelated images stay out. The root path is reset and the folder removed in finally, because the
 * singleton outlives the test.
 */
using System;
using System.IO;
using System.Linq;
using DAvE3FxCore;
using DAvE3GUI;
using Xunit;

namespace Tests.Cab
{
    public class CabTests
    {
        /// <summary>
        /// dir ends with a separator, so each result starts at the first folder name, as in
        /// kbs/Images/tiny.png, and sorting makes the list comparable with a fixed array.
        /// </summary>
        static string[] RelFiles(string dir)
        {
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(dir.Length)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void PackedNodeUnpacksToTheSameFiles()
        {
            // A GUID-named folder keeps runs from seeing each other's files.
            string top = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cab" + Guid.NewGuid().ToString("N"))).FullName;
            string kbs = Directory.CreateDirectory(Path.Combine(top, "kbs")).FullName;
            Directory.CreateDirectory(Path.Combine(kbs, "Nodes"));
            Directory.CreateDirectory(Path.Combine(kbs, "Images"));
            Directory.CreateDirectory(Path.Combine(kbs, "Tiny", "CGen"));
            File.WriteAllText(Path.Combine(kbs, "root.ndis"),
                "<NDIS Name=\"root\" Type=\"SELECTION\" Desc=\"Drives\" Icon=\"\"><TargetPath>Nodes\\</TargetPath></NDIS>");
            // The icon and target paths are relative to this node file and use '\' separators; the
            // workbook's folder Tiny, with its CGen subfolder, goes into the cab with it.
            File.WriteAllText(Path.Combine(kbs, "Nodes", "Tiny.ndis"),
                "<NDIS Name=\"Tiny\" Type=\"KBS\" Desc=\"Tiny\" Icon=\"..\\Images\\tiny.png\"><TargetPath>..\\Tiny\\Tiny.xls</TargetPath>"
                + "<KBS Type=\"SPG\" Key=\"\" Version=\"1.0\"><Dialogs/><Generators/></KBS></NDIS>");
            File.WriteAllText(Path.Combine(kbs, "Tiny", "Tiny.xls"), "workbook");
            File.WriteAllText(Path.Combine(kbs, "Tiny", "CGen", "main.c"), "int main(void) { return 0; }");
            File.WriteAllBytes(Path.Combine(kbs, "Images", "tiny.png"), new byte[] { 1, 2, 3 });
            // Not named in the node, yet expected in the cab: the Highlight variant of the node's
            // icon is packed along with it.
            File.WriteAllBytes(Path.Combine(kbs, "Images", "tinyHighlight.png"), new byte[] { 4, 5 });
            // Not tied to the node, so it must not come back out of the cab.
            File.WriteAllText(Path.Combine(kbs, "Images", "other.png"), "not packed");

            WorkspaceMgr ws = WorkspaceMgr.Instance;
            ws.RootNDISPath = Path.Combine(kbs, "root.ndis");
            try
            {
                ws.FormKTree();
                KTreeNode tiny = (KTreeNode)ws.kTreeRoot.SearchKTreeNode("root").kTreeNodes["Tiny"];
                string cab = Path.Combine(top, "out", "Tiny.cab");
                string message;
                // top, with a trailing separator, is passed as the base folder; the files unpack
                // under kbs/ in the target, matching their place below top.
                CompDecomp.PackKBS(tiny, top + Path.DirectorySeparatorChar, cab, out message);
                Assert.True(File.Exists(cab), message);

                string fresh = Directory.CreateDirectory(Path.Combine(top, "fresh")).FullName + Path.DirectorySeparatorChar;
                CompDecomp.UnPackKBS(cab, fresh, out message);
                // The success text is matched exactly, double space included.
                Assert.Equal("KBS Installation  Successful.", message);
                string[] expected = { "kbs/Images/tiny.png", "kbs/Images/tinyHighlight.png", "kbs/Nodes/Tiny.ndis", "kbs/Tiny/CGen/main.c", "kbs/Tiny/Tiny.xls" };
                Assert.Equal(expected, RelFiles(fresh));
                foreach (string f in expected)
                    Assert.Equal(File.ReadAllBytes(top + "/" + f), File.ReadAllBytes(fresh + f));
            }
            finally
            {
                ws.RootNDISPath = "";
                Directory.Delete(top, true);
            }
        }
    }
}
