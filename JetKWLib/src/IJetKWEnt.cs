/*
 * Declares the managed view of a COM server: the IJetKWEnt interface, a titles-collection
 * interface, the enums their calls take and the catalog structure the server fills. Many calls
 * work on ulong handles. SelectContent returns a ulong of the type that later calls take as
 * hContent, and FindStart returns the ulong that Find and FindEnd take as hFinder. Strings cross
 * as BSTRs, results typed object come back as VARIANTs, and enum arguments pass as their integer
 * values. No member has a body; the runtime forwards every call to the server object.
 */
namespace JetKWLib
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;



    ///<summary>
    /// server interface
    ///</summary>
    [ComImport, Guid("b3cb4904-e587-4573-9e2d-03df9af0407d"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IJetKWEnt
    {
        /// <summary>
        /// Because the interface is dual, early-bound managed calls go through the vtable in
        /// declaration order, so members must stay in the server's order; the DispId values matter
        /// only to late-bound IDispatch callers.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetContentList([In, MarshalAs(UnmanagedType.BStr)] string bstrJetKWRoot);
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from this or any member here surfaces as a
        /// COMException rather than a return value; GetLastError is a separate query that takes the
        /// handle.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2)]
        ulong SelectContent([In, MarshalAs(UnmanagedType.BStr)] string bstrJetKWContentRoot);
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLConfig([In] ulong hContent);
        /// <summary>
        /// A result declared object with MarshalAs Struct arrives as a VARIANT, so its runtime type
        /// depends on the variant type the server writes; check or convert it before use.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetKFType([In] ulong hContent, [ComAliasName("JetKWLib.KF")] KF eumKf, [In] int aIndexNo);

        /// <summary>
        /// The KF argument is sent as its integer value, so a KF value the server does not know is
        /// not caught on the managed side.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Execute([In] ulong hContent, [In, ComAliasName("JetKWLib.KF")] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string bstrCfu, [In] int nMaxFind);

        /// <summary>
        /// pbstrTitle is In and Out, so the caller's string is sent and whatever the server leaves
        /// there is copied back into the caller's variable.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Expansion([In] ulong hContent,[In, MarshalAs(UnmanagedType.BStr)] string bstrHonmonFile,[In, MarshalAs(UnmanagedType.BStr)] string bstrAnker,[In, MarshalAs(UnmanagedType.BStr)] string bstrCfu,[In, MarshalAs(UnmanagedType.BStr)] string bstrReplaceStart,[In, MarshalAs(UnmanagedType.BStr)] string bstrReplaceEnd,[In] int bPart, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTitle);

        /// <summary>
        /// JETKWRET names only 0 and -1, so any other code the server returns still arrives, as an
        /// unnamed enum value that can be passed on to GetErrorMessage.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(7)]
        [return: ComAliasName("JetKWLib.JETKWRET")]
        JETKWRET GetLastError([In] ulong hContent);
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorMessage([In, ComAliasName("JetKWLib.JETKWRET")] JETKWRET enumRet);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSystemInfo([In] ulong hContent, [In, ComAliasName("JetKWLib.JETKWSYSTEMINFO")] JETKWSYSTEMINFO enumInfo);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBookName([In] ulong hContent);

        /// <summary>
        /// pvValue goes by reference as a VARIANT, so the boxed value is sent and whatever the
        /// server stores there replaces the caller's object; enumInfo picks which setting is meant.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(11)]
        void SetSystemInfo([In] ulong hContent, [In, ComAliasName("JetKWLib.JETKWSYSTEMINFO")] JETKWSYSTEMINFO enumInfo, [In, MarshalAs(UnmanagedType.Struct)] ref object pvValue);

        /// <summary>
        /// ePrevOrNext carries -1 or 1 from JETKWGETITEM; the two out strings need no initial value
        /// and are filled by the server.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetItem(
				 /* [in] */ [In] ulong hContent,
				 /* [in] */ [In, ComAliasName("JetKWLib.JETKWGETITEM")] JETKWGETITEM ePrevOrNext,
				 /* [in] */ [In, MarshalAs(UnmanagedType.BStr)] string bstrCurFileID,
				 /* [in] */ [In, MarshalAs(UnmanagedType.BStr)] string bstrCurAnchor,
				 /* [out] */[MarshalAs(UnmanagedType.BStr)] out string pbstrFileID,
				 /* [out] */[MarshalAs(UnmanagedType.BStr)] out string pbstrAnchor);

        /// <summary>
        /// The version comes back as text, which is how the program reads it.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersionInfo();

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBookType([In] ulong hContent, [In, ComAliasName("JetKWLib.BT")] BT eBookType);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(15)]
        void ExtractToFile([In] ulong hContent,[In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile,[In, MarshalAs(UnmanagedType.BStr)] string bstrDstFile);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExpansionSimple([In] ulong hContent,[In, MarshalAs(UnmanagedType.BStr)] string bstrSubDir,[In, MarshalAs(UnmanagedType.BStr)] string bstrFile);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtractToString([In] ulong hContent, [In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile);

        /// <summary>
        /// The structure is copied to the server and back, so every array field must have exactly
        /// its SizeConst length, or marshaling throws an ArgumentException before the call.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(18)]
        void GetCatalogInfo([In] ulong hContent, [In, Out] ref JETKWCatalogInfo pCatalogInfo);

        /// <summary>
        /// Because aFindParam is In and ref, the address of the caller's int is passed rather than
        /// its value; aCountOfParams travels as a separate integer.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Execute2([In] ulong hContent, [In, ComAliasName("JetKWLib.KF")] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In] int aCountOfParams, [In] ref int aFindParam, [In] int nMaxFind);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetCertificationKey([In] JETKWCERTIFICATIONTYPE aType, [In, MarshalAs(UnmanagedType.BStr)] string aKCfu);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Execute3([In] ulong hContent, [In, ComAliasName("JetKWLib.KF")] KF eumKf, [In, MarshalAs(UnmanagedType.BStr)] string aCfu, [In] System.Array __MIDL__IJetKWEnt0000, [In] int nMaxFind);

        /// <summary>
        /// The parameter object and the titles collection go as COM interface pointers, so the
        /// server works on the caller's objects in place rather than on copies.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Execute4([In] ulong hContent, [In] int aThreadCount, [In] EFindType aFindType, [In] int nMaxFind, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles);

        /// <summary>
        /// CancelFind takes the content handle, not the hFinder returned by FindStart.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CancelFind([In] ulong hContent);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetContentList2([In, MarshalAs(UnmanagedType.BStr)] string bstrJetKWRoots, [In, MarshalAs(UnmanagedType.Interface)] CJetKWContents aContents);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetFindType([In] ulong hContent, EFindType aFindType, [In] int aIndexNo);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetContentNo([In] ulong hContent, [In] int aContentNo);

        /// <summary>
        /// FindStart needs an hContent and returns the hFinder ulong; Find and FindEnd take that
        /// value instead of the content handle.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(27)]
        ulong FindStart([In] ulong hContent, [In] EFindType aFindType, [In, MarshalAs(UnmanagedType.Interface)] CJetKWFindParameter pParameters);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(28)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Find([In] ulong hFinder, [In] int nMaxFind, [In] int aThreadCount, [In, MarshalAs(UnmanagedType.Interface)] _CJetKWTitles pvTitles);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(29)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FindEnd([In] ulong hFinder);

				/// <summary>
				/// The block size comes back as the int return, with the second value through
				/// aMaxBlock, which needs no initial value.
				/// </summary>
				[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(31)]
				int GetMidashiBlockSize([In] ulong aContent, out int aMaxBlock);

				[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(32)]
				int GetNumberOfMidashiInBlock([In] ulong aContent, [In] int aMidashiBlockNum, out int aNumOfMidashi);
			
		}

		/// <summary>
		/// No InterfaceType attribute is given, so the default, dual, applies, and the vtable-order
		/// rule holds here as well.
		/// </summary>
		[ComImport, Guid("0f8cb0d0-065e-44ac-925d-1fe1e70fa8b9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
		public interface I_CJetKWTitles
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWTitle aTitle);

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2)]
        int GetCount();

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(3)]
        void Reset();

        /// <summary>
        /// At takes an int index and returns a TJetKWTitle as an interface pointer; GetCount gives
        /// the int count.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TJetKWTitle At([In] int aIndex);
    }






		#region enum

		// Constants for enum JETKW_CERTIFICATON_TYPE
		public enum JETKWCERTIFICATIONTYPE
		{
			/// <summary>
			/// These are the aType values for SetCertificationKey; they jump from 2 to 100 and from
			/// 102 to 201, so a loop over a numeric range hits undefined values.
			/// </summary>
			MODEL = 0, // 0x0
			MEDIA = 1, // 0x1
			DEVICE = 2, // 0x2
			DEVELOPER = 100, // 0x64
			NNONE = 101, // 0x65
			NNULL = 102, // 0x66
			MEDIA_SERVER = 201, // 0xc9
			DEVICE_SERVER = 202, // 0xca
		}

		// Constants for enum EFINDINGSTATUS
		public enum JETKWEFindingStatus
		{
			/// <summary>
			/// Several names share a value here, and Enum.ToString on such a value may return any
			/// of the names that share it; compare by value, not by name.
			/// </summary>
			EFindingStatus_Complete = 0, // 0x0
			EFindingStatus_CompleteMax = 1, // 0x1
			EFindingStatus_Finding = 2, // 0x2
			EFindingStatus_Canceled = 3, // 0x3
			EFindingStatus_Canceling = 4, // 0x4
			EFindingStatus_Error = 5, // 0x5
			/// <summary>
			/// Six is the count of the statuses 0 through 5, so a loop bound of i &lt; 6 covers all
			/// of them.
			/// </summary>
			ENumber_Of_EFindingStatus = 6, // 0x6
			/// <summary>
			/// The names the viewer's FindCallback switches on, with the values of the statuses above;
			/// END lies outside them.
			/// </summary>
			FINDCOMPLETE = 0, // 0x0
			FINDCOMPLETEMAX = 1, // 0x1
			FINDING = 2, // 0x2
			CANCELLED = 3, // 0x3
			ERROR = 5, // 0x5
			END = 16, // 0x10
		}

		// Constants for enum JETKW_GETITEM
		public enum JETKWGETITEM
		{
			/// <summary>
			/// PREV and GI_PREV_ITEM, and NEXT and GI_NEXT_ITEM, are equal pairs; GetItem receives
			/// only the integer.
			/// </summary>
			PREV = -1, // 0xffffffff
			NEXT = 1, // 0x1
			GI_PREV_ITEM = -1, // 0xffffffff
			GI_NEXT_ITEM = 1, // 0x1
		}

		// Constants for enum JETKWRET
		public enum JETKWRET
		{
			/// <summary>
			/// JFIND_OK and JETKW_ERROR_SUCCESS are both 0, so either name tests for success.
			/// </summary>
			JFIND_OK = 0, // 0x0
			JFIND_NG = -1, // 0xffffffff
			JETKW_ERROR_SUCCESS = 0, // 0x0
		}

		// Constants for enum JETKW_SYSTEMINFO
		public enum JETKWSYSTEMINFO
		{
			/// <summary>
			/// These values are the enumInfo selectors for GetSystemInfo and SetSystemInfo.
			/// </summary>
			SFQ = 0, // 0x0
			STS = 1, // 0x1
			TCO = 2, // 0x2
			TCR = 3, // 0x3
			TCC = 4, // 0x4
			TBR = 5, // 0x5
			TTO = 6, // 0x6
			TTR = 7, // 0x7
			TTS = 8, // 0x8
			MCO = 9, // 0x9
			MCR = 10, // 0xa
			MCC = 11, // 0xb
			MBR = 12, // 0xc
			MTO = 13, // 0xd
			MTR = 14, // 0xe
			MTS = 15, // 0xf
			MCE = 16, // 0x10
			MTE = 17, // 0x11
			ICE = 18, // 0x12
			ITE = 19, // 0x13
			ICS = 20, // 0x14
			ITS = 21, // 0x15
			HCS = 22, // 0x16
			HTS = 23, // 0x17
			HTX = 24, // 0x18
			MTP = 25, // 0x19
			STP = 26, // 0x1a
			TTP = 27, // 0x1b
			KTP = 28, // 0x1c
			/// <summary>
			/// This equals KTP, 28, so it is the inclusive last of the selectors 0 through 28,
			/// twenty-nine values in all.
			/// </summary>
			SYSTEMINFO_NUMTYPE_LAST = 28, // 0x1c
			MCH = 29, // 0x1d
			TCH = 30, // 0x1e
			HCF = 31, // 0x1f
			ICF = 32, // 0x20
			ITI = 33, // 0x21
			ITA = 34, // 0x22
			SPR = 35, // 0x23
			CDY = 36, // 0x24
			KOP = 37, // 0x25
			KWD = 38, // 0x26
			/// <summary>
			/// START at 39 and END at 44 bound CTP through ETP inclusive, six selectors.
			/// SYSTEMINFO_LAST, 45, is one past ETP, so a loop with i &lt; 45 reaches every value
			/// from 0 to 44.
			/// </summary>
			SYSTEMINFO_START_SELECTCONTENT = 39, // 0x27
			CTP = 39, // 0x27
			LTP = 40, // 0x28
			HTP = 41, // 0x29
			XTP = 42, // 0x2a
			ITP = 43, // 0x2b
			ETP = 44, // 0x2c
			SYSTEMINFO_END_SELECTCONTENT = 44, // 0x2c
			SYSTEMINFO_LAST = 45, // 0x2d
		}

		#endregion


		#region structure

		// Structure JETKW_CATALOG_INFO
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct JETKWCatalogInfo
		{
			/// <summary>
			/// Each ByValArray field is laid inline as exactly SizeConst ushorts of two bytes each,
			/// holding UTF-16 code units rather than chars; cast each unit to char to build a
			/// string.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 261)]
			public ushort[] mHeader;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
			public ushort[] mJisyoDataMei;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 261)]
			public ushort[] mSyosekiFolder;
			/// <summary>
			/// Offsets follow from Pack 4: mHeader takes 522 bytes and mJisyoDataMei 514, so
			/// mSyosekiFolder starts at 1036 and ends at 1557, and this int is aligned up to 1560.
			/// </summary>
			public int mSyosekiSyubetsu;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
			public ushort[] mKeySakuseiJyoho;
			/// <summary>
			/// mKeySakuseiJyoho spans 1564 to 1605, so two padding bytes come before this int,
			/// which starts at 1608.
			/// </summary>
			public int mItaijiJisyoAri;
			public int mAssyukuNinsyouJyoho;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 261)]
			public ushort[] mDisplaySize;
			public int mGaijiAri;
			public int mMonochroZuhanAri;
			public int mColorZuhanAri;
			public int mOnseiAri;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 261)]
			public ushort[] mOnseiFolder;
			public int mDougaAri;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 261)]
			public ushort[] mDougaFolder;
			/// <summary>
			/// The twelve ints from here to the end lie back to back from offset 3208, with no
			/// padding, so Marshal.SizeOf of the structure comes to 3256 bytes.
			/// </summary>
			public int mMidashiKensakuAri;
			public int mFukugouKensakuAri;
			public int mMenuAri;
			public int mPopupMenuAri;
			public int mJavaScriptKakucyoAri;
			public int mHyoujiLKinshi;
			public int mInsatsuKinshi;
			public int mTextInyouKinshi;
			public int mZuhanInyouKinshi;
			public int mColorGazouInyouKyoka;
			public int mDougaInyouKyoka;
			public int mTairyouInyouKyoka;
		}


		#endregion





	}
