namespace Installer
{
    partial class InstallerFrm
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
            this.radioButton2_1 = new System.Windows.Forms.RadioButton();
            this.radioButton2_2 = new System.Windows.Forms.RadioButton();
            this.panel0 = new System.Windows.Forms.Panel();
            this.webBrowser0 = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2_1 = new System.Windows.Forms.Panel();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.textBox2_2 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3_1 = new System.Windows.Forms.Label();
            this.textBox3_6 = new InstallerControls.TextBoxBase();
            this.textBox3_5 = new InstallerControls.TextBoxBase();
            this.textBox3_4 = new InstallerControls.TextBoxBase();
            this.textBox3_3 = new InstallerControls.TextBoxBase();
            this.textBox3_2 = new InstallerControls.TextBoxBase();
            this.textBox3_1 = new InstallerControls.TextBoxBase();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6_1 = new System.Windows.Forms.Label();
            this.label6_3 = new System.Windows.Forms.Label();
            this.label6_2 = new System.Windows.Forms.Label();
            this.progressBar6_2 = new System.Windows.Forms.ProgressBar();
            this.progressBar6_1 = new System.Windows.Forms.ProgressBar();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label7_2 = new System.Windows.Forms.Label();
            this.label7_1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5_3 = new System.Windows.Forms.Label();
            this.label5_5 = new System.Windows.Forms.Label();
            this.label5_4 = new System.Windows.Forms.Label();
            this.label5_1 = new System.Windows.Forms.Label();
            this.label5_2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button4_1 = new InstallerControls.ButtonBase();
            this.textBox4_1 = new System.Windows.Forms.TextBox();
            this.label4_1 = new System.Windows.Forms.Label();
            this.InstallFoderSelector = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.button1 = new InstallerControls.ButtonBase();
            this.button3 = new InstallerControls.ButtonBase();
            this.button2 = new InstallerControls.ButtonBase();
            this.panel0.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel2_1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton2_1
            // 
            this.radioButton2_1.AutoSize = true;
            this.radioButton2_1.Location = new System.Drawing.Point(13, 60);
            this.radioButton2_1.Name = "radioButton2_1";
            this.radioButton2_1.Size = new System.Drawing.Size(66, 16);
            this.radioButton2_1.TabIndex = 0;
            this.radioButton2_1.TabStop = true;
            this.radioButton2_1.Text = "同意する";
            this.radioButton2_1.UseVisualStyleBackColor = true;
            this.radioButton2_1.CheckedChanged += new System.EventHandler(this.radioButton2_1_CheckedChanged);
            // 
            // radioButton2_2
            // 
            this.radioButton2_2.AutoSize = true;
            this.radioButton2_2.Location = new System.Drawing.Point(13, 93);
            this.radioButton2_2.Name = "radioButton2_2";
            this.radioButton2_2.Size = new System.Drawing.Size(76, 16);
            this.radioButton2_2.TabIndex = 1;
            this.radioButton2_2.TabStop = true;
            this.radioButton2_2.Text = "同意しない";
            this.radioButton2_2.UseVisualStyleBackColor = true;
            this.radioButton2_2.CheckedChanged += new System.EventHandler(this.radioButton2_2_CheckedChanged);
            // 
            // panel0
            // 
            this.panel0.Controls.Add(this.webBrowser0);
            this.panel0.Location = new System.Drawing.Point(12, 12);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(86, 76);
            this.panel0.TabIndex = 3;
            // 
            // webBrowser0
            // 
            this.webBrowser0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser0.Location = new System.Drawing.Point(0, 0);
            this.webBrowser0.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser0.Name = "webBrowser0";
            this.webBrowser0.ScrollBarsEnabled = false;
            this.webBrowser0.Size = new System.Drawing.Size(86, 76);
            this.webBrowser0.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel2_1);
            this.panel2.Controls.Add(this.textBox2_2);
            this.panel2.Controls.Add(this.radioButton2_1);
            this.panel2.Controls.Add(this.radioButton2_2);
            this.panel2.Location = new System.Drawing.Point(115, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 149);
            this.panel2.TabIndex = 5;
            // 
            // panel2_1
            // 
            this.panel2_1.Controls.Add(this.webBrowser2);
            this.panel2_1.Location = new System.Drawing.Point(127, 47);
            this.panel2_1.Name = "panel2_1";
            this.panel2_1.Size = new System.Drawing.Size(200, 100);
            this.panel2_1.TabIndex = 1;
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Location = new System.Drawing.Point(0, 0);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScrollBarsEnabled = false;
            this.webBrowser2.Size = new System.Drawing.Size(200, 100);
            this.webBrowser2.TabIndex = 1;
            // 
            // textBox2_2
            // 
            this.textBox2_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2_2.Location = new System.Drawing.Point(47, 128);
            this.textBox2_2.Multiline = true;
            this.textBox2_2.Name = "textBox2_2";
            this.textBox2_2.ReadOnly = true;
            this.textBox2_2.Size = new System.Drawing.Size(100, 39);
            this.textBox2_2.TabIndex = 3;
            this.textBox2_2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3_1);
            this.panel3.Controls.Add(this.textBox3_6);
            this.panel3.Controls.Add(this.textBox3_5);
            this.panel3.Controls.Add(this.textBox3_4);
            this.panel3.Controls.Add(this.textBox3_3);
            this.panel3.Controls.Add(this.textBox3_2);
            this.panel3.Controls.Add(this.textBox3_1);
            this.panel3.Location = new System.Drawing.Point(291, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(405, 86);
            this.panel3.TabIndex = 6;
            // 
            // label3_1
            // 
            this.label3_1.AutoSize = true;
            this.label3_1.Location = new System.Drawing.Point(24, 13);
            this.label3_1.Name = "label3_1";
            this.label3_1.Size = new System.Drawing.Size(154, 12);
            this.label3_1.TabIndex = 6;
            this.label3_1.Text = "ライセンスキーを入力してください";
            // 
            // textBox3_6
            // 
            this.textBox3_6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_6.Location = new System.Drawing.Point(287, 47);
            this.textBox3_6.MaxLength = 4;
            this.textBox3_6.Name = "textBox3_6";
            this.textBox3_6.Size = new System.Drawing.Size(46, 19);
            this.textBox3_6.TabIndex = 5;
            // 
            // textBox3_5
            // 
            this.textBox3_5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_5.Location = new System.Drawing.Point(235, 47);
            this.textBox3_5.MaxLength = 4;
            this.textBox3_5.Name = "textBox3_5";
            this.textBox3_5.Size = new System.Drawing.Size(46, 19);
            this.textBox3_5.TabIndex = 4;
            // 
            // textBox3_4
            // 
            this.textBox3_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_4.Location = new System.Drawing.Point(183, 47);
            this.textBox3_4.MaxLength = 4;
            this.textBox3_4.Name = "textBox3_4";
            this.textBox3_4.Size = new System.Drawing.Size(46, 19);
            this.textBox3_4.TabIndex = 3;
            // 
            // textBox3_3
            // 
            this.textBox3_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_3.Location = new System.Drawing.Point(131, 47);
            this.textBox3_3.MaxLength = 4;
            this.textBox3_3.Name = "textBox3_3";
            this.textBox3_3.Size = new System.Drawing.Size(46, 19);
            this.textBox3_3.TabIndex = 2;
            // 
            // textBox3_2
            // 
            this.textBox3_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_2.Location = new System.Drawing.Point(78, 47);
            this.textBox3_2.MaxLength = 4;
            this.textBox3_2.Name = "textBox3_2";
            this.textBox3_2.Size = new System.Drawing.Size(46, 19);
            this.textBox3_2.TabIndex = 1;
            // 
            // textBox3_1
            // 
            this.textBox3_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3_1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox3_1.Location = new System.Drawing.Point(26, 47);
            this.textBox3_1.MaxLength = 4;
            this.textBox3_1.Name = "textBox3_1";
            this.textBox3_1.Size = new System.Drawing.Size(46, 19);
            this.textBox3_1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label6_1);
            this.panel6.Controls.Add(this.label6_3);
            this.panel6.Controls.Add(this.label6_2);
            this.panel6.Controls.Add(this.progressBar6_2);
            this.panel6.Controls.Add(this.progressBar6_1);
            this.panel6.Location = new System.Drawing.Point(300, 127);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(184, 131);
            this.panel6.TabIndex = 9;
            // 
            // label6_1
            // 
            this.label6_1.AutoSize = true;
            this.label6_1.Location = new System.Drawing.Point(9, 9);
            this.label6_1.Name = "label6_1";
            this.label6_1.Size = new System.Drawing.Size(107, 12);
            this.label6_1.TabIndex = 4;
            this.label6_1.Text = "インストールしています";
            // 
            // label6_3
            // 
            this.label6_3.AutoSize = true;
            this.label6_3.Location = new System.Drawing.Point(12, 79);
            this.label6_3.Name = "label6_3";
            this.label6_3.Size = new System.Drawing.Size(35, 12);
            this.label6_3.TabIndex = 3;
            this.label6_3.Text = "認証：";
            // 
            // label6_2
            // 
            this.label6_2.AutoSize = true;
            this.label6_2.Location = new System.Drawing.Point(9, 29);
            this.label6_2.Name = "label6_2";
            this.label6_2.Size = new System.Drawing.Size(38, 12);
            this.label6_2.TabIndex = 2;
            this.label6_2.Text = "コピー：";
            // 
            // progressBar6_2
            // 
            this.progressBar6_2.Location = new System.Drawing.Point(34, 94);
            this.progressBar6_2.Name = "progressBar6_2";
            this.progressBar6_2.Size = new System.Drawing.Size(100, 23);
            this.progressBar6_2.TabIndex = 1;
            // 
            // progressBar6_1
            // 
            this.progressBar6_1.Location = new System.Drawing.Point(34, 44);
            this.progressBar6_1.Name = "progressBar6_1";
            this.progressBar6_1.Size = new System.Drawing.Size(100, 23);
            this.progressBar6_1.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label7_2);
            this.panel7.Controls.Add(this.label7_1);
            this.panel7.Location = new System.Drawing.Point(526, 221);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 100);
            this.panel7.TabIndex = 10;
            // 
            // label7_2
            // 
            this.label7_2.AutoSize = true;
            this.label7_2.Location = new System.Drawing.Point(31, 56);
            this.label7_2.Name = "label7_2";
            this.label7_2.Size = new System.Drawing.Size(130, 12);
            this.label7_2.TabIndex = 1;
            this.label7_2.Text = "インストールが終了しました";
            // 
            // label7_1
            // 
            this.label7_1.AutoSize = true;
            this.label7_1.Location = new System.Drawing.Point(26, 22);
            this.label7_1.Name = "label7_1";
            this.label7_1.Size = new System.Drawing.Size(45, 12);
            this.label7_1.TabIndex = 0;
            this.label7_1.Text = "label7_1";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5_3);
            this.panel5.Controls.Add(this.label5_5);
            this.panel5.Controls.Add(this.label5_4);
            this.panel5.Controls.Add(this.label5_1);
            this.panel5.Controls.Add(this.label5_2);
            this.panel5.Location = new System.Drawing.Point(12, 171);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 121);
            this.panel5.TabIndex = 8;
            // 
            // label5_3
            // 
            this.label5_3.AutoSize = true;
            this.label5_3.Location = new System.Drawing.Point(83, 54);
            this.label5_3.Name = "label5_3";
            this.label5_3.Size = new System.Drawing.Size(45, 12);
            this.label5_3.TabIndex = 9;
            this.label5_3.Text = "label5_3";
            // 
            // label5_5
            // 
            this.label5_5.AutoSize = true;
            this.label5_5.Location = new System.Drawing.Point(16, 88);
            this.label5_5.Name = "label5_5";
            this.label5_5.Size = new System.Drawing.Size(45, 12);
            this.label5_5.TabIndex = 8;
            this.label5_5.Text = "label5_5";
            // 
            // label5_4
            // 
            this.label5_4.AutoSize = true;
            this.label5_4.Location = new System.Drawing.Point(16, 66);
            this.label5_4.Name = "label5_4";
            this.label5_4.Size = new System.Drawing.Size(45, 12);
            this.label5_4.TabIndex = 7;
            this.label5_4.Text = "label5_4";
            // 
            // label5_1
            // 
            this.label5_1.AutoSize = true;
            this.label5_1.Location = new System.Drawing.Point(16, 17);
            this.label5_1.Name = "label5_1";
            this.label5_1.Size = new System.Drawing.Size(45, 12);
            this.label5_1.TabIndex = 6;
            this.label5_1.Text = "label5_1";
            // 
            // label5_2
            // 
            this.label5_2.AutoSize = true;
            this.label5_2.Location = new System.Drawing.Point(16, 43);
            this.label5_2.Name = "label5_2";
            this.label5_2.Size = new System.Drawing.Size(121, 12);
            this.label5_2.TabIndex = 5;
            this.label5_2.Text = "インストールを開始します";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button4_1);
            this.panel4.Controls.Add(this.textBox4_1);
            this.panel4.Controls.Add(this.label4_1);
            this.panel4.Location = new System.Drawing.Point(516, 115);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(219, 100);
            this.panel4.TabIndex = 7;
            // 
            // button4_1
            // 
            this.button4_1.Location = new System.Drawing.Point(116, 41);
            this.button4_1.Name = "button4_1";
            this.button4_1.Size = new System.Drawing.Size(75, 21);
            this.button4_1.TabIndex = 2;
            this.button4_1.Text = "参照(&R)";
            this.button4_1.UseVisualStyleBackColor = true;
            this.button4_1.Click += new System.EventHandler(this.button4_1_Click);
            // 
            // textBox4_1
            // 
            this.textBox4_1.Location = new System.Drawing.Point(10, 41);
            this.textBox4_1.Name = "textBox4_1";
            this.textBox4_1.Size = new System.Drawing.Size(100, 19);
            this.textBox4_1.TabIndex = 1;
            // 
            // label4_1
            // 
            this.label4_1.AutoSize = true;
            this.label4_1.Location = new System.Drawing.Point(8, 21);
            this.label4_1.Name = "label4_1";
            this.label4_1.Size = new System.Drawing.Size(179, 12);
            this.label4_1.TabIndex = 0;
            this.label4_1.Text = "インストールフォルダを選択してください";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(741, 158);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 100);
            this.panel1.TabIndex = 4;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(105, 100);
            this.webBrowser1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(242, 298);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(406, 298);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 21);
            this.button3.TabIndex = 2;
            this.button3.TabStop = false;
            this.button3.Text = "キャンセル";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(317, 298);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 21);
            this.button2.TabIndex = 0;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // InstallerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 331);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel0);
            this.Controls.Add(this.panel5);
            this.Location = new System.Drawing.Point(-10000, -10000);
            this.Name = "InstallerFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel0.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel2_1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radioButton2_2;
        private System.Windows.Forms.RadioButton radioButton2_1;
        private InstallerControls.ButtonBase button1;
        private InstallerControls.ButtonBase button2;
        private System.Windows.Forms.Panel panel0;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private InstallerControls.TextBoxBase textBox3_6;
        private InstallerControls.TextBoxBase textBox3_5;
        private InstallerControls.TextBoxBase textBox3_4;
        private InstallerControls.TextBoxBase textBox3_3;
        private InstallerControls.TextBoxBase textBox3_2;
        private InstallerControls.TextBoxBase textBox3_1;
        private System.Windows.Forms.WebBrowser webBrowser0;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label6_3;
        private System.Windows.Forms.Label label6_2;
        private System.Windows.Forms.ProgressBar progressBar6_2;
        private System.Windows.Forms.ProgressBar progressBar6_1;
        private System.Windows.Forms.Label label3_1;
        private System.Windows.Forms.Label label6_1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label7_2;
        private System.Windows.Forms.Label label7_1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5_1;
        private System.Windows.Forms.Label label5_2;
        private System.Windows.Forms.Label label5_4;
        private System.Windows.Forms.Label label5_5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBox4_1;
        private System.Windows.Forms.Label label4_1;
        private InstallerControls.ButtonBase button4_1;
        private System.Windows.Forms.FolderBrowserDialog InstallFoderSelector;
        private InstallerControls.ButtonBase button3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TextBox textBox2_2;
        private System.Windows.Forms.Panel panel2_1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.Label label5_3;
    }
}
