using System.Drawing;
using System.Windows.Forms;
using System.Media;
using JetKWLib;

namespace OneSwingViewer
{
	/// <summary>
	/// 内容を HtmlDrawer で描画する PictureBox コントロール
	/// </summary>
	public class PictureBoxExt : PictureBox
	{
		// 描画に使うフォント
		Font font = new Font("ＭＳ ゴシック", 16f, FontStyle.Regular, GraphicsUnit.Pixel);

		// PictureBox が持つ画像のパス
		string fullPath = "";
		/// <summary>
		/// The markup text drawn by OnPaint, despite the name. It does not repaint when set; call
		/// Invalidate to show a change.
		/// </summary>
		public string FullPath
		{
			get{return fullPath;}
			set
			{
				fullPath = value;
			}
		}

		// リンクデータのパス
		string originalPath = "";
		public string OriginalPath
		{
			get{return originalPath;}
			set
			{
				originalPath = value;
			}
		}

		public PictureBoxExt()
		{
		}

		/// <summary>
		/// 常に内容を描画
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// ボーダーの部分とかぶるので、補正
			Rectangle rect = this.ClientRectangle;
			// The client rectangle is shifted down 3 pixels so the text does not overlap the border.
			// During a partial repaint this rectangle is still the whole client area.
			rect.Y += 3;

			// A new drawer and brush are created on every paint.
			new HtmlDrawer().DrawHtml(fullPath, font, rect, pe.Graphics, new SolidBrush(SystemColors.WindowText), StringFormat.GenericDefault);

		}

	}

}
