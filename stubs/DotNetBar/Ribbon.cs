// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// the ribbon. A strip along the top shows the application button, the tabs and the other items;
// picking a tab shows its RibbonPanel with the RibbonBars the designer put there.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A ribbon tab; its Panel is shown while it is selected (Checked).</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel _panel;
        public RibbonPanel Panel { get { return _panel; } set { _panel = value; OnChanged(); } }
        public new eRibbonTabColor ColorTable { get; set; }
        public RibbonTabItemGroup Group { get; set; }

        internal override void Activate(Control view, bool onArrow)
        {
            // Picking a tab closes the File (backstage) view.
            if (Parent != null)
                foreach (var app in Parent.SubItems.OfType<ApplicationButton>())
                    app.Expanded = false;
            Checked = true;
            RaiseClick();
        }
    }

    /// <summary>A titled group of ribbon tabs (kept as set).</summary>
    public class RibbonTabItemGroup : Component
    {
        public string Name { get; set; }
        public string GroupTitle { get; set; }
        public eRibbonTabGroupColor Color { get; set; }
        public ElementStyle Style { get; set; } = new ElementStyle();
    }

    /// <summary>The panel of a ribbon tab; holds the tab's RibbonBars. When they don't fit, those that
    /// allow it collapse, the last first, each into a drop-down button, as DotNetBar's do.</summary>
    public class RibbonPanel : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; set; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; set; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; set; } = new ElementStyle();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Docked left, the first control is the rightmost.
            var bars = Controls.OfType<RibbonBar>().Where(b => b.Dock == DockStyle.Left).ToList();
            int over = bars.Sum(b => b.FullWidth) - (ClientSize.Width - Padding.Horizontal);
            SuspendLayout();
            foreach (var bar in bars)
            {
                bool collapse = over > 0 && bar.AutoOverflowEnabled;
                if (collapse) over -= bar.FullWidth - bar.CollapsedWidth;
                bar.Collapsed = collapse;
            }
            ResumeLayout(false);
            base.OnLayout(levent);
        }
    }

    /// <summary>Texts of the ribbon's own menus (kept as set).</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class RibbonTabGroupsCollection : List<RibbonTabItemGroup> { }

    /// <summary>The ribbon: a strip of tabs and items above the selected tab's panel.</summary>
    public class RibbonControl : Panel
    {
        private readonly BaseItem _root = new BaseItem();
        private readonly BaseItem _qat = new BaseItem();
        private readonly ItemStrip _strip;
        private readonly ItemStrip _qatStrip;
        private RibbonTabItem _selected;
        private string _qatLayout;

        public RibbonControl()
        {
            _strip = new ItemStrip(_root.SubItems, FlowDirection.LeftToRight) { BackColor = Color.FromArgb(223, 231, 243) };
            _qatStrip = new ItemStrip(_qat.SubItems, FlowDirection.LeftToRight) { BackColor = Color.FromArgb(223, 231, 243) };
            Controls.Add(_strip);
            Controls.Add(_qatStrip);
            _root.SubItems.Changed += ItemsChanged;
        }

        public SubItemsCollection Items => _root.SubItems;
        public SubItemsCollection QuickToolbarItems => _qat.SubItems;
        public RibbonTabGroupsCollection TabGroups { get; } = new RibbonTabGroupsCollection();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool CaptionVisible { get; set; }
        public bool TabGroupsVisible { get; set; }
        public int TabGroupHeight { get; set; }
        public Font KeyTipsFont { get; set; }
        public string LicenseKey { get; set; }
        public bool CanCustomize { get; set; }

        private bool _expanded = true;
        private int _expandedHeight;
        /// <summary>Whether the selected tab's panel shows: collapsed, the ribbon keeps only its tab strip.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                if (value) Height = _expandedHeight;
                else { _expandedHeight = Height; Height = _strip.Bottom + Padding.Bottom; }
                ShowSelectedPanel();
            }
        }

        private Font _stripFont;
        /// <summary>Font of the tab strip; null goes back to the ribbon's font.</summary>
        public Font RibbonStripFont
        {
            get { return _stripFont; }
            set { _stripFont = value; _strip.Font = value ?? Font; }
        }

        /// <summary>The quick-access-toolbar layout string the code saves and restores.</summary>
        public string QatLayout
        {
            get { return _qatLayout; }
            set { _qatLayout = value; }
        }

        /// <summary>Whether the user changed the quick-access toolbar (there is no customizing here, so only the code sets it).</summary>
        public bool QatLayoutChanged { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return _selected; }
            set { if (value != null) value.Checked = true; }
        }

        public void RecalcLayout() { PerformLayout(); Invalidate(true); }

        /// <summary>Shows StyleManager's style: its colours on the tab strip, the panels and the form.</summary>
        internal void ApplyStyle()
        {
            var colors = StyleManager.Colors();
            _strip.BackColor = _qatStrip.BackColor = colors[0];
            _strip.ForeColor = _qatStrip.ForeColor = colors[2];
            foreach (Control c in Controls)
                if (c is RibbonPanel) c.BackColor = colors[1];
            var form = FindForm();
            if (form != null) form.BackColor = colors[1];
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyStyle();
        }

        /// <summary>Selects the first tab that is visible.</summary>
        public void SelectFirstVisibleRibbonTab()
        {
            var tab = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Visible);
            if (tab != null) Select(tab);
        }

        private void ItemsChanged(object sender, EventArgs e)
        {
            foreach (var tab in Items.OfType<RibbonTabItem>())
            {
                tab.CheckedChanged -= TabCheckedChanged;
                tab.CheckedChanged += TabCheckedChanged;
                tab.Changed -= TabChanged;
                tab.Changed += TabChanged;
            }
            var pick = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Checked)
                ?? Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Visible);
            if (pick != null) Select(pick);
        }

        private void TabChanged(object sender, EventArgs e)
        {
            if (sender == _selected) ShowSelectedPanel();
        }

        private void TabCheckedChanged(object sender, EventArgs e)
        {
            var tab = (RibbonTabItem)sender;
            if (tab.Checked) Select(tab);
        }

        private void Select(RibbonTabItem tab)
        {
            _selected = tab;
            foreach (var other in Items.OfType<RibbonTabItem>())
                if (other != tab) other.Checked = false;
            if (!tab.Checked) tab.Checked = true;
            ShowSelectedPanel();
        }

        private void ShowSelectedPanel()
        {
            foreach (Control c in Controls)
                if (c is RibbonPanel p) p.Visible = _expanded && _selected != null && _selected.Panel == p;
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel)
            {
                e.Control.Dock = DockStyle.None;
                ShowSelectedPanel();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_strip == null) return;
            var area = DisplayRectangle;
            int qh = _qat.SubItems.Any(i => i.Visible && !(i is QatCustomizeItem)) ? Math.Max(22, _qatStrip.GetPreferredSize(Size.Empty).Height) : 0;
            _qatStrip.Bounds = new Rectangle(area.Left, area.Top, area.Width, qh);
            _qatStrip.Visible = qh > 0;
            int h = Math.Max(26, _strip.GetPreferredSize(new Size(area.Width, 0)).Height);
            _strip.Bounds = new Rectangle(area.Left, area.Top + qh, area.Width, h);
            foreach (Control c in Controls)
                if (c is RibbonPanel)
                    c.Bounds = new Rectangle(area.Left, area.Top + qh + h, area.Width, Math.Max(0, area.Height - qh - h));
        }
    }
}
