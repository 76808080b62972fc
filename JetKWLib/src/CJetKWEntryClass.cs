/*
 * Declares a COM-imported class whose methods have no managed body: each extern member, marked as
 * runtime code, is forwarded through COM to the object registered under the class GUID, and its
 * DispId gives the dispatch number. Every method answers an int code. FindCallback is raised
 * through the _IJetKWEntEvents source interface named in ComSourceInterfaces, so its DispId 1
 * numbers it within that interface and does not clash with GetPIC's.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	// Coclass of CJetKWEntry (Interop.JetKWLib.cs). Nothing in the program creates it, so it keeps the
	// form of a class the COM runtime provides.

	[ComSourceInterfaces("JetKWLib._IJetKWEntEvents")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2B86452A-5A30-D249-87BD-1A6DC8527119")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CJetKWEntryClass : _CJetKWEntry, CJetKWEntry, _IJetKWEntEvents_Event
	{
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int OpenEntriesFile();
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CloseEntriesFile();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CheckFileInfo(string pszCheckFH, ref short psINodeLen, [Optional] IntPtr pszBegin, [Optional] IntPtr pszEnd);
		/// <summary>
		/// The ref arguments go by reference so the callee can write the hit and address it finds
		/// back into them.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetFirstEntryAddr(ref short psHit, ref ulong pullAddr, [Optional] ref int pblPageNo, [Optional] ref int pblNodeNo);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CallbackFromEntry(int hHitNo, ulong ullAddr, [Optional] int blPageNo, [Optional] int blNodeNo);
		/// <summary>
		/// The string comes back as an ANSI char pointer that the marshaller turns into a managed
		/// string.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetStringFromAddr(int hHitNo, ulong ullAddr, [Out] [MarshalAs(UnmanagedType.LPStr)] out string bstrContnet);
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetPIC();
		[DispId(1)]
		public virtual extern event _IJetKWEntEvents_FindCallbackEventHandler FindCallback;
	}
}
