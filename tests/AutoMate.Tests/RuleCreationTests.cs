/*
 * Drives the add-in's new-rule wizards end to end in an Outlook session that the host provides. A
 * test selects a message, registers answers for the windows it expects, presses a ribbon control,
 * then reads the saved rule back from the database and often checks what the rule does to mail.
 * Each answer is registered before the press that opens its window and runs later on that window's
 * message loop. Failures there are stored in a field and rethrown once the press returns. Private
 * controls are reached by reflection through their designer field names, and values are pushed
 * into data bindings explicitly.
 */
using System;
using System.Collections;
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
    /// <summary>The new-rule jobs (J10-J22): each is started from the ribbon of the add-in as the
    /// host starts it, its form answered as a user would, and the saved rule checked.</summary>
    public class RuleCreationTests
    {
        /// <summary>
        /// First exception raised by any answered window during the current test. xUnit builds a
        /// new instance for each test, so this never carries over. Later exceptions are dropped
        /// because they usually follow from the first.
        /// </summary>
        Exception _error;

        /// <summary>A control or other private member of a form, by its designer name.</summary>
        static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Goes through Get, so the name must be a field of the form's own runtime class; an
        /// unknown name makes GetField return null and GetValue then throws.
        /// </summary>
        static void Press(object form, string name) => Get<Button>(form, name).PerformClick();

        /// <summary>
        /// Flattens the whole control tree depth first, each parent before its children, so
        /// searches also reach controls nested in panels and tabs.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Returns the first mail item, in the folder's item order, whose subject starts with the
        /// prefix, or null when there is none; the null case lets tests assert that a message has
        /// left a folder.
        /// </summary>
        static MailItem Message(MAPIFolder folder, string subjectStart) =>
            folder.Items.Cast<object>().OfType<MailItem>().FirstOrDefault(m => m.Subject.StartsWith(subjectStart));

        /// <summary>
        /// Unlike Message this throws when no item matches, so a missing sample message fails at
        /// once rather than leaving nothing selected.
        /// </summary>
        static void Select(AddinHost host, string subjectStart) =>
            host.Explorer.Select(host.Inbox.Items.Cast<object>().OfType<OlItemBase>().First(m => m.Subject.StartsWith(subjectStart)));

        /// <summary>Answers the next window of type T: the steps run from the window's own message
        /// loop (so the dialogs they open are answered in turn), then the window is closed.</summary>
        void Answer<T>(AddinHost host, Action<T> steps) where T : Form =>
            host.When<T>(f => f.BeginInvoke(new System.Action(() =>
            {
                // The steps run inside a posted callback, after the host's handler has returned
                // and the window is pumping messages. Nested dialogs they open are then answered
                // by their own registrations. Only the first failure is kept.
                try { steps(f); }
                catch (Exception e) { _error = _error ?? e; }
                finally { if (!f.IsDisposed && f.Visible) f.Close(); }
            })));

        /// <summary>Presses the ribbon control and fails with what went wrong in the answers.</summary>
        void Click(AddinHost host, string name)
        {
            // The answers registered beforehand run during this call, while the opened windows
            // pump messages; by the time it returns every window has been answered or has failed.
            host.Click(name);
            // Exceptions thrown on a window's message loop never reach the test's call stack, so
            // the stored one is rethrown here with its full text; without this a failed answer
            // would show up only as a confusing assertion later.
            if (_error != null) throw new Xunit.Sdk.XunitException("answering the windows failed: " + _error);
        }

        /// <summary>Answers the host's Select Folder window with the named folder.</summary>
        static void PickFolder(AddinHost host, string name) =>
            host.When<Form>(f => f.Text == "Select Folder", f =>
            {
                // Single throws unless the dialog has exactly one TreeView among its direct
                // children.
                TreeView tree = f.Controls.OfType<TreeView>().Single();
                // Searches every level of the tree, parents first, so with two folders of the same
                // name the one met first in that order is picked.
                tree.SelectedNode = All(tree.Nodes).First(n => n.Text == name);
                // Setting DialogResult on a modal form closes it, so no explicit Close is needed
                // here, unlike Answer.
                f.DialogResult = DialogResult.OK;
            });

        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>Answers the rule test's preview with the subjects it lists.</summary>
        static void Preview(AddinHost host, System.Collections.Generic.List<string> subjects) =>
            host.When<DlgPreview>(p =>
            {
                // Subjects are appended rather than replacing the list, so a test that triggers
                // two previews would see both lists; the tests compare the list against exactly
                // the expected subjects.
                subjects.AddRange(p.MailItems.Cast<PreviewItem>().Select(i => i.Subject));
                // The close is posted rather than done inline so the preview finishes opening
                // before it is dismissed.
                p.BeginInvoke(new System.Action(p.Close));
            });

        /// <summary>
        /// Creates the folder directly under the Inbox, which is why the moves asserted later end
        /// with the Inbox path followed by the folder name.
        /// </summary>
        static void NewFolder(AddinHost host, string name) => host.Inbox.Folders.Add(name);

        static MAPIFolder Folder(AddinHost host, OlDefaultFolders which) => host.App.Session.GetDefaultFolder(which);

        /// <summary>Shows the editor's tab, as a click on it does.</summary>
        static void Tab(DlgRuleProperties editor, string tab)
        {
            // Controls on a tab are set only after that tab is shown, so every Set on the editor
            // is preceded by a Tab call for the page that holds the field.
            Get<SuperTabControl>(editor, "tabControl1").SelectedTab = Get<SuperTabItem>(editor, tab);
            // Processes the messages the tab switch posts, so the page's handlers have run before
            // the next step touches its controls.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>Fills a field as a user would, leaving it afterwards (its bindings take the value).</summary>
        static void Set(Control control, object value)
        {
            // The value must match the control: a bool for a CheckBox and a string for anything
            // else, or the cast throws.
            if (control is CheckBox box) box.Checked = (bool)value;
            else control.Text = (string)value;
            // Setting Text or Checked in code does not move focus, so without this the bound rule
            // object would keep its old value and the save would miss the field.
            Leave(control);
        }

        /// <summary>Focus leaves the control: its bindings take its value.</summary>
        static void Leave(Control control)
        {
            // Only bindings attached to this control are written; a control without bindings is
            // left as it is.
            foreach (Binding b in control.DataBindings) b.WriteValue();
        }

        /// <summary>Makes the message one delivered on the given day.</summary>
        static void Delivered(MailItem item, DateTime when)
        {
            // The property is set through the MAPI property accessor with the given time.
            item.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x0E060040", when);
            // Without Save the changed property would not be stored, and the rules that filter by
            // message age would still see the original delivery time.
            item.Save();
        }

        /// <summary>Opens the message and presses the inspector's junk button on it that often.</summary>
        static void Train(AddinHost host, string subjectStart, string button, int times)
        {
            // Throws at item.Display if no Inbox message has the subject prefix, because Message
            // then returns null.
            MailItem item = Message(host.Inbox, subjectStart);
            // The message is opened in an inspector so the inspector ribbon buttons pressed next
            // act on this message.
            item.Display();
            // Calls the host directly, not the test's Click, so stored answer errors are not
            // checked here.
            for (int i = 0; i < times; i++) host.Click(button);
            // Closing with discard keeps the message unchanged apart from what the junk buttons
            // did.
            item.Close(OlInspectorClose.olDiscard);
        }

        /// <summary>Opens the dynamic ribbon menu as the host does and presses the entry with the caption.</summary>
        static void ClickMenuEntry(AddinHost host, string menu, string caption)
        {
            // The dynamic menu has no entries until its create event fires, so it is raised as the
            // host would before an entry is looked up.
            var m = (AddinExpress.MSO.ADXRibbonMenu)host.Addin.FindRibbonControl(menu);
            m.RaiseCreate(host.Explorer);
            // Single requires exactly one entry with the caption; a rule name shown twice in the
            // menu would fail here.
            m.Controls.Single(c => c.Caption == caption).RaiseClick(host.Explorer);
            // Gives the host time to carry out what the entry started before the test checks
            // folders or open forms.
            host.Pump(1000);
        }

        /// <summary>Delivers a message of the sample store again, as new mail.</summary>
        static void DeliverSample(AddinHost host, string file) =>
            host.App.Deliver(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(OutlookHost.Program).Assembly.Location), "Sample", file));

        /// <summary>
        /// Single throws for zero or several rules of that name, so every caller also proves the
        /// wizard saved exactly one rule with the generated name. The returned wrapper holds the
        /// rule's condition and action records.
        /// </summary>
        static Rule.TableWrapper Saved(Entities db, string name, out Rule rule)
        {
            rule = db.Rules.Single(r => r.RuleName == name);
            return Rule.GetRuleDependancies(db, rule.RuleID);
        }

        /// <summary>
        /// Selecting the invoice message first gives the wizard its sender, which the generated
        /// rule name and the condition both use.
        /// </summary>
        [Fact]
        public void FileToFolderRuleFilesTheSelectedSendersMail()
        {
            using (var host = new AddinHost())
            {
                NewFolder(host, "Invoices");
                Select(host, "Invoice");
                var tested = new System.Collections.Generic.List<string>();
                // The answers inside run in order on the form's loop. Each window's handler is
                // registered just before the press that opens it: the address book before
                // btnFromAB, the folder picker before btnMoveFolder, and the preview before
                // btnTestRule.
                Answer<frmFolderRule>(host, form =>
                {
                    // The address book comes back with the listed sender, which stays listed once.
                    host.When<Form>(f => f.Text == "Select Names", f => f.DialogResult = DialogResult.OK);
                    // The address book is accepted unchanged, so the sender already listed on the
                    // form must still be its only From address.
                    Press(form, "btnFromAB");
                    PickFolder(host, "Invoices");
                    Press(form, "btnMoveFolder");
                    // The rule is created before it is tested, so the test runs against the saved
                    // rule.
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                // Only this press opens the form; every answer above runs during it.
                Click(host, "rbmRuleFileToFolder");

                using (Entities db = host.Db())
                {
                    Rule rule = db.Rules.Single(r => r.RuleName == "File messages from billing@acme-hosting.example to Invoices");
                    var tw = Rule.GetRuleDependancies(db, rule.RuleID);
                    Assert.Equal(0, rule.RuleType);
                    Assert.Equal("billing@acme-hosting.example", tw.condition.FromAddress);
                    Assert.True(tw.action.MoveAction);
                    Assert.EndsWith("\\Inbox\\Invoices", tw.action.MoveFolderPath);
                }
                // The rule test lists only the one invoice message from that sender.
                Assert.Equal(new[] { "Invoice INV-2024-0117 for March" }, tested);
            }
        }
        [Fact]
        public void CustomRuleFromTheFullEditorIsSavedShownAgainAndRun()
        {
            using (var host = new AddinHost())
            {
                NewFolder(host, "Invoices");
                Select(host, "Invoice");
                // This press opens the full editor without a registered answer, so the test drives
                // the open form directly and the wizard helpers' closing step does not apply.
                Click(host, "rbbAddRule");
                // Gives the editor time to open and load the selection before it is fetched.
                host.Pump(1000);
                var editor = host.OpenForm<DlgRuleProperties>();
                // Mono draws a list's rows at its ItemHeight, so each row must be taller than its text.
                Assert.All(Controls(editor).OfType<ComboBox>().Where(c => c.DrawMode == DrawMode.Normal), c => Assert.True(c.ItemHeight > c.Font.Height, c.Name));
                Tab(editor, "tabConditions");
                Set(Get<TextBox>(editor, "txtSubject"), "INV-2024");
                Tab(editor, "tabActions");
                Set(Get<CheckBox>(editor, "chkMoveTo"), true);
                PickFolder(host, "Invoices");
                Press(editor, "btnMoveFolder");
                // A delete type left on Permanent while Delete is not ticked is no delete action.
                Get<ComboBox>(editor, "cmbDeleteType").SelectedIndex = 2;
                // Saving must raise no message box and must hide the editor.
                Press(editor, "btnAddUpdate");
                Assert.Empty(host.Messages);
                Assert.False(editor.Visible);

                int id;
                using (Entities db = host.Db())
                {
                    // With no name typed, the rule is saved under the selected message's subject,
                    // and the selection's sender is kept as its From address.
                    var tw = Saved(db, "Invoice INV-2024-0117 for March", out Rule rule);
                    id = rule.RuleID;
                    Assert.Equal(0, rule.RuleType);
                    Assert.Equal("billing@acme-hosting.example", tw.condition.FromAddress);
                    Assert.Equal("INV-2024", tw.condition.Subject);
                    Assert.True(tw.action.MoveAction);
                    Assert.EndsWith("\\Inbox\\Invoices", tw.action.MoveFolderPath);
                }

                // The saved rule is loaded into a new editor by its id, to show that every field
                // written above is read back into the same controls.
                var again = new DlgRuleProperties(host.Addin, 1, id, DlgRuleProperties.ExtractType.rpExtractNone);
                again.Show();
                host.Pump(1000);
                Assert.Equal("INV-2024", Get<TextBox>(again, "txtSubject").Text);
                Assert.Equal("billing@acme-hosting.example", Get<ListView>(again, "lstFrom").Items[0].Text);
                Assert.True(Get<CheckBox>(again, "chkMoveTo").Checked);
                Assert.EndsWith("\\Inbox\\Invoices", Get<TextBox>(again, "txtMoveFolder").Text);
                Tab(again, "tabActions");
                // Running the rule at once moves the invoice out of the Inbox into the new folder,
                // checked on both sides.
                Press(again, "btnRunRule");
                host.Pump(1000);
                Assert.NotNull(Message(host.Inbox.Folders["Invoices"], "Invoice"));
                Assert.Null(Message(host.Inbox, "Invoice"));
            }
        }

        [Fact]
        public void FileAfterReadingRuleOpensInTheEditor()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Contoso Weekly");
                string age = null, source = null;
                // btnCreate is pressed twice. The editor's handler is registered only after the
                // first press, so the editor it answers is the one the second press opens.
                Answer<frmFileAfterRead>(host, form =>
                {
                    PickFolder(host, "Deleted Items");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                    Answer<DlgRuleProperties>(host, editor =>
                    {
                        // Lets the editor finish loading the rule before its fields are read.
                        host.Pump(500);
                        // Values are copied out while the editor is open, because Answer closes it
                        // afterwards; they are asserted after Click returns.
                        age = Get<ComboBox>(editor, "cmbMessageTime").Text;
                        source = Get<TextBox>(editor, "txtSourceFolder").Text;
                    });
                    Press(form, "btnCreate");
                });
                Click(host, "rbmRuleFileAfterRead");

                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "After reading messages in Inbox file to Deleted Items", out Rule rule);
                    Assert.Equal(5, rule.RuleType);
                    Assert.Equal(100, tw.condition.MsgAgeID);
                    Assert.Equal("newsletter@contoso-weekly.example", tw.condition.FromAddress);
                    Assert.EndsWith("\\Inbox", tw.condition.SourceFolderPath);
                    Assert.EndsWith("\\Deleted Items", tw.action.MoveFolderPath);
                }
                Assert.Equal("After reading", age);
                Assert.EndsWith("\\Inbox", source);
            }
        }

        [Fact]
        public void FileAfterReplyingRuleFilesTheMessageOnceTheReplyIsSent()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Project Falcon");
                // Only the destination is chosen; the sender comes from the selected message, as
                // the saved name and FromAddress show.
                Answer<frmFileAfterReply>(host, form =>
                {
                    PickFolder(host, "Deleted Items");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                });
                Click(host, "rbbFileAfterReply");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "After replying to anna.berg@example.com file to Deleted Items", out Rule rule);
                    Assert.Equal(3, rule.RuleType);
                    Assert.Equal("anna.berg@example.com", tw.condition.FromAddress);
                }

                // A reply to the filed message is sent after the rule exists, and the message is
                // expected in Deleted Items once the host has processed the send.
                MailItem reply = Message(host.Inbox, "Project Falcon").Reply();
                reply.Body = "See you on Thursday.";
                reply.Send();
                host.Pump(2000);
                Assert.NotNull(Message(Folder(host, OlDefaultFolders.olFolderDeletedItems), "Project Falcon"));
            }
        }

        [Fact]
        public void FileAfterForwardingRuleTakesTheRecipientsFromTheAddressBook()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Congratulations");
                Answer<frmFileAfterForward>(host, form =>
                {
                    var to = Get<ListView>(form, "lstTo");
                    // The form starts with at least one To entry; the first is removed so the
                    // address book choice becomes the only recipient, as the rule name shows.
                    to.Items[0].Selected = true;
                    Press(form, "btnToRemove");
                    host.When<Form>(f => f.Text == "Select Names", f =>
                    {
                        // The first TextBox inside the dialog's TableLayoutPanel receives the
                        // address before the dialog is accepted.
                        f.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().First().Text = "security@example.com";
                        f.DialogResult = DialogResult.OK;
                    });
                    Press(form, "btnToAB");
                    PickFolder(host, "Junk E-mail");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                });
                Click(host, "rbbFileAfterForward");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "After forwarding to security@example.com file to Junk E-mail", out Rule rule);
                    Assert.Equal(4, rule.RuleType);
                    Assert.Equal("security@example.com", tw.condition.ToAddress);
                    Assert.True(tw.action.MoveAction);
                    Assert.EndsWith("\\Junk E-mail", tw.action.MoveFolderPath);
                }
            }
        }
        [Fact]
        public void ArchiveRuleMovesTheOldMessagesOfTheSelectedFolder()
        {
            using (var host = new AddinHost())
            {
                // Session folders are 1-based in the Outlook object model, so this creates the
                // Archive folder at the top level of the first store, beside the Inbox rather than
                // under it.
                host.App.Session.Folders[1].Folders.Add("Archive");
                // The newsletter is backdated so it is old enough for the archive rule, and the
                // preview lists it.
                Delivered(Message(host.Inbox, "Contoso Weekly"), new DateTime(2024, 3, 4));
                Select(host, "Contoso Weekly");
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmArchiveRule>(host, form =>
                {
                    PickFolder(host, "Archive");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmArchiveRule");

                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Archive Messages from Inbox to Archive", out Rule rule);
                    Assert.Equal(5, rule.RuleType);
                    Assert.Equal(9, tw.condition.MsgAgeID);
                    Assert.EndsWith("\\Inbox", tw.condition.SourceFolderPath);
                    Assert.EndsWith("\\Archive", tw.action.MoveFolderPath);
                }
                Assert.Equal(new[] { "Contoso Weekly #112: five tips for a tidy inbox" }, tested);
            }
        }

        [Fact]
        public void RemoveJunkRuleMovesJunkToTheJunkFolder()
        {
            using (var host = new AddinHost())
            {
                // The Bayesian filter the rule uses learns from messages marked in the inspector.
                Train(host, "Congratulations", "rbbIsSPAM", 5);
                Train(host, "Contoso Weekly", "rbbNotJunk", 3);
                Train(host, "Invoice", "rbbNotJunk", 3);
                Train(host, "Project Falcon", "rbbNotJunk", 3);
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmRemoveJunk>(host, form =>
                {
                    Press(form, "btnCreate");
                    // The second btnCreate opens the editor. Inside it the preview is answered and
                    // the editor's own test button pressed, so the preview reflects the trained
                    // filter.
                    Answer<DlgRuleProperties>(host, editor =>
                    {
                        host.Pump(500);
                        Preview(host, tested);
                        Press(editor, "btnTest");
                        // Lets the test finish before the editor is closed.
                        host.Pump(500);
                    });
                    Press(form, "btnCreate");
                });
                Click(host, "rbmJunkRule");

                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Junk Mail", out Rule rule);
                    Assert.Equal(0, rule.RuleType);
                    Assert.True(tw.condition.FilterJunkEnable);
                    Assert.EndsWith("\\Junk E-mail", tw.action.MoveFolderPath);
                }
                Assert.Equal(new[] { "Congratulations! You have won a $500 gift card" }, tested);
            }
        }

        [Fact]
        public void JunkRuleIsRenamedTestedAndSavedAgainAfterARenameInTheEditor()
        {
            using (var host = new AddinHost())
            {
                bool tested = false;
                Answer<frmRemoveJunk>(host, form =>
                {
                    Press(form, "btnCreate");
                    // The new name is typed between two presses of the rename button; the rule
                    // test then runs under the new name.
                    Press(form, "btnRename");
                    Get<Control>(form, "txtName").Text = "Junk filter";
                    Press(form, "btnRename");
                    // Only records that a preview opened, then closes it.
                    host.When<DlgPreview>(p => { tested = true; p.BeginInvoke(new System.Action(p.Close)); });
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmJunkRule");
                Assert.True(tested);

                // The editor, opened outside the rule manager, saves again after a rename.
                int id;
                using (Entities db = host.Db())
                    id = db.Rules.Single(r => r.RuleName == "Junk filter").RuleID;
                var editor = new DlgRuleProperties(host.Addin, 1, id, DlgRuleProperties.ExtractType.rpExtractNone);
                editor.Show();
                host.Pump(1000);
                Get<TextBox>(editor, "txtRuleName").Text = "Junk to the junk folder";
                Press(editor, "btnApply");
                // Apply is pressed twice with the same name; the second save must not report the
                // rule's own name as already taken.
                Press(editor, "btnApply");
                Assert.DoesNotContain(host.Messages, m => m.Contains("already exists"));
                using (Entities db = host.Db())
                    Assert.Equal("Junk to the junk folder", db.Rules.Single(r => r.RuleID == id).RuleName);
            }
        }

        [Fact]
        public void SelectedMessageRuleFromTheCompactTabTestsTheSelection()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Congratulations");
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmMessageRule>(host, form =>
                {
                    PickFolder(host, "Junk E-mail");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                // This test presses the control named rmbSelectedMessage, while the next test
                // presses rbmSelectedMessage; both open frmMessageRule.
                Click(host, "rmbSelectedMessage");
                Assert.Equal(new[] { "Congratulations! You have won a $500 gift card" }, tested);
            }
        }

        [Fact]
        public void SelectedMessageRuleRunsFromTheRunRuleMenuOnTheSelection()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Congratulations");
                Answer<frmMessageRule>(host, form =>
                {
                    PickFolder(host, "Junk E-mail");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                });
                Click(host, "rbmSelectedMessage");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "File Message to Junk E-mail", out Rule rule);
                    // The saved rule is flagged for quick running, which is why it can be started
                    // from the Run Rule menu below.
                    Assert.Equal(10, rule.RuleType);
                    Assert.True(rule.QuickRun);
                    Assert.EndsWith("\\Junk E-mail", tw.action.MoveFolderPath);
                }

                // The message is selected again before the menu entry runs, because the rule acts
                // on the current selection.
                Select(host, "Congratulations");
                ClickMenuEntry(host, "rbmRunRule", "File Message to Junk E-mail");
                Assert.NotNull(Message(Folder(host, OlDefaultFolders.olFolderJunk), "Congratulations"));
            }
        }

        [Fact]
        public void ReduceStorageRuleFindsOldMessagesWithAttachments()
        {
            using (var host = new AddinHost())
            {
                // Both messages are backdated, yet the preview lists only the invoice, so age
                // alone does not select a message.
                Delivered(Message(host.Inbox, "Invoice"), new DateTime(2024, 3, 5));
                Delivered(Message(host.Inbox, "Contoso Weekly"), new DateTime(2024, 3, 4));
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmReduceStorage>(host, form =>
                {
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmReduceStorage");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Compress Attachments in Inbox older than 2 months", out Rule rule);
                    Assert.Equal(5, rule.RuleType);
                    Assert.Equal(10, tw.condition.MsgAgeID);
                    Assert.True(tw.action.AttachmentActionEnable);
                }
                Assert.Equal(new[] { "Invoice INV-2024-0117 for March" }, tested);
            }
        }

        [Fact]
        public void RemoveDuplicatesRuleFindsTheSecondCopy()
        {
            using (var host = new AddinHost())
            {
                // Delivering the newsletter sample again creates a second copy in the Inbox. The
                // preview lists its subject once, which means only one of the two copies is
                // flagged.
                DeliverSample(host, "01-newsletter.eml");
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmRemoveDuplicates>(host, form =>
                {
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmRemoveDuplicates");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Remove Duplicate Messages in Inbox", out Rule rule);
                    Assert.Equal(9, rule.RuleType);
                    Assert.True(tw.condition.DupSubject && tw.condition.DupMessageBody);
                    Assert.True(tw.action.DeleteAction);
                }
                Assert.Equal(new[] { "Contoso Weekly #112: five tips for a tidy inbox" }, tested);
            }
        }

        [Fact]
        public void MeetingRuleAcceptsTheRequestsOfTheSelectedSender()
        {
            using (var host = new AddinHost())
            {
                // The invitation file is written beside the store folder and delivered from there,
                // twice: once before the rule exists and once after.
                string eml = System.IO.Path.Combine(host.StoreDir, "..", "meeting.eml");
                System.IO.File.WriteAllText(eml, "From: Anna Berg <anna.berg@example.com>\r\nTo: Pat Taylor <pat.taylor@example.com>\r\n" +
                    "Subject: Project Falcon review\r\nContent-Type: text/calendar; method=REQUEST\r\n\r\nBEGIN:VCALENDAR\r\nMETHOD:REQUEST\r\n" +
                    "BEGIN:VEVENT\r\nUID:falcon-review\r\nDTSTART:20300107T100000Z\r\nDTEND:20300107T110000Z\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n");
                host.App.Deliver(eml);
                Select(host, "Project Falcon review");
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmMeetingRule>(host, form =>
                {
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmRespondToMeeting");
                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Respond to meetings from anna.berg@example.com", out Rule rule);
                    // The condition stores its message types as text, here a single id.
                    Assert.Equal("8", tw.condition.MessageTypeIds);
                    Assert.True(tw.action.RespondActionEnable);
                    Assert.Equal((int)OlMeetingResponse.olMeetingAccepted, tw.action.RespondAction);
                }
                Assert.Equal(new[] { "Project Falcon review" }, tested);

                // The next invitation is accepted as it arrives: the meeting is in the calendar, the answer sent.
                host.Addin.Options.ScanDelay = 1;
                host.App.Deliver(eml);
                host.Pump(4000);
                // Exactly one appointment must exist after both deliveries. Only the invitation
                // that arrives after the rule exists puts the meeting in the calendar.
                Assert.Single(host.Folder(OlDefaultFolders.olFolderCalendar).Items.Cast<object>().OfType<AppointmentItem>());
                Assert.Contains("Accepted: Project Falcon review", host.Folder(OlDefaultFolders.olFolderSentMail).Items.Cast<object>().OfType<MeetingItem>().Select(m => m.Subject));
            }
        }
        [Fact]
        public void TrackReplyFromTheComposeWindowFollowsTheSentMessage()
        {
            using (var host = new AddinHost())
            {
                var mail = (MailItem)host.App.CreateItem(OlItemType.olMailItem);
                mail.To = "tom.reed@example.com";
                mail.Subject = "Falcon test report";
                mail.Body = "Tom, can you send me the Falcon test report by Friday?";
                // The compose window must be open so the Track Reply button acts on this unsent
                // message.
                mail.Display();
                Answer<frmReplyTracking>(host, form =>
                {
                    Get<CheckBox>(form, "chkDesktopAlert").Checked = true;
                    Press(form, "btnTrack");
                });
                Click(host, "rbtTrackReply");
                // The mail is sent only after the tracking rule is saved. The asserted rule name
                // and alert text both come from the subject.
                mail.Send();
                host.Pump(1000);

                using (Entities db = host.Db())
                {
                    var tw = Saved(db, "Track Reply: Falcon test report", out Rule rule);
                    Assert.Equal(11, rule.RuleType);
                    Assert.True(rule.ReplyTrackEnabled);
                    Assert.Equal("Falcon test report", tw.condition.ConversationTopic);
                    Assert.Equal("No Reply Received: Falcon test report", tw.action.AlertMessage);
                    Assert.True(tw.action.AlertAction);
                }
            }
        }

        [Fact]
        public void TrackReplySavesTheReplyTemplateChosenInItsList()
        {
            using (var host = new AddinHost())
            {
                var mail = (MailItem)host.App.CreateItem(OlItemType.olMailItem);
                mail.Subject = "Falcon budget";
                mail.Display();
                int chosen = 0;
                Answer<frmReplyTracking>(host, form =>
                {
                    // Ticking Reply enables the reply template choice, and the button below opens
                    // the Templates window.
                    Get<CheckBox>(form, "chkReply").Checked = true;
                    // Reply With: the user saves two templates in the Templates window and selects one.
                    host.When<DlgTemplates>(d => d.BeginInvoke(new System.Action(() =>
                    {
                        using (Entities db = host.Db())
                        {
                            // Two templates are added from a separate context while the window is
                            // open, so the form's list must reload them when the window closes.
                            Template waiting = db.Templates.Add(new Template { TemplateName = "Still waiting" });
                            Template last = db.Templates.Add(new Template { TemplateName = "Last reminder" });
                            db.SaveChanges();
                            chosen = waiting.TemplateID;
                            // The window reports the second template as chosen, and the test then
                            // switches the list to the first one.
                            d.TemplateId = last.TemplateID;
                        }
                        d.Cancelled = false;
                        // Hiding the modal window ends it; Cancelled false means the choice is
                        // taken.
                        d.Visible = false;
                    })));
                    Press(form, "btnReplyWith");
                    var templates = Get<ComboBox>(form, "cmbTemplateName");
                    // The list must show the template the window returned before the user changes
                    // it.
                    Assert.Equal("Last reminder", templates.Text);
                    templates.SelectedItem = templates.Items.Cast<CBWrapper>().Single(t => t.txt == "Still waiting");
                    Press(form, "btnTrack");
                });
                Click(host, "rbtTrackReply");
                using (Entities db = host.Db())
                    Assert.Equal(chosen, db.Actions.Single(a => a.ReplyActionEnable).ReplyTemplateID);
            }
        }

        [Fact]
        public void AddressListRenamedWhileChoosingItIsAddedToTheRuleByItsNewName()
        {
            using (var host = new AddinHost())
            {
                Click(host, "rbbAddRule");
                host.Pump(1000);
                var editor = host.OpenForm<DlgRuleProperties>();
                Tab(editor, "tabAddresses");
                host.When<DlgAddressList>(d => d.BeginInvoke(new System.Action(() =>
                {
                    // A new list is created, then named through the label edit handler called
                    // directly with item 0, because editing a ListView label cannot be driven from
                    // code.
                    Get<ToolStripButton>(d, "cbbNew").PerformClick();
                    // The user names the new list by editing its label.
                    typeof(DlgAddressList).GetMethod("lstAddressLists_AfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(d, new object[] { Get<ListView>(d, "lstAddressLists"), new LabelEditEventArgs(0, "Falcon team") });
                    // The list is selected under its new name while the window is still open.
                    Get<ToolStripButton>(d, "cbbSelect").PerformClick();
                })));
                Press(editor, "btnFromAddList");
                // The editor must show the name given during the edit, not the name the list had
                // when it was created.
                Assert.Equal("Falcon team", Get<ListView>(editor, "lstFrom").Items[0].Text);
            }
        }

        [Fact]
        public void RuleFromAFavouriteTakesTheSenderOfTheSelection()
        {
            using (var host = new AddinHost())
            {
                Select(host, "Contoso Weekly");
                Click(host, "rbbAddRule");
                host.Pump(1000);
                var editor = host.OpenForm<DlgRuleProperties>();
                Get<TextBox>(editor, "txtRuleName").Text = "File newsletters to Deleted Items";
                Press(editor, "btnSaveAsFavorite");
                // Writes the button's bindings, as leaving it would, so the favourite setting
                // reaches the rule before it is saved.
                Leave(Get<Button>(editor, "btnSaveAsFavorite"));
                Tab(editor, "tabAddresses");
                // A dynamic From address is filled from whichever message is selected when the
                // favourite is used, not from the message selected now.
                Set(Get<CheckBox>(editor, "chkFromDynamic"), true);
                Tab(editor, "tabActions");
                Set(Get<CheckBox>(editor, "chkMoveTo"), true);
                PickFolder(host, "Deleted Items");
                Press(editor, "btnMoveFolder");
                // The save raises a custom prompt, which is confirmed with OK.
                host.When<DlgCustomPrompt>(prompt => prompt.BeginInvoke(new System.Action(() => Press(prompt, "btnOK"))));
                Press(editor, "btnAddUpdate");
                Assert.False(editor.Visible);

                Select(host, "Project Falcon");
                // Using the favourite on another message opens a visible editor filled with that
                // message's sender.
                ClickMenuEntry(host, "rbmFavorites", "File newsletters to Deleted Items");
                var copy = System.Windows.Forms.Application.OpenForms.OfType<DlgRuleProperties>().Single(f => f.Visible);
                Assert.Equal("anna.berg@example.com", Get<ListView>(copy, "lstFrom").Items[0].Text);
                using (Entities db = host.Db())
                {
                    Rule favourite = db.Rules.Single(r => r.RuleName == "File newsletters to Deleted Items");
                    Assert.True(favourite.Favorite);
                    // The copy is stored under the favourite's name with " copy" appended, is not
                    // itself a favourite, and keeps the dynamic From flag and the destination
                    // folder.
                    var tw = Saved(db, "File newsletters to Deleted Items copy", out Rule rule);
                    Assert.False(rule.Favorite);
                    Assert.True(tw.condition.FromAddressDynamic);
                    Assert.EndsWith("\\Deleted Items", tw.action.MoveFolderPath);
                }
            }
        }
    }
}
