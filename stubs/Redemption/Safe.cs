// Stand-in for Redemption's "Safe" objects and utilities (MAPIUtils, SafeMailItem and
// its siblings, SafeRecipients, AddressEntry, MAPIFolder with HiddenItems, SafeItems, MessageItem,
// Strings): thin layers over the Outlook stand-in's store, so they read and write the very message
// objects Outlook's view uses (named properties included; hidden items are the store's X-Store-Hidden
// messages of a folder).
namespace Redemption
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Microsoft.Office.Interop.Outlook;

    internal static class Unwrap
    {
        internal static OlItemBase Item(object o)
        {
            switch (o)
            {
                case OlItemBase i: return i;
                case SafeOutlookItem s: return Item(s.Item);
                case MessageItem m: return m.Impl;
                case RDOMail r: return r.Impl;
                default: return null;
            }
        }

        internal static MailStore Store(object o)
        {
            switch (o)
            {
                case Microsoft.Office.Interop.Outlook.MAPIFolder f: return f.StoreImpl;
                case MAPIFolder rf: return Store(rf.Item);
                case RDOFolder r: return r.Folder.StoreImpl;
                case NameSpace ns: return ns.DefaultStore;
                case Items items: return items.Folder.StoreImpl;
                default: return Item(o)?.Store ?? throw new ArgumentException("Not a store object: " + o);
            }
        }
    }

    public class MAPIUtils
    {
        /// <summary>The tag (id in the high word, type 0) of a named property in the store of the
        /// given item, folder or session object.</summary>
        public int GetIDsFromNames(object MAPIProp, string GUID, object ID, bool bCreate = false) =>
            Unwrap.Store(MAPIProp).NamedTag(MailStore.NamedPropKey(GUID, ID));

        public string HrArrayToString(object InputArray)
        {
            if (InputArray == null) return "";
            var bytes = InputArray is byte[] b ? b : ((IEnumerable)InputArray).Cast<object>().Select(Convert.ToByte).ToArray();
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        public object HrStringToArray(string InputString)
        {
            var bytes = new object[InputString.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(InputString.Substring(i * 2, 2), 16);
            return bytes;
        }

        /// <summary>Shows the address book (Select Names) over the recipients of an Outlook item;
        /// the chosen recipients, or null when cancelled.</summary>
        public SafeRecipients AddressBook(object Recipients = null, string Title = null, bool OneAddress = false, bool ForceResolution = false,
            int RecipLists = 1, string ToLabel = null, string CcLabel = null, string BccLabel = null, object ParentWindow = null)
        {
            var item = ((Microsoft.Office.Interop.Outlook.Recipients)Recipients).Owner;
            return HostDialogs.SelectNames(item.Store, Title, item) ? new SafeRecipients(item) : null;
        }

        /// <summary>Sends what waits in the Outbox of the session's stores.</summary>
        public void DeliverNow(int Flags = 0, int ParentWndHandle = 0)
        {
            foreach (var store in Sessions.Stores)
                foreach (var item in store.DefaultFolder(OlDefaultFolders.olFolderOutbox).Contents())
                    item.Send();
        }

        public void Cleanup()
        {
        }
    }

    /// <summary>The stores the Redemption objects have been given (through RDOSession.MAPIOBJECT or
    /// the Outlook objects they wrap).</summary>
    internal static class Sessions
    {
        internal static readonly List<MailStore> Stores = new List<MailStore>();

        internal static void Add(MailStore s)
        {
            if (!Stores.Contains(s)) Stores.Add(s);
        }
    }

    /// <summary>The common part of SafeMailItem, SafePostItem, ...: MAPI properties of an Outlook item.</summary>
    public abstract class SafeOutlookItem
    {
        object _item;

        public object Item
        {
            get => _item;
            set
            {
                _item = value;
                Sessions.Add(Unwrap.Item(value).Store);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Fields")]
        public object this[int PropTag]
        {
            get => Unwrap.Item(_item).GetMapi(PropTag);
            set => Unwrap.Item(_item).SetMapi(PropTag, value);
        }

        public SafeRecipients Recipients => new SafeRecipients(Unwrap.Item(_item));
    }

    public class SafeMailItem : SafeOutlookItem { }
    public class SafePostItem : SafeOutlookItem { }
    public class SafeAppointmentItem : SafeOutlookItem { }
    public class SafeMeetingItem : SafeOutlookItem { }
    public class SafeReportItem : SafeOutlookItem { }
    public class SafeContactItem : SafeOutlookItem { }

    public class SafeRecipients : IEnumerable
    {
        readonly OlItemBase _item;

        internal SafeRecipients(OlItemBase item) { _item = item; }

        public int Count => _item.RecipientList.Count;
        public SafeRecipient this[object Index] => new SafeRecipient(_item.RecipientList[Convert.ToInt32(Index) - 1]);
        public IEnumerator GetEnumerator() => _item.RecipientList.Select(r => new SafeRecipient(r)).ToList().GetEnumerator();
    }

    public class SafeRecipient
    {
        internal readonly Recipient Impl;

        internal SafeRecipient(Recipient r) { Impl = r; }

        public int Type => Impl.Type;
        public AddressEntry AddressEntry => Impl.AddressEntry == null ? null : new AddressEntry(Impl);
    }

    /// <summary>An address book entry of a recipient, with its MAPI properties by tag.</summary>
    public class AddressEntry
    {
        readonly Recipient _r;
        readonly Microsoft.Office.Interop.Outlook.AddressEntry _entry;

        internal AddressEntry(Recipient r)
        {
            _r = r;
            _entry = r.AddressEntry;
        }

        public string Name => _entry.Name;
        public string Address => _entry.Address;
        public int DisplayType => (int)_entry.DisplayType;
        public Microsoft.Office.Interop.Outlook.AddressEntries Members => _entry.Members;
        public object this[int PropTag] => _r.GetMapi(PropTag);
    }

    /// <summary>An Outlook folder seen through Redemption: its items and its hidden items.</summary>
    public class MAPIFolder
    {
        object _item;

        public object Item
        {
            get => _item;
            set
            {
                _item = value;
                Sessions.Add(((Microsoft.Office.Interop.Outlook.MAPIFolder)value).StoreImpl);
            }
        }

        internal Folder Folder => (Folder)_item;

        public SafeItems Items => new SafeItems(Folder, false);
        public SafeItems HiddenItems => new SafeItems(Folder, true);
    }

    public class SafeItems
    {
        readonly Folder _folder;
        readonly bool _hidden;

        internal SafeItems(Folder folder, bool hidden)
        {
            _folder = folder;
            _hidden = hidden;
        }

        List<OlItemBase> List() => _folder.Contents(_hidden);

        /// <summary>An item by 1-based index or by subject; null when there is none.</summary>
        public MessageItem Item(object Index)
        {
            var list = List();
            OlItemBase found;
            if (Index is string subject) found = list.FirstOrDefault(i => i.Subject == subject);
            else
            {
                int n = Convert.ToInt32(Index);
                found = n >= 1 && n <= list.Count ? list[n - 1] : null;
            }
            return found == null ? null : new MessageItem(found);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public MessageItem this[object Index] => Item(Index);

        /// <summary>A new (unsaved) item of the given message class in the folder.</summary>
        public MessageItem Add(object Type = null)
        {
            var item = OlItemBase.Create(_folder.StoreImpl, Type as string ?? "IPM.Note");
            item.Folder = _folder;
            item.Props.Remove("Unsent");
            if (_hidden) item.Props["Hidden"] = true;
            return new MessageItem(item);
        }
    }

    /// <summary>A message with its MAPI properties by tag, named properties included.</summary>
    public class MessageItem
    {
        internal readonly OlItemBase Impl;

        internal MessageItem(OlItemBase item) { Impl = item; }

        public string Subject { get => Impl.Subject; set => Impl.Subject = value; }

        public object this[int PropTag]
        {
            get => Impl.GetMapi(PropTag);
            set => Impl.SetMapi(PropTag, value);
        }

        public int GetIDsFromNames(string GUID, object ID, bool bCreate = false) => Impl.Store.NamedTag(MailStore.NamedPropKey(GUID, ID));

        public void Save() => Impl.Save();
    }

    public class Strings : IEnumerable
    {
        internal readonly List<string> List;

        internal Strings(IEnumerable<string> items) { List = items.ToList(); }

        public int Count => List.Count;

        public void Add(string Value)
        {
            if (!List.Contains(Value, StringComparer.OrdinalIgnoreCase)) List.Add(Value);
        }

        public void Sort() => List.Sort(StringComparer.OrdinalIgnoreCase);
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
    }
}
