/*
 * Holds one search preset: its name, the books it covers, the key function, whether search is
 * incremental, and the view and search conditions. SearchCondControl keeps a list of these and
 * assigns it to a setting, and SearchInfo extends it with details of a search result.
 */
using System.Collections.Generic;
using JetKWLib;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
    public class SearchCondInfo
    {
        /// <summary>
        /// 見出し一覧検索のために必要な情報
        /// </summary>
        public void initCond()
        {
            // Resets the selection fields but leaves oswNameList, srchOswNameList and srchCond as
            // they are.
            settingName = "";
            isDefault = false;
            // Clear empties the existing list object, so a copy made with copy() shares that list
            // and loses its entries too.
            selectedOswNameList.Clear();
            kf = KF.KF_JEDIT_HW;
            isIncremental = false;
            viewCond = SEARCHCONDITION.HEAD_WORD;
            fukugoListNo = 0;
            isLast = false;
        }

        private string settingName = "";
        private bool isDefault;

        /// <summary>
        /// Three separate book lists. SearchCondControl's built-ins give the selected and search
        /// lists the same contents and leave oswNameList empty.
        /// </summary>
        private List<string> oswNameList = new List<string>();
        private List<string> selectedOswNameList = new List<string>();
        private List<string> srchOswNameList = new List<string>();

        private KF kf = KF.KF_JEDIT_HW;
        private bool isIncremental;

        /// <summary>
        /// Both take SEARCHCONDITION values, and every built-in preset sets the two to the same
        /// value.
        /// </summary>
        private SEARCHCONDITION viewCond;
        private SEARCHCONDITION srchCond;
        private int fukugoListNo;

        private bool isLast;
        // ここまで


        /// <summary>
        /// 呼び出しボタンの名前
        /// </summary>
        public string SettingName
        {
            get { return settingName; }
            set { settingName = value; }
        }

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public List<string> OswNameList
        {
            get { return oswNameList; }
            set { oswNameList = value; }
        }

        public List<string> SelectedOswNameList
        {
            get { return selectedOswNameList; }
            set { selectedOswNameList = value; }
        }

        public List<string> SrchOswNameList
        {
            get { return srchOswNameList; }
            set { srchOswNameList = value; }
        }

        public KF Kf
        {
            get { return kf; }
            set { kf = value; }
        }

        public bool IsIncremental
        {
            get { return isIncremental; }
            set { isIncremental = value; }
        }

        public SEARCHCONDITION ViewCond
        {
            get { return viewCond; }
            set { viewCond = value; }
        }

        public SEARCHCONDITION SrchCond
        {
            get { return srchCond; }
            set { srchCond = value; }
        }

        public int FukugoListNo
        {
            get { return fukugoListNo; }
            set { fukugoListNo = value; }
        }

        public bool IsLast
        {
            get { return isLast; }
            set { isLast = value; }
        }

        /// <summary>
        /// A copy whose flags and name change apart from this one's; the book lists stay shared.
        /// </summary>
        public SearchCondInfo copy()
        {
            return (SearchCondInfo)MemberwiseClone();
        }
    }

    /// <summary>
    /// 検索条件（表示・検索の種類）。ContextMenu の項目順に HEAD_WORD から INDEX まで並ぶ。
    /// </summary>
    public enum SEARCHCONDITION { HEAD_WORD, FULL_TEXT, DETAIL, COLOR_MENU, INDEX, DEFAULT, DIRECT }
}
