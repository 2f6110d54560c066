using System;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AutoMate
{
    /// <summary>
    /// Sorts ListView items by the text in column SortColumn, in Order. A column whose header Tag
    /// is "Numeric" or "Date" is compared by value; text that is not a number or date there
    /// ("N/A") sorts before all values. Other columns compare as text, ignoring case.
    /// Order None leaves the items in the order they were added or moved to. Mono's ListView
    /// sorts again on every insert, with a sort that does not keep equal items in place, so
    /// "all equal" is not enough: unsorted, items compare by the order in which the sorter first
    /// saw them, and once the sorter knows its list, setting Order to None takes it off the list
    /// (ListViewItemSorter) until a sort order is set again.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int _sortColumn = 0;
        private SortOrder _order = SortOrder.None;
        private ListView _list;
        private int _seen = 0;
        private ConditionalWeakTable<ListViewItem, object> _firstSeen = new ConditionalWeakTable<ListViewItem, object>();

        public int SortColumn
        {
            get { return _sortColumn; }
            set { _sortColumn = value; }
        }

        public SortOrder Order
        {
            get { return _order; }
            set
            {
                _order = value;
                if (_list != null)
                    _list.ListViewItemSorter = value == SortOrder.None ? null : this;
            }
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            _list = itemX.ListView ?? itemY.ListView ?? _list;

            if (_order == SortOrder.None)
            {
                // Two new items are numbered in list order.
                object seen;
                if (!_firstSeen.TryGetValue(itemX, out seen) && !_firstSeen.TryGetValue(itemY, out seen) && itemY.Index < itemX.Index)
                    FirstSeen(itemY);
                return FirstSeen(itemX).CompareTo(FirstSeen(itemY));
            }

            string textX = CellText(itemX);
            string textY = CellText(itemY);

            string kind = null;
            if (_list != null && _sortColumn < _list.Columns.Count)
                kind = _list.Columns[_sortColumn].Tag as string;

            int result;
            if (kind == "Numeric")
                result = CompareValues(ParseNumber(textX), ParseNumber(textY));
            else if (kind == "Date")
                result = CompareValues(ParseDate(textX), ParseDate(textY));
            else
                result = string.Compare(textX, textY, true, CultureInfo.CurrentCulture);

            return _order == SortOrder.Descending ? -result : result;
        }

        private int FirstSeen(ListViewItem item)
        {
            return (int)_firstSeen.GetValue(item, i => _seen++);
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
