using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using OneSwingViewer;
using JetKWLib;

namespace JETKW_NAME_SPACE
{
	public class CDicAccess
	{
		/// <summary>
		/// Raised on a new thread by ThreadFindComplete once no engine is still FINDING or any
		/// engine stopped at the hit limit; Finding is raised from ThreadFinding at most once per
		/// wait interval.
		/// </summary>
		public event FindEventHandler FindComplete;
		public event FindEventHandler Finding;

		#region メンバー変数
		//テキストコピー可能
		public const int TEXT_COPY_POSSIBLE = 0;
		//画像保存可能
		public const int IMAGE_COPY_POSSIBLE = 0;
		//印刷可能
		public const int PRINT_POSSIBLE = 0;

		//コンテンツメニュー再生用定数
		public const string HTML_PMENU = "pmenustart";
		//コンテンツメニュー再生用定数
		public const string HTML_MENU = "menustart";

		//ファイル名
		private const string FILE_FUKUGOLISTDAT = "fukugoulist.dat";

		//JavaScriptキーワード
		private const string JS_SET_IMAGE = "setImage(";
		//option要素のvalue属性
		private const string OPT_SELECT_VALUE = "option value=";

		//ディレクトリ名
		private const string DIRNAME_PMENU = "pmenu";
		/// <summary>
		/// Bare names, compared with StartsWith against a link's SubDir in GetAndWrite; the DIR_
		/// forms below end in a backslash so they can be joined straight into paths.
		/// </summary>
		private const string DIRNAME_MENU = "menu";
		private const string DIRNAME_FIG = "fig";
		private const string DIRNAME_ZUH = "zuh";
		private const string DIRNAME_MOVIE = "movie";
		private const string DIRNAME_SOUND = "sound";
		public const string DIRNAME_HONMON = "honmon";

		//解凍時のディレクトリ名
		//コンテンツメニュー
		public const string DIR_PMENU = "pmenu\\";
		public const string DIR_MENU = "menu\\";
		//図・表
		private const string DIR_FIG = "fig\\";
		//図版
		private const string DIR_ZUH = "zuh\\";
		//動画
		private const string DIR_MOVIE = "movie\\";
		//オーディオ
		private const string DIR_SOUND = "sound\\";
		//本文
		private const string DIR_HONMON = "honmon\\";
		//複合見出し
		private const string DIR_FUKUGOU = "fukugou\\";
		//外字
		public const string DIR_GAIJI = "gaiji\\";
		//ギガ図
		private const string DIR_GIF = "gif\\";
		//参照
		private const string DIR_REF = "ref\\";
		//一時展開ディレクトリ
		private const string DIR_TEMP = "ContentsTemp\\";
		//CS付属のCSS
		private const string DIR_CSS = "css\\";
		//CSS
		private const string DIR_WIN = "windows\\";
		//オーディオ再生用ディレクトリ
		private const string DIR_MP3 = "mp3\\";
		//ムービー再生用ディレクトリ
		private const string DIR_WMV = "wmv\\";

		//PCから取得する場合
		private static readonly string[] JS_PMENUEND = new string[] { 
			"JavaScript:pmenuend(",	"javascript:pmenuend("};
		//複合見出しからPCから取得する場合
		private static readonly string[] JS_HYOJILINK = new string[] { 
			"javascript:hyojiLink(", "javascript:hyojilink("};
		//コンテンツメニューなどから図版を取得する場合
		private static readonly string[] JS_ZUHANOPEN = new string[] { 
			"javascript:zuhanopen(", "javascript:zuhanOpen("};
		//コンテンツメニューなどから図、表を取得する場合
		private static readonly string[] JS_FIGOPEN = new string[] { 
			"javascript:figOpen(", "JavaScript:figOpen("};
		//本文で、図版や図・表へリンクしている場合
		private static readonly string[] JS_JETKWLINKCRYPTOX = new string[] { "javascript:JetKWLinkCryptoX(" };
		//サイト内リンク
		private static readonly string[] JS_KEYWORDSET = new string[] { "javascript:keywordset(" };
		//Firefox対応引用符
		private static readonly string[] mImageDelms = new string[] { "", "'", "\""};
		//追加解凍対象ディレクトリ
		private static readonly string[] mNeedDeploySubDirs = new string[] { 
			DIR_GAIJI, DIR_GIF, DIR_ZUH, DIR_FIG };

		//ファイル制御用オブジェクト
		private static object lockObj = new object();

		/// <summary>
		/// One engine wrapper per content, in the same order as mContents, so mJetKWEnts[n] and
		/// mContents[n] describe the same dictionary.
		/// </summary>
		private List<CJetKWInfo> mJetKWEnts;
		/// <summary>
		/// Hit collection shared by every engine in one search: FindInit replaces it, ExecFind
		/// passes it to the engine to fill, and GetTitels hands it out.
		/// </summary>
		private _CJetKWTitles mTitles;
		//コンテンツ内部ディレクトリ名リスト
		private String[] jetKW_Dirs;

		//外字、ギガは存在するか。
		private bool mExistGaijiPath;
		/// <summary>
		/// Set in SelectDicSub for the content opened most recently and read right away by
		/// SetFileCheckStatus, so after the constructor both fields describe the last content only.
		/// </summary>
		private bool mExistGifPath;

		//エラー番号
		private int mErr;
		//JetKWコンテンツルートディレクトリ
		private int mMax;
		/// <summary>
		/// Folder list handed unchanged to GetContentList2; only InitContentList reads it.
		/// </summary>
		private string mJetKWRoot;
		//解凍先ディレクトリ
		private string mDeployJetKWRoot;
		/// <summary>
		/// Last search keyword; Expansion passes it to the engine so the keyword can be wrapped in
		/// the emphasis tags.
		/// </summary>
		private string mCfu;
		/// <summary>
		/// Built on demand by GetContentList; its index is the content number used throughout.
		/// </summary>
		private List<CContent> mContents;
		//展開先に対て、ファイルチェックをするか
		private bool[] mNeedCheckExist;
		//プログレス
		private int mProgressRate;
		//スレッド終了待機時間
		private TimeSpan wait;
		//スレッド実行開始時間
		private DateTime execThreadDT;
		//最大件数で検索終了したかのフラグ
		private bool isFindCompleteMax;
		//検索終了したかのフラグ
		private bool isFindComplete;
		//最後に説明文中に含まれる'◇'で囲まれた文章
		private string lastExpansionTitle;
		//検索開始のコンテンツ番号
		private int srchIndex;
		#endregion メンバー変数

		/// <summary>
		/// コンストラクタ：辞書フォルダ（';'区切り）の辞書をすべて開く
		/// </summary>
		/// <param name="oneswingFolder">辞書フォルダ（';'区切り）</param>
		public CDicAccess(string oneswingFolder)
		{
			// The root has to be set before GetContentList, because InitContentList reads it when
			// it lists the contents.
			JetKWRoot = oneswingFolder;
			// One flag for each entry of mNeedDeploySubDirs, filled in by SetFileCheckStatus.
			mNeedCheckExist = new bool[mNeedDeploySubDirs.Length];
			// Minimum time between two Finding events; ThreadFinding drops progress callbacks that
			// arrive sooner.
			wait = TimeSpan.FromMilliseconds(200);
			mJetKWEnts = new List<CJetKWInfo>();
			// Listing the contents also fixes mDeployJetKWRoot, which SelectDicSub needs to build
			// each deploy path.
			List<CContent> contents = GetContentList();
			for (int i = 0; i < contents.Count; i++)
			{
				//辞書ごとに検索エンジンを持ち、検索の進捗・終了を受け取る
				CJetKWInfo jetKWInfo = new CJetKWInfo();
				// The engine's callback goes to its own wrapper, and the wrapper's Finding and
				// FindComplete events land in ThreadFinding and ThreadFindComplete of this object.
				jetKWInfo.JetKWEnt.FindCallback += new _IJetKWEntEvents_FindCallbackEventHandler(jetKWInfo.FindCallback);
				jetKWInfo.Finding += new FindEventHandler(ThreadFinding);
				jetKWInfo.FindComplete += new FindEventHandler(ThreadFindComplete);
				// The wrapper is added before SelectDicSub(i) because that method reaches it as
				// mJetKWEnts[i]; a content that fails to open throws OneswingException out of the
				// constructor.
				mJetKWEnts.Add(jetKWInfo);
				SelectDicSub(i);
			}
		}

		#region public メソッド

		#region 検索中止関連

		/// <summary>
		/// 検索中断
		/// </summary>
		public void setInterrupt()
		{
			//スレッドが動いているのを終わらせる
			for (int i = 0; i < mJetKWEnts.Count; i++)
			{
				// Only engines that are running or about to run are marked; Find later sees
				// INTERRUPT and calls FindEnd before FindStart.
				if (mJetKWEnts[i].FindStatus == SEARCHSTATUS.FINDING
					|| mJetKWEnts[i].FindStatus == SEARCHSTATUS.START)
				{
					mJetKWEnts[i].FindStatus = SEARCHSTATUS.INTERRUPT;
				}
				// Resets the point where FindPlural resumes, so the next plural search begins
				// again with the first dictionary in its list.
				srchIndex = 0;
			}
		}

		/// <summary>
		/// バックグラウンドの検索処理を停止（アプリケーション終了時のみ）
		/// </summary>
		public void terminate()
		{
			// For every engine, in order: cancel the background search, end it, then select an
			// empty content to close the body it holds open.
			for (int i = 0; i < mJetKWEnts.Count; i++)
			{
				//バックグラウンドの検索処理を停止
				mJetKWEnts[i].CancelFind();
				//検索終了処理も行う。
				mJetKWEnts[i].FindEnd();
				//内部で開いている本文を閉じる。
				mJetKWEnts[i].SelectContent("");
			}
		}
		#endregion

		#region 検索プログレス関連

		/// <summary>
		/// 検索のプログレスバーの進捗率
		/// </summary>
		public int ProgressRate
		{
			get
			{
				return mProgressRate;
			}
		}

		//最後に説明文中に含まれる'◇'で囲まれた文章を渡す
		public string LastExpansionTitle
		{
			get
			{
				return lastExpansionTitle;
			}
		}

		/// <summary>
		/// Call before each search: it gives a fresh hit collection, clears both completion flags,
		/// and sets every engine to IDOL with no progress, so ThreadFinding averages only the
		/// engines that run again.
		/// </summary>
		public void FindInit()
		{
			//プログレスバーの状態監視を始めた時点では、プログレスなし
			mProgressRate = 0;

			mTitles = new _CJetKWTitlesClass();

			//検索終了中かどうか
			isFindCompleteMax = false;
			isFindComplete = false;

			for (int i = 0; i < mJetKWEnts.Count; i++)
			{
				mJetKWEnts[i].ProgressRate = 0;
				mJetKWEnts[i].ThreadStatus = THREADSTATUS.IDOL;
			}
		}

		/// <summary>
		/// Only cancels; unlike FindEnd(int) it does not call the engine's FindEnd and it leaves
		/// FindStatus alone.
		/// </summary>
		public void FindCancel()
		{
			for (int i = 0; i < mJetKWEnts.Count; i++)
			{
				mJetKWEnts[i].CancelFind();
			}
		}
		#endregion

		#region コンテンツ解凍先テンポラリフォルダ削除
		/// <summary>
		/// コンテンツ解凍先テンポラリフォルダ削除
		/// 再起動時、バックグラウンド停止
		/// </summary>
		public void DeleteTempDir()
		{
			// Removes the whole deploy tree recursively; every exception is swallowed, so a locked
			// file can leave part of the tree behind.
			try
			{
				if (Directory.Exists(mDeployJetKWRoot))
				{
					Directory.Delete(mDeployJetKWRoot, true);
				}
			}
			catch (IOException)
			{
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ヒット件数最大を設定
		///
		/// ヒット件数最大を設定を参照
		/// </summary>
		public int Max
		{
			// Hit limit that ExecFind passes to each engine; FindPlural overwrites it with the
			// room left after each dictionary, and the new value remains after the call.
			get
			{
				return mMax;
			}
			set
			{
				mMax = value;
			}
		}

		/// <summary>
		/// コンテンツルートディレクトリを設定
		///
		/// コンテンツルートディレクトリを設定
		/// </summary>
		public string JetKWRoot
		{
			// Write-only; once mContents is filled, a new value has no effect until the list is
			// empty again.
			set
			{
				mJetKWRoot = value;
			}
		}

		/// <summary>
		/// コンテンツリストを取得
		///
		/// コンテンツリストを取得
		/// </summary>
		public List<CContent> ContentsList
		{
			// Each read goes through GetContentList, so the first read can trigger the content
			// listing.
			get
			{
				return GetContentList();
			}
		}

		//検索終了したかのフラグ
		public bool IsFindCompleteMax
		{
			get
			{
				return isFindCompleteMax;
			}
		}
		#endregion プロパティ

		//パス文字列に\文字に統一する
		public string NormalizePathString(string aPath)
		{
			// Turns forward slashes into backslashes, e.g. "fig/a.jpg" becomes "fig\a.jpg"; a null
			// argument throws.
			return aPath.Replace("/", "\\");
		}

		//認証キー設定
		public int SetCertificationKey(
			int contentNo,
			JETKWCERTIFICATIONTYPE aType,
			string aKey)
		{
			// Returns the engine's code as it is and throws nothing, unlike most wrappers here.
			return mJetKWEnts[contentNo].SetCertificationKey(aType, aKey);
		}

		#endregion public メソッド

		#region private メソッド

		//辞書ファイルを開く処理
		private int SelectDicSub(int contentNo)
		{
			// The stored path ends in a backslash, because InitContentList appends one.
			string path = mContents[contentNo].getPath();

			// Any nonzero code throws, so the method only returns 0.
			mErr = mJetKWEnts[contentNo].SelectContent(path);

			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}

			string contentRoot = NormalizePathString(path);
			mJetKWEnts[contentNo].ContentRoot = contentRoot;

			if (!contentRoot.EndsWith("\\"))
			{
				contentRoot += "\\";
			}

			// Substring(3) drops a drive prefix such as "D:\" so the source layout is mirrored
			// under the deploy root, e.g. "D:\dic\A\" becomes "<deploy root>dic\A\".
			string deployContentRoot = mDeployJetKWRoot + contentRoot.Substring(3);
			mJetKWEnts[contentNo].DeployContentRoot = deployContentRoot;

			//メソッド内で、プロパティSetされると、
			//実行しているメソッドが重くなるため、呼び出し元で行う。
			mJetKWEnts[contentNo].SetContentNo(contentNo);

			//CSSファイルとして、外に出す
			ExtractCss(contentNo, contentRoot, deployContentRoot);

			//ギガ図用、外字用の要求コピー数を決定
			mExistGifPath = Directory.Exists
				(contentRoot + DIR_GIF);
			// The gif and gaiji folders are checked in the source content, not in the deploy tree.
			mExistGaijiPath = Directory.Exists
				(contentRoot + DIR_GAIJI);

			//コピー要求があるファイルを解凍させないように対処
			SetFileCheckStatus();

			// Always 0 here, since a nonzero code has already thrown.
			return mErr;
		}

		//css/windows配下のCSSファイルを外に出す
		private void ExtractCss(int contentNo, string contentRoot, string deployRoot)
		{
			//まずOSWファイル名と."css"を１文字繋げた文字列のファイルを探す
			string oswFileName = mContents[contentNo].getOswFileName();
			//属性にベンダー名が記載されているとき
			string orgCssFilePath = contentRoot + DIR_CSS + DIR_WIN +oswFileName + ".css";
			// Both attempts write to the same target, <deploy root><osw name>.css; the second
			// source, at the content root, is tried only when the one under css\windows\ fails.
			string decCssFilePath = deployRoot + oswFileName + ".css";

			if(this.ExtractToFile(contentNo,orgCssFilePath,decCssFilePath) != 0){

				// ベンダー名を除く　OSWFILE名.css　で探す
				orgCssFilePath = contentRoot + oswFileName + ".css";
				this.ExtractToFile(contentNo, orgCssFilePath, decCssFilePath);
			}
		}

		//JetKWを使用可能な形にオープン、それを検索対象コンテンツとして
		//JETKWLIB内部で保持する

		//--catalog.fdbの場所を特定--環境
		private int InitContentList()
		{
			// Builds mContents from the catalog; the return value is mErr as it stands, which this
			// method does not set.
			JetKWEnt jetKWEnt = new JetKWEntClass();
			CJetKWContents jetKWContents = new CJetKWContentsClass();

			jetKWEnt.GetContentList2(mJetKWRoot, jetKWContents);

			// Deploy root is <LocalApplicationData>\<CompanyName>\<ProductName>\ContentsTemp\,
			// shared by all contents.
			mDeployJetKWRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
				+ "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\"
				+ DIR_TEMP;

			//コンテンツ情報を抽出
			for (int i = 0; i < jetKWContents.GetCount(); i++)
			{
				CContent content = new CContent();
				content.setBookname(jetKWContents.At(i).BookName);
				// The stored path is the folder of the catalog entry plus a backslash, e.g.
				// "D:\dic\A\x.osw" gives "D:\dic\A\", and the osw name on the next line is "x".
				content.setPath(System.IO.Path.GetDirectoryName(jetKWContents.At(i).Path) + "\\");
				//最後の"\"を除いたものを内部として持つ
				content.setOswFileName(System.IO.Path.GetFileNameWithoutExtension(jetKWContents.At(i).Path));
				content.setBookType(jetKWContents.At(i).BookType);
				content.Enabled(jetKWContents.At(i).Enabled);
				mContents.Add(content);
			}
			return mErr;
		}

		/// <summary>
		///
		/// コンテンツに含まれる辞書の内容を配列で返す。
		/// 最新のcatalog.fdbを含むディレクトリのみ検索対象
		///
		/// @return ディレクトリの内容を返す。
		/// 要素が0ならば、辞書として認識されてない場所か、
		/// 認識しているが、Boot1のディレクトリの可能性がある。（WJD1.5で対応）
		private List<CContent> GetContentList()
		{
			// Also rebuilds when the list is empty, so a root with no contents is queried again on
			// every call.
			if (mContents == null || mContents.Count == 0)
			{
				mContents = new List<CContent>();
				InitContentList();
			}
			return mContents;
		}

		/// <summary>
		/// Returns the last path segment and ignores a trailing separator: "D:\dic\A\" splits into
		/// "D:", "dic", "A", "" and end becomes -2, so "A" is returned; "x" alone returns "x".
		/// </summary>
		private string getOswName(string path)
		{
			string oswName = "";
			if (string.IsNullOrEmpty(path))
			{
				return oswName;
			}

			path = NormalizePathString(path);
			string[] split = path.Split('\\');

			int end = -1;
			if (path.EndsWith("\\"))
			{
				end--;
			}

			if ((split != null) && (split.Length + end) >= 0)
			{
				oswName = split[split.Length + end];
			}

			return oswName;
		}

		/// <summary>
		/// Linear search that returns the path of the first content whose osw name matches exactly
		/// (case-sensitive), or "" when none matches or the argument is empty.
		/// </summary>
		public string getDicPathFromOswName(string oswFileName)
		{
			string path = "";
			if (string.IsNullOrEmpty(oswFileName))
			{
				return path;
			}

			GetContentList();
			foreach (CContent content in mContents)
			{
				if (oswFileName.Equals(content.getOswFileName()))
				{
					path = content.getPath();
					break;
				}
			}
			return path;
		}

		//見出し形式、index_no
		public int SetKFType(int contentNo, KF aKF, int aIndexNo)
		{
			// aIndexNo is the compound heading index; ordinary searches pass 0 and FindDetail
			// passes the chosen heading.
			mErr = mJetKWEnts[contentNo].SetKFType(aKF, aIndexNo);
			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}
			return mErr;
		}

		//検索開始
		public int FindStart(EFindType ft, CJetKWFindParameter param, int contentNo)
		{
			// Only negative codes throw; a positive code is returned to the caller.
			mErr = mJetKWEnts[contentNo].FindStart(ft, param);
			if (mErr < 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}

			return mErr;
		}

		/// <summary>
		/// バージョン情報取得
		/// </summary>
		/// <returns></returns>
		public string GetVersionInfo()
		{
			// Reads the version from the first engine only.
			if (mJetKWEnts != null)
			{
				return mJetKWEnts[0].GetVersionInfo();
			}
			return "";
		}

		public int FindEnd(int contentNo)
		{
			//検索を中断する
			//バックグラウンドを終了する
			mJetKWEnts[contentNo].CancelFind();
			// Negative codes throw, as in FindStart.
			mErr = mJetKWEnts[contentNo].FindEnd();
			if (mErr < 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}

			return mErr;
		}

		//
		/// CApplication側から呼ばれる
		public int Find(SearchInfo info, int threadCnt)
		{
			//findType
			EFindType ft = EFindType.FT_AUTO;

			//検索コンテンツの入ったかられの構造体
			CJetKWFindParameter param = new CJetKWFindParameterClass();

			// Splits the keyword into one condition per space-separated word and picks the find
			// type from info.Kf.
			CreateFindParamS(info.KeyWord, info.Kf, ref ft, ref param);
			mCfu = info.KeyWord;

			// Maps the osw name to an index in mContents, which is also the index into mJetKWEnts.
			var contentNo = SearchCondControl.getIndexFromOswName(
				mContents, info.OswFileName);

			//常に見出し種類を確認する
			SetKFType(contentNo, info.Kf, 0);

			// An interrupted engine is ended and restarted and a finished one is only restarted;
			// in any other state the engine is left as it is and ExecFind runs on it directly.
			switch (mJetKWEnts[contentNo].FindStatus)
			{
			case SEARCHSTATUS.INTERRUPT:

				FindEnd(contentNo);
				FindStart(ft, param, contentNo);
				break;
			case SEARCHSTATUS.END:

				FindStart(ft, param, contentNo);
				break;
			default:
				break;
			}

			//検索開始instanceNoは、viewerのコンテンツ番号
			ExecFind(contentNo, threadCnt, mTitles);

			// mErr now holds the code from ExecFind.
			return mErr;
		}

		/// <summary>
		/// Searches several dictionaries in turn, starting at srchIndex, and collects every hit
		/// into the one mTitles.
		/// </summary>
		public int FindPlural(SearchInfo info, int threadCnt)
		{
			//findType
			EFindType ft = EFindType.FT_AUTO;

			//検索コンテンツの入ったかられの構造体
			CJetKWFindParameter param = new CJetKWFindParameterClass();

			CreateFindParamS(info.KeyWord, info.Kf, ref ft, ref param);

			List<int> contentNolist = SearchCondControl.getIndexFromOswNameList(
				mContents, info.SrchOswNameList);

			// All remaining dictionaries are marked FINDING before any search starts, so
			// ThreadFindComplete sees work still pending and does not report completion after the
			// first dictionary finishes.
			for (int index = srchIndex; index < contentNolist.Count; index++)
			{
				//スレッドを介す、繰返し処理は、初期値で処理中の設定
				mJetKWEnts[contentNolist[index]].ThreadStatus = THREADSTATUS.FINDING;
			}
			//検索開始
			int max = mMax;
			for (int index = srchIndex; index < contentNolist.Count; index++)
			{
				// A dictionary whose status has changed since the marking pass is skipped.
				if (mJetKWEnts[contentNolist[index]]
					.ThreadStatus == THREADSTATUS.FINDING)
				{
					mCfu = info.KeyWord;

					//常に見出し種類を確認する
					SetKFType(contentNolist[index], info.Kf, 0);

					switch (mJetKWEnts[contentNolist[index]].FindStatus)
					{
					case SEARCHSTATUS.INTERRUPT:

						FindEnd(contentNolist[index]);
						FindStart(ft, param, contentNolist[index]);
						break;
					case SEARCHSTATUS.END:

						FindStart(ft, param, contentNolist[index]);
						break;
					default:
						break;
					}
					ExecFind(contentNolist[index], threadCnt, mTitles);

					// mTitles collects hits from every dictionary in this call. Once a dictionary
					// has filled the original limit and holds more, srchIndex records it so a later
					// call resumes from it. One that ended just at the limit hands on to the next
					// one with no room left, which only tells whether more remain there.
					if (mJetKWEnts[contentNolist[index]].ThreadStatus == THREADSTATUS.FINDCOMPLETEMAX)
					{
						srchIndex = index;
						break;
					}
					else
					{
						// mTitles counts hits from all dictionaries so far: with a limit of 100,
						// 30 hits from the first leave mMax at 70, and 40 more from the second
						// make the count 70 and mMax 30.
						mMax = max - mTitles.GetCount();
					}
				}
			}
			return mErr;
		}
		/// <summary>
		/// Each word split on single spaces becomes one TJetKWFindParameter with the same match
		/// type; "apple pie" gives two conditions, and two spaces in a row produce an empty word.
		/// </summary>
		private void CreateFindParamS(string aCfu, KF aKf, ref EFindType ft, ref CJetKWFindParameter paramS)
		{
			EMatchType mt = EMatchType.MT_WORD;
			//見出し型とind型
			KfToFindType(aKf, out ft, out mt);

			string[] delms = aCfu.Split(' ');

			//検索コンテンツをスペース区切りで分解
			for (int i = 0; i < delms.Length; i++)
			{
				TJetKWFindParameter parameter = new TJetKWFindParameterClass();
				parameter.EMatchType = mt;
				parameter.SearchWord = delms[i];
				paramS.Add(parameter);
			}
			//検索文字１件づつをparameterに格納
			//パラメータの配列をparamSに登録、set
		}

		/// <summary>
		/// 複合見出し開く
		///
		/// 複合見出し開く
		/// </summary>
		/// <param name="info">検索情報</param>
		/// <param name="fukugoIndexNo">見出しのインデックス番号</param>
		/// <param name="aParam">検索文字列</param>
		/// <param name="threadCnt">検索スレッド数</param>
		/// <returns>見出し件数</returns>
		//複合見出しの検索文字列が入った構造体
		public int FindDetail(SearchInfo info, int fukugoIndexNo,
			CJetKWFindParameter aParam, int threadCnt)
		{
			// Like Find, but uses a condition object built by the caller and sets the heading type
			// with the given compound index.
			var contentNo = SearchCondControl.getIndexFromOswName(
				mContents, info.OswFileName);

			//見出し種類
			SetKFType(contentNo, info.Kf, fukugoIndexNo);

			//find_type, match_type
			EFindType ft;
			EMatchType mt;

			//見出し型とind_type
			KfToFindType(info.Kf, out ft, out mt);

			mCfu = info.KeyWord;

			switch (mJetKWEnts[contentNo].FindStatus)
			{
			case SEARCHSTATUS.INTERRUPT:

				FindEnd(contentNo);
				FindStart(ft, aParam, contentNo);
				break;
			case SEARCHSTATUS.END:

				FindStart(ft, aParam, contentNo);
				break;
			default:
				break;
			}

			//検索開始
			return ExecFind(contentNo, threadCnt, mTitles);
		}

		/// <summary>
		/// Runs the engine's search with the current mMax; negative codes throw, while an
		/// InvalidCastException from the call is swallowed and mErr keeps the value it had before.
		/// </summary>
		private int ExecFind(int contentNo,
			int ThreadCount, _CJetKWTitles titles)
		{
			try
			{
				//mMax:最大件数、ThreadCount:スレッド数、titles:検索結果の格納先
				mErr = mJetKWEnts[contentNo].Find(mMax, ThreadCount, titles);
				if (mErr < 0)
				{
					throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
				}
			}
			catch (InvalidCastException)
			{
			}

			return mErr;
		}
		#endregion private メソッド

		/// <summary>
		/// KF(JetKW 検索方式の定義)をEMatch_Type(検索条件)へ変換
		/// </summary>
		/// <param name="aKF">KF(JetKW 検索方式の定義)</param>
		/// <returns>EMatch_Type(検索条件)</returns>
		public EMatchType KfToMatchType(KF aKF)
		{
			//ファイルタイプ判定
			EMatchType type = EMatchType.MT_HEAD;

			switch (aKF)
			{
			case KF.KF_EXACT:
			case KF.KF_PERFECT:
				type = EMatchType.MT_WORD;
				break;
			case KF.KF_STARTWITH:
				type = EMatchType.MT_HEAD;
				break;
			case KF.KF_BACKWARD:
				type = EMatchType.MT_TAIL;
				break;
			case KF.KF_PARTIAL:
				type = EMatchType.MT_PARTIAL;
				break;
			}

			return type;
		}

		/// <summary>
		/// KF変換を見出し型、ind型へ分解する
		///
		/// KF変換を見出し型、ind型へ分解する
		/// </summary>
		/// <param name="aKF">KF(検索方式)</param>
		/// <param name="aFindType">out 見出し型</param>
		/// <param name="aMatchType">out ind型</param>
		private void KfToFindType(KF aKF, out EFindType aFindType, out EMatchType aMatchType)
		{
			// Table from KF to find type and match type; most modes keep FT_AUTO and change only
			// the match type, while KF_STARTWITH_AUTO, KF_FORWARD and KF_SUCCESSION pick
			// FT_EXTEND, FT_SHORTER and FT_LONGER.
			switch (aKF)
			{
			case KF.KF_AUTO:
			case KF.KF_H:			// 複数語(AND)
			case KF.KF_HONBUN:		// 全文
				{
					//見出し型の判定
					aFindType = EFindType.FT_AUTO;
					//ind型の判定
					aMatchType = EMatchType.MT_PARTIAL;
				}
				break;

			case KF.KF_EXACT:
			case KF.TEXT:
				{
					//見出し型の判定
					aFindType = EFindType.FT_AUTO;
					//ind型の判定
					aMatchType = EMatchType.MT_WORD;
				}
				break;

			case KF.KF_STARTWITH:
			case KF.FRONT_WORD:
				{
					//見出し型の判定
					aFindType = EFindType.FT_AUTO;
					//ind型の判定
					aMatchType = EMatchType.MT_HEAD;
				}
				break;

			case KF.KF_STARTWITH_AUTO:
				{
					//見出し型の判定
					aFindType = EFindType.FT_EXTEND;
					//ind型の判定
					aMatchType = EMatchType.MT_HEAD;
				}
				break;

			case KF.KF_PARTIAL:
			case KF.PARTIAL:
			case KF.PAGE_SEARCH:
				{
					//見出し型の判定
					aFindType = EFindType.FT_AUTO;
					//ind型の判定
					aMatchType = EMatchType.MT_PARTIAL;
				}
				break;

			case KF.KF_FORWARD:
				{
					//見出し型の判定
					aFindType = EFindType.FT_SHORTER;
					//ind型の判定
					aMatchType = EMatchType.MT_PARTIAL;
				}
				break;

			case KF.KF_BACKWARD:
			case KF.BACK_WORD:
				{
					//見出し型の判定
					aFindType = EFindType.FT_AUTO;
					//ind型の判定
					aMatchType = EMatchType.MT_TAIL;
				}
				break;

			case KF.KF_SUCCESSION:
				{
					//見出し型の判定
					aFindType = EFindType.FT_LONGER;
					//ind型の判定
					aMatchType = EMatchType.MT_PARTIAL;
				}
				break;

			default :
				{
					// Unknown KF values yield -1 for both outputs, which are not members of either
					// enum.
					aFindType = (EFindType)(-1);
					aMatchType = (EMatchType)(-1);
				}
				break;
			}
		}

		/// <summary>
		/// Called from engine threads; it merges progress only when more than wait has passed since
		/// the last event, and execThreadDT starts at DateTime's default so the first call always
		/// passes.
		/// </summary>
		private void ThreadFinding()
		{
			//スレッド終了を待つ
			TimeSpan span = DateTime.Now - execThreadDT;
			if (span > wait)
			{
				//初期化,デフォルトは、進捗なし
				mProgressRate = 0;
				int cnt = 0;
				for (int i = 0; i < mJetKWEnts.Count; i++)
				{
					//スレッドのステータスが停止中以外のものは、すべての検索対象辞書の進捗率
					if (mJetKWEnts[i].ThreadStatus != THREADSTATUS.IDOL)
					{
						// Averages the rates of engines that are not IDOL, e.g. 40 and 80 with a
						// third engine IDOL gives (40 + 80) / 2 = 60, using integer division.
						mProgressRate += mJetKWEnts[i].ProgressRate;
						cnt++;
					}
				}

				if (cnt == 0)
				{
					mProgressRate = 0;
				}
				else
				{
					mProgressRate /= cnt;
				}

				Finding();
				execThreadDT = DateTime.Now;
			}
		}

		private void ThreadFindComplete()
		{
			// Engines finish on their own threads, so the lock keeps the check-and-set of the
			// flags atomic; once isFindComplete is true, later calls return at once until FindInit
			// clears it.
			lock (lockObj){
				if(isFindComplete == true){
					return;
				}
				isFindComplete = true;
				isFindCompleteMax = false;
					for (int i = 0; i < mJetKWEnts.Count; i++)
					{
						if (mJetKWEnts[i].ThreadStatus
							== THREADSTATUS.FINDING)
						{
						//処理中のものがあるならば、以下の処理は行わない。
							//スレッド処理中
							isFindComplete = false;
							break;
						}
					}
					// A dictionary that stopped at the hit limit ends the whole search even while
					// others are still FINDING, and progress is forced to 100.
					for (int i = 0; i < mJetKWEnts.Count; i++)
					{
						if (mJetKWEnts[i].ThreadStatus
							== THREADSTATUS.FINDCOMPLETEMAX)
						{
							//最大件数で終了したものがあれば、検索終了とする
							mProgressRate = 100;
							isFindComplete = true;
							isFindCompleteMax = true;
							break;
						}
					}

					//全部終了したら離脱
					if (isFindComplete)
					{
						// FindComplete runs on a new thread, so handlers run outside the lock and
						// off the engine's thread.
						Thread thread =
							new Thread(new ThreadStart(FindComplete));
						thread.Start();
					}
			}
		}

		public _CJetKWTitles GetTitels()
		{
			return mTitles;
		}

		/// <summary>
		/// Overwrites the file in UTF-16 (Encoding.Unicode) and swallows every error; callers use
		/// an empty string to create placeholder files that the browser can navigate to.
		/// </summary>
		public void WriteToFile(string aFilePath, string aStr)
		{
			StreamWriter outfile = null;
			
			try
			{
				// ファイルポインタのオープン
				outfile = new StreamWriter(aFilePath, false, Encoding.Unicode);
			
				//出力する情報を渡す
				outfile.Write(aStr);
			}
			catch (Exception)
			{
			}
			finally
			{
				try
				{
					// ファイルポインタのクローズ
					if (outfile != null)
					{
						outfile.Close();
					}

				}
				catch (Exception)
				{
				}
			}

			return;
		}

		/// <summary>
		/// Only the gif and gaiji entries are set, true where the content lacks that folder; the
		/// zuh and fig entries keep their value.
		/// </summary>
		private void SetFileCheckStatus()
		{
			for (int index = 0; index < mNeedDeploySubDirs.Length; index++)
			{
				if (mNeedDeploySubDirs[index].Equals(DIR_GIF))
				{
					mNeedCheckExist[index] = !mExistGifPath;
				}
				else if (mNeedDeploySubDirs[index].Equals(DIR_GAIJI))
				{
					mNeedCheckExist[index] = !mExistGaijiPath;
				}
			}
		}

		//１件単位の変換
		public int GetContentNo(string aContentRoot)
		{
			// Compares the normalized argument with each stored path exactly, including case and
			// the trailing backslash, and returns -1 when none matches.
			int contentNo = -1;
			string path = NormalizePathString(aContentRoot);

			GetContentList();

			for (int number = 0; number < mContents.Count; number++)
			{
				if (mContents[number].getPath().Equals(path))
				{
					contentNo = number;
					break;
				}
			}

			return contentNo;
		}

		/// <summary>
		/// Rewrites each img src to a file extracted into the deploy tree.
		/// </summary>
		public string ConvImagePath(string aHtml, int contentNo)
		{
			return ConvWithExtractFile(aHtml, contentNo, "<img(?<value>.*?)>", "src=\"(?<value>.*?)\"", "src=\"{0}\"");
		}

		/// <summary>
		/// For each tag match and each attribute match inside it, the value is joined to the
		/// content root as source and to the deploy root as target, the file is extracted, and the
		/// attribute is replaced with the target path; a contentNo of -1, as GetContentNo returns
		/// on no match, leaves the html unchanged.
		/// </summary>
		private string ConvWithExtractFile(string aHtml, int contentNo,
			string matchTag,string matchAttr ,string rep)
		{
			string html = aHtml;
			int index = 0;

			if (contentNo == -1)
			{
				return html;
			}

			Regex regexTag = new Regex(matchTag, 
				RegexOptions.IgnoreCase | RegexOptions.Singleline);

			string deployContentRoot = mJetKWEnts[contentNo].DeployContentRoot;
			for (Match match = regexTag.Match(aHtml); match.Success; match = match.NextMatch())
			{
				Regex regexAttr = new Regex(matchAttr, 
					RegexOptions.IgnoreCase | RegexOptions.Singleline);

				string attrs = match.Groups["value"].Value;

				if (string.IsNullOrEmpty(attrs))
				{
					continue;
				}

				for (Match attr = regexAttr.Match(attrs); attr.Success; attr = attr.NextMatch())
				{
					string srcAttr = attr.Groups["value"].Value;

					if (string.IsNullOrEmpty(srcAttr))
					{
						continue;
					}

					string srcFile =        NormalizePathString(mJetKWEnts[contentNo].ContentRoot + srcAttr);
					string dstFile =  NormalizePathString(mJetKWEnts[contentNo].DeployContentRoot + srcAttr);

					// Values that resolve outside the deploy tree are neither extracted nor
					// rewritten.
					if (!IsInsideDeployRoot(dstFile))
					{
						continue;
					}

					ExtractToFile(contentNo, srcFile, dstFile);
					string replaced = rep.Replace("{0}", dstFile);

					// GroupCollection.SyncRoot is the Match itself, so ToString gives the whole
					// matched tag; the same holds for the attribute below.
					string srcTag = match.Groups.SyncRoot.ToString();
					
					string dstTag = srcTag.Replace(attr.Groups.SyncRoot.ToString(), replaced);

					html = html.Substring(0, match.Index + index) + dstTag
						+ html.Substring(match.Index + index + srcTag.Length);

					// Match positions come from the unmodified aHtml while html grows or shrinks,
					// so index keeps the total length change, e.g. after one tag grows by 30
					// characters the next tag is cut at match.Index + 30.
					index += (dstTag.Length - srcTag.Length);
				}
			}

			return html;
		}

		/// <summary>
		/// Same walk as ConvWithExtractFile, but for frames: instead of extracting a file it writes
		/// an empty placeholder at the deploy path and points src at it, with the link parameters
		/// and any anchor appended.
		/// </summary>
		private string ConvWithMakeFrameTag(string aHtml, int contentNo,
			string matchTag, string matchAttr, string rep)
		{
			string html = aHtml;
			int index = 0;

			if (contentNo == -1)
			{
				return html;
			}

			Regex regexTag = new Regex(matchTag,
				RegexOptions.IgnoreCase | RegexOptions.Singleline);

			string deployContentRoot = mJetKWEnts[contentNo].DeployContentRoot;
			for (Match match = regexTag.Match(aHtml); match.Success; match = match.NextMatch())
			{
				Regex regexAttr = new Regex(matchAttr,
					RegexOptions.IgnoreCase | RegexOptions.Singleline);

				string attrs = match.Groups["value"].Value;

				if (string.IsNullOrEmpty(attrs))
				{
					continue;
				}

				for (Match attr = regexAttr.Match(attrs); attr.Success; attr = attr.NextMatch())
				{
					string srcAttr = attr.Groups["value"].Value;

					if (string.IsNullOrEmpty(srcAttr))
					{
						continue;
					}

					if (srcAttr.StartsWith("./"))
					{
						// Replace removes every "./" in the value, not only the leading one.
						srcAttr = srcAttr.Replace("./", "");
					}

					CWebParameter wParams = 
						this.CreateLinkParams(contentNo, srcAttr);
					// Parameters come from the relative value before "pmenu\" is removed from it,
					// so SubDir still names pmenu.
					srcAttr  =NormalizePathString(srcAttr).Replace(DIR_PMENU, "");

					string dstFilePath = NormalizePathString(mJetKWEnts[contentNo].DeployContentRoot + srcAttr);
					if (!IsInsideDeployRoot(dstFilePath))
					{
						continue;
					}
					WriteToFile(dstFilePath, "");

					StringBuilder buf = new StringBuilder();
					buf.Append(dstFilePath).Append(wParams.CreateParameter());

					if (!string.IsNullOrEmpty(wParams.Anchor))
					{
						buf.Append("#").Append(wParams.Anchor);
					}
					string replaced = rep.Replace("{0}", buf.ToString());

					string srcTag = match.Groups.SyncRoot.ToString();
					string dstTag = srcTag.Replace(attr.Groups.SyncRoot.ToString(), replaced);

					html = html.Substring(0, match.Index + index) + dstTag
						+ html.Substring(match.Index + index + srcTag.Length);

					index += (dstTag.Length - srcTag.Length);
				}
			}

			return html;
		}

		/// <summary>
		/// Copies the images named in setImage(...) calls into the deploy tree and returns the text
		/// unchanged; e.g. setImage('a','fig/p1.jpg') yields "fig\p1.jpg", which is extracted as
		/// pmenu\fig\p1.jpg.
		/// </summary>
		private string ConvImagePathWithExtractImageFileForSetImage(int contentNo, string aStr)
		{
			int start = 0;

			while (true)
			{
				start = aStr.IndexOf(JS_SET_IMAGE, start);
				if (start == -1)
				{
					break;
				}

				int matchStart = aStr.IndexOf(',', start);
				if (matchStart == -1)
				{
					break;
				}

				int matchEnd = aStr.IndexOf(')', matchStart);
				if (matchEnd == -1)
				{
					break;
				}

				matchEnd--; //閉じ括弧の分戻す

				//パス部分
				string filePath = NormalizePathString(
					ChopQuote(aStr.Substring(matchStart + 1, matchEnd - matchStart)));

				int imageStart = aStr.IndexOf('\'', matchStart + 1);
				int imageEnd;

				if (imageStart != -1)
				{
					imageEnd = imageStart;
				}
				else
				{
					imageStart = aStr.IndexOf('\'', imageStart + 1);
					imageEnd=imageStart;
				}

				// This only decides whether the scan goes on; a -1 here ends the loop.
				matchStart = imageEnd;

				if (matchStart == -1)
				{
					break;
				}

				matchStart++; //引用符の分すすめる　
				// Moves the scan just past the closing parenthesis of this call.
				start = matchEnd + 2;

				filePath = DIR_PMENU + filePath;

				if (IsInsideDeployRoot(mJetKWEnts[contentNo].DeployContentRoot + filePath))
				{
					ExtractToFile(contentNo,
						mJetKWEnts[contentNo].ContentRoot + filePath,
						mJetKWEnts[contentNo].DeployContentRoot + filePath);
				}
			}

			return aStr;
		}

		//展開先が解凍先ディレクトリ配下かどうか
		private bool IsInsideDeployRoot(string aPath)
		{
			try
			{
				// GetFullPath collapses ".." segments, so a value such as ..\..\x.jpg that leads
				// out of the deploy tree fails the prefix test; malformed paths throw and give
				// false.
				string root = Path.GetFullPath(mDeployJetKWRoot);
				if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					root += Path.DirectorySeparatorChar;
				}
				string full = Path.GetFullPath(aPath);
				// The root always carries a trailing separator so a sibling such as
				// "...\ContentsTemp2\x" does not pass the prefix test. The comparison ignores
				// case, as Windows paths do.
				return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Navigation処理
		///
		/// Navigation
		/// </summary>
		/// <param name="aParm">遷移先の内容を取るためのパラメータ</param>
		public bool Navigating(CWebParameter aParm)
		{
			// The decoded URL is not used; the result of GetAndWrite is returned.
			string url=CWebParameter.UrlDecode(aParm.Uri);

			return GetAndWrite(aParm);
		}

		/// <summary>
		/// Writes the page for a link to aParm.Uri, chosen by the prefix of SubDir in this order:
		/// menus, images, movies, sound, then body text with or without an anchor. Only sound
		/// returns true, which the caller uses to drop the navigation; the prefix test is
		/// case-sensitive.
		/// </summary>
		private bool GetAndWrite(CWebParameter aParm)
		{
			lastExpansionTitle = "";

			//未訪問
			bool isVisit = false;
			if (aParm.SubDir == null)
			{
				aParm.SubDir = "";
			}

			if (aParm.SubDir.StartsWith(DIRNAME_PMENU) || aParm.SubDir.StartsWith(DIRNAME_MENU))
			{
				//コンテンツメニューを解凍
				Extract(aParm.ContentNo, aParm.Uri, aParm.SubDir, aParm.FileID);
			}
			else if (aParm.SubDir.StartsWith(DIRNAME_FIG) || aParm.SubDir.StartsWith(DIRNAME_ZUH))
			{
				MakeImage(aParm.ContentNo, aParm.Uri, aParm.SubDir, aParm.FileID, "");
			}
			else if (aParm.SubDir.StartsWith(DIRNAME_MOVIE))
			{
				MakeMovie(aParm.ContentNo, aParm.Uri, aParm.SubDir, aParm.FileID, "");
			}
			else if (aParm.SubDir.StartsWith(DIRNAME_SOUND))
			{
				//リンクをクリックしたＵＲＬの遷移を破棄
				isVisit = true;
			}
			else if (string.IsNullOrEmpty(aParm.Anchor))
			{
				Extract(aParm.ContentNo, aParm.Uri, aParm.SubDir, aParm.FileID);
			}
			else //アンカーがついてるもの
			{
				Expansion(aParm);
			}

			return isVisit;
		}
		/// <summary>
		/// 解説を展開する
		/// </summary>
		/// <param name="aParam"></param>
		public void Expansion(CWebParameter aParam)
		{
			// An empty SubDir means the body folder, e.g. content root "D:\dic\A\" and FileID
			// "f01" give "D:\dic\A\honmon\f01.jkwc".
			string filePath;
			if (string.IsNullOrEmpty(aParam.SubDir))
			{
				filePath = mJetKWEnts[aParam.ContentNo].ContentRoot + DIRNAME_HONMON
					 + "\\" + aParam.FileID + ".jkwc";
			}
			else
			{
				filePath = mJetKWEnts[aParam.ContentNo].ContentRoot + aParam.SubDir
					+ "\\" + aParam.FileID + ".jkwc";
			}

			string tagStart = "";
			string tagEnd = "";

			// When emphasis is on in the options, the engine wraps hits of mCfu in these start and
			// end tags.
			OptionInfo option = OneSwingViewer.OptionControl.getInstance().GetOptionInfo();
			if (option.EmphasisTag)
			{
				tagStart = option.EmphasisTagStart;
				tagEnd = option.EmphasisTagEnd;
			}

			string html = "";
			mErr = mJetKWEnts[aParam.ContentNo].Expansion(filePath, aParam.Anchor,
				mCfu, tagStart, tagEnd, 1, ref lastExpansionTitle, ref html);

			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[aParam.ContentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}
			string soundFile="";
			// Rewrites links and copies referenced files; soundFile receives the first sound
			// found, if any.
			html = ConvLink(aParam.ContentNo, html,ref soundFile);

			//サウンド再生用スクリプトを挿入
			if( !string.IsNullOrEmpty(soundFile)){
				html=CommonHtml.InsertMPlayerStartScript(html, soundFile);
			}

			//DOCTYPE宣言を除く
			Regex regexTag = new Regex("<!DOCTYPE.*?>",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// The DOCTYPE is stripped after every other conversion and just before the page is
			// written to aParam.Uri.
			html = regexTag.Replace(html, "");
			WriteToFile(aParam.Uri, html);
		}

		/// <summary>
		/// タイトル取得のために本文を展開する
		/// </summary>
		public void ExpansionForGetTitle(string aFileID, string aAnchor, int aContentNo)
		{
			// Expands only so the engine fills lastExpansionTitle for the LastExpansionTitle
			// property; no emphasis tags are used and the html is discarded.
			string filePath = mJetKWEnts[aContentNo].ContentRoot + DIR_HONMON
				+ aFileID + ".jkwc";

			string html = "";
			mErr = mJetKWEnts[aContentNo].Expansion(filePath, aAnchor,
				mCfu, "", "", 1, ref lastExpansionTitle, ref html);

			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[aContentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}
		}

		public string ExpansionHtml(CWebParameter aParam, string keyWord)
		{
			// Stores the keyword in mCfu as well, so later Expansion calls emphasize it; the html
			// is returned as the engine gave it, without ConvLink.
			mCfu = keyWord;

			string filePath;

			if (string.IsNullOrEmpty(aParam.SubDir))
			{
				filePath = mJetKWEnts[aParam.ContentNo].ContentRoot
					+ DIRNAME_HONMON + "\\" + aParam.FileID + ".jkwc";
			}
			else
			{
				filePath = mJetKWEnts[aParam.ContentNo].ContentRoot + aParam.SubDir
					 + "\\" + aParam.FileID + ".jkwc";
			}

			string tagStart = "";
			string tagEnd = "";

			OptionInfo option = OptionControl.getInstance().GetOptionInfo();
			if (option.EmphasisTag)
			{
				tagStart = option.EmphasisTagStart;
				tagEnd = option.EmphasisTagEnd;
			}

			string html = "";

			//本文を展開する。

			mErr = mJetKWEnts[aParam.ContentNo].Expansion(filePath,
				aParam.Anchor, keyWord, tagStart, tagEnd, 1, ref lastExpansionTitle, ref html);

			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[aParam.ContentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}
			return html;
		}

		public void GetNextItem(string aFileID, string aAnchor, int aContentNo, ref string nextFileId, ref string nextAnchor)
		{
			GetItem(JETKWGETITEM.GI_NEXT_ITEM, aFileID, aAnchor, aContentNo,
					ref nextFileId, ref nextAnchor);
		}

		public void GetPrevItem(string aFileID, string aAnchor, int aContentNo, ref string prevFileId, ref string prevAnchor)
		{
			GetItem(JETKWGETITEM.GI_PREV_ITEM, aFileID, aAnchor, aContentNo,
					ref prevFileId, ref prevAnchor);
		}

		private void GetItem(JETKWGETITEM aGetItem, string aFileID, string aAnchor, int aContentNo,
			ref string refFileId, ref string refAnchor)
		{
			mErr = mJetKWEnts[aContentNo].GetItem(aGetItem, aFileID, aAnchor, ref refFileId, ref refAnchor);

			// Codes -1201 and -1202 pass without an exception, as does 0; any other code throws.
			if (mErr != 0 && mErr != -1201 && mErr != -1202)
			{
				throw new OneswingException(mJetKWEnts[aContentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}
		}
		
		//本文表示
		public void ViewHonmon(string aFileID, string aAnchor, int aContentNo, System.Windows.Forms.WebBrowser aBrowser)
		{
			//検索結果の再生処理を呼ぶ
			ViewDetail(aFileID, aAnchor, DIRNAME_HONMON, aContentNo, aBrowser);
		}

		//本文表示
		//選択されているタイトルを再生

		/// <summary>
		/// 検索結果の再生
		///
		/// 検索結果を再生する。
		/// </summary>
		/// <param name="aItems">対象件数と非対象件数</param>
		/// <param name="aCfu">キーワード</param>
		/// <param name="aStartPos">startPos</param>
		/// <param name="aMax">max</param>
		/// <param name="aDelTag">delTag</param>
		/// <param name="fileName">情報ファイルの名前</param>
		/// <param name="aBrowser">ブラウザ</param>
		/// <returns>ファイル名</returns>
		public Uri ViewHonmon(List<CTitle> aItems, string aCfu, int aStartPos, int aMax,
			string aDelTag, string fileName, WebBrowser aBrowser)
		{
			// Builds one page from the hits aStartPos up to aStartPos + aMax, e.g. 25 hits with
			// start 20 and max 10 give endNum 30, cut to 25, so hits 20 to 24 are shown.
			string soundFile = "";
			//コンテンツのHTMLを作る
			StringBuilder displayHTML = new StringBuilder();

			// delTagやファイルは必ず生成する
			string mFilepath = mDeployJetKWRoot + fileName;

			int number;
			//表示数を決めている
			int endNum = aStartPos + aMax;

			//アイテムが少なかったら、アイテム数をendNumに設定
			endNum = aItems.Count < endNum ? aItems.Count : endNum;

			for (number = aStartPos; number < endNum; number++)
			{
				CWebParameter wParams = new CWebParameter();
				wParams.ContentNo = aItems[number].getContentNo();
				wParams.FileID = aItems[number].getFileID();
				wParams.Anchor = aItems[number].getAnchor();
				wParams.SubDir = DIR_HONMON;

				//helpToViewHonmonは再生用のHTML(IEで再生しているHTML)
				string helpToViewHonmon = ExpansionHtml(wParams, aCfu);

				if (!string.IsNullOrEmpty(helpToViewHonmon))
				{
					//外字符号化等の変換
					//念のためにサウンドがあるかを返す。
					string itemSoundFile="";
					helpToViewHonmon = ConvLink(wParams.ContentNo, helpToViewHonmon,ref itemSoundFile);

					// Stylesheet links are removed from each item so the items do not restyle the
					// combined page.
					Regex regexTag = new Regex("<link rel=\"style.*?>",
						RegexOptions.IgnoreCase | RegexOptions.Singleline);
					helpToViewHonmon = regexTag.Replace(helpToViewHonmon, "");

					// With Multiline instead of Singleline, "." stops at line breaks, so only a
					// style element whose whole text is on one line is removed.
					regexTag = new Regex("<style.*?></style>",
					RegexOptions.IgnoreCase | RegexOptions.Multiline);

					helpToViewHonmon = regexTag.Replace(helpToViewHonmon, "");

					// Only the first sound found across all items is kept for the player.
					if (string.IsNullOrEmpty(soundFile))
					{
						soundFile = itemSoundFile;
					}
				}

				displayHTML.Append("<html><body><strong>");
				// Each item is headed by the name of the book it comes from and followed by
				// aDelTag.
				displayHTML.Append(ContentsList[aItems[number].getContentNo()].getBookname());
				displayHTML.Append("<br></strong></body></html>");
				displayHTML.Append(helpToViewHonmon).Append(aDelTag);
			}

			StringBuilder buf = new StringBuilder();
			buf.Append("<html>\n<head>\n");

			// With a sound, the head gets a start(file) function that stops the player if it is
			// already playing that file and otherwise loads and plays it, and the player object is
			// added at the end.
			if( !string.IsNullOrEmpty(soundFile)){
			buf.Append("<script type=\"text/javascript\">\n"+
			"function start(file){\n" +
			"    if (player.PlayState == 3 && player.url == file)\n" +
			"    {\n" +
			"        player.controls.stop();\n" +
			"    }\n" +
			"    else\n" +
			"    {\n" +
			"        player.url = \"file://\" + file;\n" +
			"        player.CurrentPosition = 0;\n" +
			"        player.controls.play();\n" +
			"    }\n" +
			"}\n" +
			"</script>\n")
				.Append("</head>\n<body>")
				.Append("<html><body><strong>【").Append(aCfu).Append("】<br></strong></body></html>")
				.Append(aDelTag)
				.Append(displayHTML.ToString())
				.Append(CommonHtml.getObjectTagForSound(soundFile));
			
			}else{
			buf.Append("</head>\n<body>")
				.Append("<html><body><strong>【").Append(aCfu).Append("】<br></strong></body></html>")
				.Append(aDelTag)
				.Append(displayHTML.ToString());
			}

			buf.Append("</body>\n</html>");

			WriteToFile(mFilepath, buf.ToString());

			// The combined page lives directly under the deploy root, not under a content's
			// folder.
			Uri url = new Uri("file://" + mFilepath);
			aBrowser.Navigate(url);

			return url;
		}

		//内容詳細の画面を再生する。
		public void ViewDetail(string aFileID, string aAnchor, string subDir, int aContentNo, System.Windows.Forms.WebBrowser aBrowser)
		{
			// The placeholder name joins file ID and anchor, e.g. "f01" and "p3" give "<content
			// deploy root>f01p3.html", the same naming WriteLinkFile uses.
			string outHTMLPath = mJetKWEnts[aContentNo].DeployContentRoot + aFileID + aAnchor + ".html";

			//表示用HTMLテンポラリ作成
			WriteToFile(outHTMLPath, "");

			//ブラウザに再生リクエストを送る処理
			CWebParameter wParams = new CWebParameter();
			wParams.FileID = aFileID;
			wParams.Anchor = aAnchor;
			wParams.SubDir = subDir;
			wParams.ContentNo = aContentNo;

			string url = "";
			//アンカーついてるものは
			if (string.IsNullOrEmpty(wParams.Anchor))
			{
				// The parameters from CreateParameter follow the file path, and an anchor, if any,
				// is added after "#".
				url = "file://" + outHTMLPath + wParams.CreateParameter();
			}
			else
			{
				url = "file://" + outHTMLPath + wParams.CreateParameter() + "#" + wParams.Anchor; ;
			}

			aBrowser.Navigate(new Uri(url));
		}

		//本文の html ファイルを抽出して返す。
		public string ExtractHtmlFile(int contentNo, string aSubDir, string aFile)
		{
			// mErr is set but nothing is thrown; Extract reads GetLastError afterwards to decide
			// whether to throw.
			string result = "";

			mErr = mJetKWEnts[contentNo].ExpansionSimple(aSubDir, aFile, ref result);

			return result;
		}

		/// <summary>
		/// Conversion pipeline for a page: strip the saved-from comment and the shift-key handler,
		/// rewrite link, img, frame, iframe and script attributes, then replace the hyojiLink,
		/// zuhanopen, figOpen and JetKWLinkCryptoX calls, and finally insert the font tag.
		/// </summary>
		private string ConvLink(int contentNo, string html, ref string soundFile)
		{
			//セキュリティコメント除く
			html=ConvSecurityComment(html);

			html=ConvBodyScripts(html);

			//CSSファイル置き換え
			//文字列置き換え
			html = ConvWithExtractFile(html, contentNo, "<link(?<value>.*?)>",
				"href=\"(?<value>.*?)\"", "href=\"{0}\"");

			//文字列置き換え
			html = ConvImagePath(html, contentNo);
			html = ConvWithMakeFrameTag(html, contentNo, "<frame(?<value>.*?)>",
				"src=\"(?<value>.*?)\"", "src=\"{0}\"");
			html = ConvWithMakeFrameTag(html, contentNo, "<iframe(?<value>.*?)>",
				"src=\"(?<value>.*?)\"", "src=\"{0}\"");
			html = ConvWithExtractFile(html, contentNo, "<script(?<value>.*?)>",
				"src=\"(?<value>.*?)\"", "src=\"{0}\"");

			html = ConvHyojiLink(contentNo, html, JS_HYOJILINK);
			html = ConvZuhanOpen(contentNo, html, JS_ZUHANOPEN);
			html = ConvFigOpen(contentNo, html, JS_FIGOPEN);

			html = ConvLinkCryptX(contentNo, html, JS_JETKWLINKCRYPTOX, ref soundFile);

			//フォントタグ入れる
			html = CommonHtml.InsertFontTag(html);
			return html;
		}

		private String ConvSecurityComment(string html)
		{

			Regex regex = new Regex("<!-- saved from url.*?>",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
			html = regex.Replace(html, "");

			return html;
		}
		private String ConvBodyScripts(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return "";
			}
			// Removes only this exact attribute text; any change in spacing or quotes leaves it in
			// place.
			html = html.Replace(" onkeydown=\"if(event.keyCode == 16){alert('シフトキーは押さないでください。');}\"","");
			return html;
		}
		private void MakeImage(int contentNo,
			string aOutPutFile, string aSubDir, string aImageID, string aTitle)
		{
			// Images are always looked up as <subdir>\<id>.jpg in both trees.
			string imgFile = mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + aImageID + ".jpg";
			string deployFile = mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aImageID + ".jpg";

			ExtractToFile(contentNo, imgFile, deployFile);

			// The output page is written even when extraction fails.
			WriteToFile(aOutPutFile, ImageHtml.Create(aTitle, deployFile));
		}

		private void MakeMovie(int contentNo,
			string aOutPutFile, string aSubDir, string aFileID, string aTitle)
		{

			// ムービーはWindowsMediaPlayerの処理にしてみる
			List<string> filenames = new List<string>();
			// Tried in order wmv (from the wmv\ folder), mpg, mpeg; the first one that extracts is
			// written into the page, and if none does, the output file is not written.
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + DIR_WMV + aFileID + ".wmv");
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + aFileID + ".mpg");
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + aFileID + ".mpeg");

			List<string> destFiles = new List<string>();
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".wmv");
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".mpg");
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".mpeg");

			for (int number = 0; number < filenames.Count; number++)
			{
				if (this.ExtractToFile(contentNo, filenames[number], destFiles[number]) == 0)
				{
					WriteToFile(aOutPutFile, MovieHtml.Create(aTitle, destFiles[number]));
					return;
				}
			}
		}

		private void MakeSound(int contentNo,
			string aSubDir, string aFileID, string aTitle, ref string dest, ref string extn)
		{
			// Same order rule as MakeMovie with mp3 (from the mp3\ folder), wav and wave; if none
			// extracts, dest and extn stay as they were.
			List<string> filenames = new List<string>();
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + DIR_MP3 + aFileID + ".mp3");
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + aFileID + ".wav");
			filenames.Add(mJetKWEnts[contentNo].ContentRoot + aSubDir + "\\" + aFileID + ".wave");

			List<string> destFiles = new List<string>();
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".mp3");
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".wav");
			destFiles.Add(mJetKWEnts[contentNo].DeployContentRoot + aSubDir + "\\" + aFileID + ".wave");

			List<string> exts = new List<string>();
			exts.Add(".mp3");
			exts.Add(".wav");
			exts.Add(".wave");

			for (int number = 0; number < filenames.Count; number++)
			{
				if (this.ExtractToFile(contentNo, filenames[number], destFiles[number]) == 0)
				{
					dest = destFiles[number];
					extn = exts[number];
					return;
				}
			}
		}

		//javascript:pmenuEnd('honmon','コトバ','iDic9_1089','コトバ','f000002764','コトバ');
		private string[] getScriptValue(string html, string script, ref int start, ref int end)
		{
			// Finds the next script call from start and splits its quoted region: for
			// href="javascript:hyojiLink('honmon/f01.htm')" the char before is '"', so the region
			// is split on the single quote into three parts with the path at [1]; start ends on
			// the opening quote and end on the closing quote.
			string[] values = null;
			start = html.IndexOf(script, start);
			if (start != -1)
			{
				char quote;
				char quote2;
				if (html[start - 1] == '\"')
				{
					quote = '\"';
					quote2 = '\'';
				}
				else
				{
					quote = '\'';
					quote2 = '\"';
				}

				end = html.IndexOf(quote, start);
				start--;
				values = html.Substring(start, end - start).Split(quote2);
			}
			return values;
		}

		//<option value="index_honmon_keigo.htm">敬語と謙譲語</option>
		private string[] getHtmlTagValue(string html, string target, ref int start, ref int end)
		{
			// For <option value="a.htm"> start moves back to '<' and end is the '>', and splitting
			// on '"' gives "<option value=", "a.htm" and "", three parts.
			string[] values = null;
			start = html.IndexOf(target, start);
			if (start != -1)
			{
				end = html.IndexOf(">", start);
				start--;
				values = html.Substring(start, end - start).Split('"');
			}
			return values;
		}

		/// <summary>
		/// Splits a relative link into parts, e.g. "./pmenu/a01.htm#p2" gives SubDir "pmenu",
		/// FileID "a01" and Anchor "p2"; a link without a folder leaves SubDir unset.
		/// </summary>
		private CWebParameter CreateLinkParams(int contentNo, string target)
		{
			CWebParameter param = new CWebParameter();
			param.ContentNo = contentNo;

			if (string.IsNullOrEmpty(target))
			{
				return param;
			}

			if (target.StartsWith("./"))
			{
				target = target.Replace("./", "");
			}

			string[] split = NormalizePathString(target).Split('\\');

			string fileDir = "";

			if (split.Length == 1)
			{
				fileDir = split[0];
			}
			else
			{
				param.SubDir = split[0];

				StringBuilder buf = new StringBuilder();

				for (int number = 1; number < split.Length; number++)
				{
					if (buf.Length != 0)
					{
						buf.Append('\\');
					}

					buf.Append(split[number]);
				}

				fileDir = buf.ToString();
			}

			string[] split2 = fileDir.Split('#');

			// The file ID is the name up to its first dot, so "a.b.htm" gives "a".
			param.FileID = split2[0].Split('.')[0];

			if (split2.Length == 2)
			{
				param.Anchor = split2[1];
			}

			return param;
		}

		private string WriteLinkFile(CWebParameter param)
		{
			string path = "";
			if (string.IsNullOrEmpty(param.Anchor))
			{
				path = mJetKWEnts[param.ContentNo].DeployContentRoot
					+ param.FileID + ".html";
			}
			else
			{
				path = mJetKWEnts[param.ContentNo].DeployContentRoot
					+ param.FileID + param.Anchor + ".html";
			}

			// A placeholder is made only if missing, so a page already written to that path keeps
			// its content.
			if (!File.Exists(path))
			{
				WriteToFile(path, "");
			}
			return path;
		}

		private string CreateLink(int contentNo, string target, string html, int start, int end)
		{
			// end is passed by value here, so the caller's end is not moved.
			return CreateLink(contentNo, target, html, start, ref end, "", "");
		}

		private string CreateLink(int contentNo, string target, string html, int start, ref int end,
			string tagStart, string tagEnd)
		{
			CWebParameter param = CreateLinkParams(contentNo, target);

			string path = WriteLinkFile(param);

			string outURL = "";
			if (string.IsNullOrEmpty(param.Anchor))
			{
				outURL = "\"" + path + param.CreateParameter() + "\"";
			}
			else
			{
				outURL = "\"" + path + param.CreateParameter() + "#" + param.Anchor + "\"";
			}

			// Replaces html from start to end inclusive, the quotes included, with the tags and
			// the quoted URL; end then moves by the tag lengths only.
			html = html.Substring(0, start) + tagStart + outURL + tagEnd + html.Substring(end + 1);

			end = end + (tagStart.Length + tagEnd.Length);
			return html;
		}

		private string CreateLinkForSound(
			CWebParameter param, string extn, 
			string target, string html, int start, int end)
		{
			string path = WriteLinkFile(param);

			string sound = mJetKWEnts[param.ContentNo].DeployContentRoot
				+ param.SubDir + "\\" + param.FileID + extn;
			// Backslashes are doubled so the path survives inside the JavaScript string literal of
			// the onclick attribute, e.g. C:\a\b.mp3 becomes C:\\a\\b.mp3.
			sound = sound.Replace("\\", "\\\\");

			html = html.Substring(0, start) + "\"" + path + param.CreateParameter()
				+ "\" " + CommonHtml.GetOnClickAttr(sound) + html.Substring(end + 1);
			return html;
		}

//		javascript:pmenuEnd('honmon','コトバ',
//		'iDic9_1089','コトバ','f000002764','コトバ');
		private string ConvHyojiLink(int contentNo, string html, string[] scripts)
		{
			// Each spelling in scripts is handled in turn; a call with exactly one quoted argument
			// becomes a link to that file, and any other call is stepped over by setting start to
			// end.
			foreach(string script in scripts)
			{
				int start = 0;
				int end = 0;
				string[] value;
				while ((value = getScriptValue(html, script, ref start, ref end)) != null)
				{
					if (value.Length == 3 && !string.IsNullOrEmpty(value[1]))
					{
						html = CreateLink(contentNo, value[1], html, start, end);
					}
					else
					{
						start = end;
					}
				}
			}
			return html;
		}

		private string ConvZuhanOpen(int contentNo, string html, string[] scripts)
		{
			foreach (string script in scripts)
			{
				int start = 0;
				int end = 0;
				string[] value;
				while ((value = getScriptValue(html, script, ref start, ref end)) != null)
				{
					if (value.Length >= 2 && !string.IsNullOrEmpty(value[1]))
					{
						// The first argument names an image under zuh\; ConvFigOpen below does the
						// same under fig\.
						html = CreateLink(contentNo, DIR_ZUH + value[1], html, start, end);
					}
					else
					{
						start = end;
					}
				}
			}
			return html;
		}

		private string ConvFigOpen(int contentNo, string html, string[] scripts)
		{
			foreach (string script in scripts)
			{
				int start = 0;
				int end = 0;
				string[] value;
				while ((value = getScriptValue(html, script, ref start, ref end)) != null)
				{
					if (value.Length >= 2 && !string.IsNullOrEmpty(value[1]))
					{
						html = CreateLink(contentNo, DIR_FIG + value[1], html, start, end);
					}
					else
					{
						start = end;
					}
				}
			}
			return html;
		}

		private string ConvPmenuEnd(int contentNo, string html, string[] scripts)
		{
			foreach (string script in scripts)
			{
				int start = 0;
				int end = 0;
				string[] value;
				while ((value = getScriptValue(html, script, ref start, ref end)) != null)
				{
					// Five parts means two quoted arguments, e.g. pmenuend('f01.htm','a2') links
					// to "f01.htm#a2".
					if ((value.Length == 5) &&	!string.IsNullOrEmpty(value[1]))
					{
						html = CreateLink(contentNo, value[1] + "#" + value[3],
							html, start, end);
					}
					else
					{
						start = end;
					}
				}
			}
			return html;
		}

		//標準教科書コンテンツ
		//<option value="index_honmon_keigo.htm">敬語と謙譲語</option>
		private String ConvSelectBox(int contentNo, string html, string target)
		{
			int start = 0;
			int end = 0;
			string[] values;

			while ((values = getHtmlTagValue(html, target, ref start, ref end)) != null)
			{
				if ((values.Length == 3) && !string.IsNullOrEmpty(values[1]))
				{
					// The option keeps its tag shape: the value becomes the quoted placeholder URL
					// of pmenu\<value>, and ">" closes the tag again.
					html = CreateLink(contentNo, DIR_PMENU + values[1], html, start, ref end,
						"<option value=", ">");
				}
				start = end;
			}
			return html;
		}

		private string ConvLinkCryptX(int contentNo, string html, string[] scripts, ref string soundFile)
		{
			// The first argument is the target page and the second an anchor or a path: an empty
			// or '#' second argument links to page plus anchor, a path under sound becomes a play
			// link, and any other path becomes a plain link; e.g. ('f01.htm','#p2') links to
			// "f01.htm#p2".
			bool isSoundExtracted=false;

			foreach (string script in scripts)
			{
				int start = 0;
				int end = 0;
				string[] values;

				while ((values = getScriptValue(html, script, ref start, ref end)) != null)
				{
					// 本文 or #で始まる参照先は html で始まるのでそのまま生成可能
					// それ以外はsoundかどうか？

					if (values.Length >= 3)
					{
						string linkTarget = values.Length > 3 ? values[3] : "";
						if (string.IsNullOrEmpty(linkTarget) || linkTarget[0].Equals('#'))
						{
							// 本文参照 or アンカー参照
							html = CreateLink(contentNo, values[1] + linkTarget, html, start, end);
							continue;
						}
					}

					// Only the first folder of the second argument is checked, and any name
					// starting with "sound" counts.
					if (this.NormalizePathString(values[3]).Split('\\')[0].StartsWith(DIRNAME_SOUND))
					{
						// サウンドリンク
						// 最初のサウンドのみ再生用ファイルとして返す

						CWebParameter param = CreateLinkParams(contentNo, values[3]);

						string extn = "";

						// Later sounds are still extracted so their links work, but only the first
						// one is returned through soundFile.
						if (isSoundExtracted)
						{
							//ダミー
							string nullString = "";
							this.MakeSound(param.ContentNo, param.SubDir,
								param.FileID, "", ref nullString, ref extn);
						}
						else
						{
							// wavファイルのパス
							this.MakeSound(param.ContentNo, param.SubDir,
								param.FileID, "", ref soundFile, ref extn);
							isSoundExtracted = true;
						}


						html = this.CreateLinkForSound(param, extn, values[3], html, start, end);

					}
					else
					{
						html = CreateLink(contentNo, values[3], html, start, end);
					}
				}
			}

			return html;
		}

		//先後の"を取る
		private string ChopDQuote(string aString)
		{
			// Trims white space, then any number of double quotes at both ends; ChopSQuote does
			// the same for single quotes.
			return aString.Trim().Trim(new char[] { '"' });
		}
		//先後の'を取る
		private string ChopSQuote(string aString)
		{
			return aString.Trim().Trim(new char[] { '\'' });
		}
		//先後の"・'を取る
		private String ChopQuote(String aString)
		{
			// Removes quotes only of the kind found first, from both ends, e.g. "'a.jpg'" gives
			// a.jpg while a leading double quote leaves inner single quotes alone.
			String trimString = aString.Trim();
			if (trimString[0].Equals('\'') || trimString[0].Equals('\"'))
			{
				trimString = trimString.Trim(trimString[0]);
			}
			return trimString;
		}

		//複合見出し一覧の取得
		// fukugoulist.dat
		public void ReadFukugouKensakuList(SearchInfo info, List<CFukugouKensakuList> aList)
		{
			// Copies fukugoulist.dat into the deploy tree, then reads from it; if it cannot be
			// opened, aList is left untouched.
			var contentNo = SearchCondControl.getIndexFromOswName(
				mContents, info.OswFileName);

			string srcFile = mJetKWEnts[contentNo].ContentRoot + DIR_FUKUGOU + FILE_FUKUGOLISTDAT;
			string file = mJetKWEnts[contentNo].DeployContentRoot + DIR_FUKUGOU + FILE_FUKUGOLISTDAT;
			ExtractToFile(contentNo, srcFile, file);

			StreamReader infile;
			try
			{
				infile = new StreamReader(file);
			}
			catch
			{
				//ファイルが開けない場合は、何もしないで終了する。
				return;
			}

			try
			{
				// The list is cleared only once the file is open, so a missing file keeps the old
				// entries.
				aList.Clear();

				//formatヘッダ行
				infile.ReadLine();

				while (!infile.EndOfStream)
				{
					//「//」が出たら終了
					string buf = infile.ReadLine();
					if (buf.Equals("//"))
					{
						break;
					}

					//[]で囲まれた内部情報を切り出し
					string[] bufs = buf.Split('[')[2].Split(']')[0].Split(',');

					//数値は""を外して、parse
					var indexNo = ChopDQuote(bufs[0]);
					//見出し
					var title = ChopDQuote(bufs[1]);
					//formファイル
					var formFile = ChopDQuote(bufs[2]);

					CFukugouKensakuList fk = new CFukugouKensakuList();

					// A line that fails to parse throws, which ends reading; rows before it stay
					// in the list.
					fk.IndexNo = int.Parse(indexNo);
					fk.Title = title;
					fk.FormFile = formFile;
					aList.Add(fk);
				}
			}
			catch
			{
				//形式が不正な行以降は読み込まない
			}
			infile.Close();
		}

		private KF ConvFukugouParamToKF(string aKF)
		{
			// Matched without regard to case, e.g. "bubun" gives KF_PARTIAL; any other text gives
			// KF_STARTWITH.
			string[] keys = new string[] { "KANZEN", "ZENPOU", "BUBUN", "KOUHOU" };
			KF[] kfs = new KF[] { KF.KF_EXACT, KF.KF_STARTWITH, KF.KF_PARTIAL, KF.KF_BACKWARD };
			for (int i = 0; i < keys.Length; i++)
			{
				if (aKF.ToUpper().Equals(keys[i]))
				{
					return kfs[i];
				}
			}
			return KF.KF_STARTWITH;
		}

		public void ReadFukugouKensakuForm(SearchInfo info, string aFormFile, List<CFukugouKensakuForm> aForm)
		{
			// Reads a form file straight from the content into memory and appends one entry per
			// line to aForm without clearing it; a failing extraction throws from ExtractToString.
			var contentNo = SearchCondControl.getIndexFromOswName(
				mContents, info.OswFileName);

			// 見出し種類 (PC も UIMODEも 関係ない)
			SetKFType(contentNo, info.Kf, 0);

			// 見出し種類が正しくないと内部ファイル名が取れない
			string file = mJetKWEnts[contentNo].ContentRoot + DIR_FUKUGOU + aFormFile;
			file = NormalizePathString(file);

			//ファイルの中身を抽出
			String result = "";
			ExtractToString(contentNo, file, ref result);
			if (mErr != 0)
			{
				return;
			}

			//改行で分解
			string[] lines = result.Split('\n');

			try
			{
				for (int number = 1; number < lines.Length; number++)
				{
					//複合見出しのフォーム構造体を定義
					CFukugouKensakuForm form = new CFukugouKensakuForm();
					string line = lines[number];

					//文字列が"//"か空文字になったらそれは終わりという合図。
					if (line.Equals("//") || string.IsNullOrEmpty(line))
					{
						break;
					}

					string[] bufs = line.Split('[')[2].Split(']')[0].Split(',');

					form.Attr = this.ChopDQuote(bufs[0]);
					form.Title = this.ChopDQuote(bufs[1]);
					form.Type = this.ChopDQuote(bufs[2]).ToUpper();
					form.KF = this.ConvFukugouParamToKF(this.ChopDQuote(bufs[3]));
					// The fifth field, a reference file, is optional.
					form.RefFile = (bufs.Length >= 5) ? this.ChopDQuote(bufs[4]) : "";

					form.DispValue = "<未設定>";
					form.Value = "";
					aForm.Add(form);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Only the first two segments are used, e.g. "ref/list01.htm" gives subdir "ref" and file
		/// "list01.htm"; a path without a folder returns at once.
		/// </summary>
		public void ReadFukugouKensakuRef(int contentNo, string aRefFile, List<CFukugouKensakuRef> aRefList)
		{
			// ファイル名を分割
			String[] bufs = NormalizePathString(aRefFile).Split('\\');
			if (bufs == null || bufs.Length < 2)
			{
				return;
			}

			String subDir = bufs[0];
			String file = bufs[1];
			String result = "";

			// 実ファイル名 subdir/file.htm
			result = this.ExtractHtmlFile(contentNo, subDir, file);
			// ExtractHtmlFile does not throw, so a failed extraction is detected through mErr
			// here.
			if (mErr != 0)
			{
				return;
			}

			//改行で分解
			string[] lines = result.Split('\n');

			try
			{
				// Each line after the header is either a JetKWLinkCryptoX link, a keywordset entry
				// or a plain anchor; a line without ")" or without a closing quote ends the whole
				// list, and an exception does the same.
				for (int number = 1; number < lines.Length; number++)
				{
					var ppos = 0;

					CFukugouKensakuRef fukugouKensakuReference = new CFukugouKensakuRef();
					string line = lines[number];

					// 行頭に「//」があるか、空文字列なら終端とみなす
					if (line.Equals("//") || string.IsNullOrEmpty(line))
					{
						break;
					}
					fukugouKensakuReference.DispTitle = this.getDispTitle(line);

					// リンク得る、javascript:JetKWLinkCryptoX を見つける
					if ((ppos = line.IndexOf(JS_JETKWLINKCRYPTOX[0])) != -1)
					{
						int bufEnd = line.IndexOf(")", ppos);
						if (bufEnd == -1)
						{
							break;
						}

						// JetKWLinkCryptoX('x0000001569',1) or ('target.htm', '../tai_figdir/diadir/xxx.htm', tagNo)
						ppos += JS_JETKWLINKCRYPTOX[0].Length;
						// Arguments are split on commas, e.g. ('a.htm','b.htm',3) gives RefFile
						// "ref\a.htm" and TextNo 3; with only two arguments TextNo keeps its
						// default.
						string[] relVal = line.Substring(ppos, bufEnd - ppos).Split(',');

						fukugouKensakuReference.KeyWord = "";

						ppos = line.IndexOf(">") + 1;
						bufEnd = line.IndexOf("<", ppos);
						fukugouKensakuReference.RefFile = this.NormalizePathString(this.ChopQuote(relVal[0]));

						// The check lowers the case, so "Ref\x.htm" is also left as it is.
						if (!fukugouKensakuReference.RefFile.ToLower().StartsWith(DIR_REF))
						{
							fukugouKensakuReference.RefFile = DIR_REF + fukugouKensakuReference.RefFile;
						}


						if (relVal.Length >= 3)
						{
							fukugouKensakuReference.TextNo = int.Parse(relVal[2].Trim());
						}

						//ここでtrueを設定するから、詳細見出しが帰ってくる。
						fukugouKensakuReference.fSubItem = true;

						aRefList.Add(fukugouKensakuReference);
					}
					else if ((ppos = line.IndexOf(JS_KEYWORDSET[0])) != -1)
					{
						// キーワードセット
						int bufEnd = line.IndexOf(")", ppos);
						if (bufEnd == -1)
						{
							break;
						}

						ppos += JS_KEYWORDSET[0].Length;
						string[] relVal = line.Substring(ppos, bufEnd - ppos).Split(',');
						// The first argument is the keyword and the second the display text, which
						// replaces DispTitle only when it contains "gaiji/" after its first
						// character.
						relVal[1] = this.ChopQuote(relVal[1]);

						//外字の時に、%22を"に変換
						if (relVal[1].IndexOf("gaiji/") > 0)
						{
							fukugouKensakuReference.DispTitle
								= relVal[1].Replace("%22", "\"");
						}
						fukugouKensakuReference.KeyWord = this.ChopQuote(relVal[0]);
						fukugouKensakuReference.TextNo = 0;
						fukugouKensakuReference.RefFile = "";
						// Keyword entries carry no file and fSubItem false, unlike the two link
						// forms.
						fukugouKensakuReference.fSubItem = false;

						aRefList.Add(fukugouKensakuReference);
					}
					else if ((ppos = line.IndexOf("<a href=\"")) != -1)
					{
						// 絶対パス指定
						int bufEnd = -1;
						ppos += "<a href=\"".Length;

						bufEnd = line.IndexOf("\"", ppos);

						if (bufEnd == -1)
						{
							break;
						}
						string refFile = line.Substring(ppos, bufEnd - ppos);
						fukugouKensakuReference.KeyWord = "";

						ppos = line.IndexOf(">") + 1;
						bufEnd = line.IndexOf("<", ppos);

						fukugouKensakuReference.RefFile = this.NormalizePathString(this.ChopQuote(refFile));
						if (!fukugouKensakuReference.RefFile.ToLower().StartsWith(DIR_REF))
						{
							fukugouKensakuReference.RefFile = DIR_REF + fukugouKensakuReference.RefFile;
						}

						fukugouKensakuReference.TextNo = 0;
						fukugouKensakuReference.fSubItem = true;

						aRefList.Add(fukugouKensakuReference);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		//<a href="##aaa.htm"> xxxxx </a>からxxxxxを取る
		private String getDispTitle(string data)
		{
			// Returns the text between the first '>' after "<a " and the next "</a>", e.g. <a
			// href="x.htm">Tokyo</a> gives Tokyo; "" when there is no "<a ".
			string title = "";
			int ppos = 0;
			if ((ppos = data.IndexOf("<a ")) != -1)
			{
				int start = data.IndexOf(">", ppos) + 1;
				int end = data.IndexOf("</a>", start);
				if ( (start != -1) && (end != -1) )
				{
					title = data.Substring(start, end - start);
				}
			}
			return title;
		}

		public void WriteColorMenu(SearchInfo info, System.Windows.Forms.WebBrowser aBrowser, string aSubDir, string aFile)
		{
			// Sets the heading type, writes an empty placeholder named after aFile, and navigates
			// to it with parameters whose FileID carries ".html" and whose SubDir has its
			// backslashes removed.
			var contentNo = SearchCondControl.getIndexFromOswName(
				mContents, info.OswFileName);

			//常に見出し種類を確認する
			SetKFType(contentNo, info.Kf, 0);

			//表示用HTMLテンポラリ作成
			string outHTMLPath = mJetKWEnts[contentNo].DeployContentRoot + aFile + ".html";
			WriteToFile(outHTMLPath, "");

			CWebParameter wParams = new CWebParameter();
			wParams.FileID = aFile + ".html";
			wParams.SubDir = aSubDir.Replace("\\", "");
			wParams.ContentNo = contentNo;

			aBrowser.Navigate(new Uri("file://" + outHTMLPath + wParams.CreateParameter()));
		}

		//コンテンツメニューを解凍
		private void Extract(int contentNo, string aOutPutFile, string aSubDir, string aFile)
		{
			// Clears the stored keyword that Expansion uses for emphasis.
			mCfu = "";
			string result = ExtractHtmlFile(contentNo, aSubDir, aFile);
			// ExtractHtmlFile reports no error itself, so the engine's last error is read and
			// thrown here.
			mErr = mJetKWEnts[contentNo].GetLastError();
			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}

			string soundFile ="";
			result = ConvLink(contentNo, result,ref soundFile);

			//コンテンツメニュー用→javascriptを使っている独自メソッド。
			result = ConvPmenuEnd(contentNo, result, JS_PMENUEND);
			//option要素のvalue属性を使っている。
			result = ConvSelectBox(contentNo, result, OPT_SELECT_VALUE);

			// Runs after the link conversions; it only copies setImage images and does not change
			// the html.
			result = ConvImagePathWithExtractImageFileForSetImage(contentNo, result);

			//サウンド再生用スクリプトを挿入
			if( !string.IsNullOrEmpty(soundFile)){
				result=CommonHtml.InsertMPlayerStartScript(result, soundFile);
			}


			//DOCTYPE宣言を除く
			Regex regexTag = new Regex("<!DOCTYPE.*?>",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
			result = regexTag.Replace(result, "");

			WriteToFile(aOutPutFile, result);
		}

		/// <summary>
		/// コンテンツ名を指定してファイル解凍
		///
		/// コンテンツ名を指定してファイル解凍
		/// </summary>
		/// <param name="contentNo">コンテンツのシーケンシャルナンバー</param>
		/// <param name="aSrcFile">解凍⇒ファイル名(コンテンツルートからの相対パス)</param>
		/// <param name="aDstFile">解凍⇒ファイル名</param>
		/// <returns>エラーコード</returns>
		public int ExtractToFile(int contentNo, string aSrcFile, string aDstFile)
		{
			//既に展開されている場合は、処理を行わない
			if (File.Exists(aDstFile))
			{
				// An existing target counts as success, so files are extracted once per deploy
				// tree until DeleteTempDir removes it.
				return 0;
			}

			//親ディレクトリを生成しておく
			string deployDir = Path.GetDirectoryName(aDstFile);

			if (!string.IsNullOrEmpty(deployDir) && !Directory.Exists(deployDir))
			{
				try
				{
					// Failure to create the folder is ignored; the engine call that follows
					// reports the error.
					Directory.CreateDirectory(deployDir);
				}
				catch
				{
				}
			}

			mErr = ExtractToFileF(contentNo, aSrcFile, aDstFile);

			return mErr;
		}

		private int ExtractToFileF(int contentNo, string aSrcFile, string aDstFile)
		{
			// The code is returned without throwing, which lets callers such as MakeMovie try the
			// next candidate.
			mErr = mJetKWEnts[contentNo].ExtractToFile(aSrcFile, aDstFile);


			return mErr;
		}

		/// <summary>
		/// コンテンツ名を指定してメモリ解凍
		///
		/// コンテンツ名を指定してメモリ解凍
		/// </summary>
		/// <param name="contentNo">コンテンツのシーケンシャルナンバー</param>
		/// <param name="aSrcFile">解凍⇒ファイル名(コンテンツルートからの相対パス)</param>
		/// <param name="aResult">解凍⇒結果ファイルの文字列</param>
		/// <returns>エラーコード</returns>
		private int ExtractToString(int contentNo, string aSrcFile, ref string aResult)
		{
			// Any nonzero code throws, so callers only go on when extraction succeeded.
			mErr = mJetKWEnts[contentNo].ExtractToString(aSrcFile, ref aResult);
			if (mErr != 0)
			{
				throw new OneswingException(mJetKWEnts[contentNo].GetErrorMessage((JetKWLib.JETKWRET)mErr), mErr);
			}

			return mErr;
		}

		//フォントサイズを変更する
		public void ChangeFontSize(System.Windows.Forms.WebBrowser aBrowser, FONTSIZE aSize)
		{
			// The FONTSIZE value is passed as the zoom level to the browser's OLECMDID_ZOOM
			// command without prompting.
			object lpIn = aSize;
			object lpOut = 0;

			object obj;
			try
			{
				obj = aBrowser.ActiveXInstance;
			}
			catch (NotSupportedException)
			{
				// Mono's WebBrowser has no ActiveX instance to zoom: the page keeps its size.
				return;
			}
			((SHDocVw.WebBrowser)obj).ExecWB(
				SHDocVw.OLECMDID.OLECMDID_ZOOM,
				SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER,
				ref lpIn,
				ref lpOut);
		}

		public void GetCatalogInfo(int contentNo, ref JETKWCatalogInfo catalog)
		{
			// Fills the caller's catalog structure from the engine for that content.
			mJetKWEnts[contentNo].GetCatalogInfo(ref catalog);
		}
	}
}
