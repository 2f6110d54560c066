// Stand-in for what Outlook's item interfaces (MailItem, PostItem, MeetingItem, AppointmentItem,
// ReportItem, SharingItem, ContactItem, TaskItem, NoteItem) have in common: one message of the store
// of MailStore.cs, held in memory as a MimeKit message plus a property bag (StoreFormat.cs) and written
// back to its .eml file by Save, Move, Copy, Delete and Send. One object per EntryID is kept live, so
// every view of a message (Outlook items, Redemption objects) sees the same data.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using MimeKit;

    /// <summary>
    /// Holds one message as a MimeKit object plus a property bag. Each write rebuilds the MIME and
    /// replaces the .eml file through a temporary file. Save, Move, Copy, Delete and Send all go
    /// through WriteFile and the folder's add, change and remove notifications. Unlike Outlook,
    /// nothing is transmitted: Send restamps the sender and date, files the item in Sent Items, and
    /// drops a copy into the store's own Inbox when its user is a recipient.
    /// </summary>
    public abstract class OlItemBase
    {
        internal static readonly DateTime None = new DateTime(4501, 1, 1);
        internal const string PublicStrings = "{00020329-0000-0000-C000-000000000046}";

        internal MailStore Store;
        internal Folder Folder;
        internal string FilePath;
        internal MimeMessage Mime;
        internal Dictionary<string, object> Props;
        internal string Id;
        internal string Text = "";
        internal string Html;
        internal readonly List<Attachment> AttachmentList = new List<Attachment>();
        internal readonly List<Recipient> RecipientList = new List<Recipient>();

        /// <summary>Set when the body or the attachments change; only then is the MIME body rebuilt,
        /// so a message whose other properties change keeps its parts as they are.</summary>
        internal bool BodyChanged;
        DateTime _fileStamp;

        /// <summary>Raised for the item-level events ADXOutlookItemEvents listens to ("Reply", "Send",
        /// "Write", ...); setting Cancel stops the action.</summary>
        internal event Action<OlItemBase, ItemEvent> ItemEvent;

        internal bool Raise(string name, object arg = null)
        {
            var e = new ItemEvent { Name = name, Arg = arg };
            ItemEvent?.Invoke(this, e);
            return !e.Cancel;
        }

        // ---- creation and loading ----

        internal static OlItemBase New(string messageClass)
        {
            var c = (messageClass ?? "IPM.Note").ToUpperInvariant();
            if (c.StartsWith("IPM.SCHEDULE.MEETING")) return new MeetingItem();
            if (c.StartsWith("IPM.APPOINTMENT")) return new AppointmentItem();
            if (c.StartsWith("IPM.TASK")) return new TaskItem();
            if (c.StartsWith("IPM.CONTACT")) return new ContactItem();
            if (c.StartsWith("IPM.DISTLIST")) return new DistListItem();
            if (c.StartsWith("IPM.STICKYNOTE")) return new NoteItem();
            if (c.StartsWith("IPM.POST")) return new PostItem();
            if (c.StartsWith("IPM.SHARING")) return new SharingItem();
            if (c.StartsWith("REPORT.")) return new ReportItem();
            return new MailItem();
        }

        internal static OlItemBase Load(MailStore store, Folder folder, string path, string id)
        {
            var mime = MimeMessage.Load(path);
            var props = StoreFormat.TakeProps(mime);
            if (!props.ContainsKey("MessageClass")) ReadInvitation(mime, props);
            var item = New(props.TryGetValue("MessageClass", out var c) ? c as string : null);
            item.Store = store;
            item.Folder = folder;
            item.FilePath = path;
            item.Id = id;
            if (!props.ContainsKey("Created")) props["Created"] = File.GetCreationTimeUtc(path);
            item.Fill(mime, props);
            item._fileStamp = File.GetLastWriteTimeUtc(path);
            return item;
        }

        /// <summary>An invitation as mail programs send it (a text/calendar part with METHOD:REQUEST) is a
        /// meeting request; its event's start, end, location and UID are the meeting's.</summary>
        static void ReadInvitation(MimeMessage mime, Dictionary<string, object> props)
        {
            var part = mime.BodyParts.OfType<TextPart>().FirstOrDefault(p => p.ContentType.IsMimeType("text", "calendar"));
            if (part == null) return;
            var lines = Regex.Replace(part.Text, @"\r?\n[ \t]", "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string Value(IEnumerable<string> section, string name) => section
                .Select(l => Regex.Match(l, "^" + name + "(;[^:]*)?:(.*)$", RegexOptions.IgnoreCase))
                .FirstOrDefault(m => m.Success)?.Groups[2].Value.Trim();
            if (!string.Equals(Value(lines, "METHOD"), "REQUEST", StringComparison.OrdinalIgnoreCase)) return;
            props["MessageClass"] = "IPM.Schedule.Meeting.Request";
            var vevent = lines.SkipWhile(l => !l.Equals("BEGIN:VEVENT", StringComparison.OrdinalIgnoreCase))
                .TakeWhile(l => !l.Equals("END:VEVENT", StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var (name, key) in new[] { ("DTSTART", "Start"), ("DTEND", "End") })
            {
                // 20250115T100000Z is UTC, without the Z local time; a date alone is midnight.
                var v = Value(vevent, name);
                if (v != null && DateTime.TryParseExact(v.TrimEnd('Z', 'z'), new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t))
                    props[key] = v.EndsWith("Z", StringComparison.OrdinalIgnoreCase) ? DateTime.SpecifyKind(t, DateTimeKind.Utc) : t.ToUniversalTime();
            }
            var location = Value(vevent, "LOCATION");
            if (!string.IsNullOrEmpty(location)) props["Location"] = location.Replace("\\,", ",").Replace("\\;", ";");
            var uid = Value(vevent, "UID");
            if (!string.IsNullOrEmpty(uid)) props["GlobalObjectID"] = uid;
        }

        /// <summary>A new, unsaved item of the store; Save puts it into the default folder of its kind.</summary>
        internal static OlItemBase Create(MailStore store, string messageClass)
        {
            var item = New(messageClass);
            item.Store = store;
            item.Id = store.NewEntryID();
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                ["MessageClass"] = messageClass,
                ["Unread"] = false,
                ["Unsent"] = true,
            };
            var mime = new MimeMessage();
            mime.Headers.Remove(HeaderId.Date);
            mime.Headers.Remove(HeaderId.MessageId);
            item.Fill(mime, props);
            return item;
        }

        /// <summary>A new mail item as Outlook makes it: HTML format.</summary>
        internal static OlItemBase CreateForUser(MailStore store, string messageClass)
        {
            var item = Create(store, messageClass);
            if (item is MailItem) item.Html = TextToHtml("");
            return item;
        }

        void Fill(MimeMessage mime, Dictionary<string, object> props)
        {
            Mime = mime;
            Props = props;
            if (!props.ContainsKey("MessageClass")) props["MessageClass"] = "IPM.Note";
            Text = mime.TextBody;
            Html = mime.HtmlBody;
            if (Text == null) Text = Html != null ? HtmlToText(Html) : "";
            AttachmentList.Clear();
            foreach (var part in mime.BodyParts)
            {
                if (part is TextPart tp && !tp.IsAttachment && (tp.IsPlain || tp.IsHtml)) continue;
                AttachmentList.Add(new Attachment(this, part));
            }
            RecipientList.Clear();
            AddRecipients(mime.To, OlMailRecipientType.olTo);
            AddRecipients(mime.Cc, OlMailRecipientType.olCC);
            AddRecipients(mime.Bcc, OlMailRecipientType.olBCC);
        }

        void AddRecipients(InternetAddressList list, OlMailRecipientType type)
        {
            foreach (var a in list.Mailboxes)
                RecipientList.Add(new Recipient(this, a.Name, a.Address, (int)type) { Resolved = true });
        }

        internal void ReloadIfChanged()
        {
            if (FilePath == null || !File.Exists(FilePath) || File.GetLastWriteTimeUtc(FilePath) == _fileStamp) return;
            var mime = MimeMessage.Load(FilePath);
            Fill(mime, StoreFormat.TakeProps(mime));
            _fileStamp = File.GetLastWriteTimeUtc(FilePath);
        }

        /// <summary>The complete message as it is written to disk.</summary>
        internal MimeMessage BuildMime()
        {
            Mime.To.Clear();
            Mime.Cc.Clear();
            Mime.Bcc.Clear();
            foreach (var r in RecipientList)
            {
                var list = r.Type == (int)OlMailRecipientType.olCC ? Mime.Cc : r.Type == (int)OlMailRecipientType.olBCC ? Mime.Bcc : Mime.To;
                list.Add(new MailboxAddress(r.Name == r.Address ? null : r.Name, r.Address ?? r.Name ?? ""));
            }
            if (BodyChanged || Mime.Body == null)
            {
                var builder = new BodyBuilder { TextBody = Text ?? "" };
                if (Html != null) builder.HtmlBody = Html;
                foreach (var a in AttachmentList) builder.Attachments.Add(a.Entity);
                Mime.Body = builder.ToMessageBody();
                BodyChanged = false;
            }
            Props["EntryID"] = Id;
            MimeMessage copy;
            using (var ms = new MemoryStream())
            {
                Mime.WriteTo(ms);
                ms.Position = 0;
                copy = MimeMessage.Load(ms);
            }
            foreach (var id in new[] { HeaderId.From, HeaderId.Sender, HeaderId.ReplyTo, HeaderId.To, HeaderId.Cc, HeaderId.Bcc })
                if (copy.Headers.Contains(id) && string.IsNullOrWhiteSpace(copy.Headers[id])) copy.Headers.Remove(id);
            StoreFormat.PutProps(copy, Props);
            return copy;
        }

        internal void WriteFile()
        {
            if (Folder == null) Folder = DefaultFolder();
            if (FilePath == null) FilePath = Folder.NewFilePath(Id);
            var now = DateTime.UtcNow;
            if (!Props.ContainsKey("Created")) Props["Created"] = now;
            Props["Modified"] = now;
            var mime = BuildMime();
            var tmp = FilePath + ".tmp";
            mime.WriteTo(tmp);
            if (File.Exists(FilePath)) File.Delete(FilePath);
            File.Move(tmp, FilePath);
            _fileStamp = File.GetLastWriteTimeUtc(FilePath);
            Store.Register(this);
        }

        internal Folder DefaultFolder()
        {
            switch (this)
            {
                case ContactItem _:
                case DistListItem _:
                    return Store.DefaultFolder(OlDefaultFolders.olFolderContacts);
                case AppointmentItem _: return Store.DefaultFolder(OlDefaultFolders.olFolderCalendar);
                case TaskItem _: return Store.DefaultFolder(OlDefaultFolders.olFolderTasks);
                case NoteItem _: return Store.DefaultFolder(OlDefaultFolders.olFolderNotes);
                default: return Store.DefaultFolder(OlDefaultFolders.olFolderDrafts);
            }
        }

        /// <summary>An unsaved copy of this item with a new EntryID.</summary>
        internal OlItemBase Duplicate()
        {
            var mime = BuildMime();
            var props = StoreFormat.TakeProps(mime);
            var copy = New(props["MessageClass"] as string);
            copy.Store = Store;
            copy.Id = Store.NewEntryID();
            props.Remove("Created");
            copy.Fill(mime, props);
            return copy;
        }

        // ---- common properties ----

        public string EntryID => FilePath == null ? "" : Id;
        internal Application Application => Store.Session.Application;
        public dynamic Parent => Folder ?? DefaultFolder();
        public object MAPIOBJECT => this;

        public string MessageClass
        {
            get => Props["MessageClass"] as string;
            set => Set("MessageClass", value);
        }

        public string Subject
        {
            get => Mime.Subject ?? "";
            set { Mime.Subject = value; Changed("Subject"); }
        }

        public string Body
        {
            get => Text ?? "";
            set
            {
                Text = value ?? "";
                if (Html != null) Html = TextToHtml(Text);
                Changed("Body");
            }
        }

        public string HTMLBody
        {
            get => Html ?? TextToHtml(Text ?? "");
            set
            {
                Html = value;
                Text = value == null ? "" : HtmlToText(value);
                Changed("HTMLBody");
            }
        }

        public OlBodyFormat BodyFormat
        {
            // Only HTML and plain text exist here. Setting olFormatRichText drops the HTML, and
            // the getter then reports plain text, while Outlook keeps the item in rich-text
            // format.
            get => Html != null ? OlBodyFormat.olFormatHTML : OlBodyFormat.olFormatPlain;
            set
            {
                if (value == OlBodyFormat.olFormatHTML && Html == null) Html = TextToHtml(Text ?? "");
                else if (value != OlBodyFormat.olFormatHTML) Html = null;
                Changed("BodyFormat");
            }
        }

        public string Categories
        {
            get => string.Join(", ", CategoryList);
            set
            {
                Mime.Headers.Remove("Keywords");
                var list = SplitCategories(value);
                if (list.Length > 0) Mime.Headers.Add("Keywords", string.Join(", ", list));
                Changed("Categories");
            }
        }

        internal string[] CategoryList => SplitCategories(Mime.Headers["Keywords"]);

        static string[] SplitCategories(string s) =>
            (s ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();

        public OlImportance Importance
        {
            get => Mime.Importance == MessageImportance.High ? OlImportance.olImportanceHigh
                : Mime.Importance == MessageImportance.Low ? OlImportance.olImportanceLow : OlImportance.olImportanceNormal;
            set
            {
                Mime.Importance = value == OlImportance.olImportanceHigh ? MessageImportance.High
                    : value == OlImportance.olImportanceLow ? MessageImportance.Low : MessageImportance.Normal;
                Changed("Importance");
            }
        }

        public bool UnRead
        {
            get => Props.TryGetValue("Unread", out var v) && v is bool b && b;
            set => Set("Unread", value);
        }

        /// <summary>False for an item not sent or received yet (a new message or a draft).</summary>
        public bool Sent => !Props.ContainsKey("Unsent");

        public Attachments Attachments => new Attachments(this);
        public Recipients Recipients => new Recipients(this);
        public UserProperties UserProperties => new UserProperties(this);
        public PropertyAccessor PropertyAccessor => new PropertyAccessor(this);

        public string To { get => Display(OlMailRecipientType.olTo); set => SetRecipients(value, OlMailRecipientType.olTo); }
        public string CC { get => Display(OlMailRecipientType.olCC); set => SetRecipients(value, OlMailRecipientType.olCC); }
        public string BCC { get => Display(OlMailRecipientType.olBCC); set => SetRecipients(value, OlMailRecipientType.olBCC); }

        internal string Display(OlMailRecipientType type) =>
            string.Join("; ", RecipientList.Where(r => r.Type == (int)type).Select(r => r.Name));

        void SetRecipients(string value, OlMailRecipientType type)
        {
            RecipientList.RemoveAll(r => r.Type == (int)type);
            foreach (var part in (value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.Trim().Length == 0) continue;
                var r = new Recipient(this, part.Trim(), null, (int)type);
                r.Resolve();
                RecipientList.Add(r);
            }
            Changed(type.ToString());
        }

        MailboxAddress SenderMailbox => Mime.Sender ?? Mime.From.Mailboxes.FirstOrDefault();
        MailboxAddress RepresentingMailbox => Mime.From.Mailboxes.FirstOrDefault() ?? Mime.Sender;

        public string SenderName => NameOf(SenderMailbox);
        public string SenderEmailAddress => SenderMailbox?.Address;
        /// <summary>
        /// Always "SMTP" when there is a sender, whereas Outlook reports "EX" for an Exchange
        /// sender.
        /// </summary>
        public string SenderEmailType => SenderMailbox == null ? null : "SMTP";
        public string SentOnBehalfOfName => NameOf(RepresentingMailbox);
        internal string SentOnBehalfOfEmailAddress => RepresentingMailbox?.Address;

        static string NameOf(MailboxAddress m) => m == null ? null : string.IsNullOrEmpty(m.Name) ? m.Address : m.Name;

        public Account SendUsingAccount
        {
            get => Store.Session.Accounts.Cast<Account>().FirstOrDefault(a => Props.TryGetValue("Account", out var n) && a.DisplayName == (string)n);
            set => Set("Account", value?.DisplayName);
        }

        public DateTime SentOn => Mime.Headers.Contains(HeaderId.Date) ? Mime.Date.LocalDateTime : None;
        public DateTime ReceivedTime => DeliveryTimeUtc?.ToLocalTime() ?? None;
        public DateTime CreationTime => (Props.TryGetValue("Created", out var v) ? (DateTime)v : FileTime(true)).ToLocalTime();
        public DateTime LastModificationTime => (Props.TryGetValue("Modified", out var v) ? (DateTime)v : FileTime(false)).ToLocalTime();

        DateTime FileTime(bool created) =>
            FilePath == null ? DateTime.UtcNow : created ? File.GetCreationTimeUtc(FilePath) : File.GetLastWriteTimeUtc(FilePath);

        internal DateTime? DeliveryTimeUtc
        {
            get
            {
                if (Props.TryGetValue("Received", out var v)) return (DateTime)v;
                if (Props.ContainsKey("Unsent")) return null;
                if (Mime.Headers.Contains(HeaderId.Date)) return Mime.Date.UtcDateTime;
                return FilePath == null ? (DateTime?)null : FileTime(false);
            }
        }

        /// <summary>
        /// This is the length of the .eml file, so it does not match the size Outlook reports for
        /// the same message.
        /// </summary>
        public int Size => FilePath != null && File.Exists(FilePath) ? (int)new FileInfo(FilePath).Length : 0;

        public string ConversationTopic => Regex.Replace(Subject, @"^((re|fw|fwd|aw|wg)\s*:\s*)+", "", RegexOptions.IgnoreCase).Trim();

        /// <summary>Same for every message of a thread: taken from the first Message-ID of References
        /// (or In-Reply-To, or the message's own id, or its topic).</summary>
        public string ConversationID
        {
            get
            {
                var root = Mime.References.FirstOrDefault() ?? Mime.InReplyTo ?? Mime.MessageId ?? ("topic:" + ConversationTopic.ToLowerInvariant());
                return MailStore.Hash(root);
            }
        }

        public OlFlagStatus FlagStatus
        {
            get => (OlFlagStatus)GetInt("FlagStatus");
            set => Set("FlagStatus", value == OlFlagStatus.olNoFlag ? null : (object)(int)value);
        }

        public OlFlagIcon FlagIcon
        {
            get => (OlFlagIcon)GetInt("FlagIcon");
            set => Set("FlagIcon", value == OlFlagIcon.olNoFlagIcon ? null : (object)(int)value);
        }

        public string FlagRequest
        {
            get => Props.TryGetValue("FlagRequest", out var v) ? (string)v : "";
            set => Set("FlagRequest", string.IsNullOrEmpty(value) ? null : value);
        }

        public DateTime FlagDueBy
        {
            get => GetTime("FlagDueBy");
            set => SetTime("FlagDueBy", value);
        }

        public bool ReminderSet
        {
            get => Props.TryGetValue("ReminderSet", out var v) && (bool)v;
            set => Set("ReminderSet", value);
        }

        public DateTime ReminderTime
        {
            get => GetTime("ReminderTime");
            set => SetTime("ReminderTime", value);
        }

        internal int GetInt(string key) => Props.TryGetValue(key, out var v) && v != null ? Convert.ToInt32(v) : 0;

        internal DateTime GetTime(string key) => Props.TryGetValue(key, out var v) && v is DateTime t ? t.ToLocalTime() : None;

        internal void SetTime(string key, DateTime value) => Set(key, value >= None ? null : (object)value.ToUniversalTime());

        internal void Set(string key, object value)
        {
            if (value == null) Props.Remove(key);
            else Props[key] = value;
            Changed(key);
        }

        internal void Changed(string property)
        {
            if (property == "Body" || property == "HTMLBody" || property == "BodyFormat" || property == "Attachments") BodyChanged = true;
            Raise("PropertyChange", property);
        }

        // ---- actions ----

        public void Save()
        {
            if (!Raise("Write")) return;
            bool isNew = FilePath == null;
            WriteFile();
            if (isNew) Folder.OnItemAdd(this);
            else Folder.OnItemChange(this);
            Raise("AfterWrite");
        }

        public object Move(MAPIFolder DestFldr)
        {
            var target = (Folder)DestFldr;
            // Returns this same object, now pointing at the new file. In Outlook, the item
            // returned by Move is the one to keep using.
            if (FilePath != null && target == Folder) return this;
            var source = FilePath == null ? null : Folder;
            var old = FilePath;
            Unregister();
            if (target.StoreImpl != Store) { Store = target.StoreImpl; Id = Store.NewEntryID(); }
            Folder = target;
            FilePath = null;
            WriteFile();
            if (old != null && File.Exists(old)) File.Delete(old);
            source?.OnItemRemove();
            target.OnItemAdd(this);
            return this;
        }

        /// <summary>A copy of the item in the same folder (saved at once, with a new EntryID).</summary>
        public object Copy() => CopyInto(Folder ?? DefaultFolder());

        internal OlItemBase CopyInto(Folder target)
        {
            var copy = Duplicate();
            if (target.StoreImpl != Store) { copy.Store = target.StoreImpl; copy.Id = target.StoreImpl.NewEntryID(); }
            copy.Folder = target;
            copy.WriteFile();
            target.OnItemAdd(copy);
            return copy;
        }

        /// <summary>Moves the item to Deleted Items, or removes it for good when it is there already.</summary>
        public void Delete()
        {
            if (!Raise("BeforeDelete", this)) return;
            var deleted = Store.DefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            if (FilePath == null) return;
            if (Folder == deleted) Remove();
            else Move(deleted);
        }

        internal void Remove()
        {
            if (FilePath == null) return;
            if (File.Exists(FilePath)) File.Delete(FilePath);
            Unregister();
            FilePath = null;
            Folder.OnItemRemove();
        }

        void Unregister()
        {
            if (FilePath != null) Store.Unregister(this);
        }

        public void Close(OlInspectorClose SaveMode)
        {
            if (!Raise("Close")) return;
            // With olPromptForSave neither branch runs, so nothing is saved or reloaded and no
            // prompt appears, unlike Outlook, which asks the user.
            if (SaveMode == OlInspectorClose.olSave) Save();
            else if (SaveMode == OlInspectorClose.olDiscard && FilePath != null) { ReloadFromDisk(); }
            Application.CloseInspectors(this);
        }

        void ReloadFromDisk()
        {
            var mime = MimeMessage.Load(FilePath);
            Fill(mime, StoreFormat.TakeProps(mime));
        }

        public void Display(object Modal = null)
        {
            // The Modal argument is ignored here, while Outlook shows a modal inspector when it is
            // true.
            if (!Raise("Open")) return;
            Application.ShowInspector(this);
            if (UnRead) { UnRead = false; if (FilePath != null) { Raise("Read"); Save(); } }
        }

        /// <summary>Prints the item's text on the default printer, a page at a time.</summary>
        public void PrintOut()
        {
            // Prints the plain lines of AsText in one sans-serif font, not Outlook's memo layout
            // of the formatted item.
            var lines = AsText().Replace("\r", "").Split('\n').ToList();
            using (var document = new System.Drawing.Printing.PrintDocument { DocumentName = Subject })
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F))
            {
                document.PrintPage += (s, e) => Stubs.LinePrinter.PrintPage(lines, font, e);
                document.Print();
            }
        }

        /// <summary>Writes the item to a file: 0 = text, 5 = HTML, 10 = MHTML (as MIME), anything else
        /// (3/9 = .msg) as the MIME message.</summary>
        public void SaveAs(string Path, object Type = null)
        {
            int type = Type == null || Type is System.Reflection.Missing ? 3 : Convert.ToInt32(Type);
            switch (type)
            {
                case 0:
                    File.WriteAllText(Path, AsText());
                    break;
                case 5:
                    File.WriteAllText(Path, HTMLBody);
                    break;
                default:
                    BuildMime().WriteTo(Path);
                    break;
            }
        }

        internal string AsText()
        {
            var sb = new StringBuilder();
            sb.AppendLine("From:\t" + SenderName);
            if (SentOn != None) sb.AppendLine("Sent:\t" + SentOn.ToString("F", CultureInfo.CurrentCulture));
            sb.AppendLine("To:\t" + To);
            if (CC.Length > 0) sb.AppendLine("Cc:\t" + CC);
            sb.AppendLine("Subject:\t" + Subject);
            sb.AppendLine();
            sb.Append(Body);
            return sb.ToString();
        }

        // ---- reply, forward, send ----

        public MailItem Reply() => Respond("Reply", "RE: ", false, 102);
        public MailItem ReplyAll() => Respond("ReplyAll", "RE: ", true, 103);

        public MailItem Forward()
        {
            var fwd = NewResponse("FW: ", 104);
            foreach (var a in AttachmentList) fwd.AttachmentList.Add(new Attachment(fwd, a.Entity));
            return Raise("Forward", fwd) ? fwd : null;
        }

        MailItem Respond(string verb, string prefix, bool all, int code)
        {
            var reply = NewResponse(prefix, code);
            var from = RepresentingMailbox;
            if (from != null) reply.RecipientList.Add(new Recipient(reply, NameOf(from), from.Address, 1) { Resolved = true });
            if (all)
            {
                foreach (var r in RecipientList.Where(r => r.Type != (int)OlMailRecipientType.olBCC))
                {
                    if (string.Equals(r.Address, Store.UserAddress, StringComparison.OrdinalIgnoreCase)) continue;
                    if (reply.RecipientList.Any(x => string.Equals(x.Address, r.Address, StringComparison.OrdinalIgnoreCase))) continue;
                    reply.RecipientList.Add(new Recipient(reply, r.Name, r.Address, r.Type) { Resolved = true });
                }
            }
            return Raise(verb, reply) ? reply : null;
        }

        MailItem NewResponse(string prefix, int verb)
        {
            var m = (MailItem)Create(Store, "IPM.Note");
            m.Subject = prefix + ConversationTopic;
            var header = "\r\n\r\n-----Original Message-----\r\nFrom: " + SentOnBehalfOfName + "\r\n"
                + (SentOn != None ? "Sent: " + SentOn.ToString("F", CultureInfo.CurrentCulture) + "\r\n" : "")
                + "To: " + To + "\r\nSubject: " + Subject + "\r\n\r\n";
            m.Text = header + Body;
            m.Html = Html == null ? null : TextToHtml(header) + Html;
            m.BodyChanged = true;
            if (Mime.MessageId != null)
            {
                m.Mime.InReplyTo = Mime.MessageId;
                foreach (var r in Mime.References) m.Mime.References.Add(r);
                m.Mime.References.Add(Mime.MessageId);
            }
            m.Props["VerbSource"] = Id;
            m.Props["VerbCode"] = verb;
            return m;
        }

        /// <summary>Sends the item: raises Send and Application.ItemSend, stamps it as sent by the
        /// store's user, moves it to Sent Items, marks the item it answers with the verb, and delivers
        /// a copy to the Inbox when the store's user is among the recipients.</summary>
        public void Send()
        {
            // Outlook sends nothing while a name does not resolve; the item stays as it is.
            if (RecipientList.Any(r => !r.Resolve()))
                throw new System.Runtime.InteropServices.COMException("Outlook does not recognize one or more names.");
            if (!Raise("Send")) return;
            if (!Application.OnItemSend(this)) return;
            var account = SendUsingAccount;
            Mime.From.Clear();
            Mime.From.Add(new MailboxAddress(Store.UserName, account?.SmtpAddress ?? Store.UserAddress));
            Mime.Date = DateTimeOffset.Now;
            if (Mime.MessageId == null) Mime.MessageId = MimeKit.Utils.MimeUtils.GenerateMessageId("localhost");
            Props.Remove("Unsent");
            Props["Unread"] = false;
            Props["Received"] = DateTime.UtcNow;
            int verb = GetInt("VerbCode");
            string source = Props.TryGetValue("VerbSource", out var s) ? (string)s : null;
            Props.Remove("VerbCode");
            Props.Remove("VerbSource");
            Application.CloseInspectors(this);
            // The same object stays usable in Sent Items here, whereas Outlook's item object
            // refuses further use after Send.
            Move(Store.DefaultFolder(OlDefaultFolders.olFolderSentMail));
            if (source != null && Store.ItemFromID(source) is OlItemBase original)
            {
                original.Props["LastVerb"] = verb;
                original.Props["LastVerbTime"] = DateTime.UtcNow;
                original.Save();
            }
            // Delivery is simulated only for the store's own user; other recipients receive
            // nothing.
            if (RecipientList.Any(r => string.Equals(r.Address, Store.UserAddress, StringComparison.OrdinalIgnoreCase)))
            {
                var copy = Duplicate();
                copy.Props["Unread"] = true;
                copy.Props["Received"] = DateTime.UtcNow;
                Store.Session.Deliver(copy);
            }
        }

        public Conversation GetConversation() => Folder == null ? null : new Conversation(Store, ConversationID);

        // ---- MAPI properties (PropertyAccessor, Redemption, MAPITable) ----

        internal object GetMapi(int tag) => MapiProps.Get(this, tag);
        internal void SetMapi(int tag, object value) => MapiProps.Set(this, tag, value);

        // ---- body helpers ----

        internal static string TextToHtml(string text) =>
            "<html><body>" + WebUtility.HtmlEncode(text ?? "").Replace("\r\n", "\n").Replace("\n", "<br>\r\n") + "</body></html>";

        internal static string HtmlToText(string html)
        {
            var s = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<br\s*/?>|</p>|</div>|</tr>|</h\d>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return WebUtility.HtmlDecode(s).Trim();
        }
    }

    internal sealed class ItemEvent
    {
        public string Name;
        public object Arg;
        public bool Cancel;
    }

}
