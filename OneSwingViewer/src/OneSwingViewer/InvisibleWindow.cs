/*
 * A borderless, almost transparent form (opacity 0.01) that stays out of the taskbar and, when
 * clicked, brings the SearchingWindow handed to it to the front. The caller must assign
 * SearchingWindow before any click reaches the form, because the click handler uses that reference
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace OneSwingViewer
{
    /// <summary>
    /// Liaise用の不可視ウインドウ
    /// </summary>
    public class InvisibleWindow : System.Windows.Forms.Form
    {
        private SearchingWindow searchingWindow;

        #region コンポーネントの設定

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion コンポーネントの設定

        #region プロパティ

        /// <summary>
        /// Write-only: the form keeps this reference only so that it can activate that window on a
        /// click.
        /// </summary>
        public SearchingWindow SearchingWindow
        {
            set { this.searchingWindow = value; }
        }

        #endregion プロパティ

        #region メンバ関数

        public InvisibleWindow()
        {
            InitializeComponent();
        }

        #endregion メンバ関数

        #region イベント

        private void UnvisibleWindow_Click(object sender, System.EventArgs e)
        {
            // Activation goes to the stored window, not to this form, which has no visible content
            // of its own.
            searchingWindow.Activate();
        }

        #endregion イベント

        #region コンポーネント

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // InvisibleWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 263);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InvisibleWindow";
            this.Opacity = 0.01;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "InvisibleWindow";
            this.Click += new System.EventHandler(this.UnvisibleWindow_Click);
            this.ResumeLayout(false);
        }

        #endregion コンポーネント
    }
}
