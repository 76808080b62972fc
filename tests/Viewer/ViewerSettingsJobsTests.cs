/*
 * Drives the viewer window through its own controls to check settings that must survive a close or
 * a restart. Each fact hands Run the names of one or more static bodies. In a two-body fact the
 * first body changes and saves something, ending with Close, and the second starts afresh and
 * checks what was kept. Controls and private fields are reached by name through ViewerRun.Get and
 * Child.Field. A dialog is scripted with ViewerRun.OnShown before the click that opens it, because
 * that click returns only once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OneSwingViewer;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>
    /// The viewer's jobs whose settings outlive a window: bookmarks, layout and saved search conditions (each kept over a
    /// close and a new start, i.e. a second process on the same home folder), the language (the window the program
    /// restarts), and the version box. Dialogs are answered from inside their modal loops (ViewerRun.OnShown).
    /// </summary>
    public class ViewerSettingsJobsTests
    {
        /// <summary>
        /// Body names are passed in the given order, which matters because a later body checks what
        /// an earlier one left behind when it closed.
        /// </summary>
        static void Run(params string[] bodies) { ViewerRun.InChildren(typeof(ViewerSettingsJobsTests), bodies); }

        /// <summary>
        /// Every body begins here, so the books are written and registered before the window is
        /// created; if Started is false, the test fails and shows the collected messages joined by
        /// " | ".
        /// </summary>
        static ViewerRun Start()
        {
            ViewerRun.WriteBooks();
            ViewerRun.Register(ViewerRun.Books);
            ViewerRun v = new ViewerRun();
            Assert.True(v.Started, string.Join(" | ", v.Messages));
            return v;
        }

        /// <summary>Closes the window as the user does; the last window's close saves the settings.</summary>
        static void Close(ViewerRun v)
        {
            // Pumping for 300 ms lets the close and its settings save finish before the body goes
            // on; Messages must then be empty, so any message produced while closing fails the
            // body.
            v.Viewer.Close();
            ViewerRun.Pump(300);
            Assert.Empty(v.Messages);
        }

        /// <summary>Presses a button of a form as a click does (ViewerRun.Press).</summary>
        static void Press(Form form, string button)
        {
            // Buttons are private fields of the form, fetched by their field name.
            ViewerRun.Press(Child.Field<Button>(form, button));
        }

        /// <summary>
        /// Returns each row's Text in display order, so the assertions compare exact lists,
        /// including order and count.
        /// </summary>
        static string[] Rows(ListView list) { return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        /// <summary>
        /// Reads the private header text, which the assertions expect as the hit count, a space and
        /// a localized suffix.
        /// </summary>
        static string Header(ViewerRun v) { return Child.Field<string>(v.Viewer, "headerText"); }

        [Fact]
        public void ABookmarkIsAddedListedRestoredWithoutFalseNextItemsAndDeleted() { Run(nameof(AddBookmarkBody), nameof(RestoreBookmarkBody)); }

        static void AddBookmarkBody()
        {
            using (ViewerRun v = Start())
            {
                // Headword-front search for "apple"; row 1 is the second hit, which
                // RestoreBookmarkBody later expects to be the selected row.
                v.Search("apple", "button_kindFront");
                ViewerRun.ClickRow(v.Get<ListView>("listViewTitles"), 1);
                // Waits until selecting the row has enabled the add button, and only then presses
                // it.
                v.WaitFor(() => v.Get<Button>("button_add").Enabled);
                // Set before the add press, which shows the name box modally; the handler enters
                // the name and presses register.
                ViewerRun.OnShown<InputBox>(box => { box.InputText = "pie mark"; Press(box, "button_regist"); });
                Press(v.Viewer, "button_add");
                // Switches the history pane to the bookmark list, which must then hold exactly the
                // new mark.
                Press(v.Viewer, "button_HistBookMark");
                Assert.Equal(new[] { "pie mark" }, Rows(v.Get<ListView>("listView_History")));
                // The explicit close saves the bookmark for RestoreBookmarkBody.
                Close(v);
            }
        }

        static void RestoreBookmarkBody()
        {
            using (ViewerRun v = Start())
            {
                // This is a new start, so the list can only have come from the settings saved by
                // AddBookmarkBody.
                ListView marks = v.Get<ListView>("listView_History");
                Press(v.Viewer, "button_HistBookMark");
                Assert.Equal(new[] { "pie mark" }, Rows(marks));
                ViewerRun.ClickRow(marks, 0);
                WebBrowser browser = v.Get<WebBrowser>("webBrowserDetail");
                // Clicking the mark shows its detail, and the restore button is then expected to
                // be visible, so the body waits for both conditions together.
                v.WaitFor(() => browser.DocumentText.Contains("of apples") && v.Get<Button>("button_restoreSrch").Visible);
                Press(v.Viewer, "button_restoreSrch");
                ListView titles = v.Get<ListView>("listViewTitles");
                v.WaitFor(() => titles.Items.Count == 2);
                // the search asked for exactly the bookmark's two titles, which is all there is
                Assert.Equal(new[] { "apple", "apple pie" }, v.Results);
                // The restored search selects the row that was bookmarked, index 1.
                Assert.True(titles.Items[1].Selected);
                Assert.Equal("2 " + MsgControl.getInstance().Get("INFO_ITEMS"), Header(v));
                // With every hit already listed, the find-next panel stays hidden.
                Assert.False(v.Get<Panel>("panel_FindNext").Visible);
                Press(v.Viewer, "button_HistBookMark");
                // The bookmark is selected directly before the delete press. The confirm text must
                // be the only message recorded, and afterwards both the list and the stored
                // bookmark list are empty.
                marks.Items[0].Selected = true;
                Press(v.Viewer, "button_HistDel");
                Assert.Equal(new[] { MsgControl.getInstance().Get("INFO_CONFIRM_DELETE") }, v.Messages);
                Assert.Empty(marks.Items);
                Assert.Empty(BookMarkInfo.getInstance().getBookMarkList());
            }
        }

        [Fact]
        public void APageFilledJustAtItsEndByOneBookGoesOnToTheNextBook() { Run(nameof(PageEndBody)); }

        static void PageEndBody()
        {
            using (ViewerRun v = Start())
            {
                // Lowers the page size to two hits after start, so the three "app" hits span two
                // pages.
                OptionControl.getInstance().GetOptionInfo().NormalSearchMax = 2;
                // the English book holds two of the three hits, the Japanese one the third
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("app", "button_kindFront"));
                // The OVER suffix marks a page that stopped at the limit.
                Assert.Equal("2 " + MsgControl.getInstance().Get("INFO_OVER_ITEMS"), Header(v));
                Button next = v.Get<Button>("button_FindNext");
                // Find-next must be both visible and enabled before it is clicked.
                v.WaitFor(() => next.Visible && next.Enabled);
                v.Click("button_FindNext");
                // The next page adds to the list rather than replacing it, giving three results,
                // with the header count also 3.
                v.WaitFor(() => v.Results.Length == 3);
                Assert.Equal("アップル", v.Results[2]);
                Assert.Equal("3 " + MsgControl.getInstance().Get("INFO_ITEMS"), Header(v));
            }
        }

        [Fact]
        public void StatusBarHeadwordPaneSplitAndWindowAreKeptOverANewStart() { Run(nameof(SetLayoutBody), nameof(KeptLayoutBody)); }

        /// <summary>
        /// The window bounds that SetLayoutBody sets and KeptLayoutBody expects back exactly.
        /// </summary>
        static readonly Rectangle BOUNDS = new Rectangle(30, 40, 700, 520);

        static void SetLayoutBody()
        {
            using (ViewerRun v = Start())
            {
                SplitContainer split = v.Get<SplitContainer>("splitContainer_rslt");
                // Toggles the status bar off; KeptLayoutBody expects it to be hidden after the
                // restart.
                v.Get<ToolStripMenuItem>("menu_showStatusBar").PerformClick();
                // Hiding the headword list collapses Panel1 of the result split.
                v.Get<ToolStripMenuItem>("menu_showHeadWordList").PerformClick();
                Assert.True(split.Panel1Collapsed);
                // View > drawer opens the pane again on the search-word history, as the Drawer button does
                v.Get<ToolStripMenuItem>("menu_showDrawer").PerformClick();
                Assert.False(split.Panel1Collapsed);
                Assert.True(v.Get<Panel>("panel_HistList").Visible);
                // The menu item's text tracks the reopened pane and shows its hide wording again.
                Assert.Equal(MsgControl.getInstance().Get("menu_showHeadWordList_HIDE"), v.Get<ToolStripMenuItem>("menu_showHeadWordList").Text);
                // Switches the split to horizontal.
                v.Get<ToolStripMenuItem>("menu_splitType").PerformClick();
                Assert.Equal(Orientation.Horizontal, split.Orientation);
                // View > Default text size after the largest brings the lists back to the default size too
                v.Get<ToolStripMenuItem>("menu_largeFont").PerformClick();
                v.Get<ToolStripMenuItem>("menu_largeFont").PerformClick();
                v.Get<ToolStripMenuItem>("menu_defaultFont").PerformClick();
                // The font must be back at the MIDDLE size after two enlargements and the default
                // command.
                Assert.Equal((float)FONTSIZE_PIX.MIDDLE, v.Get<ListView>("listViewTitles").Font.Size);
                // Bounds are applied and the queue is pumped first; the splitter distance is set
                // last, just before the close that saves it.
                v.Viewer.Bounds = BOUNDS;
                ViewerRun.Pump(300);
                split.SplitterDistance = 150;
                Close(v);
            }
        }

        static void KeptLayoutBody()
        {
            using (ViewerRun v = Start())
            {
                SplitContainer split = v.Get<SplitContainer>("splitContainer_rslt");
                // Each setting from SetLayoutBody is read back in a new process; the pane is open
                // because the drawer reopened it before the close.
                Assert.False(v.Get<StatusStrip>("statusStrip").Visible);
                Assert.False(split.Panel1Collapsed);
                Assert.Equal(Orientation.Horizontal, split.Orientation);
                Assert.Equal(150, split.SplitterDistance);
                Assert.Equal(BOUNDS, v.Viewer.Bounds);
            }
        }

        /// <summary>Opens Search > Search conditions and runs the action on the dialog.</summary>
        static void Conditions(ViewerRun v, Action<SearchCondWindow> action)
        {
            // Registered before the menu click, which returns only after the dialog closes, so the
            // action must end the dialog with OK or cancel.
            ViewerRun.OnShown(action);
            v.Get<ToolStripMenuItem>("menu_fixedFormSrchSetting").PerformClick();
        }

        /// <summary>Selects the named condition in the dialog's list.</summary>
        static void Select(SearchCondWindow dialog, string name)
        {
            ListView list = Child.Field<ListView>(dialog, "listView_srchCond");
            // Single throws if the name is missing or listed twice, which fails the body.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
        }

        /// <summary>
        /// Returns null when no condition has that name; SingleOrDefault still throws if the name
        /// appears more than once.
        /// </summary>
        static SearchCondInfo Condition(string name) { return SearchCondControl.getInstance().get().SingleOrDefault(c => c.SettingName == name); }

        /// <summary>
        /// Name of a built-in condition, matched literally against the dialog list and the stored
        /// conditions.
        /// </summary>
        const string KOKUGO_FULL_TEXT = "国語系書籍全文検索";

        [Fact]
        public void ASavedConditionMadeDefaultIsAppliedByOkAndAtTheNextStart() { Run(nameof(SaveConditionBody), nameof(DefaultConditionBody)); }

        static void SaveConditionBody()
        {
            using (ViewerRun v = Start())
            {
                // Puts the window into full-text mode before the condition is saved.
                v.Click("button_fullText");
                Conditions(v, dialog =>
                {
                    // Save asks for a name in an input box, and this handler answers it with "full
                    // text".
                    ViewerRun.OnShown<InputBox>(box => { box.InputText = "full text"; Press(box, "button_regist"); });
                    Press(dialog, "button_save");
                    Select(dialog, "full text");
                    // Marks the saved condition as the default, then confirms with OK.
                    Press(dialog, "button_def");
                    Press(dialog, "button_ok");
                });
                Assert.True(Condition("full text").IsDefault);
                // Back in headword mode, "apple" finds only the titles. Selecting the saved
                // condition and pressing OK then turns the next search into a full-text one.
                v.Click("button_kindFront");
                Assert.Equal(new[] { "apple", "apple pie" }, v.Search("apple"));
                Conditions(v, dialog => { Select(dialog, "full text"); Press(dialog, "button_ok"); });
                Assert.Equal(new[] { "pineapple", "banana" }, v.Search("yellow"));
                // left in headword mode: the close keeps that as the last condition, which the default outranks
                Press(v.Viewer, "button_kindFront");
                v.WaitFor(() => Header(v) == "0 " + MsgControl.getInstance().Get("INFO_ITEMS"));
                Close(v);
            }
        }

        static void DefaultConditionBody()
        {
            using (ViewerRun v = Start())
            {
                // No condition is chosen in this process, so the saved default alone makes
                // "yellow" a full-text search again.
                Assert.Equal(new[] { "pineapple", "banana" }, v.Search("yellow"));
            }
        }

        [Fact]
        public void ConditionsDialogKeepsDeletionsDropsCancelledDefaultsAndKeepsABuiltInsDefault()
        {
            Run(nameof(EditConditionsBody), nameof(BuiltInDefaultBody));
        }

        static void EditConditionsBody()
        {
            using (ViewerRun v = Start())
            {
                Conditions(v, dialog =>
                {
                    // Saves a condition named "mine" and leaves the dialog with OK.
                    ViewerRun.OnShown<InputBox>(box => { box.InputText = "mine"; Press(box, "button_regist"); });
                    Press(dialog, "button_save");
                    Select(dialog, "mine");
                    Press(dialog, "button_ok");
                });
                Conditions(v, dialog =>
                {
                    Select(dialog, "mine");
                    // Deletes "mine" and makes the built-in the default in the same dialog
                    // session; OK keeps both changes.
                    Press(dialog, "button_del");
                    Select(dialog, KOKUGO_FULL_TEXT);
                    Press(dialog, "button_def");
                    Press(dialog, "button_ok");
                });
                Assert.Null(Condition("mine"));
                Conditions(v, dialog =>
                {
                    // Marks whichever condition is first in the list as the default and then
                    // cancels; the check below requires that this change was dropped.
                    Select(dialog, SearchCondControl.getInstance().get()[0].SettingName);
                    Press(dialog, "button_def");
                    Press(dialog, "button_cancel");
                });
                // Exactly one default must remain, and it must be the built-in.
                Assert.Equal(new[] { KOKUGO_FULL_TEXT }, SearchCondControl.getInstance().get().Where(c => c.IsDefault).Select(c => c.SettingName));
                // OK applied the built-in (the Japanese books' full text); then left in headword mode, as above
                Assert.Equal(new[] { "いぬ" }, v.Search("dog"));
                Press(v.Viewer, "button_kindFront");
                v.WaitFor(() => Header(v) == "0 " + MsgControl.getInstance().Get("INFO_ITEMS"));
                Close(v);
            }
        }

        static void BuiltInDefaultBody()
        {
            using (ViewerRun v = Start())
            {
                // the Japanese books' full text: a headword search of all books would find nothing
                Assert.Equal(new[] { "いぬ" }, v.Search("dog"));
            }
        }

        [Fact]
        public void TheLanguageOptionGivesTheRestartedWindowItsTexts() { Run(nameof(LanguageBody)); }

        static void LanguageBody()
        {
            using (ViewerRun v = Start())
            {
                // The first window shows the menu texts of the starting language.
                Assert.Equal("ファイル", v.Get<ToolStripMenuItem>("menu_file").Text);
                // Both dialogs reached through the option menu are scripted before the click. The
                // option dialog picks the second culture and presses OK, and the confirmation is
                // answered yes.
                ViewerRun.OnShown<ConfirmForm>(c => Press(c, "button_yes"));
                ViewerRun.OnShown<Option>(o =>
                {
                    Child.Field<ComboBox>(o, "combo_culture").SelectedIndex = 1;
                    Press(o, "button_ok");
                });
                v.Get<ToolStripMenuItem>("menu_envSetting").PerformClick();
                // Reads the main process's private viewer list; after the restart it must hold one
                // window, and not the original one.
                List<OneSwingViewer.Viewer> viewers = Child.Field<List<OneSwingViewer.Viewer>>(v.Main, "viewers");
                v.WaitFor(() => viewers.Count == 1 && viewers[0] != v.Viewer);
                // The new window's menu shows the texts of the chosen language.
                Assert.Equal("File", Child.Field<ToolStripMenuItem>(viewers[0], "menu_file").Text);
            }
        }

        [Fact]
        public void TheVersionBoxShowsTheViewersAndTheEnginesVersions() { Run(nameof(VersionBody)); }

        static void VersionBody()
        {
            using (ViewerRun v = Start())
            {
                // Filled in by the handler while the box is open and read after the menu click
                // returns.
                string viewer = null, engine = null;
                ViewerRun.OnShown<InfoForm>(box =>
                {
                    viewer = Child.Field<Label>(box, "lblAppVer").Text;
                    engine = Child.Field<Label>(box, "lblEnginVer").Text;
                    // Closing the box from the handler ends its modal loop, so the menu click can
                    // return.
                    box.Close();
                });
                v.Get<ToolStripMenuItem>("menu_versionInfo").PerformClick();
                // The labels are only required to end with the version strings, so only their
                // endings are compared.
                Assert.EndsWith(typeof(MainProcess).Assembly.GetName().Version.ToString(), viewer);
                Assert.EndsWith(Child.Field<JETKW_NAME_SPACE.CDicAccess>(v.Viewer, "cda").GetVersionInfo(), engine);
                // The viewer window must still be visible after the box has closed.
                Assert.True(v.Viewer.Visible);
            }
        }
    }
}
