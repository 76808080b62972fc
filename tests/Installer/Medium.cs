using System.IO;
using System.Text;

namespace Tests.Installer
{
    /// <summary>Lays out an installation medium: oneswing/ with a book, doc/ pages, setting/server.xml.</summary>
    public static class Medium
    {
        public const string TITLE = "Sample Dictionary";
        public const string BOOK_ID = "BOOK001";

        public static void Write(string root, string licence = "paid", string serverUrl = "http://127.0.0.1:1/activate")
        {
            string book = Path.Combine(root, "oneswing", "sample");
            Directory.CreateDirectory(book);
            // The catalog is UTF-16 with CRLF lines: a header, then one book whose second field is
            // TITLE.
            File.WriteAllText(Path.Combine(book, "catalogs.jkw_"), "header\r\nx," + TITLE + ",sample," + BOOK_ID + "\r\n", Encoding.Unicode);
            File.WriteAllText(Path.Combine(book, "sample.osw_"), "book data");
            string doc = Path.Combine(root, "doc");
            Directory.CreateDirectory(doc);
            File.WriteAllText(Path.Combine(doc, "start.html"), "<html><body><h1>{0}</h1><p>Welcome.</p></body></html>");
            File.WriteAllText(Path.Combine(doc, "title.html"), "<html><body><b>{0}</b></body></html>");
            File.WriteAllText(Path.Combine(doc, "licence.html"), "<html><body>Licence terms.</body></html>");
            // "paid" brings the key page and activation on the server in server.xml; "free" skips
            // the key page (see InstallerJobsTests).
            File.WriteAllText(Path.Combine(doc, "bookinf.xml"), "<book><licence>" + licence + "</licence></book>");
            Directory.CreateDirectory(Path.Combine(root, "setting"));
            File.WriteAllText(Path.Combine(root, "setting", "server.xml"), "<server><url>" + serverUrl + "</url></server>");
        }
    }
}
