// Stand-in for the mshtml interop (Internet Explorer's HTML document), with only the members the viewer calls: the
// selected text of a document.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }
    }
}
