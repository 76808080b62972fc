/*
 * Shows the catalog entries from a CatalogAnalyzer as product-name and book-name rows and lets the
 * user mark products for uninstall. Selecting rows sets IsUninstall on every catalog entry that
 * shares a selected entry's product code. The owner-draw handlers then highlight rows from those
 * flags rather than from the ListView's own selection. After the form closes, the caller reads
 * ExecReboot and the flags. Delete or Enter, with administrator rights and a Yes confirmation,
 * sets ExecReboot true. Cancel or Escape sets it false and clears every flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


using JETKW_NAME_SPACE;


namespace OneSwingViewer
{
    /// <summary>
    /// アンインストール画面を提供するクラスです。
    /// </summary>
    public class UninstallWindow : System.Windows.Forms.Form
	{
        private const string PRDCT_NAME = "PrdctName";
        private const string BOOK_NAME = "BookName";

        // 再起動フラグ
        private bool execReboot;
        // エラーフラグ
        private bool isError;
        // カタログ解析クラス
        private CatalogAnalyzer ca;

        /// <summary>
        /// 再起動フラグのプロパティ
        /// </summary>
        public bool ExecReboot
        {
            get { return execReboot; }
            set { execReboot = value; }
        }
        /// <summary>
        /// エラーフラグのプロパティ
        /// </summary>
        public bool IsError
        {
            get { return isError; }
            set { isError = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pCa">カタログ解析クラス</param>
		public UninstallWindow(CatalogAnalyzer pCa)
        {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // カタログ解析クラス
            ca = pCa;

            // On an analyzer error the form is still constructed, but its list stays empty and
            // IsError is set. Callers need to check IsError before showing the form.
            if (!string.IsNullOrEmpty(ca.ErrMsg))
            {
                System.Windows.Forms.MessageBox.Show(ca.ErrMsg, MsgControl.getInstance().Get("ERR_BOOK_UNINSTALL_TITLE"));
                isError = true;
                return;
            }
            else
            {
                this.makeContentList(ca.CatalogInfoList);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView_contents;
        private System.Windows.Forms.ColumnHeader PrdctName;
        private ButtonExtWithoutFocusQue button_cancel;
        private System.Windows.Forms.Label label_info;
        private ButtonExtWithoutFocusQue button_del;
        private System.Windows.Forms.ColumnHeader BookName;
        private ButtonExtWithoutFocusQue buttonExtWithoutFocusQue1;
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UninstallWindow));
            this.listView_contents = new System.Windows.Forms.ListView();
            this.PrdctName = new System.Windows.Forms.ColumnHeader();
            this.BookName = new System.Windows.Forms.ColumnHeader();
            this.label_info = new System.Windows.Forms.Label();
            this.buttonExtWithoutFocusQue1 = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.button_cancel = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.button_del = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.SuspendLayout();
            // 
            // listView_contents
            // 
            this.listView_contents.AccessibleDescription = null;
            this.listView_contents.AccessibleName = null;
            resources.ApplyResources(this.listView_contents, "listView_contents");
            this.listView_contents.BackgroundImage = null;
            this.listView_contents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PrdctName,
            this.BookName});
            this.listView_contents.FullRowSelect = true;
            this.listView_contents.HideSelection = false;
            this.listView_contents.Name = "listView_contents";
            this.listView_contents.OwnerDraw = true;
            this.listView_contents.UseCompatibleStateImageBehavior = false;
            this.listView_contents.View = System.Windows.Forms.View.Details;
            this.listView_contents.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_contents_DrawColumnHeader);
            this.listView_contents.ClientSizeChanged += new System.EventHandler(this.listView_contents_ClientSizeChanged);
            this.listView_contents.SelectedIndexChanged += new System.EventHandler(this.listView_contents_SelectedIndexChanged);
            this.listView_contents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_contents_DrawSubItem);
            // 
            // PrdctName
            // 
            resources.ApplyResources(this.PrdctName, "PrdctName");
            // 
            // BookName
            // 
            resources.ApplyResources(this.BookName, "BookName");
            // 
            // label_info
            // 
            this.label_info.AccessibleDescription = null;
            this.label_info.AccessibleName = null;
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.Name = "label_info";
            // 
            // buttonExtWithoutFocusQue1
            // 
            this.buttonExtWithoutFocusQue1.AccessibleDescription = null;
            this.buttonExtWithoutFocusQue1.AccessibleName = null;
            resources.ApplyResources(this.buttonExtWithoutFocusQue1, "buttonExtWithoutFocusQue1");
            this.buttonExtWithoutFocusQue1.BackgroundImage = null;
            this.buttonExtWithoutFocusQue1.Name = "buttonExtWithoutFocusQue1";
            this.buttonExtWithoutFocusQue1.UseVisualStyleBackColor = true;
            this.buttonExtWithoutFocusQue1.Click += new System.EventHandler(this.buttonExtWithoutFocusQue1_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.AccessibleDescription = null;
            this.button_cancel.AccessibleName = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackgroundImage = null;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_del
            // 
            this.button_del.AccessibleDescription = null;
            this.button_del.AccessibleName = null;
            resources.ApplyResources(this.button_del, "button_del");
            this.button_del.BackgroundImage = null;
            this.button_del.Name = "button_del";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // UninstallWindow
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonExtWithoutFocusQue1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.button_del);
            this.Controls.Add(this.listView_contents);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "UninstallWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UninstallWindow_KeyDown);
            this.ResumeLayout(false);

        }

		#endregion

        /// <summary>
        /// カタログ情報リストから画面表示用のリストへ変換する
        /// </summary>
        private void makeContentList(List<CatalogInfo> info)
        {
            try
            {
                listView_contents.Items.Clear();
                for (int i = 0; i < info.Count; i++)
                {
                    // Rows are added in catalog order, so a row's item index equals its
                    // CatalogInfoList index. The draw and selection handlers depend on that, and
                    // Tag keeps the same index.
                    ListViewItem lit = new ListViewItem(PRDCT_NAME);
                    lit.Text = info[i].ProductName;
                    lit.Name = PRDCT_NAME;
                    lit.Tag = i;

                    ListViewItem.ListViewSubItem litSub = new ListViewItem.ListViewSubItem();
                    litSub.Text = info[i].BookName;
                    lit.SubItems.Add(litSub);

                    listView_contents.Items.Add(lit);
                }
            }
            catch (OneswingException oe)
            {
                // A failure partway leaves the rows added so far in the list, and the form still
                // opens.
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", oe.ErrCode));
            }
            catch (BadContentException be)
            {
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", be.ErrCode));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.Message));
            }
        }

        #region イベント処理
        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void button_cancel_Click(object sender, System.EventArgs e)
        {
            // アンインストール不要
            execReboot = false;
            // Clearing every flag ensures that cancelling leaves no entry marked, whatever was
            // selected before.
            for (int i = 0; i < ca.CatalogInfoList.Count; i++)
            {
                ca.CatalogInfoList[i].IsUninstall = false;
            }
            Close();
        }
        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void button_del_Click(object sender, System.EventArgs e)
        {
            // The administrator check comes before the selection check, so non-administrators get
            // a message even with nothing selected.
            if (!OneSwingViewer.AuthorityChecker.isAdministrator())
            {
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_NOT_ADMINISTRATOR"));
                return;
            }

            // With nothing selected the form stays open and ExecReboot is unchanged.
            if (listView_contents.SelectedIndices.Count == 0) return;

            DialogResult rtn = System.Windows.Forms.MessageBox.Show(
                MsgControl.getInstance().Get("INFO_UNINSTALL"),
                MsgControl.getInstance().Get("INFO_UNINSTALL_TITLE"),
                MessageBoxButtons.YesNo);
            if (rtn == DialogResult.No)
            {
                return;
            }

            // アンインストールする
            execReboot = true;
            // The IsUninstall flags set by the selection handler are left in place for the caller
            // to act on.
            Close();
        }

        /// <summary>
        /// リストビューヘッダ描画
        /// </summary>
        private void listView_contents_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            using (StringFormat sFmt = new StringFormat())
            {
                // Headers are painted gray with white text, in place of the default look, because
                // OwnerDraw is on.
                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), e.Bounds);
                String str = "";
                switch (e.Header.Index)
                {
                    case 0:
                        // Culture names beginning with "en", such as "en-US", get English header
                        // text; every other culture gets Japanese.
                        if (Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en"))
                        {
                            str = "ProductName";
                        }
                        else
                        {
                            str = "製品名";
                        }
                        break;
                    case 1:
                        if (Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en"))
                        {
                            str = BOOK_NAME;
                        }
                        else
                        {
                            str = "書籍名";
                        }
                        break;
                }
                // Left alignment falls through to the StringFormat default, which is near
                // alignment.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        sFmt.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        sFmt.Alignment = StringAlignment.Far;
                        break;
                }
                Rectangle rect = e.Bounds;
                //縦位置微調整
                rect.Y += 3;
                // The text is drawn 3 pixels lower than the header bounds so that it sits
                // vertically centred.
                e.Graphics.DrawString(str, listView_contents.Font, new SolidBrush(Color.White), rect, sFmt);
            }
        }

        /// <summary>
        /// リストビュー内の各項目を描画
        /// </summary>
        private void listView_contents_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
            SolidBrush sb;
            // 選択状態の場合、選択色の背景で描画
            if (ca.CatalogInfoList[e.ItemIndex].IsUninstall)
            {
                SolidBrush selectedSb = new SolidBrush(SystemColors.Highlight);
                e.Graphics.FillRectangle(selectedSb, e.Bounds);
                e.DrawFocusRectangle(e.Item.Bounds);
                selectedSb.Dispose();
                sb = new SolidBrush(SystemColors.HighlightText);
            }
            else
            {
                // 偶数行と奇数行で背景色を変える
                if ((e.ItemIndex % 2) == 0)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
                }
                sb = new SolidBrush(SystemColors.WindowText);
            }

            // カラムごとに描画
            switch (e.ColumnIndex)
            {
                // カラム0：製品名
                case 0:
                // カラム1：書籍名
                case 1:
                    // Only columns 0 and 1 exist, and both are drawn the same way, 2 pixels lower
                    // and without wrapping.
                    Rectangle rect = e.Bounds;
                    //縦位置微調整
                    rect.Y += 2;
                    // ヘッダーの表示位置に合わせて表示
                    StringFormat sFmt = StringFormat.GenericDefault;
                    sFmt.FormatFlags = StringFormatFlags.NoWrap;
                    e.Graphics.DrawString(e.SubItem.Text, listView_contents.Font, sb, rect, sFmt);
                    break;
            }
        }

        /// <summary>
        /// リストビューのサイズ変更
        /// </summary>
        private void listView_contents_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // 最初の2列の幅を改変する
            listView_contents.Columns[0].Width = listView_contents.ClientSize.Width / 2;
            // The second column takes the remainder so that the two columns fill the width
            // exactly. For example, a client width of 301 gives 150 and 151.
            listView_contents.Columns[1].Width = listView_contents.ClientSize.Width - listView_contents.Columns[0].Width;
        }

        /// <summary>
        /// リストビューの選択の変更
        /// </summary>
        private void listView_contents_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            List<string> selectedPrdctCodes = new List<string>();

            // 選択されたアイテムのIDを取得
            for (int i = 0; i < listView_contents.SelectedIndices.Count; i++)
            {
                int idx = listView_contents.SelectedIndices[i];

                // 配列中の重複を削除して追加
                selectedPrdctCodes.RemoveAll(delegate(string element) { return (element == ca.CatalogInfoList[idx].ProductCode); });
                selectedPrdctCodes.Add(ca.CatalogInfoList[idx].ProductCode);
            }

            // 全ての選択されていないプロダクトコードのフラグをクリア
            for (int i = 0; i < ca.CatalogInfoList.Count; i++)
            {
                // Every flag is cleared first, so entries that are no longer selected lose their
                // mark before the current codes are set.
                ca.CatalogInfoList[i].IsUninstall = false;
            }
            // 選択されたプロダクトコードのフラグを設定
            foreach (string prdCd in selectedPrdctCodes)
            {
                for (int i = 0; i < ca.CatalogInfoList.Count; i++)
                {
                    if (prdCd.Equals(ca.CatalogInfoList[i].ProductCode))
                    {
                        // Every entry with a matching code is marked, including rows the user did
                        // not select.
                        ca.CatalogInfoList[i].IsUninstall = true;
                    }
                }
            }
            // Refresh repaints every row, because flag changes can affect rows whose selection did
            // not change.
            listView_contents.Refresh();
        }
        #endregion

        private void UninstallWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // 終了
                case Keys.Escape:
                    // KeyPreview is true, so Escape and Enter reach the form even while a button
                    // or the list has focus.
                    button_cancel_Click(sender, e);
                    break;
                // 削除
                case Keys.Return:
                    button_del_Click(sender, e);
                    break;
            }
        }
        private void buttonExtWithoutFocusQue1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the product URL from the option settings in iexplore.exe. A
                // Win32Exception, raised when the process cannot be started, is written to the
                // console and otherwise ignored.
                System.Diagnostics.Process.Start("iexplore.exe", OptionControl.getInstance().GetOptionInfo().ProductUrl);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                return;
            }

        }
    }
}
