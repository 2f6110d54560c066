// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// the WinForms controls and menu entries that show items inside their containers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class ItemViews
    {
        /// <summary>Menu entries for a list of items, with a separator before each BeginGroup item.</summary>
        public static List<ToolStripItem> MenuItems(IEnumerable<BaseItem> items)
        {
            var list = new List<ToolStripItem>();
            foreach (var item in items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && list.Count > 0) list.Add(new ToolStripSeparator());
                list.AddRange(item.CreateMenuItems());
            }
            return list;
        }
    }

    /// <summary>Lays out the views of a list of items in a row or column and keeps them in step with it.</summary>
    internal class ItemStrip : FlowLayoutPanel
    {
        private readonly SubItemsCollection _items;

        public ItemStrip(SubItemsCollection items, FlowDirection direction)
        {
            _items = items;
            FlowDirection = direction;
            WrapContents = false;
            _items.Changed += ItemsChanged;
            Rebuild();
        }

        /// <summary>Whether buttons put their image above the text (ribbon bars).</summary>
        public bool LargeButtons { get; set; }

        private void ItemsChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated) BeginInvoke((Action)Rebuild); else Rebuild();
        }

        public void Rebuild()
        {
            if (IsDisposed) return;
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList())
            {
                Controls.Remove(c);
                if (c is ItemButton || c is ItemLabel || c is ItemStrip) c.Dispose();
            }
            foreach (var item in _items)
            {
                var view = item.CreateView();
                if (view == null) continue;
                if (view is ItemButton b && LargeButtons && b.Item is ButtonItem bi && bi.Image != null && bi.ImagePosition == eImagePosition.Top)
                    b.TextImageRelation = TextImageRelation.ImageAboveText;
                if (view is ItemStrip s) s.LargeButtons = false;
                Controls.Add(view);
            }
            ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _items.Changed -= ItemsChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>A button showing a ButtonItem (or any clickable item): text, image, checked, enabled, visible.</summary>
    internal class ItemButton : Button
    {
        private static readonly ToolTip Tips = new ToolTip();
        public BaseItem Item { get; }

        public ItemButton(BaseItem item)
        {
            Item = item;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.FromArgb(200, 160, 60);
            UseVisualStyleBackColor = false;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Margin = new Padding(1);
            Padding = new Padding(2);
            item.Changed += ItemChanged;
            UpdateFromItem();
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke((Action)UpdateFromItem); else UpdateFromItem();
        }

        private void UpdateFromItem()
        {
            if (IsDisposed) return;
            var b = Item as ButtonItem;
            string text = TextMarkup.Plain(Item.Text);
            if (Item.HasVisibleSubItems && !(Item is ApplicationButton)) text += " \u25BE";
            Text = text;
            Name = Item.Name;
            Image = b?.Image;
            Enabled = Item.Enabled;
            Visible = Item.Visible;
            bool on = b != null && b.Checked;
            FlatAppearance.BorderSize = on ? 1 : 0;
            BackColor = on ? Color.FromArgb(255, 226, 160) : Color.Transparent;
            if (b != null && !b.ForeColor.IsEmpty) ForeColor = b.ForeColor;
            Tips.SetToolTip(this, Item.Tooltip);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var p = PointToClient(Cursor.Position);
            Item.Activate(this, p.X >= Width - 14);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Item.Changed -= ItemChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>A label showing a LabelItem.</summary>
    internal class ItemLabel : Label
    {
        private readonly LabelItem _item;

        public ItemLabel(LabelItem item)
        {
            _item = item;
            AutoSize = true;
            Margin = new Padding(2);
            item.Changed += ItemChanged;
            UpdateFromItem();
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke((Action)UpdateFromItem); else UpdateFromItem();
        }

        private void UpdateFromItem()
        {
            if (IsDisposed) return;
            Text = TextMarkup.Plain(_item.Text);
            Name = _item.Name;
            Visible = _item.Visible;
            Enabled = _item.Enabled;
            if (_item.Font != null) Font = _item.Font;
            if (!_item.ForeColor.IsEmpty) ForeColor = _item.ForeColor;
            if (_item.Width > 0) MaximumSize = new Size(_item.Width, 0);
            Padding = new Padding(_item.PaddingLeft, _item.PaddingTop, _item.PaddingRight, _item.PaddingBottom);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _item.Changed -= ItemChanged;
            base.Dispose(disposing);
        }
    }
}
