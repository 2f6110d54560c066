// Stand-in for DevComponents DotNetBar SuperGrid (a commercial WinForms grid that can't be had here):
// SuperGridControl over a WinForms DataGridView. PrimaryGrid binds a data source and shows its rows;
// columns, rows, cells, selection and the footer text are what the code reads and sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum SelectionGranularity { Cell, Row, RowWithCellHighlight }
    public enum FilterEditType { Auto, None, CheckBox, ComboBox, DateTime, TextBox }

    public class GridDataBindingCompleteEventArgs : EventArgs
    {
        public GridDataBindingCompleteEventArgs(GridPanel panel) { GridPanel = panel; }
        public GridPanel GridPanel { get; }
    }

    public class GridDataFilteringCompleteEventArgs : EventArgs
    {
        public GridDataFilteringCompleteEventArgs(GridPanel panel) { GridPanel = panel; }
        public GridPanel GridPanel { get; }
    }

    public class GridRowClickEventArgs : EventArgs
    {
        public GridRowClickEventArgs(GridPanel panel, GridRow row, MouseEventArgs e) { GridPanel = panel; GridRow = row; MouseEventArgs = e; }
        public GridPanel GridPanel { get; }
        public GridRow GridRow { get; }
        public MouseEventArgs MouseEventArgs { get; }
    }

    public class GridRowDoubleClickEventArgs : GridRowClickEventArgs
    {
        public GridRowDoubleClickEventArgs(GridPanel panel, GridRow row, MouseEventArgs e) : base(panel, row, e) { }
    }

    /// <summary>Colours of the filter expression editor (kept as set).</summary>
    public class FilterColorTable
    {
        public Color SysFunction { get; set; }
    }

    /// <summary>The date editor of a date column: its format becomes the column's display format.</summary>
    public class GridDateTimeInputEditControl
    {
        private readonly DataGridViewColumn _column;
        private eDateTimePickerFormat _format = eDateTimePickerFormat.Short;
        private string _custom;

        internal GridDateTimeInputEditControl(DataGridViewColumn column) { _column = column; }

        public eDateTimePickerFormat Format { get { return _format; } set { _format = value; Apply(); } }
        public string CustomFormat { get { return _custom; } set { _custom = value; Apply(); } }

        private void Apply()
        {
            switch (_format)
            {
                case eDateTimePickerFormat.Long: _column.DefaultCellStyle.Format = "D"; break;
                case eDateTimePickerFormat.Short: _column.DefaultCellStyle.Format = "d"; break;
                case eDateTimePickerFormat.Time: _column.DefaultCellStyle.Format = "T"; break;
                default: _column.DefaultCellStyle.Format = _custom; break;
            }
        }
    }

    /// <summary>A column of the grid.</summary>
    public class GridColumn
    {
        internal readonly DataGridViewColumn Column;
        private object _render;

        internal GridColumn(DataGridViewColumn column) { Column = column; }

        public string Name => Column.Name;
        public bool Visible { get { return Column.Visible; } set { Column.Visible = value; } }
        public string HeaderText { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Width { get { return Column.Width; } set { Column.Width = value; } }
        /// <summary>
        /// FilterEditType and FilterAutoScan are only stored here and change nothing. SuperGrid
        /// uses them for the column's filter editor.
        /// </summary>
        public FilterEditType FilterEditType { get; set; }
        public bool FilterAutoScan { get; set; }

        /// <summary>The control that shows the column's values: a date editor for date columns.</summary>
        public object RenderControl
        {
            get
            {
                if (_render == null)
                {
                    var t = Nullable.GetUnderlyingType(Column.ValueType ?? typeof(object)) ?? Column.ValueType;
                    _render = t == typeof(DateTime) ? new GridDateTimeInputEditControl(Column) : (object)Column;
                }
                return _render;
            }
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly DataGridView _grid;
        private readonly Dictionary<DataGridViewColumn, GridColumn> _cache = new Dictionary<DataGridViewColumn, GridColumn>();

        internal GridColumnCollection(DataGridView grid) { _grid = grid; }

        private GridColumn Wrap(DataGridViewColumn c)
        {
            if (c == null) return null;
            if (!_cache.TryGetValue(c, out var w)) _cache[c] = w = new GridColumn(c);
            return w;
        }

        public int Count => _grid.Columns.Count;
        public GridColumn this[int index] => Wrap(_grid.Columns[index]);
        public GridColumn this[string name] => Wrap(_grid.Columns[name]);
        public IEnumerator<GridColumn> GetEnumerator() { return _grid.Columns.Cast<DataGridViewColumn>().Select(Wrap).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A cell of a row.</summary>
    public class GridCell
    {
        private readonly DataGridViewCell _cell;
        internal GridCell(DataGridViewCell cell) { _cell = cell; }
        public object Value { get { return _cell.Value; } set { _cell.Value = value; } }
    }

    public class GridCellCollection
    {
        private readonly DataGridViewRow _row;
        internal GridCellCollection(DataGridViewRow row) { _row = row; }
        public int Count => _row.Cells.Count;
        public GridCell this[int index] => new GridCell(_row.Cells[index]);
        public GridCell this[string name] => new GridCell(_row.Cells[name]);
    }

    /// <summary>A row of the grid.</summary>
    public class GridRow
    {
        internal readonly DataGridViewRow Row;
        internal GridRow(DataGridViewRow row) { Row = row; }

        public GridCellCollection Cells => new GridCellCollection(Row);
        public int Index => Row.Index;
        public bool IsSelected { get { return Row.Selected; } set { Row.Selected = value; } }
        public bool Visible { get { return Row.Visible; } set { Row.Visible = value; } }

        /// <summary>Scrolls the grid so the row shows.</summary>
        public void EnsureVisible()
        {
            var grid = Row.DataGridView;
            if (grid != null && Row.Index >= 0 && Row.Visible) grid.FirstDisplayedScrollingRowIndex = Row.Index;
        }
    }

    /// <summary>Rows of the grid, in grid order.</summary>
    public class GridRowCollection : IEnumerable<GridRow>
    {
        private readonly IEnumerable<DataGridViewRow> _rows;
        internal GridRowCollection(IEnumerable<DataGridViewRow> rows) { _rows = rows; }
        public int Count => _rows.Count();
        public GridRow this[int index] => new GridRow(_rows.ElementAt(index));
        public IEnumerator<GridRow> GetEnumerator() { return _rows.Select(r => new GridRow(r)).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The grid's footer: its text shows below the rows.</summary>
    public class GridFooter
    {
        private readonly Label _label;
        internal GridFooter(Label label) { _label = label; }
        public string Text { get { return _label.Text; } set { _label.Text = value; _label.Visible = !string.IsNullOrEmpty(value); } }
    }

    /// <summary>The grid's rows and columns, bound to its data source.</summary>
    public class GridPanel
    {
        private readonly DataGridView _grid;

        internal GridPanel(DataGridView grid, Label footer)
        {
            _grid = grid;
            Columns = new GridColumnCollection(grid);
            Footer = new GridFooter(footer);
        }

        public object DataSource { get { return _grid.DataSource; } set { _grid.DataSource = value; } }
        public GridColumnCollection Columns { get; }
        public GridFooter Footer { get; }
        public GridRowCollection Rows => new GridRowCollection(_grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
        public GridRowCollection SelectedRows => new GridRowCollection(_grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected && !r.IsNewRow));
        public int SelectedRowCount => _grid.Rows.Cast<DataGridViewRow>().Count(r => r.Selected && !r.IsNewRow);
        public int VisibleRowCount => _grid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible && !r.IsNewRow);

        public bool AllowEdit { get { return !_grid.ReadOnly; } set { _grid.ReadOnly = !value; } }
        /// <summary>
        /// EnableColumnFiltering, EnableFiltering and EnableRowFiltering are only stored in this
        /// stub, and no filter UI appears. In SuperGrid, turning them on lets the user filter the
        /// panel's rows.
        /// </summary>
        public bool EnableColumnFiltering { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableRowFiltering { get; set; }
        public bool MultiSelect { get { return _grid.MultiSelect; } set { _grid.MultiSelect = value; } }

        private SelectionGranularity _granularity = SelectionGranularity.Row;
        public SelectionGranularity SelectionGranularity
        {
            get { return _granularity; }
            set
            {
                _granularity = value;
                _grid.SelectionMode = value == SelectionGranularity.Cell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>Selects (or clears) count rows from startIndex on.</summary>
        public void SetSelectedRows(int startIndex, int count, bool selected)
        {
            var rows = Rows.ToList();
            for (int i = startIndex; i < startIndex + count && i < rows.Count; i++)
                if (i >= 0) rows[i].IsSelected = selected;
        }

        /// <summary>Lets go of the data source; with keepRows false the rows go too.</summary>
        public void DetachDataSource(bool keepRows)
        {
            _grid.DataSource = null;
            if (!keepRows) _grid.Rows.Clear();
        }
    }

    /// <summary>The grid control: its PrimaryGrid's rows above a footer line.</summary>
    public class SuperGridControl : Panel
    {
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            RowHeadersVisible = false,
            BackgroundColor = SystemColors.Window,
        };
        private readonly Label _footer = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel(_grid, _footer);
            Controls.Add(_grid);
            Controls.Add(_footer);
            _grid.DataBindingComplete += (s, e) =>
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
                    DataBindingComplete?.Invoke(this, new GridDataBindingCompleteEventArgs(PrimaryGrid));
            };
            _grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new GridRowClickEventArgs(PrimaryGrid, new GridRow(_grid.Rows[e.RowIndex]), e)); };
            _grid.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0) RowDoubleClick?.Invoke(this, new GridRowDoubleClickEventArgs(PrimaryGrid, new GridRow(_grid.Rows[e.RowIndex]), e)); };
        }

        public GridPanel PrimaryGrid { get; }
        public FilterColorTable FilterExprColors { get; } = new FilterColorTable();
        public string LicenseKey { get; set; }

        public event EventHandler<GridDataBindingCompleteEventArgs> DataBindingComplete;
        /// <summary>
        /// This stub filters nothing, so the event is raised only when OnDataFilteringComplete is
        /// called. SuperGrid raises it after a user's filter has been applied to the rows.
        /// </summary>
        public event EventHandler<GridDataFilteringCompleteEventArgs> DataFilteringComplete;
        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler<GridRowDoubleClickEventArgs> RowDoubleClick;

        /// <summary>Raises DataFilteringComplete, as the grid does after its rows were filtered.</summary>
        protected virtual void OnDataFilteringComplete()
        {
            DataFilteringComplete?.Invoke(this, new GridDataFilteringCompleteEventArgs(PrimaryGrid));
        }
    }
}
