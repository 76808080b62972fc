using System;
using JetKWLib;

namespace JETKW_NAME_SPACE
{
    /// <summary>
    /// フォーム情報を保持する
    /// </summary>
    public class CFukugouKensakuForm
    {
        // コンボボックスで選択したデータ返却用
		public string[] mDataList;

        #region プロパティ
        /// <summary>項目SCM属性KW/F/KF</summary>
        public KF KF { get { return mKF; } set { mKF = value; } }
        /// <summary>属性</summary>
        public string Attr { get { return mAttr; } set { mAttr = value; } }
        /// <summary>項目表出名</summary>
        public string Title { get { return mTitle; } set { mTitle = value; } }
        /// <summary>入力タイプ</summary>
        public string Type { get { return mType; } set { mType = value; } }
        /// <summary>規定値（データ部で選択しているリストキー）</summary>
        public string Value { get { return mValue; } set { mValue = value; } }
        /// <summary>規定値の表示名</summary>
        public string DispValue { get { return mDispValue; } set { mDispValue = value; } }
        /// <summary>リスト分類・分類アイコン名</summary>
        public string RefFile { get { return mRefFile; } set { mRefFile = value; } }
        #endregion
        #region member変数
        /// <summary>項目SCM属性KW/F/KF</summary>
        protected KF mKF = KF.KF;
        /// <summary>属性</summary>
        protected string mAttr = "";
        /// <summary>項目表出名</summary>
        protected string mTitle = "";
        /// <summary>入力タイプ</summary>
        protected string mType = "";
        /// <summary>規定値（データ部で選択しているリストキー）</summary>
        protected string mValue = "";
        /// <summary>規定値の表示名</summary>
        protected string mDispValue = "";
        /// <summary>リスト分類・分類アイコン名</summary>
        protected string mRefFile = "";
        #endregion
    }
}
