namespace OneSwingViewer
{
    partial class Option
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Option));
            this.combo_culture = new System.Windows.Forms.ComboBox();
            this.groupBox_srchLimit = new System.Windows.Forms.GroupBox();
            this.textBox_srchTotalLimit = new System.Windows.Forms.TextBox();
            this.label_srchTotal = new System.Windows.Forms.Label();
            this.label_srchTotalLimitInfo = new System.Windows.Forms.Label();
            this.label_srchLimitInfo = new System.Windows.Forms.Label();
            this.textBox_nrmlSrchLimit = new System.Windows.Forms.TextBox();
            this.textBox_incrSrchLimit = new System.Windows.Forms.TextBox();
            this.label_nrmlSrch = new System.Windows.Forms.Label();
            this.label_incrSrch = new System.Windows.Forms.Label();
            this.groupBox_fontSize = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combo_font = new System.Windows.Forms.ComboBox();
            this.combo_browserFont = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radio_min = new System.Windows.Forms.RadioButton();
            this.radio_small = new System.Windows.Forms.RadioButton();
            this.radio_middle = new System.Windows.Forms.RadioButton();
            this.radio_large = new System.Windows.Forms.RadioButton();
            this.radio_max = new System.Windows.Forms.RadioButton();
            this.groupBox_emphasis = new System.Windows.Forms.GroupBox();
            this.label_empInfo = new System.Windows.Forms.Label();
            this.radio_empOff = new System.Windows.Forms.RadioButton();
            this.radio_empOn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tab_Option = new System.Windows.Forms.TabControl();
            this.tab_language = new System.Windows.Forms.TabPage();
            this.tab_search = new System.Windows.Forms.TabPage();
            this.tab_view = new System.Windows.Forms.TabPage();
            this.button_ok = new ButtonExtWithoutFocusQue();
            this.button_cancel = new ButtonExtWithoutFocusQue();
            this.button_default = new ButtonExtWithoutFocusQue();
            this.groupBox_srchLimit.SuspendLayout();
            this.groupBox_fontSize.SuspendLayout();
            this.groupBox_emphasis.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_Option.SuspendLayout();
            this.tab_language.SuspendLayout();
            this.tab_search.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.SuspendLayout();
            // 
            // combo_culture
            // 
            this.combo_culture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_culture.FormattingEnabled = true;
            resources.ApplyResources(this.combo_culture, "combo_culture");
            this.combo_culture.Name = "combo_culture";
            // 
            // groupBox_srchLimit
            // 
            this.groupBox_srchLimit.Controls.Add(this.textBox_srchTotalLimit);
            this.groupBox_srchLimit.Controls.Add(this.label_srchTotal);
            this.groupBox_srchLimit.Controls.Add(this.label_srchTotalLimitInfo);
            this.groupBox_srchLimit.Controls.Add(this.label_srchLimitInfo);
            this.groupBox_srchLimit.Controls.Add(this.textBox_nrmlSrchLimit);
            this.groupBox_srchLimit.Controls.Add(this.textBox_incrSrchLimit);
            this.groupBox_srchLimit.Controls.Add(this.label_nrmlSrch);
            this.groupBox_srchLimit.Controls.Add(this.label_incrSrch);
            resources.ApplyResources(this.groupBox_srchLimit, "groupBox_srchLimit");
            this.groupBox_srchLimit.Name = "groupBox_srchLimit";
            this.groupBox_srchLimit.TabStop = false;
            // 
            // textBox_srchTotalLimit
            // 
            resources.ApplyResources(this.textBox_srchTotalLimit, "textBox_srchTotalLimit");
            this.textBox_srchTotalLimit.Name = "textBox_srchTotalLimit";
            // 
            // label_srchTotal
            // 
            resources.ApplyResources(this.label_srchTotal, "label_srchTotal");
            this.label_srchTotal.Name = "label_srchTotal";
            // 
            // label_srchTotalLimitInfo
            // 
            resources.ApplyResources(this.label_srchTotalLimitInfo, "label_srchTotalLimitInfo");
            this.label_srchTotalLimitInfo.Name = "label_srchTotalLimitInfo";
            // 
            // label_srchLimitInfo
            // 
            resources.ApplyResources(this.label_srchLimitInfo, "label_srchLimitInfo");
            this.label_srchLimitInfo.Name = "label_srchLimitInfo";
            // 
            // textBox_nrmlSrchLimit
            // 
            resources.ApplyResources(this.textBox_nrmlSrchLimit, "textBox_nrmlSrchLimit");
            this.textBox_nrmlSrchLimit.Name = "textBox_nrmlSrchLimit";
            // 
            // textBox_incrSrchLimit
            // 
            resources.ApplyResources(this.textBox_incrSrchLimit, "textBox_incrSrchLimit");
            this.textBox_incrSrchLimit.Name = "textBox_incrSrchLimit";
            // 
            // label_nrmlSrch
            // 
            resources.ApplyResources(this.label_nrmlSrch, "label_nrmlSrch");
            this.label_nrmlSrch.Name = "label_nrmlSrch";
            // 
            // label_incrSrch
            // 
            resources.ApplyResources(this.label_incrSrch, "label_incrSrch");
            this.label_incrSrch.Name = "label_incrSrch";
            // 
            // groupBox_fontSize
            // 
            this.groupBox_fontSize.Controls.Add(this.label4);
            this.groupBox_fontSize.Controls.Add(this.combo_font);
            this.groupBox_fontSize.Controls.Add(this.combo_browserFont);
            this.groupBox_fontSize.Controls.Add(this.label3);
            this.groupBox_fontSize.Controls.Add(this.label2);
            this.groupBox_fontSize.Controls.Add(this.radio_min);
            this.groupBox_fontSize.Controls.Add(this.radio_small);
            this.groupBox_fontSize.Controls.Add(this.radio_middle);
            this.groupBox_fontSize.Controls.Add(this.radio_large);
            this.groupBox_fontSize.Controls.Add(this.radio_max);
            resources.ApplyResources(this.groupBox_fontSize, "groupBox_fontSize");
            this.groupBox_fontSize.Name = "groupBox_fontSize";
            this.groupBox_fontSize.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // combo_font
            // 
            this.combo_font.FormattingEnabled = true;
            resources.ApplyResources(this.combo_font, "combo_font");
            this.combo_font.Name = "combo_font";
            // 
            // combo_browserFont
            // 
            this.combo_browserFont.FormattingEnabled = true;
            resources.ApplyResources(this.combo_browserFont, "combo_browserFont");
            this.combo_browserFont.Name = "combo_browserFont";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // radio_min
            // 
            resources.ApplyResources(this.radio_min, "radio_min");
            this.radio_min.Name = "radio_min";
            this.radio_min.TabStop = true;
            this.radio_min.UseVisualStyleBackColor = true;
            // 
            // radio_small
            // 
            resources.ApplyResources(this.radio_small, "radio_small");
            this.radio_small.Name = "radio_small";
            this.radio_small.TabStop = true;
            this.radio_small.UseVisualStyleBackColor = true;
            // 
            // radio_middle
            // 
            resources.ApplyResources(this.radio_middle, "radio_middle");
            this.radio_middle.Name = "radio_middle";
            this.radio_middle.TabStop = true;
            this.radio_middle.UseVisualStyleBackColor = true;
            // 
            // radio_large
            // 
            resources.ApplyResources(this.radio_large, "radio_large");
            this.radio_large.Name = "radio_large";
            this.radio_large.TabStop = true;
            this.radio_large.UseVisualStyleBackColor = true;
            // 
            // radio_max
            // 
            resources.ApplyResources(this.radio_max, "radio_max");
            this.radio_max.Name = "radio_max";
            this.radio_max.TabStop = true;
            this.radio_max.UseVisualStyleBackColor = true;
            // 
            // groupBox_emphasis
            // 
            this.groupBox_emphasis.Controls.Add(this.label_empInfo);
            this.groupBox_emphasis.Controls.Add(this.radio_empOff);
            this.groupBox_emphasis.Controls.Add(this.radio_empOn);
            resources.ApplyResources(this.groupBox_emphasis, "groupBox_emphasis");
            this.groupBox_emphasis.Name = "groupBox_emphasis";
            this.groupBox_emphasis.TabStop = false;
            // 
            // label_empInfo
            // 
            resources.ApplyResources(this.label_empInfo, "label_empInfo");
            this.label_empInfo.Name = "label_empInfo";
            // 
            // radio_empOff
            // 
            resources.ApplyResources(this.radio_empOff, "radio_empOff");
            this.radio_empOff.Name = "radio_empOff";
            this.radio_empOff.TabStop = true;
            this.radio_empOff.UseVisualStyleBackColor = true;
            // 
            // radio_empOn
            // 
            resources.ApplyResources(this.radio_empOn, "radio_empOn");
            this.radio_empOn.Name = "radio_empOn";
            this.radio_empOn.TabStop = true;
            this.radio_empOn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.combo_culture);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tab_Option
            // 
            this.tab_Option.Controls.Add(this.tab_language);
            this.tab_Option.Controls.Add(this.tab_search);
            this.tab_Option.Controls.Add(this.tab_view);
            resources.ApplyResources(this.tab_Option, "tab_Option");
            this.tab_Option.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_Option.Name = "tab_Option";
            this.tab_Option.SelectedIndex = 0;
            this.tab_Option.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_Option_DrawItem);
            // 
            // tab_language
            // 
            this.tab_language.BackColor = System.Drawing.SystemColors.Control;
            this.tab_language.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tab_language, "tab_language");
            this.tab_language.Name = "tab_language";
            // 
            // tab_search
            // 
            this.tab_search.BackColor = System.Drawing.SystemColors.Control;
            this.tab_search.Controls.Add(this.groupBox_srchLimit);
            resources.ApplyResources(this.tab_search, "tab_search");
            this.tab_search.Name = "tab_search";
            // 
            // tab_view
            // 
            this.tab_view.BackColor = System.Drawing.SystemColors.Control;
            this.tab_view.Controls.Add(this.groupBox_fontSize);
            this.tab_view.Controls.Add(this.groupBox_emphasis);
            resources.ApplyResources(this.tab_view, "tab_view");
            this.tab_view.Name = "tab_view";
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
            // button_default
            // 
            resources.ApplyResources(this.button_default, "button_default");
            this.button_default.Name = "button_default";
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // Option
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab_Option);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Option";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.Option_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Option_KeyDown);
            this.groupBox_srchLimit.ResumeLayout(false);
            this.groupBox_srchLimit.PerformLayout();
            this.groupBox_fontSize.ResumeLayout(false);
            this.groupBox_fontSize.PerformLayout();
            this.groupBox_emphasis.ResumeLayout(false);
            this.groupBox_emphasis.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tab_Option.ResumeLayout(false);
            this.tab_language.ResumeLayout(false);
            this.tab_search.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox combo_culture;
        private System.Windows.Forms.GroupBox groupBox_srchLimit;
        private System.Windows.Forms.Label label_incrSrch;
        private System.Windows.Forms.TextBox textBox_nrmlSrchLimit;
        private System.Windows.Forms.TextBox textBox_incrSrchLimit;
        private System.Windows.Forms.Label label_nrmlSrch;
        private System.Windows.Forms.GroupBox groupBox_fontSize;
        private System.Windows.Forms.Label label_srchLimitInfo;
        private System.Windows.Forms.RadioButton radio_min;
        private System.Windows.Forms.RadioButton radio_small;
        private System.Windows.Forms.RadioButton radio_middle;
        private System.Windows.Forms.RadioButton radio_large;
        private System.Windows.Forms.RadioButton radio_max;
        private System.Windows.Forms.GroupBox groupBox_emphasis;
        private System.Windows.Forms.RadioButton radio_empOff;
        private System.Windows.Forms.RadioButton radio_empOn;
        private System.Windows.Forms.ComboBox combo_font;
        private ButtonExtWithoutFocusQue button_default;
        private ButtonExtWithoutFocusQue button_cancel;
        private ButtonExtWithoutFocusQue button_ok;
        private System.Windows.Forms.Label label_empInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_srchTotalLimit;
        private System.Windows.Forms.Label label_srchTotal;
        private System.Windows.Forms.Label label_srchTotalLimitInfo;
        private System.Windows.Forms.TabControl tab_Option;
        private System.Windows.Forms.TabPage tab_language;
        private System.Windows.Forms.TabPage tab_search;
        private System.Windows.Forms.TabPage tab_view;
        private System.Windows.Forms.ComboBox combo_browserFont;
        private System.Windows.Forms.Label label4;
    }
}
