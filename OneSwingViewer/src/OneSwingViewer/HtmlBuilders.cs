/*
 * Builds and edits HTML strings for showing images, movies, sounds and error messages in the
 * viewer. CommonHtml holds the tag, attribute and regex pattern constants, plus static helpers
 * that patch an existing page by plain string replacement: adding a font, a media player with its
 * start script, a right-aligned quotation, or checking whether a title has visible content.
 * ImageHtml, MovieHtml and ErrorHtml each build a complete page from scratch with those constants.
 * The helpers match tags exactly as written here, in lower case, so markup spelled differently is
 * left unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web;

namespace OneSwingViewer
{
    /// <summary>
    /// STARからの起動時に画像/ムービー表示に用いるHTML情報を生成するクラス
    /// </summary>
    public class CommonHtml
    {
        #region 定数
        /// <summary>
        /// "&lt;"
        /// </summary>
        public const char CHR_TAG_OPEN = '<';
        /// <summary>
        /// "&gt;"
        /// </summary>
        public const char CHR_TAG_CLOSE = '>';
        /// <summary>
        /// "&lt;"
        /// </summary>
        public const string TAG_OPEN = "<";
        /// <summary>
        /// "&gt;"
        /// </summary>
        public const string TAG_CLOSE = ">";
        /// <summary>
        /// "&lt;img"
        /// </summary>
        public const string TAG_IMG = "<img";
        /// <summary>
        /// "&lt;html&gt;"
        /// </summary>
        public const string TAG_HTML_START = "<html>";
        /// <summary>
        /// "&lt;/html&gt;"
        /// </summary>
        public const string TAG_HTML_END = "</html>";
        /// <summary>
        /// Bare tag names, without angle brackets, for code that compares element names.
        /// </summary>
        protected const string IMG = "img";
        protected const string SUP = "sup";
        protected const string SUB = "sub";


        /// <summary>
        /// The open form "&lt;body" without "&gt;" matches both "&lt;body&gt;" and a body tag with
        /// attributes; InsertMPlayerStartScript relies on this.
        /// </summary>
        protected const string TAG_BODY_OPEN = "<body";
        protected const string TAG_BODY_START = "<body>";
        protected const string TAG_BODY_END = "</body>";
        protected const string TAG_TITLE_START = "<title>";
        protected const string TAG_TITLE_END = "</title>";
        protected const string TAG_BR = "<br>";
        /// <summary>
        /// Start tags ending in a space are prefixes meant to be followed by attributes and a
        /// closing "&gt;".
        /// </summary>
        protected const string TAG_SCRIPT_START = "<script ";
        protected const string TAG_SCRIPT_END = "</script>";
        protected const string TAG_FONT_START = "<font ";
        protected const string TAG_FONT_END = "</font>";
        protected const string TAG_OBJECT_START = "<object ";
        protected const string TAG_OBJECT_END = "</object>";
        protected const string TAG_DIV_RIGHT_START = "<Div Align=\"right\">";
        protected const string TAG_DIV_END = "</Div>";
        protected const string TAG_PARAM = "<param ";
        /// <summary>
        /// Link and option prefixes stop right before the attribute value, so callers append the
        /// quoted value and "&gt;".
        /// </summary>
        public const string TAG_A_HREF = "<a href=\"";
        public const string TAG_A_OPEN = "<a ";
        public const string TAG_A_END = "</a>";
        public const string TAG_LINK_STYLE_SHEET = "<link rel=\"stylesheet\" href=";
        public const string TAG_OPTION_VALUE = "<option value=";

        /// <summary>
        /// ATTR_SRC with border="0" in front; substituting it for ATTR_SRC inside an img tag also
        /// turns off the image border.
        /// </summary>
        public const string ATTR_SRC_REPLACE = "border=\"0\" src=";
        public const string ATTR_SRC = "src=";
        public const string SRC = "src";
        protected const string ATTR_FACE = "face=";
        protected const string ATTR_ID = "id=";
        protected const string ATTR_WIDTH = "width=";
        protected const string ATTR_HEIGHT = "height=";
        protected const string ATTR_CLASSID = "classid=";
        protected const string ATTR_NAME = "name=";
        protected const string ATTR_VALUE = "value=";

        /// <summary>
        /// ドキュメントのロード中のキー入力を抑止(keydownの場合KeyDataにてShift状態判定)
        /// </summary>
        public const string VAL_SCRIPT_SHIFT_DOWN = " onkeydown=\"if(event.keyCode == 16){alert('シフトキーは押さないでください。');}\"";

        /// <summary>
        /// Values already include their double quotes, so they are appended straight after an
        /// "attr=" constant.
        /// </summary>
        protected const string VAL_PLAYER = "\"player\"";
        /// <summary>
        /// The classid of the player object that SCRIPT_MPLAYER_CNTRL and the start function drive.
        /// </summary>
        protected const string VAL_MPLAYERID = "\"clsid:6bf52a52-394a-11d3-b153-00c04f79faa6\"";
        protected const string VAL_URL = "\"url\"";
        protected const string VAL_AUTOSTART = "\"autostart\"";
        protected const string VAL_STRETCHTOFIT = "\"stretchtofit\"";
        protected const string VAL_ENABLE_CMENU = "\"enablecontextmenu\"";
        protected const string VAL_UIMODE = "\"uimode\"";
        protected const string VAL_TRUE = "\"true\"";
        protected const string VAL_FALSE = "\"false\"";
        protected const string VAL_FULL = "\"full\"";
        /// <summary>
        /// Used for both width and height in MovieHtml, so the movie fills the page.
        /// </summary>
        protected const string VAL_MAXSIZE = "\"100%\"";
        protected const string VAL_INVISIBLE = "\"0\"";
        /// <summary>
        /// Height for the sound object, which is far shorter than the full-height movie object.
        /// </summary>
        protected const string VAL_MP_STATUSBAR_HEIGHT = "\"45\"";

        /// <summary>
        /// Placeholder replaced by plain string substitution in GetOnClickAttr, not by
        /// String.Format.
        /// </summary>
        public const string ATTR_REPLACER_0 = "{0}";

        /// <summary>
        /// Group names for regex captures; REG_VALUE matches the (?&lt;value&gt;...) group used in
        /// the FIND patterns below.
        /// </summary>
        public const string REG_VALUE = "value";
        public const string REG_FRONT = "front";
        public const string REG_BACK = "back";

        /// <summary>
        /// Lazy match so each tag is removed separately; with Singleline, tags that span line
        /// breaks are removed too.
        /// </summary>
        public const string PTRN_TAG_DELETE = @"<.*?>";                                                      //タグを正規表現で消す
        public const string PTRN_TAG_DOCTYPE_REP = @"<!DOCTYPE.*?>";                                          //DOCTYPEタグを正規表現で消す
        public const string PTRN_COMMNET_SECURITY_REP = @"<!-- saved from url.*?>";                           //saved from urlコメントを正規表現で消す
        public const string PTRN_TAG_LINK_REL_STYLE_REP = @"<link rel=""style.*?>";                           //line read styleタグを正規表現で消す
        public const string PTRN_TAG_STYLE_REP = @"<style.*?></style>";
        /// <summary>
        /// Each FIND pattern captures everything between the tag name and the first "&gt;" in the
        /// named group "value".
        /// </summary>
        public const string PTRN_STYLESHEET_FIND = @"<link(?<value>.*?)>";                            //リンク型を正規表現で探す
        public const string PTRN_IMG_TAG_FIND = @"<img(?<value>.*?)>";                            //imgタグを正規表現で探す
        public const string PTRN_FRAME_TAG_FIND = @"<frame(?<value>.*?)>";                            //frameタグを正規表現で探す
        public const string PTRN_IFRAME_TAG_FIND = @"<iframe(?<value>.*?)>";                            //iframeタグを正規表現で探す

        public const string PTRN_SCRIPT_TAG_FIND = @"<script(?<value>.*?)>";							//スクリプト型を正規表現で探す
        /// <summary>
        /// Find and replace pair: src="a.gif" captures a.gif, and filling {0} with b.gif gives
        /// src="b.gif".
        /// </summary>
        public const string PTRN_SRC_ATTR_FIND = "src=\"(?<value>.*?)\"";								//対象タグ内のsrc属性を正規表現で探す
        public const string PTRN_SRC_ATTR_REP = "src=\"{0}\"";											//src置き換え用文字列
        public const string PTRN_HREF_ATTR_FIND = "href=\"(?<value>.*?)\"";                             //対象タグ内のhref属性を正規表現で探す
        public const string PTRN_HREF_ATTR_REP = "href=\"{0}\"";                                         //href置き換え用文字列
        public const string BLANK_URL = "about:blank";													//置き換える文字列

        #region スクリプトタグ
        /// <summary>
        /// The {0} is replaced with a file path, giving onclick="javascript:start('path')".
        /// </summary>
        protected const string ATTR_MPLAYER_ONCLICK = "onclick=\"javascript:start('{0}')\"";
        public const string SCRIPT_MPLAYER_CNTRL = "<script type=\"text/javascript\">\n" +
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
                                                    "</script>\n";
        #endregion

        #region 数値文字参照
        /// <summary>
        /// Hex form of a numeric character reference: start + hex code + end, for example "&amp;#x"
        /// + "E9" + ";" gives "&amp;#xE9;".
        /// </summary>
        public const string NUMERIC_CHARACTER_REFERENCE_START = @"&#x";  //16進数数値文字 XMLで使用されるので16進数で記述
        public const string NUMERIC_CHARACTER_REFERENCE_END = @";"; 
        #endregion

        #endregion
        /// <summary>
        /// For a path C:\a.wav this returns onclick="javascript:start('C:\a.wav')"; the path is
        /// inserted as given.
        /// </summary>
        public static string GetOnClickAttr(string targetFileName)
        {
            return ATTR_MPLAYER_ONCLICK.Replace(ATTR_REPLACER_0, targetFileName);
        }

        /// <summary>
        /// Only changes the page when the browser font option is set and differs from the default;
        /// then all content between &lt;html&gt; and &lt;/html&gt; is wrapped in a font tag.
        /// </summary>
        public static string InsertFontTag(string html)
        {
            string fontName = OptionControl.getInstance().GetOptionInfo().BrowserFontName;
            if (!string.IsNullOrEmpty(fontName) && !fontName.Equals(CommonDef.VIEW_FONT_DEFAULT))
            {
                // Every "<html>" is followed by the font start tag and every "</html>" is preceded
                // by "</font>", so a page must have exactly one of each for the tags to pair up.
                html = html.Replace(TAG_HTML_START, String.Concat(TAG_HTML_START,"\n",TAG_FONT_START," ", ATTR_FACE,"\"", fontName, "\">"));
                html = html.Replace(TAG_HTML_END, String.Concat(TAG_FONT_END,"\n", TAG_HTML_END));
            }
            return html;
        }

        /// <summary>
        /// Puts the start() script before each "&lt;body" and the player object before
        /// "&lt;/body&gt;"; a page without those exact tags is returned with nothing inserted.
        /// </summary>
        public static string InsertMPlayerStartScript(string html,string file)
        {
            html = html.Replace(TAG_BODY_OPEN, 
                                    String.Concat(  "<script type=\"text/javascript\">\n",
                                                    "function start(file){\n",
                                                    "    if (player.PlayState == 3 && player.url == file)\n",
                                                    "    {\n",
                                                    "        player.controls.stop();\n",
                                                    "    }\n",
                                                    "    else\n",
                                                    "    {\n",
                                                    "        player.url = \"file://\" + file;\n",
                                                    "        player.CurrentPosition = 0;\n",
                                                    "        player.controls.play();\n",
                                                    "    }\n",
                                                    "}\n",
                                                    "</script>\n",
                                                    TAG_BODY_OPEN));

            html = InsertMPlayerObjTag(html, file);

            return html;

        }

        /// <summary>
        /// Adds a line break and the name right-aligned just before each "&lt;/body&gt;"; without
        /// "&lt;/body&gt;" the page is unchanged.
        /// </summary>
        public static string InsertQuotation(string html,string name)
        {
            string code = String.Concat(TAG_BR, TAG_DIV_RIGHT_START, name, TAG_DIV_END, TAG_BODY_END);
            return html.Replace(TAG_BODY_END, code);
        }

        private static string InsertMPlayerObjTag(string html,string file)
        {            
            // The sound object goes at the end of the body, so the player appears below the page
            // content.
            html = html.Replace(TAG_BODY_END, getObjectTagForSound(file) + TAG_BODY_END);
            return html;

        }

        /// <summary>
        /// サウンド用mplayer起動オブジェクトを返す
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string getObjectTagForSound(string file)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TAG_OBJECT_START);
            sb.Append(ATTR_ID).Append(VAL_PLAYER).Append(" ");
            sb.Append(ATTR_WIDTH).Append(VAL_MAXSIZE).Append(" ");
            sb.Append(ATTR_HEIGHT).Append(VAL_MP_STATUSBAR_HEIGHT).Append(" ");
            sb.Append(ATTR_CLASSID).Append(VAL_MPLAYERID).Append(TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM).Append(ATTR_NAME).Append(VAL_URL);
            sb.Append(" ").Append(ATTR_VALUE).Append("\"").Append(file).Append("\"").Append(TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM).Append(ATTR_NAME).Append(VAL_AUTOSTART);
            sb.Append(" ").Append(ATTR_VALUE).Append(VAL_FALSE).Append(TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM).Append(ATTR_NAME).Append(VAL_ENABLE_CMENU);
            sb.Append(" ").Append(ATTR_VALUE).Append(VAL_FALSE).Append(TAG_CLOSE).Append("\n");
            sb.Append(TAG_OBJECT_END).Append("\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns false for null or empty. It returns true at once if "&lt;img" (lower case)
        /// appears; otherwise tags and line breaks are removed and true means text remains.
        /// </summary>
        public static bool isExistInputTitle(string title)
        {
            bool isExist = false;
            if (!string.IsNullOrEmpty(title))
            {
                if (title.Contains(TAG_IMG))
                {
                    isExist = true;
                }
                else
                {
                    Regex regTag = new Regex(PTRN_TAG_DELETE, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    // For example "<b></b>\r\n" becomes "" and gives false, while "<b> </b>"
                    // leaves a space and gives true.
                    title = regTag.Replace(title, "");
                    title = title.Replace("\r", "").Replace("\n", "");
                    if(!string.IsNullOrEmpty(title))
                    {
                        isExist = true;
                    }
                }
            }
            return isExist;
        }
    }

    /// <summary>
    /// 画像表示用html作成クラス
    /// </summary>
    public class ImageHtml : CommonHtml
    {
        /// <summary>
        /// 画像表示用html作成メソッド
        /// </summary>
        /// <param name="aTitle"></param>
        /// <param name="dstFile"></param>
        /// <returns></returns>
        public static string Create(string aTitle, string dstFile)
        {

            // The title and path are inserted as given, with no HTML encoding.
            StringBuilder sb = new StringBuilder();
            sb.Append(CommonHtml.TAG_HTML_START).Append("\n");
            sb.Append(CommonHtml.TAG_BODY_START).Append("\n");

            // With a title, it goes both into a title element and into the body text, followed by
            // a line break before the image.
            if (!string.IsNullOrEmpty(aTitle))
            {
                sb.Append(CommonHtml.TAG_TITLE_START).Append(aTitle).Append(CommonHtml.TAG_TITLE_END);
                sb.Append("\n").Append(aTitle).Append(CommonHtml.TAG_BR).Append("\n");
            }

            // The img tag is closed with ">" before the following "</body>".
            sb.Append(TAG_IMG).Append(" ").Append(ATTR_SRC).Append("\""); 
            sb.Append(dstFile).Append("\"").Append(CommonHtml.TAG_CLOSE).Append("\n");

            sb.Append(CommonHtml.TAG_BODY_END).Append("\n");
            sb.Append(CommonHtml.TAG_HTML_END).Append("\n");
            return sb.ToString();
        }
    }

    /// <summary>
    /// ムービー用html作成メソッド
    /// </summary>
    public class MovieHtml : CommonHtml
    {
        /// <summary>
        /// Same page frame as ImageHtml, but the body holds a full-size player object that starts
        /// playing at once, stretches to fit, shows full controls and has its context menu off.
        /// </summary>
        public static string Create(string aTitle, string dstFile)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(CommonHtml.TAG_HTML_START).Append("\n");
            sb.Append(CommonHtml.TAG_BODY_START).Append("\n");

            if (!string.IsNullOrEmpty(aTitle))
            {
                sb.Append(CommonHtml.TAG_TITLE_START).Append(aTitle).Append(CommonHtml.TAG_TITLE_END);
                sb.Append("\n").Append(aTitle).Append(CommonHtml.TAG_BR).Append("\n");
            }

            // TAG_OBJECT_START already ends in a space, so this gives two spaces before id=; HTML
            // treats them as one.
            sb.Append(TAG_OBJECT_START).Append(" ");
            sb.Append(ATTR_ID).Append(VAL_PLAYER).Append(" ");
            sb.Append(ATTR_WIDTH).Append(VAL_MAXSIZE).Append( " ");
            sb.Append(ATTR_HEIGHT).Append( VAL_MAXSIZE).Append(" ");
            sb.Append(ATTR_CLASSID).Append(VAL_MPLAYERID).Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM);
            sb.Append(ATTR_NAME).Append(VAL_URL).Append(" ");
            sb.Append(ATTR_VALUE).Append("\"").Append(dstFile).Append("\"").Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM);
            sb.Append(ATTR_NAME).Append(VAL_AUTOSTART).Append(" ");
            sb.Append(ATTR_VALUE).Append(VAL_TRUE).Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM);
            sb.Append(ATTR_NAME).Append(VAL_STRETCHTOFIT).Append(" ");
            sb.Append(ATTR_VALUE).Append(VAL_TRUE).Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM);
            sb.Append(ATTR_NAME).Append(VAL_ENABLE_CMENU).Append(" ");
            sb.Append(ATTR_VALUE).Append(VAL_FALSE).Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_PARAM);
            sb.Append(ATTR_NAME).Append(VAL_UIMODE).Append(" ");
            sb.Append(ATTR_VALUE).Append(VAL_FULL).Append(CommonHtml.TAG_CLOSE).Append("\n");
            sb.Append(TAG_OBJECT_END).Append("\n");

            sb.Append(CommonHtml.TAG_BODY_END).Append("\n");
            sb.Append(CommonHtml.TAG_HTML_END).Append("\n");

            return sb.ToString();
        }
    }

    /// <summary>
    /// エラー表示用html作成クラス
    /// </summary>
    public class ErrorHtml : CommonHtml
    {
        /// <summary>
        /// html文字列必要メソッド
        /// </summary>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public static string Create(string aMsg)
        {
            // The message is placed between <html> and </html> only, with no body element, and is
            // not encoded.
            return CommonHtml.TAG_HTML_START + aMsg + CommonHtml.TAG_HTML_END;
        }
    }
}
