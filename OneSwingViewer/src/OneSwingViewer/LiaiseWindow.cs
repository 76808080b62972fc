/*
 * A borderless popup form that polls the user's input on a timer and looks up the text the user
 * has selected in up to three configured dictionary books. When the configured trigger fires,
 * timer1_Tick reads the selected text, either by sending Ctrl+C through the clipboard or through
 * GetSelText, stores it in keyWord and calls search. search queues finds on CDicAccess.
 * FindComplete, which may be raised on another thread, moves to the UI thread, copies the hit
 * titles and has ViewHonmon render them into webBrowserRslt. A link clicked in the results is
 * passed to CDicAccess.Navigating; navigation from the back and forward buttons is flagged so it
 * loads normally in the browser. The caller runs init after the constructor and sets
 * GetSelTextFromOV before any text is read through GetSelText.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Web;
using System.Runtime.InteropServices;
using System.Text;

using JetKWLib;

using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
    /// <summary>
    /// 連携用のビュアーフォームクラスです。
    /// </summary>
    public class LiaiseWindow : Form
    {
        /// <summary>
        /// Limits applied only when a resize ends in statusStrip1_MouseUp. Width is clamped to
        /// 360..500 pixels. Height is at least 100, and its upper bound is the working-area height
        /// rather than a constant.
        /// </summary>
        int MIN_WIDTH = 360;
        int MAX_WIDTH = 500;
        int MIN_HEIGHT = 100;

        /*
         * 中日Ｐ-E／中日Ｐ-K
         * 日中Ｐ-互／日中Ｐ-記／日中Ｐｽﾞ-互／日中Ｐｽﾞ-記／日中Ｐﾜｲﾄﾞ-互／日中Ｐﾜｲﾄﾞ-記／日中Ｐﾜｲﾊﾟ-互／日中Ｐﾜｲﾊﾟ-記
         * 日韓Ｐ-互／日韓Ｐ-記／日韓Ｐｽﾞ-互／日韓Ｐｽﾞ-記／日韓Ｐﾜｲﾄﾞ-互／日韓Ｐﾜｲﾄﾞ-記／日韓Ｐﾜｲﾊﾟ-互／日韓Ｐﾜｲﾊﾟ-記
         */
        private const string OSW_OF_CHINA = "jce_cje";
        /// <summary>
        /// When the configured other-language book name equals one of these two names,
        /// getSearchInfo stores the paired index in FukugoListNo. search then sends a compound
        /// FindDetail tagged with the paired attribute instead of a plain Find.
        /// </summary>
        private const string OSW_OF_KOREA = "jke_kje";
        private const int    FUKUGOU_IDX_CHINA = 5;
        private const string FUKUGOU_ATTR_CHINA = "⑤";
        private const int    FUKUGOU_IDX_KOREA = 4;
        private const string FUKUGOU_ATTR_KOREA = "④";

        /// <summary>
        /// 仮想キーコードを表す列挙型です。
        /// </summary>
        public enum VirtualKeyStates : int
        {
            /// <summary>
            /// timer1_Tick's switch handles only these two values. With any other Key in the
            /// options the trigger stays false, so no search is started.
            /// </summary>
            VK_LBUTTON = 0x01,
            VK_CONTROL = 0x11
        };

        private System.ComponentModel.IContainer components;
        private WebBrowserExt webBrowserRslt;
        private System.Windows.Forms.Panel panelTop;
        private ButtonExt buttonSettings;
        private ButtonExt buttonSearchViewer;
        private ButtonExt buttonForward;
        private ButtonExt buttonBack;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelBackGround;
        private ButtonExt buttonShowSetting;
        private System.Windows.Forms.Panel panelRightLine;
        private System.Windows.Forms.Panel panelBottomLine;
        private System.Windows.Forms.Panel panelLeftLine;
        private System.Windows.Forms.Panel panelResize;

        /// <summary>
        /// ビュアーでキーワード検索を行うデリゲートです。
        /// </summary>
        public SearchEventHandler searchKeyWord;

        /// <summary>
        /// Built in the constructor from the ONESWING folder. It supplies ContentsList and receives
        /// every Find, FindDetail, ViewHonmon and Navigating call made by this form.
        /// </summary>
        private JETKW_NAME_SPACE.CDicAccess cda;
        /// <summary>
        /// Set just before GoBack or GoForward and cleared in the finally block of
        /// webBrowserRslt_Navigating. As a result, only the navigation started by a history button
        /// skips the cda.Navigating hand-off.
        /// </summary>
        private bool isHistorybckOrFwd = false;
        /// <summary>
        /// isInitPoint and mousePoint hold the drag state. They are set on a left mouse-down over
        /// the title bar or its buttons and cleared on mouse-up.
        /// </summary>
        private bool isInitPoint = false;
        private System.Drawing.Point mousePoint;
        /// <summary>
        /// True from a left-press on panelResize until its release. While it is true, timer1_Tick
        /// never hides the window.
        /// </summary>
        private bool isSizeChanging = false;
        private System.Drawing.Point stripMousePoint;
        /// <summary>
        /// URL parameters of the last navigation that was not cancelled.
        /// </summary>
        private CWebParameter curInfo;
        private GetStringFromWebBrowser getSelTextFromOV;

        private HtmlDrawer htmlDrawer = new HtmlDrawer();
        private StringBuilder htmlBuf = new StringBuilder();

        /// <summary>
        /// The last captured text. It is overwritten on every trigger, even with an empty string.
        /// search, getSearchInfo and FindComplete read it, and it is handed to searchKeyWord by the
        /// Viewer button.
        /// </summary>
        string keyWord = "";  // 検索キーワード
        /// <summary>
        /// Cleared at the start of each search. FindComplete appends copies of CDicAccess's titles
        /// to it and passes it to ViewHonmon.
        /// </summary>
        List<JETKW_NAME_SPACE.CTitle> titles = new List<JETKW_NAME_SPACE.CTitle>();
        /// <summary>
        /// Used when the clipboard option is off. Its GetFromOV event is wired to getFromOV in
        /// init.
        /// </summary>
        GetSelText mGetSelText = new GetSelText();
        /// <summary>
        /// OVの検索ワードを取得するデリゲートです。
        /// </summary>
        public GetStringFromWebBrowser GetSelTextFromOV
        {
            set { getSelTextFromOV = value; }
            get { return getSelTextFromOV; }
        }

        /// <summary>
        /// Win32 polling calls that read input state without the form having focus. For
        /// GetAsyncKeyState, the most significant bit set means the button is down at the moment of
        /// the call, which is what the 0x8000 test in isPressLButton reads.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int16 GetAsyncKeyState(VirtualKeyStates nVirtKey);
        [DllImport("user32.dll")]
        private static extern Int16 GetKeyState(VirtualKeyStates nVirtKey);

        /// <summary>
        /// Added to the form in init. Button handlers, the settings dialog and Deactivate call
        /// escapeFocus; the dialog's close and each finished document load call restoreFocus.
        /// </summary>
        FocusControl fctrl = new FocusControl();

        /// <summary>
        /// Cursor position at the previous timer tick. Both trigger checks compare the current
        /// position with it, so any cursor movement between two ticks resets pressCount to 0.
        /// </summary>
        System.Drawing.Point mHoldMousePos = new Point(0, 0);

        /// <summary>
        /// パラメータ付きのコンストラクタです。
        /// </summary>
        /// <param name="oneswingFolder">ONESWING.EXEのパス</param>
        public LiaiseWindow(string oneswingFolder)
        {
            // Must run first, because the event subscriptions below use webBrowserRslt, which it
            // creates.
            InitializeComponent();

            // Finding and FindComplete are attached here. Without FindComplete, search results
            // would never be drawn.
            cda = new JETKW_NAME_SPACE.CDicAccess(oneswingFolder);
            cda.Finding += new JETKW_NAME_SPACE.FindEventHandler(Finding);
            cda.FindComplete += new JETKW_NAME_SPACE.FindEventHandler(FindComplete);

            // WebBrowserのCanGoBackChanged、CanGoForwardChangedイベントからボタンの有効・無効を切り替える
            webBrowserRslt.CanGoBackChanged += new System.EventHandler(webBrowserRslt_CanGoBackChanged);
            webBrowserRslt.CanGoForwardChanged += new System.EventHandler(webBrowserRslt_CanGoForwardChanged);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns timer1, before the base form is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer layout. panelTop and all five toolbar buttons share Window_MouseDown,
        /// Window_MouseMove and Window_MouseUp, so the borderless form can be dragged from any of
        /// them. timer1 starts enabled at 1000 ms, and updateSetting later lowers it to 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiaiseWindow));
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonShowSetting = new ButtonExt();
            this.buttonForward = new ButtonExt();
            this.buttonBack = new ButtonExt();
            this.buttonSettings = new ButtonExt();
            this.buttonSearchViewer = new ButtonExt();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelBackGround = new System.Windows.Forms.Panel();
            this.webBrowserRslt = new WebBrowserExt();
            this.panelResize = new System.Windows.Forms.Panel();
            this.panelLeftLine = new System.Windows.Forms.Panel();
            this.panelRightLine = new System.Windows.Forms.Panel();
            this.panelBottomLine = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelBackGround.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.AccessibleDescription = null;
            this.panelTop.AccessibleName = null;
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackgroundImage = global::OneSwingViewer.Properties.Resources.BG_02;
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.buttonShowSetting);
            this.panelTop.Controls.Add(this.buttonForward);
            this.panelTop.Controls.Add(this.buttonBack);
            this.panelTop.Controls.Add(this.buttonSettings);
            this.panelTop.Controls.Add(this.buttonSearchViewer);
            this.panelTop.Font = null;
            this.panelTop.Name = "panelTop";
            this.panelTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.panelTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // buttonShowSetting
            // 
            this.buttonShowSetting.AccessibleDescription = null;
            this.buttonShowSetting.AccessibleName = null;
            resources.ApplyResources(this.buttonShowSetting, "buttonShowSetting");
            this.buttonShowSetting.BackColor = System.Drawing.Color.Transparent;
            this.buttonShowSetting.BackgroundImage = null;
            this.buttonShowSetting.DefaultImgName = "button_05_o";
            this.buttonShowSetting.FlatAppearance.BorderSize = 0;
            this.buttonShowSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonShowSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonShowSetting.FocusImgName = "button_05_f";
            this.buttonShowSetting.Font = null;
            this.buttonShowSetting.ForeColor = System.Drawing.Color.White;
            this.buttonShowSetting.IsFocus = null;
            this.buttonShowSetting.IsSelected = false;
            this.buttonShowSetting.KeyLeft = null;
            this.buttonShowSetting.KeyRight = null;
            this.buttonShowSetting.Name = "buttonShowSetting";
            this.buttonShowSetting.NotifyFocus = null;
            this.buttonShowSetting.SelectImgName = "button_05_a";
            this.buttonShowSetting.TabNext = null;
            this.buttonShowSetting.TabPrev = null;
            this.buttonShowSetting.UseVisualStyleBackColor = true;
            this.buttonShowSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.buttonShowSetting.Click += new System.EventHandler(this.buttonShowSetting_Click);
            this.buttonShowSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.buttonShowSetting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // buttonForward
            // 
            this.buttonForward.AccessibleDescription = null;
            this.buttonForward.AccessibleName = null;
            resources.ApplyResources(this.buttonForward, "buttonForward");
            this.buttonForward.BackColor = System.Drawing.Color.Transparent;
            this.buttonForward.BackgroundImage = null;
            this.buttonForward.DefaultImgName = "naviR_02_o";
            this.buttonForward.FlatAppearance.BorderSize = 0;
            this.buttonForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonForward.FocusImgName = "naviR_02_f";
            this.buttonForward.Font = null;
            this.buttonForward.IsFocus = null;
            this.buttonForward.IsSelected = false;
            this.buttonForward.KeyLeft = null;
            this.buttonForward.KeyRight = null;
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.NotifyFocus = null;
            this.buttonForward.SelectImgName = "naviR_02_a";
            this.buttonForward.TabNext = null;
            this.buttonForward.TabPrev = null;
            this.buttonForward.UseVisualStyleBackColor = true;
            this.buttonForward.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            this.buttonForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.buttonForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // buttonBack
            // 
            this.buttonBack.AccessibleDescription = null;
            this.buttonBack.AccessibleName = null;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.BackColor = System.Drawing.Color.Transparent;
            this.buttonBack.BackgroundImage = null;
            this.buttonBack.DefaultImgName = "naviL_02_o";
            this.buttonBack.FlatAppearance.BorderSize = 0;
            this.buttonBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBack.FocusImgName = "naviL_02_f";
            this.buttonBack.Font = null;
            this.buttonBack.IsFocus = null;
            this.buttonBack.IsSelected = false;
            this.buttonBack.KeyLeft = null;
            this.buttonBack.KeyRight = null;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.NotifyFocus = null;
            this.buttonBack.SelectImgName = "naviL_02_a";
            this.buttonBack.TabNext = null;
            this.buttonBack.TabPrev = null;
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.buttonBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // buttonSettings
            // 
            this.buttonSettings.AccessibleDescription = null;
            this.buttonSettings.AccessibleName = null;
            resources.ApplyResources(this.buttonSettings, "buttonSettings");
            this.buttonSettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.BackgroundImage = null;
            this.buttonSettings.DefaultImgName = "rSearch_01_o";
            this.buttonSettings.FlatAppearance.BorderSize = 0;
            this.buttonSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.FocusImgName = "rSearch_01_f";
            this.buttonSettings.Font = null;
            this.buttonSettings.ForeColor = System.Drawing.Color.White;
            this.buttonSettings.IsFocus = null;
            this.buttonSettings.IsSelected = false;
            this.buttonSettings.KeyLeft = null;
            this.buttonSettings.KeyRight = null;
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.NotifyFocus = null;
            this.buttonSettings.SelectImgName = "rSearch_01_a";
            this.buttonSettings.TabNext = null;
            this.buttonSettings.TabPrev = null;
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            this.buttonSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.buttonSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // buttonSearchViewer
            // 
            this.buttonSearchViewer.AccessibleDescription = null;
            this.buttonSearchViewer.AccessibleName = null;
            resources.ApplyResources(this.buttonSearchViewer, "buttonSearchViewer");
            this.buttonSearchViewer.BackColor = System.Drawing.Color.Transparent;
            this.buttonSearchViewer.BackgroundImage = null;
            this.buttonSearchViewer.DefaultImgName = "button_05_o";
            this.buttonSearchViewer.FlatAppearance.BorderSize = 0;
            this.buttonSearchViewer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSearchViewer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSearchViewer.FocusImgName = "button_05_f";
            this.buttonSearchViewer.Font = null;
            this.buttonSearchViewer.ForeColor = System.Drawing.Color.White;
            this.buttonSearchViewer.IsFocus = null;
            this.buttonSearchViewer.IsSelected = false;
            this.buttonSearchViewer.KeyLeft = null;
            this.buttonSearchViewer.KeyRight = null;
            this.buttonSearchViewer.Name = "buttonSearchViewer";
            this.buttonSearchViewer.NotifyFocus = null;
            this.buttonSearchViewer.SelectImgName = "button_05_a";
            this.buttonSearchViewer.TabNext = null;
            this.buttonSearchViewer.TabPrev = null;
            this.buttonSearchViewer.UseVisualStyleBackColor = true;
            this.buttonSearchViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.buttonSearchViewer.Click += new System.EventHandler(this.buttonSearchViewer_Click);
            this.buttonSearchViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.buttonSearchViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelBackGround
            // 
            this.panelBackGround.AccessibleDescription = null;
            this.panelBackGround.AccessibleName = null;
            resources.ApplyResources(this.panelBackGround, "panelBackGround");
            this.panelBackGround.BackgroundImage = null;
            this.panelBackGround.Controls.Add(this.webBrowserRslt);
            this.panelBackGround.Controls.Add(this.panelResize);
            this.panelBackGround.Controls.Add(this.panelLeftLine);
            this.panelBackGround.Controls.Add(this.panelRightLine);
            this.panelBackGround.Controls.Add(this.panelBottomLine);
            this.panelBackGround.Font = null;
            this.panelBackGround.Name = "panelBackGround";
            // 
            // webBrowserRslt
            // 
            this.webBrowserRslt.AccessibleDescription = null;
            this.webBrowserRslt.AccessibleName = null;
            this.webBrowserRslt.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserRslt, "webBrowserRslt");
            this.webBrowserRslt.IsFocus = null;
            this.webBrowserRslt.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserRslt.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserRslt.Name = "webBrowserRslt";
            this.webBrowserRslt.NotifyFocus = null;
            this.webBrowserRslt.ScriptErrorsSuppressed = true;
            this.webBrowserRslt.TabNext = null;
            this.webBrowserRslt.TabPrev = null;
            this.webBrowserRslt.TabStop = false;
            this.webBrowserRslt.WebBrowserShortcutsEnabled = false;
            this.webBrowserRslt.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserRslt_Navigating);
            this.webBrowserRslt.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserRslt_DocumentCompleted);
            // 
            // panelResize
            // 
            this.panelResize.AccessibleDescription = null;
            this.panelResize.AccessibleName = null;
            resources.ApplyResources(this.panelResize, "panelResize");
            this.panelResize.BackgroundImage = null;
            this.panelResize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelResize.Font = null;
            this.panelResize.Name = "panelResize";
            this.panelResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusStrip1_MouseDown);
            this.panelResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statusStrip1_MouseUp);
            // 
            // panelLeftLine
            // 
            this.panelLeftLine.AccessibleDescription = null;
            this.panelLeftLine.AccessibleName = null;
            resources.ApplyResources(this.panelLeftLine, "panelLeftLine");
            this.panelLeftLine.BackColor = System.Drawing.Color.Black;
            this.panelLeftLine.BackgroundImage = null;
            this.panelLeftLine.Font = null;
            this.panelLeftLine.Name = "panelLeftLine";
            // 
            // panelRightLine
            // 
            this.panelRightLine.AccessibleDescription = null;
            this.panelRightLine.AccessibleName = null;
            resources.ApplyResources(this.panelRightLine, "panelRightLine");
            this.panelRightLine.BackColor = System.Drawing.Color.Black;
            this.panelRightLine.BackgroundImage = null;
            this.panelRightLine.Font = null;
            this.panelRightLine.Name = "panelRightLine";
            // 
            // panelBottomLine
            // 
            this.panelBottomLine.AccessibleDescription = null;
            this.panelBottomLine.AccessibleName = null;
            resources.ApplyResources(this.panelBottomLine, "panelBottomLine");
            this.panelBottomLine.BackColor = System.Drawing.Color.Black;
            this.panelBottomLine.BackgroundImage = null;
            this.panelBottomLine.Font = null;
            this.panelBottomLine.Name = "panelBottomLine";
            // 
            // LiaiseWindow
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelBackGround);
            this.Controls.Add(this.panelTop);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "LiaiseWindow";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.LiaiseWindow_Deactivate);
            this.panelTop.ResumeLayout(false);
            this.panelBackGround.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <returns>初期化に成功した場合はtrueを返します。それ以外はfalseを返します。</returns>
        public bool init()
        {
            try
            {
                // フォーカス制御コントロール
                fctrl.setFocusControl(this.buttonSearchViewer);

                // The focus-control helper has to be on the form before escapeFocus and
                // restoreFocus are used by the handlers.
                this.Controls.Add(this.fctrl);

                // Runs before the emptiness check. A stored book name that is no longer in
                // ContentsList becomes "" here and is then treated as not chosen.
                setOswFiles();
				OptionInfoForLiaiseWindow oi = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
                // If all three books are empty, the settings dialog opens. Its OK path already
                // calls updateSetting, so in that case updateSetting runs twice.
                if (string.IsNullOrEmpty(oi.JapaneseBook)
                    && string.IsNullOrEmpty(oi.EnglishBook)
                    && string.IsNullOrEmpty(oi.OtherLangBook))
                {
                    // 対象辞書の指定なしの場合は辞書の選択画面を表示する
                    this.buttonSettings_Click(this, EventArgs.Empty);
                }
                this.updateSetting();

                // Wired last. Until init reaches this line, mGetSelText's GetFromOV has no
                // handler.
                this.mGetSelText.GetFromOV += new GetStringFromWebBrowser(getFromOV);
                return true;
            }
            catch (Exception e)
            {
                // Any failure during setup is shown to the user, and false lets the caller decide
                // whether to keep the form.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Forwards to the GetSelTextFromOV delegate. Invoking it while that delegate is unset
        /// throws.
        /// </summary>
        private string getFromOV()
        {
            return this.getSelTextFromOV();
        }

        #region 辞書の初期設定

        /// <summary>
        /// 辞書から論理ファイル名を取得し、ローカルで保持している辞書リストを更新する。
        /// </summary>
        private void setOswFiles()
        {
            // For each of the three categories, the stored name is kept only if some content in
            // ContentsList of that category has exactly that file name. For example, a stored
            // English name missing from the list becomes "", and search then skips that book.
            OptionControlForLiaiseWindow ocj = OptionControlForLiaiseWindow.getInstance();
            List<CContent> kokugoList = ocj.selectCategory(this.cda.ContentsList, DICKINDCATEGORY.KOKUGO);
            ocj.GetOptionInfo().JapaneseBook = this.getSelectedOswFile(kokugoList, ocj.GetOptionInfo().JapaneseBook);

            List<CContent> eigoList = ocj.selectCategory(this.cda.ContentsList, DICKINDCATEGORY.EIGO);
            ocj.GetOptionInfo().EnglishBook = this.getSelectedOswFile(eigoList, ocj.GetOptionInfo().EnglishBook);

            List<CContent> gaikokugoList = ocj.selectCategory(this.cda.ContentsList, DICKINDCATEGORY.GAIKOKUGO);
            ocj.GetOptionInfo().OtherLangBook = this.getSelectedOswFile(gaikokugoList, ocj.GetOptionInfo().OtherLangBook);
        }

        /// <summary>
        /// 選択した辞書が有効な場合、その論理ファイル名を返します。
        /// </summary>
        /// <param name="list">辞書一覧</param>
        /// <param name="oswFileName">辞書から取得した論理ファイル名</param>
        /// <returns>選択した辞書が有効な場合は論理ファイル名を返します。それ以外は""を返します。</returns>
        private string getSelectedOswFile(List<CContent> list, string oswFileName)
        {
            // Linear scan with case-sensitive Equals. A null list, a null name or no match all
            // yield "".
            string ret = "";
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].getOswFileName().Equals(oswFileName))
                    {
                        ret = list[i].getOswFileName();
                        break;
                    }
                }
            }
            return ret;
        }

        #endregion

        #region 検索結果の表示

        /// <summary>
        /// イベントリスナー（スレッドセーフでない関数）
        /// </summary>
        private void Finding()
        {
        }

        /// <summary>
        /// 検索完了時に呼ばれるメソッド(UIスレッドにより処理を呼び出す)
        /// </summary>
        private void FindComplete()
        {
            // If called from a worker thread, FindComplete runs itself again on the UI thread
            // through Invoke. Invoke is synchronous, so the worker waits until the results are
            // drawn.
            if (this.InvokeRequired)  // 別スレッドから呼ばれた時(終了を報せる部分で呼ばれる)
            {
                this.Invoke(new InvokeHandler(this.FindComplete));
            }
            else  // 実際の処理
            {
                try
                {
                    // Each hit is copied field by field into a new CTitle. titles therefore holds
                    // its own instances while CDicAccess's title list may change on the next find.
                    for (int i = 0; i < cda.GetTitels().GetCount(); i++)
                    {
                        JETKW_NAME_SPACE.CTitle title = new JETKW_NAME_SPACE.CTitle();
                        title.setAnchor(cda.GetTitels().At(i).Anchor);
                        title.setContentNo(cda.GetTitels().At(i).ContentNo);
                        title.setFileID(cda.GetTitels().At(i).FileID);
                        title.setTitle(cda.GetTitels().At(i).Title);
                        this.titles.Add(title);
                    }
                    // The page name passed here matches the EndsWith test in
                    // webBrowserRslt_Navigating. Loading this results page is therefore never
                    // handed to cda.Navigating.
                    cda.ViewHonmon(this.titles, this.keyWord, 0, 3, "<hr>", "liaise.html", this.webBrowserRslt);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message + "\n" + e.StackTrace);
                }
            }
        }

        #endregion

        #region キーワード検索

        /// <summary>
        /// 選択中の辞書から本文を検索する。
        /// </summary>
        private void search()
        {
            try
            {
                // An empty keyword neither shows the window nor touches CDicAccess.
                if (string.IsNullOrEmpty(this.keyWord))
                {
                    // 検索キーワードがなければ、何もしない。
                    return;
                }
                if (!this.Visible)
                {
                    // A hidden window opens at the cursor. A window that is already visible stays
                    // where the user left it.
                    this.Location = new Point(Control.MousePosition.X,
                                              Control.MousePosition.Y);
                    this.Show();

                    // A TopMost window is already above others. Foreground is forced only when the
                    // TopMost option is off.
                    if (!this.TopMost)
                    {
                        WindowControl.SetForceForegroundWindow(this.Handle);
                    }
                }

                // The previous search is interrupted and reset, and titles is cleared, before any
                // new Find. This keeps hits for the old keyword out of the new result page.
                this.cda.setInterrupt();
                this.cda.FindInit();
                titles.Clear();
                this.cda.Max = 1;
                OptionInfoForLiaiseWindow oi = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
                // Up to three queries, one per configured book, in the order Japanese, English,
                // other language. A book whose name is empty is skipped. Only the other-language
                // book can take the FindDetail path.
                SearchInfo si = this.getSearchInfo(oi.JapaneseBook, oi.Kf);
                if (!string.IsNullOrEmpty(si.OswFileName))
                {
                    this.cda.Find(si, 0);
                }
                si = this.getSearchInfo(oi.EnglishBook, oi.Kf);
                if (!string.IsNullOrEmpty(si.OswFileName))
                {
                    this.cda.Find(si, 0);
                }
                si = this.getSearchInfo(oi.OtherLangBook, oi.Kf);
                if (!string.IsNullOrEmpty(si.OswFileName))
                {
                    CJetKWFindParameter fukugoParam;
                    // FukugoListNo comes from getSearchInfo. 0, meaning no special name matched,
                    // falls through to the plain Find in the default branch.
                    switch (si.FukugoListNo)
                    {
                    case FUKUGOU_IDX_CHINA:   // 五笔检索项目// 中日Ｐ-E／中日Ｐ-K
                        fukugoParam = this.createFukugoParamsForForeignLang(si, FUKUGOU_ATTR_CHINA);
                        this.cda.FindDetail(si, si.FukugoListNo, fukugoParam, 0);
                        break;
                    case FUKUGOU_IDX_KOREA:   // 外来语检索项目// 日韓Ｐ-記
                        fukugoParam = this.createFukugoParamsForForeignLang(si, FUKUGOU_ATTR_KOREA);
                        this.cda.FindDetail(si, si.FukugoListNo, fukugoParam, 0);
                        break;
                    default:
                        this.cda.Find(si, 0);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// 論理ファイル名と検索方法から検索条件を生成する。
        /// </summary>
        /// <param name="oswFile"></param>
        /// <param name="kf"></param>
        /// <returns>検索条件</returns>
        private SearchInfo getSearchInfo(string oswFile, JetKWLib.KF kf)
        {
            // SrchOswNameList holds only the single book given. Calling Equals on the constant
            // also copes with a null oswFile, which then gets FukugoListNo 0. For example, a name
            // equal to OSW_OF_KOREA gives FukugoListNo 4.
            SearchInfo info = new SearchInfo();
            info.KeyWord = this.keyWord;
            info.Kf = kf;
            info.OswFileName = oswFile;
            info.SrchOswNameList = new List<string>();
            info.SrchOswNameList.Add(oswFile);

            if (OSW_OF_CHINA.Equals(info.OswFileName))
            {
                info.FukugoListNo = FUKUGOU_IDX_CHINA;
            }
            else if (OSW_OF_KOREA.Equals(info.OswFileName))
            {
                info.FukugoListNo = FUKUGOU_IDX_KOREA;
            }
            else
            {
                info.FukugoListNo = 0;
            }
            return info;
        }

        /// <summary>
        /// 中国語・朝鮮語（ハングル）において、複合検索パラメータのキーワードを取得し、検索属性を付加する。
        /// </summary>
        /// <param name="info">検索情報</param>
        /// <param name="attr">検索属性</param>
        /// <returns>複合検索パラメータ</returns>
        private CJetKWFindParameter createFukugoParamsForForeignLang(SearchInfo info, string attr)
        {
            CJetKWFindParameter param = new CJetKWFindParameter();
            info.FukugoKeyWords.Clear();
            string keyWord = info.KeyWord;
            this.trimSpace(ref keyWord);
            // 単語毎に分割する
            string[] strTmp = keyWord.Split(' ');
            for (int i = 0; i < strTmp.Length; i++)
            {
                TJetKWFindParameter tmp = new TJetKWFindParameter();
                tmp.Attribute = attr;
                tmp.SearchWord = strTmp[i];
                tmp.EMatchType = this.cda.KfToMatchType(info.Kf);
                param.Add(tmp);
            }
            return param;
        }

        /// <summary>
        /// 検索条件の前後にある空白文字を削除する。
        /// </summary>
        /// <param name="text">検索条件</param>
        private void trimSpace(ref string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // 全角スペースを半角スペースに置換する
            text = text.Replace('　', ' ');
            // 改行を削除する
            text = text.Replace("\r\n", "");
            // 先頭・末尾の空白文字を削除する
            text = text.Trim();
        }

        #endregion

        #region フォーム操作

        void webBrowserRslt_CanGoBackChanged(object sender, EventArgs e)
        {
            // Called by the browser whenever history availability changes, so the button is
            // disabled exactly when GoBack has nowhere to go.
            buttonBack.Enabled = this.webBrowserRslt.CanGoBack;
        }

        void webBrowserRslt_CanGoForwardChanged(object sender, EventArgs e)
        {
            // Mirrors the back-button handler for forward history.
            buttonForward.Enabled = this.webBrowserRslt.CanGoForward;
        }

        /// <summary>
        /// タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 100 ms after updateSetting. The trigger result decides between capturing
            // text and searching, or possibly hiding the window.
            bool isVisibleForm = false;
            OptionInfoForLiaiseWindow optionInfoLiaise = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
            switch (optionInfoLiaise.Key)
            {
            case VirtualKeyStates.VK_LBUTTON:
                isVisibleForm = this.isPressLButton();
                break;
            case VirtualKeyStates.VK_CONTROL:
                isVisibleForm = this.isKeyInput();
                break;
            }

            if (isVisibleForm)
            {
                if (optionInfoLiaise.IsUseClipBoard)
                {
                        // The clipboard path copies from whatever window is in the foreground; the
                        // other path asks GetSelText for the text.
                        keyWord = getKeyWordFromClipBoard();
                }
                else
                {
                    keyWord = this.mGetSelText.GetText();
                }

                if (!string.IsNullOrEmpty(this.keyWord))
                {
                    // 検索する
                    this.search();
                }
            }
            else
            {
                // マウスカーソルがウィンドウ周辺（20pixel）から外れた場合はウィンドウを隠す
                Rectangle formArea = this.ClientRectangle;
                // ClientRectangle widened by 20 pixels on each side, in client coordinates to
                // match PointToClient below. For example, a 400×300 client area gives a rectangle
                // from (-20,-20) of size 440×340.
                formArea = new Rectangle(formArea.X - 20, this.ClientRectangle.Y - 20,
                                         this.ClientRectangle.Width + (20 * 2),
                                         this.ClientRectangle.Height + (20 * 2));

                // The window stays open while the show-setting button is selected, while a resize
                // is in progress, or while the cursor is inside the widened area.
                if (this.Visible
                    && !this.buttonShowSetting.IsSelected
                    && !this.isSizeChanging
                    && !(formArea.Contains(this.PointToClient(Control.MousePosition))))
                {
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// Counts ticks in which the left button is held with the cursor unmoved, and fires on the
        /// release. For example, with Wait 500 and 100 ms ticks, the button must be held still for
        /// 5 ticks and then released. With Wait below 100 the threshold is 0, so any tick with the
        /// cursor still and the button up returns true.
        /// </summary>
        private bool isPressLButton() {
            bool isPress = false;

            int iWait = OptionControlForLiaiseWindow.getInstance().GetOptionInfo().Wait;
            // マウスの位置を取得
            Point point = Control.MousePosition;
            // 左クリック状態を取得
            Int16 dwKeyState = GetAsyncKeyState(VirtualKeyStates.VK_LBUTTON);

            // A press that started elsewhere and was dragged never counts, because each cursor
            // move resets the count.
            if (this.mHoldMousePos.Equals(point))
            {
                if ((dwKeyState & 0x8000) == 0x8000)
                {
                    // クリックしている状態
                    this.pressCount++;
                }
                else
                {
                    if (this.pressCount >= iWait / 100)
                    {
                        isPress = true;
                    }
                    this.pressCount = 0;
                }
            }
            else
            {
                this.pressCount = 0;
            }
            this.mHoldMousePos = point;

            return isPress;
        }

        /// <summary>
        /// Shared by both trigger modes and reset by either check, so switching the Key option
        /// carries the count over.
        /// </summary>
        int pressCount = 0;

        /// <summary>
        /// Unlike the mouse mode, this fires while the key is still held. The count then resets, so
        /// holding continues to retrigger every Wait/100 ticks. For example, with Wait 300 it fires
        /// on every third tick while the key is held and the cursor stays still.
        /// </summary>
        private bool isKeyInput() {
            bool isPress = false;
            OptionInfoForLiaiseWindow optionInfoLiaise = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
            Point point = Control.MousePosition;

            if (this.mHoldMousePos.Equals(point))
            {
                // 指定キーの状態を取得
                int iKeyState = GetKeyState(optionInfoLiaise.Key);
                if ((iKeyState & 0x80) == 0x80)
                {
                    // 指定キーを押下している状態
                    this.pressCount++;
                }
                else
                {
                    this.pressCount = 0;
                }
            }
            else
            {
                this.pressCount = 0;
            }
            if (this.pressCount >= optionInfoLiaise.Wait / 100)
            {
                isPress = true;
                this.pressCount = 0;
            }
            this.mHoldMousePos = point;

            return isPress;
        }

        private string getKeyWordFromClipBoard()
        {
            string ret = "";
            try
            {
                // Snapshots every format currently on the clipboard into obj, so that the user's
                // clipboard can be put back after the copy below.
                IDataObject objCB = Clipboard.GetDataObject();
                DataObject obj = new DataObject();
                for (int i = 0; i < objCB.GetFormats().Length; i++)
                {
                    string str1 = objCB.GetFormats(true)[i];
                    // The plain-text format turns Japanese into "??": it is put back from the Unicode text.
                    obj.SetData(str1, objCB.GetData(str1 == DataFormats.Text ? DataFormats.UnicodeText : str1));
                }
                // Sends Ctrl+C to the active window and waits for it to be processed, which places
                // the user's selection on the clipboard.
                SendKeys.SendWait("^c");
                if (Clipboard.ContainsText())
                {
                    ret = Clipboard.GetText();
                    // Keeps only the first line. For example, "abc\r\ndef" and "abc\ndef" both
                    // become "abc".
                    ret = ret.Split('\r')[0];
                    ret = ret.Split('\n')[0];
                    // The snapshot is restored only when the copy produced text. If no text
                    // arrived, the clipboard keeps whatever Ctrl+C left there.
                    Clipboard.SetDataObject(obj, true);
                }
            }
            catch (Exception ex)
            {
                // Clipboard or SendKeys failures are only logged, and "" is returned, so the tick
                // does not search.
                Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
            }
            return ret;
        }
        #endregion

        #region 設定変更画面の呼び出し

        /// <summary>
        /// OSWの設定を画面再レイアウト調整を行います。
        /// </summary>
        public void updateSetting()
        {
            OptionInfoForLiaiseWindow optionInfoLiaise = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
            // The 100 ms interval is what the Wait/100 tick counts in both trigger checks assume.
            this.timer1.Interval = 100;  // 0.1秒間隔にする
            this.TopMost = optionInfoLiaise.IsTopMost;  // いつも手前に表示
            // Validates the book names again, so a name chosen in the dialog that is not in
            // ContentsList is cleared before the next search.
            this.setOswFiles();
		}

        /// <summary>
        /// 設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            this.fctrl.escapeFocus();
            // TopMost is dropped so the dialog cannot end up behind this window. Afterwards it is
            // restored from the options whether the dialog returned OK or not.
            this.TopMost = false; // modelessなので、後ろに表示されてしまうのを回避
            OptionForLiaiseWindow frm = new OptionForLiaiseWindow(this.cda.ContentsList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.updateSetting();
            }
            this.TopMost = OptionControlForLiaiseWindow.getInstance().GetOptionInfo().IsTopMost;
            this.fctrl.restoreFocus();
        }

        #endregion

        /// <summary>
        /// Viewerボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchViewer_Click(object sender, EventArgs e)
        {
            this.fctrl.escapeFocus();
            // Hands the current keyWord, which may be empty, to the delegate assigned by the owner
            // of this form.
            this.searchKeyWord(this.keyWord);
        }

        /// <summary>
        /// 連携画面のWebBrowserでリンクされているデータ画面を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void webBrowserRslt_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // Blank pages and the results page itself load in the browser. Any other URL is
                // parsed into a CWebParameter, and on a link click CDicAccess may take over and
                // cancel the in-browser navigation.
                if (!e.Url.AbsoluteUri.Equals("about:blank")
                    && !e.Url.AbsoluteUri.EndsWith("liaise.html"))
                {
                    CWebParameter info = new CWebParameter(e.Url.AbsoluteUri);
                    if (!this.isHistorybckOrFwd)
                    {
                        // リンク選択で遷移してきた場合、ビュアーで該当記事を表示する
                        if (this.cda.Navigating(info))
                        {
                            e.Cancel = true;
                        }
                    }
                    if (!e.Cancel)
                    {
                        this.curInfo = info;
                    }
                }
            }
            catch (OneswingException oe)
            {
                // Every error branch shows the ERR_SHOW_DETAIL message and cancels the navigation.
                // The finally block still clears the history flag, so a failed back move does not
                // affect the next link click.
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", oe.ErrCode));
                e.Cancel = true;
            }
            catch (BadContentException bce)
            {
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", bce.ErrCode));
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(MsgControl.getInstance().Get("ERR_SHOW_DETAIL", ex.Message));
                e.Cancel = true;
            }
            finally
            {
                this.isHistorybckOrFwd = false;
            }
        }

        /// <summary>
        /// HTMLドキュメント表示後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void webBrowserRslt_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Hooks Drag on the active element of each newly loaded document. restoreFocus
                // runs in finally even when the document or active element cannot be reached and
                // the exception propagates.
                this.webBrowserRslt.Document.ActiveElement.Drag += new HtmlElementEventHandler(Element_Drag);
            }
            finally
            {
                this.fctrl.restoreFocus();
            }
        }

        // ドラッグされた時にEscキーのキーダウンを送信し、焦点不一致により
        // 画面が閉じない不具合を解消する。
        void Element_Drag(object sender, HtmlElementEventArgs e)
        {
            // SendKeys.Send queues the Escape key to the active window without waiting for it to
            // be processed.
            SendKeys.Send("{ESC}");
        }

        #region 画面内容

        #region 「戻る」ボタン
        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.fctrl.escapeFocus();
            if (this.webBrowserRslt.CanGoBack)
            {
                // The flag must be set before GoBack, because webBrowserRslt_Navigating reads it
                // during the navigation that GoBack starts.
                this.isHistorybckOrFwd = true;
                this.webBrowserRslt.GoBack();
            }
        }
        #endregion

        #region 「進む」ボタン
        private void buttonForward_Click(object sender, EventArgs e)
        {
            this.fctrl.escapeFocus();
            if (this.webBrowserRslt.CanGoForward)
            {
                // Set before GoForward for the same reason as in the back handler.
                this.isHistorybckOrFwd = true;
                this.webBrowserRslt.GoForward();
            }
        }
        #endregion

        #region 画面のドラッグ処理
        /// <summary>
        /// マウスの左ボタンが押下されたときに、フォームを移動出来る様にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The grab offset is in the sender's client coordinates. Window_MouseMove
                // subtracts it from later positions reported by the same control, so the form
                // follows the cursor's displacement.
                this.mousePoint = new Point(e.X, e.Y);
                this.isInitPoint = true;
            }
        }
        /// <summary>
        /// マウスの左ボタンが押下さている間、ドラッグ処理を行う様にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
			if (this.isInitPoint && (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Rectangle rect = Screen.GetWorkingArea(this);
                // Keeps the form inside the screen's working area horizontally. For example, with
                // a working area at Left 0 and Width 1920 and a form 400 wide, a computed left of
                // 1600 becomes 1520.
                int left = this.Left + e.X - this.mousePoint.X;
                if (left < rect.Left)
                {
                    left = rect.Left;
                }
                else if ((left + this.Width) >= (rect.Width + rect.Left))
                {
                    left = rect.Width + rect.Left - this.Width;
                    if (left < 0)
                    {
                        // メインモニタの左側に移動していた画面が、モニタの設定で横解像度を狭くした等で画面左が表示できなくなった場合に-値になり、
                        // 座標移動が止まることがある。
                        // ０を入れておく
                        left = 0;
                    }
                }
                this.Left = left;

                // The same clamp, applied vertically against the working area's Top and Height.
                int top = this.Top + e.Y - this.mousePoint.Y;
                if (top < rect.Top)
                {
                    top = rect.Top;
                }
                else if ((top + this.Height) >= (rect.Height + rect.Top))
                {
                    top = rect.Height + rect.Top - this.Height;
                    if (top < 0)
                    {
                        //  上記参照
                        top = 0;
                    }
                }
                this.Top = top;
            }
        }
        /// <summary>
        /// マウスの左ボタンが解除された場合、ドラッグ処理を終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Ends the drag, so later mouse moves over the title bar no longer move the form.
                this.isInitPoint = false;
            }
        }

        #endregion

		/// <summary>
        /// ビューアを表示させないモードの切り替えを行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonShowSetting_Click(object sender, EventArgs e)
        {
			// Toggles the button's selected state. While it is selected, timer1_Tick does not hide
			// the window when the cursor leaves it.
			if (this.buttonShowSetting.IsSelected)
            {
                this.buttonShowSetting.IsSelected = false;
            }
            else
            {
                this.buttonShowSetting.IsSelected = true;
            }
        }

        /// <summary>
        /// フォーカスが失われた時、ボタンフォーカスを外す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiaiseWindow_Deactivate(object sender, EventArgs e)
        {
            // Clears the highlighted button when another window takes activation.
            this.fctrl.escapeFocus();
        }

        #region 画面サイズ変更
        /// <summary>
        /// マウスの左ボタンが押下されたときに、フォームのサイズ変更を出来る様にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Only the starting point is stored. The size changes once, on release, rather
                // than following the cursor.
                this.stripMousePoint = new Point(e.X, e.Y);
                this.isSizeChanging = true;
            }
        }
        /// <summary>
        /// マウスの左ボタンが解除された場合のフォームを再描画を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusStrip1_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Width and height grow by the cursor's movement since mouse-down. For example, a
                // width of 400 dragged 150 pixels to the right gives 550, which is clamped to 500.
                Point mousePoint = new Point(e.X, e.Y);

                // ドラッグされた時
                int width = this.Width + (mousePoint.X - this.stripMousePoint.X);
                if (width < MIN_WIDTH)
                {
                    this.Width = MIN_WIDTH;
                }
                else if (width > MAX_WIDTH)
                {
                    this.Width = MAX_WIDTH;
                }
                else
                {
                    this.Width = width;
                }
                // Height is bounded by MIN_HEIGHT below and by the current screen's working-area
                // height above.
                int height = this.Height + (mousePoint.Y - this.stripMousePoint.Y);
                if (height < MIN_HEIGHT)
                {
                    this.Height = MIN_HEIGHT;
                }
                else if (height > Screen.GetWorkingArea(this).Height)
                {
                    this.Height = Screen.GetWorkingArea(this).Height;
                }
                else
                {
                    this.Height = height;
                }

                this.stripMousePoint = mousePoint;
                // Clearing the flag lets timer1_Tick hide the window again once the cursor leaves
                // it.
                this.isSizeChanging = false;
            }
        }
        #endregion
    }
        #endregion
}
