/*
 * Showing the dialog and pressing Check both run checkDatabase, which opens a new Entities context
 * from the add-in's CS, fills the list and records rule IDs in _incomplete and _orphans. Repair
 * works from those two lists as the last check left them, in a context of its own, then runs the
 * check again, so the list and the Repair button show the state after repair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Checks the rules database: SQLite's own integrity check, rules that lack their condition,
    /// action, counter or statistics row, and such rows left over from deleted rules. Repair adds
    /// the missing rows and removes the left-over ones.
    /// </summary>
    public partial class DlgDatabaseCheck : OfficeForm
    {
        private AddinModule _addin;

        // rules found without all of their rows, and rule IDs of left-over rows
        private List<int> _incomplete = new List<int>();
        private List<int> _orphans = new List<int>();

        public DlgDatabaseCheck()
        {
            InitializeComponent();
            // The add-in module is taken from the running instance; its CS is passed to
            // Entities.Create in each check and repair.
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
        }

        private void DlgDatabaseCheck_Shown(object sender, EventArgs e)
        {
            checkDatabase();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            checkDatabase();
        }

        private void checkDatabase()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Clearing first keeps repeated checks from piling up rows, and makes Repair act only
            // on what this check found.
            lstResults.Items.Clear();
            _incomplete.Clear();
            _orphans.Clear();

            using (Entities context = Entities.Create(_addin.CS))
            {
                // SQLite's integrity_check returns the single row "ok" when it finds nothing,
                // otherwise one row per problem, and each becomes a list line.
                foreach (string line in context.Database.SqlQuery<string>("PRAGMA integrity_check").ToList())
                {
                    addResult("Database file", line == "ok" ? "OK" : line, line == "ok");
                }

                // A rule counts as incomplete when any one of the four tables has no row for it;
                // only its ID and name are loaded.
                var incomplete = context.Rules.Where(r => !context.Conditions.Any(c => c.RuleID == r.RuleID)
                        || !context.Actions.Any(a => a.RuleID == r.RuleID)
                        || !context.RuleCounters.Any(c => c.RuleID == r.RuleID)
                        || !context.RuleStats.Any(s => s.RuleID == r.RuleID))
                    .Select(r => new { r.RuleID, r.RuleName }).ToList();
                foreach (var rule in incomplete)
                {
                    _incomplete.Add(rule.RuleID);
                    addResult("Rule \"" + rule.RuleName + "\"", "Settings are missing", false);
                }

                // Union drops duplicates, so rule 7 with left-over condition and statistics rows
                // gives _orphans = [7], listed once.
                _orphans = context.Conditions.Where(c => !context.Rules.Any(r => r.RuleID == c.RuleID)).Select(c => c.RuleID)
                    .Union(context.Actions.Where(a => !context.Rules.Any(r => r.RuleID == a.RuleID)).Select(a => a.RuleID))
                    .Union(context.RuleCounters.Where(c => !context.Rules.Any(r => r.RuleID == c.RuleID)).Select(c => c.RuleID))
                    .Union(context.RuleStats.Where(s => !context.Rules.Any(r => r.RuleID == s.RuleID)).Select(s => s.RuleID))
                    .ToList();
                foreach (int ruleid in _orphans)
                {
                    addResult("Deleted rule " + ruleid.ToString(), "Settings were left behind", false);
                }
            }

            // The integrity result does not affect this line, which covers only the rule checks.
            if (_incomplete.Count == 0 && _orphans.Count == 0)
                addResult("Rules", "OK", true);

            // Integrity errors alone leave Repair disabled, since it has nothing to do for them.
            btnRepair.Enabled = _incomplete.Count > 0 || _orphans.Count > 0;
            Cursor.Current = Cursors.Default;
        }

        private void addResult(string item, string result, bool ok)
        {
            ListViewItem lvi = new ListViewItem(new string[] { item, result });
            if (!ok)
                lvi.ForeColor = System.Drawing.Color.Red;
            lstResults.Items.Add(lvi);
        }

        private void btnRepair_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (Entities context = Entities.Create(_addin.CS))
            {
                // Adds and deletions go through the same context and are saved by the one
                // SaveChanges below.
                foreach (int ruleid in _incomplete)
                {
                    DataModel.Rule.AddDependancies(context, ruleid);
                }

                foreach (int ruleid in _orphans)
                {
                    DataModel.Rule.DeleteRuleDependancies(context, ruleid);
                }
                context.SaveChanges();
            }
            Cursor.Current = Cursors.Default;

            checkDatabase();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
