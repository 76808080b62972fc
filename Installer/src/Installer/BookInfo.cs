/*
 * Loads an installer's book details from files under a setup root: HTML start, title and licence
 * pages from the doc folder, the book ID and title from a catalogs.jkw_ file found anywhere under
 * the oneswing folder, and a free-content flag from bookinf.xml. The constructor does all the
 * reading, so every public field is filled once construction returns. A missing ID or title raises
 * FatalInstallException 9006.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Installer
{
	/// <summary>
	/// 動的ページを除いた書籍情報のクラス
	/// </summary>
	public class BookInfo
	{
		private const string BOOKINF = "bookinf.xml";
		private const string LICNECEFILE = "licence.html";
		private const string STARTHTMLFILE = "start.html";
		private const string TITLEHTMLFILE = "title.html";

		private const string LICNECEFILE_EN = "licence_en.html";
		private const string STARTHTMLFILE_EN = "start_en.html";
		private const string TITLEHTMLFILE_EN = "title_en.html";

		private const string CATALOGSJKWFILE = "catalogs.jkw";
		private const string CATALOGSJKWFILE_ = "catalogs.jkw_";

		/// <summary>
		/// Set when the UI culture name does not start with "ja"; it makes the English pages
		/// replace the Japanese ones.
		/// </summary>
		private bool mfEnglish;

		private string mDocFolder = "";
		private string mContentsFolder = "";

		public string mTitle = "";			//書籍タイトル（bookinf読み込み後）
		public string mStartHtml = "";		//開始ページ（bookinf読み込み後）
		public string mTitleHtml = "";		//タイトルページ（bookinf読み込み後）
		public string mID = "";				//書籍ID（必須、bookinf読み込み後）
		public String mLicenceHtml = "";		//使用許諾書（bookinf読み込み後）
		public bool mFree = false;			//無償コンテンツ

		public BookInfo(string aSetupRoot)
		{
			mContentsFolder = aSetupRoot + "\\oneswing\\";
			mDocFolder = aSetupRoot + "\\doc\\";
			if(!System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja"))
			{
				mfEnglish = true;
			}
			ReadDocs();
		}

		/// <summary>
		/// Reads the whole file using the system's default ANSI code page. On any exception it
		/// returns false with r set to "", so callers keep their previous value.
		/// </summary>
		private bool ReadFromFile(string aFileName, out string r)
		{
			try
			{
				System.IO.StreamReader ss = new System.IO.StreamReader(aFileName, Encoding.Default);
				r = ss.ReadToEnd();
				ss.Close();
			}
			catch(System.Exception)
			{
				r = "";
				return false;
			}
			return true;
		}

		private void ReadDocs()
		{
			#region index.htmlで扱うドキュメンテーション

			string str = "";

			if(ReadFromFile(mDocFolder + STARTHTMLFILE, out str)) mStartHtml = str;
			if(ReadFromFile(mDocFolder + TITLEHTMLFILE, out str)) mTitleHtml = str;
			if(ReadFromFile(mDocFolder + LICNECEFILE, out str)) mLicenceHtml = str;
			// Each English page replaces its Japanese counterpart only if it can be read, so a
			// missing English file falls back to the Japanese text.
			if(mfEnglish)
			{
				if(ReadFromFile(mDocFolder + STARTHTMLFILE_EN, out str))
				{
					mStartHtml = str;
				}
				if(ReadFromFile(mDocFolder + TITLEHTMLFILE_EN, out str))
				{
					mTitleHtml = str;
				}
				if(ReadFromFile(mDocFolder + LICNECEFILE_EN, out str))
				{
					mLicenceHtml = str;
				}
			}
			#endregion

			#region catalogs.jkw_から取得

			char[] separator = new char[1];

			//バックアップ検出
			string[] files = System.IO.Directory.GetFiles(this.mContentsFolder, CATALOGSJKWFILE_,
				System.IO.SearchOption.AllDirectories);

			try
			{
				// Only the first match is read, as UTF-16. If nothing matched, files[0] throws
				// inside the try, the catch swallows it, and mID stays "", which leads to the 9006
				// error below.
				System.IO.StreamReader ss = new System.IO.StreamReader(files[0], System.Text.Encoding.Unicode);
				str = ss.ReadToEnd();
				ss.Close();

				// Line endings are normalised so that a split on '\n' leaves no trailing '\r' in
				// the last comma field.
				str = str.Replace("\r\n", "\n");

				separator[0] = '\n';
				//データ部分抜き取り
				this.mID = str.Split(separator)[1];

				separator[0] = ',';
				//ID抜き取り
				this.mID = this.mID.Split(separator)[3];

				separator[0] = '\n';
				//データ部分抜き取り
				this.mTitle = str.Split(separator)[1];

				separator[0] = ',';
				//タイトル抜き取り
				this.mTitle = this.mTitle.Split(separator)[1];
			}
			catch(System.Exception exp)
			{
			}

			#endregion

			if(mID == null || mTitle == null)
			{
				throw new FatalInstallException(9006);
			}

			if(mID.Length == 0 || mTitle.Length == 0)
			{
				throw new FatalInstallException(9006);
			}

			#region bookinf.xml から 情報取得

			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(mDocFolder + BOOKINF);

				System.Xml.XmlNodeList nodes;
				//書籍ID取得
				nodes = xmlDocument.GetElementsByTagName("id");

				//汎用コンテンツかの判別
				xmlDocument.Load(mDocFolder + BOOKINF);
				nodes = xmlDocument.GetElementsByTagName("licence");
				// Only an exact, case-sensitive "free" sets the flag; a missing file or element
				// leaves mFree false.
				mFree = ((System.Xml.XmlElement)nodes.Item(0)).InnerText.Equals("free");
			}
			catch(System.Exception exp)
			{
			}
			#endregion


		}
	}
}
