// Stand-in for Outlook's conversation objects (Conversation, Table, Row, SimpleItems): the messages of
// the store of MailStore.cs that share a ConversationID (same thread by References/In-Reply-To).
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class Conversation
    {
        readonly MailStore _store;
        readonly string _id;

        internal Conversation(MailStore store, string conversationId)
        {
            _store = store;
            _id = conversationId;
        }

        List<OlItemBase> Members()
        {
            var all = new List<OlItemBase>();
            foreach (var dir in new[] { _store.Root }.Concat(Directory.GetDirectories(_store.Root, "*", SearchOption.AllDirectories)))
            {
                var rel = dir.Substring(_store.Root.Length).Trim(Path.DirectorySeparatorChar);
                if (rel.Split(Path.DirectorySeparatorChar).Any(p => p.StartsWith("."))) continue;
                all.AddRange(_store.FolderAt(rel).Contents().Where(i => i.ConversationID == _id));
            }
            return all.OrderBy(i => i.DeliveryTimeUtc ?? DateTime.MinValue).ToList();
        }

        /// <summary>A table with one row per message of the conversation, oldest first.</summary>
        public Table GetTable() => new Table(Members());

        /// <summary>The messages that answer the given one (their In-Reply-To is its Message-ID).</summary>
        public SimpleItems GetChildren(object Item)
        {
            var parent = (OlItemBase)Item;
            var id = parent.Mime.MessageId;
            return new SimpleItems(id == null ? new List<OlItemBase>() : Members().Where(i => i.Mime.InReplyTo == id).ToList());
        }
    }

    public class Table
    {
        readonly List<OlItemBase> _rows;
        int _pos;

        internal Table(List<OlItemBase> rows) { _rows = rows; }

        public bool EndOfTable => _pos >= _rows.Count;
        public Row GetNextRow() => EndOfTable ? null : new Row(_rows[_pos++]);
    }

    public class Row
    {
        readonly OlItemBase _item;

        internal Row(OlItemBase item) { _item = item; }

        /// <summary>A column by property name ("EntryID", "MessageClass", "Subject", ...).</summary>
        public dynamic this[object Index] => ItemFilter.Value(_item, Convert.ToString(Index));
    }

    public class SimpleItems : IEnumerable
    {
        readonly List<OlItemBase> _list;

        internal SimpleItems(List<OlItemBase> list) { _list = list; }

        public int Count => _list.Count;
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }
}
