/*
 * Holds the authentication server URL, starting from the message table's default and replacing it
 * with the text of the first url element in setting\server.xml when that file loads and has one.
 */
using System;

namespace Installer
{
	/// <summary>
	/// 認証サーバ情報取得クラス
	/// </summary>
	public class ServerInfo
	{
		private const string URLFILE = "setting\\server.xml";

		public const string DEVELOPER_WORD = "developer";

		/// <summary>
		/// This initializer runs before the constructor body, so a failed ReadInfo leaves this
		/// default in place.
		/// </summary>
		private String mServerUrl = MsgControl.getInstance().Get("STR_DEFURL");
		public String ServerUrl
		{
			get
			{
				return mServerUrl;
			}
		}

		private string mSetupRoot = "";

		public ServerInfo(string aSetupRoot)
		{
			mSetupRoot = aSetupRoot;
			ReadInfo();
		}

		/// <summary>
		/// サーバ情報読み込み
		/// </summary>
		public void ReadInfo()
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(mSetupRoot + "\\" + URLFILE);

				System.Xml.XmlNodeList nodes;
				//サーバURL取得
				nodes = xmlDocument.GetElementsByTagName("url");
				mServerUrl = ((System.Xml.XmlElement)nodes.Item(0)).InnerText;
			}
			catch (System.Exception exp)
			{
			}
		}
	}
}
