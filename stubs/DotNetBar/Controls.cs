// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// controls. Each derives from the matching WinForms control; item containers lay their items out
// as real controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Base of buttons that can open a popup.</summary>
    public class PopupItemControl : Button
    {
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A button: text, image, checked state, tooltip, optional sub-item menu.</summary>
    public class ButtonX : PopupItemControl, ICommandSource
    {
        private static readonly ToolTip Tips = new ToolTip();
        private readonly BaseItem _menu = new BaseItem();
        private bool _checked;
        private string _tooltip;
        private eImagePosition _imagePosition;

        public ButtonX()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// ColorTable, like Style, is only stored and never read here, whereas in DotNetBar these
        /// choose the colors and look the button is painted with.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public Command Command { get; set; }
        public object CommandParameter { get; set; }
        public bool AutoCheckOnClick { get; set; }
        public bool SplitButton { get; set; }
        public int SubItemsExpandWidth { get; set; }
        /// <summary>
        /// Shortcuts is only kept: no key press here clicks the button, unlike DotNetBar, which
        /// raises the button's click when one of these shortcuts is pressed.
        /// </summary>
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();
        public SubItemsCollection SubItems => _menu.SubItems;
        public event EventHandler PopupShowing
        {
            add { _menu.PopupShowing += value; }
            remove { _menu.PopupShowing -= value; }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; Tips.SetToolTip(this, value); }
        }

        public eImagePosition ImagePosition
        {
            get { return _imagePosition; }
            set
            {
                _imagePosition = value;
                switch (value)
                {
                    case eImagePosition.Top: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case eImagePosition.Bottom: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    case eImagePosition.Right: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }
        public event EventHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            bool onArrow = PointToClient(Cursor.Position).X >= Width - 14;
            if (_menu.HasVisibleSubItems && (!SplitButton || onArrow))
            {
                _menu.ShowPopup(this, new Point(0, Height));
                return;
            }
            base.OnClick(e);
            Command?.Execute(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_checked)
                using (var pen = new Pen(Color.FromArgb(200, 140, 40), 2))
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            if (_menu.HasVisibleSubItems)
            {
                int x = Width - 10, y = Height / 2 - 1;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 3, y), new Point(x + 4, y), new Point(x, y + 4) });
            }
        }
    }

    /// <summary>Base of labels with a background style.</summary>
    public class BaseItemControl : Label
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
    }

    /// <summary>A label; text markup shows as plain text.</summary>
    public class LabelX : BaseItemControl
    {
        private string _raw = "";

        public LabelX()
        {
            UseMnemonic = true;
        }

        /// <summary>Keeps the text as set; the label shows it without markup.</summary>
        public override string Text
        {
            get { return _raw; }
            // The markup is stripped, not rendered: DotNetBar's LabelX draws the formatting its
            // text markup asks for, while this stub shows only the plain text.
            set { _raw = value ?? ""; base.Text = TextMarkup.Plain(_raw); }
        }

        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A panel that may show a text along its top, as a caption strip does.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Of Style, only MarginLeft, Alignment and LineAlignment are read, for placing the text in
        /// OnPaint, and StyleMouseDown and StyleMouseOver are never read, whereas DotNetBar's
        /// PanelEx switches to them while the mouse is down or over it.
        /// </summary>
        public ItemStyle Style { get; set; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; set; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; set; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            var rect = new Rectangle(Style.MarginLeft + Padding.Left, Padding.Top, Width - Style.MarginLeft - Padding.Horizontal, Height - Padding.Vertical);
            using (var fmt = new StringFormat { Alignment = Style.Alignment, LineAlignment = Style.LineAlignment })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(TextMarkup.Plain(Text), Font, brush, rect, fmt);
        }
    }

    /// <summary>Base of the controls that hold items and lay them out.</summary>
    public class ItemControl : Panel
    {
        internal readonly BaseItem Root = new BaseItem();
        internal readonly ItemStrip Strip;

        public ItemControl()
        {
            Strip = new ItemStrip(Root.SubItems, FlowDirection.LeftToRight) { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(Strip);
        }

        public SubItemsCollection Items => Root.SubItems;
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }

        private eOrientation _orientation;
        public eOrientation LayoutOrientation
        {
            get { return _orientation; }
            set { _orientation = value; Strip.FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        /// <summary>Controls the designer adds here are hosted by ControlContainerItems; they are laid out with the items.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != Strip && Items.OfType<ControlContainerItem>().Any(i => i.Control == e.Control))
                BeginInvokeIfReady(Strip.Rebuild);
        }

        private void BeginInvokeIfReady(Action a)
        {
            if (IsHandleCreated) BeginInvoke(a); else a();
        }
    }

    /// <summary>A panel of items, laid out in a column or a row.</summary>
    public class ItemPanel : ItemControl
    {
        public bool ReserveLeftSpace { get; set; }
        public bool ResizeItemsToFit { get; set; }
    }

    /// <summary>A group of buttons in a ribbon panel with its title along the bottom. When the panel is
    /// short of room it collapses into one button with its title that drops its items down.</summary>
    public class RibbonBar : ItemControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 16, ForeColor = SystemColors.GrayText };
        private readonly Button _overflow = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, Visible = false };
        private bool _collapsed;
        private int _fullWidth;

        public RibbonBar()
        {
            Strip.LargeButtons = true;
            Strip.AutoScroll = false;
            Controls.Add(_title);
            _overflow.FlatAppearance.BorderSize = 0;
            _overflow.Click += (s, e) => Root.ShowPopup(_overflow, new Point(0, _overflow.Height));
            Controls.Add(_overflow);
            Padding = new Padding(2, 2, 2, 0);
        }

        public override string Text { get { return base.Text; } set { base.Text = value; _title.Text = TextMarkup.Plain(value); _overflow.Text = _title.Text + " \u25BE"; } }
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; set; } = new ElementStyle();
        public ElementStyle TitleStyle { get; set; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; set; } = new ElementStyle();
        public bool ResizeItemsToFit { get; set; }

        /// <summary>Width with its buttons shown: the designer's, or more when they need it.</summary>
        internal int FullWidth => Math.Max(_fullWidth, Strip.GetPreferredSize(new Size(0, Height)).Width + Padding.Horizontal);

        /// <summary>Width collapsed into its drop-down button.</summary>
        internal int CollapsedWidth => TextRenderer.MeasureText(_overflow.Text, Font).Width + 16 + Padding.Horizontal;

        internal bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                if (value == _collapsed) return;
                int full = FullWidth;
                _collapsed = value;
                Strip.Visible = _title.Visible = !value;
                _overflow.Visible = value;
                Width = value ? CollapsedWidth : full;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            if (!_collapsed) _fullWidth = Width;
            base.OnResize(eventargs);
        }

        /// <summary>Grows to fit its buttons when they need more room than the designer gave.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            var want = Strip.GetPreferredSize(new Size(0, Height)).Width + Padding.Horizontal;
            if (Dock == DockStyle.Left && !_collapsed && want > Width) Width = want;
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 3);
        }
    }

    /// <summary>A toolbar: its items in a row.</summary>
    public class Bar : ItemControl, ISupportInitialize
    {
        public Bar() { Strip.AutoScroll = false; }

        public void BeginInit() { }
        public void EndInit() { }

        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool IsMaximized { get; set; }
        public bool Stretch { get; set; }
    }

    /// <summary>A list box of items.</summary>
    public class ListBoxAdv : ListBox
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public bool AutoScroll { get; set; }
    }
}
