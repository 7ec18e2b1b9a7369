/*
 * Declares a managed wrapper for a COM progress control: each extern member is forwarded by the
 * runtime to the COM object created from this CLSID, and events arrive through
 * _ICommandProgressEvents.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace QuataRel
{
    /// <summary>
    /// Late-bound and VB-style callers that use the object without naming a member reach "_Default"
    /// through DefaultMember.
    /// </summary>
    [ComImport, Guid("CB06C5E7-8B09-40C6-A2A0-4F7FDFB3711F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandProgressEvents))]
    [DefaultMember("_Default")]
    public class CommandProgressClass : ICommandProgress, CommandProgress, _ICommandProgressEvents_Event
    {
        /// <summary>
        /// Late-bound calls reach the COM object by these dispatch ids, so each one must stay
        /// unchanged.
        /// </summary>
        [DispId(-801)]
        public virtual extern void Delete();

        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);

        /// <summary>
        /// Leaving BeforeIndex out sends -1.
        /// </summary>
        [DispId(98), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        public virtual extern string Name { get; }
        /// <summary>
        /// Tag accepts any object, which crosses to COM as a VARIANT.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }
}
