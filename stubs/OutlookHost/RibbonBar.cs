// Part of the stand-in host playing Outlook's part: draws the add-in's ribbon components (tabs, groups,
// buttons, split buttons, menus, separators, context menus) as Windows Forms tool strips and menus,
// and presses them with RaiseClick / opens dynamic menus with RaiseCreate, as Office does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace OutlookHost
{
    public class RibbonBar
    {
        readonly ADXRibbons _ribbon;
        readonly Func<object> _window;
        readonly Action _before;
        readonly Action _after;
        readonly List<(ToolStripItem Item, ADXRibbonCustomControl Control)> _items = new List<(ToolStripItem, ADXRibbonCustomControl)>();
        readonly List<(Control Box, ADXRibbonCustomControl Group)> _groups = new List<(Control, ADXRibbonCustomControl)>();

        /// <summary>A ribbon for one kind of window (explorer, mail read, mail compose); window gives
        /// the Explorer or Inspector the controls are used in; before/after run around each click.</summary>
        public RibbonBar(ADXRibbons ribbon, Func<object> window, Action before, Action after)
        {
            _ribbon = ribbon;
            _window = window;
            _before = before ?? (() => { });
            _after = after ?? (() => { });
        }

        // Office's built-in tabs by IdMso: a tab with one is that tab, its own caption unused.
        static readonly Dictionary<string, string> BuiltInTabs = new Dictionary<string, string> { { "TabMail", "Home" }, { "TabNewMailMessage", "Message" } };

        bool Shown(ADXRibbonCustomControl c) => c.Visible && (c.Ribbons == 0 || (c.Ribbons & _ribbon) != 0);

        /// <summary>The tabs of this ribbon, one page each with its groups.</summary>
        public TabControl Build(IEnumerable<ADXRibbonTab> tabs)
        {
            var tc = new TabControl { Dock = DockStyle.Top, Height = 100 };
            foreach (var tab in tabs.Where(Shown))
            {
                var page = new TabPage(BuiltInTabs.TryGetValue(tab.IdMso, out var name) ? name : tab.Caption.Length > 0 ? tab.Caption : tab.IdMso);
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var group in tab.Controls.Where(c => c.Ribbons == 0 || (c.Ribbons & _ribbon) != 0))
                {
                    var box = new GroupBox { Text = group.Caption, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, Location = new Point(3, 16), CanOverflow = false, ImageScalingSize = new Size(32, 32) };
                    foreach (var c in group.Controls) strip.Items.Add(TopItem(c));
                    box.Controls.Add(strip);
                    flow.Controls.Add(box);
                    _groups.Add((box, group));
                }
                page.Controls.Add(flow);
                tc.TabPages.Add(page);
            }
            Sync();
            return tc;
        }

        /// <summary>The items of a context menu (ADXRibbonContextMenu), built as it opens.</summary>
        public ContextMenuStrip ContextMenu(IEnumerable<ADXRibbonContextMenu> menus)
        {
            var strip = new ContextMenuStrip();
            foreach (var m in menus.Where(Shown)) strip.Items.AddRange(Entries(m).ToArray());
            return strip;
        }

        /// <summary>Brings captions, pictures, enabled, visible and pressed state of the ribbon's
        /// controls up to date (Office asks the add-in's callbacks each time it draws).</summary>
        public void Sync()
        {
            foreach (var (box, group) in _groups) box.Visible = Shown(group);
            foreach (var (item, c) in _items)
            {
                item.Available = Shown(c);
                item.Enabled = c.Enabled;
                item.Text = c.Caption;
                item.ToolTipText = c.ScreenTip;
                item.Image = c.GetImage();
                if (item is ToolStripButton b && c is ADXRibbonButton rb) b.Checked = rb.Pressed;
            }
        }

        /// <summary>A control placed straight in a group.</summary>
        ToolStripItem TopItem(ADXRibbonCustomControl c)
        {
            ToolStripItem item;
            switch (c)
            {
                case ADXRibbonMenuSeparator _:
                    item = new ToolStripSeparator();
                    break;
                case ADXRibbonSplitButton sb:
                    var split = new ToolStripSplitButton();
                    split.ButtonClick += (o, e) => Press(sb);
                    Dropdown(split, sb);
                    item = split;
                    break;
                case ADXRibbonMenu m:
                    var drop = new ToolStripDropDownButton();
                    Dropdown(drop, m);
                    item = drop;
                    break;
                default:
                    item = new ToolStripButton();
                    item.Click += (o, e) => Press(c);
                    break;
            }
            // Large pictures are drawn 32 pixels high, small ones as they are (Mono's tool strips draw
            // no picture above a caption, so it goes before it).
            if (c.Size != ADXRibbonXControlSize.Large) item.ImageScaling = ToolStripItemImageScaling.None;
            item.AutoToolTip = false;
            if (!(item is ToolStripSeparator)) _items.Add((item, c));
            return item;
        }

        /// <summary>A drop-down is filled each time it opens, so dynamic menus are built anew.</summary>
        void Dropdown(ToolStripDropDownItem item, ADXRibbonCustomControl owner)
        {
            item.DropDownItems.Add(new ToolStripMenuItem("(empty)") { Enabled = false });
            item.DropDownOpening += (o, e) =>
            {
                item.DropDownItems.Clear();
                item.DropDownItems.AddRange(Entries(owner).ToArray());
                if (item.DropDownItems.Count == 0) item.DropDownItems.Add(new ToolStripMenuItem("(empty)") { Enabled = false });
            };
        }

        /// <summary>The menu entries of a menu, split button or context menu: a split button's or a
        /// context menu's inner menu is shown in place; a dynamic menu is created first.</summary>
        IEnumerable<ToolStripItem> Entries(ADXRibbonCustomControl owner)
        {
            if (owner is ADXRibbonMenu menu) Guard(() => menu.RaiseCreate(_window()));
            var list = new List<ToolStripItem>();
            foreach (var c in owner.Controls.ToList().Where(Shown))
            {
                if (owner is ADXRibbonSplitButton && c is ADXRibbonMenu) list.AddRange(Entries(c));
                else list.Add(MenuItem(c));
            }
            return list;
        }

        ToolStripItem MenuItem(ADXRibbonCustomControl c)
        {
            if (c is ADXRibbonMenuSeparator)
                return c.Caption.Length == 0 ? (ToolStripItem)new ToolStripSeparator()
                    : new ToolStripMenuItem(c.Caption) { Enabled = false, Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) };
            var item = new ToolStripMenuItem(c.Caption, c.GetImage()) { Enabled = c.Enabled, ToolTipText = c.ScreenTip };
            if (c is ADXRibbonMenu || c is ADXRibbonSplitButton) Dropdown(item, c);
            if (!(c is ADXRibbonMenu)) item.Click += (o, e) => { CloseMenus(item); Press(c); };
            if (c is ADXRibbonButton b) item.Checked = b.Pressed;
            return item;
        }

        /// <summary>Closes the drop-down an entry is in, with the menus it opened from, before its
        /// handler runs, as Office does: an open menu holds the pointer.</summary>
        static void CloseMenus(ToolStripItem item)
        {
            var menu = item.Owner as ToolStripDropDown;
            while (menu?.OwnerItem?.Owner is ToolStripDropDown outer) menu = outer;
            menu?.Close(ToolStripDropDownCloseReason.ItemClicked);
            Application.DoEvents();
        }

        void Press(ADXRibbonCustomControl c)
        {
            Guard(() =>
            {
                _before();
                c.RaiseClick(_window());
            });
            Sync();
            _after();
        }

        /// <summary>Office keeps going when an add-in's handler throws; the host notes it on stderr.</summary>
        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Console.Error.WriteLine("OutlookHost: the add-in threw: " + e); }
        }
    }
}
