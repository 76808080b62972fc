/*
 * Keeps one process-wide list of saved search presets and resolves the book names a preset refers
 * to. The first getInstance call builds the list: the four built-in presets from getDefault are
 * merged in front of the user presets read from the SearchCondUser setting. After that, get, set,
 * add and removeLast all act on that one list, and save hands it back to the setting. The static
 * helpers turn a preset's stored book names into file names or content indexes. A stored name may
 * be a file name, the SELECT_ALL marker for every book, or a number naming a dictionary category.
 */
using System;
using System.Collections.Generic;
using JetKWLib;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
    public class SearchCondControl
    {
        /// <summary>
        /// Marker stored in a preset's book list in place of file names; selectAll replaces it with
        /// the file name of every loaded content.
        /// </summary>
        private const string SELECT_ALL_DIC = "SELECT_ALL";

        private static SearchCondControl scc = null;

        private static Object lockObj = new Object();

        /// <summary>
        /// The live preset list; get returns this same reference, so a caller that changes it
        /// changes the stored presets.
        /// </summary>
        private List<SearchCondInfo> condList;

        public static SearchCondControl getInstance()
        {
            // The null check and the construction both run under the lock, so two threads making
            // the first call at once still build one instance and run the merge once.
            lock (lockObj)
            {
                if (scc == null)
                {
                    scc = new SearchCondControl();
                }
            }

            return scc;
        }

        private SearchCondControl()
        {
            List<SearchCondInfo> appList = getDefault();
            SyncProperties.readProperties();
            condList = Properties.Settings.Default.SearchCondUser;

            // The setting is null when nothing has been stored yet; an empty list lets the merge
            // below run the same way.
            if (condList == null)
            {
                condList = new List<SearchCondInfo>();
            }

            if (appList != null)
            {
                // Walking backwards while inserting at index 0 leaves the built-ins in getDefault
                // order at the front. Any user preset with the same name as a built-in is dropped,
                // so the built-in wins; only its default mark is kept.
                for (int i = appList.Count - 1; i >= 0; i--)
                {
                    // The default mark is read before RemoveAll drops the user copy, because
                    // afterwards it could no longer be found. Example: a user preset named like
                    // the second built-in, with IsDefault true, makes that built-in IsDefault
                    // true.
                    appList[i].IsDefault = condList.Exists(element => element.SettingName.Equals(appList[i].SettingName) && element.IsDefault);
                    condList.RemoveAll(element => element.SettingName.Equals(appList[i].SettingName));
                    condList.Insert(0, appList[i]);
                }
            }
        }

        /// <summary>
        /// Builds fresh built-in presets on each call. Besides the SELECT_ALL marker, the book
        /// lists hold numeric strings such as "0". selectCategory parses these and compares them
        /// with DICKINDCATEGORY values instead of treating them as file names.
        /// </summary>
        private List<SearchCondInfo> getDefault()
        {
            List<SearchCondInfo> condList = new List<SearchCondInfo>();

            SearchCondInfo info = new SearchCondInfo();
            info.SettingName = "全書籍見出し語（前方一致）検索";
            info.SelectedOswNameList = new List<string> { SELECT_ALL_DIC };
            info.SrchOswNameList = new List<string> { SELECT_ALL_DIC };
            info.Kf = KF.KF_JEDIT_HW;
            info.IsIncremental = true;
            info.ViewCond = SEARCHCONDITION.HEAD_WORD;
            info.SrchCond = SEARCHCONDITION.HEAD_WORD;
            info.IsDefault = false;
            info.IsLast = false;

            condList.Add(info);

            SearchCondInfo info2 = new SearchCondInfo();
            info2.SettingName = "国語系書籍全文検索";
            info2.SelectedOswNameList = new List<string> { "0" };
            info2.SrchOswNameList = new List<string> { "0" };
            info2.Kf = KF.KF_JEDIT_SENTENCE;
            info2.IsIncremental = true;
            info2.ViewCond = SEARCHCONDITION.FULL_TEXT;
            info2.SrchCond = SEARCHCONDITION.FULL_TEXT;
            info2.IsDefault = false;
            info2.IsLast = false;

            condList.Add(info2);

            SearchCondInfo info3 = new SearchCondInfo();
            info3.SettingName = "百科事典系書籍見出し語（部分一致）検索";
            info3.SelectedOswNameList = new List<string> { "2" };
            info3.SrchOswNameList = new List<string> { "2" };
            info3.Kf = KF.KF_JELATE;
            info3.IsIncremental = true;
            info3.ViewCond = SEARCHCONDITION.HEAD_WORD;
            info3.SrchCond = SEARCHCONDITION.HEAD_WORD;
            info3.IsDefault = false;
            info3.IsLast = false;

            condList.Add(info3);

            SearchCondInfo info4 = new SearchCondInfo();
            info4.SettingName = "英語系書籍見出し語（完全一致）検索";
            info4.SelectedOswNameList = new List<string> { "1" };
            info4.SrchOswNameList = new List<string> { "1" };
            info4.Kf = KF.KF_JESYNCO;
            info4.IsIncremental = false;
            info4.ViewCond = SEARCHCONDITION.HEAD_WORD;
            info4.SrchCond = SEARCHCONDITION.HEAD_WORD;
            info4.IsDefault = false;
            info4.IsLast = false;

            condList.Add(info4);

            return condList;
        }

        public List<SearchCondInfo> get()
        {
            return condList;
        }

        /// <summary>
        /// Upsert by SettingName: an existing preset with that name is removed and the new one is
        /// appended at the end, so replacing a preset moves it to the end of the list. A preset
        /// whose name param doesn't hold is removed.
        /// </summary>
        public void set(List<SearchCondInfo> param)
        {
            condList.RemoveAll(element => !param.Exists(p => p.SettingName.Equals(element.SettingName)));
            // Each pass removes the same-named entry and appends the new one, so the final order
            // follows param. Example: list [A,B,C] with param [C,A]: the first RemoveAll leaves
            // [A,C], the C pass gives [A,C], and the A pass gives [C,A]. If param names a preset
            // twice, only its later entry remains.
            for (int i = 0; i < param.Count; i++)
            {
                condList.RemoveAll(element => element.SettingName.Equals(param[i].SettingName));
                condList.Add(param[i]);
            }
        }

        /// <summary>
        /// Appends with no name check, so a second preset with an existing name can be added.
        /// </summary>
        public void add(SearchCondInfo info)
        {
            condList.Add(info);
        }

        public void removeLast()
        {
            if (condList != null)
            {
                // Decrementing i after RemoveAt re-checks the entry that slid into the removed
                // slot; without it, two adjacent IsLast presets would leave the second one in
                // place.
                for (int i = 0; i < condList.Count; i++)
                {
                    if (condList[i].IsLast)
                    {
                        condList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        public void save()
        {
            // Hands the setting the same list reference, so later changes to condList are seen
            // through the setting too.
            Properties.Settings.Default.SearchCondUser = condList;
        }

        /// <summary>
        /// Maps content indexes to their file names in the order given; an index outside contents
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<string> getSelectedOswNameList(List<CContent> contents, List<int> indexes)
        {
            List<string> oswNameList = new List<string>();

            foreach (int index in indexes)
            {
                oswNameList.Add(contents[index].getOswFileName());
            }

            return oswNameList;
        }

        /// <summary>
        /// Rewrites oswNames in place and returns that same list. Markers are checked in a fixed
        /// order: SELECT_ALL first, then the KOKUGO, EIGO, HYAKKA and GAIKOKUGO categories. The
        /// first one found clears the list and refills it, so any other entries are lost. Example:
        /// ["1","abc"], where "1" equals a category value, becomes the file names of that category.
        /// With no marker the list comes back unchanged.
        /// </summary>
        public static List<string> getSelectedOswNameList(List<CContent> contents, List<string> oswNames)
        {
            if (selectAll(contents, oswNames))
            {
                return oswNames;
            }

            if (selectCategory(contents, oswNames, DICKINDCATEGORY.KOKUGO))
            {
                return oswNames;
            }

            if (selectCategory(contents, oswNames, DICKINDCATEGORY.EIGO))
            {
                return oswNames;
            }

            if (selectCategory(contents, oswNames, DICKINDCATEGORY.HYAKKA))
            {
                return oswNames;
            }

            if (selectCategory(contents, oswNames, DICKINDCATEGORY.GAIKOKUGO))
            {
                return oswNames;
            }

            return oswNames;
        }

        /// <summary>
        /// Returns the index of the first content whose file name equals oswName, or -1 when the
        /// name is null, empty or not found.
        /// </summary>
        public static int getIndexFromOswName(List<CContent> contents, string oswName)
        {
            int ret = -1;

            if (!string.IsNullOrEmpty(oswName))
            {
                for (int i = 0; i < contents.Count; i++)
                {
                    if (oswName.Equals(contents[i].getOswFileName()))
                    {
                        ret = i;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Names that are null, empty or not found are skipped, so the result can be shorter than
        /// oswNames and its positions need not line up with them. A name given twice yields its
        /// index twice.
        /// </summary>
        public static List<int> getIndexFromOswNameList(List<CContent> contents, List<string> oswNames)
        {
            List<int> indexes = new List<int>();

            foreach (string oswName in oswNames)
            {
                if (!string.IsNullOrEmpty(oswName))
                {
                    for (int i = 0; i < contents.Count; i++)
                    {
                        if (oswName.Equals(contents[i].getOswFileName()))
                        {
                            indexes.Add(i);
                            break;
                        }
                    }
                }
            }

            return indexes;
        }

        /// <summary>
        /// Null and empty entries never match. On a match the list is rebuilt with every content's
        /// file name in contents order; empty contents leave it empty.
        /// </summary>
        private static bool selectAll(List<CContent> contents, List<string> oswNames)
        {
            bool isSelectAll = false;

            foreach (string oswName in oswNames)
            {
                if (!string.IsNullOrEmpty(oswName) && SELECT_ALL_DIC.Equals(oswName))
                {
                    isSelectAll = true;
                    break;
                }
            }

            if (isSelectAll)
            {
                oswNames.Clear();
                for (int i = 0; i < contents.Count; i++)
                {
                    oswNames.Add(contents[i].getOswFileName());
                }
            }

            return isSelectAll;
        }

        /// <summary>
        /// Entries that don't parse as integers, such as file names, are passed over. An entry
        /// equal to category replaces the whole list with the file names DicKindControl returns for
        /// that category.
        /// </summary>
        private static bool selectCategory(List<CContent> contents, List<string> oswNames, DICKINDCATEGORY category)
        {
            bool isSelect = false;

            foreach (string oswName in oswNames)
            {
                if (!string.IsNullOrEmpty(oswName))
                {
                    int val = 0;

                    if (int.TryParse(oswName, out val) && (int)category == val)
                    {
                        isSelect = true;
                        break;
                    }
                }
            }

            if (isSelect)
            {
                oswNames.Clear();
                oswNames.AddRange(DicKindControl.getInstance().getOswListInCategory(contents, category));
            }

            return isSelect;
        }
    }
}
