/*
 * Holds the installer's shared constants: single characters and strings for separators, quotes,
 * escapes and line breaks, file extensions, a default install path, a key string, language codes,
 * a file URL prefix and one shared font. Every member is const or static readonly, so callers read
 * them through the class name without needing an instance.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Management;

public class CommonDef {
	public const int	DEFAULT_CONTENTNO	= -1;
	public const char	CHR_EQUAL			= '=';
	public const char	CHR_COMMA			= ',';
	public const char	CHR_SQ				= '\'';
	public const char	CHR_DQ				= '"';
	public const char	CHR_AND				= '&';
	/// <summary>
	/// Full-width ideographic space, a different character from the ASCII space below, so text
	/// holding either must be checked for each separately.
	/// </summary>
	public const char	CHR_FULL_SPACE		= '　';
	public const char	CHR_HALF_SPACE		= ' ';
	public const char	CHR_FILE_SEPARATOR	= '\\';
	public const char	CHR_PAREN_CLOSE		= ')';
	public const char	CHR_NULL			= '\0';
	public const char	CHR_SHARP			= '#';
	public const char	CHR_DOT				= '.';
	public const char	CHR_LF				= '\n';
	public const char	CHR_CR				= '\r';
	public const char	CHR_BRACKET_OPEN	= '[';
	public const char	CHR_BRACKET_CLOSE	= ']';

	public const string	ERR_MSG_HEAD		= "MSG_";
	public const string	BLANK 				= "";
	public const string	SPACE 				= " ";
	public const string	SPACE_LITERAL 		= "\x19";
	public const string	AT_DOLLER_AT 		= "@$@";
	public const string	STR_FILE_SEPARATOR 	= "\\";
	public const string	STR_ESCAPE 			= "\\";
	public const string	STR_EQUAL 			= "=";
	public const string	STR_HYPHEN 			= "-";
	public const string	STR_SEPARATOR 		= "//";
	public const string	STR_SLASH 			= "/";
	public const string	STR_NULL 			= "\0";
	public const string	STR_SQ 				= "'";
	public const string	STR_DQ 				= "\"";
	public const string	STR_SHARP 			= "#";
	public const string	STR_AST 			= "*";
	public const string	STR_CRLF			= "\r\n";
	public const string	STR_CR				= "\r";
	/// <summary>
	/// A backslash followed by the letter r, two characters, unlike STR_CR which is the carriage
	/// return itself; STR_LF_LINE pairs with STR_LF the same way.
	/// </summary>
	public const string	STR_CR_LINE			= "\\r";
	public const string	STR_LF				= "\n";
	public const string	STR_LF_LINE			= "\\n";
	public const string	STR_PAREN_CLOSE 		= ")";
	public const string	STR_BRACKET_OPEN		= "[";
	public const string	STR_BRACKET_CLOSE		= "]";

	public const string	EXTN_HTML			= ".html";
	public const string	EXTN_HTM			= ".htm";
	public const string	EXTN_JKWC			= ".jkwc";
	public const string	EXTN_JPG			= ".jpg";
	public const string	EXTN_GIF			= ".gif";
	public const string	EXTN_MPG			= ".mpg";
	public const string	EXTN_WAV			= ".wav";
	public const string	EXTN_MHT			= ".mht";
	public const string	EXTN_CSS			= ".css";

	/// <summary>
	/// Verbatim string, so each backslash is literal; the path ends with a backslash.
	/// </summary>
	public const string	DEFAULT_INSTALL_PATH	= @"x:\Program Files\jalbero\";

	/// <summary>
	/// Static readonly rather than const because Font is an object: it is built once, 13 pixels
	/// high, and shared by every caller, so disposing it anywhere would break all users.
	/// </summary>
	public static readonly Font FONT_MS_GHOTHIC = new Font("ＭＳ ゴシック", 13 , FontStyle.Regular , GraphicsUnit.Pixel);

	public const string	CERTIFICATION_KEY	= "jalbero";

	public const string	LANG_NAME_JPN		= "ja";
	public const string	LANG_NAME_ENG		= "en";
	public const string	PROTOCOL			= "file://";

	public CommonDef() {
	}
}
