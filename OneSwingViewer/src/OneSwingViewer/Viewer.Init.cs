/*
 * Prepares the viewer form once before use and reports success as a bool. init makes the form and
 * searching window nearly transparent, then builds the dictionary access object, search options,
 * embedded browsers, fonts, button states and event subscriptions. It returns false after a
 * message when no content is found or when any exception is thrown. initFocusEvent connects each
 * custom navigable control's NotifyFocus and IsFocus events to one shared pair of handlers.
 * initTabList builds a hand-made navigation graph: TabNext/TabPrev form one closed Tab cycle
 * through every listed control, and KeyRight/KeyLeft form smaller arrow-key rings within control
 * groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

using SHDocVw;
using JETKW_NAME_SPACE;

using ONESWING_MARK_CACHE_TABLE = System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, long>>>;//ポインタ、前回マーク終了位置１、前回マーク終了位置２、文字列
using COUNT_KEYWORD_HIT_CACHE = System.Collections.Generic.Dictionary<int, int>;
using OSW_PEGE_LIST = System.Collections.Generic.List<int>;
using RESULT_LISTVIEW_ARRAY_LIST = System.Collections.Generic.List<System.Windows.Forms.ListView>;

namespace OneSwingViewer
{
	/// <summary>
	/// ビューアメインフォーム
	/// </summary>
	public partial class Viewer : System.Windows.Forms.Form
	{

		/// <summary>
		/// 初期化
		/// </summary>
		public bool init(string oneswingFolder,string oswFile)
		{
			// Every step runs inside one try, so an exception at any point shows ERR_APP_INIT with
			// the exception message and returns false, leaving whatever was already set up in
			// place.
			try {

				// Both windows are set almost fully transparent here, and this method never raises
				// their opacity again.
				Opacity = 0.01;
				searchingWindow.Opacity = 0.01;
				// スレッドの実行停止フラグにfalseをセットしておく
				isTerminate = false;
				// 形態素解析のリストを取ってくる前にアプリケーションとしての初期化をする
				setExtention();
                
				// 形態素解析の単語リストを取得する
				ContentsInitialize.initPreInsatallContents();
				
				// 再描画対策
				this.Controls.Add(fctrl);
				// 初期でフォーカスを当てる対象を指定するText対象を指定する
				fctrl.setFocusControl(textBox_srchTxt);

				// At least one content entry is required. A null or empty ContentsList shows
				// ERROR_NO_BOOK and returns false before any event is subscribed, although
				// setExtention, the content list and fctrl have already been set up.
				cda = new CDicAccess(oneswingFolder);
				if(cda.ContentsList == null || cda.ContentsList.Count == 0){
					MessageBox.Show(MsgControl.getInstance().Get("ERROR_NO_BOOK"));
					return false;
				}
				// The search events are subscribed only after the content check passes, so a
				// failed init never leaves handlers attached to cda.
				cda.FindComplete += new FindEventHandler(FindComplete);
				cda.Finding += new FindEventHandler(Finding);
				initSrchOptList(); // 検索オプションリストの初期化
				initMenuSrchOptList(); // 検索オプションメニューの初期化
				initWebBrowserWeb();
				initWebBrowserOsw();
				// Maps the saved size option to a pixel value. For example, LARGE selects
				// FONTSIZE_PIX.LARGE, which the Font calls below cast to int. A value outside the
				// five cases leaves lvFontSize as it was.
				fontSize = OptionControl.getInstance().GetOptionInfo().ViewFontSize;
				switch (fontSize) {
					case FONTSIZE.MIN: lvFontSize = FONTSIZE_PIX.MIN; break;
					case FONTSIZE.SMALL: lvFontSize = FONTSIZE_PIX.SMALL; break;
					case FONTSIZE.MIDDLE: lvFontSize = FONTSIZE_PIX.MIDDLE; break;
					case FONTSIZE.LARGE: lvFontSize = FONTSIZE_PIX.LARGE; break;
					case FONTSIZE.MAX: lvFontSize = FONTSIZE_PIX.MAX; break;
				}
				// Search input is capped at 256 characters, and the detail status starts empty.
				textBox_srchTxt.MaxLength = 256;
				label_detailStatus.Text = "";
				// 前後移動可能か不可か
				button_back.Enabled = false;
				button_forward.Enabled = false;
				// Adding, word stepping and index stepping start disabled, and restoreSrch starts
				// hidden; nothing in this method enables them.
				button_add.Enabled = false;
				button_nextWord.Enabled = false;
				button_prevWord.Enabled = false;
				button_restoreSrch.Visible = false; // 非表示
				button_NextIndex.Enabled = false;
				button_PrevIndex.Enabled = false;
				// The result-list tab is selected at start.
				button_RsltList.IsSelected = true; // 検索結果表示にしておく
				// The three fonts share the option's font name and lvFontSize. GraphicsUnit.Pixel
				// makes the size count as pixels, not points. The options are read again for each
				// Font.
				listViewTitles.Font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName, (int)lvFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
				listView_History.Font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName, (int)lvFontSize, FontStyle.Regular, GraphicsUnit.Pixel);

				label_detailStatus.Font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName, (int)lvFontSize, FontStyle.Regular, GraphicsUnit.Pixel);

				// Back and forward availability changes from the detail browser go to their own
				// handlers, separate from the web browser's handlers below.
				webBrowserDetail.CanGoBackChanged += new EventHandler(webBrowserDetail_CanGoBackChanged);
				webBrowserDetail.CanGoForwardChanged += new EventHandler(webBrowserDetail_CanGoForwardChanged);
				// クリップボード転送に必要な処理をつける
				webBrowserDetail.setClipBoardMethod += new EventHandler(ToolStripMenuItem_copy_Click);

				webBrowserWeb.CanGoBackChanged += new EventHandler(webBrowserWeb_CanGoBackChanged);
				webBrowserWeb.CanGoForwardChanged += new EventHandler(webBrowserWeb_CanGoForwardChanged);

				// 検索オプションのオペランドメニュー出力先登録
				button_srchOpt.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(strip_srchOpt_DropDownItemClicked);
				
				// 検索タイプのコンテキストメニュー出力先登録
				menu_srchKind.DropDown.ItemClicked += new ToolStripItemClickedEventHandler(strip_srchOpt_DropDownItemClicked);
				
				// Walks the Controls collection as it stands now, which already holds fctrl but
				// not yet printWB.
				setAllControlsEnter(Controls);

				// Each browser first gets a blank document. changeFontSize is queued with
				// BeginInvoke, so it runs from the message loop rather than inline during init.
				webBrowserDetail.Navigate("about:blank");
				webBrowserDetail.BeginInvoke(new delegateChangeFontSize(changeFontSize));
				webBrowserWeb.Navigate("about:blank");
				webBrowserWeb.BeginInvoke(new delegateChangeFontSize(changeFontSize));

				// The searching window's stop request goes to the same handler as the stop button.
				searchingWindow.StopEvent += new System.EventHandler(button_stop_Click);

				// invisibleWindow is given the same searchingWindow instance the form uses, not a
				// separate one.
				invisibleWindow.SearchingWindow = searchingWindow;

				initToolTips(); // ツールチップの初期化


				
                // 検索結果印刷用のブラウザを配置する
                Controls.Add(printWB);
                // The print browser fills the form's client area.
                printWB.Dock = System.Windows.Forms.DockStyle.Fill;
				
				// Focus handlers are attached before the Tab and arrow links are built; both cover
				// the same set of controls.
				initFocusEvent();
				
				initTabList();

				// Only the path is stored here; this method does not open the file.
				paramOswFile = oswFile;

				// Sort modes are indexed by column: the first two columns compare as strings and
				// the third as DateTime.
				listViewItemSorter = new ListViewItemComparer();
				listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[] 
					{ ListViewItemComparer.ComparerMode.String, 
					  ListViewItemComparer.ComparerMode.String, 
					  ListViewItemComparer.ComparerMode.DateTime };
				
				// The liaison window is set up last, and only after it succeeds does init report
				// true.
				initLiaiseWindow();
				
				return true;

		}catch(Exception e){
			// The message is formatted with the exception text, and false tells the caller the
			// form is not ready.
			MessageBox.Show(MsgControl.getInstance().Get("ERR_APP_INIT", e.Message));
			return false;
		}

		}
		
		/// ヾ(〃＾∇＾)ﾉ NAVIGATION FOCUS BY SELECT MODULE
		private void initFocusEvent () {
			// Every control gets the same two handlers. A new navigable control needs both lines
			// here and its links in initTabList.
			button_home.NotifyFocus += nofityFocus;
			button_home.IsFocus += isFocusControl;
			button_drawer.NotifyFocus += nofityFocus;
			button_drawer.IsFocus += isFocusControl;
			button_back.NotifyFocus += nofityFocus;
			button_back.IsFocus += isFocusControl;
			button_forward.NotifyFocus += nofityFocus;
			button_forward.IsFocus += isFocusControl;
			button_large.NotifyFocus += nofityFocus;
			button_large.IsFocus += isFocusControl;
			button_small.NotifyFocus += nofityFocus;
			button_small.IsFocus += isFocusControl;
			button_add.NotifyFocus += nofityFocus;
			button_add.IsFocus += isFocusControl;
			button_dic.NotifyFocus += nofityFocus;
			button_dic.IsFocus += isFocusControl;
			button_srchOpt.NotifyFocus += nofityFocus;
			button_srchOpt.IsFocus += isFocusControl;
			textBox_srchTxt.NotifyFocus += nofityFocus;
			textBox_srchTxt.IsFocus += isFocusControl;
			button_srch.NotifyFocus += nofityFocus;
			button_srch.IsFocus += isFocusControl;
			check_incrSrch.NotifyFocus += nofityFocus;
			check_incrSrch.IsFocus += isFocusControl;
			button_kindFront.NotifyFocus += nofityFocus;
			button_kindFront.IsFocus += isFocusControl;
			button_kindPart.NotifyFocus += nofityFocus;
			button_kindPart.IsFocus += isFocusControl;
			button_kindPerfect.NotifyFocus += nofityFocus;
			button_kindPerfect.IsFocus += isFocusControl;
			button_kindBack.NotifyFocus += nofityFocus;
			button_kindBack.IsFocus += isFocusControl;
			button_fullText.NotifyFocus += nofityFocus;
			button_fullText.IsFocus += isFocusControl;
			button_rsltPrev.NotifyFocus += nofityFocus;
			button_rsltPrev.IsFocus += isFocusControl;
			button_rsltNext.NotifyFocus += nofityFocus;
			button_rsltNext.IsFocus += isFocusControl;
			textBox_rsltSrch.NotifyFocus += nofityFocus;
			textBox_rsltSrch.IsFocus += isFocusControl;
			button_rsltSrch.NotifyFocus += nofityFocus;
			button_rsltSrch.IsFocus += isFocusControl;
			button_rsltSrchClose.NotifyFocus += nofityFocus;
			button_rsltSrchClose.IsFocus += isFocusControl;
			tab_book.NotifyFocus += nofityFocus;
			tab_book.IsFocus += isFocusControl;
			button_SrchSelectedBook.NotifyFocus += nofityFocus;
			button_SrchSelectedBook.IsFocus += isFocusControl;
			button_SrchAllBook.NotifyFocus += nofityFocus;
			button_SrchAllBook.IsFocus += isFocusControl;
			listViewTitles.NotifyFocus += nofityFocus;
			listViewTitles.IsFocus += isFocusControl;
			button_FindNext.NotifyFocus += nofityFocus;
			button_FindNext.IsFocus += isFocusControl;
			button_prevWord.NotifyFocus += nofityFocus;
			button_prevWord.IsFocus += isFocusControl;
			button_nextWord.NotifyFocus += nofityFocus;
			button_nextWord.IsFocus += isFocusControl;
			button_PrevIndex.NotifyFocus += nofityFocus;
			button_PrevIndex.IsFocus += isFocusControl;
			button_NextIndex.NotifyFocus += nofityFocus;
			button_NextIndex.IsFocus += isFocusControl;
			button_restoreSrch.NotifyFocus += nofityFocus;
			button_restoreSrch.IsFocus += isFocusControl;
			// The detail browser takes part in focus tracking like the buttons do.
			webBrowserDetail.NotifyFocus += nofityFocus;
			webBrowserDetail.IsFocus += isFocusControl;
			button_vertical.NotifyFocus += nofityFocus;
			button_vertical.IsFocus += isFocusControl;
			button_horizon.NotifyFocus += nofityFocus;
			button_horizon.IsFocus += isFocusControl;
			button_RsltList.NotifyFocus += nofityFocus;
			button_RsltList.IsFocus += isFocusControl;
			button_HistSrchTxt.NotifyFocus += nofityFocus;
			button_HistSrchTxt.IsFocus += isFocusControl;
			button_HistRslt.NotifyFocus += nofityFocus;
			button_HistRslt.IsFocus += isFocusControl;
			button_HistBookMark.NotifyFocus += nofityFocus;
			button_HistBookMark.IsFocus += isFocusControl;
		}
		
		/// ヾ(〃＾∇＾)ﾉ NAVIGATION TAB MODULE
		private void initTabList () {
			
			// Home's TabPrev is button_horizon, the last control in the Tab cycle, so Shift+Tab
			// from home wraps to the end.
			button_home.TabNext = button_drawer;
			button_home.TabPrev = button_horizon;
			
			button_home.KeyRight = button_drawer;
			// The top toolbar's arrow ring runs home, drawer, back, forward, large, small, add,
			// dic, srchOpt, srch and back to home, so Left from home wraps to button_srch.
			button_home.KeyLeft  = button_srch;
			
			button_drawer.TabNext = button_back;
			button_drawer.TabPrev = button_home;
			
			button_drawer.KeyRight = button_back;
			button_drawer.KeyLeft  = button_home;
			
			button_back.TabNext = button_forward;
			button_back.TabPrev = button_drawer;
						
			button_back.KeyRight = button_forward;
			button_back.KeyLeft  = button_drawer;
			
			button_forward.TabNext = button_large;
			button_forward.TabPrev = button_back;
			
			button_forward.KeyRight = button_large;
			button_forward.KeyLeft  = button_back;
						
			button_large.TabNext = button_small;
			button_large.TabPrev = button_forward;
						
			button_large.KeyRight = button_small;
			button_large.KeyLeft  = button_forward;
						
			button_small.TabNext = button_add;
			button_small.TabPrev = button_large;
						
			button_small.KeyRight = button_add;
			button_small.KeyLeft  = button_large;
			
			button_add.TabNext = button_dic;
			button_add.TabPrev = button_small;
			
			button_add.KeyRight = button_dic;
			button_add.KeyLeft  = button_small;
			
			button_dic.TabNext = button_srchOpt;
			button_dic.TabPrev = button_add;
						
			button_dic.KeyRight = button_srchOpt;
			button_dic.KeyLeft  = button_add;
			
			// Tab from srchOpt enters the search text box, but Right jumps straight to
			// button_srch, so arrow keys never land in the text box.
			button_srchOpt.TabNext = textBox_srchTxt;
			button_srchOpt.TabPrev = button_dic;
						
			button_srchOpt.KeyRight = button_srch;
			button_srchOpt.KeyLeft  = button_dic;
			
			// The search text box has Tab links only; no KeyRight or KeyLeft is set for it here.
			textBox_srchTxt.TabNext = button_srch;
			textBox_srchTxt.TabPrev = button_srchOpt;
						
			button_srch.TabNext = check_incrSrch;
			button_srch.TabPrev = textBox_srchTxt;
			
			button_srch.KeyRight = button_home;
			button_srch.KeyLeft  = button_srchOpt;
						
			// The search-kind arrow ring runs incremental check, front, part, perfect, back, full
			// text and back to the check box.
			check_incrSrch.TabNext = button_kindFront;
			check_incrSrch.TabPrev = button_srch;
			
			check_incrSrch.KeyRight = button_kindFront;
			check_incrSrch.KeyLeft  = button_fullText;
			
			button_kindFront.TabNext = button_kindPart;
			button_kindFront.TabPrev = check_incrSrch;
						
			button_kindFront.KeyRight = button_kindPart;
			button_kindFront.KeyLeft  = check_incrSrch;
			
			button_kindPart.TabNext = button_kindPerfect;
			button_kindPart.TabPrev = button_kindFront;
						
			button_kindPart.KeyRight = button_kindPerfect;
			button_kindPart.KeyLeft  = button_kindFront;
						
			button_kindPerfect.TabNext = button_kindBack;
			button_kindPerfect.TabPrev = button_kindPart;
						
			button_kindPerfect.KeyRight = button_kindBack;
			button_kindPerfect.KeyLeft  = button_kindPart;
						
			button_kindBack.TabNext = button_fullText;
			button_kindBack.TabPrev = button_kindPerfect;

			button_kindBack.KeyRight = button_fullText;
			button_kindBack.KeyLeft  = button_kindPerfect;
			
			button_fullText.TabNext = button_rsltPrev;
			button_fullText.TabPrev = button_kindBack;
			
			// Right from fullText wraps back to the incremental-search check box, closing the
			// search-kind ring.
			button_fullText.KeyRight = check_incrSrch;
			button_fullText.KeyLeft  = button_kindBack;
			
			button_rsltPrev.TabNext = button_rsltNext;
			button_rsltPrev.TabPrev = button_fullText;
						
			button_rsltPrev.KeyRight = button_rsltNext;
			// The result arrow ring is rsltPrev, rsltNext, rsltSrch, rsltSrchClose and back again,
			// skipping textBox_rsltSrch, which gets only Tab links.
			button_rsltPrev.KeyLeft  = button_rsltSrchClose;
			
			button_rsltNext.TabNext = textBox_rsltSrch;
			button_rsltNext.TabPrev = button_rsltPrev;
						
			button_rsltNext.KeyRight = button_rsltSrch;
			button_rsltNext.KeyLeft  = button_rsltPrev;
			
			textBox_rsltSrch.TabNext = button_rsltSrch;
			textBox_rsltSrch.TabPrev = button_rsltNext;
						
			button_rsltSrch.TabNext = button_rsltSrchClose;
			button_rsltSrch.TabPrev = textBox_rsltSrch;
						
			button_rsltSrch.KeyRight = button_rsltSrchClose;
			button_rsltSrch.KeyLeft  = button_rsltNext;
			
			// Tab leaves the result group for the book tab, which has no arrow links here.
			button_rsltSrchClose.TabNext = tab_book;
			button_rsltSrchClose.TabPrev = button_rsltSrch;
						
			button_rsltSrchClose.KeyRight = button_rsltPrev;
			button_rsltSrchClose.KeyLeft  = button_rsltSrch;
			
			tab_book.TabNext = button_SrchSelectedBook;
			tab_book.TabPrev = button_rsltSrchClose;
						
			button_SrchSelectedBook.TabNext = button_SrchAllBook;
			button_SrchSelectedBook.TabPrev = tab_book;
			
			// The two book-scope buttons point at each other in both directions, so either arrow
			// key toggles between them.
			button_SrchSelectedBook.KeyRight = button_SrchAllBook;
			button_SrchSelectedBook.KeyLeft  = button_SrchAllBook;
			
			button_SrchAllBook.TabNext = button_RsltList;
			button_SrchAllBook.TabPrev = button_SrchSelectedBook;
						
			button_SrchAllBook.KeyRight = button_SrchSelectedBook;
			button_SrchAllBook.KeyLeft  = button_SrchSelectedBook;
			
			button_RsltList.TabNext = button_HistSrchTxt;
			button_RsltList.TabPrev = button_SrchAllBook;
			
			button_RsltList.KeyRight = button_HistSrchTxt;
			// The history tab buttons form an arrow ring, so Left from RsltList wraps to
			// HistBookMark.
			button_RsltList.KeyLeft  = button_HistBookMark;
			
			button_HistSrchTxt.TabNext = button_HistRslt;
			button_HistSrchTxt.TabPrev = button_RsltList;
			
			button_HistSrchTxt.KeyRight = button_HistRslt;
			button_HistSrchTxt.KeyLeft  = button_RsltList;
			
			button_HistRslt.TabNext = button_HistBookMark;
			button_HistRslt.TabPrev = button_HistSrchTxt;
			
			button_HistRslt.KeyRight = button_HistBookMark;
			button_HistRslt.KeyLeft  = button_HistSrchTxt;
			
			button_HistBookMark.TabNext = listViewTitles;
			button_HistBookMark.TabPrev = button_HistRslt;
						
			// Right from HistBookMark wraps back to RsltList.
			button_HistBookMark.KeyRight = button_RsltList;
			button_HistBookMark.KeyLeft  = button_HistRslt;
			
			// The title list and FindNext get Tab links only, so arrow keys stay with the list.
			listViewTitles.TabNext = button_FindNext;
			listViewTitles.TabPrev = button_HistBookMark;
						
			button_FindNext.TabNext = button_prevWord;
			button_FindNext.TabPrev = listViewTitles;
						
			button_prevWord.TabNext = button_nextWord;
			button_prevWord.TabPrev = button_FindNext;
						
			button_prevWord.KeyRight = button_nextWord;
			// The word and index arrow ring runs prevWord, nextWord, PrevIndex, NextIndex,
			// restoreSrch and back to prevWord, even though restoreSrch starts hidden.
			button_prevWord.KeyLeft  = button_restoreSrch;
			
			button_nextWord.TabNext = button_PrevIndex;
			button_nextWord.TabPrev = button_prevWord;
						
			button_nextWord.KeyRight = button_PrevIndex;
			button_nextWord.KeyLeft  = button_prevWord;
			
			button_PrevIndex.TabNext = button_NextIndex;
			button_PrevIndex.TabPrev = button_nextWord;
						
			button_PrevIndex.KeyRight = button_NextIndex;
			button_PrevIndex.KeyLeft  = button_nextWord;
			
			button_NextIndex.TabNext = button_restoreSrch;
			button_NextIndex.TabPrev = button_PrevIndex;
						
			button_NextIndex.KeyRight = button_restoreSrch;
			button_NextIndex.KeyLeft  = button_PrevIndex;
			
			button_restoreSrch.TabNext = webBrowserDetail;
			button_restoreSrch.TabPrev = button_NextIndex;
			
			button_restoreSrch.KeyRight = button_prevWord;
			button_restoreSrch.KeyLeft  = button_NextIndex;
			
			// The detail browser has Tab links only, so arrow keys inside it are not redirected.
			webBrowserDetail.TabNext = button_vertical;
			webBrowserDetail.TabPrev = button_restoreSrch;
			
			button_vertical.TabNext = button_horizon;
			button_vertical.TabPrev = webBrowserDetail;
						
			button_vertical.KeyRight = button_horizon;
			// The two layout buttons point at each other in both directions, so either arrow key
			// swaps between them.
			button_vertical.KeyLeft  = button_horizon;
			
			// Tab from horizon returns to home, closing the Tab cycle that began at home.
			button_horizon.TabNext = button_home;
			button_horizon.TabPrev = button_vertical;
			
			button_horizon.KeyRight = button_vertical;
			button_horizon.KeyLeft  = button_vertical;
		}
	}
}
