/*
 * Drives the add-in's settings jobs from its ribbon: the Options dialog, backup and restore of the
 * rules database, rule import, print, help and the trial licence. Options are changed by showing a
 * dialog tab first and writing each bound value with Edit. A test that checks what was stored
 * disposes the first AddinHost and starts a second on the same root, so what it asserts was read
 * back from storage. A program the add-in starts from its folder is replaced for one test by
 * ProgramDouble, a shell script that logs the arguments of each run to a side file and then runs a
 * given command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace AutoMate.Tests
{
    /// <summary>
    /// One test a job of the Rule Manager menu (Options, Backup, Restore, Print, Help) and the trial
    /// licence check, run from the ribbon of the add-in as the host starts it. The dialogs' controls
    /// are private fields, read and set by reflection as the user would through the window.
    /// </summary>
    public class SettingsJobTests
    {
        /// <summary>
        /// Dialog controls are private designer fields, so reflection needs non-public instance
        /// members.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        /// <summary>A control of the Options dialog, with its tab shown first as the user would (the
        /// controls of a tab not yet shown are not bound to their settings).</summary>
        static T On<T>(Form options, string tab, string control)
        {
            // Showing the tab first makes its controls bind to their settings before they are read
            // or set.
            Field<SuperTabControl>(options, "tabControl1").SelectedTab = Field<SuperTabItem>(options, tab);
            return Field<T>(options, control);
        }

        /// <summary>Sets a bound property of a control and hands it to its setting, as leaving the
        /// field does.</summary>
        static void Edit(Control c, string property, object value)
        {
            // Sets the property through reflection, so one helper covers check boxes, sliders and
            // text boxes.
            c.GetType().GetProperty(property).SetValue(c, value);
            // WriteValue pushes the new value into the bound setting; for a control with no
            // binding on this property nothing is written and only the control changes.
            c.DataBindings[property]?.WriteValue();
        }

        static void AddRule(AddinHost host, string name)
        {
            using (Entities db = host.Db())
            {
                var rule = new Rule(true) { RuleName = name };
                db.Rules.Add(rule);
                // Saving first assigns RuleID, which AddDependancies needs for the condition and
                // action rows.
                db.SaveChanges();
                Rule.TableWrapper tw = Rule.AddDependancies(db, rule.RuleID);
                tw.condition.SrcEntryID = host.Inbox.EntryID;
                tw.condition.SrcStoreID = host.Inbox.StoreID;
                tw.action.StatusActionEnable = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// A shell script in place of one of the programs the add-in starts from its own folder
        /// (ruleimport.exe, reports.exe), for one test: it notes its arguments, one line a run, and
        /// runs the given command. The program is put back afterwards.
        /// </summary>
        sealed class ProgramDouble : IDisposable
        {
            /// <summary>
            /// Full path of the program in the add-in assembly's folder.
            /// </summary>
            readonly string _path;
            /// <summary>
            /// Copy of the real program, kept until Dispose puts it back.
            /// </summary>
            readonly string _saved;
            /// <summary>
            /// Log file to which the script appends one line per run.
            /// </summary>
            readonly string _args;

            public ProgramDouble(string name, string command)
            {
                _path = Path.Combine(Path.GetDirectoryName(typeof(AddinModule).Assembly.Location), name);
                _saved = _path + ".saved";
                _args = _path + ".args";
                // A run that was killed may have left its script behind.
                if (File.Exists(_saved)) File.Copy(_saved, _path, true);
                else File.Copy(_path, _saved);
                // Clears the log from any earlier run so Runs shows only this test's runs.
                File.Delete(_args);
                // The script appends all of its arguments as one line, then runs the command,
                // whose exit status becomes the script's.
                File.WriteAllText(_path, "#!/bin/sh\necho \"$@\" >> '" + _args + "'\n" + command + "\n");
                // Makes the script executable before the add-in starts it.
                Process.Start("chmod", "+x '" + _path + "'").WaitForExit();
            }

            /// <summary>
            /// One entry per run; an empty array when the program was never started.
            /// </summary>
            public string[] Runs => File.Exists(_args) ? File.ReadAllLines(_args) : new string[0];

            public void Dispose()
            {
                // Puts the real program back and removes the copy and the log.
                File.Copy(_saved, _path, true);
                File.Delete(_saved);
                File.Delete(_args);
            }
        }

        [Fact]
        public void OptionsAreSavedReadBackOnTheNextStartAndCancelChangesNothing()
        {
            string root;
            using (var host = new AddinHost())
            {
                root = host.Root;
                // The handler is registered before the Options click, so it runs on the dialog
                // that click opens.
                host.When<DlgOptions>(d =>
                {
                    Edit(On<Control>(d, "tabGeneral", "chkPause"), "Checked", true);
                    Edit(On<Control>(d, "tabGeneral", "sdrScanDelay"), "Value", 12);
                    Edit(On<Control>(d, "TabSnooze", "chkSnoozeEnable"), "Checked", false);
                    // The radio button is set directly, without Edit, and OK has to take its
                    // state.
                    On<RadioButton>(d, "tabCustomize", "rbCompactRibbon").Checked = true;
                    Edit(On<Control>(d, "tabCustomize", "chkInspectorRibbons"), "Checked", false);
                    Edit(On<Control>(d, "tabCustomize", "txtNameAction1"), "Text", "Archive it");
                    Edit(On<Control>(d, "tabLogging", "chkLogEvents"), "Checked", false);
                    Edit(On<Control>(d, "TabJunkFilter", "txtCertainSpamCount"), "Text", "12");
                    On<ComboBox>(d, "tabAlerts", "cmbAlertLocation").SelectedItem = eAlertPosition.BottomLeft;
                    Edit(On<Control>(d, "tabBackup", "chkEnableBackups"), "Checked", true);
                    Edit(On<Control>(d, "tabBackup", "chkSat"), "Checked", false);
                    // Backs up to the test root, which the second start checks in the Backups row.
                    Edit(On<Control>(d, "tabBackup", "txtBackupFolder"), "Text", host.Root);
                    // Hour index 5 is shown as "05" when the dialog is read back.
                    On<ComboBox>(d, "tabBackup", "cmbBackupHour").SelectedIndex = 5;
                    On<Control>(d, "tabAdvanced", "txtCustomDays").Text = "45";
                    On<ComboBox>(d, "tabAdvanced", "cmbOlderTime").SelectedIndex = 1;
                    // The 45 with the second unit is added as a custom time, listed on the next
                    // start as "45 Days".
                    On<Button>(d, "tabAdvanced", "btnTimeAdd").PerformClick();
                    On<RadioButton>(d, "tabExport", "rbExportGreater").Checked = true;
                    Field<Button>(d, "btnOK").PerformClick();
                });
                host.Click("rbtOptions");
            }

            // A second start on the same root reads what the first one saved.
            using (var host = new AddinHost(root))
            {
                Assert.False(host.Addin.FindRibbonControl("adxRibbonTabMain").Visible);
                Assert.True(host.Addin.FindRibbonControl("adxRibbonGroupAM").Visible);
                Assert.False(host.Addin.FindRibbonControl("adxRibbonTabRead").Visible);
                Assert.False(host.Addin.FindRibbonControl("btnSplitSnooze").Enabled);
                Assert.Equal("Archive it", host.Addin.FindRibbonControl("adxrbtExpAction1").Caption);
                Assert.True(host.Addin.Paused);
                // The 12 set on the scan delay slider becomes a 12000 ms timer interval.
                Assert.Equal(12000, Field<Timer>(host.Addin, "tmrReceive").Interval);

                object[] shown = null;
                host.When<DlgOptions>(d =>
                {
                    shown = new object[]
                    {
                        On<CheckBox>(d, "tabGeneral", "chkPause").Checked, On<Slider>(d, "tabGeneral", "sdrScanDelay").Value,
                        On<CheckBox>(d, "TabSnooze", "chkSnoozeEnable").Checked, On<RadioButton>(d, "tabCustomize", "rbCompactRibbon").Checked,
                        On<Control>(d, "tabCustomize", "txtNameAction1").Text, On<CheckBox>(d, "tabLogging", "chkLogEvents").Checked,
                        On<Control>(d, "TabJunkFilter", "txtCertainSpamCount").Text, On<ComboBox>(d, "tabAlerts", "cmbAlertLocation").SelectedItem,
                        On<CheckBox>(d, "tabBackup", "chkSat").Checked, On<ComboBox>(d, "tabBackup", "cmbBackupHour").Text,
                        string.Join(",", On<ListView>(d, "tabAdvanced", "lstCustomTimes").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text)),
                        On<RadioButton>(d, "tabExport", "rbExportGreater").Checked,
                    };
                    // Changes a setting and then cancels, which must leave the stored option as it
                    // was.
                    Edit(On<Control>(d, "tabGeneral", "chkPause"), "Checked", false);
                    Field<Button>(d, "btnCancel").PerformClick();
                });
                // Opens Options from the other ribbon item.
                host.Click("rmbOptions");

                Assert.Equal(new object[] { true, 12, false, true, "Archive it", false, "12", eAlertPosition.BottomLeft, false, "05", "45 Days", true }, shown);
                using (Entities db = host.Db())
                {
                    // Cancel left the pause-on-start option stored as true.
                    Assert.True(db.Options.Single(o => o.OptionID == 1).OnStartPause);
                    Assert.Equal(root, db.Backups.Single(b => b.BackupID == 1).BackupLocation);
                }
            }
        }

        [Fact]
        public void BackupCopiesTheRulesDatabaseToTheChosenFolder()
        {
            using (var host = new AddinHost())
            {
                AddRule(host, "Backed-up rule");
                string folder = Directory.CreateDirectory(Path.Combine(host.Root, "backup")).FullName;
                // The folder dialog's path is set beforehand, and every form shown is closed with
                // OK, so Backup saves to this folder without user input.
                Field<FolderBrowserDialog>(host.Addin, "folderDialog").SelectedPath = folder;
                host.When<Form>(f => f.DialogResult = DialogResult.OK);

                host.Click("rbtBackup");

                string copy = Path.Combine(folder, "auto-mate.vdb6");
                // The copy matches the database byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(host.DataDir, "auto-mate.vdb6")), File.ReadAllBytes(copy));
                using (Entities db = Entities.Create("data source=" + copy))
                    Assert.Contains(db.Rules, r => r.RuleName == "Backed-up rule");
                // Exactly one message box appeared, reporting the rules saved.
                Assert.Contains("Rules saved", host.Messages.Single());
            }
        }

        [Fact]
        public void RestoreRunsRuleImportAndTheRuleManagerShowsTheRestoredRules()
        {
            using (var host = new AddinHost())
            {
                string database = Path.Combine(host.DataDir, "auto-mate.vdb6");
                string backup = Path.Combine(host.Root, "auto-mate-backup.vdb6");
                AddRule(host, "Rule in the backup");
                // The backup holds only the first rule; the second is added after the copy.
                File.Copy(database, backup);
                AddRule(host, "Rule added later");

                // On a first argument of restore the script copies the backup over the database;
                // it always exits with 0.
                using (var ruleimport = new ProgramDouble("ruleimport.exe", "[ \"$1\" = restore ] && cp '" + backup + "' '" + database + "'\nexit 0"))
                {
                    host.Click("rbtRestore");
                    host.Pump(1500);
                    // Restore, then the rule manager's import from an older version on a new database.
                    Assert.Equal(new[] { "restore", "upgrade" }, ruleimport.Runs);
                }

                frmRuleManager manager = host.OpenForm<frmRuleManager>();
                Assert.NotNull(manager);
                // The manager lists only the rule from the backup.
                Assert.Equal(new[] { "Rule in the backup" }, Field<ListView>(manager, "lstRules").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void ImportOutlookRulesMakesRulesThatFileArrivingMail()
        {
            using (var host = new AddinHost())
            {
                // A short scan delay lets the delivered message be filed within the pump below.
                host.Addin.Options.ScanDelay = 1;
                var invoices = host.Inbox.Folders.Add("Invoices");
                // Writes a rules file with one rule that files invoice mail into the Invoices
                // folder.
                File.WriteAllText(Path.Combine(host.StoreDir, ".rules"), "[Acme invoices]\nFrom=billing@acme-hosting.example\nSubject=Invoice\nMoveTo=Inbox/Invoices\n");
                host.Click("rbtShowRuleManager");
                host.Pump(1500);
                string[] args;
                // The double records the arguments and exits with 1, so nothing is imported by
                // this run.
                using (var ruleimport = new ProgramDouble("ruleimport.exe", "exit 1"))
                {
                    Field<BaseItem>(host.OpenForm<frmRuleManager>(), "btnImportRules").RaiseClick();
                    // Splits at the first space only, so a store path with spaces stays in one
                    // piece.
                    args = ruleimport.Runs.Single().Split(new[] { ' ' }, 2);
                }

                // The real ruleimport.exe, with what the Rule Manager gave it; its message box is answered here.
                Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(AddinModule).Assembly.Location), "ruleimport.exe")).EntryPoint.Invoke(null, new object[] { args });
                host.Deliver("invoice", "Invoice INV-2024-0211 for April");
                host.Pump(4000);

                Assert.Equal(new[] { "outlook", host.StoreDir }, args);
                Assert.Contains("Acme invoices", host.Messages.Single());
                // The delivered invoice was filed into the Invoices folder by the imported rule.
                Assert.NotNull(invoices.Find("April"));
            }
        }

        [Fact]
        public void PrintRunsTheReportProgramAndWaitsForIt()
        {
            using (var host = new AddinHost())
            using (var reports = new ProgramDouble("reports.exe", "sleep 1"))
            {
                host.Click("rbtPrint");
                // One run with no arguments, recorded by the time Click returns.
                Assert.Equal(new[] { "" }, reports.Runs);
            }
        }

        [Fact]
        public void HelpShowsTheHelpFileInTheViewer()
        {
            string viewer = Path.Combine(Path.GetTempPath(), "amtest-viewer-" + Path.GetRandomFileName());
            // A viewer script that writes the arguments it is started with to a side file.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + viewer + ".args'\n");
            Process.Start("chmod", "+x '" + viewer + "'").WaitForExit();
            // The help file is opened in the program named by this variable; it is cleared again
            // in finally.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (var host = new AddinHost())
                {
                    host.Click("rbtHelp");
                    host.Pump(1000);
                    Assert.Empty(host.Messages);
                    // The viewer was started on the help file in the add-in's folder.
                    Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(AddinModule).Assembly.Location), "Auto-Mate.chm"), File.ReadAllText(viewer + ".args").Trim());
                }
            }
            finally
            {
                // Clears the variable and removes the script files even when an assertion fails.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                File.Delete(viewer);
                File.Delete(viewer + ".args");
            }
        }

        [Fact]
        public void NewStoreStartsATrialAndTheHourlyPassShowsTheLicenceOnceItHasExpired()
        {
            string root;
            using (var host = new AddinHost())
            {
                root = host.Root;
                // A new store starts with a trial licence.
                Assert.Equal(AddinModule.AddinLicenseStatus.licTrial, host.Addin.LicStatus);

                // The trial's start and end are named properties of the Inbox's hidden item: the end
                // is set back to the start.
                Redemption.MAPIFolder inbox = RedemptionLoader.new_MAPIFolder();
                inbox.Item = host.Inbox;
                Redemption.MessageItem trial = inbox.HiddenItems.Item(AddinModule.HMESSAGE);
                int start = trial.GetIDsFromNames("{2CD1A292-B51C-4943-A5FB-F97956ED8744}", "PGProperty1") | 30;
                int end = trial.GetIDsFromNames("{78C80097-BAFD-4a81-9C1A-F643CF479A56}", "PGProperty2") | 30;
                // Start and end differ for a new trial.
                Assert.NotEqual(trial[start], trial[end]);
                // Setting the end to the start gives the trial no length, so the next start finds
                // it expired.
                trial[end] = trial[start];
                trial.Save();
            }

            using (var host = new AddinHost(root))
            {
                // The timer is stopped, so the tick is taken only by the call below.
                Field<Timer>(host.Addin, "tmrCron").Enabled = false;
                Assert.Equal(AddinModule.AddinLicenseStatus.licExpired, host.Addin.LicStatus);
                string status = null;
                host.When<DlgLicense>(d =>
                {
                    status = Field<Label>(d, "lblStatus").Text;
                    // BeginInvoke defers the key and the button presses until the dialog is shown,
                    // after its status label has been read.
                    d.BeginInvoke(new System.Action(() =>
                    {
                        Field<Control>(d, "txtKey").Text = "TEST-KEY-0000";
                        Field<Button>(d, "btnActivate").PerformClick();
                        Field<Button>(d, "btnClose").PerformClick();
                    }));
                });

                // The first tick of tmrCron after start-up takes the hourly pass.
                typeof(AddinModule).GetMethod("tmrCron_Tick", Any).Invoke(host.Addin, new object[] { Field<Timer>(host.Addin, "tmrCron"), EventArgs.Empty });

                Assert.Equal("Trial period expired", status);
                // Exactly one message box appeared, saying the key could not be activated.
                Assert.Contains("could not be activated", host.Messages.Single());
                // The failed activation left the licence expired.
                Assert.Equal(AddinModule.AddinLicenseStatus.licExpired, host.Addin.LicStatus);
            }
        }
    }
}
