/*
 * Declares the delegate types through which the viewer's forms, windows and helpers call one
 * another without holding each other's classes: focus moves between controls, shared viewer
 * actions such as adding search text, results or bookmarks to the history, history-window requests
 * for a search or a detail view, and the search-condition window's get, set and uninstall check.
 * The types carry no behaviour; the result depends on the method assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace OneSwingViewer
{
    // フォーカス制御（コントロール間）
    public delegate void SetControlEventHandler(Control ctrl);
    public delegate bool IsFocusControlHandler(Control ctrl);
    public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);

    // 各ビューワ間で共有するインターフェイス
    public delegate void ViewerHandler(Viewer viewer);
    public delegate void InvokeHandler();
    public delegate bool ResultInvokeHandler();
    public delegate void AddSearchTextHandler(string text);
    public delegate void AddSearchRsltHandler(SearchInfo info);
    public delegate void AddBookMarkHandler(SearchInfo info);
    public delegate void ClearHistoryHandler();
    public delegate CatalogAnalyzer CatalogAnalyzerHandler();
    public delegate bool ExecNewWindowHandler(string param);

    // 履歴・連携ウィンドウ
    public delegate void SearchEventHandler(string keyWord);
    public delegate void ViewDetailEventHandler(SearchInfo info, int viewMode);
    public delegate SEARCHCONDITION GetSrchCondEventHandler();
    public delegate string GetStringFromWebBrowser();

    // 検索条件設定ウィンドウ
    public delegate SearchCondInfo GetSearchCondHandler();
    public delegate bool SetSearchCondHandler(SearchCondInfo info);
    public delegate bool IsUnInstallHandler(List<string> oswNames);
}
