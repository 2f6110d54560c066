// Stand-in for Outlook's message storage format: how the store of MailStore.cs keeps in an .eml file
// what MIME has no header for. Standard headers hold what they can (From, Sender, To, Cc, Bcc,
// Subject, Date, Message-ID, In-Reply-To, References, Importance, Keywords = categories); the rest:
//   X-Store-EntryID: <hex>            the item's EntryID (stable across restarts)
//   X-Store-MessageClass: IPM.Note    message class (IPM.Note, IPM.Contact, IPM.Task, ...)
//   X-Store-Unread: 1|0               read state
//   X-Store-Received: <ISO UTC>       delivery time (PR_MESSAGE_DELIVERY_TIME)
//   X-Store-Created / X-Store-Modified: <ISO UTC>
//   X-Store-Hidden: 1                 a hidden (associated) item of its folder
//   X-Store-FlagStatus / X-Store-FlagIcon / X-Store-LastVerb: <int>
//   X-Store-Prop: <key>; <type>; <value>   any other property: named properties "{GUID}/name" or
//       "{GUID}/#8514" (user properties are "{00020329-0000-0000-C000-000000000046}/<name>"), MAPI
//       tags "0x1234" and item fields (FullName, DueDate, FlagRequest, ...). Types: str, int, bool,
//       time (ISO UTC), float, bin (hex), strs (comma-separated); a str that is not plain ASCII is
//       written "b64:<base64 of UTF-8>".
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using MimeKit;

    internal static class StoreFormat
    {
        const string Prefix = "X-Store-";
        internal const string PropHeader = "X-Store-Prop";
        static readonly string[] Dedicated = { "EntryID", "MessageClass", "Unread", "Received", "Created", "Modified", "Hidden", "FlagStatus", "FlagIcon", "LastVerb" };

        /// <summary>Reads only the EntryID header of a message file.</summary>
        internal static string ReadEntryID(string path)
        {
            try
            {
                using (var s = File.OpenRead(path))
                {
                    var headers = HeaderList.Load(s);
                    var v = headers[Prefix + "EntryID"];
                    return string.IsNullOrWhiteSpace(v) ? null : v.Trim();
                }
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>Takes the X-Store- headers out of a loaded message into a property bag.</summary>
        internal static Dictionary<string, object> TakeProps(MimeMessage mime)
        {
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var h in mime.Headers.Where(h => h.Field.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                var name = h.Field.Substring(Prefix.Length);
                var value = h.Value.Trim();
                if (name.Equals("Prop", StringComparison.OrdinalIgnoreCase))
                {
                    var parts = value.Split(new[] { ';' }, 3);
                    if (parts.Length == 3)
                        props[parts[0].Trim()] = Decode(parts[1].Trim(), parts[2].Trim());
                }
                else
                {
                    var key = Dedicated.FirstOrDefault(d => d.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? name;
                    switch (key)
                    {
                        case "EntryID":
                        case "MessageClass":
                            props[key] = value;
                            break;
                        case "Unread":
                        case "Hidden":
                            props[key] = value == "1";
                            break;
                        case "Received":
                        case "Created":
                        case "Modified":
                            props[key] = Decode("time", value);
                            break;
                        default:
                            props[key] = Decode("int", value);
                            break;
                    }
                }
                mime.Headers.Remove(h);
            }
            return props;
        }

        /// <summary>Writes a property bag back as X-Store- headers.</summary>
        internal static void PutProps(MimeMessage mime, Dictionary<string, object> props)
        {
            foreach (var h in mime.Headers.Where(h => h.Field.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)).ToList())
                mime.Headers.Remove(h);
            foreach (var d in Dedicated)
            {
                if (!props.TryGetValue(d, out var v) || v == null) continue;
                string text;
                if (v is bool b) text = b ? "1" : "0";
                else if (v is DateTime t) text = Encode(t, out _);
                else text = Convert.ToString(v, CultureInfo.InvariantCulture);
                mime.Headers.Add(Prefix + d, text);
            }
            foreach (var kv in props.Where(kv => !Dedicated.Contains(kv.Key, StringComparer.OrdinalIgnoreCase) && kv.Value != null).OrderBy(kv => kv.Key, StringComparer.Ordinal))
            {
                var text = Encode(kv.Value, out string type);
                mime.Headers.Add(PropHeader, kv.Key + "; " + type + "; " + text);
            }
        }

        static string Encode(object v, out string type)
        {
            switch (v)
            {
                case bool b: type = "bool"; return b ? "1" : "0";
                case DateTime t:
                    type = "time";
                    if (t.Kind == DateTimeKind.Local) t = t.ToUniversalTime();
                    return t.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
                case int _:
                case short _:
                case long _:
                case Enum _:
                    type = "int"; return Convert.ToInt64(v, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case double _:
                case float _:
                case decimal _:
                    type = "float"; return Convert.ToDouble(v, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
                case byte[] bytes: type = "bin"; return BitConverter.ToString(bytes).Replace("-", "");
                case string[] list: type = "strs"; return string.Join(",", list.Select(x => EncodeText(x, true)));
                default: type = "str"; return EncodeText(Convert.ToString(v, CultureInfo.InvariantCulture), false);
            }
        }

        static string EncodeText(string s, bool inList)
        {
            bool plain = s.Trim() == s && !s.StartsWith("b64:") && s.All(c => c >= 0x20 && c < 0x7F && !(inList && c == ','));
            return plain ? s : "b64:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        static string DecodeText(string s) => s.StartsWith("b64:") ? Encoding.UTF8.GetString(Convert.FromBase64String(s.Substring(4))) : s;

        static object Decode(string type, string text)
        {
            switch (type)
            {
                case "bool": return text == "1";
                case "time": return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                case "int":
                    long l = long.Parse(text, CultureInfo.InvariantCulture);
                    return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                case "float": return double.Parse(text, CultureInfo.InvariantCulture);
                case "bin":
                    var bytes = new byte[text.Length / 2];
                    for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                    return bytes;
                case "strs": return text.Length == 0 ? new string[0] : text.Split(',').Select(DecodeText).ToArray();
                default: return DecodeText(text);
            }
        }
    }
}
