// Stands in for ruleimport.exe, the rule import program that ships beside the add-in and is not in
// this repository. The add-in starts it from its own folder with one argument and waits for it:
// "upgrade" (the rule manager, for a new database), "restore" (the ribbon's Restore; 0 shows the
// rule manager again), "export" and "import" (Export/Import Shared Rules; 0 reloads the list) and
// "outlook" with the folder of the add-in's mail store (Import Outlook Rules; 0 reloads the list).
// It works on the add-in's own database, auto-mate.vdb6.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace RuleImport
{
    internal static class Program
    {
        private const string CAPTION = "Auto-Mate: Rule Import";

        /// <summary>The tables that hold a rule's parts, one row per rule, keyed by RuleID.</summary>
        private static readonly string[] PartTables = { "Conditions", "Actions", "RuleCounters" };

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string verb = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            try
            {
                switch (verb)
                {
                    case "upgrade": return Upgrade();
                    case "restore": return Restore();
                    case "export": return Export();
                    case "import": return Import();
                    case "outlook": return ImportOutlookRules(args.Length > 1 ? args[1] : string.Empty);
                }
                MessageBox.Show("Usage: ruleimport upgrade | restore | export | import | outlook", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error has occurred: " + ex.Message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 2;
        }

        /// <summary>
        /// Looks for the database of an older version where those kept it: auto-mate.vdb6 (6.x and
        /// later) or auto-mate.db3 (3.x to 5.x) in the folder of their own registry key. With none
        /// it changes nothing; with one it offers to add its rules (the unsnooze rule aside).
        /// </summary>
        private static int Upgrade()
        {
            List<string> candidates = new List<string>();
            candidates.Add(Path.Combine(RulesDatabase.Folder(RulesDatabase.PRODUCTNAME), "auto-mate.db3"));
            for (int version = 11; version >= 3; version--)
            {
                string folder = RulesDatabase.Folder("Auto-Mate " + version + ".0");
                candidates.Add(Path.Combine(folder, "auto-mate.vdb6"));
                candidates.Add(Path.Combine(folder, "auto-mate.db3"));
            }
            string older = candidates.FirstOrDefault(File.Exists);
            if (older == null)
            {
                return 0;
            }
            if (MessageBox.Show("Rules from a previous version have been found in\r\n" + older + "\r\n\r\nImport them into the new database?",
                CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return 0;
            }
            DataSet rules;
            using (SQLiteConnection connection = RulesDatabase.Open(older))
            {
                rules = ReadRules(connection, RuleIDs(connection, "SELECT RuleID FROM Rules WHERE RuleType <> 99"));
            }
            MessageBox.Show(AddRules(rules) + " rule(s) imported.", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 0;
        }

        /// <summary>
        /// Lets the user pick a backup copy of the database (the ribbon's Backup writes
        /// auto-mate.vdb6, the scheduled backups auto-mate[date].vdb6 in the backup folder) and
        /// copies it over the add-in's database. 0 when restored, 1 when cancelled.
        /// </summary>
        private static int Restore()
        {
            string current = RulesDatabase.FilePath;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Restore Rules";
                dialog.Filter = "Auto-Mate rules backup (auto-mate*.vdb6)|auto-mate*.vdb6|All files (*.*)|*.*";
                using (SQLiteConnection connection = RulesDatabase.Open(current))
                using (SQLiteCommand command = new SQLiteCommand("SELECT BackupLocation FROM Backups WHERE BackupID = 1", connection))
                {
                    string location = command.ExecuteScalar() as string;
                    if (!string.IsNullOrEmpty(location) && Directory.Exists(location))
                    {
                        dialog.InitialDirectory = location;
                    }
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return 1;
                }
                if (string.Equals(Path.GetFullPath(dialog.FileName), Path.GetFullPath(current), StringComparison.OrdinalIgnoreCase))
                {
                    return 0;
                }
                bool valid;
                try
                {
                    using (SQLiteConnection connection = RulesDatabase.Open(dialog.FileName))
                    {
                        valid = RulesDatabase.HasTable(connection, "Rules");
                    }
                }
                catch (SQLiteException)
                {
                    valid = false;
                }
                if (!valid)
                {
                    MessageBox.Show(dialog.FileName + " is not an Auto-Mate rules database.", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 1;
                }
                File.Copy(dialog.FileName, current, true);
            }
            return 0;
        }

        /// <summary>
        /// Writes the rules the user picks (shareable ones are picked to begin with) to an XML
        /// file: a DataSet with their rows of Rules, Conditions, Actions and RuleCounters and the
        /// rule groups. 0 when written, 1 when cancelled.
        /// </summary>
        private static int Export()
        {
            using (SQLiteConnection connection = RulesDatabase.Open(RulesDatabase.FilePath))
            {
                DataTable list = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT RuleID, RuleName, Shareable FROM Rules WHERE RuleType <> 99 ORDER BY SortID", connection))
                {
                    adapter.Fill(list);
                }
                List<long> chosen = ChooseRules(list);
                if (chosen.Count == 0)
                {
                    return 1;
                }
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = "Export Shared Rules";
                    dialog.Filter = "Auto-Mate rules (*.xml)|*.xml";
                    dialog.FileName = "auto-mate rules.xml";
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return 1;
                    }
                    ReadRules(connection, chosen).WriteXml(dialog.FileName, XmlWriteMode.WriteSchema);
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads a file that Export wrote and adds its rules as new rules. 0 when rules were added,
        /// 1 when cancelled or the file held none.
        /// </summary>
        private static int Import()
        {
            DataSet rules = new DataSet();
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Import Shared Rules";
                dialog.Filter = "Auto-Mate rules (*.xml)|*.xml";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return 1;
                }
                rules.ReadXml(dialog.FileName, XmlReadMode.ReadSchema);
            }
            if (!rules.Tables.Contains("Rules"))
            {
                MessageBox.Show("This file holds no Auto-Mate rules.", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 1;
            }
            int count = AddRules(rules);
            MessageBox.Show(count + " rule(s) imported.", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return count > 0 ? 0 : 1;
        }

        /// <summary>
        /// Makes an Auto-Mate rule of each Outlook rule of the mail store in the given folder: a
        /// rule for arriving mail in the Inbox, on or off as the Outlook rule, with its senders and
        /// subject words (any of them) as conditions and its folder as the move action. Folder
        /// paths are written as the add-in writes them, \Store\Folder. 0 when rules were added, 1
        /// when the store has none.
        /// </summary>
        private static int ImportOutlookRules(string store)
        {
            Outlook.MAPIFolder inbox = new Outlook.Application(store).Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.Rules rules = inbox.Store.GetRules();
            if (rules.Count == 0)
            {
                MessageBox.Show("Outlook has no rules in this mail store to import.", CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            List<string> names = new List<string>();
            using (SQLiteConnection connection = RulesDatabase.Open(RulesDatabase.FilePath))
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                foreach (Outlook.Rule rule in rules)
                {
                    Outlook.ToOrFromRuleCondition from = rule.Conditions.From;
                    Outlook.TextRuleCondition subject = rule.Conditions.Subject;
                    Outlook.MoveOrCopyRuleAction move = rule.Actions.MoveToFolder;
                    string created = DateTime.Now.ToString();
                    long ruleid = Execute(connection, "INSERT INTO Rules (RuleName, RuleType, RuleGroupID, Active, RuleDayMon, RuleDayTue, RuleDayWed, RuleDayThu, RuleDayFri, RuleDaySat, RuleDaySun, Created, Modified) "
                        + "VALUES (@p0, 0, 1, @p1, 1, 1, 1, 1, 1, 1, 1, @p2, @p2)", rule.Name, rule.Enabled, created);
                    Execute(connection, "INSERT INTO Conditions (RuleID, FromAddress, Subject, SubjectClause, SrcEntryID, SrcStoreID, SourceFolderPath) VALUES (@p0, @p1, @p2, 1, @p3, @p4, @p5)",
                        ruleid,
                        from.Enabled ? string.Join(";", from.Recipients.Cast<Outlook.Recipient>().Select(r => r.Address)) : string.Empty,
                        subject.Enabled ? string.Join(" ", ((string[])subject.Text).Select(w => w.Contains(" ") ? "\"" + w + "\"" : w)) : string.Empty,
                        inbox.EntryID, inbox.StoreID, inbox.FolderPath.Substring(1));
                    Execute(connection, "INSERT INTO Actions (RuleID, MoveAction, EntryIDMove, StoreIDMove, MoveFolderPath) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        ruleid, move.Enabled, move.Enabled ? move.Folder.EntryID : string.Empty, move.Enabled ? move.Folder.StoreID : string.Empty, move.Enabled ? move.Folder.FolderPath.Substring(1) : string.Empty);
                    Execute(connection, "INSERT INTO RuleCounters (RuleID) VALUES (@p0)", ruleid);
                    Execute(connection, "INSERT INTO RuleStats (RuleID) VALUES (@p0)", ruleid);
                    names.Add(rule.Name);
                }
                transaction.Commit();
            }
            MessageBox.Show(names.Count + " Outlook rule(s) imported as Auto-Mate rules:\r\n\r\n" + string.Join("\r\n", names), CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 0;
        }

        /// <summary>Runs a statement with the values as @p0, @p1, ...; returns the new row's key.</summary>
        private static long Execute(SQLiteConnection connection, string sql, params object[] values)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
            return connection.LastInsertRowId;
        }

        private static List<long> RuleIDs(SQLiteConnection connection, string sql)
        {
            List<long> ids = new List<long>();
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt64(reader[0]));
                }
            }
            return ids;
        }

        /// <summary>
        /// The rows of the given rules from each of Rules and its part tables that the database
        /// has, and all rule groups (as table RuleGroups).
        /// </summary>
        private static DataSet ReadRules(SQLiteConnection connection, List<long> ruleids)
        {
            DataSet rules = new DataSet("AutoMateRules");
            foreach (string table in new[] { "Rules" }.Concat(PartTables))
            {
                if (!RulesDatabase.HasTable(connection, table))
                {
                    continue;
                }
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + table + " WHERE RuleID = @id", connection))
                {
                    adapter.SelectCommand.Parameters.Add("@id", DbType.Int64);
                    adapter.FillSchema(rules, SchemaType.Source, table);
                    foreach (long id in ruleids)
                    {
                        adapter.SelectCommand.Parameters["@id"].Value = id;
                        adapter.Fill(rules, table);
                    }
                }
            }
            // Versions 3.x to 5.x named the table RuleGroup.
            string groups = RulesDatabase.HasTable(connection, "RuleGroups") ? "RuleGroups" : "RuleGroup";
            if (RulesDatabase.HasTable(connection, groups))
            {
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + groups, connection))
                {
                    adapter.Fill(rules, "RuleGroups");
                }
            }
            return rules;
        }

        /// <summary>
        /// Adds each rule of the set to the add-in's database as a new rule, with the parts of the
        /// same old RuleID. A set without a part table (a database of 3.x to 5.x kept everything
        /// in Rules) takes that part's columns from the rule's own row. Columns are matched by
        /// name; the new rule goes last in the list and into the group of the same name.
        /// </summary>
        private static int AddRules(DataSet rules)
        {
            int count = 0;
            using (SQLiteConnection connection = RulesDatabase.Open(RulesDatabase.FilePath))
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow rule in rules.Tables["Rules"].Rows)
                {
                    Dictionary<string, object> set = new Dictionary<string, object>();
                    set["SortID"] = 0;
                    set["RuleGroupID"] = GroupID(connection, rules, rule);
                    long ruleid = Insert(connection, "Rules", rule, set);
                    foreach (string table in PartTables)
                    {
                        DataRow[] parts = rules.Tables.Contains(table)
                            ? rules.Tables[table].Select("RuleID = " + Convert.ToInt64(rule["RuleID"]))
                            : new[] { rule };
                        foreach (DataRow part in parts)
                        {
                            Insert(connection, table, part, new Dictionary<string, object> { { "RuleID", ruleid } });
                        }
                    }
                    count++;
                }
                transaction.Commit();
            }
            return count;
        }

        /// <summary>
        /// The group in the add-in's database named as the rule's group in the set; a missing one
        /// is added. A rule whose group is unknown goes into group 1.
        /// </summary>
        private static long GroupID(SQLiteConnection connection, DataSet rules, DataRow rule)
        {
            DataRow[] groups = rules.Tables.Contains("RuleGroups") && rule.Table.Columns.Contains("RuleGroupID") && !(rule["RuleGroupID"] is DBNull)
                ? rules.Tables["RuleGroups"].Select("RuleGroupID = " + Convert.ToInt64(rule["RuleGroupID"]))
                : new DataRow[0];
            if (groups.Length == 0 || groups[0]["RuleGroupName"] is DBNull)
            {
                return 1;
            }
            string name = (string)groups[0]["RuleGroupName"];
            using (SQLiteCommand command = new SQLiteCommand("SELECT RuleGroupID FROM RuleGroups WHERE RuleGroupName = @name", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                object id = command.ExecuteScalar();
                if (id != null)
                {
                    return Convert.ToInt64(id);
                }
            }
            using (SQLiteCommand command = new SQLiteCommand("INSERT INTO RuleGroups (RuleGroupName) VALUES (@name)", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.ExecuteNonQuery();
            }
            return connection.LastInsertRowId;
        }

        /// <summary>
        /// Inserts a row into the table with the values of the columns that both have (set
        /// overrides them), leaving out the table's key and null values. Returns the new key.
        /// </summary>
        private static long Insert(SQLiteConnection connection, string table, DataRow row, Dictionary<string, object> set)
        {
            List<string> columns = new List<string>();
            using (SQLiteCommand insert = new SQLiteCommand(connection))
            {
                using (SQLiteCommand info = new SQLiteCommand("PRAGMA table_info(" + table + ")", connection))
                using (SQLiteDataReader reader = info.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string name = (string)reader["name"];
                        object value;
                        if (set.ContainsKey(name))
                        {
                            value = set[name];
                        }
                        else if (Convert.ToInt64(reader["pk"]) != 0 || !row.Table.Columns.Contains(name) || row[name] is DBNull)
                        {
                            continue;
                        }
                        else
                        {
                            value = row[name];
                        }
                        insert.Parameters.AddWithValue("@p" + columns.Count, value);
                        columns.Add("\"" + name + "\"");
                    }
                }
                insert.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES ("
                    + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                insert.ExecuteNonQuery();
            }
            return connection.LastInsertRowId;
        }

        /// <summary>
        /// A small window listing the rules with a check box each; returns the IDs of those checked
        /// when the user presses Export, none when cancelled.
        /// </summary>
        private static List<long> ChooseRules(DataTable list)
        {
            List<long> chosen = new List<long>();
            using (Form form = new Form())
            using (CheckedListBox rules = new CheckedListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Export Shared Rules";
                form.ClientSize = new System.Drawing.Size(360, 320);
                form.StartPosition = FormStartPosition.CenterScreen;
                rules.SetBounds(12, 12, 336, 260);
                rules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                rules.CheckOnClick = true;
                foreach (DataRow row in list.Rows)
                {
                    rules.Items.Add(row["RuleName"] is DBNull ? string.Empty : (string)row["RuleName"], Convert.ToBoolean(row["Shareable"]));
                }
                ok.Text = "Export...";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(192, 284, 75, 23);
                ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(273, 284, 75, 23);
                cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                form.Controls.AddRange(new Control[] { rules, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    foreach (int index in rules.CheckedIndices)
                    {
                        chosen.Add(Convert.ToInt64(list.Rows[index]["RuleID"]));
                    }
                }
            }
            return chosen;
        }
    }
}
