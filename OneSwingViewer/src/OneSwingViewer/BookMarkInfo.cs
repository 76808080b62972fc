/*
 * Keeps one shared list of bookmarked SearchInfo entries, loaded from the BookMark application
 * setting when getInstance first creates the instance. Callers get that instance, then read, add
 * or remove entries by index, and call save to put the list back into the setting. Adding drops
 * any entry with the same Title, stamps RegDate, and appends the new entry at the end, so newer
 * bookmarks sit after older ones.
 */
using System;
using System.Collections.Generic;

namespace OneSwingViewer
{
    /// <summary>
    /// ブックマーク情報クラス
    /// </summary>
    public class BookMarkInfo : IDisposable
    {
        #region シングルトン

        private static object lockObject = new object();
        private static BookMarkInfo info = null;

        /// <summary>
        /// クラスを取得します。
        /// </summary>
        /// <returns>クラスのインスタンス値</returns>
        public static BookMarkInfo getInstance()
        {
            // The lock makes the null check and the creation one step, so two threads calling at
            // once cannot each build their own instance.
            lock (lockObject)
            {
                if (info == null)
                {
                    info = new BookMarkInfo();
                }
            }
            return info;
        }

        #endregion

        #region 定数・定義

        /// <summary>
        /// 保持数最大値
        /// </summary>
        private static readonly int BOOK_MARK_MAX = 100;

        #endregion

        #region プロパティ

        /// <summary>
        /// ブックマークリスト
        /// </summary>        
        private List<SearchInfo> list = new List<SearchInfo>();

        #endregion

        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private BookMarkInfo()
        {
            // A null setting leaves the list empty; otherwise the saved entries are copied in, in
            // their saved order.
            if (Properties.Settings.Default.BookMark != null)
            {
                list.AddRange(Properties.Settings.Default.BookMark);
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~BookMarkInfo()
        {
            Dispose();
        }

        #endregion

        #region インターフェース実装

        /// <summary>
        /// リソースの開放
        /// </summary>
        public void Dispose()
        {
            // 自分自身を破棄
            lock (lockObject)
            {
                // The shared field is cleared only if it still refers to this object, so disposing
                // a stale instance cannot drop a newer one; the next getInstance then builds a
                // fresh instance reloaded from the setting.
                if (info == this)
                {
                    info = null;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ブックマークリストを取得します。
        /// </summary>
        /// <returns>ブックマークリスト</returns>
        public List<SearchInfo> getBookMarkList()
        {
            // Returns the live list rather than a copy, so caller changes alter the bookmarks
            // directly and are included in the next save.
            return list;
        }

        /// <summary>
        /// ブックマークを取得します。
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>ブックマーク結果</returns>
        public SearchInfo getBookMark(int index)
        {
            SearchInfo bookMark = new SearchInfo();
            // An index at or past the end, e.g. 5 with 3 entries, returns a new empty SearchInfo
            // instead of throwing.
            if (list.Count > index)
            {
                bookMark = list[index];
            }
            return bookMark;
        }

        /// <summary>
        /// ブックマーク情報を追加します。
        /// </summary>
        /// <param name="bookMark">ブックマーク</param>
        public void setBookMark(SearchInfo bookMark)
        {
            //重複ブックマークの削除
            list.RemoveAll(element =>
            {
                // Titles stay unique: adding a bookmark titled A to the list [A, B] removes the
                // old A, leaving [B], and the append below gives [B, A].
                if (!element.Title.Equals(bookMark.Title))
                {
                    return false;
                }
                return true;
            });

            bookMark.RegDate = DateTime.Now;
            //リスト末尾に追加
            list.Add(bookMark);
        }

        /// <summary>
        /// ブックマークをすべて破棄します。
        /// </summary>
        public void clearAllBookMark()
        {
            list.Clear();
        }

        /// <summary>
        /// ブックマークを破棄します。
        /// </summary>
        /// <param name="index">index番号</param>
        public void clearBookMark(int index)
        {
            // An index at or past the end is ignored and the list is left unchanged.
            if (list.Count > index)
            {
                list.RemoveAt(index);
            }
        }

        /// <summary>
        /// ブックマークを保存します。
        /// </summary>
        public void save()
        {
            // Only assigns the setting in memory; writing it to storage needs a separate
            // Properties.Settings.Default.Save() call.
            Properties.Settings.Default.BookMark = list;
        }
        #endregion
    }
}
