/*
 * Imports the COM popup-window form class. ComSourceInterfaces names its event interface so .NET
 * handlers can subscribe, DefaultMember makes Form the default member, and Delete shares DispId
 * -801 with PopupWindow.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E7E3AB00-F8EE-4CAE-9EE9-459A1C914853")]
    [ComSourceInterfaces("QuataRel._IPopupWindowFormEvents\0\0")]
    [DefaultMember("Form")]
    [ComImport]
    public class PopupWindowFormClass : IPopupWindowForm, PopupWindowForm, _IPopupWindowFormEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
    }
}
