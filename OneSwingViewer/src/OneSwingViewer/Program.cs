/*
 * Entry point of the viewer. It first checks rights with AuthorityChecker.canExec and exits after
 * a message when they are insufficient. A named mutex then lets only the process that creates it
 * build MainProcess, initialise it and run the message loop. A later launch instead brings the
 * main windows of other processes with the same name to the foreground and exits. Any exception is
 * shown in a message box with its stack trace.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace OneSwingViewer {
    static class Program {

        /// <summary>
        /// Every launch opens a mutex with this same name, which is how a second instance detects
        /// the first.
        /// </summary>
        private const string MUTEX_KEY = "ONESWINGViewer";

        /// <summary>
        /// Held in a static field for the whole run of Main.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            try {

                if (!AuthorityChecker.canExec()) {
                MessageBox.Show( MsgControl.getInstance().Get("ERR_NOT_ENOUGH_AUTHORITY"));
                    return;
                }

                bool createNew;
                // createNew is true only for the process that actually created the mutex. A later
                // process still gets a handle, but it does not take ownership.
                mutex = new Mutex(true, MUTEX_KEY, out createNew);

                if (createNew) {
                    // Visual styles are set up before MainProcess, the first form, is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    
                    // initMainProcess runs before initViewer. The message loop starts only if
                    // initViewer accepts the arguments parsed by
                    // NewWindowMessage.analyzeCommandPram, and MainProcess is disposed either way.
                    MainProcess mainProcess = new MainProcess();

                    // メイン処理の初期化処理
                    mainProcess.initMainProcess();
                    // ビューワーの初期化処理(引数指定)
                    if (mainProcess.initViewer(new NewWindowMessage().analyzeCommandPram())) {
                        Application.Run(mainProcess);
                    }

                    // 後始末
                    mainProcess.Dispose();
                } else {

                    // 現行プロセスをフォアグラウンドへ
                    Process curProcess = Process.GetCurrentProcess();
                    string cProcessName = curProcess.ProcessName;
                    // The returned array includes the current process, so it is skipped by
                    // comparing Id.
                    Process[] pArray = Process.GetProcessesByName(cProcessName);
                    
                    foreach(Process pItem in pArray) {
                        if (pItem.Id != curProcess.Id) {
                            WindowControl.SetForceForegroundWindow(pItem.MainWindowHandle);
                        }
                    }
                }

                // The mutex is not released or closed here, so the first instance keeps it until
                // the process ends.
                GC.KeepAlive(mutex);
            } catch (Exception ex) {
            // Message and stack trace are joined with no separator.
            MessageBox.Show( ex.Message + ex.StackTrace );
            }
        }
    }
}
