/*
 * Runs one stored rule against an Outlook folder, or against a folder tree. Execute loads the
 * rule's condition, action and stats wrapper and the shared counters row, then picks a duplicate
 * scan, a recursive walk, inline-response handling, digest post-actions or the normal scan. The
 * normal scan finds the source folder, checks the schedule and builds a Redemption MAPITable
 * restriction from the rule's filters and exceptions. It then runs preview or actions on each
 * matching row, expands conversations, fires post-actions and updates the stats. The recursive
 * walkers put each mail folder into forced-scan mode and call the normal or duplicate scan again,
 * so state passes between calls through instance fields that Execute or DebugCondition must set up
 * first.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Outlook = Microsoft.Office.Interop.Outlook;
using Redemption;
using DevComponents.DotNetBar;
using DataModel;
using Rule = DataModel.Rule;
using Folder = Microsoft.Office.Interop.Outlook.Folder;
using Recipient = Microsoft.Office.Interop.Outlook.Recipient;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AutoMate
{
    public partial class RuleEngine
    {
        #region privates

        /// <summary>
        /// The add-in module singleton, which supplies the Outlook application, logger, default
        /// folders, MAPI helpers and the rule queue.
        /// </summary>
        private AddinModule _addin;
        private Outlook._Application _olApp;
        private Outlook.NameSpace _namespace;
        /// <summary>
        /// Holds every Redemption table, filter and restriction object one normal scan creates, so
        /// the finally block can release them all.
        /// </summary>
        private ArrayList _restrObjects;
        private ArrayList _actionObjects;
        private ArrayList _previewItems;
        private ArrayList _alertMessages;
        private string _entryid;
        private EZLogger _logger;
        /// <summary>
        /// Reset to true at the start of each normal scan so values from an earlier run on this
        /// instance are not reused.
        /// </summary>
        private bool _emptyrestriction1;
        private bool _emptyrestriction2;
        /// <summary>
        /// Chooses how ExecuteNormal finds its source folder: inbox, sent items, a custom stored
        /// folder, or a folder already set by a recursive walk.
        /// </summary>
        ScanFolderType _scanfolder;
        /// <summary>
        /// Maps a message type ID, converted to int, to its message class string; filled only when
        /// the condition filters by message type.
        /// </summary>
        Hashtable _rulemsgclass;
        /// <summary>
        /// The folder being scanned; it is assigned during source-folder lookup and released by the
        /// finalizer.
        /// </summary>
        private Outlook.MAPIFolder _srcFolder;
        private string _rulerunaddresses;
        private bool _forcesend;
        private bool _actiontaken;
        /// <summary>
        /// When true, runEveryHourCheck always lets the rule run, as preview does.
        /// </summary>
        private bool _manualrun;
        /// <summary>
        /// Started in Execute and read at the end of ExecuteNormal to record execution time in
        /// seconds.
        /// </summary>
        private Stopwatch _stopWatch;
        private Rule _rule;
        /// <summary>
        /// The rule's dependency wrapper; its condition, action and stats members are read and
        /// written throughout a run.
        /// </summary>
        private Rule.TableWrapper _tw;
        /// <summary>
        /// The single Counters row with ID 1; SingleOrDefault leaves it null when that row is
        /// missing and throws when there is more than one.
        /// </summary>
        private Counter _counters;

        /// <summary>
        /// Imports the Windows spooler call that makes the named printer the default; it returns
        /// false when the call fails.
        /// </summary>
        [DllImport("Winspool.drv", EntryPoint = "SetDefaultPrinter")]
        static extern bool SetDefaultPrinter(string printerName);

        private RuleEvent _stats;
        private FolderLocator _movefolder;
        private FolderLocator _copyfolder;
        private string _exportfolder;
        /// <summary>
        /// Text of the most recent error, built as method name, message and rule name.
        /// </summary>
        private string _lasterror = "";
        private string _extractedtext = String.Empty;
        /// <summary>
        /// Identifies the first row read in the latest normal scan; it starts with empty IDs so it
        /// is never null.
        /// </summary>
        private IDItem _firstmessage;
        private DataModel.Entities _context;
        private SpamFilter _filter;
        #endregion


        /// <summary>
        /// Takes the entity context used for all rule, counter and message type lookups and saves.
        /// It also opens the MAPI namespace that every folder lookup by entry and store ID goes
        /// through.
        /// </summary>
        public RuleEngine(DataModel.Entities context)
        {
            _context = context;
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _restrObjects = new ArrayList();
            _actionObjects = new ArrayList();
            _previewItems = new ArrayList();
            _alertMessages = new ArrayList();
            _logger = _addin.Logger;
            _rulemsgclass = new Hashtable();
            _entryid = "";
            _namespace = _olApp.GetNamespace("MAPI");
            _firstmessage = new IDItem(string.Empty, string.Empty);
        }


        // Release _srcFolder
        ~RuleEngine()
        {
            // Runs on the finalizer thread; each COM reference is released once, and only when it
            // was assigned.
            if (_srcFolder != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_srcFolder);
            if (_namespace != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        /// <summary>
        /// Dispatch checks the recursion flag first, so a rule that recurses always goes to a
        /// recursive scan, whatever its type. Returns false when a scan fails or when a digest rule
        /// is tested.
        /// </summary>
        public bool Execute(Rule rule, bool preview)
        {
            bool bRetVal = true;
            _rule = rule;
            // Rule state is loaded again on every call, so one RuleEngine can run several rules
            // one after another.
            _tw = DataModel.Rule.GetRuleDependancies(_context, _rule.RuleID);

            _counters = _context.Counters.Where(c => c.CountersID == 1).SingleOrDefault();

            _stats = new RuleEvent();
            _rulerunaddresses = string.Empty;
            _actiontaken = false;
            _stopWatch = new Stopwatch();
            _stopWatch.Start();

            if (_rule.RecurseSubFolders)
            {
                if (_rule.RuleType == (int)RuleTypes.Duplicates)
                {
                    bRetVal = DuplicateRecursiveScan(preview);
                }
                else
                {
                    bRetVal = ExecuteRecursive(preview);
                }
            }
            else
            {
                if (_rule.RuleType == (int)RuleTypes.Duplicates)
                {
                    bRetVal = DuplicateScan(preview);
                }
                else if (_rule.RuleType == (int)RuleTypes.InlineResponses)
                {
                    bRetVal = ExecuteMessage(preview);
                }
                else if (_rule.RuleType == (int)RuleTypes.DigestList)
                {
                    // Digest rules skip scanning. They send post-actions with a match count of 0,
                    // and only when the hourly check passes and countersmatch returns false.
                    if (!preview)
                    {
                        if (!runEveryHourCheck(false))
                            return true;
                        if (countersmatch())
                            return true;


                        ExecutePostActions(0);

                        if (_actiontaken)
                        {
                            _tw.stats.LastActed = DateTime.Now.ToString();
                        }
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("Rule Test is not available for this rule type.", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        bRetVal = false;
                    }

                }
                else
                {
                    bRetVal = ExecuteNormal(preview);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Example: with hourly mode and RunEveryTime 3, a HourCount of 6 gives 6 % 3 = 0 and the
        /// rule runs, as long as CronCount is 0. A HourCount of 7 leaves 1 and the rule is skipped.
        /// </summary>
        public bool runEveryHourCheck(bool preview)
        {
            // Preview and manual runs bypass the hourly schedule.
            if (preview || _manualrun)
            {
                return true;
            }

            bool runRule = true;


            if (_rule.RuleRunMode == (int)SchedulerRunOptions.Hourly)
            {
                _logger.Debug("RuleEngine: CronCount-" + _addin.CronCount);
                _logger.Debug("RuleEngine: HourCount-" + _addin.HourCount);

                if (_rule.RunEveryTime != 0)  // 0 means not specified
                {
                    // Any nonzero cron count skips a rule that has a positive interval, whatever
                    // the hour count.
                    if (_addin.CronCount > 0 && (_rule.RunEveryTime > 0))
                    {
                        _logger.Debug("RuleEngine: rule not scheduled to run this pass...skipping");
                        runRule = false;
                    }

                    if (_addin.HourCount % _rule.RunEveryTime > 0)
                    {
                        _logger.Debug("RuleEngine: rule not scheduled to run this pass...skipping");
                        runRule = false;
                    }
                }
            }
            return runRule;
        }

        /// <summary>
        /// The root folder is either the folder open in the active explorer or the stored source
        /// folder. Unlike ExecuteRecursive, a failed lookup here is not caught, and the method
        /// returns true after the walk.
        /// </summary>
        public bool DuplicateRecursiveScan(bool preview)
        {
            Outlook.MAPIFolder rootFolder = null;

            if (_rule.DynamicSourceFolder)
            {
                rootFolder = _olApp.ActiveExplorer().CurrentFolder;
            }
            else
            {
                rootFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
            }
            processDuplicateFolder(rootFolder, preview);
            if (rootFolder != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rootFolder);

            return true;
        }

        /// <summary>
        /// Scans this folder for duplicates when it holds mail, then goes into each mail subfolder.
        /// A non-mail subfolder is skipped together with everything below it.
        /// </summary>
        private void processDuplicateFolder(Outlook.MAPIFolder startfolder, bool preview)
        {
            _logger.Debug("processDuplicateFolder: " + startfolder.Name);
            // Forced-scan mode and the source folder are set before each DuplicateScan call, so
            // every folder in the tree is scanned in turn with the same engine.
            if (startfolder.DefaultItemType == Outlook.OlItemType.olMailItem)
            {
                ScanFolder = ScanFolderType.reScanFolderForce;
                SourceFolder = startfolder;
                DuplicateScan(preview);
            }

            // Outlook folder collections are 1-based. Each child is released after its subtree is
            // done, so only the current path stays referenced.
            for (int folderCount = 1; folderCount <= startfolder.Folders.Count; folderCount++)
            {
                Outlook.MAPIFolder current = startfolder.Folders[folderCount];
                {
                    if (current.DefaultItemType == Outlook.OlItemType.olMailItem)
                    {
                        processDuplicateFolder(current, preview);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(current);
                    current = null;
                }
            }
        }


        /// <summary>
        /// Walks the stored source folder tree and runs the normal scan on every mail or post
        /// folder. Per-folder results are ignored, so the method returns false only when the root
        /// cannot be found.
        /// </summary>
        public bool ExecuteRecursive(bool preview)
        {
            Outlook.MAPIFolder rootFolder = null;
            // A bad stored ID throws here. The rule is then marked out of sync so the stored
            // folder can be chosen again.
            try
            {
                rootFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
            }
            catch (System.Exception ex)
            {
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the source folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _tw.stats.FoldersOutOfSync = true;
                return false;
            }
            processFolder(rootFolder, preview);
            if (rootFolder != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rootFolder);

            return true;
        }

        private void processFolder(Outlook.MAPIFolder startfolder, bool preview)
        {
            _logger.Debug("processFolder: " + startfolder.Name);

            if(startfolder.DefaultItemType == Outlook.OlItemType.olMailItem || startfolder.DefaultItemType == Outlook.OlItemType.olPostItem)
            {
                ScanFolder = ScanFolderType.reScanFolderForce;
                SourceFolder = startfolder;
                ExecuteNormal(preview);
            }

            for (int folderCount = 1; folderCount <= startfolder.Folders.Count; folderCount++)
            {
                Outlook.MAPIFolder current = startfolder.Folders[folderCount];
                {
                    if (current.DefaultItemType == Outlook.OlItemType.olMailItem || current.DefaultItemType == Outlook.OlItemType.olPostItem)
                    {
                        processFolder(current, preview);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(current);
                    current = null;
                }
            }
        }


        /// <summary>
        /// Sets up the same rule state as Execute, without the stopwatch, and returns how many
        /// items one debug condition matches. Rule types that recurse, find duplicates or handle
        /// inline responses return 0.
        /// </summary>
        public int DebugCondition(Rule rule, RuleDebugCondition condition)
        {
            int matchcount = 0;

            _rule = rule;
            _tw = Rule.GetRuleDependancies(_context, _rule.RuleID);

            _counters = _context.Counters.Where(c => c.CountersID == 1).SingleOrDefault();

            _stats = new RuleEvent();
            _rulerunaddresses = string.Empty;
            _actiontaken = false;

            if (!_rule.RecurseSubFolders && _rule.RuleType != (int)RuleTypes.Duplicates
                && _rule.RuleType != (int)RuleTypes.InlineResponses)
            {
                matchcount = ExecuteDebug(condition);
            }

            return matchcount;
        }

        /// <summary>
        /// Finds a folder by its display path under the root of the inbox's store. If the path is
        /// empty or cannot be matched, the returned locator keeps its default values.
        /// </summary>
        private FolderLocator syncfolder(string folderpath)
        {
            Outlook.MAPIFolder destFolder = null;
            Outlook.MAPIFolder root = _addin.InboxFolder.Store.GetRootFolder();
            FolderLocator retval = new FolderLocator();


            ArrayList path = Util.SplitX(folderpath, new char[] { '\\' });
            if (path.Count > 0)
            {
                // The first path segment is dropped before the remaining names are matched from
                // the store root down.
                path.RemoveAt(0);

                destFolder = Util.buildtree(root, path);

                if (destFolder != null)
                {
                    retval.EntryID = destFolder.EntryID;
                    retval.StoreID = destFolder.StoreID;
                    retval.FolderPath = _addin.GetFolderPath(retval.EntryID, retval.StoreID);
                }
            }
            return retval;
        }

        // process the rule
        public bool ExecuteNormal(bool preview)
        {
            // Returns true when the scan finished or was skipped on purpose, for example by
            // counters, schedule or hourly check. Returns false when the folder lookup fails, the
            // user cancels a large preview, or an exception occurs.
            bool bRetVal = true;
            int matchcount = 0;

            _emptyrestriction1 = true;
            _emptyrestriction2 = true;

            // When countersmatch returns true, the run ends before any folder lookup or COM object
            // is created.
            if (countersmatch())
            {
                return true;
            }

            // Existing entries are overwritten by ID and never cleared, so the map only grows
            // across runs.
            if (_tw.condition.MessageTypes == (int)MessageTypeFilterEnum.MessageType)
            {
                foreach (MessageType msgclass in _context.MessageTypes)
                {
                    _rulemsgclass[Convert.ToInt32(msgclass.MessageTypeID)] = msgclass.MessageClass;
                }
            }

            if (preview)
            {
                _logger.Debug("RuleEngine Testing Rule: " + _rule.RuleName);
            }
            else
            {
                _logger.Debug("RuleEngine Executing Rule: " + _rule.RuleName);
            }

            // Cleared here and set again only if the lookup below throws, so the flag shows the
            // latest run.
            _tw.stats.FoldersOutOfSync = false;

            try
            {
                // Only the inbox, sent items, forced and custom modes are handled; any other value
                // leaves _srcFolder as it was.
                switch (_scanfolder)
                {
                    // Inbox and sent-items rules overwrite the stored source IDs with the current
                    // mailbox's folder. A shareable rule also stores the folder's path so it can
                    // be found again in another store.
                    case ScanFolderType.reScanFolderInbox:
                        _tw.condition.SrcEntryID = _addin.InboxFolder.EntryID;
                        _tw.condition.SrcStoreID = _addin.InboxFolder.StoreID;

                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        if (_rule.Shareable)
                        {
                            _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        }
                        break;
                    case ScanFolderType.reScanFolderSentItems:
                        _tw.condition.SrcEntryID = _addin.SentItemsFolder.EntryID;
                        _tw.condition.SrcStoreID = _addin.SentItemsFolder.StoreID;

                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        if (_rule.Shareable)
                        {
                            _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        }
                        break;
                    // Forced mode relies on a recursive walker having set the folder, and throws
                    // into the catch below when none is set.
                    case ScanFolderType.reScanFolderForce:
                        if (_srcFolder == null)
                        {
                            throw new System.Exception("Source Folder Not Found");
                        }
                        else
                        {
                            // just testing
                            if (!String.IsNullOrEmpty(_srcFolder.Name)) ;
                        }
                        break;
                    case ScanFolderType.reScanFolderCustom:
                        if (_rule.Shareable)
                        {
                            // A shareable rule whose stored store ID differs from the current
                            // inbox store is found again by path in this store. The new IDs and
                            // path are saved so later runs use them directly.
                            if (_tw.condition.SrcStoreID != _addin.InboxFolder.StoreID)
                            {
                                FolderLocator fld = syncfolder(_tw.condition.SourceFolderPath);

                                _tw.condition.SrcEntryID = fld.EntryID;
                                _tw.condition.SrcStoreID = fld.StoreID;
                                _tw.condition.SourceFolderPath = fld.FolderPath;
                                _context.SaveChanges();
                            }
                        }

                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the source folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _tw.stats.FoldersOutOfSync = true;
                return false;
            }

            // Schedule checks come after folder lookup, so a skipped rule still refreshes stored
            // IDs and the out-of-sync flag.
            if (!runEveryHourCheck(preview))
            {
                return true;
            }

            if (!preview)
            {
                if (!ruleScheduled())
                {
                    _logger.Debug("RuleEngine: rule not scheduled to run at this time...skipping");
                    return true;
                }
            }

            // Everything created from here on goes into _restrObjects and is released in finally,
            // even on the early return when a large preview is cancelled.
            try
            {
                _logger.Debug("RuleEngine: Scanning Folder: " + _srcFolder.FolderPath);

                MAPITable theTable = RedemptionLoader.new_MAPITable();
                _restrObjects.Add(theTable);
                theTable.Item = _srcFolder.Items;

                TableFilter tableFilter = theTable.Filter;
                _restrObjects.Add(tableFilter);
                tableFilter.Clear();

                RestrictionAnd resAnd = null;

                GenericRestriction genRestriction;
                RestrictionAnd resAnd1;
                RestrictionOr resOr1;
                // The top-level AND holds the date and time filters directly. Property filters and
                // exceptions go into nested groups beneath it, so every group must be satisfied.
                resAnd = (Redemption.RestrictionAnd)tableFilter.SetKind(Redemption.RestrictionKind.RES_AND);
                _restrObjects.Add(resAnd);

                FilterByOlderThan(resAnd);

                FilterByNewerThan(resAnd);

                // recieved between
                FilterByDates(resAnd);

                // only newer than last we ran
                FilterByLastExecutionTime(resAnd);

                FilterBySnoozeTime(resAnd);

                // Match-all puts the property filters under a nested AND; otherwise they go under
                // an OR, so any one of them matching is enough.
                if (_tw.condition.PropertyMatchType == (int)ConditionMatchType.ConditionMatchAll)
                {
                    resAnd1 = (Redemption.RestrictionAnd)resAnd.Add(Redemption.RestrictionKind.RES_AND);
                    _restrObjects.Add(resAnd1);
                    genRestriction = new GenericRestriction(resAnd1);
                }
                else
                {
                    resOr1 = (Redemption.RestrictionOr)resAnd.Add(Redemption.RestrictionKind.RES_OR);
                    _restrObjects.Add(resOr1);
                    genRestriction = new GenericRestriction(resOr1);
                }

                // build up the restriction
                FilterByFrom(genRestriction);
                FilterByTo(genRestriction);
                FilterByBcc(genRestriction);
                FilterByCategory(genRestriction);
                FilterBySubject(genRestriction);
                FilterByMessage(genRestriction);
                FilterByHeader(genRestriction);
                FilterByStatus(genRestriction);
                FilterByImportance(genRestriction);
                FilterByFlagStatus(genRestriction);
                FilterBySize(genRestriction);
                FilterByLastVerb(genRestriction);
                FilterByAttachments(genRestriction);
                FilterByAccount(genRestriction);
                FilterByMessageClass(genRestriction);
                FilterByEntryID(genRestriction);
                FilterByTrackReply(genRestriction);


                // Exception filters get their own nested AND, and only when the folder holds at
                // least one item.
                if (_rule.HasExceptions)
                {
                    if (_srcFolder != null && _srcFolder.Items.Count > 0)
                    {
                        RestrictionAnd resAnd3 = (Redemption.RestrictionAnd)resAnd.Add(Redemption.RestrictionKind.RES_AND);
                        _restrObjects.Add(resAnd3);

                        FilterByExceptIfFrom(resAnd3);
                        FilterByExceptIfTo(resAnd3);
                        FilterByExceptIfStatus(resAnd3);
                        FilterByExceptIfCc(resAnd3);
                        FilterByExceptIfImportance(resAnd3);
                        FilterByExceptIfFlagStatus(resAnd3);
                        FilterByExceptIfSubject(resAnd3);
                        FilterByExceptIfMessage(resAnd3);
                        FilterByExceptIfHeader(resAnd3);
                        FilterByExceptIfCategory(resAnd3);
                    }
                }

                // Runs after all filters are added, so it can adjust the tree based on which
                // filter groups actually received entries.
                EmptyRestrictionFilter(resAnd, genRestriction);

                // The restriction takes effect only when Restrict is called, so every filter must
                // be added before this call.
                tableFilter.Restrict();

                object[] aColumns = { Redemption.MapiTags.PR_ENTRYID,
                        0x66700102, // PR_LONGTERM_ENTRYID_FROM_TABLE
                        Redemption.MapiTags.PR_MESSAGE_CLASS_A};

                theTable.Columns = aColumns;


                // Columns are read by position in the loop: 0 is PR_ENTRYID, 1 is the entry ID
                // preferred for the message, and 2 is the message class.
                theTable.GoToFirst();

                object[] rowvalues = null;
                matchcount = theTable.RowCount;
                _logger.Debug("RuleEngine messages matched or conditions met: " + matchcount);
                // The confirmation prompt appears only in preview, and only for more than 1000
                // rows; a normal run processes any count.
                if ((preview) && (matchcount > 1000))
                {
                    if (MessageBox.Show("This rule needs to process " + theTable.RowCount + " messages. It may take quite a while to load them all.\nDo you want to continue?"
                        , "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                }

                string msgid = string.Empty;
                string srcid = string.Empty;
                string msgclass = string.Empty;
                int currentrow = 0;
                double spaminfo = 0;

                // GetRow returns null after the last row, which ends the loop.
                for (; ; )
                {
                    rowvalues = (object[])theTable.GetRow();
                    if (rowvalues == null)
                        break;

                    if (rowvalues != null)
                    {
                        object[] entryid = null;
                        object[] parententryid = (object[])rowvalues[0];


                        // If column 1 cannot be read as a byte array, the exception is swallowed
                        // and the message ID falls back to column 0.
                        try
                        {
                            entryid = (object[])rowvalues[1];
                        }
                        catch { }

                        string msgclass1 = (string)rowvalues[2];


                        msgid = string.Empty;
                        if (entryid != null)
                        {
                            msgid = _addin.MapiUtils.HrArrayToString(entryid);
                        }
                        else if (parententryid != null)
                        {
                            msgid = _addin.MapiUtils.HrArrayToString(parententryid);
                        }

                        // srcid always comes from column 0 and is overwritten on every row, so
                        // after the loop it holds the last row read.
                        srcid = _addin.MapiUtils.HrArrayToString(parententryid);

                        // Reset for every row read.
                        _stats = null;

                        // The junk check's continue skips the increment below, so currentrow stays
                        // 0 until a row passes it. _firstmessage therefore ends up as the first
                        // row that is not skipped.
                        if (currentrow == 0)
                        {
                            _firstmessage = new IDItem(msgid, _srcFolder.StoreID);
                        }

                        if (_tw.condition.FilterJunkEnable)
                        {
                            spaminfo = FilterByJunkMail(msgid, _srcFolder.StoreID, msgclass1);
                            // Example: a JunkSensitivity of 7 gives a threshold of 0.7, and rows
                            // scoring below 0.7 are skipped. With the filter off, spaminfo is -1
                            // for preview.
                            double sensitivity = (double)_tw.condition.JunkSensitivity / 10.0;
                            if (spaminfo < sensitivity)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            spaminfo = -1;
                        }

                        if (preview)
                        {
                            ExecutePreview(msgid, _srcFolder.StoreID, ref matchcount, spaminfo);
                        }
                        else
                        {
                            try
                            {
                                // While the tracking flag is set, the first row only clears it and
                                // saves. Later rows in the same scan see it cleared and go on to
                                // the actions.
                                if (_rule.RuleType == (int)RuleTypes.TrackReply && _rule.ReplyTrackEnabled)
                                {
                                    _logger.Debug("ExecuteNormal: Rule Type TrackReply - clear tracking flag");
                                    _rule.ReplyTrackEnabled = false;
                                    _context.SaveChanges();
                                }
                                else
                                {
                                    // Incoming or outgoing rules with EntireConversation take no
                                    // per-row actions; the conversation block below handles them.
                                    if (!_rule.EntireConversation || (_rule.RuleType != (int)RuleTypes.OutgoingEmail && _rule.RuleType != (int)RuleTypes.IncomingEmail))
                                    {
                                        ExecuteActions(msgid, _srcFolder.StoreID, msgclass1, ref matchcount);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("Error Executing Actions - rule: " + _rule.RuleName + " class: " + msgclass1 + " details: " + ex.Message);
                            }
                        }

                    }
                    currentrow++;

                }

                // handle Conversation actions if needed
                if (_rule.EntireConversation && matchcount > 0)
                {
                    if (_rule.RuleType == (int)RuleTypes.OutgoingEmail || _rule.RuleType == (int)RuleTypes.IncomingEmail)
                    {
                        // The conversation is found from the last row read. matchcount is then
                        // replaced by the number of conversation items acted on.
                        this.EntryID = srcid;

                        List<ConversationRow> listConv = getConversationItems();
                        matchcount = listConv.Count;
                        foreach (ConversationRow row in listConv)
                        {
                            try
                            {
                                ExecuteActions(row.EntryID, row.StoreID, row.MsgClass, ref matchcount);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("Error Executing Actions - rule: " + _rule.RuleName + " class: " + row.MsgClass + " details: " + ex.Message);
                            }

                        }
                    }
                }

                // Preview stops here, so no post-actions, chained rules or stats updates happen
                // when testing.
                if (preview)
                {
                    return true;
                }

                // if filtering for EMPTY folder then post process...
                if (_rule.RuleType == (int)RuleTypes.MissingMessage && matchcount == 0)
                {
                    // A missing-message rule fires its post-actions only when nothing matched; all
                    // other types fire only when something did. matchcount may already have been
                    // changed by the ref calls above.
                    ExecutePostActions(matchcount);
                }
                else if (_rule.RuleType != (int)RuleTypes.MissingMessage && matchcount > 0)
                {
                    ExecutePostActions(matchcount);
                }

                if (_actiontaken)
                {
                    // A chained rule is queued as a one-item rule set rather than run inline.
                    if (_tw.action.ExecuteRuleEnable)
                    {
                        //run the rule specified
                        RuleSet[] rulesets = new RuleSet[1];
                        rulesets[0] = new RuleSet(true, _tw.action.ExecuteRuleID);
                        _addin.ExecuteRuleSetQ(rulesets, false);
                    }

                    // Stored as DateTime.Now formatted with the current culture.
                    _tw.stats.LastActed = DateTime.Now.ToString();
                }

                // runs all the time - even if no matches
                if (_rule.ProcessNewerOnly)
                    _tw.stats.LastExecutionTime = DateTime.Now.ToString();

                // log rule execution time
                if (_actiontaken || _rule.ProcessNewerOnly)
                {
                    // Example: 1.5 seconds elapsed since Execute started is stored as 1.5.
                    TimeSpan ts = _stopWatch.Elapsed;
                    _tw.stats.ExecutionTime = (decimal)ts.TotalSeconds;
                    _stopWatch.Stop();
                }

            }
            catch (System.Exception ex)
            {
                // Only a preview shows the error to the user; a normal run just logs it and
                // returns false.
                if (preview)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Error executing rules:\r\n\r\n" + MethodBase.GetCurrentMethod().Name + ": " +
                        ex.Message + " (Rule=" + _rule.RuleName + ")", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                _lasterror = MethodBase.GetCurrentMethod().Name + ": " + ex.Message + " (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _logger.Fatal(ex.StackTrace);

                // Because _stats is nulled for every row read, this text is added only when the
                // failure came before the loop read a row or after _stats was assigned again.
                if (_stats != null)
                    _stats.ErrorMessage += "Error executing rules:\r\n\r\n" + MethodBase.GetCurrentMethod().Name + ": " + ex.Message + "\r\n";
                bRetVal = false;
            }
            finally
            {
                // Releases all restriction COM objects, then clears the list so the next scan on
                // this instance starts empty.
                foreach (Object obj in _restrObjects)
                {
                    if (obj != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                _restrObjects.Clear();
            }
            return bRetVal;
        }



    }
}
