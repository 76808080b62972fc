/*
 * Reads the text the user has selected in the window that is in the foreground. GetText maps the
 * foreground window to its owning process and chooses a source by process name. For Internet
 * Explorer it walks the shell window list and reads the MSHTML selection; for this viewer's own
 * process it calls the GetFromOV delegate that the caller supplied. Any other process gives an
 * empty string. The result always has its CR and LF characters removed.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SHDocVw;
using mshtml;
using System.Collections;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// アクティブプロセスから選択文字列を取得するクラス
    /// </summary>
    public class GetSelText
    {
        #region Win32API
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(int hWnd);

        [DllImport("user32.dll")]
        private static extern int IsWindowVisible(IntPtr hWnd);
        #endregion

        #region プロパティ
        private GetStringFromWebBrowser getFromOV;

        /// <summary>
        /// Must be set before GetText runs while this viewer is in the foreground, since GetText
        /// invokes it directly.
        /// </summary>
        public GetStringFromWebBrowser GetFromOV
        {
            get { return getFromOV; }
            set { getFromOV = value; }
        }
        #endregion

        #region IOleWindow member
        /// <summary>
        /// COM declaration used only to get a window handle from a browser document; as an
        /// IUnknown-based interface, its method order must match the native layout.
        /// </summary>
        [ComImport, Guid("00000114-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleWindow
        {
            void GetWindow(out int phwnd);
            void ContextSensitiveHelp([In] bool fEnterMode);
        }
        #endregion

        /// <summary>
        /// 現在、フォアグラウンドで表示しているウィンドウ
        /// から文字列を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            string returnText = "";

            IntPtr hWnd = System.IntPtr.Zero;
            hWnd = GetForegroundWindow();

            int pid;
            GetWindowThreadProcessId(hWnd, out pid);

            // ProcessName has no ".exe" and the switch compares case-sensitively, so only these
            // exact names are recognised.
            switch (Process.GetProcessById(pid).ProcessName)
            {
                case "iexplore":
                    returnText = getFromIE();
                    break;
                case "ONESWINGViewer":
                case "ONESWINGViewer.vshost":
                    returnText = getFromOV();
                    break;
            }
            // An empty result from an unmatched process passes through unchanged.
            return ReplaceCrAndLf(returnText);
        }

        /// <summary>
        /// IEから文字列を取得する
        /// </summary>
        /// <returns></returns>
        public string getFromIE()
        {

            StringBuilder sb = new StringBuilder();
            string returnText = "";
            try
            {
                //Webブラウザのウィンドウを列挙する
                //複数ある場合は未対応
                ShellWindows ieWindows = new SHDocVw.ShellWindows();
                ArrayList ieList = new ArrayList();

                // No shell windows means there is nothing to read; the empty string is returned at
                // once.
                if (ieWindows.Count == 0)
                {
                    return returnText;
                }

                //列挙したインスタンスからWebブラウザはIEのみ取得
                foreach (SHDocVw.WebBrowser wb in ieWindows)
                {
                    // Shell windows also include Explorer folders; only instances whose executable
                    // is iexplore are kept, and only if their document window is visible.
                    if (System.IO.Path.GetFileNameWithoutExtension(wb.FullName).ToLower().Equals("iexplore"))
                    {
                        int hWnd;
                        //wb.Document(IOleWindow)からウィンドウハンドルを取得
                        ((IOleWindow)wb.Document).GetWindow(out hWnd);
                        //ウィンドウハンドルがVisibleがどうか
                        if (IsWindowVisible(hWnd))
                        {
                            ieList.Add(wb);
                        }
                    }
                }

                if (ieList.Count == 0)
                {
                    return returnText;
                }


                // Only the first visible IE window found is read; its order in the shell window
                // list decides which one that is.
                SHDocVw.WebBrowser ieWindow = (SHDocVw.WebBrowser)ieList[0];
                //WebドキュメントからIE文書を取得
                mshtml.IHTMLDocument2 document2 = (mshtml.IHTMLDocument2)ieWindow.Document;
                //選択しているテキストレンジを取得する
                mshtml.IHTMLTxtRange txtRange = (mshtml.IHTMLTxtRange)document2.selection.createRange();
                // Any COM or cast failure above, such as a document that is not HTML, falls into
                // the catch and leaves the empty string.
                returnText = txtRange.text;
            }
            catch
            {
                //失敗したときは空文字を返すようにしておく
            }
            return returnText;
        }

        private string ReplaceCrAndLf(string target)
        {
            // Null and empty input are returned as they are; otherwise every CR and LF is dropped,
            // so "a\r\nb" becomes "ab".
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }
            target = target.Replace("\r", "");
            target = target.Replace("\n", "");

            return target;
        }
     }
}
