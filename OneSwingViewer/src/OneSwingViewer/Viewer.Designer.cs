using System;
using System.Windows.Forms;
using OneSwingViewer.Properties;

namespace OneSwingViewer {
    public partial class Viewer : Form {

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Viewer));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer_rslt = new System.Windows.Forms.SplitContainer();
            this.panel_ListParent = new System.Windows.Forms.Panel();
            this.panel_RsltList = new System.Windows.Forms.Panel();
            this.panel_FindNext = new System.Windows.Forms.Panel();
            this.panel_HistList = new System.Windows.Forms.Panel();
            this.panel_HistDel = new System.Windows.Forms.Panel();
            this.panel_ListBottom = new System.Windows.Forms.Panel();
            this.webBrowserWeb = new System.Windows.Forms.WebBrowser();
            this.contextMenuStrip_wbDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_reSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_reSearchFull = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_searchOther = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_detailTitle = new System.Windows.Forms.Panel();
            this.label_detailStatus = new System.Windows.Forms.Label();
            this.panel_upper = new System.Windows.Forms.Panel();
            this.contextMenuStrip_tabBooks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_book = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_newWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_closeWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_pageSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_print = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_undo = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_del = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_view = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_showStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_customizeToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_home = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_histWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_history = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_fontsize = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_add = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_dic = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_srchOpt = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_srchTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_srch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.strip_detail = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_headWord = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_fullText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.strip_book = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.strip_resetUI1_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.strip_resetUI1_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_showDrawer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_showHeadWordList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_largeFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_defaultFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_smallFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_splitType = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_move = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_previous = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_forward = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_previousRsltInDic = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_forwardRsltInDic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_previousRsltInRslt = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_forwardRsltInRslt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_showSrchHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_deleteSrchHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_viewHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_deleteViewHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_bookMarkList = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_deleteBookMarkList = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_srch = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_inputSrchTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_startSrch = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_srchKind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_selectdic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_fixedFormSrchSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_showRsltSrch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_selectWordSrch = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_external_app = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_option = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_envSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_externalAppSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_dicManageAssistant = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_addInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_KGCHP = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_window = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_dicInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_showHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_versionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBar_find = new System.Windows.Forms.ProgressBar();
            this.button_horizon = new OneSwingViewer.ButtonExt();
            this.button_vertical = new OneSwingViewer.ButtonExt();
            this.listViewTitles = new OneSwingViewer.ListViewExt();
            this.title = new System.Windows.Forms.ColumnHeader();
            this.dicName = new System.Windows.Forms.ColumnHeader();
            this.button_FindNext = new OneSwingViewer.ButtonExt();
            this.listView_History = new OneSwingViewer.ListViewExt();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.book = new System.Windows.Forms.ColumnHeader();
            this.date = new System.Windows.Forms.ColumnHeader();
            this.button_HistDel = new OneSwingViewer.ButtonExt();
            this.button_HistBookMark = new OneSwingViewer.ButtonExt();
            this.button_HistRslt = new OneSwingViewer.ButtonExt();
            this.button_HistSrchTxt = new OneSwingViewer.ButtonExt();
            this.button_RsltList = new OneSwingViewer.ButtonExt();
            this.webBrowserDetail = new OneSwingViewer.WebBrowserExt();
            this.button_NextIndex = new OneSwingViewer.ButtonExt();
            this.button_PrevIndex = new OneSwingViewer.ButtonExt();
            this.button_nextWord = new OneSwingViewer.ButtonExt();
            this.button_prevWord = new OneSwingViewer.ButtonExt();
            this.button_restoreSrch = new OneSwingViewer.ButtonExt();
            this.panel_selectBook = new OneSwingViewer.PanelExt();
            this.panel_book = new OneSwingViewer.PanelExt();
            this.tab_book = new OneSwingViewer.TabControlExt();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel_selectedAndAllBook = new OneSwingViewer.PanelExt();
            this.button_SrchSelectedBook = new OneSwingViewer.ButtonExt();
            this.button_SrchAllBook = new OneSwingViewer.ButtonExt();
            this.panel_rsltSrch = new OneSwingViewer.PanelExt();
            this.button_rsltSrchClose = new OneSwingViewer.ButtonExt();
            this.button_rsltNext = new OneSwingViewer.ButtonExt();
            this.button_rsltPrev = new OneSwingViewer.ButtonExt();
            this.button_rsltSrch = new OneSwingViewer.ButtonExt();
            this.textBox_rsltSrch = new OneSwingViewer.TextBoxExt();
            this.panel_detailSrch = new OneSwingViewer.PanelExt();
            this.panel_srchKind = new OneSwingViewer.PanelExt();
            this.panel_detail = new OneSwingViewer.PanelExt();
            this.panel_headWord = new OneSwingViewer.PanelExt();
            this.check_incrSrch = new OneSwingViewer.CheckBoxExt();
            this.button_kindFront = new OneSwingViewer.ButtonExt();
            this.button_kindPart = new OneSwingViewer.ButtonExt();
            this.button_kindPerfect = new OneSwingViewer.ButtonExt();
            this.button_kindBack = new OneSwingViewer.ButtonExt();
            this.panel_fullText = new OneSwingViewer.PanelExt();
            this.button_fullText = new OneSwingViewer.ButtonExt();
            this.panel_menu = new OneSwingViewer.PanelExt();
            this.panel_srchTxt = new System.Windows.Forms.Panel();
            this.textBox_srchTxt = new OneSwingViewer.TextBoxExt();
            this.panel_srchTxtTop = new System.Windows.Forms.Panel();
            this.button_srch = new OneSwingViewer.ButtonExt();
            this.button_srchOpt = new OneSwingViewer.ButtonExt();
            this.button_dic = new OneSwingViewer.ButtonExt();
            this.button_add = new OneSwingViewer.ButtonExt();
            this.button_small = new OneSwingViewer.ButtonExt();
            this.button_large = new OneSwingViewer.ButtonExt();
            this.button_forward = new OneSwingViewer.ButtonExt();
            this.button_back = new OneSwingViewer.ButtonExt();
            this.button_drawer = new OneSwingViewer.ButtonExt();
            this.button_home = new OneSwingViewer.ButtonExt();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.splitContainer_rslt.Panel1.SuspendLayout();
            this.splitContainer_rslt.Panel2.SuspendLayout();
            this.splitContainer_rslt.SuspendLayout();
            this.panel_ListParent.SuspendLayout();
            this.panel_RsltList.SuspendLayout();
            this.panel_FindNext.SuspendLayout();
            this.panel_HistList.SuspendLayout();
            this.panel_HistDel.SuspendLayout();
            this.panel_ListBottom.SuspendLayout();
            this.contextMenuStrip_wbDetail.SuspendLayout();
            this.panel_detailTitle.SuspendLayout();
            this.panel_upper.SuspendLayout();
            this.contextMenuStrip_tabBooks.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panel_selectBook.SuspendLayout();
            this.panel_book.SuspendLayout();
            this.tab_book.SuspendLayout();
            this.panel_selectedAndAllBook.SuspendLayout();
            this.panel_rsltSrch.SuspendLayout();
            this.panel_srchKind.SuspendLayout();
            this.panel_headWord.SuspendLayout();
            this.panel_fullText.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.panel_srchTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainer_rslt);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panel_upper);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.TabStop = false;
            this.toolStripContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripContainer.TopToolStripPanelVisible = false;
            // 
            // splitContainer_rslt
            // 
            resources.ApplyResources(this.splitContainer_rslt, "splitContainer_rslt");
            this.splitContainer_rslt.Name = "splitContainer_rslt";
            this.splitContainer_rslt.Panel1.Controls.Add(this.panel_ListParent);
            this.splitContainer_rslt.Panel2.Controls.Add(this.webBrowserWeb);
            this.splitContainer_rslt.Panel2.Controls.Add(this.webBrowserDetail);
            this.splitContainer_rslt.Panel2.Controls.Add(this.panel_detailTitle);
            this.splitContainer_rslt.TabStop = false;
            // 
            // panel_ListParent
            // 
            this.panel_ListParent.Controls.Add(this.panel_RsltList);
            this.panel_ListParent.Controls.Add(this.panel_HistList);
            this.panel_ListParent.Controls.Add(this.panel_ListBottom);
            resources.ApplyResources(this.panel_ListParent, "panel_ListParent");
            this.panel_ListParent.Name = "panel_ListParent";
            // 
            // panel_RsltList
            // 
            this.panel_RsltList.Controls.Add(this.listViewTitles);
            this.panel_RsltList.Controls.Add(this.panel_FindNext);
            resources.ApplyResources(this.panel_RsltList, "panel_RsltList");
            this.panel_RsltList.Name = "panel_RsltList";
            // 
            // panel_FindNext
            // 
            this.panel_FindNext.BackColor = System.Drawing.Color.Gray;
            this.panel_FindNext.Controls.Add(this.button_FindNext);
            resources.ApplyResources(this.panel_FindNext, "panel_FindNext");
            this.panel_FindNext.Name = "panel_FindNext";
            // 
            // panel_HistList
            // 
            this.panel_HistList.Controls.Add(this.listView_History);
            this.panel_HistList.Controls.Add(this.panel_HistDel);
            resources.ApplyResources(this.panel_HistList, "panel_HistList");
            this.panel_HistList.Name = "panel_HistList";
            // 
            // panel_HistDel
            // 
            this.panel_HistDel.BackColor = System.Drawing.Color.Gray;
            this.panel_HistDel.Controls.Add(this.button_HistDel);
            resources.ApplyResources(this.panel_HistDel, "panel_HistDel");
            this.panel_HistDel.Name = "panel_HistDel";
            // 
            // panel_ListBottom
            // 
            this.panel_ListBottom.BackColor = System.Drawing.Color.Gray;
            this.panel_ListBottom.Controls.Add(this.button_HistBookMark);
            this.panel_ListBottom.Controls.Add(this.button_HistRslt);
            this.panel_ListBottom.Controls.Add(this.button_HistSrchTxt);
            this.panel_ListBottom.Controls.Add(this.button_RsltList);
            resources.ApplyResources(this.panel_ListBottom, "panel_ListBottom");
            this.panel_ListBottom.Name = "panel_ListBottom";
            // 
            // webBrowserWeb
            // 
            this.webBrowserWeb.ContextMenuStrip = this.contextMenuStrip_wbDetail;
            resources.ApplyResources(this.webBrowserWeb, "webBrowserWeb");
            this.webBrowserWeb.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserWeb.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserWeb.Name = "webBrowserWeb";
            this.webBrowserWeb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserWeb_DocumentCompleted);
            this.webBrowserWeb.VisibleChanged += new System.EventHandler(this.webBrowserWeb_VisibleChanged);
            // 
            // contextMenuStrip_wbDetail
            // 
            this.contextMenuStrip_wbDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_copy,
            this.ToolStripMenuItem_reSearch,
            this.ToolStripMenuItem_reSearchFull,
            this.ToolStripMenuItem_searchOther});
            this.contextMenuStrip_wbDetail.Name = "contextMenuStrip_wbDetail";
            resources.ApplyResources(this.contextMenuStrip_wbDetail, "contextMenuStrip_wbDetail");
            this.contextMenuStrip_wbDetail.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_wbDetail_Opening);
            // 
            // ToolStripMenuItem_copy
            // 
            this.ToolStripMenuItem_copy.Name = "ToolStripMenuItem_copy";
            resources.ApplyResources(this.ToolStripMenuItem_copy, "ToolStripMenuItem_copy");
            this.ToolStripMenuItem_copy.Click += new System.EventHandler(this.ToolStripMenuItem_copy_Click);
            // 
            // ToolStripMenuItem_reSearch
            // 
            this.ToolStripMenuItem_reSearch.Name = "ToolStripMenuItem_reSearch";
            resources.ApplyResources(this.ToolStripMenuItem_reSearch, "ToolStripMenuItem_reSearch");
            this.ToolStripMenuItem_reSearch.Click += new System.EventHandler(this.ToolStripMenuItem_reSearch_Click);
            // 
            // ToolStripMenuItem_reSearchFull
            // 
            this.ToolStripMenuItem_reSearchFull.Name = "ToolStripMenuItem_reSearchFull";
            resources.ApplyResources(this.ToolStripMenuItem_reSearchFull, "ToolStripMenuItem_reSearchFull");
            this.ToolStripMenuItem_reSearchFull.Click += new System.EventHandler(this.ToolStripMenuItem_reSearchFull_Click);
            // 
            // ToolStripMenuItem_searchOther
            // 
            this.ToolStripMenuItem_searchOther.Name = "ToolStripMenuItem_searchOther";
            resources.ApplyResources(this.ToolStripMenuItem_searchOther, "ToolStripMenuItem_searchOther");
            // 
            // panel_detailTitle
            // 
            this.panel_detailTitle.BackColor = System.Drawing.Color.Gray;
            this.panel_detailTitle.Controls.Add(this.label_detailStatus);
            this.panel_detailTitle.Controls.Add(this.button_NextIndex);
            this.panel_detailTitle.Controls.Add(this.button_PrevIndex);
            this.panel_detailTitle.Controls.Add(this.button_nextWord);
            this.panel_detailTitle.Controls.Add(this.button_prevWord);
            this.panel_detailTitle.Controls.Add(this.button_restoreSrch);
            resources.ApplyResources(this.panel_detailTitle, "panel_detailTitle");
            this.panel_detailTitle.Name = "panel_detailTitle";
            // 
            // label_detailStatus
            // 
            resources.ApplyResources(this.label_detailStatus, "label_detailStatus");
            this.label_detailStatus.ForeColor = System.Drawing.Color.White;
            this.label_detailStatus.Name = "label_detailStatus";
            // 
            // panel_upper
            // 
            resources.ApplyResources(this.panel_upper, "panel_upper");
            this.panel_upper.BackColor = System.Drawing.Color.Gray;
            this.panel_upper.BackgroundImage = global::OneSwingViewer.Properties.Resources.BG_01;
            this.panel_upper.Controls.Add(this.panel_selectBook);
            this.panel_upper.Controls.Add(this.panel_rsltSrch);
            this.panel_upper.Controls.Add(this.panel_detailSrch);
            this.panel_upper.Controls.Add(this.panel_srchKind);
            this.panel_upper.Controls.Add(this.panel_menu);
            this.panel_upper.Name = "panel_upper";
            // 
            // contextMenuStrip_tabBooks
            // 
            this.contextMenuStrip_tabBooks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_book});
            this.contextMenuStrip_tabBooks.Name = "contextMenuStrip_tabBooks";
            resources.ApplyResources(this.contextMenuStrip_tabBooks, "contextMenuStrip_tabBooks");
            this.contextMenuStrip_tabBooks.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_tabBooks_ItemClicked);
            this.contextMenuStrip_tabBooks.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_tabBooks_Opening);
            // 
            // ToolStripMenuItem_book
            // 
            this.ToolStripMenuItem_book.Name = "ToolStripMenuItem_book";
            resources.ApplyResources(this.ToolStripMenuItem_book, "ToolStripMenuItem_book");
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_file,
            this.menu_edit,
            this.menu_view,
            this.menu_move,
            this.menu_srch,
            this.menu_option,
            this.menu_addInfo,
            this.menu_window,
            this.menu_help});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // menu_file
            // 
            this.menu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_newWindow,
            this.menu_closeWindow,
            this.toolStripSeparator4,
            this.menu_pageSetting,
            this.menu_print});
            resources.ApplyResources(this.menu_file, "menu_file");
            this.menu_file.Name = "menu_file";
            this.menu_file.DropDownOpening += new System.EventHandler(this.menu_file_DropDownOpening);
            // 
            // menu_newWindow
            // 
            this.menu_newWindow.Name = "menu_newWindow";
            resources.ApplyResources(this.menu_newWindow, "menu_newWindow");
            this.menu_newWindow.Click += new System.EventHandler(this.menu_newWindow_Click);
            // 
            // menu_closeWindow
            // 
            this.menu_closeWindow.Name = "menu_closeWindow";
            resources.ApplyResources(this.menu_closeWindow, "menu_closeWindow");
            this.menu_closeWindow.Click += new System.EventHandler(this.menu_closeWindow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // menu_pageSetting
            // 
            this.menu_pageSetting.Name = "menu_pageSetting";
            resources.ApplyResources(this.menu_pageSetting, "menu_pageSetting");
            this.menu_pageSetting.Click += new System.EventHandler(this.menu_pageSetting_Click);
            // 
            // menu_print
            // 
            this.menu_print.Name = "menu_print";
            resources.ApplyResources(this.menu_print, "menu_print");
            this.menu_print.Click += new System.EventHandler(this.menu_print_Click);
            // 
            // menu_edit
            // 
            this.menu_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_undo,
            this.menu_cut,
            this.menu_copy,
            this.menu_paste,
            this.menu_del,
            this.menu_selectAll});
            resources.ApplyResources(this.menu_edit, "menu_edit");
            this.menu_edit.Name = "menu_edit";
            this.menu_edit.DropDownOpening += new System.EventHandler(this.menu_edit_DropDownOpening);
            // 
            // menu_undo
            // 
            this.menu_undo.Name = "menu_undo";
            resources.ApplyResources(this.menu_undo, "menu_undo");
            this.menu_undo.Click += new System.EventHandler(this.menu_undo_Click);
            // 
            // menu_cut
            // 
            this.menu_cut.Name = "menu_cut";
            resources.ApplyResources(this.menu_cut, "menu_cut");
            this.menu_cut.Click += new System.EventHandler(this.menu_cut_Click);
            // 
            // menu_copy
            // 
            this.menu_copy.Name = "menu_copy";
            resources.ApplyResources(this.menu_copy, "menu_copy");
            this.menu_copy.Click += new System.EventHandler(this.menu_copy_Click);
            // 
            // menu_paste
            // 
            this.menu_paste.Name = "menu_paste";
            resources.ApplyResources(this.menu_paste, "menu_paste");
            this.menu_paste.Click += new System.EventHandler(this.menu_paste_Click);
            // 
            // menu_del
            // 
            this.menu_del.Name = "menu_del";
            resources.ApplyResources(this.menu_del, "menu_del");
            this.menu_del.Click += new System.EventHandler(this.menu_del_Click);
            // 
            // menu_selectAll
            // 
            this.menu_selectAll.Name = "menu_selectAll";
            resources.ApplyResources(this.menu_selectAll, "menu_selectAll");
            this.menu_selectAll.Click += new System.EventHandler(this.menu_selectAll_Click);
            // 
            // menu_view
            // 
            this.menu_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_showStatusBar,
            this.toolStripSeparator15,
            this.menu_customizeToolBar,
            this.toolStripSeparator10,
            this.menu_showDrawer,
            this.toolStripSeparator11,
            this.menu_showHeadWordList,
            this.toolStripSeparator12,
            this.menu_largeFont,
            this.menu_defaultFont,
            this.menu_smallFont,
            this.toolStripSeparator13,
            this.menu_splitType});
            resources.ApplyResources(this.menu_view, "menu_view");
            this.menu_view.Name = "menu_view";
            this.menu_view.DropDownOpening += new System.EventHandler(this.menu_view_DropDownOpening);
            // 
            // menu_showStatusBar
            // 
            this.menu_showStatusBar.Name = "menu_showStatusBar";
            resources.ApplyResources(this.menu_showStatusBar, "menu_showStatusBar");
            this.menu_showStatusBar.Click += new System.EventHandler(this.menu_showStatusBar_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // menu_customizeToolBar
            // 
            this.menu_customizeToolBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strip_home,
            this.strip_histWindow,
            this.strip_history,
            this.strip_fontsize,
            this.strip_add,
            this.strip_dic,
            this.strip_srchOpt,
            this.strip_srchTxt,
            this.strip_srch,
            this.toolStripSeparator28,
            this.strip_detail,
            this.strip_headWord,
            this.strip_fullText,
            this.toolStripSeparator5,
            this.strip_book,
            this.toolStripSeparator29,
            this.strip_resetUI1_0,
            this.strip_resetUI1_5});
            this.menu_customizeToolBar.Name = "menu_customizeToolBar";
            resources.ApplyResources(this.menu_customizeToolBar, "menu_customizeToolBar");
            // 
            // strip_home
            // 
            this.strip_home.CheckOnClick = true;
            this.strip_home.Name = "strip_home";
            resources.ApplyResources(this.strip_home, "strip_home");
            this.strip_home.Click += new System.EventHandler(this.strip_home_Click);
            // 
            // strip_histWindow
            // 
            this.strip_histWindow.CheckOnClick = true;
            this.strip_histWindow.Name = "strip_histWindow";
            resources.ApplyResources(this.strip_histWindow, "strip_histWindow");
            this.strip_histWindow.Click += new System.EventHandler(this.menu_drawer_Click);
            // 
            // strip_history
            // 
            this.strip_history.CheckOnClick = true;
            this.strip_history.Name = "strip_history";
            resources.ApplyResources(this.strip_history, "strip_history");
            this.strip_history.Click += new System.EventHandler(this.menu_history_Click);
            // 
            // strip_fontsize
            // 
            this.strip_fontsize.CheckOnClick = true;
            this.strip_fontsize.Name = "strip_fontsize";
            resources.ApplyResources(this.strip_fontsize, "strip_fontsize");
            this.strip_fontsize.Click += new System.EventHandler(this.menu_fontsize_Click);
            // 
            // strip_add
            // 
            this.strip_add.CheckOnClick = true;
            this.strip_add.Name = "strip_add";
            resources.ApplyResources(this.strip_add, "strip_add");
            this.strip_add.Click += new System.EventHandler(this.menu_add_Click);
            // 
            // strip_dic
            // 
            this.strip_dic.CheckOnClick = true;
            this.strip_dic.Name = "strip_dic";
            resources.ApplyResources(this.strip_dic, "strip_dic");
            this.strip_dic.Click += new System.EventHandler(this.menu_dic_Click);
            // 
            // strip_srchOpt
            // 
            this.strip_srchOpt.CheckOnClick = true;
            this.strip_srchOpt.Name = "strip_srchOpt";
            resources.ApplyResources(this.strip_srchOpt, "strip_srchOpt");
            this.strip_srchOpt.Click += new System.EventHandler(this.menu_srchOpt_Click);
            // 
            // strip_srchTxt
            // 
            this.strip_srchTxt.CheckOnClick = true;
            this.strip_srchTxt.Name = "strip_srchTxt";
            resources.ApplyResources(this.strip_srchTxt, "strip_srchTxt");
            this.strip_srchTxt.Click += new System.EventHandler(this.menu_srchTxt_Click);
            // 
            // strip_srch
            // 
            this.strip_srch.CheckOnClick = true;
            this.strip_srch.Name = "strip_srch";
            resources.ApplyResources(this.strip_srch, "strip_srch");
            this.strip_srch.Click += new System.EventHandler(this.menu_srch_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // strip_detail
            // 
            this.strip_detail.CheckOnClick = true;
            this.strip_detail.Name = "strip_detail";
            resources.ApplyResources(this.strip_detail, "strip_detail");
            this.strip_detail.Click += new System.EventHandler(this.strip_detail_Click);
            // 
            // strip_headWord
            // 
            this.strip_headWord.CheckOnClick = true;
            this.strip_headWord.Name = "strip_headWord";
            resources.ApplyResources(this.strip_headWord, "strip_headWord");
            this.strip_headWord.Click += new System.EventHandler(this.strip_headWord_Click);
            // 
            // strip_fullText
            // 
            this.strip_fullText.CheckOnClick = true;
            this.strip_fullText.Name = "strip_fullText";
            resources.ApplyResources(this.strip_fullText, "strip_fullText");
            this.strip_fullText.Click += new System.EventHandler(this.strip_fullText_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // strip_book
            // 
            this.strip_book.CheckOnClick = true;
            this.strip_book.Name = "strip_book";
            resources.ApplyResources(this.strip_book, "strip_book");
            this.strip_book.Click += new System.EventHandler(this.strip_book_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // strip_resetUI1_0
            // 
            this.strip_resetUI1_0.Name = "strip_resetUI1_0";
            resources.ApplyResources(this.strip_resetUI1_0, "strip_resetUI1_0");
            this.strip_resetUI1_0.Click += new System.EventHandler(this.menu_resetUI1_0_Click);
            // 
            // strip_resetUI1_5
            // 
            this.strip_resetUI1_5.Name = "strip_resetUI1_5";
            resources.ApplyResources(this.strip_resetUI1_5, "strip_resetUI1_5");
            this.strip_resetUI1_5.Click += new System.EventHandler(this.menu_resetUI1_5_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // menu_showDrawer
            // 
            this.menu_showDrawer.Name = "menu_showDrawer";
            resources.ApplyResources(this.menu_showDrawer, "menu_showDrawer");
            this.menu_showDrawer.Click += new System.EventHandler(this.button_drawer_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // menu_showHeadWordList
            // 
            this.menu_showHeadWordList.Name = "menu_showHeadWordList";
            resources.ApplyResources(this.menu_showHeadWordList, "menu_showHeadWordList");
            this.menu_showHeadWordList.Click += new System.EventHandler(this.menu_showHeadWordList_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // menu_largeFont
            // 
            this.menu_largeFont.Name = "menu_largeFont";
            resources.ApplyResources(this.menu_largeFont, "menu_largeFont");
            this.menu_largeFont.Click += new System.EventHandler(this.menu_largeFont_Click);
            // 
            // menu_defaultFont
            // 
            this.menu_defaultFont.Name = "menu_defaultFont";
            resources.ApplyResources(this.menu_defaultFont, "menu_defaultFont");
            this.menu_defaultFont.Click += new System.EventHandler(this.menu_defaultFont_Click);
            // 
            // menu_smallFont
            // 
            this.menu_smallFont.Name = "menu_smallFont";
            resources.ApplyResources(this.menu_smallFont, "menu_smallFont");
            this.menu_smallFont.Click += new System.EventHandler(this.menu_smallFont_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // menu_splitType
            // 
            this.menu_splitType.Name = "menu_splitType";
            resources.ApplyResources(this.menu_splitType, "menu_splitType");
            this.menu_splitType.Click += new System.EventHandler(this.menu_splitType_Click);
            // 
            // menu_move
            // 
            this.menu_move.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_previous,
            this.menu_forward,
            this.toolStripSeparator16,
            this.menu_previousRsltInDic,
            this.menu_forwardRsltInDic,
            this.toolStripSeparator17,
            this.menu_previousRsltInRslt,
            this.menu_forwardRsltInRslt,
            this.toolStripSeparator18,
            this.menu_showSrchHistory,
            this.menu_deleteSrchHistory,
            this.toolStripSeparator19,
            this.menu_viewHistory,
            this.menu_deleteViewHistory,
            this.toolStripSeparator20,
            this.menu_bookMarkList,
            this.menu_deleteBookMarkList});
            resources.ApplyResources(this.menu_move, "menu_move");
            this.menu_move.Name = "menu_move";
            this.menu_move.DropDownOpening += new System.EventHandler(this.menu_move_DropDownOpening);
            // 
            // menu_previous
            // 
            this.menu_previous.Name = "menu_previous";
            resources.ApplyResources(this.menu_previous, "menu_previous");
            this.menu_previous.Click += new System.EventHandler(this.menu_previous_Click);
            // 
            // menu_forward
            // 
            this.menu_forward.Name = "menu_forward";
            resources.ApplyResources(this.menu_forward, "menu_forward");
            this.menu_forward.Click += new System.EventHandler(this.menu_forward_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // menu_previousRsltInDic
            // 
            this.menu_previousRsltInDic.Name = "menu_previousRsltInDic";
            resources.ApplyResources(this.menu_previousRsltInDic, "menu_previousRsltInDic");
            this.menu_previousRsltInDic.Click += new System.EventHandler(this.menu_previousRsltInDic_Click);
            // 
            // menu_forwardRsltInDic
            // 
            this.menu_forwardRsltInDic.Name = "menu_forwardRsltInDic";
            resources.ApplyResources(this.menu_forwardRsltInDic, "menu_forwardRsltInDic");
            this.menu_forwardRsltInDic.Click += new System.EventHandler(this.menu_forwardRsltInDic_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // menu_previousRsltInRslt
            // 
            this.menu_previousRsltInRslt.Name = "menu_previousRsltInRslt";
            resources.ApplyResources(this.menu_previousRsltInRslt, "menu_previousRsltInRslt");
            this.menu_previousRsltInRslt.Click += new System.EventHandler(this.menu_previousRsltInRslt_Click);
            // 
            // menu_forwardRsltInRslt
            // 
            this.menu_forwardRsltInRslt.Name = "menu_forwardRsltInRslt";
            resources.ApplyResources(this.menu_forwardRsltInRslt, "menu_forwardRsltInRslt");
            this.menu_forwardRsltInRslt.Click += new System.EventHandler(this.menu_forwardRsltInRslt_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // menu_showSrchHistory
            // 
            this.menu_showSrchHistory.Name = "menu_showSrchHistory";
            resources.ApplyResources(this.menu_showSrchHistory, "menu_showSrchHistory");
            this.menu_showSrchHistory.Click += new System.EventHandler(this.menu_showSrchHistory_Click);
            // 
            // menu_deleteSrchHistory
            // 
            this.menu_deleteSrchHistory.Name = "menu_deleteSrchHistory";
            resources.ApplyResources(this.menu_deleteSrchHistory, "menu_deleteSrchHistory");
            this.menu_deleteSrchHistory.Click += new System.EventHandler(this.menu_deleteSrchHistory_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // menu_viewHistory
            // 
            this.menu_viewHistory.Name = "menu_viewHistory";
            resources.ApplyResources(this.menu_viewHistory, "menu_viewHistory");
            this.menu_viewHistory.Click += new System.EventHandler(this.menu_viewHistory_Click);
            // 
            // menu_deleteViewHistory
            // 
            this.menu_deleteViewHistory.Name = "menu_deleteViewHistory";
            resources.ApplyResources(this.menu_deleteViewHistory, "menu_deleteViewHistory");
            this.menu_deleteViewHistory.Click += new System.EventHandler(this.menu_deleteViewHistory_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // menu_bookMarkList
            // 
            this.menu_bookMarkList.Name = "menu_bookMarkList";
            resources.ApplyResources(this.menu_bookMarkList, "menu_bookMarkList");
            this.menu_bookMarkList.Click += new System.EventHandler(this.menu_bookMarkList_Click);
            // 
            // menu_deleteBookMarkList
            // 
            this.menu_deleteBookMarkList.Name = "menu_deleteBookMarkList";
            resources.ApplyResources(this.menu_deleteBookMarkList, "menu_deleteBookMarkList");
            this.menu_deleteBookMarkList.Click += new System.EventHandler(this.menu_deleteBookMarkList_Click);
            // 
            // menu_srch
            // 
            this.menu_srch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_inputSrchTxt,
            this.menu_startSrch,
            this.menu_srchKind,
            this.toolStripSeparator21,
            this.menu_selectdic,
            this.toolStripSeparator22,
            this.menu_fixedFormSrchSetting,
            this.toolStripSeparator2,
            this.menu_showRsltSrch,
            this.toolStripSeparator23,
            this.menu_selectWordSrch,
            this.menu_external_app});
            resources.ApplyResources(this.menu_srch, "menu_srch");
            this.menu_srch.Name = "menu_srch";
            this.menu_srch.DropDownOpening += new System.EventHandler(this.menu_srch_DropDownOpening);
            // 
            // menu_inputSrchTxt
            // 
            this.menu_inputSrchTxt.Name = "menu_inputSrchTxt";
            resources.ApplyResources(this.menu_inputSrchTxt, "menu_inputSrchTxt");
            this.menu_inputSrchTxt.Click += new System.EventHandler(this.menu_inputSrchTxt_Click);
            // 
            // menu_startSrch
            // 
            this.menu_startSrch.Name = "menu_startSrch";
            resources.ApplyResources(this.menu_startSrch, "menu_startSrch");
            this.menu_startSrch.Click += new System.EventHandler(this.menu_startSrch_Click);
            // 
            // menu_srchKind
            // 
            this.menu_srchKind.Name = "menu_srchKind";
            resources.ApplyResources(this.menu_srchKind, "menu_srchKind");
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // menu_selectdic
            // 
            this.menu_selectdic.Name = "menu_selectdic";
            resources.ApplyResources(this.menu_selectdic, "menu_selectdic");
            this.menu_selectdic.Click += new System.EventHandler(this.menu_selectdic_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // menu_fixedFormSrchSetting
            // 
            this.menu_fixedFormSrchSetting.Name = "menu_fixedFormSrchSetting";
            resources.ApplyResources(this.menu_fixedFormSrchSetting, "menu_fixedFormSrchSetting");
            this.menu_fixedFormSrchSetting.Click += new System.EventHandler(this.menu_fixedFormSrchSetting_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // menu_showRsltSrch
            // 
            this.menu_showRsltSrch.Name = "menu_showRsltSrch";
            resources.ApplyResources(this.menu_showRsltSrch, "menu_showRsltSrch");
            this.menu_showRsltSrch.Click += new System.EventHandler(this.menu_showRsltSrch_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // menu_selectWordSrch
            // 
            this.menu_selectWordSrch.Name = "menu_selectWordSrch";
            resources.ApplyResources(this.menu_selectWordSrch, "menu_selectWordSrch");
            this.menu_selectWordSrch.Click += new System.EventHandler(this.menu_selectWordSrch_Click);
            // 
            // menu_external_app
            // 
            this.menu_external_app.Name = "menu_external_app";
            resources.ApplyResources(this.menu_external_app, "menu_external_app");
            this.menu_external_app.Click += new System.EventHandler(this.menu_external_app_Click);
            // 
            // menu_option
            // 
            this.menu_option.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_envSetting,
            this.menu_externalAppSetting,
            this.toolStripSeparator3,
            this.menu_dicManageAssistant});
            resources.ApplyResources(this.menu_option, "menu_option");
            this.menu_option.Name = "menu_option";
            // 
            // menu_envSetting
            // 
            resources.ApplyResources(this.menu_envSetting, "menu_envSetting");
            this.menu_envSetting.Name = "menu_envSetting";
            this.menu_envSetting.Click += new System.EventHandler(this.menu_option_Click);
            // 
            // menu_externalAppSetting
            // 
            this.menu_externalAppSetting.Name = "menu_externalAppSetting";
            resources.ApplyResources(this.menu_externalAppSetting, "menu_externalAppSetting");
            this.menu_externalAppSetting.Click += new System.EventHandler(this.menu_officeSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // menu_dicManageAssistant
            // 
            this.menu_dicManageAssistant.Name = "menu_dicManageAssistant";
            resources.ApplyResources(this.menu_dicManageAssistant, "menu_dicManageAssistant");
            this.menu_dicManageAssistant.Click += new System.EventHandler(this.menu_dicManageAssistant_Click);
            // 
            // menu_addInfo
            // 
            this.menu_addInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_KGCHP});
            resources.ApplyResources(this.menu_addInfo, "menu_addInfo");
            this.menu_addInfo.Name = "menu_addInfo";
            // 
            // menu_KGCHP
            // 
            this.menu_KGCHP.Name = "menu_KGCHP";
            resources.ApplyResources(this.menu_KGCHP, "menu_KGCHP");
            this.menu_KGCHP.Click += new System.EventHandler(this.menu_KGCHP_Click);
            // 
            // menu_window
            // 
            this.menu_window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_dicInfo});
            resources.ApplyResources(this.menu_window, "menu_window");
            this.menu_window.Name = "menu_window";
            // 
            // menu_dicInfo
            // 
            this.menu_dicInfo.Name = "menu_dicInfo";
            resources.ApplyResources(this.menu_dicInfo, "menu_dicInfo");
            this.menu_dicInfo.Click += new System.EventHandler(this.menu_dicInfo_Click);
            // 
            // menu_help
            // 
            this.menu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_showHelp,
            this.toolStripSeparator24,
            this.menu_versionInfo});
            resources.ApplyResources(this.menu_help, "menu_help");
            this.menu_help.Name = "menu_help";
            // 
            // menu_showHelp
            // 
            this.menu_showHelp.Name = "menu_showHelp";
            resources.ApplyResources(this.menu_showHelp, "menu_showHelp");
            this.menu_showHelp.Click += new System.EventHandler(this.menu_showHelp_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // menu_versionInfo
            // 
            this.menu_versionInfo.Name = "menu_versionInfo";
            resources.ApplyResources(this.menu_versionInfo, "menu_versionInfo");
            this.menu_versionInfo.Click += new System.EventHandler(this.menu_versionInfo_Click);
            // 
            // progressBar_find
            // 
            resources.ApplyResources(this.progressBar_find, "progressBar_find");
            this.progressBar_find.Name = "progressBar_find";
            // 
            // button_horizon
            // 
            resources.ApplyResources(this.button_horizon, "button_horizon");
            this.button_horizon.BackColor = System.Drawing.Color.Transparent;
            this.button_horizon.DefaultImgName = "windowTop_03_o";
            this.button_horizon.FlatAppearance.BorderSize = 0;
            this.button_horizon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_horizon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_horizon.FocusImgName = "windowTop_03_f";
            this.button_horizon.ForeColor = System.Drawing.Color.White;
            this.button_horizon.IsFocus = null;
            this.button_horizon.IsSelected = false;
            this.button_horizon.KeyLeft = null;
            this.button_horizon.KeyRight = null;
            this.button_horizon.Name = "button_horizon";
            this.button_horizon.NotifyFocus = null;
            this.button_horizon.SelectImgName = "windowTop_03_a";
            this.button_horizon.TabNext = null;
            this.button_horizon.TabPrev = null;
            this.button_horizon.TabStop = false;
            this.button_horizon.UseVisualStyleBackColor = false;
            this.button_horizon.Click += new System.EventHandler(this.button_horizon_Click);
            // 
            // button_vertical
            // 
            resources.ApplyResources(this.button_vertical, "button_vertical");
            this.button_vertical.BackColor = System.Drawing.Color.Transparent;
            this.button_vertical.DefaultImgName = "windowSide_03_o";
            this.button_vertical.FlatAppearance.BorderSize = 0;
            this.button_vertical.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_vertical.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_vertical.FocusImgName = "windowSide_03_f";
            this.button_vertical.ForeColor = System.Drawing.Color.White;
            this.button_vertical.IsFocus = null;
            this.button_vertical.IsSelected = false;
            this.button_vertical.KeyLeft = null;
            this.button_vertical.KeyRight = null;
            this.button_vertical.Name = "button_vertical";
            this.button_vertical.NotifyFocus = null;
            this.button_vertical.SelectImgName = "windowSide_03_a";
            this.button_vertical.TabNext = null;
            this.button_vertical.TabPrev = null;
            this.button_vertical.TabStop = false;
            this.button_vertical.UseVisualStyleBackColor = false;
            this.button_vertical.Click += new System.EventHandler(this.button_vertical_Click);
            // 
            // listViewTitles
            // 
            this.listViewTitles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTitles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.title,
            this.dicName});
            resources.ApplyResources(this.listViewTitles, "listViewTitles");
            this.listViewTitles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewTitles.FullRowSelect = true;
            this.listViewTitles.HideSelection = false;
            this.listViewTitles.IsFocus = null;
            this.listViewTitles.MultiSelect = false;
            this.listViewTitles.Name = "listViewTitles";
            this.listViewTitles.NotifyFocus = null;
            this.listViewTitles.OwnerDraw = true;
            this.listViewTitles.TabNext = null;
            this.listViewTitles.TabPrev = null;
            this.listViewTitles.TabStop = false;
            this.listViewTitles.UseCompatibleStateImageBehavior = false;
            this.listViewTitles.View = System.Windows.Forms.View.Details;
            this.listViewTitles.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewTitles_DrawColumnHeader);
            this.listViewTitles.Resize += new System.EventHandler(this.listViewTitles_Resize);
            this.listViewTitles.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewTitles_ColumnWidthChanged);
            this.listViewTitles.SelectedIndexChanged += new System.EventHandler(this.listViewTitles_SelectedIndexChanged);
            this.listViewTitles.Layout += new System.Windows.Forms.LayoutEventHandler(this.listViewTitles_Layout);
            this.listViewTitles.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewTitles_ColumnWidthChanging);
            this.listViewTitles.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewTitles_DrawSubItem);
            this.listViewTitles.Click += new System.EventHandler(this.listViewTitles_Click);
            // 
            // title
            // 
            resources.ApplyResources(this.title, "title");
            // 
            // dicName
            // 
            this.dicName.Text = Resources.menu_splitType_HOR_EN;
            resources.ApplyResources(this.dicName, "dicName");
            // 
            // button_FindNext
            // 
            resources.ApplyResources(this.button_FindNext, "button_FindNext");
            this.button_FindNext.BackColor = System.Drawing.Color.Transparent;
            this.button_FindNext.DefaultImgName = "reset_02_o";
            this.button_FindNext.FlatAppearance.BorderSize = 0;
            this.button_FindNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_FindNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_FindNext.FocusImgName = "reset_02_f";
            this.button_FindNext.ForeColor = System.Drawing.Color.White;
            this.button_FindNext.IsFocus = null;
            this.button_FindNext.IsSelected = false;
            this.button_FindNext.KeyLeft = null;
            this.button_FindNext.KeyRight = null;
            this.button_FindNext.Name = "button_FindNext";
            this.button_FindNext.NotifyFocus = null;
            this.button_FindNext.SelectImgName = "reset_02_a";
            this.button_FindNext.TabNext = null;
            this.button_FindNext.TabPrev = null;
            this.button_FindNext.TabStop = false;
            this.button_FindNext.UseVisualStyleBackColor = false;
            this.button_FindNext.Click += new System.EventHandler(this.button_FindNext_Click);
            // 
            // listView_History
            // 
            this.listView_History.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_History.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.book,
            this.date});
            resources.ApplyResources(this.listView_History, "listView_History");
            this.listView_History.FullRowSelect = true;
            this.listView_History.HideSelection = false;
            this.listView_History.IsFocus = null;
            this.listView_History.MultiSelect = false;
            this.listView_History.Name = "listView_History";
            this.listView_History.NotifyFocus = null;
            this.listView_History.OwnerDraw = true;
            this.listView_History.TabNext = null;
            this.listView_History.TabPrev = null;
            this.listView_History.UseCompatibleStateImageBehavior = false;
            this.listView_History.View = System.Windows.Forms.View.Details;
            this.listView_History.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_History_DrawColumnHeader);
            this.listView_History.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_History_ColumnClick);
            this.listView_History.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_History_DrawSubItem);
            this.listView_History.Click += new System.EventHandler(this.listView_History_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // book
            // 
            resources.ApplyResources(this.book, "book");
            // 
            // date
            // 
            resources.ApplyResources(this.date, "date");
            // 
            // button_HistDel
            // 
            resources.ApplyResources(this.button_HistDel, "button_HistDel");
            this.button_HistDel.BackColor = System.Drawing.Color.Transparent;
            this.button_HistDel.DefaultImgName = "reset_02_o";
            this.button_HistDel.FlatAppearance.BorderSize = 0;
            this.button_HistDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_HistDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_HistDel.FocusImgName = "reset_02_f";
            this.button_HistDel.ForeColor = System.Drawing.Color.White;
            this.button_HistDel.IsFocus = null;
            this.button_HistDel.IsSelected = false;
            this.button_HistDel.KeyLeft = null;
            this.button_HistDel.KeyRight = null;
            this.button_HistDel.Name = "button_HistDel";
            this.button_HistDel.NotifyFocus = null;
            this.button_HistDel.SelectImgName = "reset_02_a";
            this.button_HistDel.TabNext = null;
            this.button_HistDel.TabPrev = null;
            this.button_HistDel.TabStop = false;
            this.button_HistDel.UseVisualStyleBackColor = false;
            this.button_HistDel.Click += new System.EventHandler(this.button_HistDel_Click);
            // 
            // button_HistBookMark
            // 
            this.button_HistBookMark.BackColor = System.Drawing.Color.Transparent;
            this.button_HistBookMark.DefaultImgName = "selectRL_01_o";
            resources.ApplyResources(this.button_HistBookMark, "button_HistBookMark");
            this.button_HistBookMark.FlatAppearance.BorderSize = 0;
            this.button_HistBookMark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_HistBookMark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_HistBookMark.FocusImgName = "selectRL_01_f";
            this.button_HistBookMark.ForeColor = System.Drawing.Color.White;
            this.button_HistBookMark.IsFocus = null;
            this.button_HistBookMark.IsSelected = false;
            this.button_HistBookMark.KeyLeft = null;
            this.button_HistBookMark.KeyRight = null;
            this.button_HistBookMark.Name = "button_HistBookMark";
            this.button_HistBookMark.NotifyFocus = null;
            this.button_HistBookMark.SelectImgName = "selectRL_01_a";
            this.button_HistBookMark.TabNext = null;
            this.button_HistBookMark.TabPrev = null;
            this.button_HistBookMark.UseVisualStyleBackColor = false;
            this.button_HistBookMark.Click += new System.EventHandler(this.button_HistBookMark_Click);
            // 
            // button_HistRslt
            // 
            this.button_HistRslt.BackColor = System.Drawing.Color.Transparent;
            this.button_HistRslt.DefaultImgName = "selectM_01_o";
            resources.ApplyResources(this.button_HistRslt, "button_HistRslt");
            this.button_HistRslt.FlatAppearance.BorderSize = 0;
            this.button_HistRslt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_HistRslt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_HistRslt.FocusImgName = "selectM_01_f";
            this.button_HistRslt.ForeColor = System.Drawing.Color.White;
            this.button_HistRslt.IsFocus = null;
            this.button_HistRslt.IsSelected = false;
            this.button_HistRslt.KeyLeft = null;
            this.button_HistRslt.KeyRight = null;
            this.button_HistRslt.Name = "button_HistRslt";
            this.button_HistRslt.NotifyFocus = null;
            this.button_HistRslt.SelectImgName = "selectM_01_a";
            this.button_HistRslt.TabNext = null;
            this.button_HistRslt.TabPrev = null;
            this.button_HistRslt.UseVisualStyleBackColor = false;
            this.button_HistRslt.Click += new System.EventHandler(this.button_HistRslt_Click);
            // 
            // button_HistSrchTxt
            // 
            this.button_HistSrchTxt.BackColor = System.Drawing.Color.Transparent;
            this.button_HistSrchTxt.DefaultImgName = "selectM_01_o";
            resources.ApplyResources(this.button_HistSrchTxt, "button_HistSrchTxt");
            this.button_HistSrchTxt.FlatAppearance.BorderSize = 0;
            this.button_HistSrchTxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_HistSrchTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_HistSrchTxt.FocusImgName = "selectM_01_f";
            this.button_HistSrchTxt.ForeColor = System.Drawing.Color.White;
            this.button_HistSrchTxt.IsFocus = null;
            this.button_HistSrchTxt.IsSelected = false;
            this.button_HistSrchTxt.KeyLeft = null;
            this.button_HistSrchTxt.KeyRight = null;
            this.button_HistSrchTxt.Name = "button_HistSrchTxt";
            this.button_HistSrchTxt.NotifyFocus = null;
            this.button_HistSrchTxt.SelectImgName = "selectM_01_a";
            this.button_HistSrchTxt.TabNext = null;
            this.button_HistSrchTxt.TabPrev = null;
            this.button_HistSrchTxt.UseVisualStyleBackColor = false;
            this.button_HistSrchTxt.Click += new System.EventHandler(this.button_HistSrchTxt_Click);
            // 
            // button_RsltList
            // 
            this.button_RsltList.BackColor = System.Drawing.Color.Transparent;
            this.button_RsltList.DefaultImgName = "selectLL_01_o";
            resources.ApplyResources(this.button_RsltList, "button_RsltList");
            this.button_RsltList.FlatAppearance.BorderSize = 0;
            this.button_RsltList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_RsltList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_RsltList.FocusImgName = "selectLL_01_f";
            this.button_RsltList.ForeColor = System.Drawing.Color.White;
            this.button_RsltList.IsFocus = null;
            this.button_RsltList.IsSelected = true;
            this.button_RsltList.KeyLeft = null;
            this.button_RsltList.KeyRight = null;
            this.button_RsltList.Name = "button_RsltList";
            this.button_RsltList.NotifyFocus = null;
            this.button_RsltList.SelectImgName = "selectLL_01_a";
            this.button_RsltList.TabNext = null;
            this.button_RsltList.TabPrev = null;
            this.button_RsltList.TabStop = false;
            this.button_RsltList.UseVisualStyleBackColor = false;
            this.button_RsltList.Click += new System.EventHandler(this.button_RsltList_Click);
            // 
            // webBrowserDetail
            // 
            this.webBrowserDetail.AllowWebBrowserDrop = false;
            this.webBrowserDetail.ContextMenuStrip = this.contextMenuStrip_wbDetail;
            resources.ApplyResources(this.webBrowserDetail, "webBrowserDetail");
            this.webBrowserDetail.IsFocus = null;
            this.webBrowserDetail.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserDetail.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserDetail.Name = "webBrowserDetail";
            this.webBrowserDetail.NotifyFocus = null;
            this.webBrowserDetail.ScriptErrorsSuppressed = true;
            this.webBrowserDetail.TabNext = null;
            this.webBrowserDetail.TabPrev = null;
            this.webBrowserDetail.TabStop = false;
            this.webBrowserDetail.WebBrowserShortcutsEnabled = false;
            this.webBrowserDetail.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserDetail_Navigating);
            this.webBrowserDetail.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserDetail_DocumentCompleted);
            // 
            // button_NextIndex
            // 
            this.button_NextIndex.BackColor = System.Drawing.Color.Transparent;
            this.button_NextIndex.DefaultImgName = "listNext_02_o";
            this.button_NextIndex.FlatAppearance.BorderSize = 0;
            this.button_NextIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_NextIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_NextIndex, "button_NextIndex");
            this.button_NextIndex.FocusImgName = "listNext_02_f";
            this.button_NextIndex.ForeColor = System.Drawing.Color.White;
            this.button_NextIndex.IsFocus = null;
            this.button_NextIndex.IsSelected = false;
            this.button_NextIndex.KeyLeft = null;
            this.button_NextIndex.KeyRight = null;
            this.button_NextIndex.Name = "button_NextIndex";
            this.button_NextIndex.NotifyFocus = null;
            this.button_NextIndex.SelectImgName = "listNext_02_a";
            this.button_NextIndex.TabNext = null;
            this.button_NextIndex.TabPrev = null;
            this.button_NextIndex.TabStop = false;
            this.button_NextIndex.UseVisualStyleBackColor = false;
            this.button_NextIndex.Click += new System.EventHandler(this.button_NextIndex_Click);
            // 
            // button_PrevIndex
            // 
            this.button_PrevIndex.BackColor = System.Drawing.Color.Transparent;
            this.button_PrevIndex.DefaultImgName = "listPrev_02_o";
            this.button_PrevIndex.FlatAppearance.BorderSize = 0;
            this.button_PrevIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_PrevIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_PrevIndex, "button_PrevIndex");
            this.button_PrevIndex.FocusImgName = "listPrev_02_f";
            this.button_PrevIndex.ForeColor = System.Drawing.Color.White;
            this.button_PrevIndex.IsFocus = null;
            this.button_PrevIndex.IsSelected = false;
            this.button_PrevIndex.KeyLeft = null;
            this.button_PrevIndex.KeyRight = null;
            this.button_PrevIndex.Name = "button_PrevIndex";
            this.button_PrevIndex.NotifyFocus = null;
            this.button_PrevIndex.SelectImgName = "listPrev_02_a";
            this.button_PrevIndex.TabNext = null;
            this.button_PrevIndex.TabPrev = null;
            this.button_PrevIndex.TabStop = false;
            this.button_PrevIndex.UseVisualStyleBackColor = false;
            this.button_PrevIndex.Click += new System.EventHandler(this.button_PrevIndex_Click);
            // 
            // button_nextWord
            // 
            this.button_nextWord.BackColor = System.Drawing.Color.Transparent;
            this.button_nextWord.DefaultImgName = "pageNext_02_o";
            this.button_nextWord.FlatAppearance.BorderSize = 0;
            this.button_nextWord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_nextWord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_nextWord, "button_nextWord");
            this.button_nextWord.FocusImgName = "pageNext_02_f";
            this.button_nextWord.ForeColor = System.Drawing.Color.White;
            this.button_nextWord.IsFocus = null;
            this.button_nextWord.IsSelected = false;
            this.button_nextWord.KeyLeft = null;
            this.button_nextWord.KeyRight = null;
            this.button_nextWord.Name = "button_nextWord";
            this.button_nextWord.NotifyFocus = null;
            this.button_nextWord.SelectImgName = "pageNext_02_a";
            this.button_nextWord.TabNext = null;
            this.button_nextWord.TabPrev = null;
            this.button_nextWord.TabStop = false;
            this.button_nextWord.UseVisualStyleBackColor = false;
            this.button_nextWord.Click += new System.EventHandler(this.button_nextWord_Click);
            // 
            // button_prevWord
            // 
            this.button_prevWord.BackColor = System.Drawing.Color.Transparent;
            this.button_prevWord.DefaultImgName = "pagePrev_02_o";
            this.button_prevWord.FlatAppearance.BorderSize = 0;
            this.button_prevWord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_prevWord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_prevWord, "button_prevWord");
            this.button_prevWord.FocusImgName = "pagePrev_02_f";
            this.button_prevWord.ForeColor = System.Drawing.Color.White;
            this.button_prevWord.IsFocus = null;
            this.button_prevWord.IsSelected = false;
            this.button_prevWord.KeyLeft = null;
            this.button_prevWord.KeyRight = null;
            this.button_prevWord.Name = "button_prevWord";
            this.button_prevWord.NotifyFocus = null;
            this.button_prevWord.SelectImgName = "pagePrev_02_a";
            this.button_prevWord.TabNext = null;
            this.button_prevWord.TabPrev = null;
            this.button_prevWord.TabStop = false;
            this.button_prevWord.UseVisualStyleBackColor = false;
            this.button_prevWord.Click += new System.EventHandler(this.button_prevWord_Click);
            // 
            // button_restoreSrch
            // 
            resources.ApplyResources(this.button_restoreSrch, "button_restoreSrch");
            this.button_restoreSrch.BackColor = System.Drawing.Color.Transparent;
            this.button_restoreSrch.DefaultImgName = "reset_02_o";
            this.button_restoreSrch.FlatAppearance.BorderSize = 0;
            this.button_restoreSrch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_restoreSrch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_restoreSrch.FocusImgName = "reset_02_f";
            this.button_restoreSrch.ForeColor = System.Drawing.Color.White;
            this.button_restoreSrch.IsFocus = null;
            this.button_restoreSrch.IsSelected = false;
            this.button_restoreSrch.KeyLeft = null;
            this.button_restoreSrch.KeyRight = null;
            this.button_restoreSrch.Name = "button_restoreSrch";
            this.button_restoreSrch.NotifyFocus = null;
            this.button_restoreSrch.SelectImgName = "reset_02_a";
            this.button_restoreSrch.TabNext = null;
            this.button_restoreSrch.TabPrev = null;
            this.button_restoreSrch.TabStop = false;
            this.button_restoreSrch.UseVisualStyleBackColor = false;
            this.button_restoreSrch.Click += new System.EventHandler(this.button_restoreSrch_Click);
            // 
            // panel_selectBook
            // 
            this.panel_selectBook.BackColor = System.Drawing.Color.Transparent;
            this.panel_selectBook.Controls.Add(this.panel_book);
            this.panel_selectBook.Controls.Add(this.panel_selectedAndAllBook);
            resources.ApplyResources(this.panel_selectBook, "panel_selectBook");
            this.panel_selectBook.GrpIndex = 0;
            this.panel_selectBook.IsShowDefault = false;
            this.panel_selectBook.Name = "panel_selectBook";
            // 
            // panel_book
            // 
            this.panel_book.BackColor = System.Drawing.Color.Transparent;
            this.panel_book.Controls.Add(this.tab_book);
            resources.ApplyResources(this.panel_book, "panel_book");
            this.panel_book.GrpIndex = 0;
            this.panel_book.IsShowDefault = false;
            this.panel_book.Name = "panel_book";
            // 
            // tab_book
            // 
            this.tab_book.ContextMenuStrip = this.contextMenuStrip_tabBooks;
            this.tab_book.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tab_book, "tab_book");
            this.tab_book.IsFocus = null;
            this.tab_book.Name = "tab_book";
            this.tab_book.NotifyFocus = null;
            this.tab_book.SelectedIndex = 0;
            this.tab_book.TabNext = null;
            this.tab_book.TabPrev = null;
            this.tab_book.Click += new System.EventHandler(this.tab_book_Click);
            this.tab_book.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_book_DrawItem);
            this.tab_book.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tab_book_MouseDown);
            this.tab_book.SelectedIndexChanged += new System.EventHandler(this.tab_book_SelectedIndexChanged);
            this.tab_book.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tab_book_KeyDown);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel_selectedAndAllBook
            // 
            this.panel_selectedAndAllBook.Controls.Add(this.button_SrchSelectedBook);
            this.panel_selectedAndAllBook.Controls.Add(this.button_SrchAllBook);
            resources.ApplyResources(this.panel_selectedAndAllBook, "panel_selectedAndAllBook");
            this.panel_selectedAndAllBook.GrpIndex = 0;
            this.panel_selectedAndAllBook.IsShowDefault = false;
            this.panel_selectedAndAllBook.Name = "panel_selectedAndAllBook";
            // 
            // button_SrchSelectedBook
            // 
            this.button_SrchSelectedBook.BackColor = System.Drawing.Color.Transparent;
            this.button_SrchSelectedBook.DefaultImgName = "rSearch_01_o";
            resources.ApplyResources(this.button_SrchSelectedBook, "button_SrchSelectedBook");
            this.button_SrchSelectedBook.FlatAppearance.BorderSize = 0;
            this.button_SrchSelectedBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_SrchSelectedBook.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_SrchSelectedBook.FocusImgName = "rSearch_01_f";
            this.button_SrchSelectedBook.ForeColor = System.Drawing.Color.White;
            this.button_SrchSelectedBook.IsFocus = null;
            this.button_SrchSelectedBook.IsSelected = false;
            this.button_SrchSelectedBook.KeyLeft = null;
            this.button_SrchSelectedBook.KeyRight = null;
            this.button_SrchSelectedBook.Name = "button_SrchSelectedBook";
            this.button_SrchSelectedBook.NotifyFocus = null;
            this.button_SrchSelectedBook.SelectImgName = "rSearch_01_a";
            this.button_SrchSelectedBook.TabNext = null;
            this.button_SrchSelectedBook.TabPrev = null;
            this.button_SrchSelectedBook.TabStop = false;
            this.button_SrchSelectedBook.UseVisualStyleBackColor = false;
            this.button_SrchSelectedBook.Click += new System.EventHandler(this.button_SrchSelectedBook_Click);
            // 
            // button_SrchAllBook
            // 
            this.button_SrchAllBook.BackColor = System.Drawing.Color.Transparent;
            this.button_SrchAllBook.DefaultImgName = "rSearch_01_o";
            resources.ApplyResources(this.button_SrchAllBook, "button_SrchAllBook");
            this.button_SrchAllBook.FlatAppearance.BorderSize = 0;
            this.button_SrchAllBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_SrchAllBook.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_SrchAllBook.FocusImgName = "rSearch_01_f";
            this.button_SrchAllBook.ForeColor = System.Drawing.Color.White;
            this.button_SrchAllBook.IsFocus = null;
            this.button_SrchAllBook.IsSelected = false;
            this.button_SrchAllBook.KeyLeft = null;
            this.button_SrchAllBook.KeyRight = null;
            this.button_SrchAllBook.Name = "button_SrchAllBook";
            this.button_SrchAllBook.NotifyFocus = null;
            this.button_SrchAllBook.SelectImgName = "rSearch_01_a";
            this.button_SrchAllBook.TabNext = null;
            this.button_SrchAllBook.TabPrev = null;
            this.button_SrchAllBook.TabStop = false;
            this.button_SrchAllBook.UseVisualStyleBackColor = false;
            this.button_SrchAllBook.Click += new System.EventHandler(this.button_SrchAllBook_Click);
            // 
            // panel_rsltSrch
            // 
            this.panel_rsltSrch.BackColor = System.Drawing.Color.Transparent;
            this.panel_rsltSrch.Controls.Add(this.button_rsltSrchClose);
            this.panel_rsltSrch.Controls.Add(this.button_rsltNext);
            this.panel_rsltSrch.Controls.Add(this.button_rsltPrev);
            this.panel_rsltSrch.Controls.Add(this.button_rsltSrch);
            this.panel_rsltSrch.Controls.Add(this.textBox_rsltSrch);
            resources.ApplyResources(this.panel_rsltSrch, "panel_rsltSrch");
            this.panel_rsltSrch.GrpIndex = 11;
            this.panel_rsltSrch.IsShowDefault = false;
            this.panel_rsltSrch.Name = "panel_rsltSrch";
            // 
            // button_rsltSrchClose
            // 
            resources.ApplyResources(this.button_rsltSrchClose, "button_rsltSrchClose");
            this.button_rsltSrchClose.BackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrchClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_rsltSrchClose.DefaultImgName = "stop_03_o";
            this.button_rsltSrchClose.FlatAppearance.BorderSize = 0;
            this.button_rsltSrchClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrchClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrchClose.FocusImgName = "stop_03_f";
            this.button_rsltSrchClose.ForeColor = System.Drawing.Color.White;
            this.button_rsltSrchClose.IsFocus = null;
            this.button_rsltSrchClose.IsSelected = false;
            this.button_rsltSrchClose.KeyLeft = null;
            this.button_rsltSrchClose.KeyRight = null;
            this.button_rsltSrchClose.Name = "button_rsltSrchClose";
            this.button_rsltSrchClose.NotifyFocus = null;
            this.button_rsltSrchClose.SelectImgName = "button_select";
            this.button_rsltSrchClose.TabNext = null;
            this.button_rsltSrchClose.TabPrev = null;
            this.button_rsltSrchClose.TabStop = false;
            this.button_rsltSrchClose.UseVisualStyleBackColor = true;
            this.button_rsltSrchClose.Click += new System.EventHandler(this.button_rsltSrchClose_Click);
            // 
            // button_rsltNext
            // 
            resources.ApplyResources(this.button_rsltNext, "button_rsltNext");
            this.button_rsltNext.BackColor = System.Drawing.Color.Transparent;
            this.button_rsltNext.DefaultImgName = "naviR_02_o";
            this.button_rsltNext.FlatAppearance.BorderSize = 0;
            this.button_rsltNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_rsltNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_rsltNext.FocusImgName = "naviR_02_f";
            this.button_rsltNext.ForeColor = System.Drawing.Color.White;
            this.button_rsltNext.IsFocus = null;
            this.button_rsltNext.IsSelected = false;
            this.button_rsltNext.KeyLeft = null;
            this.button_rsltNext.KeyRight = null;
            this.button_rsltNext.Name = "button_rsltNext";
            this.button_rsltNext.NotifyFocus = null;
            this.button_rsltNext.SelectImgName = "naviR_02_a";
            this.button_rsltNext.TabNext = null;
            this.button_rsltNext.TabPrev = null;
            this.button_rsltNext.TabStop = false;
            this.button_rsltNext.UseVisualStyleBackColor = true;
            this.button_rsltNext.Click += new System.EventHandler(this.button_rsltNext_Click);
            // 
            // button_rsltPrev
            // 
            resources.ApplyResources(this.button_rsltPrev, "button_rsltPrev");
            this.button_rsltPrev.BackColor = System.Drawing.Color.Transparent;
            this.button_rsltPrev.DefaultImgName = "naviL_02_o";
            this.button_rsltPrev.FlatAppearance.BorderSize = 0;
            this.button_rsltPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_rsltPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_rsltPrev.FocusImgName = "naviL_02_f";
            this.button_rsltPrev.ForeColor = System.Drawing.Color.White;
            this.button_rsltPrev.IsFocus = null;
            this.button_rsltPrev.IsSelected = false;
            this.button_rsltPrev.KeyLeft = null;
            this.button_rsltPrev.KeyRight = null;
            this.button_rsltPrev.Name = "button_rsltPrev";
            this.button_rsltPrev.NotifyFocus = null;
            this.button_rsltPrev.SelectImgName = "naviL_02_a";
            this.button_rsltPrev.TabNext = null;
            this.button_rsltPrev.TabPrev = null;
            this.button_rsltPrev.TabStop = false;
            this.button_rsltPrev.UseVisualStyleBackColor = true;
            this.button_rsltPrev.Click += new System.EventHandler(this.button_rsltPrev_Click);
            // 
            // button_rsltSrch
            // 
            resources.ApplyResources(this.button_rsltSrch, "button_rsltSrch");
            this.button_rsltSrch.BackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrch.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_rsltSrch.DefaultImgName = "rSearch_01_o";
            this.button_rsltSrch.FlatAppearance.BorderSize = 0;
            this.button_rsltSrch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_rsltSrch.FocusImgName = "rSearch_01_f";
            this.button_rsltSrch.ForeColor = System.Drawing.Color.White;
            this.button_rsltSrch.IsFocus = null;
            this.button_rsltSrch.IsSelected = false;
            this.button_rsltSrch.KeyLeft = null;
            this.button_rsltSrch.KeyRight = null;
            this.button_rsltSrch.Name = "button_rsltSrch";
            this.button_rsltSrch.NotifyFocus = null;
            this.button_rsltSrch.SelectImgName = "rSearch_01_a";
            this.button_rsltSrch.TabNext = null;
            this.button_rsltSrch.TabPrev = null;
            this.button_rsltSrch.TabStop = false;
            this.button_rsltSrch.UseVisualStyleBackColor = true;
            this.button_rsltSrch.Click += new System.EventHandler(this.button_rsltSrch_Click);
            // 
            // textBox_rsltSrch
            // 
            resources.ApplyResources(this.textBox_rsltSrch, "textBox_rsltSrch");
            this.textBox_rsltSrch.GrpIndex = 0;
            this.textBox_rsltSrch.IsFocus = null;
            this.textBox_rsltSrch.IsShowDefault = false;
            this.textBox_rsltSrch.Name = "textBox_rsltSrch";
            this.textBox_rsltSrch.NotifyFocus = null;
            this.textBox_rsltSrch.TabNext = null;
            this.textBox_rsltSrch.TabPrev = null;
            this.textBox_rsltSrch.TabStop = false;
            this.textBox_rsltSrch.TextChanged += new System.EventHandler(this.textBox_rsltSrch_TextChanged);
            this.textBox_rsltSrch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_rsltSrch_KeyDown);
            this.textBox_rsltSrch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_rsltSrch_KeyUp);
            // 
            // panel_detailSrch
            // 
            this.panel_detailSrch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_detailSrch, "panel_detailSrch");
            this.panel_detailSrch.GrpIndex = 0;
            this.panel_detailSrch.IsShowDefault = false;
            this.panel_detailSrch.Name = "panel_detailSrch";
            // 
            // panel_srchKind
            // 
            this.panel_srchKind.BackColor = System.Drawing.Color.Transparent;
            this.panel_srchKind.Controls.Add(this.panel_detail);
            this.panel_srchKind.Controls.Add(this.panel_headWord);
            this.panel_srchKind.Controls.Add(this.panel_fullText);
            resources.ApplyResources(this.panel_srchKind, "panel_srchKind");
            this.panel_srchKind.GrpIndex = 10;
            this.panel_srchKind.IsShowDefault = true;
            this.panel_srchKind.Name = "panel_srchKind";
            // 
            // panel_detail
            // 
            resources.ApplyResources(this.panel_detail, "panel_detail");
            this.panel_detail.GrpIndex = 0;
            this.panel_detail.IsShowDefault = false;
            this.panel_detail.Name = "panel_detail";
            // 
            // panel_headWord
            // 
            this.panel_headWord.Controls.Add(this.check_incrSrch);
            this.panel_headWord.Controls.Add(this.button_kindFront);
            this.panel_headWord.Controls.Add(this.button_kindPart);
            this.panel_headWord.Controls.Add(this.button_kindPerfect);
            this.panel_headWord.Controls.Add(this.button_kindBack);
            resources.ApplyResources(this.panel_headWord, "panel_headWord");
            this.panel_headWord.GrpIndex = 0;
            this.panel_headWord.IsShowDefault = false;
            this.panel_headWord.Name = "panel_headWord";
            // 
            // check_incrSrch
            // 
            resources.ApplyResources(this.check_incrSrch, "check_incrSrch");
            this.check_incrSrch.ForeColor = System.Drawing.Color.Black;
            this.check_incrSrch.IsFocus = null;
            this.check_incrSrch.KeyLeft = null;
            this.check_incrSrch.KeyRight = null;
            this.check_incrSrch.Name = "check_incrSrch";
            this.check_incrSrch.NotifyFocus = null;
            this.check_incrSrch.TabNext = null;
            this.check_incrSrch.TabPrev = null;
            this.check_incrSrch.TabStop = false;
            this.check_incrSrch.UseVisualStyleBackColor = true;
            this.check_incrSrch.CheckedChanged += new System.EventHandler(this.check_incrSrch_CheckedChanged);
            // 
            // button_kindFront
            // 
            this.button_kindFront.BackColor = System.Drawing.Color.Transparent;
            this.button_kindFront.DefaultImgName = "selectL_01_o";
            resources.ApplyResources(this.button_kindFront, "button_kindFront");
            this.button_kindFront.FlatAppearance.BorderSize = 0;
            this.button_kindFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_kindFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_kindFront.FocusImgName = "selectL_01_f";
            this.button_kindFront.ForeColor = System.Drawing.Color.White;
            this.button_kindFront.IsFocus = null;
            this.button_kindFront.IsSelected = true;
            this.button_kindFront.KeyLeft = null;
            this.button_kindFront.KeyRight = null;
            this.button_kindFront.Name = "button_kindFront";
            this.button_kindFront.NotifyFocus = null;
            this.button_kindFront.SelectImgName = "selectL_01_a";
            this.button_kindFront.TabNext = null;
            this.button_kindFront.TabPrev = null;
            this.button_kindFront.TabStop = false;
            this.button_kindFront.UseVisualStyleBackColor = true;
            this.button_kindFront.Click += new System.EventHandler(this.button_kindFront_Click);
            // 
            // button_kindPart
            // 
            this.button_kindPart.BackColor = System.Drawing.Color.Transparent;
            this.button_kindPart.DefaultImgName = "selectM_01_o";
            resources.ApplyResources(this.button_kindPart, "button_kindPart");
            this.button_kindPart.FlatAppearance.BorderSize = 0;
            this.button_kindPart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_kindPart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_kindPart.FocusImgName = "selectM_01_f";
            this.button_kindPart.ForeColor = System.Drawing.Color.White;
            this.button_kindPart.IsFocus = null;
            this.button_kindPart.IsSelected = false;
            this.button_kindPart.KeyLeft = null;
            this.button_kindPart.KeyRight = null;
            this.button_kindPart.Name = "button_kindPart";
            this.button_kindPart.NotifyFocus = null;
            this.button_kindPart.SelectImgName = "selectM_01_a";
            this.button_kindPart.TabNext = null;
            this.button_kindPart.TabPrev = null;
            this.button_kindPart.TabStop = false;
            this.button_kindPart.UseVisualStyleBackColor = true;
            this.button_kindPart.Click += new System.EventHandler(this.button_kindPart_Click);
            // 
            // button_kindPerfect
            // 
            this.button_kindPerfect.BackColor = System.Drawing.Color.Transparent;
            this.button_kindPerfect.DefaultImgName = "selectM_01_o";
            resources.ApplyResources(this.button_kindPerfect, "button_kindPerfect");
            this.button_kindPerfect.FlatAppearance.BorderSize = 0;
            this.button_kindPerfect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_kindPerfect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_kindPerfect.FocusImgName = "selectM_01_f";
            this.button_kindPerfect.ForeColor = System.Drawing.Color.White;
            this.button_kindPerfect.IsFocus = null;
            this.button_kindPerfect.IsSelected = false;
            this.button_kindPerfect.KeyLeft = null;
            this.button_kindPerfect.KeyRight = null;
            this.button_kindPerfect.Name = "button_kindPerfect";
            this.button_kindPerfect.NotifyFocus = null;
            this.button_kindPerfect.SelectImgName = "selectM_01_a";
            this.button_kindPerfect.TabNext = null;
            this.button_kindPerfect.TabPrev = null;
            this.button_kindPerfect.TabStop = false;
            this.button_kindPerfect.UseVisualStyleBackColor = true;
            this.button_kindPerfect.Click += new System.EventHandler(this.button_kindPerfect_Click);
            // 
            // button_kindBack
            // 
            this.button_kindBack.BackColor = System.Drawing.Color.Transparent;
            this.button_kindBack.DefaultImgName = "selectR_01_o";
            resources.ApplyResources(this.button_kindBack, "button_kindBack");
            this.button_kindBack.FlatAppearance.BorderSize = 0;
            this.button_kindBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_kindBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_kindBack.FocusImgName = "selectR_01_f";
            this.button_kindBack.ForeColor = System.Drawing.Color.White;
            this.button_kindBack.IsFocus = null;
            this.button_kindBack.IsSelected = false;
            this.button_kindBack.KeyLeft = null;
            this.button_kindBack.KeyRight = null;
            this.button_kindBack.Name = "button_kindBack";
            this.button_kindBack.NotifyFocus = null;
            this.button_kindBack.SelectImgName = "selectR_01_a";
            this.button_kindBack.TabNext = null;
            this.button_kindBack.TabPrev = null;
            this.button_kindBack.TabStop = false;
            this.button_kindBack.UseVisualStyleBackColor = true;
            this.button_kindBack.Click += new System.EventHandler(this.button_kindBack_Click);
            // 
            // panel_fullText
            // 
            this.panel_fullText.Controls.Add(this.button_fullText);
            resources.ApplyResources(this.panel_fullText, "panel_fullText");
            this.panel_fullText.GrpIndex = 0;
            this.panel_fullText.IsShowDefault = false;
            this.panel_fullText.Name = "panel_fullText";
            // 
            // button_fullText
            // 
            this.button_fullText.BackColor = System.Drawing.Color.Transparent;
            this.button_fullText.DefaultImgName = "rSearch_01_o";
            resources.ApplyResources(this.button_fullText, "button_fullText");
            this.button_fullText.FlatAppearance.BorderSize = 0;
            this.button_fullText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_fullText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_fullText.FocusImgName = "rSearch_01_f";
            this.button_fullText.ForeColor = System.Drawing.Color.White;
            this.button_fullText.IsFocus = null;
            this.button_fullText.IsSelected = false;
            this.button_fullText.KeyLeft = null;
            this.button_fullText.KeyRight = null;
            this.button_fullText.Name = "button_fullText";
            this.button_fullText.NotifyFocus = null;
            this.button_fullText.SelectImgName = "rSearch_01_a";
            this.button_fullText.TabNext = null;
            this.button_fullText.TabPrev = null;
            this.button_fullText.TabStop = false;
            this.button_fullText.UseVisualStyleBackColor = false;
            this.button_fullText.Click += new System.EventHandler(this.button_FullText_Click);
            // 
            // panel_menu
            // 
            this.panel_menu.BackColor = System.Drawing.Color.Transparent;
            this.panel_menu.Controls.Add(this.panel_srchTxt);
            this.panel_menu.Controls.Add(this.button_srch);
            this.panel_menu.Controls.Add(this.button_srchOpt);
            this.panel_menu.Controls.Add(this.button_dic);
            this.panel_menu.Controls.Add(this.button_add);
            this.panel_menu.Controls.Add(this.button_small);
            this.panel_menu.Controls.Add(this.button_large);
            this.panel_menu.Controls.Add(this.button_forward);
            this.panel_menu.Controls.Add(this.button_back);
            this.panel_menu.Controls.Add(this.button_drawer);
            this.panel_menu.Controls.Add(this.button_home);
            resources.ApplyResources(this.panel_menu, "panel_menu");
            this.panel_menu.GrpIndex = 0;
            this.panel_menu.IsShowDefault = false;
            this.panel_menu.Name = "panel_menu";
            // 
            // panel_srchTxt
            // 
            this.panel_srchTxt.BackColor = System.Drawing.Color.Transparent;
            this.panel_srchTxt.Controls.Add(this.textBox_srchTxt);
            this.panel_srchTxt.Controls.Add(this.panel_srchTxtTop);
            resources.ApplyResources(this.panel_srchTxt, "panel_srchTxt");
            this.panel_srchTxt.Name = "panel_srchTxt";
            // 
            // textBox_srchTxt
            // 
            resources.ApplyResources(this.textBox_srchTxt, "textBox_srchTxt");
            this.textBox_srchTxt.GrpIndex = 8;
            this.textBox_srchTxt.IsFocus = null;
            this.textBox_srchTxt.IsShowDefault = true;
            this.textBox_srchTxt.Name = "textBox_srchTxt";
            this.textBox_srchTxt.NotifyFocus = null;
            this.textBox_srchTxt.TabNext = null;
            this.textBox_srchTxt.TabPrev = null;
            this.textBox_srchTxt.TabStop = false;
            this.textBox_srchTxt.TextChanged += new System.EventHandler(this.textBox_srchTxt_TextChanged);
            this.textBox_srchTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_srchTxt_KeyDown);
            this.textBox_srchTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_srchTxt_KeyUp);
            // 
            // panel_srchTxtTop
            // 
            resources.ApplyResources(this.panel_srchTxtTop, "panel_srchTxtTop");
            this.panel_srchTxtTop.Name = "panel_srchTxtTop";
            // 
            // button_srch
            // 
            this.button_srch.BackColor = System.Drawing.Color.Transparent;
            this.button_srch.DefaultImgName = "search_01_o";
            resources.ApplyResources(this.button_srch, "button_srch");
            this.button_srch.FlatAppearance.BorderSize = 0;
            this.button_srch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_srch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_srch.FocusImgName = "search_01_f";
            this.button_srch.ForeColor = System.Drawing.Color.White;
            this.button_srch.IsFocus = null;
            this.button_srch.IsSelected = false;
            this.button_srch.KeyLeft = null;
            this.button_srch.KeyRight = null;
            this.button_srch.Name = "button_srch";
            this.button_srch.NotifyFocus = null;
            this.button_srch.SelectImgName = "search_01_a";
            this.button_srch.TabNext = null;
            this.button_srch.TabPrev = null;
            this.button_srch.TabStop = false;
            this.button_srch.UseVisualStyleBackColor = false;
            this.button_srch.Click += new System.EventHandler(this.button_srch_Click);
            // 
            // button_srchOpt
            // 
            this.button_srchOpt.BackColor = System.Drawing.Color.Transparent;
            this.button_srchOpt.DefaultImgName = "searchPD_01_o";
            resources.ApplyResources(this.button_srchOpt, "button_srchOpt");
            this.button_srchOpt.FlatAppearance.BorderSize = 0;
            this.button_srchOpt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_srchOpt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_srchOpt.FocusImgName = "searchPD_01_f";
            this.button_srchOpt.ForeColor = System.Drawing.Color.White;
            this.button_srchOpt.IsFocus = null;
            this.button_srchOpt.IsSelected = false;
            this.button_srchOpt.KeyLeft = null;
            this.button_srchOpt.KeyRight = null;
            this.button_srchOpt.Name = "button_srchOpt";
            this.button_srchOpt.NotifyFocus = null;
            this.button_srchOpt.SelectImgName = "searchPD_01_a";
            this.button_srchOpt.TabNext = null;
            this.button_srchOpt.TabPrev = null;
            this.button_srchOpt.TabStop = false;
            this.button_srchOpt.UseVisualStyleBackColor = false;
            this.button_srchOpt.Click += new System.EventHandler(this.button_srchOpt_Click);
            // 
            // button_dic
            // 
            this.button_dic.BackColor = System.Drawing.Color.Transparent;
            this.button_dic.DefaultImgName = "rSearch_01_o";
            resources.ApplyResources(this.button_dic, "button_dic");
            this.button_dic.FlatAppearance.BorderSize = 0;
            this.button_dic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_dic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_dic.FocusImgName = "rSearch_01_f";
            this.button_dic.ForeColor = System.Drawing.Color.White;
            this.button_dic.IsFocus = null;
            this.button_dic.IsSelected = false;
            this.button_dic.KeyLeft = null;
            this.button_dic.KeyRight = null;
            this.button_dic.Name = "button_dic";
            this.button_dic.NotifyFocus = null;
            this.button_dic.SelectImgName = "rSearch_01_a";
            this.button_dic.TabNext = null;
            this.button_dic.TabPrev = null;
            this.button_dic.TabStop = false;
            this.button_dic.UseVisualStyleBackColor = false;
            this.button_dic.Click += new System.EventHandler(this.button_dic_Click);
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Transparent;
            this.button_add.DefaultImgName = "bookMark_01_o";
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_add.FocusImgName = "bookMark_01_f";
            this.button_add.ForeColor = System.Drawing.Color.White;
            this.button_add.IsFocus = null;
            this.button_add.IsSelected = false;
            this.button_add.KeyLeft = null;
            this.button_add.KeyRight = null;
            this.button_add.Name = "button_add";
            this.button_add.NotifyFocus = null;
            this.button_add.SelectImgName = "bookMark_01_a";
            this.button_add.TabNext = null;
            this.button_add.TabPrev = null;
            this.button_add.TabStop = false;
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_small
            // 
            this.button_small.BackColor = System.Drawing.Color.Transparent;
            this.button_small.DefaultImgName = "fontSizeMinus_01_o";
            resources.ApplyResources(this.button_small, "button_small");
            this.button_small.FlatAppearance.BorderSize = 0;
            this.button_small.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_small.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_small.FocusImgName = "fontSizeMinus_01_f";
            this.button_small.ForeColor = System.Drawing.Color.White;
            this.button_small.IsFocus = null;
            this.button_small.IsSelected = false;
            this.button_small.KeyLeft = null;
            this.button_small.KeyRight = null;
            this.button_small.Name = "button_small";
            this.button_small.NotifyFocus = null;
            this.button_small.SelectImgName = "fontSizeMinus_01_a";
            this.button_small.TabNext = null;
            this.button_small.TabPrev = null;
            this.button_small.TabStop = false;
            this.button_small.UseVisualStyleBackColor = false;
            this.button_small.Click += new System.EventHandler(this.button_small_Click);
            // 
            // button_large
            // 
            this.button_large.BackColor = System.Drawing.Color.Transparent;
            this.button_large.DefaultImgName = "fontSizePlus_01_o";
            resources.ApplyResources(this.button_large, "button_large");
            this.button_large.FlatAppearance.BorderSize = 0;
            this.button_large.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_large.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_large.FocusImgName = "fontSizePlus_01_f";
            this.button_large.ForeColor = System.Drawing.Color.White;
            this.button_large.IsFocus = null;
            this.button_large.IsSelected = false;
            this.button_large.KeyLeft = null;
            this.button_large.KeyRight = null;
            this.button_large.Name = "button_large";
            this.button_large.NotifyFocus = null;
            this.button_large.SelectImgName = "fontSizePlus_01_a";
            this.button_large.TabNext = null;
            this.button_large.TabPrev = null;
            this.button_large.TabStop = false;
            this.button_large.UseVisualStyleBackColor = false;
            this.button_large.Click += new System.EventHandler(this.button_large_Click);
            // 
            // button_forward
            // 
            this.button_forward.BackColor = System.Drawing.Color.Transparent;
            this.button_forward.DefaultImgName = "naviR_01_o";
            resources.ApplyResources(this.button_forward, "button_forward");
            this.button_forward.FlatAppearance.BorderSize = 0;
            this.button_forward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_forward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_forward.FocusImgName = "naviR_01_f";
            this.button_forward.ForeColor = System.Drawing.Color.White;
            this.button_forward.IsFocus = null;
            this.button_forward.IsSelected = false;
            this.button_forward.KeyLeft = null;
            this.button_forward.KeyRight = null;
            this.button_forward.Name = "button_forward";
            this.button_forward.NotifyFocus = null;
            this.button_forward.SelectImgName = "naviR_01_a";
            this.button_forward.TabNext = null;
            this.button_forward.TabPrev = null;
            this.button_forward.TabStop = false;
            this.button_forward.UseVisualStyleBackColor = false;
            this.button_forward.Click += new System.EventHandler(this.button_forward_Click);
            // 
            // button_back
            // 
            this.button_back.BackColor = System.Drawing.Color.Transparent;
            this.button_back.DefaultImgName = "naviL_01_o";
            resources.ApplyResources(this.button_back, "button_back");
            this.button_back.FlatAppearance.BorderSize = 0;
            this.button_back.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_back.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_back.FocusImgName = "naviL_01_f";
            this.button_back.ForeColor = System.Drawing.Color.White;
            this.button_back.IsFocus = null;
            this.button_back.IsSelected = false;
            this.button_back.KeyLeft = null;
            this.button_back.KeyRight = null;
            this.button_back.Name = "button_back";
            this.button_back.NotifyFocus = null;
            this.button_back.SelectImgName = "naviL_01_a";
            this.button_back.TabNext = null;
            this.button_back.TabPrev = null;
            this.button_back.TabStop = false;
            this.button_back.UseVisualStyleBackColor = false;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_drawer
            // 
            this.button_drawer.BackColor = System.Drawing.Color.Transparent;
            this.button_drawer.DefaultImgName = "i_01_o";
            resources.ApplyResources(this.button_drawer, "button_drawer");
            this.button_drawer.FlatAppearance.BorderSize = 0;
            this.button_drawer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_drawer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_drawer.FocusImgName = "i_01_f";
            this.button_drawer.ForeColor = System.Drawing.Color.White;
            this.button_drawer.IsFocus = null;
            this.button_drawer.IsSelected = false;
            this.button_drawer.KeyLeft = null;
            this.button_drawer.KeyRight = null;
            this.button_drawer.Name = "button_drawer";
            this.button_drawer.NotifyFocus = null;
            this.button_drawer.SelectImgName = "i_01_a";
            this.button_drawer.TabNext = null;
            this.button_drawer.TabPrev = null;
            this.button_drawer.TabStop = false;
            this.button_drawer.UseVisualStyleBackColor = false;
            this.button_drawer.Click += new System.EventHandler(this.button_drawer_Click);
            // 
            // button_home
            // 
            this.button_home.BackColor = System.Drawing.Color.Transparent;
            this.button_home.DefaultImgName = "home_o";
            resources.ApplyResources(this.button_home, "button_home");
            this.button_home.FlatAppearance.BorderSize = 0;
            this.button_home.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_home.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_home.FocusImgName = "home_f";
            this.button_home.ForeColor = System.Drawing.Color.White;
            this.button_home.IsFocus = null;
            this.button_home.IsSelected = false;
            this.button_home.KeyLeft = null;
            this.button_home.KeyRight = null;
            this.button_home.Name = "button_home";
            this.button_home.NotifyFocus = null;
            this.button_home.SelectImgName = "home_a";
            this.button_home.TabNext = null;
            this.button_home.TabPrev = null;
            this.button_home.TabStop = false;
            this.button_home.UseVisualStyleBackColor = false;
            this.button_home.Click += new System.EventHandler(this.button_home_Click);
            // 
            // Viewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_horizon);
            this.Controls.Add(this.button_vertical);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.progressBar_find);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Viewer";
            this.Deactivate += new System.EventHandler(this.Viewer_Deactivate);
            this.Shown += new System.EventHandler(this.Viewer_Shown);
            this.Activated += new System.EventHandler(this.Viewer_Activated);
            this.Move += new System.EventHandler(this.Viewer_Move);
            this.ResizeEnd += new System.EventHandler(this.Viewer_ResizeEnd);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.splitContainer_rslt.Panel1.ResumeLayout(false);
            this.splitContainer_rslt.Panel2.ResumeLayout(false);
            this.splitContainer_rslt.ResumeLayout(false);
            this.panel_ListParent.ResumeLayout(false);
            this.panel_RsltList.ResumeLayout(false);
            this.panel_FindNext.ResumeLayout(false);
            this.panel_HistList.ResumeLayout(false);
            this.panel_HistDel.ResumeLayout(false);
            this.panel_ListBottom.ResumeLayout(false);
            this.contextMenuStrip_wbDetail.ResumeLayout(false);
            this.panel_detailTitle.ResumeLayout(false);
            this.panel_upper.ResumeLayout(false);
            this.contextMenuStrip_tabBooks.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panel_selectBook.ResumeLayout(false);
            this.panel_book.ResumeLayout(false);
            this.tab_book.ResumeLayout(false);
            this.panel_selectedAndAllBook.ResumeLayout(false);
            this.panel_rsltSrch.ResumeLayout(false);
            this.panel_rsltSrch.PerformLayout();
            this.panel_srchKind.ResumeLayout(false);
            this.panel_headWord.ResumeLayout(false);
            this.panel_headWord.PerformLayout();
            this.panel_fullText.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.panel_srchTxt.ResumeLayout(false);
            this.panel_srchTxt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
