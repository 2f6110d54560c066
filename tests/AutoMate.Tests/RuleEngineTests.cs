/*
 * Runs the rule engine over a host holding a sample mail store and checks which messages its
 * conditions select and what its actions do. Each test builds a host with Start, stores rules
 * through Rule and executes them through Run, which reloads the rule by id in a fresh database
 * context, runs it over the Inbox and turns the preview list into sorted message keys. Condition
 * tests pass tables of cases to Check, which runs each case as a test run and reports every
 * mismatch in one assertion. Action tests run rules for real and then inspect folders, items,
 * files and database rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Action = DataModel.Action;

namespace AutoMate.Tests
{
    /// <summary>
    /// The conditions and actions RuleEngine applies, run as the add-in runs a rule (a test run
    /// for the conditions, a real run for the actions) over the sample store of a host: the
    /// newsletter ("news"), Anna's message with Tom in Cc ("anna"), the invoice with its
    /// attachment ("invoice") and the prize mail ("prize").
    /// </summary>
    public class RuleEngineTests
    {
        /// <summary>
        /// The four sample keys in the sorted, space-joined form Run returns, so a condition that
        /// excludes no message yields exactly this string.
        /// </summary>
        const string All = "anna invoice news prize";

        /// <summary>
        /// The subject tests are tried in the order shown and the first hit wins; a subject that
        /// matches none comes back whole, so an unexpected message shows up in a failure message
        /// under its full subject.
        /// </summary>
        static string Key(string subject) =>
            subject.Contains("Contoso") ? "news" : subject.Contains("Falcon") ? "anna" : subject.Contains("Invoice") ? "invoice"
            : subject.Contains("Congratulations") ? "prize" : subject;

        /// <summary>Anna's message is read and of high importance, the prize mail is flagged and
        /// the newsletter has the category News.</summary>
        /// <summary>The value the rule editor stores for an entry of one of its lists.</summary>
        static int Listed(string list, string entry) => Util.GetDataList(list).Cast<CBWrapper>().Single(w => w.txt == entry).val;

        /// <summary>
        /// The expected results of later tests rest on this setup: "read" and high importance
        /// select only anna, the flag cases split on prize, and the no-category case leaves out
        /// only the newsletter. Each item is saved after its changes so the engine sees them when
        /// it reads the store.
        /// </summary>
        static AddinHost Start()
        {
            // A new host per test, so rules, folders and counters from one test never reach
            // another.
            var host = new AddinHost();
            MailItem anna = host.Inbox.Find("Falcon");
            anna.Importance = OlImportance.olImportanceHigh;
            anna.UnRead = false;
            anna.Save();
            MailItem prize = host.Inbox.Find("Congratulations");
            prize.FlagStatus = OlFlagStatus.olFlagMarked;
            prize.Save();
            MailItem news = host.Inbox.Find("Contoso");
            news.Categories = "News";
            news.Save();
            return host;
        }

        /// <summary>
        /// The condition's source is set to the Inbox before the caller's settings are applied.
        /// HasExceptions is then written in a separate context by reloading the stored rule by id.
        /// Check passes true for its tables of except-if cases.
        /// </summary>
        static int Rule(AddinHost host, Action<Condition, Action> set, bool exceptions = false)
        {
            int id = TestRules.Add(host, 0, (c, a) => { c.Source(host.Inbox); set(c, a); });
            using (Entities db = host.Db())
            {
                db.Rules.Single(r => r.RuleID == id).HasExceptions = exceptions;
                db.SaveChanges();
            }
            return id;
        }

        /// <summary>Runs the rule over the Inbox as the add-in does; the keys of the messages a
        /// test run lists.</summary>
        static string Run(AddinHost host, int id, bool preview, out RuleEngine engine)
        {
            using (Entities db = host.Db())
            {
                engine = new RuleEngine(db) { ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox };
                // With preview true the engine only lists matches in PreviewItems; with false it
                // applies the rule's actions to each match.
                bool ok = engine.Execute(db.Rules.Single(r => r.RuleID == id), preview);
                // Changes are saved before the result is checked, so rows the engine touched in
                // this context persist even when Execute fails, as the out-of-sync mark in the
                // error test relies on.
                db.SaveChanges();
                // A failure returns "failed: " plus the engine's error, so it never equals a key
                // list and Check shows the error text in its report.
                if (!ok) return "failed: " + engine.LastError;
                // Sorting makes the order of matches irrelevant, and duplicates stay: two invoices
                // give "invoice invoice".
                return string.Join(" ", engine.PreviewItems.Cast<PreviewItem>().Select(p => Key(p.Subject)).OrderBy(k => k));
            }
        }

        /// <summary>
        /// A test run of a rule that has only a condition; the action passed to Rule is left
        /// untouched.
        /// </summary>
        static string Matches(AddinHost host, Action<Condition> set, bool exceptions = false) =>
            Run(host, Rule(host, (c, a) => set(c), exceptions), true, out _);

        /// <summary>
        /// Each case creates its own rule, so rules pile up in the database, but every run targets
        /// only the id it just created.
        /// </summary>
        static void Check(AddinHost host, IEnumerable<(string Case, Action<Condition> Set, string Expected)> cases, bool exceptions = false)
        {
            // All cases run before the assertion, so one failure still reports every other
            // mismatch, one per line as "case: expected [...], got [...]".
            var wrong = cases.Select(k => (k.Case, k.Expected, Actual: Matches(host, k.Set, exceptions)))
                .Where(r => r.Actual != r.Expected).Select(r => r.Case + ": expected [" + r.Expected + "], got [" + r.Actual + "]").ToList();
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
        }

        [Fact]
        public void AddressConditionsSelectTheSendersAndRecipientsTheyName()
        {
            // The sender and recipient cases: several addresses joined by ';', a display name, an
            // address list named after the "li:" prefix, and sender and recipient types.
            using (AddinHost host = Start())
            {
                using (Entities db = host.Db())
                {
                    // The list is saved first so its generated AddressListID is known when the
                    // entry is added.
                    AddressList list = db.AddressLists.Add(new AddressList { ListName = "Suppliers" });
                    db.SaveChanges();
                    db.AddressListEntries.Add(new AddressListEntry { AddressListID = list.AddressListID, Address = "billing@acme-hosting.example" });
                    db.SaveChanges();
                }
                // The address book holds Anna's address as she typed it.
                ContactItem anna = host.App.CreateItem(OlItemType.olContactItem);
                // The contact's address differs in letter case from the sender's, yet the "except
                // in the address book" case expects anna left out, so that check matches addresses
                // regardless of case.
                anna.Email1Address = "Anna.Berg@Example.com";
                anna.Save();
                // FromType 2 selects all four samples and FromType 1 none. Every sample goes to
                // the address of the "to address" case, so it matches all four while another
                // recipient matches none.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("no condition", c => { }, All),
                    ("from address", c => c.FromAddress = "anna.berg@example.com", "anna"),
                    ("from any of two", c => c.FromAddress = "anna.berg@example.com;winner@lucky-prizes.example", "anna prize"),
                    ("from name", c => c.FromAddress = "Prize Center", "prize"),
                    ("from address list", c => c.FromAddress = "li:Suppliers", "invoice"),
                    ("from internet senders", c => c.FromType = 2, All),
                    ("from Exchange senders", c => c.FromType = 1, ""),
                    ("to me", c => c.ToType = 1, All),
                    ("to address", c => c.ToAddress = "pat.taylor@example.com", All),
                    ("to someone else", c => c.ToAddress = "tom.reed@example.com", ""),
                    ("cc address", c => c.CcAddress = "tom.reed@example.com", "anna"),
                });
                // The same kind of table with HasExceptions set, so each except-if field removes
                // the messages it names from the full set.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("except from", c => { c.ExceptIfFromEnable = true; c.ExceptIfFrom = "winner@lucky-prizes.example"; }, "anna invoice news"),
                    ("except cc", c => { c.ExceptIfCcEnable = true; c.ExceptIfCc = "tom.reed@example.com"; }, "invoice news prize"),
                    ("except in the address book", c => c.ExceptIfInAddressbook = true, "invoice news prize"),
                }, exceptions: true);
            }
        }

        [Fact]
        public void TextConditionsMatchByTheirClause()
        {
            using (AddinHost host = Start())
            {
                // The clause numbers, as the case names give them: 0 all words, 1 any word, 2
                // none, 3 is empty, 4 regular expression for subject and body. The header case
                // uses 3 with a pattern, and for categories 1 matches a named category while 3
                // selects messages without one. No sample has an empty subject or body, so both
                // is-empty cases expect no match whether text is typed or not. The quotes in the
                // body case make the two words count as one phrase.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("subject has all words", c => { c.Subject = "invoice march"; c.SubjectClause = 0; }, "invoice"),
                    ("subject has any word", c => { c.Subject = "falcon invoice"; c.SubjectClause = 1; }, "anna invoice"),
                    ("subject has none", c => { c.Subject = "falcon invoice"; c.SubjectClause = 2; }, "news prize"),
                    ("subject is empty", c => { c.Subject = "x"; c.SubjectClause = 3; }, ""),
                    ("subject is empty, no text typed", c => c.SubjectClause = 3, ""),
                    ("subject regex", c => { c.Subject = @"^invoice inv-\d{4}-\d{4}"; c.SubjectClause = 4; }, "invoice"),
                    ("body has a quoted phrase", c => { c.Message = "\"test report\""; c.MessageClause = 0; }, "anna"),
                    ("body has none", c => { c.Message = "Pat customer"; c.MessageClause = 2; }, "prize"),
                    ("body regex", c => { c.Message = @"\d+\.\d\d EUR"; c.MessageClause = 4; }, "invoice"),
                    ("body is empty, no text typed", c => c.MessageClause = 3, ""),
                    ("header regex", c => { c.Header = "^List-Unsubscribe:"; c.HeaderClause = 3; }, "news"),
                    ("category", c => { c.Category = "News"; c.CategoryClause = 1; }, "news"),
                    ("no category", c => c.CategoryClause = 3, "anna invoice prize"),
                });
                // The body exception with clause 1 removes both anna and the newsletter, as both
                // bodies contain the word.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("except subject", c => { c.ExceptIfSubjectEnable = true; c.ExceptIfSubject = "falcon"; c.ExceptSubjectClause = 1; }, "invoice news prize"),
                    ("except body", c => { c.ExceptIfMessageEnable = true; c.ExceptIfMessage = "Pat"; c.ExceptMessageClause = 1; }, "invoice prize"),
                    ("except category", c => { c.ExceptIfCategoryEnable = true; c.ExceptIfCategory = "News"; }, "anna invoice prize"),
                }, exceptions: true);
            }
        }

        [Fact]
        public void PropertyConditionsMatchTheMessagesThatHaveThem()
        {
            using (AddinHost host = Start())
            {
                // The sample files are read from the Sample folder beside the test assembly, and
                // Single requires exactly one file ending in invoice.eml.
                string old = File.ReadAllText(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample"), "*invoice.eml").Single());
                string file = Path.Combine(host.DataDir, "old.eml");
                // The copy gets a received-time header of its own and a changed text, so it
                // arrives as a second invoice with an earlier received time. That is why "invoice"
                // appears twice in most expectations and only once, for the copy, in "older than a
                // week".
                File.WriteAllText(file, "X-Store-Received: 2024-03-05T06:00:00.000Z\r\n" + old.Replace("for March", "for February"));
                // Delivering puts the copy into the Inbox next to the four samples.
                host.App.Deliver(file);
                // Outlook's Accounts collection starts at 1, so this is the first account; every
                // message arrived through it.
                string account = host.App.Session.Accounts[1].DisplayName;
                // Listed looks up the value the rule editor stores for a label, so these cases do
                // not hard-code those numbers. Importance, read state and flags come from Start,
                // and only the two invoices carry attachments.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("arrived through the account", c => c.AccountName = account, "anna invoice invoice news prize"),
                    ("through another account", c => c.AccountName = "someone@else.example", ""),
                    ("high importance", c => c.Importance = Listed("Importance", "High"), "anna"),
                    ("read", c => c.Status = 1, "anna"),
                    ("unread", c => c.Status = 0, "invoice invoice news prize"),
                    ("any flag set", c => c.FlagStatus = Listed("FlagStatus", "Any Set"), "prize"),
                    ("no flag set", c => c.FlagStatus = Listed("FlagStatus", "None Set"), "anna invoice invoice news"),
                    ("with attachments", c => c.AttachmentStatus = Listed("Attachments", "1 or more"), "invoice invoice"),
                    ("without attachments", c => c.AttachmentStatus = Listed("Attachments", "None"), "anna news prize"),
                    ("larger than 1 KB", c => { c.MessageSizeEnable = true; c.MessageSizeLeast = 1; }, ""),
                    ("older than a week", c => c.MsgAgeID = 7, "invoice"),
                    ("newer than a week", c => c.MsgAgeNewerID = 7, All),
                    ("mail messages", c => { c.MessageTypes = (int)MessageTypeFilterEnum.MessageType; c.MessageTypeIds = "1"; }, "anna invoice invoice news prize"),
                    ("appointments", c => { c.MessageTypes = (int)MessageTypeFilterEnum.MessageType; c.MessageTypeIds = "2"; }, ""),
                    ("any condition, no counter condition", c => { c.PropertyMatchType = 1; c.Importance = Listed("Importance", "High"); }, "anna"),
                });
                // Matching any condition, the rule runs when one of its counter conditions holds
                // (counter 1 is 0) and not when none does.
                foreach (var (value, expected) in new[] { (0, "anna"), (3, "") })
                {
                    // A fresh rule per iteration that matches any condition, with high importance
                    // set. Its counter row is edited below before the run reads it.
                    int id = Rule(host, (c, a) => { c.PropertyMatchType = 1; c.Importance = Listed("Importance", "High"); });
                    using (Entities db = host.Db())
                    {
                        // Single: the rule has exactly one counter row.
                        RuleCounter counter = db.RuleCounters.Single(r => r.RuleID == id);
                        counter.Cntr1Operator = 1;
                        // The second iteration's empty result shows that counter 2 compared with 5
                        // does not make the rule run on its own.
                        counter.Cntr1MatchValue = value;
                        counter.Cntr2Operator = 1;
                        counter.Cntr2MatchValue = 5;
                        db.SaveChanges();
                    }
                    Assert.Equal(expected, Run(host, id, true, out _));
                }
                // The property exceptions: high importance removes anna, the flag removes prize,
                // and read state removes anna again.
                Check(host, new (string, Action<Condition>, string)[]
                {
                    ("except high importance", c => { c.ExceptIfImportanceEnable = true; c.ExceptIfImportance = 2; }, "invoice invoice news prize"),
                    ("except flagged", c => { c.ExceptIfFlagStatusEnable = true; c.ExceptIfFlagStatus = 2; }, "anna invoice invoice news"),
                    ("except read", c => { c.ExceptIfStatus = true; c.ExceptStatus = 1; }, "invoice invoice news prize"),
                }, exceptions: true);
            }
        }

        [Fact]
        public void PropertyActionsChangeEachMatchedMessage()
        {
            using (AddinHost host = Start())
            {
                // Each rule matches exactly one sample by its sender, so each assertion below
                // traces back to a single action.
                int flag = Rule(host, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.FlagStatusActionEnable = true; a.FlagStatusAction = 2; });
                // Anna's message has no category before this rule, so type 1 leaves exactly
                // "Falcon". The newsletter had News, and type 4 leaves only "Read later", so type
                // 4 replaces the existing categories.
                int category = Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com"; a.ModifyCategoryEnable = true; a.ModifyCategory = "Falcon"; a.ModifyCategoryType = 1; });
                int replace = Rule(host, (c, a) => { c.FromAddress = "newsletter@contoso-weekly.example"; a.ModifyCategoryEnable = true; a.ModifyCategory = "Read later"; a.ModifyCategoryType = 4; });
                // One rule sets three actions. <SUBJECT> brings the original subject in after the
                // prefix, and the assertion below checks only the prefix.
                int importance = Rule(host, (c, a) => { c.FromAddress = "winner@lucky-prizes.example"; a.ImportanceActionEnable = true; a.ImportanceAction = (int)OlImportance.olImportanceLow; a.StatusActionEnable = true; a.StatusAction = 1; a.ModifySubjectEnable = true; a.ModifySubject = "[SPAM] <SUBJECT>"; });
                using (Entities db = host.Db())
                {
                    // The counter action and its enabling flag are set on the stored rows after
                    // Rule has saved them. With them, flagging the one invoice is expected to
                    // leave counter 1 of counters row 1 at 1.
                    db.RuleCounters.Single(r => r.RuleID == flag).Cntr1Action = 1;
                    db.Actions.Single(a => a.RuleID == flag).ModifyCountersEnable = true;
                    db.SaveChanges();
                }
                // Real runs, one rule at a time in the order listed; their return values are not
                // checked, only the resulting state.
                foreach (int id in new[] { flag, category, replace, importance })
                    Run(host, id, false, out _);

                MailItem invoice = host.Inbox.Find("Invoice");
                Assert.Equal(OlFlagStatus.olFlagMarked, invoice.FlagStatus);
                Assert.Equal("Falcon", host.Inbox.Find("Falcon").Categories);
                Assert.Equal("Read later", host.Inbox.Find("Contoso").Categories);
                MailItem prize = host.Inbox.Find("Congratulations");
                Assert.Equal(OlImportance.olImportanceLow, prize.Importance);
                Assert.False(prize.UnRead);
                Assert.StartsWith("[SPAM] ", prize.Subject);
                using (Entities db = host.Db())
                    Assert.Equal(1, db.Counters.Single(c => c.CountersID == 1).Counter1);
            }
        }

        [Fact]
        public void MoveCopyAndDeleteFileTheMessageIntoItsFolders()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder clients = host.Inbox.Folders.Add("Clients");
                MAPIFolder archive = host.Inbox.Folders.Add("Archive");
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                int extract;
                using (Entities db = host.Db())
                {
                    // The extract template takes the text that follows "Invoice " at its first
                    // occurrence, which becomes the invoice number used as a folder name below.
                    TextExtract t = db.TextExtracts.Add(new TextExtract { ExtractName = "Invoice number", TargetField = 0, SearchText = "Invoice ", Occurrence = 1 });
                    db.SaveChanges();
                    extract = t.TextExtractID;
                    // Counter 1 is set to 7 so the extracted folder name ends in "_7", as the
                    // assertion expects.
                    db.Counters.Single(c => c.CountersID == 1).Counter1 = 7;
                    db.SaveChanges();
                }
                // By sender name, then a second level by year and month.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com"; a.MoveTo(clients); a.MoveFolderCreateMode = 1; a.MoveFolderCreateModeL2 = 5; }), false, out _);
                // A copy, not a move: the newsletter is expected both in Archive and still in the
                // Inbox.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "newsletter@contoso-weekly.example"; a.CopyAction = true; a.EntryIDCopy = archive.EntryID; a.StoreIDCopy = archive.StoreID; }), false, out _);
                // By the text the extract template finds in the subject.
                Run(host, Rule(host, (c, a) =>
                {
                    c.FromAddress = "billing@acme-hosting.example";
                    a.MoveTo(invoices);
                    // Then an underscore and counter 1, as the folder options list them.
                    a.MoveFolderCreateMode = 0x22 | 0xB00000 | 0x1200;
                    a.ExtractTextEnable = true;
                    a.ExtractTextID = extract;
                }), false, out _);
                // Delete type 1 sends the prize mail to Deleted Items, where it is looked up
                // below.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "winner@lucky-prizes.example"; a.DeleteAction = true; a.DeleteType = 1; }), false, out _);

                // The first level is the sender's display name, and the second is the current year
                // and month in yyyy-MM form.
                MAPIFolder annas = clients.Folders["Anna Berg"];
                Assert.NotNull(annas.Folders[DateTime.Now.ToString("yyyy-MM")].Items.Cast<MailItem>().Single(m => m.Subject.Contains("Falcon")));
                Assert.NotNull(archive.Find("Contoso"));
                Assert.NotNull(host.Inbox.Find("Contoso"));
                Assert.NotNull(invoices.Folders["INV-2024-0117_7"].Items.Cast<MailItem>().Single());
                Assert.NotNull(host.Folder(OlDefaultFolders.olFolderDeletedItems).Find("Congratulations"));
                // Only the copied newsletter remains in the Inbox, since the other three messages
                // were moved or deleted.
                Assert.Equal(1, host.Inbox.Items.Count);

                // The editor shows the same levels as the names the engine gives the folders.
                using (var options = new DlgFolderOptions { FolderCreateMode = 1, FolderCreateModeL2 = 5 })
                {
                    // InitFields runs before BuildFolderName; with level-1 mode 1 the editor names
                    // that level "From Address".
                    options.InitFields();
                    options.BuildFolderName();
                    Assert.Equal("From Address", options.FolderNameL1);
                }
            }
        }

        [Fact]
        public void RuleEventOfAMovedMessageNamesTheFolderItCameFrom()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                Run(host, Rule(host, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.MoveTo(invoices); }), false, out _);
                using (Entities db = host.Db())
                {
                    // Single: moving the one invoice records exactly one rule event.
                    RuleEvent e = db.RuleEvents.Single();
                    // Folder paths are backslash-separated and end in the Inbox and in its
                    // Invoices subfolder.
                    Assert.EndsWith("\\Inbox", e.SourceFolderPath);
                    Assert.EndsWith("\\Inbox\\Invoices", e.MoveToFolderPath);
                }
            }
        }

        [Fact]
        public void RunProgramActionPassesTheSendersAfterTheUsersArguments()
        {
            using (AddinHost host = Start())
            {
                string script = Path.Combine(host.DataDir, "args.sh"), output = Path.Combine(host.DataDir, "args.txt");
                // The script writes each argument it receives on its own line to the output file,
                // so the file lists the arguments in order.
                File.WriteAllText(script, "printf '%s\\n' \"$@\" > " + output + "\n");
                Run(host, Rule(host, (c, a) =>
                {
                    c.FromAddress = "billing@acme-hosting.example";
                    a.RunProgramEnable = true;
                    a.RunProgramName = "/bin/sh";
                    // The user's arguments are the script path and a marker word. The engine
                    // appends the sender addresses after them, each followed by the separator,
                    // which is why the expected last line ends in ';'.
                    a.RunProgramArgs = script + " falcon-hit";
                    a.RunProgramAddAddresses = true;
                    a.RunProgramEmailSep = ";";
                }), false, out _);
                // The program runs apart from the engine, so the test polls up to 50 times at 100
                // ms, about five seconds, for the file. It then waits another 200 ms so the write
                // is complete before the file is read.
                for (int i = 0; i < 50 && !File.Exists(output); i++) System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(200);
                Assert.Equal(new[] { "falcon-hit", "billing@acme-hosting.example;" }, File.ReadAllLines(output));
            }
        }

        [Fact]
        public void ForwardReplyExportAndAttachmentActionsWriteTheirMessagesAndFiles()
        {
            using (AddinHost host = Start())
            {
                string export = Path.Combine(host.DataDir, "export");
                string attachments = Path.Combine(host.DataDir, "attachments");
                Directory.CreateDirectory(export);
                Directory.CreateDirectory(attachments);
                int template;
                using (Entities db = host.Db())
                {
                    // A template of type 0 with both a text and an HTML body; the reply below is
                    // expected to contain the text body.
                    Template t = db.Templates.Add(new Template { TemplateName = "Thanks", TemplateType = 0, Subject = "Thanks", TextBody = "Thank you, we will pay it.", HtmlBody = "<p>Thank you, we will pay it.</p>" });
                    db.SaveChanges();
                    template = t.TemplateID;
                }
                // The forward is found in Sent Items by the original subject and addressed to the
                // forward address.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "winner@lucky-prizes.example"; a.ForwardEnable = true; a.ForwardAddress = "abuse@example.com"; }), false, out _);
                Run(host, Rule(host, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.ReplyActionEnable = true; a.ReplyAction = 1; a.ReplyTemplateID = template; }), false, out _);
                Run(host, Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com"; a.ExportActionEnable = true; a.ExportFolder = export; a.ExportType = 0; }), false, out _);
                Run(host, Rule(host, (c, a) =>
                {
                    c.FromAddress = "billing@acme-hosting.example";
                    a.AttachmentActionEnable = true;
                    a.AttachmentAction = (int)AttachmentActionType.DETACH_RENAME;
                    a.AttachmentFolder = attachments;
                }), false, out _);

                MAPIFolder sent = host.Folder(OlDefaultFolders.olFolderSentMail);
                MailItem forward = sent.Find("Congratulations");
                Assert.Equal("abuse@example.com", forward.To);
                // The reply is matched by recipient address or name, since the To line may show
                // either.
                MailItem reply = sent.Items.Cast<MailItem>().Single(m => m.To.Contains("billing@acme-hosting.example") || m.To.Contains("Acme"));
                Assert.Contains("Thank you, we will pay it.", reply.Body);
                // The export is only expected to produce a file somewhere under the folder whose
                // path contains the subject word.
                Assert.Contains("Falcon", string.Join(" ", Directory.GetFiles(export, "*", SearchOption.AllDirectories)));
                // DETACH_RENAME saves the attachment under its own file name in the folder and
                // removes it from the message, leaving no attachments.
                Assert.Equal("INV-2024-0117.txt", Path.GetFileName(Directory.GetFiles(attachments).Single()));
                Assert.Equal(0, host.Inbox.Find("Invoice").Attachments.Count);
            }
        }

        [Fact]
        public void HtmlMessagesGetTheTemplateReplyAboveTheOriginalAndTheAttachmentNoteInTheirBody()
        {
            using (AddinHost host = Start())
            {
                // Both messages get an HTML body of their own so the reply and the attachment note
                // can be checked against known markup.
                foreach (string subject in new[] { "Falcon", "Invoice" })
                {
                    MailItem item = host.Inbox.Find(subject);
                    item.HTMLBody = "<html><head><title>x</title></head><body><p>Original <b>" + subject + "</b> text</p></body></html>";
                    item.Save();
                }
                int template;
                using (Entities db = host.Db())
                {
                    // [First] in the template is expected to become the sender's first name in the
                    // reply.
                    Template t = db.Templates.Add(new Template { TemplateName = "Noted", TemplateType = 0, Subject = "Noted", TextBody = "Noted.", HtmlBody = "<HTML><BODY><P>Noted, [First].</P></BODY></HTML>" });
                    db.SaveChanges();
                    template = t.TemplateID;
                }
                // With this option on, deleting an attachment leaves a note naming the file in the
                // message body.
                host.Addin.Options.AttachmentRemoveIndicator = true;
                Run(host, Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com"; a.ReplyActionEnable = true; a.ReplyAction = 1; a.ReplyTemplateID = template; }), false, out _);
                Run(host, Rule(host, (c, a) =>
                {
                    c.FromAddress = "billing@acme-hosting.example";
                    a.AttachmentActionEnable = true;
                    a.AttachmentAction = (int)AttachmentActionType.DETACH_DELETE;
                }), false, out _);

                string reply = host.Folder(OlDefaultFolders.olFolderSentMail).Find("Falcon").HTMLBody;
                // Line breaks are removed before matching. The template paragraph comes first,
                // then an "Original Message" part, then the original paragraph, all inside one
                // BODY with the tags in upper case.
                Assert.Matches("^<HTML><BODY><P>Noted, Anna.</P>.*Original Message.*<P>Original <B>Falcon</B> text</P></BODY></HTML>$", reply.Replace("\r\n", ""));
                // The expected stored body starts at BODY, keeps the original paragraph and ends
                // with the note paragraph holding the deleted file's name.
                Assert.Matches("^<BODY><P>Original <B>Invoice</B> text</P><p>\\[Attachment deleted by Auto-Mate: .*INV-2024-0117.txt\\]<br>\\s*</BODY>$", host.Inbox.Find("Invoice").HTMLBody);
            }
        }

        [Fact]
        public void ErrorPathsLeaveTheMessagesAndSayWhatIsWrong()
        {
            using (AddinHost host = Start())
            {
                // Both folders are stored in rules first and deleted afterwards, so the rules
                // point at folders that no longer exist.
                MAPIFolder gone = host.Inbox.Folders.Add("Gone");
                MAPIFolder source = host.Inbox.Folders.Add("Source");
                int move = Rule(host, (c, a) => { c.FromAddress = "billing@acme-hosting.example"; a.MoveTo(gone); });
                // A rule with no settings of its own; only its condition's source folder is
                // replaced below.
                int scan = Rule(host, (c, a) => { });
                using (Entities db = host.Db())
                {
                    Condition c = db.Conditions.Single(x => x.RuleID == scan);
                    c.SrcEntryID = source.EntryID;
                    c.SrcStoreID = source.StoreID;
                    db.SaveChanges();
                }
                gone.Delete();
                source.Delete();

                // A move folder that no longer exists: the message stays, the rule is marked out of sync.
                Run(host, move, false, out RuleEngine engine);
                Assert.Contains("Cannot find the destination Move To folder", engine.LastError);
                Assert.NotNull(host.Inbox.Find("Invoice"));
                // The out-of-sync mark is readable here because Run saves the context even when
                // Execute fails.
                using (Entities db = host.Db())
                    Assert.True(db.RuleStats.Single(s => s.RuleID == move).FoldersOutOfSync);

                // A source folder that no longer exists.
                RuleEngine custom;
                using (Entities db = host.Db())
                {
                    // The custom scan mode reads the source folder from the rule's condition
                    // instead of the Inbox, so the run fails on the deleted folder.
                    custom = new RuleEngine(db) { ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom };
                    Assert.False(custom.Execute(db.Rules.Single(r => r.RuleID == scan), false));
                }
                Assert.Contains("Cannot find the source folder", custom.LastError);

                // A bad regular expression fails the test run with the error shown.
                Assert.StartsWith("failed: ", Matches(host, c => { c.Subject = "(unclosed"; c.SubjectClause = 4; }));
                // The host records the messages the add-in shows, and the failed test run is
                // expected to have shown an error there.
                Assert.Contains(host.Messages, m => m.Contains("Auto-Mate: Error"));

                // Empty fields the actions check: no forward address, no program, no sound file.
                Run(host, Rule(host, (c, a) =>
                {
                    c.FromAddress = "anna.berg@example.com";
                    a.ForwardEnable = true;
                    a.RunProgramEnable = true;
                    a.SoundAction = true;
                }), false, out _);
                // With an empty forward address nothing is sent, and the run still completes
                // without a program or sound file.
                Assert.Equal(0, host.Folder(OlDefaultFolders.olFolderSentMail).Items.Count);
                // An extract template that no longer exists names the folder with an empty text.
                Assert.Equal("", new TextExtractor(99) { SourceText = "Invoice INV-1" }.Execute());
            }
        }

        [Fact]
        public void AlertActionsCollectOneTrayAlertAndAWindowAlertPerMessage()
        {
            using (AddinHost host = Start())
            {
                // One tray alert (type 0) covers both matched messages: the engine collects a
                // single AlertItem with a count of 2 and the rule's text.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com;billing@acme-hosting.example"; a.AlertAction = true; a.AlertType = 0; a.AlertMessage = "Work mail"; }), false, out RuleEngine tray);
                AlertItem item = tray.AlertMessages.Cast<AlertItem>().Single();
                Assert.Equal(2, item.MessageCount);
                Assert.Equal("Work mail", item.CustomMessage);

                // Window alerts (type 1) go to the add-in's alert window, one per message, and
                // leave the engine's AlertMessages empty.
                Run(host, Rule(host, (c, a) => { c.FromAddress = "anna.berg@example.com;billing@acme-hosting.example"; a.AlertAction = true; a.AlertType = 1; a.AlertMessage = "Look"; }), false, out RuleEngine window);
                Assert.Empty(window.AlertMessages);
                Assert.Equal(2, host.Addin.AlertWin.AlertCount);
            }
        }
    }
}
