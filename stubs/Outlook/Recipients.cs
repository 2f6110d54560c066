// Stand-in for Outlook's recipient and address book objects (Recipient, Recipients, AddressEntry,
// AddressEntries, ExchangeUser). A recipient resolves against the store's Contacts folder (a contact by
// name or e-mail address, a contact group by name) or, when it holds an "@", as an SMTP address.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using MimeKit;

    public class Recipient
    {
        readonly OlItemBase _owner;
        internal readonly MailStore Store;
        string _name;
        string _address;
        int _type;
        DistListItem _list;

        internal Recipient(OlItemBase owner, string name, string address, int type)
        {
            _owner = owner;
            Store = owner?.Store;
            _name = name;
            _address = address;
            _type = type;
        }

        internal Recipient(MailStore store, string name)
        {
            Store = store;
            _name = name;
            _type = (int)OlMailRecipientType.olTo;
        }

        public string Name => string.IsNullOrEmpty(_name) ? _address : _name;
        public string Address => _address;
        public bool Resolved { get; internal set; }

        public int Type
        {
            get => _type;
            set { _type = value; _owner?.Changed("Recipients"); }
        }

        public AddressEntry AddressEntry => Resolved || Resolve() ? new AddressEntry(Store, Name, _address, _list) : null;

        /// <summary>Resolves the name: "Name &lt;addr&gt;" or an SMTP address as it is, otherwise a
        /// contact (full name or e-mail) or contact group of the Contacts folder.</summary>
        public bool Resolve()
        {
            if (Resolved) return true;
            var text = (_name ?? "").Trim();
            if (_address == null && MailboxAddress.TryParse(text, out var mb) && mb.Address.Contains("@"))
            {
                _address = mb.Address;
                _name = string.IsNullOrEmpty(mb.Name) ? mb.Address : mb.Name;
                return Resolved = true;
            }
            if (Store == null) return false;
            // Only the store's default Contacts folder is searched here, and the first contact or
            // contact group in its order that matches is taken; Outlook instead checks every
            // address list of the session, such as a global address list, in its resolution order.
            foreach (var item in Store.DefaultFolder(OlDefaultFolders.olFolderContacts).Contents())
            {
                if (item is ContactItem c)
                {
                    var mails = new[] { c.Email1Address, c.Email2Address, c.Email3Address };
                    if (string.Equals(c.FullName, text, StringComparison.OrdinalIgnoreCase) || mails.Any(m => string.Equals(m, text, StringComparison.OrdinalIgnoreCase)))
                    {
                        _name = c.FullName;
                        _address = mails.FirstOrDefault(m => string.Equals(m, text, StringComparison.OrdinalIgnoreCase)) ?? c.Email1Address;
                        return Resolved = true;
                    }
                }
                else if (item is DistListItem d && string.Equals(d.Subject, text, StringComparison.OrdinalIgnoreCase))
                {
                    _name = d.Subject;
                    _address = "";
                    _list = d;
                    return Resolved = true;
                }
            }
            return false;
        }

        public void Delete()
        {
            _owner?.RecipientList.Remove(this);
            _owner?.Changed("Recipients");
        }

        internal object GetMapi(int tag)
        {
            switch ((tag >> 16) & 0xFFFF)
            {
                case 0x0C15: return Type;
                case 0x3001: return Name;
                case 0x3002: return _list != null ? "MAPIPDL" : "SMTP";
                case 0x3003:
                case 0x39FE: return _address;
                case 0x3900: return _list != null ? (int)OlDisplayType.olDistList : (int)OlDisplayType.olUser;
                default: return null;
            }
        }
    }

    public class Recipients : IEnumerable
    {
        readonly OlItemBase _owner;

        internal Recipients(OlItemBase owner) { _owner = owner; }

        internal OlItemBase Owner => _owner;
        public int Count => _owner.RecipientList.Count;

        public Recipient this[object Index]
        {
            get
            {
                if (Index is string name)
                    return _owner.RecipientList.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
                return _owner.RecipientList[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>Adds a To recipient (unresolved until Resolve or ResolveAll).</summary>
        public Recipient Add(string Name)
        {
            var r = new Recipient(_owner, Name, null, (int)OlMailRecipientType.olTo);
            _owner.RecipientList.Add(r);
            _owner.Changed("Recipients");
            return r;
        }

        public void Remove(int Index)
        {
            _owner.RecipientList.RemoveAt(Index - 1);
            _owner.Changed("Recipients");
        }

        public IEnumerator GetEnumerator() => _owner.RecipientList.ToList().GetEnumerator();
    }

    public class AddressEntry
    {
        readonly MailStore _store;
        readonly DistListItem _list;

        internal AddressEntry(MailStore store, string name, string address, DistListItem list)
        {
            _store = store;
            Name = name;
            Address = address;
            _list = list;
        }

        public string Name { get; }
        public string Address { get; }
        public string Type => _list != null ? "MAPIPDL" : "SMTP";
        public OlDisplayType DisplayType => _list != null ? OlDisplayType.olDistList : OlDisplayType.olUser;

        /// <summary>The members of a contact group; null for a single address.</summary>
        public AddressEntries Members => _list == null ? null
            : new AddressEntries(_list.RecipientList.Select(r => { r.Resolve(); return r.AddressEntry; }).Where(a => a != null).ToList());

        /// <summary>The Exchange user behind an "EX" entry; the stand-in store has SMTP entries only.</summary>
        public ExchangeUser GetExchangeUser() => Type == "EX" ? new ExchangeUser(Name) : null;
    }

    public class AddressEntries : IEnumerable
    {
        readonly List<AddressEntry> _list;

        internal AddressEntries(List<AddressEntry> list) { _list = list; }

        public int Count => _list.Count;
        public AddressEntry this[object Index] => _list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class ExchangeUser
    {
        internal ExchangeUser(string name) { Name = name; }

        public string Name { get; }
    }
}
