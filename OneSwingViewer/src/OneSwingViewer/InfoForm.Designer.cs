namespace OneSwingViewer
{
    partial class InfoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoForm));
            this.btnOk = new ButtonExtWithoutFocusQue();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pctInsp = new System.Windows.Forms.PictureBox();
            this.pctTelsalix = new System.Windows.Forms.PictureBox();
            this.pctOneSwing = new System.Windows.Forms.PictureBox();
            this.lblEnginVer = new System.Windows.Forms.Label();
            this.lblEnginName = new System.Windows.Forms.Label();
            this.lblTelsalix = new System.Windows.Forms.Label();
            this.lblAppVer = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDicInfo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctInsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTelsalix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOneSwing)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("ＭＳ ゴシック", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(166, 293);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "O K";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pctInsp);
            this.panel1.Controls.Add(this.pctTelsalix);
            this.panel1.Controls.Add(this.pctOneSwing);
            this.panel1.Controls.Add(this.lblEnginVer);
            this.panel1.Controls.Add(this.lblEnginName);
            this.panel1.Controls.Add(this.lblTelsalix);
            this.panel1.Controls.Add(this.lblAppVer);
            this.panel1.Controls.Add(this.lblAppName);
            this.panel1.Location = new System.Drawing.Point(277, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 286);
            this.panel1.TabIndex = 9;
            // 
            // pctInsp
            // 
            this.pctInsp.Image = global::OneSwingViewer.Properties.Resources.INSPIR02_21;
            this.pctInsp.Location = new System.Drawing.Point(-249, 193);
            this.pctInsp.Name = "pctInsp";
            this.pctInsp.Size = new System.Drawing.Size(265, 64);
            this.pctInsp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctInsp.TabIndex = 16;
            this.pctInsp.TabStop = false;
            // 
            // pctTelsalix
            // 
            this.pctTelsalix.Image = global::OneSwingViewer.Properties.Resources.TELSALIX_LOGO;
            this.pctTelsalix.InitialImage = global::OneSwingViewer.Properties.Resources.TELSALIX_LOGO;
            this.pctTelsalix.Location = new System.Drawing.Point(31, 30);
            this.pctTelsalix.Name = "pctTelsalix";
            this.pctTelsalix.Size = new System.Drawing.Size(132, 42);
            this.pctTelsalix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctTelsalix.TabIndex = 15;
            this.pctTelsalix.TabStop = false;
            // 
            // pctOneSwing
            // 
            this.pctOneSwing.Image = ((System.Drawing.Image)(resources.GetObject("pctOneSwing.Image")));
            this.pctOneSwing.InitialImage = ((System.Drawing.Image)(resources.GetObject("pctOneSwing.InitialImage")));
            this.pctOneSwing.Location = new System.Drawing.Point(149, 118);
            this.pctOneSwing.Name = "pctOneSwing";
            this.pctOneSwing.Size = new System.Drawing.Size(91, 44);
            this.pctOneSwing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctOneSwing.TabIndex = 14;
            this.pctOneSwing.TabStop = false;
            // 
            // lblEnginVer
            // 
            this.lblEnginVer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblEnginVer.Location = new System.Drawing.Point(-209, 170);
            this.lblEnginVer.Name = "lblEnginVer";
            this.lblEnginVer.Size = new System.Drawing.Size(290, 20);
            this.lblEnginVer.TabIndex = 13;
            this.lblEnginVer.Text = "label5";
            this.lblEnginVer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblEnginName
            // 
            this.lblEnginName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblEnginName.Location = new System.Drawing.Point(-265, 139);
            this.lblEnginName.Name = "lblEnginName";
            this.lblEnginName.Size = new System.Drawing.Size(290, 40);
            this.lblEnginName.TabIndex = 12;
            this.lblEnginName.Text = "Powered by Inspirium 辞書検索ライブラリ FUJITSU LIMITED.";
            this.lblEnginName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTelsalix
            // 
            this.lblTelsalix.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTelsalix.Location = new System.Drawing.Point(-252, 13);
            this.lblTelsalix.Name = "lblTelsalix";
            this.lblTelsalix.Size = new System.Drawing.Size(290, 20);
            this.lblTelsalix.TabIndex = 11;
            this.lblTelsalix.Text = "©2009 Example Corporation";
            this.lblTelsalix.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAppVer
            // 
            this.lblAppVer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblAppVer.Location = new System.Drawing.Point(-259, -35);
            this.lblAppVer.Name = "lblAppVer";
            this.lblAppVer.Size = new System.Drawing.Size(290, 20);
            this.lblAppVer.TabIndex = 10;
            this.lblAppVer.Text = "label2";
            this.lblAppVer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(-252, -67);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(290, 20);
            this.lblAppName.TabIndex = 9;
            this.lblAppName.Text = "ONESWING Viewer for Windows";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblDicInfo);
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(229, 275);
            this.panel2.TabIndex = 10;
            // 
            // lblDicInfo
            // 
            this.lblDicInfo.AutoSize = true;
            this.lblDicInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicInfo.Location = new System.Drawing.Point(0, 11);
            this.lblDicInfo.Name = "lblDicInfo";
            this.lblDicInfo.Size = new System.Drawing.Size(56, 18);
            this.lblDicInfo.TabIndex = 1;
            this.lblDicInfo.Text = "ああああ";
            // 
            // InfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(762, 330);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Click += new System.EventHandler(this.InfoForm_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InfoForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctInsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTelsalix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOneSwing)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private ButtonExtWithoutFocusQue btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctInsp;
        private System.Windows.Forms.PictureBox pctTelsalix;
        private System.Windows.Forms.PictureBox pctOneSwing;
        private System.Windows.Forms.Label lblEnginVer;
        private System.Windows.Forms.Label lblEnginName;
        private System.Windows.Forms.Label lblTelsalix;
        private System.Windows.Forms.Label lblAppVer;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblDicInfo;
    }
}
