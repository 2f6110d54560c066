using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace AutoMate
{
    /// <summary>
    /// Sorts ListView items by the text in column SortColumn, in Order (None keeps the present
    /// order). A column whose header Tag is "Numeric" or "Date" is compared by value; text that is
    /// not a number or date there ("N/A") sorts before all values. Other columns compare as text,
    /// ignoring case.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int _sortColumn = 0;
        private SortOrder _order = SortOrder.None;

        public int SortColumn
        {
            get { return _sortColumn; }
            set { _sortColumn = value; }
        }

        public SortOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public int Compare(object x, object y)
        {
            if (_order == SortOrder.None)
                return 0;

            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            string textX = CellText(itemX);
            string textY = CellText(itemY);

            string kind = null;
            ListView list = itemX.ListView ?? itemY.ListView;
            if (list != null && _sortColumn < list.Columns.Count)
                kind = list.Columns[_sortColumn].Tag as string;

            int result;
            if (kind == "Numeric")
                result = CompareValues(ParseNumber(textX), ParseNumber(textY));
            else if (kind == "Date")
                result = CompareValues(ParseDate(textX), ParseDate(textY));
            else
                result = string.Compare(textX, textY, true, CultureInfo.CurrentCulture);

            return _order == SortOrder.Descending ? -result : result;
        }

        private string CellText(ListViewItem item)
        {
            return _sortColumn < item.SubItems.Count ? item.SubItems[_sortColumn].Text : string.Empty;
        }

        private static int CompareValues<T>(T? x, T? y) where T : struct, IComparable<T>
        {
            if (!x.HasValue || !y.HasValue)
                return x.HasValue.CompareTo(y.HasValue);
            return x.Value.CompareTo(y.Value);
        }

        private static double? ParseNumber(string text)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value))
                return value;
            return null;
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
                return value;
            return null;
        }
    }
}
