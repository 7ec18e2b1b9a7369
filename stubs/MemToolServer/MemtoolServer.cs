// Stand-in for the flash-programming server reached through MEMTOOLSERVERLib.UDEMemtoolClass:
// reads the target setup file, reads Intel-hex files into sections and erases and programs the
// sectors of a simulated flash kept in a file beside the setup file (<setup>.flash).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using MEMTOOLSERVERLib;

namespace MemToolServer
{
    public class MemtoolServer : DIUDEMemtool
    {
        private Dictionary<string, string> setup;
        private string setupFile;
        private FlashModule flash;
        private List<Section> fileSections = new List<Section>();

        public void Init(string SetupFile)
        {
            if (!File.Exists(SetupFile))
                throw Error("Target setup file not found: " + SetupFile);
            Dictionary<string, string> entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(SetupFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith(";"))
                    entries[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            setup = entries;
            setupFile = SetupFile;
        }

        public void Cleanup()
        {
            DisconnectTarget();
            setup = null;
            fileSections.Clear();
        }

        public void ConnectTarget()
        {
            if (setup == null)
                throw Error("Not initialized.");
            int port = Number("PortNum");
            int baud = Number("BaudRate");
            if (port < 1 || baud <= 0)
                throw Error("No target at port " + port + " with " + baud + " baud.");
            flash = new FlashModule(Path.ChangeExtension(setupFile, ".flash"), (uint)Number("FlashStart"),
                Number("SectorSize"), Number("NumOfSectors"));
        }

        public void DisconnectTarget()
        {
            flash = null;
        }

        public UDEFlashMod GetFlashMod(int Index)
        {
            if (flash == null)
                throw Error("Target not connected.");
            if (Index != 0)
                throw Error("No flash module " + Index + ".");
            return flash;
        }

        /// <summary>
        /// FileType 0 is Intel hex, the only kind this stand-in reads; Mode is not used.
        /// </summary>
        public void OpenFile(string Path, int FileType, int Mode)
        {
            if (FileType != 0)
                throw Error("File type " + FileType + " not supported.");
            fileSections = ReadIntelHex(Path);
        }

        public void SelectAllFileSections()
        {
            foreach (Section s in fileSections)
                s.Selected = true;
        }

        public void AddFileSections(int SelectedOnly)
        {
            if (flash == null)
                throw Error("Target not connected.");
            foreach (Section s in fileSections)
                if (s.Selected || SelectedOnly == 0)
                    flash.Sections.Add(s);
        }

        private int Number(string name)
        {
            string text;
            if (!setup.TryGetValue(name, out text))
                throw Error("Target setup file lacks " + name + "=.");
            int value;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(text.Substring(2), NumberStyles.HexNumber, null, out value)
                : int.TryParse(text, out value))
                return value;
            throw Error("Target setup file: " + name + "=" + text + " is not a number.");
        }

        internal static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x80004005));
        }

        /// <summary>
        /// Records ":LLAAAATT<data>CC"; types 00 data, 01 end of file, 02 extended segment address,
        /// 04 extended linear address, 03/05 start address (ignored). Adjacent data joins into one section.
        /// </summary>
        private static List<Section> ReadIntelHex(string path)
        {
            List<Section> sections = new List<Section>();
            string name = System.IO.Path.GetFileName(path);
            uint upper = 0;
            bool end = false;
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length && !end; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0)
                    continue;
                byte[] rec = null;
                if (line[0] == ':' && line.Length % 2 == 1 && line.Length >= 11)
                {
                    try
                    {
                        rec = new byte[(line.Length - 1) / 2];
                        for (int i = 0; i < rec.Length; i++)
                            rec[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);
                    }
                    catch (FormatException)
                    {
                        rec = null;
                    }
                }
                if (rec == null || rec[0] + 5 != rec.Length)
                    throw Error(name + " line " + (n + 1) + ": not an Intel-hex record.");
                byte sum = 0;
                foreach (byte b in rec)
                    sum += b;
                if (sum != 0)
                    throw Error(name + " line " + (n + 1) + ": record checksum error.");
                uint offset = (uint)(rec[1] << 8 | rec[2]);
                switch (rec[3])
                {
                    case 0:
                        uint addr = upper + offset;
                        Section last = sections.Count > 0 ? sections[sections.Count - 1] : null;
                        if (last == null || last.StartAddr + (uint)last.Data.Count != addr)
                        {
                            last = new Section(addr);
                            sections.Add(last);
                        }
                        for (int i = 0; i < rec[0]; i++)
                            last.Data.Add(rec[4 + i]);
                        break;
                    case 1:
                        end = true;
                        break;
                    case 2:
                        upper = (uint)(rec[4] << 8 | rec[5]) << 4;
                        break;
                    case 4:
                        upper = (uint)(rec[4] << 8 | rec[5]) << 16;
                        break;
                }
            }
            if (!end)
                throw Error(name + ": end-of-file record missing.");
            return sections;
        }
    }

    public class Section
    {
        public readonly uint StartAddr;
        public readonly List<byte> Data = new List<byte>();
        public bool Selected;

        public Section(uint startAddr)
        {
            StartAddr = startAddr;
        }
    }

    /// <summary>
    /// The simulated flash: NumOfSectors sectors of SectorSize bytes from FlashStart, kept in a
    /// file. Erased bytes read 0xFF; programming can only clear bits, so a byte that was not
    /// erased fails the verify.
    /// </summary>
    public class FlashModule : UDEFlashMod
    {
        public readonly List<Section> Sections = new List<Section>();
        private readonly string file;
        private readonly uint start;
        private readonly int sectorSize;
        private readonly int sectors;

        public FlashModule(string file, uint start, int sectorSize, int sectors)
        {
            this.file = file;
            this.start = start;
            this.sectorSize = sectorSize;
            this.sectors = sectors;
            if (!File.Exists(file) || new FileInfo(file).Length != (long)sectorSize * sectors)
            {
                byte[] blank = new byte[sectorSize * sectors];
                for (int i = 0; i < blank.Length; i++)
                    blank[i] = 0xFF;
                File.WriteAllBytes(file, blank);
            }
        }

        public int NumOfSectors
        {
            get { return sectors; }
        }

        public void EraseSector(int Index)
        {
            if (Index < 0 || Index >= sectors)
                throw MemtoolServer.Error("No flash sector " + Index + ".");
            byte[] image = File.ReadAllBytes(file);
            for (int i = Index * sectorSize; i < (Index + 1) * sectorSize; i++)
                image[i] = 0xFF;
            File.WriteAllBytes(file, image);
        }

        public void ProgramSections()
        {
            byte[] image = File.ReadAllBytes(file);
            foreach (Section s in Sections)
            {
                long from = (long)s.StartAddr - start;
                if (from < 0 || from + s.Data.Count > image.Length)
                    throw MemtoolServer.Error(string.Format("Section 0x{0:X} (0x{1:X} bytes) lies outside the flash 0x{2:X}-0x{3:X}.",
                        s.StartAddr, s.Data.Count, start, start + image.Length - 1));
                for (int i = 0; i < s.Data.Count; i++)
                {
                    image[from + i] &= s.Data[i];
                    if (image[from + i] != s.Data[i])
                        throw MemtoolServer.Error(string.Format("Verify error at 0x{0:X}: flash not erased.", s.StartAddr + i));
                }
            }
            File.WriteAllBytes(file, image);
            Sections.Clear();
        }
    }
}
