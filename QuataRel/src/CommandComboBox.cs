/*
 * Declares COM interop wrappers for several native command controls (a combo box, a custom popup,
 * an edit box and an MRU file list), for list items and their collection, and enums of option
 * values used by these controls. Every member is extern, so calls are forwarded to the COM object
 * that the runtime creates for each class's GUID. The control classes also implement the event
 * interfaces named in ComSourceInterfaces, so managed handlers can subscribe to the COM object's
 * events. Indexed image properties appear as get_/set_ method pairs that share one dispatch ID.
 * Optional parameters carry defaults that are sent whenever a caller omits them.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections;

    /// <summary>
    /// The ComSourceInterfaces string lists event interface names separated by null characters and
    /// ends with two of them. The matching _Event interface is how the runtime connects managed
    /// handlers to the COM object's outgoing events. DefaultMember names _Default as the member
    /// reached by late-bound callers who give no member name.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandComboBoxEvents\0\0")]
    [Guid("14E6450D-982B-44C3-9076-34F41FEDAEFA")]
    [DefaultMember("_Default")]
    public class CommandComboBoxClass : ICommandComboBox, CommandComboBox, _ICommandComboBoxEvents_Event
    {
        /// <summary>
        /// Takes no arguments and returns nothing. A failing HRESULT from the COM side comes back
        /// to the caller as a COMException.
        /// </summary>
        [DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Both coordinates are passed by value as 32-bit floats.
        /// </summary>
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// This copy helper is hidden. The target bar goes across as an interface pointer, an
        /// omitted BeforeIndex sends -1, and the copy comes back typed as the general
        /// CommandBarControl.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// This method is hidden and takes one int of flags. No flag values are defined here.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// Name is read-only.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Tag can be read and written. Because it is typed object, any value that converts to a
        /// VARIANT can be stored with the control.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }

    /// <summary>
    /// The member <see cref="CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleInherit">CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleInherit</see>, is the enumerated constant <c>dsxpCommandComboBoxDropDownStyleInherit</c>.
    /// </summary>
    [Guid("EF2CC619-F49F-4C8E-8793-D90BAB097243")]
    public enum CommandComboBoxDropDownStyleConstants
    {
        /// <summary>
        /// The member <see cref="CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleInherit">CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleInherit</see>, is the enumerated constant <c>dsxpCommandComboBoxDropDownStyleInherit</c>.
        /// </summary>
        dsxpCommandComboBoxDropDownStyleInherit = -1,
        /// <summary>
        /// The member <see cref="CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleImageAndText">CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleImageAndText</see>, is the enumerated constant <c>dsxpCommandComboBoxDropDownStyleImageAndText</c>.
        /// </summary>
        dsxpCommandComboBoxDropDownStyleImageAndText = 0,
        /// <summary>
        /// The member <see cref="CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleTextOnly">CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleTextOnly</see>, is the enumerated constant <c>dsxpCommandComboBoxDropDownStyleTextOnly</c>.
        /// </summary>
        dsxpCommandComboBoxDropDownStyleTextOnly = 1,
        /// <summary>
        /// The member <see cref="CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleImageOnly">CommandComboBoxDropDownStyleConstants.dsxpCommandComboBoxDropDownStyleImageOnly</see>, is the enumerated constant <c>dsxpCommandComboBoxDropDownStyleImageOnly</c>.
        /// </summary>
        dsxpCommandComboBoxDropDownStyleImageOnly = 2
    }

    /// <summary>
    /// Follows the combo-box wrapper's pattern, but takes its events from
    /// _ICommandCustomPopupEvents and has no DefaultMember. It adds a popup call and image
    /// properties that are indexed by image state.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E70827A1-72F1-4B9E-A195-AD903230601C")]
    [ComSourceInterfaces("QuataRel._ICommandCustomPopupEvents\0\0")]
    public class CommandCustomPopupClass : ICommandCustomPopup, CommandCustomPopup, _ICommandCustomPopupEvents_Event
    {
        /// <summary>
        /// Same dispatch ID as Delete on the other control wrappers.
        /// </summary>
        [DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Coordinates are passed by value as 32-bit floats, as on the combo box.
        /// </summary>
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden. An omitted BeforeIndex sends -1, and the result is typed as the general
        /// CommandBarControl.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Hidden. Takes a plain int of flags.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// X and Y are optional VARIANTs. For each one left out, the COM side receives the
        /// missing-parameter marker instead of a coordinate.
        /// </summary>
        [DispId(103)]
        public virtual extern void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// Together with set_Image, this forms one indexed property with dispatch ID 13. The index
        /// selects the image state and defaults to normal (0). For example, get_Image() reads index
        /// 0, and get_Image(dsxpCommandImageIndexPressed) reads index 2.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// The index comes first and the new image last, matching the COM property-put order, where
        /// the assigned value follows the indexes.
        /// </summary>
        [DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Reads an image identifier as a BSTR for the chosen state. It is the read side of
        /// dispatch ID 16 and is marked non-browsable.
        /// </summary>
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Write side of dispatch ID 16. The index defaults to normal and the BSTR value comes
        /// last.
        /// </summary>
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Medium image object for a state, with dispatch ID 15. This is a separate COM property
        /// from the identifier string pair at ID 16.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Setter for dispatch ID 15. An omitted index writes the normal-state slot.
        /// </summary>
        [DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Large image identifier, read side of dispatch ID 18. It works like the medium identifier
        /// but through its own dispatch ID.
        /// </summary>
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Write side of dispatch ID 18. The index is first and the BSTR is last.
        /// </summary>
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Large image object, read side of dispatch ID 17. The state index defaults to normal.
        /// </summary>
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Write side of dispatch ID 17. It takes the same index rule as get_LargeImage.
        /// </summary>
        [DispId(17)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Read-only name, forwarded to the COM object.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Tag stores any VARIANT-convertible value, as on the other controls.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }

    /// <summary>
    /// Edit-box wrapper that follows the combo-box pattern, with events from _ICommandEditEvents.
    /// The order of its attributes has no effect on behavior.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("QuataRel._ICommandEditEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("16D5A27F-A755-4A6A-8D65-6E761AE25D03")]
    [DefaultMember("_Default")]
    public class CommandEditClass : ICommandEdit, CommandEdit, _ICommandEditEvents_Event
    {
        /// <summary>
        /// Takes no arguments. A failing HRESULT surfaces as a COMException.
        /// </summary>
        [DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Coordinates are 32-bit floats passed by value.
        /// </summary>
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden. An omitted BeforeIndex sends -1.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Hidden. Takes an int of flags.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// Read-only.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Readable and writable, and holds any VARIANT-convertible value.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }

    /// <summary>
    /// The member <see cref="CommandHighlightStateConstants.dsxpCommandHighlightStateNormal">CommandHighlightStateConstants.dsxpCommandHighlightStateNormal</see>, is the enumerated constant <c>dsxpCommandHighlightStateNormal</c>.
    /// </summary>
    [Guid("5BBF0749-9CB0-4800-89AD-78E3403D88A4")]
    public enum CommandHighlightStateConstants
    {
        /// <summary>
        /// The member <see cref="CommandHighlightStateConstants.dsxpCommandHighlightStateNormal">CommandHighlightStateConstants.dsxpCommandHighlightStateNormal</see>, is the enumerated constant <c>dsxpCommandHighlightStateNormal</c>.
        /// </summary>
        dsxpCommandHighlightStateNormal = 0,
        /// <summary>
        /// The member <see cref="CommandHighlightStateConstants.dsxpCommandHighlightStateHot">CommandHighlightStateConstants.dsxpCommandHighlightStateHot</see>, is the enumerated constant <c>dsxpCommandHighlightStateHot</c>.
        /// </summary>
        dsxpCommandHighlightStateHot = 1
    }

    /// <summary>
    /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexNormal">CommandImageIndexConstants.dsxpCommandImageIndexNormal</see>, is the enumerated constant <c>dsxpCommandImageIndexNormal</c>.
    /// </summary>
    [Guid("E163689A-38E8-42D4-BF83-9A9F64A3F0B2")]
    public enum CommandImageIndexConstants
    {
        /// <summary>
        /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexNormal">CommandImageIndexConstants.dsxpCommandImageIndexNormal</see>, is the enumerated constant <c>dsxpCommandImageIndexNormal</c>.
        /// </summary>
        dsxpCommandImageIndexNormal = 0,
        /// <summary>
        /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexHighlight">CommandImageIndexConstants.dsxpCommandImageIndexHighlight</see>, is the enumerated constant <c>dsxpCommandImageIndexHighlight</c>.
        /// </summary>
        dsxpCommandImageIndexHighlight = 1,
        /// <summary>
        /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexPressed">CommandImageIndexConstants.dsxpCommandImageIndexPressed</see>, is the enumerated constant <c>dsxpCommandImageIndexPressed</c>.
        /// </summary>
        dsxpCommandImageIndexPressed = 2,
        /// <summary>
        /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexDisabled">CommandImageIndexConstants.dsxpCommandImageIndexDisabled</see>, is the enumerated constant <c>dsxpCommandImageIndexDisabled</c>.
        /// </summary>
        dsxpCommandImageIndexDisabled = 3,
        /// <summary>
        /// The member <see cref="CommandImageIndexConstants.dsxpCommandImageIndexLowColor">CommandImageIndexConstants.dsxpCommandImageIndexLowColor</see>, is the enumerated constant <c>dsxpCommandImageIndexLowColor</c>.
        /// </summary>
        dsxpCommandImageIndexLowColor = 4
    }

    /// <summary>
    /// The member <see cref="CommandLabelStyleConstants.dsxpCommandLabelStyleInherit">CommandLabelStyleConstants.dsxpCommandLabelStyleInherit</see>, is the enumerated constant <c>dsxpCommandLabelStyleInherit</c>.
    /// </summary>
    [Guid("97637CFA-4E72-4B78-AC2F-BD3CF559BA3E")]
    public enum CommandLabelStyleConstants
    {
        /// <summary>
        /// The member <see cref="CommandLabelStyleConstants.dsxpCommandLabelStyleInherit">CommandLabelStyleConstants.dsxpCommandLabelStyleInherit</see>, is the enumerated constant <c>dsxpCommandLabelStyleInherit</c>.
        /// </summary>
        dsxpCommandLabelStyleInherit = -1,
        /// <summary>
        /// The member <see cref="CommandLabelStyleConstants.dsxpCommandLabelStyleNone">CommandLabelStyleConstants.dsxpCommandLabelStyleNone</see>, is the enumerated constant <c>dsxpCommandLabelStyleNone</c>.
        /// </summary>
        dsxpCommandLabelStyleNone = 0,
        /// <summary>
        /// The member <see cref="CommandLabelStyleConstants.dsxpCommandLabelStyleLabel">CommandLabelStyleConstants.dsxpCommandLabelStyleLabel</see>, is the enumerated constant <c>dsxpCommandLabelStyleLabel</c>.
        /// </summary>
        dsxpCommandLabelStyleLabel = 1
    }

    /// <summary>
    /// List-item wrapper with no event source. Its DefaultMember is Caption, so a late-bound
    /// default access on an item goes to Caption.
    /// </summary>
    [ComImport]
    [Guid("73535BF6-6183-45A6-AC31-1712AE289F62")]
    [DefaultMember("Caption")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandListItemClass : ICommandListItem, CommandListItem
    {
        /// <summary>
        /// Uses dispatch ID 2, unlike the -801 on the control wrappers, so the two are distinct COM
        /// methods.
        /// </summary>
        [DispId(2)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Collection of list items that can be enumerated with foreach through the enumerator below.
    /// </summary>
    [ComImport]
    [Guid("5082DDA1-4967-494C-BBAE-835B6D286EF5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandListItemsClass : ICommandListItems, CommandListItems, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the new-enumerator slot, and the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike Swap on the command bar collection, the indexes here are plain ints rather than
        /// VARIANTs, so only numeric positions can be passed.
        /// </summary>
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Swap(
            [In] int Index1,
            [In] int Index2);
        /// <summary>
        /// Caption and Value are both optional VARIANTs. Any one that is left out is sent as the
        /// missing-parameter marker.
        /// </summary>
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool Exists(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Caption,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Value);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(11)]
        public virtual extern void Clear();
        /// <summary>
        /// An omitted Caption or Value becomes an empty string, an omitted Image becomes the
        /// missing-parameter marker, and an omitted BeforeIndex becomes -1. For example,
        /// AddItem("Open") sends "Open", "", the marker and -1.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandListItem AddItem(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption,
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Value,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Image,
            [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }

    /// <summary>
    /// MRU file list wrapper following the combo-box pattern, with events from
    /// _ICommandMRUFileListEvents and _Default as its DefaultMember.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandMRUFileListEvents\0\0")]
    [Guid("51CFB277-78E5-48AE-9BE4-FBBF33BB5BFA")]
    [DefaultMember("_Default")]
    public class CommandMRUFileListClass : ICommandMRUFileList, CommandMRUFileList, _ICommandMRUFileListEvents_Event
    {
        /// <summary>
        /// Takes no arguments. A failing HRESULT surfaces as a COMException.
        /// </summary>
        [DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Coordinates are 32-bit floats passed by value.
        /// </summary>
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden. An omitted BeforeIndex sends -1, and the copy is typed as CommandBarControl.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Hidden. Takes an int of flags.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// Read-only.
        /// </summary>
        public virtual extern string Name { get; }
        /// <summary>
        /// Readable and writable, and holds any VARIANT-convertible value.
        /// </summary>
        public virtual extern object Tag { get; set; }
    }
}
