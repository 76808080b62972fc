namespace OneSwingViewer
{
	partial class HistoryWindow
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ButtonExt button_SrchTxt;
		private ButtonExt button_Rslt;
		private ButtonExt button_BookMark;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.Panel panel_footer;
		private ButtonExt button_del;
		private ListViewExt listView_History;
		private System.Windows.Forms.ColumnHeader title;
		private System.Windows.Forms.ColumnHeader book;
		private System.Windows.Forms.ColumnHeader date;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( HistoryWindow ) );
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.panel_footer = new System.Windows.Forms.Panel();
			this.button_BookMark = new ButtonExt();
			this.button_Rslt = new ButtonExt();
			this.button_SrchTxt = new ButtonExt();
			this.button_del = new ButtonExt();
			this.title = new System.Windows.Forms.ColumnHeader();
			this.book = new System.Windows.Forms.ColumnHeader();
			this.date = new System.Windows.Forms.ColumnHeader();
			this.listView_History = new ListViewExt();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.panel_footer.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			resources.ApplyResources( this.splitContainer, "splitContainer" );
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add( this.button_BookMark );
			this.splitContainer.Panel1.Controls.Add( this.button_Rslt );
			this.splitContainer.Panel1.Controls.Add( this.button_SrchTxt );
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add( this.listView_History );
			this.splitContainer.Panel2.Controls.Add( this.panel_footer );
			// 
			// panel_footer
			// 
			this.panel_footer.Controls.Add( this.button_del );
			resources.ApplyResources( this.panel_footer, "panel_footer" );
			this.panel_footer.Name = "panel_footer";
			// 
			// button_BookMark
			// 
			this.button_BookMark.BackColor = System.Drawing.Color.Transparent;
			this.button_BookMark.DefaultImgName = "selectRL_01_o";
			this.button_BookMark.FlatAppearance.BorderSize = 0;
			this.button_BookMark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_BookMark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.button_BookMark, "button_BookMark" );
			this.button_BookMark.FocusImgName = "selectRL_01_f";
			this.button_BookMark.ForeColor = System.Drawing.Color.White;
			this.button_BookMark.IsFocus = null;
			this.button_BookMark.IsSelected = false;
			this.button_BookMark.KeyLeft = null;
			this.button_BookMark.KeyRight = null;
			this.button_BookMark.Name = "button_BookMark";
			this.button_BookMark.NotifyFocus = null;
			this.button_BookMark.SelectImgName = "selectRL_01_a";
			this.button_BookMark.TabNext = null;
			this.button_BookMark.TabPrev = null;
			this.button_BookMark.UseVisualStyleBackColor = false;
			this.button_BookMark.Click += new System.EventHandler( this.button_BookMark_Click );
			// 
			// button_Rslt
			// 
			this.button_Rslt.BackColor = System.Drawing.Color.Transparent;
			this.button_Rslt.DefaultImgName = "selectM_01_o";
			this.button_Rslt.FlatAppearance.BorderSize = 0;
			this.button_Rslt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_Rslt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.button_Rslt, "button_Rslt" );
			this.button_Rslt.FocusImgName = "selectM_01_f";
			this.button_Rslt.ForeColor = System.Drawing.Color.White;
			this.button_Rslt.IsFocus = null;
			this.button_Rslt.IsSelected = false;
			this.button_Rslt.KeyLeft = null;
			this.button_Rslt.KeyRight = null;
			this.button_Rslt.Name = "button_Rslt";
			this.button_Rslt.NotifyFocus = null;
			this.button_Rslt.SelectImgName = "selectM_01_a";
			this.button_Rslt.TabNext = null;
			this.button_Rslt.TabPrev = null;
			this.button_Rslt.UseVisualStyleBackColor = false;
			this.button_Rslt.Click += new System.EventHandler( this.button_Rslt_Click );
			// 
			// button_SrchTxt
			// 
			this.button_SrchTxt.BackColor = System.Drawing.Color.Transparent;
			this.button_SrchTxt.DefaultImgName = "selectLL_01_o";
			this.button_SrchTxt.FlatAppearance.BorderSize = 0;
			this.button_SrchTxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_SrchTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.button_SrchTxt, "button_SrchTxt" );
			this.button_SrchTxt.FocusImgName = "selectLL_01_f";
			this.button_SrchTxt.ForeColor = System.Drawing.Color.White;
			this.button_SrchTxt.IsFocus = null;
			this.button_SrchTxt.IsSelected = false;
			this.button_SrchTxt.KeyLeft = null;
			this.button_SrchTxt.KeyRight = null;
			this.button_SrchTxt.Name = "button_SrchTxt";
			this.button_SrchTxt.NotifyFocus = null;
			this.button_SrchTxt.SelectImgName = "selectLL_01_a";
			this.button_SrchTxt.TabNext = null;
			this.button_SrchTxt.TabPrev = null;
			this.button_SrchTxt.UseVisualStyleBackColor = false;
			this.button_SrchTxt.Click += new System.EventHandler( this.button_SrchTxt_Click );
			// 
			// button_del
			// 
			resources.ApplyResources( this.button_del, "button_del" );
			this.button_del.BackColor = System.Drawing.Color.Transparent;
			this.button_del.DefaultImgName = "";
			this.button_del.FlatAppearance.BorderSize = 0;
			this.button_del.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.button_del.FocusImgName = "";
			this.button_del.IsFocus = null;
			this.button_del.IsSelected = false;
			this.button_del.KeyLeft = null;
			this.button_del.KeyRight = null;
			this.button_del.Name = "button_del";
			this.button_del.NotifyFocus = null;
			this.button_del.SelectImgName = "";
			this.button_del.TabNext = null;
			this.button_del.TabPrev = null;
			this.button_del.UseVisualStyleBackColor = true;
			this.button_del.Click += new System.EventHandler( this.button_del_Click );
			// 
			// title
			// 
			resources.ApplyResources( this.title, "title" );
			// 
			// book
			// 
			resources.ApplyResources( this.book, "book" );
			// 
			// date
			// 
			resources.ApplyResources( this.date, "date" );
			// 
			// listView_History
			// 
			this.listView_History.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView_History.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
				this.title,
				this.book,
				this.date} );
			resources.ApplyResources( this.listView_History, "listView_History" );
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
			this.listView_History.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler( this.listView_History_DrawColumnHeader );
			this.listView_History.ClientSizeChanged += new System.EventHandler( this.listView_History_ClientSizeChanged );
			this.listView_History.SelectedIndexChanged += new System.EventHandler( this.listView_History_SelectedIndexChanged );
			this.listView_History.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listView_History_ColumnClick );
			this.listView_History.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler( this.listView_History_DrawSubItem );
			// 
			// HistoryWindow
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.splitContainer );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.Name = "HistoryWindow";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.HistoryWindow_KeyDown );
			this.splitContainer.Panel1.ResumeLayout( false );
			this.splitContainer.Panel2.ResumeLayout( false );
			this.splitContainer.ResumeLayout( false );
			this.panel_footer.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
