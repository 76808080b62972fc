 /*
  * Lets the user pick dictionaries from a list and returns the picked file names. The constructor
  * fills an owner-drawn list view with one row per contents entry, in the same order, each row's
  * Tag holding that entry's osw file name, then preselects rows whose Tag matches a passed-in
  * name. The selection can be changed by hand or replaced by a combo-box preset. OK, Enter or a
  * double-click copies the selected Tags into SelectedOswFiles and sets IsUpdate before closing;
  * Cancel or Escape close with IsUpdate false and the list empty.
  */
 using System;
 using System.Collections.Generic;
 using System.Windows.Forms;
 using JETKW_NAME_SPACE;
 using System.Drawing;

 namespace OneSwingViewer
 {
     public partial class SelectDic : Form
     {
         private const String DIC_NAME = "DicName";
         /// <summary>
         /// Filled only on confirm; the constructor's parameter of the same name is a separate list
         /// used only for preselection.
         /// </summary>
         private List<String> selectedOswFiles = new List<string>();

         public bool IsUpdate
         {
             get { return isUpdate; }
         }

         public List<String> SelectedOswFiles
         {
             get { return selectedOswFiles; }
         }

         /// <summary>
         /// Row i of the list view stands for contents[i], which selectCategory relies on, so this
         /// list must not change while the form is open.
         /// </summary>
         List<CContent> contents;    // 用語集に登録されている用語
         private bool isUpdate;

         /* コンストラクタ */
         public SelectDic(List<CContent> contents, List<String> selectedOswFiles)
         {
             InitializeComponent();

             this.contents = contents;

             listView_contents.HeaderStyle = ColumnHeaderStyle.None;

             setContents(contents);                  // 用語集をリストに表示
             // Must follow setContents because it matches against existing rows' Tags; names
             // without a row are ignored, and a name shared by several rows selects each of them.
             selectItems(selectedOswFiles);          // 引き継いだものを選択状態に
         }

         /* 用語集を選択状態にする */
         private void selectItems(List<string> selectedOswFiles)
         {
             for (int i = 0; i < listView_contents.Items.Count; i++)
             {
                 String oswFileName = (String)listView_contents.Items[i].Tag;
                 foreach (String fileName in selectedOswFiles)
                 {
                     if (oswFileName.Equals(fileName)) listView_contents.Items[i].Selected = true;
                 }
             }
         }

         /* 用語集をリストに表示 */
         private void setContents(List<CContent> contents)
         {
             for (int i = 0; i < contents.Count; i++)
             {
                 ListViewItem item = new ListViewItem(DIC_NAME);
                 item.Text = contents[i].getBookname();
                 item.Name = DIC_NAME;
                 item.Tag = contents[i].getOswFileName();
                 listView_contents.Items.Add(item);
             }
         }

         private void listView_contents_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
         {
             Brush backgroundBrush;             // 背景ブラシ
             // OwnerDraw is on, so rows are painted here: selected rows get the highlight colour
             // and a focus rectangle, others alternate by index, row 0 white, row 1 azure, row 2
             // white.
             if (listView_contents.SelectedIndices.IndexOf(e.ItemIndex) != -1)
             {
                 // 選択アイテムの背景色
                 backgroundBrush = new SolidBrush(SystemColors.Highlight);
                 e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                 e.DrawFocusRectangle(e.Item.Bounds);
                 backgroundBrush.Dispose();
             }
             else
             {
                 // 通常アイテムの背景色
                 if (e.ItemIndex % 2 == 0)
                 {
                     // 偶数行
                     e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                 }
                 else
                 {
                     // 奇数行
                     e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
                 }
             }

             // テキスト描画色
             SolidBrush textBrush;
             if (listView_contents.SelectedIndices.IndexOf(e.ItemIndex) != -1)
             {
                 // 選択アイテムのテキスト色
                 textBrush = new SolidBrush(SystemColors.HighlightText);
             }
             else
             {
                 // 通常アイテムのテキスト色
                 textBrush = new SolidBrush(SystemColors.WindowText);
             }

             // テキスト描画アイテム表示位置
             Rectangle bounds;
             StringFormat sf;
             switch (e.ColumnIndex)
             {
                 case 0:
                     // 入力情報
                     bounds = e.Bounds;
                     // Moves the text 2 pixels down; only column 0 exists, so nothing else is
                     // drawn.
                     bounds.Y += 2;
                     // 表示フォーマット
                     sf = StringFormat.GenericDefault;
                     // 折り返さないように設定
                     sf.FormatFlags = StringFormatFlags.NoWrap;
                     // テキストを表示
                     e.Graphics.DrawString(e.SubItem.Text, listView_contents.Font, textBrush, bounds, sf);
                     break;
             }
         }

         /// <summary>
         /// Keeps the single column as wide as the client area, including after a scroll bar
         /// appears.
         /// </summary>
         private void listView_contents_ClientSizeChanged(object sender, EventArgs e)
         {
             // 項目幅を拡張してクライアント領域を埋める
             listView_contents.Columns[0].Width = listView_contents.ClientRectangle.Width;
         }


         private void button_cancel_Click(object sender, EventArgs e)
         {
             /* 何も行わずに本窓を閉じる */
             Close();
         }

         private void button_ok_Click(object sender, EventArgs e)
         {
             /* 選択状態のoswファイルを取得する */
             setOswFiles();
             // Even with no row selected this counts as an update, leaving SelectedOswFiles empty.
             isUpdate = true;
             Close();
         }

         /* 選択状態のoswファイルをメンバにセットする */
         private void setOswFiles()
         {
             // Appends in row order, which is contents order, not the order in which rows were
             // clicked.
             for (int i = 0; i < listView_contents.Items.Count; i++)
             {
                 if (listView_contents.Items[i].Selected) this.selectedOswFiles.Add((String)listView_contents.Items[i].Tag);
             }
         }

         private void button_exec_Click(object sender, EventArgs e)
         {
             // Clearing first makes a preset replace the current selection: index 0 then selects
             // all, 1 to 4 select one category each, and 5 or no choice (-1) leave nothing
             // selected.
             selectOrReleaseAll(false);
             switch (comboBox_selectOption.SelectedIndex)
             {
                 case 0: selectOrReleaseAll(true); break;
                 case 1: selectCategory(DICKINDCATEGORY.KOKUGO); break;
                 case 2: selectCategory(DICKINDCATEGORY.EIGO); break;
                 case 3: selectCategory(DICKINDCATEGORY.GAIKOKUGO); break;
                 case 4: selectCategory(DICKINDCATEGORY.HYAKKA); break;
                 case 5: break;
                 // その他は無し
             }
         }

         /* 全項目の選択or解除 */
         private void selectOrReleaseAll(bool isSelect)
         {
             foreach (ListViewItem item in listView_contents.Items)
             {
                 item.Selected = isSelect;
             }
         }

         /* カテゴリで絞込みを行う */
         private void selectCategory(DICKINDCATEGORY category)
         {
             // Each row whose entry's osw file name appears in the returned list is selected,
             // stopping at the first match; row i is the row for contents[i] because rows were
             // added in that order.
             List<String> oswFilesInCategory = DicKindControl.getInstance().getOswListInCategory(this.contents, category);
             for(int i=0; i<contents.Count; i++){
                 foreach(String oswFile in oswFilesInCategory){
                     if (oswFile.Equals(contents[i].getOswFileName()))
                     {
                         listView_contents.Items[i].Selected = true;
                         break;
                     }
                 }
             }
         }

         /// <summary>
         /// KeyPreview is on, so these keys reach the form before the focused control: Escape acts
         /// as Cancel, Enter as OK.
         /// </summary>
         private void SelectDic_KeyDown(object sender, KeyEventArgs e)
         {
             switch(e.KeyCode){
                 case Keys.Escape: this.Close(); break;
                 case Keys.Enter: button_ok_Click(sender, e); break;
             }
         }

         /// <summary>
         /// Confirms like OK, using the rows selected when the double-click happens.
         /// </summary>
         private void listView_contents_DoubleClick(object sender, EventArgs e)
         {
             /* 選択状態のoswファイルを取得する */
             setOswFiles();
             isUpdate = true;
             Close();
         }
     }
 }
