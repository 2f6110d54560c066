// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// SuperTabControl with its panels, tab items and control box. Tabs switch: picking a tab shows its
// panel and raises the tab's Click; buttons among the tabs raise their Click.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Padding whose sides can be set one by one.</summary>
    public class PaddingEx
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>A tab of a SuperTabControl; its AttachedControl is the panel it shows.</summary>
    public class SuperTabItem : ButtonItem
    {
        private Control _attached;
        public Control AttachedControl { get { return _attached; } set { _attached = value; OnChanged(); Owner?.ShowSelectedPanel(); } }
        internal SuperTabControl Owner { get; set; }

        internal override void Activate(Control view, bool onArrow)
        {
            if (Owner != null) Owner.SelectedTab = this;
            RaiseClick();
        }
    }

    /// <summary>The panel a tab shows.</summary>
    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public bool CanvasColor { get; set; }
    }

    /// <summary>Close and menu boxes of a tab strip (kept; not shown).</summary>
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }


    /// <summary>Tabs along the top or left; the selected tab's panel fills the rest.</summary>
    public class SuperTabControl : Panel, ISupportInitialize
    {
        private readonly BaseItem _root = new BaseItem();
        private readonly ItemStrip _strip;
        private SuperTabItem _selected;
        private int _pendingIndex = -1;
        private eTabStripAlignment _alignment;

        public SuperTabControl()
        {
            _strip = new ItemStrip(_root.SubItems, FlowDirection.LeftToRight) { BackColor = Color.FromArgb(225, 232, 242) };
            Controls.Add(_strip);
            _root.SubItems.Changed += TabsChanged;
        }

        public SubItemsCollection Tabs => _root.SubItems;
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public PaddingEx ItemPadding { get; } = new PaddingEx();
        public Size FixedTabSize { get; set; }
        /// <summary>
        /// ReorderTabsEnabled is only stored in this stub, as are the tab fonts, spacings and
        /// TabStyle below. SuperTabControl lets the user drag tabs to new places when it is set,
        /// and it draws tabs with those settings.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public eTabStripAlignment TabAlignment
        {
            get { return _alignment; }
            set
            {
                _alignment = value;
                _strip.FlowDirection = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                PerformLayout();
            }
        }

        public SuperTabItem SelectedTab
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                foreach (var tab in Tabs.OfType<SuperTabItem>()) tab.Checked = tab == value;
                ShowSelectedPanel();
            }
        }

        public int SelectedTabIndex
        {
            get { return _selected == null ? -1 : Tabs.IndexOf(_selected); }
            set
            {
                if (value >= 0 && value < Tabs.Count && Tabs[value] is SuperTabItem t) { _pendingIndex = -1; SelectedTab = t; }
                else _pendingIndex = value;
            }
        }

        private void TabsChanged(object sender, EventArgs e)
        {
            foreach (var tab in Tabs.OfType<SuperTabItem>()) tab.Owner = this;
            if (_pendingIndex >= 0) SelectedTabIndex = _pendingIndex;
            if (_selected == null || !Tabs.Contains(_selected))
                SelectedTab = Tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.Visible);
            ShowSelectedPanel();
        }

        internal void ShowSelectedPanel()
        {
            foreach (Control c in Controls)
                if (c != _strip) c.Visible = _selected != null && (_selected.AttachedControl == c || (c is SuperTabControlPanel p && p.TabItem == _selected));
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _strip) return;
            e.Control.Dock = DockStyle.None;
            ShowSelectedPanel();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_strip == null) return;
            var area = DisplayRectangle;
            Rectangle rest;
            if (_strip.FlowDirection == FlowDirection.TopDown)
            {
                int w = FixedTabSize.Width > 0 ? FixedTabSize.Width : Math.Max(120, _strip.GetPreferredSize(Size.Empty).Width);
                _strip.Bounds = new Rectangle(area.Left, area.Top, w, area.Height);
                foreach (Control c in _strip.Controls) c.MinimumSize = new Size(w - 6, 0);
                rest = new Rectangle(area.Left + w, area.Top, Math.Max(0, area.Width - w), area.Height);
            }
            else
            {
                int h = Math.Max(24, _strip.GetPreferredSize(new Size(area.Width, 0)).Height);
                _strip.Bounds = new Rectangle(area.Left, area.Top, area.Width, h);
                rest = new Rectangle(area.Left, area.Top + h, area.Width, Math.Max(0, area.Height - h));
            }
            foreach (Control c in Controls)
                if (c != _strip) c.Bounds = rest;
        }

        public void BeginInit() { }
        public void EndInit() { TabsChanged(this, EventArgs.Empty); }
    }
}
