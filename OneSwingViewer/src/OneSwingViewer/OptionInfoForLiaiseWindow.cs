using JetKWLib;
using System.Windows.Forms;

namespace OneSwingViewer
{
	/// <summary>
	/// リアジュウィンドウのオプション情報が持つクラス
	/// </summary>
	public class OptionInfoForLiaiseWindow
	{

		// 次を含むかどうか
		private KF kf = KF.NEXT;
    
		// リアジュキー
		private LiaiseWindow.VirtualKeyStates key = LiaiseWindow.VirtualKeyStates.VK_LBUTTON;

		// 待ち時間 
		private int wait = OptionControlForLiaiseWindow.DEF_WAIT;

		// リアジュウィンドウを最前面に表示するかどうか
		private bool isTopMost = true;

		/// <summary>
		/// スタートアップ
		/// </summary>
		private bool isStartUp;

		/// <summary>
		/// 日本語で引く辞書
		/// </summary>
		private string japaneseBook = OptionControlForLiaiseWindow.DEF_JAPANESE_BOOK;

		/// <summary>
		/// 英語で引く辞書
		/// </summary>
		private string englishBook = OptionControlForLiaiseWindow.DEF_ENGLISH_BOOK;

		/// <summary>
		/// 他の言語
		/// </summary>
		private string otherLangBook = OptionControlForLiaiseWindow.DEF_OTHERLANG_BOOK;

		/// <summary>
		/// クリップボード機能
		/// </summary>
		private bool isUseClipBoard;


		/// <summary>
		/// 単語リンクを出す状態
		/// </summary>
		public KF Kf
		{
			// These defaults repeat the DEF_ constants in OptionControlForLiaiseWindow; keep both
			// in step when one changes.
			get { return kf; }
			set { kf = value; }
		}


		/// <summary>
		/// 起動キー
		/// </summary>
		public LiaiseWindow.VirtualKeyStates Key
		{
			get { return key; }
			set { key = value; }
		}


		/// <summary>
		/// 待ち時間
		/// </summary>
		public int Wait
		{
			// The value is in milliseconds (DEF_WAIT is 500). The setter takes any int, including
			// zero or negative values.
			get { return wait; }
			set { wait = value; }
		}


		/// <summary>
		/// 最前面に表示するかどうか
		/// </summary>
		public bool IsTopMost
		{
			get { return isTopMost; }
			set { isTopMost = value; }
		}


		/// <summary>
		/// 日本語で引く辞書
		/// </summary>
		public string JapaneseBook
		{
			// The default is DEF_JAPANESE_BOOK. The setter stores null as given.
			get { return japaneseBook; }
			set { japaneseBook = value; }
		}


		/// <summary>
		/// 英語で引く辞書
		/// </summary>
		public string EnglishBook
		{
			get { return englishBook; }
			set { englishBook = value; }
		}


		/// <summary>
		/// 他の言語
		/// </summary>
		public string OtherLangBook
		{
			get { return otherLangBook; }
			set { otherLangBook = value; }
		}

		/// <summary>
		/// スタートアップ
		/// </summary>
		public bool IsStartUp
		{
			// This has no DEF_ constant and starts false.
			get { return isStartUp; }
			set { isStartUp = value; }
		}

		/// <summary>
		/// クリップボード機能
		/// </summary>
		public bool IsUseClipBoard
		{
			// This has no DEF_ constant and starts false.
			get { return isUseClipBoard; }
			set { isUseClipBoard = value; }
		}
	}
}
