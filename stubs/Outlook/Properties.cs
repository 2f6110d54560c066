// Stand-in for Outlook's property access (UserProperties, UserProperty, PropertyAccessor) and for the
// MAPI view of a message that PropertyAccessor, Redemption and MAPITable share: MapiProps maps the
// property tags the add-in reads or restricts on to the item's data, and keeps named properties (user
// properties are named properties of PS_PUBLIC_STRINGS) and any other tag in the item's property bag.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    public class UserProperties
    {
        readonly OlItemBase _item;

        internal UserProperties(OlItemBase item) { _item = item; }

        /// <summary>Adds a user property (or returns the existing one) with the empty value of its type.</summary>
        public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields = null, object DisplayFormat = null)
        {
            // AddToFolderFields and DisplayFormat are ignored here, so the property is never added
            // as a folder field and gets no display format, while Outlook by default also adds the
            // property to the folder's fields.
            var p = new UserProperty(_item, Name);
            if (!_item.Props.ContainsKey(p.Key))
            {
                switch (Type)
                {
                    case OlUserPropertyType.olDateTime: _item.Props[p.Key] = OlItemBase.None; break;
                    case OlUserPropertyType.olYesNo: _item.Props[p.Key] = false; break;
                    case OlUserPropertyType.olNumber: _item.Props[p.Key] = 0.0; break;
                    case OlUserPropertyType.olInteger: _item.Props[p.Key] = 0; break;
                    default: _item.Props[p.Key] = ""; break;
                }
                _item.Changed(Name);
            }
            return p;
        }
    }

    public class UserProperty
    {
        readonly OlItemBase _item;

        internal UserProperty(OlItemBase item, string name)
        {
            _item = item;
            Name = name;
        }

        internal string Key => OlItemBase.PublicStrings + "/" + Name;
        public string Name { get; }

        /// <summary>The value; a date reads and writes in local time (it is kept in UTC).</summary>
        public object Value
        {
            get
            {
                _item.Props.TryGetValue(Key, out var v);
                return v is DateTime t ? (t >= OlItemBase.None ? t : t.ToLocalTime()) : v;
            }
            set
            {
                _item.Props[Key] = value is DateTime t && t < OlItemBase.None ? t.ToUniversalTime() : value;
                _item.Changed(Name);
            }
        }
    }

    /// <summary>Properties by DASL name: ".../mapi/proptag/0x0037001F", ".../mapi/string/{guid}/name",
    /// ".../mapi/id/{guid}/8514000B".</summary>
    public class PropertyAccessor
    {
        readonly OlItemBase _item;

        internal PropertyAccessor(OlItemBase item) { _item = item; }

        public dynamic GetProperty(string SchemaName)
        {
            var v = MapiProps.Get(_item, MapiProps.TagOf(_item.Store, SchemaName));
            if (v == null) throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
            return v;
        }

        public void SetProperty(string SchemaName, object Value) => MapiProps.Set(_item, MapiProps.TagOf(_item.Store, SchemaName), Value);

        public void DeleteProperty(string SchemaName) => MapiProps.Set(_item, MapiProps.TagOf(_item.Store, SchemaName), null);
    }

    internal static class MapiProps
    {
        const string Proptag = "http://schemas.microsoft.com/mapi/proptag/";
        const string StringNamed = "http://schemas.microsoft.com/mapi/string/";
        const string IdNamed = "http://schemas.microsoft.com/mapi/id/";

        /// <summary>The property tag a DASL property name stands for (named properties get their
        /// store's id).</summary>
        internal static int TagOf(MailStore store, string schema)
        {
            if (schema.StartsWith(Proptag, StringComparison.OrdinalIgnoreCase))
                return (int)uint.Parse(schema.Substring(Proptag.Length).Replace("0x", "").Replace("0X", ""), NumberStyles.HexNumber);
            if (schema.StartsWith(StringNamed, StringComparison.OrdinalIgnoreCase))
            {
                var rest = schema.Substring(StringNamed.Length);
                int slash = rest.IndexOf('/');
                return store.NamedTag(MailStore.NamedPropKey(rest.Substring(0, slash), rest.Substring(slash + 1)));
            }
            if (schema.StartsWith(IdNamed, StringComparison.OrdinalIgnoreCase))
            {
                var rest = schema.Substring(IdNamed.Length);
                int slash = rest.IndexOf('/');
                var idType = rest.Substring(slash + 1).Replace("0x", "");
                int id = int.Parse(idType.Substring(0, 4), NumberStyles.HexNumber);
                int type = idType.Length >= 8 ? int.Parse(idType.Substring(4, 4), NumberStyles.HexNumber) : 0;
                return store.NamedTag(MailStore.NamedPropKey(rest.Substring(0, slash), id)) | type;
            }
            throw new COMException("Unknown property name: " + schema);
        }

        static byte[] Hex(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            var b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = System.Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        /// <summary>A property of a message by tag, or null when the message does not have it.</summary>
        internal static object Get(OlItemBase item, int tag)
        {
            int id = (tag >> 16) & 0xFFFF;
            int type = tag & 0xFFFF;
            object v;
            if (id >= 0x8000)
            {
                var key = item.Store.NamedKey(tag);
                if (key == null) return null;
                if (key.Equals(OlItemBase.PublicStrings + "/Keywords", StringComparison.OrdinalIgnoreCase))
                    v = item.CategoryList.Length == 0 ? null : item.CategoryList;
                else
                    item.Props.TryGetValue(key, out v);
                return Shape(v, type);
            }
            switch (id)
            {
                case 0x0037: v = item.Subject; break;
                case 0x0E1D: v = item.ConversationTopic; break;
                case 0x0070: v = item.ConversationTopic; break;
                case 0x3001: v = item.Subject; break;
                case 0x1000: v = item.Body; break;
                case 0x1013: v = item.Html == null ? null : Encoding.UTF8.GetBytes(item.Html); break;
                case 0x007D: v = item.Props.ContainsKey("Unsent") ? null : string.Concat(item.Mime.Headers.Select(h => h.Field + ": " + h.Value.Trim() + "\r\n")); break;
                case 0x001A: v = item.MessageClass; break;
                case 0x0E06: v = item.DeliveryTimeUtc; break;
                case 0x0039: v = item.SentOn == OlItemBase.None ? (object)null : item.SentOn.ToUniversalTime(); break;
                case 0x3007: v = item.CreationTime.ToUniversalTime(); break;
                case 0x3008: v = item.LastModificationTime.ToUniversalTime(); break;
                case 0x0E07:
                    int flags = (item.UnRead ? 0 : 0x1) | (item.AttachmentList.Count > 0 ? 0x10 : 0) | (item.Props.ContainsKey("Unsent") ? 0x8 : 0)
                        | (item.Props.TryGetValue("Hidden", out var h) && (bool)h ? 0x40 : 0);
                    v = flags;
                    break;
                case 0x0017: v = (int)item.Importance; break;
                case 0x0E1B: v = item.AttachmentList.Count > 0; break;
                case 0x3013: v = Hex(item.ConversationID); break;
                case 0x0FFF:
                case 0x6670: v = Hex(item.Id); break;
                case 0x0FFB: v = Hex(item.Store.StoreID); break;
                case 0x0E09: v = Hex(item.Folder?.EntryID); break;
                case 0x0E04: v = item.Display(OlMailRecipientType.olTo); break;
                case 0x0E03: v = item.Display(OlMailRecipientType.olCC); break;
                case 0x0E02: v = item.Display(OlMailRecipientType.olBCC); break;
                case 0x0C1E: v = item.SenderEmailType; break;
                case 0x0C1F:
                case 0x5D01: v = item.SenderEmailAddress; break;
                case 0x0C1A: v = item.SenderName; break;
                case 0x0064: v = item.SentOnBehalfOfName == null ? null : "SMTP"; break;
                case 0x0065:
                case 0x5D02: v = item.SentOnBehalfOfEmailAddress; break;
                case 0x0042: v = item.SentOnBehalfOfName; break;
                case 0x0E08: v = item.Size; break;
                case 0x1035: v = item.Mime.MessageId == null ? null : "<" + item.Mime.MessageId + ">"; break;
                case 0x1090: item.Props.TryGetValue("FlagStatus", out v); break;
                case 0x1095: item.Props.TryGetValue("FlagIcon", out v); break;
                case 0x1081: item.Props.TryGetValue("LastVerb", out v); break;
                case 0x1082: item.Props.TryGetValue("LastVerbTime", out v); break;
                default: item.Props.TryGetValue(TagKey(id), out v); break;
            }
            return Shape(v, type);
        }

        /// <summary>Sets (or, with null, deletes) a property of a message by tag.</summary>
        internal static void Set(OlItemBase item, int tag, object value)
        {
            int id = (tag >> 16) & 0xFFFF;
            if (value is object[] arr && arr.All(o => o is byte)) value = arr.Cast<byte>().ToArray();
            if (value is Enum) value = System.Convert.ToInt32(value);
            if (value is DateTime t && t.Kind != DateTimeKind.Utc) value = t.ToUniversalTime();
            if (id >= 0x8000)
            {
                var key = item.Store.NamedKey(tag) ?? throw new COMException("Unknown named property 0x" + tag.ToString("X8"));
                if (key.Equals(OlItemBase.PublicStrings + "/Keywords", StringComparison.OrdinalIgnoreCase))
                    item.Categories = value is string[] list ? string.Join(", ", list) : (string)value;
                else
                    item.Set(key, value);
                return;
            }
            switch (id)
            {
                case 0x0037: item.Subject = (string)value; break;
                case 0x1000: item.Body = (string)value; break;
                case 0x001A: item.MessageClass = (string)value; break;
                case 0x0017: item.Importance = (OlImportance)System.Convert.ToInt32(value ?? 1); break;
                case 0x0E06: item.Set("Received", value); break;
                case 0x0E07: item.UnRead = (System.Convert.ToInt32(value ?? 0) & 1) == 0; break;
                case 0x1090: item.Set("FlagStatus", value); break;
                case 0x1095: item.Set("FlagIcon", value); break;
                case 0x1081: item.Set("LastVerb", value); break;
                case 0x1082: item.Set("LastVerbTime", value); break;
                default: item.Set(TagKey(id), value); break;
            }
        }

        static string TagKey(int id) => "0x" + id.ToString("X4");

        /// <summary>A stored value in the shape of the tag's property type.</summary>
        static object Shape(object v, int type)
        {
            if (v == null) return null;
            switch (type)
            {
                case 0x001E:
                case 0x001F: return v is string[] a ? string.Join(", ", a) : v is string ? v : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                case 0x101E:
                case 0x101F: return v is string[] ? v : new[] { System.Convert.ToString(v, CultureInfo.InvariantCulture) };
                case 0x0003: return v is int ? v : System.Convert.ToInt32(v, CultureInfo.InvariantCulture);
                case 0x000B: return v is bool ? v : System.Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                case 0x0040: return v is DateTime t ? DateTime.SpecifyKind(t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : t, DateTimeKind.Utc) : v;
                default: return v;
            }
        }
    }
}
