/*
 * Holds the viewer's user options and the defaults they start from. OptionControl is a lazily
 * created shared instance: its constructor calls SyncProperties.readProperties, then takes the
 * OptionInfo stored in Settings.Default.Option, or a fresh OptionInfo when none is stored. Callers
 * read and change options through the object GetOptionInfo returns, and save hands that same
 * object back to the settings property. save only assigns it and does not call Save on the
 * settings itself. OptionInfo is a plain property bag whose field initializers take the DEF_
 * constants, so a new instance starts at those defaults.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace OneSwingViewer {
    public class OptionControl {

        // デフォルト定義
        public const int DEF_INCREMENTAL_SEARCH_MAX = 30;
        /// <summary>
        /// Each MIN/MAX pair bounds the matching DEF value: 30 lies within 1..50, 100 within
        /// 1..500, and 5000 within 1..10000. The OptionInfo setters do not check these bounds, so
        /// any clamping has to happen where the values are entered.
        /// </summary>
        public const int MIN_INCREMENTAL_SEARCH_MAX = 1;
        public const int MAX_INCREMENTAL_SEARCH_MAX = 50;
        public const int DEF_NORMAL_SEARCH_MAX      = 100;
        public const int MIN_NORMAL_SEARCH_MAX      = 1;
        public const int MAX_NORMAL_SEARCH_MAX      = 500;
        public const int DEF_SEARCH_TOTAL_MAX       = 5000;
        public const int MIN_SEARCH_TOTAL_MAX       = 1;
        public const int MAX_SEARCH_TOTAL_MAX       = 10000;
        public const FONTSIZE DEF_FONTSIZE          = FONTSIZE.MIDDLE;
        /// <summary>
        /// This is static readonly rather than const because a Font is an object. OptionInfo keeps
        /// only its Name.
        /// </summary>
        public static readonly Font DEF_FONT        = CommonDef.FONT_MS_GHOTHIC;
        public const bool DEF_ENPHASIS_TAG          = true;
        /// <summary>
        /// DEF_ENPHASIS_TAG_START opens a yellow-background font element and a bold element around
        /// a matched term. DEF_ENPHASIS_TAG_END closes them in reverse order, so the two must be
        /// changed together.
        /// </summary>
        public const string DEF_ENPHASIS_TAG_START  = @"<font style=""background-color:yellow"" text=""black""><b>";
        public const string DEF_ENPHASIS_TAG_END    = "</b></font>";
        public const int DEF_WINDOW_WIDTH = 770;
        public const int DEF_WINDOW_HEIGHT = 500;
        public const int DEF_FRAME_POS = 200;
        public const string DEF_PRODUCT_URL = "http://www.viewer-vendor.example/oneswing.html";

        // クラス変数
        private OptionInfo info;
        /// <summary>
        /// lockObject serialises the first creation in getInstance.
        /// </summary>
        private static object lockObject = new object();
        /// <summary>
        /// optionControl stays null until the first getInstance call, and nothing shown resets it.
        /// </summary>
        private static OptionControl optionControl = null;

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        /// <returns></returns>
        public static OptionControl getInstance() {
            // The null test sits inside the lock, so two threads racing on the first call create
            // only one instance. That means settings are read once and every caller shares one
            // OptionInfo. The constructor is public, so calling it directly bypasses this and
            // yields an independent OptionInfo.
            lock (lockObject) {
                if (optionControl == null) {
                    optionControl = new OptionControl();
                }
            }
            return optionControl;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OptionControl() {
            // オプション情報読込
            SyncProperties.readProperties();
            // readProperties is called before Option is read, so this read comes after whatever it
            // loads.
            info = OneSwingViewer.Properties.Settings.Default.Option;

            // When no option object is stored, this falls back to the defaults in OptionInfo's
            // field initializers.
            if (info == null) {
                info = new OptionInfo();
            }
        }

        /// <summary>
        /// オプション情報取得
        /// </summary>
        /// <returns>オプション情報</returns>
        public OptionInfo GetOptionInfo() {
            // This returns the held object itself, not a copy. Edits made through it change the
            // shared state at once and are what save later stores.
            return info;
        }

        /// <summary>
        /// オプション情報の保存
        /// </summary>
        public void save() {
            // オプション情報出力
            OneSwingViewer.Properties.Settings.Default.Option = info;
        }
    }
    /// <summary>
    /// Every property is a plain get/set over its field with no validation. The class relies on the
    /// implicit parameterless constructor.
    /// </summary>
    public class OptionInfo {
        // デフォルト言語
        private string language = "ja";
        // デフォルト参照件数
        private int incrementalSearchMax = OptionControl.DEF_INCREMENTAL_SEARCH_MAX;
        private int normalSearchMax = OptionControl.DEF_NORMAL_SEARCH_MAX;
        private int searchTotalMax = OptionControl.DEF_SEARCH_TOTAL_MAX;
        // 辞書リスト
        private List<string> dicList = new List<string>();
        // 画面フォントサイズ
        private FONTSIZE viewFontSize = OptionControl.DEF_FONTSIZE;
        /// <summary>
        /// ViewFontName and BrowserFontName both start from the Name of DEF_FONT.
        /// </summary>
        private string viewFontName = OptionControl.DEF_FONT.Name;
        // ブラウザフォント
        private string browserFontName = OptionControl.DEF_FONT.Name;
        // 検索強調表示
        private bool emphasisTag = OptionControl.DEF_ENPHASIS_TAG;
        private string emphasisTagStart = OptionControl.DEF_ENPHASIS_TAG_START;
        private string emphasisTagEnd = OptionControl.DEF_ENPHASIS_TAG_END;
        // ウィンドウ
        private FormWindowState windowState;
        /// <summary>
        /// WindowState, WindowLeft and WindowTop have no initializer, so a new instance starts in
        /// FormWindowState.Normal at position 0,0. The size starts at 770 by 500.
        /// </summary>
        private int windowLeft;
        private int windowTop;
        private int windowWidth = OptionControl.DEF_WINDOW_WIDTH;
        private int windowHeight = OptionControl.DEF_WINDOW_HEIGHT;
        // 見出し/本文フレーム
        private Orientation frameType = Orientation.Vertical;
        /// <summary>
        /// The frame starts Vertical, with the split position at 200.
        /// </summary>
        private int framePos = OptionControl.DEF_FRAME_POS;
        /// <summary>
        /// A new instance shows the status bar and tool bar, with the head word list not collapsed.
        /// </summary>
        private bool showStatusBar = true;
        private bool showToolBar = true;
        private bool collapsedHeadWord = false;
        // 製品情報
        private string productUrl = OptionControl.DEF_PRODUCT_URL;
        public string Language {
            get { return language; }
            set { this.language = value; }
        }
        public int IncrementalSearchMax {
            get { return incrementalSearchMax; }
            set { this.incrementalSearchMax = value; }
        }
        public int NormalSearchMax {
            get { return normalSearchMax; }
            set { this.normalSearchMax = value; }
        }
        public int SearchTotalMax {
            get { return searchTotalMax; }
            set { this.searchTotalMax = value; }
        }
        public FONTSIZE ViewFontSize {
            get { return viewFontSize; }
            set { this.viewFontSize = value; }
        }
        public string ViewFontName {
            get { return viewFontName; }
            set { this.viewFontName = value; }
        }
        public string BrowserFontName {
            get { return browserFontName; }
            set { this.browserFontName = value; }
        }
        public bool EmphasisTag {
            get { return emphasisTag; }
            set { this.emphasisTag = value; }
        }
        public string EmphasisTagStart {
            get { return emphasisTagStart; }
            set { this.emphasisTagStart = value; }
        }
        public string EmphasisTagEnd {
            get { return emphasisTagEnd; }
            set { this.emphasisTagEnd = value; }
        }
        public FormWindowState WindowState {
            get { return windowState; }
            set { this.windowState = value; }
        }
        public int WindowLeft {
            get { return windowLeft; }
            set { this.windowLeft = value; }
        }
        public int WindowTop {
            get { return windowTop; }
            set { this.windowTop = value; }
        }
        public int WindowWidth {
            get { return windowWidth; }
            set { this.windowWidth = value; }
        }
        public int WindowHeight {
            get { return windowHeight; }
            set { this.windowHeight = value; }
        }
        public Orientation FrameType {
            get { return frameType; }
            set { this.frameType = value; }
        }
        public int FramePos {
            get { return framePos; }
            set { this.framePos = value; }
        }
        public bool ShowStatusBar {
            get { return showStatusBar; }
            set { this.showStatusBar = value; }
        }
        public bool ShowToolBar {
            get { return showToolBar; }
            set { this.showToolBar = value; }
        }
        public bool CollapsedHeadWord {
            get { return collapsedHeadWord; }
            set { this.collapsedHeadWord = value; }
        }
        public string ProductUrl {
            get { return productUrl; }
            set { this.productUrl = value; }
        }
    }
}
