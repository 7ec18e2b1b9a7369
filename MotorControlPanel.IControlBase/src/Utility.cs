using System.IO;

namespace MotorControlPanel.IControlBase
{
    public class Utility
    {
        // prefix and postfix refer to the same overall path
        // example: "C:\Dev\" is the prefix, "MotorControl\Database.mdb" is the postfix
        // the same for "C:\Dev\MotorControl.mcp" and "Database\Database.mdb"
        // But if the prefix does not include a filename, then it will be
        // handled as a directory
        public static bool FormAbsolutePath(string prefixedPath, ref string postfixedPath, bool prefixIsFile)
        {
            string absolutePath = null;
            try
            {
                // If the prefix is relative and the post fix is absolute, there is no way to 
                // conjoin these, so return
                if ( Path.IsPathRooted(prefixedPath) != true && Path.IsPathRooted(postfixedPath) == true)
                {
                    return false;
                }
            }
            catch
            {
                // Invalid path characters make IsPathRooted throw; postfixedPath is then left
                // untouched.
                return false;
            }

            // A relative prefix is resolved against the current directory.
            // "C:\Dev\MotorControl.mcp" with "Database\Database.mdb" gives
            // "C:\Dev\Database\Database.mdb".
            if (prefixIsFile == true)
            {
                FileInfo prefixFileInfo = new FileInfo(prefixedPath);
                absolutePath = prefixFileInfo.Directory.FullName + Path.DirectorySeparatorChar;
            }
            else
            {
                DirectoryInfo prefixDirInfo = new DirectoryInfo(prefixedPath);
                absolutePath = prefixDirInfo.FullName + Path.DirectorySeparatorChar;
            }

            postfixedPath = Path.Combine(absolutePath, postfixedPath);
            // Collapses ".." segments, so "C:\Dev\..\x.mdb" becomes "C:\x.mdb".
            postfixedPath = Path.GetFullPath(postfixedPath);
            return true;
        }
    }
}
