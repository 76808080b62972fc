/*
 * Fills the search result list and builds, restores and tears down the detailed-search form, with
 * helpers for incremental search, body navigation and busy overlays. makeRsltList appends a result
 * batch to both listViewTitles and titles, and sets the header count and the Find Next state.
 * advSrchInit fills the top combo's menu with search patterns and simulates a click on the saved
 * one; that click reads the pattern's fields and builds a child AdvSearchItems via
 * createCurrentItem and setAdvSrchRefItem. selectAdvSrchItems then fills currentItems from
 * restoreInfo, and advSrchTerm releases the chain. These methods share srchInfo, topItems,
 * currentItems and the mFukugouKensaku lists.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Xml.Serialization;
using System.Management;
using System.Linq;

using JETKW_NAME_SPACE;

using JetKWLib;
using Microsoft.Win32;

namespace OneSwingViewer
{
	// Viewer.CreateDelegateMethod.cs           デリゲート関数
	// Viewer.CreateImageList.cs                画面リソース（イメージリスト）作成
	// Viewer.CreateListViewContextMenu.cs      コンテキストメニュー作成
	// Viewer.Events.cs                         イベント処理群
	// Viewer.GridViewer.cs                     ツリー部分の操作
	// Viewer.Logic.cs                          ロジック処理群
	// Viewer.PriviewMode.cs                    表示モード処理群(プレビュー部分の操作)
	// Viewer.SearchMode.cs                     検索モード処理群(検索結果の操作)
	public partial class Viewer : Form
	{
		/// <summary>
		/// 検索結果をリストビューに表示する
		/// </summary>
		/// <param name="tlist"></param>
		private void makeRsltList(_CJetKWTitles tlist)
		{
			try
			{
				button_RsltList_Click(this, EventArgs.Empty);

				// スプレッド操作開始
				listViewTitles.BeginUpdate();

				// A follow-up batch (isNext true) is appended to both the list view and titles. A
				// new search clears both first, so rows and titles are added in the same order.
				if (!isNext)
				{
					listViewTitles.Items.Clear();
					titles.Reset();
				}

				for (int i = 0; i < tlist.GetCount(); i++)
				{
					titles.Add(tlist.At(i));
					ListViewItem lvi = new ListViewItem("title");
					lvi.Text = tlist.At(i).Title;
					lvi.Name = "title";
					lvi.Tag = i;
					// The book-name column is added only when more than one content was searched.
					// Each title's ContentNo indexes cda.ContentsList to find its book.
					if (srchInfo.SrchOswNameList.Count != 1)
					{
						var bookColumn = new ListViewItem.ListViewSubItem();
						bookColumn.Text = cda.ContentsList[tlist.At(i).ContentNo].getBookname();
						lvi.SubItems.Add(bookColumn);
					}
					listViewTitles.Items.Add(lvi);
				}

				// 検索結果の件数表示
				OptionInfo opInfo = OptionControl.getInstance().GetOptionInfo();
				StringBuilder text = new StringBuilder();
				text.Append(titles.GetCount());
				// IsFindCompleteMax marks a search that stopped at its batch limit. If titles has
				// already reached SearchTotalMax, no further batch is offered. Otherwise the Find
				// Next panel is shown with the next batch size, which is NormalSearchMax, or
				// IncrementalSearchMax when incremental search applies. For example, a
				// NormalSearchMax of 100 gives the caption "Next 100 Items".
				if (cda.IsFindCompleteMax)
				{
					if (opInfo.SearchTotalMax <= titles.GetCount())
					{
						text.Append(" " + MsgControl.getInstance().Get("INFO_OVER_ITEMS"));

						// Focus is moved off the Find Next button before its panel is hidden, so
						// focus is not left on an invisible control.
						if (fctrl.isCurrentControl(button_FindNext))
						{
							button_FindNext.focusNextControl();
						}
						panel_FindNext.Visible = false;
					}
					else
					{
						int nextItemCount = OptionControl.getInstance().GetOptionInfo().NormalSearchMax;
						if (isIncremental())
						{
							nextItemCount = OptionControl.getInstance().GetOptionInfo().IncrementalSearchMax;
						}
						text.Append(" " + MsgControl.getInstance().Get("INFO_OVER_ITEMS"));
						panel_FindNext.Visible = true;
						// Any culture name beginning with "en" gets the English caption; every
						// other culture gets the Japanese one.
						if (Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en"))
						{
							button_FindNext.Text = "Next " + nextItemCount + " Items";
						}
						else
						{
							button_FindNext.Text = "次の " + nextItemCount + "件 を表示";
						}
					}
				}
				else
				{
					// A search that finished under its limit shows only the count and hides Find
					// Next, in the same way as the total-limit case.
					text.Append(" " + MsgControl.getInstance().Get("INFO_ITEMS"));

					if (fctrl.isCurrentControl(button_FindNext))
					{
						button_FindNext.focusNextControl();
					}
					panel_FindNext.Visible = false;
				}
				// headerText is only stored here. The Layout handler is then called directly,
				// after EndUpdate, so it runs against the completed item set.
				headerText = text.ToString();

				// スプレッド操作終了
				listViewTitles.EndUpdate();

				listViewTitles_Layout(listViewTitles, new LayoutEventArgs(listViewTitles, ""));
			}
			catch (OneswingException ex)
			{
				// Each catch reports through errorLogic with the same message key. The two library
				// exceptions pass their ErrCode; any other exception passes its Message.
				errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_MAKE_RSLT_LIST", ex.Message), true);
			}
		}

		/// <summary>
		/// 活字・本文検索を自動切替えする処理
		/// </summary>
		/// <param name="srchText"></param>
		private void checkFukubun(string srchText)
		{
			// Runs only when SrchCond is 0. A half-width space in the text switches the kind to
			// KF_H and saves the previous kind in bKF; removing the space restores it. The Kf
			// checks stop repeated calls from overwriting bKF with KF_H. For example, typing "ab
			// c" and then "ab cd" keeps the first saved kind, and going back to "abcd" restores
			// it.
			if (srchInfo.SrchCond == 0)
			{
				bool isSpc = isExistSpace(srchText);
				// 全文検索の検索キーワード入力中、検索画面へ行き来して見ると検索種別が変更されてしまうことへの対応
				if (isSpc && (srchInfo.Kf != KF.KF_H))
				{
					bKF = srchInfo.Kf;
					srchInfo.Kf = KF.KF_H;
				}
				else if (!isSpc && (srchInfo.Kf == KF.KF_H))
				{
					srchInfo.Kf = bKF;
				}
				setKindImg();
			}
		}

		/// <summary>
		/// プレビューモードの初期処理
		/// </summary>
		private void colorMenuInit()
		{
			try
			{
				splitContainer_rslt.Panel1Collapsed = true;
				// When returning from a restored search, the menu is not rewritten. The flag is
				// cleared in either case, so only the first initialisation after a restore skips
				// the write.
				if (!isRestoreSrch)
				{
					cda.WriteColorMenu(srchInfo,
										webBrowserDetail,
										CDicAccess.DIR_PMENU,
										"pmenustart");
				}
				isRestoreSrch = false;
			}
			catch (OneswingException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_COLOR_MENU", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_COLOR_MENU", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_COLOR_MENU", ex.Message), true);
			}
		}

		/// <summary>
		/// 目次検索モードの初期処理
		/// </summary>
		private void menuInit()
		{
			try
			{
				splitContainer_rslt.Panel1Collapsed = true;
				// Same sequence as colorMenuInit, but it writes the DIR_MENU menu from its
				// "menustart" entry and reports errors under its own message key.
				if (!isRestoreSrch)
				{
					cda.WriteColorMenu(srchInfo,
										webBrowserDetail,
										CDicAccess.DIR_MENU,
										"menustart");
				}
				isRestoreSrch = false;
			}
			catch (OneswingException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_INDEX_SEARCH", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_INDEX_SEARCH", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_INDEX_SEARCH", ex.Message), true);
			}
		}

		/// <summary>
		/// 詳細検索を破棄する
		/// </summary>
		private void advSrchTerm()
		{
			// Releasing starts from topItems, whose release recurses down through every child
			// level before handling its own controls.
			if (topItems != null)
            {			
				topItems.release(panel_detailSrch);
				topItems = null;
			}
			mFukugouKensakuList = null;
			mFukugouKensakuForm = null;
			mFukugouKensakuRef = null;

			// 固定系の旧仕様対象
			// 固定で検索を有効にする設定・固定の場合のスプリッタ位置の設定
			// 詳細検索・リセット時は初期表示状態に戻す
			// (画面イベントの登録は完了しているため再設定はいらない)
			splitContainer_rslt.IsSplitterFixed = false;

			// Tabオーダー復旧
			button_fullText.TabNext = button_rsltPrev;
			// Reconnects button_fullText and button_rsltPrev directly, undoing the chain that
			// createCurrentItem threads through the search controls.
			button_rsltPrev.TabPrev = button_fullText;
		}

		/// <summary>
		/// 詳細検索を作成する
		/// </summary>
		private void advSrchInit()
		{
			try
			{
				// Reads the search patterns for the current srchInfo. Their order defines the
				// indices stored in FukugoListNo and in each menu item's Tag.
				mFukugouKensakuList = new List<CFukugouKensakuList>();
				cda.ReadFukugouKensakuList(srchInfo, mFukugouKensakuList);

				// topItems is created even when no pattern is found, so advSrchTerm has a node to
				// release. In that case searching is disabled, and the method returns before
				// SuspendLayout, so there is no layout to resume.
				topItems = new AdvSearchItems();
				if (mFukugouKensakuList.Count == 0)
				{
					button_srch.Enabled = false;
					return;
				}
				this.SuspendLayout();

				// Labelの作成
				topItems.Labels = new LabelExtAdvSrch[1];
				// The top row sits at y 5, and createCurrentItem spaces the child rows from this
				// label's height.
				topItems.Labels[0] = new LabelExtAdvSrch(MsgControl.getInstance().Get("INFO_SEARCH_PATTERN"), 5);

				// ComboBoxの作成
				topItems.Ctrls = new ComboBoxExtAdvSrch[1];
				topItems.Ctrls[0] = new ComboBoxExtAdvSrch("", 5, Width);
				topItems.Ctrls[0].Click += button_advSrchItem_Click;
				topItems.Ctrls[0].KeyDown += button_advSrchItem_KeyDown;
				topItems.Ctrls[0].Enter += Viewer_Enter;
				((ComboBoxExtAdvSrch)topItems.Ctrls[0]).NotifyFocus += nofityFocus;
				((ComboBoxExtAdvSrch)topItems.Ctrls[0]).IsFocus += isFocusControl;
				topItems.Ctrls[0].BringToFront();

				new ToolTipExt(components, topItems.Ctrls[0], "AdvSrchTop");

				// TabIndex 20 places the top combo before the child controls, which take 21
				// upward.
				topItems.Ctrls[0].TabIndex = 20;

				ContextMenuStripExt advSrchTopCms = new ContextMenuStripExt();
				advSrchTopCms.Renderer = new CustomProfessionalRenderer();
				topItems.Ctrls[0].ContextMenuStrip = advSrchTopCms;
				// Adds one checkable menu entry per pattern. Tag holds the pattern's index, which
				// advSrch_top_item_Click copies back into srchInfo.FukugoListNo.
				for (int i = 0; i < mFukugouKensakuList.Count; i++)
				{
					ToolStripMenuItemExt menuItem = new ToolStripMenuItemExt();
					menuItem.ParentCtrl = topItems.Ctrls[0];
					menuItem.Text = mFukugouKensakuList[i].Title;
					menuItem.Tag = i;
					menuItem.CheckOnClick = true;
					menuItem.Click += advSrch_top_item_Click;
					advSrchTopCms.Items.Add(menuItem);
				}
				// A saved pattern index beyond the list falls back to the first pattern; for
				// example, 3 with only two patterns becomes 0. The simulated click that follows
				// builds the child level, which must exist before selectAdvSrchItems fills it.
				if (srchInfo.FukugoListNo >= topItems.Ctrls[0].ContextMenuStrip.Items.Count)
				{
					srchInfo.FukugoListNo = 0;
				}
				// サブアイテムを作るイベント呼び出し
				advSrch_top_item_Click(topItems.Ctrls[0].ContextMenuStrip.Items[srchInfo.FukugoListNo], EventArgs.Empty);

				// 詳細検索の実行から戻ってきた場合、詳細検索で入力した情報を戻す
				selectAdvSrchItems();

				// PanelにLabelを追加
				panel_detailSrch.Controls.Add(topItems.Labels[0]);

				//  PanelにComboBoxを追加
				panel_detailSrch.Controls.Add(topItems.Ctrls[0]);

				// The child level's controls are already on panel_detailSrch at this point;
				// createCurrentItem added them during the simulated click.
				this.ResumeLayout();
			}
			catch (OneswingException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_INIT_DETAIL_SEARCH", ex.Message), true);
			}
		}

		/// <summary>
		/// 詳細検索へ復元したキーワードを入力する
		/// </summary>
		private void selectAdvSrchItems()
		{
			// Keywords are restored only after a restored search, and only when restoreInfo and
			// the current child controls exist.
			if (!isRestoreSrch)
			{
				return;
			}
			if (restoreInfo == null)
			{
				return;
			}
			if (currentItems == null || currentItems.Ctrls == null)
			{
				return;
			}
			// 検索語句の件数だけループすることでインデックスの位置などを確認する処理を省く
			if (restoreInfo.FukugoKeyWords.Count != currentItems.Ctrls.Length)
			{
				// 検索キーワードの入力欄数と文字列が一致しない場合は戻さず
				// デフォルトの状態で起動する
				return;
			}
			// 検索キーワードの件数分ループし該当する詳細検索の項目を選択する
			for (int advSrchItemsIdx = 0; advSrchItemsIdx < restoreInfo.FukugoKeyWords.Count; advSrchItemsIdx++)
			{
				// Keyword i goes to control i. An empty keyword leaves its control at the default
				// state.
				if (!string.IsNullOrEmpty(restoreInfo.FukugoKeyWords[advSrchItemsIdx]))
				{
					// 代入先のコントローラを取得
					Control ctrl = currentItems.Ctrls[advSrchItemsIdx];

					if (ctrl is TextBoxExtAdvSrch)
					{
						// TextBoxの場合は文字列クラスが入っている場合、テキストボックスへ設定する
						((TextBoxExtAdvSrch)ctrl).Text = restoreInfo.FukugoKeyWords[advSrchItemsIdx];
					}
					else if (ctrl is ComboBoxExtAdvSrch)
					{
						// ComboBoxの場合は該当する文字列を再帰的に検索し該当するものを選択表示する
						ToolStripMenuItemExt item = selectAdvSrchItem(((ComboBoxExtAdvSrch)ctrl).ContextMenuStrip.Items,
																restoreInfo.FukugoKeyWords[advSrchItemsIdx]);
						// A keyword with no matching menu entry leaves the combo as it was. A
						// match becomes the combo's only item, shown by its GaijiTag when it has
						// one and otherwise by its text.
						if (item != null)
						{
							((ComboBoxExtAdvSrch)ctrl).Items.Clear();
							if (string.IsNullOrEmpty(item.GaijiTag))
							{
								((ComboBoxExtAdvSrch)ctrl).Items.Add(item.Text);
							}
							else
							{
								((ComboBoxExtAdvSrch)ctrl).Items.Add(item.GaijiTag);
							}
							((ComboBoxExtAdvSrch)ctrl).SelectedIndex = 0;
							// このタイミングでキーワードを登録
							((ComboBoxExtAdvSrch)ctrl).KeyWord = item.KeyWord;
						}
					}
				}
			}
		}

		/// <summary>
		/// 詳細検索項目を再帰的に検索し一致項目を返す
		/// </summary>
		/// <param name="items"></param>
		/// <param name="keyWord"></param>
		/// <returns></returns>
		private ToolStripMenuItemExt selectAdvSrchItem(ToolStripItemCollection items, string keyWord)
		{
			// Searches depth first: each entry's submenu is searched before the entry itself is
			// compared, and the first match ends the loop at every level. The matching entry is
			// checked in its menu. Every item must be a ToolStripMenuItemExt, because the foreach
			// casts to that type.
			ToolStripMenuItemExt retVal = null;
			foreach (ToolStripMenuItemExt item in items)
			{
				if (item.DropDown != null)
				{
					// DropDownが入ってる場合は再帰的に処理する
					retVal = selectAdvSrchItem(item.DropDown.Items, keyWord);
				}
				// 再帰処理で引っかかった場合は呼び戻し
				if (retVal != null)
				{
					break;
				}
				// keyWord is the receiver here, so it must not be null; selectAdvSrchItems passes
				// only non-empty keywords.
				if (keyWord.Equals(item.KeyWord))
				{
					item.Checked = true;
					retVal = item;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// 詳細検索ボタンを押下する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void advSrch_Button_Click(object sender, EventArgs e)
		{
			srchInfo.ViewCond = SEARCHCONDITION.DETAIL;
			// The button's Tag must hold the pattern index as an int. srchOptChanged is called
			// only after srchInfo has been updated.
			srchInfo.FukugoListNo = (int)((ButtonExt)sender).Tag;
			srchOptChanged();
		}

		/// <summary>
		/// 詳細検索上位項目を更新する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void advSrch_top_item_Click(object sender, EventArgs e)
		{
			try
			{
				// The finally block puts the default cursor back on every exit, including the
				// early return and the error paths.
				Cursor.Current = Cursors.WaitCursor;

				ToolStripMenuItemExt item = (ToolStripMenuItemExt)sender;

				ComboBoxExtAdvSrch combo = (ComboBoxExtAdvSrch)item.ParentCtrl;
				// Clearing every check before checking the clicked entry makes the pattern menu a
				// single choice.
				clearAllCheck(combo.ContextMenuStrip.Items);
				item.Checked = true;

				string itemText = item.Text;

				combo.Items.Clear();
				combo.Items.Add(itemText);
				combo.SelectedIndex = 0;

				// The previous child level is released before the new pattern's fields are read,
				// even when the new pattern turns out to have none.
				if (topItems != null && topItems.Child != null)
				{
					topItems.Child.release(this);
				}

				// Tag carries the index set in advSrchInit. That pattern's FormFile names the
				// field definitions to read.
				srchInfo.FukugoListNo = (int)item.Tag;

				mFukugouKensakuForm = new List<CFukugouKensakuForm>();
				cda.ReadFukugouKensakuForm(srchInfo, mFukugouKensakuList[srchInfo.FukugoListNo].FormFile, mFukugouKensakuForm);

				// A pattern with no fields gets no child level. createCurrentItem needs at least
				// one field, because it indexes Ctrls[0].
				if (mFukugouKensakuForm.Count == 0)
				{
					return;
				}
				// 詳細検索下位側のインスタンスを作成し、上位にセットする
				topItems.Child = new AdvSearchItems();

				// currentItems points at the new child; both createCurrentItem and
				// selectAdvSrchItems work on it.
				currentItems = topItems.Child;
				currentItems.Parent = topItems;

				createCurrentItem();

				setKindImg();

				Refresh();
			}
			catch (OneswingException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.Message), true);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// 詳細検索の項目を作成する
		/// </summary>
		private void createCurrentItem()
		{
			// idx is the row pitch, a label height plus 5, and the first child row starts one
			// pitch plus 5 down. With a label height of 12, idx is 17, three fields start at 22,
			// 39 and 56, and the panel height ends at 73.
			try
			{
				// Labelケタ送り分の幅、最上位のLabel+5分も足す
				int idx = topItems.Labels[0].Height + 5;

				// Label、ComboBox開始位置の設定
				int top = idx + 5;

				// 指定された件数分インスタンスを生成
				currentItems.Labels = new System.Windows.Forms.Label[mFukugouKensakuForm.Count];
				currentItems.Ctrls = new System.Windows.Forms.Control[mFukugouKensakuForm.Count];

				// contentNo is the index of the current content in cda.ContentsList; it is used to
				// read each field's reference file.
				int contentNo = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);

				for (int i = 0; i < mFukugouKensakuForm.Count; i++)
				{
					// Labelの作成
					LabelExtAdvSrch label = new LabelExtAdvSrch(mFukugouKensakuForm[i].Title, top);
					label.Enter += Viewer_Enter;
					currentItems.Labels[i] = label;

					// BUTTON fields become combos that open a menu of choices ending in a clear
					// entry. TEXTBOX fields become text boxes wired to the textBox_srchTxt key
					// handlers.
					if ("BUTTON".Equals(mFukugouKensakuForm[i].Type))
					{
						// ComboBoxの作成
						ComboBoxExtAdvSrch combo = new ComboBoxExtAdvSrch(MsgControl.getInstance().Get("INFO_UNSELECTION"), top, Width);
						// TabIndex 21 + i continues after the top combo's 20.
						combo.TabIndex = 21 + i;
						combo.BringToFront();
						combo.Attr = mFukugouKensakuForm[i].Attr;
						combo.Kf = mFukugouKensakuForm[i].KF;
						currentItems.Ctrls[i] = combo;
						combo.Click += button_advSrchItem_Click;
						combo.KeyDown += button_advSrchItem_KeyDown;
						combo.Enter += Viewer_Enter;
						combo.NotifyFocus += nofityFocus;
						combo.IsFocus += isFocusControl;

						// 入力項目の値を取得
						mFukugouKensakuRef = new List<CFukugouKensakuRef>();
						// mFukugouKensakuRef is replaced for each BUTTON field, so after the loop
						// it holds only the last such field's list.
						cda.ReadFukugouKensakuRef(contentNo, mFukugouKensakuForm[i].RefFile, mFukugouKensakuRef);

						new ToolTipExt(components, combo, "AdvSrchCombo");
						combo.ContextMenuStrip = setAdvSrchRefItem(mFukugouKensakuRef, combo, true);
					}
					else if ("TEXTBOX".Equals(mFukugouKensakuForm[i].Type))
					{
						// TextBoxの作成
						TextBoxExtAdvSrch txtBox = new TextBoxExtAdvSrch(top, Width);
						txtBox.TabIndex = 21 + i;
						txtBox.BringToFront();
						txtBox.Attr = mFukugouKensakuForm[i].Attr;
						txtBox.Kf = mFukugouKensakuForm[i].KF;
						currentItems.Ctrls[i] = txtBox;
						txtBox.KeyDown += textBox_srchTxt_KeyDown;
						txtBox.KeyUp += textBox_srchTxt_KeyUp;
						txtBox.Enter += Viewer_Enter;
						txtBox.NotifyFocus += nofityFocus;
						txtBox.IsFocus += isFocusControl;

						new ToolTipExt(components, txtBox, "AdvSrchText");
					}
					// Each field advances top by one row pitch, and the final value sizes the
					// panel.
					top += idx;
				}

				panel_detailSrch.Height = top;

				// Panelに表示項目を設定
				panel_detailSrch.Controls.AddRange(currentItems.Labels);
				panel_detailSrch.Controls.AddRange(currentItems.Ctrls);

				// 前後のTabオーダーの設定
				// 上位の項目設定
				button_fullText.TabNext = topItems.Ctrls[0];
				((ComboBoxExt)topItems.Ctrls[0]).TabNext = currentItems.Ctrls[0];

				// 0から最大-1 これで隣の項目(後ろに)を設定
				for (int i = 0; i < currentItems.Ctrls.Length - 1; i++)
				{
					// Forward links run from button_fullText to the top combo, then from Ctrls[0]
					// to the last control, then to button_rsltPrev. Only ComboBoxExt and
					// TextBoxExt controls receive a link.
					if (currentItems.Ctrls[i] is ComboBoxExt)
					{
						((ComboBoxExt)currentItems.Ctrls[i]).TabNext = currentItems.Ctrls[i + 1];
					}
					else if (currentItems.Ctrls[i] is TextBoxExt)
					{
						((TextBoxExt)currentItems.Ctrls[i]).TabNext = currentItems.Ctrls[i + 1];
					}
				}

				// 最後の項目の次を検索実行へ
				if (currentItems.Ctrls[currentItems.Ctrls.Length - 1] is ComboBoxExt)
				{
					((ComboBoxExt)currentItems.Ctrls[currentItems.Ctrls.Length - 1]).TabNext = button_rsltPrev;
				}
				else if (currentItems.Ctrls[currentItems.Ctrls.Length - 1] is TextBoxExt)
				{
					((TextBoxExt)currentItems.Ctrls[currentItems.Ctrls.Length - 1]).TabNext = button_rsltPrev;
				}

				// 前の項目設定(pre)
				((ComboBoxExt)topItems.Ctrls[0]).TabPrev = button_fullText;
				// Backward links mirror the forward chain, from the first child control back to
				// the top combo and from there to button_fullText.
				if (currentItems.Ctrls[0] is ComboBoxExt)
				{
					((ComboBoxExt)currentItems.Ctrls[0]).TabPrev = topItems.Ctrls[0];
				}
				else if (currentItems.Ctrls[0] is TextBoxExt)
				{
					((TextBoxExt)currentItems.Ctrls[0]).TabPrev = topItems.Ctrls[0];
				}

				// 検索項目の件数分ループしてで前の項目を設定
				for (int i = 1; i < currentItems.Ctrls.Length; i++)
				{
					if (currentItems.Ctrls[i] is ComboBoxExt)
					{
						((ComboBoxExt)currentItems.Ctrls[i]).TabPrev = currentItems.Ctrls[i - 1];
					}
					else if (currentItems.Ctrls[i] is TextBoxExt)
					{
						((TextBoxExt)currentItems.Ctrls[i]).TabPrev = currentItems.Ctrls[i - 1];
					}
				}

				// This closes the chain from button_rsltPrev back to the last field; advSrchTerm
				// undoes it together with button_fullText's link.
				button_rsltPrev.TabPrev = currentItems.Ctrls[currentItems.Ctrls.Length - 1];
			}
			catch (OneswingException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (BadContentException ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.ErrCode), true);
			}
			catch (Exception ex)
			{
				errorLogic(MsgControl.getInstance().Get("ERR_DETAIL_SEARCH", ex.Message), true);
			}
		}

		/// <summary>
		/// 詳細項目のコンボの項目を設定する
		/// </summary>
		/// <param name="refList"></param>
		/// <param name="parent"></param>
		/// <param name="isSetClear"></param>
		/// <returns></returns>
		private ContextMenuStrip setAdvSrchRefItem(List<CFukugouKensakuRef> refList, Control parent, bool isSetClear)
		{
			// Returns null when refList is null, which leaves the combo without a menu.
			ContextMenuStripExt advSrchRefCms = null;
			// idx and the later contentsIndex come from the same lookup: the current content's
			// index, used for submenu reference files and image paths.
			int idx = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
			if (refList != null)
			{
				advSrchRefCms = new ContextMenuStripExt();
				advSrchRefCms.Renderer = new CustomProfessionalRenderer();

				for (int index = 0; index < refList.Count; index++)
				{
					ToolStripMenuItemExt menuItem = new ToolStripMenuItemExt();

					string aPath = refList[index].DispTitle;
					// A display title containing ".gif" is an image reference. It is normalised
					// and converted into an image path for the current content, which is stored in
					// GaijiTag and shown in place of the text once chosen.
					if (aPath.Contains(".gif"))
					{
						// GAIJI対応
						aPath = cda.NormalizePathString(aPath);
						int contentsIndex = SearchCondControl.getIndexFromOswName(cda.ContentsList, srchInfo.OswFileName);
						string contentsPath = cda.ContentsList[contentsIndex].getPath();
						menuItem.GaijiTag = cda.ConvImagePath(aPath, cda.GetContentNo(contentsPath));
					}

					menuItem.ParentCtrl = parent;
					menuItem.Text = refList[index].DispTitle;
					menuItem.KeyWord = refList[index].KeyWord;
					// Tag is the entry's index within its own menu level; only the clear entry
					// uses -1.
					menuItem.Tag = index;

					// Entries with no RefFile are leaves that can be checked and chosen. Entries
					// with a RefFile get a submenu read from that file, built recursively without
					// a clear entry, so the nesting follows the reference files' own links.
					if (string.IsNullOrEmpty(refList[index].RefFile))
					{
						menuItem.CheckOnClick = true;
						menuItem.Click += advSrch_item_Click;
					}
					else
					{
						List<CFukugouKensakuRef> subRefList = new List<CFukugouKensakuRef>();
						cda.ReadFukugouKensakuRef(idx, refList[index].RefFile, subRefList);
						menuItem.DropDown = setAdvSrchRefItem(subRefList, parent, false);
					}
					advSrchRefCms.Items.Add(menuItem);
				}
				// Only a combo's top menu gets the clear entry. It has no CheckOnClick, so
				// advSrch_item_Click always sees it unchecked and resets the combo.
				if (isSetClear)
				{
					ToolStripMenuItemExt clearMenu = new ToolStripMenuItemExt();
					clearMenu.ParentCtrl = parent;
					clearMenu.Text = MsgControl.getInstance().Get("INFO_SELECT_ITEM_CLEAR");
					clearMenu.Tag = -1;
					advSrchRefCms.Items.Add(clearMenu);
					clearMenu.Click += advSrch_item_Click;
				}
			}
			return advSrchRefCms;
		}

		/// <summary>
		/// 詳細検索の項目をクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void advSrch_item_Click(object sender, EventArgs e)
		{
			ToolStripMenuItemExt menu = (ToolStripMenuItemExt)sender;
			// CheckOnClick has already toggled Checked when Click fires, so checkFlag holds the
			// entry's new state. It is saved because clearAllCheck unchecks everything, including
			// this entry.
			bool checkFlag = menu.Checked;

			ComboBoxExtAdvSrch combo = ((ComboBoxExtAdvSrch)menu.ParentCtrl);
			clearAllCheck(combo.ContextMenuStrip.Items);
			menu.Checked = checkFlag;

			string text = "";
			// A checked leaf selects its keyword. Clicking the checked entry again unchecks it;
			// that, or choosing the clear entry (Tag -1), resets the combo to the unselected text
			// and an empty KeyWord.
			if (menu.Checked && ((int)menu.Tag != -1))
			{
				if (string.IsNullOrEmpty(menu.GaijiTag))
				{
					text = menu.Text;
				}
				else
				{
					text = menu.GaijiTag;
				}
				combo.KeyWord = menu.KeyWord;
			}
			else
			{
				text = MsgControl.getInstance().Get("INFO_UNSELECTION");
				combo.KeyWord = "";
			}

			// The combo always holds a single item, the current choice, and selecting it makes it
			// the displayed text.
			combo.Items.Clear();
			combo.Items.Add(text);
			combo.SelectedIndex = 0;
		}

		/// <summary>
		/// 全CheckOnClickをクリアする
		/// </summary>
		/// <param name="items"></param>
		private void clearAllCheck(ToolStripItemCollection items)
		{
			if (items != null)
			{
				// Recurses through every submenu; each item at any depth must be a
				// ToolStripMenuItemExt for the foreach cast to succeed.
				foreach (ToolStripMenuItemExt item in items)
				{
					// その他選択を含むすべてを未選択にする
					item.Checked = false;
					if (item.DropDownItems != null)
					{
						clearAllCheck(item.DropDownItems);
					}
				}
			}
		}

		/// <summary>
		/// 各単語のドロップダウンを表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_advSrchItem_Click(object sender, EventArgs e)
		{
			// The control's Location is relative to panel_detailSrch, its container, so the point
			// just below its bottom edge is converted from panel to screen coordinates. For
			// example, a control at (10, 40) that is 20 high opens its menu at panel point (10,
			// 60).
			Point p = ((Control)sender).Location;
			p.Y = p.Y + ((Control)sender).Height;
			ContextMenuStripExt cms = (ContextMenuStripExt)((Control)sender).ContextMenuStrip;
			cms.Show(panel_detailSrch.PointToScreen(p));
			cms.Focus();
		}

		/// <summary>
		/// 単語のドロップダウンを表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_advSrchItem_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Enter opens the same menu as a click; all other keys are ignored.
				case Keys.Return:
					button_advSrchItem_Click(sender, EventArgs.Empty);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// インクリメンタルサーチを実行する
		/// </summary>
		private void IncrimetalSearch()
		{
			// 現在テキストボックスに入力されている文字列を取得
			if (!isIncremental())
			{
				return;
			}

			// Reads the IME composition string, the text still being converted, which is not yet
			// part of textBox_srchTxt.Text.
			StringBuilder valu = new StringBuilder(textBox_srchTxt.MaxLength);
			IntPtr hImc = ImmGetContext(textBox_srchTxt.Handle);

			// The returned length is halved, treating it as a byte count of two-byte characters,
			// to get the character count for Substring.
			int compLength = ImmGetCompositionString(hImc, GCS_COMPSTR, valu, valu.Capacity);
			ImmReleaseContext(Handle, hImc);

			// テキストの取得
			String txt = valu.ToString().Substring(0, compLength / 2);

			string srchWord;

			// Without a composition, the box text is used as is. Otherwise the composition
			// replaces the current selection at the caret: text "abcd" with SelectionStart 2,
			// SelectionLength 1 and composition "X" gives "abXd".
			if ("".Equals(txt))
			{
				srchWord = textBox_srchTxt.Text;
			}
			else
			{
				// 変換中の文字列を入力位置に差し込む
				srchWord = textBox_srchTxt.Text.Substring(0, textBox_srchTxt.SelectionStart) +
								txt + textBox_srchTxt.Text.Substring(textBox_srchTxt.SelectionStart + textBox_srchTxt.SelectionLength);
			}
			srchWord = trimSpace(srchWord);

			// 入力テキストがからの場合は表示をクリアしておく
			if (string.IsNullOrEmpty(srchWord))
			{
				searchResClear(true);
			}
			// 直前の単語と同じ場合は何もしない
			if (prevIncrSrchWord != null && prevIncrSrchWord.Equals(srchWord))
			{
				return;
			}

			// The word is recorded before searching, so repeated calls with unchanged text run the
			// search only once.
			prevIncrSrchWord = srchWord;
			search(srchWord, false, false);

			return;
		}

		/// <summary>
		/// 本文検索の本文項目を取得し画面へ本文を展開する
		/// </summary>
		/// <param name="isNext"></param>
		/// <param name="isExpansion"></param>
		/// <returns></returns>
		private bool getItem(bool isNext, bool isExpansion)
		{
			// 戻りの初期値
			bool retVal = false;

			try
			{
				// Navigation works only when the current page is body text with both a FileID and
				// an Anchor; any other state returns false.
				if (curInfo != null && !string.IsNullOrEmpty(curInfo.SubDir))
				{
					if (CDicAccess.DIRNAME_HONMON.Equals(curInfo.SubDir))
					{
						if (!string.IsNullOrEmpty(curInfo.FileID) && !string.IsNullOrEmpty(curInfo.Anchor))
						{
							string nextFileID = "";
							string nextAnchor = "";
							if (isNext)
							{
								cda.GetNextItem(curInfo.FileID,
												curInfo.Anchor,
												curInfo.ContentNo,
												ref nextFileID,
												ref nextAnchor);
							}
							else
							{
								cda.GetPrevItem(curInfo.FileID,
												curInfo.Anchor,
												curInfo.ContentNo,
												ref nextFileID,
												ref nextAnchor);
							}

							if (!string.IsNullOrEmpty(nextFileID) && !string.IsNullOrEmpty(nextAnchor))
							{
								// With isExpansion false nothing is displayed, so the call only
								// reports whether a next or previous item exists.
								if (isExpansion)
								{
									viewHonmon(nextFileID, nextAnchor, curInfo.ContentNo);
								}
								retVal = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure in the lookup or the display is reported as false.
				_ = ex.Message;
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// 全角スペースを半角スペースに変換する
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private string trimSpace(string text)
		{
			// Null and empty text are returned unchanged.
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			// trimより適切と考えられる
			text = text.Replace('\u3000', ' ');
			text = text.Replace('\t', ' ');
			text = text.Replace("\r\n", "");
			text = text.Trim();
			return text;
		}

		/// <summary>
		/// 文字列内に半角スペースを含む場合はtrueを返す
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private bool isExistSpace(string text)
		{
			bool retS = false;
			// Only the half-width space U+0020 counts, and text must not be null.
			if (text.IndexOf(' ') != -1)
			{
				retS = true;
			}
			return retS;
		}

		#region Event Logic

		/// <summary>
		/// エレメントのドラッグを抑止する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Element_Drag(object sender, HtmlElementEventArgs e)
		{
			// ドラック動作をさせないようにする
			SendKeys.Send("{ESC}");
		}

		#endregion Event Logic

		#region Common Logic
		/// <summary>
		/// 無効化処理
		/// </summary>
		private void disableControls()
		{
			// インクリメンタルサーチが有効な場合(全文サーチと目次検索)
			// かつキーワード履歴検索以外(onswing v2新規仕様)
			// かつ結果絞込以外(onswing v2新規仕様)
			// 上記以外の場合は、無効化処理メッセージを表示
			if (isIncremental() && !isKeyWordHistSrch && !isExecRsltNext)
			{
				return;
			}
			// The overlay window takes the form's bounds so it covers the whole form while it is
			// shown.
			if (invisibleWindow.Visible == false)
			{
				invisibleWindow.Bounds = Bounds;
				invisibleWindow.Show(this);
			}
			// Centres the window on the form. With the form at Left 100 and Width 800 and a window
			// 200 wide, Left becomes (800 - 200) / 2 + 100 = 400; Top is found the same way.
			if (searchingWindow.Visible == false)
			{
				// フォームの左上端の計算
				searchingWindow.Top = (Height - searchingWindow.Height) / 2 + Top;
				searchingWindow.Left = (Width - searchingWindow.Width) / 2 + Left;
				searchingWindow.Show(this);
				searchingWindow.BringToFront();
			}
			// プログレスバーの表示
			progressBar_find.Visible = true;
		}

		/// <summary>
		/// 有効化処理
		/// </summary>
		private void enableControls()
		{
			// When isExecRsltNext is set, the overlays and progress bar are left as they are;
			// isExecHistory is cleared either way.
			if (!isExecRsltNext)
			{
				Activate();
				// 不可視ウインドウを非表示
				invisibleWindow.Hide();
				// 検索中を非表示
				searchingWindow.Hide();
				// プログレスバーの非表示
				progressBar_find.Visible = false;
			}

			if (isExecHistory)
			{
				isExecHistory = false;
			}
		}

		/// <summary>
		/// インクリメンタルサーチ実行の可否
		/// </summary>
		/// <returns></returns>
		private bool isIncremental()
		{
			bool retS = false;
			// インクリメンタルサーチがチェックされ、検索条件が0、かつ対象コンテンツが1件の場合に実行できる
			if (check_incrSrch.Checked && (srchInfo.SrchCond == 0) && (srchInfo.SrchOswNameList.Count == 1))
			{
				retS = true;
			}
			return retS;
		}

		/// <summary>
		/// 本文検索でキー含むを判定する
		/// </summary>
		/// <param name="keyWord"></param>
		/// <param name="title"></param>
		/// <returns></returns>
		private bool isExistKeyWord(string keyWord, TJetKWTitle title)
		{
			bool retVal = false;

			// 本文HTMLの展開
			CWebParameter webParam = new CWebParameter();
			webParam.FileID = title.FileID;
			webParam.Anchor = title.Anchor;
			webParam.ContentNo = title.ContentNo;
			// The body HTML is expanded for the title with the keyword passed along, then reduced
			// to plain text for the check.
			string srchHtml = cda.ExpansionHtml(webParam, keyWord);

			// タグを除去する処理
			Regex r = new Regex("<.*?>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// The lazy pattern with Singleline removes each tag separately, including tags that
			// span lines. Line breaks are then dropped so a keyword split across lines still
			// matches: "<b>ab</b>\r\ncd" becomes "abcd", which contains "bc".
			srchHtml = r.Replace(srchHtml, "");
			// 改行を除去
			srchHtml = srchHtml.Replace("\r", "");
			srchHtml = srchHtml.Replace("\n", "");

			if (!string.IsNullOrEmpty(srchHtml))
			{
				// Contains is an ordinal, case-sensitive comparison.
				if (srchHtml.Contains(keyWord))
				{
					retVal = true;
				}
			}
			return retVal;
		}
		#endregion Common Logic
	}
}
