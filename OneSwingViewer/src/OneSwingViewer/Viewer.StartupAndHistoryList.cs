/*
 * Sets up the Viewer form when it is first shown and builds and paints the history pane list.
 * Viewer_Shown disables the controls, restores the window from saved options, applies toolbar
 * visibility (initToolBar, then setContextMenuCheck writing it back to ToolStripControl), picks a
 * starting search condition through getDefaultSearchCond and loadSearchSetting, builds the book
 * tabs and then re-enables everything. The search-option context menu and the menu_srchKind items
 * carry SEARCHCONDITION tags, and initSrchOpt later shows or hides context items 2 to 4 by
 * position, so the item order set in initSrchOptList is relied on. The history list is filled by
 * makeSrchTxtList or makeRsltList and owner-drawn by histDrawColumnHeader and histDrawSubItem, all
 * switching on histCurrentView. Each row's Tag holds its index in the source list. setExtention
 * registers the .osw file association, but only for administrators.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Drawing.Printing;
using JETKW_NAME_SPACE;

namespace OneSwingViewer {
    public partial class Viewer : System.Windows.Forms.Form {

        // 書籍名タブの生成
        private void initTabBooks() {
            // Clearing first makes each call a rebuild rather than an append; tabs are added in
            // cda.ContentsList order, so tab index i corresponds to content index i.
            tab_book.TabPages.Clear();
            for (int i = 0; i < cda.ContentsList.Count; i++) {
                TabPage tabPage = new TabPage();
                // Books in the selected list get a "+" prefix in the visible text only, e.g. a
                // book "X" whose osw file is in SelectedOswNameList shows as "+X".
                if (srchInfo.SelectedOswNameList.Contains(cda.ContentsList[i].getOswFileName())) {
                    tabPage.Text = "+" + cda.ContentsList[i].getBookname();
                } else {
                    tabPage.Text = cda.ContentsList[i].getBookname();
                }
                // The Tag keeps the bare osw file name for later lookups; initWebBrowserWeb, for
                // instance, shows SelectedTab.Tag as the status text.
                tabPage.Tag = cda.ContentsList[i].getOswFileName();
                tab_book.TabPages.Add(tabPage);
            }
        }

        // 連携ウィンドウ初期化

        private void initLiaiseWindow() {
            // When the liaise-window option has IsStartUp set, the menu's own click handler is
            // invoked with this and EventArgs.Empty, so opening at startup takes the same path as
            // a user click.
            OptionInfoForLiaiseWindow optn = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();
            if (optn.IsStartUp) {
                menu_external_app_Click(this, System.EventArgs.Empty);
            }
        }

        private void setExtention() {

            // The policy makes Thread.CurrentPrincipal a WindowsPrincipal, which the cast on the
            // next line requires.
            System.AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
            System.Security.Principal.WindowsPrincipal u = (System.Security.Principal.WindowsPrincipal)System.Threading.Thread.CurrentPrincipal;
            // Non-administrators return here and the registry is not touched at all.
            if (!u.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator)) {
                return;
            }

            string FILENAME_EXTENTION = ".osw";
            // The quotes keep an executable path containing spaces as one argument, and the shell
            // replaces %1 with the path of the file being opened.
            string EXECUTABLE_FILENAME = "\"" + Application.ExecutablePath + "\" %1";
            string APPLICATION_NAME = Application.ProductName;
            string APPLICATION_DESCRIPTION = "ONESWING Contents File";
            string APPLICATION_VERB = "open";
            string APPLICATION_VERB_LOCALIZED = Application.ProductName + "で開く(&O)";

            // The association is a chain of keys: the .osw default value names the ProgID (the
            // product name), the ProgID key holds the description, and its shell\open\command key
            // holds the command line; the .osw value and the ProgID key name must match for the
            // chain to resolve. CreateSubKey opens an existing key, so running this again
            // overwrites the same values.
            Microsoft.Win32.RegistryKey fileLink =
                Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(FILENAME_EXTENTION);
            fileLink.SetValue("", APPLICATION_NAME);
            fileLink.Close();

            Microsoft.Win32.RegistryKey applicationLink =
                Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(APPLICATION_NAME);
            applicationLink.SetValue("", APPLICATION_DESCRIPTION);

            Microsoft.Win32.RegistryKey openShell =
                applicationLink.CreateSubKey(@"shell\" + APPLICATION_VERB);
            // The verb key's default value is the text shown in the Explorer context menu; "(&O)"
            // makes O its access key.
            openShell.SetValue("", APPLICATION_VERB_LOCALIZED);

            Microsoft.Win32.RegistryKey openShellCommand =
                openShell.CreateSubKey("command");
            openShellCommand.SetValue("", EXECUTABLE_FILENAME);
            openShellCommand.Close();

        }

        // 検索オプションの初期化
        private void initSrchOptList() {
            // A new context menu replaces any previous one. The items are added in a fixed order
            // because initSrchOpt hides Items[2], [3] and [4] by position, not by tag.
            button_srchOpt.IsSelected = false;
            button_srchOpt.setContextMenuStrip(new ContextMenuStripExt());
            button_srchOpt.ContextMenuStrip.Items.Add(MsgControl.getInstance().Get("HEAD_WORD_SEARCH"));
            button_srchOpt.ContextMenuStrip.Items.Add(MsgControl.getInstance().Get("FULL_TEXT_SEARCH"));
            button_srchOpt.ContextMenuStrip.Items.Add(MsgControl.getInstance().Get("DETAIL_SEARCH"));
            button_srchOpt.ContextMenuStrip.Items.Add(MsgControl.getInstance().Get("COLOR_MENU"));
            button_srchOpt.ContextMenuStrip.Items.Add(MsgControl.getInstance().Get("INDEX_SEARCH"));

            // Each Tag is assigned by index, so it must stay aligned with the Add order above: 0
            // head word, 1 full text, 2 detail, 3 color menu, 4 index.
            button_srchOpt.ContextMenuStrip.Items[0].Tag = SEARCHCONDITION.HEAD_WORD;
            button_srchOpt.ContextMenuStrip.Items[1].Tag = SEARCHCONDITION.FULL_TEXT;
            button_srchOpt.ContextMenuStrip.Items[2].Tag = SEARCHCONDITION.DETAIL;
            button_srchOpt.ContextMenuStrip.Items[3].Tag = SEARCHCONDITION.COLOR_MENU;
            button_srchOpt.ContextMenuStrip.Items[4].Tag = SEARCHCONDITION.INDEX;
        }

        // 検索オプションメニューの初期化
        private void initMenuSrchOptList() {
            // Builds the same five search conditions as menu items under menu_srchKind, each
            // tagged with its SEARCHCONDITION. Existing items are not cleared first, so a second
            // call adds another set of five.
            ToolStripMenuItem hwList = new ToolStripMenuItem();
            hwList.Text = MsgControl.getInstance().Get("HEAD_WORD_SEARCH");
            hwList.Tag = SEARCHCONDITION.HEAD_WORD;
            ToolStripMenuItem txList = new ToolStripMenuItem();
            txList.Text = MsgControl.getInstance().Get("FULL_TEXT_SEARCH");
            txList.Tag = SEARCHCONDITION.FULL_TEXT;
            ToolStripMenuItem dtList = new ToolStripMenuItem();
            dtList.Text = MsgControl.getInstance().Get("DETAIL_SEARCH");
            dtList.Tag = SEARCHCONDITION.DETAIL;
            ToolStripMenuItem cmList = new ToolStripMenuItem();
            cmList.Text = MsgControl.getInstance().Get("COLOR_MENU");
            cmList.Tag = SEARCHCONDITION.COLOR_MENU;
            ToolStripMenuItem idList = new ToolStripMenuItem();
            idList.Text = MsgControl.getInstance().Get("INDEX_SEARCH");
            idList.Tag = SEARCHCONDITION.INDEX;

            menu_srchKind.DropDownItems.Add(hwList);
            menu_srchKind.DropDownItems.Add(txList);
            menu_srchKind.DropDownItems.Add(dtList);
            menu_srchKind.DropDownItems.Add(cmList);
            menu_srchKind.DropDownItems.Add(idList);
        }

        /// <summary>
        /// Chooses the starting srchInfo.ViewCond and decides which optional search-option items
        /// are visible. initSrchOptList must already have run, because the finally block indexes
        /// into the items it created.
        /// </summary>
        private void initSrchOpt(SEARCHCONDITION defaultCond) {

            // All three flags start false, so a multi-book search or a failed catalog read leaves
            // the detail, color-menu and index items hidden.
            bool isActiveDetail = false;
            bool isActiveColorMenu = false;
            bool isActiveIndexMenu = false;
            try {

                // Catalog flags are read only when exactly one book is searched. With zero books
                // or two or more, none of the optional modes apply and defaultCond is used. The
                // book index is looked up from srchInfo.OswFileName.
                if (srchInfo.SrchOswNameList.Count == 1) {
                    int intNo = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
                    JetKWLib.JETKWCatalogInfo catalogInf = new JetKWLib.JETKWCatalogInfo();
                    cda.GetCatalogInfo(intNo, ref catalogInf);
                    // Any nonzero catalog field counts as the feature being present.
                    if (catalogInf.mFukugouKensakuAri != 0) {
                        isActiveDetail = true;
                    }
                    if (catalogInf.mPopupMenuAri != 0) {
                        isActiveColorMenu = true;
                    }
                    if (catalogInf.mMenuAri != 0) {
                        isActiveIndexMenu = true;
                    }
                }

                // 「色メニュー」モードは「索引」モードの上位互換のため「索引」モードよりも前に処理する。
                if (isActiveColorMenu) {
                    srchInfo.ViewCond = SEARCHCONDITION.COLOR_MENU;
                    // The home button is enabled only when the view starts in one of the menu
                    // modes.
                    button_home.Enabled = true;
                } else if (isActiveIndexMenu) {
                    srchInfo.ViewCond = SEARCHCONDITION.INDEX;
                    button_home.Enabled = true;
                } else {
                    // Example: a single book whose catalog has none of the three flags, or any
                    // multi-book search, lands here, so ViewCond becomes defaultCond and home is
                    // disabled.
                    srchInfo.ViewCond = defaultCond;
                    button_home.Enabled = false;
                }
            } catch (OneswingException oe) {
                // A failure during the catalog lookup skips the assignments above, leaving
                // srchInfo.ViewCond and button_home as they were; the error code or message is
                // shown through errorLogic.
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", oe.ErrCode), true);
            } catch (BadContentException bce) {
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", bce.ErrCode), true);
            } catch (Exception e) {
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_GET_CATALOG", e.Message), true);
            } finally {
                // finally runs on both success and failure, so the visibility of items 2 to 4
                // always matches the flags. Items 0 and 1 (head word and full text) are never
                // hidden here.
                button_srchOpt.ContextMenuStrip.Items[2].Visible = isActiveDetail;
                button_srchOpt.ContextMenuStrip.Items[3].Visible = isActiveColorMenu;
                button_srchOpt.ContextMenuStrip.Items[4].Visible = isActiveIndexMenu;
            }
        }

        // ツールバーのツールチップ初期化
        private void initToolTips() {
            // Each tooltip receives the form's components container and the control's Name. The
            // created objects are not stored in any field.
            new ToolTipExt(this.components, button_home, button_home.Name);
            new ToolTipExt(this.components, button_drawer, button_drawer.Name);
            new ToolTipExt(this.components, button_back, button_back.Name);
            new ToolTipExt(this.components, button_forward, button_forward.Name);
            new ToolTipExt(this.components, button_large, button_large.Name);
            new ToolTipExt(this.components, button_small, button_small.Name);
            new ToolTipExt(this.components, button_add, button_add.Name);
            new ToolTipExt(this.components, button_dic, button_dic.Name);
            new ToolTipExt(this.components, button_srchOpt, button_srchOpt.Name);
            new ToolTipExt(this.components, textBox_srchTxt, textBox_srchTxt.Name);
            new ToolTipExt(this.components, button_srch, button_srch.Name);
            new ToolTipExt(this.components, check_incrSrch, check_incrSrch.Name);
            new ToolTipExt(this.components, button_kindFront, button_kindFront.Name);
            new ToolTipExt(this.components, button_kindPart, button_kindPart.Name);
            new ToolTipExt(this.components, button_kindPerfect, button_kindPerfect.Name);
            new ToolTipExt(this.components, button_kindBack, button_kindBack.Name);
            new ToolTipExt(this.components, button_prevWord, button_prevWord.Name);
            new ToolTipExt(this.components, button_nextWord, button_nextWord.Name);
            new ToolTipExt(this.components, button_PrevIndex, button_PrevIndex.Name);
            new ToolTipExt(this.components, button_NextIndex, button_NextIndex.Name);
            new ToolTipExt(this.components, button_vertical, button_vertical.Name);
            new ToolTipExt(this.components, button_horizon, button_horizon.Name);
            new ToolTipExt(this.components, button_rsltPrev, button_rsltPrev.Name);
            new ToolTipExt(this.components, button_rsltNext, button_rsltNext.Name);
            new ToolTipExt(this.components, textBox_rsltSrch, textBox_rsltSrch.Name);
            new ToolTipExt(this.components, button_rsltSrch, button_rsltSrch.Name);
            new ToolTipExt(this.components, button_rsltSrchClose, button_rsltSrchClose.Name);
            new ToolTipExt(this.components, button_fullText, button_fullText.Name);
            new ToolTipExt(this.components, button_SrchSelectedBook, button_SrchSelectedBook.Name);
            new ToolTipExt(this.components, button_SrchAllBook, button_SrchAllBook.Name);
            new ToolTipExt(this.components, button_RsltList, button_RsltList.Name);

            new ToolTipExt(this.components, button_HistSrchTxt, button_HistSrchTxt.Name);
            new ToolTipExt(this.components, button_HistRslt, button_HistRslt.Name);
            new ToolTipExt(this.components, button_HistBookMark, button_HistBookMark.Name);
        }

        // 検索条件の取得
        private SearchCondInfo getDefaultSearchCond() {
            // Priority is: the entry marked IsDefault, then the entry marked IsLast, then a new
            // condition that covers all books. In each scan the first match wins and null entries
            // are skipped.
            SearchCondInfo rDefaultCond = null;
            List<SearchCondInfo> cond = SearchCondControl.getInstance().get();
            for (int i = 0; i < cond.Count; i++) {
                if (cond[i] != null && cond[i].IsDefault) {
                    rDefaultCond = cond[i];
                    break;
                }
            }
            if (rDefaultCond == null) {
                // デフォルト検索条件が設定されていない場合は前回の検索条件を使用する
                for (int i = 0; i < cond.Count; i++) {
                    if (cond[i] != null && cond[i].IsLast) {
                        rDefaultCond = cond[i];
                        break;
                    }
                }
            }
            // This runs on every path and after both scans, so the condition returned was picked
            // from the list as it stood before this call.
            SearchCondControl.getInstance().removeLast();
            if (rDefaultCond != null) {
                // One missing book in either the selected list or the search list discards the
                // whole condition rather than trimming it. For example, a condition naming A and B
                // with B uninstalled falls back to searching all books. A built-in's "all books" or
                // category mark is first turned into its books.
                foreach (string srchBook in SearchCondControl.getSelectedOswNameList(cda.ContentsList, rDefaultCond.SelectedOswNameList)) {
                    // An empty name from the expansion also discards the whole condition.
                    if (string.IsNullOrEmpty(srchBook)) {
                        rDefaultCond = null;
                        break;
                    }
                    // An index of -1 means the book is not in cda.ContentsList, i.e. not
                    // installed.
                    if (SearchCondControl.getIndexFromOswName(cda.ContentsList, srchBook) == -1) {
                        rDefaultCond = null;
                        break;
                    }
                }
            }
            if (rDefaultCond != null) {
                // The search list gets the same check as the selected list, so a condition is kept
                // only if both lists pass.
                foreach (string srchBook in SearchCondControl.getSelectedOswNameList(cda.ContentsList, rDefaultCond.SrchOswNameList)) {
                    if (string.IsNullOrEmpty(srchBook)) {
                        rDefaultCond = null;
                        break;
                    }
                    if (SearchCondControl.getIndexFromOswName(cda.ContentsList, srchBook) == -1) {
                        rDefaultCond = null;
                        break;
                    }
                }
            }
            if (rDefaultCond == null) {
                // Fallback condition: every installed book goes into SrchOswNameList, and the
                // other fields keep the constructor's values. With no installed books the list
                // stays empty.
                rDefaultCond = new SearchCondInfo();
                // 検索条件が設定されていない場合は全書籍を検索対象とする
                foreach (CContent content in cda.ContentsList) {
                    rDefaultCond.SrchOswNameList.Add(content.getOswFileName());
                }
            }
            // The result is never null, so callers such as Viewer_Shown can modify its lists
            // directly.
            return rDefaultCond;
        }

        // キーワード部分にフォーカスを移した時
        private void setAllControlsEnter(Control.ControlCollection ctrls) {
            // Recurses through nested containers so that Viewer_Enter is attached to the Enter
            // event of every control at any depth. Each call adds another subscription, so calling
            // it twice makes the handler fire twice.
            foreach (Control ctrl in ctrls) {
                ctrl.Enter += new EventHandler(this.Viewer_Enter);
                if (ctrl.Controls.Count != 0) {
                    setAllControlsEnter(ctrl.Controls);
                }
            }
        }

        // 本文以外のフォント変更
        private void changeAllControlsFont(Control.ControlCollection ctrls) {
            foreach (Control ctrl in ctrls) {
                // Every control, nested ones included, gets its own new 16-pixel regular Font in
                // the configured ViewFontName.
                ctrl.Font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                if (ctrl.Controls.Count != 0) {
                    changeAllControlsFont(ctrl.Controls);
                }
            }
        }
        private void changeAllControlsFont(ToolStripItemCollection ctrls) {
            // The foreach casts each item to ToolStripMenuItem, so every item in the collection
            // must be a menu item. Only this one level is changed; DropDownItems are not visited.
            foreach (ToolStripMenuItem ctrl in ctrls) {
                ctrl.Font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        // 本文Viewer(osw部分)初期化
        private void initWebBrowserOsw() {
            // Switches the detail area to the osw browser. It navigates to about:blank only when
            // the page isn't already blank, which avoids a needless navigation. The add button
            // stays disabled until something is displayed again.
            webBrowserWeb.Visible = false;
            webBrowserDetail.Visible = true;
            if (!isWebBrowserOswDocumentBlank()) {
                webBrowserDetail.Navigate("about:blank");
                label_detailStatus.Text = "";
            }
            button_add.Enabled = false;
        }

        // 本文Viewer(web部分)初期化
        private void initWebBrowserWeb() {

            // The web view has no head-word list, so the list panel is collapsed and word and
            // index navigation are disabled.
            splitContainer_rslt.Panel1Collapsed = true;
            button_prevWord.Enabled = false;
            button_nextWord.Enabled = false;
            button_PrevIndex.Enabled = false;
            button_NextIndex.Enabled = false;
            webBrowserDetail.Visible = false;
            webBrowserWeb.Visible = true;
            if (!isWebBrowserWebDocumentBlank()) {
                webBrowserWeb.Navigate("about:blank");
                // The status text shows the selected tab's Tag, the osw file name set in
                // initTabBooks, so a tab must be selected whenever this branch runs.
                label_detailStatus.Text = tab_book.SelectedTab.Tag.ToString();
            }
            button_add.Enabled = false;
        }

        // ツールバーの初期化
        private void initToolBar() {

            // Restores each toolbar control from its saved Visible value, looked up by control
            // Name, so getToolStripInfo needs an entry for every name used here.
            ToolStripControl toolStripInfo = ToolStripControl.getInstance();
            button_home.Visible = toolStripInfo.getToolStripInfo(button_home.Name).Visible;
            button_drawer.Visible = toolStripInfo.getToolStripInfo(button_drawer.Name).Visible;
            button_back.Visible = toolStripInfo.getToolStripInfo(button_back.Name).Visible;
            button_forward.Visible = toolStripInfo.getToolStripInfo(button_forward.Name).Visible;
            button_small.Visible = toolStripInfo.getToolStripInfo(button_small.Name).Visible;
            button_large.Visible = toolStripInfo.getToolStripInfo(button_large.Name).Visible;
            button_add.Visible = toolStripInfo.getToolStripInfo(button_add.Name).Visible;
            button_dic.Visible = toolStripInfo.getToolStripInfo(button_dic.Name).Visible;
            button_srchOpt.Visible = toolStripInfo.getToolStripInfo(button_srchOpt.Name).Visible;
            panel_srchTxt.Visible = toolStripInfo.getToolStripInfo(panel_srchTxt.Name).Visible;
            button_srch.Visible = toolStripInfo.getToolStripInfo(button_srch.Name).Visible;
            panel_detail.Visible = toolStripInfo.getToolStripInfo(panel_detail.Name).Visible;
            panel_headWord.Visible = toolStripInfo.getToolStripInfo(panel_headWord.Name).Visible;
            panel_fullText.Visible = toolStripInfo.getToolStripInfo(panel_fullText.Name).Visible;
            panel_selectBook.Visible = toolStripInfo.getToolStripInfo(panel_selectBook.Name).Visible;

            // These two containers are shown or hidden according to their children's saved
            // visibility, so a container whose children are all hidden takes up no space.
            checkPanelControls(panel_menu);
            checkPanelControls(panel_srchKind);
        }

        /// <summary>
        /// Resets the toolbar to the ShowDefault values and forces both containers visible. Unlike
        /// initToolBar, it neither writes back to the settings nor calls checkPanelControls.
        /// </summary>
        private void setDefaultToolBar() {
            panel_menu.Visible = true;
            panel_srchKind.Visible = true;

            ToolStripControl toolStripInfo = ToolStripControl.getInstance();
            button_home.Visible = toolStripInfo.getToolStripInfo(button_home.Name).ShowDefault;
            button_drawer.Visible = toolStripInfo.getToolStripInfo(button_drawer.Name).ShowDefault;
            button_back.Visible = toolStripInfo.getToolStripInfo(button_back.Name).ShowDefault;
            button_forward.Visible = toolStripInfo.getToolStripInfo(button_forward.Name).ShowDefault;
            button_small.Visible = toolStripInfo.getToolStripInfo(button_small.Name).ShowDefault;
            button_large.Visible = toolStripInfo.getToolStripInfo(button_large.Name).ShowDefault;
            button_add.Visible = toolStripInfo.getToolStripInfo(button_add.Name).ShowDefault;
            button_dic.Visible = toolStripInfo.getToolStripInfo(button_dic.Name).ShowDefault;
            button_srchOpt.Visible = toolStripInfo.getToolStripInfo(button_srchOpt.Name).ShowDefault;
            panel_srchTxt.Visible = toolStripInfo.getToolStripInfo(panel_srchTxt.Name).ShowDefault;
            button_srch.Visible = toolStripInfo.getToolStripInfo(button_srch.Name).ShowDefault;
            panel_detail.Visible = toolStripInfo.getToolStripInfo(panel_detail.Name).ShowDefault;
            panel_headWord.Visible = toolStripInfo.getToolStripInfo(panel_headWord.Name).ShowDefault;
            panel_fullText.Visible = toolStripInfo.getToolStripInfo(panel_fullText.Name).ShowDefault;
            panel_selectBook.Visible = toolStripInfo.getToolStripInfo(panel_selectBook.Name).ShowDefault;
        }

        // メニューにだるツールバー項目のチェックを入れる
        private void setContextMenuCheck() {
            // Mirrors the current toolbar visibility into the menu checks. strip_history follows
            // button_back alone and strip_fontsize follows button_small alone; button_forward and
            // button_large have no check of their own.
            strip_home.Checked = button_home.Visible;
            strip_histWindow.Checked = button_drawer.Visible;
            strip_history.Checked = button_back.Visible;
            strip_fontsize.Checked = button_small.Visible;
            strip_add.Checked = button_add.Visible;
            strip_dic.Checked = button_dic.Visible;
            strip_srchOpt.Checked = button_srchOpt.Visible;
            strip_srchTxt.Checked = panel_srchTxt.Visible;
            strip_srch.Checked = button_srch.Visible;
            strip_detail.Checked = panel_detail.Visible;
            strip_headWord.Checked = panel_headWord.Visible;
            strip_fullText.Checked = panel_fullText.Visible;
            strip_book.Checked = panel_selectBook.Visible;
            // The write-back to ToolStripControl below comes after readAndLockProperties.
            SyncProperties.readAndLockProperties();
            ToolStripControl toolStripInfo = ToolStripControl.getInstance();
            // Stores the live visibility as each entry's Visible value, so the next initToolBar
            // reproduces the toolbar exactly as it is now.
            toolStripInfo.getToolStripInfo(button_home.Name).Visible = button_home.Visible;
            toolStripInfo.getToolStripInfo(button_drawer.Name).Visible = button_drawer.Visible;
            toolStripInfo.getToolStripInfo(button_back.Name).Visible = button_back.Visible;
            toolStripInfo.getToolStripInfo(button_forward.Name).Visible = button_forward.Visible;
            toolStripInfo.getToolStripInfo(button_small.Name).Visible = button_small.Visible;
            toolStripInfo.getToolStripInfo(button_large.Name).Visible = button_large.Visible;
            toolStripInfo.getToolStripInfo(button_add.Name).Visible = button_add.Visible;
            toolStripInfo.getToolStripInfo(button_dic.Name).Visible = button_dic.Visible;
            toolStripInfo.getToolStripInfo(button_srchOpt.Name).Visible = button_srchOpt.Visible;
            toolStripInfo.getToolStripInfo(panel_srchTxt.Name).Visible = panel_srchTxt.Visible;
            toolStripInfo.getToolStripInfo(button_srch.Name).Visible = button_srch.Visible;
            toolStripInfo.getToolStripInfo(panel_detail.Name).Visible = panel_detail.Visible;
            toolStripInfo.getToolStripInfo(panel_headWord.Name).Visible = panel_headWord.Visible;
            toolStripInfo.getToolStripInfo(panel_fullText.Name).Visible = panel_fullText.Visible;
            toolStripInfo.getToolStripInfo(panel_selectBook.Name).Visible = panel_selectBook.Visible;

            // The container visibility is recomputed from the values just written.
            checkPanelControls(panel_menu);
            checkPanelControls(panel_srchKind);
        }

        /// <summary>
        /// Shows the panel when at least one child is marked visible in the settings, and hides it
        /// otherwise.
        /// </summary>
        private void checkPanelControls(PanelExt panel) {

            // A child counts as visible according to the setting stored under its Name, not its
            // current Visible property. Example: if all three children of panel_menu are stored as
            // hidden, the panel is hidden.
            ToolStripControl toolStripInfo = ToolStripControl.getInstance();
            bool isAnyVisible = false;

            if (panel != null) {
                foreach (Control ctrl in panel.Controls) {
                    if (toolStripInfo.getToolStripInfo(ctrl.Name).Visible) {
                        isAnyVisible = true;
                        break;
                    }
                }
            }
            if (isAnyVisible) {
                panel.Visible = true;
            } else {
                panel.Visible = false;
            }
        }

        private void Viewer_Shown(object sender, EventArgs e) {
            // The controls stay disabled from here until enableControls at the end, while saved
            // settings are applied one after another.
            disableControls();

            // ビューワ画面サイズ初期化
            OptionInfo option = OptionControl.getInstance().GetOptionInfo();
            // Size and position come straight from the saved options before any layout-dependent
            // step below.
            this.Height = option.WindowHeight;
            this.Width = option.WindowWidth;
            this.Top = option.WindowTop;
            this.Left = option.WindowLeft;
            // A window saved as minimized reopens as Normal; Normal and Maximized are applied as
            // saved.
            if (option.WindowState == FormWindowState.Minimized) {
                this.WindowState = FormWindowState.Normal;
            } else {
                this.WindowState = option.WindowState;
            }
            // ツールバー表示非表示初期設定
            initToolBar();

            // メニュー表示非表示初期設定
            setContextMenuCheck();

            // 検索条件読込
            SearchCondInfo defaultCond = getDefaultSearchCond();
            // 外部アプリから開かれた書籍のみを検索対象とする
            if (!string.IsNullOrEmpty(paramOswFile)) {
                // When a book was passed in from outside, the search list becomes just that file.
                // This happens after getDefaultSearchCond has validated the lists, so this file is
                // not checked there for being installed.
                defaultCond.SrchOswNameList.Clear();
                defaultCond.SrchOswNameList.Add(paramOswFile);
            }
            // loadSearchSetting receives the condition after the optional override above.
            loadSearchSetting(defaultCond);

            // setMenuChecks can change the split orientation, so it runs before the
            // SplitterDistance assignment that the existing comment below explains.
            setMenuChecks();
            // SplitterDistance must fit the container's current size and orientation, so it is set
            // after the window size and the layout are restored.
            splitContainer_rslt.SplitterDistance = option.FramePos;

            // initTabBooks reads srchInfo.SelectedOswNameList for its "+" marks, and here it runs
            // after loadSearchSetting.
            initTabBooks();

            int width = listViewTitles.ClientRectangle.Width;
            // The title column takes 60% of the list's client width, e.g. 500 px gives a 300 px
            // column.
            listViewTitles.Columns[0].Width = (int)(width * 0.6);

            enableControls();
            // Full opacity is set only at the end of setup; the searching window is kept
            // semi-transparent at 0.6.
            this.Opacity = 1.0;
            this.searchingWindow.Opacity = 0.6;
            textBox_srchTxt.Focus();
        }

        // メニューのチェックを設定
        // ステータスバー表示、水平検索結果表示、見出し語表示
        private void setMenuChecks() {
            // The ShowStatusBar option also controls the vertical and horizontal layout buttons,
            // so they appear and disappear together with the status bar.
            OptionInfo option = OptionControl.getInstance().GetOptionInfo();
            menu_switchVisible(statusStrip, option.ShowStatusBar, menu_showStatusBar);
            button_vertical.Visible = option.ShowStatusBar;
            button_horizon.Visible = option.ShowStatusBar;
            menu_switchSplitContainer(splitContainer_rslt, option.CollapsedHeadWord, menu_showHeadWordList);
            switchSplitOrientation(option.FrameType);
        }

        // 履歴ウィンドウの調整（リスト列の値取得）
        private void histSetColumnHeaderSize() {
            // Column widths depend on the view. The keyword history uses one full-width column and
            // sets the other two to zero, while result history and bookmarks split the width three
            // ways. Any other histCurrentView value leaves the widths unchanged.
            listView_History.BeginUpdate();
            // バーの幅取得
            int width = listView_History.ClientRectangle.Width;
            switch (histCurrentView) {
                case SrchRsltHist.SRCH_HIST:
                    listView_History.Columns[0].Width = width;
                    listView_History.Columns[1].Width = 0;
                    listView_History.Columns[2].Width = 0;
                    break;
                case SrchRsltHist.RSLT_HIST:
                case SrchRsltHist.BOOKMARK:
                    listView_History.Columns[0].Width = width / 3;
                    listView_History.Columns[1].Width = width / 3;
                    // The last column takes the remainder so the three always add up to the full
                    // width, e.g. 400 px gives 133, 133 and 134.
                    listView_History.Columns[2].Width = width - (listView_History.Columns[0].Width + listView_History.Columns[1].Width);
                    break;
            }
#region ".NET Framework 日本語版の不具合についての正誤情報"で書かれた対応
            // ScrollBar表示の抑止
            ShowScrollBar(this.listView_History.Handle, 0, 0);
#endregion
            listView_History.EndUpdate();
        }

        /// <summary>
        /// Fills the history list with keyword history in its stored order; the sorter is removed
        /// first so adding items does not reorder them.
        /// </summary>
        private void makeSrchTxtList() {

            try {
                listView_History.BeginUpdate();
                listView_History.ListViewItemSorter = null;
                // The list is about to be cleared, so nothing remains selected for deletion.
                button_HistDel.Enabled = false;
                listView_History.Items.Clear();
                List<string> hist = SrchTextHist.getInstance().getSrchTxtList();
                for (int i = 0; i < hist.Count; i++) {
                    ListViewItem li = new ListViewItem("title");
                    li.Text = hist[i];
                    li.Name = "title";
                    // The Tag keeps the item's position in getSrchTxtList.
                    li.Tag = i;
                    listView_History.Items.Add(li);
                }
                // Here the widths are adjusted before EndUpdate; makeRsltList adjusts them after
                // it.
                histSetColumnHeaderSize();
                listView_History.EndUpdate();
            } catch (OneswingException oe) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", oe.ErrCode));
            } catch (BadContentException bce) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", bce.ErrCode));
            } catch (Exception e) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", e.Message));
            }
        }

        /// <summary>
        /// Fills the three-column list for result history or bookmarks. Each row's Tag is its index
        /// in info, and histDrawSubItem uses that index into SrchRsltHist or BookMarkInfo, so info
        /// must be the current view's source list in the same order.
        /// </summary>
        private void makeRsltList(List<SearchInfo> info) {

            try {
                listView_History.BeginUpdate();
                listView_History.Items.Clear();
                for (int i = 0; i < info.Count; i++) {
                    ListViewItem li = new ListViewItem("title");
                    li.Text = info[i].Title;
#region ".NET Framework 日本語版の不具合についての正誤情報"で書かれた対応
                    li.Name = "title";
                    li.Tag = i;
                    ListViewItem.ListViewSubItem book = new ListViewItem.ListViewSubItem();
                    // A book that is no longer installed shows the INFO_CANT_USE message instead
                    // of a name.
                    book.Text = getBookName(info[i]);
                    li.SubItems.Add(book);
                    ListViewItem.ListViewSubItem regDate = new ListViewItem.ListViewSubItem();
                    // The zero-padded fixed-width format makes text order match time order.
                    regDate.Text = info[i].RegDate.ToString("yyyy/MM/dd HH:mm:ss");
                    li.SubItems.Add(regDate);
                    listView_History.Items.Add(li);
#endregion
                }
                // Sorts by the date column in descending order, so the newest entries come first;
                // the Tag keeps the row's original index after sorting.
                listView_History.ListViewItemSorter = listViewItemSorter;
                listViewItemSorter.Column = 2;
                listViewItemSorter.Order = System.Windows.Forms.SortOrder.Descending;
                listView_History.Sort();
                listView_History.EndUpdate();
                histSetColumnHeaderSize();
            } catch (OneswingException oe) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", oe.ErrCode));
            } catch (BadContentException bce) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", bce.ErrCode));
            } catch (Exception e) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", e.Message));
            }
        }

        private string getBookName(SearchInfo info) {
            // Resolves a history entry's book name from the installed contents; -1 means the book
            // is missing.
            int intNo = SearchCondControl.getIndexFromOswName(cda.ContentsList, info.OswFileName);
            string bookName = "";
            if (intNo == -1) {
                bookName = MsgControl.getInstance().Get("INFO_CANT_USE");
            } else {
                bookName = cda.ContentsList[intNo].getBookname();
            }
            return bookName;
        }

        private void histDrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e) {
#region ".NET Framework 日本語版の不具合についての正誤情報"で書かれた対応
            OptionInfo option = OptionControl.getInstance().GetOptionInfo();
            using (StringFormat strFmt = new StringFormat()) {
                // Headers are painted with a gray background and white text. Left-aligned headers
                // keep the StringFormat default, because only Center and Right are mapped.
                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), e.Bounds);
                switch (e.Header.TextAlign) {
                    case HorizontalAlignment.Center:
                        strFmt.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        strFmt.Alignment = StringAlignment.Far;
                        break;
                }
                string columnName = "";
                // Any UI culture whose name begins with "en", such as "en-US", gets English
                // labels; every other culture gets Japanese.
                bool isEnglish = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en");
                // Only the title column's label depends on histCurrentView; the book and date
                // labels are fixed.
                switch (e.Header.Index) {
                    case COL_TITLE:
                        switch (histCurrentView) {
                            case SrchRsltHist.SRCH_HIST:
                                if (isEnglish) {
                                    columnName = "KeyWordHistory";
                                } else {
                                    columnName = "検索語履歴";
                                }
                                break;
                            case SrchRsltHist.RSLT_HIST:
                                if (isEnglish) {
                                    columnName = "SearchResultHistory";
                                } else {
                                    columnName = "本文表示履歴";
                                }
                                break;
                            case SrchRsltHist.BOOKMARK:
                                if (isEnglish) {
                                    columnName = "BookMark";
                                } else {
                                    columnName = "ブックマーク";
                                }
                                break;
                        }
                        break;
                    case COL_DIC:
                        if (isEnglish) {
                            columnName = "Book";
                        } else {
                            columnName = "書籍";
                        }
                        break;
                    case COL_DATE:
                        if (isEnglish) {
                            columnName = "RegistDate";
                        } else {
                            columnName = "登録日時";
                        }
                        break;
                }
                Rectangle r = e.Bounds;
                // The text is drawn 3 px below the header's top edge.
                r.Y = r.Y + 3;
                e.Graphics.DrawString(columnName, this.listView_History.Font, new SolidBrush(Color.White), r, strFmt);
            }
#endregion
        }
        private void histDrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e) {
            try {

                SolidBrush brsh;
                bool isSelected = false;
                // Selected rows get the highlight fill, a focus rectangle and highlight text.
                // Other rows alternate by item index, white for even and azure for odd, e.g. row 0
                // is white and row 1 is azure.
                if (listView_History.SelectedIndices.IndexOf(e.ItemIndex) != -1) {
                    //ハイライト表示
                    SolidBrush brsh2 = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(brsh2, e.Bounds);
                    e.DrawFocusRectangle(e.Item.Bounds);
                    brsh2.Dispose();
                    brsh = new SolidBrush(SystemColors.HighlightText);
                    isSelected = true;
                } else {
                    //背景
                    if (e.ItemIndex % 2 == 0) {
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    } else {
                        e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
                    }
                    brsh = new SolidBrush(SystemColors.WindowText);
                }
                StringFormat sfmt = StringFormat.GenericDefault;
                // NoWrap keeps each cell's text on a single line.
                sfmt.FormatFlags = StringFormatFlags.NoWrap;
                switch (e.ColumnIndex) {
                    case COL_TITLE:
                        string strText = e.SubItem.Text;
                        Rectangle r = e.Bounds;
                        r.Y += 2;
                        switch (histCurrentView) {
                            case SrchRsltHist.SRCH_HIST:
                                // Keyword history text is drawn as plain text after
                                // sepSurrogatePair and HTML entity decoding.
                                strText = htmlDrawer.sepSurrogatePair(strText);
                                strText = HttpUtility.HtmlDecode(strText);
                                e.Graphics.DrawString(strText, this.listView_History.Font, brsh, r, sfmt);
                                break;
                            case SrchRsltHist.RSLT_HIST:
                                // Text containing "<" is treated as markup; anything else is drawn
                                // like keyword history.
                                if (strText.IndexOf("<") == -1) {
                                    strText = htmlDrawer.sepSurrogatePair(strText);
                                    strText = HttpUtility.HtmlDecode(strText);
                                    e.Graphics.DrawString(strText, this.listView_History.Font, brsh, r, sfmt);
                                } else {
                                    // The row's Tag indexes the result-history list, so that list
                                    // must be unchanged since makeRsltList built the rows. Image
                                    // paths are resolved against the entry's own book before
                                    // htmlDrawer renders the markup.
                                    int num = (int)e.Item.Tag;
                                    SearchInfo info = SrchRsltHist.getInstance().getSrchRsltList()[num];
                                    strText = cda.ConvImagePath(strText, SearchCondControl.getIndexFromOswName(cda.ContentsList, info.OswFileName));
                                    htmlDrawer.DrawHtml(strText, this.listView_History.Font, r, e.Graphics, brsh, sfmt, isSelected);
                                }
                                break;
                            case SrchRsltHist.BOOKMARK:
                                if (strText.IndexOf("<") == -1) {
                                    strText = htmlDrawer.sepSurrogatePair(strText);
                                    strText = HttpUtility.HtmlDecode(strText);
                                    e.Graphics.DrawString(strText, this.listView_History.Font, brsh, r, sfmt);
                                } else {
                                    int num = (int)e.Item.Tag;
                                    // Bookmarks use the same rendering, indexed into the bookmark
                                    // list instead.
                                    SearchInfo info = BookMarkInfo.getInstance().getBookMarkList()[num];
                                    strText = cda.ConvImagePath(strText, SearchCondControl.getIndexFromOswName(cda.ContentsList, info.OswFileName));
                                    htmlDrawer.DrawHtml(strText, this.listView_History.Font, r, e.Graphics, brsh, sfmt, isSelected);
                                }
                                break;
                        }
                        break;
                    default:
                        Rectangle rb = e.Bounds;
                        rb.Y += 2;
                        // The book and date columns are drawn as plain text, 2 px lower, like the
                        // title.
                        e.Graphics.DrawString(e.SubItem.Text, this.listView_History.Font, brsh, rb, sfmt);
                        break;
                }
                brsh.Dispose();
                sfmt.Dispose();
            } catch (OneswingException oe) {
                // An exception during painting shows a message box, and this can repeat each time
                // the cell is painted again.
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", oe.ErrCode));
            } catch (BadContentException bce) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", bce.ErrCode));
            } catch (Exception e2) {
                MessageBox.Show(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", e2.Message));
            }
        }
    }
}
