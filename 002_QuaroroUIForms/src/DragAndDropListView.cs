using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quaroro.UI
{
    /// <summary>
    /// A ListView whose items the user can reorder by dragging them. The drag carries a
    /// DragItemData with the selected items, so other controls can accept it too. While the items
    /// are dragged over the list, a line in LineColor shows where they will land. On the drop they
    /// are moved there (joining the target item's group when groups are shown), and only then is
    /// the DragDrop event raised, so its handlers see the new order.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        private bool _allowReorder = true;
        private Color _lineColor = Color.Red;
        private string _groupLabelText = "Group by :";
        private bool _showGroupLabel = true;
        private bool _groupsGUIs = true;
        private Image _toolStripImage;

        // The insertion line: a thin child control laid over the rows while items are dragged.
        private Control _line;

        [DefaultValue(true)]
        public bool AllowReorder
        {
            get { return _allowReorder; }
            set { _allowReorder = value; }
        }

        [DefaultValue(typeof(Color), "Red")]
        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                _lineColor = value;
                if (_line != null)
                    _line.BackColor = value;
            }
        }

        // The settings of the optional "group by" bar. The add-in turns the bar off, so the
        // values are only kept.
        public string GroupLabelText
        {
            get { return _groupLabelText; }
            set { _groupLabelText = value; }
        }

        [DefaultValue(true)]
        public bool ShowGroupLabel
        {
            get { return _showGroupLabel; }
            set { _showGroupLabel = value; }
        }

        [DefaultValue(true)]
        public bool GroupsGUIs
        {
            get { return _groupsGUIs; }
            set { _groupsGUIs = value; }
        }

        public Image ToolStripImage
        {
            get { return _toolStripImage; }
            set { _toolStripImage = value; }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!_allowReorder || SelectedItems.Count == 0)
                return;

            // SelectedItems is in index order, so the items keep their order when moved.
            global::DragAndDropListView.DragItemData data = new global::DragAndDropListView.DragItemData();
            foreach (ListViewItem item in SelectedItems)
                data.DragItems.Add(item);
            DoDragDrop(data, DragDropEffects.Move);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (OwnItems(e) != null)
                e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (OwnItems(e) == null)
                return;

            e.Effect = DragDropEffects.Move;
            Rectangle line;
            ListViewItem target;
            if (InsertIndexAt(PointToClient(new Point(e.X, e.Y)), out line, out target) < 0)
            {
                HideLine();
                return;
            }
            if (_line == null)
            {
                _line = new Control();
                _line.BackColor = _lineColor;
                Controls.Add(_line);
            }
            _line.Bounds = line;
            _line.Visible = true;
            _line.BringToFront();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            HideLine();
            base.OnDragLeave(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            ArrayList items = OwnItems(e);
            Rectangle line;
            ListViewItem target = null;
            int index = items == null ? -1 : InsertIndexAt(PointToClient(new Point(e.X, e.Y)), out line, out target);
            HideLine();

            if (index >= 0)
                MoveItems(items, index, target.Group);

            base.OnDragDrop(e);
        }

        /// <summary>
        /// Moves the items so that they stand, in their present order, before the item that is
        /// now at index (or at the end for Items.Count). With groups shown they join group, the
        /// group of the item they were dropped on.
        /// </summary>
        private void MoveItems(ArrayList items, int index, ListViewGroup group)
        {
            int target = index;
            foreach (ListViewItem item in items)
            {
                if (item.Index < index)
                    target--;
            }

            BeginUpdate();
            foreach (ListViewItem item in items)
                Items.Remove(item);
            foreach (ListViewItem item in items)
            {
                Items.Insert(target++, item);
                if (ShowGroups && group != null)
                    item.Group = group;
                item.Selected = true;
            }
            EndUpdate();
        }

        /// <summary>
        /// The dragged items when the drag started in this list, otherwise null.
        /// </summary>
        private ArrayList OwnItems(DragEventArgs e)
        {
            if (!_allowReorder || !e.Data.GetDataPresent(typeof(global::DragAndDropListView.DragItemData).ToString()))
                return null;
            global::DragAndDropListView.DragItemData data = (global::DragAndDropListView.DragItemData)e.Data.GetData(typeof(global::DragAndDropListView.DragItemData).ToString());
            if (data == null || data.DragItems.Count == 0 || ((ListViewItem)data.DragItems[0]).ListView != this)
                return null;
            return data.DragItems;
        }

        /// <summary>
        /// The insertion index for a point: before the item under it when the point is in that
        /// item's upper half, after it otherwise; below all rows, after the lowest one. line is
        /// the band where the insertion line is drawn, target the item pointed at.
        /// </summary>
        private int InsertIndexAt(Point pt, out Rectangle line, out ListViewItem target)
        {
            line = Rectangle.Empty;
            target = null;
            if (Items.Count == 0)
                return -1;

            ListViewItem item = GetItemAt(pt.X, pt.Y);
            if (item == null)
            {
                // GetItemAt finds a row only over its label in some views; look along the row too.
                foreach (ListViewItem it in Items)
                {
                    Rectangle r = it.Bounds;
                    if (pt.Y >= r.Top && pt.Y < r.Bottom)
                    {
                        item = it;
                        break;
                    }
                }
            }

            if (item == null)
            {
                // Below every row: after the lowest one (with groups shown the last item of the
                // list need not be the lowest row).
                ListViewItem lowest = null;
                foreach (ListViewItem it in Items)
                {
                    if (lowest == null || it.Bounds.Bottom > lowest.Bounds.Bottom)
                        lowest = it;
                }
                if (pt.Y < lowest.Bounds.Bottom)
                    return -1;
                target = lowest;
                line = new Rectangle(0, lowest.Bounds.Bottom - 1, ClientSize.Width, 2);
                return lowest.Index + 1;
            }

            int index;
            Rectangle bounds = item.Bounds;
            target = item;
            if (pt.Y < bounds.Top + bounds.Height / 2)
            {
                index = item.Index;
                line = new Rectangle(0, bounds.Top - 1, ClientSize.Width, 2);
            }
            else
            {
                index = item.Index + 1;
                line = new Rectangle(0, bounds.Bottom - 1, ClientSize.Width, 2);
            }
            return index;
        }

        private void HideLine()
        {
            if (_line != null)
                _line.Visible = false;
        }
    }
}
