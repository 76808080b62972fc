/*
 * Runs the viewer's book tabs, search dispatch and search completion, plus the history pane and
 * window-state saving. Menu items, tab clicks and the book buttons first rewrite
 * srchInfo.SrchOswNameList and srchInfo.OswFileName. Then one of two paths runs: for the three
 * web-search names, the UI is reconfigured and searchWeb navigates webBrowserWeb; every other book
 * goes through selectBookSearchCommon, which resets view conditions and calls search.
 * search(string, bool, bool) resets paging state and the keyword, then search(bool) picks
 * searchWeb or searchOsw by the current OswFileName. searchOsw caps the hit count through
 * getSearchMaxCount and starts Find, FindPlural or FindDetail on cda. Finding and FindComplete
 * marshal progress and results back onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using JetKWLib;
using Microsoft.Win32;
using System.Web;

using System.Deployment.Application;

namespace OneSwingViewer
{
    public partial class Viewer : Form
    {

        /// <summary>
        /// 「一件表示」サブメニューのクリックイベント
        /// </summary>
        private void ToolStripMenuItem_bookSelect_Click(object sender, EventArgs e)
        {
            // The keyword is the text selected in whichever browser shows the current book: the
            // web browser for a web-search name, the detail browser otherwise. With no selection
            // the menu item does nothing, so the tab and the search list stay as they were.
            string keyWord = "";
            if( isSearchWeb( srchInfo.OswFileName ) ) {
                keyWord = getSelTextFromWebBrowserWeb();
            } else {
                keyWord = getSelTextFromWebBrowserDetail();
            }
            if (string.IsNullOrEmpty(keyWord))
            {
                return;
            }
            // The clicked item's Tag holds the target book's file name. It is compared as a string
            // against each tab page's Tag.
            string oswFileName = ((ToolStripMenuItem)sender).Tag.ToString();

            // 対象の一件表示を選択する
            for (int idx = 0; idx < this.tab_book.TabPages.Count; idx++)
            {
                // Only the first tab whose Tag matches is selected. If none matches, the current
                // tab stays selected, but the search below still runs against this name.
                if(oswFileName.Equals((string)this.tab_book.TabPages[idx].Tag))
                {
                    this.tab_book.SelectedTab = this.tab_book.TabPages[idx];
                    break;
                }
            }

            // This branch mirrors the web branch of tab_book_Click. It restricts the search to
            // this one name, puts the keyword into the text box, disables the home button,
            // search-kind panels and option button, and sets the window title to "name - product
            // name".
            if( isSearchWeb( oswFileName ) ) {
                srchInfo.SrchOswNameList.Clear();
                srchInfo.SrchOswNameList.Add( oswFileName );
                srchInfo.OswFileName = oswFileName;
    
                textBox_srchTxt.Text = keyWord;
                button_home.Enabled = false;
    
                panel_srchKind.Visible = false;
                panel_selectedAndAllBook.Visible = false;
                panel_detailSrch.Visible = false;
                button_srchOpt.Enabled = false;
                textBox_srchTxt.Enabled = true;
    
                initWebBrowserWeb();
                StringBuilder windowText = new StringBuilder();
                windowText.Append(oswFileName).Append(" ").Append("-");
                windowText.Append(" ").Append(Application.ProductName);
                this.Text = windowText.ToString();
                label_detailStatus.Text = oswFileName;

                // search(true) goes to searchWeb, because OswFileName now holds a web name.
                // searchWeb reads textBox_srchTxt, so the text box must be filled (as above)
                // before this call. The true argument writes the keyword to search history.
                search( true );
                return;
            }
	        // For a book, the search is narrowed to just this book. The keyword goes into the text
	        // box before selectBookSearchCommon, because that method searches only when the text
	        // box is non-empty.
	        srchInfo.SrchOswNameList.Clear();
	        srchInfo.SrchOswNameList.Add(oswFileName);
	        srchInfo.OswFileName = oswFileName;

	        textBox_srchTxt.Text = keyWord;
	        
	        selectBookSearchCommon();
        }

        /// <summary>
        /// 「複数冊で検索」サブメニューのクリックイベント
        /// </summary>
        private void ToolStripMenuItem_pluralBook_Click(object sender, EventArgs e)
        {
            // The keyword is read from the current browser selection, as in the single-book menu.
            // Nothing happens when no text is selected.
            string keyWord = "";
            if( isSearchWeb( srchInfo.OswFileName ) ) {
                keyWord = getSelTextFromWebBrowserWeb();
            } else {
                keyWord = getSelTextFromWebBrowserDetail();
            }
            if (!string.IsNullOrEmpty(keyWord))
            {
                textBox_srchTxt.Text = keyWord;
                // A Tag of "selected" searches the user's SelectedOswNameList. Any other Tag
                // searches every book in cda.ContentsList. Both paths end in
                // selectBookSearchCommon with the keyword already in the text box.
                if("selected".Equals(((ToolStripMenuItem)sender).Tag.ToString()))
                {
                    // 選択冊で検索
                    button_SrchSelectedBook_Click(sender, e);
                }
                else
                {
                    // 全冊で検索
                    button_SrchAllBook_Click(sender, e);
                }
            }
        }

       /// <summary>
        /// サイズ変更
        /// </summary>
        private void Viewer_ResizeEnd(object sender, EventArgs e)
        {
            // Writes the window geometry into the shared OptionInfo object returned by the option
            // singleton.
            OptionInfo info = OptionControl.getInstance().GetOptionInfo();
            // Skipped while minimized, so that minimized bounds never overwrite the last normal or
            // maximized size and position.
            if (WindowState != FormWindowState.Minimized)
            {
                info.WindowState = WindowState;
                info.WindowHeight = Height;
                info.WindowLeft = Left;
                info.WindowTop = Top;
                info.WindowWidth = Width;

                // The splitter position of the result pane is saved together with the window size.
                info.FramePos = splitContainer_rslt.SplitterDistance;
            }
        }

        /// <summary>
        /// 終了イベント
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Raises termEvent with this form before the base class handles closing, so
            // subscribers run before the Closing event is raised by the base.
            termEvent(this);
            base.OnClosing(e);
        }

        public void button_restoreSrch_unvisible()
        {
            // Lets other code hide the restore-search button.
            button_restoreSrch.Visible = false;
        }

        /// <summary>
        /// フォーカスコントロールを設定
        /// </summary>
        /// <param name="ctrl">フォーカスを持たせるコントロール</param>
        private void nofityFocus( Control ctrl )
        {
            // Focus tracking is owned by fctrl; this only records the control that should hold
            // focus.
            fctrl.setFocusControl( ctrl );
        }

        /// <summary>
        /// フォーカスコントロールか？
        /// </summary>
        /// <param name="ctrl">判定するコントロール</param>
        /// <returns>true:フォーカスコントロール／false:フォーカスではない</returns>
        private bool isFocusControl( Control ctrl )
        {
            // While a modal dialog is up Mono disables the whole window; focus then stays put.
            return this.Enabled && fctrl.isCurrentControl( ctrl );
        }

        /// <summary>
        /// OneCourceMultiで新規ウィンドウを開く際の処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Another instance sends WM_COPYDATA to ask this window to open a new window. The
            // message is handled here and returns without calling base.WndProc; every other
            // message goes to the base handler.
            switch( m.Msg )
            {
                case NewWindowMessage.WM_COPYDATA:
                    // 送信されたデータを取得する
                    NewWindowMessage.COPYDATASTRUCT copyData =
                        (NewWindowMessage.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam,
                        typeof(NewWindowMessage.COPYDATASTRUCT));
                    // PtrToStringUni reads a UTF-16 string up to its terminating null from lpData.
                    // cbData is not consulted, so the sent text must be null-terminated.
                    execNewWindow( Marshal.PtrToStringUni( copyData.lpData ) );
                    return;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 外部アプリ出力クリック
        /// </summary>
        private void menu_external_app_Click(object sender, EventArgs e)
        {
            // The menu text shows the opposite action: when liaiseWindow returns true the "_HIDE"
            // message is used, otherwise the "_SHOW" message, both looked up by the menu item's
            // Name plus suffix.
            if (liaiseWindow())
            {
                menu_external_app.Text = MsgControl.getInstance().Get(menu_external_app.Name + "_HIDE");
            }
            else
            {
                menu_external_app.Text = MsgControl.getInstance().Get(menu_external_app.Name + "_SHOW");
            }
        }

        private void menu_officeSetting_Click(object sender, EventArgs e)
        {
            // The settings dialog receives the list of loaded contents.
            OptionForLiaiseWindow ofrOffice =
                new OptionForLiaiseWindow(cda.ContentsList );
            try
            {
                // Focus tracking is parked before the modal dialog. The finally block disposes the
                // dialog and restores focus even when ShowDialog throws.
                fctrl.escapeFocus();
                if (ofrOffice.ShowDialog() == DialogResult.OK)
                {
                    // Settings are reapplied only when the dialog closes with OK; Cancel leaves
                    // the current liaison settings unchanged.
                    liaiseWindowSetting();
                }
            }
            finally
            {
                ofrOffice.Dispose();
                fctrl.restoreFocus();
            }
        }

        /// <summary>
        /// 「全文検索させる」ボタンのイベント
        /// </summary>
        private void button_FullText_Click(object sender, EventArgs e)
        {
        	// 検索条件を全文検索に設定
            srchInfo.ViewCond = SEARCHCONDITION.FULL_TEXT;
            // The option UI is applied before the running search is interrupted. The text box
            // contents are then searched again as full text, without writing history and without
            // rewriting the text box.
            srchOptChanged();
            cda.setInterrupt();
            search(textBox_srchTxt.Text, false, false);
        }

        /// <summary>
        /// メニュー⇒表示⇒ホームクリック
        /// </summary>
        private void strip_home_Click(object sender, EventArgs e)
        {
            // The toolbar button and its stored ToolStripInfo visibility both follow the menu
            // check state, so the choice is persisted through ToolStripControl. The four handlers
            // below follow the same pattern.
            button_home.Visible = strip_home.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_home.Name).Visible = strip_home.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// メニュー⇒表示⇒詳細クリック
        /// </summary>
        private void strip_detail_Click(object sender, EventArgs e)
        {
            panel_detail.Visible = strip_detail.Checked;
            ToolStripControl.getInstance().getToolStripInfo(panel_detail.Name).Visible = strip_detail.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// メニュー⇒表示⇒見出し語クリック
        /// </summary>
        private void strip_headWord_Click(object sender, EventArgs e)
        {
            panel_headWord.Visible = strip_headWord.Checked;
            ToolStripControl.getInstance().getToolStripInfo(panel_headWord.Name).Visible = strip_headWord.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// メニュー⇒表示⇒全文クリック
        /// </summary>
        private void strip_fullText_Click(object sender, EventArgs e)
        {
            panel_fullText.Visible = strip_fullText.Checked;
            ToolStripControl.getInstance().getToolStripInfo(panel_fullText.Name).Visible = strip_fullText.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// メニュー⇒表示⇒書籍クリック
        /// </summary>
        private void strip_book_Click(object sender, EventArgs e)
        {
            panel_selectBook.Visible = strip_book.Checked;
            ToolStripControl.getInstance().getToolStripInfo(panel_selectBook.Name).Visible = strip_book.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// 表示メニューのクリック処理共通部分
        /// </summary>
        private void stripCustomizeToolBar_ClickCommon()
        {
            //親メニュー選択
            menu_view.ShowDropDown();
            // Reopens the View menu and its toolbar submenu after a click, so several items can be
            // toggled in a row. checkPanelControls then runs on the menu panel and the search-kind
            // panel.
            menu_customizeToolBar.ShowDropDown();
            
            checkPanelControls(panel_menu);
            checkPanelControls(panel_srchKind);
        }

        /// <summary>
        /// 「ホーム」ボタンのイベント
        /// </summary>
        private void button_home_Click(object sender, EventArgs e)
        {
        	// 現在の書籍情報を取得
            int currentNo = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
            // Looks up the current book's index in cda.ContentsList by its file name and fetches
            // its catalog information, which decides what "home" shows.
            JETKWCatalogInfo currentInfo = new JETKWCatalogInfo();
            cda.GetCatalogInfo(currentNo, ref currentInfo);

            // ビュー条件カラーメニューから変更した場合の対応
            SEARCHCONDITION beforeViewCond = srchInfo.ViewCond;

            // 語彙表の検索オプション以外は初期化
            srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
            // Every press first resets the view to headword search with KF.ZENIGNORE and applies
            // it.
            srchInfo.Kf = KF.ZENIGNORE;
            srchOptChanged();

            // 書籍辞典なので色メニューか索引をホームボタン押下時に表示する。
            if (currentInfo.mPopupMenuAri != 0
                && beforeViewCond != SEARCHCONDITION.COLOR_MENU) {

                // Example: for a book with both a popup color menu and an index, the first press
                // shows COLOR_MENU. A second press finds the previous view was COLOR_MENU and
                // falls through to INDEX, so repeated presses alternate between the two. A book
                // with neither stays on HEAD_WORD.
                srchInfo.ViewCond = SEARCHCONDITION.COLOR_MENU;
                srchOptChanged();
            }
            else if (currentInfo.mMenuAri != 0) {

                srchInfo.ViewCond = SEARCHCONDITION.INDEX;
                srchOptChanged();
            }
            // Interrupts any search still running in cda once the view condition has changed.
            cda.setInterrupt();
        }

        /// <summary>
        /// 製品ホームページ開くクリック
        /// </summary>
        private void menu_KGCHP_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the product URL from the options in an external browser process. A
                // Win32Exception, such as when the executable cannot be started, is caught and its
                // stack trace written to the console.
                System.Diagnostics.Process.Start("iexplore.exe", OptionControl.getInstance().GetOptionInfo().ProductUrl);
            }
            catch (System.ComponentModel.Win32Exception c2)
            {
                Console.WriteLine(c2.StackTrace);
            }
        }



        /**********************************/
        /* 書籍TabControlの描画イベント */
        /* Drawイベントで設定するとselectedIndexが無 */
        /* 限にループしてしまうので下記方式に変更 */
        /**********************************/
        /// <summary>
        /// 一件表示Tabのクリック
        /// </summary>
        private void tab_book_Click(object sender, EventArgs e)
        {
            // The selected tab's Tag is the book file name. Changing tabs resets the search list
            // to just that book before either branch runs.
            string oswFileName = (string)this.tab_book.SelectedTab.Tag;

            // タブで書籍を変更した場合、個別書籍の情報をリセットする
	        this.srchInfo.SrchOswNameList.Clear();
	        this.srchInfo.SrchOswNameList.Add(oswFileName);
	        this.srchInfo.OswFileName = oswFileName;

            // Web-search tabs get the same UI setup as the single-book menu's web branch: disabled
            // home and options, hidden search-kind panels, and a title of "name - product name".
            // They then search immediately with history written.
            if( isSearchWeb( oswFileName ) ) {
                button_home.Enabled = false;
    
                panel_srchKind.Visible = false;
                panel_selectedAndAllBook.Visible = false;
                panel_detailSrch.Visible = false;
                button_srchOpt.Enabled = false;
                textBox_srchTxt.Enabled = true;
    
                initWebBrowserWeb();
                StringBuilder windowText = new StringBuilder();
                windowText.Append(oswFileName).Append(" ").Append("-");
                windowText.Append(" ").Append(Application.ProductName);
                this.Text = windowText.ToString();
                label_detailStatus.Text = oswFileName;

                search( true );
                return;
            }
	        
	        // Book tabs reset the view and search the text box contents through the common path.
	        selectBookSearchCommon();
        }

        private void tab_book_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            // Only the Return key acts; it reruns the tab-click logic for the currently selected
            // tab.
            if (!(Keys.Return == key))
            {
                return;
            }
            tab_book_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 「選択冊から検索」ボタンのイベント
        /// </summary>

        private void button_SrchSelectedBook_Click(object sender, EventArgs e)
        {
            // Copies the user's selected-book list into the search list. When nothing is selected,
            // searchOsw later returns early because the search list is empty.
            this.srchInfo.SrchOswNameList.Clear();
            this.srchInfo.SrchOswNameList.AddRange(this.srchInfo.SelectedOswNameList);
            
	        selectBookSearchCommon();
	    }

        /// <summary>
        /// 「全書籍から検索」ボタンのイベント
        /// </summary>
        private void button_SrchAllBook_Click(object sender, EventArgs e)
        {
            this.srchInfo.SrchOswNameList.Clear();
            // Fills the search list with every loaded book's file name, in ContentsList order.
            for (int idx = 0; idx < this.cda.ContentsList.Count; idx++)
            {
                this.srchInfo.SrchOswNameList.Add(this.cda.ContentsList[idx].getOswFileName());
            }
            
	        selectBookSearchCommon();
        }
        
	    /// <summary>
	    /// 書籍選択時の検索共通処理
	    /// </summary>
	    private void selectBookSearchCommon()
	    {
	        // 色情報と索引、詳細検索の場合はクリアする。
            if (srchInfo.ViewCond == SEARCHCONDITION.DETAIL ||
                srchInfo.ViewCond == SEARCHCONDITION.COLOR_MENU ||
                srchInfo.ViewCond == SEARCHCONDITION.INDEX)
            {
                // DETAIL, COLOR_MENU and INDEX views are not carried over when the book set
                // changes; they fall back to headword search with KF.ZENIGNORE.
                this.srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
                srchInfo.Kf = KF.ZENIGNORE;
            }

            // Clears the browser and redraws an empty result list, collapses the result pane, and
            // calls selectDic with an empty name. Only then are the options reapplied and the
            // option UI rebuilt for the resulting view condition.
            initWebBrowserOsw();
            searchResClear(true);
            this.splitContainer_rslt.Panel1Collapsed = true;

            selectDic("");

            srchOptChanged();
            //色情報クリア
            this.initSrchOpt(this.srchInfo.ViewCond);

            // Stops any running search before the new one starts.
            cda.setInterrupt();
            // With an empty text box the options are reapplied once more and no search runs.
            // Otherwise the text is searched without history and without rewriting the text box.
            if (string.IsNullOrEmpty(this.textBox_srchTxt.Text))
            {
                srchOptChanged();
                return;
            }
            
            search(this.textBox_srchTxt.Text, false, false);
        }

        /// <summary>
        /// TabPageのOwnerDrawイベント
        /// </summary>
        private void tab_book_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draws each tab: white text on a gray background, centered horizontally.
            TabControl tabCtl = (TabControl)sender;

            // タブのテキストを取得
            string strTabText = tabCtl.TabPages[e.Index].Text;

            // 描画するタブページの位置を表す座標を定義
            Rectangle rTab = e.Bounds;

            // 連続した文字列描画の補助を行うオブジェクトを生成
            StringFormat sf = new StringFormat();

            // 文字列の横位置を中央揃えに
            sf.Alignment = StringAlignment.Center;

            // 各タブを描画する処理

            // ブラシを用意
            Brush bsh, bshBack;
            // This compares the whole state value, so the first branch runs only when the state is
            // exactly Selected. In that branch the text is centered vertically; in every other
            // state it is bottom-aligned (Far). Colors are the same in both branches.
            if (e.State == DrawItemState.Selected)
            {	// フォーカスあり（選択中）の場合

                // 選択文字列色
                bsh = Brushes.White;
                bshBack = Brushes.Gray; // 選択文字列背景色

                // 文字列の縦位置を中央揃えに
                sf.LineAlignment = StringAlignment.Center;
            }
            else
            {	// フォーカスなしで、タブが選択されていない場合
                // 非選択文字列色
                bsh = Brushes.White;
                bshBack = Brushes.Gray; // 非選択文字列背景色

                // 文字列の縦位置を下詰めに
                // 描画するタブページの位置を表す座標を定義
                // sf.LineAlignment ⇒ 文字列の縦位置を下詰めにするのに必要
                sf.LineAlignment = StringAlignment.Far;
            }
            // 背景描画
            e.Graphics.FillRectangle(bshBack, e.Bounds);

            // タブのテキストを描画
            // DrawString(描画する文字列, フォント, ブラシ, 表示領域, 位置調整文字列)
            // e.Font ⇒ タブにあらかじめ割り当てられているフォントを使用する
            e.Graphics.DrawString(strTabText, e.Font, bsh, rTab, sf);
        }

        /// <summary>
        /// Taboad MouseDown
        /// </summary>
        private void tab_book_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks are hit-tested. The tab under the pointer is remembered in
            // currentBookTab for the context menu. A right click outside every tab, or any left
            // click, leaves the previous value in place.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {

                for (int i = 0; i < this.tab_book.TabCount; i++)
                {
                    if (this.tab_book.GetTabRect(i).Contains(e.X, e.Y))
                    {
                        this.currentBookTab = this.tab_book.TabPages[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Contextメニューオープン
        /// </summary>
        private void contextMenuStrip_tabBooks_Opening(object sender, CancelEventArgs e)
        {
            // The first context item reads "remove" when the tab's book is already in
            // SelectedOswNameList and "add" otherwise. This relies on currentBookTab having been
            // set by a right click in tab_book_MouseDown.
            if (this.srchInfo.SelectedOswNameList.Contains((string)this.currentBookTab.Tag))
            {
                this.contextMenuStrip_tabBooks.Items[0].Text = MsgControl.getInstance().Get("REMOVE_FROM_SRCHLIST");
            }
            else
            {
                this.contextMenuStrip_tabBooks.Items[0].Text = MsgControl.getInstance().Get("ADD_TO_SRCHLIST");
            }
        }

        /// <summary>
        /// Contextメニューアイテム押下
        /// </summary>
        private void contextMenuStrip_tabBooks_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any item click toggles the remembered tab's book in or out of SelectedOswNameList.
            // The tabs are then redrawn and the option UI is reset to headword search.
            if (this.srchInfo.SelectedOswNameList.Contains((string)this.currentBookTab.Tag))
            {
                this.srchInfo.SelectedOswNameList.Remove((string)this.currentBookTab.Tag);
            }
            else
            {
                this.srchInfo.SelectedOswNameList.Add((string)this.currentBookTab.Tag);
            }
            initTabBooks();
            initSrchOpt(SEARCHCONDITION.HEAD_WORD);
        }

        /// <summary>
        /// button_RsltList クリックイベント
        /// </summary>
        private void button_RsltList_Click(object sender, EventArgs e)
        {
            // The four list buttons act as a radio group: each handler sets exactly one IsSelected
            // and shows either the result panel or the history panel. refreshHistList depends on
            // this state.
            button_RsltList.IsSelected = true;
            button_HistSrchTxt.IsSelected = false;
            button_HistRslt.IsSelected = false;
            button_HistBookMark.IsSelected = false;

            panel_RsltList.Visible = true;
            panel_RsltList.BringToFront();
            panel_HistList.Visible = false;
        }
        /// <summary>
        /// button_HistSrchTxt クリックイベント
        /// </summary>
        private void button_HistSrchTxt_Click(object sender, EventArgs e)
        {
            // Search-text history view: the history panel is brought forward and histCurrentView
            // is set to SRCH_HIST.
            button_HistSrchTxt.IsSelected = true;
            button_RsltList.IsSelected = false;
            button_HistRslt.IsSelected = false;
            button_HistBookMark.IsSelected = false;

            panel_HistList.Visible = true;
            panel_HistList.BringToFront();
            panel_RsltList.Visible = false;

            histCurrentView = SrchRsltHist.SRCH_HIST;
            // The delete panel is hidden here, because only bookmarks can be deleted from this
            // pane.
            panel_HistDel.Visible = false;
            makeSrchTxtList();
        }

        /// <summary>
        /// button_HistRslt クリックイベント
        /// </summary>
        private void button_HistRslt_Click(object sender, EventArgs e)
        {
            // Result-history view: the history panel is brought forward.
            button_HistRslt.IsSelected = true;
            button_RsltList.IsSelected = false;
            button_HistSrchTxt.IsSelected = false;
            button_HistBookMark.IsSelected = false;

            panel_HistList.Visible = true;
            panel_HistList.BringToFront();
            panel_RsltList.Visible = false;

            histCurrentView = SrchRsltHist.RSLT_HIST;
            panel_HistDel.Visible = false;
            // Result history is rendered by the same makeRsltList used for search results, fed
            // from the SrchRsltHist singleton.
            makeRsltList(SrchRsltHist.getInstance().getSrchRsltList());
        }

        /// <summary>
        /// button_HistBookMark クリックイベント
        /// </summary>
        private void button_HistBookMark_Click(object sender, EventArgs e)
        {
            // Bookmark view: the history panel is brought forward.
            button_HistBookMark.IsSelected = true;
            button_RsltList.IsSelected = false;
            button_HistSrchTxt.IsSelected = false;
            button_HistRslt.IsSelected = false;

            panel_HistList.Visible = true;
            panel_HistList.BringToFront();
            panel_RsltList.Visible = false;

            histCurrentView = SrchRsltHist.BOOKMARK;
            // Bookmarks are the only history view that shows the delete panel used by
            // button_HistDel_Click.
            panel_HistDel.Visible = true;
            makeRsltList(BookMarkInfo.getInstance().getBookMarkList());
        }

        /// <summary>
        /// 履歴リストビュー　ListView　DrawColumnHeader
        /// </summary>
        private void listView_History_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Header and sub-item drawing are delegated to shared history drawing helpers.
            histDrawColumnHeader(sender, e);
        }

        /// <summary>
        /// 履歴リストビュー　ListView　DrawSubItem
        /// </summary>
        private void listView_History_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            histDrawSubItem(sender, e);
        }


        /// <summary>
        /// スプリットボタンの最右ボタン
        /// </summary>
        private void button_drawer_Click(object sender, EventArgs e)
        {
            // Opening the pane always switches it to the search-text history view. The orientation
            // buttons are enabled only while the pane is open.
            if (this.splitContainer_rslt.Panel1Collapsed)
            {
                this.splitContainer_rslt.Panel1Collapsed = false;
                this.button_HistSrchTxt_Click(sender, e);
                this.button_horizon.Enabled = true;
                this.button_vertical.Enabled = true;
            }
            else
            {
                this.splitContainer_rslt.Panel1Collapsed = true;
                this.button_horizon.Enabled = false;
                this.button_vertical.Enabled = false;
            }
            // As View > headword list does: the option and that item's text follow the pane.
            OptionControl.getInstance().GetOptionInfo().CollapsedHeadWord = this.splitContainer_rslt.Panel1Collapsed;
            // The message key is the menu item's Name plus "_SHOW" when the pane is collapsed and
            // "_HIDE" when it is open, so the text names the action the item would perform.
            this.menu_showHeadWordList.Text = MsgControl.getInstance().Get(this.menu_showHeadWordList.Name + (this.splitContainer_rslt.Panel1Collapsed ? "_SHOW" : "_HIDE"));
        }


        /// <summary>
        /// 選択行の削除ボタン(ブックマークの操作)
        /// </summary>
        private void button_HistDel_Click(object sender, EventArgs e)
        {
            //メッセージボックスをだすので場合はフォーカスエスケープ
            fctrl.escapeFocus();
        	
        	// ブックマークの削除
            delBookMark();

            // フォーカスエスケープを解除してレストア
            fctrl.restoreFocus();
        }

        /// <summary>
        /// 現在表示しているリストを最新化する。
        /// </summary>
        public void refreshHistList()
        {
            // Rebuilds whichever history view's button is selected. When the result list button is
            // selected, none of these branches match and nothing is rebuilt.
            if (button_HistSrchTxt.IsSelected)
            {
                makeSrchTxtList();
            }
            else if (button_HistRslt.IsSelected)
            {
                makeRsltList(SrchRsltHist.getInstance().getSrchRsltList());
            }
            else if (button_HistBookMark.IsSelected)
            {
                makeRsltList(BookMarkInfo.getInstance().getBookMarkList());
            }
        }

        /// <summary>
        /// 履歴リストビュー　列クリック
        /// </summary>
        private void listView_History_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //列クリック時に対象の列番号をセットする
            this.listViewItemSorter.Column = e.Column;

            // ソートを実行
            this.listView_History.Sort();
        }

        /// <summary>
        /// 履歴リストビュー　リスト選択
        /// </summary>
        private void listView_History_Click(object sender, EventArgs e)
        {
            // Clicks that leave no row selected are ignored.
            if (this.listView_History.SelectedIndices.Count > 0)
                histSelectedIndexChanged();
        }

        /// <summary>
        /// Web検索対象か？
        /// </summary>
        /// <param name="osw">書籍名</param>
        /// <returns>true:Web検索／false:書籍検索</returns>
        private bool isSearchWeb(string osw)
        {
            // The match is exact and case-sensitive against three fixed names; osw must not be
            // null.
            bool result = false;
            if (osw.Equals("Google") || osw.Equals("Wikipedia") || osw.Equals("Yahoo"))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// webBrowserWeb 読み込み完了
        /// </summary>
        private void webBrowserWeb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Gives focus back to the tracked control once a web page finishes loading.
            fctrl.restoreFocus();
        }

        /// <summary>
        /// webBrowserWeb 表示状態変更
        /// </summary>
        private void webBrowserWeb_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 一件表示Tabの選択変更
        /// </summary>
        private void tab_book_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab change refreshes the back and forward state of both browsers, because the
            // selected tab may now show either one.
            webBrowserDetail_CanGoBackChanged(sender, e);
            webBrowserDetail_CanGoForwardChanged(sender, e);
            webBrowserWeb_CanGoBackChanged(sender, e);
            webBrowserWeb_CanGoForwardChanged(sender, e);
        }

        /// <summary>
        /// webキーワード検索 SearchWeb() 
        /// </summary>
        private void searchWeb(bool writeKeyWordHist)
        {
            // url stays empty if the selected tab's Tag matches none of the three names.
            string url = "";
        
            // 検索ワードをURLエンコードして編集
            srchInfo.KeyWord = textBox_srchTxt.Text;
            // HttpUtility.UrlEncode encodes as UTF-8 and turns spaces into "+"; for example "a b"
            // becomes "a+b".
            string Keyword = System.Web.HttpUtility.UrlEncode( srchInfo.KeyWord );

            // Tag is an object, so Equals here compares it with the string; this matches only when
            // the Tag holds that exact string.
            if(tab_book.SelectedTab.Tag.Equals("Google")) {
                url = "http://www.google.co.jp/search?hl=ja&q={0}&lr=lang_ja".Replace( "{0}", Keyword );
            } else if(tab_book.SelectedTab.Tag.Equals("Wikipedia")) {
                url = "http://ja.wikipedia.org/wiki/Special:Search?search={0}".Replace( "{0}", Keyword );
            } else if(tab_book.SelectedTab.Tag.Equals("Yahoo")) {
                url = "http://search.yahoo.co.jp/search?b=1&n=10&ei=UTF-8&fr=ie8sc&p={0}".Replace( "{0}", Keyword );
            }
            webBrowserWeb.Navigate( url );

            // 要求が返るので格納するのは最後にする
            if( !string.IsNullOrEmpty( srchInfo.KeyWord ) ) {
                // The keyword is written to history only after Navigate and only when it is
                // non-empty. The writeKeyWordHist flag can still suppress it.
                outPutSrchTxt( writeKeyWordHist );
            }
        }

        /// <summary>
        /// searchOsw  サーチォーサム 
        /// </summary>
        private void searchOsw(bool writeKeyWordHist)
        {
            try
            {
                // Clears the detail browser, disables index and word navigation and drops curInfo
                // before any early return, so a skipped search still leaves no stale entry shown.
                initWebBrowserOsw();
                button_NextIndex.Enabled = false;
                button_PrevIndex.Enabled = false;
                button_nextWord.Enabled = false;
                button_prevWord.Enabled = false;
                curInfo = null;

                // Returns without searching when there are no books to search.
                if (srchInfo.SrchOswNameList.Count == 0) { return; }
                
                //件数指定
                int nCount = this.getSearchMaxCount();
                // A count of zero or less, for example once the cumulative total cap is reached,
                // also ends the search here.
                if (nCount <= 0)
                {
                    return;
                }
                // Caps the number of hits cda returns for this search.
                this.cda.Max = nCount;
                
                bool result = false;
                switch (srchInfo.SrchCond)
                {
                    case SEARCHCONDITION.HEAD_WORD:
                    case SEARCHCONDITION.FULL_TEXT:
                        // 前後空白を取り除く
                        srchInfo.KeyWord = trimSpace(srchInfo.KeyWord);

                        // 復文
                        checkFukubun(srchInfo.KeyWord);

                        if (srchInfo.SrchOswNameList.Count == 1)
                        {
                            result = this.Find();
                        }
                        else
                        {
                            result = this.FindPlural();
                        }

                        if (result)
                        {
                            outPutSrchTxt( writeKeyWordHist );
                        }
                        break;
                    case SEARCHCONDITION.DETAIL:
                        // A detail search never writes keyword history here.
                        result = this.FindDetail();
                        break;
                    default:
                        break;
                }

            }
            catch (JETKW_NAME_SPACE.OneswingException oe)
            {
                // Library exceptions are reported by their error code and any other exception by
                // its message, all under the ERR_SEARCH message through errorLogic.
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", oe.ErrCode), true);
            }
            catch (JETKW_NAME_SPACE.BadContentException be)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", be.ErrCode), true);
            }
            catch (Exception e)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", e.Message), true);
            }
        }
        
        /// <summary>
        /// searchHistory 検索履歴検索
        /// </summary>
        public void searchHistory(string srchTxt)
        {
            // Sets the history flags, searches with history written and the text box overwritten,
            // then clears isKeyWordHistSrch; isExecHistory is left set.
            this.isKeyWordHistSrch = true;
            this.isExecHistory = true;
            this.search(srchTxt, true, true);
            this.isKeyWordHistSrch = false;
        }

        /// <summary>
        /// search 検索
        /// </summary>
        public void search(string srchTxt, bool writeKeyWordHist, bool isOverWriteTextBox)
        {
            // For headword and full-text search, the view condition is aligned with the search
            // condition and its option UI applied. Any other search condition leaves the view
            // untouched.
            switch (this.srchInfo.SrchCond)
            {
                case SEARCHCONDITION.HEAD_WORD: //見出し語
                    {
                        if (this.srchInfo.ViewCond != SEARCHCONDITION.HEAD_WORD)
                        {
                            this.srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
                            this.setSrchOptHeadWord();
                        }
                    }
                    break;
                case SEARCHCONDITION.FULL_TEXT: //全文
                    if (this.srchInfo.ViewCond != SEARCHCONDITION.FULL_TEXT)
                    {
                        this.srchInfo.ViewCond = SEARCHCONDITION.FULL_TEXT;
                        this.setSrchOptFullText();
                    }
                    break;
            }
            // Only callers asking for it rewrite the text box; the history search does, the common
            // book path does not.
            if (isOverWriteTextBox)
            {
                textBox_srchTxt.Text = srchTxt;
            }
            // Resets paging and incremental state, interrupts the running search, stores the
            // keyword, clears the compound keywords and resets the titles cursor. All of this
            // happens before dispatch, so the new search starts from an empty total.
            this.isNext = false;
            this.rsltNextIndex = 0;
            this.cda.setInterrupt();
            this.srchInfo.KeyWord = srchTxt;
            this.srchInfo.FukugoKeyWords.Clear();
            this.titles.Reset();
            this.search(writeKeyWordHist);
        }

        /// <summary>
        /// search 検索
        /// </summary>
        private void search(bool writeKeyWordHist)
        {
            // Dispatches on the current book name: the three web names go to searchWeb, everything
            // else to searchOsw.
            if (isSearchWeb(srchInfo.OswFileName)) {
                this.searchWeb(writeKeyWordHist);
            } else {
                this.searchOsw(writeKeyWordHist);
            }
        }

        /// <summary>
        /// リアル検索かフル検索かによって最大件数を変更して返す
        /// </summary>
        /// <returns>最大件数</returns>
        private int getSearchMaxCount()
        {
            // Picks the cap. A restore uses the stored TitleCount; incremental search uses
            // IncrementalSearchMax; otherwise NormalSearchMax is used.
            int maxCount = 0; // 最大件数
            OptionInfo info = OptionControl.getInstance().GetOptionInfo();
            if (this.isRestoreSrch)
            {
                maxCount = this.srchInfo.TitleCount;
            }
            else if (this.isIncremental())
            {
                maxCount = info.IncrementalSearchMax;
            }
            else
            {
                maxCount = info.NormalSearchMax;
            }

            // 検索累計を超えて最大件数が設定されないようにする。
            if (!this.isRestoreSrch
                && (info.SearchTotalMax - this.titles.GetCount()) < maxCount)
            {
                maxCount = info.SearchTotalMax - this.titles.GetCount();
            }

            return maxCount;
        }

        /// <summary>
        /// keyWord 検索
        /// </summary>
        /// <param name="isOutPut"></param>
        private void outPutSrchTxt(bool isOutPut)
        {
            // The keyword goes to search-text history only when asked.
            if (isOutPut)
            {
                this.AddSrchText(this.srchInfo.KeyWord);
            }
        }

        /// <summary>
        /// 検索初期化処理
        /// </summary>
        private void initSearch()
        {
            // Pending window messages are processed before the controls are disabled and the
            // progress bar is reset to zero.
            Application.DoEvents();
            this.disableControls();
            this.progressBar_find.Value = 0;
            this.progressBar_find.Update();
            // 検索結果欄がグッと狭められるのを防ぐため、検索結果ペインを閉じた状態から語句追加と語句絞込を行った場合はパネルを閉じない処理を追加
            if (!this.isExecRsltNext)
            {
                // The result-search panel is hidden unless this search comes from adding or
                // narrowing terms in the result pane, which keeps that pane from shrinking.
                this.panel_rsltSrch.Visible = false;
            }
            // Resets cda's find state without redrawing the list; the list is replaced when
            // results are written.
            this.searchResClear(false);
        }

        /// <summary>
        /// 検索結果初期化処理
        /// </summary>
        /// <param name="isReDraw">再描画可否</param>
        private void searchResClear(bool isReDraw)
        {
            try
            {
                // Any exception from resetting the find state or clearing the list is caught and
                // ignored, so clearing never stops the caller.
                cda.FindInit();
                if (isReDraw)
                {
                    // Passing a new, empty titles object renders an empty result list.
                    this.makeRsltList(new _CJetKWTitlesClass()); //結果リストをクリア
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 複文制御条件を作る。
        /// </summary>
        /// <param name="paramS">検索条件集合</param>
        /// <param name="cfu"></param>
        private void createFukugoParams(ref CJetKWFindParameter paramS, ref string cfu)
        {
            // Each text box control gives an attribute, text and match kind, and its raw text is
            // appended to cfu. Combo boxes give their KeyWord but add nothing to cfu.
            try{
                StringBuilder strBld = new StringBuilder();
                srchInfo.FukugoKeyWords.Clear();
                // With no current controls, paramS stays empty and cfu is unchanged, so FindDetail
                // clears the list and reports no search.
                if (this.currentItems == null || this.currentItems.Ctrls == null) { return; }
                foreach (Control ctrl in this.currentItems.Ctrls)
                {
                    string attr = "", word = "";
                    KF kf = KF.ZENIGNORE;
                    if (ctrl is TextBoxExtAdvSrch) {
                        attr = ((TextBoxExtAdvSrch)ctrl).Attr;
                        word = ((TextBoxExtAdvSrch)ctrl).Text;
                        kf = ((TextBoxExtAdvSrch)ctrl).Kf;
                        strBld.Append(word).Append(" ");
                    } else if (ctrl is ComboBoxExtAdvSrch) {
                        attr = ((ComboBoxExtAdvSrch)ctrl).Attr;
                        word = ((ComboBoxExtAdvSrch)ctrl).KeyWord;
                        kf = ((ComboBoxExtAdvSrch)ctrl).Kf;
                    }
                    
                    if (!string.IsNullOrEmpty(word))
                    {
                        // 前後空白を取り除く
                        word = trimSpace(word);
                        // Each space-separated word becomes its own parameter with the control's
                        // attribute and match type. Example: a text box holding "cat dog" adds two
                        // parameters, and cfu becomes "cat dog".
                        string[] keyWords = word.Split(' ');
                        for (int idx = 0; idx < keyWords.Length; idx++)
                        {
                            TJetKWFindParameter prmTmp = new TJetKWFindParameterClass();
                            prmTmp.Attribute = attr;
                            prmTmp.SearchWord = keyWords[idx];
                            prmTmp.EMatchType = cda.KfToMatchType(kf);
    
                            paramS.Add(prmTmp);
                        }
                    }
                    // One entry per control is stored, including empty text.
                    srchInfo.FukugoKeyWords.Add(word);
                }
                // The trailing separator space is trimmed from the combined keyword.
                cfu = strBld.ToString().Trim();
            }
            catch (JETKW_NAME_SPACE.OneswingException oe)
            {
                // Failures are reported under ERR_DETAIL_SEARCH; paramS keeps whatever parameters
                // were added before the exception.
                errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", oe.ErrCode), true);
            }
            catch (JETKW_NAME_SPACE.BadContentException be)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", be.ErrCode), true);
            }
            catch (Exception e)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", e.Message), true);
            }
        }

        /// <summary>
        /// Find 検索
        /// </summary>
        public bool Find()
        {
            try
            {
                // An empty keyword clears the title list and returns false, so searchOsw writes no
                // history.
                if (string.IsNullOrEmpty(srchInfo.KeyWord))
                {
                    this.listViewTitles.BeginUpdate();
                    this.listViewTitles.Items.Clear();
                    this.listViewTitles.EndUpdate();
                    return false;
                }
                this.initSearch();
                
                // 途中でインクリメンタル拒否した場合の対応
                int type = 1;
                // The mode passed to cda.Find is 0 during incremental search and 1 otherwise.
                if (this.isIncremental())
                {
                    type = 0;
                }
                this.cda.Find(this.srchInfo, type);
                // true means the search was started. Results are shown later by FindComplete, not
                // here.
                return true;
            }
            catch (JETKW_NAME_SPACE.OneswingException oe)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", oe.ErrCode), true);
                return false;
            }
            catch (Exception e)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", e.Message), true);
                return false;
            }
        }

        /// <summary>
        /// FindPlural 検索
        /// </summary>
        public bool FindPlural()
        {
            try
            {
                // Same empty-keyword handling as Find.
                if (string.IsNullOrEmpty(srchInfo.KeyWord))
                {
                    this.listViewTitles.BeginUpdate();
                    this.listViewTitles.Items.Clear();
                    this.listViewTitles.EndUpdate();
                    return false;
                }
                this.initSearch();
                // Plural search always passes mode 0.
                this.cda.FindPlural(this.srchInfo, 0);
                return true;
            }
            catch (JETKW_NAME_SPACE.OneswingException oe)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", oe.ErrCode), true);
                return false;
            }
            catch (Exception e)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", e.Message), true);
                return false;
            }
        }

        /// <summary>
        /// FindDetail 検索
        /// </summary>
        public bool FindDetail()
        {
            try
            {
                // Builds one parameter per word from the detail-search controls, together with the
                // combined text-box keyword.
                CJetKWFindParameter paramS = new CJetKWFindParameterClass();
                string fukugoWord = "";
                this.createFukugoParams(ref paramS, ref fukugoWord);
                
                // No usable parameters clears the title list and returns false.
                if (paramS == null || paramS.GetCount() == 0)
                {
                	this.listViewTitles.BeginUpdate();
                	this.listViewTitles.Items.Clear();
                	this.listViewTitles.EndUpdate();
                    return false;
                }
                // The combined text-box words become the keyword, for example for history and
                // display.
                srchInfo.KeyWord = fukugoWord;
                
                this.initSearch();
                
                // The match kind is forced to KF.REGULAR_IGNORE for every detail search.
                srchInfo.Kf = KF.REGULAR_IGNORE;
                // The index number comes from the compound-search list entry at
                // srchInfo.FukugoListNo; that entry must exist.
                this.cda.FindDetail(srchInfo, this.mFukugouKensakuList[srchInfo.FukugoListNo].IndexNo, paramS, 1);
                return true;
            }
            catch (JETKW_NAME_SPACE.OneswingException oe)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", oe.ErrCode), true);
                return false;
            }
            catch (Exception e)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SEARCH", e.Message), true);
                return false;
            }
        }

        /// <summary>
        /// 検索途中の処理
        /// </summary>
        private void Finding()
        {
            // インクリメンタルサーチの場合はスキップ
            if (this.isIncremental())
            {
                // Incremental search shows no progress.
                return;
            }

            if (this.InvokeRequired)
            {	// コントロールに属するウィンドウハンドルを作成したスレッドと、
                // このメソッドを使うスレッドが異なる場合は Invoke を使う
                // 呼び出し元スレッドで Invoke をを使うことで例外を発生しなくする
                this.Invoke(new InvokeHandler(this.Finding));
                // Invoke runs this method again on the UI thread and blocks until it finishes, so
                // the progress bar is only touched on the thread that owns it.
                return;
            }
            Application.DoEvents();
            // ProgressRate must lie within the progress bar's Minimum to Maximum range, or setting
            // Value throws.
            this.progressBar_find.Value = this.cda.ProgressRate;
        }

        /// <summary>
        /// 検索終了処理
        /// </summary>
        private void FindComplete()
        {
            // Reentered on the UI thread through Invoke, as in Finding.
            if (this.InvokeRequired)
            {	// コントロールに属するウィンドウハンドルを作成したスレッドと、
                // このメソッドを使うスレッドが異なる場合は Invoke を使う
                // 呼び出し元スレッドで Invoke をを使うことで例外を発生しなくする
                this.Invoke(new InvokeHandler(this.FindComplete));
                return;
            }
            try
            {
                // Strips line breaks from titles before they are listed, sets the final progress
                // and writes the results. For an add-or-narrow search, the follow-up result search
                // runs next.
                replaceCrLf();

                this.progressBar_find.Value = this.cda.ProgressRate;

                writeRslt();
                if (this.isExecRsltNext)
                {
                    rsltSrchNext();
                }
            }
            finally
            {
                // The finally block re-enables the controls, restores a minimized window and opens
                // the result pane even if writing the results throws.
                enableControls();
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                if (this.splitContainer_rslt.Panel1Collapsed)
                {
                	this.splitContainer_rslt.Panel1Collapsed = false;
                }
            }
        }

        /// <summary>
        /// リターンコードを外す。
        /// </summary>
        private void replaceCrLf()
        {
            //「\n」「\r」があった時は取り除く
            if (cda.GetTitels().GetCount() == 0) { return; }
            // Removes every CR and LF from each title; for example "a\r\nb" becomes "ab". Null or
            // empty titles are written back unchanged.
            _CJetKWTitles titles = cda.GetTitels();
            for (int i = 0; i < titles.GetCount(); i++)
            {
                string tmpTitle = titles.At(i).Title;
                if (!string.IsNullOrEmpty(tmpTitle)) {
                    tmpTitle = tmpTitle.Replace("\r", "");
                    tmpTitle = tmpTitle.Replace("\n", "");
                }
                titles.At(i).Title = tmpTitle;
            }
        }

        /// <summary>
        /// writeRslt 
        /// </summary>
        private void writeRslt()
        {
            // リストビューに表示
            this.makeRsltList(cda.GetTitels());

            // Chooses the row to select after listing. A restore uses the stored IndexNo.
            // Otherwise the index is the list count minus the latest titles count: for example 150
            // rows and 50 new titles select row 100, and equal counts select row 0.
            if (isSelectItem)
            {
                int idx = 0;
                if (this.isRestoreSrch)
                {
                    idx = this.srchInfo.IndexNo;
                }
                else if (this.listViewTitles.Items.Count > 0)
                {
                    idx = this.listViewTitles.Items.Count - this.cda.GetTitels().GetCount();
                }
                // The index is bounds-checked, so a negative or too-large value selects nothing.
                if (idx >= 0 && this.listViewTitles.Items.Count > idx)
                {
                    this.listViewTitles.Items[idx].Selected = true;
                }
            }

            // 表示後にカーソルを戻す
            this.cda.GetTitels().Reset();
        }

        /// <summary>
        /// webBrowserDetailドキュメントが空白文字列になる条件
        /// </summary>
        /// <returns></returns>
        private bool isWebBrowserOswDocumentBlank()
        {
            // The detail browser counts as blank when it is null, hidden, has empty text, or its
            // lower-cased text equals "about:blank" or starts with "<html></html>".
            bool result = false;
            if (this.webBrowserDetail == null)
            {
                result = true;
            }
            else if (!this.webBrowserDetail.Visible)
            {
                result = true;
            }
            else
            {
                string doc = webBrowserDetail.DocumentText;
                if (string.IsNullOrEmpty(doc))
                {
                    result = true;
                }
                else
                {
                    doc = doc.ToLower();
                    if (doc.Equals("about:blank"))
                    {
                        result = true;
                    }
                    else if (doc.StartsWith("<html></html>"))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// webBrowserWebドキュメントが空白文字列になる条件
        /// </summary>
        /// <returns></returns>
        private bool isWebBrowserWebDocumentBlank()
        {
            // Same blank test as for the detail browser, applied to the web browser.
            bool result = false;
            if (this.webBrowserWeb == null)
            {
                result = true;
            }
            else if (!this.webBrowserWeb.Visible)
            {
                result = true;
            }
            else
            {
                string doc = webBrowserWeb.DocumentText;
                if (string.IsNullOrEmpty(doc))
                {
                    result = true;
                }
                else
                {
                    doc = doc.ToLower();
                    if (doc.Equals("about:blank"))
                    {
                        result = true;
                    }
                    else if (doc.StartsWith("<html></html>"))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        
    }

}
