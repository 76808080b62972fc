/*
 * Collects a title string in a small form. The register button accepts the typed text, or, when
 * the box is empty, uses the picture control's OriginalPath if CommonHtml.isExistInputTitle
 * approves it; otherwise it shows a required-input message and the form stays open. Cancel empties
 * the text before closing, so InputText reads as an empty string afterwards. Return and Escape in
 * the text box go to these same two handlers, and because KeyPreview is on, Escape anywhere else
 * on the form also cancels. The public properties pass straight through to the label, text box and
 * picture control.
 */
using System;
using System.Windows.Forms;



namespace OneSwingViewer
{
    public partial class InputBox : Form
    {

        public InputBox()
        {
            InitializeComponent();
        }


        private void button_regist_Click(object sender, EventArgs e)
        {
            bool flag = false;
            // An empty box is not rejected outright: OriginalPath is offered as the title when the
            // check accepts it, and it is also written into the box so InputText returns it.
            if (string.IsNullOrEmpty(textBox_val.Text))
            {
                if (CommonHtml.isExistInputTitle(this.pictureBox1.OriginalPath))
                {
                    this.textBox_val.Text = this.pictureBox1.OriginalPath;
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }

            // No DialogResult is set on either path, so the outcome is carried only by the text
            // left in textBox_val.
            if (flag)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show(
                    MsgControl.getInstance().Get("INFO_INPUT_REQUIRED"));
            }

        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Clearing first means that after a cancel InputText returns "".
            this.textBox_val.Text = "";
            this.Close();
        }

        //入力されたタイトル名
        public string InputText
        {
            get { return this.textBox_val.Text; }
            set { this.textBox_val.Text = value; }
        }

        //InputBoxのタイトルに表示するメッセージ
        public string Msg
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        //登録する画像のフルパス
        public string PictureFullPath
        {
            get { return this.pictureBox1.FullPath; }
            set { this.pictureBox1.FullPath = value; }
        }

        //登録する画像のオリジナルパス
        public string PictureOriginalPath
        {
            get { return this.pictureBox1.OriginalPath; }
            set { this.pictureBox1.OriginalPath = value; }
        }

        //入力テキストボックスでキー押下が起こった場合の処理
        private void textBox_val_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Return and Escape fall through, so normal typing is unaffected.
            switch(e.KeyCode)
            { 
                case Keys.Return:
                    //入力フィールドでリターン入力→登録ボタン押下と同じ
                    this.button_regist_Click(sender, EventArgs.Empty);
                    break;
                case Keys.Escape:
                    //入力フィールドでESC入力→キャンセルボタン押下と同じ
                    this.button_cancel_Click(sender, EventArgs.Empty);
                    break;
            }
        }

        //入力フィールド以外でキー押下が起こった場合の処理
        private void InputBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    //入力フィールド以外でESC入力→キャンセルボタン押下と同じ
                    this.button_cancel_Click(sender, EventArgs.Empty);
                    break;
            }
        }
    }
}
