// Stand-in for Outlook's folder objects (MAPIFolder/Folder, Folders, Items, Store, Stores). A folder is
// a directory of the store of MailStore.cs; its items are the .eml files in it (hidden items, marked
// X-Store-Hidden, are left out of Items). Items.ItemAdd/ItemChange/ItemRemove fire when an item lands
// in, changes in or leaves the folder through the store.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ItemsEvents_ItemRemoveEventHandler();

    public class MAPIFolder
    {
        internal readonly MailStore StoreImpl;
        internal string RelPath;

        internal MAPIFolder(MailStore store, string relPath)
        {
            StoreImpl = store;
            RelPath = relPath;
        }

        internal string Dir => StoreImpl.FolderDir(RelPath);
        internal bool IsRoot => RelPath.Length == 0;

        public string Name => IsRoot ? StoreImpl.DisplayName : Path.GetFileName(RelPath);
        public string EntryID => StoreImpl.FolderEntryID(RelPath);
        public string StoreID => StoreImpl.StoreID;
        public Store Store => StoreImpl.Store;
        /// <summary>
        /// Gives the folder object itself, unlike Outlook, where MAPIOBJECT is the folder's
        /// underlying Extended MAPI IMAPIFolder interface.
        /// </summary>
        public object MAPIOBJECT => this;

        /// <summary>"\\StoreName\Inbox\Sub", as Outlook writes folder paths.</summary>
        public string FolderPath => "\\\\" + StoreImpl.DisplayName + (IsRoot ? "" : "\\" + RelPath.Replace(Path.DirectorySeparatorChar, '\\'));
        public string FullFolderPath => FolderPath;

        /// <summary>The parent folder; the top folder's parent is the NameSpace.</summary>
        public dynamic Parent
        {
            get
            {
                if (IsRoot) return StoreImpl.Session;
                return StoreImpl.FolderAt(Path.GetDirectoryName(RelPath) ?? "");
            }
        }

        public OlItemType DefaultItemType
        {
            get
            {
                var top = RelPath.Split(Path.DirectorySeparatorChar)[0];
                foreach (var d in MailStore.Defaults)
                    if (string.Equals(d.Name, top, StringComparison.OrdinalIgnoreCase)) return d.Type;
                var meta = Path.Combine(Dir, ".folder");
                if (File.Exists(meta) && Enum.TryParse(File.ReadAllText(meta).Trim(), out OlItemType t)) return t;
                return OlItemType.olMailItem;
            }
        }

        public Items Items => new Items((Folder)this, null);
        public Folders Folders => new Folders((Folder)this);

        /// <summary>Moves the folder to Deleted Items, or removes it when it is in Deleted Items already.</summary>
        public void Delete()
        {
            if (IsRoot || MailStore.Defaults.Any(d => string.Equals(d.Name, RelPath, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Cannot delete this folder.");
            var deleted = StoreImpl.DefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            var dir = Dir;
            StoreImpl.ForgetFolder(RelPath);
            if (RelPath.StartsWith(deleted.RelPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                Directory.Delete(dir, true);
                return;
            }
            var target = Path.Combine(deleted.Dir, Path.GetFileName(RelPath));
            for (int n = 2; Directory.Exists(target); n++) target = Path.Combine(deleted.Dir, Path.GetFileName(RelPath) + " (" + n + ")");
            Directory.Move(dir, target);
        }

        // ---- contents and events ----

        internal ItemsEvents_ItemAddEventHandler ItemAddHandlers;
        internal ItemsEvents_ItemChangeEventHandler ItemChangeHandlers;
        internal ItemsEvents_ItemRemoveEventHandler ItemRemoveHandlers;

        internal void OnItemAdd(OlItemBase item) { if (!IsHidden(item)) ItemAddHandlers?.Invoke(item); }
        internal void OnItemChange(OlItemBase item) { if (!IsHidden(item)) ItemChangeHandlers?.Invoke(item); }
        internal void OnItemRemove() => ItemRemoveHandlers?.Invoke();

        static bool IsHidden(OlItemBase item) => item.Props.TryGetValue("Hidden", out var h) && h is bool b && b;

        /// <summary>The folder's items (hidden ones only when asked), oldest first.</summary>
        internal List<OlItemBase> Contents(bool hidden = false)
        {
            var list = new List<OlItemBase>();
            if (!Directory.Exists(Dir)) return list;
            foreach (var file in Directory.GetFiles(Dir, "*.eml"))
            {
                var item = StoreImpl.LoadItem((Folder)this, file);
                if (IsHidden(item) == hidden) list.Add(item);
            }
            return list.OrderBy(i => i.DeliveryTimeUtc ?? i.CreationTime.ToUniversalTime()).ThenBy(i => i.FilePath, StringComparer.Ordinal).ToList();
        }

        internal string NewFilePath(string name)
        {
            Directory.CreateDirectory(Dir);
            var path = Path.Combine(Dir, name + ".eml");
            for (int n = 2; File.Exists(path); n++) path = Path.Combine(Dir, name + "-" + n + ".eml");
            return path;
        }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(MailStore store, string relPath) : base(store, relPath) { }
    }

    public class Folders : IEnumerable
    {
        readonly Folder _parent;
        readonly NameSpace _session;

        internal Folders(Folder parent) { _parent = parent; }

        /// <summary>The top folders of the session's stores (NameSpace.Folders).</summary>
        internal Folders(NameSpace session) { _session = session; }

        List<Folder> List() => _session != null ? _session.StoreList.Select(s => s.RootFolder).ToList() :
            Directory.GetDirectories(_parent.Dir)
                .Select(Path.GetFileName)
                .Where(n => !n.StartsWith("."))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .Select(n => _parent.StoreImpl.FolderAt(Path.Combine(_parent.RelPath, n)))
                .ToList();

        public int Count => List().Count;

        /// <summary>A subfolder by 1-based index or by name; throws COMException when there is none.</summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                var list = List();
                if (Index is string name)
                    return list.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new COMException("The attempted operation failed. An object could not be found.");
                int i = Convert.ToInt32(Index);
                if (i < 1 || i > list.Count) throw new COMException("Array index out of bounds.");
                return list[i - 1];
            }
        }

        /// <summary>Creates a subfolder (a directory); a Type other than a mail folder is noted in its
        /// ".folder" file.</summary>
        public MAPIFolder Add(string Name, object Type = null)
        {
            if (_parent == null) throw new COMException("Cannot create a folder here.");
            if (List().Any(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Cannot create the folder. A folder with that name already exists.");
            var rel = Path.Combine(_parent.RelPath, Name);
            var folder = _parent.StoreImpl.FolderAt(rel);
            Directory.CreateDirectory(folder.Dir);
            if (Type != null && !(Type is System.Reflection.Missing))
            {
                var kind = (OlDefaultFolders)Convert.ToInt32(Type);
                var def = MailStore.Defaults.FirstOrDefault(d => d.Kind == kind);
                if (def.Name != null && def.Type != OlItemType.olMailItem)
                    File.WriteAllText(Path.Combine(folder.Dir, ".folder"), def.Type.ToString());
            }
            return folder;
        }

        public IEnumerator GetEnumerator() => List().GetEnumerator();
    }

    /// <summary>The items of a folder, optionally narrowed by Restrict and ordered by Sort.</summary>
    public class Items : IEnumerable
    {
        readonly Folder _folder;
        readonly ItemFilter _filter;
        string _sortProperty;
        bool _sortDescending;
        List<OlItemBase> _found;
        int _findPos;

        internal Items(Folder folder, ItemFilter filter)
        {
            _folder = folder;
            _filter = filter;
        }

        internal Folder Folder => _folder;

        internal List<OlItemBase> List()
        {
            IEnumerable<OlItemBase> items = _folder.Contents();
            if (_filter != null) items = items.Where(_filter.Matches);
            if (_sortProperty != null)
            {
                var key = _sortProperty;
                items = _sortDescending
                    ? items.OrderByDescending(i => ItemFilter.Value(i, key), ItemFilter.Comparer)
                    : items.OrderBy(i => ItemFilter.Value(i, key), ItemFilter.Comparer);
            }
            return items.ToList();
        }

        public int Count => List().Count;

        /// <summary>An item by 1-based index, or the first whose subject is the given text.</summary>
        public dynamic this[object Index]
        {
            get
            {
                var list = List();
                if (Index is string subject)
                    return list.FirstOrDefault(i => i.Subject == subject) ?? throw new COMException("The attempted operation failed. An object could not be found.");
                int n = Convert.ToInt32(Index);
                if (n < 1 || n > list.Count) throw new COMException("Array index out of bounds.");
                return list[n - 1];
            }
        }

        /// <summary>Items matching a filter in the syntax of ItemFilter.cs.</summary>
        public Items Restrict(string Filter) => new Items(_folder, ItemFilter.And(_filter, ItemFilter.Parse(Filter))) { _sortProperty = _sortProperty, _sortDescending = _sortDescending };

        /// <summary>The first item matching the filter, or null; FindNext gives the next one.</summary>
        public dynamic Find(string Filter)
        {
            var f = ItemFilter.Parse(Filter);
            _found = List().Where(f.Matches).ToList();
            _findPos = 0;
            return FindNext();
        }

        public dynamic FindNext() => _found != null && _findPos < _found.Count ? _found[_findPos++] : null;

        /// <summary>A new, unsaved item of the given type (OlItemType or message class) in this folder.</summary>
        public object Add(object Type = null)
        {
            var cls = Type as string ?? _Application.ClassOf(Type == null || Type is System.Reflection.Missing ? OlItemType.olMailItem : (OlItemType)Convert.ToInt32(Type));
            var item = OlItemBase.CreateForUser(_folder.StoreImpl, cls);
            item.Folder = _folder;
            return item;
        }

        /// <summary>Orders the items by a property ("[ReceivedTime]" or "ReceivedTime").</summary>
        public void Sort(string Property, object Descending = null)
        {
            _sortProperty = Property.Trim().TrimStart('[').TrimEnd(']');
            _sortDescending = Descending is bool b && b;
        }

        public IEnumerator GetEnumerator() => List().GetEnumerator();

        public event ItemsEvents_ItemAddEventHandler ItemAdd
        {
            add => _folder.ItemAddHandlers += value;
            remove => _folder.ItemAddHandlers -= value;
        }

        public event ItemsEvents_ItemChangeEventHandler ItemChange
        {
            add => _folder.ItemChangeHandlers += value;
            remove => _folder.ItemChangeHandlers -= value;
        }

        public event ItemsEvents_ItemRemoveEventHandler ItemRemove
        {
            add => _folder.ItemRemoveHandlers += value;
            remove => _folder.ItemRemoveHandlers -= value;
        }
    }

    public class Store
    {
        readonly MailStore _store;

        internal Store(MailStore store) { _store = store; }

        internal MailStore Impl => _store;
        public string DisplayName => _store.DisplayName;
        public string StoreID => _store.StoreID;
        /// <summary>
        /// Gives the store's directory here, whereas Outlook gives the path of the store's .pst or
        /// .ost data file.
        /// </summary>
        public string FilePath => _store.Root;
        /// <summary>
        /// Fixed at true in this stub, unlike Outlook, where the value depends on the kind of store
        /// and can be false.
        /// </summary>
        public bool IsConversationEnabled => true;
        public MAPIFolder GetRootFolder() => _store.RootFolder;
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) => _store.DefaultFolder(FolderType);
        public Rules GetRules() => new Rules(_store);
    }

    public class Stores : IEnumerable
    {
        readonly List<Store> _list;

        internal Stores(IEnumerable<Store> list) { _list = list.ToList(); }

        public int Count => _list.Count;
        /// <summary>
        /// An unknown name throws InvalidOperationException and a bad number throws
        /// ArgumentOutOfRangeException in this stub, where Outlook raises a COMException.
        /// </summary>
        public Store this[object Index] => Index is string name ? _list.First(s => s.DisplayName == name) : _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }
}
