/*
 * A single-line text box for the compound search window, placed beside a LabelExtAdvSrch at x=265.
 * Its width leaves a 50-pixel right margin: with parentWidth 600 it is 600 - (265 + 50) = 285, and
 * the right anchor then stretches it with the parent. Input is limited to 256 characters. Attr and
 * Kf only carry values for the code that reads the search form.
 */
using System.Windows.Forms;
using JetKWLib;

namespace OneSwingViewer
{
    /// <summary>
    /// 複合検索に使用するテキストボックスクラス
    /// </summary>
    public class TextBoxExtAdvSrch : TextBoxExt
    {
        #region member
        /// <summary>属性</summary>
        private string attr;
        /// <summary>KF</summary>
        private KF kf;
        #endregion
        #region プロパティ
        public string Attr
        {
            get { return attr; }
            set { attr = value; }
        }

        public KF Kf
        {
            get { return kf; }
            set { kf = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="top">Topの座標</param>
        /// <param name="parentWidth"> の横</param>
        public TextBoxExtAdvSrch(int top, int parentWidth)
        {
            this.Top = top;
            this.Left = 265;
            this.Text = "";
            this.Height = 21;
            this.Width = parentWidth - (this.Left + 50);
            this.Enabled = true;
            this.Visible = true;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TabStop = false;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.MaxLength = 256;
            this.Multiline = false;
            this.WordWrap = false;
        }
     }
}
