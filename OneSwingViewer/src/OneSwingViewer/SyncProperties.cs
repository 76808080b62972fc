/*
 * Serialises access to the application settings between processes with a named system mutex.
 * Writers call readAndLockProperties, change values, then saveProperties. That reload under lock,
 * then save and release, keeps one process's changes from being lost to another. readProperties
 * reloads without locking. Lock and Release must pair one to one on the same thread, since a mutex
 * is owned by the acquiring thread.
 */
using System.Deployment.Application;
using System.Threading;

namespace OneSwingViewer
{
    public class SyncProperties
    {
        private const string MUTEX_KEY = "ONESWINGViewerProperty";
        /// <summary>
        /// Holds only the most recently created mutex; Release clears it so a later Release does
        /// nothing.
        /// </summary>
        private static Mutex mutex = null;

        /// <summary>
        /// プロパティのロックを取得
        /// </summary>
        public static void Lock()
        {
            // Every process that uses the same name shares one system mutex; WaitOne blocks until
            // no other holder remains.
            mutex= new Mutex(false,MUTEX_KEY);
            mutex.WaitOne();
        }

        /// <summary>
        /// プロパティのロックを解除
        /// </summary>
        public static void Release()
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
            }
            mutex = null;
        }

        /// <summary>
        /// プロパティを読み込む(ロック不要)
        /// </summary>
        public static void readProperties()
        {
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// プロパティを読み込み、ロックする
        /// </summary>
        public static void readAndLockProperties()
        {
            Lock();
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// プロパティを書き込み、ロックを解除する
        /// </summary>
        public static void saveProperties()
        {
            try
            {
                Properties.Settings.Default.Save();
            }
            finally
            {
                // Runs in finally, so the lock is released even when Save throws.
                Release();
            }
        }
    }
}
