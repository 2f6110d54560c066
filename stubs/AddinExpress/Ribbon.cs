// Stand-in for Add-in Express's ribbon components (AddinExpress.MSO): tabs, groups, buttons, menus,
// split buttons, separators and context menus. They are Components (the designer creates them with
// the module's container), keep their captions, ids, images, visibility, enabled and pressed state and
// child controls, and raise OnClick / OnCreate when the host clicks them or opens a dynamic menu:
//   control.RaiseClick(window)     // OnClick(sender, IRibbonControl, pressed); toggles a toggle button
//   menu.RaiseCreate(window)       // OnCreate(sender, ADXRibbonCreateMenuEventArgs) for a dynamic menu
//   control.GetImage()             // the control's picture from its ImageList, or null
// Which Office ribbons a control belongs to is in Ribbons (explorer, mail read, mail compose);
// ADXAddinModule.RibbonTabs / RibbonContextMenus / FindRibbonControl list and find them.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    [Flags]
    public enum ADXRibbons
    {
        msrOutlookMailRead = 0x1,
        msrOutlookMailCompose = 0x2,
        msrOutlookExplorer = 0x4000
    }

    public enum ADXRibbonXControlSize
    {
        Regular = 0,
        Large = 1
    }

    /// <summary>What a ribbon callback is given: the control's id and tag and the window it was used in
    /// (an Outlook Explorer or Inspector).</summary>
    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
        object Context { get; }
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonCreateMenu_EventHandler(object sender, ADXRibbonCreateMenuEventArgs e);

    public class ADXRibbonControls : Collection<ADXRibbonCustomControl>
    {
        readonly ADXRibbonCustomControl _owner;

        internal ADXRibbonControls(ADXRibbonCustomControl owner) { _owner = owner; }

        protected override void InsertItem(int index, ADXRibbonCustomControl item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>The common part of the ribbon components.</summary>
    public class ADXRibbonCustomControl : Component
    {
        internal ADXRibbonCustomControl(IContainer container)
        {
            container?.Add(this);
            Controls = new ADXRibbonControls(this);
        }

        public string Id { get; set; } = "";
        public string Caption { get; set; } = "";
        public ADXRibbons Ribbons { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Tag { get; set; }
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public string ScreenTip { get; set; } = "";

        /// <summary>Child controls (of a tab, group, menu, split button or context menu).</summary>
        public ADXRibbonControls Controls { get; }

        /// <summary>Host side: the control this one was added to.</summary>
        public ADXRibbonCustomControl Parent { get; internal set; }

        /// <summary>Host side: the control's picture, or null.</summary>
        public Image GetImage() => ImageList != null && Image >= 0 && Image < ImageList.Images.Count ? ImageList.Images[Image] : null;

        /// <summary>Host side: the control was clicked in the given window (Explorer or Inspector).</summary>
        public virtual void RaiseClick(object context = null) { }

        internal IRibbonControl Callback(object context) => new RibbonCallback(Id, Tag.ToString(), context);

        sealed class RibbonCallback : IRibbonControl
        {
            internal RibbonCallback(string id, string tag, object context)
            {
                Id = id;
                Tag = tag;
                Context = context;
            }

            public string Id { get; }
            public string Tag { get; }
            public object Context { get; }
        }
    }

    public class ADXRibbonTab : ADXRibbonCustomControl
    {
        public ADXRibbonTab() : base(null) { }
        public ADXRibbonTab(IContainer container) : base(container) { }

        /// <summary>The built-in tab this one adds to ("TabMail", ...), or empty for a tab of its own.</summary>
        public string IdMso { get; set; } = "";
    }

    public class ADXRibbonGroup : ADXRibbonCustomControl
    {
        public ADXRibbonGroup() : base(null) { }
        public ADXRibbonGroup(IContainer container) : base(container) { }
    }

    public class ADXRibbonButton : ADXRibbonCustomControl
    {
        public ADXRibbonButton() : base(null) { }
        public ADXRibbonButton(IContainer container) : base(container) { }

        public bool ToggleButton { get; set; }
        public bool Pressed { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        public override void RaiseClick(object context = null)
        {
            if (!Enabled) return;
            if (ToggleButton) Pressed = !Pressed;
            OnClick?.Invoke(this, Callback(context), Pressed);
        }
    }

    public class ADXRibbonSplitButton : ADXRibbonCustomControl
    {
        public ADXRibbonSplitButton() : base(null) { }
        public ADXRibbonSplitButton(IContainer container) : base(container) { }

        public event ADXRibbonOnAction_EventHandler OnClick;

        public override void RaiseClick(object context = null)
        {
            if (Enabled) OnClick?.Invoke(this, Callback(context), false);
        }
    }

    public class ADXRibbonMenu : ADXRibbonCustomControl
    {
        public ADXRibbonMenu() : base(null) { }
        public ADXRibbonMenu(IContainer container) : base(container) { }

        /// <summary>A dynamic menu is filled by its OnCreate handler each time it opens.</summary>
        public bool Dynamic { get; set; }

        public event ADXRibbonCreateMenu_EventHandler OnCreate;

        /// <summary>Host side: the menu is opening; a dynamic menu's OnCreate builds its Controls.</summary>
        public void RaiseCreate(object context = null)
        {
            if (Dynamic) OnCreate?.Invoke(this, new ADXRibbonCreateMenuEventArgs(this, context));
        }
    }

    public class ADXRibbonMenuSeparator : ADXRibbonCustomControl
    {
        public ADXRibbonMenuSeparator() : base(null) { }
        public ADXRibbonMenuSeparator(IContainer container) : base(container) { }
    }

    /// <summary>Controls added to Office's context menus named in ContextMenuNames
    /// ("Outlook.Explorer.ContextMenuMailItem", ...).</summary>
    public class ADXRibbonContextMenu : ADXRibbonCustomControl
    {
        public ADXRibbonContextMenu() : base(null) { }
        public ADXRibbonContextMenu(IContainer container) : base(container) { }

        public List<string> ContextMenuNames { get; } = new List<string>();
    }

    public class ADXRibbonCreateMenuEventArgs : EventArgs
    {
        readonly ADXRibbonMenu _menu;

        internal ADXRibbonCreateMenuEventArgs(ADXRibbonMenu menu, object context)
        {
            _menu = menu;
            Context = context;
        }

        public object Context { get; }

        public void AddControl(ADXRibbonCustomControl control) => _menu.Controls.Add(control);
        public bool Contains(string id) => _menu.Controls.Any(c => c.Id == id);
        public void Clear() => _menu.Controls.Clear();
    }
}
