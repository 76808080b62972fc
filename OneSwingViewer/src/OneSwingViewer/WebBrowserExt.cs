using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// IEコントローラ
    /// </summary>
    public class WebBrowserExt : WebBrowser
    {
        /// <summary>キーダウン</summary>
        private const int WM_KEYDOWN = 0x0100;
        /// <summary>システムキー押下</summary>
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>コピーコマンドの名称</summary>
        private const string CMD_COPY = "Copy";
        /// <summary>全選択コマンドの名称</summary>
        private const string CMD_SELECT_ALL = "SelectAll";
        /// <summary>キーダウンイベントハンドラ</summary>
        private KeyDownEventHandler keyDownEvent = null;
        /// <summary>コピーイベントハンドラ</summary>
        private EventHandler clipBoardEvent = null;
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
        /// <summary>前回押下キーの記憶用</summary>
        private Keys prevKey;
        /// <summary>外部連携の許可フラグ</summary>
        private bool permitConnectOuterLink = false;
        /// <summary>表示中の頁の文字列</summary>
        private string pageText = "";
        /// <summary>全選択した文字列(ブラウザが選択を持たない場合)</summary>
        private string selectedText = "";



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
        /// 全選択した文字列
        /// </summary>
        /// <remarks>Mono's WebBrowser has no selection of its own: selectAll keeps the page's text here, until the next page.</remarks>
        public string SelectedText
        {
            get
            {
                return selectedText;
            }
        }
        
    

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WebBrowserExt()
        {
            this.Anchor = ((System.Windows.Forms.AnchorStyles)
                         ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                             | System.Windows.Forms.AnchorStyles.Left)
                             | System.Windows.Forms.AnchorStyles.Right)));

            // Script errors on the page do not raise dialogs.
            ScriptErrorsSuppressed = true;
            this.TabIndex = 0;
            // The browser is left out of the normal Tab order. Focus reaches it only through the
            // TabNext and TabPrev chain.
            this.TabStop = false;


            // フォーカスイベントの追加
            this.GotFocus += new System.EventHandler(gotFocus);
        }



        /// <summary>
        /// フォーカス時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gotFocus(object sender, EventArgs e)
        {
            if (notifyFocus != null)
            {
                notifyFocus(this);
            }
        }



        protected override void OnMouseHover(EventArgs e)
        {
            // Parent must be set. The browser copies the parent's wait cursor because it would
            // otherwise show its own cursor over the page.
            if (this.Parent.Cursor == Cursors.WaitCursor)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                catch (NotSupportedException)
                {
                    // Mono's WebBrowser takes no cursor of its own.
                }
            }

            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Reset the cursor so a copied wait cursor does not stay after the pointer leaves.
            try
            {
                this.Cursor = Cursors.Default;
            }
            catch (NotSupportedException)
            {
                // Mono's WebBrowser takes no cursor of its own.
            }
            base.OnMouseLeave(e);
        }
        


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>WebBrowserExtのオプションを設定する</remarks>
        /// <param name="name"></param>
        public WebBrowserExt(string name)
        {
            // drop禁止
            AllowWebBrowserDrop = false;
            // This constructor also turns off the page context menu and drag-drop. It does not
            // subscribe gotFocus, so NotifyFocus is not raised for browsers built with it.
            IsWebBrowserContextMenuEnabled = false;

            
            this.Name = name;
            ScrollBarsEnabled = true;
            this.TabStop = false;
            // With browser shortcuts off, copy and select-all are handled in PreProcessMessage.
            WebBrowserShortcutsEnabled = false;
            ScriptErrorsSuppressed = true;
            this.Anchor = ((System.Windows.Forms.AnchorStyles)
                         ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                             | System.Windows.Forms.AnchorStyles.Left)
                             | System.Windows.Forms.AnchorStyles.Right)));
        }



        /// <summary>
        /// WM_KeyDownのイベントハンドラを追加する
        /// </summary>
        public event KeyDownEventHandler setKeyDownMethod
        {
            add
            {
                this.keyDownEvent += value;
            }
            remove
            {
                this.keyDownEvent -= value;
            }
        }



        /// <summary>
        /// Ctrl+C押下時のイベントハンドラを追加する
        /// </summary>
        public event EventHandler setClipBoardMethod
        {
            add
            {
                this.clipBoardEvent += value;
            }
            remove
            {
                this.clipBoardEvent -= value;
            }
        }



        /// <summary>
        /// OnNewWindowを上書きし、ポップアップを抑止する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNewWindow(System.ComponentModel.CancelEventArgs e)
        {
            // Javascriptのログ出力コードが外部に出て行こうとするとき
            if (! this.StatusText.StartsWith("http://"))
            {
                e.Cancel = true;
            }
            else if (! canConnectOuterLink())
            {
                // For http links, the window opens only after the user has allowed outside links.
                e.Cancel = true;
            }

            // The base is called after Cancel is decided, so NewWindow subscribers see the
            // decision.
            base.OnNewWindow(e);
        }



        /// <summary>
        /// 外部連携の許可を受けるかを返す。
        /// 未許可なら確認ダイアログを出し、ユーザの決定を受け取る。
        /// </summary>
        /// <returns></returns>
        public bool canConnectOuterLink()
        {
            // 許可されていないとき
            if (!permitConnectOuterLink)
            {
                // メッセージを出して確認する
                ConfirmForm confirmForm = new ConfirmForm(
                    MsgControl.getInstance().Get("CONNECT_OUTER_LINK", this.StatusText),
                    MsgControl.getInstance().Get("CONNECT_OUTER_LINK_CAPTION"));
                // TopMost keeps the confirmation in front of the browser window.
                confirmForm.TopMost = true;

                if (confirmForm.ShowDialog() == DialogResult.Yes)
                {
                    // Permission lasts for the lifetime of this instance. Answering anything other
                    // than Yes means the user is asked again next time.
                    this.permitConnectOuterLink = true;
                }
                confirmForm.Close();
            }
            return permitConnectOuterLink;
        }



        /// <summary>
        /// ブラウザの表示物をすべて選択するメソッド
        /// </summary>
        public void selectAll()
        {
            // Document is null until a page has been loaded, and under Mono again after each refresh (which a
            // dialog or a change of Enabled brings); Mono's HtmlDocument carries out no command. There the page's
            // text stands as the selection.
            try
            {
                Document.ExecCommand(CMD_SELECT_ALL, false, null);
            }
            catch (Exception x) when (x is NotImplementedException || Document == null)
            {
                selectedText = pageText;
            }
        }



        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            // A new page starts with nothing selected; its text is kept while Document is there.
            pageText = Document.Body == null ? "" : Document.Body.InnerText;
            selectedText = "";
            base.OnDocumentCompleted(e);
            // Mono's WebBrowser never raises these two: the back and forward buttons follow the history from here.
            OnCanGoBackChanged(EventArgs.Empty);
            OnCanGoForwardChanged(EventArgs.Empty);
        }



        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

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

            if (! this.Visible 
            && isFocus != null 
            && isFocus(this))
            {
                next();
            }
        }



        /// <summary>
        /// メッセージのプレチェックを行うメソッド
        /// キー押下イベントとハンドラを結び付ける
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
        {
            // The WParam key code carries no modifier bits. Ctrl is therefore tracked across
            // messages in prevKey, until a key arrives while Ctrl is no longer held.
            if (msg.Msg == WM_KEYDOWN)
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.None)
                {
                    prevKey = Keys.None;
                }

                // パラメータから押下キーを取り出す
                Keys keyCode = (Keys)(int)msg.WParam;
                KeyEventArgs keyEventArgs = null;

                // 押下キーに前回押下キーを連結してイベントのデータとする
                if (prevKey != Keys.None)
                {
                    // If Ctrl was pressed earlier, it is combined with this key. For example,
                    // ControlKey followed by C gives Control|C.
                    keyEventArgs = new KeyEventArgs(prevKey | keyCode);
                }
                else
                {
                    keyEventArgs = new KeyEventArgs(keyCode);
                }

                // 取得したキーコードによって処理を変更
                switch (keyEventArgs.KeyData)
                {
                    case Keys.ControlKey:       // 押下キーがCtrlキーの場合、記憶変数に格納
                        // Ctrl on its own only arms the combination. Nothing is raised for it.
                        prevKey = Keys.Control;
                        break;

                    case (Keys.Control | Keys.C):       // 押下キーがCtrlキー＋Cキーの場合
                        // コピーイベントハンドラが設定されていれば処理を行う
                        if (clipBoardEvent != null)
                        {
                            clipBoardEvent(this, EventArgs.Empty);
                        }
                        // After a copy, the Ctrl state is cleared, so the next key starts fresh.
                        prevKey = Keys.None;
                        break;

                    case (Keys.Control | Keys.A):       // 押下キーがCtrlキー＋Aキーの場合
                        // 全選択処理を行う
                        selectAll();
                        prevKey = Keys.None;
                        break;

                    // Other keys, including Ctrl+B, go to the keyDown handler. prevKey is not
                    // cleared here, so Control stays combined with later keys while Ctrl is held.
                    case (Keys.Control | Keys.B):
                    default:
                        // キー押下イベントハンドラが設定されていれば処理を行う
                        if (keyDownEvent != null)
                        {
                            keyDownEvent(this, keyEventArgs);
                        }
                        break;
                }
            }
            // The base is always called, so handled keys are still passed on and are not consumed
            // here.
            return base.PreProcessMessage(ref msg);
        }



        /// <summary>
        /// 親クラスのキーとメッセージを変換するメソッドを制御する
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        /// <remarks>タブが押下された場合のフォーカス移動処理を追加する</remarks>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Only Tab and Shift+Tab are taken over for the focus chain. All other keys go to the
            // base.
            bool retVal = true;

            if (msg.Msg == WM_KEYDOWN
            || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Tab:          // Tabキーの場合
                        next();
                        break;

                    case (Keys.Shift | Keys.Tab):      // Shiftキー＋Tabキーの場合
                        prev();
                        break;

                    default:
                        retVal = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            return retVal;
        }



        /// <summary>
        /// フォーカスを次のコントロールへ移動する
        /// </summary>
        protected void next()
        {
            // Only the listed types are followed. A null or other-type TabNext ends the walk, and
            // focus stays where it is.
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
        /// フォーカスを前のコントロールへ移動する
        /// </summary>
        protected void prev()
        {
            // Mirrors next(), walking TabPrev instead.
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
            // A hidden or disabled browser hands the request to its own TabNext, continuing the
            // walk until it comes back to a control it has already passed.
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else if (! isWalkingNext)
            {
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
            // A hidden or disabled browser hands the request to its own TabPrev.
            if (this.Visible && this.Enabled)
            {
                this.Focus();
            }
            else
            {
                prev();
            }
        }

    }
}
