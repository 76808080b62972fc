/*
 * Finds the installed catalogs, builds a list of books from them, and deletes the books marked for
 * removal. The constructor runs the whole scan. It reads the install folder setting through
 * RegistryControl and splits it on ';'. It then searches each folder tree for catalogs.jkw and
 * parses each file found into CatalogInfo entries. Callers then set IsUninstall on entries and
 * call unInstall, which deletes their files and drops them from CatalogInfoList. A missing install
 * setting and IO errors during deletion are reported through ErrMsg, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace OneSwingViewer
{
    /// <summary>
    /// カタログ情報分析クラス
    /// </summary>
    public class CatalogAnalyzer
    {
        #region プロパティ
        /// <summary>
        /// Marker file: a folder counts as a catalog folder only if it directly contains a file of
        /// this name.
        /// </summary>
        private const string CATALOG_NAME = "catalogs.jkw";
        /// <summary>
        /// The catalog file is read as UTF-16 text; a file in another encoding would not split into
        /// the expected fields.
        /// </summary>
        private const string CATALOG_ENCODE = "utf-16";

        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        public List<CatalogInfo> CatalogInfoList { get { return catalogInfoList; } set { catalogInfoList = value; } }
        #endregion

        #region member
        private string errMsg = "";
        private List<CatalogInfo> catalogInfoList = new List<CatalogInfo>();
        #endregion

        /// <summary>
        /// The scan runs at construction, so CatalogInfoList is already filled (or ErrMsg set) when
        /// the constructor returns.
        /// </summary>
        public CatalogAnalyzer()
        {
            analyze();
        }

        /// <summary>
        /// リストに登録されているカタログ情報を削除する。
        /// </summary>
        public void unInstall()
        {
            //削除するカタログ情報をファイルから削除
            for(int i=0;i < catalogInfoList.Count;i++)
            {
                // Deletion pass first, list pruning second: entries must still be in the list
                // while their files are removed.
                if (catalogInfoList[i].IsUninstall)
                {
                    // The catalogs.jkw removed here is the one in CatalogPath, which is shared by
                    // every book parsed from that same folder.
                    delete(catalogInfoList[i]);
                }
            }
            //削除フラグが立っているものをリストから削除
            catalogInfoList.RemoveAll(delegate(CatalogInfo element) { return element.IsUninstall; });
        }

        /// <summary>
        /// 該当のカタログフォルダ、ファイルを削除する
        /// </summary>
        private void delete(CatalogInfo info)
        {
            try
            {
                // Paths are joined with a backslash; getCatalogs has already turned forward
                // slashes into backslashes, so CatalogPath is in that form.
                if (File.Exists(info.CatalogPath + "\\" + CATALOG_NAME))
                {
                    File.Delete(info.CatalogPath + "\\" + CATALOG_NAME);
                }
                if (Directory.Exists(info.CatalogPath + "\\" + info.OswFile))
                {
                    // Recursive delete: the book folder named by OswFile is removed with all its
                    // contents.
                    Directory.Delete(info.CatalogPath + "\\" + info.OswFile, true);
                }
            }
            catch (IOException ex)
            {
                // Only IOException is caught; the message keeps the stack trace and replaces any
                // earlier ErrMsg.
                errMsg = "delete:" + ex.StackTrace;
            }
        }

        /// <summary>
        /// カタログ情報を取得する。
        /// </summary>
        private void analyze()
        {
            string[] oneSwingPaths = getOneswingRegistory();
            // Null means no install folder setting was found; an empty array is treated the same
            // way.
            if (oneSwingPaths == null || oneSwingPaths.Length == 0)
            {
                errMsg = MsgControl.getInstance().Get("ERR_BOOK_UNINSTALL");
                return;
            }

            List<string> catalogPathList;
            foreach (string oneSwingPath in oneSwingPaths)
            {
                catalogPathList = getCatalogs(oneSwingPath);
                foreach (string catalogPath in catalogPathList)
                {
                    analyzeCatalog(catalogPath);
                    // Scanning stops at the first catalog after which ErrMsg is non-empty, and the
                    // outer loop below stops as well.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(errMsg))
                {
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// ONESWINGのインストールフォルダをレジストリから取得する。
        /// </summary>
        /// <returns></returns>
        private string[] getOneswingRegistory()
        {
            string[] pathList = null;
            string oneswingPath = RegistryControl.getInstance().getOneswingFolderEx();
            if (!string.IsNullOrEmpty(oneswingPath))
            {
                // Several install folders may be stored in one value separated by ';', for example
                // "C:\A;D:\B" gives two roots to scan.
                pathList = oneswingPath.Split(';');
            }
            return pathList;
        }

        /// <summary>
        /// ローカルマシンのレジストリキーを取得する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Microsoft.Win32.RegistryKey getRegistryLocalMachine(string path)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);
            }
            catch (System.Security.SecurityException)
            {
                errMsg = MsgControl.getInstance().Get("ERR_BOOK_UNINSTALL", path);
            }
            catch (System.IO.IOException)
            {
                errMsg = MsgControl.getInstance().Get("ERR_BOOK_UNINSTALL", path);
            }
            return regKey;
        }

        /// <summary>
        /// 文字列型の値を取得する。
        /// </summary>
        /// <param name="rKey"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string getRegSz(Microsoft.Win32.RegistryKey rKey, string key)
        {
            string val = null;
            if(rKey != null)
            {
                val = (string)rKey.GetValue(key);
            }
            return val;
        }

        /// <summary>
        /// OSWインストールフォルダ配下のカタログフォルダを取得する。
        /// </summary>
        private List<string> getCatalogs(string path)
        {
            //catalogs.jkwがあるフォルダを全取得
            List<string> pathList = new List<string>();
            if (string.IsNullOrEmpty(path))
            {
                return pathList;
            }
            // Slashes are normalised so later joins with "\\" produce consistent paths.
            path = path.Replace("/", "\\");
            if (!Directory.Exists(path))
            {
                return pathList;
            }

            //catalogs.jkwが存在するフォルダしてリストに登録
            if (File.Exists(path + "\\" + CATALOG_NAME))
            {
                // The folder itself is listed before its subfolders, so results come in
                // depth-first, parent-first order.
                pathList.Add(path);
            }

            //サブディレクトリ取得
            string[] dirs = Directory.GetDirectories(path);

            //無ければリターン
            if (dirs == null || dirs.Length == 0)
            {
                return pathList;
            }

            //カタログフォルダ再帰的に調べる
            foreach (string dir in dirs)
            {
                // Each subfolder is searched the same way; a folder without catalogs.jkw adds
                // nothing but its descendants are still searched.
                pathList.AddRange(getCatalogs(dir));
            }
            return pathList;
        }

        /// <summary>
        /// カタログ情報を取得する。
        /// </summary>
        /// <param name="catalogPath"></param>
        private void analyzeCatalog(string catalogPath)
        {
            StreamReader cin = null;
            try
            {
                // Read failures here are not caught and leave the constructor as exceptions; the
                // finally block only closes the reader.
                cin = new StreamReader(catalogPath + "\\" + CATALOG_NAME, System.Text.Encoding.GetEncoding(CATALOG_ENCODE));

                int lineNo = 0;
                string productName = "";
                string productCode = "";
                string line = null;
                // Reading stops at end of file or at the first empty line; anything after a blank
                // line is ignored.
                while (!string.IsNullOrEmpty((line = cin.ReadLine())))
                {
                    lineNo++;
                    if (lineNo == 1 || line.StartsWith("//"))
                    {
                        continue;
                    }

                    string[] splt = line.Split(',');
                    // A line with fewer than four comma-separated fields ends parsing of the whole
                    // file, not just that line.
                    if (splt == null || splt.Length < 4)
                    {
                        break;
                    }
                    if (lineNo == 2)
                    {
                        productName = splt[1];
                        productCode = splt[3];
                    }
                    else
                    {
                        // Book lines: for "x,BookA,book_a,y" BookName is "BookA" and OswFile is
                        // "book_a", the subfolder that delete removes.
                        CatalogInfo info = new CatalogInfo();
                        info.ProductName = productName;
                        info.ProductCode = productCode;
                        info.BookName = splt[1];
                        info.CatalogPath = catalogPath;
                        info.OswFile = splt[2];
                        catalogInfoList.Add(info);
                    }
                }
            }
            finally
            {
                if (cin != null)
                {
                    cin.Close();
                }
            }
        }
    }

    /// <summary>
    /// カタログ情報クラス
    /// </summary>
    public class CatalogInfo
    {
        private string productName = "";
        private string productCode = "";
        private string bookName = "";
        private string catalogPath = "";
        private string oswFile = "";
        /// <summary>
        /// Set by the caller to mark this book for removal by CatalogAnalyzer.unInstall.
        /// </summary>
        private bool isUninstall = false;

        public string ProductName { get { return productName; } set { productName = value; } }
        public string ProductCode { get { return productCode; } set { productCode = value; } }
        public string BookName { get { return bookName; } set { bookName = value; } }
        public string CatalogPath { get { return catalogPath; } set { catalogPath = value; } }
        public string OswFile { get { return oswFile; } set { oswFile = value; } }
        public bool IsUninstall { get { return isUninstall; } set { isUninstall = value; } }
    }
}
