/*
 * Declares the COM interface for a split popup-menu command, with the same members in the same
 * order as the custom split popup interface but its own Guid. Calls go through the runtime
 * straight to the COM object: the Delete, description-popup, copy and popup members come first,
 * followed by get/set pairs for three image sizes and two image ID strings. Each pair shares a
 * DispId and takes a CommandImageIndexConstants index that defaults to the normal index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
	/// <summary>
	/// The runtime queries the COM object for this Guid when a reference is cast to this type; a
	/// different value breaks the cast even though the member list matches the custom split popup
	/// interface.
	/// </summary>
	[Guid("9B883693-2FFF-438E-973E-F13147F6EC99")]
	[TypeLibType(4304)]
	[ComImport]
	public interface ICommandSplitPopupMenu : Command
	{
		/// <summary>
		/// Takes no arguments; like the other members it has no managed body, so any error from the
		/// COM object is raised as an exception.
		/// </summary>
		[DispId(-801)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowDescriptionPopup([In] float X, [In] float Y);

		/// <summary>
		/// Takes one integer, Flags, which is passed through unchanged. It is tagged
		/// TypeLibFunc(64), as is _CopyTo.
		/// </summary>
		[DispId(99)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		void _Reserved01([In] int Flags);

		/// <summary>
		/// Omitting BeforeIndex sends -1. The target CommandBar is marshalled as an interface
		/// pointer, and the new control returns the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(98)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] [Optional] [DefaultParameterValue(-1)] int BeforeIndex);

		/// <summary>
		/// Optional VARIANT coordinates let a caller pass either one alone, or neither.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowPopup([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);

		/// <summary>
		/// Reads the image for the index given; with no argument the index is
		/// dsxpCommandImageIndexNormal. Paired with set_Image on DispId 13.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(13)]
		void set_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);

		/// <summary>
		/// Medium-size ID getter and setter share DispId 16 and marshal the string as a BSTR.
		/// </summary>
		[TypeLibFunc(1024)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MediumImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(16)]
		[TypeLibFunc(1024)]
		void set_MediumImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// Medium-size image accessors share DispId 15; the setter takes the index before the Image
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_MediumImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(15)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MediumImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);

		/// <summary>
		/// Large-size ID pair on DispId 18, following the medium ID pattern.
		/// </summary>
		[TypeLibFunc(1024)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[TypeLibFunc(1024)]
		[DispId(18)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// Large-size image pair on DispId 17, the last vtable slots of this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(17)]
		void set_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
	}
}
