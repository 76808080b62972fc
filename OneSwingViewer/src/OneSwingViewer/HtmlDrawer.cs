/*
 * Draws a small HTML-like fragment on one line inside a rectangle. DrawHtml first has Parse split
 * the markup into CHtmlData elements held in mElm, then walks them left to right with a running x
 * position. Image elements draw a recoloured picture fitted to the height; sup and sub elements
 * draw their text at two-thirds size, at the top or in the lower half; every other element draws
 * its trailing text in the given font. mElm is shared instance state refilled by every call, so
 * one instance draws one fragment at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Web;

namespace OneSwingViewer
{
    /// <summary>
    /// モジファイドHTMLを描画するクラス
    /// </summary>
    public class HtmlDrawer : CommonHtml
    {
        /// <summary>
        /// HTMLを描画する
        /// </summary>
        /// <param name="aHtml">HTML</param>
        /// <param name="aFont">フォント</param>
        /// <param name="aRC">領域</param>
        /// <param name="aGrap">描画先</param>
        public void DrawHtml(string aHtml, Font aFont, Rectangle aRC, Graphics aGrap, Brush aBrsh, StringFormat sf)
        {
            // The shorter overloads default isSelectedItem to false and the gap after each image
            // to 3.
            DrawHtml(aHtml, aFont, aRC, aGrap, aBrsh, sf, false);
        }
        public void DrawHtml(string aHtml, Font aFont, Rectangle aRC, Graphics aGrap, Brush aBrsh, StringFormat sf, int aImageMargin)
        {
            DrawHtml(aHtml, aFont, aRC, aGrap, aBrsh, sf, false, aImageMargin);
        }
        /// <summary>
        /// HTMLを描画する
        /// </summary>
        /// <param name="aHtml">HTML</param>
        /// <param name="aFont">フォント</param>
        /// <param name="aRC">領域</param>
        /// <param name="aGrap">描画先</param>
        /// <param name="isSelectedItem">選択項目を表すか</param>
        public void DrawHtml(string aHtml, Font aFont, Rectangle aRC, Graphics aGrap, Brush aBrsh, StringFormat sf, bool isSelectedItem)
        {
            DrawHtml(aHtml, aFont, aRC, aGrap, aBrsh, sf, isSelectedItem, 3);
        }
        public void DrawHtml(string aHtml, Font aFont, Rectangle aRC, Graphics aGrap, Brush aBrsh, StringFormat sf, bool isSelectedItem, int aImageMargin)
        {
            // aLeft is the x cursor; each drawn piece advances it by its measured width, so pieces
            // appear in markup order.
            int aLeft = aRC.X;

            // いろいろなタグを含む HTML を解析する。
            Parse(aHtml);

            // 次のタグを見て、出力位置を決める。
            foreach (CHtmlData E in mElm)
            {
                // Text after a closing tag belongs to that tag's element. "sub>2</sub>O" parses to
                // tag "sub" with data "2" and tag "/sub" with data "O"; the second falls to the
                // default branch and is drawn in the normal font.
                switch (E.mTag.ToLower())
                {
                    case IMG:       // 図形コード
                        // SRCには画像が格納されているフォルダ名またはリソース名管理名称が格納されている
                        int srcIndex = E.getIndex(SRC);
                        Image image = null;
                        // The SRC value is passed to ImageControl.getImage; with no SRC attribute
                        // or no image returned, only the element's text is drawn.
                        if(srcIndex != -1) image = ImageControl.getImage(E.mValue[srcIndex]);

                        if (image != null)
                        {
                            int imageHeight = image.Height;
                            int imageWidht = image.Width;

                            // Images taller than the area are scaled down keeping their aspect
                            // ratio: a 40x20 image in a 16-pixel-high area gets rate 0.8 and is
                            // drawn at 32x16. Shorter images keep their size.
                            if (image.Height > aRC.Height)
                            {
                                imageHeight = aRC.Height;
                                float rate = imageHeight / (float)image.Height;
                                imageWidht = (int)(image.Width * rate);
                            }

                            // This vertical offset is computed from the drawn image height.
                            int inTopPadding = (aRC.Height - imageHeight) / 2 - 2;

                            // 図形をちょっと様子を見ながら表示してみる。
                            Rectangle imageArea = new Rectangle(
                                aLeft + 5, aRC.Y + inTopPadding,
                                imageWidht, imageHeight);
                            aGrap.InterpolationMode = InterpolationMode.Default;

                            // Black pixels of the image are drawn in the text colour, or in the
                            // highlight text colour when the item is selected, so icons match the
                            // text beside them.
                            ImageAttributes model = null;
                            if (isSelectedItem)
                                model = getImageAttributes(SystemColors.HighlightText);
                            else
                                model = getImageAttributes(SystemColors.WindowText);

                            aGrap.DrawImage(image,
                                imageArea, 0, 0, image.Width, image.Height,
                                GraphicsUnit.Pixel, model);

                            // The cursor moves by the drawn width plus aImageMargin.
                            aLeft += imageWidht + aImageMargin;

                            // The image returned by getImage is disposed here once drawn, so this
                            // method owns it.
                            image.Dispose();
                        }

                        if (!string.IsNullOrEmpty(E.mData))
                        {
                            // Text after an img tag is drawn to the right of the picture in the
                            // normal font; like every text piece, it goes through sepSurrogatePair
                            // and then HtmlDecode before drawing and measuring.
                            string srcData = sepSurrogatePair(E.mData);
                            srcData = HttpUtility.HtmlDecode(srcData);
                            Rectangle drawRectangle = new Rectangle(aLeft, aRC.Y, aRC.Width, aRC.Height);
                            aGrap.DrawString(srcData, aFont, aBrsh, drawRectangle, sf);
                            Size drawSize = new Size(drawRectangle.Width, drawRectangle.Height);
                            aLeft += TextRenderer.MeasureText(aGrap, srcData, aFont, drawSize, TextFormatFlags.NoPadding).Width;
                        }
                        continue;
                    case SUP: // 上付き文字
                        if (string.IsNullOrEmpty(E.mData)) continue;
                        string supData = sepSurrogatePair(E.mData);
                        supData = HttpUtility.HtmlDecode(supData);

                        // Superscript text uses two-thirds of the font size in pixel units and is
                        // drawn from the top of the area.
                        Font supFont = new Font(aFont.FontFamily, aFont.Size * 2 / 3, aFont.Style, GraphicsUnit.Pixel);
                        Rectangle supRectangle = new Rectangle(aLeft, aRC.Y, aRC.Width, aRC.Height);
                        aGrap.DrawString(supData, supFont, aBrsh, supRectangle, sf);
                        Size supSize = new Size(supRectangle.Width, supRectangle.Height);
                        aLeft += TextRenderer.MeasureText(aGrap, supData, supFont, supSize, TextFormatFlags.NoPadding).Width;
                        continue;

                    case SUB: // 下付き文字
                        if (string.IsNullOrEmpty(E.mData)) continue;
                        string subData = sepSurrogatePair(E.mData);
                        subData = HttpUtility.HtmlDecode(subData);

                        Font subFont = new Font(aFont.FontFamily, aFont.Size * 2 / 3, aFont.Style, GraphicsUnit.Pixel);
                        Rectangle subRectangle = new Rectangle(aLeft, aRC.Y, aRC.Width, aRC.Height);
                        // Subscript text has the same reduced size but starts half the area height
                        // lower.
                        subRectangle.Y += subRectangle.Height / 2;
                        aGrap.DrawString(subData, subFont, aBrsh, subRectangle, sf);
                        Size subSize = new Size(subRectangle.Width, subRectangle.Height);
                        aLeft += TextRenderer.MeasureText(aGrap, subData, subFont, subSize, TextFormatFlags.NoPadding).Width;
                        continue;
                    default:
                        break;
                }
                // 最後に文字を表示してやる。
                if (!string.IsNullOrEmpty(E.mData))
                {
                    string data = sepSurrogatePair(E.mData);
                    data = HttpUtility.HtmlDecode(data);
                    // The width here shrinks by the space already used, unlike the IMG, SUP and
                    // SUB cases, which keep the full area width.
                    Rectangle drawRectangle = new Rectangle(aLeft, aRC.Y, aRC.Right - aLeft, aRC.Height);
                    aGrap.DrawString(data, aFont, aBrsh, drawRectangle, sf);
                    Size drawSize = new Size(drawRectangle.Width, drawRectangle.Height);
                    aLeft += TextRenderer.MeasureText(aGrap, data, aFont, drawSize, TextFormatFlags.NoPadding).Width;
                }
            }
        }
       
        /// <summary>
        /// カラー情報からImageAttributesを取得する
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private ImageAttributes getImageAttributes(Color color)
        {
            // The first ColorMap maps Color.Black to the requested colour, so only exactly black
            // pixels change.
            ColorMap[] colorMap = new ColorMap[]
            {
                new ColorMap(),
                new ColorMap()
            };

            colorMap[0].NewColor = color;
            colorMap[0].OldColor = Color.Black;

            ImageAttributes model= new ImageAttributes();
            model.SetRemapTable(colorMap);
            return model;

        }
        
        /// <summary>
        /// HTML 文字リテラルの中にあるスペースを RS にコンバートする。
        /// </summary>
        private string ConveSpaceCodeInLiteral(string aStr)
        {
            // Spaces inside quoted text are hidden as U+0019 so that Parse's split on ' ' does not
            // cut a quoted attribute value: src="a b.png" stays one token, and
            // ConveControlCodeInLiteral later restores the space. A literal ends at the next
            // occurrence of the same quote character; an unclosed one runs to the end of the
            // string.
            char[] C = { '\'', '"' };
            int ii = 0;
            while (true)
            {
                if (ii >= aStr.Length)
                    break;

                // (1) リテラルの開始をみつける。
                ii = aStr.IndexOfAny(C, ii);
                if (ii == -1)   // 文字リテラルがみつからず終了
                    break;

                // (2) リテラルの終端位置を探す。
                int ee = aStr.IndexOf(aStr[ii++], ii);
                if (ee == -1)   // 文字リテラルの終わりがみつからず HTML がおかしい。
                    ee = aStr.Length;

                // (3) スペースをコンバートする。
                string work = aStr.Substring(ii, ee - ii).Replace(" ", "\u0019");
                // Each space is replaced by exactly one character, so the length is unchanged, ee
                // is still the closing quote's index, and scanning resumes just after it.
                aStr = aStr.Substring(0, ii) + work + aStr.Substring(ee);

                // (4) ポインタ位置調整
                ii = ee + 1;

            }
            return (aStr);
        }

        /// <summary>
        /// HTML 文字リテラルの中にある RS を SP に戻す。
        /// </summary>
        private string ConveControlCodeInLiteral(string aStr)
        {
            return (aStr.Replace("\u0019", " "));
        }

        /// <summary>
        /// モジファイドHTMLを解析する
        /// </summary>
        /// <param name="aHtml">モジファイドHTML</param>
        private void Parse(string aHtml)
        {
            // Any exception stops parsing silently and leaves the elements added so far in mElm; a
            // null aHtml therefore leaves the list empty.
            try
            {
                // コレクション初期化
                mElm.Clear();

                // タグで始まっていなければ HTML タグで囲む。
                string strHtml;
                if (aHtml.StartsWith("<"))
                    strHtml = aHtml;
                else
                    strHtml = TAG_HTML_START + aHtml + TAG_HTML_END;

                // 文字リテラル中にあるスペース区切りリテラルを RS にコンバートする。
                strHtml = ConveSpaceCodeInLiteral(strHtml);

                // "<"で分割
                string[] tags = strHtml.Split('<');
                // Each piece of the split on '<' has the form "tag attributes>text"; empty pieces,
                // such as the one before a leading '<', are skipped.
                for (int i = 0; i < tags.Length; i++)
                {
                    if (!string.IsNullOrEmpty(tags[i]))
                    {
                        CHtmlData E = new CHtmlData();
                        string[] no = tags[i].Split('>');

                        while (no[0].Contains(" =")) no[0] = no[0].Replace(" =", "=");
                        while (no[0].Contains("= ")) no[0] = no[0].Replace("= ", "=");
                        
                        // タグの後ろに属性があったら設定する。
                        string[] no2 = no[0].Split(' ');
                        E.mTag = no2[0];  // タグ部分を設定する。
                        // The arrays get one slot per space-separated token after the tag name.
                        E.mAttriute = new string[no2.Length -1];
                        E.mValue = new string[no2.Length -1];

                        for (int j = 1; j < no2.Length; j++)
                        {
                            string[] no3 = no2[j].Split('=');
                            E.mAttriute[j - 1] = no3[0].Trim();
                            // Values are trimmed of surrounding quotes; a token without '=' gets
                            // an empty value.
                            E.mValue[j - 1] = (no3.Length > 1 ? no3[1] : "").Trim().Trim('"').Trim('\'');
                            E.mValue[j - 1] = ConveControlCodeInLiteral(E.mValue[j - 1]);
                        }

                        // データを設定する。
                        string splitStr = (no.Length == 1) ? "" : no[1];
                        E.mData = ConveControlCodeInLiteral(splitStr);

                        // リストに追加する。
                        mElm.Add(E);
                    }
                }
            }
            catch (Exception)
            {
                // 変換失敗
            }
        }

        /// <summary>
        /// サロゲートペアの分割
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public string sepSurrogatePair(string target)
        {
            // Finds each numeric character reference that ends in ';' and replaces it with sep's
            // result. The scan then resumes after the replacement, so a rewritten pair is not
            // scanned again. A prefix with no later ';' ends the scan.
            string rtnStr = target;
            int start = 0;

            while (true)
            {
                start = rtnStr.IndexOf(NUMERIC_CHARACTER_REFERENCE_START, start);
                if (start == -1)
                    break;

                int end = rtnStr.IndexOf(";", start);
                if (end == -1)
                    break;

                end++;

                string target1 = rtnStr.Substring(start, end - start);

                string replacedStr = sep(target1);

                rtnStr = rtnStr.Substring(0, start) + replacedStr + rtnStr.Substring(end);

                start += replacedStr.Length;
            }
            return rtnStr;
        }

        /// <summary>
        /// サロゲートペアを分割し、数値文字参照に変換します
        /// </summary>
        /// <param name="target">変換元が格納された文字列</param>
        /// <returns></returns>
        private string sep(string target)
        {
            // エラーケースはそのままの値
            if (string.IsNullOrEmpty(target))
                return target;

            // エラーケースはそのままの値
            if (!target.StartsWith(NUMERIC_CHARACTER_REFERENCE_START))
                return target;

            // エラーケースはそのままの値
            if (!target.EndsWith(";"))
                return target;

            // 必要な値だけ生成
            string target1 = target.Substring(3, target.Length - 4);

            // 16進数から10進数に変換
            int number = int.Parse(target1, System.Globalization.NumberStyles.HexNumber);

            // 0xFFFF 以下の場合はサロゲートペアじゃない
            if (number <= 0xffff)
                return target;

            // サロゲートペアの計算
            number -= 0x10000;

            // 上位サロゲート
            int upper = (int)Math.Floor((decimal)(number / 1024));
            // sep drops a three-character prefix and the final ';', then parses the rest as hex.
            // Taking 0x1F600: 0x1F600 - 0x10000 = 62976, 62976 / 1024 = 61, and 61 + 55296
            // (0xD800) gives the high surrogate 0xD83D.
            upper += 55296;

            // 下位サロゲート
            int under = number % 1024;
            // 62976 % 1024 = 512, and 512 + 56320 (0xDC00) gives 0xDE00, so one reference becomes
            // two references with hex D83D and DE00.
            under += 56320;

            // 数値文字参照を組み立てる
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Hex digits are written in uppercase. Values up to 0xFFFF were returned unchanged
            // above, and a body that is not hex makes int.Parse throw.
            sb.Append(NUMERIC_CHARACTER_REFERENCE_START);
            sb.Append(upper.ToString("X"));
            sb.Append(";");
            sb.Append(NUMERIC_CHARACTER_REFERENCE_START);
            sb.Append(under.ToString("X"));
            sb.Append(";");

            return sb.ToString();
        }

        /// <summary>
        /// 解析データを管理するリスト
        /// </summary>
        private List<CHtmlData> mElm = 
            new List<CHtmlData>();
    }
}
