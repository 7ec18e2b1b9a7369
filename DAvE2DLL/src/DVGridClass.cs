/*
 * Declares a COM-imported class with no managed code: each member is an InternalCall that the
 * runtime forwards to the COM object behind the _DVGrid and DVGrid interfaces. Get and set methods
 * that share a DispId form one COM property, so TextMatrix is a cell text indexed by row and
 * column, and Rows and Cols are the grid's size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VBA;

namespace DAvE2DLL
{
	[Guid("6B672CC5-E52D-48C8-9599-4DCAA39FE4E0")]
	[TypeLibType(2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class DVGridClass : _DVGrid, DVGrid
	{
		[DispId(0x68030006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_TextMatrix([MarshalAs(UnmanagedType.I2)][In][Out] ref short row, [In][Out][MarshalAs(UnmanagedType.I2)] ref short col);
		/// <summary>
		/// Every argument is a by-reference In/Out parameter, so callers must pass short and string
		/// variables, not literals, and any value the COM side writes back is copied into them.
		/// </summary>
		[DispId(0x68030006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_TextMatrix(
			[MarshalAs(UnmanagedType.I2)] [In] [Out] ref short row, 
			[MarshalAs(UnmanagedType.I2)] [In] [Out] ref short col,
			[MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p2);

		[DispId(0x68030005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern short get_Rows();
		[DispId(0x68030005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_Rows([MarshalAs(UnmanagedType.I2)] [In] [Out] ref short p0);

		[DispId(0x68030004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern short get_Cols();
		[DispId(0x68030004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_Cols([MarshalAs(UnmanagedType.I2)] [In] [Out] ref short p0);

		/// <summary>
		/// Returns the result as a VBA Collection interface pointer.
		/// </summary>
		[DispId(0x60030007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetColData();
	}
}
