/*
 * Turns the rule condition in `_tw.condition` into a Redemption restriction tree, then runs the
 * rule's actions on each matched message. Each `FilterBy…` method adds nodes under a parent
 * restriction that the caller passes in. Every node it creates is recorded in `_restrObjects`.
 * Each method clears `_emptyrestriction2` only when it reaches its node-building code.
 * `EmptyRestrictionFilter` then reads that flag and `_emptyrestriction1` to put a placeholder into
 * any container left empty. Per message, `ExecutePreview` or `ExecuteActions` reloads the item by
 * entry and store ID and runs `applyPostFilters`. `ExecutePreview` then records a preview row, and
 * `ExecuteActions` applies the actions and logs a `RuleEvent`. `ExecutePostActions` covers the
 * actions that need no specific message.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using AddinExpress.MSO;
using DataModel;

namespace AutoMate
{
    public partial class RuleEngine
    {
        /// <summary>
        /// Adds one equality test per selected message type, matching the item's property tag
        /// 0x001A001E against the `_rulemsgclass` entry indexed by each ID. `MsgAny` adds nothing
        /// and leaves `_emptyrestriction2` untouched.
        /// </summary>
        private void FilterByMessageClass(GenericRestriction restrMain)
        {
            // Use Restriction Filter for Message Class {1/4/19}
            if (_tw.condition.MessageTypes == mp.MsgType.MsgAny)
                return;
            Redemption.RestrictionProperty restrPA;
            // `MessageTypeIds` is a comma-separated list of integer indexes into `_rulemsgclass`.
            // For example, "3" yields a single node, while "3,5" yields an OR holding two nodes. A
            // non-numeric entry makes `Convert.ToInt32` throw.
            var strMsgIds = _tw.condition.MessageTypeIds.Split(',');
            // With one ID, the test is attached straight to `restrMain`; the OR wrapper is only
            // built when there are several alternatives.
            if (strMsgIds.Length == 1)
            {
                restrPA = (Redemption.RestrictionProperty) restrMain.Add(RestrictionKind.RES_PROPERTY);
                restrPA.relop = PropsRelop.RELOP_EQ;
                restrPA.ulPropTag = 0x001A001E;
                var num = Convert.ToInt32(strMsgIds[0]);
                restrPA.lpProp = (string)_rulemsgclass[num];
                _restrObjects.Add(restrPA);
            }
            else
            {
                // The OR node is recorded before its children, so `_restrObjects` lists parents
                // ahead of the nodes added under them.
                var restrOR = (Redemption.RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR);
                foreach (var strId in strMsgIds)
                {
                    restrPA = (Redemption.RestrictionProperty)restrOR.Add(RestrictionKind.RES_PROPERTY);
                    restrPA.relop = PropsRelop.RELOP_EQ;
                    restrPA.ulPropTag = 0x001A001E;
                    var num = Convert.ToInt32(strId);
                    restrPA.lpProp = (string)_rulemsgclass[num];
                    _restrObjects.Add(restrPA);
                }
            }
            // Marks that `restrMain` now has a child, so `EmptyRestrictionFilter` will not add a
            // placeholder to it.
            _emptyrestriction2 = false;
        }
        /// <summary>
        /// Picks one restriction shape per `FlagStatus` value and compares `PidTagFlagStatus` with
        /// the `OlFlagStatus` constants. `FSAny` returns early without touching
        /// `_emptyrestriction2`.
        /// </summary>
        private void FilterByFlagStatus(GenericRestriction restrMain)
        {
            // Use Restriction Filter for Flagged Status {1/4/19}
            if (_tw.condition.FlagStatus == rt.FlagStatus.FSAny)
                return;
            Redemption.RestrictionProperty restrDA;
            Redemption.RestrictionNot restrNOT;
            Redemption.RestrictionExist restrEX;
            if (_tw.condition.FlagStatus == rt.FlagStatus.FSFlagged)
            {
                // `FSFlagged` builds an OR of two alternatives: the flag status property is
                // absent, or it equals `olFlagComplete`.
                var restrOR1 = (Redemption.RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR1);

                restrNOT = (Redemption.RestrictionNot)restrOR1.Add(RestrictionKind.RES_NOT);
                // `SetKind` turns the NOT's single operand into an EXIST node, so this pair reads
                // "flag status does not exist".
                restrEX = (Redemption.RestrictionExist)restrNOT.SetKind(RestrictionKind.RES_EXIST);
                restrEX.ulPropTag = PidTagFlagStatus;
                _restrObjects.Add(restrNOT);
                _restrObjects.Add(restrEX);

                restrDA = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = PidTagFlagStatus;
                restrDA.lpProp = OlFlagStatus.olFlagComplete;
                _restrObjects.Add(restrDA);
            }
            else if (_tw.condition.FlagStatus == rt.FlagStatus.FSInProcess)
            {
                // `FSInProcess` is a single not-equal test against `olFlagComplete`.
                restrDA = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                restrDA.relop = PropsRelop.RELOP_NE;
                restrDA.ulPropTag = PidTagFlagStatus;
                restrDA.lpProp = OlFlagStatus.olFlagComplete;
                _restrObjects.Add(restrDA);
            }
            else if (_tw.condition.FlagStatus == rt.FlagStatus.FSNotFlagged)
            {
                // `FSNotFlagged` matches items on which the flag status property does not exist at
                // all.
                restrNOT = (Redemption.RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                restrEX = (Redemption.RestrictionExist)restrNOT.SetKind(RestrictionKind.RES_EXIST);
                restrEX.ulPropTag = PidTagFlagStatus;
                _restrObjects.Add(restrNOT);
                _restrObjects.Add(restrEX);
            }
            else if (_tw.condition.FlagStatus == rt.FlagStatus.FSComplete)
            {
                // `FSComplete` compares numerically and matches any flag status value greater than
                // `olNoFlag`.
                restrDA = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                restrDA.relop = PropsRelop.RELOP_GT;
                restrDA.ulPropTag = PidTagFlagStatus;
                restrDA.lpProp = OlFlagStatus.olNoFlag;
                _restrObjects.Add(restrDA);
            }
            else if (_tw.condition.FlagStatus == rt.FlagStatus.FSMarked)
            {
                // `FSMarked` is a single equality test against `olFlagComplete`.
                restrDA = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = PidTagFlagStatus;
                restrDA.lpProp = OlFlagStatus.olFlagComplete;
                _restrObjects.Add(restrDA);
            }
            // Runs for every value other than `FSAny`, including any enum value none of the
            // branches above handle.
            _emptyrestriction2 = false;
        }
        /// <summary>
        /// Adds an exclusion to the top-level AND: items with the chosen flag state are filtered
        /// out. The method never touches `_emptyrestriction2`.
        /// </summary>
        private void FilterByExceptIfFlagStatus(Redemption.RestrictionAnd restrMain)
        {
            // Use Restriction Filter for Flagged Status {2/5/19}
            if (!_tw.condition.ExceptIfFlagStatusEnable)
                return;
            // Both the enable switch and a non-`FSAny` status are required before anything is
            // added.
            if (_tw.condition.ExceptIfFlagStatus == rt.FlagStatus.FSAny)
                return;

            Redemption.RestrictionProperty restrDA;
            // To exclude "not flagged" items, the method simply requires the flag status property
            // to exist. It returns early because the NOT-equals form below does not apply.
            if (_tw.condition.ExceptIfFlagStatus == rt.FlagStatus.FSNotFlagged)
            {
                var restrEX = (Redemption.RestrictionExist)restrMain.Add(RestrictionKind.RES_EXIST);
                restrEX.ulPropTag = PidTagFlagStatus;
                _restrObjects.Add(restrEX);
                return;
            }

            // Every other status becomes NOT (property == value) under `restrMain`, so an item is
            // kept unless it matches exactly.
            var restrNOT = (Redemption.RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(restrNOT);

            restrDA = (Redemption.RestrictionProperty)restrNOT.SetKind(RestrictionKind.RES_PROPERTY);
            restrDA.relop = PropsRelop.RELOP_EQ;
            // Statuses ordered after `FSFlagged` test `PidTagFollowupIcon` instead of
            // `PidTagFlagStatus`. The value compared is the enum value minus 10; for example, an
            // enum value of 12 would be compared as 2.
            restrDA.ulPropTag = _tw.condition.ExceptIfFlagStatus > rt.FlagStatus.FSFlagged ? PidTagFollowupIcon : PidTagFlagStatus;
            restrDA.lpProp = _tw.condition.ExceptIfFlagStatus > rt.FlagStatus.FSFlagged ? _tw.condition.ExceptIfFlagStatus - 10 : _tw.condition.ExceptIfFlagStatus;
            _restrObjects.Add(restrDA);
        }
        /// <summary>
        /// Builds tests on `PR_LAST_VERB_EXECUTED_TAG` from `LastVerb`. `verbUnset` adds nothing,
        /// and any value outside the handled branches still clears `_emptyrestriction2`.
        /// </summary>
        private void FilterByLastVerb(GenericRestriction restrMain)
        {
            // Use Restriction Filter for Last Verb {1/4/19}
            if (_tw.condition.LastVerb == OlFormVerb.verbUnset)
                return;
            // `verbAny` builds a nested OR: (102 OR 103) OR 104, so any of the three verb values
            // matches.
            if (_tw.condition.LastVerb == OlFormVerb.verbAny)
            {
                var restrOR1 = (Redemption.RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR1);

                var restrOR2 = (Redemption.RestrictionOr)restrOR1.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR2);

                var restrPA1 = (Redemption.RestrictionProperty)restrOR2.Add(RestrictionKind.RES_PROPERTY);
                restrPA1.relop = PropsRelop.RELOP_EQ;
                restrPA1.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA1.lpProp = 102;
                _restrObjects.Add(restrPA1);

                var restrPA2 = (Redemption.RestrictionProperty)restrOR2.Add(RestrictionKind.RES_PROPERTY);
                restrPA2.relop = PropsRelop.RELOP_EQ;
                restrPA2.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA2.lpProp = 103;
                _restrObjects.Add(restrPA2);

                var restrPA3 = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrPA3.relop = PropsRelop.RELOP_EQ;
                restrPA3.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA3.lpProp = 104;
                _restrObjects.Add(restrPA3);
            }
            else if (_tw.condition.LastVerb == OlFormVerb.verbReply)
            {
                // `verbReply` accepts either 102 or 103 through a single OR.
                var restrOR1 = (Redemption.RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR1);

                var restrPA1 = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrPA1.relop = PropsRelop.RELOP_EQ;
                restrPA1.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA1.lpProp = 102;
                _restrObjects.Add(restrPA1);

                var restrPA2 = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrPA2.relop = PropsRelop.RELOP_EQ;
                restrPA2.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA2.lpProp = 103;
                _restrObjects.Add(restrPA2);
            }
            else if (_tw.condition.LastVerb == OlFormVerb.verbNoReply)
            {
                // `verbNoReply` is the negation of the `verbReply` test. It matches items whose
                // last verb is neither 102 nor 103, including items without the property.
                var restrNOT = (Redemption.RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNOT);

                var restrOR1 = (Redemption.RestrictionOr)restrNOT.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR1);

                var restrPA1 = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrPA1.relop = PropsRelop.RELOP_EQ;
                restrPA1.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA1.lpProp = 102;
                _restrObjects.Add(restrPA1);

                var restrPA2 = (Redemption.RestrictionProperty)restrOR1.Add(RestrictionKind.RES_PROPERTY);
                restrPA2.relop = PropsRelop.RELOP_EQ;
                restrPA2.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA2.lpProp = 103;
                _restrObjects.Add(restrPA2);
            }
            else if (_tw.condition.LastVerb == OlFormVerb.verbForward)
            {
                // `verbForward` compares the property with the enum value of `LastVerb` itself,
                // not with a literal.
                var restrPA = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                restrPA.relop = PropsRelop.RELOP_EQ;
                restrPA.ulPropTag = PR_LAST_VERB_EXECUTED_TAG;
                restrPA.lpProp = _tw.condition.LastVerb;
                _restrObjects.Add(restrPA);
            }
            _emptyrestriction2 = false;
        }
        /// <summary>
        /// Builds the attachment test from two boolean properties: tag 0x0E1B000B and a named
        /// property resolved at run time. The method returns without changes when the condition is
        /// `ATAny`, when there is no source folder, or when the folder is empty.
        /// </summary>
        private void FilterByAttachments(GenericRestriction restrMain)
        {
            // Use Restriction Filter for Attachments {1/4/19}
            if (_tw.condition.AttachmentStatus == rt.AttachmentStatus.ATAny)
                return;
            // The named property's tag is looked up against an item of `_srcFolder`, so the method
            // needs a folder that holds at least one item.
            if (_srcFolder == null)
                return;
            if (_srcFolder.Items.Count == 0)
                return;

            Redemption.RestrictionExist restrExist;
            Redemption.RestrictionProperty restrDA;
            if (_tw.condition.AttachmentStatus == rt.AttachmentStatus.ATHas)
            {
                // `ATHas` builds an OR of two branches: NOT (0x0E1B000B exists AND is true), or
                // (the named property exists AND is true).
                var restrOR1 = (Redemption.RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOR1);

                var restrNOT = (Redemption.RestrictionNot)restrOR1.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNOT);

                // `SetKind` makes the NOT's operand an AND. The pair tests existence before value,
                // so items lacking the property are handled by the EXIST check rather than by the
                // equality check.
                var restrAND2a = (Redemption.RestrictionAnd)restrNOT.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAND2a);

                restrExist = (Redemption.RestrictionExist)restrAND2a.Add(RestrictionKind.RES_EXIST);
                _restrObjects.Add(restrExist);
                restrExist.ulPropTag = 0x0E1B000B;

                restrDA = (Redemption.RestrictionProperty)restrAND2a.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrDA);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = 0x0E1B000B;
                restrDA.lpProp = true;

                var restrAND2b = (Redemption.RestrictionAnd)restrOR1.Add(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAND2b);
                // Resolves the tag from item index 1, the first element of the 1-based Outlook
                // `Items` collection. The named-property ID may differ between stores, so it is
                // looked up rather than fixed.
                int ulPropTagNR = _addin.MapiUtils.GetIDsFromNames(_srcFolder.Items[1].MAPIOBJECT, "{00062008-0000-0000-C000-000000000046}", 0x8514, false);
                // ORing 0x000B into the low word gives the resolved tag the boolean property type
                // that `lpProp = true` is compared against.
                ulPropTagNR = ulPropTagNR | 0x000B;
                restrExist = (Redemption.RestrictionExist)restrAND2b.Add(RestrictionKind.RES_EXIST);
                _restrObjects.Add(restrExist);
                restrExist.ulPropTag = ulPropTagNR;

                restrDA = (Redemption.RestrictionProperty)restrAND2b.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrDA);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = ulPropTagNR;
                restrDA.lpProp = true;

                _emptyrestriction2 = false;
            }
            else
            {
                // The other status builds an AND of two branches: NOT (named property exists AND
                // is true), and (0x0E1B000B exists AND is true).
                var restrAND1 = (Redemption.RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAND1);

                var restrNOT = (Redemption.RestrictionNot)restrAND1.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNOT);

                var restrAND2a = (Redemption.RestrictionAnd)restrNOT.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAND2a);

                // Uses the same lookup and the same type bits as the `ATHas` branch, so both
                // branches compare the same tag.
                int ulPropTagNR = _addin.MapiUtils.GetIDsFromNames(_srcFolder.Items[1].MAPIOBJECT, "{00062008-0000-0000-C000-000000000046}", 0x8514, false);
                ulPropTagNR = ulPropTagNR | 0x000B;
                restrExist = (Redemption.RestrictionExist)restrAND2a.Add(RestrictionKind.RES_EXIST);
                _restrObjects.Add(restrExist);
                restrExist.ulPropTag = ulPropTagNR;

                restrDA = (Redemption.RestrictionProperty)restrAND2a.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrDA);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = ulPropTagNR;
                restrDA.lpProp = true;


                var restrAND2b = (Redemption.RestrictionAnd)restrAND1.Add(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAND2b);

                restrExist = (Redemption.RestrictionExist)restrAND2b.Add(RestrictionKind.RES_EXIST);
                _restrObjects.Add(restrExist);
                restrExist.ulPropTag = 0x0E1B000B;

                restrDA = (Redemption.RestrictionProperty)restrAND2b.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrDA);
                restrDA.relop = PropsRelop.RELOP_EQ;
                restrDA.ulPropTag = 0x0E1B000B;
                restrDA.lpProp = true;
                _emptyrestriction2 = false;
            }
        }
        /// <summary>
        /// Adds lower and upper bounds on `PR_MESSAGE_SIZE` when enabled. A bound of zero or less
        /// is skipped, so either bound can be used alone.
        /// </summary>
        private void FilterBySize(GenericRestriction restrMain)
        {
            // Use Restriction Filter for Message Size {1/4/19}
            if (!_tw.condition.MessageSizeEnable)
                return;
            // Sizes are entered in kilobytes and compared in bytes with strict inequalities. For
            // example, `MessageSizeLeast` 50 becomes size > 51200, and `MessageSizeMost` 200
            // becomes size < 204800.
            if (_tw.condition.MessageSizeLeast > 0)
            {
                Redemption.RestrictionProperty restrPR = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrPR);
                restrPR.relop = PropsRelop.RELOP_GT;
                restrPR.ulPropTag = PR_MESSAGE_SIZE;
                restrPR.lpProp = _tw.condition.MessageSizeLeast * 1024;
            }
            if (_tw.condition.MessageSizeMost > 0)
            {
                Redemption.RestrictionProperty restrPR = (Redemption.RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrPR);
                restrPR.relop = PropsRelop.RELOP_LT;
                restrPR.ulPropTag = PR_MESSAGE_SIZE;
                restrPR.lpProp = _tw.condition.MessageSizeMost * 1024;
            }
            // Clears the flag whenever size filtering is enabled, whether or not a bound was added
            // above.
            _emptyrestriction2 = false;
        }
        /// <summary>
        /// Runs after the filters. It adds an EXIST test on tag 0x001A001E to each container whose
        /// empty flag is still set, so that container has a child that matches items carrying that
        /// property.
        /// </summary>
        private void EmptyRestrictionFilter(Redemption.RestrictionAnd restrTop, GenericRestriction restrMain)
        {
            // In case restriction are left empty eg attachments - restriction is nulled {1/4/19}
            if (_emptyrestriction1)
            {
                // `_emptyrestriction1` guards the top-level AND, and `_emptyrestriction2` guards
                // `restrMain`. The two are checked independently, so both can receive a
                // placeholder.
                var restr = (Redemption.RestrictionExist)restrTop.Add(RestrictionKind.RES_EXIST);
                restr.ulPropTag = 0x001A001E;
                _restrObjects.Add(restr);
            }
            if (_emptyrestriction2)
            {
                var restr = (Redemption.RestrictionExist)restrMain.Add(RestrictionKind.RES_EXIST);
                restr.ulPropTag = 0x001A001E;
                _restrObjects.Add(restr);
            }
        }
        /// <summary>
        /// Returns false only when the item cannot be loaded. A message rejected by
        /// `applyPostFilters` still returns true but adds no preview row. `messagecount` is passed
        /// through by reference for `applyPostFilters` to update.
        /// </summary>
        private bool ExecutePreview(string entryid, string storeid, ref int messagecount, double junkscore)
        {
            var olitem = new OutlookItem(_namespace.GetItemFromID(entryid, storeid));
            // A non-empty `LastError` means the wrapper failed to load the item. The method logs
            // and returns before reading any property.
            if (olitem.LastError.Length > 0)
            {
                _logger.Error("ExecutePreview: OutlookItem Error: " + olitem.LastError);
                return false;
            }
            // The folder path is read before `applyPostFilters` runs and is passed to `PreviewAdd`
            // as the source location.
            var sourcefolderpath = olitem.Parent.FolderPath;
            if (applyPostFilters(olitem, ref messagecount))
            {
                PreviewAdd(olitem.From, olitem.To, olitem.Subject, olitem.DeliveryTime.ToString(), entryid, storeid, sourcefolderpath, junkscore);
            }
            // The wrapper is disposed on every path that loaded it, whether or not a preview row
            // was added.
            olitem.Dispose();
            return true;
        }
        /// <summary>
        /// Runs the actions that work without a particular message, then logs the event. The local
        /// `first` records whether this call created `_stats`.
        /// </summary>
        private bool ExecutePostActions(int messagecount)
        {
            _logger.Debug("Executing Limited Actions - No messages found or scheduled actions");
            var first = false;
            // An existing `_stats` is reused and keeps its `ActionsTaken` text; only a newly
            // created one starts with an empty string.
            if (_stats == null)
            {
                _stats = new RuleEvent();
                first = true;
            }
            _stats.RuleID = _rule.RuleID;
            _stats.RuleName = _rule.RuleName;
            _stats.EventDate = DateTime.Now;
            if (first)
                _stats.ActionsTaken = string.Empty;

            // IMPORTANT - ORDER ARE IMPORTANT DUE TO ITEM REFERENCES {5/5/19}
            ActionSound();
            // Per the existing note, the order of these calls matters.
            ActionSend();
            ActionRunProgram();
            ActionTrayAlert(messagecount);
            // Only the two monitoring rule types raise a desktop alert here, with no item and
            // empty IDs. `ExecuteActions` skips its per-item alert for `RTMonitorNewMap`.
            if (_rule.RuleType == rt.RuleType.RTMonitorNewMap || _rule.RuleType == rt.RuleType.RTMonitoringRunning)
                ActionDesktopAlert(null, "", "", null);
            ActionNote();
            ActionSMS();
            // Counters are updated here only when no message was counted; `ExecuteActions` updates
            // them for each processed message.
            if (messagecount == 0)
                ActionCounters();

            // Background: Multiple Stores And Folders Caching Scenario {9/8/19}
            if (_stats.ActionsTaken.Length > 0)
                _actiontaken = true;
            // The event is stored only when this call created `_stats`, so a reused `_stats` is
            // not added to the context again here.
            if (_addin.Options.LogRuleEvents && first)
            {
                _context.RuleEvents.Add(_stats);
                _context.SaveChanges();
            }
            return true;
        }
        /// <summary>
        /// Returns false when the item cannot be loaded or `applyPostFilters` rejects it. Otherwise
        /// it applies every enabled action, fills in and optionally saves a `RuleEvent`, and
        /// releases `_actionObjects`.
        /// </summary>
        private bool ExecuteActions(string entryid, string storeid, string msgclass, ref int messagecount)
        {
            var olitem = new OutlookItem(_namespace.GetItemFromID(entryid, storeid));
            if (olitem.LastError.Length > 0)
            {
                _logger.Error("ExecuteActions: OutlookItem Error: " + olitem.LastError);
                return false;
            }
            if (applyPostFilters(olitem, ref messagecount) == false)
                return false;
            var dorundesktopalert = false;
            _logger.Debug("Executing Actions on Message: " + olitem.Subject);
            // `ActionsTaken` is reset for each message, so each logged event lists only that
            // message's actions.
            if (_stats == null)
                _stats = new RuleEvent();
            _stats.RuleID = _rule.RuleID;
            _stats.RuleName = _rule.RuleName;
            _stats.EventDate = DateTime.Now;
            _stats.ActionsTaken = string.Empty;
            _stats.EntryID = olitem.EntryID;
            _stats.StoreID = olitem.StoreID;
            // A null subject is stored as an empty string.
            _stats.MessageSubject = (olitem.Subject != null ? olitem.Subject : "");
            _stats.From = olitem.From;
            _stats.To = olitem.To;
            _stats.ReceivedDate = olitem.DeliveryTime;
            _stats.SourceFolderPath = olitem.Parent.FolderPath;
            // A `StatusAction` of 0 marks the item unread; any other value marks it read.
            if (_tw.action.StatusActionEnable)
            {
                if (_tw.action.StatusAction == 0)
                {
                    olitem.UnRead = true;
                    _stats.ActionsTaken += "Marked Unread\r\n";
                }
                else
                {
                    olitem.UnRead = false;
                    _stats.ActionsTaken += "Marked Read\r\n";
                }
                dorundesktopalert = true;
            }
            if (_tw.action.ImportanceActionEnable)
            {
                // The stored importance number is cast straight to `OlImportance`, so it must hold
                // a value of that enum.
                olitem.Importance = (Microsoft.Office.Interop.Outlook.OlImportance)_tw.action.ImportanceAction;
                _stats.ActionsTaken += "Importance Marked\r\n";
                dorundesktopalert = true;
            }
            // `ActionFlag` and `ActionSubject` report through their return values whether they
            // changed the item, which decides whether it is saved.
            if (ActionFlag(olitem))
                dorundesktopalert = true;
            if (ActionSubject(olitem))
                dorundesktopalert = true;
            if (_tw.action.ModifyCategoryEnable)
            {
                // `setCategories` combines the item's current categories with the configured ones
                // according to `ModifyCategoryType`, and the result replaces the item's category
                // list.
                var rescat = setCategories(_tw.action.ModifyCategoryType, olitem.Categories, _tw.action.ModifyCategory);
                _stats.ActionsTaken += "Categories Modified\r\n";
                olitem.Categories = rescat;
                dorundesktopalert = true;
            }

            // Despite its name, the flag means "property changes are pending". It triggers one
            // `Save` before the actions below act on the item.
            if (dorundesktopalert)
                olitem.Save();

            ActionExtract(olitem);
            ActionForward(olitem);
            ActionReply(olitem);
            ActionPrint(olitem);
            ActionRespond(olitem);
            ActionExport(olitem);
            ActionAttachment(olitem);
            ActionOpen(olitem);
            ActionTask(olitem);
            ActionCopy(olitem);
            // `ActionMove` returns the destination folder or null. The result goes both to the
            // desktop alert and to `MoveToFolderPath`.
            var moveResult = ActionMove(olitem);
            ActionProgram(olitem);

            // `RTMonitorNewMap` rules raise their alert in `ExecutePostActions` instead.
            if (_rule.RuleType != rt.RuleType.RTMonitorNewMap)
                ActionDesktopAlert(olitem, entryid, storeid, moveResult);

            // `ActionDelete` runs after the alert, so the alert is built from the item before
            // deletion.
            ActionDelete(olitem);

            ActionCounters();
            _stats.CopyToFolderPath = _tw.action.CopyFolderPath;
            if (moveResult != null)
                _stats.MoveToFolderPath = moveResult.FolderPath;

            if (_stats.ActionsTaken.Length > 0)
                _actiontaken = true;
            if (_addin.Options.LogRuleEvents)
            {
                _context.RuleEvents.Add(_stats);
                _context.SaveChanges();
            }
            // Null entries are skipped, so actions that created no COM object leave no problem
            // here.
            foreach (var obj in _actionObjects)
            {
                if (obj != null)
                    Marshal.ReleaseComObject(obj);
            }
            olitem.Dispose();
            return true;
        }
        /// <summary>
        /// Appends the sender's address followed by the configured separator, so two matches give
        /// "addr1" + sep + "addr2" + sep, ending with a separator.
        /// </summary>
        private void ActionProgram(OutlookItem olitem)
        {
            if (!_tw.action.RunProgramEnable)
                return;
            _rulerunaddresses += olitem.FromAddress;
            _rulerunaddresses += _tw.action.RunProgramEmailSep;
        }
        private void ActionNote()
        {
            if (!_tw.action.CreateNoteEnable)
                return;
            // Builds the note from the configured text, displays and saves it, then records the
            // action in `_stats` before releasing the COM object.
            Microsoft.Office.Interop.Outlook.NoteItem outitem = _addin.OutlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olNoteItem);
            outitem.Body = _tw.action.CreateNoteText;
            outitem.Display();
            outitem.Save();
            _stats.ActionsTaken += "Outlook Note Created\r\n";
            if (outitem != null)
                Marshal.ReleaseComObject(outitem);
        }
    }
}
