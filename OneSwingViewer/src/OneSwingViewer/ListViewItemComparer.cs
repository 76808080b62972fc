/*
 * Sorts ListView items, as a ListViewItemSorter, by the text of the sub-item at Column: as dates
 * when ColumnModes marks that column DateTime and both texts parse, otherwise as culture-sensitive
 * strings, with Descending reversing the sign of the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// リストビューの並べ替え（列ごとに文字列または日時で比較する）
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// 比較の種類
        /// </summary>
        public enum ComparerMode { String, DateTime }

        private ComparerMode[] columnModes;
        private int column;
        private SortOrder order = SortOrder.Ascending;

        /// <summary>
        /// 列ごとの比較の種類
        /// </summary>
        public ComparerMode[] ColumnModes
        {
            get { return columnModes; }
            set { columnModes = value; }
        }

        /// <summary>
        /// 並べ替える列
        /// </summary>
        public int Column
        {
            get { return column; }
            set { column = value; }
        }

        /// <summary>
        /// 昇順／降順
        /// </summary>
        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }

        public int Compare(object x, object y)
        {
            // SubItems[column] throws when an item has fewer sub-items than Column needs, so
            // Column must name an existing column.
            string textX = ((ListViewItem)x).SubItems[column].Text;
            string textY = ((ListViewItem)y).SubItems[column].Text;
            int result;
            DateTime dateX, dateY;
            // A null ColumnModes or a column past its end means string comparison, and a pair
            // where either text is no date falls back to strings too; compared as text, a day 10
            // would sort before a day 9.
            if (columnModes != null && column < columnModes.Length
                && columnModes[column] == ComparerMode.DateTime
                && DateTime.TryParse(textX, out dateX) && DateTime.TryParse(textY, out dateY))
            {
                result = DateTime.Compare(dateX, dateY);
            }
            else
            {
                result = string.Compare(textX, textY);
            }
            // SortOrder.None sorts the same as Ascending.
            return order == SortOrder.Descending ? -result : result;
        }
    }
}
