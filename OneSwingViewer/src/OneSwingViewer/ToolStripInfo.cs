/*
 * Describes one toolbar control by Name. Visible and ShowDefault are both true on a new instance,
 * so an entry created by ToolStripControl shows unless a layout method or a caller turns it off.
 */
namespace OneSwingViewer
{
    public class ToolStripInfo
    {
        private string name = "";

        private bool visible = true;
        private bool showDefault = true;

        /// <summary>
        /// コントロール名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// True:表示
        /// False:非表示
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// TrueかつVisibleがTrueのときのみ
        ///  表示する
        /// </summary>
        public bool ShowDefault
        {
            get { return showDefault; }
            set { showDefault = value; }
        }
    }
}
