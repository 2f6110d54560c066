/*
 * Drives the add-in's rule manager and the windows beside it (rule events, reports, error log) end
 * to end through an AddinHost, which starts the add-in, clicks ribbon items, pumps the message
 * loop and records message boxes in Messages. Each test seeds rules straight into the Entities
 * database with AddRule, opens the window from the ribbon, and presses its items by raising Click
 * on private fields found by reflection. It then checks both the list shown and the rows saved. A
 * dialog that a press opens is handled by a host.When callback, and a message box by a host.Press
 * answer; both must be set up before the press that shows them. Later defers the dialog work by
 * one timer tick, so the dialog has loaded its data before the test reads or changes its controls.
 */
using System;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataModel;
using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Rule = DataModel.Rule;

namespace AutoMate.Tests
{
    /// <summary>
    /// One test a rule manager job (J1, its commands grouped by what the user does), and the rule
    /// events (J5), reports (J6) and error log (J7), each opened from the ribbon of the add-in as
    /// the host starts it. The manager's buttons are pressed as a click would (reflection on the
    /// form's items).
    /// </summary>
    public class RuleManagerTests
    {
        /// <summary>
        /// The designer keeps a form's controls and handlers private, so reflection needs
        /// non-public instance members as well as public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Subject of a message in the host's Inbox that the seeded invoice rule matches by sender;
        /// tests select it, preview the rule against it and read its categories.
        /// </summary>
        const string Invoice = "Invoice INV-2024-0117 for March";

        /// <summary>Saves a rule that sets a category on the sender's mail in the Inbox, as the
        /// rule editor does.</summary>
        static int AddRule(AddinHost host, string name, string from, string category, bool template = false)
        {
            // Each call opens and disposes its own context, so the rule is committed before the
            // manager reads the database.
            using (Entities db = host.Db())
            {
                // Favorite marks the rule as a template, which is how the search test keeps a rule
                // out of the filtered list.
                var rule = new Rule(true) { RuleName = name, RuleType = 0, Favorite = template };
                db.Rules.Add(rule);
                // This first save assigns RuleID, which AddDependancies needs to key the condition
                // and action rows it creates.
                db.SaveChanges();
                // The wrapper holds the new condition and action rows; the second SaveChanges
                // commits what is set on them below.
                Rule.TableWrapper tw = Rule.AddDependancies(db, rule.RuleID);
                // The condition's source is the Inbox, given by entry, store and path, so a run of
                // the rule scans the messages the tests check.
                tw.condition.SrcEntryID = host.Inbox.EntryID;
                tw.condition.SrcStoreID = host.Inbox.StoreID;
                tw.condition.SourceFolderPath = host.Inbox.FolderPath;
                tw.condition.FromAddress = from;
                tw.action.ModifyCategoryEnable = true;
                tw.action.ModifyCategoryType = 1;
                tw.action.ModifyCategory = category;
                db.SaveChanges();
                // Tests that change the rule's rows afterwards, such as the debug test, take the
                // ID from here.
                return rule.RuleID;
            }
        }

        /// <summary>
        /// Adds the two rules in this order, so the manager lists "Acme invoices" before "Falcon
        /// project" and its title counts 2 rules.
        /// </summary>
        static void Seed(AddinHost host)
        {
            AddRule(host, "Acme invoices", "billing@acme-hosting.example", "Finance");
            AddRule(host, "Falcon project", "anna.berg@example.com", "Projects");
        }

        static frmRuleManager OpenManager(AddinHost host)
        {
            // The pump lets the manager open and load before OpenForm fetches the open instance.
            host.Click("rbtShowRuleManager");
            host.Pump(1500);
            return host.OpenForm<frmRuleManager>();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control makes this throw
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        static void Call(object owner, string method, params object[] args)
        {
            // Runs a private handler directly; an exception thrown inside it comes out wrapped in
            // TargetInvocationException.
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>Clicks a ribbon or backstage item of the form.</summary>
        static void Press(AddinHost host, Form form, string item, int pump = 500)
        {
            // RaiseClick runs the item's Click handlers, and the pump then lets the windows,
            // timers and refreshes they start run before the caller reads any state; a press that
            // loads data passes a longer wait.
            Field<BaseItem>(form, item).RaiseClick();
            host.Pump(pump);
        }

        /// <summary>Runs the action once the window has had time to load its data.</summary>
        static void Later(System.Action action)
        {
            // A WinForms timer ticks on the UI thread through the message loop, so the action runs
            // only while the host is pumping, about a second after the window was shown.
            var timer = new System.Windows.Forms.Timer { Interval = 1000 };
            // The timer is disposed before the action runs, so the action runs once even when it
            // opens something modal that keeps the loop busy past the next interval.
            timer.Tick += (o, e) => { timer.Dispose(); action(); };
            timer.Start();
        }

        static ListView Rules(frmRuleManager manager) => Field<ListView>(manager, "lstRules");

        /// <summary>
        /// Returns the row texts in display order, which is what the order assertions compare.
        /// </summary>
        static string[] Names(frmRuleManager manager) => Rules(manager).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>
        /// Every row is set, so afterwards only rows with exactly this text are selected; an
        /// unknown name leaves nothing selected.
        /// </summary>
        static void Select(frmRuleManager manager, string name)
        {
            foreach (ListViewItem item in Rules(manager).Items)
                item.Selected = item.Text == name;
        }

        static bool Select(AddinHost host, string subject)
        {
            // Single throws unless exactly one Inbox message has the subject.
            host.Explorer.Select(host.Inbox.Items.Cast<MailItem>().Single(m => m.Subject == subject));
            // Returns true only so the selection can be chained with && inside the array of
            // results below.
            return true;
        }

        /// <summary>
        /// A message with no categories reports null; it becomes "" so the assertions compare with
        /// the empty string.
        /// </summary>
        static string Categories(AddinHost host, string subject) =>
            host.Inbox.Items.Cast<MailItem>().Single(m => m.Subject == subject).Categories ?? "";

        [Fact]
        public void ManagerListsTheRulesAndModifyOpensTheEditorOnTheSelectedRule()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                // The rule also flags the message, as the editor saves a Flag action.
                using (Entities db = host.Db())
                {
                    // Gives the invoice rule's only action row a flag setting, so the editor has a
                    // sender, a category and a flag status to show.
                    int acme = db.Rules.Single(r => r.RuleName == "Acme invoices").RuleID;
                    DataModel.Action flag = db.Actions.Single(a => a.RuleID == acme);
                    flag.FlagStatusActionEnable = true;
                    flag.FlagStatusAction = 2;
                    flag.SetFlagTo = "Flag for Follow Up";
                    db.SaveChanges();
                }
                frmRuleManager manager = OpenManager(host);
                Assert.Equal(new[] { "Acme invoices", "Falcon project" }, Names(manager));
                // The title ends with the rule count and the count of active rules; both seeded
                // rules count as active here.
                Assert.EndsWith("2 rules (2 active)", manager.Text);

                string edited = null, shown = null;
                // The handler is registered before the press that opens the editor; after one tick
                // it reads the loaded fields, renames the rule and presses Add/Update.
                host.When<DlgRuleProperties>(dlg => Later(() =>
                {
                    edited = Field<TextBox>(dlg, "txtRuleName").Text;
                    // Joins the first From row, the category and the flag status with single
                    // spaces; an empty From list gives a null text and a leading space.
                    shown = Field<ListView>(dlg, "lstFrom").Items.Cast<ListViewItem>().FirstOrDefault()?.Text + " " + Field<TextBox>(dlg, "txtSetCategory").Text
                        + " " + Field<ComboBox>(dlg, "cmbSetFlagStatus").Text;
                    Field<TextBox>(dlg, "txtRuleName").Text = "Acme hosting invoices";
                    ((IButtonControl)Field<Control>(dlg, "btnAddUpdate")).PerformClick();
                }));
                Select(manager, "Acme invoices");
                // The long wait covers the editor opening, the timer tick and the save.
                Press(host, manager, "btnProperties", 3000);

                Assert.Equal("Acme invoices", edited);
                // No message box appeared while the editor loaded or saved the rule.
                Assert.Empty(host.Messages);
                Assert.Equal("billing@acme-hosting.example Finance Flag for Follow Up", shown);
                using (Entities db = host.Db())
                {
                    int acme = db.Rules.Single(r => r.RuleName == "Acme hosting invoices").RuleID;
                    // Renaming in the editor kept the sender of the rule's condition.
                    Assert.Equal("billing@acme-hosting.example", db.Conditions.Single(c => c.RuleID == acme).FromAddress);
                }
                // The editor refreshed the row, and the manager takes input again once it is gone.
                Assert.Equal("Acme hosting invoices", Names(manager)[0]);
                // The manager and its list are enabled again once the editor has closed.
                Assert.True(manager.Enabled && Rules(manager).Enabled);
            }
        }

        /// <summary>Presses a New menu item and tells whether its form opened (it is closed again).</summary>
        static bool Opens<T>(AddinHost host, frmRuleManager manager, string item) where T : Form
        {
            // Only the handler sets the flag, so it stays false when the press opens no form of
            // type T.
            bool opened = false;
            // The form is closed after a tick, so it has loaded before it is shut.
            host.When<T>(form => Later(() => { opened = true; form.Close(); }));
            // The 1300 ms pump is longer than the 1000 ms timer, so the tick has run and the form
            // is closed before this returns.
            Press(host, manager, item, 1300);
            return opened;
        }

        [Fact]
        public void EachNewMenuItemOpensTheFormForItsKindOfRule()
        {
            using (var host = new AddinHost())
            {
                frmRuleManager manager = OpenManager(host);
                // Array elements are evaluated in order, so each form opens and is closed before
                // the next item is pressed.
                var opened = new[]
                {
                    Opens<frmFolderRule>(host, manager, "btmNewFileToFolder"),
                    Opens<frmFileAfterRead>(host, manager, "btmFileAfterReading"),
                    Opens<frmFileAfterReply>(host, manager, "btmFileAfterReplying"),
                    Opens<frmFileAfterForward>(host, manager, "btmFileAfterForwarding"),
                    Opens<frmArchiveRule>(host, manager, "btmArchiveOldMail"),
                    // Filing a message files the one selected in the explorer.
                    Select(host, Invoice) && Opens<frmMessageRule>(host, manager, "btmFileMessage"),
                    Opens<frmRemoveJunk>(host, manager, "btmRemoveJunk"),
                    Opens<frmReduceStorage>(host, manager, "btmReduceStorage"),
                    Opens<frmRemoveDuplicates>(host, manager, "btmRemoveDuplicates"),
                    Opens<frmMeetingRule>(host, manager, "btmRespondToMeetings"),
                    Opens<frmReplyTracking>(host, manager, "btmTrackReplies"),
                };
                Assert.All(opened, Assert.True);

                // A custom rule opens the rule editor on a new rule; closing it unsaved drops the rule.
                host.Press("Yes");
                Assert.True(Opens<DlgRuleProperties>(host, manager, "btmCustomRule"));
                // No rule other than those of type 99 remains, so the new rule left unsaved by
                // closing the editor was removed.
                using (Entities db = host.Db())
                    Assert.False(db.Rules.Any(r => r.RuleType != 99));
            }
        }

        [Fact]
        public void CopyPasteAndDuplicateMakeNewRulesWithTheOriginalsConditionAndAction()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);

                Select(manager, "Acme invoices");
                // Copy keeps the selected rule, and Paste adds a new one after the existing rows.
                Press(host, manager, "btnCopy");
                Press(host, manager, "btnPaste", 1000);
                Select(manager, "Falcon project");
                // Duplicate makes the copy in one step, also appended after the other rows.
                Press(host, manager, "btnDuplicate", 1000);

                // Each copy is named after its original with " copy (1)", and the copies follow
                // the originals in the list.
                Assert.Equal(new[] { "Acme invoices", "Falcon project", "Acme invoices copy (1)", "Falcon project copy (1)" }, Names(manager));
                using (Entities db = host.Db())
                {
                    Rule copy = db.Rules.Single(r => r.RuleName == "Acme invoices copy (1)");
                    Assert.Equal("billing@acme-hosting.example", db.Conditions.Single(c => c.RuleID == copy.RuleID).FromAddress);
                    Assert.Equal("Finance", db.Actions.Single(a => a.RuleID == copy.RuleID).ModifyCategory);
                    // The copy gets its own single statistics row.
                    Assert.Equal(1, db.RuleStats.Count(s => s.RuleID == copy.RuleID));
                }
            }
        }

        [Fact]
        public void DeleteAsksAndRemovesTheRuleWithItsRows()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);
                int id;
                using (Entities db = host.Db())
                    id = db.Rules.Single(r => r.RuleName == "Falcon project").RuleID;

                Select(manager, "Falcon project");
                // Answers the confirmation that Delete shows.
                host.Press("Yes");
                Press(host, manager, "btnDelete", 1000);

                // The only message box was the warning, answered Yes, so the rule was deleted
                // after confirmation.
                Assert.Equal(new[] { "Auto-Mate: Warning | Yes" }, host.Messages);
                Assert.Equal(new[] { "Acme invoices" }, Names(manager));
                using (Entities db = host.Db())
                {
                    // The rule, its condition and its action rows are all gone.
                    Assert.False(db.Rules.Any(r => r.RuleID == id));
                    Assert.False(db.Conditions.Any(c => c.RuleID == id));
                    Assert.False(db.Actions.Any(a => a.RuleID == id));
                }
            }
        }

        [Fact]
        public void SearchFindsARuleBySenderAndTheFilterListsRulesOfATypeWithoutTemplates()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                // A template whose sender does not match the search; it must also stay out of the
                // filtered list.
                AddRule(host, "Newsletter template", "newsletter@contoso-weekly.example", "News", template: true);
                frmRuleManager manager = OpenManager(host);

                Press(host, manager, "btnSearchFrom");
                Press(host, manager, "btnSearchName");
                // A part of the invoice rule's sender address, so the search matches on a
                // substring.
                Field<TextBox>(manager, "txtFind").Text = "acme-hosting";
                // What Enter in the find box does (without its 1.5 s repeat).
                Call(manager, "performSearch");
                host.Pump(500);
                // Only the rule whose sender contains the text is listed.
                Assert.Equal(new[] { "Acme invoices" }, Names(manager));

                // Filter by type: the rules of the type, in run order; the template is not one of them.
                ComboBox by = Field<ComboBox>(manager, "cmbFilterBy"), value = Field<ComboBox>(manager, "cmbFilterValue");
                by.SelectedIndex = 1;
                // The pump lets the value list fill for the chosen filter before its first entry
                // is picked.
                host.Pump();
                value.SelectedIndex = 0;
                host.Pump(500);
                // The two seeded rules are listed in run order, and the template is left out.
                Assert.Equal(new[] { "Acme invoices", "Falcon project" }, Names(manager));
            }
        }

        [Fact]
        public void ACutRuleBecomesATemplateAndANewRuleIsMadeFromIt()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);

                Select(manager, "Falcon project");
                // Cut takes the selected rule; the templates view is opened before pasting it
                // there.
                Press(host, manager, "btnCut");
                Press(host, manager, "btnRuleTemplates", 1000);
                // No rule is a template yet, so the templates view starts empty.
                Assert.Empty(Names(manager));
                Press(host, manager, "btnPaste", 1000);
                Assert.Equal(new[] { "Falcon project" }, Names(manager));
                // The templates view shows no check boxes, since templates are not switched on or
                // off.
                Assert.False(Rules(manager).CheckBoxes);

                // The editor opened for the new rule is closed after one tick.
                host.When<DlgRuleProperties>(dlg => Later(dlg.Close));
                Select(manager, "Falcon project");
                // Runs the handler that prepares the New menu, as opening the menu does, before
                // its From Template item is pressed.
                Call(manager, "btnNew_PopupShowing", manager, EventArgs.Empty);
                // Makes a new rule from the selected template; this also switches back to the
                // rules view.
                Press(host, manager, "btmFromFavorite", 3000);

                // Back in the rules view, with check boxes and the active rules counted.
                Assert.Equal(new[] { "Acme invoices", "Falcon project copy" }, Names(manager));
                Assert.True(Rules(manager).CheckBoxes);
                Assert.EndsWith("2 rules (2 active)", manager.Text);
                using (Entities db = host.Db())
                    Assert.True(db.Rules.Single(r => r.RuleName == "Falcon project").Favorite);
            }
        }

        [Fact]
        public void RunOrderActiveStateAndRenameAreSavedBySaveAndByThePromptOnClosing()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);

                Select(manager, "Acme invoices");
                // Moving the first rule down swaps the two rows.
                Press(host, manager, "btnMoveDown");
                Assert.Equal(new[] { "Falcon project", "Acme invoices" }, Names(manager));
                // Save writes the new run order, so the moved rule gets the higher SortID.
                Press(host, manager, "btnQATSave");
                using (Entities db = host.Db())
                    Assert.True(db.Rules.Single(r => r.RuleName == "Falcon project").SortID < db.Rules.Single(r => r.RuleName == "Acme invoices").SortID);

                // Rename in place: the label edit of the selected row begins and ends.
                Select(manager, "Falcon project");
                // Calls the begin and end of the label edit on row 0, which after the move is the
                // second seeded rule.
                Call(manager, "lstRules_BeforeLabelEdit", Rules(manager), new LabelEditEventArgs(0));
                Call(manager, "lstRules_AfterLabelEdit", Rules(manager), new LabelEditEventArgs(0, "Falcon meetings"));
                // Row 1 is now the invoice rule; unchecking it makes it inactive once saved.
                Rules(manager).Items[1].Checked = false;
                // Answers the save prompt shown on closing with unsaved changes.
                host.Press("Yes");
                manager.Close();
                host.Pump(1000);

                // Closing showed exactly one prompt, and Yes saved the rename and the active
                // state.
                Assert.Equal(new[] { "Auto-Mate: Warning | Yes" }, host.Messages);
                using (Entities db = host.Db())
                {
                    Assert.True(db.Rules.Any(r => r.RuleName == "Falcon meetings"));
                    Assert.False(db.Rules.Single(r => r.RuleName == "Acme invoices").Active);
                }
            }
        }

        [Fact]
        public void TestPreviewsTheMatchingMessageAndRunSelectedActsOnIt()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);

                string[] previewed = null;
                // This handler has no Later: it reads the preview's messages and closes the dialog
                // as soon as it is shown.
                host.When<DlgPreview>(dlg =>
                {
                    previewed = dlg.MailItems.Cast<object>().Select(i => i.ToString()).ToArray();
                    dlg.Close();
                });
                Select(manager, "Acme invoices");
                Press(host, manager, "btnTestRule", 2000);
                // Exactly one message matches the invoice rule.
                Assert.Single(previewed);
                // Testing only previews; the message's categories are unchanged.
                Assert.Equal("", Categories(host, Invoice));

                // Runs only the selected rule, so only its matching message is categorised.
                Press(host, manager, "btmRunSelected", 3000);
                Assert.Equal("Finance", Categories(host, Invoice));
                // The other seeded rule did not run, so its message stays uncategorised.
                Assert.Equal("", Categories(host, "Project Falcon: status meeting on Thursday"));
            }
        }

        [Fact]
        public void ModifyOnTwoRulesWritesTheSettingsOfTheBulkEditToBoth()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);
                // Selecting more than one rule makes Properties open the bulk edit dialog instead
                // of the editor.
                host.When<DlgBulkEdit>(dlg => Later(() =>
                {
                    var property = Field<ComboBox>(dlg, "cmbProperty");
                    var setting = Field<ComboBox>(dlg, "cmbSetting");
                    // Each property and setting pair is chosen and added with Add; OK then applies
                    // all of them to every selected rule.
                    foreach (var (name, value) in new[] { ("Actions: Set Flag Enable", "True"), ("Actions: Set Flag Status", "Mark Complete") })
                    {
                        property.SelectedItem = property.Items.Cast<PropWrapper>().Single(p => p.PropertyName == name);
                        setting.SelectedItem = setting.Items.Cast<object>().Single(i => i.ToString() == value);
                        ((IButtonControl)Field<Control>(dlg, "btnAdd")).PerformClick();
                    }
                    ((IButtonControl)Field<Control>(dlg, "btnOK")).PerformClick();
                }));
                // Selects every row, which is the two seeded rules.
                foreach (ListViewItem item in Rules(manager).Items)
                    item.Selected = true;
                Press(host, manager, "btnProperties", 3000);

                using (Entities db = host.Db())
                {
                    var seeded = db.Rules.Where(r => r.RuleName == "Acme invoices" || r.RuleName == "Falcon project").Select(r => r.RuleID).ToList();
                    int complete = (int)OlFlagStatus.olFlagComplete;
                    // Each seeded rule has one action row, and both now hold the complete flag
                    // status.
                    Assert.Equal(new[] { complete, complete }, db.Actions.Where(a => seeded.Contains(a.RuleID)).Select(a => a.FlagStatusAction).ToArray());
                }
            }
        }

        [Fact]
        public void DebugCountsTheMessagesEachConditionAndExceptionOfTheRuleConcerns()
        {
            using (var host = new AddinHost())
            {
                // The sender is left empty, so the steps counted come from the Cc condition and
                // the two exceptions set below.
                int id = AddRule(host, "Falcon project", "", "Projects");
                using (Entities db = host.Db())
                {
                    Rule.TableWrapper tw = Rule.GetRuleDependancies(db, id);
                    tw.condition.CcAddress = "tom.reed@example.com";
                    tw.condition.ExceptIfDomainInBlockedSenders = true;
                    tw.condition.ExceptIfDomainNotInBlockedSenders = true;
                    db.SaveChanges();
                }
                // Adds a blocked sender domain through Redemption and saves the junk options, so
                // the blocked senders exceptions have a list to compare with.
                Redemption.RDOJunkEmailOptions junk = host.Addin.ActiveRDOSession.JunkEmailOptions;
                junk.BlockedSenders.Add("@lucky-prizes.example");
                junk.Save();
                frmRuleManager manager = OpenManager(host);
                Select(manager, "Falcon project");
                Press(host, manager, "btnDebug", 3000);

                // Maps each step's text to the count in its third column; ToDictionary throws if
                // two steps have the same text.
                var rows = Field<ListView>(host.OpenForm<DlgDebugger>(), "lstSteps").Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[2].Text);
                Assert.Equal("1", rows["Cc Address"]);
                Assert.Equal("1", rows["Except if Domain in Blocked Senders"]);
                Assert.Equal("3", rows["Except if Domain not in Blocked Senders"]);
            }
        }

        [Fact]
        public void ToolsStoreTheRuleCategoryQuickRunAndTheCounters()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);
                Select(manager, "Acme invoices");

                // The category dialog types a new category, adds it and confirms, which assigns it
                // to the selected rule.
                host.When<DlgRuleCategory>(dlg =>
                {
                    Field<TextBox>(dlg, "txtNewCategory").Text = "Billing";
                    ((IButtonControl)Field<Control>(dlg, "btnAdd")).PerformClick();
                    ((IButtonControl)Field<Control>(dlg, "btnOK")).PerformClick();
                });
                Press(host, manager, "btnCategories", 1000);
                // Turns on quick run for the selected rule.
                Press(host, manager, "btnQuickrunOn");
                // A typed value, as the user leaves it in the box.
                host.When<DlgCounters>(dlg =>
                {
                    // Only the text is set, so OK has to take the typed value for it to be saved.
                    Field<NumericUpDown>(dlg, "numCounter1").Text = "7";
                    ((IButtonControl)Field<Control>(dlg, "btnOK")).PerformClick();
                });
                Press(host, manager, "btnCounters", 1000);

                using (Entities db = host.Db())
                {
                    Rule rule = db.Rules.Single(r => r.RuleName == "Acme invoices");
                    Assert.Equal("Billing", db.RuleGroups.Single(g => g.RuleGroupID == rule.RuleGroupID).RuleGroupName);
                    Assert.True(rule.QuickRun);
                    // The first counter is stored in the counters row with ID 1.
                    Assert.Equal(7, db.Counters.Single(c => c.CountersID == 1).Counter1);
                }
            }
        }

        /// <summary>Types the find and replace values and presses Replace, once per pair.</summary>
        static void ReplaceEach(Form dlg, params (string Find, string Replace)[] pairs)
        {
            foreach (var (find, replace) in pairs)
            {
                Field<TextBox>(dlg, "txtFind").Text = find;
                // A null replacement leaves the replace box as it is, for the folder case where
                // the box was filled by the folder picker.
                if (replace != null) Field<TextBox>(dlg, "txtReplace").Text = replace;
                Field<Button>(dlg, "btnReplace").PerformClick();
            }
        }

        [Fact]
        public void ReplaceAddressesAndFoldersReplaceOnEveryPress()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                // The target folder for the folder replacement.
                host.Inbox.Folders.Add("Done");
                string old = host.Inbox.FolderPath + "\\Old";
                using (Entities db = host.Db())
                {
                    // Each action row gets its own path with its rule ID appended, so every path
                    // needs its own replace press.
                    foreach (DataModel.Action a in db.Actions.Where(a => a.RuleID > 1))
                        a.MoveFolderPath = old + a.RuleID;
                    db.SaveChanges();
                }
                int[] ids;
                using (Entities db = host.Db())
                    ids = db.Rules.Where(r => r.RuleID > 1).Select(r => r.RuleID).ToArray();
                frmRuleManager manager = OpenManager(host);
                Select(manager, "Acme invoices");

                // The two address replacements run one after the other on the same dialog.
                host.When<DlgReplaceAddresses>(dlg => Later(() => ReplaceEach(dlg, ("billing@", "accounts@"), ("acme-hosting", "acme"))));
                Press(host, manager, "btnReplaceAddresses", 3000);
                // Picks the Done folder two levels below the picker's root nodes and closes the
                // picker with OK.
                host.When<Form>(f => f.Text == "Select Folder", f =>
                {
                    TreeView tree = f.Controls.OfType<TreeView>().Single();
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Done");
                    f.DialogResult = DialogResult.OK;
                });
                host.When<DlgReplaceFolders>(dlg => Later(() =>
                {
                    // Opens the folder picker first, which fills the replacement with the chosen
                    // folder, then replaces each old path.
                    Field<Button>(dlg, "btnReplaceFolder").PerformClick();
                    ReplaceEach(dlg, (old + ids[0], null), (old + ids[1], null));
                }));
                Press(host, manager, "btnReplaceFolders", 3000);

                using (Entities db = host.Db())
                {
                    Assert.Contains(db.Conditions.ToList(), c => c.FromAddress == "accounts@acme.example");
                    // Every changed action now moves to the Done folder under the Inbox.
                    Assert.All(db.Actions.Where(a => a.RuleID > 1).ToList(), a => Assert.EndsWith("\\Inbox\\Done", a.MoveFolderPath));
                }
            }
        }

        [Fact]
        public void ResetDatabaseDeletesTheRulesAndQuitsOutlook()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                frmRuleManager manager = OpenManager(host);

                // Answers the confirmation that the reset shows.
                host.Press("Yes");
                Press(host, manager, "btnResetDatabase", 1000);

                // The rules database file is removed from the data folder.
                Assert.False(File.Exists(Path.Combine(host.DataDir, "auto-mate.vdb6")));
                // With no explorer left open, the host application has quit.
                Assert.Equal(0, host.App.Explorers.Count);
            }
        }

        [Fact]
        public void RuleEventsListWhatARuleDidWithDetailsAndAReport()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                // Runs every rule, so the events list has entries.
                host.Click("rbbRunAll");
                host.Pump(3000);

                host.Click("rbtEvents");
                host.Pump(1000);
                frmRuleEvents events = host.OpenForm<frmRuleEvents>();
                string actions = null;
                host.When<DlgRuleEventDetail>(dlg =>
                {
                    actions = Field<TextBox>(dlg, "txtActions").Text;
                    dlg.Close();
                });
                // Opens the details of the selected event, and the handler reads its actions text
                // and closes the dialog.
                Press(host, events, "btnEventDetails", 1000);
                Assert.Contains("Categories Modified", actions);

                Press(host, events, "btnViewReport", 1000);
                // Reads the prepared pages of the window's private report.
                FastReport.PreparedReport report = Field<FastReport.Report>(events, "_report").PreparedPages;
                Assert.Equal("Auto-Mate Rule Events", report.Title);
                // The report has one table with two event rows, one of them for the invoice
                // message.
                Assert.Equal(2, report.Tables.Single().Rows.Count);
                Assert.Contains(report.Tables[0].Rows.Cast<DataRow>(), r => (string)r["Subject"] == Invoice);
            }
        }

        [Fact]
        public void ReportsAndThePrintTabShowTheRulesAndEvents()
        {
            using (var host = new AddinHost())
            {
                Seed(host);
                host.Click("rbbReports");
                host.Pump(1000);
                frmReports reports = host.OpenForm<frmReports>();
                ListBox list = Field<ListBox>(reports, "lstReports");
                string[] titles = new string[3];
                int[] rows = new int[3];
                // Selects each of the first three reports in turn and reads the title and row
                // count of its prepared pages.
                for (int i = 0; i < 3; i++)
                {
                    list.SelectedIndex = i;
                    host.Pump(500);
                    FastReport.PreparedReport report = Field<FastReport.Report>(reports, "_report").PreparedPages;
                    titles[i] = report.Title;
                    rows[i] = report.Tables.Single().Rows.Count;
                }
                Assert.Equal(new[] { "Auto-Mate Rule Summary", "Auto-Mate Rule Details", "Auto-Mate Rule Events" }, titles);
                // The events report is empty, since no rule has run in this test.
                Assert.Equal(new[] { 2, 2, 0 }, rows);

                frmRuleManager manager = OpenManager(host);
                // Pressing the Print tab prepares the manager's report of the rules.
                Press(host, manager, "tabPrint", 1000);
                DataTable printed = Field<FastReport.Report>(manager, "_report").PreparedPages.Tables.Single();
                Assert.Equal(new[] { "Acme invoices", "Falcon project" }, printed.Rows.Cast<DataRow>().Select(r => (string)r["RuleName"]));
                // The report's template was found, since no message box reports it missing.
                Assert.DoesNotContain(host.Messages, m => m.Contains("Cannot locate report template"));
            }
        }

        [Fact]
        public void ErrorLogShowsTheAddinsLog()
        {
            using (var host = new AddinHost())
            {
                host.Click("rbbErrorLog");
                host.Pump(1000);
                DlgErrorLog log = host.OpenForm<DlgErrorLog>();
                // The log shown in the dialog contains the line the add-in writes when it has
                // finished initializing.
                Assert.Contains("Auto-Mate completed initializing", Field<TextBox>(log, "txtLog").Text);
            }
        }
    }
}
