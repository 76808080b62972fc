/*
 * Drives the viewer's other jobs through ViewerRun. Each test names one or more bodies, which run
 * in turn in child processes on one temp root. Start writes the two sample books and the detail
 * book only while the books folder is missing, so a later body starts on the books, registry value
 * and home folder an earlier one left. Dialogs opened by a click are answered by callbacks set
 * with ViewerRun.OnShown before the click, because a modal dialog keeps the click from returning
 * until it closes. After the click, each body checks the viewer's controls, messages and files,
 * and the viewer list held by MainProcess.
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
    /// <summary>The viewer's other jobs: choosing books, detail search, dictionary order,
    /// history, search within results, options, book information, uninstall, toolbar and windows. Each body runs in a
    /// process of its own; bodies of one test share their temp root, so a later one sees what an earlier one saved.</summary>
    public class ViewerMoreJobsTests
    {
        /// <summary>
        /// Several body names run one after another on a single root; most tests pass one.
        /// </summary>
        static void Run(params string[] bodies) { ViewerRun.InChildren(typeof(ViewerMoreJobsTests), bodies); }

        /// <summary>Starts the viewer on the books of the test's root, written and registered by the first start.</summary>
        static ViewerRun Start(string oswArgument = "")
        {
            // The existence check makes the books be written and registered once per root, so the
            // second history body and the uninstall body, which lays out its own folders first,
            // are not written over.
            if (!Directory.Exists(ViewerRun.Books))
            {
                ViewerRun.WriteBooks();
                WriteDetailBook();
                ViewerRun.Register(ViewerRun.Books);
            }
            ViewerRun v = new ViewerRun(oswArgument);
            Assert.True(v.Started, string.Join(" | ", v.Messages));
            return v;
        }

        /// <summary>A Japanese book with a detail search (headword and part of speech), a colour menu and an index.</summary>
        static void WriteDetailBook()
        {
            // The attr lines give each entry values under form 1's columns ① and ②, which the
            // fields in hinshi.txt label as headword and part of speech.
            ViewerRun.Write("jiten/jiten.osw", "name=Detail Book\ntype=0\n");
            ViewerRun.Write("jiten/honmon/j.jkwc", "== j1\nhead: あお\nattr 1 ①: あお\nattr 1 ②: 名詞\n\n<p>◇あお◇ blue</p>\n"
                + "== j2\nhead: あおい\nattr 1 ①: あおい\nattr 1 ②: 形容詞\n\n<p>◇あおい◇ being blue</p>\n");
            // The list names one detail search, "1", whose form comes from hinshi.txt; its second
            // field is a button whose choices come from ref/hinshi.htm.
            ViewerRun.Write("jiten/fukugou/fukugoulist.dat", "list\nL[0]=[\"1\",\"見出しと品詞\",\"hinshi.txt\"]\n//\n");
            ViewerRun.Write("jiten/fukugou/hinshi.txt", "form\nF[0]=[\"①\",\"見出し\",\"TEXTBOX\",\"ZENPOU\"]\nF[1]=[\"②\",\"品詞\",\"BUTTON\",\"KANZEN\",\"ref/hinshi.htm\"]\n//\n");
            // Each keywordset link becomes a menu item of the field, which DetailSearchBody picks
            // by its text.
            ViewerRun.Write("jiten/ref/hinshi.htm", "<html>\n<a href=\"javascript:keywordset('名詞','名詞')\">名詞</a><br>\n"
                + "<a href=\"javascript:keywordset('形容詞','形容詞')\">形容詞</a><br>\n//\n");
            // These two pages give the book the colour menu and index that BookInfoBody expects to
            // see listed.
            ViewerRun.Write("jiten/pmenu/pmenustart.html", "<p>colour menu</p>");
            ViewerRun.Write("jiten/menu/menustart.html", "<p>index</p>");
        }

        /// <summary>Selects a result and waits until the entry page shows the text.</summary>
        static void Select(ViewerRun v, int row, string text)
        {
            // Waits on the page text rather than the Url, so callers pass a word found only in the
            // entry they want.
            WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
            v.Get<ListView>("listViewTitles").Items[row].Selected = true;
            v.WaitFor(() => browser.DocumentText.Contains(text));
        }

        [Fact]
        public void TheBooksChosenInTheDialogNarrowTheSearchAndAllOrMarkedBooksCanBeSearched() { Run(nameof(ChooseBooksBody)); }

        static void ChooseBooksBody()
        {
            using (ViewerRun v = Start())
            {
                // Set before button_dic is clicked, since the dialog is modal; option 2 and exec
                // change the marks, and OK closes the dialog.
                ViewerRun.OnShown<SelectDic>(d =>
                {
                    Child.Field<ComboBox>(d, "comboBox_selectOption").SelectedIndex = 2;
                    ViewerRun.Press(Child.Field<Button>(d, "button_exec"));
                    ViewerRun.Press(Child.Field<Button>(d, "button_ok"));
                });
                v.Click("button_dic");
                // Afterwards only English Book carries the leading '+' mark.
                Assert.Equal(new[] { "+English Book", "Detail Book", "Japanese Book" },
                    v.Get<TabControl>("tab_book").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                // A front search now covers only the marked book, so the Japanese アップル drops out;
                // button_SrchAllBook searches every book, and button_SrchSelectedBook goes back to
                // the marked ones.
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("app", "button_kindFront"));
                Assert.Equal(new[] { "apple", "apple pie", "アップル" }, v.Search("app", "button_SrchAllBook"));
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("app", "button_SrchSelectedBook"));
            }
        }

        [Fact]
        public void ADetailSearchOnAPartOfSpeechFindsItsEntry() { Run(nameof(DetailSearchBody)); }

        static void DetailSearchBody()
        {
            using (ViewerRun v = Start("jiten"))
            {
                Panel form = v.Get<Panel>("panel_detailSrch");
                // Pressing the panel's first button opens the book's detail search, whose two
                // fields appear in panel_detailSrch as ComboBoxExtAdvSrch controls.
                ViewerRun.Press((Button)v.Get<Panel>("panel_detail").Controls[0]);
                v.WaitFor(() => form.Controls.OfType<ComboBoxExtAdvSrch>().Count() == 2);
                // Choosing 形容詞 from the fields' menus and then searching with an empty keyword
                // finds only j2, whose part of speech is 形容詞.
                form.Controls.OfType<ComboBoxExtAdvSrch>().SelectMany(c => c.ContextMenuStrip.Items.OfType<ToolStripMenuItem>())
                    .Single(i => i.Text == "形容詞").PerformClick();
                Assert.Equal(new[] { "あおい" }, v.Search(""));
            }
        }

        [Fact]
        public void NextAndPreviousEntryFollowTheBookOrderAcrossFilesAndStopAtTheEnds() { Run(nameof(BookOrderBody)); }

        static void BookOrderBody()
        {
            // With only the English book, the four part matches of "a" come in file order: the
            // three entries of a.jkwc, then banana from b.jkwc.
            using (ViewerRun v = Start("eiwa"))
            {
                Button prev = v.Get<Button>("button_prevWord"), next = v.Get<Button>("button_nextWord");
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                Assert.Equal(new[] { "apple", "apple pie", "pineapple", "banana" }, v.Search("a", "button_kindPart"));
                Select(v, 0, "red");
                v.WaitFor(() => next.Enabled);
                // apple is the book's first entry, so next is enabled and prev stays disabled.
                Assert.False(prev.Enabled);
                // pineapple is the last entry of a.jkwc, yet both buttons are enabled because
                // banana follows in b.jkwc.
                Select(v, 2, "yellow");
                v.WaitFor(() => next.Enabled && prev.Enabled);
                v.Click("button_nextWord");
                v.WaitFor(() => browser.DocumentText.Contains("long yellow") && prev.Enabled);
                // next crossed into b.jkwc to show banana, the book's last entry, so next is now
                // disabled.
                Assert.False(next.Enabled);
                v.Click("button_prevWord");
                // prev returns to pineapple, whose body holds "yellow" but not "long".
                v.WaitFor(() => !browser.DocumentText.Contains("long") && next.Enabled);
                Assert.Contains("yellow", browser.DocumentText);
            }
        }

        [Fact]
        public void TheBackAndForwardButtonsFollowThePagesViewed() { Run(nameof(BackAndForwardBody)); }

        static void BackAndForwardBody()
        {
            using (ViewerRun v = Start("eiwa"))
            {
                Button back = v.Get<Button>("button_back"), forward = v.Get<Button>("button_forward");
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                v.Search("apple");
                Select(v, 0, "red");
                Select(v, 1, "a pie of");
                // Two entries have been viewed, so back is offered; forward stays disabled until
                // back is used.
                v.WaitFor(() => back.Enabled);
                Assert.False(forward.Enabled);
                v.Click("button_back");
                v.WaitFor(() => browser.DocumentText.Contains("red") && forward.Enabled);
                // Back to the first page viewed: nothing lies before it, and forward leads on to
                // the second.
                Assert.False(back.Enabled);
            }
        }

        [Fact]
        public void SearchedWordsAndViewedEntriesAreKeptOverARestartAndReopenFromTheHistory() { Run(nameof(HistoryFirstBody), nameof(HistorySecondBody)); }

        static void HistoryFirstBody()
        {
            using (ViewerRun v = Start())
            {
                v.Search("banana");
                Select(v, 0, "long yellow fruit");
                // Waits until the viewed entry is in the result history before closing, so the
                // state that persists holds it.
                v.WaitFor(() => SrchRsltHist.getInstance().getSrchRsltList().Count == 1);
                v.Viewer.Close();
                // IsDisposed shows that the close has run to its end before the process finishes.
                v.WaitFor(() => v.Viewer.IsDisposed);
            }
        }

        static void HistorySecondBody()
        {
            // A fresh process on the same root, so both lists are filled from what
            // HistoryFirstBody left behind.
            using (ViewerRun v = Start())
            {
                ListView history = v.Get<ListView>("listView_History");
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                // Viewed entries are listed first, and clicking a row reopens the entry's page.
                v.Get<ToolStripMenuItem>("menu_viewHistory").PerformClick();
                Assert.Equal(new[] { "banana" }, history.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                ViewerRun.ClickRow(history, 0);
                v.WaitFor(() => browser.DocumentText.Contains("long yellow fruit"));
                // The same ListView then lists searched words; the result list is cleared so that
                // the click's repeat search can be seen filling it.
                v.Get<ToolStripMenuItem>("menu_showSrchHistory").PerformClick();
                Assert.Equal(new[] { "banana" }, history.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                v.Get<ListView>("listViewTitles").Items.Clear();
                ViewerRun.ClickRow(history, 0);
                v.WaitFor(() => v.Results.Length > 0);
                Assert.Equal(new[] { "banana" }, v.Results);
            }
        }

        [Fact]
        public void SearchWithinResultsSelectsEachNextMatchingResult() { Run(nameof(WithinResultsBody)); }

        static void WithinResultsBody()
        {
            using (ViewerRun v = Start("eiwa"))
            {
                ListView list = v.Get<ListView>("listViewTitles");
                // The part search gives apple, apple pie and pineapple; "fruit" is in the bodies
                // of apple and pineapple but not apple pie, so row 0 is selected first and the
                // next match skips to pineapple.
                v.Search("apple", "button_kindPart");
                v.Get<ToolStripMenuItem>("menu_showRsltSrch").PerformClick();
                v.Get<TextBox>("textBox_rsltSrch").Text = "fruit";
                v.Click("button_rsltSrch");
                v.WaitFor(() => list.SelectedIndices.Count == 1);
                Assert.Equal(0, list.SelectedIndices[0]);
                v.Click("button_rsltNext");
                v.WaitFor(() => list.SelectedIndices.Count == 1 && list.SelectedIndices[0] != 0);
                Assert.Equal("pineapple", list.SelectedItems[0].Text);
            }
        }

        [Fact]
        public void OptionsRefuseALimitOutOfRangeAndAGoodOneLimitsTheNextSearch() { Run(nameof(OptionsBody)); }

        static void OptionsBody()
        {
            using (ViewerRun v = Start())
            {
                // -1 shows that the dialog callback never ran.
                int messages = -1;
                ViewerRun.OnShown<Option>(o =>
                {
                    TextBox limit = Child.Field<TextBox>(o, "textBox_nrmlSrchLimit");
                    // 501 is refused with one message, counted at once; the dialog stays open, so
                    // the second OK, with 2, is taken.
                    limit.Text = "501";
                    ViewerRun.Press(Child.Field<Button>(o, "button_ok"));
                    messages = v.Messages.Count;
                    limit.Text = "2";
                    ViewerRun.Press(Child.Field<Button>(o, "button_ok"));
                });
                v.Get<ToolStripMenuItem>("menu_envSetting").PerformClick();
                Assert.Equal(1, messages);
                Assert.Equal(new[] { MsgControl.getInstance().Get("INFO_SEARCH_MAX") }, v.Messages);
                // The limit of 2 holds for the next search, cutting the four part matches of "a"
                // to the first two.
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("a", "button_kindPart"));
            }
        }

        [Fact]
        public void DictionaryInformationListsEachBookWithTheSearchesItOffers() { Run(nameof(BookInfoBody)); }

        static void BookInfoBody()
        {
            using (ViewerRun v = Start())
            {
                string text = null;
                ViewerRun.OnShown<InfoForm>(f =>
                {
                    // Read inside the callback while the modal dialog is open; OK then closes it.
                    text = Child.Field<Label>(f, "lblDicInfo").Text;
                    ViewerRun.Press(Child.Field<Button>(f, "btnOk"));
                });
                v.Get<ToolStripMenuItem>("menu_dicInfo").PerformClick();
                MsgControl msg = MsgControl.getInstance();
                // Every book lists the headword and full-text searches, one space-led line each
                // ending in CRLF, and a blank line ends each book; Detail Book adds the detail
                // search, colour menu and index that its extra files give it.
                string both = " " + msg.Get("HEAD_WORD_SEARCH") + "\r\n " + msg.Get("FULL_TEXT_SEARCH") + "\r\n";
                Assert.Equal("English Book\r\n" + both + "\r\nDetail Book\r\n" + both + " " + msg.Get("DETAIL_SEARCH") + "\r\n "
                    + msg.Get("COLOR_MENU") + "\r\n " + msg.Get("INDEX_SEARCH") + "\r\n\r\nJapanese Book\r\n" + both + "\r\n", text);
            }
        }

        [Fact]
        public void UninstallingOneProductDeletesItsBooksAndReopensTheViewerWithoutThem() { Run(nameof(UninstallBody)); }

        static void UninstallBody()
        {
            // the two sample books as two products, each with its own catalog beside its book's folder
            ViewerRun.WriteBooks();
            // Each sample book moves into a p-<name> folder, beside a UTF-16 catalogs.jkw holding
            // a product line and a book line that names the book's folder.
            string[] products = { "eiwa", "kokugo" };
            foreach (string book in products)
            {
                Directory.CreateDirectory(Path.Combine(ViewerRun.Books, "p-" + book));
                Directory.Move(Path.Combine(ViewerRun.Books, book), Path.Combine(ViewerRun.Books, "p-" + book, book));
                File.WriteAllText(Path.Combine(ViewerRun.Books, "p-" + book, "catalogs.jkw"),
                    "catalog\r\n0,Product " + book + ",0,P-" + book + "\r\n1,Book " + book + "," + book + ",P-" + book + "\r\n", Encoding.Unicode);
            }
            ViewerRun.Register(ViewerRun.Books);
            // The books folder exists now, so Start neither writes nor registers again.
            using (ViewerRun v = Start())
            {
                ViewerRun.OnShown<UninstallWindow>(u =>
                {
                    Child.Field<ListView>(u, "listView_contents").Items.Cast<ListViewItem>().Single(i => i.Text == "Product kokugo").Selected = true;
                    ViewerRun.Press(Child.Field<Button>(u, "button_del"));
                });
                v.Get<ToolStripMenuItem>("menu_dicManageAssistant").PerformClick();
                // The main process's list of open viewers, read from its private field.
                List<OneSwingViewer.Viewer> viewers = Child.Field<List<OneSwingViewer.Viewer>>(v.Main, "viewers");
                // Uninstalling replaces the window, so the wait is for one viewer that is not the
                // one started first.
                v.WaitFor(() => viewers.Count == 1 && viewers[0] != v.Viewer);
                Assert.Equal(new[] { MsgControl.getInstance().Get("INFO_UNINSTALL") }, v.Messages);
                Assert.Equal(new[] { "English Book" }, Child.Field<TabControl>(viewers[0], "tab_book").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                Assert.False(Directory.Exists(Path.Combine(ViewerRun.Books, "p-kokugo", "kokugo")));
                Assert.False(File.Exists(Path.Combine(ViewerRun.Books, "p-kokugo", "catalogs.jkw")));
            }
        }

        [Fact]
        public void AHiddenToolbarButtonStaysHiddenInANewWindowAndOnlyTheLastCloseSavesTheSettings() { Run(nameof(WindowsBody)); }

        static void WindowsBody()
        {
            using (ViewerRun v = Start())
            {
                // InChildren sets HOME to the root's home folder; creating it gives the
                // user.config searches below a place to look.
                string home = Directory.CreateDirectory(System.Environment.GetEnvironmentVariable("HOME")).FullName;
                List<OneSwingViewer.Viewer> viewers = Child.Field<List<OneSwingViewer.Viewer>>(v.Main, "viewers");
                // strip_dic hides button_dic, and a window opened afterwards starts with it hidden
                // too.
                v.Get<ToolStripMenuItem>("strip_dic").PerformClick();
                Assert.False(v.Get<Button>("button_dic").Visible);
                v.Get<ToolStripMenuItem>("menu_newWindow").PerformClick();
                v.WaitFor(() => viewers.Count == 2 && viewers[1].Visible);
                Assert.False(Child.Field<Button>(viewers[1], "button_dic").Visible);
                viewers[1].Close();
                v.WaitFor(() => viewers.Count == 1);
                // Closing one of two windows writes no user.config under home; closing the last
                // writes exactly one.
                Assert.Empty(Directory.GetFiles(home, "user.config", SearchOption.AllDirectories));
                v.Viewer.Close();
                v.WaitFor(() => viewers.Count == 0);
                Assert.Single(Directory.GetFiles(home, "user.config", SearchOption.AllDirectories));
            }
        }
    }
}
