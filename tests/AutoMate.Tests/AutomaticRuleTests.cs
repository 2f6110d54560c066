/*
 * Integration tests run the add-in inside an Outlook host and check what its automatic rules do.
 * Each test writes rules into the add-in's database with TestRules.Add, then sets off the Outlook
 * event that the rule type reacts to: delivering a sample message, sending, replying, forwarding
 * or moving an item. It then pumps the host for a fixed time so the add-in's timers and handlers
 * can run, and asserts on folders, categories, flags, BCC or open forms. TestRules supplies the
 * helpers: creating rules, copying a folder's EntryID and StoreID into conditions and actions,
 * finding messages, delivering an edited .eml, composing and answering message boxes. Rules are
 * always written before the event they must see, and each host is disposed when its test ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace AutoMate.Tests
{
    /// <summary>
    /// Rules written into the add-in's database as the rule editor saves them, and the messages
    /// of a host's store they act on.
    /// </summary>
    internal static class TestRules
    {
        /// <summary>
        /// The rule is saved before AddDependancies so that rule.RuleID holds the stored key the
        /// condition and action rows are tied to. The callback then fills those rows, and the
        /// second save stores its values. The returned ID lets a test attach more rows, such as
        /// phrases. With no name given, type 4 becomes "Rule type 4".
        /// </summary>
        public static int Add(AddinHost host, int type, Action<DataModel.Condition, DataModel.Action> set, string name = null)
        {
            using (var db = host.Db())
            {
                var rule = new DataModel.Rule(true) { RuleName = name ?? "Rule type " + type, RuleType = type };
                db.Rules.Add(rule);
                db.SaveChanges();
                var tw = DataModel.Rule.AddDependancies(db, rule.RuleID);
                set(tw.condition, tw.action);
                db.SaveChanges();
                return rule.RuleID;
            }
        }

        /// <summary>
        /// A folder is identified by its EntryID and StoreID together, so both are copied.
        /// </summary>
        public static void Source(this DataModel.Condition c, MAPIFolder folder)
        {
            c.SrcEntryID = folder.EntryID;
            c.SrcStoreID = folder.StoreID;
        }

        /// <summary>
        /// Setting MoveAction as well as the target pair turns the move on; the target IDs alone do
        /// not.
        /// </summary>
        public static void MoveTo(this DataModel.Action a, MAPIFolder folder)
        {
            a.MoveAction = true;
            a.EntryIDMove = folder.EntryID;
            a.StoreIDMove = folder.StoreID;
        }

        public static MAPIFolder Folder(this AddinHost host, OlDefaultFolders kind) => host.App.Session.GetDefaultFolder(kind);

        /// <summary>
        /// Only MailItem entries are searched, and Contains is a case-sensitive ordinal match. The
        /// first hit is returned, or null when no subject matches.
        /// </summary>
        public static MailItem Find(this MAPIFolder folder, string subject) =>
            folder.Items.Cast<object>().OfType<MailItem>().FirstOrDefault(m => m.Subject.Contains(subject));

        /// <summary>Delivers a copy of a sample message with another subject.</summary>
        public static void Deliver(this AddinHost host, string sample, string subject)
        {
            // Single needs exactly one file in the Sample folder ending in the sample word plus
            // .eml, so a second match fails the test.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample");
            string text = File.ReadAllText(Directory.GetFiles(dir, "*" + sample + ".eml").Single());
            // Adding 10, the length of "\nSubject: ", puts at on the first character of the old
            // subject. For example, a match at 120 gives 130, and the text from 130 up to the next
            // newline is replaced, so the line break stays.
            int at = text.IndexOf("\nSubject: ", StringComparison.Ordinal) + 10;
            text = text.Substring(0, at) + subject + text.Substring(text.IndexOf('\n', at));
            // Every delivery overwrites the same deliver.eml, so deliveries go one at a time.
            string file = Path.Combine(host.DataDir, "deliver.eml");
            // A fresh GUID put in front of each Message-ID gives every delivered copy its own ID,
            // even when one sample is delivered more than once.
            File.WriteAllText(file, text.Replace("Message-ID: <", "Message-ID: <" + Guid.NewGuid().ToString("N")));
            host.App.Deliver(file);
        }

        /// <summary>A new message as the user writes it in an inspector.</summary>
        public static MailItem Compose(this AddinHost host, string to, string subject)
        {
            // Display opens the message in an inspector like a user would, and the short pump lets
            // the add-in see that inspector before the caller sends.
            MailItem mail = host.App.CreateItem(OlItemType.olMailItem);
            mail.To = to;
            mail.Subject = subject;
            mail.Body = "Hello";
            mail.Display();
            host.Pump(300);
            return mail;
        }

        /// <summary>Answers the next message box with the given button; its caption is recorded in
        /// Messages.</summary>
        public static void Press(this AddinHost host, string button) =>
            host.When<Form>(f => f.GetType().FullName.Contains("MessageBox"), f =>
            {
                // The caption is recorded before the click, so Messages holds one "caption |
                // button" entry for each box that was answered. Single throws when no button, or
                // more than one, has that exact text.
                host.Messages.Add(f.Text + " | " + button);
                f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
    }

    /// <summary>
    /// One test a job Outlook's events start: the rules run from the add-in as the host starts
    /// it, after the add-in's timers (ScanDelay one second) have run.
    /// </summary>
    public class AutomaticRuleTests
    {
        /// <summary>
        /// ScanDelay is set to 1 so the add-in's delayed scan starts about a second after the host,
        /// well inside the tests' pumps.
        /// </summary>
        static AddinHost Start()
        {
            var host = new AddinHost();
            host.Addin.Options.ScanDelay = 1;
            return host;
        }

        // Throttled, a pass runs the rule count divided by the level, and at least one rule.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MailDeliveredToTheInboxIsFiledFlaggedAndCategorisedByItsRule(bool throttle)
        {
            using (var host = Start())
            {
                // With throttling on and level 4, one rule gives 1 / 4 = 0 rules per pass, which
                // is raised to the minimum of one, so the invoice rule still runs.
                host.Addin.Options.ThrottleEnable = throttle;
                host.Addin.Options.ThrottleLevel = 4;
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                TestRules.Add(host, 0, (c, a) =>
                {
                    c.FromAddress = "billing@acme-hosting.example";
                    c.Source(host.Inbox);
                    a.MoveTo(invoices);
                    a.FlagStatusActionEnable = true;
                    // The assertion below expects this action value to leave the message at
                    // olFlagMarked.
                    a.FlagStatusAction = 2;
                    a.ModifyCategoryEnable = true;
                    a.ModifyCategory = "Invoices";
                    a.ModifyCategoryType = 1;
                });

                host.Deliver("invoice", "Invoice INV-2024-0211 for April");
                // The newsletter comes from another sender, so it must stay in the Inbox, which
                // shows the rule matches by sender and not by folder alone.
                host.Deliver("newsletter", "Contoso Weekly #113");
                host.Pump(4000);

                MailItem april = invoices.Find("April");
                Assert.NotNull(april);
                // Equal needs the category list to be exactly "Invoices", with nothing added.
                Assert.Equal("Invoices", april.Categories);
                Assert.Equal(OlFlagStatus.olFlagMarked, april.FlagStatus);
                Assert.NotNull(host.Inbox.Find("#113"));
            }
        }

        [Fact]
        public void WithEnhancedProcessingTheReceiveAndSendRulesRunOnTheirFolders()
        {
            using (var host = Start())
            {
                host.Addin.Options.EnhancedRuleProcessing = true;
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                MAPIFolder sent = host.Folder(OlDefaultFolders.olFolderSentMail);
                // Received-mail rule of type 0: the invoice must end up in Invoices, and the check
                // here is the move alone.
                TestRules.Add(host, 0, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; c.Source(host.Inbox); a.MoveTo(invoices); });
                // A phrase rule is tried for every sender; the newest mail, whose sender has none
                // of its phrases, does not end the pass before the invoice.
                int prizes = TestRules.Add(host, 0, (c, a) => { c.FromAddress = "ph:lucky-prizes"; c.Source(host.Inbox); a.FlagStatusActionEnable = true; a.FlagStatusAction = 2; });
                using (var db = host.Db())
                {
                    db.RuleToPhrases.Add(new DataModel.RuleToPhrase { RuleID = prizes, Phrase = "lucky-prizes" });
                    db.SaveChanges();
                }
                // A type 1 rule with the Sent folder as its source: only the sent question should
                // get "Billing".
                TestRules.Add(host, 1, (c, a) =>
                {
                    c.ToAddress = "billing@acme-hosting.example";
                    c.Source(sent);
                    a.ModifyCategoryEnable = true;
                    a.ModifyCategory = "Billing";
                    a.ModifyCategoryType = 1;
                });

                host.Deliver("invoice", "Invoice INV-2024-0211 for April");
                host.Deliver("newsletter", "Contoso Weekly #113");
                // Pumping between the deliveries and the send lets the receive pass finish before
                // the send rule is set off.
                host.Pump(3000);
                host.Compose("billing@acme-hosting.example", "Question about INV-2024-0211").Send();
                host.Pump(3000);

                Assert.NotNull(invoices.Find("April"));
                Assert.Equal("Billing", sent.Find("Question").Categories);
                // No received message may carry a category, so neither the send rule nor the
                // phrase rule may touch the Inbox. The subject is the failure message.
                Assert.All(host.Inbox.Items.Cast<MailItem>(), m => Assert.True(string.IsNullOrEmpty(m.Categories), m.Subject));
            }
        }

        [Fact]
        public void SentMailIsProcessedByTheSendRuleOfItsRecipient()
        {
            using (var host = Start())
            {
                MAPIFolder sent = host.Folder(OlDefaultFolders.olFolderSentMail);
                TestRules.Add(host, 1, (c, a) =>
                {
                    c.ToAddress = "billing@acme-hosting.example";
                    c.Source(sent);
                    a.ModifyCategoryEnable = true;
                    a.ModifyCategory = "Billing";
                    a.ModifyCategoryType = 1;
                });

                host.Compose("billing@acme-hosting.example", "Question about INV-2024-0117").Send();
                // This second send goes to another recipient and must stay without a category.
                host.Compose("tom.reed@example.com", "Lunch on Friday").Send();
                host.Pump(3000);

                Assert.Equal("Billing", sent.Find("Question").Categories);
                Assert.True(string.IsNullOrEmpty(sent.Find("Lunch").Categories));
            }
        }

        [Fact]
        public void TheConfirmPromptCanCancelTheSendAndAutoBccCopiesTheArchive()
        {
            using (var host = Start())
            {
                MAPIFolder sent = host.Folder(OlDefaultFolders.olFolderSentMail);
                // The prompt rule has no source folder and matches on recipient alone. The
                // auto-BCC rule below has no condition at all, so it applies to every send.
                TestRules.Add(host, 1, (c, a) => { c.ToAddress = "anna.berg@example.com"; a.PromptEnable = true; a.PromptText = "Send this to Anna?"; });
                TestRules.Add(host, 1, (c, a) => { a.AutoBccEnable = true; a.AutoBccAddress = "archive@example.com"; });

                // The "No" answer is registered before Send, so the confirmation box is answered
                // as soon as it appears.
                host.Press("No");
                MailItem held = host.Compose("anna.berg@example.com", "Falcon test report");
                held.Send();
                host.Pump();
                Assert.Equal(new[] { "Auto-Mate: Confirmation | No" }, host.Messages);
                // Answering No cancels the send, so the message never reaches Sent Items.
                Assert.Null(sent.Find("Falcon test report"));

                host.Compose("tom.reed@example.com", "Lunch on Friday").Send();
                host.Pump();
                // Still one entry: the message to the other recipient raised no prompt.
                Assert.Single(host.Messages);

                MailItem lunch = sent.Find("Lunch");
                // The send that went through carries the archive address as BCC.
                Assert.Equal("archive@example.com", lunch.BCC);
            }
        }

        [Fact]
        public void ReplyingAndForwardingFileTheOriginalMessage()
        {
            using (var host = Start())
            {
                MAPIFolder replied = host.Inbox.Folders.Add("Replied");
                MAPIFolder forwarded = host.Inbox.Folders.Add("Forwarded");
                // Type 3 reacts to a reply and type 4 to a forward. Each moves the original
                // message, not the new reply or forward.
                TestRules.Add(host, 3, (c, a) => { c.FromAddress = "anna.berg@example.com"; c.Source(host.Inbox); a.MoveTo(replied); });
                TestRules.Add(host, 4, (c, a) => { c.ToAddress = "abuse@example.com"; c.Source(host.Inbox); a.MoveTo(forwarded); });

                MailItem falcon = host.Inbox.Find("Falcon");
                // The original is selected in the explorer, and the host pumped, before Reply, as
                // a user would reply from the message list.
                host.Explorer.Select(falcon);
                host.Pump();
                MailItem reply = falcon.Reply();
                reply.Body = "Thursday at 10 is fine.";
                reply.Send();
                host.Pump(1000);

                MailItem prize = host.Inbox.Find("Congratulations");
                host.Explorer.Select(prize);
                host.Pump();
                MailItem forward = prize.Forward();
                forward.To = "abuse@example.com";
                forward.Send();
                host.Pump(1000);

                Assert.NotNull(replied.Find("Falcon"));
                Assert.NotNull(forwarded.Find("Congratulations"));
                // After both originals have been moved out, the Inbox must hold exactly two items.
                Assert.Equal(2, host.Inbox.Items.Count);
            }
        }

        [Fact]
        public void NewMailFilesNothingByAForwardRule()
        {
            using (var host = Start())
            {
                MAPIFolder forwarded = host.Inbox.Folders.Add("Forwarded");
                // A forward rule with no address condition; nothing in this test forwards, so it
                // must file nothing.
                TestRules.Add(host, 4, (c, a) => { c.Source(host.Inbox); a.MoveTo(forwarded); });

                host.Compose("tom.reed@example.com", "Lunch on Friday").Send();
                MailItem falcon = host.Inbox.Find("Falcon");
                host.Explorer.Select(falcon);
                host.Pump();
                falcon.Reply().Send();
                host.Compose("tom.reed@example.com", "Lunch on Saturday").Send();
                host.Pump(1000);

                Assert.Equal(0, forwarded.Items.Count);
                // The host's log must not show that ProcessItemAdd ran for any of these new or
                // sent items.
                Assert.DoesNotContain("ProcessItemAdd", TimedJobTests.Log(host));
            }
        }

        // With enhanced rule processing the folder's rules are found by the sender (processOnAddRules).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MessageMovedIntoAWatchedFolderIsProcessedByItsRule(bool enhanced)
        {
            using (var host = Start())
            {
                host.Addin.Options.EnhancedRuleProcessing = enhanced;
                MAPIFolder watched = host.Inbox.Folders.Add("Watched");
                // A folder rule that has lost its condition row is passed over.
                using (var db = host.Db())
                {
                    // This rule is added without AddDependancies, so it has no condition or action
                    // rows, and folder processing has to skip it without failing.
                    db.Rules.Add(new DataModel.Rule(true) { RuleName = "No condition", RuleType = 6 });
                    db.SaveChanges();
                }
                TestRules.Add(host, 6, (c, a) =>
                {
                    c.FromAddress = "newsletter@contoso-weekly.example";
                    c.Source(watched);
                    // The rule stores the folder's path as the add-in itself computes it, next to
                    // the folder's IDs.
                    c.SourceFolderPath = host.Addin.GetFolderPath(watched);
                    a.ModifyCategoryEnable = true;
                    a.ModifyCategory = "Seen";
                    a.ModifyCategoryType = 1;
                });
                // The folder rules are reloaded after both rules are written, so the watched
                // folder is known before the move.
                host.Addin.updateFolderRules();

                host.Inbox.Find("Contoso").Move(watched);
                // The long pump gives the folder watch time to run after the move.
                host.Pump(12500);

                Assert.Equal("Seen", watched.Find("Contoso").Categories);
            }
        }

        [Fact]
        public void AlertsShowTheDesktopAlertAndTheAlertWindowAndTheClickOpensTheMessage()
        {
            using (var host = Start())
            {
                TestRules.Add(host, 0, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.AlertAction = true; a.AlertType = 0; a.AlertMessage = "Invoice in"; });
                // Two alert rules match the same sender, alert type 0 with one text and type 1
                // with another. The asserts below count two messages in both windows.
                TestRules.Add(host, 0, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.AlertAction = true; a.AlertType = 1; a.AlertMessage = "Pay it"; });

                host.Deliver("invoice", "Invoice INV-2024-0211 for April");
                host.Pump(3000);

                DesktopAlertWindow tray = host.OpenForm<DesktopAlertWindow>();
                Assert.NotNull(tray);
                Assert.Contains("Invoice in", tray.AlertText);
                Assert.Contains("Messages: 2", tray.AlertText);
                DlgAlert window = host.OpenForm<DlgAlert>();
                Assert.NotNull(window);
                Assert.Equal(2, window.AlertCount);

                Label text = tray.Controls.OfType<Label>().Single();
                // OnClick is protected, so it is called through reflection to act like a click on
                // the alert's label. The click then opens the invoice in an inspector.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(text, new object[] { EventArgs.Empty });
                host.Pump();
                Assert.Contains("Invoice", ((MailItem)host.App.ActiveInspector().CurrentItem).Subject);
            }
        }
    }
}
