/*
 * Runs the add-in's timed jobs on demand. Start stops tmrCron, and CronTick sets the private
 * _cronsyncstate and _croncount fields before invoking tmrCron_Tick, so one call gives a single
 * hourly or quarter-hour pass. Each test saves rules, options or backup settings, runs a pass and
 * then checks the messages moved, the rule names in the alert window, files on disk or the log.
 * Received backdates a message so that age rules have something to act on. Raise pumps for a
 * second after every handler so work the tick started can finish before the checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using Rule = DataModel.Rule;

namespace AutoMate.Tests
{
    /// <summary>
    /// One test a timed job (tmrCron's quarter-hour and hourly passes, tmrActivity), run in the
    /// add-in as the host starts it. The timers wait minutes, so the tests stop them and call the
    /// add-in's private tick handlers the way the timers would (reflection on AddinModule).
    /// </summary>
    public class TimedJobTests
    {
        /// <summary>
        /// Reaches instance members whatever their access, since the tick handlers are private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const string DeliveryTime = "http://schemas.microsoft.com/mapi/proptag/0x0E060040";

        static AddinHost Start()
        {
            var host = new AddinHost();
            // Only tmrCron is stopped; tests drive tmrReceive and tmrActivity through Raise where
            // they need them.
            Timer(host, "tmrCron").Enabled = false;
            return host;
        }

        static Timer Timer(AddinHost host, string name) => (Timer)typeof(AddinModule).GetField(name, Any).GetValue(host.Addin);

        static void SetField(AddinHost host, string name, object value) => typeof(AddinModule).GetField(name, Any).SetValue(host.Addin, value);

        static void Raise(AddinHost host, string handler, string timer)
        {
            // The timer itself is passed as the sender with empty event args, as a real tick would
            // pass them.
            typeof(AddinModule).GetMethod(handler, Any).Invoke(host.Addin, new object[] { Timer(host, timer), EventArgs.Empty });
            host.Pump(1000);
        }

        /// <summary>A tick of tmrCron after its first alignment: the hourly pass or a quarter-hour one.</summary>
        static void CronTick(AddinHost host, bool hourly)
        {
            // Both fields are set on every call, so each CronTick starts from the same state; a
            // count of 3 selects the hourly pass and 0 a quarter-hour one.
            SetField(host, "_cronsyncstate", 2);
            SetField(host, "_croncount", hourly ? 3 : 0);
            Raise(host, "tmrCron_Tick", "tmrCron");
        }

        /// <summary>Saves a rule with its condition and action rows as the rule forms do.</summary>
        static int AddRule(AddinHost host, int type, Action<Rule, Condition, DataModel.Action> set)
        {
            using (Entities db = host.Db())
            {
                var rule = new Rule(true) { RuleName = "Timed rule " + type, RuleType = type };
                db.Rules.Add(rule);
                db.SaveChanges();
                // The rule is saved first so its RuleID exists for AddDependancies; the second
                // save stores the caller's settings, which may replace the name set here.
                Rule.TableWrapper tw = Rule.AddDependancies(db, rule.RuleID);
                tw.condition.SrcEntryID = host.Inbox.EntryID;
                tw.condition.SrcStoreID = host.Inbox.StoreID;
                set(rule, tw.condition, tw.action);
                db.SaveChanges();
                return rule.RuleID;
            }
        }

        static void MoveTo(DataModel.Action action, MAPIFolder folder)
        {
            action.MoveAction = true;
            action.EntryIDMove = folder.EntryID;
            action.StoreIDMove = folder.StoreID;
            action.MoveFolderPath = folder.FolderPath;
        }

        static void Options(AddinHost host, Action<Option> set)
        {
            using (Entities db = host.Db())
            {
                set(db.Options.Single(o => o.OptionID == 1));
                db.SaveChanges();
            }
            host.Addin.InitializeOptions();
        }

        static MailItem Mail(MAPIFolder folder, string subject) =>
            folder.Items.OfType<MailItem>().FirstOrDefault(m => m.Subject.Contains(subject));

        static void Received(MailItem mail, DateTime when)
        {
            // Writes the delivery time under the tag held in DeliveryTime and saves, so the
            // message looks as if it was received at that time.
            mail.PropertyAccessor.SetProperty(DeliveryTime, when);
            mail.Save();
        }

        internal static string Log(AddinHost host)
        {
            // Opened with FileShare.ReadWrite so the log can be read while the running add-in
            // still has it open for writing.
            using (var s = new FileStream(Path.Combine(host.DataDir, "Auto-Mate.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var r = new StreamReader(s))
                return r.ReadToEnd();
        }

        /// <summary>Rule names of the alerts in the add-in's alert window.</summary>
        static string[] Alerts(AddinHost host)
        {
            DlgAlert win = host.OpenForm<DlgAlert>();
            // If no alert window is open there are no alerts, and an empty array is returned
            // rather than null.
            if (win == null) return new string[0];
            ListView list = Descendants(win).OfType<ListView>().Single();
            // Column 1 of each row holds the rule name, and the window must contain exactly one
            // ListView.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        [Fact]
        public void ScheduledTimeRuleRunsOnTheQuarterHourItIsSetFor()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                // the quarter hour the tick falls on, as the rule editor stores a time (01-12, AM/PM)
                DateTime slot = new DateTime(DateTime.Now.Ticks / TimeSpan.FromMinutes(15).Ticks * TimeSpan.FromMinutes(15).Ticks);
                if (DateTime.Now - slot > TimeSpan.FromMinutes(7.5)) slot = slot.AddMinutes(15);
                AddRule(host, 0, (r, c, a) =>
                {
                    r.RuleRunMode = 2;
                    r.RunOnceMonth = 13;
                    r.RunOnceDays = slot.Day;
                    // The hh format gives the 12-hour clock, so a 14:15 slot is stored as 02, 15
                    // and PM.
                    r.RunOnceHour = slot.ToString("hh");
                    r.RunOnceMinute = slot.ToString("mm");
                    r.RunOnceMeridian = slot.Hour < 12 ? "AM" : "PM";
                    c.Subject = "Invoice";
                    MoveTo(a, invoices);
                });

                CronTick(host, false);

                // The quarter-hour pass ran the rule for this slot and left no invoice in the
                // Inbox.
                Assert.NotNull(Mail(invoices, "Invoice INV-2024-0117"));
                Assert.Null(Mail(host.Inbox, "Invoice"));
            }
        }

        [Fact]
        public void DailyRuleDoesNotRunOnTheHourlyPass()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder invoices = host.Inbox.Folders.Add("Invoices");
                AddRule(host, 0, (r, c, a) => { r.RuleRunMode = 2; c.Subject = "Invoice"; MoveTo(a, invoices); }); // once daily, at no time set

                CronTick(host, true);

                // With RuleRunMode 2 and no time set, the hourly pass leaves the invoice where it
                // was.
                Assert.NotNull(Mail(host.Inbox, "Invoice"));
            }
        }

        [Fact]
        public void BackupCopiesTheDatabaseAtItsTimeAndKeepsTheNewestCopies()
        {
            using (AddinHost host = Start())
            {
                string dir = Path.Combine(host.DataDir, "..", "backups");
                Directory.CreateDirectory(dir);
                for (int i = 1; i <= 3; i++)
                {
                    string old = Path.Combine(dir, "auto-mate2020-01-0" + i + ".vdb6");
                    File.WriteAllText(old, "old");
                    // The three old copies are 9, 8 and 7 days old by both write time and creation
                    // time, so their ages give the same order whichever time the cleanup reads.
                    File.SetLastWriteTime(old, DateTime.Now.AddDays(-10 + i));
                    File.SetCreationTime(old, DateTime.Now.AddDays(-10 + i));
                }
                DateTime slot = new DateTime(DateTime.Now.Ticks / TimeSpan.FromMinutes(15).Ticks * TimeSpan.FromMinutes(15).Ticks);
                if (DateTime.Now - slot > TimeSpan.FromMinutes(7.5)) slot = slot.AddMinutes(15);
                using (Entities db = host.Db())
                {
                    Backup b = db.Backups.Single(x => x.BackupID == 1);
                    b.EnableBackups = true;
                    b.BackupLocation = dir;
                    b.Hour = slot.Hour;
                    b.Minute = slot.Minute;
                    b.OnlyKeepMaxCopies = true;
                    b.CopiesToKeep = 2;
                    db.SaveChanges();
                }
                // Called after the save so the add-in uses the new settings on the next tick.
                host.Addin.InitializeBackups();

                CronTick(host, false);

                string today = Path.Combine(dir, "auto-mate" + DateTime.Now.ToString("yyyy-MM-dd") + ".vdb6");
                Assert.True(File.Exists(today));
                // Today's copy matches the live database byte for byte, and with two copies to
                // keep, only the newest old copy survives beside it.
                Assert.Equal(File.ReadAllBytes(Path.Combine(host.DataDir, "auto-mate.vdb6")), File.ReadAllBytes(today));
                Assert.Equal(new[] { "auto-mate2020-01-03.vdb6", Path.GetFileName(today) },
                    Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void HourlyPassArchivesMessagesOlderThanTheRuleAge()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder archive = host.Inbox.Folders.Add("Archive");
                // Backdated ten days, which is past the one-week age; only this message should
                // move.
                Received(Mail(host.Inbox, "Contoso Weekly"), DateTime.Now.AddDays(-10));
                AddRule(host, 5, (r, c, a) =>
                {
                    c.MsgAgeID = 7; // 1 week
                    MoveTo(a, archive);
                });

                CronTick(host, true);

                Assert.NotNull(Mail(archive, "Contoso Weekly"));
                Assert.Null(Mail(host.Inbox, "Contoso Weekly"));
                // Only the backdated message left, and three messages stay in the Inbox.
                Assert.Equal(3, host.Inbox.Items.OfType<MailItem>().Count());
            }
        }

        [Fact]
        public void HourlyPassFilesOnlyReadMessagesByAnAfterReadingRule()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder done = host.Inbox.Folders.Add("Done");
                MailItem invoice = Mail(host.Inbox, "Invoice");
                // Only this message is marked read, so it is the only one the pass should file.
                invoice.UnRead = false;
                invoice.Save();
                AddRule(host, 5, (r, c, a) => { c.MsgAgeID = 100; MoveTo(a, done); }); // "After reading", read or unread as frmFileAfterRead saves it

                CronTick(host, true);

                Assert.NotNull(Mail(done, "Invoice"));
                Assert.Equal(3, host.Inbox.Items.OfType<MailItem>().Count());
            }
        }

        [Fact]
        public void HourlyPassAlertsWhenAnExpectedMessageIsNotPresent()
        {
            using (AddinHost host = Start())
            {
                // Project Falcon is present in the Inbox and the Inbox holds no Daily sales
                // report, so only the second rule alerts.
                AddRule(host, 7, (r, c, a) => { r.RuleName = "Falcon status"; c.Subject = "Project Falcon"; a.AlertAction = true; a.AlertType = 1; });
                AddRule(host, 7, (r, c, a) => { r.RuleName = "Sales report"; c.Subject = "Daily sales report"; a.AlertAction = true; a.AlertType = 1; });

                CronTick(host, true);

                Assert.Equal(new[] { "Sales report" }, Alerts(host));
            }
        }

        [Fact]
        public void HourlyPassRunsScheduledActions()
        {
            using (AddinHost host = Start())
            {
                // A rule with no condition settings still alerts on the hourly pass.
                AddRule(host, 8, (r, c, a) => { r.RuleName = "Timesheet"; a.AlertAction = true; a.AlertType = 1; });

                CronTick(host, true);

                Assert.Equal(new[] { "Timesheet" }, Alerts(host));
            }
        }

        [Fact]
        public void HourlyPassRemovesDuplicateMessages()
        {
            using (AddinHost host = Start())
            {
                // A copy moved back into the Inbox gives the invoice a duplicate for the subject,
                // sender name and message ID the rule compares.
                MailItem invoice = Mail(host.Inbox, "Invoice INV-2024-0117");
                ((MailItem)invoice.Copy()).Move(host.Inbox);
                Assert.Equal(2, host.Inbox.Items.OfType<MailItem>().Count(m => m.Subject.Contains("Invoice")));
                AddRule(host, 9, (r, c, a) =>
                {
                    c.DupSubject = true;
                    c.DupSenderName = true;
                    c.DupMessageID = true;
                    a.DeleteAction = true;
                    a.DeleteType = 1;
                });

                CronTick(host, true);

                // One of the pair is deleted, which leaves four messages in the Inbox.
                Assert.Equal(1, host.Inbox.Items.OfType<MailItem>().Count(m => m.Subject.Contains("Invoice")));
                Assert.Equal(4, host.Inbox.Items.OfType<MailItem>().Count());
            }
        }

        /// <summary>A sent message tracked for a reply by the given time, as frmReplyTracking saves it.</summary>
        static (int rule, MailItem sent) TrackReply(AddinHost host, DateTime replyBy)
        {
            var mail = (MailItem)host.App.CreateItem(OlItemType.olMailItem);
            mail.To = "anna.berg@example.com";
            mail.Subject = "Budget for Falcon";
            mail.Body = "Can you confirm the budget by Friday?";
            // After Send, the sent copy is looked up in Sent Items by its subject.
            mail.Send();
            MailItem sent = Mail(host.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail), "Budget for Falcon");
            int id = AddRule(host, 11, (r, c, a) =>
            {
                // The rule name is Track-Reply: followed by the conversation topic, and that is
                // what the alert window shows.
                r.RuleName = "Track-Reply:" + sent.ConversationTopic;
                r.RuleGroupID = 3;
                r.ReplyTrackEnabled = true;
                // The reply-by time is stored as the date alone, with the hour kept separately.
                c.ReplyByTime = replyBy.Date.ToString();
                c.ReplyByHour = replyBy.Hour;
                c.ConversationID = sent.ConversationID;
                c.ConversationTopic = sent.ConversationTopic;
                c.ConversationTime = sent.CreationTime.ToString();
                a.ConversationEntryID = sent.EntryID;
                a.AlertAction = true;
                a.AlertType = 1;
                a.AutoDeleteTrackingRule = true;
            });
            return (id, sent);
        }

        static bool RuleExists(AddinHost host, int id)
        {
            using (Entities db = host.Db())
                return db.Rules.Any(r => r.RuleID == id);
        }

        [Fact]
        public void ReplyTrackingAlertsWhenNoReplyCameByTheSetTime()
        {
            using (AddinHost host = Start())
            {
                // A reply-by time a day in the past is already overdue on the next hourly pass.
                int rule = TrackReply(host, DateTime.Now.AddDays(-1)).rule;

                CronTick(host, true);

                Assert.Equal(new[] { "Track-Reply:Budget for Falcon" }, Alerts(host));
                // AutoDeleteTrackingRule removes the rule once it has alerted.
                Assert.False(RuleExists(host, rule));
            }
        }

        [Fact]
        public void ReplyTrackingEndsWhenTheReplyArrives()
        {
            using (AddinHost host = Start())
            {
                (int rule, MailItem sent) = TrackReply(host, DateTime.Now.AddDays(1));
                // The property read from the sent message becomes the In-Reply-To and References
                // headers of the reply, which links the reply to the tracked message.
                string id = sent.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x1035001F").ToString();
                string eml = Path.Combine(host.DataDir, "reply.eml");
                File.WriteAllText(eml, "From: Anna Berg <anna.berg@example.com>\r\nTo: Pat Taylor <pat.taylor@example.com>\r\n"
                    + "Subject: RE: Budget for Falcon\r\nMessage-ID: <reply-1@example.com>\r\n"
                    + "In-Reply-To: " + id + "\r\nReferences: " + id + "\r\n\r\nConfirmed.\r\n");
                host.App.Deliver(eml);
                // Raising tmrReceive_Tick handles the delivered reply, and that turns
                // ReplyTrackEnabled off before any hourly pass.
                Raise(host, "tmrReceive_Tick", "tmrReceive");
                using (Entities db = host.Db())
                    Assert.False(db.Rules.Single(r => r.RuleID == rule).ReplyTrackEnabled);

                CronTick(host, true);

                // The hourly pass then deletes the finished rule without raising an alert.
                Assert.False(RuleExists(host, rule));
                Assert.Empty(Alerts(host));
            }
        }

        [Fact]
        public void AutoActivationKeyIsRefusedWithoutHarm()
        {
            string key = Path.Combine(Path.GetDirectoryName(typeof(AddinModule).Assembly.Location), "actkey.txt");
            try
            {
                // The key file sits beside the add-in assembly and is deleted in finally even when
                // an assertion fails.
                File.WriteAllText(key, "TEST-KEY-0000\n");
                using (AddinHost host = Start())
                {
                    AddinModule.AddinLicenseStatus before = host.Addin.LicStatus;

                    CronTick(host, true);

                    Assert.Equal(before, host.Addin.LicStatus);
                    Assert.NotEqual(AddinModule.AddinLicenseStatus.licActivated, host.Addin.LicStatus);
                    // The log must show neither an activation error nor an error from
                    // tmrCron_Tick.
                    Assert.DoesNotContain("Unable to activate license", Log(host));
                    Assert.DoesNotContain("tmrCron_Tick", Log(host));
                }
            }
            finally
            {
                File.Delete(key);
            }
        }

        [Fact]
        public void UpdateCheckRunsTheUpdaterWhichFindsNoUpdate()
        {
            using (AddinHost host = Start())
            {
                Options(host, o => o.AutoUpdateCheck = true);

                CronTick(host, true);

                // With AutoUpdateCheck on, the hourly pass must log no error from checkforupdates
                // or from tmrCron_Tick.
                Assert.DoesNotContain("checkforupdates()", Log(host));
                Assert.DoesNotContain("tmrCron_Tick", Log(host));
            }
        }

        [Fact]
        public void QuarterHourPassRunsFifteenMinuteRules()
        {
            using (AddinHost host = Start())
            {
                MAPIFolder archive = host.Inbox.Folders.Add("Archive");
                // Twenty minutes is past the fifteen-minute age and five minutes is not, so only
                // the first message moves.
                Received(Mail(host.Inbox, "$500 gift card"), DateTime.Now.AddMinutes(-20));
                Received(Mail(host.Inbox, "Contoso Weekly"), DateTime.Now.AddMinutes(-5));
                AddRule(host, 5, (r, c, a) => { c.MsgAgeID = 14; MoveTo(a, archive); }); // 15 minutes

                CronTick(host, false);

                Assert.NotNull(Mail(archive, "$500 gift card"));
                Assert.NotNull(Mail(host.Inbox, "Contoso Weekly"));
            }
        }

        [Fact]
        public void QuarterHourPassReturnsSnoozedMailThatIsDue()
        {
            using (AddinHost host = Start())
            {
                MailItem falcon = Mail(host.Inbox, "Project Falcon");
                // A SnoozeTime a minute in the past makes the message due before it is moved into
                // the snooze folder.
                falcon.UserProperties.Add("SnoozeTime", OlUserPropertyType.olDateTime, true, 6).Value = DateTime.Now.AddMinutes(-1);
                falcon.Move(host.Addin.SnoozeFolder);

                CronTick(host, false);

                Assert.NotNull(Mail(host.Inbox, "Project Falcon"));
            }
        }

        [Fact]
        public void QueuedRulesWaitUntilOutlookIsInactive()
        {
            using (AddinHost host = Start())
            {
                Options(host, o => { o.RunWhenNotInteracting = true; o.InactivityTimeout = 5; });
                MAPIFolder archive = host.Inbox.Folders.Add("Archive");
                Received(Mail(host.Inbox, "Contoso Weekly"), DateTime.Now.AddMinutes(-20));
                AddRule(host, 5, (r, c, a) => { c.MsgAgeID = 14; MoveTo(a, archive); });
                // Resetting the activity timer counts as activity just now, so the add-in is not
                // yet inactive and the quarter-hour pass leaves the message in place.
                host.Addin.ResetActivityTimer();

                CronTick(host, false);
                Assert.NotNull(Mail(host.Inbox, "Contoso Weekly"));

                // A tick of tmrActivity then runs the waiting rule, and the message moves.
                Raise(host, "tmrActivity_Tick", "tmrActivity");

                Assert.NotNull(Mail(archive, "Contoso Weekly"));
            }
        }
    }
}
