/*
 * Declares a COM-imported class with no managed bodies; the runtime dispatches every method by its
 * DispId to the COM object implementing _DVIRTab and DVIRTab. Init receives the Captions and
 * Levels arrays by reference, and the other methods take no data beyond SeekList's string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VBA;

namespace DAvE2DLL
{
	[ComConversionLoss]
	[TypeLibType(2)]
	[Guid("E0B0483A-667F-4B4E-8EE5-FCA05A1FA50D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class DVIRTabClass : _DVIRTab, DVIRTab
	{
		/// <summary>
		/// The string is passed by reference, so any change the COM side makes to it is copied back
		/// into the caller's variable.
		/// </summary>
		[DispId(0x60030010)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SeekList([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string s);

		[DispId(0x60030011)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Freeze();

		[DispId(0x60030012)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Melt();

		[DispId(0x60030013)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		[DispId(0x60030014)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Init([In] [Out] ref Array Captions, [In] [Out] ref Array Levels);

		[DispId(0x60030015)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetColData();

		[DispId(0x60030016)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void IRStopScroll();

		/// <summary>
		/// The bool result crosses COM as a VARIANT_BOOL.
		/// </summary>
		[DispId(0x60030017)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool DataChanged();
	}
}
