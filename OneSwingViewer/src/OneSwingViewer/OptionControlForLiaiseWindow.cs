/*
 * Holds the LiaiseWindow options loaded from the application settings, and creates defaults when
 * none are stored, behind one shared instance from getInstance. Callers edit the object that
 * GetOptionInfo returns and call save to put it back into the settings. selectCategory filters
 * dictionary content lists by category.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using JetKWLib;
using JETKW_NAME_SPACE;
using System.Windows.Forms;

namespace OneSwingViewer
{
    public class OptionControlForLiaiseWindow
    {

		// デフォルトの値

        //次を含むかどうか
        public const KF DEF_KF = KF.NEXT;
      
        //リアジュキー
        public const LiaiseWindow.VirtualKeyStates DEF_KEY = LiaiseWindow.VirtualKeyStates.VK_LBUTTON;
      
        //待ち時間 （ミリ秒）
        public const int DEF_WAIT = 500;

		//リアジュウィンドウを最前面に
		public const bool DEF_TOP_MOST = true;

		//日本語で引く辞書

		public const string DEF_JAPANESE_BOOK = "";

		//英語で引く辞書

		public const string DEF_ENGLISH_BOOK = "";

		//他の言語

		public const string DEF_OTHERLANG_BOOK = "";


		//オプションの情報
		private OptionInfoForLiaiseWindow info;

		private static object lockObject = new object();

		// インスタンス
		private static OptionControlForLiaiseWindow optionControl = null;

		// インスタンスを取得
		public static OptionControlForLiaiseWindow getInstance()
		{
			// The lock makes concurrent first calls create a single shared instance.
			lock (lockObject)
			{
				if (optionControl == null)
				{
					optionControl = new OptionControlForLiaiseWindow();
				}
			}
			return optionControl;
		}

		public OptionControlForLiaiseWindow()
		{
			// 設定ファイルからオプション情報を取得
			this.info = Properties.Settings.Default.OptionForLiaise;

			// オプション情報が取得できなかったら新たに作る
			if (info == null) info = new OptionInfoForLiaiseWindow();

		}

      
		// オプション情報を返す
      public OptionInfoForLiaiseWindow GetOptionInfo()
      {
          return info;
      }


      /// <summary>
      /// オプション情報を保存する
      /// </summary>
      public void save()
      {
          // Assigns the same object back to the in-memory settings; writing it to the user config
          // file takes a separate Properties.Settings.Default.Save call.
          Properties.Settings.Default.OptionForLiaise = info;
      }

      /*****************************************
       * 指定のカテゴリのみを選択
       * param : contents 分野候補のcontents
       * param : category カテゴリ
       * **************************************/
      public List<CContent> selectCategory(List<CContent> contents, DICKINDCATEGORY category)
      {
          List<CContent> selectedContents = new List<CContent>();

          List<String> selectedOsw = DicKindControl.getInstance().getOswListInCategory(contents, category);


          //指定のdic候補を取り出す
          for (int i=0; i < contents.Count; i++)
          {
              // Keeps contents order and compares names with case-sensitive Equals. For example,
              // contents a.osw, b.osw, c.osw with selected names c.osw, a.osw give a.osw then
              // c.osw, and a name listed twice adds its content twice.
              foreach (String selectedSubj in selectedOsw)
              {
                  if (selectedSubj.Equals(contents[i].getOswFileName()))
                  {
                      selectedContents.Add(contents[i]);
                  }
              }
          }

          return selectedContents;
      }



    }
}
