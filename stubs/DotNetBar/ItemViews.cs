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
                if (view is ItemButton b && LargeButtons) b.InRibbonBar = true;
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
        private bool _inRibbonBar;

        /// <summary>In a ribbon bar a button with its image on top shows the image above the text.</summary>
        public bool InRibbonBar
        {
            get { return _inRibbonBar; }
            set { _inRibbonBar = value; UpdateFromItem(); }
        }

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
            // An image button of the default style shows only its image, except in a ribbon bar.
            bool large = _inRibbonBar && b != null && b.ImagePosition == eImagePosition.Top;
            TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            bool imageOnly = b != null && b.Image != null && b.ButtonStyle == eButtonStyle.Default && !large && !(Item is SuperTabItem) && !(Item is RibbonTabItem);
            Text = imageOnly ? "" : text;
            Name = Item.Name;
            Image = b?.Image;
            Enabled = Item.Enabled;
            Visible = Item.Visible;
            bool on = b != null && b.Checked;
            FlatAppearance.BorderSize = on ? 1 : 0;
            BackColor = on ? Color.FromArgb(255, 226, 160) : Color.Transparent;
            // The checked highlight is light on every style's strip.
            ForeColor = b != null && !b.ForeColor.IsEmpty ? b.ForeColor : on ? Color.Black : Color.Empty;
            Tips.SetToolTip(this, string.IsNullOrEmpty(Item.Tooltip) && imageOnly ? text : Item.Tooltip);
        }

        /// <summary>Room for the image and the text side by side, or the image above the text.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var text = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            var image = Image?.Size ?? Size.Empty;
            int pad = 2 * (Padding.Horizontal / 2 + 4);
            if (TextImageRelation == TextImageRelation.ImageAboveText)
                return new Size(Math.Max(text.Width, image.Width) + pad, text.Height + image.Height + pad);
            // Side by side a button is as low as DotNetBar's small ones, three to a ribbon bar's column.
            return new Size(text.Width + image.Width + (text.Width > 0 && image.Width > 0 ? 4 : 0) + pad, Math.Max(text.Height, image.Height) + pad / 2);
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
