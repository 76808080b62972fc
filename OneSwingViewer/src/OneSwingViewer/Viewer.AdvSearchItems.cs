/*
 * Represents one level of the detailed-search form as a node in a chain of levels. Each node links
 * upward through Parent and downward through Child, and holds the labels and input controls built
 * for that level. switchVisible shows or hides every label and control of the node. release walks
 * down the Child links so the deepest level is released first and this node last.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using System.Security.Principal;

using JETKW_NAME_SPACE;

using JetKWLib;
using System.Security;

namespace OneSwingViewer
{
	/// <summary>
	/// Viewerクラスの実装
	/// </summary>
	public partial class Viewer : Form
	{
		public partial class AdvSearchItems
		{
			/// <summary>
			/// parent and child link the levels: the top level is never given a parent, and the
			/// bottom level has no child.
			/// </summary>
			private AdvSearchItems parent;
			private AdvSearchItems child;
			private string childVal;
			private int parentIndex;

			/// <summary>
			/// The form's builder fills labels and ctrls in parallel, with labels[i] captioning
			/// ctrls[i]. Either array stays null while the level has not been built.
			/// </summary>
			private Label[] labels;
			private Control[] ctrls;

			/// <summary>
			/// 一つ上の項目を取得・設定する
			/// </summary>
			public AdvSearchItems Parent
			{
				get
				{
					return parent;
				}
				set
				{
					parent = value;
				}
			}

			/// <summary>
			/// 一つ下の項目を取得・設定する
			/// </summary>
			public AdvSearchItems Child
			{
				get
				{
					return child;
				}
				set
				{
					child = value;
				}
			}

			/// <summary>
			/// 子要素へ設定されている値
			/// </summary>
			public string ChildVal
			{
				get
				{
					return childVal;
				}
				set
				{
					childVal = value;
				}
			}

			/// <summary>
			/// 上位要素のインデックス
			/// </summary>
			public int ParentIndex
			{
				get
				{
					return parentIndex;
				}
				set
				{
					parentIndex = value;
				}
			}

			/// <summary>
			/// ラベルを取得・設定する
			/// </summary>
			public Label[] Labels
			{
				get
				{
					return labels;
				}
				set
				{
					labels = value;
				}
			}

			/// <summary>
			/// 入力項目を取得・設定する
			/// </summary>
			public Control[] Ctrls
			{
				get
				{
					return ctrls;
				}
				set
				{
					ctrls = value;
				}
			}

			/// <summary>
			/// 入力項目／ラベルの表示／非表示を切り替える
			/// </summary>
			/// <param name="isVisible"></param>
			public void switchVisible(bool isVisible)
			{
				if (labels != null)
				{
					for (int i = 0; i < labels.Length; i++)
					{
						// Entries that are null, disposed or being disposed are skipped, so the
						// node can still be toggled after some of its controls were torn down.
						if (labels[i] != null && !labels[i].IsDisposed && !labels[i].Disposing)
						{
							labels[i].Visible = isVisible;
						}
					}
				}
				if (ctrls != null)
				{
					for (int i = 0; i < ctrls.Length; i++)
					{
						if (ctrls[i] != null && !ctrls[i].IsDisposed && !ctrls[i].Disposing)
						{
							ctrls[i].Visible = isVisible;
						}
					}
				}
			}

			/// <summary>
			/// 再帰的に詳細検索項目を破棄する
			/// </summary>
			/// <param name="parentCtrl"></param>
			public void release(Control parentCtrl)
			{
				// The recursion comes first, so a child's controls are released before this
				// level's own.
				if (child != null)
				{
					child.release(parentCtrl);
				}
				releaseControl(parentCtrl);
			}
		}
	}
}
