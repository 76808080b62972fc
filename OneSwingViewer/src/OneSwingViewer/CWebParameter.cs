/*
 * Builds and parses the query string handed to the browser, which carries four values: FID, ANC,
 * SDR and CNO. CreateParameter writes the fields in a fixed order with URL encoding.
 * AnalyzeParameter, which the string constructor calls, decodes a full URL, keeps the part before
 * '?' as the address and fills the fields from the part after it. splitParam splits on '&' but
 * keeps separators inside quoted text as part of a value. Fields missing from the URL keep their
 * defaults: empty strings, and -1 for the content number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace OneSwingViewer
{
    /// <summary>
    /// WebBrowserに渡すパラメータを生成するクラス
    /// </summary>
    public class CWebParameter
    {
        /// <summary>
        /// パラメータ開始文字
        /// </summary>
        private const string WEB_PARAM_HEADER = "?";

        /// <summary>
        /// パラメータセパレータ
        /// </summary>
        private const string WEB_PARAM_SEP = "&";

        /// <summary>
        /// fid
        /// </summary>
        private const string WEB_PARAM_FILEID = "FID=";

        /// <summary>
        /// anc
        /// </summary>
        private const string WEB_PARAM_ANCHOR = "ANC=";

        /// <summary>
        /// sdr
        /// </summary>
        private const string WEB_PARAM_SUBDIR = "SDR=";

        /// <summary>
        /// cno
        /// </summary>
        private const string WEB_PARAM_CONTENTNO = "CNO=";


        /// <summary>
        /// URL
        /// </summary>
        protected string mUri = "";

        /// <summary>
        /// fid
        /// </summary>
        protected string mFileID = "";

        /// <summary>
        /// anc
        /// </summary>
        protected string mAnchor = "";

        /// <summary>
        /// cno
        /// </summary>
        protected int mContentNo = -1;

        /// <summary>
        /// sdr
        /// </summary>
        protected string mSubDir = "";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CWebParameter()
        {
        }

        /// <summary>
        /// URLからパラメータを展開して設定するコンストラクタ
        /// </summary>
        /// <param name="uri"></param>
        public CWebParameter(string uri)
        {
            // Parsing happens at once; a URL without exactly one '?' leaves every field at its
            // default.
            AnalyzeParameter(uri);
        }

        /// <summary>
        /// URL
        /// </summary>
        public string Uri
        {
            get { return mUri; }
            set { mUri = value; }
        }

        /// <summary>
        /// fid
        /// </summary>
        public string FileID
        {
            get { return mFileID; }
            set { mFileID = value; }
        }

        /// <summary>
        /// anc
        /// </summary>
        public string Anchor
        {
            get { return mAnchor; }
            set { mAnchor = value; }
        }


        /// <summary>
        /// cno
        /// </summary>
        public int ContentNo
        {
            get { return mContentNo; }
            set { mContentNo = value; }
        }

        /// <summary>
        /// sdr
        /// </summary>
        public string SubDir
        {
            get { return mSubDir; }
            set { mSubDir = value; }
        }

        /// <summary>
        /// デコードした URL 文字列
        /// </summary>
        /// <param name="aUrl"></param>
        /// <returns></returns>
        public static string UrlDecode(string aUrl)
        {
            string sReturn = "";
            sReturn = HttpUtility.UrlDecode(aUrl);
            return (sReturn);
        }


        /// <summary>
        /// パラメータを出力する
        /// </summary>
        /// <returns></returns>
        public string CreateParameter()
        {
            // Each string field is URL encoded and the number is appended as is. For FileID "a b",
            // an empty Anchor, SubDir "x" and ContentNo 3, the result is
            // "?FID=a+b&ANC=&SDR=x&CNO=3". All four keys are always written, even when empty.
            StringBuilder sb = new StringBuilder();

            sb.Append(WEB_PARAM_HEADER).Append(WEB_PARAM_FILEID);
            sb.Append(HttpUtility.UrlEncode(mFileID));

            sb.Append(WEB_PARAM_SEP).Append(WEB_PARAM_ANCHOR);
            sb.Append(HttpUtility.UrlEncode(mAnchor));

            sb.Append(WEB_PARAM_SEP).Append(WEB_PARAM_SUBDIR);
            sb.Append(HttpUtility.UrlEncode(mSubDir));

            sb.Append(WEB_PARAM_SEP).Append(WEB_PARAM_CONTENTNO).Append(mContentNo);

            return (sb.ToString());
        }


        /// <summary>
        /// URLからパラメータを取得する
        /// </summary>
        /// <param name="uri"></param>
        public void AnalyzeParameter(string uri)
        {
            // The whole URL is decoded before it is split, so the later splits on '?', '#', '&'
            // and '=' see decoded characters. Trim is called on uri directly, so a null argument
            // throws.
            string decodeURL = UrlDecode(uri.Trim());
            string[] url = decodeURL.Split(WEB_PARAM_HEADER.ToCharArray());
            // Exactly one '?' is required; with none or more than one, the method returns without
            // changing any field.
            if (url == null || url.Length != 2) return;

            // A Windows path follows the third slash (C:/...); a Unix path keeps it as its root.
            mUri = url[0].Replace("file:///", System.IO.Path.DirectorySeparatorChar == '/' ? "/" : "");
            // Everything from '#' onward is dropped from the query part.
            string param = url[1].Split('#')[0];
            
            //パラメータチェック
            if (param.Length > 0 && param[0].Equals(WEB_PARAM_HEADER))
                param = param.Substring(1);

            //パラメータ解析
            string[] params_ = splitParam(param);
            // Keys are matched case-sensitively against the constants by re-adding the '=' that
            // Split removed. Unknown keys and empty pieces fall through the switch and are
            // ignored. A later duplicate key overwrites an earlier one.
            foreach (string keyvalue in params_)
            {
                string[] paramKeyValue = keyvalue.Split('=');
                switch (paramKeyValue[0] + '=')
                {
                    case WEB_PARAM_FILEID:
                        mFileID = paramKeyValue[1];
                        break;
                    case WEB_PARAM_CONTENTNO:
                        // int.Parse throws FormatException when the CNO value is not a whole
                        // number, and that exception leaves this method.
                        mContentNo = int.Parse(paramKeyValue[1]);
                        break;
                    case WEB_PARAM_ANCHOR:
                        mAnchor = paramKeyValue[1];
                        break;
                    case WEB_PARAM_SUBDIR:
                        mSubDir = paramKeyValue[1];
                        break;
                }
            }
        }

        /// <summary>
        /// パラメータリストを取得
        /// </summary>
        /// <remarks>
        /// javascriptでパラメータが区切られていれば、正しい値を取得できない。
        /// ため..
        /// &区切り文字を「'」「"」が囲んでいない時に返却される。
        /// </remarks>
        /// <param name="target"></param>
        /// <returns></returns>
        private string[] splitParam(string target)
        {
            // Each outer pass collects one piece. The inner loop ends on an '&' outside quotes,
            // and the outer i++ then skips that '&'. Quote characters stay in the piece and only
            // toggle the quoted state. For example, a='x&y'&b=1 gives a='x&y' and b=1. A leading
            // '&' yields an empty first piece, a trailing one adds nothing, and an empty target
            // gives an empty array.
            List<string> list = new List<string>();

            char[] chars = target.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                StringBuilder sb = new StringBuilder();
                bool isSingle = false;
                bool isDouble = false;
                for (; i < chars.Length; i++)
                {
                    char ch = chars[i];
                    if (ch == '\'')
                        isSingle = !isSingle;
                    else if (ch == '"')
                        isDouble = !isDouble;
                    else if (ch == '&')
                    {
                        if (!isSingle && !isDouble)
                            break;
                    }
                    sb.Append(ch);
                }
                list.Add(sb.ToString());
            }
            
            return list.ToArray();
        }
    }
}
