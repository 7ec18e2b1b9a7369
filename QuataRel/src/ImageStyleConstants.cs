/*
 * Defines image style values that cross COM as plain integers: -1 to inherit, 0 for none and 1 for
 * blended.
 */
namespace QuataRel {
    using System.Runtime.InteropServices;
    
    [Guid("2833A086-6EAD-4D24-B4D2-7007D76E0F4C")]
    public enum ImageStyleConstants {
        
        dsxpImageStyleInherit = -1,
        
        dsxpImageStyleNone = 0,
        
        dsxpImageStyleBlended = 1,
    }
}
