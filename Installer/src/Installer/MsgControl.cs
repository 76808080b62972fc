/*
 * A single shared accessor returns localized message text from the application resources. The
 * constructor fixes a language suffix from the thread's UI culture, and every Get overload appends
 * it to the ID it receives. The other overloads build on the one-argument Get, adding bracketed
 * detail lines or filling numbered {i} placeholders through Replace. Dispose drops the shared
 * instance so the next getInstance call rebuilds it and reads the culture again.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Installer.Properties;

namespace Installer
{
    /// <summary>
    /// メッセージアクセサクラス
    /// </summary>
    public class MsgControl
    {
        private const string LANG_JP = "_JP";
        private const string LANG_EN = "_EN";

        private const string REPLACE_OPEN = "{";
        private const string REPLACE_CLOSE = "}";

        private const string LANG_NAME_JPN = "ja";
        private const string LANG_NAME_ENG = "en";

        private const string STR_CRLF = "\r\n";
        private const string STR_CR = "\r";
        private const string STR_CR_LINE = "\\r";
        private const string STR_LF = "\n";
        private const string STR_LF_LINE = "\\n";
        private const string STR_BRACKET_OPEN = "[";
        private const string STR_BRACKET_CLOSE = "]";
        private const string BLANK = "";
        private const string SPACE = " ";

        private static object lockObject = new object();
        private static MsgControl messageControl = null;
        /// <summary>
        /// Either _JP or _EN and set only in the constructor, so a later culture change takes
        /// effect only after Dispose.
        /// </summary>
        private string lang;

        /// <summary>
        /// シングルトンインスタンスを取得
        /// </summary>
        /// <returns></returns>
        public static MsgControl getInstance()
        {
            // The null check runs under the lock so concurrent first calls cannot construct two
            // instances.
            lock (lockObject)
            {
                if (null == messageControl)
                {
                    messageControl = new MsgControl();
                }
            }
            return messageControl;
        }

        /// <summary>
        /// クラスの 静的な破棄処理を行います。
        /// </summary>
        public static void Dispose()
        {
            messageControl = null;
        }

        /// <summary>
        /// メッセージアクセサクラスコンストラクタ
        /// </summary>
        private MsgControl()
        {
            //アプリケーションの言語判定
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith(LANG_NAME_JPN))
            {
                // Any culture name beginning with ja, such as ja-JP, selects Japanese; every other
                // name, including en-US or the empty invariant name, falls back to English.
                lang = LANG_JP;
            }
            else
            {
                lang = LANG_EN;
            }
        }

        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="aMsgID">メッセージID</param>
        /// <returns>メッセージ</returns>
        public string Get(string aMsgID)
        {
            // For MSG_8001 under an English culture this looks up MSG_8001_EN; a missing key
            // yields null, which is returned unchanged.
            string msg = Resources.ResourceManager.GetString(aMsgID + lang);
            if (!string.IsNullOrEmpty(msg))
            {
                // Resource text stores line breaks as the two characters backslash and n; they
                // become real newlines here.
                msg = msg.Replace(STR_LF_LINE, STR_LF);
            }

            return msg;
        }

        /// <summary>
        /// メッセージ取得(エラーメッセージ１つつけ)
        /// </summary>
        /// <param name="aMsgID">メッセージID</param>
        /// <param name="aAddMessage">付け加えエラーメッセージ</param>
        /// <returns>メッセージ</returns>
        public string Get(string aMsgID, string aAddMessage)
        {
            string msg = BLANK;
            // A null or empty detail gives the bare message instead of an empty pair of brackets.
            if (string.IsNullOrEmpty(aAddMessage))
            {
                msg = Get(aMsgID);
            }
            else
            {
                // Example: detail disk full produces the message text, a newline, then [disk
                // full].
                msg = Get(aMsgID) + "\n" + STR_BRACKET_OPEN + aAddMessage + STR_BRACKET_CLOSE;
            }
            return msg;
        }

        /// <summary>
        /// 個別エラーメッセージを取得する
        /// </summary>
        /// <param name="aMsgID"></param>
        /// <param name="aNo"></param>
        /// <returns></returns>
        public string Get(string aMsgID, int aNo)
        {
            // The number is always appended, so 5 yields the message followed by a newline and
            // [5].
            string msg = Get(aMsgID) + "\n" + STR_BRACKET_OPEN + aNo + STR_BRACKET_CLOSE;
            return msg;
        }

        /// <summary>
        /// メッセージ取得(エラーメッセージ複数つけ)
        /// </summary>
        /// <param name="aMsgID">メッセージID</param>
        /// <param name="aAddMessage">付け加えエラーメッセージ</param>
        /// <returns>メッセージ</returns>
        public string Get(string aMsgID, List<string> aAddMsgList)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Get(aMsgID));
            // Each non-empty entry gets its own bracketed line, and null or empty entries are
            // skipped.
            foreach (string addMsg in aAddMsgList)
            {
                if(!string.IsNullOrEmpty(addMsg))
                {
                    sb.Append("\n"+ STR_BRACKET_OPEN);
                    sb.Append(addMsg);
                    sb.Append(STR_BRACKET_CLOSE);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// メッセージ取得(置き換え文字付き)
        /// </summary>
        /// <param name="aMsgID">メッセージID</param>
        /// <param name="replaceStr">置き換え文字列配列</param>
        /// <returns></returns>
        public string Get(string aMsgID, string[] replaceStr)
        {
            return Replace(Get(aMsgID), replaceStr);
        }

        /// <summary>
        /// 置き換え処理
        /// </summary>
        /// <param name="bMsg">置き換え対象文字</param>
        /// <param name="rMsg">置き換える文字</param>
        public string Replace(string bMsg, string[] rMsg)
        {
            StringBuilder sb = new StringBuilder(bMsg);
            for (int i = 0, Len = rMsg.Length; i < Len; i++)
            {
                // Each pass replaces every occurrence of {i}; Copy {0} to {1} with values a and b
                // becomes Copy a to b, and placeholders past the array's end stay as written.
                sb.Replace(REPLACE_OPEN + i + REPLACE_CLOSE, rMsg[i]);
            }
            return sb.ToString();
        }
    }
}
