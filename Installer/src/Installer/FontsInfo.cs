/*
 * Loads the font licence text from the first file in the setup root's fonts folder whose name
 * matches the IPA licence pattern, reading it in the system default encoding. If the folder cannot
 * be listed or nothing matches, LicenseText stays as before ("" after construction).
 */
using System;
using System.Text;

namespace Installer
{
	/// <summary>
	/// フォント情報クラス
	/// </summary>
	public class FontsInfo
	{
		private const String FILE = "IPA_Font_License_Agreement_*.txt";

		private string mLicenseText = "";
		public string LicenseText
		{
			set { mLicenseText = value; }
			get { return mLicenseText; }
		}

		private string mSetupRoot = "";


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="aSetupRoot">セットアップフォルダ</param>
		public FontsInfo(string aSetupRoot)
		{
			mSetupRoot = aSetupRoot;
			ReadInfo();
		}

		/// <summary>
		/// ライセンス情報読み出し
		/// </summary>
		public void ReadInfo()
		{
			string[] files = null;
			try
			{
				files = System.IO.Directory.GetFiles(mSetupRoot + "\\fonts", FILE);
			}
			catch (System.Exception exp)
			{
				return;
			}
			if(files == null || files.Length == 0)
			{
				return;
			}

			System.IO.StreamReader ss = new System.IO.StreamReader(files[0],
				System.Text.Encoding.Default);
			mLicenseText = ss.ReadToEnd();
			ss.Close();

		}
	}
}
