/*
 * Declares the COM interface for a progress command. It has one parameterless delete, a
 * description popup placed at given coordinates and two members tagged with TypeLibFunc(64); no
 * image or popup members are declared here. DefaultMember names _Default as the member that
 * late-bound callers reach by default.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
	/// <summary>
	/// A reflection call made with an empty member name, such as InvokeMember(""), resolves to the
	/// member named here.
	/// </summary>
	[Guid("6EAD9656-6849-4A60-A66E-62D26A2F9460")]
	[DefaultMember("_Default")]
	[TypeLibType(4304)]
	[ComImport]
	public interface ICommandProgress : Command
	{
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

		[DispId(98)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] [Optional] [DefaultParameterValue(-1)] int BeforeIndex);
	}
}
