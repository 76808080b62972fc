/*
 * Exposes a COM-creatable object whose implemented methods pass their arguments straight to the
 * JetKWEngine that each instance creates for itself, and return the engine's result unchanged. The
 * object holds no handles of its own. SelectContent yields a ulong that the caller supplies as
 * hContent to later calls, and FindStart yields a ulong of the kind that Find and FindEnd take as
 * hFinder. Find also hands the engine whatever handlers are attached to FindCallback at that
 * moment, which is how search progress reaches subscribers. Results typed object marshal to COM
 * callers as VARIANTs, and strings marshal as BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	// Generated from CoClass: C3CD5062-C425-4967-9309-3862B7EBDB3F

	[ComSourceInterfaces("JetKWLib._IJetKWEntEvents")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C3CD5062-C425-4967-9309-3862B7EBDB3F")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class JetKWEntClass : IJetKWEnt, JetKWEnt, _IJetKWEntEvents_Event
	{
		// Each call the program makes goes on to the stand-in for the native engine (stubs/JetKW); the
		// members nothing calls throw NotSupportedException. Find raises FindCallback.
		private readonly JetKWEngine mEngine = new JetKWEngine();

		/// <summary>
		/// The backing delegate is null until a handler is added. Find reads it once per call and
		/// passes that value on, so a handler added while a Find is running is not seen by that
		/// call, because delegates are immutable.
		/// </summary>
		[DispId(1)]
		public virtual event _IJetKWEntEvents_FindCallbackEventHandler FindCallback;

		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string GetContentList([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWRoot)
		{
			throw new NotSupportedException("GetContentList");
		}
		/// <summary>
		/// The returned ulong is the hContent that later calls take. This object does not record
		/// it, so the caller must keep it and pass it back.
		/// </summary>
		[DispId(2)]
		public virtual ulong SelectContent([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWContentRoot)
		{
			return mEngine.SelectContent(bstrJetKWContentRoot);
		}
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string GetXMLConfig([In] ulong hContent)
		{
			throw new NotSupportedException("GetXMLConfig");
		}
		/// <summary>
		/// KF marshals as a plain I4, so a COM caller can pass any int, including one that no KF
		/// member names. That value reaches the engine unchanged, together with aIndexNo.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object SetKFType([In] ulong hContent, [MarshalAs(UnmanagedType.I4), ComAliasName("JetKWLib.KF")] KF eumKf, [In] int aIndexNo)
		{
			return mEngine.SetKFType(hContent, eumKf, aIndexNo);
		}
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(5)]
		public virtual object Execute([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string bstrCfu, [In] int nMaxFind)
		{
			throw new NotSupportedException("Execute");
		}
		/// <summary>
		/// pbstrTitle goes to the engine by ref and is marshalled in and out as a BSTR, so a title
		/// the engine writes there is what the COM caller gets back alongside the returned string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(6)]
		public virtual string Expansion([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrHonmonFile, [MarshalAs(UnmanagedType.BStr), In] string bstrAnker, [MarshalAs(UnmanagedType.BStr), In] string bstrCfu, [MarshalAs(UnmanagedType.BStr), In] string bstrReplaceStart, [MarshalAs(UnmanagedType.BStr), In] string bstrReplaceEnd, [In] int bPart, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTitle)
		{
			return mEngine.Expansion(hContent, bstrHonmonFile, bstrAnker, bstrCfu, bstrReplaceStart, bstrReplaceEnd, ref pbstrTitle);
		}
		/// <summary>
		/// Gives the error code for this content. GetErrorMessage below turns such a code into text
		/// and needs no handle.
		/// </summary>
		[DispId(7)]
		[return: ComAliasName("JetKWLib.JETKWRET")]
		public virtual JETKWRET GetLastError([In] ulong hContent)
		{
			return mEngine.GetLastError(hContent);
		}
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string GetErrorMessage([MarshalAs(UnmanagedType.I4), In, ComAliasName("JetKWLib.JETKWRET")] JETKWRET enumRet)
		{
			return mEngine.GetErrorMessage(enumRet);
		}
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(9)]
		public virtual object GetSystemInfo([In] ulong hContent, [ComAliasName("JetKWLib.JETKWSYSTEMINFO"), In, MarshalAs(UnmanagedType.I4)] JETKWSYSTEMINFO enumInfo)
		{
			throw new NotSupportedException("GetSystemInfo");
		}
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string GetBookName([In] ulong hContent)
		{
			throw new NotSupportedException("GetBookName");
		}
		[DispId(11)]
		public virtual void SetSystemInfo([In] ulong hContent, [MarshalAs(UnmanagedType.I4), In, ComAliasName("JetKWLib.JETKWSYSTEMINFO")] JETKWSYSTEMINFO enumInfo, [MarshalAs(UnmanagedType.Struct), In] ref object pvValue)
		{
			throw new NotSupportedException("SetSystemInfo");
		}
		/// <summary>
		/// Both outputs are out parameters, so the engine must assign them before it returns
		/// normally. If it throws, the caller gets neither.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object GetItem([In] ulong hContent, [ComAliasName("JetKWLib.JETKWGETITEM"), In, MarshalAs(UnmanagedType.I4)] JETKWGETITEM ePrevOrNext, [MarshalAs(UnmanagedType.BStr), In] string bstrCurFileID, [MarshalAs(UnmanagedType.BStr), In] string bstrCurAnchor, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrFileID, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrAnchor)
		{
			return mEngine.GetItem(hContent, ePrevOrNext, bstrCurFileID, bstrCurAnchor, out pbstrFileID, out pbstrAnchor);
		}
		/// <summary>
		/// Takes no content handle, so it can be called before SelectContent.
		/// </summary>
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string GetVersionInfo()
		{
			return mEngine.GetVersionInfo();
		}
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object GetBookType([In] ulong hContent, [MarshalAs(UnmanagedType.I4), ComAliasName("JetKWLib.BT"), In] BT eBookType)
		{
			throw new NotSupportedException("GetBookType");
		}
		[DispId(15)]
		public virtual void ExtractToFile([In] ulong hContent, [MarshalAs(UnmanagedType.BStr), In] string bstrSrcFile, [MarshalAs(UnmanagedType.BStr), In] string bstrDstFile)
		{
			mEngine.ExtractToFile(hContent, bstrSrcFile, bstrDstFile);
		}
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string ExpansionSimple([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrSubDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile)
		{
			return mEngine.ExpansionSimple(hContent, bstrSubDir, bstrFile);
		}
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual string ExtractToString([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile)
		{
			return mEngine.ExtractToString(hContent, bstrSrcFile);
		}
		/// <summary>
		/// pCatalogInfo is passed on by ref, so whatever the engine stores in it is what the caller
		/// reads back. The method returns nothing else.
		/// </summary>
		[DispId(18)]
		public virtual void GetCatalogInfo([In] ulong hContent, [In, Out] ref JETKWCatalogInfo pCatalogInfo)
		{
			mEngine.GetCatalogInfo(hContent, ref pCatalogInfo);
		}
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object Execute2([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In] int aCountOfParams, [In] ref int aFindParam, [In] int nMaxFind)
		{
			throw new NotSupportedException("Execute2");
		}
		/// <summary>
		/// Takes no content handle; the certification type and key string go to the engine as
		/// given.
		/// </summary>
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object SetCertificationKey([In, MarshalAs(UnmanagedType.I4)] JETKWCERTIFICATIONTYPE aType, [In, MarshalAs(UnmanagedType.BStr)] string aKCfu)
		{
			return mEngine.SetCertificationKey(aType, aKCfu);
		}
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object Execute3([In] ulong hContent, [ComAliasName("JetKWLib.KF"), In, MarshalAs(UnmanagedType.I4)] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In, MarshalAs(UnmanagedType.SafeArray)] Array __MIDL__IJetKWEnt0000, [In] int nMaxFind)
		{
			throw new NotSupportedException("Execute3");
		}
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object Execute4([In] ulong hContent, [In] int aThreadCount, [In, MarshalAs(UnmanagedType.I4)] EFindType aFindType, [In] int nMaxFind, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles)
		{
			throw new NotSupportedException("Execute4");
		}
		/// <summary>
		/// Takes the content handle, not a finder handle from FindStart, and passes it to the
		/// engine.
		/// </summary>
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object CancelFind([In] ulong hContent)
		{
			return mEngine.CancelFind(hContent);
		}
		/// <summary>
		/// The caller's CJetKWContents object and root string reach the engine unchanged, and the
		/// engine's result comes back as a VARIANT.
		/// </summary>
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object GetContentList2([MarshalAs(UnmanagedType.BStr), In] string bstrJetKWRoots, [In, MarshalAs(UnmanagedType.Interface)] CJetKWContents aContents)
		{
			return mEngine.GetContentList2(bstrJetKWRoots, aContents);
		}
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object SetFindType([In] ulong hContent, EFindType aFindType, [In] int aIndexNo)
		{
			throw new NotSupportedException("SetFindType");
		}
		/// <summary>
		/// No range check happens here, so a zero, negative or too large aContentNo reaches the
		/// engine as is.
		/// </summary>
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object SetContentNo([In] ulong hContent, [In] int aContentNo)
		{
			return mEngine.SetContentNo(hContent, aContentNo);
		}
		/// <summary>
		/// Starts a search on hContent with the given type and parameter object. Like hContent, the
		/// returned ulong is kept only by the caller.
		/// </summary>
		[DispId(27)]
		public virtual ulong FindStart([In] ulong hContent, [In] EFindType aFindType, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters)
		{
			return mEngine.FindStart(hContent, aFindType, pParameters);
		}
		/// <summary>
		/// nMaxFind, the titles collection and the current FindCallback delegate go to the engine.
		/// With no subscribers, that delegate is null.
		/// </summary>
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object Find([In] ulong hFinder, [In] int nMaxFind, [In] int aThreadCount, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles)
		{
			return mEngine.Find(hFinder, nMaxFind, pvTitles, FindCallback);
		}
		/// <summary>
		/// This object keeps no record of finders, so what happens when a handle is used after
		/// FindEnd depends on the engine.
		/// </summary>
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual object FindEnd([In] ulong hFinder)
		{
			return mEngine.FindEnd(hFinder);
		}
		[DispId(31)]
		public virtual int GetMidashiBlockSize([In] ulong aContent, out int aMaxBlock)
		{
			throw new NotSupportedException("GetMidashiBlockSize");
		}
		[DispId(32)]
		public virtual int GetNumberOfMidashiInBlock([In] ulong aContent, [In] int aMidashiBlockNum, out int aNumOfMidashi)
		{
			throw new NotSupportedException("GetNumberOfMidashiInBlock");
		}
	}
}
