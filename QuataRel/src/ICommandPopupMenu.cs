/*
 * Declares the managed view of a COM popup-menu command object, so .NET code can call into an
 * object that lives outside the runtime. Each member has no managed body: InternalCall with
 * MethodCodeType.Runtime lets the runtime forward the call to the COM object, by DispId for
 * late-bound callers. The image members come in get/set pairs that share a DispId, and each pair
 * acts as one property indexed by a CommandImageIndexConstants value. With no InterfaceType
 * attribute the interface is treated as dual, so member order sets the vtable slots and must not
 * change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
	/// <summary>
	/// The Guid is the interface ID the runtime asks the COM object for when a reference is cast to
	/// this type; if it changes, that cast fails at run time.
	/// </summary>
	[Guid("E185F8D8-1D8A-46FA-8FC0-97CC6233B9ED")]
	[TypeLibType(4304)]
	[ComImport]
	public interface ICommandPopupMenu : Command
	{
		/// <summary>
		/// Takes no arguments and returns nothing, so any failure reported by the COM object
		/// reaches the caller as an exception, not as a return value.
		/// </summary>
		[DispId(-801)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();

		/// <summary>
		/// The float coordinates are passed to the COM object unchanged, with no check or
		/// conversion here.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowDescriptionPopup([In] float X, [In] float Y);

		[DispId(99)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void _Reserved01([In] int Flags);

		/// <summary>
		/// When the caller leaves out BeforeIndex, the marshaller passes -1. The CommandBar
		/// argument and the returned control both cross as COM interface pointers.
		/// </summary>
		[DispId(98)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] [Optional] [DefaultParameterValue(-1)] int BeforeIndex);

		/// <summary>
		/// Both coordinates are optional objects marshalled as VARIANTs, so one can be given
		/// without the other; how a missing value is read is up to the COM object.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowPopup([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);

		/// <summary>
		/// With get_Image and set_Image both on DispId 13 and marked SpecialName, they act as the
		/// getter and setter of one indexed property. A call such as get_Image() with no argument
		/// reads the image at dsxpCommandImageIndexNormal.
		/// </summary>
		[DispId(13)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(13)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);

		/// <summary>
		/// Returns the identifier for the given image index as a BSTR, turned into a managed
		/// string. Its setter shares DispId 16.
		/// </summary>
		[TypeLibFunc(1024)]
		[DispId(16)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MediumImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(16)]
		[TypeLibFunc(1024)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MediumImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// Medium-size image pair on DispId 15, indexed the same way as Image and with the same
		/// default index.
		/// </summary>
		[DispId(15)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_MediumImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(15)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MediumImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);

		/// <summary>
		/// Large-image ID pair on DispId 18, built the same way as the medium ID pair on DispId 16.
		/// </summary>
		[TypeLibFunc(1024)]
		[DispId(18)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(18)]
		[TypeLibFunc(1024)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		[DispId(17)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(17)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
		/// <summary>
		/// These two properties carry no DispId and come after all the methods, so their accessors
		/// take the last vtable slots; moving them above the methods would move every slot after
		/// them.
		/// </summary>
		CommandBar CommandBar { get; }
		bool Enabled { get; set; }
	}
}
