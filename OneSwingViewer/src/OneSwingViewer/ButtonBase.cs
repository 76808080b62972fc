/*
 * Button base class that replaces the default Tab, Shift+Tab, Left and Right handling with
 * explicit links to neighbour controls, and that filters Click. ProcessCmdKey sends those keys to
 * next, prev, right or left, which call the matching focus method on the linked control. A
 * ButtonBase that is hidden or disabled passes the request on along its own link, so focus skips
 * it. The host supplies NotifyFocus, called on each GotFocus, and IsFocus, which says whether this
 * control holds focus so that hiding or disabling it moves focus on. Click is raised at most once
 * per press, and only if more than 200 ms have passed since the button was enabled.
 */
using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// ボタンの基底クラス
    /// Tabキーを制御可能なボタンコントローラ
    /// </summary>
    public class ButtonBase : Button
    {
        /// <summary>キーダウンイベント判別用</summary>
        private const int WM_KEYDOWN = 0x0100;
        /// <summary>システムキー押下判別用</summary>
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>待ち時間</summary>
        private TimeSpan wait;
        /// <summary>有効/無効切り替え時間</summary>
        private DateTime changeEnable;
        /// <summary>Tabキー設定可能Control</summary>
        /// <remarks>次のコントロールを設定する</remarks>
        private Control tabNext = null;
        /// <summary>Tabキー設定可能Control</summary>
        /// <remarks>前のコントロールを設定する</remarks>
        private Control tabPrev = null;
        /// <summary>→キー設定可能Control</summary>
        private Control keyRight = null;
        /// <summary>←キー設定可能Control</summary>
        private Control keyLeft = null;
        /// <summary>フォーカス切り替えハンドラ</summary>
        private SetControlEventHandler notifyFocus = null;
        /// <summary>フォーカス制御ハンドラ</summary>
        private IsFocusControlHandler isFocus = null;
        /// <summary>クリックフラグ</summary>
        private bool isClick = false;
        /// <summary>Tab移動中フラグ</summary>
        private bool isWalkingNext = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ButtonBase()
        {
            // Minimum time between the button becoming enabled and an accepted click. For example,
            // a button enabled at time T and clicked at T+150 ms gives 150 ms, which is not above
            // 200, so OnClick drops that Click.
            wait = TimeSpan.FromMilliseconds(200);

            // If the button starts disabled, changeEnable keeps its default of DateTime.MinValue.
            // The elapsed time in OnClick is then huge, so the first click is not delayed.
            // OnEnabledChanged sets a real value once Enabled becomes true.
            if (this.Enabled)
            {
                changeEnable = DateTime.Now;
            }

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
            // Hands this control to the host's handler each time it gains focus; if no handler is
            // set, nothing is reported.
            if (notifyFocus != null)
            {
                notifyFocus(this);
            }
        }

        /// <summary>
        /// 有効状態変更時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base call comes first, so EnabledChanged subscribers run before focus is moved
            // on.
            base.OnEnabledChanged(e);

            if (this.Enabled)
            {
                // Restarts the 200 ms click delay each time the button is enabled again.
                changeEnable = DateTime.Now;
            }

            // Focus moves forward along TabNext only when the button is now disabled and IsFocus
            // reports that it holds focus. A disabled button that did not hold focus changes
            // nothing, and with IsFocus null this step never runs.
            if (! this.Enabled
            && isFocus != null 
            && isFocus(this))
            {
                next();
            }
        }

        /// <summary>
        /// 表示状態変更時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Hiding the focused button moves focus forward by the same rule as disabling it.
            if (! this.Visible 
            && isFocus != null 
            && isFocus(this))
            {
                next();
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Only the first OnClick between presses is handled. Later ones are ignored until a
            // key or mouse press or release resets isClick, which keeps a double click from
            // raising Click twice.
            if (! isClick)
            {
                // Time since the button was last enabled, compared with wait below.
                TimeSpan t = DateTime.Now - changeEnable;

                // The comparison is strict, so a click exactly 200 ms after enabling is still
                // dropped. A dropped click still sets isClick, so it also uses up the press.
                if (t > wait)
                {
                    base.OnClick(e);
                }

                isClick = true;
            }
        }

        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // A new key press re-arms the click.
            isClick = false;

            base.OnKeyDown(kevent);
        }

        /// <summary>
        /// MouseDown
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // A new mouse press re-arms the click.
            isClick = false;

            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// KeyUp
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // The flag is cleared after the base handler runs, so the next press or release starts
            // with the click re-armed.
            base.OnKeyUp(kevent);

            isClick = false;
        }

        /// <summary>
        /// MouseUp
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // As with key release, the flag is cleared only after the base handler, so the next
            // click from any source is accepted.
            base.OnMouseUp(mevent);

            isClick = false;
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
                // Any control may be stored, but next() acts only on ButtonBase, TextBoxExt,
                // ListViewExt, WebBrowserExt, CheckBoxExt, ComboBoxExt and TabControlExt. With
                // null or any other type, Tab does nothing from this button.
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
                this.tabPrev = value;
            }
        }



        /// <summary>
        /// →キー設定可能Control
        /// </summary>
        public Control KeyRight
        {
            get
            {
                return keyRight;
            }
            set
            {
                // right() follows this link only when it holds a ButtonBase or a CheckBoxExt; any
                // other value makes the Right key do nothing.
                this.keyRight = value;
            }
        }



        /// <summary>
        /// ←キー設定可能Control
        /// </summary>
        public Control KeyLeft
        {
            get
            {
                return keyLeft;
            }
            set
            {
                this.keyLeft = value;
            }
        }



        /// <summary>
        /// Callback that gotFocus invokes with this button each time the button receives focus.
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
        /// Predicate asked, with this button, whether it holds focus. OnEnabledChanged and
        /// OnVisibleChanged move focus on only when it returns true.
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



        /// <summary>
        /// キーとメッセージを変換する
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <remarks>キーごとに処理を変更する</remarks>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The result starts as handled. The keys listed below, and any message that is not a
            // key down, return true without reaching the base class.
            bool retVal = true;

            if ( msg.Msg == WM_KEYDOWN
            || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // Up and Down are consumed with no focus change, so the vertical arrow keys do
                    // not move focus from a button.
                    case Keys.Up:
                    case Keys.Down:
                        break;

                    case Keys.Tab:          // Tabキーの場合
                        next();
                        break;

                    // keyData includes modifier flags, so Shift+Tab is matched as the combined
                    // value. Ctrl+Tab matches neither Tab case and falls to the default.
                    case (Keys.Shift | Keys.Tab):      // Shiftキー＋Tabキーの場合
                        prev();
                        break;

                    case Keys.Right:
                        right();
                        break;

                    case Keys.Left:
                        left();
                        break;

                    // Every other key goes to the base class, and its result is returned.
                    default:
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
            // The tests run in this order and the first match wins, so ButtonExt and other
            // ButtonBase subclasses take the first branch. A null TabNext fails every is test, and
            // nothing happens.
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
            // Mirrors next() along TabPrev, calling focusPrevControl on the linked control.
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
        /// 右に移動する
        /// </summary>
        protected void right()
        {
            // Left and right movement links only buttons and CheckBoxExt controls.
            if (keyRight is ButtonBase)                     // ButtonBaseの場合
            {
                ((ButtonBase)keyRight).focusRightControl();
            }
            else if (keyRight is CheckBoxExt)
            {
                ((CheckBoxExt)keyRight).focusRightControl();
            }
        }



        /// <summary>
        /// 左に移動する
        /// </summary>
        protected void left()
        {
            // Mirrors right() along keyLeft.
            if (keyLeft is ButtonBase)                     // ButtonBaseの場合
            {
                ((ButtonBase)keyLeft).focusLeftControl();
            }
            else if (keyLeft is CheckBoxExt)
            {
               ((CheckBoxExt)keyLeft).focusLeftControl();
            }
        }

        /// <summary>
        /// Tabキー処理
        /// </summary>
        public void focusNextControl()
        {
            // A hidden or disabled control passes the request along in the same direction. The
            // walk continues until it reaches a visible, enabled control or the end of the chain,
            // or comes back to a control it has already passed.
            if (this.Visible && this.Enabled)
            {
                // Focus goes to this button. Its GotFocus handler then reports it through
                // NotifyFocus.
                this.Focus();
            }
            else if (! isWalkingNext)
            {
                // The flag is set before forwarding, so a TabNext loop of hidden or disabled
                // controls stops when it comes back here. For example, with A linked to B and B
                // linked to A, both hidden, the walk returns once it reaches A again and finds the
                // flag set. The finally block clears the flag even if next() throws, so later Tab
                // presses are not blocked.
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
            // A hidden or disabled button passes Shift+Tab on along its own TabPrev. This
            // continues until a visible, enabled control, or a null or unlisted link, is reached.
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else
            {
                prev();
            }
        }



        /// <summary>
        /// →キー処理
        /// </summary>
        public void focusRightControl()
        {
            // Same skip rule for the Right key, following keyRight.
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else
            {
                right();
            }
        }



        /// <summary>
        /// ←キー処理
        /// </summary>
        public void focusLeftControl()
        {
            // Same skip rule for the Left key, following keyLeft.
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else
            {
                left();
            }
        }
    }
}
