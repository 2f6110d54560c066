// Part of the stand-in host playing Outlook's part: the explorer window. The add-in's explorer ribbon
// on top, the folder tree on the left, the items of the current folder on the right. Selecting items
// sets Explorer.Selection, choosing a folder sets Explorer.CurrentFolder, a double-click opens the item
// (Display), a right-click shows the add-in's item context menu, Move to Folder moves the selected items
// to a picked folder; closing the window quits Outlook.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Ol = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class ExplorerWindow : Form
    {
        readonly Ol.Application _app;
        readonly Explorer _exp;
        readonly ADXAddinModule _module;
        readonly RibbonBar _ribbon;
        readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
        readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false };
        readonly List<InspectorWindow> _inspectors = new List<InspectorWindow>();
        readonly Timer _timer = new Timer { Interval = 500 };
        MAPIFolder _hooked;
        bool _selecting, _refreshing, _quit;

        public ExplorerWindow(Ol.Application app, Explorer exp, ADXAddinModule module)
        {
            _app = app;
            _exp = exp;
            _module = module;
            Text = "Outlook (stand-in) - " + exp.CurrentFolder.Name;
            Size = new Size(1000, 640);

            _ribbon = new RibbonBar(ADXRibbons.msrOutlookExplorer, () => _exp, null, RefreshStore);
            var home = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            home.Items.Add("New Mail", null, (o, e) => RibbonBar.Guard(() => ((OlItemBase)_app.CreateItem(OlItemType.olMailItem)).Display()));
            home.Items.Add("Move to Folder...", null, (o, e) => RibbonBar.Guard(MoveSelection));
            _list.Columns.Add("From", 180);
            _list.Columns.Add("Subject", 330);
            _list.Columns.Add("Received", 140);
            _list.Columns.Add("Categories", 120);
            Controls.Add(_list);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(_tree);
            Controls.Add(_ribbon.Build(module.RibbonTabs));
            Controls.Add(home);

            _tree.AfterSelect += (o, e) => SwitchFolder(e.Node.Tag as MAPIFolder);
            _list.SelectedIndexChanged += (o, e) => SelectionChanged();
            _list.DoubleClick += (o, e) => { if (_list.SelectedItems.Count > 0) RibbonBar.Guard(() => ((OlItemBase)_list.SelectedItems[0].Tag).Display()); RefreshStore(); };
            _list.MouseUp += (o, e) => { if (e.Button == MouseButtons.Right) ShowContextMenu(e.Location); };
            _app.Inspectors.NewInspector += i => Invoke(new Action(() => OpenInspector(i)));
            Activated += (o, e) => { if (!_quit) RibbonBar.Guard(_exp.Activate); };
            Deactivate += (o, e) => { if (!_quit) RibbonBar.Guard(_exp.Deactivate); };
            _timer.Tick += (o, e) =>
            {
                // The add-in quit Outlook (Application.Quit closes the explorers): the window goes too.
                if (!_app.Explorers.Cast<Explorer>().Contains(_exp)) { _quit = true; Close(); return; }
                _ribbon.Sync();
                foreach (var w in _inspectors.ToList()) w.CheckOpen();
            };
            _timer.Start();
            FillTree();
            Hook(exp.CurrentFolder);
            RefreshList();
        }

        /// <summary>Brings the folder tree and the item list up to date with the store.</summary>
        public void RefreshStore()
        {
            FillTree();
            RefreshList();
        }

        void FillTree()
        {
            var nodes = new List<TreeNode>();
            foreach (MAPIFolder top in _app.Session.Folders) nodes.Add(Node(top));
            string Paths(IEnumerable<TreeNode> ns) => string.Join("|", ns.Select(n => ((MAPIFolder)n.Tag).FolderPath + "(" + Paths(n.Nodes.Cast<TreeNode>()) + ")"));
            if (Paths(nodes) == Paths(_tree.Nodes.Cast<TreeNode>())) return;
            _refreshing = true;
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            _tree.Nodes.AddRange(nodes.ToArray());
            _tree.ExpandAll();
            _tree.SelectedNode = Find(_tree.Nodes, _exp.CurrentFolder.FolderPath);
            _tree.EndUpdate();
            _refreshing = false;
        }

        static TreeNode Node(MAPIFolder f)
        {
            var n = new TreeNode(f.Name) { Tag = f };
            foreach (MAPIFolder sub in f.Folders) n.Nodes.Add(Node(sub));
            return n;
        }

        static TreeNode Find(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode n in nodes)
            {
                if (((MAPIFolder)n.Tag).FolderPath == path) return n;
                var found = Find(n.Nodes, path);
                if (found != null) return found;
            }
            return null;
        }

        void SwitchFolder(MAPIFolder folder)
        {
            if (_refreshing || folder == null || folder.FolderPath == _exp.CurrentFolder.FolderPath) return;
            RibbonBar.Guard(() => _exp.CurrentFolder = folder);
            if (_exp.CurrentFolder.FolderPath != folder.FolderPath)
            {
                _tree.SelectedNode = Find(_tree.Nodes, _exp.CurrentFolder.FolderPath);
                return;
            }
            Text = "Outlook (stand-in) - " + folder.Name;
            Hook(folder);
            RefreshList();
        }

        /// <summary>The item list follows the current folder's ItemAdd/ItemChange/ItemRemove, which
        /// may come from the add-in's own threads.</summary>
        void Hook(MAPIFolder folder)
        {
            if (_hooked != null)
            {
                _hooked.Items.ItemAdd -= OnItemAdd;
                _hooked.Items.ItemChange -= OnItemChange;
                _hooked.Items.ItemRemove -= OnItemRemove;
            }
            _hooked = folder;
            folder.Items.ItemAdd += OnItemAdd;
            folder.Items.ItemChange += OnItemChange;
            folder.Items.ItemRemove += OnItemRemove;
        }

        void OnItemAdd(object item) => Later();
        void OnItemChange(object item) => Later();
        void OnItemRemove() => Later();

        void Later()
        {
            if (IsHandleCreated) BeginInvoke(new Action(RefreshList));
        }

        void RefreshList()
        {
            var selected = new HashSet<string>(_list.SelectedItems.Cast<ListViewItem>().Select(i => ((OlItemBase)i.Tag).EntryID));
            // The list is always sorted newest received first, and clicking a column header does
            // nothing here, whereas Outlook's view sorts by the clicked column.
            var items = _exp.CurrentFolder.Items.Cast<OlItemBase>().OrderByDescending(i => i.ReceivedTime).ToList();
            _selecting = true;
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (var item in items)
            {
                var received = item.ReceivedTime.Year < 4501 ? item.ReceivedTime.ToString("g") : "";
                var row = new ListViewItem(new[] { item.SenderName ?? "", item.Subject, received, item.Categories ?? "" }) { Tag = item };
                if (item.UnRead) row.Font = new Font(_list.Font, FontStyle.Bold);
                row.Selected = selected.Contains(item.EntryID);
                _list.Items.Add(row);
            }
            _list.EndUpdate();
            _selecting = false;
            if (_list.SelectedItems.Count != selected.Count) SelectionChanged();
        }

        /// <summary>One SelectionChange for a whole change of the list's selection.</summary>
        void SelectionChanged()
        {
            if (_selecting) return;
            _selecting = true;
            BeginInvoke(new Action(() =>
            {
                _selecting = false;
                var items = _list.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).ToArray();
                if (!items.SequenceEqual(_exp.Selection.Cast<object>())) RibbonBar.Guard(() => _exp.Select(items));
                _ribbon.Sync();
            }));
        }

        void ShowContextMenu(Point at)
        {
            var hit = _list.GetItemAt(at.X, at.Y);
            if (hit == null) return;
            if (!hit.Selected)
            {
                _selecting = true;
                _list.SelectedItems.Clear();
                hit.Selected = true;
                _selecting = false;
                RibbonBar.Guard(() => _exp.Select(hit.Tag));
            }
            var kind = _list.SelectedItems.Count > 1 ? "MultipleItems" : ContextKind((OlItemBase)hit.Tag);
            var menus = _module.RibbonContextMenus.Where(m => m.ContextMenuNames.Contains("Outlook.Explorer.ContextMenu" + kind));
            var strip = _ribbon.ContextMenu(menus);
            if (strip.Items.Count > 0) strip.Show(_list, at);
        }

        /// <summary>Moves the selected items into a folder the user picks.</summary>
        void MoveSelection()
        {
            var items = _list.SelectedItems.Cast<ListViewItem>().Select(i => (OlItemBase)i.Tag).ToList();
            if (items.Count == 0) return;
            var folder = _app.Session.PickFolder();
            if (folder == null) return;
            foreach (var item in items) item.Move(folder);
            RefreshStore();
        }

        static string ContextKind(OlItemBase item)
        {
            switch (item)
            {
                case ContactItem _: return "ContactItem";
                case AppointmentItem _: return "CalendarItem";
                case TaskItem _: return "TaskItem";
                case NoteItem _: return "NoteItem";
                default: return "MailItem";
            }
        }

        void OpenInspector(Inspector insp)
        {
            var w = new InspectorWindow(_app, insp, _module, RefreshStore);
            _inspectors.Add(w);
            w.FormClosed += (o, e) => { _inspectors.Remove(w); RefreshStore(); };
            w.Show();
        }

        /// <summary>Runs the --deliver and --click steps of the command line, in their order.</summary>
        public void RunSteps(IEnumerable<(string Verb, string Arg)> steps)
        {
            foreach (var (verb, arg) in steps)
            {
                if (verb == "--deliver") RibbonBar.Guard(() => _app.Deliver(arg));
                else PressControl(arg);
                RefreshStore();
            }
        }

        void PressControl(string name)
        {
            var c = _module.FindRibbonControl(name);
            if (c == null)
            {
                Console.Error.WriteLine("OutlookHost: no ribbon control " + name);
                return;
            }
            var root = c;
            while (root.Parent != null) root = root.Parent;
            object window = _exp;
            if (root.Ribbons != 0 && (root.Ribbons & ADXRibbons.msrOutlookExplorer) == 0 && _app.ActiveInspector() != null) window = _app.ActiveInspector();
            RibbonBar.Guard(() => c.RaiseClick(window));
            _ribbon.Sync();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the explorer also closes every open inspector window, and OnFormClosed then
            // quits; Outlook instead keeps running while an inspector is still open.
            foreach (var w in _inspectors.ToList()) w.Close();
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            bool quit = _quit;
            _quit = true;
            if (!quit) RibbonBar.Guard(_app.Quit);
            RibbonBar.Guard(_module.HostDisconnect);
            base.OnFormClosed(e);
        }
    }
}
