using System;
using System.Collections;
using System.Windows.Forms;

namespace PowerMeterUtility.Utility
{
    /// <summary>
    /// Compares two ListViewItems by the text of column SortColumn, without regard to case.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int compareResult = String.Compare(((ListViewItem)x).SubItems[SortColumn].Text,
                                               ((ListViewItem)y).SubItems[SortColumn].Text,
                                               StringComparison.OrdinalIgnoreCase);
            // Descending reverses the ascending result.
            return (Order == SortOrder.Descending) ? -compareResult : compareResult;
        }//function-end
    }//class-end
}//namespace-end
