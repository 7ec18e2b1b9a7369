namespace QuataRel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Parameterless, matching Change; ComVisible(false) keeps it out of COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public delegate void _ICustomizeImageEditEvents_ChangeEventHandler();
}
