namespace OneSwingViewer
{
    partial class SearchingWindow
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchingWindow));
            this.picture = new System.Windows.Forms.PictureBox();
            this.stop = new OneSwingViewer.ButtonExt();
            this.timer_wait = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.BackColor = System.Drawing.Color.Transparent;
            this.picture.Image = global::OneSwingViewer.Properties.Resources.progress01;
            this.picture.Location = new System.Drawing.Point(89, 19);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(67, 67);
            this.picture.TabIndex = 1;
            this.picture.TabStop = false;
            // 
            // stop
            // 
            this.stop.BackColor = System.Drawing.Color.Transparent;
            this.stop.DefaultImgName = "rSearch_01_o";
            this.stop.FlatAppearance.BorderSize = 0;
            this.stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stop.FocusImgName = "rSearch_01_o";
            this.stop.ForeColor = System.Drawing.Color.White;
            this.stop.Image = ((System.Drawing.Image)(resources.GetObject("stop.Image")));
            this.stop.IsFocus = null;
            this.stop.IsSelected = false;
            this.stop.KeyLeft = null;
            this.stop.KeyRight = null;
            this.stop.Location = new System.Drawing.Point(94, 102);
            this.stop.Name = "stop";
            this.stop.NotifyFocus = null;
            this.stop.SelectImgName = "rSearch_01_a";
            this.stop.Size = new System.Drawing.Size(55, 25);
            this.stop.TabIndex = 0;
            this.stop.TabNext = null;
            this.stop.TabPrev = null;
            this.stop.Text = "Stop";
            this.stop.UseVisualStyleBackColor = false;
            this.stop.Click += new System.EventHandler(this.stop_Click);
            // 
            // timer_wait
            // 
            this.timer_wait.Tick += new System.EventHandler(this.timer_wait_Tick);
            // 
            // SearchingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(242, 150);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.stop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchingWindow";
            this.Opacity = 0.7D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SearchingWindow";
            this.Deactivate += new System.EventHandler(this.SearchingWindow_Deactivate);
            this.Activated += new System.EventHandler(this.SearchingWindow_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchingWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ButtonExt stop;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.Timer timer_wait;
    }
}
