using System;
using System.Xml.Serialization;

namespace CGenerator
{
    /// <summary>
    /// Class to serialize CLES File Reference and store
    /// relevant information.
    /// 
    /// Root Node: "CGENMANIFEST"
    /// </summary>
    [XmlRoot("CGENMANIFEST")]
	public class CGenManifest
	{
        /// <summary>
        /// KBS Name - attribute name "Name"
        /// </summary>
        [XmlAttribute("Name")]
        public string kbsName;

        /// <summary>
        /// Code Blocks for different targets - tag name "CodeBlock"
        /// </summary>
        [XmlElement("CodeBlock")]
        public CodeBlock[] codeBlocks;

        /// <summary>
        /// Header blocks for different precedence - tag name "Generate"
        /// </summary>
        [XmlElement("Generate")]
        public HeaderBlock[] gnrtHeader;
		
        /// <summary>
        /// Property to get KBS Name
        /// </summary>
        public string KBSName
        {
            // Read-only properties like this one are skipped by XmlSerializer, which reads and
            // writes only the public fields, so the XML shape comes from the field attributes
            // alone. This returns null when the root element has no Name attribute.
            get { return this.kbsName; }
        }
		
        /// <summary>
        /// Property to get Code Blocks
        /// </summary>
        public CodeBlock[] CodeBlocks
        {
            // Returns the array itself, not a copy, so changing an element through it changes the
            // manifest. Blocks keep the order of the CodeBlock elements in the file.
            get { return this.codeBlocks; }
        }
		
        /// <summary>
        /// Property to get Code Block Length
        /// </summary>
        public int CodeBlkLen
        {
            // Throws NullReferenceException when codeBlocks is null, as on an instance made by the
            // parameterless constructor and never filled. A loop bounded by this count needs
            // codeBlocks set first.
            get { return this.CodeBlocks.Length; }
        }
		
        /// <summary>
        /// Property to get Header Blocks
        /// </summary>
        public HeaderBlock[] HeaderBlocks
        {
            // Generate elements sit directly under the root with no wrapping element, because the
            // array is marked XmlElement rather than XmlArray.
            get { return this.gnrtHeader; }
        }
		
        /// <summary>
        /// Property to get Header Block Length
        /// </summary>
        public int HdrBlkLen
        {
            // Same null rule as CodeBlkLen: throws NullReferenceException when gnrtHeader is null.
            get { return this.HeaderBlocks.Length; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class CGenManifest
        /// </summary>
        public CGenManifest()
        {}

        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// CodeBlock on the specified index.
        /// </summary>
        /// <param name="index">Index to get Code Block</param>
        /// <returns>Code Block</returns>
        public CodeBlock GetCodeBlock(int index)
        {
            // There is no bounds check here. An index outside 0 to CodeBlkLen - 1 throws
            // IndexOutOfRangeException; for example, index 3 fails on a manifest with three
            // blocks.
            return this.CodeBlocks[index];
        }
		
        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// Header Block on the specified index.
        /// </summary>
        /// <param name="index">Index to get Header Block</param>
        /// <returns>Header Block</returns>
        public HeaderBlock GetHdrBlock(int index)
        {
            // Valid indexes run from 0 to HdrBlkLen - 1, and anything else throws
            // IndexOutOfRangeException.
            return this.HeaderBlocks[index];
        }
    }

    /// <summary>
    /// Supporting class to represent a Code Block
    /// </summary>
    public class CodeBlock
    {
        /// <summary>
        /// Code Block Name: attribute name "Name"
        /// </summary>
        [XmlAttribute("Name")]
        public string codeBlockName;

        /// <summary>
        /// Flag to control actions as well as which template to use for generating
        /// code: attribute name "Flag"
        /// </summary>
        [XmlAttribute("Flag")]
        public string flag;

        /// <summary>
        /// Copy Pattern File Blocks: tag name "Copy"
        /// </summary>
        [XmlElement("Copy")]
        public CopyFile[] copyFiles;

        /// <summary>
        /// Delete File Blocks if Flag is true: tag name
        /// "DeleteIfTrue"
        /// </summary>
        [XmlElement("DeleteIfTrue")]
        public DeleteFile[] delTFiles;

        /// <summary>
        /// Delete File Blocks if Flag is false: tag name
        /// "DeleteIfFalse"
        /// </summary>
        [XmlElement("DeleteIfFalse")]
        public DeleteFile[] delFFiles;

        /// <summary>
        /// Property to get Code Block Name.
        /// </summary>
        public string CodeBlockName
        {
            get { return this.codeBlockName; }
        }

        /// <summary>
        /// Property to get Flag.
        /// </summary>
        public string FlagVar
        {
            // The flag is kept as a raw string and nothing here parses it, so the spellings it
            // accepts are set by the code that reads it.
            get { return this.flag; }
        }

        /// <summary>
        /// Property to get Delete If True File Blocks.
        /// </summary>
        public DeleteFile[] DeleteTFiles
        {
            // Copy, DeleteIfTrue and DeleteIfFalse elements each fill only the array for their own
            // tag name, in document order.
            get { return this.delTFiles; }
        }

        /// <summary>
        /// Property to get Delete if False File Blocks.
        /// </summary>
        public DeleteFile[] DeleteFFiles
        {
            get { return this.delFFiles; }
        }

        /// <summary>
        /// Property to get Copy File Blocks.
        /// </summary>
        public CopyFile[] CopyFiles
        {
            get { return this.copyFiles; }
        }

        /// <summary>
        /// Property to get Copy File Block Length.
        /// </summary>
        public int CopyFilesLen
        {
            // Throws NullReferenceException when copyFiles is null, as on a CodeBlock made by the
            // parameterless constructor and not filled in.
            get { return this.CopyFiles.Length; }
        }
		
        /// <summary>
        /// Property to get Delete If True File Block Length.
        /// </summary>
        public int DeleteTFilesLen
        {
            // Same null rule as CopyFilesLen, for delTFiles.
            get { return this.DeleteTFiles.Length; }
        }
		
        /// <summary>
        /// Property to get Delete If False File Block Length.
        /// </summary>
        public int DeleteFFilesLen
        {
            // Same null rule as CopyFilesLen, for delFFiles.
            get { return this.DeleteFFiles.Length; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class CodeBlock
        /// </summary>
        public CodeBlock()
        {}

        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// Copy blocks blocks on the specified index.
        /// </summary>
        /// <param name="index">Index to get the copy blocks</param>
        /// <returns>
        /// Copy Blocks
        /// </returns>
        public CopyFile GetCopyBlock(int index)
        {
            // The index must lie in 0 to CopyFilesLen - 1, otherwise IndexOutOfRangeException is
            // thrown.
            return this.CopyFiles[index];
        }
		
        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// Delete blocks on the specified index.
        /// </summary>
        /// <param name="index">Index to get the delete blocks</param>
        /// <returns>
        /// Delete Blocks If True
        /// </returns>
        public DeleteFile GetDeleteTBlock(int index)
        {
            // The index must lie in 0 to DeleteTFilesLen - 1, otherwise IndexOutOfRangeException
            // is thrown.
            return this.DeleteTFiles[index];
        }
		
        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// Delete blocks on the specified index.
        /// </summary>
        /// <param name="index">Index to get the delete blocks</param>
        /// <returns>
        /// Delete Blocks If False
        /// </returns>
        public DeleteFile GetDeleteFBlock(int index)
        {
            // The index must lie in 0 to DeleteFFilesLen - 1, otherwise IndexOutOfRangeException
            // is thrown.
            return this.DeleteFFiles[index];
        }
    }

    /// <summary>
    /// Class to represent a Delete File Block
    /// </summary>
    public class DeleteBlock
    {
        /// <summary>
        /// Code Block Name: attribute name "Name"
        /// </summary>
        [XmlAttribute("Name")]
        public string codeBlockName;

        /// <summary>
        /// Flag to control actions as well as which template to use for generating
        /// code: attribute name "Flag"
        /// </summary>
        [XmlAttribute("Flag")]
        public string flag;
		
        /// <summary>
        /// Delete File Blocks: tag name "Delete"
        /// </summary>
        [XmlElement("Delete")]
        public DeleteFile[] files;

        /// <summary>
        /// Property to get Code Block Name.
        /// </summary>
        public string CodeBlockName
        {
            get { return this.codeBlockName; }
        }

        /// <summary>
        /// Property to get Flag.
        /// </summary>
        public string FlagVar
        {
            get { return this.flag; }
        }

        /// <summary>
        /// Property to get Delete File Blocks.
        /// </summary>
        public DeleteFile[] Files
        {
            // This type collects its files from Delete elements, not from the DeleteIfTrue or
            // DeleteIfFalse elements that CodeBlock reads.
            get { return this.files; }
        }
		
        /// <summary>
        /// Property to get Delete File Block Length.
        /// </summary>
        public int FilesLen
        {
            // Throws NullReferenceException when files is null.
            get { return this.Files.Length; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class DeleteBlock
        /// </summary>
        public DeleteBlock()
        {}

        /// <summary>
        /// This member function applies a CSharp indexer to get the
        /// Delete blocks blocks on the specified index.
        /// </summary>
        /// <param name="index">Index to get the delete blocks</param>
        /// <returns>
        /// Delete Blocks
        /// </returns>
        public DeleteFile GetDeleteBlock(int index)
        {
            // The index must lie in 0 to FilesLen - 1, otherwise IndexOutOfRangeException is
            // thrown.
            return this.Files[index];
        }
    }

    /// <summary>
    /// Class to represent a Copy File Block.
    /// </summary>
    public class CopyFile
    {
        /// <summary>
        /// Source File pattern file to copy: attribute name "Source"
        /// </summary>
        [XmlAttribute("Source")]
        public string source;

        /// <summary>
        /// Destination File pattern file to copy to: attribute name "Dest"
        /// </summary>
        [XmlAttribute("Dest")]
        public string destn;
		
        /// <summary>
        /// Command to replace file placeholders: attribute name "Cmd"
        /// </summary>
        [XmlAttribute("Cmd")]
        public string command;
		
        /// <summary>
        /// Property to get Source
        /// </summary>
        public string Source
        {
            // Source, Dest and Cmd are attributes, so each Copy element carries at most one of
            // each. An absent attribute leaves its string null.
            get { return this.source; }
        }
		
        /// <summary>
        /// Property to get Destination
        /// </summary>
        public string Destn
        {
            get { return this.destn; }
        }
		
        /// <summary>
        /// Property to get Command string
        /// </summary>
        public string Command
        {
            get { return this.command; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class CopyFile
        /// </summary>
        public CopyFile()
        {}
    }
	
    /// <summary>
    /// Class to represent a Delete File Block.
    /// </summary>
    public class DeleteFile
    {
        /// <summary>
        /// Output File pattern file to delete: attribute name "Output"
        /// </summary>
        [XmlAttribute("Output")]
        public string output;
		
        /// <summary>
        /// Property to get Output
        /// </summary>
        public string Output
        {
            // Null when the DeleteFile element has no Output attribute.
            get { return this.output; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class DeleteFile
        /// </summary>
        public DeleteFile()
        {}
    }

    /// <summary>
    /// Class to reprsent Header Block
    /// </summary>
    public class HeaderBlock
    {
        /// <summary>
        /// File name for which header is generated: attribute name "File"
        /// </summary>
        [XmlAttribute("File")]
        public string file;
		
        /// <summary>
        /// Which variable group is being used to generate code:
        /// attribute name "VarGroup"
        /// </summary>
        [XmlAttribute("VarGroup")]
        public string varGroup;
		
        /// <summary>
        /// Property to get File
        /// </summary>
        public string File
        {
            // Null when the Generate element has no File attribute. VarGroup follows the same
            // rule.
            get { return this.file; }
        }
		
        /// <summary>
        /// Property to get VarGroup
        /// </summary>
        public string VarGroup
        {
            get { return this.varGroup; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class HeaderBlock
        /// </summary>
        public HeaderBlock()
        {}
    }
}
