using System.Collections.Generic;
using System.IO;
using JetKWLib;
using Tests.Support;
using Xunit;

namespace Tests.JetKW
{
    /// <summary>The engine through JetKWEntClass, called as the viewer's CJetKWInfo calls it: paths with backslashes, the
    /// error code read with GetLastError after each call.</summary>
    public class JetKWEngineTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own book folder and engine.
        /// </summary>
        readonly string books = Child.NewRoot();
        readonly string root;
        readonly JetKWEnt ent = new JetKWEntClass();
        readonly ulong dic;
        readonly List<JETKWEFindingStatus> statuses = new List<JETKWEFindingStatus>();

        public JetKWEngineTests()
        {
            root = Path.Combine(books, "sample");
            // The content list reads name and type from this file (BookName "Sample", BookType
            // 32).
            Write("sample.osw", "name=Sample\ntype=32\nnoprint=1\n");
            // Each "== id" line starts an entry whose id is the anchor; head, key and attr lines
            // precede a blank line and the HTML body. Hits come in file order, a.jkwc before
            // b.jkwc.
            Write("honmon/a.jkwc", "# file a\n== a1\nhead: apple\nkey: ringo\nattr 1 ①: red fruit\nattr 1 ②: tree\n\n<p>◇apple◇ a red fruit, see <a href=\"red.htm\">red</a></p>\n"
                + "== a2\nhead: pineapple\nattr 1 ①: yellow fruit\n\n<p>a yellow fruit</p>\n== a3\nhead: apricot\n\n<p>an orange fruit of a tree</p>\n");
            Write("honmon/b.jkwc", "== b1\nhead: banana\nattr 1 ①: yellow fruit\nattr 1 ②: tree\n\n<p>a long yellow fruit</p>\n");
            Write("menu/menustart.html", "<html>index</html>");
            Write("fukugou/fukugoulist.dat", "list\n");
            // Records every status the engine reports, in order, for the Find and cancel tests.
            ent.FindCallback += delegate(ulong h, JETKWEFindingStatus s, int rate, int count, ref int cancel) { statuses.Add(s); };
            // Trailing backslash, as the viewer passes its book paths.
            dic = ent.SelectContent(root + "\\");
            Assert.Equal(0, (int)ent.GetLastError(dic));
            // Titles found afterwards carry this number as ContentNo (3 in the headword test).
            ent.SetContentNo(dic, 3);
        }

        void Write(string file, string text)
        {
            string path = Path.Combine(root, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>SetKFType, FindStart and one Find of at most max titles, as CDicAccess.Find does.</summary>
        _CJetKWTitles Find(KF kf, int indexNo, int max, params string[] words)
        {
            ent.SetKFType(dic, kf, indexNo);
            CJetKWFindParameter param = new CJetKWFindParameterClass();
            foreach (string word in words)
            {
                TJetKWFindParameter p = new TJetKWFindParameterClass();
                // "attribute=word": the last part is the word and the first the attribute, and
                // with no '=' the attribute is empty.
                string[] w = word.Split('=');
                p.SearchWord = w[w.Length - 1];
                p.Attribute = w.Length > 1 ? w[0] : "";
                // -1 sets no match type, so the kind given to SetKFType decides the matching.
                p.EMatchType = (EMatchType)(-1);
                param.Add(p);
            }
            ulong finder = ent.FindStart(dic, EFindType.FT_AUTO, param);
            Assert.Equal(0, (int)ent.GetLastError(dic));
            _CJetKWTitles titles = new _CJetKWTitlesClass();
            int found = (int)ent.Find(finder, max, 1, titles);
            // The titles start empty, so Find's result equals their count.
            Assert.Equal(titles.GetCount(), found);
            return titles;
        }

        static string Heads(_CJetKWTitles titles)
        {
            List<string> heads = new List<string>();
            for (int i = 0; i < titles.GetCount(); i++)
            {
                heads.Add(titles.At(i).Title);
            }
            return string.Join(",", heads);
        }

        [Fact]
        public void ContentListHoldsEachBookUnderTheRootsOnce()
        {
            CJetKWContents contents = new CJetKWContentsClass();
            // Roots are separated by ';'; the same root given twice (with and without a trailing
            // backslash) and a missing root still yield one book.
            new JetKWEntClass().GetContentList2(books + "\\;" + Path.Combine(books, "missing") + ";" + books, contents);
            Assert.Equal(1, contents.GetCount());
            TJetKWContent book = contents.At(0);
            Assert.Equal("Sample", book.BookName);
            Assert.Equal(Path.Combine(root, "sample.osw"), book.Path);
            Assert.Equal(32, book.BookType);
            Assert.True(book.Enabled);
        }

        [Fact]
        public void HeadwordSearchMatchesHeadsAndKeysByTheKindTheViewerSends()
        {
            // Prefix: "ap" matches apple and apricot but not pineapple.
            Assert.Equal("apple,apricot", Heads(Find(KF.FRONT_WORD, 0, 10, "ap")));
            Assert.Equal("apple,pineapple", Heads(Find(KF.PARTIAL, 0, 10, "apple")));
            // Suffix match, ignoring case: "APPLE" still finds apple and pineapple.
            Assert.Equal("apple,pineapple", Heads(Find(KF.BACK_WORD, 0, 10, "APPLE")));
            // TEXT also matches the key line, here ringo under apple.
            Assert.Equal("apple", Heads(Find(KF.TEXT, 0, 10, "ringo")));
            _CJetKWTitles titles = Find(KF.TEXT, 0, 10, "banana");
            Assert.Equal(3, titles.At(0).ContentNo);
            Assert.Equal("b", titles.At(0).FileID);
            Assert.Equal("b1", titles.At(0).Anchor);
        }

        [Fact]
        public void ParameterMatchTypeWinsOverTheKind()
        {
            ent.SetKFType(dic, KF.FRONT_WORD, 0);
            CJetKWFindParameter param = new CJetKWFindParameter();
            TJetKWFindParameter p = new TJetKWFindParameter();
            p.SearchWord = "pple";
            // As a tail match "pple" finds both, which a front match on FRONT_WORD would not.
            p.EMatchType = EMatchType.MT_TAIL;
            param.Add(p);
            _CJetKWTitles titles = new _CJetKWTitles();
            ent.Find(ent.FindStart(dic, EFindType.FT_AUTO, param), 10, 1, titles);
            Assert.Equal("apple,pineapple", Heads(titles));
        }

        [Fact]
        public void FullTextSearchNeedsEveryWordInTheBody()
        {
            Assert.Equal("apple,pineapple,apricot,banana", Heads(Find(KF.KF_HONBUN, 0, 10, "fruit")));
            // Every word must occur in the body: "yellow" and "fruit" leave only pineapple and
            // banana.
            Assert.Equal("pineapple,banana", Heads(Find(KF.KF_HONBUN, 0, 10, "yellow", "fruit")));
            // "href" occurs only inside a tag, so tags are not searched.
            Assert.Equal("", Heads(Find(KF.KF_HONBUN, 0, 10, "href")));
        }

        [Fact]
        public void DetailSearchMatchesEachAttributeOfTheForm()
        {
            // "①=yellow" matches attribute ① of form 1; form 2 below has no entries.
            Assert.Equal("pineapple,banana", Heads(Find(KF.REGULAR_IGNORE, 1, 10, "①=yellow")));
            Assert.Equal("banana", Heads(Find(KF.REGULAR_IGNORE, 1, 10, "①=yellow", "②=tree")));
            Assert.Equal("", Heads(Find(KF.REGULAR_IGNORE, 2, 10, "①=yellow")));
        }

        [Fact]
        public void FindAppendsAtMostMaxAndTheNextFindGoesOn()
        {
            ent.SetKFType(dic, KF.PARTIAL, 0);
            CJetKWFindParameter param = new CJetKWFindParameterClass();
            TJetKWFindParameter p = new TJetKWFindParameterClass();
            p.SearchWord = "p";
            param.Add(p);
            ulong finder = ent.FindStart(dic, EFindType.FT_AUTO, param);
            _CJetKWTitles titles = new _CJetKWTitlesClass();
            // Max 2 of the three "p" hits (apple, pineapple, apricot) ends the first Find with
            // FINDCOMPLETEMAX.
            Assert.Equal(2, (int)ent.Find(finder, 2, 1, titles));
            Assert.Equal(new[] { JETKWEFindingStatus.FINDING, JETKWEFindingStatus.FINDCOMPLETEMAX }, statuses.ToArray());
            // The next Find on the same finder appends the remaining hit, giving three titles.
            Assert.Equal(1, (int)ent.Find(finder, 2, 1, titles));
            Assert.Equal("apple,pineapple,apricot", Heads(titles));
            Assert.Equal(JETKWEFindingStatus.FINDCOMPLETE, statuses[3]);
        }

        [Fact]
        public void CancelFindStopsTheSearch()
        {
            ent.SetKFType(dic, KF.PARTIAL, 0);
            CJetKWFindParameter param = new CJetKWFindParameterClass();
            TJetKWFindParameter p = new TJetKWFindParameterClass();
            p.SearchWord = "a";
            param.Add(p);
            ulong finder = ent.FindStart(dic, EFindType.FT_AUTO, param);
            // Cancelled between FindStart and Find: nothing is found and CANCELLED is the only
            // status.
            ent.CancelFind(dic);
            _CJetKWTitles titles = new _CJetKWTitlesClass();
            Assert.Equal(0, (int)ent.Find(finder, 10, 1, titles));
            Assert.Equal(new[] { JETKWEFindingStatus.CANCELLED }, statuses.ToArray());
        }

        [Fact]
        public void ExpansionWrapsEachKeywordOutsideTagsAndGivesTheTitle()
        {
            string title = "";
            // A doubled backslash in the path is accepted; the keywords are split at the
            // ideographic space, and each is wrapped in the text, inside a link's text too, but
            // not in its href.
            string html = ent.Expansion(dic, root + "\\honmon\\\\a.jkwc", "a1", "red　apple", "<b>", "</b>", 1, ref title);
            Assert.Equal(0, (int)ent.GetLastError(dic));
            Assert.Contains("◇<b>apple</b>◇ a <b>red</b> fruit, see <a href=\"red.htm\"><b>red</b></a>", html);
            Assert.Equal("apple", title);
            ent.Expansion(dic, root + "\\honmon\\a.jkwc", "zz", "", "", "", 1, ref title);
            // An anchor the file does not hold gives -1104.
            Assert.Equal(-1104, (int)ent.GetLastError(dic));
        }

        [Fact]
        public void ExpansionSimpleFindsAPageWithOrWithoutItsExtension()
        {
            Assert.Equal("<html>index</html>", ent.ExpansionSimple(dic, "menu", "menustart.html"));
            // A trailing backslash on the folder and a name without its extension find the same
            // page.
            Assert.Equal("<html>index</html>", ent.ExpansionSimple(dic, "menu\\", "menustart"));
            Assert.Contains("a long yellow fruit", ent.ExpansionSimple(dic, "honmon", "b"));
            ent.ExpansionSimple(dic, "menu", "none.htm");
            Assert.NotEqual(0, (int)ent.GetLastError(dic));
        }

        [Fact]
        public void GetItemStepsThroughTheBookAndStopsAtItsEnds()
        {
            string file, anchor;
            ent.GetItem(dic, JETKWGETITEM.GI_NEXT_ITEM, "a", "a3", out file, out anchor);
            // Next from the last entry of a goes on to the first of b with code 0; -1201 and -1202
            // mark the book's first and last ends.
            Assert.Equal("b/b1/0", file + "/" + anchor + "/" + (int)ent.GetLastError(dic));
            ent.GetItem(dic, JETKWGETITEM.GI_PREV_ITEM, "a", "a1", out file, out anchor);
            Assert.Equal("//-1201", file + "/" + anchor + "/" + (int)ent.GetLastError(dic));
            ent.GetItem(dic, JETKWGETITEM.GI_NEXT_ITEM, "b", "b1", out file, out anchor);
            Assert.Equal("//-1202", file + "/" + anchor + "/" + (int)ent.GetLastError(dic));
            Assert.Equal("There is no next entry.", ent.GetErrorMessage(ent.GetLastError(dic)));
        }

        [Fact]
        public void MissingFileAndUnknownBookGiveTheirCodes()
        {
            string dst = Path.Combine(books, "out", "x.css");
            // A missing file gives -1103 and creates no destination file.
            ent.ExtractToFile(dic, root + "\\css\\windows\\sample.css", dst);
            Assert.Equal(-1103, (int)ent.GetLastError(dic));
            Assert.False(File.Exists(dst));
            ent.ExtractToFile(dic, root + "\\menu\\menustart.html", dst);
            Assert.Equal("<html>index</html>", File.ReadAllText(dst));
            Assert.Equal("", ent.ExtractToString(dic, root + "\\fukugou\\none.txt"));
            Assert.Equal(-1103, (int)ent.GetLastError(dic));

            JetKWEnt other = new JetKWEntClass();
            // The books folder holds its book only in a subfolder, so selecting it gives -1101.
            ulong none = other.SelectContent(books + "\\");
            Assert.Equal(-1101, (int)other.GetLastError(none));
            Assert.Equal("No book was found in this folder.", other.GetErrorMessage(other.GetLastError(none)));
            // A code with no message of its own gets this generic text.
            Assert.Equal("JetKW error -7.", other.GetErrorMessage((JETKWRET)(-7)));
            // With an empty path the call reports 0 on handle 0, and the earlier handle then
            // answers -1102.
            ent.SelectContent("");
            Assert.Equal(0, (int)ent.GetLastError(0));
            ent.SetKFType(dic, KF.PARTIAL, 0);
            Assert.Equal(-1102, (int)ent.GetLastError(dic));
        }

        [Fact]
        public void CatalogInfoTellsTheBooksFlags()
        {
            JETKWCatalogInfo info = new JETKWCatalogInfo();
            ent.GetCatalogInfo(dic, ref info);
            // The 1s match what the constructor wrote: fukugou/fukugoulist.dat, menu/ and
            // noprint=1 in sample.osw.
            Assert.Equal(new[] { 1, 0, 1, 0, 1, 0 }, new[] { info.mFukugouKensakuAri, info.mPopupMenuAri, info.mMenuAri,
                info.mTextInyouKinshi, info.mInsatsuKinshi, info.mZuhanInyouKinshi });
        }
    }
}
