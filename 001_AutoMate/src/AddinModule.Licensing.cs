/*
 * Handles the timed and setup work of the add-in. It runs rules scheduled for the current rounded
 * time and reads or seeds a trial and licence record kept in a hidden Inbox item. It also rebuilds
 * the folder event watchers for active rules and turns folder entry and store IDs into paths or
 * names. ExecuteDailyRules reads rules through Entities and hands the matching ExecutionRules to
 * ExecuteRulesQ. updateFolderRules clears _folderEventRules and refills it using paths from
 * GetFolderPath as keys. State shared with the rest of the class includes _cronsyncstate,
 * _options, _explorer, _outlookinactive, _namespace and _inboxFolder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

using System.Reflection;



using DataModel;

using System.Data;


using System.Timers;



namespace AutoMate
{
	public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
	{
        /// <summary>
        /// Runs run-once rules whose stored time equals the current time rounded by
        /// Util.RoundDateTime, in two passes: a date pass on month and day of month, then a weekday
        /// pass. Each pass joins Rules to ExecutionRules and orders by SortID before ExecuteRulesQ
        /// runs them.
        /// </summary>
        public void ExecuteDailyRules()
        {
            // Nothing runs while _cronsyncstate is below 2.
            if (_cronsyncstate < 2) {
                return;
            }

            DateTime ttimenow = DateTime.Now;
            _logger.Debug("ExecuteDailyRules: timenow = " + ttimenow.ToString());
            DateTime timenow = Util.RoundDateTime(ttimenow, 15, Util.eRoundingDirection.nearest);
            _logger.Debug("ExecuteDailyRules: timenow(rounded) = " + timenow.ToString());


            int month = timenow.Month;
            _logger.Debug("ExecuteDailyRules: Month = " + month.ToString());
            int dayofmonth = timenow.Day;
            _logger.Debug("ExecuteDailyRules: Day of Month = " + dayofmonth.ToString());
            DayOfWeek dow = timenow.DayOfWeek;
            _logger.Debug("ExecuteDailyRules: Day = " + dow.ToString());

            // DayOfWeek converts to 0 for Sunday through 6 for Saturday; the weekday pass compares
            // this number with RunOnceDays.
            int daynum = (int)dow;
            int hour = timenow.Hour;
            int minute = timenow.Minute;
            // Converts to the editor's 12-hour clock. For example, a rounded 13:45 gives hour 1
            // PM, 12:00 gives 0 and then 12 PM, and 00:30 gives 0 and then 12 AM.
            string meridian = "AM";
            if (hour >= 12) {
                hour -= 12;
                meridian = "PM";
            }
            if (hour == 0) hour = 12; // the editor's hours run 01-12: 12 AM is midnight, 12 PM noon

            _logger.Debug("ExecuteDailyRules: hour = " + hour.ToString());
            _logger.Debug("ExecuteDailyRules: minute = " + minute.ToString());

            // Both restrictions are checked before the database is opened, so a skipped run makes
            // no query.
            if (_options.RunMinimized && (_explorer.WindowState != Outlook.OlWindowState.olMinimized))
            {
                _logger.Debug("ExecuteDailyRules: Execution Cancelled due to Run Minimized restriction");
                return;
            }

            if (_options.RunWhenNotInteracting && (!_outlookinactive))
            {
                _logger.Debug("ExecuteDailyRules: skipping rule execution because run only when not interacting with Outlook is selected");
                return;
            }

            Entities dm = Entities.Create(_cs);

            // The rule columns are compared as strings, so hour and minute are padded to two
            // digits; an hour of 5 must be "05" to match.
            string runhour = hour.ToString("00");
            string runminute = minute.ToString("00");
            var runmode = 2;

            // Date pass: RunOnceMonth must equal the current month or be 13, and RunOnceDays must
            // equal the day of the month.
            var dataexecrules1 = dm.Rules.Join(dm.ExecutionRules, e => e.RuleID, r => r.RuleID, (Rules, ExecutionRules) => new { Rules, ExecutionRules }).Where(x => (x.Rules.RunOnceMonth == month || x.Rules.RunOnceMonth == 13) && x.Rules.RunOnceDays == dayofmonth && x.Rules.RuleRunMode == runmode && x.Rules.RunOnceHour == runhour && x.Rules.RunOnceMinute == runminute && x.Rules.RunOnceMeridian == meridian).OrderBy(z => z.ExecutionRules.SortID).Select(y => y.ExecutionRules);
            // dataexecrules1 is a deferred query, so Count() runs it once and ExecuteRulesQ
            // receives the query itself, not a list.
            if ((dataexecrules1 != null) && (dataexecrules1.Count() > 0))
            {
                ExecuteRulesQ(dataexecrules1, "", null, null, null, true);

            }

            runmode = 2;
            // Weekday pass: only rules with RunOnceMonth 14 are taken, and RunOnceDays must equal
            // daynum or be 7.
            var dataexecrules2 = dm.Rules.Join(dm.ExecutionRules, e => e.RuleID, r => r.RuleID, (Rules, ExecutionRules) => new { Rules, ExecutionRules }).Where(x => x.Rules.RunOnceMonth == 14 && (x.Rules.RunOnceDays == daynum || x.Rules.RunOnceDays == 7) && x.Rules.RuleRunMode == runmode && x.Rules.RunOnceHour == runhour && x.Rules.RunOnceMinute == runminute && x.Rules.RunOnceMeridian == meridian).OrderBy(z => z.ExecutionRules.SortID).Select(y => y.ExecutionRules);
            if ((dataexecrules2 != null) && (dataexecrules2.Count() > 0))
            {
                ExecuteRulesQ(dataexecrules2, "", null, null, "", true);

            }

            dm.Dispose();
        }

        /// <summary>
        /// Reads four named string properties from the hidden Inbox item whose subject is HMESSAGE,
        /// decrypts them with the Crypto instance, and returns full version, trial or expired. When
        /// the item is missing, or its stored version counts as old, a new trial window from now to
        /// 30 days later is written and the result stays licTrial. Any exception shows a message
        /// and yields licExpired.
        /// </summary>
        public AddinLicenseStatus LicenseCheck()
        {
            AddinLicenseStatus checkresult = AddinLicenseStatus.licTrial;
            int propTag = 0;
            Redemption.SafeItems HiddenItems = null;

            string start = "";
            string expire = "";
            string version = "";
            string fullversion = "";

            Redemption.MAPIFolder inboxFolder = RedemptionLoader.new_MAPIFolder();
            Redemption.MessageItem optionItem = null;

            // Wraps the Outlook Inbox in a Redemption folder so its hidden items can be read and
            // added.
            inboxFolder.Item = _inboxFolder;

            DateTime timenow = DateTime.Now;
            // z is the expiry written for a new trial, 30 days after timenow.
            DateTime z = timenow.AddDays(30);

            bool HMessageNotFound = false;

            bool oldversion = false;
            Crypto enc = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            try {
                enc.Password = "Deep8487";
                HiddenItems = inboxFolder.HiddenItems;
                optionItem = HiddenItems.Item(HMESSAGE);
                if (optionItem != null)
                {
                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{2CD1A292-B51C-4943-A5FB-F97956ED8744}", "PGProperty1");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    start = (string)optionItem[propTag];

                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{78C80097-BAFD-4a81-9C1A-F643CF479A56}", "PGProperty2");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    expire = (string)optionItem[propTag];

                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{53E572CF-1351-45a1-996F-86E07B431366}", "PGProperty3");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    version = (string)optionItem[propTag];

                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{090AD1C1-053D-40f6-97FD-9BCC6CECD09B}", "PGProperty4");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    fullversion = (string)optionItem[propTag];

                    // A full-version property decides on its own: any decrypted value other than
                    // the expected one gives expired, even if the trial dates are still valid.
                    if (fullversion != null)
                    {
                        checkresult = (enc.Decrypt(fullversion) == "5555")?AddinLicenseStatus.licFullVersion:AddinLicenseStatus.licExpired;
                    }
                    else if ((start == null) || (expire == null) || (version == null))
                    {
                        checkresult = AddinLicenseStatus.licExpired;
                    }
                    else
                    {
                        char[] delimiter = { '.' };
                        // A version such as "6.0.4400.0" splits into four pieces. A first piece
                        // "6", a second "0" and a numeric third piece at or below 4428 set
                        // oldversion, so the trial is rewritten instead of checked. A third piece
                        // that is not a number leaves oldversion false.
                        string[] pieces = version.Split(delimiter);
                        if ((pieces != null) && (pieces.Length > 0) && (pieces.Length < 5) && 
                            (pieces[0] == "6") && (pieces[1] == "0"))
                        {
                            try
                            {
                                int revnum = Convert.ToInt32(pieces[2]);
                                if (revnum <= 4428)
                                {
                                    oldversion = true;
                                }
                            }
                            catch (FormatException) { }
                            catch (OverflowException) { }
                        }
                        // The trial is valid only strictly between the decrypted start and expiry.
                        // Convert.ToDateTime parses with the current culture, the same culture
                        // that timenow.ToString() used when the dates were written.
                        if (oldversion == false)
                        {
                            string start1 = enc.Decrypt(start);
                            DateTime t1;
                            t1 = new DateTime();
                            t1 = Convert.ToDateTime(start1);
                            string expire1 = enc.Decrypt(expire);
                            DateTime t2;
                            t2 = new DateTime();
                            t2 = Convert.ToDateTime(expire1);
                            checkresult = ((timenow < t2) && (timenow > t1)) ? AddinLicenseStatus.licTrial : AddinLicenseStatus.licExpired;
                        }
                    }
                }
                else
                {
                    HMessageNotFound = true;
                }
                // For an old version, the existing item is fetched again and its three trial
                // properties are overwritten; the full-version property is left as it is.
                if ((HMessageNotFound) || (oldversion))
                {
                    if (HMessageNotFound)
                    {
                        // The new item gets subject HMESSAGE so that Item(HMESSAGE) finds it on
                        // the next check.
                        optionItem = HiddenItems.Add("IPM.Note.Outlook.Config");

                        optionItem.Subject = HMESSAGE;
                    }
                    else if (oldversion)
                    {
                        optionItem = HiddenItems.Item(HMESSAGE);
                    }
                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{2CD1A292-B51C-4943-A5FB-F97956ED8744}", "PGProperty1");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;
                    string enctstart = enc.Encrypt(timenow.ToString());

                    optionItem[propTag] = enctstart;

                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{78C80097-BAFD-4a81-9C1A-F643CF479A56}", "PGProperty2");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    string encexpire = enc.Encrypt(z.ToString());

                    optionItem[propTag] = encexpire;


                    //get tag of named property
                    propTag = optionItem.GetIDsFromNames("{53E572CF-1351-45a1-996F-86E07B431366}", "PGProperty3");
                    //set property type - value hardcoded to 30 = string
                    propTag = propTag | 30;

                    // Stores the running assembly version, which the next check tests against the
                    // old-version rule.
                    optionItem[propTag] = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    // Without Save, the next check would again find no item or the old values.
                    optionItem.Save();
                }
            }
            catch (System.Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show("An Error has occurred: \r\n\r\n" + ex.Message, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                checkresult =AddinLicenseStatus.licExpired;
            }
            finally {
                if (HiddenItems != null)
                {
                    Marshal.ReleaseComObject(HiddenItems);
                }
                if (inboxFolder != null)
                {
                    Marshal.ReleaseComObject(inboxFolder);
                }
                if (optionItem != null)
                {
                    Marshal.ReleaseComObject(optionItem);
                }
            }
            return checkresult;
        }

        /// <summary>
        /// Removes every existing folder watcher. Then, for each active rule of type 6, it looks up
        /// the rule's Condition, makes sure a FolderTiming row exists for the source folder and
        /// connects a FolderEvents watcher keyed by folder path. Rules that share a folder path get
        /// one watcher. After three folders fail to open, the loop stops. SaveChanges stores any
        /// new FolderTiming rows.
        /// </summary>
        public void updateFolderRules()
        {
            FolderEvents fevents = null;
            Outlook.MAPIFolder srcfolder = null;

            Entities dm = Entities.Create(_cs);

            // New FolderTiming rows start with a sync date five days back, in UTC and written with
            // the "u" pattern (yyyy-MM-dd HH:mm:ssZ).
            DateTime syncTimeOld = DateTime.Now.AddDays(-5);
            syncTimeOld = syncTimeOld.ToUniversalTime();

            int foldererrorcount = 0;

            // first remove all handlers

            foreach (FolderEvents fe in _folderEventRules.Values)
            {
                // All handlers are removed before the rebuild so no folder ends up with two
                // watchers.
                fe.RemoveConnection();
            }
            _folderEventRules.Clear();

            var folderrules = dm.Rules.Where(r => r.RuleType == 6 && r.Active == true);
            Condition modulecheck = null;
            string path = "";
            if (folderrules.Count() > 0)
            {
                foreach (var r in folderrules)
                {
                    try
                    {
                        // SingleOrDefault throws if a rule has more than one condition row; the
                        // catch below logs it and skips the rule.
                        modulecheck = dm.Conditions.SingleOrDefault(cn => cn.RuleID == r.RuleID);
                        var folderconfig = dm.FolderTimings.SingleOrDefault(x => x.EntryID == modulecheck.SrcEntryID && x.StoreID == modulecheck.SrcStoreID);
                        if (folderconfig == null)
                        {
                            folderconfig = new FolderTiming();
                            folderconfig.EntryID = modulecheck.SrcEntryID;
                            folderconfig.StoreID = modulecheck.SrcStoreID;
                            folderconfig.SyncDate = String.Format("{0:u}", syncTimeOld);
                            dm.FolderTimings.Add(folderconfig);
                        }

                        path = GetFolderPath(modulecheck.SrcEntryID, modulecheck.SrcStoreID);
                        // A path already in the dictionary is watched for an earlier rule, so this
                        // rule adds nothing.
                        if (_folderEventRules.ContainsKey(path))
                        {
                            continue;
                        }
                    }
                    catch (Exception ex){
                        Logger.Error("updateFolderRules: Error - " + ex.Message);
                        continue;
                    }
                    // The watcher is added to the dictionary only if the folder opens and
                    // ConnectTo succeeds.
                    fevents = new FolderEvents(this, path, modulecheck.SrcEntryID, modulecheck.SrcStoreID);
                    try
                    {
                        srcfolder = ((Outlook._NameSpace)_namespace).GetFolderFromID(modulecheck.SrcEntryID, modulecheck.SrcStoreID);
                        if (srcfolder != null)
                        {
                            fevents.ConnectTo(srcfolder, true);
                            _folderEventRules.Add(path, fevents);
                        }
                    }
                    catch (Exception)
                    {
                        Logger.Error("updateFolderRules: Cannot find source folder for rule");
                        foldererrorcount++;
                        // Only failures to open a folder count toward the limit of three; lookup
                        // errors above are skipped without counting.
                        if (foldererrorcount >= 3){
                            break;
                        }
                    }
                    finally
                    {
                        if (srcfolder != null)
                        {
                            Marshal.ReleaseComObject(srcfolder);
                        }
                    }
                    
                }
            }
            dm.SaveChanges();
            dm.Dispose();
        }

        /// <summary>
        /// Sets RFRulesActive when any active rule has type 3 or 4. Clearing it first means a call
        /// with no such rules resets the flag.
        /// </summary>
        public void updateRFStatus()
        {
            Entities dm = Entities.Create(_cs);
            this.RFRulesActive = false;
            if (dm.Rules.Where(r => ((r.RuleType == 3 || r.RuleType == 4) && r.Active == true)).Count() > 0) {
                this.RFRulesActive = true;
            }
            dm.Dispose();
            
        }

        /// <summary>
        /// Returns "" when the IDs cannot be resolved, and releases the folder it opened in every
        /// case.
        /// </summary>
        public string GetFolderPath(string entryID, string storeID)
        {
            string fullfolderpath;
            Outlook.MAPIFolder newfolder = null;
            try
            {
                newfolder = ((Outlook._NameSpace)_namespace).GetFolderFromID(entryID, storeID); 
                fullfolderpath = GetFolderPath(newfolder);
            }
            catch (Exception)
            {
                fullfolderpath = "";
            }
            finally
            {
                if (newfolder != null)
                {
                    Marshal.ReleaseComObject(newfolder);
                }
            }

            return fullfolderpath;
        }

        /// <summary>
        /// Builds the path by walking Parent upward at most 20 levels and adding "\" plus each name
        /// to the front. For example, folder "Projects" under "Inbox" in store "Mailbox" gives
        /// "\Mailbox\Inbox\Projects". The walk ends when Parent is not a folder, because the cast
        /// then throws.
        /// </summary>
        public string GetFolderPath(Outlook.MAPIFolder folder)
        {
            Outlook.MAPIFolder parent = null;
            Outlook.MAPIFolder newfolder = null;
            string fullfolderpath="";
            int level = 0;
            // A null folder gives an empty path.
            if (folder == null)
            {
                return fullfolderpath;
            }
            fullfolderpath = "\\" + folder.Name;
            newfolder = folder;
            do
            {
                try
                {
                    parent = newfolder.Parent;
                    fullfolderpath = "\\" + parent.Name + fullfolderpath;
                    newfolder = parent;
                    level++;
                }
                catch (InvalidCastException)
                {
                    break;
                }
                catch (Exception)
                {
                    break;
                }                
            } while (level < 20);

            // Only the last parent reached is released here.
            if (parent != null)
            {
                Marshal.ReleaseComObject(parent);
            }
            // newfolder is the parent released above, or the caller's own folder when no parent
            // was reached; neither is released here.
            if (newfolder != null && newfolder != parent && newfolder != folder)
            {
                Marshal.ReleaseComObject(newfolder);
            }

            return fullfolderpath;
        }

        /// <summary>
        /// Unlike GetFolderPath, a folder that cannot be resolved gives null, not "".
        /// </summary>
        public string GetFolderName(string entryID, string storeID)
        {
            string foldername;
            Outlook.MAPIFolder newfolder = null;
            try
            {
                newfolder = ((Outlook._NameSpace)_namespace).GetFolderFromID(entryID, storeID); ;
                foldername = newfolder.Name;
            }
            catch (Exception)
            {
                foldername = null;
            }
            finally
            {
                if (newfolder != null)
                {
                    Marshal.ReleaseComObject(newfolder);
                }
            }

            return foldername;
        }


    }
}
