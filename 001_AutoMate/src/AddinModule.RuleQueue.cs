/*
 * Selects rules from the data model, queues them, and runs the queue through a RuleEngine in timed
 * batches, with a separate direct pass for reply-tracking rules. RunAllRules and Run15MinuteRules
 * build RuleSet filters for ExecuteRuleSetQ. ExecuteRuleSetQ, like ExecuteRulesQ, fills the shared
 * _queue and then either drains it at once for a manual run or arms tmrQueue. ExecuteRuleQueue
 * runs one throttled batch and then re-arms or stops the timer. A progress dialog is updated
 * through BeginInvoke; closing it clears _rulesexecuting, which the batch loop treats as a cancel.
 * ProcessRuleAlerts turns engine alerts into desktop alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using DevComponents.DotNetBar.Controls;
using Outlook = Microsoft.Office.Interop.Outlook;
using DataModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using AutoMate.Properties;
using Redemption;

namespace AutoMate
{
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Toggles the pause state. true detaches the folder event connection and marks the ribbon
        /// button pressed; false reconnects it. Only the folder connection, _paused and the button
        /// change here; queued rules and tmrQueue are left as they are.
        /// </summary>
        public void PauseRules(bool state)
        {
            if (state == false)
            {
                _logger.Info("Auto-Mate Rules Resumed");
                // Resuming reconnects to the default Sent Mail folder so that sent-item events
                // reach the add-in again.
                _folderEvents.ConnectTo(ADXOlDefaultFolders.olFolderSentMail, true);
                _paused = false;
                rbbPause.Pressed = false;
            }
            else
            {
                _logger.Info("Auto-Mate Rules Paused");
                // RemoveConnection is only called while a connection exists, so a second pause in
                // a row skips it.
                if (_folderEvents.IsConnected)
                {
                    _folderEvents.RemoveConnection();
                }

                rbbPause.Pressed = true;
                _paused = true;
            }
        }


        // 11-24-2020 - modified to consolidate all the 15 Minute and Daily rule logic into a common set of rules 
        //              that we use to select the rules to run in the rule engine
        public void RunAllRules(bool manualrun = false)
        {
            // Each set pairs a list of RuleType values with the scan folder type that its queued
            // RuleInfo entries will carry. The trailing flag is false here, unlike in
            // Run15MinuteRules.
            RuleSet[] rulesets = new RuleSet[3];

            // Incoming Mail Rules
            rulesets[0] = new RuleSet(new List<int> { 0, 2 }, RuleEngine.ScanFolderType.reScanFolderInbox, false);

            // Outgoing Mail Rules
            rulesets[1] = new RuleSet(new List<int> { 1, 2 }, RuleEngine.ScanFolderType.reScanFolderSentItems, false);

            // Daily Run + Come of Age Rules
            if (_options.SnoozeEnable && (SnoozeFolder.Items.Count > 0))
            {
                // Type 99 is added only when snoozing is enabled and the snooze folder holds at
                // least one item, so an empty snooze folder keeps type-99 rules out of the queue.
                rulesets[2] = new RuleSet(new List<int> { 5, 6, 7, 8, 9, 99 }, RuleEngine.ScanFolderType.reScanFolderCustom, false);
            }
            else
            {
                // Otherwise only types 5 through 9 are selected. After queueing, reply tracking is
                // always run with manualrun false, so its not-interacting check applies even when
                // RunAllRules itself was manual.
                rulesets[2] = new RuleSet(new List<int> { 5, 6, 7, 8, 9 }, RuleEngine.ScanFolderType.reScanFolderCustom, false);
            }

            // execute rule sets - quesing needed to fix task manager process times when outlook starts
            ExecuteRuleSetQ(rulesets, manualrun);

            // execute reply track rules
            ExecuteReplyTrackingRules(false);
        }


        // 11-24-2020 - new method to handle Reply Tracking logic
        public void ExecuteReplyTrackingRules(bool manualrun = false)
        {
            // check if rules should be executed             
            if (_options.RunMinimized == true && _explorer.WindowState != Outlook.OlWindowState.olMinimized)
            {
                _logger.Debug("ExecuteReplyTrackingRules: skipping rule execution because run only when minimized is selected");
                // Both skip paths detach adxOutlookEvents_ItemSend before returning, and nothing
                // is created or executed.
                adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                return;
            }
            else if (manualrun == false && _options.RunWhenNotInteracting == true && _outlookinactive == false)
            {
                _logger.Debug("ExecuteReplyTrackingRules: skipping rule execution because run only when not interacting with Outlook is selected");
                adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                return;
            }

            // max holds the rule count used as the progress maximum. It is also passed, and
            // incremented, as the progress value in the loop below.
            int max = 0;

            // This method never clears the flag itself. DlgStatusFormHandleDestroyed and the end
            // of ExecuteRuleQueue do.
            _rulesexecuting = true;
            // A fresh Entities context is built from _cs and disposed at the end of this method.
            Entities entities = Entities.Create(_cs);

            // create rule engine and attach to entities
            RuleEngine engine = new RuleEngine(entities);
            engine.ManualRun = manualrun;
            // Reply tracking always scans Sent Items, whatever the rule's own settings are.
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;


            // get a list of active reply tracking rules
            var reply_track_rules = entities.ExecutionRules.Where(r => r.RuleType == (int)Rule.RuleTypeOption.mvReplyTrack && r.ReplyTrackEnabled == true && r.Active == true).OrderBy(r => r.SortID);
            // Count() runs the query. Only active rules with ReplyTrackEnabled set are executed
            // here, in SortID order.
            if (reply_track_rules != null && reply_track_rules.Count() > 0)
            {
                max = reply_track_rules.Count();

                Rule rule = null;
                // manualrun is passed as false, so the dialog only appears when DisplayProgress is
                // on and the explorer is active. Otherwise null is returned and the progress calls
                // below do nothing.
                DlgRuleStatus dlgstatus = startshowprogress(false, max, ProgressBarStyle.Blocks);

                foreach (var rt in reply_track_rules)
                {
                    // load rule object
                    rule = entities.Rules.SingleOrDefault(c => c.RuleID == rt.RuleID); ;

                    // A true result leads to deletion only if the rule's Action also has
                    // AutoDeleteTrackingRule set.
                    bool bdelete = engine.ExecuteReplyTrack(rule, false);

                    // The halt flag returned by updateshowprogress is not read here.
                    updateshowprogress(dlgstatus, max++, rt.RuleName);

                    if (bdelete)
                    {
                        DataModel.Action action = entities.Actions.SingleOrDefault(a => a.RuleID == rt.RuleID);
                        if (action != null && action.AutoDeleteTrackingRule)
                        {
                            // The removal, the dependency cleanup and the save happen per rule, so
                            // a deletion is already stored if a later rule throws.
                            entities.Rules.Remove(rule);
                            Rule.DeleteRuleDependancies(entities, rt.RuleID);
                            entities.SaveChanges();
                        }
                    }
                }

                // update MAPI database or we lose some of the property updates
                if (engine.ForceSend)
                {
                    // Done once after all reply-tracking rules have run, not once per rule.
                    MapiUtils.DeliverNow(3, 0);
                }

                // Alerts and the progress dialog are handled only when at least one enabled rule
                // ran. The cleanup pass below uses neither.
                ProcessRuleAlerts(engine);
                endshowprogress(dlgstatus);
            }


            // process any disabled rules that need to be cleaned up
            reply_track_rules = entities.ExecutionRules.Where(r => r.RuleType == (int)Rule.RuleTypeOption.mvReplyTrack && r.ReplyTrackEnabled == false && r.Active == true).OrderBy(r => r.SortID);
            // In this second pass, active rules whose tracking is disabled are never executed. A
            // rule is deleted along with its dependencies only when its Action has
            // AutoDeleteTrackingRule.
            if (reply_track_rules != null && reply_track_rules.Count() > 0)
            {
                foreach (var rt in reply_track_rules)
                {
                    // load rule object
                    Rule currrule = entities.Rules.SingleOrDefault(c => c.RuleID == rt.RuleID); ;

                    // A view row whose Rule no longer exists is skipped.
                    if (currrule != null)
                    {
                        DataModel.Action curraction = entities.Actions.SingleOrDefault(a => a.RuleID == rt.RuleID);
                        if (curraction != null && curraction.AutoDeleteTrackingRule)
                        {
                            entities.Rules.Remove(currrule);
                            Rule.DeleteRuleDependancies(entities, rt.RuleID);
                            entities.SaveChanges();
                        }
                    }
                }
            }

            entities.Dispose();
        }


        /// <summary>
        /// Run15MinuteRules queues one set flagged Scan15Minutes. That flag narrows the set to
        /// "every N minutes" rules, rules with MsgAgeID 14 and the Unsnooze rule (type 99).
        /// </summary>
        public void Run15MinuteRules()
        {
            // A single set is built with the 15-minute narrowing on. It is always queued as
            // non-manual, so it runs through tmrQueue.
            RuleSet[] rulesets = new RuleSet[1];

            // Come of Age Rules, Delay Send Rule (Come of Age), and Same Day / 15 Minute Rules
            if (_options.SnoozeEnable && (SnoozeFolder.Items.Count > 0))
            {
                // Type 99 joins only under the same snooze condition that RunAllRules uses.
                rulesets[0] = new RuleSet(new List<int> { 5, 8, 99 }, RuleEngine.ScanFolderType.reScanFolderCustom, true);
            }
            else
            {
                rulesets[0] = new RuleSet(new List<int> { 5, 8 }, RuleEngine.ScanFolderType.reScanFolderCustom, true);
            }


            // execute the rule sets
            ExecuteRuleSetQ(rulesets, false);
        }


        /// <summary>
        /// For each RuleSet, picks matching ExecutionRule rows and enqueues one RuleInfo per rule,
        /// then starts processing. Action-rule sets select one rule by RuleID and skip every other
        /// filter. Other sets are filtered by run mode, the optional 15-minute narrowing,
        /// FolderPath and RuleTypes, and ordered by SortID. New entries are added to whatever is
        /// already in _queue.
        /// </summary>
        public void ExecuteRuleSetQ(RuleSet[] rulesets, bool manualrun)
        {
            Entities entities = Entities.Create(_cs);
            ExecutionRule[] rules = null;

            // A manual run also accepts Snooze run mode. In this method, Snooze-mode rules are
            // therefore selected only when manualrun is true.
            List<int> allrunmodes = new List<int> { (int)Rule.RuleRunModeOption.Immediately, (int)Rule.RuleRunModeOption.ScheduledTime, (int)Rule.RuleRunModeOption.Every, (int)Rule.RuleRunModeOption.Snooze };
            List<int> runmodesnomanual = new List<int> { (int)Rule.RuleRunModeOption.Immediately, (int)Rule.RuleRunModeOption.ScheduledTime, (int)Rule.RuleRunModeOption.Every };


            foreach (RuleSet ruleset in rulesets)
            {
                // Action rules use ruleset.RuleID and ignore run mode, rule types and folder path.
                if (ruleset.ActionRule == true)
                {
                    // if this is an action rule, get self load rule
                    rules = entities.ExecutionRules.Where(r => r.RuleID == ruleset.RuleID).ToArray();
                }
                else
                {
                    // The query is composed step by step and only executed at ToArray, so each
                    // Where narrows the same query.
                    IQueryable<ExecutionRule> runmodelist = null;

                    if (manualrun == true)
                    {
                        runmodelist = entities.ExecutionRules.Where(r => allrunmodes.Contains((int)r.RuleRunMode));
                    }
                    else
                    {
                        runmodelist = entities.ExecutionRules.Where(r => runmodesnomanual.Contains((int)r.RuleRunMode));
                    }

                    if (ruleset.Scan15Minutes == true)
                    {
                        // Example: a rule with RuleRunMode Every and RunEveryTime Minutes passes.
                        // An Every rule counted in other units passes only if its MsgAgeID is 14
                        // or its RuleType is 99.
                        runmodelist = runmodelist.Where(r => (r.RuleRunMode == (int)Rule.RuleRunModeOption.Every && r.RunEveryTime == (int)Rule.RunEveryRuleType.Minutes) || r.MsgAgeID == 14 || r.RuleType == 99);
                    }

                    // An empty FolderPath means no folder filter is applied.
                    if (ruleset.FolderPath.Length > 0)
                    {
                        runmodelist = runmodelist.Where(r => r.SourceFolderPath == ruleset.FolderPath);
                    }

                    // With RuleTypes {5, 8}, a type-6 rule is dropped here even if it matched
                    // every earlier filter.
                    rules = runmodelist.Where(r => ruleset.RuleTypes.Contains(r.RuleType)).OrderBy(r => r.SortID).ToArray();
                }


                // execute the rules
                if (rules.Count() != 0)
                {
                    // Each queued RuleInfo carries only the rule ID, the rule type and the set's
                    // scan folder type. The entry ID and export folder are empty, and the move and
                    // copy folders are null.
                    foreach (ExecutionRule rule in rules)
                    {
                        _logger.Debug("ExecuteRuleSetQ: Queing: " + rule.RuleName);

                        // add rule to queue
                        if (_queue != null)
                        {
                            // If the queue does not exist yet, rules are logged and dropped. The
                            // Count check below also tolerates a missing queue.
                            _queue.Enqueue(new RuleInfo(rule.RuleID, rule.RuleType, ruleset.ScanFolderType, "", null, null, ""));
                        }
                        else
                        {
                            _logger.Error("ExecuteRuleSetQ: Queue is not inititialized yet!");
                        }
                    }
                }
            }


            // start the delay timer
            if (_queue != null && _queue.Count() > 0)
            {
                // A manual run drains the queue immediately with throttling off, because
                // ExecuteRuleQueue receives true.
                if (manualrun == true)
                {
                    // it is a manual run from the UI, go directly to execute the rules, skip the timer
                    ExecuteRuleQueue(true);
                }
                else
                {
                    // setup and start the throttling timer
                    tmrQueue.Interval = 20;
                    // The 20 ms interval starts the first batch almost at once, but from the timer
                    // and outside this call. ExecuteRuleQueue later replaces this interval with
                    // the throttle delay.
                    tmrQueue.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Queues a given set of rules against one specific item. Each RuleInfo carries the entry
        /// ID and the move, copy and export targets, always with the custom scan folder type.
        /// Nothing is queued or started when rules is empty.
        /// </summary>
        public void ExecuteRulesQ(IQueryable<ExecutionRule> rules, string entryid, FolderLocator movefolder, FolderLocator copyfolder, string exportfolder, bool manualrun)
        {
            if (rules.Count() == 0)
            {
                return;
            }

            foreach (ExecutionRule rule in rules)
            {
                _logger.Debug("ExecuteRuleSetQ: Queing: " + rule.RuleName);

                // add rule to queue
                _queue.Enqueue(new RuleInfo(rule.RuleID, rule.RuleType, RuleEngine.ScanFolderType.reScanFolderCustom, entryid, movefolder, copyfolder, exportfolder));
            }


            // start the delay timer
            if (_queue.Count() > 0)
            {
                // Uses the same start logic as ExecuteRuleSetQ. A manual call drains the whole
                // queue, including entries queued earlier.
                if (manualrun == true)
                {
                    // it is a manual run from the UI, go directly to execute the rules, skip the timer
                    ExecuteRuleQueue(true);
                }
                else
                {
                    // setup and start the throttling timer
                    tmrQueue.Interval = 20;
                    tmrQueue.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Drains one batch from _queue. It checks the run conditions and sizes the batch, then
        /// runs each dequeued rule through a single RuleEngine. Afterwards it flushes MAPI if
        /// needed, raises alerts, closes the progress dialog and re-arms or stops tmrQueue. Rules
        /// left in the queue wait for a later timer firing.
        /// </summary>
        public void ExecuteRuleQueue(bool manualrun = false)
        {
            Entities entities = Entities.Create(_cs);

            _logger.Debug("ExecuteRules(On Entry): Queue Size=" + _queue.Count);
            // Returns early, with the queue and the timer untouched, when the database has no
            // rules or the queue is empty.
            if (entities.Rules.Count() == 0 || _queue.Count == 0)
            {
                _logger.Debug("ExecuteRules: No Rules to run!");
                return;
            }
            else if (_options.RunMinimized == true && _explorer.WindowState != Outlook.OlWindowState.olMinimized)
            {
                _logger.Debug("ExecuteRules: skipping rule execution because run only when minimized is selected");
                // Skipping leaves the queue intact, so the same rules are still waiting for a
                // later call.
                adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                return;
            }
            else if (manualrun == false && _options.RunWhenNotInteracting == true && _outlookinactive == false)
            {
                _logger.Debug("ExecuteRules: skipping rule execution because run only when not interacting with Outlook is selected");
                adxOutlookEvents.ItemSend -= new ADXOlItemSend_EventHandler(adxOutlookEvents_ItemSend);
                return;
            }


            _rulesexecuting = true;
            DlgRuleStatus dlgstatus = null;

            // create rule engine and attach to entities
            RuleEngine engine = new RuleEngine(entities);
            engine.ManualRun = manualrun;

            bool showprogress = _options.DisplayProgress;
            // On unattended runs the dialog stays hidden while no explorer is active. A manual run
            // shows it whenever DisplayProgress is on.
            if (manualrun == false && _exploreractive == false)
            {
                showprogress = false;
            }


            // progress?
            if (showprogress == true)
            {
                // start progress dialog
                dlgstatus = new DlgRuleStatus();
                dlgstatus.HandleCreated += DlgStatusFormHandleCreated;
                dlgstatus.HandleDestroyed += DlgStatusFormHandleDestroyed;

                try
                {
                    // The dialog is only ever updated through BeginInvoke and closed with a posted
                    // WM_CLOSE, never called directly from here.
                    FormExtensions.RunInNewThread(dlgstatus, true);
                }
                catch (Exception ex)
                {
                    _logger.Error("ExecuteRules: error starting progress dialog - " + ex.Message);
                }
            }


            // The count starts from the total number of rules in the database, not from the queue
            // length.
            int QueueSize = entities.Rules.Count();
            _logger.Debug("ExecuteRules: Batch Size 1 =" + QueueSize);

            // Example: 25 rules in the database with ThrottleLevel 10 gives 25 / 10 = 2 rules per
            // batch. 5 rules gives 0, which Math.Max raises to 1. Manual or unthrottled runs take
            // the whole queue as it stands now.
            if (manualrun == false && _options.ThrottleEnable == true)
            {
                // get rule count by throttle size
                QueueSize = Math.Max(1, QueueSize / _options.ThrottleLevel);
                _logger.Debug("ExecuteRules: Batch Size 2 =" + QueueSize);
            }
            else
            {
                // get rule count of queue
                QueueSize = _queue.Count();
                _logger.Debug("ExecuteRules: Batch Size 2 =" + QueueSize);
            }

            int progressmax = QueueSize;

            // If the dialog handle does not exist yet, the maximum is never set for this run.
            if (dlgstatus != null && dlgstatus.IsHandleCreated)
            {
                dlgstatus.BeginInvoke(new System.Action(() =>
                {
                    dlgstatus.SetProgressMax(progressmax);
                }));
            }



            // rules are queued and timer is trigger to dequeue them and execute they rules
            for (int i = 0; i < QueueSize; i++)
            {
                // Each iteration has its own try, so a failing rule is logged and the loop moves
                // on to the next queued rule.
                try
                {
                    _logger.Debug("ExecuteRules(On Execute): Queue Size=" + _queue.Count);
                    // The queue can run out before QueueSize is reached, for example a throttled
                    // batch of 2 with only 1 item queued.
                    if (_queue.Count == 0)
                    {
                        break;
                    }

                    // dequeue execution rule
                    RuleInfo ruleinfo = _queue.Dequeue();

                    // load the rule, execution rule is a view so we have load the actual rule object
                    Rule rule = entities.Rules.SingleOrDefault(c => c.RuleID == ruleinfo.RuleID);
                    // A rule deleted since it was queued is dropped from the queue and still uses
                    // up one slot of the batch.
                    if (rule == null)
                    {
                        _logger.Error("ExecuteRules: Cannot load rule, ID=" + ruleinfo.RuleID);
                        continue;
                    }


                    // update progress status
                    int cnt = i + 1;
                   

                    // cnt is the 1-based position in this batch, counting slots used by skipped
                    // rules.
                    if (showprogress == true)
                    {
                        if (dlgstatus != null && dlgstatus.IsHandleCreated)
                        {
                            dlgstatus.BeginInvoke(new System.Action(() =>
                            {
                                dlgstatus.SetProgress("Rule: " + rule.RuleName, cnt);
                            }));
                        }

                        // _rulesexecuting turns false when the dialog's handle is destroyed, and
                        // it is only checked while progress is shown. The throw lands in this
                        // iteration's catch. Because the flag stays false, each later iteration of
                        // the batch dequeues its rule and throws again before running it.
                        if (_rulesexecuting == false)
                        {
                            throw new ApplicationException("Rule Execution cancelled by user");
                        }
                    }


                    // set export folder
                    engine.ExportFolder = ruleinfo.ExportFolder;

                    // set move folder
                    engine.MoveFolder = ruleinfo.MoveFolder;

                    // set copy folder
                    engine.CopyFolder = ruleinfo.CopyFolder;

                    // set entryid
                    engine.EntryID = ruleinfo.EntryID;

                    // what sort of rule is it?
                    engine.ScanFolder = ruleinfo.ScanFolderType;

                    // One engine serves the whole batch, so every per-rule property is reassigned
                    // each time. A dynamic source folder takes precedence over the rule type. Verb
                    // rules use the folder of LastVerbItem. Incoming, outgoing, both and
                    // reply-track types keep the queued scan type, and any other type scans a
                    // custom folder.
                    if (rule.DynamicSourceFolder == true)
                    {
                        engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderForce;
                        // Uses the folder the active explorer shows at execution time, which may
                        // differ from the one shown when the rule was queued.
                        engine.SourceFolder = OutlookApp.ActiveExplorer().CurrentFolder;
                    }
                    else if (rule.RuleType == (int)Rule.RuleTypeOption.mvVerbRule || rule.RuleType == (int)Rule.RuleTypeOption.mvVerbFileSave)
                    {
                        engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
                        // The as cast yields null if LastVerbItem's parent is not a MAPIFolder.
                        engine.SourceFolder = LastVerbItem.Parent as Outlook.MAPIFolder;
                    }
                    else if (rule.RuleType == (int)Rule.RuleTypeOption.mvIncomingRules ||
                                rule.RuleType == (int)Rule.RuleTypeOption.mvOutgoingRules ||
                                    rule.RuleType == (int)Rule.RuleTypeOption.mvBothRules ||
                                        rule.RuleType == (int)Rule.RuleTypeOption.mvReplyTrack)
                    {
                        engine.ScanFolder = ruleinfo.ScanFolderType;
                    }
                    else
                    {
                        engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
                    }

                    // execute the rule
                    engine.Execute(rule, false);


                    // save logs?
                    if (_options.LogRuleEvents == true)
                    {
                        // Nothing else in this method calls SaveChanges, so entity changes are
                        // saved only when LogRuleEvents is on.
                        entities.SaveChanges();
                    }


                    // stop processing anymore rules?
                    DataModel.Action action = entities.Actions.SingleOrDefault(c => c.RuleID == rule.RuleID);
                    // Clears the entire queue, including rules queued by other sets or calls, and
                    // ends the batch. The timer is therefore disabled below.
                    if (action != null && action.StopProcessingAction)
                    {
                        // clear queue
                        _queue.Clear();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // The message is logged at Error and the stack trace at Fatal, and then the
                    // loop continues.
                    _logger.Error("ExecuteRules: " + ex.Message);
                    _logger.Fatal(ex.StackTrace);
                }
            }


            // update MAPI database or we lose some of the property updates
            if (engine.ForceSend)
            {
                // This runs once per batch, after all of its rules.
                MapiUtils.DeliverNow(3, 0);
            }

            // Alerts are raised even when the batch was cancelled or every rule failed.
            ProcessRuleAlerts(engine);

            // close progress dialog
            if (_dlgStatusThreadFormHandle != IntPtr.Zero)
            {
                // Closes the dialog through its recorded handle. HandleDestroyed then clears both
                // the handle and _rulesexecuting.
                PostMessage(_dlgStatusThreadFormHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }

            entities.Dispose();

            // invoke GC
            GC.Collect();

            _rulesexecuting = false;
            _logger.Debug("ExecuteRules(On Exit): Queue Size=" + _queue.Count);

            // reset throttling timer for next queue process
            if (_queue.Count > 0)
            {
                // Example: ThrottleLevel 10 waits 10,000 ms before the next batch. This replaces
                // the 20 ms start delay set when the rules were queued.
                tmrQueue.Interval = (1000 * _options.ThrottleLevel);
                tmrQueue.Enabled = true;
            }
            else
            {
                // An empty queue stops the timer until one of the queueing methods enables it
                // again.
                tmrQueue.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a progress dialog for callers that report progress themselves, such as reply
        /// tracking. It returns null when progress is hidden, using the same visibility rule as
        /// ExecuteRuleQueue. A non-null result may still have no handle yet.
        /// </summary>
        private DlgRuleStatus startshowprogress(bool manualrun, int progressmax, ProgressBarStyle style)
        {
            DlgRuleStatus dlgstatus = null;

            bool showprogress = _options.DisplayProgress;
            if (manualrun == false && _exploreractive == false)
            {
                showprogress = false;
            }


            // progress?
            if (showprogress == true)
            {
                // start progress dialog
                dlgstatus = new DlgRuleStatus();
                // The caller picks the bar style; reply tracking passes Blocks.
                dlgstatus.SetStyle(style);
                dlgstatus.HandleCreated += DlgStatusFormHandleCreated;
                dlgstatus.HandleDestroyed += DlgStatusFormHandleDestroyed;

                try
                {
                    FormExtensions.RunInNewThread(dlgstatus, true);
                }
                catch (Exception ex)
                {
                    _logger.Error("ExecuteRules: error starting progress dialog - " + ex.Message);
                }


                // The maximum is sent only if the handle already exists right after the thread
                // starts; otherwise it is skipped.
                if (dlgstatus != null && dlgstatus.IsHandleCreated)
                {
                    dlgstatus.BeginInvoke(new System.Action(() =>
                    {
                        dlgstatus.SetProgressMax(progressmax);
                    }));
                }
            }

            return dlgstatus;
        }


        /// <summary>
        /// Sends the status text and count to the dialog through BeginInvoke when DisplayProgress
        /// is on. It returns true only for a null dialog and false otherwise, since halt is never
        /// set.
        /// </summary>
        private bool updateshowprogress(DlgRuleStatus dlgstatus, int count, string status)
        {
            if (dlgstatus == null)
            {
                return true;
            }

            bool halt = false;

            if (_options.DisplayProgress == true)
            {
                if (dlgstatus != null && dlgstatus.IsHandleCreated)
                {
                    dlgstatus.BeginInvoke(new System.Action(() =>
                    {
                        dlgstatus.SetProgress(status, count);
                    }));
                }
            }

            return halt;
        }

        /// <summary>
        /// Does nothing for a null dialog. Otherwise it closes whichever handle was last recorded
        /// in _dlgStatusThreadFormHandle, which need not belong to the dialog passed in.
        /// </summary>
        private void endshowprogress(DlgRuleStatus dlgstatus)
        {
            if(dlgstatus == null)
            {
                return;
            }
  
            if (_dlgStatusThreadFormHandle != IntPtr.Zero)
            {
                PostMessage(_dlgStatusThreadFormHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Called once after each pass. _firstmessage is overwritten each time, so clicking any
        /// alert opens the first message of the most recent pass.
        /// </summary>
        public void ProcessRuleAlerts(RuleEngine engine)
        {
            // save the first message id in the list
            _firstmessage = new IDItem(engine.FirstMessageID.EntryID, engine.FirstMessageID.StoreID);

            // get alert messages
            foreach (AlertItem item in engine.AlertMessages)
            {
                // Every alert gets a new id from _runningalertid, but AlertClicked does not use
                // it.
                _runningalertid++;

                // Colour, position and duration come from Options as numbers that are cast to the
                // DotNetBar enums.
                eDesktopAlertColor color = (eDesktopAlertColor)Options.AlertColor;
                eAlertPosition position = (eAlertPosition)Options.AlertPosition;

                DevComponents.DotNetBar.Controls.DesktopAlert.Show("<b>Auto-Mate Alert</b><br />Messages: " + item.MessageCount + "<br />" + item.CustomMessage,
                 "\uF003", DevComponents.DotNetBar.eSymbolSet.Awesome, System.Drawing.Color.Empty, color, position, Options.AlertDuration, _runningalertid, AlertClicked);
            }


            // any popup alerts?
            if (AlertWin != null && AlertWin.AlertCount > 0)
            {
                // AlertWin is shown only when it already holds alerts. Whether it opens minimized
                // follows DeskTopAlertsMinimized, and FlashWindow.Flash is then called with 5.
                if (_options.DeskTopAlertsMinimized == true)
                {
                    AlertWin.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    AlertWin.WindowState = FormWindowState.Normal;
                }

                AlertWin.Show();
                FlashWindow.Flash(AlertWin, 5);
            }

            return;
        }


        /// <summary>
        /// Looks up the remembered first message by entry and store ID and displays it only when
        /// OutlookItem reports an empty LastError. The wrapper is disposed either way.
        /// </summary>
        private void AlertClicked(long alertId)
        {
            OutlookItem item = new OutlookItem(_namespace.GetItemFromID(_firstmessage.EntryID, _firstmessage.StoreID));
            if (item.LastError.Length == 0)
            {
                item.Display(false);
            }
            item.Dispose();
        }

        /// <summary>
        /// Records the dialog's handle so WM_CLOSE can be posted to it later, then unsubscribes so
        /// this runs only once per dialog.
        /// </summary>
        private void DlgStatusFormHandleCreated(object sender, EventArgs e)
        {
            var form = sender as Control;
            _dlgStatusThreadFormHandle = form.Handle;
            form.HandleCreated -= DlgStatusFormHandleCreated;
        }

        /// <summary>
        /// Clearing _rulesexecuting here is what a running batch reads as a user cancel when the
        /// dialog closes before the batch ends.
        /// </summary>
        private void DlgStatusFormHandleDestroyed(object sender, EventArgs e)
        {
            var form = sender as Control;
            _dlgStatusThreadFormHandle = IntPtr.Zero;
            form.HandleDestroyed -= DlgStatusFormHandleDestroyed;
            _rulesexecuting = false;
        }

    }

}
