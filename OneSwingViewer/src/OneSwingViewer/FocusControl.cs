/*
 * A non-selectable control that remembers the last control passed to setFocusControl, can take
 * focus itself through escapeFocus, and gives focus back to the remembered control through
 * restoreFocus unless that control is disposed or being disposed.
 */
using System.Windows.Forms;

namespace OneSwingViewer
{
	public class FocusControl : Control
	{
		Control ctrl;

		public FocusControl()
		{
			this.TabStop = false;
			this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
		}

		// フォーカスを持つコントロールを設定
		public void setFocusControl(Control current)
		{
			if (current != null) ctrl = current;
		}

		// 指定のコントロールがフォーカスを持つかどうかを返す
		public bool isCurrentControl(Control target)
		{
			bool result = false;
			// This is a reference test; before any control is recorded, a null target returns
			// true.
			if (target == this.ctrl)
			{
				result = true;
			}
			return result;
		}

		// このコントロールにフォーカスを挿げ替える
		public void escapeFocus()
		{
			this.Focus();
		}

		// フォーカスを持つコントロール復元
		public void restoreFocus()
		{
			if(ctrl != null && !ctrl.IsDisposed && !ctrl.Disposing)
			{
				ctrl.Focus();
			}
		}
	}
}
