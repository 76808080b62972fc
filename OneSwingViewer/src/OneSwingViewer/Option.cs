/*
 * Loads the current settings into the dialog, checks them, and writes them back. Callers construct
 * the form and must call init() before showing it. init fills the language and font lists from
 * OptionControl.getInstance().GetOptionInfo() and sets every control from it. The OK path (button
 * or Return key) checks the three numeric limits in turn and stops at the first failure, leaving
 * the dialog open. Only when all three pass does it write every control's value into the
 * OptionInfo fetched from the same call and close. ExecReboot tells the caller afterwards whether
 * a confirmed language change needs a restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Drawing.Text;

namespace OneSwingViewer
{
    public partial class Option : Form
    {
        /// <summary>
        /// Set true only in button_ok_Click, when the chosen culture differs and the user answers
        /// Yes. Nothing here resets it, so a Yes given on an OK attempt that then fails validation
        /// stays true for later attempts.
        /// </summary>
        private bool execReboot = false;
        /// <summary>
        /// Read-only to callers, who check it after the dialog closes to decide whether to restart.
        /// </summary>
        public bool ExecReboot
        {
            get
            {
                return execReboot;
            }
        }

        /// <summary>
        /// Only builds the controls. Lists, selections and text boxes stay empty until init() is
        /// called.
        /// </summary>
        public Option()
        {
            InitializeComponent();
        }

        /// <summary>
        /// オプション画面の初期化
        /// </summary>
        public void init()
        {
            // This instance supplies the three limit text boxes; the helper methods below fetch
            // the OptionInfo again on their own.
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();

            // 言語
            initCultureList();
            // フォント
            initFontList();
            // Both font combos get the same contents, built independently.
            initBrowserFontList();

            // 変換検索モード上限値
            this.textBox_incrSrchLimit.Text = optInfo.IncrementalSearchMax.ToString();
            // 通常検索モード上限値
            this.textBox_nrmlSrchLimit.Text = optInfo.NormalSearchMax.ToString();
            // 合計サーチ件数上限値
            this.textBox_srchTotalLimit.Text = optInfo.SearchTotalMax.ToString();
            // 表示サイズ
            this.readFontSize();
            // 強調表示
            this.readEmphasisTag();

            // Caps each drop-down list at 200 pixels so a long font list scrolls instead of
            // filling the screen.
            this.combo_culture.DropDownHeight = 200;
            this.combo_font.DropDownHeight = 200;
            this.combo_browserFont.DropDownHeight = 200;
        }

        private void initCultureList()
        {
            List<CultureInfo> cultureList = new List<CultureInfo>();
            cultureList.Add(new CultureInfo("ja"));
            cultureList.Add(new CultureInfo("en"));

            this.combo_culture.DataSource = cultureList;
            this.combo_culture.DisplayMember = "DisplayName";
            // CultureInfo equality compares names, so this matches only when the UI culture is
            // exactly "ja" or "en". A specific culture such as "ja-JP" equals neither entry.
            this.combo_culture.SelectedItem = Thread.CurrentThread.CurrentUICulture;
        }
        private void initFontList()
        {
            // Only families that support the Regular style are listed, so a chosen name can always
            // be used to build a regular font.
            FontFamily[] fonts = new InstalledFontCollection().Families;
            List<string> fontList = new List<string>();

            // The default entry is placed first, at index 0, ahead of the installed fonts.
            fontList.Add(CommonDef.VIEW_FONT_DEFAULT);
            for(var i = 0; i < fonts.Length; i++)
            {
                if (fonts[i].IsStyleAvailable(FontStyle.Regular))
                {
                    fontList.Add(fonts[i].Name);
                }
            }
            this.combo_font.DataSource = fontList;
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            // A stored name that is not in the list, such as a font that is no longer installed,
            // matches no item.
            this.combo_font.SelectedItem = optInfo.ViewFontName;
        }

        /// <summary>
        /// Uses its own list instance rather than sharing initFontList's. Two combos bound to one
        /// list object share a binding position, so choosing in one would move the other.
        /// </summary>
        private void initBrowserFontList()
        {
            FontFamily[] fonts = new InstalledFontCollection().Families;
            List<string> fontList = new List<string>();

            fontList.Add(CommonDef.VIEW_FONT_DEFAULT);
            for (var i = 0; i < fonts.Length; i++)
            {
                if (fonts[i].IsStyleAvailable(FontStyle.Regular))
                {
                    fontList.Add(fonts[i].Name);
                }
            }
            this.combo_browserFont.DataSource = fontList;

            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            this.combo_browserFont.SelectedItem = optInfo.BrowserFontName;
        }

        /// <summary>
        /// Checks the one radio that matches the stored size. For a value outside the five cases,
        /// no radio is checked, and writeFontSize then leaves the stored size unchanged.
        /// </summary>
        private void readFontSize()
        {
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            switch (optInfo.ViewFontSize)
            {
                case FONTSIZE.MIN:
                    this.radio_min.Checked = true;
                    break;
                case FONTSIZE.SMALL:
                    this.radio_small.Checked = true;
                    break;
                case FONTSIZE.MIDDLE:
                    this.radio_middle.Checked = true;
                    break;
                case FONTSIZE.LARGE:
                    this.radio_large.Checked = true;
                    break;
                case FONTSIZE.MAX:
                    this.radio_max.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Exactly one of the two emphasis radios ends up checked.
        /// </summary>
        private void readEmphasisTag()
        {
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            if (optInfo.EmphasisTag)
            {
                this.radio_empOn.Checked = true;
            }
            else
            {
                this.radio_empOff.Checked = true;
            }
        }

        /// <summary>
        /// デフォルトボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_default_Click(object sender, EventArgs e)
        {
            // デフォルトの設定
            this.combo_culture.SelectedIndex = 0;
            // These values only reset the controls, and nothing is stored until OK. They still
            // pass through the same range checks there.
            this.textBox_incrSrchLimit.Text = 30.ToString();
            this.textBox_nrmlSrchLimit.Text = 100.ToString();
            this.textBox_srchTotalLimit.Text = 5000.ToString();
            this.radio_middle.Checked = true;
            // The selection uses the family name of each CommonDef font, so it can match only when
            // that family is installed and listed.
            this.combo_font.SelectedItem = CommonDef.FONT_ARIAL_UNI_MS.FontFamily.Name;
            this.combo_browserFont.SelectedItem = CommonDef.FONT_MS_GHOTHIC.FontFamily.Name;
            this.radio_empOn.Checked = true;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // 言語変更の場合、リブートの確認を行う
            string selectLanguage = ((CultureInfo)this.combo_culture.SelectedItem).Name;
            // Compares full culture names. For example, a current culture of "ja-JP" against a
            // selected "ja" counts as a change and triggers the prompt.
            if (!Thread.CurrentThread.CurrentUICulture.Name.Equals(selectLanguage))
            {
                // Any answer other than Yes leaves execReboot as it was; the other settings are
                // still saved below.
                ConfirmForm confirmForm = new ConfirmForm(MsgControl.getInstance().Get("INFO_REBOOT_MSG"), MsgControl.getInstance().Get("INFO_REBOOT_TITLE"));
                if (confirmForm.ShowDialog() == DialogResult.Yes)
                {
                    execReboot = true;
                }
            }

            // Each check shows its own message and returns false. The return happens before any
            // write, so a failed OK stores nothing and reports only the first bad field.
            if (!setIncrementalSearchMax())
            {
                return;
            }

            if (!setNormalSearchMax())
            {
                return;
            }

            if (!setSearchTotalMax())
            {
                return;
            }

            // All writes come after every check has passed.
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            // 言語の設定
            if (execReboot)
            {
                // The language is stored only after a confirmed restart, so declining keeps the
                // old language while the rest is saved.
                optInfo.Language = selectLanguage;
            }
            
            // 変換検索モード上限値
            optInfo.IncrementalSearchMax = int.Parse(this.textBox_incrSrchLimit.Text);
            // 通常検索モード上限値
            optInfo.NormalSearchMax = int.Parse(this.textBox_nrmlSrchLimit.Text);
            // 合計サーチ件数上限値
            optInfo.SearchTotalMax = int.Parse(this.textBox_srchTotalLimit.Text);
            // 表示サイズ
            this.writeFontSize();
            // フォント
            optInfo.ViewFontName = (string)this.combo_font.SelectedItem;
            optInfo.BrowserFontName = (string)this.combo_browserFont.SelectedItem;
            // 強調表示
            this.writeEmphasisTag();

            // ウィンドウを閉じる
            this.Close();
        }

        /// <summary>
        /// 変換検索モード上限設定
        /// </summary>
        /// <returns></returns>
        private bool setIncrementalSearchMax()
        {
            // TryParse rejects empty, non-numeric and beyond-int text, which gives INFO_INCR_NUM.
            // A number outside the inclusive OptionControl range gives INFO_INCR_MAX.
            bool isSuccess = false;
            int numValue = 0;
            if (int.TryParse(textBox_incrSrchLimit.Text, out numValue))
            {
                if (numValue >= OptionControl.MIN_INCREMENTAL_SEARCH_MAX && numValue <= OptionControl.MAX_INCREMENTAL_SEARCH_MAX)
                {
                    isSuccess = true;
                }
                else
                {
                    MessageBox.Show(MsgControl.getInstance().Get("INFO_INCR_MAX"));
                }
            }
            else
            {
                MessageBox.Show(MsgControl.getInstance().Get("INFO_INCR_NUM"));
            }
            return isSuccess;
        }

        /// <summary>
        /// 通常検索モード上限設定
        /// </summary>
        /// <returns></returns>
        private bool setNormalSearchMax()
        {
            // Same pattern as setIncrementalSearchMax, checked against the normal-search range.
            bool isSuccess = false;
            int numValue = 0;
            if (int.TryParse(textBox_nrmlSrchLimit.Text, out numValue))
            {
                if (numValue >= OptionControl.MIN_NORMAL_SEARCH_MAX && numValue <= OptionControl.MAX_NORMAL_SEARCH_MAX)
                {
                    isSuccess = true;
                }
                else
                {
                    MessageBox.Show(MsgControl.getInstance().Get("INFO_SEARCH_MAX"));
                }
            }
            else
            {
                MessageBox.Show(MsgControl.getInstance().Get("INFO_SEARCH_NUM"));
            }
            return isSuccess;
        }

        /// <summary>
        /// 合計サーチ件数上限設定
        /// </summary>
        /// <returns></returns>
        private bool setSearchTotalMax()
        {
            // Reuses the normal-search message keys, so both limits show the same texts for their
            // failures.
            bool isSuccess = false;
            int numValue = 0;
            if (int.TryParse(textBox_srchTotalLimit.Text, out numValue))
            {
                if (numValue >= OptionControl.MIN_SEARCH_TOTAL_MAX && numValue <= OptionControl.MAX_SEARCH_TOTAL_MAX)
                {
                    isSuccess = true;
                }
                else
                {
                    MessageBox.Show(MsgControl.getInstance().Get("INFO_SEARCH_MAX"));
                }
            }
            else
            {
                MessageBox.Show(MsgControl.getInstance().Get("INFO_SEARCH_NUM"));
            }
            return isSuccess;
        }

        /// <summary>
        /// 表示サイズ設定
        /// </summary>
        private void writeFontSize()
        {
            // The first checked radio wins. If none is checked, ViewFontSize keeps its previous
            // value.
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            if (radio_min.Checked)
            {
                optInfo.ViewFontSize = FONTSIZE.MIN;
            }
            else if (radio_small.Checked)
            {
                optInfo.ViewFontSize = FONTSIZE.SMALL;
            }
            else if (radio_middle.Checked)
            {
                optInfo.ViewFontSize = FONTSIZE.MIDDLE;
            }
            else if (radio_large.Checked)
            {
                optInfo.ViewFontSize = FONTSIZE.LARGE;
            }
            else if (radio_max.Checked)
            {
                optInfo.ViewFontSize = FONTSIZE.MAX;
            }
        }

        /// <summary>
        /// 強調タグ設定
        /// </summary>
        private void writeEmphasisTag()
        {
            // Stores true only when On is checked; Off, or neither radio checked, stores false.
            OptionInfo optInfo = OptionControl.getInstance().GetOptionInfo();
            if (radio_empOn.Checked)
            {
                optInfo.EmphasisTag = true;
            }
            else
            {
                optInfo.EmphasisTag = false;
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
           // Closes without writing, so the stored settings keep their values from before the
           // dialog opened.
           this.Close();
        }

        /// <summary>
        /// オプション画面でキー押下された際、当該処理を呼び出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Option_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so these keys reach the form even while a child
            // control has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.Return:
                    // Runs the full OK path, so validation failures keep the dialog open just as a
                    // button click does.
                    button_ok_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// 検索と表示のタブの背景色描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_Option_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawMode is OwnerDrawFixed, so every tab header is painted here: a Control-coloured
            // fill with the page text centred in black.
            TabControl tab = (TabControl)sender;

            Graphics graphics = e.Graphics;
            Brush tabTabBackGroundBrush = new SolidBrush(SystemColors.Control);
            // タブの色を塗る
            graphics.FillRectangle(tabTabBackGroundBrush, tab.GetTabRect(e.Index));

            //文字列を描画する StringFormatクラス
            // ==描画する文字列の書式情報をカプセル化します
            StringFormat tabTabStringFormat = new StringFormat();
            tabTabStringFormat.Alignment = StringAlignment.Center;
            tabTabStringFormat.LineAlignment = StringAlignment.Center;
            
            // タブの文字列を書く
            graphics.DrawString(tab.TabPages[e.Index].Text, tab.Font, new SolidBrush(Color.Black), tab.GetTabRect(e.Index), tabTabStringFormat);

            // タブコントロールの右側に  コントロールの背景色の長方形を書く（右のマージン描画するために）
            if (e.Index == tab.TabCount - 1)
            {
                tabTabBackGroundBrush = new SolidBrush(SystemColors.Control);

                // After the last tab, the strip from its right edge to the control's width is also
                // filled. For example, Width 400 and r.Right 250 give a 150-pixel strip at the
                // tab's top and height. The strip is painted through a Graphics made from the
                // control handle rather than e.Graphics, and disposed right after.
                Rectangle r = tab.GetTabRect(e.Index);
                graphics = Graphics.FromHwnd(tab.Handle);
                graphics.FillRectangle(tabTabBackGroundBrush, r.Right, r.Top, tab.Width - r.Right, r.Height);
                graphics.Dispose();
            }
        }

        private void Option_Shown(object sender, EventArgs e)
        {
            // Gives the language combo keyboard focus once the form is visible.
            this.combo_culture.Focus();
        }
    }
}
