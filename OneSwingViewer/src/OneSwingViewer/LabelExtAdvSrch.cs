/*
 * A fixed-size, left-column label for the compound search window. It sits at x=15 and is 250 wide,
 * so it ends at 265, where ComboBoxExtAdvSrch and TextBoxExtAdvSrch begin. It is anchored only
 * top-left, so it keeps its size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OneSwingViewer
{
    /// <summary>
    /// 複合検索ウィンドウに使用するキー項目を表示するラベルクラス
    /// </summary>
    public class LabelExtAdvSrch : Label
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">の表示文字列</param>
        /// <param name="top">Topの座標</param>
        public LabelExtAdvSrch(string text, int top)
        {
            this.Text = text;
            this.Top = top;
            this.Left = 15;
            this.Height = 21;
            this.Width = 250;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.BackColor = Color.Transparent;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
            this.TabIndex = 0;
        }
    }
}
