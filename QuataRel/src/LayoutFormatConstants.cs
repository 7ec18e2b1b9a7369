/*
 * Picks binary (0) or XML (1) layout format, and Layout methods default to binary.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("8BD69E5B-070E-4C76-8B5C-41045D86075A")]
    public enum LayoutFormatConstants
    {
        dsxpLayoutFormatBinary,
        dsxpLayoutFormatXml,
    }
}
