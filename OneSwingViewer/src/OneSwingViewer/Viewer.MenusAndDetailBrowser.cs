/*
 * Runs the viewer form's menus, the narrowing search that steps through the result list, movement
 * between result rows, and the detail browser's navigation and load events. The narrowing search
 * keeps its position in rsltNextIndex. The search button resets it to 0, row clicks and the next
 * button take it from the selection, and a backward hit moves it past the hit. When the list runs
 * out, the forward search can hand over to button_FindNext_Click. The Navigating handler stores
 * each accepted link in curInfo, and DocumentCompleted then uses curInfo to record history and to
 * enable the add, word and index buttons. Each drop-down recomputes its items' enabled states from
 * srchInfo, currentCtrl, curInfo and those buttons every time it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JetKWLib;
using System.IO;
using JETKW_NAME_SPACE;
using System.Text.RegularExpressions;
using mshtml;
using System.Drawing.Imaging;

namespace OneSwingViewer
{
    public partial class Viewer : Form
    {
        #region 付箋の高速検索

        /// <summary>
        /// 結果一覧から付箋を検索していく
        /// </summary>
        private void rsltSrchNext()
        {
            // Scans titles forward from rsltNextIndex and selects the first entry that
            // isExistKeyWord matches. rsltNextIndex is left one past the hit, so repeated calls
            // step through successive matches.
            try
            {
                #region 引数チェック
                // An empty key or an empty list returns before disableControls, so the controls
                // stay usable.
                if (string.IsNullOrEmpty(textBox_rsltSrch.Text))
                {
                    return;
                }
                if (this.listViewTitles.Items.Count == 0)
                {
                    return;
                }
                #endregion
                // cancelRsltSrch is cleared so that a cancel left over from an earlier run does
                // not stop this scan at once. The loop checks the flag before testing each entry.
                this.cancelRsltSrch = false;
                disableControls();

                int index = -1;
                bool hit = false;
                // The bound is titles.GetCount(), not the list view's item count. Example: with 5
                // titles, rsltNextIndex 2 and a match only at 3, the loop tests 2 and then 3,
                // selects row 3 and leaves rsltNextIndex at 4.
                while (rsltNextIndex < titles.GetCount())
                {
                    if (cancelRsltSrch)
                    {
                        break;
                    }

                    hit = isExistKeyWord(textBox_rsltSrch.Text, titles.At(rsltNextIndex));
                    if (hit)
                    {
                        index = rsltNextIndex;
                        rsltNextIndex++;
                        break;
                    }
                    rsltNextIndex++;
                }
                this.isExecRsltNext = false;
                this.isSelectItem = true;
                if (hit)
                {
                    // Clearing first makes the hit the only selected row.
                    this.listViewTitles.SelectedIndices.Clear();
                    this.listViewTitles.SelectedIndices.Add(index);
                    enableControls();
                }
                else
                {
                    //ヒットするものがなくても、フッタのループにより次の付箋のある辞書へ移る可能性が有る。
                    if (panel_FindNext.Visible && cancelRsltSrch == false)
                    {
                        // On a miss with the find-next panel shown and no cancel, the flags are
                        // flipped and button_FindNext_Click takes over. enableControls is not
                        // called on this path.
                        this.isExecRsltNext = true;
                        this.isSelectItem = false;
                        this.button_FindNext_Click(this, new EventArgs());
                    }
                    else
                    {
                        // The scan reached the end or was cancelled. rsltNextIndex stays where the
                        // scan stopped, so the next button finds nothing more until the search
                        // button rewinds it to 0.
                        this.isExecRsltNext = false;
                        enableControls();
                    }
                }
            }
            catch (OneswingException ex)
            {
                // Each exception type reports ERR_SHOW_DETAIL through errorLogic, with the error
                // code for the application exceptions and the message text for any other
                // exception.
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.Message), true);
            }
        }

        /// <summary>
        /// 結果一覧付箋検索(検索ボタン)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_rsltSrch_Click(object sender, EventArgs e)
        {
            // A new search enables both step buttons and rewinds rsltNextIndex to 0, so the scan
            // starts at the first title whatever row is selected.
            this.button_rsltPrev.Enabled = true;
            this.button_rsltNext.Enabled = true;
            rsltNextIndex = 0;
            rsltSrchNext();
        }

        /// <summary>
        /// Continues the forward narrowing scan from where the last hit or row click left off.
        /// </summary>
        private void button_rsltNext_Click(object sender, EventArgs e)
        {
            //検索mode時はボタン押下判定をしない。
            if (rsltNextIndex == 0 && this.listViewTitles.SelectedIndices.Count != 0)
            {
                // Only when rsltNextIndex is 0 and a row is selected does the scan start just
                // after that row. For example, with row 4 selected it starts at 5. Any non-zero
                // value is kept as it is.
                rsltNextIndex = this.listViewTitles.SelectedIndices[0] + 1;
            }
            rsltSrchNext();
        }

        /// <summary>
        /// Scans backwards from the row above the selection down to row 0 and selects the first
        /// match, without reaching the find-next panel.
        /// </summary>
        private void button_rsltPrev_Click(object sender, EventArgs e)
        {
            try
            {
                #region 引数チェック
                if (string.IsNullOrEmpty(textBox_rsltSrch.Text))
                {
                    return;
                }
                if (this.listViewTitles.Items.Count == 0)
                {
                    return;
                }
                #endregion

                // With no selection, or with row 0 selected, the scan starts at 0, so row 0 itself
                // can be the hit. With row 3 selected it tests rows 2, 1 and 0.
                int index = 0;
                if (this.listViewTitles.SelectedIndices.Count != 0 && this.listViewTitles.SelectedIndices[0] != 0 )
                {
                    index = this.listViewTitles.SelectedIndices[0] - 1;
                }
                int ret = -1;
                this.cancelRsltSrch = false;
                disableControls();
                bool hit = false;
                // titles.At is read with list-view row numbers here, and the loop never goes below
                // row 0.
                for (int i = index; i >= 0; i--)
                {
                    if (cancelRsltSrch)
                    {
                        break;
                    }
                    hit = isExistKeyWord(textBox_rsltSrch.Text, titles.At(i));
                    if (hit)
                    {
                        ret = i;
                        break;
                    }
                }
                if (hit)
                {
                    //ヒットした場合は選択状態に
                    this.listViewTitles.SelectedIndices.Clear();
                    this.listViewTitles.SelectedIndices.Add(ret);
                    // rsltNextIndex is moved past the hit, so a following forward search continues
                    // after the row just found.
                    rsltNextIndex = ret + 1;
                }
                else
                {
                    // A miss leaves the selection and rsltNextIndex unchanged.
                    this.isExecRsltNext = false;
                }
                // Controls are re-enabled after both a hit and a miss.
                enableControls();
            }
            catch (OneswingException ex)
            {
                // Errors are reported the same way as in the forward scan.
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.Message), true);
            }
        } 

        #endregion

        #region 「文字サイズ」

        #region 大

        /// <summary>
        /// Delegates to the toolbar's large-font button so the menu and the button share one
        /// handler.
        /// </summary>
        private void menu_largeFont_Click(object sender, EventArgs e)
        {
            this.button_large_Click(sender, e);
        }
        #endregion

        #region 標準
        private void menu_defaultFont_Click(object sender, EventArgs e)
        {
            // The standard size sets both the detail font size and the list view's pixel size to
            // MIDDLE, and changeFontSize then applies them.
            this.fontSize = FONTSIZE.MIDDLE;
            this.lvFontSize = FONTSIZE_PIX.MIDDLE;
            changeFontSize();
        }
        #endregion

        #region 小
        /// <summary>
        /// Delegates to the toolbar's small-font button handler.
        /// </summary>
        private void menu_smallFont_Click(object sender, EventArgs e)
        {
            this.button_small_Click(sender, e);
        }

        #endregion

        #endregion

        #region 検索
        #region 「前の結果」
        /// <summary>
        /// Reuses the previous-row button handler, so the menu and the toolbar move the selection
        /// the same way.
        /// </summary>
        private void menu_previousRsltInRslt_Click(object sender, EventArgs e)
        {
            this.button_PrevIndex_Click(sender, e);
        }
        #endregion

        #region 「次の結果」
        /// <summary>
        /// Reuses the next-row button handler, including its hand-over to the find-next panel at
        /// the last row.
        /// </summary>
        private void menu_forwardRsltInRslt_Click(object sender, EventArgs e)
        {
            this.button_NextIndex_Click(sender, e);
        }
        #endregion
        #endregion

        #region 「表示」

        #region 「検索履歴を表示」
        /// <summary>
        /// Switches the side list to the search-condition history.
        /// </summary>
        private void menu_showSrchHistory_Click(object sender, EventArgs e)
        {
            this.changeView(ContentKind.SEARCH_CONDITION);
        }

        #endregion

        #region 「閲覧履歴を表示」
        private void menu_viewHistory_Click(object sender, EventArgs e)
        {

            // Switches the side list to ContentKind.LIST_RSLT for the viewing history.
            this.changeView(ContentKind.LIST_RSLT);
        }
        #endregion

        #region 「付箋リストを表示」
        private void menu_bookMarkList_Click(object sender, EventArgs e)
        {
            // Switches the side list to the bookmark list.
            this.changeView(ContentKind.BOOK_MARK);
        }
        #endregion

        #endregion

        #region 削除
        #region 「検索履歴を削除」 
        private void menu_deleteSrchHistory_Click(object sender, EventArgs e)
        {
            // The delete entries call clearSrchText, clearSrchRslt and clearBookMark in that order
            // of menu items.
            this.clearSrchText();
        }
        #endregion

        #region 「閲覧履歴を削除」
        private void menu_deleteViewHistory_Click(object sender, EventArgs e)
        {
            this.clearSrchRslt();
        }
        #endregion

        #region 「付箋リストを削除」 
        private void menu_deleteBookMarkList_Click(object sender, EventArgs e)
        {
            this.clearBookMark();
        }
        #endregion
        #endregion

        #region 結果画面のクリックイベントを元に、次の付箋検索時の初期検索地点の行(index)を取り出す
        /// <summary>
        /// Clicking a row makes the forward narrowing scan start at that row itself, so the clicked
        /// row can be the next hit. Clicking row 0 sets 0, which button_rsltNext_Click then turns
        /// into "start after the selection", so the scan starts at row 1.
        /// </summary>
        private void listViewTitles_Click(object sender, EventArgs e)
        {
            if (this.listViewTitles.SelectedIndices.Count > 0)
            {
                rsltNextIndex = this.listViewTitles.SelectedIndices[0];
            }
        }
        #endregion

        /// <summary>
        /// 検索状態を再現する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_restoreSrch_Click(object sender, EventArgs e)
        {
            // Nothing happens until restoreInfo has been set.
            if (restoreInfo != null)
            {
                // Restoring stops when any dictionary in either saved list is missing or disabled.
                // isUninstall shows the message itself.
                if (isUninstall(restoreInfo.SrchOswNameList) == true)
                {
                    return;
                }
                if (isUninstall(restoreInfo.SelectedOswNameList) == true)
                {
                    return;
                }
                //色,索引で検索を行っていない時だけ再現表示
                if (restoreInfo.ViewCond != SEARCHCONDITION.COLOR_MENU &&
                    restoreInfo.ViewCond != SEARCHCONDITION.INDEX)
                {
                    //戻る、進むの関係で、結果一覧に存在しない付箋机をクリックすると
                    //予期しない結果にブラウザが遷移する事があるので、isRestoreSrchをtrueにしておく。
                    isRestoreSrch = true;
                }
                // The saved search settings are applied first. The saved entry is then shown by
                // file ID and anchor in the dictionary found by looking up the saved file name in
                // cda.ContentsList.
                restoreSearchSetting(restoreInfo);
                viewHonmon(restoreInfo.FileID, restoreInfo.Anchor,
                    SearchCondControl.getIndexFromOswName(cda.ContentsList, restoreInfo.OswFileName));
                // DocumentCompleted enables the add button only for the search-result, colour and
                // index status messages. While this restore message is showing, that button is
                // therefore turned off.
                this.label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_RESTORE");
            }
        }

        /// <summary>
        /// アンインストールされているかどうかをチェックする
        /// </summary>
        /// <param name="oswNameList"></param>
        /// <returns></returns>
        private bool isUninstall(List<String> oswNameList)
        {
            // Returns true at the first name that cannot be found (index -1) or whose content is
            // not enabled. At most one message box is shown. An empty list returns false.
            bool ret = false;
            // The incoming list is replaced by the result of getSelectedOswNameList before it is
            // checked.
            oswNameList = SearchCondControl.getSelectedOswNameList(cda.ContentsList, oswNameList);
            int index;
            foreach (string item in oswNameList)
            {
                index = SearchCondControl.getIndexFromOswName(cda.ContentsList, item);
                if (index == -1)
                {
                    MessageBox.Show(MsgControl.getInstance().Get("INFO_ALREADY_UNINSTALL"),
                        MsgControl.getInstance().Get("INFO_ALREADY_UNINSTALL_TITLE"));
                    ret = true;
                    break;
                }
                if (cda.ContentsList[index].isEnabled() == false)
                {
                    System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("INFO_ALREADY_UNINSTALL"),
                        MsgControl.getInstance().Get("INFO_ALREADY_UNINSTALL_TITLE"));
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 検索条件を取得する
        /// </summary>
        /// <returns></returns>
        public SEARCHCONDITION getSrchCond()
        {
            // Returns the view condition of the current srchInfo, not its SrchCond.
            return srchInfo.ViewCond;
        }

        #region 辞書管理画面 呼び出し
        /// <summary>
        /// 辞書管理画面を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_dicManageAssistant_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is built from getCatalogAnalyzer(). If its construction sets IsError,
                // the dialog is never shown.
                UninstallWindow frmUninstallW = new UninstallWindow(getCatalogAnalyzer());
                if (frmUninstallW.IsError)
                {
                    return;
                }
                try
                {
                    // The dialog's Dispose in the inner finally runs even when showing it throws.
                    fctrl.escapeFocus();
                    frmUninstallW.ShowDialog(this);
                    if (frmUninstallW.ExecReboot)
                    {
                        // On a reboot request, cda is terminated and rebootUninstall is set before
                        // Close, so the closing path can see the flag.
                        this.cda.terminate();
                        rebootUninstall = true;
                        this.Close();
                    }
                }
                finally
                {
                    frmUninstallW.Dispose();
                }
            }
            finally
            {
                // restoreFocus runs on every exit from the outer block, including the early return
                // when IsError is set.
                fctrl.restoreFocus();
            }
        }
        #endregion

        #region 選択中の結果一覧タヘのFocusを解除してボタンへFocusを移動し、選択中の結果一覧の前のボタンを選択

        /// <summary>
        /// 選択中の結果一覧タヘのFocusを解除してボタンへFocusを移動し、
        /// 選択中の結果一覧の前のボタンを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_PrevIndex_Click(object sender, EventArgs e)
        {
            // Moves the selection one row up. With no rows or no selection it returns after
            // escapeFocus.
            fctrl.escapeFocus();
            if (this.listViewTitles.Items.Count == 0 ||
                this.listViewTitles.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = this.listViewTitles.SelectedIndices[0];
            index--;
            // At row 0 the index becomes -1 and the selection is left unchanged.
            if (index >= 0)
            {
                this.listViewTitles.Items[index].Selected = true;
            }
        }
        #endregion

        #region 選択中の結果一覧タヘのFocusを解除してボタンへFocusを移動し、選択中の結果一覧の次のボタンを選択
        /// <summary>
        /// 選択中の結果一覧タヘのFocusを解除してボタンへFocusを移動し、
        /// 選択中の結果一覧の次のボタンを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_NextIndex_Click(object sender, EventArgs e)
        {
            fctrl.escapeFocus();
            if (this.listViewTitles.Items.Count == 0 ||
                this.listViewTitles.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = this.listViewTitles.SelectedIndices[0];
            index++;
            // Moves the selection one row down. At the last row the selection stays, and the
            // find-next panel, if shown, continues the search instead.
            if (index < this.listViewTitles.Items.Count)
            {
                this.listViewTitles.Items[index].Selected = true;
            }
            else
            {
                if (panel_FindNext.Visible)
                {
                    this.button_FindNext_Click(this, new EventArgs());
                }
            }
        }
        #endregion

        #region 「ヘルプ」
        private void menu_showHelp_Click(object sender, EventArgs e)
        {
            // Opens topic index.htm of ONESWINGViewer.chm with a newly created Control as the
            // parent argument.
            System.Windows.Forms.Help.ShowHelp(new Control(),"ONESWINGViewer.chm", HelpNavigator.Topic, "index.htm");
        }
        #endregion
        #region 「印刷」 
        private void menu_pageSetting_Click(object sender, EventArgs e)
        {
            //ページ設定
            try
            {
                // printWB is the browser that menu_file_DropDownOpening loads with print.html. An
                // unsupported dialog is reported through errorLogic without the second flag set.
                printWB.ShowPageSetupDialog();
            }
            catch (NotImplementedException x)
            {
                // Mono's WebBrowser has no print dialogs.
                errorLogic(x.Message, false);
            }
        }
        private void menu_print_Click(object sender, EventArgs e)
        {
            //印刷プレビューダイアログ
            try
            {
                // Shows the print preview of printWB's page, reporting an unsupported dialog the
                // same way as page setup.
                printWB.ShowPrintPreviewDialog();
            }
            catch (NotImplementedException x)
            {
                errorLogic(x.Message, false);
            }
        }
        #endregion

        #region 「結果を絞り込み付箋検索」
        private void menu_showRsltSrch_Click(object sender, EventArgs e)
        {
            // Opening the panel clears the key and disables all three buttons.
            // textBox_rsltSrch_TextChanged enables the search button once text is typed, and the
            // search button then enables the step buttons.
            this.textBox_rsltSrch.Text = "";
            this.panel_rsltSrch.Visible = true;
            this.button_rsltPrev.Enabled = false;
            this.button_rsltNext.Enabled = false;
            this.button_rsltSrch.Enabled = false;
            this.textBox_rsltSrch.Focus();
        }

        private void button_rsltSrchClose_Click(object sender, EventArgs e)
        {
            // Closing only hides the panel; the key text and rsltNextIndex are kept.
            this.panel_rsltSrch.Visible = false;
        } 
        #endregion

        /// <summary>
        /// バージョン情報画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_versionInfo_Click(object sender, EventArgs e)
        {
            fctrl.escapeFocus();
            // The application information dialog is modal, with escapeFocus before it and
            // restoreFocus after it.
            InfoForm frmInfo = new InfoForm(this.cda, InfoForm.Mode.APP_INFO);
            frmInfo.ShowDialog();
            fctrl.restoreFocus();
        }

        /// <summary>
        /// リンク先へ遷移する前の判定。
        /// リンク先のURLから情報を取得して、判定する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowserDetail_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // A blank page is always allowed and leaves curInfo and the tabs as they are.
                if ("about:blank".Equals(e.Url.AbsoluteUri))
                {
                    return;
                }
                // http links bypass dictionary handling. They are cancelled when
                // canConnectOuterLink is false, otherwise allowed, and in both cases curInfo and
                // the tab selection are untouched.
                if (e.Url.AbsoluteUri.StartsWith("http://"))
                {
                    if (!webBrowserDetail.canConnectOuterLink())
                    {
                        e.Cancel = true;
                    }
                    return;
                }
                //システムを跨ぐリンク(「詳しく見る」など)
                CWebParameter info = new CWebParameter(e.Url.AbsoluteUri);

                // リンク先遷移
                if (!isHistorybckOrFwd && this.cda.Navigating(info))
                {
                    // When cda.Navigating returns true, the browser's own navigation is cancelled.
                    // The check is skipped while isHistorybckOrFwd is set, so back and forward
                    // moves are never cancelled here.
                    e.Cancel = true;
                }
                if (e.Cancel)
                {
                    // A cancelled link only re-enables controls. An accepted link becomes curInfo
                    // for DocumentCompleted and the menus.
                    enableControls();
                }
                else
                {
                    curInfo = info;
                }
                // Even after a cancel, the curInfo from the last accepted link selects the tab
                // whose Tag equals that dictionary's file name. If no tab matches, the tab
                // selection stays.
                if (curInfo != null)
                {
                    string oszFileName = this.cda.ContentsList[curInfo.ContentNo].getOswFileName();
                    for (int index = 0; index < this.tab_book.TabPages.Count; index++)
                    {
                        if (oszFileName.Equals((string)this.tab_book.TabPages[index].Tag))
                        {
                            tab_book.SelectedTab = this.tab_book.TabPages[index];
                            break;
                        }
                    }
                }
            }
            catch (OneswingException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
                // Any failure reports the error and also cancels the navigation.
                e.Cancel = true;
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.ErrCode), true);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.Message), true);
                e.Cancel = true;
            }
            finally
            {
                // The back/forward flag is cleared after every attempt, so it covers one
                // navigation only.
                isHistorybckOrFwd = false; 
            }
        }

        /// <summary>
        ///  リンク遷移して表示が完了した動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowserDetail_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs after each page load to record history and refresh button states. restoreFocus
            // runs even if any of this throws.
            try
            {
                //ActiveElemetはDocumentCompleted以降で取得しないと、取得できない
                this.webBrowserDetail.Document.ActiveElement.Drag += new HtmlElementEventHandler(Element_Drag);

                // A history entry is added only when curInfo has a file ID and an anchor, cda has
                // a last title and isOutPutSrchRslt is true. The flag is set true again after this
                // check, so clearing it suppresses one entry only.
                if (curInfo != null && 
                    !string.IsNullOrEmpty(curInfo.FileID) &&
                    !string.IsNullOrEmpty(curInfo.Anchor) &&
                    !string.IsNullOrEmpty(this.cda.LastExpansionTitle) &&
                    isOutPutSrchRslt == true)
                {
                    // The entry is a copy of srchInfo overlaid with the link's location, title and
                    // list count. IndexNo is set only when a row is selected.
                    SearchInfo tmpSrchInfo = cloneSrchInfo();
                    tmpSrchInfo.FileID = curInfo.FileID;
                    tmpSrchInfo.Anchor = curInfo.Anchor;
                    tmpSrchInfo.OswFileName = this.cda.ContentsList[curInfo.ContentNo].getOswFileName();
                    tmpSrchInfo.SubDir = curInfo.SubDir;
                    tmpSrchInfo.Title = this.cda.LastExpansionTitle;
                    tmpSrchInfo.TitleCount = this.listViewTitles.Items.Count;
                    if (this.listViewTitles.SelectedIndices.Count > 0)
                    {
                        tmpSrchInfo.IndexNo = listViewTitles.SelectedIndices[0];
                    }
                    this.addSrchRslt(tmpSrchInfo);
                }
                // The add button is enabled only when the status label shows the search-result,
                // colour or index message and curInfo has an anchor.
                if (this.label_detailStatus.Text.Equals(MsgControl.getInstance().Get("INFO_DETAL_STATUS_SRCHRSLT")) ||
                    this.label_detailStatus.Text.Equals(MsgControl.getInstance().Get("INFO_DETAL_STATUS_COLOR")) ||
                    this.label_detailStatus.Text.Equals(MsgControl.getInstance().Get("INFO_DETAL_STATUS_INDEX")))
                {
                    //付箋ﾘｽﾄに登録可能条件:アンカー可能、
                    if (!string.IsNullOrEmpty(curInfo.Anchor))
                    {
                        this.button_add.Enabled = true;
                    }
                    else
                    {
                        this.button_add.Enabled = false;
                    }
                }
                else
                {
                    this.button_add.Enabled = false;
                }
                isOutPutSrchRslt = true;
                // The two getItem calls differ only in their first argument. Each result enables
                // or disables the previous-word or next-word button.
                if (getItem(false, false) == true)
                {
                    this.button_prevWord.Enabled = true;
                }
                else
                {
                    this.button_prevWord.Enabled = false;
                }

                if (getItem(true, false) == true)
                {
                    this.button_nextWord.Enabled = true;
                }
                else
                {
                    this.button_nextWord.Enabled = false;
                }
                if (this.listViewTitles.SelectedIndices != null &&
                    this.listViewTitles.SelectedIndices.Count != 0)
                {
                    //結果のIndex表示ボタンの有効、無効を切り替え
                    if (this.listViewTitles.SelectedIndices[0] == 0)
                    {
                        this.button_PrevIndex.Enabled = false;
                    }
                    else
                    {
                        this.button_PrevIndex.Enabled = true;
                    }
                    if (this.listViewTitles.SelectedIndices[0] == this.listViewTitles.Items.Count-1)
                    {
                        this.button_NextIndex.Enabled = false;
                    }
                    else
                    {
                        this.button_NextIndex.Enabled = true;
                    }
                }
                else
                {
                    // With no selection, both row buttons are off, and menu_move_DropDownOpening
                    // mirrors that.
                    this.button_PrevIndex.Enabled = false;
                    this.button_NextIndex.Enabled = false;
                }
            }
            finally
            {
                fctrl.restoreFocus();
            }
        }

        /// <summary>
        /// 辞書情報の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_dicInfo_Click(object sender, EventArgs e)
        {
            fctrl.escapeFocus();
            // Shows the dictionary information dialog modally for the same cda, between
            // escapeFocus and restoreFocus.
            InfoForm frmInfo = new InfoForm(this.cda, InfoForm.Mode.DIC_INFO);
            frmInfo.ShowDialog();
            fctrl.restoreFocus();
        }

        /// <summary>
        /// ファイルメニュー(印刷が禁止されていない時だけ印刷を有効にし、図版引用禁止の辞書では画像を除く)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_file_DropDownOpening(object sender, EventArgs e)
        {
            // Print starts disabled and is re-enabled only after print.html has been written. A
            // null curInfo, a print or text-quotation ban, or a blank document leaves it off.
            this.menu_print.Enabled = false;

            if (curInfo == null)
            {
                return;
            }
            // 印刷と表示制御
            JETKWCatalogInfo INFO;
            
            INFO = new JETKWCatalogInfo();
            // The ban flags come from the catalog of curInfo's dictionary.
            this.cda.GetCatalogInfo(curInfo.ContentNo, ref INFO);

            if (INFO.mInsatsuKinshi == 0 &&
                INFO.mTextInyouKinshi == 0 &&
                !isWebBrowserOswDocumentBlank())
            {
                // 印刷用データを作る
                string fileName = System.Windows.Forms.Application.CommonAppDataPath + "\\print.html";
                // The page is written to print.html under CommonAppDataPath and overwritten each
                // time the File menu opens.
                StreamWriter swHTML = new StreamWriter(fileName);
                string tmp;
                if (webBrowserDetail.DocumentStream != null)
                {
                    // The whole document stream is read into a buffer sized to its Length and
                    // decoded as UTF-16.
                    byte[] buf = new byte[webBrowserDetail.DocumentStream.Length];
                    webBrowserDetail.DocumentStream.Read(buf, 0, (int)webBrowserDetail.DocumentStream.Length);
                    tmp = Encoding.GetEncoding("utf-16").GetString(buf);
                }
                else
                {
                    // Mono's WebBrowser gives no DocumentStream: its DocumentText holds the same page.
                    tmp = webBrowserDetail.DocumentText;
                }
                
                // A non-zero figure-quotation ban passes the page through replaceImgTags before
                // the quotation note is inserted.
                if (INFO.mZuhanInyouKinshi != 0)
                {
                    tmp = replaceImgTags(tmp);
                }

                //引用注記を付加する
                tmp = CommonHtml.InsertQuotation(tmp, this.cda.ContentsList[curInfo.ContentNo].getBookname());

                // The writer is closed before printWB navigates, so the file is complete when it
                // is loaded.
                swHTML.Write(tmp);
                swHTML.Close();
                printWB.Navigate("file://" + fileName);

                this.menu_print.Enabled = true;
            }
        }

        /// <summary>
        /// 図版「<img ・・・>」になっている要素を置換する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string replaceImgTags(string target)
        {
            // The lazy .*? with Singleline matches each <img up to its first >, even across line
            // breaks.
            Regex imgReg = new Regex("<img(?<value>.*?)>", RegexOptions.Singleline);
            for (Match imgMatch = imgReg.Match(target); imgMatch.Success; imgMatch = imgMatch.NextMatch())
            {
                string imgPath = imgMatch.Groups.SyncRoot.ToString();
                // Text that contains CDicAccess.DIR_GAIJI is kept, and anything else that is not
                // empty is removed.
                if (!string.IsNullOrEmpty(imgPath) && !imgPath.Contains(CDicAccess.DIR_GAIJI))
                {
                    // Replace removes every occurrence in target, while NextMatch keeps walking
                    // the matches of the string the loop started with.
                    target = target.Replace(imgPath, "");
                }
            }
            return target;
        }

        /// <summary>
        /// 編集メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_edit_DropDownOpening(object sender, EventArgs e)
        {
            // All six items start disabled and are enabled by control type. Any other control
            // type, or no control, leaves them all off.
            menu_undo.Enabled = false;
            menu_cut.Enabled = false;
            menu_copy.Enabled = false;
            menu_paste.Enabled = false;
            menu_del.Enabled = false;
            menu_selectAll.Enabled = false;
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    // For a TextBox, cut, copy and delete need a non-empty selection, paste needs
                    // text on the clipboard, and select-all needs non-empty text.
                    menu_undo.Enabled = (((TextBox)currentCtrl).CanUndo);
                    menu_cut.Enabled = ((((TextBox)currentCtrl).SelectionLength == 0) ? false : true);
                    menu_copy.Enabled = ((((TextBox)currentCtrl).SelectionLength == 0) ? false : true);
                    menu_paste.Enabled = Clipboard.ContainsText();
                    menu_del.Enabled = ((((TextBox)currentCtrl).SelectionLength == 0) ? false : true);
                    menu_selectAll.Enabled = !(string.IsNullOrEmpty(((TextBox)currentCtrl).Text));
                }
                else if (currentCtrl is WebBrowser)
                {
                    // In the browser only copy and select-all can be enabled. Both also need
                    // context-menu item 0 enabled, as last set when that menu opened.
                    menu_undo.Enabled = false;
                    menu_cut.Enabled = false;
                    //文字列の範囲を選択しているかを確認する
                    if (this.contextMenuStrip_wbDetail.Items[0].Enabled == true &&
                        this.isWebBrowserOswSelectedRange() == true)
                    {
                        menu_copy.Enabled = true;
                    }
                    else
                    {
                        menu_copy.Enabled = false;
                    }
                    menu_paste.Enabled = false;
                    menu_del.Enabled = false;
                    // 文書が空白以外なら 
                    if (this.contextMenuStrip_wbDetail.Items[0].Enabled == true &&
                        !this.isWebBrowserOswDocumentBlank())
                    {
                        menu_selectAll.Enabled = true;
                    }
                    else
                    {
                        menu_selectAll.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// 「表示」メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_view_DropDownOpening(object sender, EventArgs e)
        {
            //色・索引での表示時は、見出し表示が意味をなさない為
            if (this.srchInfo.ViewCond == SEARCHCONDITION.COLOR_MENU ||
                this.srchInfo.ViewCond == SEARCHCONDITION.INDEX)
            {
                // Colour and index views turn off the headword list and split-type items.
                this.menu_showHeadWordList.Enabled = false;
                this.menu_splitType.Enabled = false;
            }
            else
            {
                this.menu_showHeadWordList.Enabled = true;
                this.menu_splitType.Enabled = true;
            }

            // The drawer item's text comes from its own Name plus _HIDE or _SHOW, depending on
            // whether panel_HistList is visible.
            if (panel_HistList.Visible)
            {
                this.menu_showDrawer.Text = MsgControl.getInstance().Get(this.menu_showDrawer.Name + "_HIDE");
            }
            else
            {
                this.menu_showDrawer.Text = MsgControl.getInstance().Get(this.menu_showDrawer.Name + "_SHOW");
            }
        }

        /// <summary>
        /// 移動メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_move_DropDownOpening(object sender, EventArgs e)
        {
            // Mirrors the browser's back and forward state and the four toolbar buttons that
            // DocumentCompleted set, so the menu matches the toolbar.
            if (this.webBrowserDetail.CanGoBack)
            {
                menu_previous.Enabled = true;
            }
            else
            {
                menu_previous.Enabled = false;
            }
            if (this.webBrowserDetail.CanGoForward)
            {
                menu_forward.Enabled = true;
            }
            else
            {
                menu_forward.Enabled = false;
            }
            if (this.button_prevWord.Enabled)
            {
                menu_previousRsltInDic.Enabled = true;
            }
            else
            {
                menu_previousRsltInDic.Enabled = false;
            }
            if (this.button_nextWord.Enabled)
            {
                menu_forwardRsltInDic.Enabled = true;
            }
            else
            {
                menu_forwardRsltInDic.Enabled = false;
            }
            if (this.button_PrevIndex.Enabled)
            {
                menu_previousRsltInRslt.Enabled = true;
            }
            else
            {
                menu_previousRsltInRslt.Enabled = false;
            }
            if (this.button_NextIndex.Enabled)
            {
                menu_forwardRsltInRslt.Enabled = true;
            }
            else
            {
                menu_forwardRsltInRslt.Enabled = false;
            }
        }

        /// <summary>
        ///  検索メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_srch_DropDownOpening(object sender, EventArgs e)
        {
            // Search text input is offered only for FULL_TEXT and DIRECT.
            if (this.srchInfo.ViewCond == SEARCHCONDITION.FULL_TEXT ||
                this.srchInfo.ViewCond == SEARCHCONDITION.DIRECT)
            {
                menu_inputSrchTxt.Enabled = true;
            }
            else
            {
                menu_inputSrchTxt.Enabled = false;
            }
            // Colour and index views turn off starting a search.
            if (this.srchInfo.ViewCond == SEARCHCONDITION.COLOR_MENU ||
                this.srchInfo.ViewCond == SEARCHCONDITION.INDEX)
            {
                menu_startSrch.Enabled = false;
            }
            else
            {
                menu_startSrch.Enabled = true;
            }

            //読み込んだ目次定義ファイルの検索オプション指定により、メニュー変更
            initMenuSrchOpt();


            //結果を絞り込み付箋検索
            if (this.listViewTitles.Items.Count == 0)
            {
                // The narrowing search is offered only when the result list has rows.
                this.menu_showRsltSrch.Enabled = false;
            }
            else
            {
                this.menu_showRsltSrch.Enabled = true;
            }

            //選択中の単語を検索
            if (this.srchInfo.ViewCond == SEARCHCONDITION.FULL_TEXT ||
                this.srchInfo.ViewCond == SEARCHCONDITION.DIRECT)
            {
                // For FULL_TEXT and DIRECT with no current control, or a control that is neither
                // type, menu_selectWordSrch keeps whatever state it had before.
                if (currentCtrl != null)
                {
                    if (currentCtrl is RichTextBox)
                    {
                        // A RichTextBox enables the item only when some text is selected.
                        menu_selectWordSrch.Enabled = ((((RichTextBox)currentCtrl).SelectionLength == 0) ? false : true);
                    }
                    else if (currentCtrl is WebBrowser)
                    {
                        menu_selectWordSrch.Enabled = this.isWebBrowserOswSelectedRange();
                    }
                }
            }
            else
            {
                // All other view conditions turn the selected-word search off.
                this.menu_selectWordSrch.Enabled = false;
            }
        }

        /// <summary>
        /// 読み込んだ目次定義ファイルの検索オプション指定により、メニュー変更
        /// </summary>
        private void initMenuSrchOpt()
        {
            // All three flags default to false, so the items are hidden unless exactly one
            // dictionary is searched and its catalog flag is non-zero.
            bool isActiveDetail = false;
            bool isActiveColorMenu = false;
            bool isActiveIndexMenu = false;
            JETKWCatalogInfo catalogInf;
            try
            {
                if (this.srchInfo.SrchOswNameList.Count == 1)
                {
                    // The catalog is looked up by srchInfo.OswFileName.
                    int index = SearchCondControl.getIndexFromOswName(cda.ContentsList,
                        this.srchInfo.OswFileName);
                    catalogInf = new JETKWCatalogInfo();
                    this.cda.GetCatalogInfo(index, ref catalogInf);

                    // 語結合を付ける、付けない
                    if (catalogInf.mFukugouKensakuAri != 0)
                    {
                        isActiveDetail = true;
                    }

                    // ポップアップ表示を付ける、付けない
                    if (catalogInf.mPopupMenuAri != 0)
                    {
                        isActiveColorMenu = true;
                    }

                    // 見出しを付ける、付けない
                    if (catalogInf.mMenuAri != 0)
                    {
                        isActiveIndexMenu = true;
                    }
                }
            }
            catch (OneswingException ex)
            {
                // Catalog errors report ERR_CANT_GET_CATALOG. The finally block still applies the
                // flags, hiding any item not yet set.
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", ex.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", ex.Message), true);
            }
            finally
            {
                // Items 2, 3 and 4 of the search-kind drop-down are addressed by position, so
                // reordering that menu changes which items these flags control.
                this.menu_srchKind.DropDown.Items[2].Visible = isActiveDetail;
                this.menu_srchKind.DropDown.Items[3].Visible = isActiveColorMenu;
                this.menu_srchKind.DropDown.Items[4].Visible = isActiveIndexMenu;
            }
        }

        #region 編集メニューのイベント
        private void menu_undo_Click(object sender, EventArgs e)
        {
            // Undo acts only on a TextBox that can undo. Other controls are ignored.
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox &&
                    ((TextBox)currentCtrl).CanUndo)
                {
                    ((TextBox)currentCtrl).Undo();
                }
            }
        }

        /// <summary>
        /// Cut acts only on a TextBox.
        /// </summary>
        private void menu_cut_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    ((TextBox)currentCtrl).Cut();
                }
            }
        }

        /// <summary>
        /// Browser copy goes through the context menu's copy handler with webBrowserDetail as the
        /// sender.
        /// </summary>
        private void menu_copy_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    ((TextBox)currentCtrl).Copy();
                }
                else if (currentCtrl is WebBrowser)
                {
                    this.ToolStripMenuItem_copy_Click(this.webBrowserDetail, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Paste acts only on a TextBox.
        /// </summary>
        private void menu_paste_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    ((TextBox)currentCtrl).Paste();
                }
            }
        }

        /// <summary>
        /// The delete item calls Cut on a TextBox.
        /// </summary>
        private void menu_del_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    ((TextBox)currentCtrl).Cut();
                }
            }
        }

        /// <summary>
        /// Select-all works on both a TextBox and the detail browser.
        /// </summary>
        private void menu_selectAll_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    ((TextBox)currentCtrl).SelectAll();
                }
                else if (currentCtrl is WebBrowser)
                {
                    this.webBrowserDetail.selectAll();
                }
            }
        }
        #endregion

        private void menu_inputSrchTxt_Click(object sender, EventArgs e)
        {
            // Moves input focus to the search text box.
            this.textBox_srchTxt.Focus();
        }

        private void menu_startSrch_Click(object sender, EventArgs e)
        {
            // Searches the box's text. The selected-word search below differs only in passing true
            // as the last argument.
            this.search(this.textBox_srchTxt.Text, true, false);
        }

        private void menu_selectWordSrch_Click(object sender, EventArgs e)
        {
            if (currentCtrl != null)
            {
                if (currentCtrl is TextBox)
                {
                    // The selected part of the TextBox is cut out with SelectionStart and
                    // SelectionLength and searched.
                    string text = ((TextBox)currentCtrl).Text.Substring(
                        ((TextBox)currentCtrl).SelectionStart, ((TextBox)currentCtrl).SelectionLength);
                    this.search(text, true, true);

                }
                else if (currentCtrl is WebBrowser)
                {
                    // In the browser, the search goes through the context menu's re-search
                    // handler.
                    this.ToolStripMenuItem_reSearch_Click(sender, e);
                }
            }
        }

        private void Viewer_Activated(object sender, EventArgs e)
        {
            // Activation registers this form through SetCurrentViewer and restores focus.
            // Deactivate escapes it, so the two calls pair up.
            this.SetCurrentViewer(this);
            fctrl.restoreFocus();
        }

        private void Viewer_Deactivate(object sender, EventArgs e)
        {
            fctrl.escapeFocus();
        }

        #region textBox_rsltSrchのイベント処理
        /// <summary>
        /// textBox_rsltSrchのキーイベント
        /// Enterキーが入力された時だけ動作
        /// 
        ///  キーが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_rsltSrch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled. It acts as the search button.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    //Enterは押しっぱなしで続けて呼ばれないように
                    if (!this.isKeyDown)
                    {
                        // isKeyDown is set after the click and cleared only by KeyUp, so the
                        // repeated KeyDown events of a held Enter key start just one search.
                        this.button_rsltSrch_Click(sender, new EventArgs());
                        this.isKeyDown = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// キーを離した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_rsltSrch_KeyUp(object sender, KeyEventArgs e)
        {
            this.isKeyDown = false;
        }

        /// <summary>
        /// textBox_rsltSrchのテキスト状態に応じてControlの状態を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_rsltSrch_TextChanged(object sender, EventArgs e)
        {
            // Empty text disables all three buttons. Non-empty text enables only the search
            // button, because the step buttons wait for a search.
            if (this.textBox_rsltSrch.Text.Length == 0)
            {
                this.button_rsltSrch.Enabled = false;
                this.button_rsltNext.Enabled = false;
                this.button_rsltPrev.Enabled = false;
            }
            else
            {
                this.button_rsltSrch.Enabled = true;
            }
        }
        #endregion


        #region textBox_srchTxtのイベント処理
        /// <summary>
        /// textBox_srchTxtのテキスト状態に応じてControlの状態を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_srchTxt_TextChanged(object sender, EventArgs e)
        {
            // 結果画面表示検索以外、何か入力されていたら
            // 検索実行ボタンが押せる
            if (this.srchInfo.ViewCond != SEARCHCONDITION.DETAIL)
            {
                // In DETAIL view, button_srch is left as it is. Otherwise it is enabled only for
                // non-empty text.
                if (this.textBox_srchTxt.Text.Length == 0)
                {
                    this.button_srch.Enabled = false;
                }
                else
                {
                    this.button_srch.Enabled = true;
                }
            }
        } 
        #endregion

        private void check_incrSrch_CheckedChanged(object sender, EventArgs e)
        {
            // The incremental check box writes straight into srchInfo.IsIncremental.
            this.srchInfo.IsIncremental = this.check_incrSrch.Checked;
        }

        /// <summary>
        /// contextMenuStrip_wbDetailポップアップオープン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_wbDetail_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The first four items start disabled on each opening.
            contextMenuStrip_wbDetail.Items[0].Enabled = false;
            contextMenuStrip_wbDetail.Items[1].Enabled = false;
            contextMenuStrip_wbDetail.Items[2].Enabled = false;
            contextMenuStrip_wbDetail.Items[3].Enabled = false;
            // For a web-search dictionary, items 0, 1 and 3 are enabled and item 2 stays off.
            if (isSearchWeb(this.srchInfo.OswFileName) == true)
            {
                contextMenuStrip_wbDetail.Items[0].Enabled = true;
                contextMenuStrip_wbDetail.Items[1].Enabled = true;
                contextMenuStrip_wbDetail.Items[3].Enabled = true;
            }
            else if (curInfo != null)
            {
                // This branch reads the catalog of curInfo's dictionary: before any entry is shown
                // nothing is selected.
                JETKWCatalogInfo INFO = new JETKWCatalogInfo();
                // Otherwise the catalog flags of curInfo's dictionary decide the items, but only
                // while text is selected.
                cda.GetCatalogInfo(curInfo.ContentNo, ref INFO);
                if (isWebBrowserOswSelectedRange() == true)
                {
                    // Item 0 needs a zero text-quotation ban, item 1 a DIRECT or FULL_TEXT
                    // SrchCond, and item 2 any SrchCond except FULL_TEXT.
                    if (INFO.mTextInyouKinshi == 0)
                    {
                        contextMenuStrip_wbDetail.Items[0].Enabled = true;
                    }
                    if ((this.srchInfo.SrchCond == SEARCHCONDITION.DIRECT) ||
                        (this.srchInfo.SrchCond == SEARCHCONDITION.FULL_TEXT))
                    {
                        contextMenuStrip_wbDetail.Items[1].Enabled = true;
                    }
                    if (this.srchInfo.SrchCond != SEARCHCONDITION.FULL_TEXT)
                    {
                        contextMenuStrip_wbDetail.Items[2].Enabled = true;
                    }
                }
            }
            //付箋への登録
            contextMenuStrip_wbDetail.Items[3].Enabled = true;
            // The dictionary submenu is rebuilt on every opening, so it follows the current
            // cda.ContentsList.
            createBookListForToolStrip();
        }

        private void createBookListForToolStrip()
        {
            // Clear drops the previous items before new ones with fresh Click handlers are added.
            ToolStripMenuItem_searchOther.DropDownItems.Clear();
            List<ToolStripMenuItem> lstItems = new List<ToolStripMenuItem>();
            ToolStripMenuItem item;
            for (int index = 0; index < cda.ContentsList.Count; index++)
            {
                item = new ToolStripMenuItem();
                item.Text = cda.ContentsList[index].getBookname();
                // Each dictionary item carries its file name in Tag for
                // ToolStripMenuItem_bookSelect_Click.
                item.Tag = cda.ContentsList[index].getOswFileName();
                item.Click += new EventHandler(ToolStripMenuItem_bookSelect_Click);
                lstItems.Add(item);
            }
            ToolStripMenuItem selectItem = new ToolStripMenuItem();
            selectItem.Text = MsgControl.getInstance().Get("button_SrchSelectedBook_TIPS");
            // The "selected" and "all" items share one handler, and their Tag values are the only
            // thing that tells them apart.
            selectItem.Tag = "selected";
            selectItem.Click += new EventHandler(ToolStripMenuItem_pluralBook_Click);
            lstItems.Add(selectItem);

            ToolStripMenuItem allItem = new ToolStripMenuItem();
            allItem.Text = MsgControl.getInstance().Get("button_SrchAllBook_TIPS");
            allItem.Tag = "all";
            allItem.Click += new EventHandler(ToolStripMenuItem_pluralBook_Click);
            lstItems.Add(allItem);

            // The order is every dictionary in ContentsList order, then "selected", then "all".
            ToolStripMenuItem_searchOther.DropDownItems.AddRange(lstItems.ToArray());
        }
    }
}
