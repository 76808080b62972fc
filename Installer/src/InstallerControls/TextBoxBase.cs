using System;
using System.Windows.Forms;

namespace InstallerControls
{
    /// <summary>
    /// テキストボックスのベースクラス デフォルトから継承する
    /// </summary>
    public class TextBoxBase : TextBox
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Once the text reaches MaxLength, focus moves to the next control as a Tab keystroke
            // would, so fixed-length fields advance on their own.
            if (this.Text.Length >= this.MaxLength)
            {
                this.FindForm().SelectNextControl(this, true, true, true, true);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all on entry lets typing replace the earlier value instead of adding to
            // it.
            this.SelectAll();
        }
    }
}
