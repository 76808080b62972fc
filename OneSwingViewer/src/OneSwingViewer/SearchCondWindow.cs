/*
 * Lets the user manage saved search conditions. It works on a copy of the stored list and shows
 * each entry as one owner-drawn row with a tooltip. The user can save the current condition under
 * a new name, delete an entry, or toggle which entry is the default. The rows are rebuilt from
 * conds after every change, so row index i always refers to conds[i], and the drawing and button
 * handlers rely on that. OK writes the whole working list back to SearchCondControl, then applies
 * and closes on the selected entry if the uninstall check allows. Cancel or Escape closes without
 * writing anything back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using JETKW_NAME_SPACE;
using System.Threading;
using System.Xml.Serialization;
using System.Drawing.Text;

namespace OneSwingViewer
{
    public partial class SearchCondWindow : Form
    {
        /// <summary>
        /// Used as the item's initial text and as its Name; the text is then replaced by the
        /// setting name.
        /// </summary>
        private const String COND_NAME = "CondName";

        /// <summary>
        /// Working copy of the saved conditions, in the same order as the list view rows.
        /// </summary>
        private List<SearchCondInfo> conds;

        /// <summary>
        /// Supplied by the owner: returns the currently active search condition, which Save stores
        /// under a new name.
        /// </summary>
        public GetSearchCondHandler getSrchCond;
        /// <summary>
        /// Supplied by the owner: applies the entry chosen with OK.
        /// </summary>
        public SetSearchCondHandler setSrchCond;
        /// <summary>
        /// Supplied by the owner: given an entry's book list, returning true keeps the window open
        /// instead of applying the entry.
        /// </summary>
        public IsUnInstallHandler isUnInstall;

        private FocusControl fCtrl = new FocusControl();

        private bool isUpdate;

        /// <summary>
        /// Source of the contents list used to turn stored book names into display names for the
        /// tooltips.
        /// </summary>
        private CDicAccess cda;

        public bool IsUpdate
        {
            get{ return isUpdate; }
        }

        public SearchCondWindow( CDicAccess pCda )
        {
            InitializeComponent();

            cda = pCda;

            // 検索条件設定を設定値から取得
            conds = new List<SearchCondInfo>();
            // Copied into a separate list, so additions, removals and the default mark reach the
            // stored settings only when OK passes the list to set().
            foreach( SearchCondInfo conditionSet in SearchCondControl.getInstance().get() )
            {
                conds.Add(conditionSet.copy());
            }

            // The single column has no header; its width is kept equal to the client width
            // instead.
            listView_srchCond.HeaderStyle = ColumnHeaderStyle.None;

            // 前回起動時の検索条件設定の表示
            setSearchCond();
        }

        /// <summary>
        /// Appends one row per entry to the list view, so callers that rebuild must clear Items
        /// first or the rows would be duplicated. It ends by fitting the column to the current
        /// client width.
        /// </summary>
        private void setSearchCond ()
        {
            if ( conds == null )
            {
                return;
            }
            for( int i=0; i<conds.Count; i++ )
            {
                ListViewItem condition = new ListViewItem( COND_NAME );
                condition.Text = conds[i].SettingName;
                condition.Name = COND_NAME;
                // The tooltip is built once per row here, so it changes only when the list is
                // rebuilt.
                condition.ToolTipText = createToolTipText(i);

                listView_srchCond.Items.Add( condition );
            }
            
            listView_srchCond_ClientSizeChanged( listView_srchCond, EventArgs.Empty );
        }

        /// <summary>
        /// Builds the row tooltip: a Selected Books heading with one space-indented book name per
        /// line, a blank line, a Search Condition heading with the view-mode message, and an
        /// Incremental Search line when that flag is set. Headings are English only when the UI
        /// culture name starts with "en", as "en-US" does; otherwise they are Japanese.
        /// </summary>
        private String createToolTipText( int condIndex )
        {
            StringBuilder sb = new StringBuilder();

            // 選択書籍
            List<String> selectedOswNameList = SearchCondControl.getSelectedOswNameList(cda.ContentsList, conds[condIndex].SelectedOswNameList);
            // Stored book names are resolved against cda.ContentsList and turned into indexes, so
            // the names shown come from the current contents list.
            List<int> selIndexList = SearchCondControl.getIndexFromOswNameList( cda.ContentsList, selectedOswNameList );
            if ( Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" ) )
            {
                sb.Append("Selected Books").Append("\n");
            }
            else
            {
                sb.Append("選択書籍").Append("\n");
            }
            for ( int i = 0; i < selIndexList.Count; i++ )
            {
                sb.Append( " " );
                sb.Append(cda.ContentsList[selIndexList[i]].getBookname());
                sb.Append( "\n" );
            }
            sb.Append( "\n" );

            // 検索条件
            if ( Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" ) )
            {
                sb.Append("Search Condition").Append("\n").Append(" ");
            }
            else
            {
                sb.Append("検索条件").Append("\n").Append(" ");
            }

            // A ViewCond outside these five cases adds no text, leaving the line under the heading
            // with only its leading space.
            switch ( conds[condIndex].ViewCond )
            {
                case SEARCHCONDITION.HEAD_WORD:
                    sb.Append( MsgControl.getInstance().Get("HEAD_WORD_SEARCH") );
                    break;

                case SEARCHCONDITION.FULL_TEXT:
                    sb.Append( MsgControl.getInstance().Get("FULL_TEXT_SEARCH") );
                    break;

                case SEARCHCONDITION.DETAIL:
                    sb.Append( MsgControl.getInstance().Get("DETAIL_SEARCH") );
                    break;

                case SEARCHCONDITION.COLOR_MENU:
                    sb.Append( MsgControl.getInstance().Get("COLOR_MENU") );
                    break;

                case SEARCHCONDITION.INDEX:
                    sb.Append( MsgControl.getInstance().Get("INDEX_SEARCH") );
                    break;
            }
            sb.Append( "\n" ).Append( "\n" );

            if ( conds[condIndex].IsIncremental )
            {
                if ( Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" ) )
                {
                    sb.Append("Incremental Search").Append("\n");
                }
                else
                {
                    sb.Append("インクリメンタルサーチ").Append("\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Owner-draw handler: the selected row is filled with the highlight color and gets a focus
        /// rectangle. Other rows alternate White for even indexes and Azure for odd ones, so rows 0
        /// and 2 are white and row 1 is azure.
        /// </summary>
        private void listView_srchCond_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            SolidBrush drawBrush;

            // 選択されている項目を指すインデックスが-1かどうか
            if( listView_srchCond.SelectedIndices.IndexOf( e.ItemIndex ) != -1 )
            {
                SolidBrush backBrush = new SolidBrush(SystemColors.Highlight);
                e.Graphics.FillRectangle( backBrush, e.Bounds );
                e.DrawFocusRectangle( e.Item.Bounds );
                backBrush.Dispose();
                drawBrush = new SolidBrush(SystemColors.HighlightText);
            }
            else
            {
                if ( e.ItemIndex % 2 == 0 )
                {
                    e.Graphics.FillRectangle( new SolidBrush(Color.White), e.Bounds );
                }
                else
                {
                    e.Graphics.FillRectangle( new SolidBrush(Color.Azure), e.Bounds );
                }
                drawBrush = new SolidBrush(SystemColors.WindowText);
            }

            // 文字列の表示位置を2ピクセル下げる
            Rectangle strRect = e.Bounds;
            strRect.Y += 2;

            switch(e.ColumnIndex)
            {
                case 0:
                    StringBuilder strBuf = new StringBuilder(e.SubItem.Text);
                    Font drawFont = listView_srchCond.Font;
                    // Relies on the rows being built from conds in the same order.
                    SearchCondInfo condInfo = conds[e.ItemIndex];

                    // 既定の設定であれば太字表示を行う
                    if( condInfo != null && condInfo.IsDefault )
                    {
                        if ( Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" ) )
                        {
                            strBuf.Append( "(Default)" );
                        }
                        else
                        {
                            strBuf.Append( "（既定）" );
                        }
                        // The default entry gets a suffix and a bold font of the same family and
                        // size.
                        drawFont = new Font( drawFont.FontFamily, drawFont.Size, FontStyle.Bold, GraphicsUnit.Pixel );
                    }

                    StringFormat fmt = StringFormat.GenericDefault;
                    // NoWrap keeps a long name on one line within the row bounds.
                    fmt.FormatFlags = StringFormatFlags.NoWrap;

                    e.Graphics.DrawString(strBuf.ToString(), drawFont, drawBrush, strRect, fmt);
                    break;
            }
        }

        private void listView_srchCond_ClientSizeChanged(object sender, EventArgs e)
        {
            // Makes the only column span the whole client area, so the row fill and text use the
            // full width.
            listView_srchCond.Columns[0].Width = listView_srchCond.ClientRectangle.Width;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles the default flag on the selected entry and clears it on every other entry, so at
        /// most one entry is default. Example: with entry 1 as the default, selecting 1 clears all
        /// flags, while selecting 2 makes 2 the default and clears 1.
        /// </summary>
        private void button_def_Click(object sender, EventArgs e)
        {
            if( listView_srchCond.SelectedIndices.Count != 0)
            {
                for( int i=0; i<listView_srchCond.Items.Count; i++ )
                {
                    if( listView_srchCond.SelectedIndices[0] == i )
                    {
                        if( conds[i].IsDefault )
                        {
                            conds[i].IsDefault = false;
                        }
                        else
                        {
                            conds[i].IsDefault = true;
                        }
                    }
                    else
                    {
                        conds[i].IsDefault = false;
                    }
                }

                // Redraws the rows so the bold default mark follows the change.
                listView_srchCond.Refresh();
            }
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            // 未選択の場合は終了
            if( listView_srchCond.SelectedIndices.Count == 0 )
            {
                return;
            }

            // リストを削除して描画を更新する
            conds.RemoveAt( listView_srchCond.SelectedIndices[0] );
            listView_srchCond.Items.Clear();
            setSearchCond();

            // The rebuild leaves no row selected, so the buttons that need a selection are
            // disabled.
            button_def.Enabled = false;
            button_del.Enabled = false;
        }

        /// <summary>
        /// Asks for a name, and an empty or cancelled input stores nothing. Otherwise the owner's
        /// current condition is added under that name, with no check for duplicate names, and the
        /// rows are rebuilt. The dialog is disposed on every path.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            InputBox frm = new InputBox();

            try
            {
                frm.Text = MsgControl.getInstance().Get("INFO_SRCHCOND_SET_TITLE");
                frm.Msg = MsgControl.getInstance().Get("INFO_SRCHCOND_SET_MSG");

                frm.ShowDialog(this);

                // 入力を行わずダイアログを閉じた場合は終了
                if(string.IsNullOrEmpty( frm.InputText ))
                {
                    return;
                }

                // 検索条件を取得
                SearchCondInfo info = getSrchCond();
                // 自らを既定にはしない
                info.IsDefault = false;
                // 入力された文字列を検索設定名に登録する
                info.SettingName = frm.InputText;

                // 検索条件を保存設定に追加
                conds.Add( info );

                // 検索条件設定のリスト表示を更新
                listView_srchCond.Items.Clear();
                setSearchCond();
            }
            finally
            {
                frm.Dispose();
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Writes the whole working list back first, so deletions, additions and default
            // changes are kept even when no row is selected or the uninstall check keeps the
            // window open.
            SearchCondControl.getInstance().set( conds );

            if( listView_srchCond.SelectedIndices.Count != 0 )
            {
                SearchCondInfo info = conds[ listView_srchCond.SelectedIndices[0] ];

                // 図書アンインストールチェック
                if ( !isUnInstall( info.SrchOswNameList ) )
                {
                    // 検索範囲を更新する
                    setSrchCond( info );
                    // Closes only after the chosen entry has been applied.
                    Close();
                }
            }
        }

        /// <summary>
        /// Default and Delete act on the selected row, so they are enabled only while one exists.
        /// </summary>
        private void listView_srchCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( listView_srchCond.SelectedItems.Count == 0 )
            {
                button_def.Enabled = false;
                button_del.Enabled = false;
            }
            else
            {
                button_def.Enabled = true;
                button_del.Enabled = true;
            }
        }

        private void SearchCondWindow_Shown(object sender, EventArgs e)
        {
            // Gives the list focus so the arrow keys move the selection at once.
            listView_srchCond.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control: Escape closes
        /// without saving, and Enter acts as OK.
        /// </summary>
        private void SearchCondWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;

                case Keys.Enter:
                    this.button_ok_Click( sender, e );
                    break;
            }
        }
    }
}
