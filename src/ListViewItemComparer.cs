using System.Collections;
using System.Windows.Forms;

namespace JaldaLor
{
    /// <summary>
    /// Sorts list view items by the text of one column, ascending or descending as
    /// modUtilities.isAscending says for that column.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int col;

        public ListViewItemComparer(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            int result = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            return modUtilities.isAscending[col] ? result : -result;
        }
    }
}
