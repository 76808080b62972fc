// Stand-in for the native JetKW search engine, a COM server that cannot be had here. JetKWEntClass hands each
// call the program makes on to this class, which searches, expands and extracts the plain books of
// JetKWBook.cs. Like the native engine it reports failure through GetLastError, which holds the code of the
// latest call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JetKWLib
{
    internal class JetKWEngine
    {
        // error codes (GetLastError); JETKWRET names only success and JFIND_NG (-1, an unknown finder)
        public const int ERR_NO_BOOK = -1101;
        public const int ERR_NOT_SELECTED = -1102;
        public const int ERR_NO_FILE = -1103;
        public const int ERR_NO_ENTRY = -1104;
        public const int ERR_NO_PREV = -1201;
        public const int ERR_NO_NEXT = -1202;

        private const string VERSION = "JetKW stand-in 1.0";

        private enum Kind { Headword, FullText, Detail }

        private class Finder
        {
            public ulong Content;
            public List<JetKWEntry> Hits;
            public int Next;
            public volatile bool Cancelled;
        }

        private static long sLastHandle;

        private int mLastError;
        private ulong mHandle;
        private JetKWBook mBook;
        private int mContentNo = -1;
        private KF mKF = KF.KF_HTML4;
        private int mIndexNo = -1;
        private readonly Dictionary<ulong, Finder> mFinders = new Dictionary<ulong, Finder>();

        private static ulong NewHandle()
        {
            return (ulong)System.Threading.Interlocked.Increment(ref sLastHandle);
        }

        private object Fail(int aError)
        {
            mLastError = aError;
            return aError;
        }

        private object Done()
        {
            mLastError = 0;
            return 0;
        }

        /// <summary>True when aContent is the selected book; else the error is set.</summary>
        private bool Selected(ulong aContent)
        {
            if (mBook == null || aContent != mHandle)
            {
                mLastError = ERR_NOT_SELECTED;
                return false;
            }
            mLastError = 0;
            return true;
        }

        public object GetContentList2(string aRoots, CJetKWContents aContents)
        {
            List<string> seen = new List<string>();
            foreach (string root in (aRoots ?? "").Split(';'))
            {
                string folder = JetKWBook.Normalize(root.Trim());
                if (folder.Length == 0 || !Directory.Exists(folder))
                {
                    continue;
                }
                string[] files = Directory.GetFiles(folder, "*" + JetKWBook.OSW_EXTENSION, SearchOption.AllDirectories);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    string full = Path.GetFullPath(file);
                    if (seen.Contains(full))
                    {
                        continue;
                    }
                    seen.Add(full);
                    JetKWBook book = JetKWBook.ReadOsw(full);
                    TJetKWContent content = new TJetKWContentClass();
                    content.BookName = book.Name;
                    content.Path = full;
                    content.BookType = book.BookType;
                    content.Enabled = book.HasEntries;
                    aContents.Add(content);
                }
            }
            return Done();
        }

        /// <summary>Opens the book of the folder; an empty path closes the one open. The search kind set last
        /// stays, as the caller keeps it too.</summary>
        public ulong SelectContent(string aRoot)
        {
            mBook = null;
            mHandle = 0;
            if (string.IsNullOrEmpty(aRoot))
            {
                Done();
                return 0;
            }
            JetKWBook book = JetKWBook.Read(aRoot);
            if (book == null)
            {
                Fail(ERR_NO_BOOK);
                return 0;
            }
            book.LoadEntries();
            mBook = book;
            mHandle = NewHandle();
            Done();
            return mHandle;
        }

        public JETKWRET GetLastError(ulong aContent)
        {
            return (JETKWRET)mLastError;
        }

        public string GetErrorMessage(JETKWRET aRet)
        {
            switch ((int)aRet)
            {
                case 0: return "Success.";
                case -1: return "The search is not open.";
                case ERR_NO_BOOK: return "No book was found in this folder.";
                case ERR_NOT_SELECTED: return "The book is not open.";
                case ERR_NO_FILE: return "The file is not in the book.";
                case ERR_NO_ENTRY: return "The entry is not in the book.";
                case ERR_NO_PREV: return "There is no previous entry.";
                case ERR_NO_NEXT: return "There is no next entry.";
                default: return "JetKW error " + (int)aRet + ".";
            }
        }

        public string GetVersionInfo()
        {
            return VERSION;
        }

        /// <summary>The viewer has no live caller; the stand-in holds no key and checks none.</summary>
        public object SetCertificationKey(JETKWCERTIFICATIONTYPE aType, string aKey)
        {
            return Done();
        }

        public object SetContentNo(ulong aContent, int aContentNo)
        {
            if (!Selected(aContent))
            {
                return mLastError;
            }
            mContentNo = aContentNo;
            return 0;
        }

        /// <summary>The search kind for the next FindStart: headword or full text by aKf, a detail search on
        /// the form aIndexNo when that is above 0.</summary>
        public object SetKFType(ulong aContent, KF aKf, int aIndexNo)
        {
            if (!Selected(aContent))
            {
                return mLastError;
            }
            mKF = aKf;
            mIndexNo = aIndexNo;
            return 0;
        }

        private Kind KindOf(KF aKf)
        {
            if (mIndexNo > 0)
            {
                return Kind.Detail;
            }
            switch (aKf)
            {
                case KF.KF_HONBUN:
                case KF.KF_JEDIT_SENTENCE:
                case KF.ZENBUN:
                case KF.XMLZENBUN:
                    return Kind.FullText;
                default:
                    return Kind.Headword;
            }
        }

        /// <summary>The parameter's match type; one it does not name comes from the search kind.</summary>
        private static EMatchType MatchOf(EMatchType aType, KF aKf)
        {
            switch (aType)
            {
                case EMatchType.MT_WORD:
                case EMatchType.MT_HEAD:
                case EMatchType.MT_TAIL:
                case EMatchType.MT_PARTIAL:
                    return aType;
            }
            switch (aKf)
            {
                case KF.KF_EXACT:
                case KF.KF_PERFECT:
                case KF.TEXT:
                case KF.KF_JESYNCO:
                case KF.TANBUN_KANZEN:
                    return EMatchType.MT_WORD;
                case KF.KF_BACKWARD:
                case KF.BACK_WORD:
                case KF.TANBUN_BACK:
                    return EMatchType.MT_TAIL;
                case KF.KF_PARTIAL:
                case KF.PARTIAL:
                case KF.PAGE_SEARCH:
                case KF.KF_JELATE:
                case KF.KF_H:
                case KF.KF_AUTO:
                case KF.KF_FORWARD:
                case KF.KF_SUCCESSION:
                case KF.TANBUN_PART:
                case KF.FUKUBUN:
                    return EMatchType.MT_PARTIAL;
                default:
                    return EMatchType.MT_HEAD;
            }
        }

        private static bool Matches(string aText, string aWord, EMatchType aType)
        {
            string text = JetKWBook.Fold(aText);
            switch (aType)
            {
                case EMatchType.MT_WORD: return text == aWord;
                case EMatchType.MT_TAIL: return text.EndsWith(aWord, StringComparison.Ordinal);
                case EMatchType.MT_PARTIAL: return text.IndexOf(aWord, StringComparison.Ordinal) >= 0;
                default: return text.StartsWith(aWord, StringComparison.Ordinal);
            }
        }

        /// <summary>Whether the entry meets one condition of the search.</summary>
        private bool Matches(JetKWEntry aEntry, Kind aKind, string aWord, string aAttribute, EMatchType aType)
        {
            if (aKind == Kind.FullText)
            {
                return Matches(aEntry.Body, aWord, EMatchType.MT_PARTIAL);
            }
            if (aKind == Kind.Detail)
            {
                foreach (string[] attr in aEntry.Attrs)
                {
                    if (attr[0] == mIndexNo.ToString() && attr[1] == aAttribute && Matches(attr[2], aWord, aType))
                    {
                        return true;
                    }
                }
                return false;
            }
            if (Matches(aEntry.Head, aWord, aType))
            {
                return true;
            }
            foreach (string key in aEntry.Keys)
            {
                if (Matches(key, aWord, aType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Finds the entries that meet every parameter (empty words aside), in the book's order.
        /// aFindType is not used: every search runs the same way.</summary>
        public ulong FindStart(ulong aContent, EFindType aFindType, CJetKWFindParameter aParameters)
        {
            if (!Selected(aContent))
            {
                return 0;
            }
            Kind kind = KindOf(mKF);
            List<TJetKWFindParameter> words = new List<TJetKWFindParameter>();
            for (int i = 0; i < aParameters.GetCount(); i++)
            {
                if (!string.IsNullOrEmpty(aParameters.At(i).SearchWord))
                {
                    words.Add(aParameters.At(i));
                }
            }
            Finder finder = new Finder();
            finder.Content = aContent;
            finder.Hits = new List<JetKWEntry>();
            foreach (JetKWEntry entry in mBook.Entries)
            {
                bool all = words.Count > 0;
                foreach (TJetKWFindParameter word in words)
                {
                    all = all && Matches(entry, kind, JetKWBook.Fold(word.SearchWord), word.Attribute, MatchOf(word.EMatchType, mKF));
                }
                if (all)
                {
                    finder.Hits.Add(entry);
                }
            }
            ulong handle = NewHandle();
            lock (mFinders)
            {
                mFinders[handle] = finder;
            }
            return handle;
        }

        /// <summary>Appends at most aMax further titles (none when aMax is 0) and returns how many.
        /// FindCallback gets FINDING, then FINDCOMPLETEMAX when more remain (the viewer then offers the next ones),
        /// FINDCOMPLETE when none remain, or CANCELLED once CancelFind or the callback's aCancel has stopped the
        /// search.</summary>
        public object Find(ulong aFinder, int aMax, _CJetKWTitles aTitles, _IJetKWEntEvents_FindCallbackEventHandler aCallback)
        {
            Finder finder;
            lock (mFinders)
            {
                mFinders.TryGetValue(aFinder, out finder);
            }
            if (finder == null)
            {
                return Fail((int)JETKWRET.JFIND_NG);
            }
            mLastError = 0;
            int total = finder.Hits.Count;
            int cancel = 0;
            if (!finder.Cancelled)
            {
                Raise(aCallback, finder, JETKWEFindingStatus.FINDING, total == 0 ? 0 : finder.Next * 100 / total, 0, ref cancel);
            }
            int count = 0;
            while (!finder.Cancelled && cancel == 0 && finder.Next < total && count < aMax)
            {
                JetKWEntry entry = finder.Hits[finder.Next++];
                TJetKWTitle title = new TJetKWTitleClass();
                title.Title = entry.Head;
                title.ContentNo = mContentNo;
                title.FileID = entry.FileID;
                title.Anchor = entry.Anchor;
                aTitles.Add(title);
                count++;
            }
            if (cancel != 0)
            {
                finder.Cancelled = true;
            }
            JETKWEFindingStatus status = finder.Cancelled ? JETKWEFindingStatus.CANCELLED
                : finder.Next < total ? JETKWEFindingStatus.FINDCOMPLETEMAX : JETKWEFindingStatus.FINDCOMPLETE;
            Raise(aCallback, finder, status, total == 0 ? 100 : finder.Next * 100 / total, count, ref cancel);
            return count;
        }

        private static void Raise(_IJetKWEntEvents_FindCallbackEventHandler aCallback, Finder aFinder,
            JETKWEFindingStatus aStatus, int aRate, int aCount, ref int aCancel)
        {
            if (aCallback != null)
            {
                aCallback(aFinder.Content, aStatus, aRate, aCount, ref aCancel);
            }
        }

        public object FindEnd(ulong aFinder)
        {
            lock (mFinders)
            {
                mFinders.Remove(aFinder);
            }
            return Done();
        }

        /// <summary>Stops the searches of the book; their next Find reports CANCELLED.</summary>
        public object CancelFind(ulong aContent)
        {
            lock (mFinders)
            {
                foreach (Finder finder in mFinders.Values)
                {
                    if (finder.Content == aContent)
                    {
                        finder.Cancelled = true;
                    }
                }
            }
            return Done();
        }

        private JetKWEntry FindEntry(string aFileID, string aAnchor)
        {
            return mBook.Entries.Find(delegate(JetKWEntry e) { return e.FileID == aFileID && e.Anchor == aAnchor; });
        }

        /// <summary>The entry's page, each keyword of aCfu wrapped in the tags; aTitle gets its title.</summary>
        public string Expansion(ulong aContent, string aFile, string aAnchor, string aCfu, string aTagStart, string aTagEnd, ref string aTitle)
        {
            if (!Selected(aContent))
            {
                return "";
            }
            string file = JetKWBook.Normalize(aFile);
            if (!File.Exists(file))
            {
                mLastError = ERR_NO_FILE;
                return "";
            }
            JetKWEntry entry = JetKWBook.ReadEntries(file).Find(delegate(JetKWEntry e) { return e.Anchor == aAnchor; });
            if (entry == null)
            {
                mLastError = ERR_NO_ENTRY;
                return "";
            }
            aTitle = JetKWBook.TitleOf(entry);
            return Page(Emphasize(entry.Body, aCfu, aTagStart, aTagEnd));
        }

        private string Page(string aBody)
        {
            StringBuilder html = new StringBuilder("<html><head>");
            // the viewer extracts the book's stylesheet beside the pages it writes
            if (mBook.Exists("css\\windows\\" + mBook.OswName + ".css") || mBook.Exists(mBook.OswName + ".css"))
            {
                html.Append("<link rel=\"stylesheet\" type=\"text/css\" href=\"").Append(mBook.OswName).Append(".css\">");
            }
            return html.Append("</head><body>\n").Append(aBody).Append("</body></html>").ToString();
        }

        private static string Emphasize(string aBody, string aCfu, string aTagStart, string aTagEnd)
        {
            if (string.IsNullOrEmpty(aTagStart) || string.IsNullOrEmpty(aCfu))
            {
                return aBody;
            }
            List<string> words = new List<string>();
            foreach (string word in aCfu.Split(new char[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries))
            {
                words.Add(Regex.Escape(word));
            }
            if (words.Count == 0)
            {
                return aBody;
            }
            Regex keyword = new Regex(string.Join("|", words.ToArray()), RegexOptions.IgnoreCase);
            // only the text between tags is marked, never a tag or its attributes
            string[] parts = Regex.Split(aBody, "(<[^>]*>)");
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = keyword.Replace(parts[i], aTagStart + "$0" + aTagEnd);
            }
            return string.Concat(parts);
        }

        /// <summary>A page served as it is: aFile under aSubDir, with or without its extension; an entry
        /// file gives all its entries.</summary>
        public string ExpansionSimple(ulong aContent, string aSubDir, string aFile)
        {
            if (!Selected(aContent))
            {
                return "";
            }
            string name = Path.Combine(Path.Combine(mBook.Root, JetKWBook.Normalize(aSubDir ?? "")), JetKWBook.Normalize(aFile ?? ""));
            string stem = Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name));
            foreach (string file in new string[] { name, stem + ".html", stem + ".htm", stem + JetKWBook.ENTRY_EXTENSION })
            {
                if (!File.Exists(file))
                {
                    continue;
                }
                if (!file.EndsWith(JetKWBook.ENTRY_EXTENSION))
                {
                    return File.ReadAllText(file, Encoding.UTF8);
                }
                StringBuilder body = new StringBuilder();
                foreach (JetKWEntry entry in JetKWBook.ReadEntries(file))
                {
                    body.Append("<a name=\"").Append(entry.Anchor).Append("\"></a>").Append(entry.Body);
                }
                return Page(body.ToString());
            }
            mLastError = ERR_NO_FILE;
            return "";
        }

        /// <summary>The file to extract; null, with the error set, when the book is not open or the file is missing.</summary>
        private string ExtractSource(ulong aContent, string aSrcFile)
        {
            string src = JetKWBook.Normalize(aSrcFile);
            if (!Selected(aContent))
            {
                return null;
            }
            if (!File.Exists(src))
            {
                mLastError = ERR_NO_FILE;
                return null;
            }
            return src;
        }

        public void ExtractToFile(ulong aContent, string aSrcFile, string aDstFile)
        {
            string src = ExtractSource(aContent, aSrcFile);
            if (src == null)
            {
                return;
            }
            string dst = JetKWBook.Normalize(aDstFile);
            Directory.CreateDirectory(Path.GetDirectoryName(dst));
            File.Copy(src, dst, true);
        }

        public string ExtractToString(ulong aContent, string aSrcFile)
        {
            string src = ExtractSource(aContent, aSrcFile);
            return src == null ? "" : File.ReadAllText(src, Encoding.UTF8);
        }

        /// <summary>The entry before or after the given one in the book's order; at the ends both out
        /// strings are empty and the code is ERR_NO_PREV or ERR_NO_NEXT.</summary>
        public object GetItem(ulong aContent, JETKWGETITEM aDirection, string aFileID, string aAnchor, out string aNextFileID, out string aNextAnchor)
        {
            aNextFileID = "";
            aNextAnchor = "";
            if (!Selected(aContent))
            {
                return mLastError;
            }
            int index = mBook.Entries.IndexOf(FindEntry(aFileID, aAnchor));
            if (index < 0)
            {
                return Fail(ERR_NO_ENTRY);
            }
            index += aDirection == JETKWGETITEM.GI_PREV_ITEM ? -1 : 1;
            if (index < 0)
            {
                return Fail(ERR_NO_PREV);
            }
            if (index >= mBook.Entries.Count)
            {
                return Fail(ERR_NO_NEXT);
            }
            aNextFileID = mBook.Entries[index].FileID;
            aNextAnchor = mBook.Entries[index].Anchor;
            return 0;
        }

        /// <summary>The book's flags: detail search, colour menu and index when their files are there, the
        /// limits its .osw sets, and its book type.</summary>
        public void GetCatalogInfo(ulong aContent, ref JETKWCatalogInfo aInfo)
        {
            if (!Selected(aContent))
            {
                return;
            }
            aInfo.mSyosekiSyubetsu = mBook.BookType;
            aInfo.mMidashiKensakuAri = 1;
            aInfo.mFukugouKensakuAri = mBook.Exists("fukugou\\fukugoulist.dat") ? 1 : 0;
            aInfo.mPopupMenuAri = mBook.Exists("pmenu\\pmenustart.html") ? 1 : 0;
            aInfo.mMenuAri = mBook.Exists("menu\\menustart.html") ? 1 : 0;
            aInfo.mTextInyouKinshi = mBook.NoCopy ? 1 : 0;
            aInfo.mInsatsuKinshi = mBook.NoPrint ? 1 : 0;
            aInfo.mZuhanInyouKinshi = mBook.NoFigure ? 1 : 0;
        }
    }
}
