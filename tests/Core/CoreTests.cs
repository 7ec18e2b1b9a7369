using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DAvE3FxCore;
using iDAvE;
using Xunit;

namespace Tests.Core
{
    public class CoreTests
    {
        static string NewDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N"));
            return Directory.CreateDirectory(dir).FullName;
        }

        // A KBS project answering only what the C generator asks: variables and config data.
        class KbsProject : RealProxy
        {
            readonly Hashtable vars;
            public KbsProject(Hashtable vars) : base(typeof(IKBSProject)) { this.vars = vars; }
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                object ret;
                switch (call.MethodName)
                {
                    case "GetVar": ret = vars[call.Args[0]]; break;
                    case "get_KBSName": ret = "SPG"; break;
                    case "GetConfigData": ret = new ConfigElem(); break;
                    default: throw new NotSupportedException(call.MethodName);
                }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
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
                KTreeNode motor = (KTreeNode)root.kTreeNodes["Motor"];
                Assert.True(motor.ndInfo.IsKBS());
                Assert.Same(root, motor.parent);
                Assert.Equal("SPG", motor.ndInfo.kbsInfo.type);
                Assert.Equal(new[] { "C\\manifest.xml", "C\\template.xml", "true" }, motor.ndInfo.kbsInfo.genInfos[0].GetArgsList());
            }
            finally
            {
                ws.RootNDISPath = "";
            }
        }

        [Fact]
        public void CGeneratorGeneratesSourceAndKeepsUserCode()
        {
            string kbs = NewDir("cgen");
            string gen = Directory.CreateDirectory(Path.Combine(kbs, "C")).FullName;
            string outDir = Path.Combine(kbs, "Out") + Path.DirectorySeparatorChar;
            File.WriteAllText(Path.Combine(gen, "manifest.xml"),
                "<CGENMANIFEST Name=\"SPG\"><CodeBlock Name=\"Main\" Flag=\"GenMain\"><Copy Source=\"main.c\" Dest=\"MAIN.C\"/></CodeBlock></CGENMANIFEST>");
            File.WriteAllText(Path.Combine(gen, "template.xml"),
                "<UserTemplate CommentStart=\"/*\" CommentEnd=\"*/\" CodeMaxCharacters=\"80\" DocLineStart=\"\" DocLineEnd=\"\" DocMaxCharacters=\"-1\" Ignore=\"~\">"
                + "<Tag Name=\"Func\" CodePrefix=\"\" CodeSuffix=\"\" DocPrefix=\"\" Docsuffix=\"\" IsComment=\"true\" DocGenFlag=\"true\" CodeGenFlag=\"true\"/>"
                + "<Config Prolog=\"\" Epilog=\"\" ConfigLine=\"#define @Name @Value\" GroupStart=\"\" EndGroup=\"\"/></UserTemplate>");
            File.WriteAllText(Path.Combine(gen, "main.c"), string.Join("\n",
                "#include \"MAIN.H\"",
                "#if DAVECG_UseA",
                "int a = DAVECG_Speed@;",
                "#else",
                "int noA;",
                "#endif",
                "#if DAVECG_UseB",
                "int b;",
                "#else",
                "int noB;",
                "#endif",
                "// USER CODE BEGIN (Main,1)",
                "// USER CODE END",
                ""));

            Hashtable vars = new Hashtable();
            vars["GenMain"] = true;
            vars["UseA"] = true;
            vars["UseB"] = false;
            vars["Speed"] = 1500;
            Project prj = new Project();
            prj.ProjectName = "Motor";
            prj.NDISFilePath = Path.Combine(kbs, "Motor.ndis");
            prj.prj = (IKBSProject)new KbsProject(vars).GetTransparentProxy();
            string[] args = { "C\\manifest.xml", "C/template.xml", "true" };

            GenRetValue ret = new CGenerator.CGenerator().Generate("Motor", outDir, prj, args);
            Assert.True(ret.retVal == RetStatus.OK, ret.errMessage);
            string output = Path.Combine(outDir, "MAIN.C");
            Assert.Equal(output, Assert.Single(ret.outputList));
            Assert.Equal(new[] { "#include \"MAIN.H\"", "int a = 1500;", "int noB;", "// USER CODE BEGIN (Main,1)", "// USER CODE END" },
                File.ReadAllLines(output));

            // Code the user wrote between the markers survives the next generation.
            File.WriteAllText(output, File.ReadAllText(output).Replace("(Main,1)\n", "(Main,1)\nint kept = 1;\n"));
            ret = new CGenerator.CGenerator().Generate("Motor", outDir, prj, args);
            Assert.True(ret.retVal == RetStatus.OK, ret.errMessage);
            Assert.Contains("int kept = 1;", File.ReadAllLines(output));
        }

        [Fact]
        public void WorkspaceSavesTwice()
        {
            string wsDir = NewDir("ws") + Path.DirectorySeparatorChar;
            WorkspaceMgr ws = WorkspaceMgr.Instance;
            Project prj = new Project();
            prj.ProjectName = "Motor";
            prj.ProjectDir = Directory.CreateDirectory(Path.Combine(wsDir, "Motor")).FullName + Path.DirectorySeparatorChar;
            ws.CurSlnPath = wsDir;
            ws.CurSlnName = "Demo";
            ws.AddProject("Motor", ref prj);
            ws.prjOrder.Add("Motor");
            ws.CurActiveProject = prj;
            ws.curWSSavedOnce = false;
            try
            {
                ws.SaveWorkspace();
                ws.SaveWorkspace();
                ws.WSFileStream.Close();
                ws.WSFileStream = null;
                prj.ProjectFileStream.Close();
                string davws = File.ReadAllText(Path.Combine(wsDir, "Demo.davws"));
                Assert.Contains("<ProjectInfo Name=\"Motor\" ActivePrj=\"Yes\"", davws);
                Assert.Contains("<ProjectName>Motor</ProjectName>", File.ReadAllText(Path.Combine(prj.ProjectDir, prj.ProjectFileName)));
            }
            finally
            {
                if (ws.WSFileStream != null)
                    ws.WSFileStream.Close();
                ws.WSFileStream = null;
                ws.prjOrder.Clear();
                ws.ResetWSInformation();
                ws.curWSSavedOnce = false;
            }
        }

        [Fact]
        public void ErrorHandlerReportsThroughDisplayDelegate()
        {
            ErrorHandler handler = WorkspaceMgr.Instance.ErrHandler;
            ArrayList shown = new ArrayList();
            handler.errDispDelegate = delegate(ErrorInfo info) { shown.Add(info); };
            try
            {
                handler.ShowError("KBSDialog", "KBSDialog_Clicked", "Value out of range");
                handler.ShowError("SPGKBSHdlr", "PutVar", "Invalid", Severity.kWarning);
            }
            finally
            {
                handler.errDispDelegate = null;
            }
            Assert.Equal(2, shown.Count);
            ErrorInfo first = (ErrorInfo)shown[0];
            Assert.Equal("KBSDialog", first.ErrorSource);
            Assert.Equal("Value out of range", first.ErrorDesc);
            Assert.Equal(Severity.Error, first.ErrorType);
            Assert.Equal(first.ErrorId + 1, ((ErrorInfo)shown[1]).ErrorId);
            Assert.Equal(Severity.Warning, ((ErrorInfo)shown[1]).ErrorType);
        }

        [Fact]
        public void SplashImageAndStringsLoadFromEmbeddedResources()
        {
            ResourceManager images = new ResourceManager("DAvE3FxCore.ResourceFiles.Images", typeof(WorkspaceMgr).Assembly);
            Bitmap splash = (Bitmap)images.GetObject("DAvE DriveSplashScreen");
            Assert.True(splash.Width > 0);
            ResourceManager strings = new ResourceManager("DAvE3FxCore.ResourceFiles.Strings", typeof(WorkspaceMgr).Assembly);
            foreach (string key in new[] { "DIDCaption", "UserManualDir", "UserManualName", "BlockCommutationHelp", "FieldOrientedControlHelp" })
                Assert.False(string.IsNullOrEmpty(strings.GetString(key)), key);
        }

        [Fact]
        public void LastWorkspacePathDefaultsWithoutProgramFiles()
        {
            Utility.Instance.AppRegPath = "SOFTWARE\\Pelrebex Technologies\\NoSuchProduct";
            string path = Utility.Instance.GetLastWSPath();
            Assert.False(string.IsNullOrEmpty(path));
        }
    }
}
