/*
 * List view that joins the linked Tab chain used by ButtonBase. ProcessCmdKey catches Tab and
 * Shift+Tab and sends them to the controls held in TabNext and TabPrev, instead of the form's own
 * tab order. When asked to take focus, a hidden or disabled list passes the request along its
 * link, so the chain skips it. The host supplies NotifyFocus, called on each GotFocus, and
 * IsFocus, used to move focus forward when the list is hidden or disabled while focused. Arrow
 * keys and all other keys keep the ListView's own handling.
 */
using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// リストビューコントローラ
    /// Tabキー制御可能
    /// </summary>
    public class ListViewExt : ListView
    {
        /// <summary>キーダウンイベント判別用</summary>
        private const int WM_KEYDOWN = 0x0100;
        /// <summary>システムキー押下判別用</summary>
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>Tabキー設定可能Control</summary>
        /// <remarks>次のコントロールを設定する</remarks>
        private Control tabNext = null;
        /// <summary>Tabキー設定可能Control</summary>
        /// <remarks>前のコントロールを設定する</remarks>
        private Control tabPrev = null;
        /// <summary>フォーカス切り替えハンドラ</summary>
        private SetControlEventHandler notifyFocus = null;
        /// <summary>フォーカス制御ハンドラ</summary>
        private IsFocusControlHandler isFocus = null;
        /// <summary>Tab移動中フラグ</summary>
        private bool isWalkingNext = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListViewExt()
        {
            // 以下のコードを追加
            this.GotFocus += new System.EventHandler(gotFocus);
        }



        /// <summary>
        /// フォーカス時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gotFocus(object sender, EventArgs e)
        {
            // Reports this list to the host's handler whenever it gains focus; nothing happens if
            // no handler is set.
            if (notifyFocus != null)
            {
                notifyFocus(this);
            }
        }



        /// <summary>
        /// Tabキー設定可能Control
        /// </summary>
        public Control TabNext
        {
            get
            {
                return tabNext;
            }
            set
            {
                // next() acts only on the seven listed types. With null or any other control, Tab
                // from this list does nothing.
                this.tabNext = value;
            }
        }



        /// <summary>
        /// Tabキー設定可能Control
        /// </summary>
        public Control TabPrev
        {
            get
            {
                return tabPrev;
            }
            set
            {
                // prev() uses the same seven types; any other value makes Shift+Tab do nothing
                // here.
                this.tabPrev = value;
            }
        }



        /// <summary>
        /// Callback that gotFocus invokes with this list.
        /// </summary>
        public SetControlEventHandler NotifyFocus
        {
            get
            {
                return notifyFocus;
            }
            set
            {
                this.notifyFocus = value;
            }
        }



        /// <summary>
        /// Asked whether this list holds focus before focus is moved on in OnEnabledChanged and
        /// OnVisibleChanged.
        /// </summary>
        public IsFocusControlHandler IsFocus
        {
            get
            {
                return isFocus;
            }
            set
            {
                this.isFocus = value;
            }
        }



        protected override void OnEnabledChanged(EventArgs e)
        {
            // Base first, so EnabledChanged subscribers run before focus moves.
            base.OnEnabledChanged(e);

            // Focus moves forward only if the list is now disabled and IsFocus reports that it
            // holds focus. With IsFocus null, this never happens.
            if (! this.Enabled 
            && isFocus != null
            && isFocus(this))
            {
                next();
            }
        }



        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Same rule when the list is hidden.
            if (! this.Visible 
            && isFocus != null 
            && isFocus(this))
            {
                next();
            }
        }

        /// <summary>
        /// キーとメッセージを変換する
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <remarks>キーごとに処理を変更する</remarks>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The default result is handled. Tab keys, and messages that are not key downs, return
            // true without calling the base class.
            bool retVal = true;

            if (msg.Msg == WM_KEYDOWN
            || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // Only Tab and Shift+Tab are intercepted. Arrow keys fall to the default case
                    // and reach the ListView unchanged.
                    case Keys.Tab:          // Tabキーの場合
                        next();
                        break;

                    case (Keys.Shift | Keys.Tab):      // Shiftキー＋Tabキーの場合
                        prev();
                        break;

                    default:
                        // All other keys get the ListView's own handling, and its result is
                        // returned.
                        retVal = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            return retVal;
        }



        /// <summary>
        /// 次のコントロールを制御する
        /// </summary>
        protected void next()
        {
            // The first matching type wins, so ButtonExt and other ButtonBase subclasses take the
            // first branch. A null link matches none of the tests.
            if (TabNext is ButtonBase)                     // ButtonBaseの場合
            {
                ((ButtonBase)TabNext).focusNextControl();
            }
            else if (TabNext is TextBoxExt)            // TextBoxExtの場合
            {
                ((TextBoxExt)TabNext).focusNextControl();
            }
            else if (TabNext is ListViewExt)        // ListViewExtの場合
            {
                ((ListViewExt)TabNext).focusNextControl();
            }
            else if (TabNext is WebBrowserExt)      // WebBrowserExtの場合
            {
                ((WebBrowserExt)TabNext).focusNextControl();
            }
            else if (TabNext is CheckBoxExt)            // CheckBoxExtの場合
            {
                ((CheckBoxExt)TabNext).focusNextControl();
            }
            else if (TabNext is ComboBoxExt)            // ComboBoxExtの場合
            {
                ((ComboBoxExt)TabNext).focusNextControl();
            }
            else if (TabNext is TabControlExt)          // TabControlExtの場合
            {
                ((TabControlExt)TabNext).focusNextControl();
            }
        }



        /// <summary>
        /// 前のコントロールを制御する
        /// </summary>
        protected void prev()
        {
            // Backward counterpart of next(), calling focusPrevControl on TabPrev.
            if (TabPrev is ButtonBase)                     // ButtonBaseの場合
            {
                ((ButtonBase)TabPrev).focusPrevControl();
            }
            else if (TabPrev is TextBoxExt)            // TextBoxExtの場合
            {
                ((TextBoxExt)TabPrev).focusPrevControl();
            }
            else if (TabPrev is ListViewExt)        // ListViewExtの場合
            {
                ((ListViewExt)TabPrev).focusPrevControl();
            }
            else if (TabPrev is WebBrowserExt)      // WebBrowserExtの場合
            {
                ((WebBrowserExt)TabPrev).focusPrevControl();
            }
            else if (TabPrev is CheckBoxExt)            // CheckBoxExtの場合
            {
                ((CheckBoxExt)TabPrev).focusPrevControl();
            }
            else if (TabPrev is ComboBoxExt)            // ComboBoxExtの場合
            {
                ((ComboBoxExt)TabPrev).focusPrevControl();
            }
            else if (TabPrev is TabControlExt)          // TabControlExtの場合
            {
                ((TabControlExt)TabPrev).focusPrevControl();
            }
        }



        /// <summary>
        /// Tabキー処理
        /// </summary>
        public void focusNextControl()
        {
            // A hidden or disabled list hands the request to its own TabNext, continuing the walk
            // until it comes back to a control it has already passed.
            if (this.Visible && this.Enabled)
            {
                // GotFocus then reports this list through NotifyFocus.
                this.Focus();
            }
            else if (! isWalkingNext)
            {
                // The flag marks this list as already passed during a forward walk. A loop of
                // hidden or disabled controls that comes back here returns instead of going round
                // again. finally clears the flag even when next() throws.
                isWalkingNext = true;
                try
                {
                    next();
                }
                finally
                {
                    isWalkingNext = false;
                }
            }
        }



        /// <summary>
        /// Shift＋Tabキー処理
        /// </summary>
        public void focusPrevControl()
        {
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else
            {
                // A hidden or disabled list forwards Shift+Tab along its own TabPrev. This
                // continues until a visible, enabled control, or a null or unlisted link, is
                // reached.
                prev();
            }
        }
    }
}
