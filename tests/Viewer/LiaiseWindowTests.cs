using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OneSwingViewer;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>The pop-up lookup window (Search > show external application), driven through its own timer: the key
    /// is held on the X server (xdotool) and read back by the win32 stand-in. The held key and the clipboard belong to the
    /// whole display, which the other tests share, so this test runs alone.</summary>
    [CollectionDefinition(nameof(LiaiseWindowTests), DisableParallelization = true)]
    [Collection(nameof(LiaiseWindowTests))]
    public class LiaiseWindowTests
    {
        [Fact]
        public void HoldingTheKeyLooksUpTheClipboardTextInEachChosenBook()
        {
            ViewerRun.InChildren(typeof(LiaiseWindowTests), nameof(LookupBody));
        }

        static void LookupBody()
        {
            ViewerRun.WriteBooks();
            File.WriteAllText(Path.Combine(ViewerRun.Books, "kokugo/honmon/r.jkwc"), "== k3\nhead: りんご\nkey: apple\n\n<p>◇りんご◇ 赤い実</p>\n");
            ViewerRun.Register(ViewerRun.Books);
            using (ViewerRun v = new ViewerRun())
            {
                OptionInfoForLiaiseWindow option = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
                option.JapaneseBook = "kokugo";
                option.EnglishBook = "eiwa";
                option.Kf = JetKWLib.KF.KF_FRONT;
                option.Key = LiaiseWindow.VirtualKeyStates.VK_CONTROL;
                option.IsUseClipBoard = true;
                Clipboard.SetText("apple");
                v.Get<ToolStripMenuItem>("menu_external_app").PerformClick();
                LiaiseWindow liaise = Child.Field<LiaiseWindow>(v.Main, "liaise");

                Process.Start("xdotool", "mousemove 300 200 sleep 0.5 keydown ctrl").WaitForExit();
                try
                {
                    // The key is let go once the window shows, so that one lookup runs (each further 0.5 s held starts another).
                    v.WaitFor(() => liaise.Visible);
                }
                finally
                {
                    Process.Start("xdotool", "keyup ctrl").WaitForExit();
                }
                Assert.Equal(new Point(300, 200), liaise.Location);
                // The window writes its page as each book's search completes: wait until both books' entries are in.
                string page = "";
                v.WaitFor(() =>
                {
                    System.Uri url = Child.Field<WebBrowser>(liaise, "webBrowserRslt").Url;
                    page = url != null && File.Exists(url.LocalPath) ? File.ReadAllText(url.LocalPath) : "";
                    return page.Contains("◇りんご◇ 赤い実") && page.Contains("◇ a red fruit");
                });
                Assert.Contains("◇りんご◇ 赤い実", page);
                Assert.Contains("◇ a red fruit", page);
                Assert.DoesNotContain("a pie of apples", page);
            }
        }
    }
}
