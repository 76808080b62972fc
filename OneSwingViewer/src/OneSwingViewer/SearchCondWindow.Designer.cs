namespace OneSwingViewer
{
    partial class SearchCondWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を。インスタンス変数の参照を破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCondWindow));
            this.button_ok = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.button_cancel = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.listView_srchCond = new System.Windows.Forms.ListView();
            this.CondName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label_info = new System.Windows.Forms.Label();
            this.button_def = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.button_del = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.button_save = new OneSwingViewer.ButtonExtWithoutFocusQue();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // listView_srchCond
            // 
            resources.ApplyResources(this.listView_srchCond, "listView_srchCond");
            this.listView_srchCond.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CondName});
            this.listView_srchCond.FullRowSelect = true;
            this.listView_srchCond.HideSelection = false;
            this.listView_srchCond.MultiSelect = false;
            this.listView_srchCond.Name = "listView_srchCond";
            this.listView_srchCond.OwnerDraw = true;
            this.listView_srchCond.ShowItemToolTips = true;
            this.listView_srchCond.UseCompatibleStateImageBehavior = false;
            this.listView_srchCond.View = System.Windows.Forms.View.Details;
            this.listView_srchCond.ClientSizeChanged += new System.EventHandler(this.listView_srchCond_ClientSizeChanged);
            this.listView_srchCond.SelectedIndexChanged += new System.EventHandler(this.listView_srchCond_SelectedIndexChanged);
            this.listView_srchCond.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_srchCond_DrawSubItem);
            // 
            // CondName
            // 
            resources.ApplyResources(this.CondName, "CondName");
            // 
            // label_info
            // 
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.Name = "label_info";
            // 
            // button_def
            // 
            resources.ApplyResources(this.button_def, "button_def");
            this.button_def.Name = "button_def";
            this.button_def.UseVisualStyleBackColor = true;
            this.button_def.Click += new System.EventHandler(this.button_def_Click);
            // 
            // button_del
            // 
            resources.ApplyResources(this.button_del, "button_del");
            this.button_del.Name = "button_del";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // button_save
            // 
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.Name = "button_save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // SearchCondWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_del);
            this.Controls.Add(this.button_def);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.listView_srchCond);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SearchCondWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.SearchCondWindow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchCondWindow_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private ButtonExtWithoutFocusQue button_ok;
        private ButtonExtWithoutFocusQue button_cancel;
        private System.Windows.Forms.ListView listView_srchCond;
        private System.Windows.Forms.ColumnHeader CondName;
        private System.Windows.Forms.Label label_info;
        private ButtonExtWithoutFocusQue button_def;
        private ButtonExtWithoutFocusQue button_del;
        private ButtonExtWithoutFocusQue button_save;
    }
}
