/*
 * Shared constants for the viewer: single characters and their string forms, file extensions,
 * language codes, protocol prefixes and two pixel-sized fonts. Every field is const or static
 * readonly, so callers read them through the class name with no setup.
 */
using System.Drawing;
public class CommonDef
{
	public const int DEFAULT_CONTENTNO = -1;
	public const char CHR_EQUAL		= '=';
	public const char CHR_COMMA		= ',';	
	public const char CHR_SQ		= '\'';
	public const char CHR_DQ		= '\"';	
	public const char CHR_AND		= '&';
	/// <summary>
	/// The ideographic full-width space (U+3000) is a different character from the half-width space
	/// below, so code that treats both as blanks must test each one.
	/// </summary>
	public const char CHR_FULL_SPACE= '　';
	public const char CHR_HALF_SPACE= ' ';	
	public const char CHR_FILE_SEPARATOR = '\\';	
	public const char CHR_PAREN_CLOSE	= ')';	
	public const char CHR_NULL		= '\0';	
	public const char CHR_SHARP		= '#';	
	public const char CHR_DOT		= '.';	
	public const char CHR_SC		= ';';	
	public const char CHR_TAB		= '\t';	
	public const char CHR_CR		= '\r';	
	public const char CHR_LF		= '\n';	
	public const char CHR_BRACKET_OPEN	= '[';
	public const char CHR_BRACKET_CLOSE	= ']';

	public const string BLANK = "";
	public const string SPACE = " ";
	public const string SPACE_LITERAL		= "＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠";	

	public const string AT_DOLLER_AT		="@$@";
	/// <summary>
	/// Both this and STR_ESCAPE hold the same single backslash.
	/// </summary>
	public const string STR_FILE_SEPARATOR	= "\\";	
	public const string STR_ESCAPE			= "\\";	
	public const string STR_EQUAL			= "=";	
	public const string STR_HYPHEN			= "-";	
	/// <summary>
	/// Two slashes, unlike STR_SLASH.
	/// </summary>
	public const string STR_SEPARATOR		= "//";	
	public const string STR_SLASH			= "/";	
	public const string STR_NULL			= "\0";	
	public const string STR_SQ				= "\'";
	public const string STR_SC				= ";";	
	public const string STR_DQ				= "\"";	
	public const string STR_SHARP			= "#";	
	public const string STR_AST				= "*";	
	public const string STR_PLUS			= "+";	
	public const string STR_CRLF			= "\r\n";	
	public const string STR_CR				= "\r";	
	public const string STR_LF				= "\n";	
	/// <summary>
	/// Two characters, a backslash and the letter n, not a line feed like STR_LF.
	/// </summary>
	public const string STR_ESCLF			= "\\n";
	public const string STR_PAREN_CLOSE		= ")";	
	public const string STR_BRACKET_OPEN	= "[";
	public const string STR_BRACKET_CLOSE	= "]";

	public const string STR_DOT_SLASH		= "./";
	public const string STR_DOT				= ".";

	/// <summary>
	/// Length 3 matches a drive prefix such as "C:\".
	/// </summary>
	public const int DRV_LETTER_LEN = 3;

	/// <summary>
	/// Both fonts are built once and shared by all callers, so disposing one breaks every later
	/// use. GraphicsUnit.Pixel makes the size 13 pixels, not points.
	/// </summary>
	public static readonly Font FONT_MS_GHOTHIC = new Font("ＭＳ ゴシック", 13, FontStyle.Regular, GraphicsUnit.Pixel);
	public static readonly Font FONT_ARIAL_UNI_MS = new Font("Arial Unicode MS", 13, FontStyle.Regular, GraphicsUnit.Pixel);
	public const string VIEW_FONT_DEFAULT = "<標準>";

	/// <summary>
	/// Each extension includes its leading dot, and some formats have two spellings, such as .html
	/// and .htm, or .mpg and .mpeg.
	/// </summary>
	public const string EXTN_HTML	= ".html";
	public const string EXTN_HTM	= ".htm";
	public const string EXTN_JKWC	= ".jkwc";
	public const string EXTN_JPG	= ".jpg";
	public const string EXTN_GIF	= ".gif";
	public const string EXTN_MPG	= ".mpg";
	public const string EXTN_WAV	= ".wav";
	public const string EXTN_MHT	= ".mht";
	public const string EXTN_CSS	= ".css";
	public const string EXTN_WMV	= ".wmv";
	public const string EXTN_MPEG	= ".mpeg";
	public const string EXTN_MP3	= ".mp3";
	public const string EXTN_WAVE	= ".wave";
	public const string EXTN_OSW	= ".osw";

	public const string CTRL_C = "^c";

	public const string DEV_CERTIFICATION_KEY = "jalbero";
	public const string FMV_CERTIFICATION_KEY = "PELVITIA";
	public const string FREE_CERTIFICATION_KEY = "FREE";

	/// <summary>
	/// Two-letter language codes.
	/// </summary>
	public const string LANG_NAME_JPN	= "ja";
	public const string LANG_NAME_ENG	= "en";

    /// <summary>
    /// Each prefix already ends in "//", so the text after it can be appended directly.
    /// </summary>
    public const string PROTOCOL_FILE = "file://";
    public const string PROTOCOL_HTTP = "http://";

    public CommonDef()
	{
	}
}

/// <summary>
/// 表示文字サイズ（ブラウザのズーム段階 0～4）
/// </summary>
public enum FONTSIZE { MIN, SMALL, MIDDLE, LARGE, MAX }

/// <summary>
/// 一覧の文字サイズ（ピクセル）
/// </summary>
public enum FONTSIZE_PIX { MIN = 10, SMALL = 12, MIDDLE = 13, LARGE = 16, MAX = 20 }
