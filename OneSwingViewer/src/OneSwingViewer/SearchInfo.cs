/*
 * Extends a search preset with where a search result lives and how it was found: file, anchor,
 * subdirectory, title, keyword and position data, plus a registration time. init resets both the
 * preset part, through initCond, and these result fields.
 */
using System;
using System.Collections.Generic;
using JetKWLib;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
    /// <summary>
    /// The inherited copy() returns a SearchInfo here, because MemberwiseClone keeps the runtime
    /// type; fukugoKeyWords is then shared between both objects, like the book lists.
    /// </summary>
    public class SearchInfo : SearchCondInfo
    {
        /// <summary>
        /// 見出し一覧検索結果のために必要な情報
        /// </summary>
        public void init()
        {
            // Runs initCond first, so the inherited selectedOswNameList is cleared in place; title
            // and fukugoKeyWords keep their values through init.
            initCond();
            oswFileName = "";
            fileID = "";
            anchor = "";
            subDir = "";
            keyWord = "";
            indexNo = -1;
            titleCount = -1;
            // regDate takes the time of the init call, just as the field initializer takes the
            // construction time.
            regDate = System.DateTime.Now;
        }

        private string oswFileName = "";
        private string fileID = ""; // ファイル名
        private string anchor = "";
        private string subDir = "";
        private string title = "";
        private string keyWord = "";// 出力は必ずしも検索語と同じではないので必要.

        private List<string> fukugoKeyWords = new List<string>();

        /// <summary>
        /// 次へ表示,前へ表示のために必要
        /// </summary>
        private int indexNo =-1;

        private int titleCount = -1;

        private DateTime regDate = DateTime.Now;

        /// <summary>
        /// 選択されたOSWファイル名
        /// </summary>
        public string OswFileName
        {
            get { return oswFileName; }
            set { oswFileName = value; }
        }

        public string FileID
        {
            get { return fileID; }
            set { fileID = value; }
        }

        public string Anchor
        {
            get { return anchor; }
            set { anchor = value; }
        }

        public string SubDir
        {
            get { return subDir; }
            set { subDir = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }

        /// <summary>
        /// 複合語検索のキーワード用
        /// </summary>
        public List<string> FukugoKeyWords
        {
            get { return fukugoKeyWords; }
            set { fukugoKeyWords = value; }
        }

        public int IndexNo
        {
            get { return indexNo; }
            set { indexNo = value; }
        }

        public int TitleCount
        {
            get { return titleCount; }
            set { titleCount = value; }
        }

        public DateTime RegDate
        {
            get { return regDate; }
            set { regDate = value; }
        }
    }
}
