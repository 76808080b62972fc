using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	// Generated from CoClass: C3CD5062-C425-4967-9309-3862B7EBDB3F

	[ComSourceInterfaces("JetKWLib._IJetKWEntEvents")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C3CD5062-C425-4967-9309-3862B7EBDB3F")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class JetKWEntClass : IJetKWEnt, JetKWEnt, _IJetKWEntEvents_Event
	{
		/// <summary>
		/// Returns the content list as one string; the root path goes in as a BSTR, and the caller
		/// never frees either side because the interop layer copies them.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetContentList([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWRoot);
		/// <summary>
		/// The handle returned here is the hContent that every later per-content call takes, so
		/// keep it for as long as the content is in use.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ulong SelectContent([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWContentRoot);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLConfig([In] ulong hContent);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetKFType([In] ulong hContent, [MarshalAs(UnmanagedType.I4), ComAliasName("JetKWLib.KF")] KF eumKf, [In] int aIndexNo);
		/// <summary>
		/// The result comes back as a VARIANT boxed into object, so callers must check its runtime
		/// type before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(5)]
		public virtual extern object Execute([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string bstrCfu, [In] int nMaxFind);
		/// <summary>
		/// pbstrTitle is passed by reference both ways, so whatever string goes in may be replaced
		/// by the engine's title on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(6)]
		public virtual extern string Expansion([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrHonmonFile, [MarshalAs(UnmanagedType.BStr), In] string bstrAnker, [MarshalAs(UnmanagedType.BStr), In] string bstrCfu, [MarshalAs(UnmanagedType.BStr), In] string bstrReplaceStart, [MarshalAs(UnmanagedType.BStr), In] string bstrReplaceEnd, [In] int bPart, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTitle);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: ComAliasName("JetKWLib.JETKWRET")]
		public virtual extern JETKWRET GetLastError([In] ulong hContent);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetErrorMessage([MarshalAs(UnmanagedType.I4), In, ComAliasName("JetKWLib.JETKWRET")] JETKWRET enumRet);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(9)]
		public virtual extern object GetSystemInfo([In] ulong hContent, [ComAliasName("JetKWLib.JETKWSYSTEMINFO"), In, MarshalAs(UnmanagedType.I4)] JETKWSYSTEMINFO enumInfo);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBookName([In] ulong hContent);
		/// <summary>
		/// pvValue is passed by reference as a VARIANT, so the boxed object the caller holds may be
		/// swapped for another after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		public virtual extern void SetSystemInfo([In] ulong hContent, [MarshalAs(UnmanagedType.I4), In, ComAliasName("JetKWLib.JETKWSYSTEMINFO")] JETKWSYSTEMINFO enumInfo, [MarshalAs(UnmanagedType.Struct), In] ref object pvValue);
		/// <summary>
		/// Both out strings are assigned on return and can be fed back as bstrCurFileID and
		/// bstrCurAnchor to step to the following item.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetItem([In] ulong hContent, [ComAliasName("JetKWLib.JETKWGETITEM"), In, MarshalAs(UnmanagedType.I4)] JETKWGETITEM ePrevOrNext, [MarshalAs(UnmanagedType.BStr), In] string bstrCurFileID, [MarshalAs(UnmanagedType.BStr), In] string bstrCurAnchor, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrFileID, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrAnchor);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetVersionInfo();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBookType([In] ulong hContent, [MarshalAs(UnmanagedType.I4), ComAliasName("JetKWLib.BT"), In] BT eBookType);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(15)]
		public virtual extern void ExtractToFile([In] ulong hContent, [MarshalAs(UnmanagedType.BStr), In] string bstrSrcFile, [MarshalAs(UnmanagedType.BStr), In] string bstrDstFile);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ExpansionSimple([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrSubDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ExtractToString([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile);
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void GetCatalogInfo([In] ulong hContent, [In, Out] ref JETKWCatalogInfo pCatalogInfo);
		/// <summary>
		/// aFindParam is passed by reference as the first element, so aCountOfParams must not
		/// exceed the ints the engine may read from that location.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Execute2([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In] int aCountOfParams, [In] ref int aFindParam, [In] int nMaxFind);
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetCertificationKey([In, MarshalAs(UnmanagedType.I4)] JETKWCERTIFICATIONTYPE aType, [In, MarshalAs(UnmanagedType.BStr)] string aKCfu);
		/// <summary>
		/// The array is marshalled as a SAFEARRAY, so its element type must be one COM can
		/// represent.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Execute3([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In, MarshalAs(UnmanagedType.SafeArray)] Array __MIDL__IJetKWEnt0000, [In] int nMaxFind);
		/// <summary>
		/// Results are added to pvTitles, which the caller creates and keeps ownership of; it is a
		/// separate route from FindStart, Find and FindEnd.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Execute4([In] ulong hContent, [In] int aThreadCount, [In, MarshalAs(UnmanagedType.I4)] EFindType aFindType, [In] int nMaxFind, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object CancelFind([In] ulong hContent);
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetContentList2([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWRoots, [In, MarshalAs(UnmanagedType.Interface)] CJetKWContents aContents);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetFindType([In] ulong hContent, EFindType aFindType, [In] int aIndexNo);
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetContentNo([In] ulong hContent, [In] int aContentNo);
		/// <summary>
		/// The returned finder handle is what Find and FindEnd take, not the content handle.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ulong FindStart([In] ulong hContent, [In] EFindType aFindType, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters);
		/// <summary>
		/// This may be called more than once on the same finder, collecting into pvTitles each
		/// time.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Find([In] ulong hFinder, [In] int nMaxFind, [In] int aThreadCount, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles);
		/// <summary>
		/// Pair every FindStart with a call here so the finder handle is released.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object FindEnd([In] ulong hFinder);
		/// <summary>
		/// The return value and aMaxBlock are separate outputs, and aMaxBlock is assigned only
		/// through the out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31)]
		public virtual extern int GetMidashiBlockSize([In] ulong aContent, out int aMaxBlock);
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetNumberOfMidashiInBlock([In] ulong aContent, [In] int aMidashiBlockNum, out int aNumOfMidashi);
	}
}
