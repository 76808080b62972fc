/*
 * Looks up user-facing text in the assembly's string resources, choosing a Japanese or English
 * variant from the language option that is read once, when the single shared instance is built.
 * Callers get that instance from getInstance, which creates it under a lock on first use, and then
 * pass one of the public ID constants to a Get overload. Every overload gets its base text through
 * Get(string), which appends the language suffix to the ID and turns literal backslash-n sequences
 * into line breaks. The other overloads then add extra details, each on its own line in square
 * brackets. Dispose drops the shared instance, so the next getInstance builds a new one and reads
 * the language option again.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Globalization;

/// <summary>
/// メッセージ取得クラスの定義
/// メッセージリソースファイルからアプリケーションで利用する
/// メッセージを取得するのに利用する
/// </summary>

namespace OneSwingViewer
{
    public class MsgControl
    {
        #region 定数定義
        // 言語識別子
        private const string LANG_JP = "_JP";
        /// <summary>
        /// One of these two suffixes is appended to every message ID, so each message needs a
        /// resource under both keys, for example INFO_CLOSE_JP and INFO_CLOSE_EN.
        /// </summary>
        private const string LANG_EN = "_EN";
        // アプリケーションメッセージ識別子
        public const string INFO_MANUFACTURER = "INFO_MANUFACTURER";    //販売元
        /// <summary>
        /// Each value equals its constant's name and serves as the base key of a resource entry;
        /// Get adds the language suffix, so the bare value is never looked up by itself.
        /// </summary>
        public const string ERR_APP_INIT = "ERR_APP_INIT";		//アプリケーション起動エラー
        public const string INFO_SELECT_ALL_BOOKS = "INFO_SELECT_ALL_BOOKS";	//すべて選択しますの確認
        public const string INFO_RELEASE_ALL_BOOKS = "INFO_RELEASE_ALL_BOOKS";   //選択をすべて解除の確認
        public const string INFO_CLOSE = "INFO_CLOSE";			//アプリケーションを閉じる確認
        public const string HEAD_WORD_SEARCH = "HEAD_WORD_SEARCH";    //前方一致検索
        public const string FULL_TEXT_SEARCH = "FULL_TEXT_SEARCH";    //全文検索
        public const string DETAIL_SEARCH = "DETAIL_SEARCH";      //詳細検索
        public const string COLOR_MENU = "COLOR_MENU";          //カラーメニュー
        public const string INDEX_SEARCH = "INDEX_SEARCH";       //索引検索
        public const string ERR_CANT_GET_CATALOG = "ERR_CANT_GET_CATALOG"; //カタログ情報が取得できなかった場合
        public const string INFO_SEARCH_COMPLETE = "INFO_SEARCH_COMPLETE";   //検索完了
        public const string ERR_SEARCH = "ERR_SEARCH";          //検索エラー
        public const string ERR_DETAIL_SEARCH = "ERR_DETAIL_SEARCH";    //詳細検索エラー
        public const string ERR_MAKE_RSLT_LIST = "ERR_MAKE_RSLT_LIST";   //検索結果リスト作成エラー
        public const string INFO_ITEMS = "INFO_ITEMS";          //項目
        public const string INFO_OVER_ITEMS = "INFO_OVER_ITEMS";	//検索結果が出力数を超えた場合
        public const string ERR_SHOW_DETAIL = "ERR_SHOW_DETAIL";	//コンテンツの表示エラー
        public const string ERR_INIT_COLOR_MENU = "ERR_INIT_COLOR_MENU";        //カラーメニューの初期化に失敗した場合
        public const string ERR_INIT_INDEX_SEARCH = "ERR_INIT_INDEX_SEARCH";	//索引検索の初期化エラー
        public const string INFO_SEARCH_PATTERN = "INFO_SEARCH_PATTERN";	//検索パターンの確認
        public const string ERR_INIT_DETAIL_SEARCH = "ERR_INIT_DETAIL_SEARCH";   //詳細検索の初期化エラー
        public const string INFO_UNSELECTION = "INFO_UNSELECTION";		// 選択解除
        public const string INFO_SELECT_ITEM_CLEAR = "INFO_SELECT_ITEM_CLEAR";    // クリア
        public const string INFO_ALL_BOOKS_SELECT = "INFO_ALL_BOOKS_SELECT";	// 全書籍選択
        public const string INFO_MORE_BOOKS_SELECT = "INFO_MORE_BOOKS_SELECT";	//複数書籍選択
        public const string ERR_SET_SEARCH_KIND = "ERR_SET_SEARCH_KIND";	// 検索種別選択
        public const string ERR_SELECT_DIC = "ERR_SELECT_DIC";		// 辞書選択
        public const string INFO_STOP_SEARCH = "INFO_STOP_SEARCH";	// 検索中断の確認
        public const string ERR_SET_FONT_SIZE = "ERR_SET_FONT_SIZE";	// フォントサイズ設定
        public const string ERR_GET_PREV_NEXT = "ERR_GET_PREV_NEXT";	// コンテンツ移動
        public const string INFO_SEARCHING = "INFO_SEARCHING";		//検索中
        public const string INFO_DRAW_RESULT = "INFO_DRAW_RESULT";	//検索結果を描画中
        public const string INFO_REBOOT_TITLE = "INFO_REBOOT_TITLE";      // 更新メッセージ確認タイトル
        public const string INFO_REBOOT_MSG = "INFO_REBOOT_MSG";	  // 更新メッセージ確認
        public const string INFO_INCR_MAX = "INFO_INCR_MAX";	//最大表示件数変更のメッセージ
        public const string INFO_INCR_NUM = "INFO_INCR_NUM";	//最大表示件数入力値エラー
        public const string INFO_SEARCH_MAX = "INFO_SEARCH_MAX";	//最大検索件数変更
        public const string INFO_SEARCH_NUM = "INFO_SEARCH_NUM";	//最大検索件数入力値エラー
        public const string ERR_CANT_COPY = "ERR_CANT_COPY";		//コピーエラー
        public const string INFO_NO_KEY_WORD = "INFO_NO_KEY_WORD"; //キーワード未入力
        public const string INFO_NO_SELECT_SEARCH = "INFO_NO_SELECT_SEARCH";//検索対象未選択
        public const string INFO_NO_SELECT_COPY = "INFO_NO_SELECT_COPY";	//コピー対象未選択
        public const string INFO_SRCHCOND_SET_MSG = "INFO_SRCHCOND_SET_MSG";	//検索条件登録の確認
        public const string INFO_SRCHCOND_SET_TITLE = "INFO_SRCHCOND_SET_TITLE";	//検索条件登録の確認タイトル
        public const string INFO_BOOKMARK_SET_MSG = "INFO_BOOKMARK_SET_MSG";	//コンテンツ登録の確認
        public const string INFO_BOOKMARK_SET_TITLE = "INFO_BOOKMARK_SET_TITLE";	//コンテンツ登録の確認タイトル
        public const string INFO_INPUT_REQUIRED = "INFO_INPUT_REQUIRED";	//入力必須エラー
        public const string INFO_CONFIRM_DELETE = "INFO_CONFIRM_DELETE";    //選択対象を消去
        public const string INFO_CONFIRM_DEL_TITLE = "INFO_CONFIRM_DEL_TITLE";	//選択対象を消去タイトル
        public const string INFO_CANT_USE = "INFO_CANT_USE";		// 利用不能文字存在
        public const string INFO_ALREADY_UNINSTALL = "INFO_ALREADY_UNINSTALL"; // アンインストール対象が存在しない
        public const string INFO_ALREADY_UNINSTALL_TITLE = "INFO_ALREADY_UNINSTALL_TITLE"; // アンインストール対象が存在しない タイトル
        public const string ERR_BOOK_UNINSTALL = "ERR_BOOK_UNINSTALL";		// アンインストールエラー
        public const string ERR_BOOK_UNINSTALL_TITLE = "ERR_BOOK_UNINSTALL_TITLE";		// アンインストールエラー タイトル
        // インフォメーションエリアメッセージ識別子
        public const string INFO_DETAIL_STATUS_SRCH = "INFO_DETAIL_STATUS_SRCH";	// 詳細検索中
        public const string INFO_DETAIL_STATUS_HIST = "INFO_DETAIL_STATUS_HIST";	// 履歴表示中
        public const string INFO_DETAIL_STATUS_BM = "INFO_DETAIL_STATUS_BM";		// ブックマーク表示中
        // エラーメッセージ識別子
        public const string ERROR_VIEWER_INIT_COM_ERROR = "ERROR_VIEWER_INIT_COM_ERROR";	// ビューワ初期化エラーCOMエラー
        public const string ERROR_VIEWER_INIT_ERROR = "ERROR_VIEWER_INIT_ERROR";		// ビューワ初期化エラー 
        public const string ERROR_NO_BOOK = "ERROR_NO_BOOK";		// 書籍が見つからないエラーメッセージ
        public const string INFO_DETAL_STATUS_SRCHRSLT = "INFO_DETAL_STATUS_SRCHRSLT";	// 詳細検索結果表示中
        public const string INFO_DETAL_STATUS_RSLTHIST = "INFO_DETAL_STATUS_RSLTHIST";	// 検索結果履歴表示中
        public const string INFO_DETAL_STATUS_BOOKMARK = "INFO_DETAL_STATUS_BOOKMARK";	// ブックマーク表示中
        public const string INFO_DETAL_STATUS_COLOR = "INFO_DETAL_STATUS_COLOR";	// カラーコンテンツ表示中
        public const string INFO_DETAL_STATUS_INDEX = "INFO_DETAL_STATUS_INDEX";	// 索引表示中
        public const string INFO_DETAL_STATUS_RESTORE = "INFO_DETAL_STATUS_RESTORE";	// 検索結果復元中
        public const string INFO_UNINSTALL = "INFO_UNINSTALL";		// アンインストールの確認
        public const string INFO_UNINSTALL_TITLE = "INFO_UNINSTALL_TITLE";		// アンインストールメッセージタイトル
        public const string CONNECT_OUTER_LINK = "CONNECT_OUTER_LINK";  // 外部リンク接続確認メッセージ
        public const string CONNECT_OUTER_LINK_CAPTION = "CONNECT_OUTER_LINK_CAPTION";  // 外部リンク接続確認メッセージタイトル
        public const string ERR_PRODUCT_URL = "ERR_PRODUCT_URL";                        // 製品URLエラー
        public const string SHIFT_TO_VER_1_5 = "SHIFT_TO_VER_1_5";                      // 1.5表示へ移行通知
        public const string SHIFT_TO_VER_1_5_CAPTION = "SHIFT_TO_VER_1_5_CAPTION";      // 1.5表示へ移行通知キャプション
        // 言語切り替えでのみ利用するメッセージ
        public const string REMOVE_FROM_SRCHLIST = "REMOVE_FROM_SRCHLIST";      // 検索対象から除去
        public const string ADD_TO_SRCHLIST = "ADD_TO_SRCHLIST";                // 検索対象へ追加

        public const string ERR_NOT_ENOUGH_AUTHORITY = "ERR_NOT_ENOUGH_AUTHORITY";	// 権限が足りない場合
        public const string ERR_NOT_ADMINISTRATOR = "ERR_NOT_ADMINISTRATOR";		// 管理者権限で実行していない場合

        /// <summary>
        /// Unlike the IDs above, these values and TOOL_TIP_KEY are only underscore-prefixed
        /// fragments, and Get appends the language suffix to whatever key the caller passes with
        /// them.
        /// </summary>
        public const string MENU_SHOW = "_SHOW";//メニュー表示
        public const string MENU_HIDE = "_HIDE";//メニュー非表示

        public const string MENU_VER = "_VER";//上下二分割
        public const string MENU_HOR = "_HOR";//横二分割

        public const string TOOL_TIP_KEY = "_TIPS";

    #endregion

        // 言語識別子（実行時）
        private string lang;

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public static MsgControl getInstance()
        {
            // The lock keeps two threads calling getInstance at once from each creating an
            // instance. The null check inside it means the constructor, and so the read of the
            // language option, runs only when no instance is held.
            lock (lockObject)
            {
                if (messageControl == null)
                    messageControl = new MsgControl();
            }
            return MsgControl.messageControl;
        }

        /// <summary>
        /// インスタンスを破棄する
        /// シングルトンでも使用が終わったらメモリから
        /// 追放する。
        /// </summary>
        public static void Dispose()
        {
            // The next getInstance call then runs the constructor again. Since lang is set only
            // there, this is the way a changed language option takes effect.
            messageControl = null;
        }
        /// <summary>
        /// コンストラクタはprivate
        /// </summary>
        private MsgControl()
        {
            //ロケール設定の分析
            CultureInfo ci = new CultureInfo(OneSwingViewer.OptionControl.getInstance().GetOptionInfo().Language);
            // Only the prefix of the culture name is tested: "en-US" or "en-GB" gives the _EN
            // suffix, while "ja-JP" or any other culture gives _JP.
            if (ci.Name.StartsWith("en")) {
                lang = LANG_EN;
            } else {
                lang = LANG_JP;
            }
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="aMsgID"></param>
        /// <returns></returns>
        public string Get(string aMsgID)
        {
            // ResourceManager.GetString returns null when no entry has the key, so a missing
            // translation yields null. For example, Get(INFO_CLOSE) with lang set to _EN reads the
            // entry INFO_CLOSE_EN.
            string retVal = global::OneSwingViewer.Properties.Resources.ResourceManager.GetString(aMsgID + lang);
            if (!string.IsNullOrEmpty(retVal))
            {
                // Resource text stores line breaks as the two characters backslash and n, and they
                // become real newlines here. Null or empty text is returned unchanged.
                retVal = retVal.Replace(@"\n", "\n");//改行文字を置換
            }
            return retVal;
        }

        /// <summary>
        /// 指定したIDに応じて、メッセージを取得し、
        /// 任意のメッセージを追加して返却する。
        /// 引数の生成を絶対にミスしないルールの場合のみ使用すること。
        /// もし、投げられる可能性があるならば、型の厳しいinfoMsg取得メソッドを作っておくこと。
        /// </summary>
        /// <param name="aMsgID">取得したいメッセージID</param>
        /// <param name="aAddMessage">付加したい文字列</param>
        /// <returns>指定したメッセージIDに応じたメッセージ文字列</returns>
        public string Get(string aMsgID, string aAddMessage)
        {
            string retVal = "";
            // Null or empty extra text adds nothing, so the caller gets the plain message.
            if (string.IsNullOrEmpty(aAddMessage))
            {
                retVal = Get(aMsgID);
            }
            else
            {
                // For a message "Search failed" and extra text "timeout", the result is "Search
                // failed", a newline, then "[timeout]". If the message is missing, the null from
                // Get concatenates as empty and only the bracketed part remains.
                retVal = Get(aMsgID) + "\n[" + aAddMessage + "]";
            }
            return retVal;
        }

        public string Get(string aMsgID, int aNo)
        {
            // Unlike the string overload, the number is always appended, zero included: 5 adds a
            // second line "[5]".
            string retVal = Get(aMsgID) + "\n[" + aNo + "]";
            return retVal;
        }

        /// <summary>
        /// 複数のメッセージを取得する
        /// </summary>
        /// <param name="aMsgID"></param>
        /// <param name="aAddMsgList"></param>
        /// <returns></returns>
        public string Get(string aMsgID, List<string> aAddMsgList)
        {
            StringBuilder retVal = new StringBuilder();
            // StringBuilder.Append with null appends nothing, so a missing message leaves only the
            // bracketed lines.
            retVal.Append(Get(aMsgID));
            // The list itself must not be null, because foreach over null throws. Null or empty
            // entries are skipped, so ["a", "", "b"] adds two bracketed lines.
            foreach (string addMsg in aAddMsgList)
            {
                if (!string.IsNullOrEmpty(addMsg))
                {
                    retVal.Append("\n[");
                    retVal.Append(addMsg);
                    retVal.Append("]");
                }
            }
            return retVal.ToString();
        }

        /// <summary>
        /// インスタンスをひとつだけ生成するかどうか
        /// </summary>
        static private object lockObject = new object();		//ロックオブジェクト
        /// <summary>
        /// Null until the first getInstance call and again after Dispose. Both static fields are
        /// initialized before any static method runs, so lockObject already exists when getInstance
        /// first locks on it.
        /// </summary>
        static private MsgControl messageControl = null;	//インスタンス

    }
}
