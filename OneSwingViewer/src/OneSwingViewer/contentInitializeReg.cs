/*
 * Reads string values from one fixed subkey under HKEY_LOCAL_MACHINE through a lazily created
 * shared instance. getRegValueFromLMOneswingKey opens the subkey, reads the named value through
 * getRegSz and closes the key again. Failures to open the key are recorded in errMsg instead of
 * being thrown. Nothing in the class clears errMsg, so once it is set, every later read returns an
 * empty string.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security;

// レジストリ情報を取得するクラス
namespace OneSwingViewer
{
    public class ContentInitializeReg : IDisposable
    {
        /// <summary>
        /// Guards the null check and the creation together, so concurrent first calls build only
        /// one instance.
        /// </summary>
        private static object lockObject = new object();

        private const string KEY_ONESWING = @"Software\Pelvitia\oneswing";

        // シングルトン
        private static ContentInitializeReg contentInitializeReg = null;
        public static ContentInitializeReg getInstance()
        {
            lock (lockObject)
            {
                if(contentInitializeReg == null)
                {
                    contentInitializeReg = new ContentInitializeReg();
                }
            }
            return contentInitializeReg;
        }

        public string errMsg = "";

        // シングルトンコンストラクタ
        private ContentInitializeReg()
        {

        }

        ~ContentInitializeReg()
        {
            this.Dispose();
        }
        
        public void Dispose()
        {
            // Only clears the shared reference, so the next getInstance call builds a fresh
            // instance.
            contentInitializeReg = null;
        }

        // レジストリからKEY_ONESWINGサブキーの値を取得
        public string getRegValueFromLMOneswingKey(string name)
        {
            // LOCAL_MACHINE
            RegistryKey localKey = getRegistryLocalMachine(KEY_ONESWING);

            // A missing subkey leaves errMsg empty, because OpenSubKey returns null rather than
            // throwing, so that case continues and yields "" through getRegSz.
            if (!(string.IsNullOrEmpty(errMsg)))
            {
                return "";
            }

            string value = getRegSz(localKey, name, "");

            if(null != localKey)
            {
                localKey.Close();
                localKey = null;
            }

            return value;
        }

        // レジストリから文字列を取得
        private string getRegSz(RegistryKey rKey, string key, string defVal)
        {
            string value = null;

            // 該当データ取得
            if (null != rKey)
            {
                // A missing value leaves value null, which falls back to defVal below.
                value = (string)rKey.GetValue(key);
            }

            // データがない場合
            if ( string.IsNullOrEmpty( value ) )
            {
                // デフォルト値を取得
                value = defVal;
            }

            return value;
        }

        // LOCAL_MACHINEのレジストリを取得
        private RegistryKey getRegistryLocalMachine(string path)
        {
            RegistryKey regkey = null;
            try
            {
                regkey = Registry.LocalMachine.OpenSubKey(path);
            }
            catch (SecurityException e)
            {
                // Keeps the stack trace, not the message, and leaves regkey null.
                this.errMsg = e.StackTrace;
            }
            catch (IOException e)
            {
                this.errMsg = e.StackTrace;
            }
            

            return regkey;
        }
    }
}
