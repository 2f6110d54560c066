// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// items. Items are components; the container that holds them (ribbon bar, item panel, bar, tab strip,
// ribbon) lays each one out as a real WinForms control, and sub-items open as a context menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Items of an item or a container; raises Changed so the container lays them out again.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _owner;
        internal event EventHandler Changed;

        public SubItemsCollection() { }
        internal SubItemsCollection(BaseItem owner) { _owner = owner; }

        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items) Items.Add(Adopt(item));
            OnChanged();
        }

        public BaseItem this[string name] => this.FirstOrDefault(i => i.Name == name);

        public bool Contains(string name) => this.Any(i => i.Name == name);

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, Adopt(item)); OnChanged(); }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, Adopt(item)); OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { foreach (var i in this) i.Parent = null; base.ClearItems(); OnChanged(); }

        private BaseItem Adopt(BaseItem item)
        {
            if (_owner != null) item.Parent = _owner;
            return item;
        }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Has the container lay the items out again.</summary>
        internal void Refresh() { OnChanged(); }
    }

    /// <summary>Key combinations of a button (kept; not bound to keys here).</summary>
    public class ShortcutsCollection : List<eShortcut> { }

    /// <summary>Base of all items: text, visible/enabled state, sub-items, Click and the command.</summary>
    public class BaseItem : Component, ICommandSource
    {
        private string _text = "";
        private bool _visible = true;
        private bool _enabled = true;
        private bool _expanded;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
            SubItems.Changed += (s, e) => OnChanged();
        }

        public string Name { get; set; }
        public virtual string Text { get { return _text; } set { _text = value ?? ""; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public string Tooltip { get; set; }
        public bool BeginGroup { get; set; }
        /// <summary>
        /// KeyTips, Stretch, CanCustomize, GlobalItem, ItemAlignment, Category and the accessible
        /// texts are only stored in this stub; for instance no key tips appear on Alt, as they do
        /// on DotNetBar's ribbon.
        /// </summary>
        public string KeyTips { get; set; }
        public bool Stretch { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool GlobalItem { get; set; } = true;
        public object Tag { get; set; }
        public Command Command { get; set; }
        public object CommandParameter { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public string Category { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string AccessibleDefaultActionDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        public bool AutoExpandOnClick { get; set; }
        public bool ShowSubItems { get; set; } = true;

        /// <summary>Whether the item's popup is open; changing it raises ExpandChange.</summary>
        public virtual bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                OnExpandChange(EventArgs.Empty);
            }
        }

        public event EventHandler Click;
        public event EventHandler ExpandChange;
        public event EventHandler PopupShowing;
        public event EventHandler PopupClose;
        internal event EventHandler Changed;

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnExpandChange(EventArgs e) { ExpandChange?.Invoke(this, e); }
        protected virtual void OnPopupShowing(EventArgs e) { PopupShowing?.Invoke(this, e); }
        protected virtual void OnPopupClose(EventArgs e) { PopupClose?.Invoke(this, e); }

        /// <summary>Raises Click and then executes the item's command, as a user click does.</summary>
        public virtual void RaiseClick()
        {
            if (!Enabled) return;
            OnClick(EventArgs.Empty);
            Command?.Execute(this);
        }

        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }

        internal bool HasVisibleSubItems => ShowSubItems && SubItems.Any(i => i.Visible);

        /// <summary>What a click on the item's control does: opens the sub-items or raises Click.</summary>
        internal virtual void Activate(Control view, bool onArrow)
        {
            if (HasVisibleSubItems && (!IsSplit || onArrow))
                ShowPopup(view, new Point(0, view.Height));
            else
                RaiseClick();
        }

        internal virtual bool IsSplit => false;

        /// <summary>Opens the sub-items as a context menu at a point of the given control.</summary>
        public void ShowPopup(Control view, Point at)
        {
            OnPopupShowing(EventArgs.Empty);
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(ItemViews.MenuItems(SubItems).ToArray());
            menu.Closed += (s, e) =>
            {
                Expanded = false;
                OnPopupClose(EventArgs.Empty);
                view.BeginInvoke((Action)menu.Dispose);
            };
            Expanded = true;
            menu.Show(view, at);
        }

        /// <summary>The control that shows this item inside a container.</summary>
        internal virtual Control CreateView() { return new ItemButton(this); }

        /// <summary>The menu entries that show this item inside a popup.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateMenuItems()
        {
            var mi = new ToolStripMenuItem(TextMarkup.Plain(Text)) { Name = Name, Enabled = Enabled, ToolTipText = Tooltip };
            if (this is ButtonItem b) { mi.Image = b.Image; mi.Checked = b.Checked; }
            if (HasVisibleSubItems)
            {
                mi.DropDownItems.Add(new ToolStripSeparator());
                mi.DropDownOpening += (s, e) =>
                {
                    OnPopupShowing(EventArgs.Empty);
                    mi.DropDownItems.Clear();
                    mi.DropDownItems.AddRange(ItemViews.MenuItems(SubItems).ToArray());
                };
                if (IsSplit) mi.Click += (s, e) => RaiseClick();
            }
            else
            {
                mi.Click += (s, e) => RaiseClick();
            }
            yield return mi;
        }
    }

    /// <summary>A button: text, image, checked state, sub-item menu.</summary>
    public class ButtonItem : BaseItem
    {
        private bool _checked;
        private Image _image;

        public ButtonItem() { }
        public ButtonItem(string name) { Name = name; }
        public ButtonItem(string name, string text) { Name = name; Text = text; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                    foreach (var other in Parent.SubItems.OfType<ButtonItem>())
                        if (other != this && other.OptionGroup == OptionGroup) other.Checked = false;
                OnChanged();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler CheckedChanged;
        public bool AutoCheckOnClick { get; set; }
        public string OptionGroup { get; set; }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }
        /// <summary>
        /// ImageFixedSize, the image paddings, ColorTable, HotTrackingStyle and SubItemsExpandWidth
        /// are only stored in this stub and change nothing on screen, while in DotNetBar they shape
        /// how the button is drawn.
        /// </summary>
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public Color ForeColor { get; set; }
        public bool SplitButton { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

        internal override bool IsSplit => SplitButton;

        public override void RaiseClick()
        {
            if (!Enabled) return;
            if (AutoCheckOnClick) Checked = string.IsNullOrEmpty(OptionGroup) ? !Checked : true;
            base.RaiseClick();
        }
    }

    /// <summary>A text label inside a container.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name, string text) { Name = name; Text = text; }

        public Color ForeColor { get; set; }
        /// <summary>
        /// BackColor, Image, AutoEllipsis, the border, Height, the alignments and WordWrap are only
        /// stored in this stub: neither ItemLabel nor the menu entry reads them, while DotNetBar
        /// draws a label item with its background, image, border and alignment.
        /// </summary>
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public bool AutoEllipsis { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }

        internal override Control CreateView() { return new ItemLabel(this); }

        internal override IEnumerable<ToolStripItem> CreateMenuItems()
        {
            yield return new ToolStripLabel(TextMarkup.Plain(Text)) { Name = Name, Font = Font ?? SystemFonts.MenuFont, ForeColor = ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor };
        }
    }

    /// <summary>Lays out its sub-items in a row or a column.</summary>
    public class ItemContainer : BaseItem
    {
        /// <summary>
        /// The three styles are never applied in this stub, so a container draws no background or
        /// title, unlike DotNetBar.
        /// </summary>
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public ElementStyle TitleStyle { get; set; } = new ElementStyle();
        public ElementStyle TitleMouseOverStyle { get; set; } = new ElementStyle();
        private eOrientation _orientation;
        /// <summary>Row or column; setting it after the container was added lays its container out again.</summary>
        public eOrientation LayoutOrientation
        {
            get { return _orientation; }
            set { _orientation = value; Parent?.SubItems.Refresh(); }
        }
        /// <summary>
        /// HorizontalItemAlignment, ItemSpacing, MinimumSize and MultiLine are ignored in this
        /// stub. CreateView passes only the orientation to an ItemStrip, which never wraps, while
        /// in DotNetBar these set alignment, spacing, minimum size and wrapping.
        /// </summary>
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }

        internal override Control CreateView()
        {
            return new ItemStrip(SubItems, _orientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight) { AutoSize = true, Margin = new Padding(0) };
        }

        internal override IEnumerable<ToolStripItem> CreateMenuItems() { return ItemViews.MenuItems(SubItems); }
    }

    /// <summary>A container of items shown as a gallery: laid out like ItemContainer.</summary>
    public class GalleryContainer : ItemContainer
    {
        /// <summary>
        /// Both flags are only stored in this stub, which has no scrolling gallery and no gallery
        /// popup, unlike DotNetBar.
        /// </summary>
        public bool EnableGalleryPopup { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; }
    }

    /// <summary>Hosts a WinForms control among items.</summary>
    public class ControlContainerItem : BaseItem
    {
        public ControlContainerItem() { }
        public ControlContainerItem(string name) { Name = name; }

        private Control _control;
        /// <summary>The hosted control; setting it after the item was added lays the container out again.</summary>
        public Control Control
        {
            get { return _control; }
            set { _control = value; Parent?.SubItems.Refresh(); }
        }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        internal override Control CreateView()
        {
            if (Control == null) return null;
            Control.Parent?.Controls.Remove(Control);
            // Mono draws a padded link's text a second padding lower, out of its bounds: the room goes around it.
            if (Control is LinkLabel) { Control.Margin += Control.Padding; Control.Padding = Padding.Empty; }
            return Control;
        }

        internal override IEnumerable<ToolStripItem> CreateMenuItems()
        {
            if (Control != null) yield return new ToolStripControlHost(Control);
        }
    }

    /// <summary>The application (File) button of a ribbon: opens its backstage or its sub-item menu.</summary>
    public class ApplicationButton : ButtonItem
    {
        private SuperTabControl _backstage;

        public SuperTabControl BackstageTab
        {
            get { return _backstage; }
            set { _backstage = value; if (value != null) value.Visible = Expanded; }
        }
        public bool BackstageTabEnabled { get; set; } = true;

        public override bool Expanded
        {
            get { return base.Expanded; }
            set
            {
                bool was = base.Expanded;
                base.Expanded = value;
                if (BackstageTab != null && BackstageTabEnabled)
                {
                    BackstageTab.Visible = value;
                    if (value) BackstageTab.BringToFront();
                    if (was && !value) OnPopupClose(EventArgs.Empty);
                }
            }
        }

        internal override void Activate(Control view, bool onArrow)
        {
            RaiseClick();
            if (BackstageTab != null && BackstageTabEnabled) Expanded = !Expanded;
            else if (SubItems.Any(i => i.Visible)) ShowPopup(view, new Point(0, view.Height));
        }
    }

    /// <summary>The quick-access-toolbar customize entry: nothing to show here.</summary>
    public class QatCustomizeItem : BaseItem
    {
        internal override Control CreateView() { return null; }
        internal override IEnumerable<ToolStripItem> CreateMenuItems() { yield break; }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }
    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    /// <summary>A button that drops down a set of colours; picking one sets SelectedColor and runs the command.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        /// <summary>
        /// This stub offers a fixed list of twenty named colours, one menu row each with a drawn
        /// swatch, where DotNetBar shows its colours as a grid.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.DarkRed, Color.Orange, Color.Gold,
            Color.Yellow, Color.YellowGreen, Color.Green, Color.DarkGreen, Color.Teal, Color.SteelBlue, Color.Blue,
            Color.Navy, Color.Purple, Color.Magenta, Color.Brown, Color.Pink,
        };

        private Color _selected = Color.Empty;
        public Color SelectedColor
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;

        private void Pick(Color c)
        {
            SelectedColor = c;
            RaiseClick();
        }

        internal override void Activate(Control view, bool onArrow)
        {
            OnPopupShowing(EventArgs.Empty);
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(ColorEntries().ToArray());
            menu.Closed += (s, e) => { Expanded = false; view.BeginInvoke((Action)menu.Dispose); };
            Expanded = true;
            menu.Show(view, new Point(0, view.Height));
        }

        internal override IEnumerable<ToolStripItem> CreateMenuItems()
        {
            var mi = new ToolStripMenuItem(TextMarkup.Plain(Text)) { Name = Name, Enabled = Enabled, ToolTipText = Tooltip, Checked = Checked };
            mi.DropDownItems.AddRange(ColorEntries().ToArray());
            mi.DropDownOpened += (s, e) => Expanded = true;
            mi.DropDownClosed += (s, e) => Expanded = false;
            yield return mi;
        }

        private IEnumerable<ToolStripItem> ColorEntries()
        {
            foreach (var c in Palette)
            {
                var swatch = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(swatch)) { g.Clear(c); g.DrawRectangle(Pens.Gray, 0, 0, 15, 15); }
                var color = c;
                var entry = new ToolStripMenuItem(c.Name, swatch);
                entry.MouseEnter += (s, e) => ColorPreview?.Invoke(this, new ColorPreviewEventArgs(color));
                entry.Click += (s, e) => Pick(color);
                yield return entry;
            }
        }
    }
}
