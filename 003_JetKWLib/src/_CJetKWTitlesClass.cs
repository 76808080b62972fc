using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	// Generated from CoClass: 8A07B650-69CA-40EF-8C08-76111BE182A4

	[ComSourceInterfaces("JetKWLib._I_CJetKWTitlesEvents")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8A07B650-69CA-40EF-8C08-76111BE182A4")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class _CJetKWTitlesClass : I_CJetKWTitles, _CJetKWTitles, _I_CJetKWTitlesEvents_Event
	{
		/// <summary>
		/// The title is passed as a COM interface, so the collection keeps a reference to it rather
		/// than a copy.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] TJetKWTitle aTitle);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetCount();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		public virtual extern void Reset();
		/// <summary>
		/// At only returns valid items for an index from 0 up to GetCount() minus 1.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TJetKWTitle At([In] int aIndex);
	}
}
