/// <summary>
/// 複合検索の一覧データクラス
/// </summary>
namespace JETKW_NAME_SPACE
{
    /// <summary>
    /// Plain holder with three read/write properties over protected fields, so subclasses can reach
    /// the values directly; strings start empty rather than null and IndexNo starts at 0.
    /// </summary>
    public class CFukugouKensakuList
    {
        /// <summary>複合検索一覧名</summary>
        public string Title { get { return mTitle; } set { mTitle = value; } }
        /// <summary>複合検索フォームファイル名</summary>
        public string FormFile { get { return mFormFile; } set { mFormFile = value; } }
        /// <summary>複合検索呼項番</summary>
        public int IndexNo { get { return mIndexNo; } set { mIndexNo = value; } }

        #region member変数
        /// <summary>複合検索一覧名</summary>
        protected string mTitle = "";
        /// <summary>複合検索フォームファイル名</summary>
        protected string mFormFile = "";
        /// <summary>複合検索呼項番</summary>
        protected int mIndexNo = 0;
        #endregion
    }
}
