/*
 * Runs a download through MemToolClass end to end. The constructor copies the shipped target file
 * and hex sample into a temporary folder. It also writes a configuration naming a test registry
 * key and that target, and subscribes to the progress and result events, which the tests then
 * read. After Download, the tests check the reported steps, the contents of a .flash file beside
 * the target file, and the port and baud rate written back into the target file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MemProgram4;
using Microsoft.Win32;
using Xunit;

namespace Tests.MemTool
{
    /// <summary>
    /// Downloads through MemToolClass and the flash-programming stand-in, with the UART panel's
    /// shipped target setup and hex sample copied into a fresh folder.
    /// </summary>
    public class MemToolClassTests : IDisposable
    {
        private const string RegKey = @"SOFTWARE\MemToolTest";
        private readonly string dir;
        private readonly MemToolClass tool = new MemToolClass();
        private readonly List<int> progress = new List<int>();
        /// <summary>
        /// Stays null until DownloadResult fires, so a reported failure can be told apart from no
        /// report at all.
        /// </summary>
        private bool? result;

        public MemToolClassTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "memtool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The shipped files lie two levels above the test assembly's folder, under
            // kbs/ControlPanel.
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(MemToolClassTests).Assembly.Location), "..", "..", "kbs", "ControlPanel");
            File.Copy(Path.Combine(shipped, "UARTBoard.cvm"), Path.Combine(dir, "UARTBoard.cvm"));
            File.Copy(Path.Combine(shipped, "Sample.hex"), Path.Combine(dir, "Sample.hex"));
            File.WriteAllText(Path.Combine(dir, "MemToolConfig.xml"),
                "<MemoryProgram><Name>MemTool</Name><Version>4.0</Version><RegistryKey>" + RegKey + "</RegistryKey>"
                + "<Registration/><SupportedTargets><Target Name=\"UARTBoard\" Path=\"UARTBoard.cvm\"/></SupportedTargets></MemoryProgram>");
            // Written as the programmer's installer would, so no installer is started.
            Registry.LocalMachine.CreateSubKey(RegKey + @"\4.0").SetValue("VERSION", "4.0");
            Assert.True(tool.LoadConfiguration(Path.Combine(dir, "MemToolConfig.xml")));
            tool.DownloadProgress += p => progress.Add(p);
            tool.DownloadResult += ok => result = ok;
        }

        public void Dispose()
        {
            // Passing false means no exception if the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(RegKey, false);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DownloadProgramsHexFileIntoFlash()
        {
            tool.Download(Path.Combine(dir, "Sample.hex"), "COM3", 115200, "UARTBoard");

            // Progress arrives in seven fixed steps ending at 100, recorded here in order.
            Assert.Equal(new[] { 10, 15, 35, 55, 95, 98, 100 }, progress);
            Assert.True(result);
            byte[] flash = File.ReadAllBytes(Path.Combine(dir, "UARTBoard.flash"));
            Assert.Equal(0x4000, flash.Length);
            // The first 0x20 bytes count up from 0x10 and byte 0x20 stays 0xFF. Eight ASCII bytes
            // sit at offset 0x1000.
            for (int i = 0; i < 0x20; i++)
                Assert.Equal(0x10 + i, flash[i]);
            Assert.Equal(0xFF, flash[0x20]);
            Assert.Equal("UART-HEX", System.Text.Encoding.ASCII.GetString(flash, 0x1000, 8));
            // Line endings are normalised so the check holds with either newline style; COM3 is
            // stored as port number 3.
            Assert.Contains("\nBaudRate=115200\nPortNum=3", File.ReadAllText(Path.Combine(dir, "UARTBoard.cvm")).Replace("\r\n", "\n"));
        }

        [Fact]
        public void CorruptHexFileFailsTheDownloadAndSaysSo()
        {
            string hex = Path.Combine(dir, "Sample.hex");
            // Changes one digit sequence in the hex text, so the file can no longer be loaded.
            File.WriteAllText(hex, File.ReadAllText(hex).Replace("2E2F68", "2E2F69"));

            // The failure shows up twice: as an exception thrown from Download and as a false
            // value already delivered by the result event.
            Exception e = Assert.Throws<Exception>(() => tool.Download(hex, "COM1", 57600, "UARTBoard"));

            Assert.StartsWith("Unable to open hex file to be downloaded!", e.Message);
            Assert.False(result);
        }
    }
}
