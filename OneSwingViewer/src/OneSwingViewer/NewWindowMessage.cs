/*
 * Passes the book name from this process's command line to another window with WM_COPYDATA. send
 * calls analyzeCommandPram to get the file name of the single argument without ".osw", copies it
 * as UTF-16 into unmanaged memory, sends it, and frees the memory once SendMessage returns.
 */
using System;
using System.Runtime.InteropServices;

namespace OneSwingViewer
{
    public class NewWindowMessage
    {
        [StructLayout(LayoutKind.Sequential)]    //** メンバを宣言順に並べる
        public struct COPYDATASTRUCT             //** WM_COPYDATAで送るデータ構造体
        {
            public IntPtr dwData;
            public uint cbData;
            public IntPtr lpData;
        }  

        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// ウィンドウメッセージの送信
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        private static extern uint SendMessage(
            IntPtr hWnd,                    // ウインドウのハンドル
            uint msg,                       // メッセージ
            IntPtr wParam,                  // 最初のメッセージパラメタ
            ref COPYDATASTRUCT lParam       // 2 番目のメッセージパラメタ
        );

        /// <summary>
        /// コマンドラインパラメータを指定したウィンドウへ送信する
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        public void send(IntPtr hWnd)
        {
            string msg = this.analyzeCommandPram();

            COPYDATASTRUCT aCopyData;
            aCopyData = new COPYDATASTRUCT();
            aCopyData.lpData = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(msg);
            // The byte count covers the UTF-16 characters plus the two-byte terminating null
            // written by StringToHGlobalUni: "abc" gives (3 + 1) * 2 = 8.
            aCopyData.cbData = (uint)((msg.Length + 1) * 2);

            // メッセージを送信
            SendMessage(hWnd, NewWindowMessage.WM_COPYDATA, System.IntPtr.Zero, ref aCopyData);

            // SendMessage waits until the target window has handled the message, so the receiver
            // has finished reading the buffer before it is freed.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(aCopyData.lpData);
        }


        /// <summary>
        /// コマンドラインパラメータを解析
        /// </summary>
        /// <returns></returns>
        public string analyzeCommandPram()
        {
            string returnVal = "";
            string[] args = System.Environment.GetCommandLineArgs();

            if (args != null)
            {
                // args[0] is the program path, so only exactly one argument is handled; no
                // argument or several leave the result empty.
                if (args.Length == 2)
                {
                    //スラッシュが１つでもあったら置き換えてしまう。
                    args[1] = args[1].Replace(@"/", @"\");
                    //バックスラッシュで分解
                    string[] argsArray = new string[] { @"\" };
                    string[] paramList = args[1].Split(argsArray, StringSplitOptions.None);

                    if (paramList != null)
                    {
                        if (paramList != null && paramList.Length > 0)
                        {
                            //配列の最後の要素が取得対象
                            returnVal = paramList[paramList.Length - 1].Replace(".osw", "");
                        }
                    }
                }
            }

            return returnVal;
        }

    }
}
