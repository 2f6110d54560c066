// Stand-in for Outlook's Attachments and Attachment: the non-body MIME parts of a message of the store
// (OlItemBase.cs). Files are added by value from disk, items embedded as message/rfc822 parts, and
// SaveAsFile writes an attachment's content to a file (an embedded item as a MIME message).
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;
    using MimeKit;

    public class Attachments : IEnumerable
    {
        readonly OlItemBase _owner;

        internal Attachments(OlItemBase owner) { _owner = owner; }

        public int Count => _owner.AttachmentList.Count;
        /// <summary>
        /// A number outside 1 to Count throws ArgumentOutOfRangeException in this stub, where
        /// Outlook raises a COMException.
        /// </summary>
        public Attachment this[object Index] => _owner.AttachmentList[Convert.ToInt32(Index) - 1];

        /// <summary>Attaches a file (Source = path) or an item (Source = an Outlook item, embedded).</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            // The Type and Position arguments are ignored here: Source alone makes the part a file
            // by value or an embedded item. Outlook's Add does take Type into account, for example
            // olByReference for a link.
            MimeEntity part;
            string name = DisplayName as string;
            if (Source is OlItemBase item)
            {
                var mime = item.BuildMime();
                mime.Headers.Remove("X-Store-EntryID");
                part = new MessagePart { Message = mime };
                part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) { FileName = (name ?? item.Subject) + ".eml" };
            }
            else
            {
                var path = (string)Source;
                var file = new MimePart(MimeTypes.GetMimeType(path))
                {
                    Content = new MimeContent(new MemoryStream(File.ReadAllBytes(path))),
                    ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                    ContentTransferEncoding = ContentEncoding.Base64,
                    FileName = Path.GetFileName(path),
                };
                if (name != null && name != file.FileName) file.ContentDescription = name;
                part = file;
            }
            var att = new Attachment(_owner, part);
            if (!_owner.Raise("BeforeAttachmentAdd", att)) return null;
            _owner.AttachmentList.Add(att);
            _owner.Changed("Attachments");
            _owner.Raise("AttachmentAdd", att);
            return att;
        }

        public void Remove(int Index) => this[Index].Delete();

        public IEnumerator GetEnumerator() => _owner.AttachmentList.ToList().GetEnumerator();
    }

    public class Attachment
    {
        readonly OlItemBase _owner;
        internal readonly MimeEntity Entity;

        internal Attachment(OlItemBase owner, MimeEntity entity)
        {
            _owner = owner;
            Entity = entity;
        }

        public string FileName =>
            (Entity as MimePart)?.FileName ?? Entity.ContentDisposition?.FileName ?? Entity.ContentType.Name
            ?? ((Entity as MessagePart)?.Message?.Subject ?? "attachment") + ".eml";

        public string DisplayName => (Entity as MimePart)?.ContentDescription ?? FileName;

        public OlAttachmentType Type => Entity is MessagePart ? OlAttachmentType.olEmbeddeditem : OlAttachmentType.olByValue;

        public int Size
        {
            get
            {
                using (var ms = new MemoryStream())
                {
                    Write(ms);
                    return (int)ms.Length;
                }
            }
        }

        /// <summary>Writes the attachment's content to a file.</summary>
        public void SaveAsFile(string Path)
        {
            if (!_owner.Raise("BeforeAttachmentSave", this)) return;
            using (var s = File.Create(Path)) Write(s);
        }

        void Write(Stream s)
        {
            if (Entity is MessagePart mp) mp.Message.WriteTo(s);
            else ((MimePart)Entity).Content?.DecodeTo(s);
        }

        public void Delete()
        {
            _owner.AttachmentList.Remove(this);
            _owner.Changed("Attachments");
            _owner.Raise("AttachmentRemove", this);
        }
    }
}
