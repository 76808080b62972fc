 namespace OneSwingViewer
 {
     partial class SelectDic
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
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDic));
             this.listView_contents = new System.Windows.Forms.ListView();
             this.DicName = new System.Windows.Forms.ColumnHeader();
             this.button_exec = new ButtonExtWithoutFocusQue();
             this.comboBox_selectOption = new System.Windows.Forms.ComboBox();
             this.button_ok = new ButtonExtWithoutFocusQue();
             this.groupBox_hist = new System.Windows.Forms.GroupBox();
             this.label_info = new System.Windows.Forms.Label();
             this.button_cancel = new ButtonExtWithoutFocusQue();
             this.groupBox_hist.SuspendLayout();
             this.SuspendLayout();
             //
             // listView_contents
             //
             resources.ApplyResources(this.listView_contents, "listView_contents");
             this.listView_contents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
             this.DicName});
             this.listView_contents.FullRowSelect = true;
             this.listView_contents.HideSelection = false;
             this.listView_contents.Name = "listView_contents";
             this.listView_contents.OwnerDraw = true;
             this.listView_contents.UseCompatibleStateImageBehavior = false;
             this.listView_contents.View = System.Windows.Forms.View.Details;
             this.listView_contents.ClientSizeChanged += new System.EventHandler(this.listView_contents_ClientSizeChanged);
             this.listView_contents.DoubleClick += new System.EventHandler(this.listView_contents_DoubleClick);
             this.listView_contents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_contents_DrawSubItem);
             //
             // DicName
             //
             resources.ApplyResources(this.DicName, "DicName");
             //
             // button_exec
             //
             resources.ApplyResources(this.button_exec, "button_exec");
             this.button_exec.Name = "button_exec";
             this.button_exec.UseVisualStyleBackColor = true;
             this.button_exec.Click += new System.EventHandler(this.button_exec_Click);
             //
             // comboBox_selectOption
             //
             resources.ApplyResources(this.comboBox_selectOption, "comboBox_selectOption");
             this.comboBox_selectOption.FormattingEnabled = true;
             this.comboBox_selectOption.Items.AddRange(new object[] {
             resources.GetString("comboBox_selectOption.Items"),
             resources.GetString("comboBox_selectOption.Items1"),
             resources.GetString("comboBox_selectOption.Items2"),
             resources.GetString("comboBox_selectOption.Items3"),
             resources.GetString("comboBox_selectOption.Items4"),
             resources.GetString("comboBox_selectOption.Items5")});
             this.comboBox_selectOption.Name = "comboBox_selectOption";
             //
             // button_ok
             //
             resources.ApplyResources(this.button_ok, "button_ok");
             this.button_ok.Name = "button_ok";
             this.button_ok.UseVisualStyleBackColor = true;
             this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
             //
             // groupBox_hist
             //
             this.groupBox_hist.Controls.Add(this.comboBox_selectOption);
             this.groupBox_hist.Controls.Add(this.button_exec);
             resources.ApplyResources(this.groupBox_hist, "groupBox_hist");
             this.groupBox_hist.Name = "groupBox_hist";
             this.groupBox_hist.TabStop = false;
             //
             // label_info
             //
             resources.ApplyResources(this.label_info, "label_info");
             this.label_info.Name = "label_info";
             //
             // button_cancel
             //
             resources.ApplyResources(this.button_cancel, "button_cancel");
             this.button_cancel.Name = "button_cancel";
             this.button_cancel.UseVisualStyleBackColor = true;
             this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
             //
             // SelectDic
             //
             resources.ApplyResources(this, "$this");
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.Controls.Add(this.button_cancel);
             this.Controls.Add(this.label_info);
             this.Controls.Add(this.groupBox_hist);
             this.Controls.Add(this.button_ok);
             this.Controls.Add(this.listView_contents);
             this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
             this.KeyPreview = true;
             this.MaximizeBox = false;
             this.Name = "SelectDic";
             this.ShowIcon = false;
             this.ShowInTaskbar = false;
             this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectDic_KeyDown);
             this.groupBox_hist.ResumeLayout(false);
             this.ResumeLayout(false);
         }

         private System.Windows.Forms.ListView listView_contents;
         private ButtonExtWithoutFocusQue button_exec;
         private System.Windows.Forms.ComboBox comboBox_selectOption;
         private ButtonExtWithoutFocusQue button_ok;
         private System.Windows.Forms.ColumnHeader DicName;
         private System.Windows.Forms.GroupBox groupBox_hist;
         private System.Windows.Forms.Label label_info;
         private ButtonExtWithoutFocusQue button_cancel;
     }
 }
