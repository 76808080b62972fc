/*
 * Forces a window to the foreground: the target thread's input is joined to the thread owning the
 * current foreground window while SetForegroundWindow runs, then detached again.
 */
using System;
using System.Runtime.InteropServices;

namespace OneSwingViewer
{
    /// <summary>
    /// ウィンドウ制御
    /// </summary>
    public class WindowControl
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern bool AttachThreadInput(int idAttach, int idAttachTo, bool fAttach);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 指定したウィンドウを強制的にフォアグラウンドにする。
        /// 現在のフォアグラウンドウィンドウのスレッドに入力を接続してから切り替える。
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        public static void SetForceForegroundWindow(IntPtr hWnd)
        {
            // IntPtr.Zero asks only for the thread id, not the process id.
            int foreThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            int targetThread = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
            AttachThreadInput(targetThread, foreThread, true);
            SetForegroundWindow(hWnd);
            // Results are not checked; when both windows belong to one thread the attach fails and
            // the switch is still tried.
            AttachThreadInput(targetThread, foreThread, false);
        }
    }
}
