/*
 * Provides the add-in's startup and Snooze support: it finds or seeds the folder that holds the
 * rules database, loads the single option, spam, backup and one-click records into fields, and
 * answers ribbon and toolbar clicks. Snooze works through shared state: configureSnooze finds or
 * creates a Snooze folder beside the Inbox and keeps it in _snoozeFolder, and setUnsnoozeRule
 * stores a database rule that moves mail from that folder back to _inboxFolder. snooze() stamps
 * selected mail with a SnoozeTime property and moves it into _snoozeFolder, so configureSnooze
 * must have run first. Every database access opens a short-lived Entities context from _cs.
 * syncClockToNextQuarterHour sets tmrCron to fire just after a quarter-hour mark and tells the
 * caller which quarter that is.
 */
using AddinExpress.MSO;
using DataModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Exception = System.Exception;
using Rule = DataModel.Rule;

namespace AutoMate
{
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Gets the major version number of the host application.
        /// </summary>
        /// <returns>The major version number, or "0" if it cannot be read.</returns>
        private string OLMajorVersionNumber()
        {
            // Stays "0" if reading or splitting HostVersion throws; otherwise it is the text
            // before the first dot, so a host version of 16.0.x gives "16".
            string osver = "0";
            try
            {
                char[] delim = { '.' };
                string[] verstring = HostVersion.Split(delim);
                if (verstring.Length > 0)
                {
                    osver = verstring[0];
                }
            }
            catch (Exception)
            {

            }
            return osver;
        }

        /// <summary>
        /// Select a contact
        /// </summary>
        /// <returns>the contact email address or an empty string</returns>
        public string SelectContact(string addresslist, object parent)
        {
            // Each chosen address is added followed by "; ", and the last separator is trimmed
            // after the loop.
            string retVal = "";
            Redemption.SafeRecipients recs = null;
            Redemption.SafeRecipient rec = null;
            Redemption.AddressEntry add = null;
            Redemption.SafeContactItem contact = null;

            // A throwaway mail item supplies a Recipients collection, so the addresses passed in
            // can be preselected in the dialog.
            MailItem tempmail = OutlookApp.CreateItem(OlItemType.olMailItem) as MailItem;
            Recipients myrecips = tempmail.Recipients;
            string[] emlist = Util.SplitSemiText(addresslist);
            foreach (string s in emlist)
            {
                myrecips.Add(s);
            }

            // Shows the address book dialog titled "Choose Contacts" with parent as its owner; a
            // null result skips the loop and leaves an empty result.
            recs = MapiUtils.AddressBook(myrecips, "Choose Contacts", false, true, 1, null, null, null, parent);
            if (recs != null)
            {
                // The recipient collection is 1-based, so the loop runs from 1 through Count
                // inclusive.
                for (int i = 1; i <= recs.Count; i++)
                {
                    rec = recs[i];
                    // A missing recipient or address entry ends the method at once and returns the
                    // text gathered so far.
                    if (rec == null)
                    {
                        return retVal;
                    }
                    add = rec.AddressEntry;
                    if (add == null)
                    {
                        return retVal;
                    }

                    // Entries with DisplayType 0 use one of two sources: a numeric MAPI property
                    // is compared with "EX", and a match reads another numeric property, while
                    // anything else uses the entry's Address.
                    if (add.DisplayType == 0)
                    {
                        if ((string)add[805437470] == "EX")
                        {
                            retVal += (string)add[805371934] + "; ";
                        }
                        else
                        {

                            retVal += add.Address + "; ";
                        }

                    }
                    else if (add.DisplayType == 1)
                    {
                        // For DisplayType 1, hosts newer than major version 11 read the same
                        // numeric property as the EX branch, and older hosts use the entry's Name;
                        // other DisplayType values add nothing.
                        if (OutlookMajorVersion > 11)
                        {
                            retVal += (string)add[805371934] + "; ";
                        }
                        else
                        {
                            retVal += add.Name + "; ";
                        }
                    }
                }
            }

            // Drops the trailing "; ", so two picks give "A; B" rather than "A; B; ".
            if (retVal.Length > 2)
            {
                retVal = retVal.Substring(0, retVal.Length - 2);
            }

            // Releases the COM references still held; rec and add refer to the last recipient the
            // loop visited.
            if (tempmail != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tempmail);
            }

            if (myrecips != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(myrecips);
            }

            if (recs != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(recs);
            }

            if (rec != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rec);
            }

            if (add != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(add);
            }

            if (contact != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(contact);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the folder that holds the rules database, or null on failure. The folder comes
        /// from the DBPath value under the product's key in HKCU. If that value is empty, a default
        /// under ApplicationData is built and written back.
        /// </summary>
        public string InitializeDatabase()
        {
            string errmsg = "";
            string directory = null;
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Quaroro Software\\Auto-Mate 12.0");
            // If the key itself is missing, nothing is created and no message is shown; only a
            // missing or empty DBPath value leads to the default path.
            if (rk == null)
            {
                return null;
            }
            directory = (string)rk.GetValue("DBPath");
            rk.Close();

            if (directory == null || directory.Length == 0)
            {
                directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                directory = Path.Combine(directory, "Quaroro Software");
                directory = Path.Combine(directory, PRODUCTNAME);
                // CreateSubKey reopens the key for writing, since the handle from OpenSubKey was
                // read-only and is already closed.
                rk = Registry.CurrentUser.CreateSubKey("Software\\Quaroro Software\\Auto-Mate 12.0");
                try
                {
                    rk.SetValue("DBPath", directory, RegistryValueKind.String);
                }
                catch (Exception ex)
                {
                    // If storing the path fails, the error is shown but setup goes on with the
                    // computed directory.
                    MessageBoxEx.Show("There was a problem configuring the default Rules Database:\r\n\r\n" +
                        ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    rk.Close();
                }
            }
            try
            {
                // Failing to create the folder is the only failure here that returns null straight
                // away.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("There was a problem configuring the default Rules Database:\r\n\r\n" +
                        ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            string DBFile = Path.Combine(directory, "auto-mate.vdb6");
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", String.Empty));
            string installdir = fi.Directory.FullName;

            if (!File.Exists(DBFile))
            {
                // Marks the database as new before the copy is tried, and the flag stays set even
                // if the copy then fails.
                _newdatabase = true; // trigger defaults.
                // An existing database is never replaced; the template is copied only when no
                // database file exists yet.
                if (File.Exists(Path.Combine(installdir, "_auto-mate.vdb6")))
                {
                    try
                    {
                        // copy the template database
                        File.Copy(Path.Combine(installdir, "_auto-mate.vdb6"), Path.Combine(directory, "auto-mate.vdb6"), true);
                    }
                    catch (Exception ex)
                    {
                        // Setting directory to null is how each failure reaches the final check,
                        // and errmsg keeps only the most recent message.
                        errmsg = ex.Message;
                        directory = null;
                    }
                }
                else
                {
                    errmsg = "Cannot find the default database template in the install directory";
                    directory = null;
                }
            }

            // check for the JunkMail DB...
            if (directory != null && !File.Exists(Path.Combine(directory, "JunkMail.db")))
            {
                // The junk mail database is seeded on its own check, but only if no earlier step
                // has failed.
                if (File.Exists(Path.Combine(installdir, "JunkMail.db")))
                {
                    try
                    {
                        File.Copy(Path.Combine(installdir, "JunkMail.db"),
                            Path.Combine(directory, "JunkMail.db"), true);
                    }
                    catch (Exception ex)
                    {
                        errmsg = ex.Message;
                        directory = null;
                    }
                }
                else
                {
                    errmsg = "Cannot find the default JunkMail database in the install directory";
                    directory = null;
                }
            }
            // One message covers both copy failures, so any new step should set errmsg and null
            // directory the same way.
            if (directory == null)
            {
                MessageBoxEx.Show("There was a problem configuring the default Rules Database:\r\n\r\n" +
                        errmsg, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return directory;
        }

        /// <summary>
        /// Copies the alert-sound option onto each desktop alert before it shows; sender must be a
        /// DesktopAlertWindow or the cast throws.
        /// </summary>
        private void BeforeAlertDisplayed(object sender, EventArgs e)
        {
            ((DesktopAlertWindow)sender).PlaySound = Options.AlertSound;
        }

        /// <summary>
        /// Makes the Snooze folder, a sibling of the Inbox under its parent, match snoozestate.
        /// Turning snooze on finds or creates the folder and points the unsnooze rule at it.
        /// Turning it off deletes the folder and deactivates the rule. Either way, the snooze
        /// button and context-menu item are enabled to match.
        /// </summary>
        public void configureSnooze(bool snoozestate)
        {
            bool createnew = false;
            MAPIFolder wfolder = null;
            try
            {
                wfolder = (_inboxFolder.Parent as MAPIFolder);
                if (wfolder == null)
                {
                    MessageBox.Show("Auto-Mate cannot configure the Snooze folder. Please contact Quaroro Support",
                        "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Cannot find startup or inbox folder: " + ex.Message);
            }

            try
            {
                // Looking up a missing subfolder by name throws a COMException, and that sends the
                // enable path into the catch block below.
                _snoozeFolder = wfolder.Folders["Snooze"];
                if (!snoozestate)
                {
                    // The folder is removed, but the rule is only made inactive, so its condition
                    // and action rows stay in place for setUnsnoozeRule to reuse.
                    _snoozeFolder.Delete();
                    disableUnsnoozeRule();
                }
                else
                {
                    setUnsnoozeRule(createnew);
                }
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                // When disabling, a missing folder is ignored: there is nothing to delete, and the
                // rule is left as it is.
                if (snoozestate)
                {
                    _logger.Error("Cannot find snooze folder: " + cex.Message);
                    // The folder is created as a mail folder so MailItems can be moved into it,
                    // and the rule is then set from the new folder's IDs.
                    _snoozeFolder = wfolder.Folders.Add("Snooze", OlDefaultFolders.olFolderInbox);
                    if (_snoozeFolder == null)
                    {
                        MessageBox.Show("Auto-Mate cannot configure the Snooze folder. Please contact Quaroro Support",
                            "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        setUnsnoozeRule(createnew);
                        createnew = true;
                    }
                }
            }
            finally
            {
                // Only the parent folder is released; _snoozeFolder is kept for snooze() and
                // setUnsnoozeRule.
                if (wfolder != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wfolder);
                }
            }

            btnSplitSnooze.Enabled = snoozestate;
            mnuRCtxSnooze.Enabled = snoozestate;
        }

        /// <summary>
        /// Creates or updates the one rule of RuleType 99 so that mail in _snoozeFolder is moved
        /// back to _inboxFolder; both fields must already be set. Errors are logged rather than
        /// thrown.
        /// </summary>
        private void setUnsnoozeRule(bool createnew)
        {
            Entities context = Entities.Create(_cs);
            try
            {
                // If more than one type-99 rule exists, SingleOrDefault throws, and the catch logs
                // it without saving anything.
                Rule r = context.Rules.SingleOrDefault(x => x.RuleType == 99);
                Rule.TableWrapper wrapper = null;
                if (r == null || createnew)
                {
                    // With createnew, every type-99 rule is removed before a new one is added, so
                    // only the new rule remains.
                    if (createnew)
                    {
                        // recreate the rule type 99
                        foreach (Rule rule in context.Rules.Where(x => x.RuleType == 99))
                            context.Rules.Remove(rule);
                        context.SaveChanges();
                    }

                    // The rule is saved first so that its generated RuleID exists before the
                    // dependent condition and action rows are added.
                    r = new Rule(true);
                    context.Rules.Add(r);
                    context.SaveChanges();
                    wrapper = Rule.AddDependancies(context, r.RuleID);
                }
                else
                {
                    wrapper = Rule.GetRuleDependancies(context, r.RuleID);
                }

                // These fields are set on both paths, so an existing rule is also renamed and
                // switched back on.
                r.RuleType = 99;
                r.RuleName = "Unsnooze";
                r.Active = true;
                r.ProcessNewerOnly = false;

                wrapper.condition.MsgAgeID = 13;
                wrapper.condition.SrcEntryID = _snoozeFolder.EntryID;
                wrapper.condition.SrcStoreID = _snoozeFolder.StoreID;
                // The displayed source path is worked out from the same EntryID and StoreID just
                // stored.
                wrapper.condition.SourceFolderPath = GetFolderPath(wrapper.condition.SrcEntryID, wrapper.condition.SrcStoreID);

                wrapper.action.MoveAction = true;
                wrapper.action.EntryIDMove = _inboxFolder.EntryID;
                wrapper.action.StoreIDMove = _inboxFolder.StoreID;

                // One SaveChanges commits the rule edits along with the wrapper's condition and
                // action, which came from this same context.
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                _logger.Error("setUnsnoozeRule: " + ex.Message);
                _logger.Fatal(ex.StackTrace);
            }

            context.Dispose();
        }

        /// <summary>
        /// Makes the type-99 rule inactive if it exists; if there is none, nothing is saved.
        /// </summary>
        private void disableUnsnoozeRule()
        {
            Entities context = Entities.Create(_cs);
            Rule r = context.Rules.SingleOrDefault(x => x.RuleType == 99);
            if (r != null)
            {
                r.Active = false;
                context.SaveChanges();
            }

            context.Dispose();
        }

        /// <summary>
        /// snoozetime is a MsgAgeID, not a length of time; an unknown ID returns without touching
        /// the selection. Each selected mail item gets a SnoozeTime of now plus that row's interval
        /// and is then moved to _snoozeFolder.
        /// </summary>
        private void snooze(int snoozetime)
        {
            MailItem m = null;
            // Get the raw time interval here:
            Entities context = Entities.Create(_cs);
            MsgAge msgage = context.MsgAges.SingleOrDefault(r => r.MsgAgeID == snoozetime);
            if (msgage == null)
            {
                return;
            }
            DateTime dt = DateTime.Now;
            // Example: a row of 0 days, 2 hours and 30 minutes, applied at 09:15, gives a
            // SnoozeTime of 11:45 the same day.
            TimeSpan ts = new TimeSpan(msgage.Days, msgage.Hours, msgage.Minutes, 0);
            DateTime ln = dt.Add(ts);

            foreach (var item in _explorer.Selection)
            {
                // Items in the selection that are not MailItems are skipped.
                if (item is MailItem)
                {
                    try
                    {
                        m = (MailItem)item;
                        // Passing true also adds SnoozeTime to the folder's fields; the last
                        // argument sets the display format.
                        var snoozeProp = m.UserProperties.Add("SnoozeTime", OlUserPropertyType.olDateTime, true, 6);
                        snoozeProp.Value = ln;
                        if (_options.SnoozeMarkAsRead)
                        {
                            // Only the mark-as-read path calls Save before the move.
                            m.UnRead = false;
                            m.Save();
                        }
                        m.Move(_snoozeFolder);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(snoozeProp);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m);
                    }
                    catch (Exception ex)
                    {
                        // A failing item shows its own message, and the loop goes on to the next
                        // selected item.
                        MessageBox.Show("An Error has occurred while moving messages to the Snooze folder: \r\n\r\n" +
                            ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            ((System.Data.Entity.DbContext)context).Dispose();
        }

        /// <summary>
        /// Sets tmrCron to fire just after the next quarter-hour mark and returns which one: 0 for
        /// :15, 1 for :30, 2 for :45, 3 for the hour. With initial, every minute maps to its next
        /// boundary.
        /// </summary>
        private int syncClockToNextQuarterHour(bool initial = false)
        {
            int ruleswhich = 0;
            int interval = 0;
            DateTime timenow = DateTime.Now;
            _logger.Debug("syncClockToNextQuarterHour: Entry timenow= " + timenow.ToLongTimeString());

            int timenowmin = timenow.Minute;
            _logger.Debug("syncClockToNextQuarterHour: timenow minute= " + timenowmin.ToString());
            if (initial)
            {
                if (timenowmin >= 0 && timenowmin < 15)
                {
                    // The interval in milliseconds is the time left until the boundary; at
                    // 10:07:20 it is (15-7)*60000 - 20*1000 = 460000, which is 7m40s, to 10:15.
                    interval = ((15 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                    ruleswhich = 0;
                }
                else if (timenowmin >= 15 && timenowmin < 30)
                {
                    interval = ((30 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                    ruleswhich = 1;
                }
                else if (timenowmin >= 30 && timenowmin < 45)
                {
                    interval = ((45 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                    ruleswhich = 2;
                }
                else if (timenowmin >= 45 && timenowmin < 60)
                {
                    interval = ((60 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                    ruleswhich = 3;
                }
            }
            else
            {
                // we use the 3-minute rule here
                switch (timenowmin)
                {
                    // Only minutes within one of a boundary are recognised: 59, 0–1, 14–16, 29–31
                    // and 44–46. Any other minute leaves interval at 0, which falls through to the
                    // 15-minute default below.
                    case 0:
                    case 1:
                    // At minute 59, 15 minus the minute is negative; 10:59:30 gives -2670000,
                    // which the check below replaces with 15 minutes.
                    case 59:
                        interval = ((15 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                        ruleswhich = 0;
                        break;
                    case 14:
                    // Example: 10:15:05 gives (30-15)*60000 - 5000 = 895000 ms, so the timer fires
                    // just after 10:30.
                    case 15:
                    case 16:
                        interval = ((30 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                        ruleswhich = 1;
                        break;
                    case 29:
                    case 30:
                    case 31:
                        interval = ((45 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                        ruleswhich = 2;
                        break;
                    case 44:
                    case 45:
                    case 46:
                        interval = ((60 - timenow.Minute) * 60000) - (timenow.Second * 1000);
                        ruleswhich = 3;
                        break;
                    default:
                        break;
                }
            }

            _logger.Debug("syncClockToNextQuarterHour: Current Interval= " + interval.ToString());
            // ensure the interval no longer clashes with timenow
            if (interval <= 0)
            {
                // 900000 ms is 15 minutes, used when no boundary matched or the result was not
                // positive.
                interval = 900000;
            }
            // The extra 100 ms makes the timer fire just past the boundary, so the next call reads
            // the new minute rather than the last second of the old one.
            interval = interval + 100;

            this.tmrCron.Interval = interval;
            _logger.Debug("syncClockToNextQuarterHour: Updated Interval= " + this.tmrCron.Interval.ToString());

            // schedTime is worked out only for the debug log.
            DateTime schedTime = timenow;
            schedTime = schedTime.Add(new TimeSpan(0, 0, 0, 0, this.tmrCron.Interval));
            _logger.Debug("syncClockToNextQuarterHour: Next Time= " + schedTime.ToLongTimeString());

            // When no minute matched, ruleswhich is still 0.
            return ruleswhich;
        }

        private void rbmRunRule_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e)
        {
            createDynamicRulesMenu(e, "full");
        }

        /// <summary>
        /// Runs a rule chosen from the toolbar quick-run menu; the control's Tag holds the RuleID,
        /// and 0 means run every rule.
        /// </summary>
        private void cbQuickRunMenu_Click(object sender)
        {
            string tag = (sender as ADXCommandBarControl).Tag;
            // Tag must parse as an integer.
            int ruleid = int.Parse(tag);

            try
            {
                // A demo licence shows the licence dialog first unless it is already open, and the
                // rules still run once it closes.
                if (LicStatus == AddinModule.AddinLicenseStatus.Demo && !_dlglicense.Visible)
                {
                    _dlglicense.ShowDialog();
                }
                _logger.Debug("Running Rules From Toolbar...");
                if (ruleid == 0)
                {
                    // We need to run all rule types.
                    RunAllRules(true);
                }
                else
                {
                    Entities context = Entities.Create(_cs);
                    IQueryable<ExecutionRule> rules = (from r in context.ExecutionRules
                                                       where r.RuleID == ruleid
                                                       select r);
                    // Count() runs the query once to check for rows, and ExecuteRulesQ is then
                    // handed the query itself.
                    if (rules.Count() > 0)
                    {
                        ExecuteRulesQ(rules, string.Empty, null, null, null, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Error executing rules.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error("cbQuickRunMenu_Click: " + ex.Message);
                _logger.Fatal(ex.StackTrace);
            }
        }

        private void cbFavoritesMenu_Click(object sender)
        {
            // The control's Tag holds the favourite's ID as an integer.
            string tag = (sender as ADXCommandBarControl).Tag;
            int favoriteid = int.Parse(tag);

            CreateFromFavorite(favoriteid);
        }

        private void rbbRuleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            showRuleManager();
        }

        private void rbbPause_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // The button's current toggle state decides whether rules are paused or resumed.
            PauseRules(rbbPause.Pressed);
        }

        private void rbbRunAll_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            RunAllRules(true);
        }

        private void rbbUpdateRule_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            doAddAddresses();
        }

        /// <summary>
        /// Loads the options and spam-filter rows (both ID 1) into fields and applies ScanDelay to
        /// three timers. Returns false if either row is missing or the read throws.
        /// </summary>
        public bool InitializeOptions()
        {
            try
            {
                // The context is disposed right after the read, so later changes to these fields
                // are not saved through it.
                using (Entities ce = Entities.Create(_cs))
                {
                    _options = ce.Options.SingleOrDefault(o => o.OptionID == 1);
                    _spamsettings = ce.SpamFilterSettings.SingleOrDefault(s => s.ID == 1);
                }

                // A missing row counts as failure, and the timers keep their previous intervals.
                if (_options == null || _spamsettings == null)
                {
                    return false;
                }

                // ScanDelay is in seconds; for example, 5 gives a 5000 ms interval on each timer.
                tmrEvents.Interval = _options.ScanDelay * 1000;
                tmrReceive.Interval = _options.ScanDelay * 1000;
                tmrSend.Interval = _options.ScanDelay * 1000;
            }
            catch (Exception ex)
            {
                // this is fatal...
                _logger.Error("InitializeOptions error: " + ex.Message);
                _logger.Error("InitializeOptions Source: " + ex.Source);
                _logger.Error("InitializeOptions Stack Trace: " + ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the backup settings row with BackupID 1 into _backup; returns false if the row is
        /// missing or the read throws.
        /// </summary>
        public bool InitializeBackups()
        {
            try
            {
                using (Entities ce = Entities.Create(_cs))
                {
                    _backup = ce.Backups.SingleOrDefault(b => b.BackupID == 1);
                }
                if (_backup == null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // this is fatal...
                _logger.Error("InitializeBackups error: " + ex.Message);
                _logger.Error("InitializeBackups Source: " + ex.Source);
                _logger.Error("InitializeBackups Stack Trace: " + ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the one-click row with ID 1 and copies its three names onto the explorer and
        /// inspector ribbon buttons, so both sets show the same captions; returns false if the row
        /// is missing or the read throws.
        /// </summary>
        public bool InitializeOneClicks()
        {
            try
            {
                using (Entities ce = Entities.Create(_cs))
                {
                    _oneclick = ce.OneClickActions.SingleOrDefault(o => o.OneClickActionID == 1);
                }
                if (_oneclick == null)
                {
                    return false;
                }

                // The captions are set only after the row has loaded, so a failure leaves the
                // buttons with their earlier captions.
                adxrbtExpAction1.Caption = _oneclick.Name1;
                adxrbtExpAction2.Caption = _oneclick.Name2;
                adxrbtExpAction3.Caption = _oneclick.Name3;
                rbbInspAction1.Caption = _oneclick.Name1;
                rbbInspAction2.Caption = _oneclick.Name2;
                rbbInspAction3.Caption = _oneclick.Name3;
            }
            catch (Exception ex)
            {
                // this is fatal...
                _logger.Error("InitializeOneClicks error: " + ex.Message);
                _logger.Error("InitializeOneClicks Source: " + ex.Source);
                _logger.Error("InitializeOneClicks Stack Trace: " + ex.StackTrace);
                return false;
            }

            return true;
        }
    }
}
