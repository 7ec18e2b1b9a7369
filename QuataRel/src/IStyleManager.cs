/*
 * Declares a COM interface that applies a predefined style to command bars or to dock windows,
 * with optional arguments that exclude parts of that style.
 */
namespace QuataRel {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("A2A11EBB-9F18-49CA-BA68-EF596151520B")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface IStyleManager {
        
        /// <summary>
        /// Each Exclude argument defaults to its None constant, so passing only StandardStyle
        /// excludes nothing. To leave part of the standard style out, pass a specific constant for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void ApplyStandardCommandBarStyle([In] StandardCommandBarStyleConstants StandardStyle, [In] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In] CommandBarStyleConstants ExcludeCommandBarStyles = CommandBarStyleConstants.dsxpCommandBarStyleNone, [In] CommandStyleConstants ExcludeCommandStyles = CommandStyleConstants.dsxpCommandStyleNone);
        
        /// <summary>
        /// This follows the same pattern for dock windows, taking a dock window exclusion instead
        /// of the command bar and command exclusions, with each defaulting to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void ApplyStandardDockWindowStyle([In] StandardDockWindowStyleConstants StandardStyle, [In] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In] DockWindowStyleConstants ExcludeDockWindowStyles = DockWindowStyleConstants.dsxpDockWindowStyleNone);
    }
}
