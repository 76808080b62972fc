/*
 * A CheckBox whose Tab, Shift+Tab, Right and Left keys move focus along owner-set links (TabNext,
 * TabPrev, KeyRight, KeyLeft) instead of the form's own navigation. ProcessCmdKey maps those keys
 * to next, prev, right and left, and each of these calls the linked control's matching focus
 * method. A hidden or disabled target passes the request on along its own link. Hiding or
 * disabling this box while the IsFocus callback reports it focused sends focus forward, and each
 * focus gain is reported through NotifyFocus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace OneSwingViewer
{
	public class CheckBoxExt : CheckBox
	{
		private const int WM_KEYDOWN = 0x100;		// キーダウン
		private const int WM_SYSKEYDOWN = 0x0104;	// キーダウン


		/// <summary>
		/// Link targets for each key. When a target is null or is not one of the types tested in
		/// next, prev, right or left, that key moves focus nowhere but is still consumed.
		/// </summary>
		private Control tabNext;
		private Control tabPrev;
		private Control keyRight;
		private Control keyLeft;

		// this を通知するイベントハンドラ
		private SetControlEventHandler notifyFocus;

		// このチェックボックスがフォーカスを持っているかを調べる
		private IsFocusControlHandler isFocus;

		// focusNextControl が次のコントロールへ要求を渡している最中か
		private bool isWalkingNext;

		public CheckBoxExt()
		{
			this.GotFocus += new EventHandler(this.gotFocus);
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

		public Control KeyRight
		{
			get { return keyRight; }
			set { keyRight = value; }
		}

		public Control KeyLeft
		{
			get { return keyLeft; }
			set { keyLeft = value; }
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
			// ForeColor is set and focus handed on before base raises EnabledChanged, so
			// EnabledChanged subscribers run after both.
			if (this.Enabled == true)
			{
				this.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.ForeColor = Color.LightSkyBlue;
				// Only a box that IsFocus reports as focused hands focus on; with no callback set,
				// disabling leaves focus where it is.
				if (isFocus != null && isFocus.Invoke(this))
				{
					next();
				}
			}

			base.OnEnabledChanged(e);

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
			// Starts true so keys handled below are reported as consumed and skip the form's
			// default processing; only the default branch asks base.
			bool ret = true;

			// キーダウン？
			if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
			{
				switch (keyData)
				{
					// Up and Down return true without reaching base or a link, so the form's
					// arrow-key navigation does not run for them.
					case Keys.Up: // 拘束したくないキーイベントがあれば return してください。
					case Keys.Down: // 拘束したくないキーイベントがあれば return してください。
						break;

					case Keys.Tab:
						next();
						break;

					case Keys.Shift | Keys.Tab:
						prev();
						break;


					case Keys.Right:
						right();
						break;
						
					case Keys.Left:
						left();
						break;
						
					default: // 親クラスだけが解釈してよい権限を持っているキーイベントは親クラスに任せる。
						ret = base.ProcessCmdKey(ref msg, keyData);
						break;
				}
			}
			return ret;
		}

		protected void next()
		{
			// Type tests run in order and the first match wins; the target's focusNextControl
			// either focuses it or forwards further along its own TabNext.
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

		protected void right()
		{
			if (keyRight is ButtonBase)
			{
				(keyRight as ButtonBase).focusRightControl();
			}
			else if (keyRight is CheckBoxExt)
			{
				(keyRight as CheckBoxExt).focusRightControl();
			}
		}

		protected void left()
		{
			if (keyLeft is ButtonBase)
			{
				(keyLeft as ButtonBase).focusLeftControl();
			}
			else if (keyLeft is CheckBoxExt)
			{
				(keyLeft as CheckBoxExt).focusLeftControl();
			}
		}

		public void focusNextControl()
		{
			// Example: A (hidden) links to B, another CheckBoxExt that is disabled and links back
			// to A. A sets its flag and calls B, B forwards to A, A sees the flag and stops, and
			// the finally blocks clear both flags.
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
			// Same Visible and Enabled test, but the request is forwarded along TabPrev without
			// the isWalkingNext check.
			if (this.Visible == true && this.Enabled == true)
			{
				this.Focus();
			}
			else
			{
				prev();
			}
		}

		public void focusRightControl()
		{
			if (this.Visible == true && this.Enabled == true)
			{
				this.Focus();
			}
			else
			{
				right();
			}
		}

		public void focusLeftControl()
		{
			if (this.Visible == true && this.Enabled == true)
			{
				this.Focus();
			}
			else
			{
				left();
			}
		}

	}
}
