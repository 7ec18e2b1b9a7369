/*
 * Turns an XML manifest and an XML template into C sources, headers and a documentation file for
 * one project, whose variable values come from the project's IKBSProject. Generate checks its
 * arguments, resolves file paths against the project file, deserializes both XML files and loads
 * the configuration tree, then runs GenerateCode before GenerateConfig. GenerateCode streams each
 * template source through ProcessLine. ProcessLine sends conditional directives to ProcessIfDef,
 * which tracks them on ifdefStack, and tagged comments to ProcessComment, which writes code lines
 * plus lines in the shared doc writer. Everything else goes to ProcessSource, which puts back user
 * sections that GetModifiedSections saved from the earlier output. GenerateConfig writes header
 * files from groups of the configuration tree, and all working state lives in fields that CleanUp
 * resets, so one instance handles one Generate call at a time.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Threading;
using iDAvE;

namespace CGenerator
{
    /// <summary>
    /// Generate is the only public method; the private helpers below work through the fields, which
    /// hold state only for the length of one Generate call.
    /// </summary>
    public class CGenerator : IGenerator
    {
        /// <summary>
        /// Parsed from args[2] in Generate. When true, conditional directives are evaluated against
        /// project variables and marked macros are filled in; when false, the CODEGEN marker is
        /// only removed and the line copied.
        /// </summary>
        private bool preProcessingFlag;
        /// <summary>
        /// Maps a tag name to its TagRule, built from the template by GetMappedFile; a tag missing
        /// from it makes ProcessComment drop the text.
        /// </summary>
        private Hashtable tagsTable;
        /// <summary>
        /// Maps a section key to saved text read from the existing destination file. It is created
        /// in Generate only after config data loads, and GenerateSource and ProcessSource depend on
        /// that; it is cleared for each destination file.
        /// </summary>
        private Hashtable userMappedTable;

        private CGenManifest refToManiFest = null;
        private CGenTemplate refToTemplate = null;
        private ConfigRule configProp = null;
        private ConfigElem refToPrjTree = null;
        private Project refToPrj = null;
        /// <summary>
        /// Documentation writer opened once in GenerateCode and shared by every source file of the
        /// run; ProcessComment writes tag text to it.
        /// </summary>
        private StreamWriter swDoc = null;

        /// <summary>
        /// Built in Generate as outputPath plus ProjectName plus DOCEXTN with no separator added,
        /// so the file lands inside the output folder only when outpath ends with a separator.
        /// </summary>
        private String outputDocPath = null;
        private String outputPath = null;
        private String manifestFile = null;
        private String tmpltFile = null;

        /// <summary>
        /// Filled by GenerateCode with destinations whose upper-cased path contains WSSRCFILE, and
        /// returned first in outputList.
        /// </summary>
        private ArrayList srcFiles = new ArrayList();
        /// <summary>
        /// Filled by GenerateCode for WSHDRFILE matches and by GenerateConfig for each header it
        /// writes; returned after the source files.
        /// </summary>
        private ArrayList hdrFiles = new ArrayList();
        private ArrayList resFiles = new ArrayList();

        /// <summary>
        /// Holds one LOGIC per open conditional, innermost on top. ProcessIfDef pushes on an
        /// #if-type line and pops on the matching #endif, and GenerateSource clears it before each
        /// file.
        /// </summary>
        private Stack ifdefStack = new Stack();
        /// <summary>
        /// YES means the branch is taken and its lines processed, and NO means its lines are
        /// dropped. NA means the directive carries no CODEGEN marker, so it and its branches are
        /// copied through for the C compiler to decide.
        /// </summary>
        public enum LOGIC {YES=0, NO, NA};
        private int Counter = 0;

        public CGenerator()
        {
        }

        #region Private Routines

        // Release unused resources
        private void CleanUp()
        {
            // First Close any open File Stream
            if (swDoc != null)
                swDoc.Close();

            // Delete Doc File
            try
            {
                // Resets the per-run fields so the instance can run Generate again, and deletes
                // the doc file. outputDocPath is still null when this runs after a failed XML load
                // or directory creation; FileInfo then throws, and the empty catch absorbs that so
                // the reset still happens.
                FileInfo fi = new FileInfo(outputDocPath);
                if (fi.Exists)
                    File.Delete(outputDocPath);
            }
            catch 
            {
            }

            // Release Objects
            configProp = null;
            // Null when CleanUp runs before Generate created the table, as after an XML, directory
            // or config-data failure.
            if (userMappedTable != null)
            {
                userMappedTable.Clear();
                userMappedTable = null;
            }
            // Null if the template failed to deserialize before GetMappedFile ran.
            if (tagsTable != null)
            {
                tagsTable.Clear();
                tagsTable = null;
            }
            refToTemplate = null;
            refToPrjTree = null;
            refToPrj = null;
            refToManiFest = null;
            Counter = 0;

            preProcessingFlag = false;
            outputDocPath = null;
            outputPath = null;
            manifestFile = null;
            tmpltFile = null;
            srcFiles.Clear();
            hdrFiles.Clear();
            resFiles.Clear();
            swDoc = null;
        }

        /// <summary>
        /// Generate Configuration block in Header File
        /// </summary>
        private bool GenerateConfig()
        {
            // Writes one header per HeaderBlock, in manifest order. Each header's file name is
            // resolved against outputPath, and its content is the configuration group named by the
            // block's VarGroup.
            CGenManifest mani = refToManiFest;
            if (mani.HeaderBlocks != null)
            {
                for (int headerCnt = 0; headerCnt < mani.HdrBlkLen; headerCnt++)
                {
                    HeaderBlock hdr = mani.GetHdrBlock(headerCnt);

                    // Get Var Group to for configuration Generation
                    String varGroup = hdr.VarGroup;

                    // Get Modified output
                    String output = outputPath;
                    String hdrFileName = hdr.File;
                    // FormAbsPath returns its result through its first argument, so output, not
                    // hdrFileName, holds the absolute path afterward.
                    FormAbsPath(ref output,ref hdrFileName, true);
                    hdrFileName = output;

                    // Generate Header
                    bool retVal = GenerateHeader(hdrFileName, varGroup, refToPrjTree);
                    // The first header that fails ends the run with false. Headers already written
                    // stay on disk and in hdrFiles, but Generate then reports a config failure.
                    if (retVal == false)
                        return false;
                    
                    hdrFiles.Add(hdrFileName);
                }
            }
            return true;
        }

        /// <summary>
        /// Generate Configuration file
        /// </summary>
        private bool GenerateHeader(String destnFile, String varGroup, 
            ConfigElem elmnt)
        {
            // Depth-first search of the whole configuration tree; an unknown group name makes this
            // method return false without creating the file.
            ConfigElem cfgGrp = SearchGroup(elmnt, varGroup);
            bool returnVal = false;

            if (cfgGrp == null)
                return returnVal;

            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // Make Sure Path Exists
                FileInfo destn = new FileInfo(destnFile);
                // The parent folder may not exist yet on a first run.
                if (!destn.Directory.Exists)
                    Directory.CreateDirectory(destn.DirectoryName);

                // FileMode.Create truncates an existing header; unlike source files, headers keep
                // no user sections.
                fs = new FileStream(destnFile, FileMode.Create);
                sw = new StreamWriter(fs);
                if (configProp.Prolog != null)
                {
                    sw.WriteLine(configProp.Prolog);
                    sw.WriteLine();
                }

                // Output order is prolog, group start line, the group's flagged variables and then
                // its child groups recursively, group end line, epilog. Only variables whose flags
                // contain CODEGENFLG appear.
                WriteConfGroup(cfgGrp, sw, configProp.GroupStart);
                GroupHeaderGnrt(cfgGrp, sw, DEFINE.CODEGENFLG);
                WriteConfGroup(cfgGrp, sw, configProp.endGroup);

                if (configProp.Epilog != null)
                {
                    sw.WriteLine(configProp.Epilog);
                }

                returnVal = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                returnVal = false;
            }
            // Closing the writer also closes fs and flushes the buffered text.
            if (sw != null)
                sw.Close();

            return returnVal;
        }

        /// <summary>
        /// Fills a group format line: REPLACECHARSTART followed by GRPTOKENS[0] becomes the group's
        /// name, and followed by GRPTOKENS[1] its description. String.Replace replaces every
        /// occurrence and treats a null description as empty. The line is written between blank
        /// lines.
        /// </summary>
        private void WriteConfGroup(ConfigElem conf, StreamWriter sw, String format)
        {
            String rStart = DEFINE.REPLACECHARSTART;
            String[] tokens = DEFINE.GRPTOKENS;
            format = format.Replace(rStart+tokens[0], conf.name);
            format = format.Replace(rStart+tokens[1], 
                conf.description);
            sw.WriteLine();
            sw.WriteLine(format);
            sw.WriteLine();
        }

        /// <summary>
        /// Same pattern with VARTOKENS: [0] is the name, [1] the value through CustomToString so
        /// doubles use DECIMAL as separator, and [2] the description. The template's configLine
        /// supplies the format.
        /// </summary>
        private void WriteConfVar(ConfigVar conf, StreamWriter sw, String format)
        {
            String rStart = DEFINE.REPLACECHARSTART;
            String[] tokens = DEFINE.VARTOKENS;
            format = format.Replace(rStart+tokens[0], conf.name);
            format = format.Replace(rStart+tokens[1], 
                CustomToString(conf.val));
            format = format.Replace(rStart+tokens[2], 
                conf.description);
            sw.WriteLine();
            sw.WriteLine(format);
            sw.WriteLine();
        }

        /// <summary>
        /// Writes the flagged variables of one group, then, for each child group, its start line,
        /// its contents recursively and its end line. The flag test is a substring match on the
        /// variable's flags text, so a variable is included when CODEGENFLG appears anywhere in it.
        /// </summary>
        private void GroupHeaderGnrt(ConfigElem elmnt, StreamWriter sw, 
            String flag)
        {
            if (elmnt == null)
                return;

            if (elmnt.vartable != null)
            {
                for (int varCnt = 0; varCnt < elmnt.vartable.Length; 
                    varCnt++)
                {
                    String readFlags = elmnt.vartable[varCnt].flags;
                    if ((readFlags != null) && (
                        readFlags.IndexOf(flag) != DEFINE.ABSENT))
                    {
                        ConfigVar conf = elmnt.vartable[varCnt];
                        WriteConfVar(conf, sw, refToTemplate.config.configLine);
                    }
                }
            }

            if (elmnt.children != null)
            {
                for (int grpCnt = 0; grpCnt < elmnt.children.Length; 
                    grpCnt++)
                {
                    // An exception inside one child subtree is printed and the loop goes on with
                    // the next sibling, so the header is still written but may lack part of that
                    // subtree.
                    try
                    {
                        WriteConfGroup(elmnt.children[grpCnt], sw, 
                            configProp.groupStart);
                        GroupHeaderGnrt(elmnt.children[grpCnt], sw, flag);
                        WriteConfGroup(elmnt.children[grpCnt], sw, 
                            configProp.endGroup);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Search for a match on a group name
        /// </summary>
        private ConfigElem SearchGroup(ConfigElem elmnt, String name)
        {
            // Search in Current Node
            if (elmnt == null)
                return null;

            // Terminate search on leaf nodes
            if (elmnt.children == null)
                return null;

            // Match in Root Itself
            if (elmnt.name == name)
            {
                // Reached only for a node that has children, since the leaf test returns first. A
                // childless node can still be matched by name from its parent's loop below.
                return elmnt;
            }

            // Search in Children Node
            for (int i = 0; i < elmnt.children.Length; i++)
            {
                // Each child is compared by name before its subtree is searched, so the search
                // runs in preorder and the first hit wins when names repeat. Example: searching B
                // from root A, whose children are leaf B and C, returns B in the first pass of
                // this loop.
                String cfgName = elmnt.children[i].name;

                if (cfgName == name)
                {
                    return elmnt.children[i];
                }

                // Look Deep
                ConfigElem rtnObj = SearchGroup(elmnt.children[i], name);
                if (rtnObj != null)
                {
                    return rtnObj;
                }
            }
            // No match anywhere below; GenerateHeader then returns false.
            return null;
        }

        /// <summary>
        /// Generate Code
        /// </summary>
        private bool GenerateCode()
        {
            // Walks the manifest's code blocks in order. When a block's FlagVar is true, its copy
            // files are generated and its DeleteTFiles removed; when false, its DEL-marked copy
            // destinations and its DeleteFFiles are removed. Sources resolve against the
            // manifest's location, and destinations and deletions against outputPath.
            CGenManifest mani = refToManiFest;

            if (mani.CodeBlocks != null)
            {
                // Opened only when there are code blocks, and overwrites an existing doc file. It
                // is closed at the end or at the first failed file.
                swDoc = new StreamWriter(outputDocPath);
                for (int CodeCnt = 0; CodeCnt < mani.CodeBlkLen; CodeCnt++)
                {
                    CodeBlock theBlk = mani.GetCodeBlock(CodeCnt);
                    object flag = refToPrj.prj.GetVar(
                        theBlk.FlagVar);
                    // The unboxing cast throws when FlagVar does not hold a bool, and throws
                    // NullReferenceException for null. The exception leaves this method with swDoc
                    // open; Generate's catch reports an error and CleanUp closes it.
                    bool bFlag = (bool)flag;
                    if (bFlag == true)
                    {
                        for (int fileCnt = 0; fileCnt < theBlk.CopyFilesLen; 
                            fileCnt++)
                        {
                            CopyFile theCpyFile = theBlk.GetCopyBlock(fileCnt);
                            // A command exactly equal to DEL means the file is not generated when
                            // the flag is true; the false branch below tests for DEL as a
                            // substring instead.
                            if ((theCpyFile.Command != null) &&
                                (theCpyFile.Command == DEFINE.DEL))
                            {
                                continue;
                            }
                            String source = manifestFile;
                            String sfile = theCpyFile.Source;
                            String destn = theCpyFile.Destn;
                            // Resolved against manifestFile; when that path contains a '.',
                            // FormAbsPath drops its file name and resolves from the manifest's
                            // folder.
                            FormAbsPath(ref source,ref sfile, true);
                            sfile = source;

                            // Setup Destn Path
                            String dest = outputPath;
                            FormAbsPath(ref dest,ref destn, true);
                            destn = dest;

                            if (theCpyFile.Command != null)
                            {
                                // With REP but not MOD, the old output is deleted first, so
                                // GenerateSource finds no existing file and keeps no user
                                // sections. With MOD, or without REP, sections from the old file
                                // are carried over.
                                if ((theCpyFile.Command.IndexOf(DEFINE.MOD) 
                                    == DEFINE.ABSENT) && (
                                    theCpyFile.Command.IndexOf(DEFINE.REP) != 
                                    DEFINE.ABSENT))
                                {
                                    FileInfo fi = new FileInfo(destn);
                                    if (fi.Exists)
                                    {
                                        File.Delete(fi.FullName);
                                    }
                                }
                            }
                            bool retVal = GenerateSource(sfile, 
                                destn, swDoc);
                            // The first file that fails stops all later blocks; files already
                            // generated remain, and Generate reports failure.
                            if (retVal == false)
                            {
                                swDoc.Close();
                                return false;
                            }

                            // If All went well, Add Files Generated to list
                            string dfname = destn;
                            // Classification is by substring of the upper-cased path, with sources
                            // tested first. A file matching neither is generated but not listed in
                            // the result.
                            if (dfname.ToUpper().IndexOf(
                                DEFINE.WSSRCFILE) != DEFINE.ABSENT)
                            {
                                srcFiles.Add(dfname);
                            }
                            else if(dfname.ToUpper().IndexOf(
                                DEFINE.WSHDRFILE) != DEFINE.ABSENT)
                            {
                                hdrFiles.Add(dfname);
                            }
                        }
                        // Outputs to remove when the flag is true, resolved against outputPath;
                        // files that do not exist are passed over.
                        if (theBlk.DeleteTFiles != null)
                        {
                            for (int DelFilecnt = 0; DelFilecnt < 
                                theBlk.DeleteTFilesLen; DelFilecnt++)
                            {
                                DeleteFile theDelFile = theBlk.
                                    GetDeleteTBlock(DelFilecnt);
                                String output = theDelFile.Output;
                                String dest = outputPath;
                                FormAbsPath(ref dest,ref output, true);
                                output = dest;

                                FileInfo fi = new FileInfo(output);
                                if (fi.Exists)
                                {
                                    File.Delete(fi.FullName);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Flag false: nothing is generated. Only copy destinations whose command
                        // contains DEL and the DeleteFFiles entries are deleted, which removes
                        // output left by a run where the flag was true.
                        for (int fileCnt = 0; fileCnt < theBlk.CopyFilesLen; 
                            fileCnt++)
                        {
                            CopyFile theCpyFile = theBlk.GetCopyBlock(fileCnt);
                            String destn = theCpyFile.Destn;

                            // Setup Destn Path
                            String dest = outputPath;
                            FormAbsPath(ref dest, ref destn, true);
                            destn = dest;

                            if ((theCpyFile.Command != null) && 
                                (theCpyFile.Command.IndexOf(DEFINE.DEL) != 
                                DEFINE.ABSENT))
                            {
                                FileInfo fi = new FileInfo(destn);
                                if (fi.Exists)
                                {
                                    File.Delete(fi.FullName);
                                }
                            }
                        }
                        if (theBlk.DeleteFFiles != null)
                        {
                            for (int DelFilecnt = 0; DelFilecnt < 
                                 theBlk.DeleteFFilesLen; DelFilecnt++)
                            {
                                DeleteFile theDelFile = theBlk.
                                    GetDeleteFBlock(DelFilecnt);
                                String output = theDelFile.Output;

                                // Setup Destn Path
                                String dest = outputPath;
                                FormAbsPath(ref dest, ref output, true);
                                output = dest;

                                FileInfo fi = new FileInfo(output);
                                if (fi.Exists)
                                {
                                    File.Delete(fi.FullName);
                                }
                            }
                        }
                    }
                }
                swDoc.Close();
            }
            // Also true when the manifest has no code blocks, in which case no doc file is
            // created.
            return true;
        }

        /// <summary>
        /// Regenerates one destination from one template source: it saves the user sections of the
        /// existing destination, truncates it and runs ProcessCode over the template. Returns false
        /// if reading, writing or processing fails, and the caller stops at the first false.
        /// </summary>
        bool GenerateSource(String source, String destn, StreamWriter swDoc)
        {
            StreamWriter sw = null;
            StreamReader sr = null;
            FileStream fs = null;
            bool returnVal = true;

            try
            {
                // First of all, Read the DestFile and look for user code
                FileInfo destFi = new FileInfo(destn);
                // Saved sections must be read before the FileMode.Create below truncates the
                // destination. If reading them throws, the old file is still untouched. Those of
                // the previous file are dropped first, even when this one does not exist yet.
                userMappedTable.Clear();
                if (destFi.Exists)
                {
                    // GetModifiedSections closes this reader itself, so sr is free to be
                    // reassigned below.
                    sr = new StreamReader(destn);
                    GetModifiedSections(sr);
                }
                else
                {
                    // A first run may target a folder that does not exist yet.
                    if (!destFi.Directory.Exists)
                        Directory.CreateDirectory(destFi.DirectoryName);
                }

                fs = new FileStream(destn, FileMode.Create);
                sw = new StreamWriter(fs);
                sr = new StreamReader(source);
                // Without this, a conditional left open by the previous file would govern this
                // one.
                ifdefStack.Clear();
                returnVal = ProcessCode(sr, sw, swDoc);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                returnVal = false;
            }
            if (sr != null)
                sr.Close();
            // Closing sw flushes the new file; after an exception the truncated destination holds
            // only what was written before it.
            if (sw != null)
                sw.Close();
            return returnVal;
        }

        /// <summary>
        /// Collects saved sections from an existing output into userMappedTable, keyed by name. The
        /// first form is a USRCODEBGN line whose key sits between the first USRCODEOPEN and the
        /// first USRCODECLOSE, and its body ends at IAFCODEBGN or USRCODEEND. The second is an
        /// IAFCODEEND line whose key is the text before the marker, and its body ends at
        /// USRCODEEND. The marker lines themselves are not stored.
        /// </summary>
        void GetModifiedSections(StreamReader sr)
        {
            String line = null;
            int indx = 0;

            while (null != (line = sr.ReadLine()))
            {
                if (line.IndexOf(DEFINE.USRCODEBGN) != DEFINE.ABSENT)
                {
                    int first = line.IndexOf(DEFINE.USRCODEOPEN);
                    int last = line.IndexOf(DEFINE.USRCODECLOSE);
                    // A begin line without both delimiters is ignored, and the lines after it are
                    // scanned as ordinary lines.
                    if ((first != DEFINE.ABSENT) && 
                        (last != DEFINE.ABSENT))
                    {
                        // first + 1 steps over USRCODEOPEN, so the key runs from the next
                        // character up to the close delimiter. Example: delimiters at indexes 10
                        // and 15 give the four characters at 11 to 14.
                        String key = line.Substring(first + 1, (last - first
                            - 1));
                        String readLines = null;
                        String tmp = null;
                        while (null != (tmp = sr.ReadLine()))
                        {
                            if (tmp.IndexOf(DEFINE.IAFCODEBGN) != 
                                DEFINE.ABSENT)
                            {
                                break;
                            }

                            if (tmp.IndexOf(DEFINE.USRCODEEND) != 
                                DEFINE.ABSENT)
                            {
                                break;
                            }
                            // Body lines keep their order and each gets Environment.NewLine, so
                            // ProcessSource can write the value with Write. A section with no body
                            // lines leaves readLines null.
                            readLines += tmp + Environment.NewLine;
                        }
                        if (tmp != null)
                        {
                            // Hashtable.Add throws on a repeated key, which fails the whole file.
                            // An empty section stores null, which ProcessSource treats as absent,
                            // so the template refills that section.
                            userMappedTable.Add(key, readLines);
                        }
                        else
                        {
                            // End of input inside a section fails GenerateSource before the
                            // destination is truncated.
                            throw ( new System.Exception(
                                "NO End User Block Found for [" + line + "]"));
                        }
                    }
                }
                else if ((indx = line.IndexOf(DEFINE.IAFCODEEND)) != 
                    DEFINE.ABSENT)
                {
                    // Replacing the text from indx onward with nothing keeps what precedes the
                    // marker; trimming the FWSLASHSPACE characters from both ends leaves the key.
                    String key = line.Replace(line.Substring(indx),
                        String.Empty).Trim(DEFINE.FWSLASHSPACE.ToCharArray());;
                    String readLines = null;
                    String tmp = null;
                    while (null != (tmp = sr.ReadLine()))
                    {
                        if (tmp.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
                        {
                            break;
                        }
                        readLines += tmp + Environment.NewLine;
                    }
                    if (tmp != null)
                    {
                        userMappedTable.Add(key, readLines);
                    }
                    else
                    {
                        throw ( new System.Exception(
                            "NO End User Block Found for [" + line + "]"));
                    }
                }
            }
            // GenerateSource closes this reader again afterward, and closing a StreamReader twice
            // is harmless.
            sr.Close();
        }

        /// <summary>
        /// State of the innermost open conditional. With no conditional open the answer is YES, so
        /// top-level text is always processed.
        /// </summary>
        LOGIC CurrLogic
        {
            get { 
                    if (ifdefStack.Count != 0)
                    {
                        return (LOGIC)ifdefStack.Peek();
                    }
                    return LOGIC.YES;
                }
        }

        /// <summary>
        /// State of the entry just below the top, read by popping the top, peeking and pushing the
        /// top back, so the stack is unchanged afterward. With fewer than two entries the answer is
        /// YES. Example: a stack of NO over YES gives YES, and NO over NO gives NO.
        /// </summary>
        LOGIC ParentLogic
        {
            get {
                    object top = null;
                    if (ifdefStack.Count != 0)
                    {
                        top = ifdefStack.Pop();
                    }
                    LOGIC res = LOGIC.NA;
                    if (ifdefStack.Count != 0)
                    {
                        res = (LOGIC)ifdefStack.Peek();
                    }
                    else
                    {
                        res = LOGIC.YES;
                    }
                    if (top != null)
                    {
                        ifdefStack.Push(top);
                    }
                    return res;
                }
        }

        /// <summary>
        /// Turns a directive line into a branch decision, and gives NA only when the line has no
        /// CODEGEN marker. Otherwise the name is the text after the marker, up to COMMENTS when
        /// present, trimmed. The result is YES for a nonzero double or int or a true bool, and NO
        /// for zero, false, any other type or a GetVar exception. Example: int 3 gives YES, double
        /// 0.0 gives NO, a string gives NO.
        /// </summary>
        LOGIC GetVarValue(String line)
        {
            LOGIC retVal = LOGIC.NA;
            int start = line.IndexOf(DEFINE.CODEGEN);
            String varName = null;
            if (start != DEFINE.ABSENT)
            {
                int end = line.IndexOf(DEFINE.COMMENTS);
                if (end != DEFINE.ABSENT)
                {
                    varName = line.Substring(start + DEFINE.CODEGENLEN, 
                        (end - start - DEFINE.CODEGENLEN)).Trim();
                }
                else
                {
                    varName = line.Substring(start + 
                        DEFINE.CODEGENLEN).Trim();
                }
                IKBSProject prj = refToPrj.prj;
                Object obj = null;
                retVal = LOGIC.NO;
                if (varName != null)
                {
                    try
                    {
                        obj = prj.GetVar(varName);
                        if (obj is double)
                        {
                            double val = (double)obj;
                            if (val != 0.00)
                            {
                                retVal = LOGIC.YES;
                            }
                            else
                            {
                                retVal = LOGIC.NO;
                            }
                        }
                        else if (obj is int)
                        {
                            int val = (int)obj;
                            if (val != 0)
                            {
                                retVal = LOGIC.YES;
                            }
                            else
                            {
                                retVal = LOGIC.NO;
                            }
                        }
                        else if (obj is bool)
                        {
                            bool val = (bool)obj;
                            if (val == true)
                            {
                                retVal = LOGIC.YES;
                            }
                            else
                            {
                                retVal = LOGIC.NO;
                            }
                        }
                    }
                    catch
                    {
                        retVal = LOGIC.NO;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Handles one directive line. For #if-type, #elif and #else lines it also consumes the
        /// branch that follows, through ProcessLine when taken and silently when skipped, until the
        /// next directive of the same conditional. That directive goes back to ProcessLine, which
        /// recurses here, so one conditional is handled by a chain of nested calls ending at its
        /// #endif, which pops ifdefStack.
        /// </summary>
        void ProcessIfDef(StreamReader sr, String line, StreamWriter sw, 
            StreamWriter swDoc)
        {
            if (preProcessingFlag == true)
            {
                // IFDEF is tested first, then ELSEIF, then ELSE, so a line matching more than one
                // is handled by the first test it passes.
                if (line.IndexOf(DEFINE.IFDEF) != DEFINE.ABSENT)
                {
                    // Read before the push, so this looks below the current innermost conditional
                    // rather than at it. When that entry is NO, the new conditional is NO without
                    // its variable being read.
                    if (ParentLogic == LOGIC.NO)
                    {
                        ifdefStack.Push(LOGIC.NO);
                    }
                    else
                    {
                        ifdefStack.Push(GetVarValue(line));
                    }
                    // Depth including this conditional. The loops below stop once a nested call
                    // pops below this depth, which happens when this conditional's #endif is
                    // handled.
                    int oldTop = ifdefStack.Count;
                    // NA: no marker, so the directive is written and every line of the branch is
                    // processed normally, nested directives included.
                    if (CurrLogic == LOGIC.NA)
                    {
                        sw.WriteLine(line);
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            // Nested conditionals were already consumed by the recursive
                            // ProcessLine calls, so an #endif, #else or #elif seen here ends this
                            // branch and is handed on.
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT ||
                                line.IndexOf(DEFINE.ELSE) != DEFINE.ABSENT ||
                                line.IndexOf(DEFINE.ELSEIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else if (CurrLogic == LOGIC.YES)
                    {
                        // YES: the directive line itself is not written, and the branch body is
                        // processed.
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT ||
                                line.IndexOf(DEFINE.ELSE) != 
                                    DEFINE.ABSENT || line.IndexOf(
                                    DEFINE.ELSEIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else
                    {
                        // NO: body lines are dropped. A nested #if-type line pushes NO so that its
                        // #endif pops that entry instead of this conditional's. Every #endif,
                        // #else and #elif line goes to ProcessLine, and the loop returns once this
                        // conditional's own entry has been popped.
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != 
                                    DEFINE.ABSENT || line.IndexOf(DEFINE.ELSE) 
                                    != DEFINE.ABSENT || line.IndexOf(
                                    DEFINE.ELSEIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                if (oldTop > ifdefStack.Count)
                                {
                                    return;
                                }
                            }
                            else if (line.IndexOf(DEFINE.IFDEF) != 
                                DEFINE.ABSENT)
                            {
                                ifdefStack.Push(LOGIC.NO);
                            }
                        }
                    }
                }
                else if (line.IndexOf(DEFINE.ELSEIF) != DEFINE.ABSENT)
                {
                    // If the conditional is still NO and the enclosing one is not NO, no earlier
                    // branch was taken, so this #elif's variable decides and replaces the top. A
                    // YES top means an earlier branch was taken; it stays YES, so every later
                    // #elif and #else is skipped too.
                    LOGIC imm = LOGIC.NA;
                    if (CurrLogic == LOGIC.NO)
                    {
                        if (ParentLogic != LOGIC.NO)
                        {
                            imm = GetVarValue(line);
                            ifdefStack.Pop();
                            ifdefStack.Push(imm);
                        }
                        else
                        {
                            imm = LOGIC.NO;
                        }
                    }
                    else if (CurrLogic == LOGIC.YES)
                    {
                        imm = LOGIC.NO;
                    }
                    else
                    {
                        imm = LOGIC.NA;
                    }
                    // #elif and #else leave the depth unchanged, so oldTop is this conditional's
                    // own depth.
                    int oldTop = ifdefStack.Count;
                    if (imm == LOGIC.NA)
                    {
                        // NA: an unmarked conditional is copied through along with its branches.
                        sw.WriteLine(line);
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT ||
                                line.IndexOf(DEFINE.ELSE) != DEFINE.ABSENT ||
                                line.IndexOf(DEFINE.ELSEIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else if (imm == LOGIC.YES)
                    {
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != 
                                    DEFINE.ABSENT || line.IndexOf(DEFINE.ELSE) 
                                    != DEFINE.ABSENT || line.IndexOf(
                                    DEFINE.ELSEIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else
                    {
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            // Only this conditional's own #elif and #else are dispatched; those of
                            // a nested one stay skipped with it.
                            if (line.IndexOf(DEFINE.ENDIF) != 
                                    DEFINE.ABSENT || (oldTop == ifdefStack.Count &&
                                    (line.IndexOf(DEFINE.ELSE) 
                                    != DEFINE.ABSENT || line.IndexOf(
                                    DEFINE.ELSEIF) != DEFINE.ABSENT)))
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                if (oldTop > ifdefStack.Count)
                                {
                                    return;
                                }
                            }
                            else if (line.IndexOf(DEFINE.IFDEF) != 
                                DEFINE.ABSENT)
                            {
                                ifdefStack.Push(LOGIC.NO);
                            }
                        }
                    }
                }
                else if (line.IndexOf(DEFINE.ELSE) != DEFINE.ABSENT)
                {
                    // #else is taken only when the conditional is still NO and the enclosing one
                    // is not NO. The stack is left as it is, so a taken #else keeps a NO top.
                    LOGIC imm = LOGIC.NA;
                    if (CurrLogic == LOGIC.NO)
                    {
                        if (ParentLogic != LOGIC.NO)
                        {
                            imm = LOGIC.YES;
                        }
                        else
                        {
                            imm = LOGIC.NO;
                        }
                    }
                    else if (CurrLogic == LOGIC.YES)
                    {
                        imm = LOGIC.NO;
                    }
                    else
                    {
                        imm = LOGIC.NA;
                    }
                    int oldTop = ifdefStack.Count;
                    if (imm == LOGIC.NA)
                    {
                        sw.WriteLine(line);
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            // After #else, only #endif can end the branch.
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else if (imm == LOGIC.YES)
                    {
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                return;
                            }
                            ProcessLine(sr, line, sw, swDoc);

                        }
                    }
                    else
                    {
                        line = sr.ReadLine();
                        for (; oldTop <= ifdefStack.Count && line != null; 
                            line = sr.ReadLine())
                        {
                            if (line.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT)
                            {
                                ProcessLine(sr, line, sw, swDoc);
                                if (oldTop > ifdefStack.Count)
                                {
                                    return;
                                }
                            }
                            else if (line.IndexOf(DEFINE.IFDEF) != 
                                DEFINE.ABSENT)
                            {
                                ifdefStack.Push(LOGIC.NO);
                            }
                        }
                    }
                }
                // Reached for an #endif line passed in directly, and when a loop above ran out of
                // input with line null. The #endif is written only for an unmarked conditional. An
                // #endif with no open conditional makes Stack.Pop throw, which ProcessCode reports
                // as a failed file.
                if ((line != null) && (line.IndexOf(DEFINE.ENDIF) != 
                    DEFINE.ABSENT))
                {
                    if (CurrLogic == LOGIC.NA)
                    {
                        sw.WriteLine(line);
                    }
                    ifdefStack.Pop();
                }
            }
            else
            {
                // Without preprocessing, directives are kept for the C compiler: only the CODEGEN
                // marker is removed, and ifdefStack is not used.
                line = line.Replace(DEFINE.CODEGEN,String.Empty);
                sw.WriteLine(line);
            }

        }

        void SkipBlock(
            StreamReader sr,
            ref String line,
            StreamWriter sw, 
            StreamWriter swDoc,
            bool skip,
            String block)
        {
            if (Counter == 0)
                Counter++;
            int tmpCounter = Counter;
            
            while ((line = sr.ReadLine()) != null)
            {
                if (line.IndexOf("#if") != DEFINE.ABSENT)
                {
                    if (line.IndexOf("#if ") == DEFINE.ABSENT)
                        Counter++;
                }
                if (line.IndexOf("#endif") != DEFINE.ABSENT)
                {
                    if (Counter >= 1)
                        Counter--;
                }
                if (block == String.Empty)
                {
                    if (line.IndexOf("#endif") != DEFINE.ABSENT &&
                        Counter == tmpCounter - 1)
                    {
                        return;
                    }
                    if ((line.IndexOf(DEFINE.ELSEIF) != DEFINE.ABSENT ||
                         line.IndexOf("#else") != DEFINE.ABSENT) &&
                        Counter == tmpCounter)
                    {
                        return;
                    }

                }
                else if (line.IndexOf(block) != DEFINE.ABSENT &&
                    Counter == tmpCounter - 1)
                {
                    return;
                }
            }
        }

		/// <summary>
		/// Turns a tagged comment, which may span several lines, into output. The tag's TagRule
		/// decides whether the text goes to the source as comment lines, to the doc file, to both
		/// or to neither. A tag not in tagsTable, or any exception, drops the text from both
		/// outputs.
		/// </summary>
		void ProcessComment(StreamReader sr, String line, 
            StreamWriter sw,  StreamWriter swDoc)
		{
            try
            {
                String tagName;
                String ret = GetTagValue(sr, line, out tagName);
                TagRule thisTag = (TagRule)tagsTable[tagName];
                if (thisTag != null && ret != null)
                {
                    bool genCode = thisTag.GenCode;
                    bool genDoc = thisTag.GenDoc;
                    if (genCode || genDoc)
                    {
                        // Placeholders are filled and the ignore text removed once, before any
                        // prefix is added, so both outputs share the substituted text and text
                        // inside prefixes and suffixes is never substituted.
                        SubstituteData(ref ret);
                        ApplyIgnoreProperty(ref ret);
                        if (genCode)
                        {
                            String firstPartRet = ApplyCPrefix(ret, thisTag);
                            firstPartRet = ApplyCSuffix(
                                firstPartRet, thisTag);
                            ArrayList linesForThisTag = 
                                ApplyCodeRules(firstPartRet);
                            for (int count = 0; count < 
                                linesForThisTag.Count; count++)
                            {
                                sw.WriteLine(linesForThisTag[count]);
                            }
                        }
                        if (genDoc)
                        {
                            String secondPartRet = ApplyDPrefix(ret, thisTag);
                            secondPartRet = ApplyDSuffix(
                                secondPartRet, thisTag);
                            ArrayList linesForThisTag = 
                                ApplyDocRules(secondPartRet);
                            for (int count = 0; count < 
                                linesForThisTag.Count; count++)
                            {
                                swDoc.WriteLine(linesForThisTag[count]);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Printed only; ProcessCode carries on with the next line.
                Console.WriteLine(ex.Message);
            }
		}

        /// <summary>
        /// Wraps text into fixed-width comment lines made of CommentStart, text and CommentEnd; the
        /// room for text is CodeMaxCharacters minus both marker lengths. Example: width 80 with
        /// 3-character markers leaves 74, and a 10-character text becomes one line padded with
        /// spaces to 77 before CommentEnd, 80 in all.
        /// </summary>
        ArrayList ApplyCodeRules(String ret)
        {
            CGenTemplate tmplt = refToTemplate;
            ArrayList retVal = new ArrayList();
            int maxPrintLength = tmplt.CodeMaxCharacters - 
                tmplt.CommentStart.Length -
                tmplt.CommentEnd.Length;
            if (ret.Length <= maxPrintLength)
            {
                char spaceChar = Convert.ToChar(DEFINE.SPACE);
                ret = tmplt.CommentStart + ret;
                ret = ret.PadRight(tmplt.CodeMaxCharacters - 
                    tmplt.CommentEnd.Length, spaceChar);
                ret = ret + tmplt.CommentEnd;
                retVal.Add(ret);
            }
            else
            {
                // Longer text is cut at the width. When the cut falls inside a word, it moves back
                // to the last space in the piece, or stays at the width if the piece has no space.
                // Pieces before the last are not padded. Example: room 10 and 'aaaa bbbbbbbb' give
                // 'aaaa', then ' bbbbbbbb' padded as the last line, leading space kept.
                do
                {    int NL = maxPrintLength;
                    // Each cut starts from trimmed text; the last piece is added by the check
                    // below without a trim.
                    ret = ret.Trim();
                    String tmp1 = ret.Substring(0, maxPrintLength);
                    String tmp2 = ret.Substring(maxPrintLength);
                    if (!tmp2.StartsWith(DEFINE.SPACE))
                    {
                        NL = tmp1.LastIndexOf(DEFINE.SPACE);
                        if (NL != DEFINE.ABSENT)
                        {
                            tmp1 =  ret.Substring(0, NL);
                        }
                        else
                        {
                            NL = maxPrintLength;
                        }
                    }
                    retVal.Add(tmplt.CommentStart + tmp1 + 
                        tmplt.CommentEnd);
                    ret = ret.Substring(NL);
                    if (ret.Length <= maxPrintLength)
                    {
                        char spaceChar = Convert.ToChar(DEFINE.SPACE);
                        ret = tmplt.CommentStart + ret;
                        ret = ret.PadRight(tmplt.CodeMaxCharacters - 
                            tmplt.CommentEnd.Length, spaceChar);
                        ret = ret + tmplt.CommentEnd;
                        retVal.Add(ret);
                        break;
                    }
                } while(ret.Length > maxPrintLength);
            }
            return retVal;
        }

        /// <summary>
        /// Same wrapping for the doc file, but without comment markers. A DocMaxCharacters of -1
        /// turns wrapping off. Text that fits is added unpadded, while after a wrap the last piece
        /// is padded to DocMaxCharacters.
        /// </summary>
        ArrayList ApplyDocRules(String ret)
        {
            CGenTemplate tmplt = refToTemplate;
            ArrayList retVal = new ArrayList();
            int maxPrintLength = tmplt.DocMaxCharacters;
            if (maxPrintLength == -1)
            {
                retVal.Add(ret);
                return retVal;
            }
            if (ret.Length <= maxPrintLength)
            {
                retVal.Add(ret);
            }
            else
            {
                do
                {   
                    int NL = maxPrintLength;
                    ret = ret.Trim();
                    String tmp1 = ret.Substring(0, maxPrintLength);
                    String tmp2 = ret.Substring(maxPrintLength);
                    if (!tmp2.StartsWith(DEFINE.SPACE))
                    {
                        NL = tmp1.LastIndexOf(DEFINE.SPACE);
                        if (NL != DEFINE.ABSENT)
                        {
                            tmp1 =  ret.Substring(0, NL);
                        }
                        else
                        {
                            NL = maxPrintLength;
                        }
                    }
                    retVal.Add(tmp1);
                    ret = ret.Substring(NL);
                    if (ret.Length <= maxPrintLength)
                    {
                        char spaceChar = Convert.ToChar(DEFINE.SPACE);
                        ret = ret.PadRight(tmplt.DocMaxCharacters, spaceChar);
                        retVal.Add(ret);
                        break;
                    }
                } while(ret.Length > maxPrintLength);
            }
            return retVal;
        }

        /// <summary>
        /// The four prefix and suffix helpers concatenate the TagRule's text. A null prefix or
        /// suffix adds nothing, since C# concatenation treats null as empty.
        /// </summary>
        String ApplyCPrefix(String line, TagRule thisTag)
        {
            return (thisTag.codePrefix + line);
        }

        String ApplyDPrefix(String line, TagRule thisTag)
        {
            return (thisTag.docPrefix + line);
        }

        String ApplyCSuffix(String line, TagRule thisTag)
        {
            return (line + thisTag.codeSuffix);
        }

        String ApplyDSuffix(String line, TagRule thisTag)
        {
            return (line + thisTag.docSuffix);
        }

        /// <summary>
        /// Replaces each placeholder of REPLACECHARSTART, a variable name and REPLACECHAREND with
        /// the variable's value from the project, written through CustomToString. Example: a
        /// placeholder naming a variable that holds 256 becomes 256, and one whose GetVar result is
        /// null becomes #ERR#.
        /// </summary>
        void SubstituteData(ref String line)
        {
            try
            {
                int start = -1;
                int startSrch = 0;
                while ((start = line.IndexOf(DEFINE.REPLACECHARSTART, 
                    startSrch)) != DEFINE.ABSENT)
                {
                    // Searched from just after the start marker. A start marker with no end after
                    // it stops all further substitution on the line.
                    int end = line.IndexOf(DEFINE.REPLACECHAREND, 
                        start+1);
                    if (end == DEFINE.ABSENT)
                    {
                        break;
                    }
                    int len = end - start;
                    // An end marker one character after the start names no variable, so the search
                    // moves on from the end marker.
                    if (len == 1)
                    {
                        startSrch = end;
                        continue;
                    }
                    String varName = line.Substring(start + 
                        DEFINE.REPLACECHARSTART.Length, 
                        (len - DEFINE.REPLACECHARSTART.Length));
                    IKBSProject prj = refToPrj.prj;
                    Object obj = prj.GetVar(varName);
                    String value = "#ERR#";
                    if (obj != null)
                    {
                        value = CustomToString(obj);
                    }
                    // The whole placeholder, both markers included, is replaced. The search
                    // restarts from the same point, so the inserted value is itself scanned for
                    // further markers.
                    line = line.Remove(start, (end - start + 
                        DEFINE.REPLACECHAREND.Length));
                    line = line.Insert(start, value);
                }
            }
            catch (Exception ex)
            {
                // On an error the line keeps the replacements made before it.
                Console.WriteLine(ex.Message);
                Console.WriteLine(line);
            }
        }

        /// <summary>
        /// Removes every occurrence of the template's ignore text from the tag body before prefixes
        /// are added.
        /// </summary>
        void ApplyIgnoreProperty(ref String ret)
        {
            ret = ret.Replace(refToTemplate.ignore,
                String.Empty);
        }

        /// <summary>
        /// Extracts a tag name and its inner text. FWSLASH followed by TAGEND marks a self-closing
        /// tag with empty text. Otherwise the name lies between the first TAGSTART and the first
        /// TAGEND, and lines are read and joined with single spaces until the closing tag appears.
        /// Example: 'first' after the opening tag and 'second' before the closing tag on the next
        /// line give 'first second'.
        /// </summary>
        String GetTagValue(StreamReader sr, String line, out String tagName)
        {
            String desired = null;
            int startStr = line.IndexOf(DEFINE.TAGSTART);
            int endStr = line.IndexOf(DEFINE.FWSLASH + DEFINE.TAGEND);
            // Check for <Comment/> Pattern
            if (endStr != DEFINE.ABSENT)
            {
                desired = String.Empty;
                tagName = line.Substring(startStr + 1, endStr - startStr - 1);
                return desired;
            }
            endStr = line.IndexOf(DEFINE.TAGEND);
            tagName = line.Substring(startStr + 1, endStr - startStr - 1);

            String startTag = DEFINE.TAGSTART + tagName + DEFINE.TAGEND;
            String endTag = DEFINE.TAGSTART + DEFINE.FWSLASH + tagName + 
                DEFINE.TAGEND;

            String linefirst = line + DEFINE.SPACE;
            while (line.IndexOf(endTag) == DEFINE.ABSENT)
            {
                line = sr.ReadLine();
                // End of input before the closing tag throws; ProcessComment catches it, and the
                // lines consumed so far appear in neither output.
                if (line == null)
                    throw (new System.Exception("Closing Tag Not Found " + 
                        tagName)); 
                linefirst += line + DEFINE.SPACE;
            }
            startStr = linefirst.IndexOf(startTag);
            endStr = linefirst.IndexOf(endTag);
            // Text before the opening tag and after the closing tag, such as comment markers, is
            // left out.
            linefirst = linefirst.Substring(startStr, endStr - startStr);
            linefirst = linefirst.Replace(startTag, String.Empty);
            return linefirst;
        }

        static String GetConfVar(String line)
        {
            int indx = line.IndexOf(DEFINE.CODEGEN);
            String varName = line.Substring(indx + DEFINE.CODEGEN.Length);
            varName = varName.Trim(DEFINE.TRIMCHARS);
            return varName;
        }

        /// <summary>
        /// Used in preprocessing mode. Replaces each span from a CODEGEN marker to the next
        /// REPLACECHAREND with the value of the variable named between them, or #ERR# when GetVar
        /// returns null. Any further CODEGEN text inside the name is removed first.
        /// </summary>
        void ReplaceMacro(ref String line)
        {
            try
            {
                int start = -1;
                int startSrch = 0;
                while ((start = line.IndexOf(DEFINE.CODEGEN, 
                    startSrch)) != DEFINE.ABSENT)
                {
                    // Searched from the marker's start; a marker with no end after it stops the
                    // scan and leaves the rest of the line as it is.
                    int end = line.IndexOf(DEFINE.REPLACECHAREND, start);
                    if (end == DEFINE.ABSENT)
                    {
                        break;
                    }
                    int len = end - start;
                    if (len == 1)
                    {
                        startSrch = end;
                        continue;
                    }
                    String varName = line.Substring(start + DEFINE.CODEGENLEN, 
                        (len - DEFINE.CODEGENLEN));
                    varName = varName.Replace(DEFINE.CODEGEN, 
                        String.Empty);
                    IKBSProject prj = refToPrj.prj;
                    Object obj = prj.GetVar(varName);
                    String value = "#ERR#";
                    if (obj != null)
                    {
                        value = CustomToString(obj);
                    }
                    line = line.Remove(start, (end - start + 
                        DEFINE.REPLACECHAREND.Length));
                    line = line.Insert(start, value);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(line);
            }
        }

        /// <summary>
        /// Writes a line that is neither a directive nor a tagged comment. A line with a CODEGEN
        /// marker is written with the marker removed or its macros filled. A saved-section start
        /// writes the saved text back from userMappedTable, or processes the template's default
        /// body when none was saved. Any other line is copied unchanged.
        /// </summary>
        void ProcessSource(StreamReader sr, String line, StreamWriter sw)
        {
            int indx = 0;
            if (line.IndexOf(DEFINE.CODEGEN) != DEFINE.ABSENT)
            {
                if (!preProcessingFlag)
                {
                    line = line.Replace(DEFINE.CODEGEN, String.Empty);
                }
                else
                {
                    // Replace Macro
                    ReplaceMacro(ref line);
                }
                sw.WriteLine(line);
                return;
            }
            if (line.IndexOf(DEFINE.USRCODEBGN) != DEFINE.ABSENT)
            {
                // The marker line is always written, so the next run can find the section again.
                sw.WriteLine(line);
                int first = line.IndexOf(DEFINE.USRCODEOPEN);
                int last = line.IndexOf(DEFINE.USRCODECLOSE);
                // Without both delimiters only the marker line is written, and the lines after it
                // are handled as usual.
                if ((first != DEFINE.ABSENT) && 
                    (last != DEFINE.ABSENT))
                {
                    String key = line.Substring(first + 1, (last - first - 
                        1));
                    String readLines = (String)userMappedTable[key];
                    // A saved body replaces the template's: the template lines up to the
                    // terminator are read and discarded, then the terminator is written. At end of
                    // input line is null, and WriteLine(null) writes an empty line.
                    if (readLines != null)
                    {
                        sw.Write(readLines);
                        while (null != (line = sr.ReadLine()))
                        {
                            if (line.IndexOf(DEFINE.IAFCODEBGN) != DEFINE.ABSENT)
                            {
                                break;
                            }

                            if (line.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
                            {
                                break;
                            }
                        }
                        sw.WriteLine(line);
                        return;
                    }
                    // No saved text: the template's default body goes through ProcessLine, so
                    // tags, conditionals and macros inside it are still handled.
                    while (null != (line = sr.ReadLine()))
                    {
                        if (line.IndexOf(DEFINE.IAFCODEBGN) != DEFINE.ABSENT)
                        {
                            break;
                        }

                        if (line.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
                        {
                            break;
                        }
                        ProcessLine(sr, line, sw, swDoc);
                    }
                    sw.WriteLine(line);
                    return;
                }
            }
            else if ((indx = line.IndexOf(DEFINE.IAFCODEEND)) != 
                DEFINE.ABSENT)
            {
                // Second section form, keyed by the text before IAFCODEEND just as in
                // GetModifiedSections; its body always ends at USRCODEEND.
                sw.WriteLine(line);
                String key = line.Replace(line.Substring(indx), 
                    String.Empty).Trim(DEFINE.FWSLASHSPACE.ToCharArray());
                String readLines = (String)userMappedTable[key];
                if (readLines != null)
                {
                    sw.Write(readLines);
                    while (null != (line = sr.ReadLine()))
                    {
                        if (line.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
                        {
                            break;
                        }
                    }
                    sw.WriteLine(line);
                    return;
                }
                while (null != (line = sr.ReadLine()))
                {
                    if (line.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
                    {
                        break;
                    }
                    ProcessLine(sr, line, sw, swDoc);
                }
                sw.WriteLine(line);
                return;
                
            }
            else
            {
                sw.WriteLine(line);
            }
        }

        // Returns True if all went well
        bool ProcessCode(StreamReader sr, StreamWriter sw, StreamWriter swDoc)
        {
            // Feeds each template line to ProcessLine. Handlers read further lines from sr
            // themselves, so one pass can consume a whole conditional or section. Any exception
            // ends the file with false after printing the message, the last line read at this
            // level and the stack trace.
            String line = null;
            try
            {
                while (null != (line = sr.ReadLine()))
                {
                    ProcessLine(sr, line, sw, swDoc);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("====================");
                Console.WriteLine(ex.Message);
                Console.WriteLine("====================");
                Console.WriteLine(line);
                Console.WriteLine("====================");
                Console.WriteLine(ex.StackTrace);
                Console.WriteLine("====================");
                return false;
            }
            return true;
        }

        void ProcessLine(StreamReader sr, String lineInfo, StreamWriter sw, StreamWriter swDoc)
        {
            // Dispatch order matters. Any line containing conditional directive text goes to
            // ProcessIfDef, even inside a comment. Next, a line whose first TAGSTART comes after
            // CommentStart is a tagged comment, and the rest goes to ProcessSource.
            int commentStart = lineInfo.IndexOf(
                refToTemplate.CommentStart);
            if ((lineInfo.IndexOf(DEFINE.IFDEF) != DEFINE.ABSENT) ||
                (lineInfo.IndexOf(DEFINE.ELSEIF) != DEFINE.ABSENT) ||
                (lineInfo.IndexOf(DEFINE.ELSE) != DEFINE.ABSENT) ||
                (lineInfo.IndexOf(DEFINE.ENDIF) != DEFINE.ABSENT))
            {
                ProcessIfDef(sr, lineInfo, sw, swDoc);
            }
            else if ((commentStart != DEFINE.ABSENT) && (
                lineInfo.IndexOf(DEFINE.TAGSTART) != DEFINE.ABSENT) &&
                (lineInfo.IndexOf(DEFINE.TAGSTART) > commentStart))
            {
                ProcessComment(sr, lineInfo, sw, swDoc);
            }
            else
            {
                ProcessSource(sr, lineInfo, sw);
            }
        }
        #endregion

        #region Exported Methods

        /// <summary>
        /// Runs one generation and reports problems in errMessage. The checks on output path,
        /// project, argument count and manifest and template names come first and return without
        /// touching files. args must hold exactly MAXPARAM entries: manifest path, template path,
        /// then the preprocessing flag. Once the XML is loaded, every return goes through CleanUp.
        /// </summary>
        public GenRetValue Generate(String prjName, String outpath, 
            Project prj, String[] args)
        {
            GenRetValue ret = new GenRetValue();

            if ((outpath == null) || (outpath == String.Empty))
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Output path not specified!";
                return ret;
            }

            if (prj == null)
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- No Project is specified!";
                return ret;
            }

            if ((args == null) || 
                (args.Length != DEFINE.MAXPARAM))
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Insufficient arguments to CGenerator!";
                return ret;
            }

            // Relative manifest and template paths are resolved against the project file's
            // location.
            String prjRootDir = prj.NDISFilePath;

            // Get The Manifest and Template file names
            if ((args[0] == null) || (args[0] == String.Empty) ||
                (args[1] == null) || (args[1] == String.Empty))
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Manifest/Template files " + 
                    "path not specified!";
                return ret;
            }
            manifestFile = args[0];
            tmpltFile = args[1];

            // FormAbsPath overwrites prjRootDir with its result, so prjRootDir is reloaded before
            // the template is resolved.
            FormAbsPath(ref prjRootDir,ref manifestFile, true);
            manifestFile = prjRootDir;
            prjRootDir = prj.NDISFilePath;
            FormAbsPath(ref prjRootDir,ref tmpltFile, true);
            tmpltFile = prjRootDir;

            // Check If the files Exist
            FileInfo fi = new FileInfo(manifestFile);
            if (!fi.Exists)
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Manifest file doesn't exist!";
                return ret;
            }
            fi = new FileInfo(tmpltFile);
            if (!fi.Exists)
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Template file doesn't exist!";
                return ret;
            }

            XmlSerializer serializer = null;
            XmlTextReader reader = null;
            try
            {
                serializer = new 
                    XmlSerializer(typeof(CGenManifest));
                reader = new XmlTextReader(manifestFile);
                // A null XmlResolver keeps the reader from fetching external DTDs or entities.
                reader.XmlResolver = null;
                refToManiFest = (CGenManifest)serializer.Deserialize(reader);
                reader.Close();
                serializer = new 
                    XmlSerializer(typeof(CGenTemplate));
                reader = new XmlTextReader(tmpltFile);
                reader.XmlResolver = null;
                refToTemplate = (CGenTemplate)serializer.Deserialize(reader);
                tagsTable = refToTemplate.GetMappedFile();
                reader.Close();
            }
            catch
            {
                // Any failure to open or deserialize either file ends here; CleanUp copes with the
                // fields that are still null.
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Manifest/Template are not well formatted!";
                if (reader != null)
                {
                    reader.Close();
                }
                CleanUp();
                return ret;
            }

            // Cache Config Rule After obtaining Template object
            configProp = refToTemplate.config;

            // Check Output Path
            outputPath = outpath;   
            if (!Directory.Exists(outputPath))
            {
                try
                {   
                    Directory.CreateDirectory(outputPath);
                }
                catch
                {
                    ret.errMessage = "Unable To Generate for Project [ " + 
                        prjName + " ] -- Can't create directory!";
                    CleanUp();
                    return ret;
                }
            }

            // Get the Config Data
            try
            {
                // Configuration tree for the project's KBSName; GenerateConfig searches it by
                // group name.
                refToPrjTree = prj.prj.GetConfigData(prj.prj.KBSName);
                if (refToPrjTree == null)
                {
                    throw (new System.Exception("GetConfigData() Returned " +
                        "Null"));
                }
                refToPrj = prj;
                outputDocPath = outputPath + refToPrj.ProjectName + 
                    DEFINE.DOCEXTN;
                // Created last, so a missing config tree leaves it null for CleanUp.
                userMappedTable = new Hashtable();
            }
            catch
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- No Configuration Data available!";
                CleanUp();
                return ret;
            }

            // Arg[2] is Pre-Compile Flag
            try
            {
                // bool.Parse accepts 'true' or 'false' in any letter case; anything else, null
                // included, turns preprocessing off.
                preProcessingFlag = bool.Parse(args[2]);
            }
            catch
            {
                preProcessingFlag = false;
            }

            ret.outputList = new ArrayList();
            bool cretVal = false;
            try
            {
                // Sources are generated before headers. Only the source list is added here;
                // headers from code blocks join GenerateConfig's headers in hdrFiles below.
                cretVal = GenerateCode();
                if (cretVal)
                {
                    ret.retVal = RetStatus.OK;
                }
                else
                {
                    ret.retVal = RetStatus.ERROR;
                }
                ret.outputList.AddRange(srcFiles);

            }
            catch
            {
                ret.retVal = RetStatus.ERROR;
            }
            if (ret.retVal != RetStatus.OK)
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Code Generation Failed!";
                // CleanUp deletes the doc file and clears state; files already generated stay on
                // disk.
                CleanUp();
                return ret;
            }

            bool gretVal = false;
            try
            {
                gretVal = GenerateConfig();
                if (gretVal)
                {
                    ret.retVal = RetStatus.OK;
                }
                else
                {
                    ret.retVal = RetStatus.ERROR;
                }
                ret.outputList.AddRange(hdrFiles);
            }
            catch 
            {
                ret.retVal = RetStatus.ERROR;
            }
            if (ret.retVal != RetStatus.OK)
            {
                ret.errMessage = "Unable To Generate for Project [ " + 
                    prjName + " ] -- Config File Generation Failed!";
                CleanUp();
                return ret;
            }

            if (ret.retVal == RetStatus.OK)
            {
                ret.errMessage = "Generation for Project [ " + prjName + 
                    " ] Successful!";
            }
            // The success path also goes through CleanUp, so the doc file is deleted here as well.
            CleanUp();
            return ret;
        }

        /// <summary>
        /// Custom ToString method to support doubles
        /// </summary>
        private String CustomToString(Object obj)
        {
            // Doubles, and strings containing '(float)', are converted with the current culture,
            // and then the culture's CurrencyDecimalSeparator is replaced by DECIMAL, so generated
            // C does not depend on the machine's culture. Example: under a culture using ','
            // there, 2.5 becomes '2,5' and the ',' is then replaced. Other values use plain
            // ToString.
            if (obj is double)
            {
                String CurrDecSep = Thread.CurrentThread.CurrentCulture.
                    NumberFormat.CurrencyDecimalSeparator;
                return obj.ToString().Replace(CurrDecSep, 
                    DEFINE.DECIMAL);
            }
            else if (obj is String)
            {
                if (obj.ToString().IndexOf("(float)") != DEFINE.ABSENT)
                {
                    String CurrDecSep = Thread.CurrentThread.CurrentCulture.
                        NumberFormat.CurrencyDecimalSeparator;
                    return obj.ToString().Replace(CurrDecSep, 
                        DEFINE.DECIMAL);
                }
            }
            return obj.ToString();
        }

        private int CountDoubleDot(ref String path)
        {
            // Removes every '..\' in place and returns the count. For example, '..\..\f.c' returns
            // 2 and leaves 'f.c'.
            // Both '\' and '/' are taken as separators; the path comes back with this platform's.
            path = path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            int retVal = 0;
            while (true)
            {
                int indx = path.IndexOf(".." + Path.DirectorySeparatorChar);
                if (indx < 0)
                {
                    break;
                }
                retVal++;
                // Three characters, the two dots and the separator, are removed wherever they
                // occur in the path, not only at its start.
                path = path.Remove(indx, 3);
            }
            return retVal;
        }

        void RemoveSingleDot(ref String path)
        {
            // Run first so separators are normalized and '..' segments are gone; otherwise the
            // search below would also match the second dot of each '..'. Example, with '\' as
            // separator: '.\src\f.c' becomes 'src\f.c'.
            CountDoubleDot(ref path);
            while (true)
            {
                int indx = path.IndexOf("." + Path.DirectorySeparatorChar);
                if (indx < 0)
                {
                    break;
                }
                path = path.Remove(indx, 2);
            }
        }

        /// <summary>
        /// This Function Takes a Relative Path Interpretted wrt to the abs
        /// path rootPath and returned an Absolute Path via rootPath
        /// </summary>
        bool FormAbsPath(ref String rootPath, 
            ref String relPath, bool filePath)
        {
            // The result comes back through rootPath only; relPath is read but never reassigned,
            // which is why every caller copies rootPath back into its own variable. Example:
            // rootPath C:\prj\a.xml with filePath true gives C:\src\f.c for relPath ..\src\f.c,
            // and C:\prj\src\f.c for relPath src\f.c.
            // Both '\' and '/' are taken as separators; the result uses this platform's.
            String sep = Path.DirectorySeparatorChar.ToString();
            String rPath = rootPath.Replace("\\", sep).Replace("/", sep);
            String rrPath = relPath;
            int indx, final;
            if (filePath)
            {
                // With filePath true, a '.' anywhere in rootPath, not only in its last segment,
                // makes the part after the last separator count as a file name. That part is
                // dropped and the trailing separator kept.
                final = rPath.LastIndexOf(".");
                if (final >= 0)
                {
                    indx = rPath.LastIndexOf(sep);
                    if (indx < 0)
                    {
                        // No separator to cut at: rootPath is left unchanged and false is
                        // returned.
                        return false;
                    }
                    rPath = rPath.Remove(indx, (rPath.Length - indx));
                    rPath += sep;
                }
            }
            // Path Format .\somename.txt or ..\..\somename.txt
            int doubleDot = CountDoubleDot(ref rrPath);
            RemoveSingleDot(ref rrPath);
            indx = rPath.LastIndexOf(sep);
            // rPath ends in a separator, so doubleDot is raised by one, because the first pass of
            // the loop only strips that trailing separator. Example: 'C:\prj\' with one '..'
            // becomes 'C:\prj', then 'C:', and then '\' and the rest are appended.
            if (indx == rPath.Length - 1)
            {
                doubleDot++;
                // Self Excluding
                while (true)
                {
                    indx = rPath.LastIndexOf(sep);
                    // Running out of separators stops the loop early; any '..' count left over is
                    // dropped, and the rest is appended at that point.
                    if (indx < 0 || doubleDot <= 0)
                    {
                        // rrPath has had its '.' and '..' segments removed, so only plain segments
                        // are appended.
                        rPath = rPath + sep + rrPath;
                        break;
                    }
                    rPath = rPath.Remove(indx, rPath.Length - indx);
                    doubleDot--;
                }
                rootPath = rPath;
            }
            else if (indx == 0)
            {
                if (doubleDot <= 0)
                {
                    rPath = rPath + sep + rrPath;
                    rootPath = rPath;
                }
                else
                {
                    return false;
                }
            }
            else 
            {
                // No trailing separator, as for a directory path or a filePath false call. With
                // '..', a separator is added and the same stripping loop runs. Example: 'C:\out'
                // with '..\x.h' gives 'C:\x.h'.
                if (doubleDot <= 0)
                {
                    rPath = rPath + sep + rrPath;
                    rootPath = rPath;
                }
                else
                {
                    doubleDot++;
                    rPath = rPath + sep;
                    while (true)
                    {
                        indx = rPath.LastIndexOf(sep);
                        if (indx < 0 || doubleDot <= 0)
                        {
                            rPath = rPath + sep + rrPath;
                            break;
                        }
                        rPath = rPath.Remove(indx, rPath.Length - indx);
                        doubleDot--;
                    }
                    rootPath = rPath;
                }
            }
            return true;
        }
        #endregion
    }
}
