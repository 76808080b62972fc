/*
 * A ComboBox whose Tab and Shift+Tab move focus to owner-set TabNext and TabPrev targets, using
 * the same forwarding scheme as the other extended controls: a hidden or disabled target passes
 * the request on along its own link. Disabling or hiding the box while the IsFocus callback
 * reports it focused sends focus forward, and each focus gain is reported through NotifyFocus.
 */
using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
	public class ComboBoxExt : ComboBox
	{
		private const int WM_KEYDOWN  = 0x100;		// キーダウン
		private const int WM_SYSKEYDOWN = 0x0104;	// キーダウン

		Control tabNext;
		Control tabPrev;

		// this を通知するイベントハンドラ
		private SetControlEventHandler notifyFocus;

		// このコンボボックスがフォーカスを持っているかを調べる
		private IsFocusControlHandler isFocus;

		// focusNextControl が次のコントロールへ要求を渡している最中か
		private bool isWalkingNext;

		public ComboBoxExt()
		{
			GotFocus += new EventHandler(this.gotFocus);
		}

		private void gotFocus(Object sender, EventArgs e)
		{
			if (notifyFocus != null)
			{
				notifyFocus.Invoke(this);
			}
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
		/// コントロールの使用可能プロパティが変更されたときに発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnabledChanged(EventArgs e)
		{
			// base runs first, so EnabledChanged subscribers see the change before focus is handed
			// on.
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
			// true reports the keys handled here as consumed; only the default branch asks base.
			bool ret = true;

			// キーダウン？
			if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
			{
				switch (keyData)
				{
					// Returning true stops Up and Down from reaching the combo box itself, so they
					// do not change the selected item.
					case Keys.Up: // 拘束したくないキーイベントがあれば return してください。
					case Keys.Down: // 拘束したくないキーイベントがあれば return してください。
						break;

					case Keys.Tab:
						next();
						break;

					case Keys.Shift | Keys.Tab:
						prev();
						break;

					// Right shares the default branch, so base gets it and the arrow keeps its
					// normal combo box behaviour; Left reaches default too.
					case Keys.Right:
					default: // 親クラスだけが解釈してよい権限を持っているキーイベントは親クラスに任せる。
						ret = base.ProcessCmdKey(ref msg, keyData);
						break;
				}
			}
			return ret;
		}


		protected void next()
		{
			// The first matching type wins; a null or unlisted target makes Tab move focus
			// nowhere, while the key is still consumed.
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
		/// Hidden or disabled controls pass the request along the chain. Moving forward, a
		/// request that returns to a control already passing it on stops there; moving back, a
		/// closed chain made entirely of unfocusable controls recurses without end.
		/// </summary>
		public void focusNextControl()
		{
			// Example: this box is hidden and its TabNext is a disabled TextBoxExt whose TabNext
			// is this box. The flag is set, the text box forwards back, the flag stops the walk,
			// and finally clears it even if a call throws.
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
			// Forwards along TabPrev whenever this box can't take focus, without the isWalkingNext
			// check used going forward.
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
