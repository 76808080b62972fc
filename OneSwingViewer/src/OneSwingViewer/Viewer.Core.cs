/*
 * Keeps the viewer form's search state and drives its search and result screens. srchInfo holds
 * the current search condition, search kind and selected dictionaries, and titles holds the search
 * results. The two flags isRestoreSrch and isOutPutSrchRslt mark when a selection or navigation
 * should not act as a fresh lookup. Delegate properties hold callbacks that the host wires in.
 * Choosing a search mode clears the title list and reconfigures the controls for that mode.
 * Choosing dictionaries rebuilds the compound-search buttons and their keyboard order, and
 * selecting a title or history row loads its text into the detail browser.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Security.Cryptography;
using mshtml;
using SHDocVw;
using JETKW_NAME_SPACE;
using System.Management;
using System.Linq;

using System.Deployment.Application;

namespace OneSwingViewer
{
    public partial class Viewer : Form
    {

        // 表示画面
        private int histCurrentView = SrchRsltHist.SRCH_HIST;

        /// <summary>
        /// HTMLコンポーネントの描画
        /// </summary>
        HtmlDrawer htmlDrawer = new HtmlDrawer();

        /// <summary>
        /// Result list from JetKWLib that listViewTitles mirrors; both the selected row index and a
        /// row's Tag are used as indexes into it, each checked against GetCount() first.
        /// </summary>
        JetKWLib._CJetKWTitles titles = new JetKWLib._CJetKWTitles();

        // 検索用
        private JetKWLib.KF bKF = JetKWLib.KF.KF_REVERSED;

        // 前回インクリメンタル検索語
        private string prevIncrSrchWord = "";
        /// <summary>
        /// Shared current search state; besides driving searches, its OswFileName decides which of
        /// the two browsers the back and forward buttons follow.
        /// </summary>
        SearchInfo srchInfo = new SearchInfo();

        /// <summary>
        /// Set to false before the detail browser is navigated to a stored result or through
        /// history, so that navigation is marked as not coming from a new search.
        /// </summary>
        private bool isOutPutSrchRslt = true;

        private bool isSelectItem = true;

        /// <summary>
        /// Each of these properties only passes a host-supplied callback through to its backing
        /// field; nothing is checked or invoked here.
        /// </summary>
        public ViewerHandler TermEvent
        {
            get { return this.termEvent; }
            set { termEvent = value; }
        }


        public InvokeHandler NewWindow
        {
            get { return this.newWindow; }
            set { newWindow = value; }
        }


        public ResultInvokeHandler LiaiseWindow
        {
            get { return this.liaiseWindow; }
            set { liaiseWindow = value; }
        }

        public InvokeHandler LiaiseWindowSetting
        {
            get { return this.liaiseWindowSetting; }
            set { liaiseWindowSetting = value; }
        }

        public AddSearchTextHandler AddSrchText
        {
            get { return this.addSrchText; }
            set { addSrchText = value; }
        }

        public AddSearchRsltHandler AddSrchRslt
        {
            get { return this.addSrchRslt; }
            set { addSrchRslt = value; }
        }

        public AddBookMarkHandler AddBookMark
        {
            get { return this.addBookMark; }
            set { addBookMark = value;  }
        }

        public ClearHistoryHandler ClearSrchText
        {
            get { return this.clearSrchText; }
            set { clearSrchText = value; }
        }

        public ClearHistoryHandler ClearSrchRslt
        {
            get { return this.clearSrchRslt; }
            set { clearSrchRslt = value; }
        }

        public ClearHistoryHandler ClearBookMark
        {
            get { return this.clearBookMark; }
            set { clearBookMark = value; }
        }

        public ViewerHandler SetCurrentViewer
        {
            get { return this.setCurrentViewer; }
            set { setCurrentViewer = value; }
        }

        public CatalogAnalyzerHandler GetCatalogAnalyzer
        {
            get { return this.getCatalogAnalyzer; }
            set { getCatalogAnalyzer = value; }
        }

        public ExecNewWindowHandler ExecNewWindow
        {
            get { return this.execNewWindow; }
            set { execNewWindow = value; }
        }

        /// <summary>
        /// Read-only to callers; the backing flags are only read in this file.
        /// </summary>
        public bool RebootChgLang
        {
            get { return rebootChgLang; }
        }

        public bool RebootUninstall
        {
            get { return rebootUninstall; }
        }

        private global::FONTSIZE fontSize = FONTSIZE.MIDDLE;
        private global::FONTSIZE_PIX lvFontSize = FONTSIZE_PIX.MIDDLE;

        private WebBrowserExt printWB = new WebBrowserExt();

        private string headerText = "";

        private InvisibleWindow invisibleWindow = new InvisibleWindow();
        private SearchingWindow searchingWindow = new SearchingWindow();

        private object lockObj = new object();

        FocusControl fctrl = new FocusControl();

        private string paramOswFile = "";

        private TabPage currentBookTab = new TabPage();

        private string ParamOswFile
        {
            get { return paramOswFile; }
            set { paramOswFile = value; }
        }

        // 見出し検索開始処理
        private void histSelectedIndexChanged()
        {
            if (listView_History.SelectedIndices.Count == 0)
            {
                button_HistDel.Enabled = false;
                return;
            }

            button_HistDel.Enabled = true;
            // The row's Tag holds the history number as text; it is parsed and used as an index
            // into whichever list histCurrentView names. For example, Tag "3" in RSLT_HIST shows
            // the fourth stored result. A non-numeric Tag makes int.Parse throw.
            int histNo = int.Parse(listView_History.Items[listView_History.SelectedIndices[0]].Tag.ToString());

            // A search-text entry reruns the search. A stored result or bookmark is shown in the
            // detail browser, which is made visible and the web browser hidden first.
            switch (histCurrentView)
            {
                case SrchRsltHist.SRCH_HIST:
                    searchHistory(SrchTextHist.getInstance().getSrchTxtList()[histNo]);
                    break;
                case SrchRsltHist.RSLT_HIST:
                    webBrowserWeb.Visible = false;
                    webBrowserDetail.Visible = true;
                    viewDetail(SrchRsltHist.getInstance().getSrchRsltList()[histNo], SrchRsltHist.RSLT_HIST);
                    break;
                case SrchRsltHist.BOOKMARK:
                    webBrowserWeb.Visible = false;
                    webBrowserDetail.Visible = true;
                    viewDetail(BookMarkInfo.getInstance().getBookMarkList()[histNo],SrchRsltHist.BOOKMARK);
                    break;
           
            }
        }

        /// <summary>
        /// Goes through the same click handlers the history buttons use, so a programmatic switch
        /// behaves like a click. The header sizes are recomputed afterwards for any viewType,
        /// including one that matches no case.
        /// </summary>
        public void changeView(int viewType) {

            switch (viewType) {
                case SrchRsltHist.SRCH_HIST:
                    button_HistSrchTxt_Click(this, System.EventArgs.Empty);
                    break;
                case SrchRsltHist.RSLT_HIST:
                    button_HistRslt_Click(this, System.EventArgs.Empty);
                    break;
                case SrchRsltHist.BOOKMARK:
                    button_HistBookMark_Click(this, System.EventArgs.Empty);
                    break;
            }

            histSetColumnHeaderSize();
        }

        // ブックマーク削除
        private void delBookMark()
        {
            if (listView_History.SelectedIndices.Count == 0)
            {
                return;
            }

            // Deletion only proceeds on Yes; the selected row must already exist, which the check
            // above guarantees.
            DialogResult dlgResult = MessageBox.Show(MsgControl.getInstance().Get("INFO_CONFIRM_DELETE"),
                                                     MsgControl.getInstance().Get("INFO_CONFIRM_DEL_TITLE"),
                                                     MessageBoxButtons.YesNo);

            if (dlgResult == DialogResult.No)
            {
                return;
            }

            // The bookmark index comes from the row Tag as in histSelectedIndexChanged.
            int histNo = int.Parse(listView_History.Items[listView_History.SelectedIndices[0]].Tag.ToString());

            BookMarkInfo.getInstance().clearBookMark(histNo);

            // The list is rebuilt from the updated bookmark list, and the delete button is
            // disabled because no row is selected after the rebuild.
            makeRsltList(BookMarkInfo.getInstance().getBookMarkList());

            button_HistDel.Enabled = false;
        }

        public Viewer()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        //メニュー検索ボタン
        private void button_srch_Click(object sender, EventArgs e)
        {
            // Searches the current text box content; the option-menu handler calls search with
            // false as its second argument instead.
            search(textBox_srchTxt.Text,true,false);
        }

        // 見出しRowのdrawHanler
        private void listViewTitles_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Paints every header cell gray, but only column 0 gets text, and that text is
            // headerText rather than the header's own Text.
            using (StringFormat strFormat = new StringFormat())
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), e.Bounds);
                // Alignment stays at the StringFormat default unless the header is Center or
                // Right, which map to Center and Far.
                if (e.Header.Index == 0)
                {
                    switch (e.Header.TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            strFormat.Alignment = StringAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                            strFormat.Alignment = StringAlignment.Far;
                            break;
                    }
                    Rectangle textBounds = e.Bounds;
                    // Moves the text down 3 pixels inside the header bounds.
                    textBounds.Y += 3;
                    e.Graphics.DrawString(headerText,
                                          this.listViewTitles.Font,
                                          new SolidBrush(Color.White),
                                          textBounds,
                                          strFormat);
                }
            }
        }

        // 見出しRowのdrawHanler
        private void listViewTitles_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                SolidBrush textBrash;
                bool isSelect = false;
                // Selected rows get the highlight fill and a focus rectangle. Other rows alternate
                // by item index: even rows are white and odd rows azure, so index 0 is white and
                // index 1 azure.
                if (listViewTitles.SelectedIndices.IndexOf(e.ItemIndex) != -1)
                {
                    SolidBrush backBrash = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(backBrash, e.Bounds);
                    e.DrawFocusRectangle(e.Item.Bounds);
                    backBrash.Dispose();

                    textBrash = new SolidBrush(SystemColors.HighlightText);
                    isSelect = true;
                }
                else
                {
                    if (e.ItemIndex % 2 == 0)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
                    }
                    textBrash = new SolidBrush(SystemColors.WindowText);
                }

                StringFormat strFormat = StringFormat.GenericDefault;
                // NoWrap keeps each cell's text on one line, cut at the cell bounds.
                strFormat.FormatFlags = StringFormatFlags.NoWrap;

                string txt;
                Rectangle tBounds;
                int cno;
                Rectangle tBounds2;
                switch (e.ColumnIndex)
                {
                    case 0:
                        txt = e.SubItem.Text;
                        tBounds = e.Bounds;
                        tBounds.Y += 2;
                        // Text without "<" is plain: surrogate pairs are separated by htmlDrawer,
                        // then HTML entities are decoded, so "&amp;" becomes "&". Text with "<" is
                        // drawn as markup.
                        if (txt.IndexOf("<") == -1)
                        {
                            txt = htmlDrawer.sepSurrogatePair(txt);
                            txt = HttpUtility.HtmlDecode(txt);
                            e.Graphics.DrawString(txt, this.listViewTitles.Font, textBrash, tBounds, strFormat);
                        }
                        else
                        {
                            // For markup, the row Tag is the index into titles. Image paths are
                            // rewritten for that title's content number before htmlDrawer draws it
                            // with the selection state. A Tag at or beyond GetCount() leaves the
                            // cell with only its background.
                            cno = (int)e.Item.Tag;
                            if (cno < titles.GetCount())
                            {
                                txt = cda.ConvImagePath(txt, titles.At(cno).ContentNo);
                                htmlDrawer.DrawHtml(txt, this.listViewTitles.Font, tBounds, e.Graphics, textBrash, strFormat, isSelect);
                            }
                        }
                        break;

                    // Any column other than 0 is drawn as literal text, without decoding.
                    default:
                        tBounds2 = e.Bounds;
                        tBounds2.Y += 2;
                        e.Graphics.DrawString(e.SubItem.Text, this.listViewTitles.Font, textBrash, tBounds2, strFormat);
                        break;
                }

                textBrash.Dispose();
                strFormat.Dispose();

            }
            catch (OneswingException err)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", err.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.Message), true);
            }
        }

        // 見出し選択時の処理
        private void listViewTitles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the first selected index counts, and it must be inside titles.
            if (listViewTitles.SelectedIndices.Count > 0)
            {
                int selectedIndex = listViewTitles.SelectedIndices[0];
                if (titles.GetCount() > selectedIndex)
                {

                    // While isRestoreSrch is set, the change comes from restoring a previous
                    // search, so the body is not reloaded; the row is still scrolled into view.
                    if (!isRestoreSrch) {
                        JetKWLib.ITJetKWTitle title = titles.At(selectedIndex);
                        viewHonmon(title.FileID, title.Anchor, title.ContentNo);
                        label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_SRCHRSLT");
                    }
                    listViewTitles.EnsureVisible(selectedIndex);
                }
            }
            // Both restore markers are cleared after every selection change, including one that
            // leaves nothing selected.
            isRestoreSrch = false;
            restoreInfo = null;
        }

        // 詳細画面へ移動する
        public void viewDetail(SearchInfo info,int viewMode)
        {
            try
            {
                // The stored dictionary name is mapped to its position in cda.ContentsList. If it
                // is not found (-1) or the dictionary is disabled, the call does nothing and gives
                // no message.
                int index = SearchCondControl.getIndexFromOswName(cda.ContentsList, info.OswFileName);
                if (index != -1 && cda.ContentsList[index].isEnabled())
                {
                    isOutPutSrchRslt = false;
                    cda.ViewDetail(info.FileID,info.Anchor,info.SubDir,index,webBrowserDetail);

                    // 元に戻すために保存
                    restoreInfo = info;

                    // Result history hides the restore button. Every other mode, in practice
                    // BOOKMARK from histSelectedIndexChanged, shows it.
                    if (viewMode == SrchRsltHist.RSLT_HIST)
                    {
                        label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_RSLTHIST");
                        button_restoreSrch.Visible = false;
                    }
                    else
                    {
                        label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_BOOKMARK");
                        button_restoreSrch.Visible = true;
                    }

                }
            }
            catch (OneswingException err)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", err.ErrCode), true);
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

        // 本文へ移動する
        private void viewHonmon(string fileID, string anchor, int contentNo)
        {
            try
            {
                // The restore button is hidden because a body opened from the current results has
                // nothing to restore.
                button_restoreSrch.Visible = false;
                cda.ViewHonmon(fileID,anchor,contentNo,webBrowserDetail);
            }
            catch (OneswingException err)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", err.ErrCode), true);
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

        // 詳細ブラウザの戻るボタン有効化
        private void webBrowserDetail_CanGoBackChanged(object sender, System.EventArgs e)
        {
            // The back and forward buttons are shared by two browsers. Each change event updates
            // them only when its own browser is the active one, as decided by isSearchWeb on the
            // current dictionary, so events from the other browser are ignored.
            if (!isSearchWeb(srchInfo.OswFileName))
            {
                this.button_back.Enabled = webBrowserDetail.CanGoBack;
            }
        }

        // 詳細ブラウザの進むボタン有効化
        private void webBrowserDetail_CanGoForwardChanged(object sender, System.EventArgs e)
        {
            if (!isSearchWeb(srchInfo.OswFileName))
            {
                this.button_forward.Enabled = webBrowserDetail.CanGoForward;
            }
        }

        // webブラウザの戻るボタン有効化
        private void webBrowserWeb_CanGoBackChanged(object sender, System.EventArgs e)
        {
            if (isSearchWeb(srchInfo.OswFileName))
            {
                this.button_back.Enabled = webBrowserWeb.CanGoBack;
            }
        }

        // webブラウザの進むボタン有効化
        private void webBrowserWeb_CanGoForwardChanged(object sender, System.EventArgs e)
        {
            if (isSearchWeb(srchInfo.OswFileName))
            {
                this.button_forward.Enabled = webBrowserWeb.CanGoForward;
            }
        }

        // ブラウザの戻る
        private void button_back_Click(object sender, System.EventArgs e)
        {
            // For the web browser, only focus is moved and it navigates. For the detail browser,
            // the history-navigation flag is also set, search-result output is suppressed and the
            // restore button hidden before GoBack.
            if (isSearchWeb(srchInfo.OswFileName))
            {
                if (webBrowserWeb.CanGoBack)
                {
                    fctrl.escapeFocus();
                    webBrowserWeb.GoBack();
                }
            }
            else if (webBrowserDetail.CanGoBack)
            {
                fctrl.escapeFocus();
                isHistorybckOrFwd = true;
                isOutPutSrchRslt = false;
                button_restoreSrch.Visible = false;
                webBrowserDetail.GoBack();
            }
        }
 
        // ブラウザの進む
        private void button_forward_Click(object sender, System.EventArgs e)
        {
            // Mirrors button_back_Click with GoForward, including the flags set for the detail
            // browser.
            if (isSearchWeb(srchInfo.OswFileName))
            {
                if (webBrowserWeb.CanGoForward)
                {
                    fctrl.escapeFocus();
                    webBrowserWeb.GoForward();
                }
            }
            else if (webBrowserDetail.CanGoForward)
            {
                fctrl.escapeFocus();
                isHistorybckOrFwd = true;
                isOutPutSrchRslt = false;
                button_restoreSrch.Visible = false;
                webBrowserDetail.GoForward();
            }
        }

        // 上下
        private void button_vertical_Click(object sender, System.EventArgs e)
        {
            // Scrolling is turned off while the split changes, then column 0 is set to 60% of the
            // new client width; for example 500 pixels gives 300.
            listViewTitles.Scrollable = false;
            switchSplitOrientation(Orientation.Vertical);
            int w = listViewTitles.ClientRectangle.Width;
            listViewTitles.Columns[0].Width = (int)(w * 0.6);
            listViewTitles.Scrollable = true;
        }

        // 左右
        private void button_horizon_Click(object sender, System.EventArgs e)
        {
            listViewTitles.Scrollable = false;
            switchSplitOrientation(Orientation.Horizontal);
            int w = listViewTitles.ClientRectangle.Width;
            listViewTitles.Columns[0].Width = (int)(w * 0.6);
            listViewTitles.Scrollable = true;
        }

        private void switchSplitOrientation(Orientation value)
        {
            // The status label and word/index navigation buttons are hidden during the change and
            // shown again at the end, so they are laid out for the new orientation.
            this.button_horizon.IsSelected = false;
            this.button_vertical.IsSelected = false;
            this.label_detailStatus.Visible = false;
            this.button_prevWord.Visible = false;
            this.button_nextWord.Visible = false;
            this.button_PrevIndex.Visible = false;
            this.button_NextIndex.Visible = false;

            this.splitContainer_rslt.Orientation = value;
            // The chosen orientation is written into the shared option object so other code
            // reading the options sees the current layout.
            OptionInfo opt = OptionControl.getInstance().GetOptionInfo();
            opt.FrameType = splitContainer_rslt.Orientation;
            // The menu text key is the menu's Name plus a suffix. In the vertical layout it gets
            // "_HOR" and in the horizontal layout "_VER", so the menu names the other layout.
            if (value == Orientation.Vertical)
            {
                this.menu_splitType.Text = MsgControl.getInstance().Get(this.menu_splitType.Name + "_HOR");
                this.button_vertical.IsSelected = true;
            }
            else
            {
                this.menu_splitType.Text = MsgControl.getInstance().Get(this.menu_splitType.Name + "_VER");
                this.button_horizon.IsSelected = true;
            }

            this.label_detailStatus.Visible = true;
            this.button_prevWord.Visible = true;
            this.button_nextWord.Visible = true;
            this.button_PrevIndex.Visible = true;
            this.button_NextIndex.Visible = true;
        }

        private void listViewTitles_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Records which column the user is dragging, so the width handlers below know which
            // column to keep.
            listViewTitleChgColIndex = e.ColumnIndex;
        }

        //見出しリストのカラムが変更されたら
        private void listViewTitles_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // スクロールによる表示ツツキ修正対応
            this.listViewTitles.BeginUpdate();

            listViewTitleChgColIndex = e.ColumnIndex;
            int w = listViewTitles.ClientRectangle.Width;
            int w1 = listViewTitles.Columns[0].Width;
            int w2 = listViewTitles.Columns[1].Width;

            // Only when both columns together are narrower than the client area does the column
            // not being resized grow to fill the gap. For example, with w=500, column 0 dragged to
            // 200 and column 1 at 150, column 1 becomes 300. Wider totals are left alone.
            if (w > w1 + w2)
            {
                if (listViewTitleChgColIndex == 0)
                {
                    listViewTitles.Columns[1].Width = w - w1;
                }
                else
                {
                    listViewTitles.Columns[0].Width = (w - w2);
                }
            }

            // スクロールによる表示ツツキ修正対応
            this.listViewTitles.EndUpdate();
        }

        // 見出しリストの表示領域が変化したら
        private void listViewTitles_Layout(object sender, LayoutEventArgs e)
        {

            // スクロールによる表示ツツキ修正対応
            this.listViewTitles.BeginUpdate();

            // With exactly one dictionary selected, the second column is collapsed to 0 and the
            // first takes the full width.
            if (srchInfo.SrchOswNameList.Count != 1)
            {
                
                int lvWidth = listViewTitles.ClientRectangle.Width;
                int titleColumnWidth = listViewTitles.Columns[0].Width;
                int oswColumnWidth = listViewTitles.Columns[1].Width;
                
                // Otherwise the last-changed column keeps its width, clipped to the client width,
                // and the other column gets the rest. For example, with lvWidth 400 and the second
                // column at 500, the second becomes 400 and the first 0.
                if (listViewTitleChgColIndex == 0)
                {
                    if (lvWidth <= titleColumnWidth)
                    {
                        titleColumnWidth = lvWidth;
                    }

                    listViewTitles.Columns[0].Width = titleColumnWidth;
                    listViewTitles.Columns[1].Width = lvWidth - titleColumnWidth;
                }
                else
                {
                    if (lvWidth <= oswColumnWidth)
                    {
                        oswColumnWidth = lvWidth;
                    }

                    listViewTitles.Columns[0].Width = (lvWidth - oswColumnWidth);
                    listViewTitles.Columns[1].Width = oswColumnWidth; 
                }
            }
            else
            {
                listViewTitles.Columns[0].Width = listViewTitles.ClientRectangle.Width;
                listViewTitles.Columns[1].Width = 0;
            }

            // ★listview1 はスクロールバーが表示されない不具合あり
            ShowScrollBar(this.listViewTitles.Handle, (int)(ScrollBarDirection.SB_HORZ),0);

            // スクロールによる表示ツツキ修正対応
            this.listViewTitles.EndUpdate();
        }

        private void listViewTitles_Resize(object sender, System.EventArgs e)
        {
            // After a resize, the following layout pass keeps the second column's width and gives
            // the first column the remaining space.
            listViewTitleChgColIndex = 1;
        }
       // コンテキストメニューでの字引検索
        private void strip_srchOpt_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
            // The clicked item's Tag must be a SEARCHCONDITION; the cast throws otherwise.
            // Choosing DEFAULT also resets the search kind to KF_REVERSED.
            button_srchOpt.ContextMenuStrip.Close();
            srchInfo.ViewCond = (SEARCHCONDITION)e.ClickedItem.Tag;
            if (srchInfo.ViewCond == SEARCHCONDITION.DEFAULT)
            {
                srchInfo.Kf = JetKWLib.KF.KF_REVERSED;
            }
            srchOptChanged(); // メニューのボタン表示を変更
            // Interrupts a running search through cda before the controls change and a new search
            // may start.
            cda.setInterrupt();
            // Only DEFAULT and FULL_TEXT rerun the search at once with the text already in the
            // box. The other modes wait for input in their own panels.
            if (srchInfo.ViewCond == SEARCHCONDITION.DEFAULT || srchInfo.ViewCond == SEARCHCONDITION.FULL_TEXT)
            {
                search(textBox_srchTxt.Text,false,false);
            }
        }

        private void srchOptChanged()
        {
            // The title list is cleared for every condition. DEFAULT, and any value with no case,
            // does nothing more here. The wait cursor is restored in finally even if a setup
            // method throws.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.listViewTitles.BeginUpdate();
                this.listViewTitles.Items.Clear();
                this.listViewTitles.EndUpdate();

                switch (srchInfo.ViewCond)
                {
                    case SEARCHCONDITION.HEAD_WORD:
                        setSrchOptHeadWord();
                        break;
                    case SEARCHCONDITION.FULL_TEXT:
                        setSrchOptFullText();
                        break;
                    case SEARCHCONDITION.DETAIL:
                        setSrchOptDetail();
                        break;
                    case SEARCHCONDITION.COLOR_MENU:
                        setSrchOptColorMenu();
                        break;
                    case SEARCHCONDITION.INDEX:
                        setSrchOptIndex();
                        break;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void setSrchOptHeadWord()
        {
            // Head-word mode keeps the current Kf; only its value is saved to bKF. It re-enables
            // the incremental check box and the text box, and resets the compound list number to
            // 0.
            advSrchTerm();
            this.check_incrSrch.Enabled = true;
            srchInfo.SrchCond = SEARCHCONDITION.HEAD_WORD;
            bKF = srchInfo.Kf;
            setKindImg();
            panel_detailSrch.Visible = false;
            textBox_srchTxt.Enabled = true;
            button_srch.Enabled = true;
            panel_rsltSrch.Visible = false;
            button_srchOpt.Text = MsgControl.getInstance().Get("HEAD_WORD_SEARCH");
            button_horizon.Enabled = true;
            this.button_vertical.Enabled = true;
            contextMenuStrip_wbDetail.Items[1].Enabled = true;
            srchInfo.FukugoListNo = 0;
            // Runs the text-changed handler by hand so controls that depend on the box content are
            // refreshed for the new mode without the user typing.
            textBox_srchTxt_TextChanged(this, System.EventArgs.Empty);
        }

        private void setSrchOptFullText()
        {
            advSrchTerm();
            check_incrSrch.Enabled = false;
            srchInfo.SrchCond = SEARCHCONDITION.FULL_TEXT;
            // bKF is saved before Kf is switched to KF_HONBUN; swapping these lines would lose the
            // previous kind.
            bKF = srchInfo.Kf;
            srchInfo.Kf = JetKWLib.KF.KF_HONBUN;
            setKindImg();
            panel_detailSrch.Visible = false;
            textBox_srchTxt.Enabled = true;
            button_srch.Enabled = true;
            panel_rsltSrch.Visible = false;
            button_srchOpt.Text = MsgControl.getInstance().Get("FULL_TEXT_SEARCH");
            button_horizon.Enabled = true;
            this.button_vertical.Enabled = true;
            contextMenuStrip_wbDetail.Items[1].Enabled = true;
            srchInfo.FukugoListNo = 0;
            textBox_srchTxt_TextChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Detail mode disables the text box and shows the detail panel, then sets it up with
        /// advSrchInit. Unlike the head-word and full-text modes, it does not reset FukugoListNo or
        /// call the text-changed handler.
        /// </summary>
        private void setSrchOptDetail()
        {
            advSrchTerm();

            check_incrSrch.Enabled = false;
            srchInfo.SrchCond = SEARCHCONDITION.DETAIL;
            bKF = srchInfo.Kf;
            srchInfo.Kf = JetKWLib.KF.KF_REVERSED;
            setKindImg();
            textBox_srchTxt.Enabled = false;
            button_srch.Enabled = true;
            this.panel_rsltSrch.Visible = false;
            this.panel_detailSrch.Visible = true;
            advSrchInit();
            button_srchOpt.Text = MsgControl.getInstance().Get("DETAIL_SEARCH");
            button_horizon.Enabled = true;
            this.button_vertical.Enabled = true;
            // Context menu item 1 of the detail browser is enabled in head-word and full-text
            // modes and disabled here.
            contextMenuStrip_wbDetail.Items[1].Enabled = false;
        }

        /// <summary>
        /// The color-menu and index modes do not call advSrchTerm or change srchInfo.SrchCond or
        /// Kf. They save Kf, disable both split-orientation buttons, build their own menu and set
        /// the status label.
        /// </summary>
        private void setSrchOptColorMenu() {
            bKF = srchInfo.Kf;
            this.panel_rsltSrch.Visible = false;
            this.button_horizon.Enabled = false;
            this.button_vertical.Enabled = false;
            colorMenuInit();
            button_srchOpt.Text = MsgControl.getInstance().Get("COLOR_MENU");
            label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_COLOR");
        }

        private void setSrchOptIndex()
        {
            bKF = srchInfo.Kf;
            this.panel_rsltSrch.Visible = false;
            this.button_horizon.Enabled = false;
            this.button_vertical.Enabled = false;
            menuInit();
            button_srchOpt.Text = MsgControl.getInstance().Get("INDEX_SEARCH");
            label_detailStatus.Text = MsgControl.getInstance().Get("INFO_DETAL_STATUS_INDEX");
        }

        // 多辞書を選択した
        private void selectDic(string title)
        {
            try
            {
                // Old compound buttons are disposed first so the rebuild below, and the 0 or
                // many-dictionary cases that build none, start from an empty panel.
                clearAdvSrchButtons();

                panel_srchKind.Visible = true;
                panel_selectedAndAllBook.Visible = true;
                button_srchOpt.Enabled = true;
                // 選択数により、複合検索用ボタンの作成をきめる
                System.Text.StringBuilder settingName = new System.Text.StringBuilder();
                // With no dictionary, the title is empty and incremental search is shown. With
                // one, it becomes the current dictionary: its kind is applied, its book name is
                // used if no title was given, and its compound buttons are built. With several,
                // column 0 gets 60% of the width, incremental search is hidden, and the default
                // title depends on whether every listed dictionary is selected.
                switch (srchInfo.SrchOswNameList.Count)
                {
                    case 0: // タイトルは空、インクリメンタル可
                        title = "";
                        this.check_incrSrch.Visible = true;
                        break;
                    case 1: // 辞書名を表示、インクリメンタル可
                        srchInfo.OswFileName = srchInfo.SrchOswNameList[0];
                        int index = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
                        cda.SetKFType(index, srchInfo.Kf,0);
                        if (string.IsNullOrEmpty(title))
                        {
                            title = cda.ContentsList[index].getBookname();
                        }
                        this.check_incrSrch.Visible = true;
                        setAdvSrchButtons();
                        break;
                    default:        // タイトルは「選択された辞書」,「全辞書」,「○つの辞書」、インクリメンタルは使えない
                        int w = listViewTitles.ClientRectangle.Width;
                        listViewTitles.Columns[0].Width = (int)(w * 0.6);
                        if (string.IsNullOrEmpty(title))
                        {
                            if (cda.ContentsList.Count == srchInfo.SrchOswNameList.Count)
                            {
                                title = MsgControl.getInstance().Get("INFO_ALL_BOOKS_SELECT");
                            }
                            else
                            {
                                title = MsgControl.getInstance().Get("INFO_MORE_BOOKS_SELECT");
                            }
                        }
                        this.check_incrSrch.Visible = false;
                        break;
                }
                // 設定名の作成
                srchInfo.SettingName = settingName.ToString();
                // The window caption is "title - ProductName", or just the product name when the
                // title is empty; for example, a title "X" gives "X - " followed by the product
                // name.
                if (string.IsNullOrEmpty(title))
                {
                    settingName.Append(Application.ProductName);
                }
                else
                {
                    settingName.Append(title).Append(" ").Append("-");
                    settingName.Append(" ").Append(Application.ProductName);
                }

                this.Text = settingName.ToString();
            }
            catch (OneswingException err)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SET_SEARCH_KIND", err.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SET_SEARCH_KIND", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SET_SEARCH_KIND", ex.Message), true);
            }
        }

        /// <summary>
        /// The keyboard links are reset so the search button, full-text button and incremental
        /// check box point straight at each other again, with nothing pointing at the buttons about
        /// to be disposed.
        /// </summary>
        private void clearAdvSrchButtons() {
            // 入力欄からタブでどこに飛ぶか
            this.button_srch.TabNext = this.check_incrSrch;
            // 新着先からバックタブでどこに飛ぶか
            this.check_incrSrch.TabPrev = this.button_srch;
            // 検索ボタンから右矢印キーでどこに飛ぶか
            this.button_fullText.KeyRight = this.check_incrSrch;
            // インクリメンタルサーチボタンから左矢印キーでどこに飛ぶか
            this.check_incrSrch.KeyLeft = this.button_fullText;

            // 複合ボタンの破棄
            if (panel_detail.Controls != null)
            {
                // Disposal runs from the last index down, because disposing a child control
                // removes it from its parent's collection and would shift the later indices; Clear
                // then empties anything left.
                for (int i = panel_detail.Controls.Count - 1; i >= 0; i--)
                {
                    panel_detail.Controls[i].Dispose();
                }
                panel_detail.Controls.Clear();
            }
        }

        private void setAdvSrchButtons() {
            try
            {
                int index = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
                // The catalog info says whether the dictionary has compound search at all; when
                // the flag is 0 no buttons are built and the links set by clearAdvSrchButtons
                // stay.
                JetKWLib.JETKWCatalogInfo info; info = new JetKWLib.JETKWCatalogInfo();
                cda.GetCatalogInfo(index, ref info);
 
                // 辞書が複合ボタンを保持しているかどうか
                if (info.mFukugouKensakuAri == 0) return;

                // 複合データを作成する
                mFukugouKensakuList = new List<JETKW_NAME_SPACE.CFukugouKensakuList>();
                // Fills the field mFukugouKensakuList, which getShortName later reads to build the
                // button captions.
                cda.ReadFukugouKensakuList(srchInfo,mFukugouKensakuList);

                // ボタンを作る
                for (int i = 0; i < mFukugouKensakuList.Count; i++)
                {

                    ButtonExt display = new ButtonExt();
                    // The caption is a short name, while the tooltip below carries the full title.
                    display.Text = getShortName(mFukugouKensakuList[i].Title);

                    display.Click += new System.EventHandler(advSrch_Button_Click);

                    // The Tag holds the button's position in mFukugouKensakuList for
                    // advSrch_Button_Click.
                    display.Tag = i;

                    // パターン分ける
                    if (mFukugouKensakuList.Count == 1)
                    {
                        display.DefaultImgName = "rSearch_01_o";
                        display.SelectImgName = "rSearch_01_a";
                        display.FocusImgName = "rSearch_01_f";
                        display.Width = 55;
                    }
                    else if (i == 0)
                    {
                        display.DefaultImgName = "selectL_01_o";
                        display.SelectImgName = "selectL_01_a";
                        display.FocusImgName = "selectL_01_f";
                        display.Width = 49;
                    }
                    else if (i == mFukugouKensakuList.Count - 1)
                    {
                        display.DefaultImgName = "selectR_01_o";
                        display.SelectImgName = "selectR_01_a";
                        display.FocusImgName = "selectR_01_f";
                        display.Width = 49;
                    }
                    else
                    {
                        display.DefaultImgName = "selectM_01_o";
                        display.SelectImgName = "selectM_01_a";
                        display.FocusImgName = "selectM_01_f";
                        display.Width = 48;
                    }

                    panel_detail.Controls.Add(display);

                    display.Dock = System.Windows.Forms.DockStyle.Right;
                    display.ForeColor = System.Drawing.Color.White;
                    
                    display.NotifyFocus += new SetControlEventHandler(nofityFocus);
                    display.IsFocus += new IsFocusControlHandler(isFocusControl);

                    display.IsSelected = false;

                    // The tooltip is created with the form's components container and is not
                    // stored in a local.
                    ToolTipExtAdvSrch toolTip = new ToolTipExtAdvSrch(this.components,display, mFukugouKensakuList[i].Title);
                }

                // 表示したボタンにもTabの移動先を作る
                this.button_srch.TabNext = this.panel_detail.Controls[0];
                for (int i = 0; i < this.panel_detail.Controls.Count - 1; i++)
                {
                        ((ButtonExt)this.panel_detail.Controls[i]).TabNext = this.panel_detail.Controls[i + 1];
                    
                }
                ((ButtonExt)this.panel_detail.Controls[this.panel_detail.Controls.Count - 1]).TabNext = this.check_incrSrch;

                // 新着先からバックタブでどこに飛ぶか
                ((ButtonExt)this.panel_detail.Controls[0]).TabPrev = this.button_srch;
                for (int i = 1; i < panel_detail.Controls.Count; i++)
                {
                    ((ButtonExt)this.panel_detail.Controls[i]).TabPrev = this.panel_detail.Controls[i - 1];
                    
                }
                this.check_incrSrch.TabPrev = this.panel_detail.Controls[this.panel_detail.Controls.Count - 1];

                // 検索ボタンから右矢印キーでどこに飛ぶか
                this.button_fullText.KeyRight = this.panel_detail.Controls[0];
                for (int i = 0; i < panel_detail.Controls.Count - 1; i++)
                {
                    ((ButtonExt)this.panel_detail.Controls[i]).KeyRight = this.panel_detail.Controls[i + 1];
                }
                ((ButtonExt)this.panel_detail.Controls[this.panel_detail.Controls.Count - 1]).KeyRight = this.check_incrSrch;
                // インクリメンタルサーチボタンから左矢印キーでどこに飛ぶか
                ((ButtonExt)this.panel_detail.Controls[0]).KeyLeft = this.button_fullText;
                for (int i = 1; i < panel_detail.Controls.Count; i++)
                {
                    ((ButtonExt)this.panel_detail.Controls[i]).KeyLeft = this.panel_detail.Controls[i - 1];

                }
                this.check_incrSrch.KeyLeft = this.panel_detail.Controls[this.panel_detail.Controls.Count - 1];
      
            }
            catch (OneswingException err)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", err.ErrCode), true);
            }
            catch (BadContentException ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", ex.ErrCode), true);
            }
            catch (Exception ex)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", ex.Message), true);
            }

        }

        // 複合ボタンの省略形を取得する
        private string getShortName(string target)
        {
            int newStrIndex = 0;
            string returnStr = "";
            List<string> list = new List<string>();
            // Collects every compound title, then removes the first one equal to target, leaving
            // the titles it must be told apart from.
            for (int i = 0; i < mFukugouKensakuList.Count; i++)
            {
                    list.Add(mFukugouKensakuList[i].Title);
            }

            list.Remove(target);
            // Walks target one character at a time, skipping full-width parentheses, and narrows
            // the list with getSameNameList for that character and position. The first index at
            // which the list becomes empty is recorded.
            for (int i = 0; i < target.Length; i++)
            {
                string comp = target.Substring(i, 1);

                if (!"（".Equals(comp) && !"）".Equals(comp))
                {
                    list = getSameNameList(comp, list, i);
                    if(list.Count == 0)
                    {
                        newStrIndex = i;
                        break;
                    }
                }
            }

            // The short name is the first character plus the character that emptied the list; for
            // example, if the list empties at index 3, it is target[0] + target[3]. If the list
            // never empties, or empties at index 0, the first two characters are used.
            if (newStrIndex == 0)
            {
                returnStr = target.Substring(0, 2);
            }
            else
            {
                returnStr = target.Substring(0, 1) + target.Substring(newStrIndex, 1);
            }

            return returnStr;
        }
    } // class Viewer end
} // namespace end
