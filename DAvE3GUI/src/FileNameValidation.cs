/*
 * Checks a user-entered file name and a target path before a workspace or project file is created;
 * each failed check shows an error message box and returns false. ValidateFileName combines the
 * character rule in CheckValidName with an extension check and a length limit. It appends the
 * expected extension to the caller's path when the path has none. If no name was typed, the name
 * is taken from the path and checked at the end instead.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// This Class encapsulates file name validation routines
	/// </summary>
	public class FileNameValidation
	{
        public static readonly string WSFileExt  = ".davws";
        public static readonly string PJFileExt  = ".davprj";
        public static readonly int    MaxFolPathSize = 248;
        public static readonly int    MaxFilePathSize = 260;

		/// <summary>
		/// With isSpaceOk false the name must start with a letter or digit, and later characters
		/// may be letters, digits, underscores or spaces, so "a b" passes but "_a" fails. With
		/// isSpaceOk true any run of those characters passes, including "_a" and the empty string.
		/// </summary>
		public static bool CheckValidName(string fileName, bool isSpaceOk)
		{
			string pattern = "^[A-Za-z0-9][A-Za-z0-9_ ]*$";

			if (isSpaceOk)
			    {
				pattern = "^[A-Za-z0-9_ ]*$";
			    }

			Match m = Regex.Match(fileName, pattern, RegexOptions.IgnoreCase);
			
			return m.Success;
		}

		public static bool ValidateFileName(string fileNameTBC,
							                ref string path,
                                            string extn,
                                            string type,
                                            int maxSize, 
						                    bool isSpaceOk)
		{
            bool isInputCorrect = true; 
			// An empty typed name is not rejected; it marks that the name must later come from
			// path.
			if (fileNameTBC == string.Empty)
                {
                isInputCorrect = false;
                }
            
            if (isInputCorrect && !CheckValidName(fileNameTBC, isSpaceOk))
			    {
		    		MessageBox.Show(type
                                + " file name must have follwing characters only :\n\t\t" + "A-Za-z0-9" + " " + "_",
								"Invalid File Name", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error);
				return false;
			    }

			string name = string.Empty;
			FileInfo f = null;

			// Building the FileInfo is what rejects a malformed or overlong path; any exception is
			// shown and ends validation.
			try 
            {
				f = new FileInfo(path);

			} 
            catch (PathTooLongException)
			{
				MessageBox.Show("The specified " + type 
                                               + " path, file name, or both are too long.\nAfter full qualification, each must "
                                               + "be less than " + maxSize.ToString() + " characters."
                                               , "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message
								, "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (f.Extension == string.Empty) 
			{				
                // The extension about to be appended is counted, so with maxSize 260 a
                // 254-character path plus .davprj (7 characters) gives 261 and is rejected.
                if (path.Length + extn.Length >= maxSize)
                    {
                    MessageBox.Show("The specified " + type 
                                + " path, file name, or both are too long.\nAfter full qualification, each must "
                                + "be less than " + maxSize.ToString() + " characters."
                                , "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    return false;
				    }
				name = f.Name;
				path = path + extn;
			}
			else
            {
				// The case is ignored, so .DAVPRJ is accepted when extn is .davprj.
				int result = String.Compare(extn, f.Extension, true);
				if (result != 0)
				    {
					MessageBox.Show(type + " files can only have extension " + extn, "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				    }
                
				if (path.Length >= maxSize)
                    {
                    MessageBox.Show("The specified " + type 
                                + " path, file name, or both are too long.\nAfter full qualification, each must "
                                + "be less than " + maxSize.ToString() + " characters."
                                , "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    return false;
				    }
				
				// Replace removes every occurrence of the extension text, so motor.davprj gives
				// motor.
				name = f.Name.Replace(f.Extension,string.Empty);
			}

            // Only for an empty typed name is the name part of path, without its extension,
            // checked with the same character rule.
            if (!isInputCorrect)
                {
                if (!CheckValidName(name, isSpaceOk))
                    {
                    MessageBox.Show(type
                                    + " file name must have follwing characters only :\n\t\t" + "A-Za-z0-9" + " " + "_",
                                    "Invalid File Name", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    return false;
                    }
                }

			return true;
		}


	}
}
