/*
 * Keeps one shared, most-recent-first list of search strings, loaded from the WordHistory setting
 * when getInstance first creates the instance. setSrchTxt moves a repeated string to the front
 * instead of duplicating it, and caps the list at 100 entries. Other methods read or remove
 * strings by index, and save writes the list back into the setting.
 */
using System;
using System.Collections.Generic;

namespace OneSwingViewer
{
    /// <summary>
    /// 検索テキスト履歴クラス
    /// </summary>
    public class SrchTextHist : IDisposable
    {
        #region シングルトン

        private static object lockObject = new object();
        private static SrchTextHist hist = null;

        /// <summary>
        /// クラスを取得します。
        /// </summary>
        /// <returns>クラスのインスタンス値</returns>
        public static SrchTextHist getInstance()
        {
            // The lock makes the null check and the creation one step, so concurrent callers share
            // a single instance.
            lock (lockObject)
            {
                if (hist == null)
                {
                    hist = new SrchTextHist();
                }
            }
            return hist;
        }

        #endregion

        #region 定数・定義

        /// <summary>
        /// 保持数最大値
        /// </summary>
        private static readonly int SRCH_TXT_MAX = 100;

        #endregion

        #region プロパティ

        /// <summary>
        /// 検索テキストリスト
        /// </summary>        
        private List<string> list = new List<string>();

        #endregion

        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SrchTextHist()
        {
            // A null setting leaves the list empty; otherwise the saved strings are copied in, in
            // their saved order.
            if (Properties.Settings.Default.WordHistory != null)
            {
                list.AddRange(Properties.Settings.Default.WordHistory);
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SrchTextHist()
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
                // The field is cleared only if it still points here; the next getInstance then
                // rebuilds the list from the setting.
                if (hist == this)
                {
                    hist = null;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 検索テキストリストを取得します。
        /// </summary>
        /// <returns>検索テキストリスト</returns>
        public List<string> getSrchTxtList() {
            // Returns the live list, so caller changes alter the history directly and are included
            // in the next save.
            return list;
        }

        /// <summary>
        /// 検索テキストを取得します。
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>検索テキスト</returns>
        public string getSrchTxt(int index)
        {
            string srchTxt = "";
            // An index at or past the end returns an empty string instead of throwing.
            if (list.Count > index)
            {
                srchTxt = list[index];
            }
            return srchTxt;
        }

        /// <summary>
        /// 履歴リストに検索テキストを追加します。
        /// </summary>
        /// <param name="srchTxt">検索テキスト</param>
        public void setSrchTxt(string srchTxt)
        {
            //重複履歴の削除
            list.RemoveAll(element => element == srchTxt);

            //履歴リスト先頭に追加
            list.Insert(0, srchTxt);

            //最大履歴件数に達していたら、末尾以下を削除
            int removeCount = list.Count - SRCH_TXT_MAX;
            // Matching uses ordinal string equality, so "abc" and "ABC" stay separate. With 100
            // strings, re-adding one already present removes it (99), inserts it at the front
            // (100) and gives a removeCount of 0. A new string instead makes 101, and the oldest
            // string at the end is dropped.
            if (removeCount > 0)
            {
                list.RemoveRange(SRCH_TXT_MAX, removeCount);
            }
        }

        /// <summary>
        /// 検索テキストリストをすべて破棄します。
        /// </summary>
        public void clearAllSrchTxt() {
            list.Clear();
        }

        /// <summary>
        /// 検索テキストを破棄します。
        /// </summary>
        /// <param name="index"></param>
        public void clearSrchTxt(int index)
        {
            // An index at or past the end is ignored and the list is left unchanged.
            if(list.Count > index)
            {
                list.RemoveAt(index);
            }
        }

        /// <summary>
        /// 検索テキストを保存します。
        /// </summary>
        public void save() {
            // Only assigns the setting in memory; writing it to storage needs a separate
            // Properties.Settings.Default.Save() call.
            Properties.Settings.Default.WordHistory = list;
        }
        #endregion
    }
}
