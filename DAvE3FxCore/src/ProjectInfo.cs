using System.Collections;

namespace DAvE3FxCore
{
    /// <summary>
    /// Provides info about the Visual Student project being used
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// Name of the Visual Student project
        /// </summary>
        string prjName;
        public string PrjName
        {
            get { return prjName; }
            set { prjName = value; }
        }

        /// <summary>
        /// Starts empty and is null only if reassigned; keys and values are untyped objects, so
        /// readers must cast them.
        /// </summary>
        public Hashtable CreatedProjects = new Hashtable();
    }

    /// <summary>
    /// Holds info about the Calc Results of a module,
    /// that the client use for generating output xml
    /// </summary>
    public class GenOutputInfo
    {
        public string dorbedexPrjName;

        /// <summary>
        /// Same untyped table, empty on creation.
        /// </summary>
        public Hashtable outputLists = new Hashtable();
    }
}
