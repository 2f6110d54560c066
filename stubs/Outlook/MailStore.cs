// Stand-in for Outlook's message store (the PST/OST behind the Outlook object model). A store is a
// directory on disk: the directory is the top folder, each subdirectory a mail folder, each .eml file
// a message, read and written with MimeKit. What an .eml file cannot hold is kept in X-Store- headers
// (see StoreFormat below). The store's own id, display name and user live in the file ".store" at the
// top of the directory; it is written the first time a directory is opened.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Keeps the in-memory indexes of one store backed by a directory: folders by relative path,
    /// live items and their file paths by EntryID, and named-property ids for the session. The path
    /// index is filled lazily by scanning .eml files. EntryIDs here are "00000000" followed by a
    /// GUID or an MD5 hash in hex. Their length and layout differ from the MAPI ids Outlook hands
    /// out.
    /// </summary>
    internal sealed class MailStore
    {
        /// <summary>The default folders a store always has: directory name, kind, item type.</summary>
        internal static readonly (string Name, OlDefaultFolders Kind, OlItemType Type)[] Defaults =
        {
            ("Inbox", OlDefaultFolders.olFolderInbox, OlItemType.olMailItem),
            ("Sent Items", OlDefaultFolders.olFolderSentMail, OlItemType.olMailItem),
            ("Deleted Items", OlDefaultFolders.olFolderDeletedItems, OlItemType.olMailItem),
            ("Drafts", OlDefaultFolders.olFolderDrafts, OlItemType.olMailItem),
            ("Outbox", OlDefaultFolders.olFolderOutbox, OlItemType.olMailItem),
            ("Junk E-mail", OlDefaultFolders.olFolderJunk, OlItemType.olMailItem),
            ("Contacts", OlDefaultFolders.olFolderContacts, OlItemType.olContactItem),
            ("Calendar", OlDefaultFolders.olFolderCalendar, OlItemType.olAppointmentItem),
            ("Tasks", OlDefaultFolders.olFolderTasks, OlItemType.olTaskItem),
            ("Notes", OlDefaultFolders.olFolderNotes, OlItemType.olNoteItem),
        };

        internal readonly string Root;
        internal readonly string StoreID;
        internal readonly string DisplayName;
        internal readonly string UserName;
        internal readonly string UserAddress;
        internal readonly NameSpace Session;
        internal readonly Folder RootFolder;
        internal readonly Store Store;

        readonly Dictionary<string, Folder> _folders = new Dictionary<string, Folder>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, OlItemBase> _items = new Dictionary<string, OlItemBase>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> _itemPaths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        bool _indexed;

        internal MailStore(NameSpace session, string dir)
        {
            Session = session;
            Root = Path.GetFullPath(dir);
            Directory.CreateDirectory(Root);
            var info = Path.Combine(Root, ".store");
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(info))
            {
                foreach (var line in File.ReadAllLines(info))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            bool write = false;
            if (!values.ContainsKey("StoreID")) { values["StoreID"] = "0000000038A1BB1005E5101AA1BB08002B2A56C2" + Guid.NewGuid().ToString("N").ToUpperInvariant(); write = true; }
            if (!values.ContainsKey("Name")) { values["Name"] = Path.GetFileName(Root.TrimEnd(Path.DirectorySeparatorChar)); write = true; }
            if (!values.ContainsKey("User")) { values["User"] = Environment.UserName + " <" + Environment.UserName + "@localhost>"; write = true; }
            if (write)
                File.WriteAllLines(info, values.Select(kv => kv.Key + "=" + kv.Value));
            StoreID = values["StoreID"];
            DisplayName = values["Name"];
            var user = MimeKit.MailboxAddress.Parse(values["User"]);
            UserName = string.IsNullOrEmpty(user.Name) ? user.Address : user.Name;
            UserAddress = user.Address;

            foreach (var d in Defaults)
                Directory.CreateDirectory(Path.Combine(Root, d.Name));
            Store = new Store(this);
            RootFolder = FolderAt("");
        }

        // ---- folders ----

        internal Folder FolderAt(string relPath)
        {
            relPath = relPath.Trim(Path.DirectorySeparatorChar);
            if (!_folders.TryGetValue(relPath, out var f))
            {
                f = new Folder(this, relPath);
                _folders[relPath] = f;
            }
            return f;
        }

        internal string FolderDir(string relPath) => relPath.Length == 0 ? Root : Path.Combine(Root, relPath);

        /// <summary>
        /// A folder's EntryID is a hash of its path, so renaming or moving the folder changes it.
        /// Outlook keeps a folder's EntryID across a rename within its store.
        /// </summary>
        internal string FolderEntryID(string relPath) => "00000000" + Hash(StoreID + ":" + relPath.ToLowerInvariant());

        internal Folder DefaultFolder(OlDefaultFolders kind)
        {
            foreach (var d in Defaults)
                if (d.Kind == kind) return FolderAt(d.Name);
            // Only the ten kinds in Defaults exist. Any other kind, such as the journal, throws
            // here, while Outlook's GetDefaultFolder returns that folder.
            throw new ArgumentException("No such default folder: " + kind);
        }

        internal Folder FolderFromID(string entryID)
        {
            foreach (var f in _folders.Values)
                if (string.Equals(f.EntryID, entryID, StringComparison.OrdinalIgnoreCase)) return f;
            foreach (var dir in Directory.GetDirectories(Root, "*", SearchOption.AllDirectories))
            {
                var rel = dir.Substring(Root.Length).Trim(Path.DirectorySeparatorChar);
                if (IsHiddenPath(rel)) continue;
                if (string.Equals(FolderEntryID(rel), entryID, StringComparison.OrdinalIgnoreCase)) return FolderAt(rel);
            }
            return null;
        }

        internal void ForgetFolder(string relPath)
        {
            foreach (var key in _folders.Keys.Where(k => k.Equals(relPath, StringComparison.OrdinalIgnoreCase)
                || k.StartsWith(relPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)).ToList())
                _folders.Remove(key);
            _indexed = false;
        }

        static bool IsHiddenPath(string rel) => rel.Split(Path.DirectorySeparatorChar).Any(p => p.StartsWith("."));

        // ---- items ----

        internal OlItemBase ItemFromID(string entryID)
        {
            if (string.IsNullOrEmpty(entryID)) return null;
            if (_items.TryGetValue(entryID, out var live) && File.Exists(live.FilePath)) return live;
            if (!_itemPaths.TryGetValue(entryID, out var path) || !File.Exists(path))
            {
                Index(true);
                if (!_itemPaths.TryGetValue(entryID, out path)) return null;
            }
            var dir = Path.GetDirectoryName(path);
            return LoadItem(FolderAt(dir.Substring(Root.Length)), path);
        }

        /// <summary>Loads (or returns the live object for) the message in a file of a folder.</summary>
        internal OlItemBase LoadItem(Folder folder, string path)
        {
            string id = StoreFormat.ReadEntryID(path) ?? FileEntryID(path);
            if (_items.TryGetValue(id, out var live) && string.Equals(live.FilePath, path, StringComparison.OrdinalIgnoreCase))
            {
                live.ReloadIfChanged();
                return live;
            }
            var item = OlItemBase.Load(this, folder, path, id);
            _items[id] = item;
            _itemPaths[id] = path;
            return item;
        }

        internal void Register(OlItemBase item)
        {
            _items[item.EntryID] = item;
            _itemPaths[item.EntryID] = item.FilePath;
        }

        internal void Unregister(OlItemBase item)
        {
            _items.Remove(item.EntryID);
            _itemPaths.Remove(item.EntryID);
        }

        /// <summary>A message file without an X-Store-EntryID header gets an id from its place in the
        /// store; the header is written the first time the message is saved.</summary>
        string FileEntryID(string path) => "00000000" + Hash(StoreID + "|" + path.Substring(Root.Length).ToLowerInvariant());

        internal string NewEntryID() => "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant();

        void Index(bool force)
        {
            if (_indexed && !force) return;
            foreach (var file in Directory.GetFiles(Root, "*.eml", SearchOption.AllDirectories))
            {
                var rel = Path.GetDirectoryName(file).Substring(Root.Length).Trim(Path.DirectorySeparatorChar);
                if (IsHiddenPath(rel)) continue;
                _itemPaths[StoreFormat.ReadEntryID(file) ?? FileEntryID(file)] = file;
            }
            _indexed = true;
        }

        internal static string Hash(string s)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }

        // ---- named properties: one id per (property set, name) for the life of the session ----

        readonly Dictionary<string, int> _namedIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, string> _namedKeys = new Dictionary<int, string>();

        /// <summary>Property tag (id in the high word, type 0) of a named property.</summary>
        internal int NamedTag(string key)
        {
            if (!_namedIds.TryGetValue(key, out int id))
            {
                // Ids are handed out from 0x8000 in the order names are first asked for, and they
                // last only for this session, so the same name can get another id on the next run.
                // A MAPI store keeps its mapping from names to ids.
                id = 0x8000 + _namedIds.Count;
                _namedIds[key] = id;
                _namedKeys[id] = key;
            }
            return id << 16;
        }

        internal string NamedKey(int tag)
        {
            _namedKeys.TryGetValue((tag >> 16) & 0xFFFF, out var key);
            return key;
        }

        /// <summary>The key a named property is stored under: "{GUID}/name" or "{GUID}/#8514".</summary>
        internal static string NamedPropKey(string guid, object name)
        {
            var g = new Guid(guid).ToString("B").ToUpperInvariant();
            if (name is string s) return g + "/" + s;
            return g + "/#" + Convert.ToInt32(name).ToString("X4");
        }
    }
}
