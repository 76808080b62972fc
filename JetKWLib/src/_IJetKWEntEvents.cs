/*
 * Declares the IDispatch source interface that JetKWEntClass names in ComSourceInterfaces. Its
 * FindCallback has DispId 1, matching the class's event, and takes the same parameters as the
 * handler delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	[Guid("2A45862B-305A-49D2-87BD-1A6DC852711A"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _IJetKWEntEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		void FindCallback([In] ulong hContent, [MarshalAs(UnmanagedType.I4), In] JETKWEFindingStatus aStatus, [In] int aProgressRate, [In] int aItemCount, [In, Out] ref int aCancel);
	}
}
