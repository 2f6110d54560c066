/*
 * Runs stored automation rules against the Inbox, Sent Items and watched folders from timer ticks,
 * and exposes the add-in's shared state through properties. Each direct scan opens its own
 * Entities context from CS and reads the folder's last sync time, keyed by EntryID and StoreID,
 * falling back to five days back. It then queries newer items through a Redemption MAPITable,
 * picks rules by each item's sender or recipient, runs them through a RuleEngine and stores a
 * fresh UTC sync time. The timer handlers either call these scans directly, when
 * EnhancedRuleProcessing is on, or hand RuleSets to ExecuteRuleSetQ. The file also launches the
 * updater and reports the current user.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace AutoMate
{
    using AddinExpress.MSO;
    using DataModel;
    using DevComponents.DotNetBar;
    using Microsoft.Office.Interop.Outlook;
    using Redemption;
    using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Windows.Forms;

    #region Add-in Express automatic code

    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// The as-cast returns null when the host application is not an Outlook application object,
        /// so callers get null rather than an exception.
        /// </summary>
        public Microsoft.Office.Interop.Outlook._Application OutlookApp
        {
            get
            {
                return this.HostApplication as Microsoft.Office.Interop.Outlook._Application;
            }
        }

        public Microsoft.Office.Interop.Outlook.NameSpace MAPINamespace
        {
            get
            {
                return _namespace;
            }
        }

        public int OutlookMajorVersion
        {
            get
            {
                return _olmajorversion;
            }
            set
            {
                _olmajorversion = value;
            }
        }

        public EZLogger Logger
        {
            get
            {
                return _logger;
            }
        }

        /// <summary>
        /// Setting the level also pushes it into the logger, so Logger must already exist when this
        /// setter runs.
        /// </summary>
        public EZLogger.Level LogLevel
        {
            get
            {
                return _loglevel;
            }
            set
            {
                _loglevel = value;
                Logger.LoggerLevel = _loglevel;
            }
        }

        public AddinLicenseStatus LicStatus
        {
            get
            {
                return _licstatus;
            }
            set
            {
                _licstatus = value;
            }
        }

        public MAPIUtils MapiUtils
        {
            get
            {
                return _maputils;
            }
        }

        public Microsoft.Office.Interop.Outlook.MAPIFolder SnoozeFolder
        {
            get
            {
                return _snoozeFolder;
            }
        }

        public Option Options
        {
            get
            {
                return _options;
            }
        }

        public SpamFilterSetting SpamSettings
        {
            get
            {
                return _spamsettings;
            }
        }

        public Microsoft.Office.Interop.Outlook.MailItem LastVerbItem
        {
            get
            {
                return _lastverbitem;
            }
            set
            {
                _lastverbitem = value;
            }
        }

        public VerbSource LastVerbSource
        {
            get
            {
                return _lastverbsource;
            }
        }

        public WebBrowser Browser
        {
            get
            {
                return _webControl;
            }
        }

        public Redemption.RDOSession ActiveRDOSession
        {
            get
            {
                return _rdoSession;
            }
        }

        public Boolean ItemSendActive
        {
            get
            {
                return _itemsendactive;
            }
            set
            {
                _itemsendactive = value;
            }
        }

        public Microsoft.Office.Interop.Outlook.MAPIFolder InboxFolder
        {
            get
            {
                return _inboxFolder;
            }
        }

        public Microsoft.Office.Interop.Outlook.MAPIFolder SentItemsFolder
        {
            get
            {
                return _sentitemsFolder;
            }
        }

        public Boolean RFRulesActive
        {
            get
            {
                return _rfrulesactive;
            }
            set
            {
                _rfrulesactive = value;
            }
        }

        public Boolean Paused
        {
            get
            {
                return _paused;
            }
            set
            {
                _paused = value;
            }
        }

        public String OLVersion
        {
            get
            {
                return _version;
            }
        }

        public SoundPlayer Sound
        {
            get
            {
                return _sound;
            }
        }

        public Boolean RulesExecuting
        {
            get
            {
                return _rulesexecuting;
            }
            set
            {
                _rulesexecuting = value;
            }
        }

        public Boolean TrackReplyInProg
        {
            get
            {
                return _trackreplyinprog;
            }
            set
            {
                _trackreplyinprog = value;
            }
        }

        /// <summary>
        /// tmrEvents_Tick disables this timer itself once no watched folder is still triggered.
        /// </summary>
        public System.Windows.Forms.Timer EventRuleTimer
        {
            get
            {
                return tmrEvents;
            }
            set
            {
                tmrEvents = value;
            }
        }

        public System.Windows.Forms.Timer SendTimer
        {
            get
            {
                return this.tmrSend;
            }
        }

        public DlgAlert AlertWin
        {
            get 
            {
                return _alertwin;
            }
            set
            {
                _alertwin = value;
            }
        }

        public String InstallDir
        {
            get 
            {
                return _installdir;
            }
            set
            {
                _installdir = value;
            }
        }

        /// <summary>
        /// Each scan in this file passes this connection string to Entities.Create and disposes
        /// that context when it finishes.
        /// </summary>
        public String CS 
        {
            get
            {
                return _cs;
            }
            set
            {
                _cs = value;
            }
        }

        public DlgLicense LicenseDialog
        {
            get
            {
                return _dlglicense;
            }
            set
            {
                _dlglicense = value;
            }
        }

        public int LastVerb
        {
            get
            {
                return _lastverb;
            }
            set
            {
                _lastverb = value;
            }
        }

        public frmRuleManager RuleManager
        {
            get
            {
                return _frmrulemanager;
            }
        }

        public bool NewDatabase
        {
            get
            {
                return _newdatabase;
            }
            set
            {
                _newdatabase = value;
            }
        }

        public int HourCount
        {
            get
            {
                return _hourcount;
            }
        }

        public int CronCount
        {
            get
            {
                return _croncount;
            }
        }

        public Boolean OutlookInactive
        {
            get
            {
                return _outlookinactive;
            }
            set
            {
                _outlookinactive = value;
            }
        }
        #endregion


        #region Timer processing
        /// <summary>
        /// For processing OnReceiveRules
        /// </summary>
        private void processOnReceiveRules(Boolean manualrun = false)
        {
            // This check applies even to manual runs. When the Explorer window is not minimized,
            // the scan is skipped and the ItemSend handler is detached before returning.
            if (_options.RunMinimized && _explorer.WindowState != OlWindowState.olMinimized)
            {
                _logger.Debug("ExecuteRules: skipping rule execution because run only when minimized is selected");
                adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                return;
            }

            // A manual run bypasses only the not-interacting check. On a timed run with that
            // option on, _outlookinactive must be true for the scan to go ahead.
            if (!manualrun)
            {
                if (_options.RunWhenNotInteracting && !_outlookinactive)
                {
                    _logger.Debug("ExecuteRules: skipping rule execution because run only when not interacting with Outlook is selected");
                    adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                    return;
                }
            }

            // Starts at -1 so the outer break cannot fire before a rule has executed and taken a
            // fresh count.
            int numaffected = -1;
            _rulesexecuting = true;

            DataModel.Entities entities = Entities.Create(_cs);
            RuleEngine engine = new RuleEngine(entities);
            // ManualRun tells the engine whether this scan came from the user, and ScanFolder
            // points it at the Inbox.
            engine.ManualRun = manualrun;
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;

            Redemption.MAPITable table = RedemptionLoader.new_MAPITable();
            // Binding the table to the Inbox items lets ExecSQL run SQL-style queries over them.
            table.Item = _inboxFolder.Items;
            // With no stored timing, the scan covers the last five days, so a first run sees items
            // received up to 120 hours ago.
            DateTime syncdate = DateTime.Now.AddDays(-5);

            // SingleOrDefault expects at most one timing row per EntryID and StoreID pair.
            FolderTiming timings = entities.FolderTimings.SingleOrDefault(x => x.EntryID == _inboxFolder.EntryID && x.StoreID == _inboxFolder.StoreID);
            if (timings != null)
            {
                syncdate = DateTime.Parse(timings.SyncDate);
            }

            syncdate = syncdate.ToUniversalTime();

            // Rows come back newest-modified first, and each supplies only the sender address,
            // sender name and topic used to pick rules. The item itself is not passed to the
            // engine. The {0:u} format writes the UTC cutoff in sortable universal form.
            ADOR.Recordset results = (ADOR.Recordset)table.ExecSQL("SELECT SenderEmailAddress, SenderName, ConversationTopic from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "' order by LastModificationTime desc");

            // A marquee progress dialog shows the name of each rule as it runs and is closed by
            // endshowprogress after the final save.
            DlgRuleStatus ruleprogress = startshowprogress(false, 5, ProgressBarStyle.Marquee);

            while (results.EOF == false)
            {
                string fromaddr = results.Fields["SenderEmailAddress"].Value;
                string fromname = results.Fields["SenderName"].Value;
                string topic = results.Fields["ConversationTopic"].Value;

                // A rule is a candidate if its topic matches, or its FromAddress holds a "ph:" or
                // "li:" marker, the sender address or the sender name, or is empty, or its
                // FromType is nonzero. It must also be active, not a favorite, and of RuleType 0,
                // or of RuleType 11 with reply tracking on. SortID sets the run order.
                var rules = entities.ExecutionRules.Where(r => (r.ConversationTopic == topic || r.FromAddress.Contains("ph:") || r.FromAddress.Contains("li:") || r.FromAddress.Contains(fromaddr) || r.FromAddress.Contains(fromname) || r.FromAddress.Length == 0 || r.FromType > 0) && r.Active == true && r.Favorite == false && (r.RuleType == 0 || (r.RuleType == 11 && r.ReplyTrackEnabled == true))).OrderBy(r => r.SortID);

                if (rules != null && rules.Count() > 0)
                {
                    foreach (ExecutionRule rule in rules)
                    {
                        DataModel.Rule dmrule;
                        ADOR.Recordset result;

                        // RuleType 11 rules skip this sender check. Every other candidate needs a
                        // stored address-list entry containing the sender address, or a phrase
                        // found inside the sender address or name. So a rule with an empty
                        // FromAddress and no phrases never runs.
                        if (rule.RuleType != 11)
                        {
                            List<AddressListPhras> matchl = entities.AddressListPhrases.Where(rl => rl.RuleID == rule.RuleID && rl.Address.Contains(fromaddr)).ToList();
                            List<FromAddressPhras> matchi = entities.FromAddressPhrases.Where(p => p.RuleID == rule.RuleID && (fromaddr.Contains(p.Phrase) || fromname.Contains(p.Phrase))).ToList();

                            if (matchl.Count == 0 && matchi.Count == 0)
                            {
                                continue;
                            }
                        }

                        updateshowprogress(ruleprogress, 1, rule.RuleName);

                        // The engine runs the Rule entity that has the same RuleID as the
                        // ExecutionRule row.
                        dmrule = entities.Rules.SingleOrDefault(c => c.RuleID == rule.RuleID);
                        engine.Execute(dmrule, false);

                        // With rule-event logging on, changes are committed after each rule,
                        // before the next one runs.
                        if (_options.LogRuleEvents)
                        {
                            entities.SaveChanges();
                        }

                        // After each rule, the items still newer than the cutoff are counted
                        // again. If the count falls to 0, for example from 3, both the rule loop
                        // and the row loop stop early.
                        result = (ADOR.Recordset)table.ExecSQL("SELECT COUNT(*) from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "'");
                        numaffected = result.Fields["Count"].Value;

                        if (numaffected == 0)
                        {
                            break;
                        }
                    }

                    // If no rule ran for this row, numaffected keeps its earlier value, so this
                    // exit depends on the last count taken.
                    if (numaffected == 0)
                    {
                        break;
                    }
                }

                results.MoveNext();
            }

            // ForceSend is read once, after all rules, so a receive scan calls DeliverNow at most
            // once.
            if (engine.ForceSend)
            {
                MapiUtils.DeliverNow(3, 0);
            }

            // Alerts gathered by the engine during the scan are handled only after all rules have
            // run.
            ProcessRuleAlerts(engine);

            // A folder with no FolderTiming row gets one here, so a first scan records its time.
            // The stored time is UTC, as DateTime.Parse and ToUniversalTime read it back above.
            if (timings == null)
            {
                timings = new FolderTiming { EntryID = _inboxFolder.EntryID, StoreID = _inboxFolder.StoreID };
                entities.FolderTimings.Add(timings);
            }
            // The sync time is taken after the scan, so the next scan only sees items received
            // after this point.
            timings.SyncDate = String.Format("{0:u}", DateTime.UtcNow);

            // One save commits the timing row and any changes still pending when per-rule logging
            // saves were off.
            entities.SaveChanges();

            endshowprogress(ruleprogress);

            // The context is disposed and the table's COM object released once the queries and the
            // save are done.
            entities.Dispose();

            if (table != null)
            {
                Marshal.ReleaseComObject(table);
            }
        }

        /// <summary>
        /// Handle SendTimer Ticks
        /// </summary>
        private void tmrSend_Tick(object sender, System.EventArgs e)
        {
            // When rules are manual-only or processing is paused, the tick returns before
            // disabling the timer, so it keeps ticking.
            if (_options.ManualRules || Paused)
            {
                return;
            }

            _logger.Debug("Executing On Send rules...");

            // The timer is disabled before any work, so it fires once per enable and cannot tick
            // again during a long scan.
            tmrSend.Enabled = false;

            // While the user is interacting with Outlook, pending queued rules are dropped before
            // the send rules run.
            if (!_outlookinactive && _queue.Count() > 0)
            {
                _logger.Debug("tmrReceive_Tick: Clearing currently queued rules to increase performance");
                _queue.Clear();
            }

            // Enhanced processing scans Sent Items directly. Otherwise one RuleSet for rule types
            // 1 and 2 goes to ExecuteRuleSetQ.
            if (_options.EnhancedRuleProcessing)
            {
                processOnSendRules();
                return;
            }

            ExecuteRuleSetQ(new RuleSet[1] { new RuleSet(new List<int>() { 1, 2 }, RuleEngine.ScanFolderType.reScanFolderSentItems, false) }, false);
        }

        /// <summary>
        /// For processing OnSendRules
        /// </summary>
        private void processOnSendRules()
        {
            // Follows the receive scan for Sent Items, but shows no progress dialog and does no
            // alert handling. Starting at 0 is harmless because the outer break is reached only
            // after the rule loop has run and set a new count.
            int numaffected = 0;

            DataModel.Entities entities = Entities.Create(_cs);
            RuleEngine engine = new RuleEngine(entities);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;

            Redemption.MAPITable table = RedemptionLoader.new_MAPITable();
            table.Item = _sentitemsFolder.Items;

            DateTime syncdate = DateTime.Now.AddDays(-5);
            FolderTiming timings = entities.FolderTimings.SingleOrDefault(x => x.EntryID == _sentitemsFolder.EntryID && x.StoreID == _sentitemsFolder.StoreID);

            if (timings != null)
            {
                syncdate = DateTime.Parse(timings.SyncDate);
            }

            syncdate = syncdate.ToUniversalTime();

            // Selects a single column by its MAPI property tag, and its value is matched against
            // each rule's ToAddress.
            ADOR.Recordset results = (ADOR.Recordset)table.ExecSQL("SELECT \"http://schemas.microsoft.com/mapi/proptag/0x0E04001F\" from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "' order by LastModificationTime desc");

            while (results.EOF == false)
            {
                string to = results.Fields["http://schemas.microsoft.com/mapi/proptag/0x0E04001F"].Value;
                // Only active, non-favorite RuleType 1 rules whose ToAddress contains that value
                // run here. Unlike the receive scan, no phrase or address-list tables are checked.
                var rules = entities.ExecutionRules.Where(r => r.ToAddress.Contains(to) && r.Active == true && r.Favorite == false && r.RuleType == 1).OrderBy(r => r.SortID);

                if (rules != null && rules.Count() > 0)
                {
                    foreach (ExecutionRule rule in rules)
                    {
                        DataModel.Rule dmrule;
                        ADOR.Recordset result;

                        dmrule = entities.Rules.SingleOrDefault(c => c.RuleID == rule.RuleID);
                        engine.Execute(dmrule, false);

                        if (_options.LogRuleEvents)
                        {
                            entities.SaveChanges();
                        }

                        // ForceSend is checked after every rule here, so one scan can call
                        // DeliverNow several times.
                        if (engine.ForceSend)
                        {
                            MapiUtils.DeliverNow(3, 0);
                        }

                        // Stops early when no items newer than the cutoff remain, as in the
                        // receive scan.
                        result = (ADOR.Recordset)table.ExecSQL("SELECT COUNT(*) from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "'");
                        numaffected = result.Fields["Count"].Value;

                        if (numaffected == 0)
                        {
                            break;
                        }
                    }

                    if (numaffected == 0)
                    {
                        break;
                    }
                }

                results.MoveNext();
            }

            // A Sent Items folder without a timing row gets one, and the stored UTC time bounds
            // its next scan.
            if (timings == null)
            {
                timings = new FolderTiming { EntryID = _sentitemsFolder.EntryID, StoreID = _sentitemsFolder.StoreID };
                entities.FolderTimings.Add(timings);
            }
            timings.SyncDate = String.Format("{0:u}", DateTime.UtcNow);

            entities.SaveChanges();

            entities.Dispose();

            if (table != null)
            {
                Marshal.ReleaseComObject(table);
            }
        }

        /// <summary>
        /// Each watched folder's EventCount counts down ticks. A triggered folder runs its rules
        /// only once the count reaches zero, so with EventCount 2 its rules run on the third tick.
        /// </summary>
        private void tmrEvents_Tick(object sender, System.EventArgs e)
        {
            int count = 0;

            foreach (FolderEvents folderevent in _folderEventRules.Values)
            {
                if (folderevent.Triggered)
                {
                    // count includes folders that run on this tick, so the timer stays on for one
                    // more tick after the last run and is disabled on the one after.
                    count++;
                    if (folderevent.EventCount == 0)
                    {
                        _logger.Debug("Executing On Add to Folder rules");
                        // The trigger is cleared before the scan, so an event that arrives during
                        // the scan can set it again.
                        folderevent.Triggered = false;
                        if (_options.EnhancedRuleProcessing)
                        {
                            processOnAddRules(folderevent.EntryID, folderevent.StoreID);
                        }
                        else
                        {
                            // The queued path names the folder by its path rather than by its IDs.
                            ExecuteRuleSetQ(new RuleSet[1] { new RuleSet(new List<int>() { 6 }, RuleEngine.ScanFolderType.reScanFolderCustom, false) { FolderPath = folderevent.FolderPath } }, false);
                        }
                    }
                    else
                    {
                        folderevent.EventCount -= 1;
                    }
                }
            }

            if (count == 0)
            {
                tmrEvents.Enabled = false;
            }
            else
            {
                // Later ticks are spaced ScanDelay seconds apart, so a ScanDelay of 10 gives 10000
                // ms.
                tmrEvents.Interval = (_options.ScanDelay * 1000);
            }
        }

        /// <summary>
        /// Runs the same scan as the Inbox for any folder given by EntryID and StoreID, limited to
        /// active, non-favorite RuleType 6 rules. Every candidate needs a phrase or address-list
        /// match, with no exception by rule type.
        /// </summary>
        private void processOnAddRules(string entryid, string storeid)
        {
            if (Paused)
            {
                return;
            }

            int numaffected = -1;

            DataModel.Entities entities = Entities.Create(_cs);
            RuleEngine engine = new RuleEngine(entities);
            // The same ID pair that resolves the folder also keys its FolderTiming row, so each
            // watched folder keeps its own window.
            MAPIFolder folder = _namespace.GetFolderFromID(entryid, storeid);

            Redemption.MAPITable table = RedemptionLoader.new_MAPITable();
            table.Item = folder.Items;

            DateTime syncdate = DateTime.Now.AddDays(-5);
            FolderTiming timings = entities.FolderTimings.SingleOrDefault(x => x.EntryID == entryid && x.StoreID == storeid);

            if (timings != null)
            {
                syncdate = DateTime.Parse(timings.SyncDate);
            }

            syncdate = syncdate.ToUniversalTime();

            // No topic column is selected, because candidates here are picked by sender only.
            ADOR.Recordset results = (ADOR.Recordset)table.ExecSQL("SELECT SenderEmailAddress, SenderName from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "' order by LastModificationTime desc");

            DlgRuleStatus ruleprogress = startshowprogress(false, 5, ProgressBarStyle.Marquee);

            while (results.EOF == false)
            {
                string fromaddr = results.Fields["SenderEmailAddress"].Value;
                string fromname = results.Fields["SenderName"].Value;

                var rules = entities.ExecutionRules.Where(r => (r.FromAddress.Contains("ph:") || r.FromAddress.Contains("li:") || r.FromAddress.Contains(fromaddr) || r.FromAddress.Contains(fromname) || r.FromAddress.Length == 0 || r.FromType > 0) && r.Active == true && r.Favorite == false && r.RuleType == 6).OrderBy(r => r.SortID);

                if (rules != null && rules.Count() > 0)
                {
                    foreach (ExecutionRule rule in rules)
                    {
                        DataModel.Rule dmrule;
                        ADOR.Recordset result;

                        List<AddressListPhras> matchl = entities.AddressListPhrases.Where(rl => rl.RuleID == rule.RuleID && rl.Address.Contains(fromaddr)).ToList();
                        List<FromAddressPhras> matchi = entities.FromAddressPhrases.Where(p => p.RuleID == rule.RuleID && (fromaddr.Contains(p.Phrase) || fromname.Contains(p.Phrase))).ToList();

                        if (matchl.Count == 0 && matchi.Count == 0)
                        {
                            continue;
                        }

                        updateshowprogress(ruleprogress, 1, rule.RuleName);

                        dmrule = entities.Rules.SingleOrDefault(c => c.RuleID == rule.RuleID);
                        // Set before each execution, and it stays custom for the whole scan.
                        engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
                        engine.Execute(dmrule, false);

                        if (_options.LogRuleEvents)
                        {
                            entities.SaveChanges();
                        }

                        result = (ADOR.Recordset)table.ExecSQL("SELECT COUNT(*) from Folder WHERE ReceivedTime > '" + String.Format("{0:u}", syncdate) + "'");
                        numaffected = result.Fields["Count"].Value;

                        if (numaffected == 0)
                        {
                            break;
                        }
                    }

                    if (numaffected == 0)
                    {
                        break;
                    }
                }

                results.MoveNext();
            }

            // As on receive, ForceSend is read once after all rules.
            if (engine.ForceSend)
            {
                MapiUtils.DeliverNow(3, 0);
            }

            ProcessRuleAlerts(engine);

            // The sync time is stored against the IDs passed in, so the next tick for this folder
            // starts from now.
            if (timings == null)
            {
                timings = new FolderTiming { EntryID = entryid, StoreID = storeid };
                entities.FolderTimings.Add(timings);
            }
            timings.SyncDate = String.Format("{0:u}", DateTime.UtcNow);

            entities.SaveChanges();

            endshowprogress(ruleprogress);

            entities.Dispose();

            if (table != null)
            {
                Marshal.ReleaseComObject(table);
            }
        }

        private void tmrQueue_Tick(object sender, System.EventArgs e)
        {
            // The timer is disabled first, so the queue runs once per enable.
            tmrQueue.Enabled = false;
            ExecuteRuleQueue();
        }
        #endregion

        /// <summary>
        /// Returns false when the updater was started, and true when it was not found and an error
        /// box was shown. The started process is not waited for.
        /// </summary>
        public Boolean RunAutoUpdates()
        {
            Boolean retval = true;
            // CodeBase is a file URI, and stripping its scheme prefix leaves a path FileInfo
            // accepts. The updater is looked for in that file's directory.
            System.IO.FileInfo ofile = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", String.Empty));
            String ofilepath = ofile.Directory.FullName;

            if (System.IO.File.Exists(System.IO.Path.Combine(ofilepath, "wyUpdate.exe")))
            {
                Process program = new Process();
                program.StartInfo.FileName = System.IO.Path.Combine(ofilepath, "wyUpdate.exe");
                program.Start();
                retval = false;
            }
            else
            {
                MessageBoxEx.Show("Cannot find the updater program. Please contact Contoso Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retval;
        }

        /// <summary>
        /// For Exchange entries ("EX") this returns the Exchange user's name, and for any other
        /// type the entry's Address. It returns an empty string when the Exchange lookup gives
        /// null.
        /// </summary>
        public String GetCurrentUser()
        {
            string curuser = String.Empty;
            Microsoft.Office.Interop.Outlook.AddressEntry ae = OutlookApp.Session.CurrentUser.AddressEntry;

            if (ae.Type == "EX")
            {
                Microsoft.Office.Interop.Outlook.ExchangeUser user = ae.GetExchangeUser();
                if (user != null)
                {
                    curuser = user.Name;
                }

                // The Exchange user and the address entry are released once their values have been
                // read.
                if (user != null)
                {
                    Marshal.ReleaseComObject(user);
                }
            }
            else
            {
                curuser = ae.Address;
            }

            if (ae != null)
            {
                Marshal.ReleaseComObject(ae);
            }

            return curuser;
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
