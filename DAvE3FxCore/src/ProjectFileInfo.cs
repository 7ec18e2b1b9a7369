namespace DAvE3FxCore
{
    /// <summary>
    /// Store info on a file in the project
    /// </summary>
    public class ProjectFileInfo
    {
        public string name;
        public string path;
        /// <summary>
        /// Starts false for every new record; this class never sets it true.
        /// </summary>
        public bool modified = false;

        public ProjectFileInfo(string paramName, string paramPath)
        {
            name = paramName;
            path = paramPath;
        }
    }
}
