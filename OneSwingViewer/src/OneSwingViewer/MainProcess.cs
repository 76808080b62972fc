/*
 * Hidden host form that owns every Viewer window. initMainProcess must run before any viewer is
 * created: it reads folder lists from RegistryControl and joins them into one semicolon-separated
 * oneswingFolder, which each viewer and the liaise window receive. Each viewer gets a numeric
 * string Tag from a running counter and has its events wired back here; this form updates the
 * shared history and bookmark singletons and refreshes every viewer's lists, tracks the active
 * viewer by tag, and handles shutdown. When a viewer terminates, either all viewers are rebuilt
 * (language change or uninstall) or just that one is removed, with settings saved and this form
 * closed once none remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Diagnostics;

namespace OneSwingViewer
{
    public partial class MainProcess : Form
    {

        //アクティブなビューワ無しの場合
        const int VIEWER_NOT_ACTIVE = -1;
        /// <summary>
        /// Created lazily by initOfficeLiaise; each call to it toggles between a fresh instance and
        /// a disposed one.
        /// </summary>
        private LiaiseWindow liaise = null;

        /// <summary>
        /// Viewers that passed init and are open; getActiveWindow reads index 0, so it needs at
        /// least one entry.
        /// </summary>
        private List<Viewer> viewers = new List<Viewer>();
        /// <summary>
        /// Empty until initMainProcess builds it.
        /// </summary>
        private string oneswingFolder = "";

        /// <summary>
        /// Tag of the last viewer that raised SetCurrentViewer, or -1 before any has.
        /// </summary>
        private int currentViewerTag = VIEWER_NOT_ACTIVE;
        /// <summary>
        /// Only ever incremented, so tags stay unique after windows close: the fourth viewer
        /// created gets tag "4" even if the first three are gone.
        /// </summary>
        private int viewerCnt = 0;  //表示済みViewer数

        public MainProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メインプロセス初期化メソッド
        /// </summary>
        /// <returns></returns>
        public bool initMainProcess()
        {
            //アップグレードが上手くいっていない場合があるので、リトライ
            if (Properties.Settings.Default.Option == null)
            {
                // Upgrade is called only when Option is null; otherwise the current settings are
                // left as they are.
                Properties.Settings.Default.Upgrade();
            }
            RegistryControl rc = RegistryControl.getInstance();
            // A non-empty errMsg from RegistryControl aborts start-up once it has been shown.
            if (!string.IsNullOrEmpty(rc.errMsg))
            {
                MessageBox.Show(rc.errMsg);
                return false;
            }
            List<string> folders = new List<string>();
            // Order matters: entries from the Ex folder come first, then the main folder, then the
            // Pre folder. For example "A;B", "C" and an empty value give "A;B;C".
            this.getFolderList(rc.getOneswingFolderEx(), folders);
            this.getFolderList(rc.getOneswingFolder(), folders);
            this.getFolderList(rc.getOneswingFolderPre(), folders);
            StringBuilder path = new StringBuilder();
            for (int i = 0; i < folders.Count; i++)
            {
                if (i != 0)
                {
                    path.Append(";");
                }
                path.Append(folders[i]);
            }
            this.oneswingFolder = path.ToString();

            return true;
        }

        private void getFolderList(string path, List<string> folders)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // StringSplitOptions.None keeps empty segments, so "A;;B" adds an empty entry that
                // is carried into oneswingFolder.
                string[] paths = path.Split(new string[] { ";" }, StringSplitOptions.None);
                if (paths != null && paths.Length > 0)
                {
                    for (int i = 0; i < paths.Length; i++)
                    {
                        folders.Add(paths[i]);
                    }
                }
            }
        }


        //ビューワ初期表示メソッド
        public bool initViewer(string paramOswFile)
        {
            // getViewerInstance has already shown any error, so a null simply aborts here.
            Viewer viewer = this.getViewerInstance();
            if (viewer == null)
            {
                return false;
            }

            if (!viewer.init(this.oneswingFolder, paramOswFile))
            {
                return false;
            }

            // The viewer is tracked and shown only after init succeeds; its handlers and tag were
            // assigned earlier, so a failed init still uses up a tag number.
            viewers.Add(viewer);

            viewer.Show();
            return true;
        }

        //ビューワインスタンスメソッド
        private void openNewViewer()
        {
            this.initViewer("");
        }

        //アクティブなビューワ取得
        private Viewer getActiveWindow()
        {
            // Falls back to the first viewer when no tag has been set or no viewer matches it.
            Viewer activeViewer = this.viewers[0];

            if (this.currentViewerTag != VIEWER_NOT_ACTIVE)
            {
                for (int i = 0; i < this.viewers.Count; i++)
                {
                    // Tags are stored as strings and parsed back to int to compare with
                    // currentViewerTag.
                    if (int.Parse(this.viewers[i].Tag.ToString()) == this.currentViewerTag)
                    {
                        activeViewer = this.viewers[i];
                        break;
                    }
                }
            }

            return activeViewer;
        }

        //アクティブなビューワのWebBrowser選択テキスト取得
        private string getSelText()
        {
            return this.getActiveWindow().getSelTextFromWebBrowserDetail();
        }

        private void search(string srchText)
        {
            Viewer viewer = getActiveWindow();
            // The search is forwarded only when the active viewer's search condition is not
            // DETAIL.
            if (SEARCHCONDITION.DETAIL != viewer.getSrchCond())
            {
                viewer.search(srchText, true, true);
            }
        }

        private void addSrchText(string srchText)
        {
            // The shared singleton is updated once, then every viewer reloads its lists so all
            // windows show the same history; the handlers below follow the same pattern.
            SrchTextHist.getInstance().setSrchTxt(srchText);
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void addSrchRslt(SearchInfo info)
        {
            SrchRsltHist.getInstance().setSrchRslt(info);
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void addBookMark(SearchInfo info)
        {
            BookMarkInfo.getInstance().setBookMark(info);
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void clearSrchText()
        {
            SrchTextHist.getInstance().clearAllSrchTxt();
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void clearSrchRslt()
        {
            SrchRsltHist.getInstance().clearAllSrchRslt();
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void clearBookMark()
        {
            BookMarkInfo.getInstance().clearAllBookMark();
            for (int i = 0; i < this.viewers.Count; i++)
            {
                this.viewers[i].refreshHistList();
            }
        }

        private void terminateViewer(Viewer viewer)
        {
            // Language change: MsgControl is disposed and the raising viewer's settings are saved,
            // then every viewer is terminated and disposed and a single new one is opened; if that
            // fails the whole application shuts down.
            if (viewer.RebootChgLang)
            {
                MsgControl.Dispose();

                //ビューワ情報の保存
                saveViewerInfo(viewer);

                for (int i = 0; i < this.viewers.Count; i++)
                {
                    this.viewers[i].terminate();
                    this.viewers[i].Dispose();
                }
                this.viewers.Clear();
                if (!this.initViewer(""))
                {
                    terminate();
                    return;
                }
            }
            else if (viewer.RebootUninstall)
            {
                saveViewerInfo(viewer);
                for (int i = 0; i < this.viewers.Count; i++)
                {
                    this.viewers[i].terminate();
                    this.viewers[i].Dispose();
                }
                this.viewers.Clear();

                // Uninstall runs through the shared analyzer only after every viewer has been
                // disposed, then one fresh viewer is opened.
                this.ca.unInstall();
                if (!this.initViewer(""))
                {
                    terminate();
                    return;
                }
            }
            else
            {
                viewer.terminate();
                // Removal matches by Tag; on this path the viewer is disposed only if it was the
                // last one.
                this.viewers.RemoveAll(element => element.Tag.Equals(viewer.Tag));
                // Only the last window to close saves layout and search condition, deletes the
                // temp directory and starts the full shutdown.
                if (this.viewers.Count == 0)
                {
                    saveViewerInfo(viewer);

                    viewer.deleteTempDir();
                    viewer.Dispose();
                    terminate();
                }
            }
        }

        /// <summary>
        /// ビューワ情報を保存します。
        /// </summary>
        private void saveViewerInfo(Viewer viewer)
        {
            OptionInfo info = OptionControl.getInstance().GetOptionInfo();
            if (viewer.WindowState != FormWindowState.Minimized)
            {
                //最小化で終了した場合は最小化後通常状態になった場合のサイズで最小化サイズを
                //再上書きされるので情報更新しない
                info.WindowState = viewer.WindowState;
                info.WindowHeight = viewer.Height;
                info.WindowLeft = viewer.Left;
                info.WindowTop = viewer.Top;
                info.WindowWidth = viewer.Width;
                info.FramePos = viewer.getSplitterDistance();
            }

            // The search condition is saved whatever the window state, marked as the last one used
            // and not the default.
            SearchCondInfo searchCondInfo = viewer.getCurrentSrchCond();
            searchCondInfo.IsDefault = false;
            searchCondInfo.IsLast = true;
            SearchCondControl.getInstance().add(searchCondInfo);
        }

        //ビューワ終了メソッド
        private void terminate()
        {
            // Each store is saved in turn before Close; an exception in any save skips the rest
            // and the Close, so the form stays open and only the message is shown.
            try
            {
                SrchTextHist.getInstance().save();
                SrchRsltHist.getInstance().save();
                BookMarkInfo.getInstance().save();
                SearchCondControl.getInstance().save();
                OptionControl.getInstance().save();
                ToolStripControl.getInstance().save();
                OptionControlForLiaiseWindow.getInstance().save();
                SyncProperties.saveProperties();
                this.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\n" + e.StackTrace);
            }
        }

        //ビューワ取得メソッド
        private Viewer getViewerInstance()
        {
            Viewer viewer = null;
            try
            {
                // The UI culture is set from the options before construction, so the viewer's
                // localized resources load in the configured language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(OptionControl.getInstance().GetOptionInfo().Language);

                viewer = new Viewer();

                //生成したビューワにタグを設定
                this.viewerCnt++; 
                viewer.Tag = this.viewerCnt.ToString();

                #region イベントハンドラ登録
                viewer.TermEvent += new ViewerHandler(terminateViewer);
                viewer.NewWindow += new InvokeHandler(openNewViewer);
                viewer.LiaiseWindow += 
                    new ResultInvokeHandler(this.initOfficeLiaise);
                viewer.LiaiseWindowSetting += 
                    new InvokeHandler(this.updateExternalAppLiaiseSetting);
                viewer.AddSrchText += new AddSearchTextHandler(addSrchText);
                viewer.AddSrchRslt += new AddSearchRsltHandler(addSrchRslt);
                viewer.AddBookMark += new AddBookMarkHandler(addBookMark);
                viewer.ClearSrchText += new ClearHistoryHandler(clearSrchText);
                viewer.ClearSrchRslt += new ClearHistoryHandler(clearSrchRslt);
                viewer.ClearBookMark += new ClearHistoryHandler(clearBookMark);
                viewer.SetCurrentViewer += new ViewerHandler(setCurrentViewer);
                viewer.GetCatalogAnalyzer += new CatalogAnalyzerHandler(getCatalogAnalyzer);
                viewer.ExecNewWindow += new ExecNewWindowHandler(initViewer);
                #endregion

            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(MsgControl.getInstance().Get("ERROR_VIEWER_INIT_COM_ERROR", e.Message));
                viewer = null;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                MessageBox.Show(MsgControl.getInstance().Get("ERROR_VIEWER_INIT_COM_ERROR", e.Message));
                viewer = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(MsgControl.getInstance().Get("ERROR_VIEWER_INIT_ERROR", e.Message));
                viewer = null;
            }
            return viewer;
        }
        //アクティブなビューワにセットするハンドラ
        private void setCurrentViewer(Viewer viewer)
        {
            // The viewer that reports itself active replaces the stored tag, which getActiveWindow
            // then uses to route liaise searches.
            this.currentViewerTag = int.Parse(viewer.Tag.ToString());
        }

        private CatalogAnalyzer ca = null;
        //カタログ解析取得ハンドラ
        private CatalogAnalyzer getCatalogAnalyzer()
        {
            // A single CatalogAnalyzer is created on first request and shared by all viewers and
            // by the uninstall path.
            if (this.ca == null)
            {
                this.ca = new CatalogAnalyzer();
            }

            return this.ca;
        }

        private void MainProcess_Shown(object sender, EventArgs e)
        {
            this.MinimizeBox = true;
            // The designer places the form off-screen with near-zero opacity; hiding it after the
            // first Shown keeps the host invisible from then on.
            this.Visible = false;

            Option FinalOptionCheck = new Option();
            FinalOptionCheck.init();
        }

        private bool initOfficeLiaise()
        {
            // Works as a toggle: with no live liaise window, a new one is built and true is
            // returned; otherwise the existing one is disposed and false is returned, which means
            // the window is now off.
            bool ret = true; //Falseは連携ウィンドウOFF
            //連携ウィンドウ初期化
			if ( liaise == null || liaise.Disposing || liaise.IsDisposed)
			{
                liaise = new LiaiseWindow(this.oneswingFolder);

                liaise.init();

                // These two handlers let the liaise window search in, and read selected text from,
                // whichever viewer is currently active.
                liaise.searchKeyWord += new SearchEventHandler(search);
                liaise.GetSelTextFromOV += new GetStringFromWebBrowser(getSelText);

                ret = true;
            }
			else
			{
				liaise.Dispose();
				ret = false; //Falseは連携ウィンドウOFF
			}
            return ret;
        }

        private void updateExternalAppLiaiseSetting()
        {
            // Setting changes are dropped when no live liaise window exists; a new window is built
            // from the folder path when it is next turned on.
            if (this.liaise != null && !this.liaise.Disposing && !this.liaise.IsDisposed)
            {
                this.liaise.updateSetting();
            }
        }

    }

}
