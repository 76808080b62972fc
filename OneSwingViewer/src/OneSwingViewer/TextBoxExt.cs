/*
 * A TextBox whose Tab and Shift+Tab move focus to owner-set TabNext and TabPrev targets; a hidden
 * or disabled target passes the request on along its own link. Other keys, arrows included, go to
 * base processing, and Enter and Escape are dropped from key-press input. Disabling or hiding the
 * box while the IsFocus callback reports it focused sends focus forward, and each focus gain is
 * reported through NotifyFocus. IsShowDefault and GrpIndex are only stored here for callers.
 */
using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
	public class TextBoxExt : TextBox
	{
		private const int WM_KEYDOWN  = 0x100;		// キーダウン
		private const int WM_SYSKEYDOWN = 0x0104;	// キーダウン


		// 初期値が入っている場合はtrue
		private bool isShowDefault = false;

		/// <summary>
		/// グループのインデックス
		/// </summary>
		private int grpIndex;

		Control tabNext;
		Control tabPrev;

		// this を通知するイベントハンドラ
		private SetControlEventHandler notifyFocus;

		// このテキストボックスがフォーカスを持っているかを調べる
		private IsFocusControlHandler isFocus;

		// focusNextControl が次のコントロールへ要求を渡している最中か
		private bool isWalkingNext;

		public TextBoxExt()
		{
			this.GotFocus += new EventHandler(this.gotFocus);
		}

		/// <summary>
		/// 初期値が入っている場合はtrue
		/// </summary>
		public bool IsShowDefault
		{
			get { return isShowDefault; }
			set { isShowDefault = value; }
		}

		/// <summary>
		/// グループのインデックス
		/// </summary>
		public int GrpIndex
		{
			get { return grpIndex; }
			set { grpIndex = value; }
		}

		public Control TabNext
		{
			get { return tabNext; }
			set { tabNext = value; }
		}

		public Control TabPrev
		{
			get { return tabPrev; }
			set { tabPrev = value; }
		}

		public SetControlEventHandler NotifyFocus
		{
			get { return notifyFocus; }
			set { notifyFocus = value; }
		}

		public IsFocusControlHandler IsFocus
		{
			get { return isFocus; }
			set { isFocus = value; }
		}

		/// <summary>
		/// Fires for every focus gain, whether it comes from a click, from focusNextControl or from
		/// focusPrevControl, so the callback tracks each one.
		/// </summary>
		private void gotFocus(Object sender, EventArgs e)
		{
			if (notifyFocus != null)
			{
				notifyFocus.Invoke(this);
			}
		}

		/// <summary>
		/// コントロールの使用可能プロパティが変更されたときに発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnabledChanged(EventArgs e)
		{
			// base runs first, so EnabledChanged subscribers see the change before focus is handed
			// on; with no IsFocus callback the box never moves focus itself.
			base.OnEnabledChanged(e);

			if (this.Enabled == false && isFocus != null && isFocus.Invoke(this))
			{
				next();
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (this.Visible == false && isFocus != null && isFocus.Invoke(this))
			{
				next();
			}
		}

		/// <summary>
		/// キーイベントの処理
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Stays true for Tab and Shift+Tab, marking them consumed so the form's own tab order
			// is skipped; with no matching link the key moves focus nowhere.
			bool ret = true;

			// キーダウン？
			if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
			{
				switch (keyData)
				{
					case Keys.Tab:
						next();
						break;

					case Keys.Shift | Keys.Tab:
						prev();
						break;

					default: // 親クラスだけが解釈してよい権限を持っているキーイベントは親クラスに任せる。
						ret = base.ProcessCmdKey(ref msg, keyData);
						break;
				}
			}
			return ret;
		}


		/***********************************
		 * キーイベント
		 * 
		 * Enter と ESC は入力として受け取らない（警告音を鳴らさない）。
		 * ************************/

		protected override void OnKeyPress(KeyPressEventArgs e) {
		    
			// Enter と ESC の入力を受け取らない
			if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
                e.Handled = true;
		    
		    // e.Handled is set before base runs, so KeyPress subscribers see Enter and Escape
		    // already marked handled and the box does not insert them.
		    base.OnKeyPress(e);
		}



		protected void next()
		{
			// The first matching type wins; each target's own focus method decides whether it
			// takes focus or forwards.
			if (tabNext is ButtonBase)
			{
				(tabNext as ButtonBase).focusNextControl();
			}
			else if (tabNext is TextBoxExt)
			{
				(tabNext as TextBoxExt).focusNextControl();
			}
			else if (tabNext is ListViewExt)
			{
				(tabNext as ListViewExt).focusNextControl();
			}
			else if (tabNext is WebBrowserExt)
			{
				(tabNext as WebBrowserExt).focusNextControl();
			}
			else if (tabNext is CheckBoxExt)
			{
				(tabNext as CheckBoxExt).focusNextControl();
			}
			else if (tabNext is ComboBoxExt)
			{
				(tabNext as ComboBoxExt).focusNextControl();
			}
			else if (tabNext is TabControlExt)
			{
				(tabNext as TabControlExt).focusNextControl();
			}
		}

		protected void prev()
		{
			if (tabPrev is ButtonBase)
			{
				(tabPrev as ButtonBase).focusPrevControl();
			}
			else if (tabPrev is TextBoxExt)
			{
				(tabPrev as TextBoxExt).focusPrevControl();
			}
			else if (tabPrev is ListViewExt)
			{
				(tabPrev as ListViewExt).focusPrevControl();
			}
			else if (tabPrev is WebBrowserExt)
			{
				(tabPrev as WebBrowserExt).focusPrevControl();
			}
			else if (tabPrev is CheckBoxExt)
			{
				(tabPrev as CheckBoxExt).focusPrevControl();
			}
			else if (tabPrev is ComboBoxExt)
			{
				(tabPrev as ComboBoxExt).focusPrevControl();
			}
			else if (tabPrev is TabControlExt)
			{
				(tabPrev as TabControlExt).focusPrevControl();
			}
		}

		/// <summary>
		/// Hidden or disabled boxes forward the move. Moving forward, a request that returns to a
		/// box already passing it on stops there; moving back, a closed chain of unfocusable
		/// controls recurses without end.
		/// </summary>
		public void focusNextControl()
		{
			// Example: this box is disabled and its TabNext is a hidden ComboBoxExt pointing back
			// here. The flag goes up, the combo box forwards back, this call sees the flag and
			// returns, and finally clears the flag.
			if (this.Visible == true && this.Enabled == true)
			{
				this.Focus();
			}
			else if (!isWalkingNext)
			{
				isWalkingNext = true;
				try
				{
					next();
				}
				finally
				{
					isWalkingNext = false;
				}
			}
		}

		public void focusPrevControl()
		{
			// Forwards along TabPrev each time the box can't take focus, without the isWalkingNext
			// check.
			if (this.Visible == true && this.Enabled == true)
			{
				this.Focus();
			}
			else
			{
				prev();
			}
		}
	}
}
