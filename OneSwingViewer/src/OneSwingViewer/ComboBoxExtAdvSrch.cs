/*
 * A drop-down box for the compound search window whose face shows its text drawn as HTML, not as
 * plain item text. The constructor fixes the layout beside a label column, adds the text as the
 * single selected item and hooks an owner-draw handler. That handler paints this.Text, not the
 * item being drawn, through HtmlDrawer. Attr, Kf and KeyWord only store values for the code that
 * builds and reads the search form.
 */
using System.Windows.Forms;
using System.Drawing;
using JetKWLib;

namespace OneSwingViewer
{
    /// <summary>
    /// 複合検索で使用するコンボボックスクラス
    /// </summary>
    public class ComboBoxExtAdvSrch : ComboBoxExt
    {
        #region member
        /// <summary>属性</summary>
        private string attr;
        /// <summary>KF</summary>
        private KF kf;
        /// <summary>KeyWord</summary>
        private string keyWord;        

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

        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text"></param>
        /// <param name="top"></param>
        /// <param name="parentWidth"></param>
        public ComboBoxExtAdvSrch(string text, int top, int parentWidth)
        {
            this.Text = text;
            // A DropDownList box shows only its selected item, so the text is also added as the
            // single item and selected; index 0 is always valid right after construction.
            this.Items.Add(text);
            this.SelectedIndex = 0;
            this.Top = top;
            this.Left = 265;
            this.Height = 21;
            // The box starts at x=265 and leaves a 50-pixel right margin; with parentWidth 600 the
            // width is 600 - (265 + 50) = 285, and the right anchor then stretches it with the
            // parent.
            this.Width = parentWidth - (this.Left + 50);
            this.Enabled = true;
            this.Visible = true;
            this.FlatStyle = FlatStyle.Standard;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // The drop-down list is one pixel tall, so opening it shows almost nothing and the box
            // works as a display field.
            this.DropDownHeight = 1;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // OwnerDrawFixed is what makes the DrawItem handler below run; without it the HTML
            // source would show as raw text.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(this.ComboBoxExtAdvSrch_DrawItem);
            this.DroppedDown = false;
            this.TabStop = false;
        }

        /// <summary>
        /// HTMLファイルを表示するよう拡張したdrawItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxExtAdvSrch_DrawItem(object sender, DrawItemEventArgs e)
        {
            
            Rectangle r = e.Bounds;
            // The bounds are moved 2 pixels down before the HTML is drawn, to shift the text lower
            // inside the box.
            r.Y += 2;      //少し下にずらす
            new HtmlDrawer().DrawHtml(this.Text, e.Font, r, e.Graphics, new SolidBrush(SystemColors.WindowText), StringFormat.GenericDefault,0);           
         }              
    }
}
