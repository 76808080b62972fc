 /*
  * Shows a small yes/no dialog whose message and title come from the constructor. Each button
  * stores Yes or No in DialogResult and closes the form, so a caller using ShowDialog gets the
  * choice as the return value.
  */
 using System;
 using System.Windows.Forms;

 namespace OneSwingViewer
 {
     /// <summary>
     /// 承認ウィンドウの実装部分
     /// </summary>
     public partial class ConfirmForm : Form
     {

         /// <summary>
         /// コンストラクタ
         /// </summary>
         public ConfirmForm(String msg, String caption)
         {
             InitializeComponent();
             label_msg.Text = msg;
             this.Text = caption;
         }

         /// <summary>
         /// Yesボタン処理
         /// </summary>
         private void button_yes_Click(object sender, EventArgs e)
         {
             // Setting DialogResult before Close is what carries the choice out; closing by the
             // title bar instead yields Cancel.
             DialogResult = DialogResult.Yes;
             Close();
         }

         /// <summary>
         /// Noボタン処理
         /// </summary>
         private void button_no_Click(object sender, EventArgs e)
         {
             DialogResult = DialogResult.No;
             Close();
         }    
     }
 }
