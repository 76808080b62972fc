/*
 * Gives names to the history view kinds passed to Viewer.changeView, each a compile-time copy of
 * Viewer's VIEW_HIST_* constant.
 */
namespace OneSwingViewer
{
    /// <summary>
    /// 履歴表示の種類（Viewer.changeView に渡す。Viewer.VIEW_HIST_* と同じ値）
    /// </summary>
    public class ContentKind
    {
        public const int SEARCH_CONDITION = Viewer.VIEW_HIST_SRCHTEXT;
        public const int LIST_RSLT = Viewer.VIEW_HIST_SRCHRSLT;
        public const int BOOK_MARK = Viewer.VIEW_HIST_BOOKMARK;
    }
}
