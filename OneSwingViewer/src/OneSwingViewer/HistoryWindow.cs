/*
 * Shows one of three stores (search-term history, search-result history or bookmarks) in an
 * owner-drawn ListView and passes the chosen entry to delegates the host assigns. currentView
 * picks the store: the tab buttons and changeView set it, then makeHistList rebuilds the rows,
 * setViewImg marks the active button and setColumnHeaderSize lays out the columns for that view.
 * Each row's Tag holds its position in the store's list, and the selection, delete and
 * HTML-drawing code use it to reach back into that list, so rows must be rebuilt whenever the
 * store changes. A WM_COPYDATA message is read as a string and passed to execNewWindow, and
 * terminate shuts down the dictionary access object once under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;

namespace OneSwingViewer
{
	/// <summary>
	/// 閲覧ウィンドウ
	/// </summary>
	public partial class HistoryWindow : Form
	{
		/// <summary>
		/// 検索文字列表示
		/// </summary>
		public const int VIEW_SRCHTEXT = 1;

		/// <summary>
		/// 検索結果表示
		/// </summary>
		public const int VIEW_SRCHRSLT = 2;

		/// <summary>
		/// ブックマーク表示
		/// </summary>
		public const int VIEW_BOOKMARK = 3;

		/// <summary>
		/// タイトル項目番号
		/// </summary>
		public const int COL_TITLE = 0;

		/// <summary>
		/// 書籍名項目番号
		/// </summary>
		public const int COL_DIC = 1;

		/// <summary>
		/// 日時項目番号
		/// </summary>
		public const int COL_DATE = 2;

		/// <summary>
		/// WM_COPYDATA メッセージ
		/// </summary>
		private const int WM_COPYDATA = 0x004A;

		/// <summary>
		/// The window opens on the search-term tab.
		/// </summary>
		private int currentView = VIEW_SRCHTEXT;

		/// <summary>
		/// 現在の画面
		/// </summary>
		public int CurrentView { get { return this.currentView; } }

		/// <summary>
		/// 検索条件のイベントハンドラ
		/// </summary>
		public SearchEventHandler searchHistory;

		/// <summary>
		/// 本文表示のイベントハンドラ
		/// </summary>
		public ViewDetailEventHandler viewDetail;

		/// <summary>
		/// 検索条件取得のイベントハンドラ
		/// </summary>
		public GetSrchCondEventHandler getSrchCond;

		/// <summary>
		/// 新しいウィンドウを開くのイベントハンドラ
		/// </summary>
		public ExecNewWindowHandler execNewWindow;

		/// <summary>
		/// DicAccess
		/// </summary>
		private JETKW_NAME_SPACE.CDicAccess cda;

		/// <summary>
		/// ブラウザ表示モジュール
		/// </summary>
		private HtmlDrawer htmlDrawer = new HtmlDrawer();

		/// <summary>
		/// ListView 項目ソータ
		/// </summary>
		private ListViewItemComparer listViewItemSorter;

		/// <summary>
		/// Serialises terminate calls so that cda.terminate runs at most once, even when two
		/// threads call terminate at the same time.
		/// </summary>
		private object lockObj = new object();

		/// <summary>
		/// 終了時の後始末が終わっていればtrue、後始末前はfalse
		/// </summary>
		private bool isTerminate;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oneswingFolder">oneswingフォルダのパス</param>
		public HistoryWindow( string oneswingFolder )
		{
			// Must run first, because the lines below use button_del and listView_History, which
			// only exist once InitializeComponent has created them.
			InitializeComponent();

			// cda supplies the ContentsList that getBookName and the title drawing in DrawSubItem
			// use to resolve book names and image paths, so it has to exist before any result or
			// bookmark rows are built or painted.
			this.cda = new JETKW_NAME_SPACE.CDicAccess( oneswingFolder );
			this.button_del.Enabled = false;

			this.button_del.FlatStyle = FlatStyle.Standard;
			// 項目のサイズを設定する
			listView_History_ClientSizeChanged( this, EventArgs.Empty );

			// Maps the stored font-size option to its pixel enum. The value stays MIDDLE if the
			// option matches none of the five cases, and the enum's integer value is then used
			// directly as the font height in pixels.
			FONTSIZE_PIX fpx = FONTSIZE_PIX.MIDDLE;
			switch( OptionControl.getInstance().GetOptionInfo().ViewFontSize ) {
			case FONTSIZE.MIN:     fpx = FONTSIZE_PIX.MIN;     break;
			case FONTSIZE.SMALL:   fpx = FONTSIZE_PIX.SMALL;   break;
			case FONTSIZE.MIDDLE:  fpx = FONTSIZE_PIX.MIDDLE;  break;
			case FONTSIZE.LARGE:   fpx = FONTSIZE_PIX.LARGE;   break;
			case FONTSIZE.MAX:     fpx = FONTSIZE_PIX.MAX;     break;
			}

			// フォントを作成
			Font fWindow = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName,
				( int )fpx, FontStyle.Regular, GraphicsUnit.Pixel );
			// フォント設定
			changeFont( fWindow );

			// リストを作成する
			makeHistList();
			// 初期画面は検索条件履歴なので移動オブジェクトは表示しない
			setViewImg();

			// Sort modes are set per column by index: title and book compare as strings, and the
			// registration date column compares in DateTime mode.
			this.listViewItemSorter = new ListViewItemComparer();
			this.listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[3] {
				ListViewItemComparer.ComparerMode.String,
				ListViewItemComparer.ComparerMode.String,
				ListViewItemComparer.ComparerMode.DateTime
			};

			// Every linked control exists by now, so the tab and arrow navigation can be wired up
			// last.
			initTabList();
		}

		/// <summary>
		/// 終了処理を行う。
		/// </summary>
		public void terminate()
		{
			// Because the flag is checked inside the lock, a second call returns without calling
			// cda.terminate again.
			lock ( this.lockObj ) {
				if ( this.isTerminate )
					return;			// 終了後は何もしない

				if ( this.cda != null )
					this.cda.terminate();

				// すべての終了処理が済んでいる
				this.isTerminate = true;
			}

			return;
		}

		/// <summary>
		/// 表示内容を変更する。
		/// </summary>
		/// <param name="viewType">表示タイプ</param>
		public void changeView( int viewType )
		{
			// Switching goes through the click handlers, so a switch made in code rebuilds,
			// re-sorts and marks the buttons exactly as a user click does. An unknown viewType
			// leaves the view as it is but still recalculates the column widths.
			switch ( viewType ) {
			case VIEW_SRCHTEXT:
				button_SrchTxt_Click( this, EventArgs.Empty );
				break;
			case VIEW_SRCHRSLT:
				button_Rslt_Click( this, EventArgs.Empty );
				break;
			case VIEW_BOOKMARK:
				button_BookMark_Click( this, EventArgs.Empty );
				break;
			}
			////タイトル幅の再設定
			this.setColumnHeaderSize();
		}

		/// <summary>
		/// 閲覧ウィンドウのフォントを変更する
		/// </summary>
		/// <param name="font">変更後のフォント</param>
		public void changeFont( Font font )
		{
			// The owner-draw handlers read listView_History.Font for both headers and cells, so
			// Refresh forces everything to repaint in the new font.
			this.listView_History.Font = font;
			this.listView_History.Refresh();
		}

		//--------------------------------------------------------------
		// 画面初期化

		/// <summary>
		/// 各リストをリストビューに表示する
		/// </summary>
		public void makeHistList()
		{
			// The result and bookmark views share makeRsltList and differ only in the list passed
			// in. Widths are reset afterwards because each view uses a different column layout,
			// and an unknown currentView builds nothing.
			switch ( this.currentView ) {
			case VIEW_SRCHTEXT:
				makeSrchTxtList();
				break;
			case VIEW_SRCHRSLT:
				makeRsltList( SrchRsltHist.getInstance().getSrchRsltList() );
				break;
			case VIEW_BOOKMARK:
				makeRsltList( BookMarkInfo.getInstance().getBookMarkList() );
				break;
			}
			this.setColumnHeaderSize();
		}

		/// <summary>
		/// リストビューに検索条件履歴を表示する
		/// </summary>
		private void makeSrchTxtList()
		{
			try {
				// リストをクリアする
				this.listView_History.BeginUpdate();
				listView_History.Items.Clear();
				// リストに検索条件履歴をひとつずつ加える
				List<string> list = SrchTextHist.getInstance().getSrchTxtList();
				for ( int i = 0; i < list.Count; i++ ) {
					// Search-term rows get only title text and no sub-items, since
					// setColumnHeaderSize gives the book and date columns zero width in this view.
					// The Tag is the term's position i in SrchTextHist's list.
					ListViewItem item = new ListViewItem( "title" );
					item.Text = list[i];
					item.Name = "title";
					item.Tag = i;
					this.listView_History.Items.Add( item );
				}
				this.listView_History.EndUpdate();
			} catch ( JETKW_NAME_SPACE.OneswingException e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.ErrCode ) );
			} catch ( JETKW_NAME_SPACE.BadContentException e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.ErrCode ) );
			} catch ( Exception e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.Message ) );
			}
		}

		/// <summary>
		/// リストビューに検索結果履歴、ブックマークを表示する
		/// </summary>
		/// <param name="info">検索結果履歴、ブックマークの一覧</param>
		private void makeRsltList( List<SearchInfo> info )
		{
			try {
				// リストをクリアする
				this.listView_History.BeginUpdate();
				this.listView_History.Items.Clear();
				// リストに検索結果をひとつずつ加える
				for ( int i = 0; i < info.Count; i++ ) {
					ListViewItem item = new ListViewItem( "title" );				// 見出し
					item.Text = info[i].Title;
					item.Name = "title";
					item.Tag = i;
					// makeHistList reaches this method only in the result or bookmark view, so
					// each row here gets book and date sub-items, matching columns COL_DIC and
					// COL_DATE.
					if ( this.currentView == VIEW_SRCHRSLT || this.currentView == VIEW_BOOKMARK ) {
						// 書籍名を加える
						ListViewItem.ListViewSubItem sub1 = new ListViewItem.ListViewSubItem();
						sub1.Text = getBookName( info[i] );
						item.SubItems.Add( sub1 );
						// 登録日時を加える
						ListViewItem.ListViewSubItem sub2 = new ListViewItem.ListViewSubItem();
						// In a .NET custom format, "/" and ":" are replaced by the current
						// culture's date and time separators. The zero-padded, 24-hour, year-first
						// layout means the text order matches chronological order.
						sub2.Text = info[i].RegDate.ToString( "yyyy/MM/dd HH:mm:ss" );
						item.SubItems.Add( sub2 );
					}
					this.listView_History.Items.Add( item );
				}
				this.listView_History.EndUpdate();
			} catch ( JETKW_NAME_SPACE.OneswingException e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.ErrCode ) );
			} catch ( JETKW_NAME_SPACE.BadContentException e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.ErrCode ) );
			} catch ( Exception e ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", e.Message ) );
			}
		}

		/// <summary>
		/// リストビューに出力する書籍名を取得する
		/// </summary>
		/// <param name="info">検索結果情報</param>
		private String getBookName( SearchInfo info )
		{
			// A result of -1 means the entry's file is not among the loaded contents; in that case
			// a message string is shown in the book column instead of a book name.
			int index = SearchCondControl.getIndexFromOswName( this.cda.ContentsList, info.OswFileName );
			string name = "";
			if ( index == -1 )
				name = MsgControl.getInstance().Get( "INFO_CANT_USE" );
			else
				name = this.cda.ContentsList[index].getBookname();
			return name;
		}

		//----------------------------------------------------------------
		// ListView の初期化

		/// <summary>
		/// ウィンドウサイズ変更時に列見出しのサイズを設定する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_History_ClientSizeChanged( object sender, EventArgs e )
		{
			// The constructor also calls this handler once directly, so the columns are sized
			// before the first resize event.
			setColumnHeaderSize();
		}

		/// <summary>
		/// 列見出しのサイズをリサイズする
		/// </summary>
		private void setColumnHeaderSize()
		{
			// With a client width of 500, the search-term view gives the title all 500 and hides
			// the other two columns at 0. The result and bookmark views give 166, 166 and 168,
			// because the date column takes whatever is left so the columns sum to the client
			// width exactly. An unknown view leaves the widths unchanged.
			switch ( this.currentView ) {
			case VIEW_SRCHTEXT:
				// 検索条件履歴 見出しタイトル
				listView_History.Columns[0].Width = listView_History.ClientSize.Width;
				listView_History.Columns[1].Width = 0;
				listView_History.Columns[2].Width = 0;
				break;
			case VIEW_SRCHRSLT:
			case VIEW_BOOKMARK:
				// 検索結果・ブックマーク 見出し幅の計算
				listView_History.Columns[0].Width = listView_History.ClientSize.Width / 3;
				listView_History.Columns[1].Width = listView_History.ClientSize.Width / 3;
				listView_History.Columns[2].Width = listView_History.ClientSize.Width - ( listView_History.Columns[0].Width + listView_History.Columns[1].Width );
				break;
			}
		}

		/// <summary>
		/// リストビューの列見出しを変更する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_History_DrawColumnHeader( object sender, DrawListViewColumnHeaderEventArgs e )
		{
			OptionControl.getInstance().GetOptionInfo();

			// フォント変更しない場合列見出しを変更する。
			using ( StringFormat fmt = new StringFormat() ) {

				//文字列の配置を決める
				e.Graphics.FillRectangle( new SolidBrush( Color.Gray ), e.Bounds );
				// Left alignment keeps StringFormat's default near alignment, so only Center and
				// Right need mapping.
				switch ( e.Header.TextAlign ) {
				case HorizontalAlignment.Center:
					fmt.Alignment = StringAlignment.Center;
					break;

				case HorizontalAlignment.Right:
					fmt.Alignment = StringAlignment.Far;
					break;
				}

				//見出しのタイトルを変える
				String title = "";
				// Any UI culture whose name starts with "en" gets English headers; every other
				// culture gets Japanese.
				bool isEng = Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" );
				switch ( e.Header.Index ) {
				case COL_TITLE:
					switch ( this.currentView ) {
					case VIEW_SRCHTEXT:
						title = isEng ? "KeyWordHistory" : "検索語履歴";
						break;
					case VIEW_SRCHRSLT:
						title = isEng ? "SearchResultHistory" : "本文表示履歴";
						break;
					case VIEW_BOOKMARK:
						title = isEng ? "BookMark" : "ブックマーク";
						break;
					}
					break;
				case COL_DIC:
					title = isEng ? "Book" : "書籍";
					break;
				case COL_DATE:
					title = isEng ? "RegistDate" : "登録日時";
					break;
				}
				Rectangle rect = e.Bounds;
				// Shifts the header text 3 pixels down inside the gray header rectangle.
				rect.Y += 3;
				e.Graphics.DrawString( title, this.listView_History.Font,
					new SolidBrush( Color.White ), rect, fmt );
			}
		}

		/// <summary>
		/// リストビューのサブアイテムを描画する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_History_DrawSubItem( object sender, DrawListViewSubItemEventArgs e )
		{
			// Paints each cell. A selected row is filled with the highlight colour and gets a
			// focus rectangle; other rows alternate by index parity, so row 0 is white, row 1
			// azure, row 2 white, and so on.
			try {
				// 項目選択時には青色で表示する。
				SolidBrush sBrush;
				bool isSelect = false;
				// A row counts as selected if its index appears in SelectedIndices; because
				// MultiSelect is false, at most one row does.
				if ( this.listView_History.SelectedIndices.IndexOf( e.ItemIndex ) != -1 )
					isSelect = true;
				if ( isSelect ) {
					// 選択された項目を描画する
					SolidBrush b = new SolidBrush( SystemColors.Highlight );
					e.Graphics.FillRectangle( b, e.Bounds );
					// フォーカスIcon描画
					e.DrawFocusRectangle( e.Item.Bounds );
					b.Dispose();
					sBrush = new SolidBrush( SystemColors.HighlightText );
				}
				else {
					// 1項目ずつ背景色を変更する
					if ( ( e.ItemIndex % 2 ) == 0 )
						e.Graphics.FillRectangle( new SolidBrush( Color.White ), e.Bounds );
					else
						e.Graphics.FillRectangle( new SolidBrush( Color.Azure ), e.Bounds );
					sBrush = new SolidBrush( SystemColors.WindowText );
				}

				// NoWrap keeps each value on a single line within its cell.
				StringFormat s = StringFormat.GenericDefault;		//テキスト描画の書式を設定するのに使用する StringFormat を指定します。
				s.FormatFlags = StringFormatFlags.NoWrap;			//テキスト行を折り返さないように指定

				switch ( e.ColumnIndex ) {
				case COL_TITLE:
					// 検索結果などのタイトルには制御コードが含まれるため、変換してから表示する
					string title = e.SubItem.Text;
					Rectangle rect = e.Bounds;
					rect.Y += 2;
					// Search terms are always decoded and drawn as plain text. For results and
					// bookmarks, a title containing "<" is treated as markup and drawn through
					// htmlDrawer, while titles without it are decoded so that, for example,
					// "&amp;" displays as "&".
					switch ( this.currentView ) {
					case VIEW_SRCHTEXT:
						// サロゲートペア部は変換して表示する
						title = htmlDrawer.sepSurrogatePair( title );
						// 文字参照をデコードする
						title = System.Web.HttpUtility.HtmlDecode( title );
						// 検索条件は通常表示
						e.Graphics.DrawString( title, this.listView_History.Font, sBrush, rect, s );
						break;
					case VIEW_SRCHRSLT:
						if ( title.IndexOf( "<" ) == -1 ) {
							// サロゲートペア部は変換して表示する
							title = htmlDrawer.sepSurrogatePair( title );
							// 文字参照をデコードする
							title = System.Web.HttpUtility.HtmlDecode( title );
							// タグがなく展開する必要がない場合は通常表示
							e.Graphics.DrawString( title, this.listView_History.Font, sBrush, rect, s );
						}
						else {
							// The Tag was set at build time to the entry's list position, so this
							// lookup stays correct after Sort has reordered the rows. The content
							// index passed to ConvImagePath comes from the same file-name lookup
							// that getBookName uses.
							int index = ( int )e.Item.Tag;
							SearchInfo info = SrchRsltHist.getInstance().getSrchRsltList()[index];
							// 見出し中の画像URLを絶対パスに変換
							title = cda.ConvImagePath( title,
								SearchCondControl.getIndexFromOswName( cda.ContentsList, info.OswFileName ) );
							// HTML展開表示
							htmlDrawer.DrawHtml( title, this.listView_History.Font, rect, e.Graphics, sBrush, s, isSelect );
						}
						break;
					case VIEW_BOOKMARK:
						if ( title.IndexOf( "<" ) == -1 ) {
							// サロゲートペア部は変換して表示する
							title = htmlDrawer.sepSurrogatePair( title );
							// 文字参照をデコードする
							title = System.Web.HttpUtility.HtmlDecode( title );
							// タグがなく展開する必要がない場合は通常表示
							e.Graphics.DrawString( title, this.listView_History.Font, sBrush, rect, s );
						}
						else {
							int index = ( int )e.Item.Tag;
							SearchInfo info = BookMarkInfo.getInstance().getBookMarkList()[index];
							// 見出し中の画像URLを絶対パスに変換
							title = cda.ConvImagePath( title,
								SearchCondControl.getIndexFromOswName( cda.ContentsList, info.OswFileName ) );
							// HTML展開表示
							htmlDrawer.DrawHtml( title, this.listView_History.Font, rect, e.Graphics, sBrush, s, isSelect );
						}
						break;
					}
					break;
				case COL_DIC:
				case COL_DATE:
					// サブ項目を描画する
					Rectangle r = e.Bounds;
					// The book and date cells are drawn as plain text, 2 pixels down, the same as
					// the title.
					r.Y += 2;
					e.Graphics.DrawString( e.SubItem.Text, this.listView_History.Font, sBrush, r, s );
					break;
				}
				sBrush.Dispose();
				s.Dispose();
			} catch ( JETKW_NAME_SPACE.OneswingException ex ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", ex.ErrCode ) );
			} catch ( JETKW_NAME_SPACE.BadContentException ex ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", ex.ErrCode ) );
			} catch ( Exception ex ) {
				MessageBox.Show( MsgControl.getInstance().Get( "ERR_MAKE_RSLT_LIST", ex.Message ) );
			}
		}

		/// <summary>
		/// リストビューの項目が選択された場合にイベントハンドラを呼び出す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_History_SelectedIndexChanged( object sender, EventArgs e )
		{
			// An empty selection, including the one left by rebuilding the rows, only disables the
			// delete button and does not notify the host.
			if ( this.listView_History.SelectedIndices.Count == 0 ) {
				this.button_del.Enabled = false;
				return;
			}
			this.button_del.Enabled = true;
			// The Tag is the boxed list position set when the rows were built; parsing it through
			// ToString turns it back into the index into the store's list.
			int index = int.Parse( this.listView_History.Items[this.listView_History.SelectedIndices[0]].Tag.ToString() );

			switch ( this.currentView ) {
			case VIEW_SRCHTEXT:
				// 検索条件履歴をマスタ側に転送する
				List<string> searchHist = SrchTextHist.getInstance().getSrchTxtList();
				// The window is made topmost before the host delegate runs; activateHistory sets
				// TopMost back to false.
				this.TopMost = true;
				this.searchHistory.Invoke( searchHist[index] );
				break;
			case VIEW_SRCHRSLT:
				// 検索結果履歴をマスタ側に転送する
				List<SearchInfo> resultHist = SrchRsltHist.getInstance().getSrchRsltList();
				this.TopMost = true;
				this.viewDetail.Invoke( resultHist[index], VIEW_SRCHRSLT );
				break;
			case VIEW_BOOKMARK:
				// ブックマークをマスタ側に転送する
				List<SearchInfo> b = BookMarkInfo.getInstance().getBookMarkList();
				this.TopMost = true;
				this.viewDetail.Invoke( b[index], VIEW_BOOKMARK );
				break;
			}
		}

		//--------------------------------------------------------
		// ボタンが押された時の処理

		/// <summary>
		/// 検索条件履歴ボタンを押下した場合、コントロールを切り替える。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_SrchTxt_Click( object sender, EventArgs e )
		{
			this.currentView = VIEW_SRCHTEXT;
			// With no sorter, search terms stay in their stored order.
			this.listView_History.ListViewItemSorter = null;
			makeHistList();
			setViewImg();
			this.button_del.Enabled = false;
		}

		/// <summary>
		/// 検索結果ボタンを押下した場合、コントロールを切り替える。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Rslt_Click( object sender, EventArgs e )
		{
			// Rows are rebuilt first, then the shared sorter is attached and the rows are sorted
			// by registration date, descending, so the newest entry comes first.
			this.currentView = VIEW_SRCHRSLT;
			makeHistList();
			this.listView_History.ListViewItemSorter = this.listViewItemSorter;
			setViewImg();
			// The column and order are reset on every switch, so any earlier column-click sort is
			// dropped.
			this.listViewItemSorter.Column = COL_DATE;
			this.listViewItemSorter.Order = SortOrder.Descending;
			this.listView_History.Sort();
			this.button_del.Enabled = false;
		}

		/// <summary>
		/// ブックマークボタンを押下した場合、コントロールを切り替える。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_BookMark_Click( object sender, EventArgs e )
		{
			// Same steps as button_Rslt_Click, but using the bookmark list.
			this.currentView = VIEW_BOOKMARK;
			makeHistList();
			this.listView_History.ListViewItemSorter = this.listViewItemSorter;
			setViewImg();
			this.listViewItemSorter.Column = COL_DATE;
			this.listViewItemSorter.Order = SortOrder.Descending;
			this.listView_History.Sort();
			this.button_del.Enabled = false;

		}

		/// <summary>
		/// 移動ボタン画像のセット。
		/// </summary>
		private void setViewImg()
		{
			//通常時には左選択の画像
			this.button_SrchTxt.IsSelected = false;
			// All three flags are cleared before one is set, so for a known view exactly one
			// button shows as selected.
			this.button_Rslt.IsSelected = false;
			this.button_BookMark.IsSelected = false;
			switch ( this.currentView ) {
			case VIEW_SRCHTEXT:
				this.button_SrchTxt.IsSelected = true;
				break;
			case VIEW_SRCHRSLT:
				this.button_Rslt.IsSelected = true;
				break;
			case VIEW_BOOKMARK:
				this.button_BookMark.IsSelected = true;
				break;
			}
		}

		/// <summary>
		/// 削除ボタンが押下された場合、選択している項目を削除する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_del_Click( object sender, EventArgs e )
		{
			if ( this.listView_History.SelectedIndices.Count == 0 )
				return;

			// 削除確認
			DialogResult r = MessageBox.Show( MsgControl.getInstance().Get( "INFO_CONFIRM_DELETE" ),
				MsgControl.getInstance().Get( "INFO_CONFIRM_DEL_TITLE" ), MessageBoxButtons.YesNo );
			if ( r == DialogResult.No )
				return;

			// The Tag, not the row index, identifies the store entry, because the visible order
			// can differ from the list order after sorting.
			int index = int.Parse( this.listView_History.Items[this.listView_History.SelectedIndices[0]].Tag.ToString() );

			// 履歴を削除する
			switch ( this.currentView ) {
			case VIEW_SRCHTEXT:	// 検索条件履歴から指定された条件を削除する
				SrchTextHist.getInstance().clearSrchTxt( index );
				break;
			case VIEW_SRCHRSLT:	// 検索結果履歴から指定された条件を削除する
				SrchRsltHist.getInstance().clearSrchRslt( index );
				break;
			case VIEW_BOOKMARK:	// ブックマークから指定された条件を削除する
				BookMarkInfo.getInstance().clearBookMark( index );
				break;
			}

			// Rebuilding is required because deleting shifts later list positions. For example,
			// after removing position 2 of 5, the entries that had Tags 3 and 4 now sit at
			// positions 2 and 3.
			this.makeHistList();
			this.button_del.Enabled = false;
		}

		/// <summary>
		/// 列見出しクリック時のソート処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_History_ColumnClick( object sender, ColumnClickEventArgs e )
		{
			// Only the column changes; the sort order stays whatever was last set, which is
			// descending after any switch to the result or bookmark view.
			this.listViewItemSorter.Column = e.Column;
			this.listView_History.Sort();
		}

		/// <summary>
		/// Escapeで画面を閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HistoryWindow_KeyDown( object sender, KeyEventArgs e )
		{
			// The designer sets KeyPreview to true, so the form receives Escape even when a child
			// control has focus.
			switch ( e.KeyCode ) {
			case Keys.Escape:
				this.Close();
				break;

			}
		}

		//-------------------------------------------------------------
		// タブ移動順の設定

		/// <summary>
		/// リストのタブ移動順を設定する
		/// </summary>
		private void initTabList()
		{
			// Tab order runs in a ring: SrchTxt, Rslt, BookMark, the list, del, then back to
			// SrchTxt. Left and right arrows cycle among the three tab buttons only, so right from
			// BookMark wraps to SrchTxt.
			this.button_SrchTxt.TabNext = this.button_Rslt;
			this.button_SrchTxt.TabPrev = this.button_del;
			this.button_SrchTxt.KeyRight = this.button_Rslt;
			this.button_SrchTxt.KeyLeft = this.button_BookMark;
			this.button_Rslt.TabNext = this.button_BookMark;
			this.button_Rslt.TabPrev = this.button_SrchTxt;
			this.button_Rslt.KeyRight = this.button_BookMark;
			this.button_Rslt.KeyLeft = this.button_SrchTxt;
			this.button_BookMark.TabNext = this.listView_History;
			this.button_BookMark.TabPrev = this.button_Rslt;
			this.button_BookMark.KeyRight = this.button_SrchTxt;
			this.button_BookMark.KeyLeft = this.button_Rslt;
			this.listView_History.TabNext = this.button_del;
			this.listView_History.TabPrev = this.button_BookMark;
			this.button_del.TabNext = this.button_SrchTxt;
			this.button_del.TabPrev = this.listView_History;
		}

		/// <summary>
		/// Brings the window forward and clears the TopMost flag set in
		/// listView_History_SelectedIndexChanged.
		/// </summary>
		public void activateHistory()
		{
			this.Activate();
			this.TopMost = false;
		}

		/// <summary>
		/// ウィンドウメッセージを受信する
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc( ref Message m )
		{

			// For WM_COPYDATA, LParam points to a COPYDATASTRUCT whose lpData is read as a
			// null-terminated UTF-16 string and passed to execNewWindow; this message is not
			// passed on to the base handler. Every other message goes to base.WndProc.
			switch ( m.Msg ){
			case WM_COPYDATA:
				// 新しいウィンドウを開く
				NewWindowMessage.COPYDATASTRUCT newW = ( NewWindowMessage.COPYDATASTRUCT )Marshal.PtrToStructure(
					m.LParam, typeof( NewWindowMessage.COPYDATASTRUCT ) );
				this.execNewWindow( Marshal.PtrToStringUni( newW.lpData ) );
				break;
			default:
				// メッセージをデフォルト処理へ送る
				base.WndProc( ref m );
				break;
			}
		}
	}
}
