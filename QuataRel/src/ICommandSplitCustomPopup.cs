/*
 * Declares the COM interface for a split command with a custom popup. Every member is forwarded by
 * the runtime to the COM object, and no managed code runs. ShowPopup takes optional VARIANT
 * coordinates. The Image, MediumImage and LargeImage members, plus the MediumImageID and
 * LargeImageID strings, are get/set pairs that share a DispId, are indexed by
 * CommandImageIndexConstants and default to the normal index. Member order fixes the
 * dual-interface vtable layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
	/// <summary>
	/// Casting a COM reference to this type makes the runtime ask the object for this Guid; an
	/// object that does not expose it fails the cast.
	/// </summary>
	[Guid("EAE58863-98F6-4303-B7A8-697B0EF7DE2A")]
	[TypeLibType(4304)]
	[ComImport]
	public interface ICommandSplitCustomPopup : Command
	{
		/// <summary>
		/// Has no parameters and no return value. It is dispatched on DispId -801, the same DispId
		/// as the Delete members in this namespace's other command interfaces.
		/// </summary>
		[DispId(-801)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowDescriptionPopup([In] float X, [In] float Y);

		[DispId(99)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void _Reserved01([In] int Flags);

		/// <summary>
		/// BeforeIndex is sent as -1 when omitted; the copied control comes back as a
		/// CommandBarControl interface pointer.
		/// </summary>
		[DispId(98)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] [Optional] [DefaultParameterValue(-1)] int BeforeIndex);

		/// <summary>
		/// X and Y are optional object parameters marshalled as VARIANTs, so any value type can be
		/// boxed into them, and the COM object interprets what it receives.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowPopup([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);

		/// <summary>
		/// The getter is matched with set_Image through the shared DispId 13; the Index argument
		/// chooses which image variant is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		/// <summary>
		/// The setter takes the index first and the new image last. In this interop pattern the
		/// value parameter of an indexed property setter comes after the index arguments.
		/// </summary>
		[DispId(13)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Image([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);

		/// <summary>
		/// The ID string is marshalled as a BSTR both ways; the getter and setter are joined by
		/// DispId 16.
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
		/// Same indexed pattern at DispId 15, carrying an Image interface, not a string.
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
		/// Large-image ID accessors on DispId 18, mirroring the medium-size ID pair.
		/// </summary>
		[TypeLibFunc(1024)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[TypeLibFunc(1024)]
		[DispId(18)]
		void set_LargeImageID([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// The last pair, on DispId 17, ends the vtable; members added after it take the slots that
		/// follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Image get_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

		[DispId(17)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_LargeImage([Optional] [In] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
	}
}
