// Stands in for reports.exe, the rules report program that ships beside the add-in and is not in
// this repository; the ribbon's Print starts it from the add-in's folder and waits. It shows a
// plain report of the rules in the add-in's database (name, type, active, folders) and prints it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using RuleImport;

namespace RulesReport
{
    internal static class Program
    {
        private const string CAPTION = "Auto-Mate: Rules Report";

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            List<string> lines;
            try
            {
                lines = Report();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot read the rules: " + ex.Message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 2;
            }
            Application.Run(new ReportForm(lines));
            return 0;
        }

        /// <summary>
        /// The report's lines: a title, then one row per rule (the unsnooze rule aside) in the
        /// rule manager's order, in columns.
        /// </summary>
        private static List<string> Report()
        {
            DataTable rules = new DataTable();
            using (SQLiteConnection connection = RulesDatabase.Open(RulesDatabase.FilePath))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                "SELECT IFNULL(r.RuleName, '') AS RuleName, IFNULL(t.ShortDescription, r.RuleType) AS RuleType, r.Active, " +
                "IFNULL(c.SourceFolderPath, '') AS SourceFolderPath, " +
                "IFNULL(a.MoveAction, 0) AS MoveAction, IFNULL(a.MoveFolderPath, '') AS MoveFolderPath, " +
                "IFNULL(a.CopyAction, 0) AS CopyAction, IFNULL(a.CopyFolderPath, '') AS CopyFolderPath " +
                "FROM Rules r LEFT JOIN RuleTypes t ON t.RuleTypeID = r.RuleType " +
                "LEFT JOIN Conditions c ON c.RuleID = r.RuleID LEFT JOIN Actions a ON a.RuleID = r.RuleID " +
                "WHERE r.RuleType <> 99 ORDER BY r.SortID", connection))
            {
                adapter.Fill(rules);
            }
            List<string[]> rows = new List<string[]>();
            rows.Add(new[] { "Name", "Type", "Active", "Folders" });
            foreach (DataRow rule in rules.Rows)
            {
                List<string> folders = new List<string>();
                if (((string)rule["SourceFolderPath"]).Length > 0)
                {
                    folders.Add("in " + rule["SourceFolderPath"]);
                }
                if (Convert.ToBoolean(rule["MoveAction"]))
                {
                    folders.Add("move to " + rule["MoveFolderPath"]);
                }
                if (Convert.ToBoolean(rule["CopyAction"]))
                {
                    folders.Add("copy to " + rule["CopyFolderPath"]);
                }
                rows.Add(new[] { (string)rule["RuleName"], Convert.ToString(rule["RuleType"]),
                    Convert.ToBoolean(rule["Active"]) ? "Yes" : "No", string.Join("; ", folders) });
            }
            int[] widths = Enumerable.Range(0, 3).Select(i => rows.Max(r => r[i].Length) + 2).ToArray();
            List<string> lines = new List<string>();
            lines.Add("Auto-Mate rules, " + DateTime.Now.ToString("g") + ", " + rules.Rows.Count + " rule(s)");
            lines.Add(string.Empty);
            foreach (string[] row in rows)
            {
                lines.Add(row[0].PadRight(widths[0]) + row[1].PadRight(widths[1]) + row[2].PadRight(widths[2]) + row[3]);
            }
            return lines;
        }
    }

    /// <summary>The report in a read-only text view, with Print and Close.</summary>
    internal class ReportForm : Form
    {
        private readonly List<string> _lines;
        private List<string> _pending;

        public ReportForm(List<string> lines)
        {
            _lines = lines;
            Text = "Auto-Mate Rules Report";
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterScreen;

            TextBox view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.WordWrap = false;
            view.ScrollBars = ScrollBars.Both;
            view.Font = new Font(FontFamily.GenericMonospace, 9F);
            view.Text = string.Join("\r\n", lines);
            view.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 35;
            Button close = new Button();
            close.Text = "Close";
            close.Click += (s, e) => Close();
            Button print = new Button();
            print.Text = "Print...";
            print.Click += btnPrint_Click;
            buttons.Controls.Add(close);
            buttons.Controls.Add(print);

            Controls.Add(view);
            Controls.Add(buttons);
            CancelButton = close;
            ActiveControl = close;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DocumentName = Text;
                document.BeginPrint += (s, a) => _pending = new List<string>(_lines);
                document.PrintPage += document_PrintPage;
                dialog.Document = document;
                dialog.UseEXDialog = true;
                try
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot print: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>Prints as many lines as fit on the page, wrapped within the margins, and asks for another page for the rest.</summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 8F))
            {
                Stubs.LinePrinter.PrintPage(_pending, font, e);
            }
        }
    }
}
