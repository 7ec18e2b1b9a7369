/*
 * Tests two helpers. Utility.FormAbsolutePath joins a prefix path with a relative path given by
 * ref and writes the result back, and Deserialize.DeserializeData reads an XML file into an object
 * of a given type.
 */
using System.IO;
using MotorControlPanel.IControlBase;
using MotorControlPanel.IControlBase.Xml;
using Xunit;

namespace Tests.Base
{
    public class ControlBaseTests
    {
        /// <summary>
        /// The XML root element read into this class is named Sample; another root gives null.
        /// </summary>
        public class Sample
        {
            public string Name;
            public int Rate;
        }

        [Fact]
        public void FormAbsolutePathResolvesDoubleDotAgainstFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "fap");
            string rel = Path.Combine("..", "cfg", "panel.xml");
            // With false the prefix is taken as a folder, so root/addin joined with
            // ../cfg/panel.xml climbs one level and gives root/cfg/panel.xml.
            Assert.True(Utility.FormAbsolutePath(Path.Combine(root, "addin"), ref rel, false));
            Assert.Equal(Path.Combine(root, "cfg", "panel.xml"), rel);

            string file = Path.Combine("cfg", "x.xml");
            // With true the prefix is a file path, so only its folder root/addin is used and a.dll
            // is dropped.
            Assert.True(Utility.FormAbsolutePath(Path.Combine(root, "addin", "a.dll"), ref file, true));
            Assert.Equal(Path.Combine(root, "addin", "cfg", "x.xml"), file);
        }

        [Fact]
        public void FormAbsolutePathRefusesRelativePrefixWithRootedPostfix()
        {
            string post = Path.Combine(Path.GetTempPath(), "x.xml");
            // A rooted postfix with a relative prefix is refused, and the postfix is left as it
            // was.
            Assert.False(Utility.FormAbsolutePath("rel", ref post, false));
            Assert.Equal(Path.Combine(Path.GetTempPath(), "x.xml"), post);
        }

        [Fact]
        public void DeserializeReadsConfigAndGivesNullOnBadInput()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "deser")).FullName;
            string good = Path.Combine(dir, "good.xml");
            File.WriteAllText(good, "<Sample><Name>uart</Name><Rate>9600</Rate></Sample>");
            Sample s = (Sample)Deserialize.DeserializeData(good, typeof(Sample));
            Assert.Equal("uart", s.Name);
            Assert.Equal(9600, s.Rate);

            string bad = Path.Combine(dir, "bad.xml");
            File.WriteAllText(bad, "<Other><Name>x</Name></Other>");
            // A wrong root element and a missing file both give null rather than an exception.
            Assert.Null(Deserialize.DeserializeData(bad, typeof(Sample)));
            Assert.Null(Deserialize.DeserializeData(Path.Combine(dir, "missing.xml"), typeof(Sample)));
        }
    }
}
