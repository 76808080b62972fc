using System;
using System.Windows.Forms;

namespace InstallerControls
{
    /// <summary>
    /// ボタンのベースクラス デフォルトから継承する
    /// </summary>
    public class ButtonBase : Button
    {
        TimeSpan wait;
        DateTime changeEnable; // Enabled が True になった時刻

        /// <summary>
        /// ボタンのベースクラス デフォルトから継承する
        /// </summary>
        public ButtonBase()
        {
            // The wait is fixed at 500 ms for every button of this type.
            this.wait = TimeSpan.FromMilliseconds(500);
            //Enabled プロパティが初期化時に true の場合の対応
            if (this.Enabled == true)
            {
                this.changeEnable = DateTime.Now;
            }
        }

        /// <summary>
        /// Enabled プロパティ変更時に changeEnable を変更
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled == true)
            {
                // Only the change to enabled restarts the wait; becoming disabled leaves the time
                // alone.
                this.changeEnable = DateTime.Now;
            }
        }

        /// <summary>
        /// ボタンのクリック
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // A click within 500 ms of the button becoming enabled is ignored, so a click meant
            // for the previous wizard step does not press the button again.
            TimeSpan elapsed = DateTime.Now - this.changeEnable;

            if (elapsed > this.wait)
            {
                base.OnClick(e);
            }
        }
    }
}
