// Stand-in for the ADO recordset (COM library ADOR) that Redemption's MAPITable.ExecSQL returns: the
// rows of the query, read forward with Fields, EOF and MoveNext.
namespace ADOR
{
    using System;
    using System.Collections.Generic;

    public class Recordset
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;
        int _pos;

        internal Recordset(string[] columns, List<object[]> rows)
        {
            _columns = columns;
            _rows = rows;
        }

        public bool EOF => _pos >= _rows.Count;
        public Fields Fields => new Fields(_columns, EOF ? null : _rows[_pos]);

        public void MoveNext()
        {
            if (!EOF) _pos++;
        }
    }

    public class Fields
    {
        readonly string[] _columns;
        readonly object[] _row;

        internal Fields(string[] columns, object[] row)
        {
            _columns = columns;
            _row = row;
        }

        public int Count => _columns.Length;

        /// <summary>A field by column name (as written in the SELECT) or 0-based position.</summary>
        public Field this[object Index]
        {
            get
            {
                if (_row == null) throw new InvalidOperationException("Either BOF or EOF is True.");
                int i = Index is string name ? Array.FindIndex(_columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase)) : Convert.ToInt32(Index);
                if (i < 0 || i >= _columns.Length) throw new IndexOutOfRangeException("Item cannot be found in the collection.");
                return new Field(_columns[i], _row[i]);
            }
        }
    }

    public class Field
    {
        internal Field(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public dynamic Value { get; }
    }
}
