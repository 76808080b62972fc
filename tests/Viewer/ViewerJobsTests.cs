/*
 * Checks the viewer's start-up, its headword and full-text searches, the paging of results and the
 * entry display. Each test hands its body's name to ViewerRun.InChildren, which runs that body in
 * a child process. Most bodies go through Start, which writes the two sample books, registers
 * their folder and builds a ViewerRun. The bodies then drive the window through Search, Click, Get
 * and WaitFor. They read the outcome back from its controls, the option and history singletons,
 * and the entry pages written to disk.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OneSwingViewer;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>The viewer's start-up, headword search and entry display, each run in a process of its own with its
    /// registry and home folder under a temp root.</summary>
    public class ViewerJobsTests
    {
        /// <summary>
        /// Passes this type and the body's name on to InChildren, which runs the body in a process
        /// of its own under a new temp root.
        /// </summary>
        static void Run(string body) { ViewerRun.InChildren(typeof(ViewerJobsTests), body); }

        /// <summary>
        /// The argument goes to initViewer as it stands: empty leaves every registered book in the
        /// search, while a book's folder name such as "kokugo" narrows the search to that book.
        /// </summary>
        static ViewerRun Start(string oswArgument = "")
        {
            ViewerRun.WriteBooks();
            ViewerRun.Register(ViewerRun.Books);
            ViewerRun v = new ViewerRun(oswArgument);
            // On a failed start, the assertion's message carries every message-box text the viewer
            // raised, joined by " | ".
            Assert.True(v.Started, string.Join(" | ", v.Messages));
            return v;
        }

        [Fact]
        public void StartUpShowsATabPerRegisteredBook() { Run(nameof(StartUpBody)); }

        static void StartUpBody()
        {
            using (ViewerRun v = Start())
            {
                Assert.True(v.Viewer.Visible);
                // A tab's text may start with '+' for a book marked for the search, so the '+' is
                // trimmed before the names are compared.
                Assert.Equal(new[] { "English Book", "Japanese Book" },
                    v.Get<TabControl>("tab_book").TabPages.Cast<TabPage>().Select(t => t.Text.TrimStart('+')).ToArray());
                Assert.Empty(v.Messages);
            }
        }

        [Fact]
        public void StartUpWithoutBooksSaysSoAndStops() { Run(nameof(NoBookBody)); }

        static void NoBookBody()
        {
            // The books folder exists but holds no book, so the registered value points at an
            // empty folder and initViewer returns false.
            Directory.CreateDirectory(ViewerRun.Books);
            ViewerRun.Register(ViewerRun.Books);
            using (ViewerRun v = new ViewerRun())
            {
                Assert.False(v.Started);
                // The expected text is read through MsgControl, so the check follows the viewer's
                // own message table rather than a copied string.
                Assert.Equal(new[] { MsgControl.getInstance().Get("ERROR_NO_BOOK") }, v.Messages);
            }
        }

        [Fact]
        public void AnOswArgumentNarrowsTheSearchToThatBook() { Run(nameof(OswArgumentBody)); }

        static void OswArgumentBody()
        {
            using (ViewerRun v = Start("kokugo"))
            {
                // In the Japanese book alone, "app" from the front matches アップル, whose key is
                // "appuru"; without the narrowing, the English apple entries would match too.
                Assert.Equal(new[] { "アップル" }, v.Search("app", "button_kindFront"));
            }
        }

        [Fact]
        public void EachMatchTypeButtonAndAMultiWordKeywordGiveTheirOwnResults() { Run(nameof(MatchTypesBody)); }

        static void MatchTypesBody()
        {
            using (ViewerRun v = Start())
            {
                // With "apple": front matching keeps headwords starting with it, perfect keeps
                // only the equal one, back keeps those ending with it (apple, pineapple) and part
                // keeps any that hold it; banana matches none.
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("apple", "button_kindFront"));
                Assert.Equal(new[] { "apple" }, v.Search("apple", "button_kindPerfect"));
                Assert.Equal(new[] { "apple", "pineapple" }, v.Search("apple", "button_kindBack"));
                Assert.Equal(new[] { "apple", "apple pie", "pineapple" }, v.Search("apple", "button_kindPart"));
                // Two words with the default button_srch: only the headword holding both "app" and
                // "pie" is found.
                Assert.Equal(new[] { "apple pie" }, v.Search("app pie"));
                // several books searched: the list has the book column
                Assert.Equal("English Book", v.Get<ListView>("listViewTitles").Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void FullTextSearchFindsTheEntriesWhoseBodyHoldsTheWord() { Run(nameof(FullTextBody)); }

        static void FullTextBody()
        {
            using (ViewerRun v = Start())
            {
                // Switches the search to entry bodies; "yellow" is in the bodies of pineapple and
                // banana, which come from a.jkwc and b.jkwc in that order.
                v.Click("button_fullText");
                Assert.Equal(new[] { "pineapple", "banana" }, v.Search("yellow"));
            }
        }

        [Fact]
        public void MoreResultsThanTheMaximumOfferTheNextItems() { Run(nameof(NextItemsBody)); }

        static void NextItemsBody()
        {
            using (ViewerRun v = Start())
            {
                // Changes the shared option object in place, so the next search stops after two of
                // the four part matches of "a".
                OptionControl.getInstance().GetOptionInfo().NormalSearchMax = 2;
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("a", "button_kindPart"));
                Button next = v.Get<Button>("button_FindNext");
                // The click waits until the next-items button is both shown and enabled after the
                // first batch.
                v.WaitFor(() => next.Visible && next.Enabled);
                v.Click("button_FindNext");
                // The remaining two results are added after the first two rather than replacing
                // them, so the list grows to four.
                v.WaitFor(() => v.Results.Length == 4);
                Assert.Equal(new[] { "apple", "apple pie", "pineapple", "banana" }, v.Results);
            }
        }

        [Fact]
        public void SelectingAResultWritesAndShowsTheEntryWithTheKeywordEmphasised() { Run(nameof(EntryBody)); }

        static void EntryBody()
        {
            using (ViewerRun v = Start())
            {
                OptionInfo option = OptionControl.getInstance().GetOptionInfo();
                // With EmphasisTag on, each match of the keyword on the page is wrapped in the
                // option's start and end tags, which the assertion below builds the same way.
                option.EmphasisTag = true;
                v.Search("pie", "button_kindPart");
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                ListView list = v.Get<ListView>("listViewTitles");
                list.Items[0].Selected = true;
                // Waits for entry e2 (apple pie) to be both navigated to and loaded; the page's
                // Url carries the entry id in its query.
                v.WaitFor(() => browser.Url != null && browser.Url.Query.Contains("e2") && browser.DocumentText.Contains("of apples"));
                Assert.Contains(option.EmphasisTagStart + "pie" + option.EmphasisTagEnd, browser.DocumentText);
                string page = browser.Url.LocalPath;
                // The shown page is a file on disk, written in UTF-16, at the browser's local
                // path.
                Assert.Contains("of apples", File.ReadAllText(page, Encoding.Unicode));
                // DocumentCompleted: the viewed entry is in the result history, and the next entry is offered
                v.WaitFor(() => v.Get<Button>("button_nextWord").Enabled);
                Assert.Equal("apple pie", SrchRsltHist.getInstance().getSrchRsltList().Last().Title);
            }
        }

        [Fact]
        public void AnEntryThatCannotBeReadIsReportedAndTheViewerGoesOn() { Run(nameof(UnreadableEntryBody)); }

        static void UnreadableEntryBody()
        {
            using (ViewerRun v = Start())
            {
                v.Search("apple", "button_kindFront");
                // Deleting a.jkwc after the search keeps the result rows, but the body of row 1,
                // apple pie, can no longer be read when that row is selected.
                File.Delete(Path.Combine(ViewerRun.Books, "eiwa", "honmon", "a.jkwc"));
                v.Get<ListView>("listViewTitles").Items[1].Selected = true;
                v.WaitFor(() => v.Messages.Count > 0);
                // Only the first line of the ERR_SHOW_DETAIL text is compared, as a prefix of the
                // message shown.
                Assert.StartsWith(MsgControl.getInstance().Get("ERR_SHOW_DETAIL").Split('\n')[0], v.Messages[0]);
                // Pumps messages for half a second before checking that the window is still
                // enabled and shown.
                ViewerRun.Pump(500);
                Assert.True(v.Viewer.Enabled && v.Viewer.Visible);
            }
        }
    }
}
