// Stand-in for Redemption's MAPI table and restriction objects (MAPITable, TableFilter and the
// Restriction* kinds). A table's rows are the items of an Outlook or Redemption folder of the store;
// TableFilter.Restrict keeps the rows the restriction tree holds for, evaluated with MAPI's rules over
// the properties of MapiProps (Outlook/Properties.cs): a missing property fails a property, content or
// bitmask test, an empty AND holds and an empty OR does not. ExecSQL runs a SELECT over the rows.
namespace Redemption
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Office.Interop.Outlook;

    /// <summary>One row a restriction is tested against: a message, or a recipient of it.</summary>
    internal interface IPropRow
    {
        object Get(int tag);
        IEnumerable<IPropRow> Sub(int subObject);
    }

    internal sealed class ItemRow : IPropRow
    {
        readonly OlItemBase _item;

        internal ItemRow(OlItemBase item) { _item = item; }

        public object Get(int tag) => _item.GetMapi(tag);

        public IEnumerable<IPropRow> Sub(int subObject)
        {
            if (subObject == (int)SubRestrictionProp.PR_MESSAGE_RECIPIENTS)
                return _item.RecipientList.Select(r => (IPropRow)new RecipientRow(r));
            if (subObject == (int)SubRestrictionProp.PR_MESSAGE_ATTACHMENTS)
                return _item.AttachmentList.Select(a => (IPropRow)new AttachmentRow(a));
            return Enumerable.Empty<IPropRow>();
        }
    }

    internal sealed class RecipientRow : IPropRow
    {
        readonly Recipient _r;

        internal RecipientRow(Recipient r) { _r = r; }

        public object Get(int tag) => _r.GetMapi(tag);
        public IEnumerable<IPropRow> Sub(int subObject) => Enumerable.Empty<IPropRow>();
    }

    internal sealed class AttachmentRow : IPropRow
    {
        readonly Attachment _a;

        internal AttachmentRow(Attachment a) { _a = a; }

        public object Get(int tag)
        {
            // Only the property ID in the upper 16 bits is matched, so the type half of the tag is
            // ignored. Only these IDs have values; every other attachment property reads as
            // missing and so fails property, content and bitmask tests. A MAPI attachment carries
            // many more properties.
            switch ((tag >> 16) & 0xFFFF)
            {
                case 0x3704:
                case 0x3707: return _a.FileName;
                case 0x3001: return _a.DisplayName;
                case 0x0E20: return _a.Size;
                default: return null;
            }
        }

        public IEnumerable<IPropRow> Sub(int subObject) => Enumerable.Empty<IPropRow>();
    }

    public abstract class Restriction
    {
        internal abstract bool Test(IPropRow row);

        internal static Restriction Make(RestrictionKind kind)
        {
            switch (kind)
            {
                case RestrictionKind.RES_AND: return new RestrictionAnd();
                case RestrictionKind.RES_OR: return new RestrictionOr();
                case RestrictionKind.RES_NOT: return new RestrictionNot();
                case RestrictionKind.RES_CONTENT: return new RestrictionContent();
                case RestrictionKind.RES_PROPERTY: return new RestrictionProperty();
                case RestrictionKind.RES_BITMASK: return new RestrictionBitmask();
                case RestrictionKind.RES_EXIST: return new RestrictionExist();
                case RestrictionKind.RES_SUBRESTRICTION: return new RestrictionSub();
                default: throw new ArgumentException("Unsupported restriction kind " + kind);
            }
        }

        internal static IEnumerable<object> Values(object v)
        {
            if (v is string[] strings) return strings;
            if (v is int[] ints) return ints.Cast<object>();
            return new[] { v };
        }

        /// <summary>Compares a property value with a restriction value (null when they cannot be compared).</summary>
        internal static int? Compare(object a, object b)
        {
            if (a == null || b == null) return null;
            if (b is object[] arr && arr.All(x => x is byte)) b = arr.Cast<byte>().ToArray();
            // a binary property is compared with a string value in its hex form (e.g. a ConversationID)
            if (a is byte[] bin && b is string hex) a = BitConverter.ToString(bin).Replace("-", "");
            if (a is byte[] ba && b is byte[] bb)
            {
                for (int i = 0; i < Math.Min(ba.Length, bb.Length); i++)
                    if (ba[i] != bb[i]) return ba[i].CompareTo(bb[i]);
                return ba.Length.CompareTo(bb.Length);
            }
            if (a is DateTime || b is DateTime)
            {
                var ta = ToUtc(a);
                var tb = ToUtc(b);
                return ta.HasValue && tb.HasValue ? ta.Value.CompareTo(tb.Value) : (int?)null;
            }
            if (a is bool || b is bool) return Convert.ToBoolean(a).CompareTo(Convert.ToBoolean(b));
            if (a is string || b is string) return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
        }

        static DateTime? ToUtc(object o)
        {
            if (o is DateTime t) return t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : t;
            if (o is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var p)) return p;
            return null;
        }
    }

    public class RestrictionAnd : Restriction
    {
        internal readonly List<Restriction> Children = new List<Restriction>();

        public int Count => Children.Count;

        /// <summary>Adds a sub-restriction of the given kind and returns it.</summary>
        public object Add(RestrictionKind Kind)
        {
            var r = Make(Kind);
            Children.Add(r);
            return r;
        }

        internal override bool Test(IPropRow row) => Children.All(c => c.Test(row));
    }

    public class RestrictionOr : Restriction
    {
        internal readonly List<Restriction> Children = new List<Restriction>();

        public int Count => Children.Count;

        public object Add(RestrictionKind Kind)
        {
            var r = Make(Kind);
            Children.Add(r);
            return r;
        }

        internal override bool Test(IPropRow row) => Children.Any(c => c.Test(row));
    }

    public class RestrictionNot : Restriction
    {
        internal Restriction Child;

        /// <summary>Sets the negated restriction to a new one of the given kind and returns it.</summary>
        public object SetKind(RestrictionKind Kind) => Child = Make(Kind);

        internal override bool Test(IPropRow row) => Child == null || !Child.Test(row);
    }

    /// <summary>Holds when the restriction holds for a recipient (or attachment) of the message.</summary>
    public class RestrictionSub : Restriction
    {
        internal Restriction Child;

        public SubRestrictionProp ulSubObject { get; set; } = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;

        public object SetKind(RestrictionKind Kind) => Child = Make(Kind);

        internal override bool Test(IPropRow row) => Child != null && row.Sub((int)ulSubObject).Any(Child.Test);
    }

    public class RestrictionProperty : Restriction
    {
        public int ulPropTag { get; set; }
        public PropsRelop relop { get; set; }
        public object lpProp { get; set; }

        internal override bool Test(IPropRow row)
        {
            var value = row.Get(ulPropTag);
            if (value == null) return false;
            var target = lpProp is Enum ? Convert.ToInt32(lpProp) : lpProp;
            return Values(value).Any(v =>
            {
                var c = Compare(v, target);
                if (c == null) return false;
                switch (relop)
                {
                    case PropsRelop.RELOP_LT: return c < 0;
                    case PropsRelop.RELOP_LE: return c <= 0;
                    case PropsRelop.RELOP_GT: return c > 0;
                    case PropsRelop.RELOP_GE: return c >= 0;
                    case PropsRelop.RELOP_NE: return c != 0;
                    default: return c == 0;
                }
            });
        }
    }

    public class RestrictionContent : Restriction
    {
        public int ulPropTag { get; set; }
        public ContentFuzzyLevel ulFuzzyLevel { get; set; }
        public object lpProp { get; set; }

        internal override bool Test(IPropRow row)
        {
            var value = row.Get(ulPropTag);
            if (value == null || lpProp == null) return false;
            var find = Convert.ToString(lpProp, CultureInfo.InvariantCulture);
            // Only FL_IGNORECASE is read from the high flags. FL_IGNORENONSPACE and FL_LOOSE are
            // ignored here, whereas MAPI loosens the match for them, for instance by ignoring
            // non-spacing marks such as accents.
            var cmp = (ulFuzzyLevel & ContentFuzzyLevel.FL_IGNORECASE) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var mode = (int)ulFuzzyLevel & 0xFFFF;
            // Each value goes through Convert.ToString, so a binary property becomes its type name
            // and never matches. MAPI runs content restrictions over binary properties too.
            return Values(value).Select(v => Convert.ToString(v, CultureInfo.InvariantCulture) ?? "").Any(s =>
                mode == 1 ? s.IndexOf(find, cmp) >= 0 : mode == 2 ? s.StartsWith(find, cmp) : string.Equals(s, find, cmp));
        }
    }

    public class RestrictionExist : Restriction
    {
        public int ulPropTag { get; set; }

        internal override bool Test(IPropRow row) => row.Get(ulPropTag) != null;
    }

    public class RestrictionBitmask : Restriction
    {
        public int ulPropTag { get; set; }
        public BitmaskBMR relBMR { get; set; }
        public int ulMask { get; set; }

        internal override bool Test(IPropRow row)
        {
            var value = row.Get(ulPropTag);
            if (value == null) return false;
            bool zero = (Convert.ToInt32(value) & ulMask) == 0;
            return relBMR == BitmaskBMR.BMR_EQZ ? zero : !zero;
        }
    }

    public class TableFilter
    {
        readonly MAPITable _table;
        internal Restriction Root;

        internal TableFilter(MAPITable table) { _table = table; }

        public void Clear()
        {
            Root = null;
            _table.Applied = null;
        }

        /// <summary>Starts the restriction with a top-level restriction of the given kind.</summary>
        public object SetKind(RestrictionKind Kind) => Root = Restriction.Make(Kind);

        /// <summary>Applies the restriction to the table's rows.</summary>
        public void Restrict() => _table.Applied = Root;
    }

    /// <summary>The contents table of a folder: rows of the columns set in Columns.</summary>
    public class MAPITable
    {
        object _source;
        TableFilter _filter;
        internal Restriction Applied;
        List<OlItemBase> _rows;
        int _pos;

        /// <summary>The folder or items the table shows (Outlook Items or MAPIFolder, Redemption RDOFolder or RDOItems).</summary>
        public object Item
        {
            get => _source;
            set { _source = value; _rows = null; }
        }

        public TableFilter Filter => _filter ?? (_filter = new TableFilter(this));

        public object Columns { get; set; }

        internal List<OlItemBase> Source()
        {
            switch (_source)
            {
                case Items items: return items.List();
                case Microsoft.Office.Interop.Outlook.MAPIFolder folder: return folder.Items.List();
                case RDOFolder rf: return rf.Folder.Items.List();
                case RDOItems ri: return ri.Folder.Items.List();
                default: throw new InvalidOperationException("MAPITable.Item is not set.");
            }
        }

        List<OlItemBase> Rows()
        {
            var all = Source();
            return Applied == null ? all : all.Where(i => Applied.Test(new ItemRow(i))).ToList();
        }

        public int RowCount => Rows().Count;

        public void GoToFirst()
        {
            _rows = Rows();
            _pos = 0;
        }

        /// <summary>The next row's column values (binary values as arrays of bytes), or null at the end.</summary>
        public object GetRow()
        {
            if (_rows == null) GoToFirst();
            if (_pos >= _rows.Count) return null;
            var item = _rows[_pos++];
            var tags = ((object[])Columns ?? new object[0]).Select(c => Convert.ToInt32(c)).ToArray();
            var row = new object[tags.Length];
            for (int i = 0; i < tags.Length; i++)
            {
                var v = item.GetMapi(tags[i]);
                row[i] = v is byte[] b ? b.Cast<object>().ToArray() : v;
            }
            return row;
        }

        /// <summary>Runs "SELECT cols|COUNT(*) FROM Folder [WHERE ...] [ORDER BY ...]" over the rows.</summary>
        public ADOR.Recordset ExecSQL(string SQL)
        {
            var q = ItemFilter.ParseQuery(SQL);
            var items = q.Run(Rows());
            if (q.Count)
                return new ADOR.Recordset(new[] { "Count" }, new List<object[]> { new object[] { items.Count } });
            var cols = q.Columns.Count > 0 ? q.Columns : new List<string> { "EntryID", "Subject" };
            return new ADOR.Recordset(cols.ToArray(), items.Select(i => cols.Select(c => ItemFilter.Value(i, c)).ToArray()).ToList());
        }
    }
}
