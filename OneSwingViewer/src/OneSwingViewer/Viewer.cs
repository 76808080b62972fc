/*
 * Declares part of a Windows Forms viewer window. It holds public integer constants for history
 * views and list columns, private menu tags, and fields for the menus, panels, buttons, lists and
 * browser controls. It also holds flags, and delegate fields through which this form reaches
 * operations shared between viewers. Win32 imports let it hide or show a window's scroll bar and
 * read the text still being composed in the IME. Dispose releases the component container before
 * handing off to the Form base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace OneSwingViewer {
    public partial class Viewer : Form {
        #region 定数

        /// <summary>
        /// VIEW_HIST_SRCHTEXT, VIEW_HIST_SRCHRSLT and VIEW_HIST_BOOKMARK are the distinct values 1,
        /// 2 and 3, so one int can say which of the three history kinds is meant. Being public
        /// consts, they are compiled into any caller that uses them.
        /// </summary>
        public const int VIEW_HIST_SRCHTEXT = 1;

        public const int VIEW_HIST_SRCHRSLT = 2;

        public const int VIEW_HIST_BOOKMARK = 3;
        /// <summary>
        /// COL_TITLE, COL_DIC and COL_DATE are the zero-based positions 0, 1 and 2. They are meant
        /// to be used as indexes into a list's column or sub-item collection, so changing the
        /// column order requires changing these numbers too.
        /// </summary>
        public const int COL_TITLE = 0;
        public const int COL_DIC = 1;
        public const int COL_DATE = 2;

        /// <summary>
        /// 辞書リストのメニューの【辞書を全て選択】メニュー用タグ
        /// </summary>
        private const int TAG_DIC_SELECT_ALL = -1;

        /// <summary>
        /// 辞書リストのメニューの【全ての選択を解除】メニュー用タグ
        /// </summary>
        private const int TAG_DIC_RELEASE_ALL = -2;

        /// <summary>
        /// 辞書リストのメニューの【辞書を閉じる】メニュー用タグ
        /// </summary>
        private const int TAG_DIC_CLOSE = -3;

        /// <summary>
        /// 詳細画面のメニューの【消去】メニュー用タグ
        /// </summary>
        private const int TAG_DETAIL_CLEAR = -1;
        #endregion

        #region フィールド
        /// <summary>
        /// Binds to user32's ShowScrollBar. handle is the window, wBar picks the bar, and a nonzero
        /// bShow shows it while zero hides it. A nonzero return means success. CharSet has no
        /// effect here because no string is marshalled.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);
        /// <summary>
        /// SB_HORZ is 0, the Win32 code for the horizontal scroll bar. The import takes wBar as
        /// int, so the enum member must be cast to int when passed.
        /// </summary>
        public enum ScrollBarDirection { SB_HORZ = 0 }
        /// <summary>
        /// Container for the designer-created components. Dispose releases it only when disposing
        /// is true and it is not null.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private SplitContainer splitContainer_rslt;
        private ListViewExt listViewTitles;
        private ColumnHeader title;
        private ButtonExt button_prevWord;
        private ButtonExt button_nextWord;
        private ButtonExt button_restoreSrch;
        private Panel panel_detailTitle;
        private ToolStripMenuItem menu_option;
        private ToolStripMenuItem menu_file;
        private ToolStripMenuItem menu_edit;
        private ToolStripMenuItem menu_view;
        private ToolStripMenuItem menu_move;
        private ToolStripMenuItem menu_srch;
        private ToolStripMenuItem menu_window;
        private ToolStripMenuItem menu_help;
        private ToolStripMenuItem menu_selectdic;
        private ButtonExt button_vertical;
        private ButtonExt button_horizon;
        private JETKW_NAME_SPACE.CDicAccess cda;
        private ColumnHeader dicName;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripContainer toolStripContainer;
        private ButtonExt button_drawer;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripMenuItem menu_customizeToolBar;
        private ToolStripMenuItem strip_histWindow;
        private ToolStripMenuItem strip_history;
        private ToolStripMenuItem strip_fontsize;
        private ToolStripMenuItem strip_add;
        private ToolStripMenuItem strip_dic;
        private ToolStripMenuItem strip_srchOpt;
        private ToolStripMenuItem strip_srchTxt;
        private ToolStripMenuItem strip_srch;
        private ToolStripMenuItem strip_resetUI1_0;
        private ToolStripMenuItem menu_envSetting;
        private ToolStripMenuItem menu_dicManageAssistant;
        private ToolStripMenuItem menu_newWindow;
        private ToolStripMenuItem menu_closeWindow;
        private ToolStripMenuItem menu_pageSetting;
        private ToolStripMenuItem menu_print;
        private ToolStripMenuItem menu_undo;
        private ToolStripMenuItem menu_cut;
        private ToolStripMenuItem menu_copy;
        private ToolStripMenuItem menu_paste;
        private ToolStripMenuItem menu_del;
        private ToolStripMenuItem menu_selectAll;
        private ToolStripMenuItem menu_showStatusBar;
        private ToolStripMenuItem menu_showDrawer;
        private ToolStripMenuItem menu_showHeadWordList;
        private ToolStripMenuItem menu_largeFont;
        private ToolStripMenuItem menu_defaultFont;
        private ToolStripMenuItem menu_smallFont;
        private ToolStripMenuItem menu_splitType;
        private ToolStripMenuItem menu_previous;
        private ToolStripMenuItem menu_forward;
        private ToolStripMenuItem menu_previousRsltInDic;
        private ToolStripMenuItem menu_forwardRsltInDic;
        private ToolStripMenuItem menu_previousRsltInRslt;
        private ToolStripMenuItem menu_forwardRsltInRslt;
        private ToolStripMenuItem menu_showSrchHistory;
        private ToolStripMenuItem menu_deleteSrchHistory;
        private ToolStripMenuItem menu_viewHistory;
        private ToolStripMenuItem menu_deleteViewHistory;
        private ToolStripMenuItem menu_bookMarkList;
        private ToolStripMenuItem menu_deleteBookMarkList;
        private ToolStripMenuItem menu_inputSrchTxt;
        private ToolStripMenuItem menu_startSrch;
        private ToolStripMenuItem menu_srchKind;
        private ToolStripMenuItem menu_fixedFormSrchSetting;
        private ToolStripMenuItem menu_dicInfo;
        private ToolStripMenuItem menu_showHelp;
        private ToolStripMenuItem menu_versionInfo;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem menu_selectWordSrch;
        private ToolStripSeparator toolStripSeparator24;
        private PanelExt panel_rsltSrch;
        private PanelExt panel_srchKind;
        private PanelExt panel_detailSrch;
        private PanelExt panel_menu;
        private Panel panel1;
        private Panel panel3;
        private TextBoxExt textBox_rsltSrch;
        private ButtonExt button_rsltSrch;
        private CheckBoxExt check_incrSrch;
        private ButtonExt button_kindFront;
        private ButtonExt button_kindPart;
        private ButtonExt button_kindPerfect;
        private ButtonExt button_kindBack;
        private ButtonExt button_rsltNext;
        private ButtonExt button_rsltPrev;
        private ContextMenuStrip contextMenuStrip_wbDetail;
        private ToolStripMenuItem ToolStripMenuItem_copy;
        private ToolStripMenuItem ToolStripMenuItem_reSearch;
        private ButtonExt button_back;
        private ButtonExt button_forward;
        private ButtonExt button_add;
        private ButtonExt button_small;
        private ButtonExt button_large;
        private ButtonExt button_dic;
        private ButtonExt button_srchOpt;
        private ButtonExt button_srch;
        private TextBoxExt textBox_srchTxt;
        private ToolStripMenuItem strip_fullText;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripSeparator toolStripSeparator29;
        private ProgressBar progressBar_find;
        private Panel panel_FindNext;
        private ButtonExt button_FindNext;
        private Panel panel_srchTxt;
        private ToolStripSeparator toolStripSeparator3;
        private Panel panel_srchTxtTop;
        private ButtonExt button_PrevIndex;
        private ButtonExt button_NextIndex;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menu_showRsltSrch;
        private ButtonExt button_rsltSrchClose;
        private Label label_detailStatus;
        private WebBrowserExt webBrowserDetail;
        private Panel panel_upper;

        /// <summary>
        /// curInfo, listViewItemSorter, restoreInfo and isHistorybckOrFwd start as null or false.
        /// Code that reads them before assignment must allow for that.
        /// </summary>
        private CWebParameter curInfo;
        private ListViewItemComparer listViewItemSorter;
        private SearchInfo restoreInfo;
        private bool isHistorybckOrFwd;
        private ToolStripMenuItem ToolStripMenuItem_reSearchFull;
        /// <summary>
        /// These three generic lists start as null. Code must create them before it adds items or
        /// enumerates them.
        /// </summary>
        private System.Collections.Generic.List<JETKW_NAME_SPACE.CFukugouKensakuList> mFukugouKensakuList;

        private System.Collections.Generic.List<JETKW_NAME_SPACE.CFukugouKensakuForm> mFukugouKensakuForm;
        private System.Collections.Generic.List<JETKW_NAME_SPACE.CFukugouKensakuRef> mFukugouKensakuRef;
        private ToolStripMenuItem menu_external_app;
        private ToolStripMenuItem menu_externalAppSetting;
        private AdvSearchItems topItems;
        private AdvSearchItems currentItems;
        private PanelExt panel_headWord;
        private PanelExt panel_fullText;
        private ButtonExt button_fullText;
        private PanelExt panel_detail;
        private ButtonExt button_home;
        private ToolStripMenuItem strip_home;
        private ToolStripMenuItem strip_detail;
        private ToolStripMenuItem strip_headWord;
        private bool rebootChgLang;
        private bool rebootUninstall;
        private PanelExt panel_selectBook;
        private PanelExt panel_selectedAndAllBook;
        private ButtonExt button_SrchSelectedBook;
        private ButtonExt button_SrchAllBook;
        private PanelExt panel_book;
        private TabControlExt tab_book;
        private TabPage tabPage1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem strip_book;
        private ToolStripMenuItem strip_resetUI1_5;
        private ContextMenuStrip contextMenuStrip_tabBooks;
        private ToolStripMenuItem ToolStripMenuItem_book;
        private ToolStripMenuItem ToolStripMenuItem_searchOther;
        private ToolStripMenuItem menu_addInfo;
        private ToolStripMenuItem menu_KGCHP;
        private Panel panel_ListParent;
        private Panel panel_RsltList;
        private Panel panel_ListBottom;
        private ButtonExt button_RsltList;
        private Panel panel_HistList;
        private ButtonExt button_HistSrchTxt;
        private ButtonExt button_HistRslt;
        private ButtonExt button_HistBookMark;
        private ListViewExt listView_History;
        private ColumnHeader columnHeader1;
        private ColumnHeader book;
        private ColumnHeader date;
        private Panel panel_HistDel;
        private ButtonExt button_HistDel;
        #endregion

        #region 各ビューワ間で共有するインターフェイス
        /// <summary>
        /// 終了/終了時のイベント
        /// </summary>
        private ViewerHandler termEvent;
        /// <summary>
        /// These bool and int fields start at false and 0. Any method that relies on them must set
        /// them first, or accept those defaults.
        /// </summary>
        private bool isNext;
        private bool isExecRsltNext;
        private int rsltNextIndex;
        private bool cancelRsltSrch;
        private bool isRestoreSrch;

        private bool isExecHistory;
        private System.Windows.Forms.Control currentCtrl;
        private bool isTerminate;
        /// <summary>
        /// Each handler here is a delegate field that starts as null. Invoking one before it is
        /// assigned throws NullReferenceException, so a caller must either check for null or be
        /// sure the field has been set.
        /// </summary>
        private InvokeHandler newWindow;
        private ResultInvokeHandler liaiseWindow;
        private InvokeHandler liaiseWindowSetting;
        private bool isKeyWordHistSrch;
        private AddSearchTextHandler addSrchText;
        private AddSearchRsltHandler addSrchRslt;
        private AddBookMarkHandler addBookMark;
        private ClearHistoryHandler clearSrchText;
        private ClearHistoryHandler clearSrchRslt;
        private ClearHistoryHandler clearBookMark;
        private ViewerHandler setCurrentViewer;
        private CatalogAnalyzerHandler getCatalogAnalyzer;
        private ExecNewWindowHandler execNewWindow;
        #endregion
        /// <summary>
        /// Starts at 0, which is also COL_TITLE. Until it is set, it therefore refers to the first
        /// column.
        /// </summary>
        private int listViewTitleChgColIndex;
        private WebBrowser webBrowserWeb;
        private bool isKeyDown;

        #region メソッド

        /// <summary>
        /// Returns the input context handle of the window hWnd, or IntPtr.Zero when the window has
        /// none. Each nonzero handle obtained here must be given back through ImmReleaseContext
        /// with the same hWnd.
        /// </summary>
        [DllImport("Imm32.dll")]
        static extern IntPtr ImmGetContext(IntPtr hWnd);

        // 変換中の文字列（ImmGetCompositionString の dwIndex）
        private const int GCS_COMPSTR = 0x0008;

        /// <summary>
        /// No CharSet is given, so the marshaller defaults to ANSI, binds the A entry point and
        /// fills the StringBuilder from ANSI text. dwBufLen and the return value both count bytes,
        /// not characters. Calling with dwBufLen 0 returns the size the buffer needs. A negative
        /// return is an error code.
        /// </summary>
        [DllImport("Imm32.dll")]
        static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        /// <summary>
        /// Releases a context obtained from ImmGetContext. It should be called on every path after
        /// a successful ImmGetContext, including after a failed composition read. It returns true
        /// on success.
        /// </summary>
        [DllImport("Imm32.dll")]
        static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// Follows the standard dispose pattern. The disposing argument is true when called from
        /// Dispose() and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on the disposing path, because during
            // finalization they may already have been collected. The null check covers a form with
            // no designer components.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Always reached, whether or not components was disposed, so that Form can release its
            // own resources, including the window handle.
            base.Dispose(disposing);
        }

        #endregion
    }
}
