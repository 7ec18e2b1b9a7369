using System;
using System.Xml.Serialization;
using System.Collections;

namespace CGenerator
{
    /// <summary>
    /// Class to serialize CLES Template Reference and store
    /// relevant information.
    /// 
    /// Root Node: "UserTemplate"
    /// </summary>
    [XmlRoot("UserTemplate")]
	public class CGenTemplate
	{
        /// <summary>
        /// Comment Start - attribute name "CommentStart"
        /// </summary>
        [XmlAttribute("CommentStart")]
        public string commentStart;

        /// <summary>
        /// Comment End - attribute name "CommentEnd"
        /// </summary>
        [XmlAttribute("CommentEnd")]
        public string commentEnd;
		
        /// <summary>
        /// Max Characters for line of code - attribute
        /// name "CodeMaxCharacters"
        /// </summary>
        [XmlAttribute("CodeMaxCharacters")]
        public string codeMaxCharacters;
		
        /// <summary>
        /// Doc Line Prolog if lines are split - attribute name "DocLineStart"
        /// </summary>
        [XmlAttribute("DocLineStart")]
        public string docLineStart;
		
        /// <summary>
        /// Doc Line Epolog if lines are split - attribute name "DocLineEnd"
        /// </summary>
        [XmlAttribute("DocLineEnd")]
        public string docLineEnd;
		
        /// <summary>
        /// Max Doc Characters for line of code - attribute
        /// name "DocMaxCharacters"
        /// </summary>
        [XmlAttribute("DocMaxCharacters")]
        public string docMaxCharacters;
		
        /// <summary>
        /// Ignore Tag Char(s): attribute name "Ignore"
        /// </summary>
        [XmlAttribute("Ignore")]
        public string ignore;
		
        /// <summary>
        /// Tag Rules - tag name "Tag"
        /// </summary>
        [XmlElement("Tag")]
        public TagRule[] tags;
		
        /// <summary>
        /// Configuration Rules - tag name "Config"
        /// </summary>
        [XmlElement("Config")]
        public ConfigRule config;

        /// <summary>
        /// Property to get Comment Start
        /// </summary>
        public string CommentStart
        {
            // Only the public fields take part in XmlSerializer; this read-only property and the
            // others below are skipped.
            get { return this.commentStart; }
        }
		
        /// <summary>
        /// Property to get Comment End
        /// </summary>
        public string CommentEnd
        {
            get { return this.commentEnd; }
        }

        /// <summary>
        /// Property to get Doc Line Start
        /// </summary>
        public string DocLineStart
        {
            get { return this.docLineStart; }
        }

        /// <summary>
        /// Property to get Doc Line End
        /// </summary>
        public string DocLineEnd
        {
            get { return this.docLineEnd; }
        }

        /// <summary>
        /// Property to get Code Max Chars
        /// </summary>
        public int CodeMaxCharacters
        {
            // Parsed with int.Parse under the current culture on every read, not once at load.
            // "80" gives 80, and a negative value such as "-5" is not rejected here. A missing
            // attribute throws ArgumentNullException, text such as "80 chars" throws
            // FormatException, and a value beyond Int32 range throws OverflowException.
            get { return int.Parse(this.codeMaxCharacters); }
        }
		
        /// <summary>
        /// Property to get Doc Max Chars
        /// </summary>
        public int DocMaxCharacters
        {
            // Same parsing rules and exceptions as CodeMaxCharacters, applied on every read.
            get { return int.Parse(this.docMaxCharacters); }
        }
		
        /// <summary>
        /// Property to get Ignore Token
        /// </summary>
        public string Ignore
        {
            // Returned as written, with no trimming or splitting; null when the attribute is
            // absent.
            get { return this.ignore; }
        }
		
        /// <summary>
        /// Property to get Tags
        /// </summary>
        public TagRule[] Tags
        {
            // Tag elements sit directly under UserTemplate with no wrapping element, in document
            // order.
            get { return this.tags; }
        }
		
        /// <summary>
        /// Property to get Config
        /// </summary>
        public ConfigRule Config
        {
            // Null when the template has no Config element.
            get { return this.config; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class CGenTemplate
        /// </summary>
        public CGenTemplate()
        {}

        /// <summary>
        /// This function maps the template contents to Hashtable and returns it.
        /// </summary>
        /// <returns>Tag rules keyed by tag name</returns>
        public Hashtable GetMappedFile()
        {
            // A new map is built on each call. Its values are the same TagRule objects held in
            // tags, so a change made through the map shows in the template.
            Hashtable map = new Hashtable();

            // Throws NullReferenceException when tags is null; an empty array gives an empty map.
            for(int index=0; index < tags.Length; index++)
            {
                TagRule rule = tags[index];
                // Add throws ArgumentException on a second Tag with the same Name instead of
                // overwriting it, and ArgumentNullException for a Tag with no Name attribute. Keys
                // compare with case-sensitive string equality, so "Func" and "func" are separate
                // entries.
                map.Add(rule.name,rule);
            }

            return map;
        }
	}

    /// <summary>
    /// Supporting class to represent Tag Rule
    /// </summary>
    public class TagRule
    {
        /// <summary>
        /// Tag Name, attribute name - "Name"
        /// </summary>
        [XmlAttribute("Name")]
        public string name;

        /// <summary>
        /// Tag Prefix (for Code) - attribute name "CodePrefix"
        /// </summary>
        [XmlAttribute("CodePrefix")]
        public string codePrefix;
		
        /// <summary>
        /// Tag Suffix (for Code) - attribute name "CodeSuffix"
        /// </summary>
        [XmlAttribute("CodeSuffix")]
        public string codeSuffix;
		
        /// <summary>
        /// Tag Prefix (for Doc) - attribute name "DocPrefix"
        /// </summary>
        [XmlAttribute("DocPrefix")]
        public string docPrefix;
		
        /// <summary>
        /// Tag Suffix (for Doc) - attribute name "Docsuffix"
        /// </summary>
        [XmlAttribute("Docsuffix")]
        public string docSuffix;
		
        /// <summary>
        /// Flag to wrap Prefix, Suffix with Comments,
        /// attribute name "IsComment"
        /// </summary>
        [XmlAttribute("IsComment")]
        public string isComment;
		
        /// <summary>
        /// Flag to generate Doc/Comments - attribute name "DocGenFlag"
        /// </summary>
        [XmlAttribute("DocGenFlag")]
        public string docGenFlag;
		
        /// <summary>
        /// Flag to generate Code - attribute name "CodeGenFlag"
        /// </summary>
        [XmlAttribute("CodeGenFlag")]
        public string codeGenFlag;
		
        /// <summary>
        /// Property to get Code Prefix
        /// </summary>
        public string CodePrefix
        {
            get { return this.codePrefix; }
        }
		
        /// <summary>
        /// Property to get Code Suffix
        /// </summary>
        public string CodeSuffix
        {
            get { return this.codeSuffix; }
        }
		
        /// <summary>
        /// Property to get Doc Prefix
        /// </summary>
        public string DocPrefix
        {
            get { return this.docPrefix; }
        }
		
        /// <summary>
        /// Property to get Doc Suffix
        /// </summary>
        public string DocSuffix
        {
            // The attribute is spelled "Docsuffix" with a lowercase s. XML names are
            // case-sensitive, so an attribute written "DocSuffix" is not read and this stays null.
            get { return this.docSuffix; }
        }
		
        /// <summary>
        /// Property to get Comment Flag
        /// </summary>
        public bool IsComment
        {
            // Parsed with bool.Parse on every read. "true" and "false" are accepted in any letter
            // case, with surrounding whitespace. "1", "yes" or an empty value throw
            // FormatException, and a missing attribute throws ArgumentNullException.
            get { return bool.Parse(this.isComment); }
        }
		
        /// <summary>
        /// Property to get Code Generation Flag
        /// </summary>
        public bool GenCode
        {
            // Reads the CodeGenFlag attribute, with the same parsing rules as IsComment.
            get { return bool.Parse(this.codeGenFlag); }
        }
		
        /// <summary>
        /// Property to get Document Generation Flag
        /// </summary>
        public bool GenDoc
        {
            // Reads the DocGenFlag attribute, with the same parsing rules as IsComment.
            get { return bool.Parse(this.docGenFlag); }
        }
		
        /// <summary>
        /// Parameterless Constructor for class TagRule
        /// </summary>
        public TagRule()
        {}
    }
	
    /// <summary>
    /// Supporting class to represent Configuration Rule
    /// </summary>
    public class ConfigRule
    {
        /// <summary>
        /// Prolog if Configurations are wrapped up within
        /// a unit - attribute name "Prolog"
        /// </summary>
        [XmlAttribute("Prolog")]
        public string prolog;
		
        /// <summary>
        /// Epilog if Configurations are wrapped up within
        /// a unit - attribute name "Epilog"
        /// </summary>
        [XmlAttribute("Epilog")]
        public string epilog;
		
        /// <summary>
        /// How should a configuration line be - attribute;
        /// name "ConfigLine"
        /// </summary>
        [XmlAttribute("ConfigLine")]
        public string configLine;
		
        /// <summary>
        /// How should a configuration group starts -
        /// attribute name "GroupStart"
        /// </summary>
        [XmlAttribute("GroupStart")]
        public string groupStart;
		
        /// <summary>
        /// How should a configuration group end -
        /// attribute name "EndGroup"
        /// </summary>
        [XmlAttribute("EndGroup")]
        public string endGroup;
		
        /// <summary>
        /// Property to get Prolog
        /// </summary>
        public string Prolog
        {
            // Prolog and Epilog are returned as written, and are null when absent.
            get { return this.prolog; }
        }
		
        /// <summary>
        /// Property to get Epilog
        /// </summary>
        public string Epilog
        {
            get { return this.epilog; }
        }
		
        /// <summary>
        /// Property to get Configuration Lines
        /// </summary>
        public string ConfigLine
        {
            get { return this.configLine; }
        }
		
        /// <summary>
        /// Property to get configuration group start
        /// </summary>
        public string GroupStart
        {
            get { return this.groupStart; }
        }
		
        /// <summary>
        /// Property to get configuration group end
        /// </summary>
        public string GroupEnd
        {
            // The property is named GroupEnd but reads the attribute spelled "EndGroup".
            get { return this.endGroup; }
        }
		
        /// <summary>
        /// Parameterless Constructor for class ConfigRule
        /// </summary>
        public ConfigRule()
        {}
    }   
}
