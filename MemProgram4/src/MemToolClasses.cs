/*
 * Loads an XML description of a memory-programming tool and uses it to flash a hex file to a
 * target through the MEMTOOLSERVERLib COM object. LoadConfiguration must run first: it fills
 * memToolData and keeps the configuration path, which serves as the base for resolving relative
 * installer and target-file paths. Download then resolves the target file and runs the installers
 * silently if the registry check fails. Next it rewrites the baud rate and port in that file, then
 * connects, erases and programs flash module 0, and disconnects. Listeners are told about start,
 * progress, outcome and end through the four events.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using MotorControlPanel.IControlBase;
using MotorControlPanel.IControlBase.Programmer;
using MEMTOOLSERVERLib;
using Microsoft.Win32;
using System.Text.RegularExpressions;


namespace MemProgram4
{

    /// <summary>
    /// XmlSerializer maps each field to a child element of the given name; an element that is
    /// absent leaves the field at its initializer (null or empty).
    /// </summary>
    [XmlRootAttribute("MemoryProgram")]
    public class MemToolData
    {

        [XmlElementAttribute("Name")]
        public string Name=string.Empty;
        [XmlElementAttribute("Version")]
        public string Version=null;
        [XmlElementAttribute("Pattern")]
        public string Pattern=null;
        /// <summary>
        /// Path under HKEY_LOCAL_MACHINE, upper-cased before opening; Version is searched for as a
        /// substring of its first subkey name.
        /// </summary>
        [XmlElementAttribute("RegistryKey")]
        public string RegistryKey=null;
        [XmlElementAttribute("Registration")]
        public Registration Components=null;
        [XmlElementAttribute("SupportedTargets")]
        public Targets SupportedTargets=null;

    }


    public class Registration
    {
        /// <summary>
        /// XmlElement on an array means repeated Component elements sit directly inside
        /// Registration, with no wrapping element.
        /// </summary>
        [XmlElementAttribute("Component")]
        public Component[] regComponents=null;
    }

    public class Targets
    {
        [XmlElementAttribute("Target")]
        public Component[] targets=null;
    }

    public class Component
    {
        /// <summary>
        /// Name and Path are read as attributes, so each entry looks like an element carrying
        /// Name="..." and Path="...".
        /// </summary>
        [XmlAttributeAttribute("Name")]
        public string Name=string.Empty;
        [XmlAttributeAttribute("Path")]
        public string Path=string.Empty;
    }
	
	
    /// <summary>
    /// Implements IProgram: the caller loads a configuration, may list targets, then calls
    /// Download, which raises the events in the order Init, Progress..., Result, Reset.
    /// </summary>
    public class MemToolClass:IProgram
    {

        /// <summary>
        /// Null until LoadConfiguration succeeds; every member that reads targets, components or
        /// registry settings dereferences it.
        /// </summary>
        private MemToolData memToolData = null;
        /// <summary>
        /// Set by SelectTarget, but Download overwrites it with its own argument and uses that.
        /// </summary>
        private string selectedTgtName = null;

        private string configurationFilePath = null;


        //Interface Events

        public event Reset DownloadReset = null;
        public event Init DownloadInit = null;
        public event Result DownloadResult = null;
        public event Progress DownloadProgress=null;



        /// <summary>
        /// Once RegisterProgrammer reports success, later downloads on this instance skip the
        /// installers even if the registry check still fails; a failed registration leaves it
        /// false, so the next download retries.
        /// </summary>
        private bool ToolRegistered = false;

        public MemToolClass()
        {
        }

        /// <summary>
        /// The path is stored before parsing, even if parsing then fails. Any exception (missing
        /// file, bad XML) returns false and leaves memToolData unchanged. With XmlResolver set to
        /// null, external DTDs and entities are not fetched.
        /// </summary>
        public bool LoadConfiguration(string configuration)
        {

            this.configurationFilePath = configuration;

            XmlSerializer serializer = null;
            XmlTextReader reader = null;

            try
            {
                serializer = new XmlSerializer(typeof(MemToolData));

                reader = new XmlTextReader(configuration);
                reader.XmlResolver = null;

                this.memToolData = (MemToolData)serializer.Deserialize(reader);
                reader.Close();
            }
            catch
            {
                return false;

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return true;
        }


        //Interface Functions

        private string GetSelTargetFile(string selectedTgtName)
        {
            // Takes the first target whose name matches case-insensitively, then resolves its Path
            // against the configuration file's location.
            string targetFile = GetTargetFilePath(selectedTgtName);
            Utility.FormAbsolutePath(configurationFilePath, ref targetFile,true);
            return targetFile;
        }


        public void Download(string hexCode, string comPort, uint baudRate, string selectedTgtName)
        {

            this.InitHandler();

            this.selectedTgtName = selectedTgtName;
            string targetFilePath = this.GetSelTargetFile(this.selectedTgtName);

            try
            {
                // Registration only affects whether the tool is present; the result of
                // RegisterProgrammer does not stop the download.
                if (!this.IsProgrammerInstalled() && !this.ToolRegistered)
                {
                    this.ToolRegistered = this.RegisterProgrammer();
                }

                // The target file must be rewritten before Memtool.Init reads it below.
                this.ChangePort(targetFilePath, comPort, baudRate);
            }
            catch (Exception e)
            {
                // Errors from setup are replaced by a generic message; Reset is raised but Result
                // is not.
                this.ResetHandler();
                throw new Exception("Error occoured");
            }

            // Declared outside the try so the finally can disconnect and clean up whatever was
            // created.
            UDEMemtoolClass Memtool = null;

            try
            {
                Memtool = new UDEMemtoolClass();
                try
                {

                    Memtool.Init(targetFilePath);
                }

                catch (Exception e)
                {
                    // Each step wraps its failure in a step-specific message; the outer catch
                    // raises Result(false) and rethrows it.
                    throw new Exception("Download to Target Failed!\t\n - Can not Initialize Target prior to Connection.");

                }
                // Progress runs 10, 15, 35, 55, 95, 98, 100 as the stages complete.
                this.ProgressHandler(10);

                UDEFlashMod myFlash;
                int sectors;
                int sec;
    
                try
                {
                    Memtool.ConnectTarget();

                }
                catch (Exception e)
                {
                    throw new Exception("Connection can not be established" + "\t" + System.Environment.NewLine
                         + " Please check:" + System.Environment.NewLine
                         + " - Target power supply." + System.Environment.NewLine
                         + " - RS232 connection to target." + System.Environment.NewLine
                         + " - Target Bootstrap-Mode." + System.Environment.NewLine
                         + " - Target reseted once." + System.Environment.NewLine
                         + " - Target Interface/Port setup.");

                }

                this.ProgressHandler(15);

                // Only flash module 0 is handled. Every sector is erased in order, and the first
                // failing sector aborts the download.
                myFlash = Memtool.GetFlashMod(0);
                sectors = myFlash.NumOfSectors;

                try
                {
                    for (sec = 0; sec < sectors; sec++)
                    {
                        myFlash.EraseSector(sec);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Erasing Flash Sectors Failed!\t\n - Target not responding.");

                }

                this.ProgressHandler(35);

                try
                {
                    Memtool.OpenFile(hexCode, 0, 0);

                }
                catch (Exception e)
                {
                    // The underlying error text is shown only when the file exists; otherwise the
                    // message says it was not found.
                    throw new Exception("Unable to open hex file to be downloaded!\t\n - " + (File.Exists(hexCode) ? e.Message : "File not found."));
                }

                // All sections of the loaded hex file are selected and added before programming.
                Memtool.SelectAllFileSections();
                Memtool.AddFileSections(1);


                this.ProgressHandler(55);

                try
                {
                    myFlash.ProgramSections();
                }
                catch (Exception e)
                {
                    throw new Exception("Download to Target Failed!\t\n - Target not responding");

                }


                myFlash = null;

                this.ProgressHandler(95);

                Memtool.DisconnectTarget();
                Memtool.Cleanup();
                // Clearing the reference after a clean disconnect stops the finally from
                // disconnecting a second time.
                Memtool = null;

                this.ProgressHandler(98);

                this.ProgressHandler(100);
                this.ResultHandler(true);

            }
            catch (Exception e)
            {
                this.ResultHandler(false);
                throw e;

            }
            finally
            {
                // Non-null only when a step failed after creation, so cleanup still happens on
                // failure; Reset is raised on every path through this try.
                if (Memtool != null)
                {
                    Memtool.DisconnectTarget();
                    Memtool.Cleanup();
                }

                this.ResetHandler();
            }
        }

        /// <summary>
        /// Runs each component's executable with "/s", hidden, with its own folder as the working
        /// directory, and waits for it to finish. A nonzero exit code or any exception clears
        /// success, and the loop stops before the next component. An empty list returns true.
        /// </summary>
        private bool RegisterProgrammer()
        {
            Component[] components = memToolData.Components.regComponents;

            bool success = true;

            foreach (Component comp in components)
            {
                if (!success)
                    break;

                try
                {
                    Process myProcess = new Process();

                    string path = comp.Path;

                    Utility.FormAbsolutePath(configurationFilePath, ref path, true);

                    // Quoted so that paths containing spaces stay a single file name.
                    myProcess.StartInfo.FileName = @"""" + path + @"""";
                    myProcess.StartInfo.CreateNoWindow = true;
                    FileInfo fi = new FileInfo(path);
                    myProcess.StartInfo.WorkingDirectory = fi.Directory.FullName;
                    myProcess.StartInfo.Arguments = "/s";

                    myProcess.Start();

                    myProcess.WaitForExit();

                    if (myProcess.HasExited && myProcess.ExitCode != 0)
                    {
                        throw new Exception();
                    }
                }
                catch
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Only the first subkey name is checked. For example, Version "2.0" against a first subkey
        /// "V2.0.1" gives true. A missing key or a key without subkeys gives false.
        /// </summary>
        private bool IsProgrammerInstalled()
        {
            bool installed = false;

            RegistryKey local = Registry.LocalMachine;
            RegistryKey key = local.OpenSubKey(this.memToolData.RegistryKey.ToUpper());

            if (key == null)
            {
                return false;
            }

            string[] subkeys = key.GetSubKeyNames();

            if (subkeys == null || subkeys.Length == 0)
            {
                return false;
            }

            if (subkeys[0].IndexOf(this.memToolData.Version) != -1)
            {
                installed = true;
            }
            else
            {
                installed = false;
            }

            return installed;
        }

        /// <summary>
        /// Returns the target names in the order they appear in the configuration.
        /// </summary>
        public string[] GetSupportedTargets()
        {
            Component[] components = this.memToolData.SupportedTargets.targets;
            string[] tgtNames = new string[components.Length];
            int index = 0;
            foreach (Component comp in components)
            {
                tgtNames[index++] = comp.Name;
            }
            return tgtNames;
        }
        /// <summary>
        /// Accepts any name without checking it against the supported targets.
        /// </summary>
        public bool SelectTarget(string targetName)
        {
            this.selectedTgtName = targetName;
            return true;
        }

        /// <summary>
        /// Returns null when no target name matches.
        /// </summary>
        private string GetTargetFilePath(string targetName)
        {
            Component[] targets = this.memToolData.SupportedTargets.targets;

            foreach (Component comp in targets)
            {
                if (string.Compare(comp.Name, targetName, true) == 0)
                {
                    return comp.Path;
                }
            }

            return null;
        }

        /// <summary>
        /// Each handler below raises its event only when a listener is subscribed.
        /// </summary>
        private void ProgressHandler(int progress)
        {
            if (this.DownloadProgress != null)
            {
                this.DownloadProgress(progress);
            }
        }

        private void ResultHandler(bool success)
        {
            if (this.DownloadResult != null)
            {
                this.DownloadResult(success);
            }
        }
        private void ResetHandler()
        {
            if (this.DownloadReset != null)
            {
                this.DownloadReset();
            }
        }
        private void InitHandler()
        {
            if (this.DownloadInit != null)
            {
                this.DownloadInit();
            }
        }

        /// <summary>
        /// This function modifies the Port from the CVM file. 
        /// The CVM file will be read as string and is stored in NoteText
        /// Now comes the tricky part. Search for a contained string with wildcards. 
        /// These containe the Port and the Place where the number has to be inserted.
        /// </summary>
        private void ChangePort(string targetFilePath, string portNum, uint baudRate)
        {

            StreamReader sr = null;
            StreamWriter sw = null;
            try
            {

                // Strips every "COM", so "COM4" becomes "4".
                string portNumber = portNum.Replace("COM", string.Empty);

                string porttext = "PortNum=";
                string bdratetext = "BaudRate=";


                string NoteText = null;

                /* String Read */
                sr = new StreamReader(targetFilePath);


                /* Entire String to Variable */
                NoteText = sr.ReadToEnd();
                sr.Close();

                string addition5 = System.Environment.NewLine + bdratetext + baudRate.ToString() + System.Environment.NewLine + porttext + portNumber; // Two Lines
                // Matches a newline, "BaudRate=" with digits (possibly none), a newline, then
                // "PortNum=" with digits. Environment.NewLine is CRLF on Windows, so the two keys
                // must be adjacent, in this order, with those line endings. For example, baudRate
                // 115200 and "COM4" turn "BaudRate=9600 / PortNum=1" into "BaudRate=115200 /
                // PortNum=4".
                string sstring5 = System.Environment.NewLine + bdratetext + "[0-9]*" + System.Environment.NewLine + porttext + "[0-9]*";
                Match match5 = Regex.Match(NoteText, sstring5);


                // Only the first match is replaced; if nothing matches, the file is left unchanged
                // and no error is raised.
                if (match5.Success == true)
                {
                    // The file is rewritten only when the values actually differ.
                    if (match5.Value.CompareTo(addition5) != 0)
                    {
                        /* Delete the position found */
                        NoteText = NoteText.Remove(match5.Index, match5.Length);
                        /* Insert the new part */
                        NoteText = NoteText.Insert(match5.Index, addition5);

                        /* Stream linking */
                        sw = new StreamWriter(targetFilePath);

                        /* Write without newline in the file */
                        sw.Write(NoteText);
                        sw.Close();
                    }
                }




            }
            catch (Exception ex)
            {
                // Closes whichever stream is open and rethrows, so Download turns the error into
                // its generic failure.
                if (sr != null)
                {
                    sr.Close();
                }
                if (sw != null)
                {
                    sw.Close();
                }

                throw (ex);
            }

            // Reached on success; both streams were already closed after use.
            if (sr != null)
            {
                sr.Close();
            }
            if (sw != null)
            {
                sw.Close();
            }
        }




    }
}
