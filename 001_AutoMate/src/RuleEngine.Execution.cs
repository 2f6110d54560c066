/*
 * Runs a single mail rule against an Outlook folder through MAPI tables with Redemption
 * restrictions, or checks a single message against a rule's conditions in memory. ExecuteDebug
 * builds a restriction tree for one chosen debug condition, runs it on the source folder and
 * passes each returned row to applyDebugPostFilters. It adds each COM restriction object to
 * _restrObjects so the finally block can release them. ExecuteMessage, ExecuteReplyTrack and
 * DuplicateScan collect matching items and hand them to ExecuteActions or ExecutePreview, then
 * ExecutePostActions. They share the engine fields _rule, _tw, _srcFolder, _scanfolder, _stats,
 * _actiontaken and _stopWatch, so those must be set up before these methods run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataModel;
using Rule = DataModel.Rule;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Threading;

namespace AutoMate
{
    public partial class RuleEngine
    {     
        /// <summary>
        /// Returns how many items match when only the given debug condition is applied. The count
        /// starts at the table's RowCount and applyDebugPostFilters may change it through its ref
        /// parameter. Returns 0 when the counters already match or the source folder cannot be
        /// opened.
        /// </summary>
        public int ExecuteDebug(RuleDebugCondition condition)
        {
            int iMatched = 0;

            // Both flags start true on every call; each filter that adds a restriction sets one of
            // them to false, which is how EmptyRestrictionFilter later learns whether anything was
            // added.
            _emptyrestriction1 = true;
            _emptyrestriction2 = true;

            if (condition == RuleDebugCondition.reDebugCounters)
            {
                // A counter match ends the debug run before any folder or table work, with a
                // result of 0.
                if (countersmatch() == true)
                {
                    return iMatched;
                }
            }
      
            // get a hashtable of message classes if we are checking msgclasses
            if (_tw.condition.MessageTypes == (int)MessageTypes.mrMessageTypes)
            {
                // Builds a lookup from MessageTypeID to message class for this run, but only when
                // the rule checks message classes.
                foreach (MessageType m in _context.MessageTypes)
                {
                    _rulemsgclass[Convert.ToInt32(m.MessageTypeID)] = m.MessageClass;
                }
            }

            _tw.stats.FoldersOutOfSync = false;
            //check source folders for rule 

            try
            {
                // Chooses the source folder. The Inbox and Sent Items cases copy that folder's IDs
                // into the condition so that the condition and _srcFolder point at the same
                // folder.
                switch (_scanfolder)
                {
                    case ScanFolderType.reScanFolderInbox:
                        _tw.condition.SrcEntryID = _addin.InboxFolder.EntryID;
                        _tw.condition.SrcStoreID = _addin.InboxFolder.StoreID;
                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID,
                                                                _tw.condition.SrcStoreID);
                        break;

                    case ScanFolderType.reScanFolderSentItems:
                        _tw.condition.SrcEntryID = _addin.SentItemsFolder.EntryID;
                        _tw.condition.SrcStoreID = _addin.SentItemsFolder.StoreID;
                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID,
                                                                _tw.condition.SrcStoreID);
                        break;

                    // In force mode _srcFolder must already be set by the caller. Reading Name
                    // calls into the folder object, so a failure surfaces here inside the try.
                    case ScanFolderType.reScanFolderForce:
                        if (_srcFolder == null) throw new Exception("Source Folder Not Found");

                        string name = _srcFolder.Name;
                        break;

                    case ScanFolderType.reScanFolderCustom:
                        _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                        break;
                }
                
            }
            catch (Exception)
            {
                // Any failure to open the folder ends the run with 0 matches and the message kept
                // in _lasterror.
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the source folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                return iMatched;
            }

            try
            {
                // The MAPI table reads the folder's items directly. Each COM object created from
                // here on goes into _restrObjects, so the finally block releases it whether or not
                // the run fails.
                MAPITable tbl = RedemptionLoader.new_MAPITable();
                _restrObjects.Add(tbl);
                tbl.Item = _srcFolder.Items;

                TableFilter filter = tbl.Filter;
                _restrObjects.Add(filter);

                // Clears any filter left on the table before the new restriction tree is built.
                filter.Clear();
                RestrictionAnd restrMain = null;
                GenericRestriction restr = null;
                RestrictionAnd restrAnd = null;
                RestrictionOr restrOr = null;

                // The top-level node is an AND. Date restrictions attach to it directly, and the
                // property conditions go under one nested AND or OR node chosen by
                // PropertyMatchType.
                restrMain = (RestrictionAnd)filter.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrMain);

                // filter by date
                if (condition == RuleDebugCondition.reDebugOlderThan)
                {
                    FilterByOlderThan(restrMain);
                }
                if (condition == RuleDebugCondition.reDebugNewerThan)
                {
                    FilterByNewerThan(restrMain);
                }

                // filter by from/to/etc.. logic
                if (_tw.condition.PropertyMatchType == (int)BooleanLogicType.bmAnd)
                {
                    // With AND logic every property restriction added through restr must hold;
                    // with OR logic any one of them is enough.
                    restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(restrAnd);
                    restr = new GenericRestriction(restrAnd);
                }
                else
                {
                    restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                    _restrObjects.Add(restrOr);
                    restr = new GenericRestriction(restrOr);
                }

                // Only the single filter that matches the requested debug condition is added, so
                // each call tests one condition alone.
                if (condition == RuleDebugCondition.reDebugFrom)
                {
                    FilterByFrom(restr);
                }
                if (condition == RuleDebugCondition.reDebugTo)
                {
                    FilterByTo(restr);
                }
                if (condition == RuleDebugCondition.reDebugCc)
                {
                    FilterByCcOnly(restr);
                }
                if (condition == RuleDebugCondition.reDebugBcc)
                {
                    FilterByBcc(restr);
                }
                if (condition == RuleDebugCondition.reDebugCategory)
                {
                    FilterByCategory(restr);
                }
                if (condition == RuleDebugCondition.reDebugSubject)
                {
                    FilterBySubject(restr);
                }
                if (condition == RuleDebugCondition.reDebugBody)
                {
                    FilterByMessage(restr);
                }
                if (condition == RuleDebugCondition.reDebugHeader)
                {
                    FilterByHeader(restr);
                }
                if (condition == RuleDebugCondition.reDebugStatus)
                {
                    FilterByStatus(restr);
                }
                if (condition == RuleDebugCondition.reDebugImportance)
                {
                    FilterByImportance(restr);
                }
                if (condition == RuleDebugCondition.reDebugFlag)
                {
                    FilterByFlagStatus(restr);
                }
                if (condition == RuleDebugCondition.reDebugMessageSize)
                {
                    FilterBySize(restr);
                }
                if (condition == RuleDebugCondition.reDebugOnlyItems)
                {
                    FilterByLastVerb(restr);
                }
                if (condition == RuleDebugCondition.reDebugAttachments)
                {
                    FilterByAttachments(restr);
                }
                if (condition == RuleDebugCondition.reDebugAccount)
                {
                    FilterByAccount(restr);
                }
                if (condition == RuleDebugCondition.reDebugMessageTypes)
                {
                    FilterByMessageClass(restr);
                }
                if (condition == RuleDebugCondition.reDebugReplyTrack)
                {
                    FilterByTrackReply(restr);
                }

                // For condition value 0 no filter above ran, and both flags are set back to true
                // so the tree counts as empty.
                if ((int)condition == 0)
                {
                    _emptyrestriction1 = true;
                    _emptyrestriction2 = true;                    
                }

                // filter by exceptions, if any
                RestrictionAnd restrException = null;

                // The exception branch is an AND node under restrMain. It is built only when the
                // rule has exceptions and the debug condition is one of the ten except-if kinds
                // listed below.
                if (_rule.HasExceptions == true)
                {
                    if (condition == RuleDebugCondition.reDebugExceptFrom || 
                        condition == RuleDebugCondition.reDebugExceptTo ||
                        condition == RuleDebugCondition.reDebugExceptStatus ||
                        condition == RuleDebugCondition.reDebugExceptCc ||
                        condition == RuleDebugCondition.reDebugExceptImportance ||
                        condition == RuleDebugCondition.reDebugExceptFlagStatus ||
                        condition == RuleDebugCondition.reDebugExceptSubject || 
                        condition == RuleDebugCondition.reDebugExceptMessage || 
                        condition == RuleDebugCondition.reDebugExceptHeader || 
                        condition == RuleDebugCondition.reDebugExceptCategory)
                    {
                        restrException = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                        _restrObjects.Add(restrException);

                        if (condition == RuleDebugCondition.reDebugExceptFrom)
                        {
                            FilterByExceptIfFrom(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptTo)
                        {
                            FilterByExceptIfTo(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptStatus)
                        {
                            FilterByExceptIfStatus(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptCc)
                        {
                            FilterByExceptIfCc(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptImportance)
                        {
                            FilterByExceptIfImportance(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptFlagStatus)
                        {
                            FilterByExceptIfFlagStatus(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptSubject)
                        {
                            FilterByExceptIfSubject(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptMessage)
                        {
                            FilterByExceptIfMessage(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptHeader)
                        {
                            FilterByExceptIfHeader(restrException);
                        }
                        if (condition == RuleDebugCondition.reDebugExceptCategory)
                        {
                            FilterByExceptIfCategory(restrException);
                        }
                    }
                }

                // apply the filter if there are restrictions to filter on
                EmptyRestrictionFilter(restrMain, restr);

                // exec restriction
                filter.Restrict();

                // PR_ENTRYID is read as column 0, the long-term entry ID as column 1 and the
                // message class as column 2. The row loop below relies on this order.
                object[] props = new object[3]; // PR_ENTRYID, PR_LONGTERM_ENTRYID_FROM_TABLE, PR_MESSAGE_CLASS
                props[0] = (int)MAPIProps.PR_ENTRYID;
                props[1] = 0x66700102;
                props[2] = (int)MAPIProps.PR_MESSAGE_CLASS;

                tbl.Columns = props;

                tbl.GoToFirst();
                object[] cols = null;

                // the total number of messages returned
                iMatched = tbl.RowCount;

                string entryid = String.Empty;
                string messageclass = String.Empty;
                int rr = 0;

                // GetRow returns null once the rows run out, and that ends the loop.
                while (true)
                {
                    cols = (object[])tbl.GetRow();
                    if (cols != null)
                    {
                        object[] rowVtblEntryIDs = null;
                        object[] rowVtblStoreIDs = (object[])cols[0];

                        try
                        {
                            // Column 1 may not come back as an object array; in that case the cast
                            // throws, the value stays null, and the entry ID falls back to column
                            // 0.
                            rowVtblEntryIDs = (object[])cols[1];
                        }
                        catch { }

                        messageclass = (string)cols[2];

                        entryid = String.Empty;
                        if (rowVtblEntryIDs != null)
                        {
                            entryid = _addin.MapiUtils.HrArrayToString(rowVtblEntryIDs);
                        }
                        else
                        {
                            if (rowVtblStoreIDs != null)
                            {
                                entryid = _addin.MapiUtils.HrArrayToString(rowVtblStoreIDs);
                            }
                        }

                        string storeid = _addin.MapiUtils.HrArrayToString(rowVtblStoreIDs);

                        // Clears the per-item event stats before each row so that data from the
                        // previous row is not reused.
                        _stats = null;

                        // In junk debug mode a row is skipped when its score is under the
                        // sensitivity divided by 10. For example, sensitivity 7 gives a threshold
                        // of 0.7, so an item scoring 0.5 is skipped.
                        if (condition == RuleDebugCondition.reDebugJunk)
                        {
                            if (_tw.condition.FilterJunkEnable == true)
                            {
                                // The item is opened with the source folder's StoreID, not with
                                // the store ID read from the row.
                                double d = FilterByJunkMail(entryid, _srcFolder.StoreID, messageclass);
                                if (d < (double)_tw.condition.JunkSensitivity / (double)10)
                                {
                                    continue;
                                }
                            }
                        }

                        // create new item for working with conditions
                        OutlookItem item = new OutlookItem(_namespace.GetItemFromID(entryid, _srcFolder.StoreID));
                        // A failed open is logged, but the item is still passed to the post
                        // filters.
                        if (item.LastError.Length > 0)
                        {
                            _logger.Error("ExecutePreview: OutlookItem Error: " + item.LastError);
                        }

                        applyDebugPostFilters(item, ref iMatched, condition);
                    }

                    rr++;

                    if (cols == null)
                    {
                        break;
                    }
                }

            }
            catch (Exception e)
            {
               // Errors from building the restriction or reading rows are shown in a message box,
               // saved in _lasterror and logged with the stack trace.
               DevComponents.DotNetBar.MessageBoxEx.Show("Error executing rules:\r\n\r\n" +
                MethodBase.GetCurrentMethod().Name + ": " + e.Message + " (Rule=" + _rule.RuleName + ")", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _lasterror = MethodBase.GetCurrentMethod().Name + ": " + e.Message + " (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _logger.Fatal(e.StackTrace);
                if (_stats != null)
                {
                    _stats.ErrorMessage += "Error executing rules:\r\n\r\n" +
                    MethodBase.GetCurrentMethod().Name + ": " + e.Message + "\r\n";
                }
            }
            finally
            {
                // Releases every COM object gathered in _restrObjects, on success or failure, so
                // the Redemption objects do not stay alive until garbage collection.
                foreach (object o in _restrObjects)
                {
                    if (o != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
                    }
                }
            }

            return iMatched;
        }


        /// <summary>
        /// Runs the rule on the conversation rows from getConversationItems. In preview mode each
        /// row goes to ExecutePreview; otherwise each row goes to ExecuteActions, followed by post
        /// actions, any chained rule and the stats. Returns false only when an exception escapes
        /// the outer try.
        /// </summary>
        public bool ExecuteMessage(bool preview)
        {
            bool retval = true;
            int iMatched = 0;

            try
            {
                List<ConversationRow> Convl = getConversationItems();

                // The match count starts at the number of rows. ExecuteActions and ExecutePreview
                // receive it by ref and may change it.
                iMatched = Convl.Count;

                foreach (ConversationRow r in Convl)
                {
                    if (preview == false)
                    {
                        // Each message's actions are wrapped in their own try, so one failing
                        // message is logged and the rest are still processed.
                        try
                        {
                            ExecuteActions(r.EntryID, r.StoreID, r.MsgClass, ref iMatched);
                        }
                        catch (Exception e)
                        {
                            _logger.Error("Error Executing Actions - rule: " + _rule.RuleName + " class: " + r.MsgClass + " details: " + e.Message);
                        }
                    }
                    else
                    {
                        ExecutePreview(r.EntryID, r.StoreID, ref iMatched, 0);
                    }
                }

                // Preview ends here, so a preview never runs post actions or a chained rule and
                // never writes stats.
                if (preview == true)
                {
                    return true;
                }

                if (iMatched > 0)
                {
                    ExecutePostActions(iMatched);
                }

                // When any action was taken and a follow-on rule is enabled, that rule is queued
                // as a single RuleSet by its ExecuteRuleID.
                if (_actiontaken == true)
                {
                    if (_tw.action.ExecuteRuleEnable == true)
                    {
                        RuleSet[] set = new RuleSet[1];
                        set[0] = new RuleSet(true, _tw.action.ExecuteRuleID);
                        _addin.ExecuteRuleSetQ(set, false);
                    }

                    _tw.stats.LastActed = DateTime.Now.ToString();     
                }

                // Execution time is saved when actions were taken or when the rule processes only
                // newer items; otherwise the stopwatch keeps running.
                if (_actiontaken == true || _rule.ProcessNewerOnly == true)
                {
                    TimeSpan t = _stopWatch.Elapsed;
                    _tw.stats.ExecutionTime = (decimal)t.TotalSeconds;
                    _stopWatch.Stop();
                }
            }
            catch (Exception e)
            {
                if (preview == true)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Error executing rules:\r\n\r\n" +
                    MethodBase.GetCurrentMethod().Name + ": " + e.Message + " (Rule=" + _rule.RuleName + ")", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _lasterror = MethodBase.GetCurrentMethod().Name + ": " + e.Message + " (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                _logger.Fatal(e.StackTrace);
                _stats.ErrorMessage += "Error executing rules:\r\n\r\n" +
                MethodBase.GetCurrentMethod().Name + ": " + e.Message + "\r\n";
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Runs a reply-tracking rule for one sent conversation. The rule's dependencies, counters
        /// with ID 1 and a fresh RuleEvent are loaded first. Actions run only after the reply-by
        /// deadline has passed, and the method returns whether they ran. Changes are saved in both
        /// cases.
        /// </summary>
        public bool ExecuteReplyTrack(Rule rule, bool preview)
        {
            _logger.Debug("ExecuteReplyTrack: Top");

            _rule = rule;
            _tw = Rule.GetRuleDependancies(_context, _rule.RuleID);

            _counters = _context.Counters.SingleOrDefault(c => c.CountersID == 1);
            _stats = new RuleEvent();

            // The tracked conversation counts as one match, so the post actions see a count of 1.
            int iMatched = 1;
            bool result = false;

            _rulerunaddresses = string.Empty;  // reset addresses to execute this rule, will fill if we find new/updated items
            _actiontaken = false;  // have to reset this ourselves

            _stopWatch = new Stopwatch();
            _stopWatch.Start();

            DateTime refTime = Convert.ToDateTime(_tw.condition.ReplyByTime);

            // The deadline takes the date of ReplyByTime and the whole hour ReplyByHour; the time
            // part of ReplyByTime is dropped. For example, a ReplyByTime on some day at 09:45 with
            // ReplyByHour 17 gives 17:00:00 on that day.
            DateTime refDateTime = new DateTime(refTime.Year, 
                                                refTime.Month, 
                                                refTime.Day,
                                                _tw.condition.ReplyByHour, 0, 0);

            _logger.Debug("ExecuteReplyTrack: ref time=" + refDateTime.ToString());
            _logger.Debug("ExecuteReplyTrack: time now=" + DateTime.Now.ToString());

            if (DateTime.Now > refDateTime)
            {
                _logger.Debug("ExecuteReplyTrack: Executing Actions");

                // The stored conversation entry ID is opened in the Sent Items store as an
                // IPM.NOTE item.
                ExecuteActions(_tw.action.ConversationEntryID,
                               _addin.SentItemsFolder.StoreID,
                               "IPM.NOTE", 
                               ref iMatched);

                _logger.Debug("ExecuteReplyTrack: Executing PostActions");

                ExecutePostActions(iMatched);
                result = true;
            }

            TimeSpan t = _stopWatch.Elapsed;
            _tw.stats.ExecutionTime = (decimal)t.TotalSeconds;
            _stopWatch.Stop();

            // Saves the stats and any other context changes on every call, including when the
            // deadline has not yet passed.
            _context.SaveChanges();

            return result;
        }

        /// <summary>
        /// Finds duplicate messages in the source folder and runs actions, or preview, on each one.
        /// Returns true when the hourly check skips the run, and false only when the source folder
        /// cannot be found.
        /// </summary>
        public bool DuplicateScan(bool preview)
        {
            int iMatched = 0;

            ArrayList alist = new ArrayList();

            // When runEveryHourCheck returns false the scan is skipped, and true is returned so
            // the skip does not count as an error.
            if (runEveryHourCheck(preview) == false)
            {
                return true;
            }

            try
            {
                if (_scanfolder == ScanFolderType.reScanFolderForce)
                {
                    if (_srcFolder == null) throw new System.Exception("Source Folder Not Found");

                    string name = _srcFolder.Name;

                }
                else
                {
                    _srcFolder = _namespace.GetFolderFromID(_tw.condition.SrcEntryID,
                                                                _tw.condition.SrcStoreID);

                    // A custom folder whose path equals the Inbox or Sent Items path is switched
                    // to that scan type, so later code treats it as that standard folder.
                    if (_srcFolder.FolderPath == _addin.InboxFolder.FolderPath)
                    {
                        _scanfolder = ScanFolderType.reScanFolderInbox;
                    }

                    if (_srcFolder.FolderPath == _addin.SentItemsFolder.FolderPath)
                    {
                        _scanfolder = ScanFolderType.reScanFolderSentItems;
                    }
                }
            }
            catch (Exception)
            {
                _lasterror = MethodBase.GetCurrentMethod().Name + ": Cannot find the source folder. Please re-select it. (Rule=" + _rule.RuleName + ")";
                _logger.Error(_lasterror);
                return false;
            }

            
            foreach (object o in SourceFolder.Items)
            {
                // create new item for working with conditions
                OutlookItem item = new OutlookItem(o);
                // Items that cannot be wrapped are logged and left out of the duplicate
                // comparison.
                if (item.LastError.Length > 0)
                {
                    _logger.Error("DuplicateScan: OutlookItem Error: " + item.LastError);
                    continue;
                }

                DuplicateItem di = new DuplicateItem();
                di.Subject = item.Subject;
                di.SenderName = item.SenderName;
                di.ClientSubmitTime = item.ClientSubmitTime;
                di.MessageDeliveryTime = item.DeliveryTime;
                di.EntryID = item.EntryID;
                di.StoreID = item.StoreID;
                di.MessageClass = item.MessageClass;
                // The value read from this MAPI property is cast to string and stored as the
                // item's MessageId for the comparison.
                di.MessageId = (string)item.GetMAPIField(0x1035001e);
                di.Recipients = item.ToListSorted;
                di.FolderPath = SourceFolder.FullFolderPath;

                // When body comparison is on, a non-empty body is hashed with MD5 over its ASCII
                // bytes. Dashes are removed from the hex, so "A1-B2-..." becomes "A1B2..." with 32
                // hex characters. ASCIIEncoding turns each non-ASCII character into '?', so bodies
                // that differ only in those characters get the same checksum.
                if (_tw.condition.DupMessageBody == true)
                {
                    if (item.Body != null)
                    {
                        if (item.Body.Length > 0)
                        {
                            MD5 md5Hasher = MD5.Create();
                            ASCIIEncoding enc = new ASCIIEncoding();
                            string checksum = BitConverter.ToString(md5Hasher.ComputeHash(enc.GetBytes(item.Body)));
                            checksum = checksum.Replace("-", String.Empty);
                            di.MessageChecksum = checksum;
                        }
                    }
                }

                alist.Add(di);
            }

            // The comparison runs on its own thread, but Join blocks until it finishes, so
            // DuplicateItems is complete before it is read below.
            ThreadHelper ht = new ThreadHelper(alist, _tw.condition);

            Thread t = new Thread(ht.Run);
            t.Start();
            t.Join();

            // Only entries that ThreadHelper marked as Duplicate are acted on or previewed.
            foreach (DuplicateItem d in ht.DuplicateItems)
            {
                if (d.Duplicate == true)
                {
                    if (preview == false)
                    {
                        ExecuteActions(d.EntryID,
                                       d.StoreID,
                                       d.MessageClass,
                                       ref iMatched);
                    }
                    else
                    {
                        ExecutePreview(d.EntryID, d.StoreID, ref iMatched, 0);
                    }

                    // The count goes up once for each duplicate, after ExecuteActions or
                    // ExecutePreview has had the chance to change it by ref.
                    iMatched++;
                }
            }

            if (preview == true)
            {
                return true;
            }

            // Post actions run only outside preview and only when at least one duplicate was
            // counted.
            if (iMatched > 0)
            {
                ExecutePostActions(iMatched);
            }

            if (_actiontaken == true)
            {
                _tw.stats.LastActed = DateTime.Now.ToString();

                TimeSpan t2 = _stopWatch.Elapsed;
                _tw.stats.ExecutionTime = (decimal)t2.TotalSeconds;
                _stopWatch.Stop();
            }

            return true;
        }


        #region FILTERS
        // checks all conditions (this is executed from Preview button, filters are 
        // initially executed from the Outlook table because it is faster. This method
        // is then executed on each item)
        public bool PreFilterConditions(Condition condition, OutlookItem item)
        {
            // Each condition checked below adds 1 to GLOBALLOGICCOUNT, and any single matching
            // condition sets result to true, so the conditions are combined as OR. If no condition
            // applies at all, the method returns true.
            bool result = false;
            int GLOBALLOGICCOUNT = 0;

            if (condition.ToType == (int)PropAddressTypes.patList)
            {
                // When the list is empty, the To-list condition is not counted, and no recipient
                // can match it.
                List<string> al = Util.SplitSemiTextEx(condition.ToAddress);
                if (al.Count > 0) GLOBALLOGICCOUNT++;

                // expand address lists in line
                for (int r = 0; r < al.Count; r++)
                {
                    if (al[r].StartsWith("li:") == true)
                    {
                        
                        string addresslist = al[r].Replace("li:", "");
                        var ac = getAddressListContacts(addresslist);

                        foreach (string s in ac)
                        {
                            al.Add(s);
                        }
                    }
                }

                // must explicitly match each entry
                Outlook.Recipient recip = null;

                // Outlook's Recipients collection is 1-based. Only To recipients are compared:
                // SMTP entries by address and EX entries by display name.
                for (int i = 1; i <= item.Recipients.Count; i++)
                {
                    recip = item.Recipients[i];
                            
                    if (recip.Type == (int)Outlook.OlMailRecipientType.olTo)
                    {
                        if (recip.AddressEntry.Type == "SMTP")
                        {
                            if (al.Contains(recip.Address))
                            {
                                // Every matching recipient adds to the count; result only needs
                                // one match.
                                GLOBALLOGICCOUNT++;
                                result = true;
                            }
                        }
                        else if (recip.AddressEntry.Type == "EX")
                        {
                            if (al.Contains(recip.Name))
                            {
                                GLOBALLOGICCOUNT++;
                                result = true;
                            }
                        }
                    }
                }

                if (recip != null) Marshal.ReleaseComObject(recip);
            }

            // patMe requires DisplayTo to equal the current user exactly. patMeOnly further down
            // only requires DisplayTo to contain it.
            if (condition.ToType == (int)PropAddressTypes.patMe)
            {
                GLOBALLOGICCOUNT++;
                if (item.DisplayTo == _addin.GetCurrentUser()) result = true;
            }

            // Matches when any To recipient is an EX address entry, which is the only thing this
            // check treats as internal.
            if (condition.ToType == (int)PropAddressTypes.patAllInternal)
            {
                Outlook.Recipient recip = null;

                for (int i = 1; i <= item.Recipients.Count; i++)
                {
                    recip = item.Recipients[i];

                    if (recip.Type == (int)Outlook.OlMailRecipientType.olTo &&
                        recip.AddressEntry.Type == "EX")
                    {
                        GLOBALLOGICCOUNT++;
                        result = true;
                    }
                }

                if (recip != null) Marshal.ReleaseComObject(recip);
            }

            // The opposite of the check above: matches only when no To recipient is an EX entry.
            if (condition.ToType == (int)PropAddressTypes.patNoneInternal)
            {
                GLOBALLOGICCOUNT++;

                int count = 0;

                Outlook.Recipient recip = null;

                for (int i = 1; i <= item.Recipients.Count; i++)
                {
                    recip = item.Recipients[i];

                    if (recip.Type == (int)Outlook.OlMailRecipientType.olTo &&
                        recip.AddressEntry.Type == "EX")
                    {
                        count++;
                    }
                }
                if (recip != null) Marshal.ReleaseComObject(recip);

                if (count == 0)
                {
                    result = true;
                }
            }

            if (condition.ToType == (int)PropAddressTypes.patMeOnly)
            {
                GLOBALLOGICCOUNT++;
                if (item.DisplayTo.Contains(_addin.GetCurrentUser())) result = true;
            }

            // subj contains
            if (condition.Subject.Length > 0 && condition.SubjectClause <= 2)
            {
                GLOBALLOGICCOUNT++;

                int count = 0;

                String[] arr = Util.SplitQuotes(condition.Subject);

                foreach (string s in arr)
                {
                    if (item.Subject.Contains(s))
                    {
                        count++;
                    }
                }

                if (condition.SubjectClause == (int)PropTextMatchType.tmAnd && count == arr.Count())
                {
                    result = true;
                }
                else if (condition.SubjectClause == (int)PropTextMatchType.tmOr && count > 0)
                {
                    result = true;
                }
                else if (condition.SubjectClause == (int)PropTextMatchType.tmNotContain && count == 0)
                {
                    result = true;
                }
            }

            // subj is empty
            if (condition.Subject.Length > 0 && condition.SubjectClause == (int)PropTextMatchType.tmIsEmpty)
            {
                if (item.Subject.Length == 0)
                {
                    GLOBALLOGICCOUNT++;
                    result = true;
                }
            }

            // subj regex
            if (condition.Subject.Length > 0 && condition.SubjectClause == (int)PropTextMatchType.tmRegEx)
            {
                GLOBALLOGICCOUNT++;

                // Unlike the word-list modes, the regex match ignores case.
                if (Regex.IsMatch(item.Subject, condition.Subject, RegexOptions.IgnoreCase))
                {
                    result = true;
                }
            }

            // msg contains
            if (condition.Message.Length > 0 && condition.MessageClause <= 2)
            {
                GLOBALLOGICCOUNT++;

                int count = 0;

                String[] arr = Util.SplitQuotes(condition.Message);

                foreach (string s in arr)
                {
                    if (item.Body.Contains(s))
                    {
                        count++;
                    }
                }

                if (condition.MessageClause == (int)PropTextMatchType.tmAnd && count == arr.Count())
                {
                    result = true;
                }
                else if (condition.MessageClause == (int)PropTextMatchType.tmOr && count > 0)
                {
                    result = true;
                }
                else if (condition.MessageClause == (int)PropTextMatchType.tmNotContain && count == 0)
                {
                    result = true;
                }
            }

            // msg is empty
            if (condition.Message.Length > 0 && condition.MessageClause == (int)PropTextMatchType.tmIsEmpty)
            {
                if (item.Body.Length == 0)
                {
                    GLOBALLOGICCOUNT++;
                    result = true;
                }
            }

            // msg regex
            if (condition.Message.Length > 0 && condition.MessageClause == (int)PropTextMatchType.tmRegEx)
            {
                GLOBALLOGICCOUNT++;

                if (Regex.IsMatch(item.Body, condition.Message, RegexOptions.IgnoreCase))
                {
                    result = true;
                }
            }

            // msg HTML body contains
            if (condition.Message.Length > 0 && condition.MessageClause == (int)PropTextMatchType.tmHTMLBodyContains)
            {
                GLOBALLOGICCOUNT++;
                if (item.HTMLBody.Contains(condition.Message)) result = true;
            }

            // category doesn't contain (none)
            if (condition.CategoryClause == (int)PropTextMatchType.tmIsEmpty && item.Categories == null)
            {
                GLOBALLOGICCOUNT++;
                result = true;
            }

            // category is not empty
            if (condition.CategoryClause == (int)PropTextMatchType.tmNotEmpty && item.Categories != null)
            {
                GLOBALLOGICCOUNT++;
                result = true;
            }

            // The category word list is split on semicolons and tested only when the item has
            // categories. The And, Or and NotContain clauses work as they do for the subject.
            if (condition.Category.Length > 0 && item.Categories != null)
            {
                GLOBALLOGICCOUNT++;

                int count = 0;

                String[] arr = Util.SplitSemiText(condition.Category);

                foreach (string s in arr)
                {
                    if (item.Categories.Contains(s))
                    {
                        count++;
                    }
                }

                if (condition.CategoryClause == (int)PropTextMatchType.tmAnd && count == arr.Count())
                {
                    result = true;
                }
                else if (condition.CategoryClause == (int)PropTextMatchType.tmOr && count > 0)
                {
                    result = true;
                }
                else if (condition.CategoryClause == (int)PropTextMatchType.tmNotContain && count == 0)
                {
                    result = true;
                }
            }

            // Importance values up to iFlagStatusHigh count as a set condition and are compared
            // directly with the item's Importance value.
            if (condition.Importance <= (int)PropImportanceMatchType.iFlagStatusHigh)
            {
                GLOBALLOGICCOUNT++;

                if (condition.Importance == (int)item.Importance)
                {
                    result = true;
                }
            }
  
            // Any positive flag status adds to the count and sets result to true without checking
            // the item's flag.
            if (condition.FlagStatus > 0)
            {
                GLOBALLOGICCOUNT++;
                result = true;
            }

            if (condition.AttachmentStatus > 0)
            {
                GLOBALLOGICCOUNT++;

                if (condition.AttachmentStatus == (int)AttachMatchType.amHasAttachments)
                {
                    if (item.Attachments.Count != 0)
                    {
                        result = true;
                    }
                }

                if (condition.AttachmentStatus == (int)AttachMatchType.amNoAttachments)
                {
                    if (item.Attachments.Count == 0) result = true;
                }
            }


            // Limits are given in KB and both bounds are strict. For example, MessageSizeLeast 50
            // matches items larger than 51200 bytes, and MessageSizeMost 100 matches items smaller
            // than 102400 bytes. Each bound is counted and tested on its own, so under the OR
            // logic either one is enough.
            if (condition.MessageSizeEnable == true)
            {
                if (condition.MessageSizeLeast > 0)
                {
                    GLOBALLOGICCOUNT++;

                    if (item.Size > (condition.MessageSizeLeast * 1024))
                    {
                        result = true;
                    }
                }

                if (condition.MessageSizeMost > 0)
                {
                    GLOBALLOGICCOUNT++;

                    if (item.Size < (condition.MessageSizeMost * 1024))
                    {
                        result = true;
                    }
                }
            }

            if (GLOBALLOGICCOUNT == 0)
            {
                return true;
            }

            return result;
        }
        #endregion
        
        /// <summary>
        /// Returns the junk score for the item's body, or 0 when the item cannot be opened or the
        /// body is null. The filter is loaded from the junk database on first use.
        /// </summary>
        private double FilterByJunkMail(string entryid, string storeid, string msgclass)
        {
            double result = 0;
            OutlookItem item = new OutlookItem(_namespace.GetItemFromID(entryid, storeid));
            if (item.LastError.Length > 0)
            {
                _logger.Error("FilterByJunkMail: OutlookItem Error: " + item.LastError);
                return result;
            }

            // The spam engine is loaded on the first junk check and kept in _filter for later
            // calls.
            if (_filter == null) refreshSpamEngine();

            if (item.Body != null) result = _filter.Test(item.Body);

            return result;
        }

        private void FilterByOlderThan(RestrictionAnd restrMain)
        {
            // Age IDs 13 and 999 add no restriction here. 999 is the explicit date range that
            // FilterByDates handles.
            if (_tw.condition.MsgAgeID == 13 || _tw.condition.MsgAgeID == 999) return;

            // "After reading" (ID 100) keeps only messages that have been read.
            if (_tw.condition.MsgAgeID == (int)Condition.MsgAgeEnum.ageAfterReading)
            {
                // A bitmask restriction that keeps rows whose PR_MESSAGE_FLAGS have the read bit
                // set. No age limit is added in this mode.
                RestrictionBitmask read = (RestrictionBitmask)restrMain.Add(RestrictionKind.RES_BITMASK);
                _restrObjects.Add(read);
                read.relBMR = BitmaskBMR.BMR_NEZ;
                read.ulPropTag = MAPITypes.PR_MESSAGE_FLAGS;
                read.ulMask = MAPITypes.MSGFLAG_READ;
                _emptyrestriction1 = false;
                return;
            }

            TimeSpan t;

            // get the age of the message
            DataModel.MsgAge age = _context.MsgAges.SingleOrDefault(m => m.MsgAgeID == _tw.condition.MsgAgeID);
                    
            // An age ID with no MsgAges row is logged and adds no restriction, so
            // _emptyrestriction1 stays as it was.
            if (age == null)
            {
                _logger.Error("FilterByOlderThan: msgage not found");
                return;
            }

            // For example, an age of 2 days, 0 hours and 30 minutes gives a cutoff of now minus 2
            // days 30 minutes. Only messages delivered strictly before that cutoff are kept.
            t = new TimeSpan(age.Days, age.Hours, age.Minutes, 0);
                    
            DateTime v = DateTime.Now.Subtract(t);
                    
            // need UTC time for the filtering
            v = v.ToUniversalTime();
                    
            RestrictionProperty res = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(res);
                    
            res.relop = PropsRelop.RELOP_LT;
            res.ulPropTag = (int)MAPIProps.PR_MESSAGE_DELIVERY_TIME;
            res.lpProp = v;

            _emptyrestriction1 = false;
        }

        /// <summary>
        /// The mirror of FilterByOlderThan using MsgAgeNewerID: it keeps messages delivered at or
        /// after now minus the age. The after-reading mode is not handled here.
        /// </summary>
        private void FilterByNewerThan(RestrictionAnd restrMain)
        {
            if (_tw.condition.MsgAgeNewerID == 13 || _tw.condition.MsgAgeNewerID == 999) return;

            TimeSpan t;

            // get the age of the message
            DataModel.MsgAge age = _context.MsgAges.SingleOrDefault(m => m.MsgAgeID == _tw.condition.MsgAgeNewerID);

            if (age == null)
            {
                _logger.Error("FilterByNewerThan: msgage not found");
                return;
            }

            t = new TimeSpan(age.Days, age.Hours, age.Minutes, 0);

            DateTime v = DateTime.Now.Subtract(t);

            // need UTC time for the filtering
            v = v.ToUniversalTime();

            RestrictionProperty res = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(res);

            res.relop = PropsRelop.RELOP_GE;
            res.ulPropTag = (int)MAPIProps.PR_MESSAGE_DELIVERY_TIME;
            res.lpProp = v;

            _emptyrestriction1 = false;
        }

        /// <summary>
        /// ID 999 in either age field switches to explicit dates. MsgAgeID 999 adds delivery time
        /// at or before FromDate, and MsgAgeNewerID 999 adds delivery time at or after ToDate. A
        /// date that cannot be parsed is logged, and that bound is not added.
        /// </summary>
        private void FilterByDates(RestrictionAnd restrMain)
        {
            if (_tw.condition.MsgAgeID == 999)
            {
                try
                {
                    DateTime d = Convert.ToDateTime(_tw.condition.FromDate);

                    // need UTC time for the filtering
                    d = d.ToUniversalTime();

                    RestrictionProperty res = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(res);

                    res.relop = PropsRelop.RELOP_LE;
                    res.ulPropTag = (int)MAPIProps.PR_MESSAGE_DELIVERY_TIME;
                    res.lpProp = d;

                    _emptyrestriction1 = false;
                }
                catch (Exception e)
                {
                    _logger.Error("FilterByDates() - Error: " + e.Message);
                }
            }

            if (_tw.condition.MsgAgeNewerID == 999)
            {
                try
                {
                    DateTime d = Convert.ToDateTime(_tw.condition.ToDate);

                    // need UTC time for the filtering
                    d = d.ToUniversalTime();

                    RestrictionProperty res = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(res);

                    res.relop = PropsRelop.RELOP_GE;
                    res.ulPropTag = (int)MAPIProps.PR_MESSAGE_DELIVERY_TIME;
                    res.lpProp = d;

                    _emptyrestriction1 = false;
                }
                catch (Exception e)
                {
                    _logger.Error("FilterByDates() - Error: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Keeps only items delivered strictly after the rule's last recorded run. It adds nothing
        /// for exception rules, for rules that do not process only newer items, or when no run time
        /// is stored.
        /// </summary>
        private void FilterByLastExecutionTime(RestrictionAnd restrMain)
        {
            if (_rule.RuleType == (int)RuleType.rmExceptionRule) return;

            if (_rule.ProcessNewerOnly == false) return;

            if (_tw.stats.LastExecutionTime.Length == 0) return;

            _logger.Debug("FilterByLastExecutionTime: Time=" + _tw.stats.LastExecutionTime);

            try
            {
                DateTime d = Convert.ToDateTime(_tw.stats.LastExecutionTime);

                // need UTC time for the filtering
                d = d.ToUniversalTime();

                RestrictionProperty res = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(res);

                res.relop = PropsRelop.RELOP_GT;
                res.ulPropTag = (int)MAPIProps.PR_MESSAGE_DELIVERY_TIME;
                res.lpProp = d;

                _emptyrestriction1 = false;
            }
            catch (Exception e)
            {
                // A parse or restriction failure is thrown again with the method name added to the
                // message, so unlike FilterByDates the caller sees the error.
                throw new Exception(e.Message + " (FilterByLastExecutionTime)");
            }
        }
    }
}
