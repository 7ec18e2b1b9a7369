/*
 * Records pairing each global variable name with its module, local name, type and flag, collected
 * in an array table.
 */
namespace DAvE3FxCore
{ 
    public struct GlobVar
    {

        public string varGlobName;
        public string moduleName;
        public string varLocalName;
        public string type;
        public bool init;

    }


    public struct GlobVarTable
    {
        public GlobVar[] vars;
    }
}
