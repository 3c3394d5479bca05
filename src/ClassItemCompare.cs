using System;
using System.Collections;
using System.Windows.Forms;

namespace ConsumptionCalc
{
    /// <summary>
    /// List view sorter: compares the items by the text of one column. Sorting by the same column
    /// again turns the order around.
    /// </summary>
    public class ClassItemCompare : IComparer
    {
        /// <summary>
        /// The column sorted by and how.
        /// </summary>
        public class ClassSortColumn
        {
            public int Index { get; set; }
            public bool Descending { get; set; }
            /// <summary>
            /// Items are ordered by their image index first, then by the column text.
            /// </summary>
            public bool IncludeImageIndex { get; set; }
        }

        public ClassSortColumn Column { get; private set; }

        public ClassItemCompare()
        {
            Column = new ClassSortColumn();
        }

        public void SortListViewByColumnIndex(ListView tListView, int iColumn)
        {
            Column.Descending = (Column.Index == iColumn) && !Column.Descending;
            Column.Index = iColumn;
            tListView.Sort();
        }

        public int Compare(object tFirst, object tSecond)
        {
            ListViewItem tItemA = (ListViewItem)tFirst;
            ListViewItem tItemB = (ListViewItem)tSecond;
            int iResult = 0;
            if (Column.IncludeImageIndex) iResult = tItemA.ImageIndex.CompareTo(tItemB.ImageIndex);
            if (iResult == 0) iResult = String.Compare(GetText(tItemA), GetText(tItemB), StringComparison.CurrentCultureIgnoreCase);
            return Column.Descending ? -iResult : iResult;
        }

        private string GetText(ListViewItem tItem)
        {
            return Column.Index < tItem.SubItems.Count ? tItem.SubItems[Column.Index].Text : "";
        }
    }
}
