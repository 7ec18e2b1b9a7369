/*
 * Gathers string, character and integer constants into one class of static fields: preprocessor
 * directive text, marker strings, separators, file extensions and lists of names. Each value is
 * set once when the class is first used, and no method is declared, so all behaviour lies in code
 * that reads these fields.
 */
namespace CGenerator
{
using System;
	public class DEFINE
	{
		public static readonly String DECIMAL          = ".";
		public static readonly String IFDEF            = "#if";
		public static readonly String ELSEIF           = "#elif";
		public static readonly String ELSE             = "#else";
		public static readonly String ENDIF            = "#endif";
		public static readonly String HASH             = "#";
		public static readonly String REPLACECHARSTART = "@";
		public static readonly String REPLACECHAREND   = "@";
		public static readonly String SPACE            = " ";
		public static readonly String USRCODEBGN       = "USER CODE BEGIN";
		public static readonly String IAFCODEBGN       = "DORBEDEX_CODE_BEGIN";
		public static readonly String IAFCODEEND       = "DORBEDEX_CODE_END";
		public static readonly String USRCODEEND       = "USER CODE END";
		public static readonly String DEL              = "Del";
		public static readonly String MOD              = "Mod";
		public static readonly String REP              = "Rep";
		public static readonly String COMMENTS         = "//";
		public static readonly String FWSLASH          = "/";
		public static readonly String FWSLASHSPACE     = "/ ";
		public static readonly String TAGSTART         = "<";
		public static readonly String TAGEND           = ">";
		public static readonly String USRCODEOPEN      = "(";
		public static readonly String USRCODECLOSE     = ")";
		/// <summary>
		/// Holds semicolon, space and horizontal tab; readonly fixes only the array reference, so
		/// its elements can still be changed.
		/// </summary>
		public static readonly char[] TRIMCHARS = new char[] { ';', ' ', '\x0009' };
		/* Code Generation */
		public static readonly String CODEGEN          = "DAVECG_";
		/// <summary>
		/// Static initializers run in textual order, so CODEGEN must stay declared above this line;
		/// here the length is 7.
		/// </summary>
		public static readonly int    CODEGENLEN       = CODEGEN.Length;
		/// <summary>
		/// Equals the -1 that String.IndexOf returns when nothing is found.
		/// </summary>
		public static readonly int    ABSENT           = -1;
		public static readonly int    MAXPARAM         = 3;
		public static readonly String WSSRCFILE        = ".C";
		public static readonly String WSHDRFILE        = ".H";
		public static readonly String DOCEXTN          = ".rtf";
		public static readonly String CODEGENFLG       = "CG";

		public static String[] GRPTOKENS = { "Group", "Description" };
		/* XML Section: Tokens */
		public static String[] VARTOKENS = { "Name", "Value", "Description" };
	}
}
