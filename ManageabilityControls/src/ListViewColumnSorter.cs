using System;
using System.Collections;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// Sorts ListView items by the text of one column (case-insensitive), in the given order.
    /// With Order None the items keep their order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private CaseInsensitiveComparer ObjectCompare = new CaseInsensitiveComparer();
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            int result = ObjectCompare.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
            if (Order == SortOrder.Ascending) return result;
            if (Order == SortOrder.Descending) return -result;
            return 0;
        }
    }
}
