// Stand-in for Yaowi.Common.Windows.Controls.ListViewSorter (outside code): sorts the list it is given
// by the text of a clicked column; a second click on the same column reverses the order.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Yaowi.Common.Windows.Controls
{
    public class ListViewSorter : IComparer
    {
        private ListView listView;
        private int column = -1;
        private SortOrder order = SortOrder.Ascending;

        public ListView ListView
        {
            get { return listView; }
            set
            {
                listView = value;
                listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == column)
            {
                order = order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                column = e.Column;
                order = SortOrder.Ascending;
            }
            listView.ListViewItemSorter = this;
            listView.Sort();
        }

        public int Compare(object x, object y)
        {
            int result = String.Compare(ColumnText((ListViewItem)x), ColumnText((ListViewItem)y), StringComparison.CurrentCultureIgnoreCase);
            return order == SortOrder.Ascending ? result : -result;
        }

        // Rows without text columns (e.g. a header row) have fewer subitems than the list has columns.
        private string ColumnText(ListViewItem item)
        {
            return column < item.SubItems.Count ? item.SubItems[column].Text : "";
        }
    }
}
