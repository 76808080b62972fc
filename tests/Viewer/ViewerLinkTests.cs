using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>Following links in the viewer's pages: a colour-menu link opens its entry, an entry's figure link its
    /// figure page. Each runs in a process of its own with its registry and home folder under a temp root.</summary>
    public class ViewerLinkTests
    {
        static void Run(string body) { ViewerRun.InChildren(typeof(ViewerLinkTests), body); }

        /// <summary>A book with a colour menu, two entries and a figure; each page's link comes first.</summary>
        static ViewerRun Start()
        {
            string book = Path.Combine(ViewerRun.Books, "zukan");
            Directory.CreateDirectory(Path.Combine(book, "honmon"));
            Directory.CreateDirectory(Path.Combine(book, "pmenu"));
            Directory.CreateDirectory(Path.Combine(book, "fig"));
            File.WriteAllText(Path.Combine(book, "zukan.osw"), "name=Picture Book\ntype=0\n");
            File.WriteAllText(Path.Combine(book, "honmon", "k.jkwc"),
                "== k1\nhead: いぬ\n\n<p><a href=\"javascript:figOpen('inu')\">図を開く</a> a dog <img src=\"fig/inu.jpg\"></p>\n"
                + "== k2\nhead: さくら\n\n<p>a tree of spring flowers</p>\n");
            File.WriteAllText(Path.Combine(book, "pmenu", "pmenustart.html"),
                "<html><body><p><a href=\"javascript:pmenuend('k','k2')\">さくら</a></p>"
                + "<p><a href=\"javascript:JetKWLinkCryptoX('k')\">本文</a> <img src=\"on.gif\" onmouseover=\"setImage(this,'on.gif')\" onmouseout=\"setImage(this,'off.gif')\"></p></body></html>");
            foreach (string picture in new[] { "on.gif", "off.gif" })
            {
                using (Bitmap bitmap = new Bitmap(8, 8))
                {
                    bitmap.Save(Path.Combine(book, "pmenu", picture), ImageFormat.Gif);
                }
            }
            using (Bitmap picture = new Bitmap(40, 30))
            {
                picture.Save(Path.Combine(book, "fig", "inu.jpg"), ImageFormat.Jpeg);
            }
            ViewerRun.Register(ViewerRun.Books);
            ViewerRun v = new ViewerRun();
            Assert.True(v.Started, string.Join(" | ", v.Messages));
            return v;
        }

        /// <summary>Clicks the page's first link, at the top left of the page, as the mouse would.</summary>
        static void ClickFirstLink(WebBrowser browser)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int message in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
            {
                wndProc.Invoke(browser, new object[] { Message.Create(browser.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((12 << 16) | 12)) });
            }
        }

        static string ImageSource(string html)
        {
            return Regex.Match(html, "<img src=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void AColourMenuLinkOpensItsEntry() { Run(nameof(ColourMenuBody)); }

        static void ColourMenuBody()
        {
            using (ViewerRun v = Start())
            {
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                v.Click("button_home");
                v.WaitFor(() => browser.Url != null && browser.Url.AbsolutePath.EndsWith("pmenustart.html") && browser.DocumentText.Contains("さくら"));
                // a link call with its one argument is written too, and each setImage picture is extracted under pmenu
                Assert.Contains("本文", browser.DocumentText);
                string pictures = Path.Combine(Path.GetDirectoryName(browser.Url.LocalPath), "pmenu");
                Assert.True(File.Exists(Path.Combine(pictures, "on.gif")) && File.Exists(Path.Combine(pictures, "off.gif")));
                ClickFirstLink(browser);
                v.WaitFor(() => browser.Url.Query.Contains("ANC=k2") && browser.DocumentText.Contains("spring flowers"));
                Assert.Contains("spring flowers", File.ReadAllText(browser.Url.LocalPath, Encoding.Unicode));
                Assert.Empty(v.Messages);
            }
        }

        [Fact]
        public void AnEntrysFigureLinkWritesTheFigurePageAndExtractsThePicture() { Run(nameof(FigureBody)); }

        static void FigureBody()
        {
            using (ViewerRun v = Start())
            {
                byte[] picture = File.ReadAllBytes(Path.Combine(ViewerRun.Books, "zukan", "fig", "inu.jpg"));
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                v.Search("いぬ");
                v.Get<ListView>("listViewTitles").Items[0].Selected = true;
                v.WaitFor(() => browser.Url != null && browser.Url.Query.Contains("ANC=k1") && browser.DocumentText.Contains("a dog"));
                // the entry's own picture is extracted with the page, and its source is the copy
                string inEntry = ImageSource(browser.DocumentText);
                Assert.DoesNotContain("fig/inu.jpg", inEntry);
                Assert.Equal(picture, File.ReadAllBytes(inEntry));
                ClickFirstLink(browser);
                v.WaitFor(() => browser.Url.Query.Contains("SDR=fig") && browser.DocumentText.Contains("<img"));
                string figurePage = File.ReadAllText(browser.Url.LocalPath, Encoding.Unicode);
                Assert.Equal(picture, File.ReadAllBytes(ImageSource(figurePage)));
                Assert.Empty(v.Messages);
            }
        }
    }
}
