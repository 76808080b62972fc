using System.ComponentModel;
using System.Windows.Forms;

namespace OneSwingViewer
{
	/// <summary>
	/// [ 機能 ]
	///	操作しているコントロールに対するツールチップを表示する
	/// 
	/// [ 原理 ]
	/// ・表示しているコントロールのヘルプを辞書から取得し表示する
	/// ・tips は辞書名＋_TIPS で登録してある
	/// </summary>
	public class ToolTipExt : ToolTip
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cont">IContainer</param>
		/// <param name="ctrl">対象コントロール</param>
		public ToolTipExt(IContainer cont, Control ctrl, string ctrlName) : base(cont)
		{
			// Tips appear after 1 second, appear again after 1 second, and stay for 10 seconds.
			// ShowAlways shows them even when the form is inactive.
			this.InitialDelay = 1000;
			this.ReshowDelay = 1000;
			this.AutoPopDelay = 10000;
			this.ShowAlways = true;
			// The tip text is looked up under the key ctrlName + "_TIPS"; for example, "Search"
			// becomes "Search_TIPS".
			this.SetToolTip(ctrl, MsgControl.getInstance().Get(ctrlName + "_TIPS"));
		}
	}


	public class ToolTipExtAdvSrch : ToolTip
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cont">IContainer</param>
		/// <param name="ctrl">対象コントロール</param>
		public ToolTipExtAdvSrch(IContainer cont, Control ctrl, string tips) : base(cont)
		{
			this.InitialDelay = 1000;
			this.ReshowDelay = 1000;
			this.AutoPopDelay = 10000;
			this.ShowAlways = true;
			// Unlike ToolTipExt, the text is passed in directly instead of being looked up.
			this.SetToolTip(ctrl, tips);
		}
	}

}
