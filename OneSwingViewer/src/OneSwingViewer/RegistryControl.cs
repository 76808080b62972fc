/*
 * Reads three folder-path string values from a fixed key under HKEY_LOCAL_MACHINE and caches them
 * in one lazily created shared instance. Each read opens the key read-only and closes it right
 * after, so no handle stays open between calls. A SecurityException or IOException while opening
 * is recorded in errMsg, and the readers return early once errMsg is non-empty. Missing or empty
 * values come back as "". Dispose clears the shared instance, so the next getInstance builds a new
 * one and reads the registry again.
 */
using System;
using System.Security;
using System.IO;

using Microsoft.Win32;

namespace OneSwingViewer
{
    #region レジストリ情報管理クラス
    /// <summary>
    /// レジストリ情報管理クラス
    /// </summary>
    public class RegistryControl : IDisposable
    {
        /// <summary>
        /// Oneswingフォルダのサブキー名
        /// </summary>
        private const string NAME_ONESWINGFOLDER = "oneswingfolder";
        /// <summary>
        /// Oneswing拡張フォルダのサブキー名
        /// </summary>
        private const string NAME_ONESWINGFOLDER_EX = "oneswingfolderEx";
        /// <summary>
        /// Oneswing過去バージョンフォルダのサブキー名
        /// </summary>
        private const string NAME_ONESWINGFOLDER_PRE = "oneswingFolderPre";
        /// <summary>
        /// Oneswingのキー名
        /// </summary>
        private const string KEY_ONESWING = @"Software\Pelvitia\oneswing";
        /// <summary>
        /// ブランク
        /// </summary>
        private const string BLANK = "";

        #region メンバ
        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private static object lockObject = new object();
        /// <summary>
        /// シングルトンパタン
        /// </summary>
        private static RegistryControl registryControl = null;
        /// <summary>
        /// Oneswingキーのサブキー
        /// </summary>
        private RegistryKey regKeyOneswing = null;
        /// <summary>
        /// oneswingフォルダ名
        /// </summary>
        private string oneswingFolder = null;
        /// <summary>
        /// oneswing拡張フォルダ名
        /// </summary>
        private string oneswingFolderEx = null;
        /// <summary>
        /// oneswing最新以前の過去バージョンフォルダ名
        /// </summary>
        private string oneswingFolderPre = null;
        #endregion

        /// <summary>
        /// singleton
        /// </summary>
        /// <returns></returns>
        public static RegistryControl getInstance()
        {
            // The lock ensures that concurrent first calls create only one instance, and therefore
            // read the registry only once.
            lock (lockObject)
            {
                if (registryControl == null)
                {
                    // Creating the instance reads the registry immediately, so the first caller
                    // pays for that I/O.
                    registryControl = new RegistryControl();
                }
            }
            return registryControl;
        }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string errMsg = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RegistryControl()
        {
            // Values are read once at creation, so the getters do not see later registry changes
            // until Dispose lets getInstance rebuild the instance.
            this.read();
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RegistryControl()
        {
            this.Dispose();
        }
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            // closeSubKey is a no-op when no key is open, so calling Dispose after read has
            // already closed the key is harmless.
            this.closeSubKey();
            // Clearing the static reference makes the next getInstance construct a fresh instance
            // and re-read the registry.
            registryControl = null;
        }

        /// <summary>
        /// oneswingフォルダを取得する
        /// </summary>
        /// <returns></returns>
        public string getOneswingFolder()
        {
            return this.oneswingFolder;
        }
        /// <summary>
        /// oneswing拡張フォルダを取得する
        /// </summary>
        /// <returns></returns>
        public string getOneswingFolderEx()
        {
            return this.oneswingFolderEx;
        }
        /// <summary>
        /// oneswing最新以前の過去バージョンフォルダを取得する
        /// </summary>
        /// <returns></returns>
        public string getOneswingFolderPre()
        {
            return this.oneswingFolderPre;
        }
        /// <summary>
        /// oneswingフォルダ名を設定する
        /// </summary>
        /// <param name="val"></param>
        public void setOneswingFolder(string val)
        {
            // Only the cached value changes here; nothing is written to the registry.
            this.oneswingFolder = val;
        }

        /// <summary>
        /// レジストリから読み込む
        /// </summary>
        private void read()
        {
            this.openSubKey();
            // On an open failure the three fields keep their initial null rather than "", so the
            // getters can return null.
            if (!string.IsNullOrEmpty(this.errMsg)) return;

            // 初期値はない。SetupWizard が書き込む
            // また、アンインストールのために消すときはここに取りに来てはいけない
            this.oneswingFolder = this.getRegSz(this.regKeyOneswing, NAME_ONESWINGFOLDER, BLANK);
            this.oneswingFolderEx = this.getRegSz(this.regKeyOneswing, NAME_ONESWINGFOLDER_EX, BLANK);
            this.oneswingFolderPre = this.getRegSz(this.regKeyOneswing, NAME_ONESWINGFOLDER_PRE, BLANK);

            // The key is closed as soon as the three values are copied out, which is why
            // getRegValueFromOneswingKey has to reopen it.
            this.closeSubKey();
        }

        /// <summary>
        /// サブキーを開く
        /// </summary>
        private void openSubKey()
        {
            // OpenSubKey returns null rather than throwing when the key does not exist, and
            // getRegSz turns that null into the default. A missing key therefore gives "" values
            // without setting errMsg.
            this.regKeyOneswing = this.getRegistryLocalMachine(KEY_ONESWING);
        }

        /// <summary>
        /// サブキーを閉じる
        /// </summary>
        private void closeSubKey()
        {
            if (this.regKeyOneswing != null)
            {
                this.regKeyOneswing.Close();
                // Nulling the field lets closeSubKey run repeatedly without closing the same key
                // twice.
                this.regKeyOneswing = null;
            }
        }

        /// <summary>
        /// サブキーからDWORD値の読み込みを行う
        /// </summary>
        /// <param name="rKey"></param>
        /// <param name="key"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        private int getRegDword(RegistryKey rKey, string key, int defVal)
        {
            bool isSet = false;
            int val = 0;
            if (rKey != null &&
                rKey.GetValue(key) != null)
            {
                // GetValue is called once to test for presence and once to read. The cast assumes
                // the stored value is a DWORD, which arrives as an int.
                val = (int)rKey.GetValue(key);
                isSet = true;
            }
            // The default covers both a null key and an absent value.
            if (!isSet) val = defVal;
            return val;
        }
        /// <summary>
        /// Oneswingキーから文字列値を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getRegValueFromOneswingKey(string name) {
            this.openSubKey();
            // errMsg is never reset in this class, so after one open failure every later call
            // returns "" for the life of the instance.
            if (!string.IsNullOrEmpty(this.errMsg)) return BLANK;

            string value = this.getRegSz(this.regKeyOneswing, name, BLANK);

            this.closeSubKey();
            return value;
        }
        /// <summary>
        /// サブキーから文字列値の読み込みを行う
        /// </summary>
        /// <param name="rKey"></param>
        /// <param name="key"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        private string getRegSz(RegistryKey rKey, string key, string defVal)
        {
            string val = null;
            if (rKey != null)
            {
                // REG_SZ values arrive as string; an absent name yields null.
                val = (string)rKey.GetValue(key);
            }
            // Null and empty are treated alike. For example, a stored "" yields defVal, which is
            // "" for every caller in this class.
            if (string.IsNullOrEmpty(val)) val = defVal;

            return val;
        }
        /// <summary>
        /// HKEY_CURRENT_USER下のキーを取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private RegistryKey getRegistryCurrentUser(string path)
        {
            RegistryKey regKey = null;
            try
            {
                // CreateSubKey opens the key writable and creates it if it is absent.
                regKey = Registry.CurrentUser.CreateSubKey(path);
            }
            catch (SecurityException e)
            {
                this.errMsg = e.StackTrace;
            }
            catch (IOException e)
            {
                this.errMsg = e.StackTrace;
            }

            return regKey;
        }
        /// <summary>
        /// HKEY_LOCAL_MACHINE下のキーを取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private RegistryKey getRegistryLocalMachine(string path)
        {
            RegistryKey regKey = null;
            try
            {
                // This single-argument OpenSubKey opens the key read-only.
                regKey = Registry.LocalMachine.OpenSubKey(path);
            }
            catch (SecurityException e)
            {
                // errMsg receives the stack trace text, not the exception message, and any
                // non-empty value marks a failure.
                this.errMsg = e.StackTrace;
            }
            catch (IOException e)
            {
                this.errMsg = e.StackTrace;
            }

            return regKey;
        }
    }
    #endregion
}
