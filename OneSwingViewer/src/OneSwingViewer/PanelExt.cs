/*
 * Panel that only stores two values for other code to read, an initial-display flag and a group
 * number, and adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// パネルコントローラ
    /// </summary>
    public class PanelExt : Panel
    {

        /// <summary>初期表示フラグ</summary>
        private bool isShowDefault = false;


        /// <summary>パネルグループ番号</summary>
        private int grpIndex = 0;

        /// <summary>
        /// 初期表示フラグ
        /// </summary>
        public bool IsShowDefault
        {
            get { return isShowDefault; }
            set { this.isShowDefault = value; }
        }


        /// <summary>
        /// パネルグループ番号
        /// </summary>
        public int GrpIndex
        {
            // Any int is accepted, including zero (the default) and negative values; no range is
            // checked.
            get { return grpIndex; }
            set { this.grpIndex = value; }
        }

    }
}
