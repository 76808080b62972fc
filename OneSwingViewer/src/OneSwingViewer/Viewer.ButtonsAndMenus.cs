/*
 * Handles the viewer form's toolbar buttons, menus and key input by changing the shared srchInfo
 * search state and the cda object, then refreshing button highlights or starting a new search.
 * Every search-kind button follows the same order: it sets ViewCond and Kf, refreshes the icons
 * through setKindImg, calls srchOptChanged, calls cda.setInterrupt and then searches the text box
 * contents. The font buttons move fontSize and lvFontSize together between MIN and MAX, and
 * changeFontSize applies both values to the browsers and lists. Other handlers copy or re-search
 * the text selected in the two web browsers, save and restore search settings, and show modal
 * dialogs between fctrl.escapeFocus and fctrl.restoreFocus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using OneSwingViewer;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
    public partial class Viewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// 指定位置の1文字が対象文字と一致する文字列の一覧を取得します。
        /// </summary>
        private List<string> getSameNameList(string target, List<string> targetList, int index)
        {
            // Scans targetList in order and keeps each string whose single character at position
            // index equals target. Strings no longer than index are skipped rather than throwing.
            // For example, target "b", index 1 and the list {"ab", "a", "cb"} give {"ab", "cb"},
            // and "a" is skipped because its length is 1. Duplicates in the input stay duplicated
            // in the result, and a target longer than one character can never match.
            List<string> rtnList = new List<string>();
            for (int i = 0; i < targetList.Count; i++)
            {
                if (targetList[i].Length > index)
                {
                    string str = targetList[i].Substring(index, 1);
                    if (!string.IsNullOrEmpty(str)
                        && str.Equals(target))
                    {
                        rtnList.Add(targetList[i]);
                    }
                }
            }
            return rtnList;
        }

        #region デフォルトサーチボタン処理
        /// <summary>
		/// 「最初の語から検索」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_kindFront_Click(object sender, System.EventArgs e)
		{
            // ViewCond and Kf are assigned before setKindImg, which picks the lit head-word button
            // from Kf.
            srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
            srchInfo.Kf = JetKWLib.KF.FRONT_WORD;	// 最初の語から検索
			setKindImg();
            srchOptChanged();
			// cda.setInterrupt runs before the new search. The search then runs on the current
			// text box contents even when the box is empty, because no check is made here.
			cda.setInterrupt();
			search(textBox_srchTxt.Text, false, false);
		}

		/// <summary>
		/// 「語の内部から検索」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_kindPart_Click(object sender, System.EventArgs e)
		{
            srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
            // PARTIAL lights button_kindPart in setKindImgForHeadWord, which is the same button
            // that PAGE_SEARCH lights.
            srchInfo.Kf = JetKWLib.KF.PARTIAL; // 語の内部から検索
			setKindImg();
            srchOptChanged();
			cda.setInterrupt();
			search(textBox_srchTxt.Text, false, false);
		}

		/// <summary>
		/// 「完全一致で検索」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_kindPerfect_Click(object sender, System.EventArgs e)
		{
            srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
            // TEXT is the Kf value that setKindImgForHeadWord maps to button_kindPerfect.
            srchInfo.Kf = JetKWLib.KF.TEXT; // 見出し語検索
			setKindImg();
            srchOptChanged();
			cda.setInterrupt();
			search(textBox_srchTxt.Text, false, false);
		}

		/// <summary>
		/// 「最後の語から検索」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_kindBack_Click(object sender, System.EventArgs e)
		{
			// Of the four search-kind handlers, only this one sets the wait cursor. It sets it
			// before the search runs on this thread.
			Cursor.Current = Cursors.WaitCursor;
            srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
            srchInfo.Kf = JetKWLib.KF.BACK_WORD; // 最後の語から検索
			setKindImg();
            srchOptChanged();
			cda.setInterrupt();
			search(textBox_srchTxt.Text, false, false);
		}


		/// <summary>
		/// 検索ボタンのアイコンを設定します。
		/// </summary>
		private void setKindImg()
		{
			// Each helper clears its own buttons and then lights at most one. The helpers test
			// different SrchCond values (DETAIL, HEAD_WORD, FULL_TEXT), so at most one button
			// across all three groups ends up lit.
			setKindImgForDetail();
			setKindImgForHeadWord();
			setKindImgForFullText();
		}

		/// <summary>
		/// 詳細検索ボタンのアイコンを設定します。
		/// </summary>
		private void setKindImgForDetail()
		{
			if (panel_detail.Controls != null)
			{
				// Every child of panel_detail is cast to ButtonExt, so putting any other control
				// type in that panel throws InvalidCastException here.
				for (int i = 0; i < panel_detail.Controls.Count; i++)
				{
					((ButtonExt)panel_detail.Controls[i]).IsSelected = false;
				}
                if (srchInfo.SrchCond == SEARCHCONDITION.DETAIL)
                {
					for (int i = 0; i < panel_detail.Controls.Count; i++)
					{
                        ButtonExt btn = (ButtonExt)panel_detail.Controls[i];
						// Tag must hold a boxed int, and a null Tag throws when unboxed. The loop
						// stops at the first button whose tag equals FukugoListNo, so when tags
						// repeat, only the first button in Controls order is lit.
						int j = (int)btn.Tag;
                        if (srchInfo.FukugoListNo == j)
						{
							btn.IsSelected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 見出語検索ボタンのアイコンを設定します。
		/// </summary>
		private void setKindImgForHeadWord()
		{
			// All four buttons are cleared first, so a Kf value that no case handles, or a
			// SrchCond other than HEAD_WORD, leaves none of them lit.
			button_kindFront.IsSelected = false;
			button_kindPart.IsSelected = false;
			button_kindPerfect.IsSelected = false;
			button_kindBack.IsSelected = false;
			
            if (srchInfo.SrchCond == SEARCHCONDITION.HEAD_WORD)
            {
                switch (srchInfo.Kf)
                {
                    case JetKWLib.KF.FRONT_WORD:                // 最初から検索
                        button_kindFront.IsSelected = true;
                        break;
                    // PAGE_SEARCH falls through to the partial case. For example, Kf = PAGE_SEARCH
                    // lights button_kindPart, because the four buttons include none for page
                    // search.
                    case JetKWLib.KF.PAGE_SEARCH:               // ページ検索
                    case JetKWLib.KF.PARTIAL:                   // 語の内部から
                        button_kindPart.IsSelected = true;
                        break;
                    case JetKWLib.KF.BACK_WORD:                 // 最後の語から検索
                        button_kindBack.IsSelected = true;
                        break;
                    case JetKWLib.KF.TEXT:                      // 見出語検索
                        button_kindPerfect.IsSelected = true;
                        break;
                }
            }
		}

		/// <summary>
		/// 全文検索ボタンのアイコンを設定します。
		/// </summary>
		private void setKindImgForFullText()
		{
			// The button is reset first, so leaving full-text mode turns its highlight off.
			button_fullText.IsSelected = false;

            if (srchInfo.SrchCond == SEARCHCONDITION.FULL_TEXT)
			{
				button_fullText.IsSelected = true;
			}
		}
        #endregion

        #region メニュー
        /// <summary>
		/// 辞書選択・[辞書を選択]クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_selectdic_Item_Click(object sender, System.EventArgs e)
		{
			// The parent drop-down menu_srch is opened before its child menu_selectdic, so the
			// dictionary list shows as an open submenu.
			menu_srch.ShowDropDown();
			menu_selectdic.ShowDropDown();
		}
        #endregion

        #region キー入力
		/// <summary>
		/// 検索文字列入力テキストボックスにてキーが押された時のイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void textBox_srchTxt_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, Enter included. Clearing isKeyDown afterwards lets the
            // next Enter press in textBox_srchTxt_KeyDown start a search again.
            IncrimetalSearch();
			isKeyDown = false;
        }
        #endregion

        #region エラー表示処理
        /// <summary>
		/// [停止]クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_stop_Click(object sender, System.EventArgs e)
		{
			// The flags are set before cda cancels and re-initialises the find. curInfo is
			// dropped, so ToolStripMenuItem_copy_Click returns early for dictionary content until
			// a new item is shown. The bookmark and navigation buttons are disabled before
			// enableControls is called.
			this.cancelRsltSrch = true;
			this.isExecRsltNext = false;
			cda.FindCancel();
			cda.FindInit();
            curInfo = null;
			this.button_add.Enabled = false;
			this.button_prevWord.Enabled = false;
			this.button_nextWord.Enabled = false;
			this.button_PrevIndex.Enabled = false;
			this.button_NextIndex.Enabled = false;
			enableControls();
		}
        #endregion

        #region フォントサイズ変更
        /// <summary>
        /// フォントサイズ変更
        /// </summary>
        private void changeFontSize()
        {
            // Applies fontSize to both browsers through cda, builds one pixel-sized Font from
            // lvFontSize and the configured ViewFontName, and then sets which grow and shrink
            // controls are enabled. Any exception is passed to errorLogic with true, which also
            // resets the find and rebuilds the result list from a new titles object.
            try
            {
                cda.ChangeFontSize(webBrowserDetail, this.fontSize);
                cda.ChangeFontSize(webBrowserWeb, this.fontSize);

                // lvFontSize is cast to int and then to float, so the enum's underlying integer
                // becomes the pixel height. The same Font instance is shared by the three controls
                // below.
                Font font = new Font(OptionControl.getInstance().GetOptionInfo().ViewFontName,
                        (float)(int)lvFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                listViewTitles.Font = font;
                listView_History.Font = font;
                label_detailStatus.Font = font;

                // At MAX only shrinking is offered, and at MIN only growing. Every other level
                // enables both, and the toolbar buttons and menu items are kept in step.
                if (fontSize == FONTSIZE.MAX)
                {
                    button_large.Enabled = false;   //拡大ボタンは不能
                    button_small.Enabled = true;	//縮小ボタンは可能
                    menu_largeFont.Enabled = false;
                    menu_smallFont.Enabled = true;
                }
                else if (fontSize == FONTSIZE.MIN)
                {
                    button_large.Enabled = true;	//拡大ボタンは可能
                    button_small.Enabled = false;	//縮小ボタンは不能
                    menu_largeFont.Enabled = true;
                    menu_smallFont.Enabled = false;
                }
                else
                {
                    button_large.Enabled = true;	//拡大ボタンは可能
                    button_small.Enabled = true;	//縮小ボタンは可能
                    menu_largeFont.Enabled = true;
                    menu_smallFont.Enabled = true;
                }
            }
            catch (OneswingException x)
            {
                // The three catches use the same message key. The two application exception types
                // pass ErrCode, while any other exception passes its Message.
                errorLogic(MsgControl.getInstance().Get("ERR_SET_FONT_SIZE", x.ErrCode), true);
            }
            catch (BadContentException x)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SET_FONT_SIZE", x.ErrCode), true);
            }
            catch (Exception x)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_SET_FONT_SIZE", x.Message), true);
            }
        }

        /// <summary>
		/// [フォント縮小]クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_small_Click(object sender, System.EventArgs e)
		{
			// Focus is moved away before the size change and restored after it, using the same
			// pair of calls that wraps the modal dialogs in this form.
			fctrl.escapeFocus();

            // Moves down one level: MAX to LARGE, LARGE to MIDDLE, MIDDLE to SMALL, SMALL to MIN.
            // At MIN no branch matches, so both sizes stay the same. The browser level and the
            // list pixel size change together.
            if (fontSize == FONTSIZE.MAX)
			{
                fontSize = FONTSIZE.LARGE;
                lvFontSize = FONTSIZE_PIX.LARGE;
			}
            else if (fontSize == FONTSIZE.LARGE)
			{
                fontSize = FONTSIZE.MIDDLE;
                lvFontSize = FONTSIZE_PIX.MIDDLE;
			}
            else if (fontSize == FONTSIZE.MIDDLE)
			{
                fontSize = FONTSIZE.SMALL;
                lvFontSize = FONTSIZE_PIX.SMALL;
			}
            else if (fontSize == FONTSIZE.SMALL)
			{
                fontSize = FONTSIZE.MIN;
                lvFontSize = FONTSIZE_PIX.MIN;
			}

			// Called even when no level changed, which reapplies the current sizes and the button
			// states.
			changeFontSize();

			fctrl.restoreFocus();
		}

		/// <summary>
		/// [フォント拡大]クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_large_Click(object sender, System.EventArgs e)
		{
			fctrl.escapeFocus();

            // Moves up one level: MIN to SMALL, SMALL to MIDDLE, MIDDLE to LARGE, LARGE to MAX. At
            // MAX nothing changes before changeFontSize runs.
            if (fontSize == FONTSIZE.LARGE)
			{
                fontSize = FONTSIZE.MAX;
                lvFontSize = FONTSIZE_PIX.MAX;
			}
            else if (fontSize == FONTSIZE.MIDDLE)
			{
                fontSize = FONTSIZE.LARGE;
                lvFontSize = FONTSIZE_PIX.LARGE;
			}
            else if (fontSize == FONTSIZE.SMALL)
			{
                fontSize = FONTSIZE.MIDDLE;
                lvFontSize = FONTSIZE_PIX.MIDDLE;
			}
            else if (fontSize == FONTSIZE.MIN)
			{
                fontSize = FONTSIZE.SMALL;
                lvFontSize = FONTSIZE_PIX.SMALL;
			}

			changeFontSize();

			fctrl.restoreFocus();
        }
        #endregion

        #region フォームイベントハンドラ
        /// <summary>
		/// Viewerフォーム移動処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void Viewer_Move(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 終了処理
        /// <summary>
        /// 終了処理
        /// </summary>
        public void terminate()
        {
            // lockObj and isTerminate make shutdown run at most once, even when it is called
            // repeatedly or from several threads. Results are cleared before cda is terminated.
            // The flag is set only after both steps finish, so if one of them throws, the lock is
            // released and a later call runs the shutdown again.
            lock (lockObj)
            {
                if (isTerminate)
                {
                    return;
                }
                searchResClear(false);

                // A null cda is skipped, and the form is still marked terminated.
                if (cda != null)
                {
                    cda.terminate();
                }
                this.isTerminate = true;
            }
        }

        /// <summary>
        /// テンポラリディレクトリ削除
        /// </summary>
        public void deleteTempDir()
        {
            // Not guarded by lockObj or isTerminate. The only check is that cda exists.
            if (cda != null)
            {
                cda.DeleteTempDir();
            }
        }
        #endregion

        #region メニュークリック on/off
        /// <summary>
        /// [履歴や索引を表示]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_drawer_Click(object sender, System.EventArgs e)
        {
            // Each toolbar toggle copies the menu item's Checked state onto the control's Visible
            // and onto the ToolStripControl record found by the control's Name, then runs the
            // shared stripCustomizeToolBar_ClickCommon.
            button_drawer.Visible = strip_histWindow.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_drawer.Name).Visible = strip_histWindow.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [戻る・進む]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_history_Click(object sender, System.EventArgs e)
        {
            // One menu item controls both back and forward, so they are shown or hidden together.
            button_back.Visible = strip_history.Checked;
            button_forward.Visible = strip_history.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_back.Name).Visible = strip_history.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_forward.Name).Visible = strip_history.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [フォントサイズ]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_fontsize_Click(object sender, System.EventArgs e)
        {
            // The shrink and grow buttons share one menu item and are always toggled as a pair.
            button_small.Visible = strip_fontsize.Checked;
            button_large.Visible = strip_fontsize.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_small.Name).Visible = strip_fontsize.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_large.Name).Visible = strip_fontsize.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [しおり]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_add_Click(object sender, System.EventArgs e)
        {
            // Toggles only the bookmark button. Whether the button is enabled is handled
            // elsewhere, for example by button_stop_Click.
            button_add.Visible = strip_add.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_add.Name).Visible = strip_add.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [辞書を選択]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_dic_Click(object sender, System.EventArgs e)
        {
            // Toggles the toolbar dictionary button, whose click opens the same dialog as
            // menu_selectdic_Click.
            button_dic.Visible = strip_dic.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_dic.Name).Visible = strip_dic.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [検索の設定]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_srchOpt_Click(object sender, System.EventArgs e)
        {
            // Toggles the button that opens the search-settings context menu in
            // button_srchOpt_Click.
            button_srchOpt.Visible = strip_srchOpt.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_srchOpt.Name).Visible = strip_srchOpt.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [検索語入力を表示]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_srchTxt_Click(object sender, System.EventArgs e)
        {
            // Toggles the whole panel_srchTxt panel rather than a single button, and its record is
            // looked up by the panel's Name.
            panel_srchTxt.Visible = strip_srchTxt.Checked;
            ToolStripControl.getInstance().getToolStripInfo(panel_srchTxt.Name).Visible = strip_srchTxt.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [検索ボタン]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_srch_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the other toggles, applied to button_srch.
            button_srch.Visible = strip_srch.Checked;
            ToolStripControl.getInstance().getToolStripInfo(button_srch.Name).Visible = strip_srch.Checked;
            stripCustomizeToolBar_ClickCommon();
        }

        /// <summary>
        /// [デフォの表示(1.0)]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_resetUI1_0_Click(object sender, System.EventArgs e)
        {
            // The layout preset is applied to ToolStripControl first, and then setDefaultToolBar
            // and setContextMenuCheck run in that order, as in the other two layout handlers.
            ToolStripControl.getInstance().setUI_ver1_0();
            setDefaultToolBar();
            setContextMenuCheck();
        }

        /// <summary>
        /// [デフォの表示(1.5)][タブレット表示]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_resetUI1_5_Click(object sender, System.EventArgs e)
        {
            // Same three steps as menu_resetUI1_0_Click, using the other preset.
            ToolStripControl.getInstance().setUI_ver1_5();
            setDefaultToolBar();
            setContextMenuCheck();
        }

        /// <summary>
        /// 弊社IPad画面モードで表示するよう設定する
        /// </summary>
        private void menu_hideUI1_5()
        {
            // Not an event handler, but it follows the same three-step order with the hide preset.
            ToolStripControl.getInstance().hideUI_ver1_5();
            setDefaultToolBar();
            setContextMenuCheck();
        }
        #endregion


        /// <summary>
        /// Only Enter is handled. isKeyDown makes one press start one search: auto-repeat KeyDown
        /// events while the key is held find the flag true and do nothing until
        /// textBox_srchTxt_KeyUp clears it. This search passes true as its second argument, whereas
        /// the search-kind buttons pass false.
        /// </summary>
        private void textBox_srchTxt_KeyDown(object sender, KeyEventArgs e)
        {
			switch (e.KeyCode)
			{
                case Keys.Enter:
					// 漢検辞書で日本語以外の入力の場合にエンターキー単押しで全検索される問題修正
					if (!isKeyDown)
					{
						isKeyDown = true;
						search(textBox_srchTxt.Text, true, false);
					}
                    break;
                default:
                    break;
			}
		}

        private void button_dic_Click(object sender, EventArgs e)
		{
			// The toolbar dictionary button opens the same modal dictionary selection as the menu
			// item.
			menu_selectdic_Click(sender, e);
		}

        /// <summary>
        /// [検索の設定]ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_srchOpt_Click(object sender, EventArgs e)
        {
            // The button's ContextMenuStrip must be a ContextMenuStripExt. Its IsOpened state
            // makes one click open the menu and the next click close it.
            ContextMenuStripExt contextMenu = (ContextMenuStripExt)button_srchOpt.ContextMenuStrip;
            if (contextMenu.IsOpened)
            {
                contextMenu.Close();
            }
            else
            {
                // The location is treated as panel_menu coordinates and shifted 8 pixels right and
                // to 8 pixels above the bottom edge. For example, a button at (100, 4) that is 32
                // high opens the menu at panel point (108, 28) before the conversion to screen
                // coordinates.
                Point pt = button_srchOpt.Location;
                pt.Y += button_srchOpt.Height - 8;
                pt.X += 8;
                contextMenu.Show(panel_menu.PointToScreen(pt));
            }
        }

        /// <summary>
        /// 次の見出語を表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_nextWord_Click(object sender, EventArgs e)
        {
            // true moves forward. button_prevWord_Click and the two result menu items call getItem
            // with the same second argument, using false to move backward.
            fctrl.escapeFocus();
            getItem(true, true);
        }

        /// <summary>
        /// 前の見出語を表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_prevWord_Click(object sender, EventArgs e)
        {
            fctrl.escapeFocus();
            getItem(false, true);
        }

		private void menu_option_Click(object sender, EventArgs e)
		{
            // The dialog is created outside the try so that finally can dispose it. Focus is
            // restored in finally even on the reboot path, which returns right after Close.
            Option option = new Option();
			try
			{
				fctrl.escapeFocus();
                option.init();
                option.ShowDialog(this);
                if (option.ExecReboot)
				{
					// rebootChgLang is set before Close, so the flag already holds when the form
					// starts closing.
					this.rebootChgLang = true;
					this.Close();
					return;
				}
                // The list fonts are rebuilt from the possibly changed ViewFontName at the current
                // lvFontSize. The browsers' font level is not touched here.
                OptionInfo info = OptionControl.getInstance().GetOptionInfo();
                Font font = new Font(info.ViewFontName, (float)(int)lvFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                listViewTitles.Font = font;
                listView_History.Font = font;
                label_detailStatus.Font = font;
			}
			finally
			{
				option.Dispose();
				fctrl.restoreFocus();
			}
		}


        /// <summary>
        /// コントロールのEnterイベント時にメンバ変数にコントロールを保持します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Viewer_Enter(object sender, System.EventArgs e)
        {
            // sender is cast to Control, so only a control may raise this event. The last control
            // entered is kept in currentCtrl.
            currentCtrl = (Control)sender;
        }

        private void menu_newWindow_Click(object sender, System.EventArgs e)
        {
            // Delegates directly to newWindow.
            this.newWindow();
        }

        /// <summary>
        /// Windowsを閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_closeWindow_Click(object sender, System.EventArgs e)
        {
            // Closes the form without setting rebootChgLang, unlike the reboot path in
            // menu_option_Click.
            this.Close();
        }

        private void menu_previous_Click(object sender, System.EventArgs e)
        {
            // The back and forward menu items reuse the toolbar handlers with the same sender and
            // arguments.
            button_back_Click(sender, e);
        }

        private void menu_forward_Click(object sender, System.EventArgs e)
        {
            button_forward_Click(sender, e);
        }

        /// <summary>
        /// 選択した文字列をクリップボードにコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_copy_Click(object sender, EventArgs e)
    	{
            // Content from a web search copies the raw selection in webBrowserWeb. Dictionary
            // content needs a current item, a non-empty selection in webBrowserDetail and
            // mTextInyouKinshi equal to 0, and then gets a line break and a citation line. Any
            // exception, including a failed COM cast, is shown through errorLogic without clearing
            // results.
            try
            {
                if (isSearchWeb(this.srchInfo.OswFileName))
                {
                    IHTMLDocument2 doc = (IHTMLDocument2)this.webBrowserWeb.Document.DomDocument;
                    IHTMLTxtRange selection = (IHTMLTxtRange)doc.selection.createRange();
                    StringBuilder strBuilder = new StringBuilder(selection.text);
                    if (strBuilder.Length != 0)
                    {
                        // An empty selection leaves the clipboard unchanged.
                        Clipboard.SetDataObject(strBuilder.ToString());
                    }
                }
                else
                {
                    if (curInfo == null)
                    {
                        return;
                    }

                    // The catalog info for the current content is filled through ref before its
                    // flag is read.
                    JetKWLib.JETKWCatalogInfo catInfo = new JetKWLib.JETKWCatalogInfo();
                    cda.GetCatalogInfo(curInfo.ContentNo, ref catInfo);
                    // The selection is read twice: once inside isWebBrowserOswSelectedRange and
                    // again just below.
                    if (isWebBrowserOswSelectedRange()
                            && catInfo.mTextInyouKinshi == 0)
                    {
                        StringBuilder strBuilder = new StringBuilder(getSelTextFromWebBrowserDetail());
                        if (strBuilder.Length != 0)
                        {
                            // For example, selecting "abc" in a UI whose culture name starts with
                            // "en" copies "abc", a CRLF, "Quotation from " and the book name.
                            // Every other culture, such as "ja-JP" or "fr-FR", copies the book
                            // name followed by the Japanese suffix.
                            strBuilder.Append("\r\n");
                            // 日本語以外は次の文言を使用
                            // "Quotation from " + 辞書名
                            if (Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en"))
                            {
                                strBuilder.Append("Quotation from ");
                                strBuilder.Append(cda.ContentsList[curInfo.ContentNo].getBookname());
                            }
                            else
                            {
                                strBuilder.Append(cda.ContentsList[curInfo.ContentNo].getBookname());
                                strBuilder.Append("より引用");
                            }
                            Clipboard.SetDataObject(strBuilder.ToString());
                        }
                    }
                }
            }
            catch (Exception x)
            {
                errorLogic(MsgControl.getInstance().Get("ERR_CANT_COPY", x.Message), false);
            }
        }

        /// <summary>
        /// 選択されているかどうかを判定します。
        /// </summary>
        /// <returns>選択されていない場合はfalseを返します。</returns>
        private bool isWebBrowserOswSelectedRange()
        {
            // Returns false for a blank document before touching the selection. It returns true
            // only for a non-empty selected text.
            if (isWebBrowserOswDocumentBlank())
            {
                return false;
            }
            StringBuilder strBuilder = new StringBuilder(getSelTextFromWebBrowserDetail());
            if (strBuilder.Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択されているかどうかを判定します。
        /// </summary>
        /// <returns>選択されていない場合はfalseを返します。</returns>
        private bool isWebBrowserWebSelectedRange()
        {
            // Same test for webBrowserWeb. The DOM is read directly, with none of the fallback
            // that getSelTextFromWebBrowserDetail has.
            if (isWebBrowserWebDocumentBlank())
            {
                return false;
            }
            IHTMLDocument2 doc = (IHTMLDocument2)this.webBrowserWeb.Document.DomDocument;
            IHTMLTxtRange selection = (IHTMLTxtRange)doc.selection.createRange();
            StringBuilder strBuilder = new StringBuilder(selection.text);
            if (strBuilder.Length == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 選択した文字列に対し再検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_reSearch_Click(object sender, EventArgs e)
    	{
            // isSearchWeb on the current OswFileName chooses which browser supplies the selection.
            string word = "";
            if (isSearchWeb(srchInfo.OswFileName))
            {
                // SearchWeb
                word = getSelTextFromWebBrowserWeb();
            }
            else
            {
                // webBrowserDetail
                word = getSelTextFromWebBrowserDetail();
            }
            // An empty selection starts no search. Otherwise search gets true for both flags.
            if (!string.IsNullOrEmpty(word))
            {
                search(word, true, true);
            }
        }
        /// <summary>
        /// 【詳細検索】【全文検索】選択した辞書に対し再検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_reSearchFull_Click(object sender, EventArgs e)
    	{
            // Always reads from webBrowserDetail. ViewCond is switched to FULL_TEXT and the
            // options are refreshed before the search starts.
            string word = getSelTextFromWebBrowserDetail();
            if (!string.IsNullOrEmpty(word))
            {
                srchInfo.ViewCond = SEARCHCONDITION.FULL_TEXT;
                srchOptChanged();
                search(word, true, true);
            }
        }
        
        /// <summary>
        /// OSWブラウザに表示している文字列を取得する。
        /// </summary>
        /// <returns>表示している文字列</returns>
        public string getSelTextFromWebBrowserDetail()
        {
            // Returns "" for a blank document and otherwise returns the live selection from the
            // mshtml DOM.
            string text = "";
            if (!isWebBrowserOswDocumentBlank())
            {
                try
                {
                    IHTMLDocument2 doc = (IHTMLDocument2)this.webBrowserDetail.Document.DomDocument;
                    IHTMLTxtRange selection = (IHTMLTxtRange)doc.selection.createRange();
                    text = selection.text;
                }
                catch (Exception x) when (x is NotSupportedException || this.webBrowserDetail.Document == null)
                {
                    // Mono's WebBrowser gives no DOM, nor a Document after each refresh: the text that select all
                    // took, else nothing.
                    text = this.webBrowserDetail.SelectedText;
                }
            }

            return text;
        }

        /// <summary>
        /// Webブラウザに表示している文字列を取得する。
        /// </summary>
        /// <returns>表示している文字列</returns>
        public string getSelTextFromWebBrowserWeb()
        {
            // Returns "" for a blank document. Exceptions from the DOM calls go to the caller.
            string text = "";
            if (!isWebBrowserWebDocumentBlank())
            {
                IHTMLDocument2 doc = (IHTMLDocument2)this.webBrowserWeb.Document.DomDocument;
                IHTMLTxtRange selection = (IHTMLTxtRange)doc.selection.createRange();
                text = selection.text;
            }

            return text;
        }

        /// <summary>
        /// 前の検索結果を表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_previousRsltInDic_Click(object sender, EventArgs e)
    	{
            // Same navigation as button_prevWord_Click, but focus is not moved first.
            getItem(false, true);
        }


        /// <summary>
        /// 次の検索結果を表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_forwardRsltInDic_Click(object sender, EventArgs e)
    	{
            // Same navigation as button_nextWord_Click, but focus is not moved first.
            getItem(true, true);
        }
        /// <summary>
        /// 検索情報を再現します。
        /// </summary>
        /// <param name="info"></param>
        private void restoreSearchSetting(SearchInfo info)
        {
            // The focus target, the browser and the results are reset first. A null info therefore
            // still leaves an empty view, with options reinitialised for the current SrchCond.
            fctrl.setFocusControl(this.textBox_srchTxt);
            initWebBrowserOsw();
            searchResClear(true);
            if (info == null)
            {
                initSrchOpt(this.srchInfo.SrchCond);
                return;
            }
            this.srchInfo.Anchor = info.Anchor;
            this.srchInfo.FileID = info.FileID;
            this.srchInfo.IndexNo = info.IndexNo;
            this.srchInfo.TitleCount = info.TitleCount;
            this.srchInfo.SubDir = info.SubDir;
            this.srchInfo.Title = info.Title;
            this.srchInfo.KeyWord = info.KeyWord;

            this.srchInfo.IsDefault = info.IsDefault;
            this.srchInfo.IsIncremental = info.IsIncremental;
            // The saved SrchCond is written into ViewCond, not into SrchCond.
            this.srchInfo.ViewCond = info.SrchCond;
            this.srchInfo.Kf = info.Kf;
            this.srchInfo.FukugoListNo = info.FukugoListNo;
            this.srchInfo.SettingName = info.SettingName;
            this.srchInfo.OswFileName = info.OswFileName;

            this.srchInfo.SrchOswNameList.Clear();
            // When the saved SrchOswNameList is null or empty, the search list falls back to
            // OswNameList. Both lists, and the selected list below, pass through
            // getSelectedOswNameList with the current ContentsList.
            if (info.SrchOswNameList == null
                    || info.SrchOswNameList.Count == 0)
            {
                srchInfo.SrchOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.OswNameList));
            }
            else
            {
                srchInfo.SrchOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.SrchOswNameList));
            }
            this.srchInfo.SelectedOswNameList.Clear();
            srchInfo.SelectedOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.SelectedOswNameList));
            // initTabBooks runs before selectDic, and srchOptChanged runs before initSrchOpt. bKF
            // keeps the saved Kf.
            this.initTabBooks();
            this.selectDic(info.SettingName);
            check_incrSrch.Checked = this.srchInfo.IsIncremental;
            this.srchOptChanged();
            initSrchOpt(info.SrchCond);
            bKF = info.Kf;
            check_incrSrch.Checked = info.IsIncremental;
            cda.setInterrupt();
            // isRestoreSrch decides between searching the saved KeyWord and only collapsing the
            // head-word list.
            if (isRestoreSrch)
            {
                // 検索
                search(this.srchInfo.KeyWord, false, true);
            }
            else
            {
                // 辞書切り替え
                splitContainer_rslt.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// 全文検索設定を読み込みます。
        /// </summary>
        /// <param name="info"></param>
        private bool loadSearchSetting(SearchCondInfo info)
        {
            // Serves as SearchCondWindow's SetSearchCondHandler. It applies a SearchCondInfo the
            // way restoreSearchSetting applies a SearchInfo. It keeps the current anchor, file,
            // title and keyword, skips initTabBooks, never searches, and returns false on both
            // paths.
            fctrl.setFocusControl(this.textBox_srchTxt);
            initWebBrowserOsw();
            searchResClear(true);
            if (info == null)
            {
                initSrchOpt(this.srchInfo.SrchCond);
                return false;
            }
            this.srchInfo.IsDefault = info.IsDefault;
            this.srchInfo.IsIncremental = info.IsIncremental;
            this.srchInfo.ViewCond = info.SrchCond;
            this.srchInfo.Kf = info.Kf;
            this.srchInfo.FukugoListNo = info.FukugoListNo;
            this.srchInfo.SettingName = info.SettingName;

            this.srchInfo.SrchOswNameList.Clear();
            if (info.SrchOswNameList == null
                    || info.SrchOswNameList.Count == 0)
            {
                srchInfo.SrchOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.OswNameList));
            }
            else
            {
                srchInfo.SrchOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.SrchOswNameList));
            }
            this.srchInfo.SelectedOswNameList.Clear();
            srchInfo.SelectedOswNameList.AddRange(SearchCondControl.getSelectedOswNameList(cda.ContentsList, info.SelectedOswNameList));
            this.selectDic(info.SettingName);
            check_incrSrch.Checked = this.srchInfo.IsIncremental;
            this.srchOptChanged();
            initSrchOpt(info.SrchCond);
            bKF = info.Kf;
            check_incrSrch.Checked = info.IsIncremental;
            // srchOptChanged runs a second time, after initSrchOpt and the checkbox update.
            this.srchOptChanged();
            cda.setInterrupt();
            
            return false;
        }

        /// <summary>
        /// [ステータスバーを表示]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_showStatusBar_Click(object sender, System.EventArgs e)
    	{
            // Flips the current visibility. The new value is stored in OptionInfo.ShowStatusBar
            // and also applied to button_vertical and button_horizon.
            bool visible = true;
            if (statusStrip.Visible)
            {
                visible = false;
            }

            menu_switchVisible(statusStrip, visible, menu_showStatusBar);
            OptionInfo info = OptionControl.getInstance().GetOptionInfo();
            info.ShowStatusBar = visible;
            button_vertical.Visible = visible;
            button_horizon.Visible = visible;
        }

        /// <summary>
        /// Visibleを切り替え、メニューテキストを切り替えます。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="value"></param>
        /// <param name="menu"></param>
        private void menu_switchVisible(Control target, bool value, ToolStripMenuItem menu)
        {
            target.Visible = value;
            if (value)
            {
                // The text comes from the message table under the menu's Name plus a suffix. For
                // example, showing the bar gives menu_showStatusBar the key
                // "menu_showStatusBar_HIDE".
                menu.Text = MsgControl.getInstance().Get(menu.Name + "_HIDE");
            }
            else
            {
                menu.Text = MsgControl.getInstance().Get(menu.Name + "_SHOW");
            }
        }

        /// <summary>
        /// [語の見出し一覧を表示]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_showHeadWordList_Click(object sender, System.EventArgs e)
    	{
            // value is the opposite of Panel1Collapsed, so a collapsed list expands and an open
            // one collapses. CollapsedHeadWord receives value whatever menu_switchSplitContainer
            // does.
            bool value = true;
            if (splitContainer_rslt.Panel1Collapsed)
            {
                value = false;
            }
            menu_switchSplitContainer(splitContainer_rslt, value, menu_showHeadWordList);
            OptionInfo info = OptionControl.getInstance().GetOptionInfo();
            info.CollapsedHeadWord = value;
        }

        /// <summary>
        /// パネルに対しVisibleを切り替え、メニューテキストを切り替えます。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="value"></param>
        /// <param name="menu"></param>
        private void menu_switchSplitContainer(SplitContainer target, bool value, ToolStripMenuItem menu)
        {
            // In COLOR_MENU or INDEX view, both the panel and the menu text are left unchanged.
            if (srchInfo.ViewCond != SEARCHCONDITION.COLOR_MENU)
            {
                if (srchInfo.ViewCond != SEARCHCONDITION.INDEX)
                {
                    target.Panel1Collapsed = value;
                    // The suffixes are the reverse of menu_switchVisible: a true value means the
                    // panel is collapsed, so the menu offers "_SHOW".
                    if (value)
                    {
                        menu.Text = MsgControl.getInstance().Get(menu.Name + "_SHOW");
                    }
                    else
                    {
                        menu.Text = MsgControl.getInstance().Get(menu.Name + "_HIDE");
                    }
                }
            }
        }

        /// <summary>
        /// 画面表示方法の切替。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_splitType_Click(object sender, System.EventArgs e)
    	{
            // 現在、VerticalからHorizontalに切り替わる
            // Vertical => Horizontal
            // Horizontal => Vertical
            if (splitContainer_rslt.Orientation == Orientation.Vertical)
            {
                // Only the target orientation is chosen here. switchSplitOrientation does the
                // layout.
                switchSplitOrientation(Orientation.Horizontal);
            }
            else
            {
                switchSplitOrientation(Orientation.Vertical);
            }
        }
        /// <summary>
		/// 辞書選択ウィンドウ起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_selectdic_Click(object sender, System.EventArgs e)
		{
            // The dialog gets the current ContentsList and the current selection. State changes
            // only when the dialog reports IsUpdate.
            SelectDic selectDicForm = new SelectDic(cda.ContentsList, srchInfo.SelectedOswNameList);
			try
			{
				fctrl.escapeFocus();
                selectDicForm.ShowDialog(this);

                if (selectDicForm.IsUpdate)
				{
                    // SelectedOswNameList is replaced and the search list is refilled from it, so
                    // both lists hold the same names. Results are then cleared, the head-word list
                    // is collapsed, the tabs are rebuilt, and the search is reset to head-word and
                    // front-word mode.
                    srchInfo.SelectedOswNameList = SearchCondControl.getSelectedOswNameList(cda.ContentsList, selectDicForm.SelectedOswFiles);
                    this.srchInfo.SrchOswNameList.Clear();
                    this.srchInfo.SrchOswNameList.AddRange(srchInfo.SelectedOswNameList);
					initWebBrowserOsw();
					searchResClear(true);
					this.splitContainer_rslt.Panel1Collapsed = true;
                    // 辞書切り替え
                    this.initTabBooks();
                    // An empty setting name is passed here, whereas restoreSearchSetting passes
                    // the saved SettingName.
                    selectDic("");
					// 検索ドロップダウン更新
                    this.srchInfo.ViewCond = SEARCHCONDITION.HEAD_WORD;
                    this.srchInfo.Kf = JetKWLib.KF.FRONT_WORD;
                    this.srchOptChanged();
                    initSrchOpt(SEARCHCONDITION.HEAD_WORD);
					cda.setInterrupt();

                    // With an empty search box, the options are refreshed again instead of
                    // searching. Otherwise the box text is searched in the newly chosen
                    // dictionaries.
                    if (string.IsNullOrEmpty(textBox_srchTxt.Text))
					{
						srchOptChanged();
					}
					else
					{
						search(textBox_srchTxt.Text, false, false);
					}
				}
			}
			finally
			{
				selectDicForm.Dispose();
				fctrl.restoreFocus();
			}
		}

		/// <summary>
		/// [詳細検索]クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_fixedFormSrchSetting_Click(object sender, EventArgs e)
		{
			// The window reads the current settings through getCurrentSrchCond and applies the
			// chosen ones through loadSearchSetting. All three handlers are attached before
			// ShowDialog, so they work while the window is modal.
			SearchCondWindow srchCond = new SearchCondWindow(this.cda);
			try
			{
				fctrl.escapeFocus();
                srchCond.getSrchCond += new GetSearchCondHandler(getCurrentSrchCond);
                srchCond.setSrchCond += new SetSearchCondHandler(loadSearchSetting);
                srchCond.isUnInstall += new IsUnInstallHandler(isUninstall);
                srchCond.ShowDialog(this);
			}
			finally
			{
				srchCond.Dispose();
				fctrl.restoreFocus();
			}
		}

        /// <summary>
        /// 現在指定している全文検索設定を取得します。
        /// </summary>
        /// <returns></returns>
        public SearchCondInfo getCurrentSrchCond()
        {
            // Copies the search settings only. Anchor, FileID, KeyWord and OswFileName are left
            // out. The name lists are added element by element to the new object's lists rather
            // than assigned.
            SearchCondInfo info = new SearchCondInfo();
            info.IsDefault = this.srchInfo.IsDefault;
            info.IsIncremental = this.srchInfo.IsIncremental;
            info.Kf = this.srchInfo.Kf;
            info.SrchOswNameList.AddRange(this.srchInfo.SrchOswNameList);
            info.SelectedOswNameList.AddRange(this.srchInfo.SelectedOswNameList);
            info.SettingName = this.srchInfo.SettingName;
            info.ViewCond = this.srchInfo.ViewCond;
            info.SrchCond = this.srchInfo.SrchCond;
            info.FukugoListNo = this.srchInfo.FukugoListNo;
            return info;
        }

        /// <summary>
        /// スプリットコンテナの位置を取得します。
        /// </summary>
        /// <returns></returns>
        public int getSplitterDistance()
        {
            return this.splitContainer_rslt.SplitterDistance;
        }

        /// <summary>
        /// 現在の検索情報のコピーを取得します。
        /// </summary>
        /// <returns></returns>
        public SearchInfo cloneSrchInfo()
        {
            // Snapshot used for bookmarks. It also copies Anchor, FileID, OswFileName, KeyWord and
            // FukugoKeyWords. It leaves Title, SubDir, IndexNo and TitleCount alone, and
            // button_add_Click fills those in after cloning.
            SearchInfo cloneInfo = new SearchInfo();
            cloneInfo.IsDefault = this.srchInfo.IsDefault;
            cloneInfo.IsIncremental = this.srchInfo.IsIncremental;
            cloneInfo.Kf = this.srchInfo.Kf;
            cloneInfo.SrchOswNameList.AddRange(this.srchInfo.SrchOswNameList);
            cloneInfo.SelectedOswNameList.AddRange(this.srchInfo.SelectedOswNameList);
            cloneInfo.ViewCond = this.srchInfo.ViewCond;
            cloneInfo.SrchCond = this.srchInfo.SrchCond;
            cloneInfo.FukugoListNo = this.srchInfo.FukugoListNo;
            cloneInfo.Anchor = this.srchInfo.Anchor;
            cloneInfo.FileID = this.srchInfo.FileID;
            cloneInfo.OswFileName = this.srchInfo.OswFileName;
            cloneInfo.SettingName = this.srchInfo.SettingName;
            cloneInfo.KeyWord = this.srchInfo.KeyWord;
            cloneInfo.FukugoKeyWords.AddRange(this.srchInfo.FukugoKeyWords);
            return cloneInfo;
        }

        /// <summary>
        /// 異常終了時の処理を行います。
        /// </summary>
        /// <param name="msg"></param>
        public void errorLogic(string msg, bool isClearRslt)
        {
            // With isClearRslt, the find is re-initialised and the result list is rebuilt from a
            // new titles object. Controls are re-enabled before the modal message box is shown.
            if (isClearRslt)
            {
                cda.FindInit();
                JetKWLib._CJetKWTitles rsltTitles = new JetKWLib._CJetKWTitlesClass();
                makeRsltList(rsltTitles);
            }
            enableControls();
            MessageBox.Show(msg);
        }

        /// <summary>
        /// 見出語ビューアへしおりを追加する処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_add_Click(object sender, EventArgs e)
        {
            // The current item's title is fetched through cda before the input box opens.
            // LastExpansionTitle supplies both the converted image path and the original path.
            InputBox input = new InputBox();
            try
            {
                fctrl.escapeFocus();
                input.Text = MsgControl.getInstance().Get("INFO_BOOKMARK_SET_TITLE");
                input.Msg = MsgControl.getInstance().Get("INFO_BOOKMARK_SET_MSG");
                
                // テキスト取得
                cda.ExpansionForGetTitle(curInfo.FileID, curInfo.Anchor, curInfo.ContentNo);
                input.PictureFullPath = cda.ConvImagePath(cda.LastExpansionTitle, curInfo.ContentNo);
                input.PictureOriginalPath = cda.LastExpansionTitle;
                input.InputText = "";

                input.ShowDialog(this);

                // A bookmark is added only when CommonHtml.isExistInputTitle accepts the typed
                // text.
                if (!CommonHtml.isExistInputTitle(input.InputText))
                {
                    return;
                }

                // The clone is overwritten with the current item's position and book, the typed
                // title and the list's item count.
                SearchInfo info = this.cloneSrchInfo();
                info.FileID = curInfo.FileID;
                info.Anchor = curInfo.Anchor;
                info.OswFileName = cda.ContentsList[curInfo.ContentNo].getOswFileName();
                info.SubDir = curInfo.SubDir;
                info.Title = input.InputText;
                info.TitleCount = this.listViewTitles.Items.Count;
                // With no selected row, IndexNo keeps the value the new SearchInfo was created
                // with.
                if (this.listViewTitles.SelectedIndices.Count != 0)
                {
                    info.IndexNo = this.listViewTitles.SelectedIndices[0];
                }
                addBookMark(info);
            }
            finally
            {
                input.Dispose();
                fctrl.restoreFocus();
            }
        }

        /// <summary>
        /// 次の該当箇所へ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_FindNext_Click(object sender, EventArgs e)
        {
            // isNext is set to true before the single-argument search is called, and nothing in
            // this method resets it.
            isNext = true;
            search(false);
        }
    }
}
