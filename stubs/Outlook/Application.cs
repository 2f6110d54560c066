// Stand-in for Outlook's Application, NameSpace, Explorer(s), Inspector(s), Selection and accounts,
// over the stores of MailStore.cs. Besides what the add-in calls, it has a small host-side API for the
// program that plays Outlook's part (stubs/OutlookHost):
//   var app = new Application(storeDir);                 // opens (or creates) a store directory
//   var exp = app.Explorers.Add(app.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
//   app.Deliver("msg.eml");                              // mail arrives: Inbox ItemAdd, NewMail
//   exp.Select(item1, item2);                            // SelectionChange
//   exp.CurrentFolder = folder;                          // BeforeFolderSwitch (cancelable)
//   exp.Activate(); exp.Deactivate(); exp.RaiseInlineResponse(item); exp.Close();
//   item.Display();                                      // opens an Inspector: NewInspector, Activate
//   app.Quit();                                          // Quit
// Events the add-in's Add-in Express layer listens to are raised from here (ADXOutlookAppEvents).
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using MimeKit;

    public delegate void ApplicationEvents_11_NewMailEventHandler();
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_BeforeFolderSwitchEventHandler(object NewFolder, ref bool Cancel);
    public delegate void ExplorerEvents_10_InlineResponseEventHandler(object Item);
    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public class _Application
    {
        internal readonly NameSpace NameSpaceImpl;
        internal readonly Explorers ExplorerList;
        internal readonly Inspectors InspectorList;
        internal Explorer LastExplorer;
        internal Inspector LastInspector;

        internal _Application(string storeDirectory)
        {
            NameSpaceImpl = new NameSpace((Application)this);
            NameSpaceImpl.AddStore(storeDirectory);
            ExplorerList = new Explorers((Application)this);
            InspectorList = new Inspectors((Application)this);
        }

        /// <summary>
        /// A fixed value in this stub; Outlook returns the version of the application that is
        /// installed.
        /// </summary>
        public string Version => "16.0.0.0";
        public NameSpace Session => NameSpaceImpl;
        /// <summary>
        /// Type is ignored in this stub; Outlook supports only the MAPI namespace type.
        /// </summary>
        public NameSpace GetNamespace(string Type) => NameSpaceImpl;
        public Explorers Explorers => ExplorerList;
        public Inspectors Inspectors => InspectorList;

        public Explorer ActiveExplorer() => ExplorerList.List.Contains(LastExplorer) ? LastExplorer : ExplorerList.List.FirstOrDefault();
        public Inspector ActiveInspector() => InspectorList.List.Contains(LastInspector) ? LastInspector : InspectorList.List.LastOrDefault();

        /// <summary>A new, unsaved item of the default store.</summary>
        public dynamic CreateItem(OlItemType ItemType) => OlItemBase.CreateForUser(NameSpaceImpl.DefaultStore, ClassOf(ItemType));

        internal static string ClassOf(OlItemType type)
        {
            switch (type)
            {
                case OlItemType.olAppointmentItem: return "IPM.Appointment";
                case OlItemType.olContactItem: return "IPM.Contact";
                case OlItemType.olTaskItem: return "IPM.Task";
                case OlItemType.olNoteItem: return "IPM.StickyNote";
                case OlItemType.olPostItem: return "IPM.Post";
                case OlItemType.olDistributionListItem: return "IPM.DistList";
                default: return "IPM.Note";
            }
        }

        /// <summary>A new, unsaved item made from a template file (a MIME message; Outlook's binary
        /// .oft form cannot be read here), to be saved into InFolder.</summary>
        public dynamic CreateItemFromTemplate(string TemplatePath, object InFolder = null)
        {
            MimeMessage mime;
            try { mime = MimeMessage.Load(TemplatePath); }
            catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException)
            {
                throw new COMException("Cannot open file: " + TemplatePath + ". " + e.Message);
            }
            var store = NameSpaceImpl.DefaultStore;
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
            try
            {
                mime.WriteTo(path);
                var loaded = OlItemBase.Load(store, null, path, store.NewEntryID());
                loaded.FilePath = null;
                loaded.Props["Unsent"] = true;
                loaded.Props.Remove("Hidden");
                loaded.Folder = InFolder as Folder;
                return loaded;
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>Closes the explorers and raises Quit.</summary>
        public void Quit()
        {
            foreach (var e in ExplorerList.List.ToList()) e.Close();
            QuitEvent?.Invoke();
        }

        // ---- events ----

        public event ApplicationEvents_11_NewMailEventHandler NewMail;
        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;
        internal event Action QuitEvent;

        internal bool OnItemSend(OlItemBase item)
        {
            bool cancel = false;
            ItemSend?.Invoke(item, ref cancel);
            return !cancel;
        }

        internal void OnNewMail(string entryId)
        {
            NewMail?.Invoke();
        }

        // ---- inspectors ----

        internal Inspector InspectorFor(OlItemBase item, bool create)
        {
            var insp = InspectorList.List.FirstOrDefault(i => i.Item == item);
            if (insp == null && create)
            {
                insp = new Inspector((Application)this, item);
                InspectorList.Open(insp);
            }
            return insp;
        }

        internal void ShowInspector(OlItemBase item) => InspectorFor(item, true).Activate();

        internal void CloseInspectors(OlItemBase item)
        {
            foreach (var i in InspectorList.List.Where(i => i.Item == item).ToList()) InspectorList.Close(i);
        }

        // ---- host side ----

        /// <summary>Puts a message file into the default store's Inbox as arriving mail.</summary>
        public MailItem Deliver(string emlFile)
        {
            var store = NameSpaceImpl.DefaultStore;
            var tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
            File.Copy(emlFile, tmp);
            try
            {
                var item = OlItemBase.Load(store, null, tmp, store.NewEntryID());
                item.FilePath = null;
                item.Id = store.NewEntryID();
                item.Props.Remove("Unsent");
                item.Props.Remove("Hidden");
                item.Props["Unread"] = true;
                if (!item.Props.ContainsKey("Received")) item.Props["Received"] = DateTime.UtcNow;
                NameSpaceImpl.Deliver(item);
                return item as MailItem;
            }
            finally
            {
                File.Delete(tmp);
            }
        }
    }

    public class Application : _Application
    {
        /// <summary>Outlook over the store in the given directory (created when missing).</summary>
        public Application(string storeDirectory) : base(storeDirectory) { }
    }

    public class _NameSpace
    {
        internal readonly Application App;
        internal readonly List<MailStore> StoreList = new List<MailStore>();

        internal _NameSpace(Application app) { App = app; }

        internal MailStore DefaultStore => StoreList[0];

        internal MailStore AddStore(string dir)
        {
            var s = new MailStore((NameSpace)this, dir);
            StoreList.Add(s);
            return s;
        }

        internal MailStore StoreOf(object storeId)
        {
            if (storeId == null || storeId is System.Reflection.Missing || storeId is string s && s.Length == 0) return DefaultStore;
            return StoreList.FirstOrDefault(x => string.Equals(x.StoreID, (string)storeId, StringComparison.OrdinalIgnoreCase))
                ?? throw new COMException("The store could not be found.");
        }

        public Application Application => App;
        /// <summary>
        /// In this stub the property returns the namespace object itself, not the MAPI session
        /// object that Outlook exposes through it.
        /// </summary>
        public object MAPIOBJECT => this;
        public Folders Folders => new Folders((NameSpace)this);
        public Stores Stores => new Stores(StoreList.Select(s => s.Store));
        public Accounts Accounts => new Accounts(StoreList.Select(s => new Account(s)));
        public Categories Categories => new Categories(DefaultStore);

        public Recipient CurrentUser
        {
            get
            {
                var r = new Recipient(DefaultStore, DefaultStore.UserName + " <" + DefaultStore.UserAddress + ">");
                r.Resolve();
                return r;
            }
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) => DefaultStore.DefaultFolder(FolderType);

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null) =>
            StoreOf(EntryIDStore).FolderFromID(EntryIDFolder) ?? throw new COMException("The folder could not be found.");

        public dynamic GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            var stores = EntryIDStore == null || EntryIDStore is System.Reflection.Missing ? StoreList : new List<MailStore> { StoreOf(EntryIDStore) };
            foreach (var s in stores)
            {
                var item = s.ItemFromID(EntryIDItem);
                if (item != null) return item;
            }
            throw new COMException("The message could not be found.");
        }

        public Recipient CreateRecipient(string RecipientName) => new Recipient(DefaultStore, RecipientName);

        public SelectNamesDialog GetSelectNamesDialog() => new SelectNamesDialog(DefaultStore);

        /// <summary>Lets the user choose a folder; null when cancelled.</summary>
        public MAPIFolder PickFolder() => HostDialogs.PickFolder(StoreList);

        /// <summary>Delivers an item to the Inbox of its store, through the store's account: ItemAdd, NewMail.</summary>
        internal void Deliver(OlItemBase item)
        {
            var inbox = item.Store.DefaultFolder(OlDefaultFolders.olFolderInbox);
            // Arriving mail carries the account it came through (PidLidInternetAccountName).
            item.Props[MailStore.NamedPropKey("{00062008-0000-0000-C000-000000000046}", 0x8580)] = new Account(item.Store).DisplayName;
            item.Folder = inbox;
            item.FilePath = null;
            item.WriteFile();
            inbox.OnItemAdd(item);
            App.OnNewMail(item.EntryID);
        }
    }

    public class NameSpace : _NameSpace
    {
        internal NameSpace(Application app) : base(app) { }
    }

    public class Account
    {
        internal readonly MailStore Store;

        internal Account(MailStore store) { Store = store; }

        public string DisplayName => Store.DisplayName;
        public string SmtpAddress => Store.UserAddress;
        /// <summary>
        /// Every account reports POP3 in this stub; Outlook gives each account its actual type,
        /// such as Exchange or IMAP.
        /// </summary>
        public OlAccountType AccountType => OlAccountType.olPop3;
    }

    public class Accounts : IEnumerable
    {
        readonly List<Account> _list;

        internal Accounts(IEnumerable<Account> list) { _list = list.ToList(); }

        public int Count => _list.Count;
        public Account this[object Index] => Index is string n ? _list.FirstOrDefault(a => a.DisplayName == n) : _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class Selection : IEnumerable
    {
        readonly List<object> _items;

        internal Selection(List<object> items) { _items = items; }

        public int Count => _items.Count;
        public object this[object Index] => _items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public class Explorer
    {
        readonly Application _app;
        MAPIFolder _folder;
        List<object> _selection = new List<object>();

        internal Explorer(Application app, MAPIFolder folder)
        {
            _app = app;
            _folder = folder;
        }

        public Application Application => _app;
        /// <summary>
        /// Setting WindowState only stores the value in this stub; in Outlook it minimizes,
        /// maximizes or restores the window.
        /// </summary>
        public OlWindowState WindowState { get; set; } = OlWindowState.olNormalWindow;
        public Selection Selection => new Selection(_selection.ToList());
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();

        /// <summary>The folder shown; setting it raises BeforeFolderSwitch (which may cancel) and
        /// empties the selection.</summary>
        public MAPIFolder CurrentFolder
        {
            get => _folder;
            set
            {
                bool cancel = false;
                BeforeFolderSwitch?.Invoke(value, ref cancel);
                if (cancel) return;
                _folder = value;
                Select();
            }
        }

        /// <summary>Host side: selects items of the current folder (SelectionChange).</summary>
        public void Select(params object[] items)
        {
            _selection = items.ToList();
            SelectionChange?.Invoke();
        }

        public void Activate()
        {
            _app.LastExplorer = this;
            ActivateEvent?.Invoke();
        }

        /// <summary>Host side: the window lost the focus.</summary>
        public void Deactivate() => DeactivateEvent?.Invoke();

        /// <summary>Host side: a reply is being written in the reading pane.</summary>
        public void RaiseInlineResponse(object Item) => InlineResponse?.Invoke(Item);

        public void Close()
        {
            _app.ExplorerList.List.Remove(this);
            CloseEvent?.Invoke();
        }

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        public event ExplorerEvents_10_BeforeFolderSwitchEventHandler BeforeFolderSwitch;
        public event ExplorerEvents_10_InlineResponseEventHandler InlineResponse;
        internal event Action ActivateEvent;
        internal event Action DeactivateEvent;
        internal event Action CloseEvent;
    }

    public class _Explorers : IEnumerable
    {
        readonly Application _app;
        internal readonly List<Explorer> List = new List<Explorer>();

        internal _Explorers(Application app) { _app = app; }

        public int Count => List.Count;
        public Explorer this[object Index] => List[Convert.ToInt32(Index) - 1];

        /// <summary>Opens an explorer window on a folder (NewExplorer) and activates it.</summary>
        public Explorer Add(object Folder, object DisplayMode = null)
        {
            var e = new Explorer(_app, (MAPIFolder)Folder);
            List.Add(e);
            NewExplorer?.Invoke(e);
            e.Activate();
            return e;
        }

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;
    }

    public class Explorers : _Explorers
    {
        internal Explorers(Application app) : base(app) { }
    }

    public class _Inspector
    {
        internal readonly Application App;
        internal readonly OlItemBase Item;

        internal _Inspector(Application app, OlItemBase item)
        {
            App = app;
            Item = item;
        }

        public object CurrentItem => Item;
        /// <summary>
        /// As with explorers, setting WindowState here only stores the value, and no window
        /// changes.
        /// </summary>
        public OlWindowState WindowState { get; set; } = OlWindowState.olNormalWindow;

        public void Close(OlInspectorClose SaveMode) => Item.Close(SaveMode);

        public void Activate()
        {
            App.LastInspector = (Inspector)this;
            ActivateEvent?.Invoke();
        }

        internal event Action ActivateEvent;
        internal event Action CloseEvent;
        internal void OnClose() => CloseEvent?.Invoke();
    }

    public class Inspector : _Inspector
    {
        internal Inspector(Application app, OlItemBase item) : base(app, item) { }
    }

    public class Inspectors : IEnumerable
    {
        internal readonly List<Inspector> List = new List<Inspector>();

        internal Inspectors(Application app) { }

        public int Count => List.Count;
        public Inspector this[object Index] => List[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        internal void Open(Inspector i)
        {
            List.Add(i);
            NewInspector?.Invoke(i);
        }

        internal void Close(Inspector i)
        {
            List.Remove(i);
            i.OnClose();
        }

        public event InspectorsEvents_NewInspectorEventHandler NewInspector;
    }

    /// <summary>Outlook's Select Names dialog over the store's contacts.</summary>
    public class SelectNamesDialog
    {
        readonly MailStore _store;

        internal SelectNamesDialog(MailStore store) { _store = store; }

        /// <summary>
        /// AllowMultipleSelection and NumberOfRecipientSelectors are only stored, because Display
        /// does not pass them on; in Outlook they limit the choice to one name and set which To, Cc
        /// and Bcc boxes the dialog shows.
        /// </summary>
        public bool AllowMultipleSelection { get; set; }
        public OlRecipientSelectors NumberOfRecipientSelectors { get; set; }
        public string Caption { get; set; } = "Select Names";
        public Recipients Recipients { get; set; }

        /// <summary>Shows the dialog; true when the user pressed OK (Recipients then hold the choice).</summary>
        public bool Display()
        {
            if (Recipients == null) Recipients = new Recipients(OlItemBase.Create(_store, "IPM.Note"));
            return HostDialogs.SelectNames(_store, Caption, Recipients.Owner);
        }
    }

    /// <summary>
    /// An empty class in this stub; none of the members of Outlook's View object exist here.
    /// </summary>
    public class View
    {
    }

    public class Dialogs
    {
    }
}
