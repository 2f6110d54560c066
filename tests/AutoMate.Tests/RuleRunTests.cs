/*
 * Drives rule runs end to end through the started add-in. Each test builds folders and rules in
 * the database, acts through ribbon buttons, menus and dialogs, and then checks where messages
 * from the host's Inbox ended up, found by subject. Start turns off tmrCron so only the test's own
 * actions run rules. AddRule writes rules and Options writes options and reloads them into the
 * add-in. Choose and the dialog handlers registered with host.When play the user's part, and
 * host.Pump lets the add-in handle what those clicks started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Rule = DataModel.Rule;

namespace AutoMate.Tests
{
    /// <summary>
    /// One test a job that runs rules or acts on the selected message (run a rule or a category,
    /// run all, pause, snooze and its return, 1-click actions, quick file, add addresses to rules,
    /// junk training and the junk rule), through the add-in as the host starts it. Rules are saved
    /// in the database as the rule forms save them.
    /// </summary>
    public class RuleRunTests
    {
        static AddinHost Start()
        {
            var host = new AddinHost();
            // the quarter-hour timer would run rules in the middle of a test
            ((System.Windows.Forms.Timer)typeof(AddinModule).GetField("tmrCron", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host.Addin)).Enabled = false;
            return host;
        }

        /// <summary>Saves a rule with its dependent rows, scanning the Inbox, as the rule forms do.</summary>
        static int AddRule(AddinHost host, string name, int type, Action<Rule, Condition, DataModel.Action> set)
        {
            using (Entities db = host.Db())
            {
                // The rule is saved before AddDependancies so that its generated RuleID exists for
                // the dependent rows; the second save stores the caller's settings.
                var rule = new Rule(true) { RuleName = name, RuleType = type };
                db.Rules.Add(rule);
                db.SaveChanges();
                Rule.TableWrapper tw = Rule.AddDependancies(db, rule.RuleID);
                // Every rule made here scans the Inbox unless the caller's delegate changes these
                // IDs.
                tw.condition.SrcEntryID = host.Inbox.EntryID;
                tw.condition.SrcStoreID = host.Inbox.StoreID;
                set(rule, tw.condition, tw.action);
                db.SaveChanges();
                return rule.RuleID;
            }
        }

        static void MoveTo(DataModel.Action action, MAPIFolder folder)
        {
            // The move target is stored as entry ID and store ID, plus the folder path.
            action.MoveAction = true;
            action.EntryIDMove = folder.EntryID;
            action.StoreIDMove = folder.StoreID;
            action.MoveFolderPath = folder.FolderPath;
        }

        /// <summary>The invoice rule of the README's example: billing@acme-hosting.example to Invoices.</summary>
        static int InvoiceRule(AddinHost host, MAPIFolder invoices, bool quickrun = false) =>
            AddRule(host, "File invoices", 0, (r, c, a) =>
            {
                r.QuickRun = quickrun;
                c.FromAddress = "billing@acme-hosting.example";
                MoveTo(a, invoices);
            });

        static void Options(AddinHost host, Action<Option> set)
        {
            using (Entities db = host.Db())
            {
                set(db.Options.Single(o => o.OptionID == 1));
                db.SaveChanges();
            }
            // Called after the save, so whatever InitializeOptions reads from the database already
            // includes the change.
            host.Addin.InitializeOptions();
        }

        static MailItem Mail(MAPIFolder folder, string subject) =>
            folder.Items.OfType<MailItem>().FirstOrDefault(m => m.Subject.Contains(subject));

        static string Sample(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample", name);

        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// Single throws unless exactly one control in the whole tree has the name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => Descendants(form).OfType<T>().Single(c => c.Name == name);

        /// <summary>Builds a dynamic ribbon menu as Office does when it opens, and presses its entry.</summary>
        static void Choose(AddinHost host, string menu, string caption, object window)
        {
            var m = (ADXRibbonMenu)host.Addin.FindRibbonControl(menu);
            // RaiseCreate comes first so the menu's entries exist before one is looked up by
            // caption; Single needs exactly one match.
            m.RaiseCreate(window);
            m.Controls.Single(c => c.Caption == caption).RaiseClick(window);
            host.Pump();
        }

        /// <summary>Runs a manual run; returns how many rule progress windows were seen open
        /// while it ran (each runs on its own thread) and checks that none is left open.</summary>
        static int ProgressWindows(AddinHost host, System.Action run)
        {
            int seen = 0;
            bool done = false;
            var watch = new Thread(() =>
            {
                while (!done)
                {
                    // Enumerating OpenForms from this thread while a form opens or closes can
                    // throw InvalidOperationException. That poll is skipped and the next one, 10
                    // ms later, counts again, while seen keeps the highest number of visible
                    // progress windows found in any single poll.
                    try { seen = Math.Max(seen, System.Windows.Forms.Application.OpenForms.OfType<DlgRuleStatus>().Count(f => f.Visible)); }
                    catch (InvalidOperationException) { }
                    Thread.Sleep(10);
                }
            });
            watch.Start();
            run();
            // Pumping lets queued work finish before the watcher stops and before the check that
            // every progress window has closed.
            host.Pump(1000);
            done = true;
            watch.Join();
            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<DlgRuleStatus>());
            return seen;
        }

        [Fact]
        public void RunRuleMenuRunsTheChosenRuleAndThenItsCategory()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                MAPIFolder news = host.Inbox.Folders.Add("Newsletters");
                InvoiceRule(host, invoices, quickrun: true);
                AddRule(host, "File newsletters", 0, (r, c, a) => { c.FromAddress = "newsletter@contoso-weekly.example"; MoveTo(a, news); });

                // Choosing the rule's own name runs that rule alone, so the invoice moves while
                // the newsletter stays in the Inbox.
                Choose(host, "rbmRunRule", "File invoices", host.Explorer);

                Assert.NotNull(Mail(invoices, "Invoice INV-2024-0117"));
                Assert.NotNull(Mail(host.Inbox, "Contoso Weekly"));

                // Choosing the category General then runs its rules, and Project Falcon, which
                // matches no rule, stays in the Inbox.
                Choose(host, "rbmRunRule", "General", host.Explorer);

                Assert.NotNull(Mail(news, "Contoso Weekly"));
                Assert.NotNull(Mail(host.Inbox, "Project Falcon"));
            }
        }

        [Fact]
        public void RunAllRunsTheInboxRulesBehindAProgressWindowThatClosesAfterwards()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                InvoiceRule(host, invoices);

                int shown = ProgressWindows(host, () => host.Click("rbbRunAll"));

                // One rule gives one progress window seen open, and ProgressWindows has already
                // checked that it closed.
                Assert.Equal(1, shown);
                Assert.NotNull(Mail(invoices, "Invoice INV-2024-0117"));
                Assert.Null(Mail(host.Inbox, "Invoice"));
            }
        }

        [Fact]
        public void PauseStopsRulesOnArrivingMailUntilItIsPressedAgain()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                InvoiceRule(host, invoices);
                Options(host, o => o.ScanDelay = 1);
                var pause = (ADXRibbonButton)host.Addin.FindRibbonControl("rbbPause");

                host.Click("rbbPause");
                host.App.Deliver(Sample("03-invoice.eml"));
                host.Pump(2500);

                Assert.True(pause.Pressed);
                // While paused, the delivered copy stays, so the Inbox holds the original invoice
                // plus the new one.
                Assert.Equal(2, host.Inbox.Items.OfType<MailItem>().Count(m => m.Subject.Contains("Invoice")));

                host.Click("rbbPause");
                host.App.Deliver(Sample("03-invoice.eml"));
                host.Pump(2500);

                Assert.False(pause.Pressed);
                Assert.Null(Mail(host.Inbox, "Invoice"));
                // After unpausing, the Inbox has no invoice left and Invoices holds three: the
                // original, the copy delivered while paused and the one delivered now.
                Assert.Equal(3, invoices.Items.Count);
            }
        }

        [Fact]
        public void SnoozedMessageComesBackToTheInboxWhenItsTimeIsUpMarkedAsOptionsSay()
        {
            using (AddinHost host = Start())
            {
                // Options: mark a snoozed message read, and unread again when it comes back
                Options(host, o => o.SnoozeMarkAsRead = true);
                using (Entities db = host.Db())
                {
                    // The action row of the single rule with RuleType 99 gets StatusActionEnable;
                    // Single throws if the database has none or several such rules.
                    int unsnooze = db.Rules.Single(r => r.RuleType == 99).RuleID;
                    db.Actions.Single(a => a.RuleID == unsnooze).StatusActionEnable = true;
                    db.SaveChanges();
                }
                host.Explorer.Select(Mail(host.Inbox, "Project Falcon"));

                host.Click("btnSplitSnooze");

                MailItem snoozed = Mail(host.Addin.SnoozeFolder, "Project Falcon");
                Assert.NotNull(snoozed);
                // SnoozeMarkAsRead made the snoozed copy read, and the default snooze is about an
                // hour, checked with a one-minute margin on either side.
                Assert.False(snoozed.UnRead);
                UserProperty time = snoozed.UserProperties.Add("SnoozeTime", OlUserPropertyType.olDateTime);
                Assert.InRange((DateTime)time.Value, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));

                host.Click("rbbRunAll");
                // Before its snooze time, Run All leaves the message in the snooze folder.
                Assert.Null(Mail(host.Inbox, "Project Falcon"));

                // Moving the time a minute into the past and saving makes the message due on the
                // next Run All.
                time.Value = DateTime.Now.AddMinutes(-1);
                snoozed.Save();
                host.Click("rbbRunAll");

                MailItem back = Mail(host.Inbox, "Project Falcon");
                Assert.NotNull(back);
                // Back in the Inbox the message is unread again, and the snooze folder is empty.
                Assert.True(back.UnRead);
                Assert.Equal(0, host.Addin.SnoozeFolder.Items.Count);
            }
        }

        [Fact]
        public void InspectorSnoozeButtonClosesTheMessageAndSnoozesItForTheDefaultTime()
        {
            using (AddinHost host = Start())
            {
                MailItem anna = Mail(host.Inbox, "Project Falcon");
                host.Explorer.Select(anna);
                anna.Display();

                host.Click("rbbInspSnooze");

                // The button closed the open message window.
                Assert.Null(host.App.ActiveInspector());
                UserProperty time = Mail(host.Addin.SnoozeFolder, "Project Falcon").UserProperties.Add("SnoozeTime", OlUserPropertyType.olDateTime);
                Assert.InRange((DateTime)time.Value, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
            }
        }

        [Fact]
        public void OneClickActionFilesTheSelectedMessageWhereTheUserChooses()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder news = host.Inbox.Folders.Add("Newsletters");
                int rule = AddRule(host, "File Message, prompt for folder", 10, (r, c, a) => a.MoveAction = true);
                using (Entities db = host.Db())
                {
                    // One-click slot 1 points at the new rule, whose move action is given no
                    // target folder. The DlgChooseFolder handler below supplies Newsletters, which
                    // is added to the recent folders first.
                    db.OneClickActions.Single().RuleID1 = rule;
                    RecentFolder.AddNewTrimExtras(db, news.EntryID, news.StoreID, news.FolderPath);
                    db.SaveChanges();
                }
                // Called after the save so it reads the new RuleID1.
                host.Addin.InitializeOneClicks();
                host.Explorer.Select(Mail(host.Inbox, "Contoso Weekly"));
                // The handler is registered before the click that shows the dialog.
                host.When<DlgChooseFolder>(dlg =>
                {
                    ComboBox folders = Find<ComboBox>(dlg, "cmbFolder");
                    folders.SelectedItem = folders.Items.Cast<FolderWrapper>().Single(f => f.PropertyName.EndsWith("Newsletters"));
                    Find<Button>(dlg, "btnOK").PerformClick();
                });

                host.Click("adxrbtExpAction1");

                Assert.NotNull(Mail(news, "Contoso Weekly"));
                // Only the selected message moved, and three messages stay in the Inbox.
                Assert.Equal(3, host.Inbox.Items.OfType<MailItem>().Count());
            }
        }

        [Fact]
        public void QuickFileMovesTheOpenMessageToTheFolderSuggestedForItsSender()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                using (Entities db = host.Db())
                {
                    // The suggestion is keyed by the sender's domain. The Quick File menu entry
                    // for Invoices is then found by the caption GetFolderPath gives for that
                    // folder.
                    db.SuggestFolders.Add(new SuggestFolder { Domain = "acme-hosting.example", FolderName = "Invoices", FolderPath = invoices.FolderPath, EntryID = invoices.EntryID, StoreID = invoices.StoreID });
                    db.SaveChanges();
                }
                Mail(host.Inbox, "Invoice").Display();
                Inspector inspector = host.App.ActiveInspector();

                // The menu is created and clicked against the inspector, not the explorer, so the
                // open message is the one filed, and its window is closed afterwards.
                Choose(host, "rbmQuickFile", host.Addin.GetFolderPath(invoices), inspector);

                Assert.NotNull(Mail(invoices, "Invoice INV-2024-0117"));
                Assert.Null(host.App.ActiveInspector());
            }
        }

        [Fact]
        public void AddAddressesPutsTheSelectedSenderIntoTheChosenRule()
        {
            using (AddinHost host = Start())
            {
                int rule = InvoiceRule(host, host.Inbox.Folders.Add("Invoices"));
                host.Explorer.Select(Mail(host.Inbox, "Project Falcon"));
                host.When<DlgRuleUpdate>(dlg =>
                {
                    Find<ListView>(dlg, "lstRules").Items.Cast<ListViewItem>().Single(i => i.Text == "File invoices").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });

                host.Click("rbbUpdateRule");

                // The new sender is appended to the existing From addresses after a semicolon and
                // a space.
                using (Entities db = host.Db())
                    Assert.Equal("billing@acme-hosting.example; anna.berg@example.com", db.Conditions.Single(c => c.RuleID == rule).FromAddress);
            }
        }

        [Fact]
        public void TrainedJunkFilterLetsTheJunkRuleMoveOnlyJunk()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder junk = host.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderJunk);
                // the rule New Rule > Remove Junk Mail makes: external mail the filter scores as junk
                AddRule(host, "Junk Mail", 0, (r, c, a) =>
                {
                    c.PropertyMatchType = 1;
                    c.FromType = 2;
                    c.FilterJunkEnable = true;
                    c.JunkSensitivity = 5;
                    MoveTo(a, junk);
                });

                // Each training opens the message, presses the button the given number of times
                // and closes the window without saving.
                void Train(string subject, string button, int times)
                {
                    Mail(host.Inbox, subject).Display();
                    for (int i = 0; i < times; i++) host.Click(button);
                    host.App.ActiveInspector().Close(OlInspectorClose.olDiscard);
                }
                Train("$500 gift card", "rbbIsSPAM", 5);
                foreach (string good in new[] { "Contoso Weekly", "Project Falcon", "Invoice" })
                    Train(good, "rbbNotJunk", 3);

                // Only the message trained as junk moves to the Junk folder; the three trained as
                // good stay in the Inbox.
                host.Click("rbbRunAll");

                Assert.NotNull(Mail(junk, "$500 gift card"));
                Assert.Equal(3, host.Inbox.Items.OfType<MailItem>().Count());
            }
        }
    }
}
