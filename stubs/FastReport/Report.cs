// Stand-in for FastReport .NET (a commercial reporting library that can't be had here): a report
// loads its .frx template (XML), takes the data the code registers, and "prepares" it into a title
// and one table per data band; ShowPrepared shows that in the report's PreviewControl or in a
// preview window, whose Print button prints it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Preview;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64,
        PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, All = 4095,
    }

    /// <summary>What a prepared report shows: a title and the rows of each data band.</summary>
    public class PreparedReport
    {
        public string Title { get; set; }
        public List<DataTable> Tables { get; } = new List<DataTable>();
    }

    public class Report : Component
    {
        private static readonly Regex Field = new Regex(@"\[([^\].]+)\.([^\]]+)\]");
        private readonly DataSet _data = new DataSet("Data");
        private XDocument _template;

        public PreviewControl Preview { get; set; }
        public string FileName { get; private set; }
        public PreparedReport PreparedPages { get; private set; }

        /// <summary>Loads the .frx template.</summary>
        public void Load(string fileName)
        {
            _template = XDocument.Load(fileName);
            FileName = fileName;
        }

        /// <summary>Registers every table of the data set under its TableName.</summary>
        public void RegisterData(DataSet data)
        {
            foreach (DataTable t in data.Tables) RegisterData(t, t.TableName);
        }

        public void RegisterData(DataTable table, string name)
        {
            var copy = table.Copy();
            copy.TableName = name;
            if (_data.Tables.Contains(name)) _data.Tables.Remove(name);
            _data.Tables.Add(copy);
        }

        /// <summary>
        /// Builds the prepared report: the title is the text of the title/header bands; each data
        /// band shows its data source's rows with the columns its "[Table.Column]" texts name (all
        /// columns when it names none). With no data band every registered table is shown.
        /// </summary>
        public bool Prepare()
        {
            var prepared = new PreparedReport();
            var root = _template?.Root;
            if (root != null)
            {
                var titles = root.Descendants()
                    .Where(e => e.Name.LocalName == "ReportTitleBand" || e.Name.LocalName == "PageHeaderBand")
                    .SelectMany(b => b.Descendants().Where(e => e.Name.LocalName == "TextObject"))
                    .Select(t => (string)t.Attribute("Text"))
                    .Where(t => !string.IsNullOrEmpty(t) && !Field.IsMatch(t));
                prepared.Title = string.Join(" ", titles);
                if (string.IsNullOrEmpty(prepared.Title)) prepared.Title = (string)root.Attribute("ReportInfo.Name");

                foreach (var band in root.Descendants().Where(e => e.Name.LocalName == "DataBand"))
                {
                    string source = (string)band.Attribute("DataSource");
                    if (source == null || !_data.Tables.Contains(source)) continue;
                    var table = _data.Tables[source];
                    var columns = band.Descendants().Where(e => e.Name.LocalName == "TextObject")
                        .SelectMany(t => Field.Matches((string)t.Attribute("Text") ?? "").Cast<Match>())
                        .Where(m => m.Groups[1].Value == source && table.Columns.Contains(m.Groups[2].Value))
                        .Select(m => m.Groups[2].Value).Distinct().ToArray();
                    prepared.Tables.Add(columns.Length > 0 ? table.DefaultView.ToTable(source, false, columns) : table.Copy());
                }
            }
            if (prepared.Tables.Count == 0)
                foreach (DataTable t in _data.Tables) prepared.Tables.Add(t.Copy());
            if (string.IsNullOrEmpty(prepared.Title))
                prepared.Title = System.IO.Path.GetFileNameWithoutExtension(FileName ?? "Report");
            PreparedPages = prepared;
            return true;
        }

        /// <summary>Shows the prepared report in Preview, or in a preview window when there is none.</summary>
        public void ShowPrepared()
        {
            if (PreparedPages == null) Prepare();
            if (Preview != null)
            {
                Preview.Show(PreparedPages);
                return;
            }
            var form = new Form { Text = "Preview - " + PreparedPages.Title, Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen };
            var preview = new PreviewControl { Dock = DockStyle.Fill };
            form.Controls.Add(preview);
            preview.Show(PreparedPages);
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _data.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>Shows a prepared report: its title and a grid for each of its tables.</summary>
    public class PreviewControl : UserControl
    {
        private readonly FlowLayoutPanel _pages = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
        private readonly ToolStrip _toolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private PreviewButtons _buttons;
        private PreparedReport _report;

        public PreviewControl()
        {
            Controls.Add(_pages);
            _toolbar.Items.Add("Print", null, (s, e) => Print());
            Controls.Add(_toolbar);
            Buttons = PreviewButtons.All;
        }

        /// <summary>Of the buttons, only Print is there: it prints the shown report.</summary>
        public PreviewButtons Buttons
        {
            get { return _buttons; }
            set { _buttons = value; _toolbar.Visible = (value & PreviewButtons.Print) != 0; }
        }
        public Point PageOffset { get; set; }

        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; if (_pages != null) _pages.BackColor = value; } }

        internal void Show(PreparedReport report)
        {
            _report = report;
            _pages.SuspendLayout();
            foreach (Control c in _pages.Controls.Cast<Control>().ToList()) c.Dispose();
            _pages.Padding = new Padding(PageOffset.X, PageOffset.Y, 0, 0);
            int width = Math.Max(300, _pages.ClientSize.Width - PageOffset.X - 30);
            _pages.Controls.Add(new Label { Text = report.Title, AutoSize = true, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold), BackColor = Color.White, Padding = new Padding(8), MinimumSize = new Size(width, 0) });
            foreach (var table in report.Tables)
            {
                var grid = new DataGridView
                {
                    DataSource = table,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    BackgroundColor = Color.White,
                    // Columns sized to their cells, with room for a horizontal scroll bar: Mono's
                    // grid can relayout without end when Fill columns make the bar come and go.
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                    Width = width,
                    Height = Math.Min(600, 46 + 24 * Math.Max(1, table.Rows.Count)),
                };
                // A grid bound while hidden (a backstage tab) has sized its columns to the headers alone.
                grid.DataBindingComplete += (s, e) => grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                _pages.Controls.Add(grid);
            }
            _pages.ResumeLayout(true);
        }

        /// <summary>Prints the report's title and each table's rows in columns on the default printer.</summary>
        private void Print()
        {
            if (_report == null) return;
            var lines = new List<string> { _report.Title, "" };
            foreach (var table in _report.Tables)
            {
                var rows = new[] { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() }
                    .Concat(table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Convert.ToString).ToArray())).ToList();
                int[] widths = Enumerable.Range(0, table.Columns.Count).Select(i => rows.Max(r => r[i].Length) + 2).ToArray();
                lines.AddRange(rows.Select(r => string.Concat(r.Select((v, i) => v.PadRight(widths[i]))).TrimEnd()));
                lines.Add("");
            }
            try
            {
                using (var document = new System.Drawing.Printing.PrintDocument { DocumentName = _report.Title })
                using (var font = new Font(FontFamily.GenericMonospace, 8F))
                {
                    document.PrintPage += (s, e) => Stubs.LinePrinter.PrintPage(lines, font, e);
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot print: " + ex.Message, _report.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
