namespace JETKW_NAME_SPACE
{
    /// <summary>
    /// 複合検索のフォーム情報を保持する
    /// </summary>
    public class CFukugouKensakuRef
    {
        #region プロパティ
        /// <summary>選択時のキーワード</summary>
        public string KeyWord { get { return mKeyWord; } set { mKeyWord = value; } }
        /// <summary>表示名称</summary>
        public string DispTitle { get { return mDispTitle; } set { mDispTitle = value; } }
        /// <summary>呼出項番</summary>
        public int TextNo { get { return mTextNo; } set { mTextNo = value; } }
        /// <summary>サブ項目表示可否(true:サブ項目表示 false:大分類)</summary>
        public bool fSubItem { get { return mfSubItem; } set { mfSubItem = value; } }
        /// <summary>参照IDファイル（検索フォーム名）</summary>
        public string RefFile { get { return mRefFile; } set { mRefFile = value; } }
        /// <summary>参照アイコン</summary>
        public string GifFile { get { return mGifFile; } set { mGifFile = value; } }
        #endregion
        #region member変数
        /// <summary>選択時のキーワード</summary>
        protected string mKeyWord = "";
        /// <summary>表示名称</summary>
        protected string mDispTitle = "";
        /// <summary>呼出項番</summary>
        protected int mTextNo = 0;
        /// <summary>サブ項目表示可否(true:サブ項目表示 false:大分類)</summary>
        protected bool mfSubItem = false;
        /// <summary>参照IDファイル（検索フォーム名）</summary>
        protected string mRefFile = "";
        /// <summary>参照アイコン</summary>
        protected string mGifFile = "";
        #endregion
    }
}
