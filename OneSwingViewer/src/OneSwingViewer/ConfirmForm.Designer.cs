 namespace OneSwingViewer
 {
     partial class ConfirmForm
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
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmForm));
             this.label_msg = new System.Windows.Forms.Label();
             this.button_yes = new System.Windows.Forms.Button();
             this.button_no = new System.Windows.Forms.Button();
             this.SuspendLayout();
             //
             // label_msg
             //
             resources.ApplyResources(this.label_msg, "label_msg");
             this.label_msg.Name = "label_msg";
             //
             // button_yes
             //
             resources.ApplyResources(this.button_yes, "button_yes");
             this.button_yes.Name = "button_yes";
             this.button_yes.UseVisualStyleBackColor = true;
             this.button_yes.Click += new System.EventHandler(this.button_yes_Click);
             //
             // button_no
             //
             resources.ApplyResources(this.button_no, "button_no");
             this.button_no.Name = "button_no";
             this.button_no.UseVisualStyleBackColor = true;
             this.button_no.Click += new System.EventHandler(this.button_no_Click);
             //
             // ConfirmForm
             //
             resources.ApplyResources(this, "$this");
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.Controls.Add(this.button_no);
             this.Controls.Add(this.button_yes);
             this.Controls.Add(this.label_msg);
             this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
             this.Name = "ConfirmForm";
             this.ShowInTaskbar = false;
             this.ResumeLayout(false);
             this.PerformLayout();
         }

         private System.Windows.Forms.Label label_msg;
         private System.Windows.Forms.Button button_yes;
         private System.Windows.Forms.Button button_no;
     }
 }
