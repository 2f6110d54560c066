// Stand-in for Redemption's RDO object model (RDOSession, RDOMail, RDOContactItem, RDOFolder, RDOItems,
// RDOStore, attachments, recipients, the address book, accounts and junk e-mail options): views of the
// Outlook stand-in's stores and their live message objects, so RDO and Outlook agree on every message.
// The junk e-mail lists are kept in a hidden item of the Inbox (class IPM.ExtendedRule.Message).
namespace Redemption
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    public class RDOSession
    {
        object _mapiObject;
        readonly List<MailStore> _stores = new List<MailStore>();

        /// <summary>Setting it to Outlook's Session.MAPIOBJECT shares Outlook's stores.</summary>
        public object MAPIOBJECT
        {
            get => _mapiObject;
            set
            {
                _mapiObject = value;
                _stores.Clear();
                if (value is NameSpace ns) _stores.AddRange(ns.StoreList);
                _stores.ForEach(Sessions.Add);
            }
        }

        MailStore Store(object storeId)
        {
            if (_stores.Count == 0) throw new COMException("The session is not logged on.");
            // Without a store ID, only the first store is searched. Redemption instead opens an
            // entry through the MAPI session, which routes it to whichever open store holds it.
            if (storeId == null || storeId is System.Reflection.Missing || storeId is string s && s.Length == 0) return _stores[0];
            return _stores.FirstOrDefault(x => string.Equals(x.StoreID, (string)storeId, StringComparison.OrdinalIgnoreCase))
                ?? throw new COMException("The store could not be found.");
        }

        public RDOMail GetMessageFromID(string EntryIDMessage, object EntryIDStore = null, object Flags = null) =>
            RDOMail.Wrap(Store(EntryIDStore).ItemFromID(EntryIDMessage) ?? throw new COMException("The message could not be found."));

        public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null) =>
            new RDOFolder(Store(EntryIDStore).FolderFromID(EntryIDFolder) ?? throw new COMException("The folder could not be found."));

        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType) => new RDOFolder(Store(null).DefaultFolder((OlDefaultFolders)(int)FolderType));

        /// <summary>
        /// Compares only the two hex strings, ignoring case. Redemption asks MAPI's
        /// CompareEntryIDs, which can also report two different IDs of one object as equal.
        /// </summary>
        public bool CompareEntryIDs(string EntryID1, string EntryID2) => string.Equals(EntryID1, EntryID2, StringComparison.OrdinalIgnoreCase);

        public RDOJunkEmailOptions JunkEmailOptions => new RDOJunkEmailOptions(Store(null));
        public RDOAddressBook AddressBook => new RDOAddressBook(Store(null));
        public RDOAccounts Accounts => new RDOAccounts(_stores);
    }

    public class RDOMail
    {
        internal readonly OlItemBase Impl;

        internal RDOMail(OlItemBase item) { Impl = item; }

        internal static RDOMail Wrap(OlItemBase item) => item == null ? null : item is ContactItem ? new RDOContactItem(item) : new RDOMail(item);

        public string EntryID => Impl.EntryID;
        public string SenderName => Impl.SenderName;
        public string SenderEmailAddress => Impl.SenderEmailAddress;
        public string SenderEmailType => Impl.SenderEmailType;
        public string SentOnBehalfOfName => Impl.SentOnBehalfOfName;
        public string SentOnBehalfOfEmailAddress => Impl.SentOnBehalfOfEmailAddress;
        /// <summary>
        /// Gives a fixed "SMTP" whenever there is an on-behalf-of name. Redemption gives the
        /// address type actually stored on the message, which can be other than SMTP.
        /// </summary>
        public string SentOnBehalfOfEmailType => Impl.SentOnBehalfOfName == null ? null : "SMTP";
        public RDOAttachments Attachments => new RDOAttachments(Impl);
        public RDORecipients Recipients => new RDORecipients(Impl);

        /// <summary>Copies the message into a folder (RDOFolder or Outlook folder); the copy.</summary>
        public RDOMail CopyTo(object DestFolder) => Wrap(Impl.CopyInto(FolderOf(DestFolder)));

        public RDOMail Move(object DestFolder)
        {
            Impl.Move(FolderOf(DestFolder));
            // Returns this same wrapper, whereas Redemption returns the moved message as a new
            // object.
            return this;
        }

        /// <summary>Deletes the message: 1 moves it to Deleted Items, anything else (soft 0, hard 2)
        /// removes it from the store.</summary>
        public void Delete(object DeleteFlags = null)
        {
            int flags = DeleteFlags == null || DeleteFlags is System.Reflection.Missing ? 0 : Convert.ToInt32(DeleteFlags);
            if (flags == 1) Impl.Delete();
            else if (Impl.Raise("BeforeDelete", Impl)) Impl.Remove();
        }

        static Folder FolderOf(object o) => o is RDOFolder r ? r.Folder : (Folder)o;
    }

    public class RDOContactItem : RDOMail
    {
        internal RDOContactItem(OlItemBase item) : base(item) { }

        ContactItem Contact => (ContactItem)Impl;
        public string Email1Address => Contact.Email1Address;
        public string Email2Address => Contact.Email2Address;
        public string Email3Address => Contact.Email3Address;
    }

    public class RDOFolder
    {
        internal readonly Folder Folder;

        internal RDOFolder(Folder folder) { Folder = folder; }

        public string StoreID => Folder.StoreID;
        public string FolderPath => Folder.FolderPath;
        public RDOItems Items => new RDOItems(Folder);
        public RDOStore Store => new RDOStore(Folder.StoreImpl);
    }

    public class RDOStore
    {
        readonly MailStore _store;

        internal RDOStore(MailStore store) { _store = store; }

        /// <summary>
        /// Always reports a Unicode PST here, for every store. Redemption reports the kind of the
        /// actual store, such as an Exchange mailbox or an ANSI PST.
        /// </summary>
        public TxStoreKind StoreKind => TxStoreKind.skPstUnicode;
    }

    public class RDOItems : IEnumerable
    {
        internal readonly Folder Folder;

        internal RDOItems(Folder folder) { Folder = folder; }

        public int Count => Folder.Contents().Count;
        public RDOMail this[object Index] => RDOMail.Wrap(Folder.Contents()[Convert.ToInt32(Index) - 1]);

        /// <summary>The first item matching a filter (a WHERE condition, or a whole
        /// "SELECT ... FROM Folder WHERE ..."), or null.</summary>
        public object Find(string Filter)
        {
            var items = Filter.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)
                ? ItemFilter.ParseQuery(Filter).Run(Folder.Contents())
                : Folder.Contents().Where(ItemFilter.Parse(Filter).Matches).ToList();
            return RDOMail.Wrap(items.FirstOrDefault());
        }

        public IEnumerator GetEnumerator() => Folder.Contents().Select(RDOMail.Wrap).ToList().GetEnumerator();
    }

    public class RDOAttachments : IEnumerable
    {
        readonly OlItemBase _item;

        internal RDOAttachments(OlItemBase item) { _item = item; }

        public int Count => _item.AttachmentList.Count;
        public RDOAttachment this[object Index] => new RDOAttachment(_item.AttachmentList[Convert.ToInt32(Index) - 1]);
        public IEnumerator GetEnumerator() => _item.AttachmentList.Select(a => new RDOAttachment(a)).ToList().GetEnumerator();
    }

    public class RDOAttachment
    {
        readonly Attachment _a;

        internal RDOAttachment(Attachment a) { _a = a; }

        public string FileName => _a.FileName;

        /// <summary>True for an inline part (shown in the body, not in the attachment list).</summary>
        public bool Hidden => _a.Entity.ContentDisposition?.Disposition == MimeKit.ContentDisposition.Inline && _a.Entity.ContentId != null;
    }

    public class RDORecipients : IEnumerable
    {
        readonly OlItemBase _item;

        internal RDORecipients(OlItemBase item) { _item = item; }

        public int Count => _item.RecipientList.Count;
        public RDORecipient this[object Index] => new RDORecipient(_item.RecipientList[Convert.ToInt32(Index) - 1]);
        public IEnumerator GetEnumerator() => _item.RecipientList.Select(r => new RDORecipient(r)).ToList().GetEnumerator();
    }

    public class RDORecipient
    {
        readonly Recipient _r;

        internal RDORecipient(Recipient r) { _r = r; }

        public int Type => _r.Type;
        public RDOAddressEntry AddressEntry => _r.AddressEntry == null ? null : new RDOAddressEntry(_r.AddressEntry);
        public object this[int PropTag] => _r.GetMapi(PropTag);
    }

    public class RDOAddressEntry
    {
        readonly Microsoft.Office.Interop.Outlook.AddressEntry _e;

        internal RDOAddressEntry(Microsoft.Office.Interop.Outlook.AddressEntry e) { _e = e; }

        public string Name => _e.Name;
        public string Type => _e.Type;
        public string SMTPAddress => _e.Address;
    }

    public class RDOAddressEntries : IEnumerable
    {
        readonly List<RDOAddressEntry> _list;

        internal RDOAddressEntries(List<RDOAddressEntry> list) { _list = list; }

        public int Count => _list.Count;
        public RDOAddressEntry this[object Index] => _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    /// <summary>The address book: one list, the store's Contacts folder.</summary>
    public class RDOAddressBook
    {
        readonly MailStore _store;

        internal RDOAddressBook(MailStore store) { _store = store; }

        public RDOAddressLists AddressLists(object Refresh = null) => new RDOAddressLists(new List<RDOAddressList> { new RDOAddressList(_store) });
    }

    public class RDOAddressLists : IEnumerable
    {
        readonly List<RDOAddressList> _list;

        internal RDOAddressLists(List<RDOAddressList> list) { _list = list; }

        public int Count => _list.Count;
        public RDOAddressList this[object Index] => _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class RDOAddressList
    {
        readonly MailStore _store;

        internal RDOAddressList(MailStore store) { _store = store; }

        public string Name => "Contacts";

        /// <summary>One entry per e-mail address of each contact, and one per contact group.</summary>
        public RDOAddressEntries AddressEntries
        {
            get
            {
                var list = new List<RDOAddressEntry>();
                foreach (var item in _store.DefaultFolder(OlDefaultFolders.olFolderContacts).Contents())
                {
                    var names = item is ContactItem c
                        ? new[] { c.Email1Address, c.Email2Address, c.Email3Address }.Where(a => !string.IsNullOrEmpty(a)).Select(a => c.FullName + " <" + a + ">")
                        : item is DistListItem ? new[] { item.Subject } : new string[0];
                    foreach (var n in names)
                    {
                        var r = new Recipient(_store, n);
                        if (r.Resolve()) list.Add(new RDOAddressEntry(r.AddressEntry));
                    }
                }
                return new RDOAddressEntries(list);
            }
        }
    }

    public class RDOAccounts : IEnumerable
    {
        readonly List<RDOAccount> _list;

        /// <summary>
        /// Makes one account per store of the session, with IDs counting from 1. Redemption lists
        /// the accounts configured in the profile, which need not pair with stores.
        /// </summary>
        internal RDOAccounts(List<MailStore> stores) { _list = stores.Select((s, i) => new RDOAccount(s, i + 1)).ToList(); }

        public int Count => _list.Count;
        public RDOAccount this[object Index] => _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class RDOAccount
    {
        readonly MailStore _store;

        internal RDOAccount(MailStore store, int id)
        {
            _store = store;
            ID = id;
        }

        public int ID { get; }
        public string Name => _store.DisplayName;
        /// <summary>
        /// Gives a fixed POP3 type for every account, whereas Redemption reports each account's
        /// real type.
        /// </summary>
        public rdoAccountType AccountType => rdoAccountType.atPOP3;

        /// <summary>What the account is used for: 1 store, 2 mail, 4 address book (all three here).</summary>
        public int AccountCategories => 7;
    }

    /// <summary>The junk e-mail lists, kept in a hidden item of the Inbox.</summary>
    public class RDOJunkEmailOptions
    {
        const string Class = "IPM.ExtendedRule.Message";
        readonly Folder _inbox;
        OlItemBase _item;

        internal RDOJunkEmailOptions(MailStore store)
        {
            _inbox = store.DefaultFolder(OlDefaultFolders.olFolderInbox);
            _item = _inbox.Contents(true).FirstOrDefault(i => i.MessageClass == Class);
            TrustedSenders = new Strings(Read("TrustedSenders"));
            BlockedSenders = new Strings(Read("BlockedSenders"));
        }

        IEnumerable<string> Read(string key) => _item != null && _item.Props.TryGetValue(key, out var v) && v is string[] list ? list : new string[0];

        public Strings TrustedSenders { get; }
        public Strings BlockedSenders { get; }

        public void Save()
        {
            if (_item == null)
            {
                _item = OlItemBase.Create(_inbox.StoreImpl, Class);
                _item.Props.Remove("Unsent");
                _item.Props["Hidden"] = true;
                _item.Subject = "Junk E-mail Rule";
                _item.Folder = _inbox;
            }
            _item.Props["TrustedSenders"] = TrustedSenders.List.ToArray();
            _item.Props["BlockedSenders"] = BlockedSenders.List.ToArray();
            _item.Save();
        }
    }
}
