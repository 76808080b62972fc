/*
 * Keeps one shared, most-recent-first history of search result entries (SearchInfo), loaded from
 * the RsltHistory setting when getInstance first creates the instance. Adding an entry removes any
 * existing entry that matches on SubDir, Anchor, FileID and Title. It then stamps RegDate, inserts
 * the entry at index 0 and trims the list to 100. Callers read or remove entries by index, and
 * save writes the list back into the setting.
 */
using System;
using System.Collections.Generic;

namespace OneSwingViewer
{
    /// <summary>
    /// 検索結果履歴クラス
    /// </summary>
    public class SrchRsltHist : IDisposable
    {
        #region シングルトン

        private static object lockObject = new object();
        private static SrchRsltHist hist = null;

        /// <summary>
        /// クラスを取得します。
        /// </summary>
        /// <returns>クラスのインスタンス値</returns>
        public static SrchRsltHist getInstance()
        {
            // The lock makes the null check and the creation one step, so concurrent callers share
            // a single instance.
            lock (lockObject)
            {
                if (hist == null)
                {
                    hist = new SrchRsltHist();
                }
            }
            return hist;
        }

        #endregion

        #region 定数・定義

        /// <summary>
        /// 保持数最大値
        /// </summary>
        private static readonly int SRCH_RSLT_MAX = 100;

        /// <summary>
        /// 履歴の種類（検索文字列／検索結果／付箋）。Viewer.VIEW_HIST_* と同じ値
        /// </summary>
        public const int SRCH_HIST = 1;
        public const int RSLT_HIST = 2;
        public const int BOOKMARK = 3;

        #endregion

        #region プロパティ

        /// <summary>
        /// 検索結果リスト
        /// </summary>        
        private List<SearchInfo> list = new List<SearchInfo>();

        #endregion

        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SrchRsltHist()
        {
            // A null setting leaves the history empty; otherwise the saved entries are copied in,
            // newest first as they were saved.
            if (Properties.Settings.Default.RsltHistory != null)
            {
                list.AddRange(Properties.Settings.Default.RsltHistory);
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SrchRsltHist()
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
                // The field is cleared only if it still points here, so an old instance cannot
                // drop a newer one; the next getInstance rebuilds the history from the setting.
                if (hist == this)
                {
                    hist = null;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 検索結果リストを取得します。
        /// </summary>
        /// <returns>検索結果リスト</returns>
        public List<SearchInfo> getSrchRsltList()
        {
            // Returns the live list, so caller changes alter the history directly and are included
            // in the next save.
            return list;
        }

        /// <summary>
        /// 検索結果を取得します。
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>検索結果</returns>
        public SearchInfo getSrchRslt(int index)
        {
            SearchInfo srchRslt = new SearchInfo();
            // An index at or past the end returns a new empty SearchInfo instead of throwing.
            if (list.Count > index)
            {
                srchRslt = list[index];
            }
            return srchRslt;
        }

        /// <summary>
        /// 検索結果を追加します。
        /// </summary>
        /// <param name="srchRslt">検索結果</param>
        public void setSrchRslt(SearchInfo srchRslt)
        {
            //重複履歴の削除
            list.RemoveAll(element =>
            { 
                // All four fields must match for an old entry to be dropped; an entry with the
                // same Title but another FileID stays as a separate history item.
                if(!element.SubDir.Equals(srchRslt.SubDir)){
                    return false;
                }
                if (!element.Anchor.Equals(srchRslt.Anchor))
                {
                    return false;
                }
                if (!element.FileID.Equals(srchRslt.FileID))
                {
                    return false;
                }
                if (!element.Title.Equals(srchRslt.Title))
                {
                    return false;
                }
                return true;
             });

            // RegDate is set on the entry being stored, after duplicates are gone, so a repeated
            // result moves to the front with a fresh time.
            srchRslt.RegDate = DateTime.Now;
            //履歴リスト先頭に追加
            list.Insert(0, srchRslt);

            //最大履歴件数に達していたら、末尾以下を削除
            int removeCount = list.Count - SRCH_RSLT_MAX;
            // With 100 stored entries and a new non-duplicate, the count becomes 101, removeCount
            // is 1, and RemoveRange(100, 1) drops the oldest entry at the end; a longer list
            // loaded from settings is cut back to 100 the same way.
            if (removeCount > 0)
            {
                list.RemoveRange(SRCH_RSLT_MAX, removeCount);
            }
        }

        /// <summary>
        /// 検索結果をすべて破棄します。
        /// </summary>
        public void clearAllSrchRslt()
        {
            list.Clear();
        }

        /// <summary>
        /// 検索結果を破棄します。
        /// </summary>
        /// <param name="index">index番号</param>
        public void clearSrchRslt(int index)
        {
            // An index at or past the end is ignored and the history is left unchanged.
            if(list.Count > index)
            {
                list.RemoveAt(index);
            }
        }

        /// <summary>
        /// 検索結果を保存します。
        /// </summary>
        public void save()
        {
            // Only assigns the setting in memory; writing it to storage needs a separate
            // Properties.Settings.Default.Save() call.
            Properties.Settings.Default.RsltHistory = list;
        }
        #endregion
    }
}
