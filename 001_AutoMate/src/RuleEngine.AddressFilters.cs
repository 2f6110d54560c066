/*
 * Builds the address and time parts of a MAPI restriction tree for a RuleEngine scan. Each Filter
 * method adds nodes under a parent restriction passed in by the caller. Each method reads the
 * current rule (_rule), its condition (_tw.condition) and the scanned folder type (_scanfolder),
 * and returns early when its condition does not apply. Otherwise it adds content, property,
 * subrestriction, OR and NOT nodes and registers every node it creates in _restrObjects. Recipient
 * checks are subrestrictions on the recipient table, pairing a recipient-type test with a
 * substring match. Inclusive filters clear _emptyrestriction1 or _emptyrestriction2 once they add
 * a clause; the ExceptIf filters clear neither, and FilterByTo picks one of the To-only, Cc-only
 * or To-or-Cc builders.
 */
using System;
using System.Collections.Generic;
using DataModel;
using Redemption;

namespace AutoMate
{
    public partial class RuleEngine
    {
        /// <summary>
        /// Adds one clause that keeps only items whose SnoozeTime is earlier than now. It applies
        /// only to AfterSnoozeTime rules, with snoozing enabled and at least one item in the snooze
        /// folder.
        /// </summary>
        private void FilterBySnoozeTime(RestrictionAnd restrMain)
        {
            if (_rule.RuleType != RuleType.AfterSnoozeTime)
                return;
            if (!_addin.Options.SnoozeEnable)
                return;
            // The named property's tag is resolved through the folder's first item. With an empty
            // folder there is nothing to resolve it from, so no clause is added.
            if (_addin.SnoozeFolder.Items.Count == 0)
                return;
            _logger.Debug("FilterBySnoozeTime");
            // Outlook collections are indexed from 1, so Items[1] is the first item. The GUID and
            // the name "SnoozeTime" identify the named property to look up.
            int dataTag = _addin.MapiUtils.GetIDsFromNames(_addin.SnoozeFolder.Items[1], "{00020329-0000-0000-C000-000000000046}", "SnoozeTime", false);
            // Setting the type bits to 0x0040 (PT_SYSTIME) makes the tag compare as a date-time.
            // The property ID returned in the high 16 bits is kept.
            dataTag = dataTag | 0x40;
            var time = DateTime.Now;
            // MAPI stores time properties in UTC. Comparing against local time would shift the
            // cutoff by the zone offset.
            time = time.ToUniversalTime();
            RestrictionProperty rPropTime = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(rPropTime);
            // RELOP_LT matches items whose stored snooze time is strictly before this moment.
            // Under MAPI rules, an item without the property does not satisfy a property test.
            rPropTime.relop = PropsRelop.RELOP_LT;
            rPropTime.ulPropTag = dataTag;
            rPropTime.lpProp = time;
            // Marks the first restriction group as non-empty, as FilterByEntryID does. The address
            // filters below use _emptyrestriction2 instead.
            _emptyrestriction1 = false;
        }

        /// <summary>
        /// When EntryID is non-empty, limits the scan to the message whose PR_ENTRYID equals it
        /// exactly. An empty EntryID adds nothing.
        /// </summary>
        private void FilterByEntryID(GenericRestriction restrMain)
        {
            if (EntryID.Length == 0)
                return;
            RestrictionProperty rPropEntryID = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(rPropEntryID);
            rPropEntryID.relop = PropsRelop.RELOP_EQ;
            rPropEntryID.ulPropTag = 0x0FFF0102; // PR_ENTRYID
            // Converts the entry ID string into the byte array that a binary (0x0102) property is
            // compared against.
            object entry = _addin.MapiUtils.HrStringToArray(EntryID);
            rPropEntryID.lpProp = entry;
            _emptyrestriction1 = false;
        }

        /// <summary>
        /// Adds the sender clause. FromType 1 or 2 tests only the sender address type and ignores
        /// FromAddress. Otherwise each FromAddress entry becomes a case-insensitive substring test
        /// inside one OR, so a message from any listed sender matches.
        /// </summary>
        private void FilterByFrom(GenericRestriction restrMain)
        {
            // From : MESSAGE_SENDER
            RestrictionContent cFrom = null;
            if (_tw.condition.FromType == 1 || _tw.condition.FromType == 2)
            {
                cFrom = (RestrictionContent)restrMain.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cFrom);
                cFrom.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cFrom.ulPropTag = 0x0C1E001E; // PR_SENDER_ADDRTYPE
                // FromType 1 matches the "EX" address type and FromType 2 matches "SMTP". Because
                // this is a substring test, any address type containing those letters also
                // matches.
                if (_tw.condition.FromType == 1)
                    cFrom.lpProp = "EX";
                else
                    cFrom.lpProp = "SMTP";
                _emptyrestriction2 = false;
                return;
            }

            // With no FromType choice and an empty FromAddress, no sender clause is added.
            if (_tw.condition.FromAddress.Length == 0)
                return;
            // For AfterDispatch rules scanning Sent Items, FromAddress is used by FilterByTo as
            // the recipient list, so no sender clause is built from it here.
            if (_rule.RuleType == RuleType.AfterDispatch && _scanfolder == ScanFolderType.reScanFolderSentItems)
                return;
            RestrictionOr rr = null;
            List<string> sf = Util.SplitSemiTextEx(_tw.condition.FromAddress);
            rr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
            _restrObjects.Add(rr);
            for (int i = 0; i < sf.Count; i++)
            {
                if (sf[i].StartsWith("ph:"))
                {
                    cFrom = (RestrictionContent)rr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cFrom);
                    cFrom.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    // For "ph:" entries the prefix is removed. The sent-representing properties
                    // are tested instead of the sender properties.
                    string comparesf = sf[i].Replace("ph:", "");
                    // PR_SENT_REPRESENTING_EMAIL_ADDRESS : PR_SENT_REPRESENTING_NAME
                    cFrom.ulPropTag = Util.isSMTPAddress(sf[i]) ? 0x0065001E : 0x0042001E;
                    cFrom.lpProp = comparesf;
                }
                else if (sf[i].StartsWith("li:"))
                {
                    // An "li:" entry adds no clause of its own. Instead, the contacts of the named
                    // list are appended to sf and matched on later passes.
                    string listName = sf[i].Replace("li:", "");
                    var AddressList = getAddressListContacts(listName);
                    foreach (var s in AddressList)
                    {
                        sf.Add(s);
                    }
                }
                else
                {
                    cFrom = (RestrictionContent)rr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cFrom);
                    cFrom.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    // PR_SENDER_EMAIL_ADDRESS : PR_SENDER_NAME
                    cFrom.ulPropTag = Util.isSMTPAddress(sf[i]) ? 0x0C1F001E : 0x0C1A001E;
                    cFrom.lpProp = sf[i];
                }
            }

            // With SentOnBehalf set, every entry of the expanded list also gets a
            // representing-address or representing-name test in the same OR. This includes "li:"
            // and "ph:" entries exactly as written, so mail sent on behalf of a listed sender
            // matches too.
            if (_tw.condition.SentOnBehalf)
            {
                foreach (var s in sf)
                {
                    cFrom = (RestrictionContent)rr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cFrom);
                    cFrom.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cFrom.ulPropTag = Util.isSMTPAddress(s) ? 0x0065001E : 0x0042001E;
                    cFrom.lpProp = s;
                }
            }

            // Set even when the OR received no children, for example when the only entry was an
            // "li:" list that returned no contacts.
            _emptyrestriction2 = false;
        }

        /// <summary>
        /// Excludes mail from listed senders by adding NOT(OR(...)) under the AND parent. It skips
        /// Sent Items scans of AfterDispatch rules, as FilterByFrom does. "li:" entries expand the
        /// list the same way; "ph:" entries are compared as literal text against sender address or
        /// name.
        /// </summary>
        private void FilterByExceptIfFrom(RestrictionAnd restrMain)
        {
            if (!_tw.condition.ExceptIfFromEnable)
                return;
            if (_tw.condition.ExceptIfFrom.Length == 0)
                return;
            if (_rule.RuleType == RuleType.AfterDispatch && _scanfolder == ScanFolderType.reScanFolderSentItems)
                return;
            RestrictionNot rn = null;
            RestrictionOr rr = null;
            RestrictionContent cFrom = null;
            List<string> sEx = Util.SplitSemiTextEx(_tw.condition.ExceptIfFrom);
            rn = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(rn);
            // SetKind gives the NOT node its single child, the OR that holds every exclusion.
            rr = (RestrictionOr)rn.SetKind(RestrictionKind.RES_OR);
            _restrObjects.Add(rr);

            // As in FilterByFrom, the bound re-reads sEx.Count, so contacts appended by "li:"
            // entries are excluded as well.
            for (int i = 0; i < sEx.Count; i++)
            {
                if (sEx[i].StartsWith("li:"))
                {
                    string listName = sEx[i].Replace("li:", "");
                    var AddressList = getAddressListContacts(listName);
                    foreach (var s in AddressList)
                    {
                        sEx.Add(s);
                    }
                }
                else
                {
                    cFrom = (RestrictionContent)rr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cFrom);
                    cFrom.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cFrom.ulPropTag = Util.isSMTPAddress(sEx[i]) ? 0x0C1F001E : 0x0C1A001E;
                    cFrom.lpProp = sEx[i];
                }
            }
        }

        /// <summary>
        /// Chooses the To/Cc builder from which lists are filled. For AfterDispatch rules the To
        /// list comes from FromAddress instead of ToAddress.
        /// </summary>
        private void FilterByTo(GenericRestriction restrMain)
        {
            // A forward rule's To list is the forward's recipients, which OutlookFolderEvents matches.
            if ((_rule.RuleType == RuleType.AfterDispatch && _scanfolder == 0) || _rule.RuleType == RuleType.FileAfterForward)
                return;

            string toAddr = _rule.RuleType == RuleType.AfterDispatch ? _tw.condition.FromAddress : _tw.condition.ToAddress;

            // To 和 Cc 都为空值的过滤条件。
            if (toAddr.Length == 0 && (_tw.condition.ToType < 3 && _tw.condition.CcAddress.Length == 0 && _tw.condition.CcType < 3))
                return;

            // With both lists empty, execution gets here only if ToType or CcType is 3 or more.
            // ToType 3 or more goes to FilterByToOnly for the recipient-type forms. If only CcType
            // is 3 or more, no branch below matches and nothing is added.
            if (toAddr.Length == 0 && _tw.condition.CcAddress.Length == 0 && _tw.condition.ToType >= 3)
            {
                FilterByToOnly(toAddr, restrMain);
                return;
            }

            // To 有条件，Cc 没有条件。
            if (toAddr.Length > 0 && _tw.condition.CcAddress.Length == 0)
            {
                // FilterByToOnly gives ToType 1 to 4 priority over the list. For any other ToType,
                // it matches the parsed To entries.
                FilterByToOnly(toAddr, restrMain);
                return;
            }

            // 没有 To 条件，有 Cc 条件。
            if (toAddr.Length == 0 && _tw.condition.CcAddress.Length > 0)
            {
                // Cc entries are compared only against Cc recipients; no To clause is added.
                FilterByCcOnly(restrMain);
                return;
            }

            // 有 To 条件也有 Cc 条件。
            if (toAddr.Length > 0 && _tw.condition.CcAddress.Length > 0)
            {
                // One OR covers both lists, so a match on either To or Cc is enough. This is
                // looser than applying the To and Cc clauses separately.
                FilterByToOrCc(restrMain);
                return;
            }
        }

        private void FilterByToOnly(string toaddress, GenericRestriction restrMain)
        {
            // Rule types declared after AfterClearCategory in the RuleType enum get no To clause.
            // The test depends on the enum's declared order.
            if (_rule.RuleType > RuleType.AfterClearCategory)
                return;
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            RestrictionSub rSub = null;
            RestrictionNot rn = null;

            // To : CURRENT USER
            if (_tw.condition.ToType == 1)
            {
                // Compares PR_DISPLAY_TO with the current user's string using FL_FULLSTRING and
                // without ignore-case. The whole To display string must equal it exactly.
                string currentUser = _addin.GetCurrentUser();
                cTo = (RestrictionContent)restrMain.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_FULLSTRING;
                cTo.ulPropTag = 0x0E04001E; // PR_DISPLAY_TO
                cTo.lpProp = currentUser;
                _emptyrestriction2 = false;
                return;
            }

            // To : ONLY ME
            if (_tw.condition.ToType == 3)
            {
                // Matches when one recipient row is a To recipient (PR_RECIPIENT_TYPE 1, MAPI_TO)
                // whose address type contains "SMTP". Both tests sit in one AND, so they must hold
                // on the same row.
                rSub = (RestrictionSub)restrMain.Add(RestrictionKind.RES_SUBRESTRICTION);
                rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
                _restrObjects.Add(rSub);
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003; // PR_RECIPIENT_TYPE
                rPropsr.lpProp = 1;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = 0x3002001E; // PR_ADDRTYPE
                cTo.lpProp = "SMTP";
                _emptyrestriction2 = false;
                return;
            }

            // To : NOT ONLY see MAPIDisplay.h -> RecipientType
            if (_tw.condition.ToType == 4)
            {
                // The same test as ToType 3 wrapped in NOT. It matches messages where no To
                // recipient has an address type containing "SMTP".
                rn = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(rn);
                rSub = (RestrictionSub)rn.SetKind(RestrictionKind.RES_SUBRESTRICTION);
                rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
                _restrObjects.Add(rSub);
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                rPropsr.lpProp = 1;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = 0x3002001E;
                cTo.lpProp = "SMTP";
                _emptyrestriction2 = false;
                return;
            }

            // To : SP
            if (_tw.condition.ToType == 2)
            {
                // Like ToType 3, but the To recipient's display name must contain the current
                // user's name instead.
                string spName = _addin.GetCurrentUser();
                rSub = (RestrictionSub)restrMain.Add(RestrictionKind.RES_SUBRESTRICTION);
                rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
                _restrObjects.Add(rSub);
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                rPropsr.lpProp = 1;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = 0x3001001E; // PR_DISPLAY_NAME
                cTo.lpProp = spName;
                _emptyrestriction2 = false;
                return;
            }

            // Reached for ToType values other than 1 to 4. One subrestriction over the recipient
            // table holds an OR of AND(type is To, address or name contains entry), and a message
            // matches when any single recipient row satisfies any branch.
            List<string> s = Util.SplitSemiTextEx(toaddress);
            rSub = (RestrictionSub)restrMain.Add(RestrictionKind.RES_SUBRESTRICTION);
            rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
            _restrObjects.Add(rSub);
            rr = (RestrictionOr)rSub.SetKind(RestrictionKind.RES_OR);
            _restrObjects.Add(rr);
            // The bound re-reads s.Count, so contacts appended by "li:" entries are handled on
            // later passes, as in FilterByFrom.
            for (int i = 0; i < s.Count; i++)
            {
                if (s[i].StartsWith("ph:"))
                {
                    // The type test and the text test share one AND so both apply to the same
                    // recipient row. Otherwise a Cc row's name could satisfy a To condition.
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 1;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    string compareTo = s[i].Replace("ph:", "");
                    // PR_EMAIL_ADDRESS : PR_DISPLAY_NAME
                    cTo.ulPropTag = Util.isSMTPAddress(s[i]) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = compareTo;
                }
                else if (s[i].StartsWith("li:"))
                {
                    string listName = s[i].Replace("li:", "");
                    var AddressList = getAddressListContacts(listName);
                    foreach (var s1 in AddressList)
                    {
                        s.Add(s1);
                    }
                }
                else
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 1;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cTo.ulPropTag = Util.isSMTPAddress(s[i]) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = s[i];
                }
            }
            _emptyrestriction2 = false;
        }

        /// <summary>
        /// Excludes messages that have a To recipient whose address or name contains any listed
        /// entry, built as NOT(SUB(recipients, ...)). SplitSemiText is used here, so entries get no
        /// "li:" expansion and no "ph:" stripping.
        /// </summary>
        private void FilterByExceptIfTo(RestrictionAnd restrMain)
        {
            if (!_tw.condition.ExceptIfToEnable)
                return;
            if (_tw.condition.ExceptIfTo.Length == 0)
                return;
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            string[] sEx = Util.SplitSemiText(_tw.condition.ExceptIfTo);
            RestrictionNot rn = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(rn);
            RestrictionSub rSub = (RestrictionSub)rn.SetKind(RestrictionKind.RES_SUBRESTRICTION);
            rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
            _restrObjects.Add(rSub);
            // A single entry puts the AND directly under the subrestriction. Several entries are
            // wrapped in an OR of per-entry ANDs. Both shapes accept the same rows.
            if (sEx.Length == 1)
            {
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                rPropsr.lpProp = 1;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = Util.isSMTPAddress(sEx[0]) ? 0x3003001E : 0x3001001E;
                cTo.lpProp = sEx[0];
                return;
            }
            {
                // Reached when the split did not give exactly one entry. This bare block after the
                // return acts as the else branch.
                rr = (RestrictionOr)rSub.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(rr);

                foreach (string s in sEx)
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 1;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cTo.ulPropTag = Util.isSMTPAddress(s) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = s;
                }
            }
        }

        /// <summary>
        /// Builds the same shape as the generic list in FilterByToOnly, but each AND requires
        /// recipient type 2 (MAPI_CC). Only Cc recipients are compared.
        /// </summary>
        private void FilterByCcOnly(GenericRestriction restrMain)
        {
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            RestrictionSub rSub = null;
            // SplitSemiTextEx returns a List, which lets "li:" contacts be appended while
            // iterating below.
            List<string> s = Util.SplitSemiTextEx(_tw.condition.CcAddress);
            rSub = (RestrictionSub)restrMain.Add(RestrictionKind.RES_SUBRESTRICTION);
            rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
            _restrObjects.Add(rSub);
            rr = (RestrictionOr)rSub.SetKind(RestrictionKind.RES_OR);
            _restrObjects.Add(rr);
            for (int i = 0; i < s.Count; i++)
            {
                if (s[i].StartsWith("ph:"))
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 2;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    string compareTo = s[i].Replace("ph:", "");
                    cTo.ulPropTag = Util.isSMTPAddress(s[i]) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = compareTo;
                }
                else if (s[i].StartsWith("li:"))
                {
                    string listName = s[i].Replace("li:", "");
                    var AddressList = getAddressListContacts(listName);
                    foreach (var s1 in AddressList)
                    {
                        s.Add(s1);
                    }
                }
                else
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 2;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cTo.ulPropTag = Util.isSMTPAddress(s[i]) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = s[i];
                }
            }
            _emptyrestriction2 = false;
        }

        /// <summary>
        /// Bcc rows are tested only for the four listed rule types and only when Sent Items is the
        /// scanned folder. Otherwise no clause is added.
        /// </summary>
        private void FilterByBcc(GenericRestriction restrMain)
        {
            if (_rule.RuleType != RuleType.AfterDelivery && _rule.RuleType != RuleType.AfterDispatch &&
                _rule.RuleType != RuleType.AfterDetect && _rule.RuleType != RuleType.AfterDispatchInterval)
                return;
            if (_scanfolder != ScanFolderType.reScanFolderSentItems)
                return;
            if (_tw.condition.BccAddress.Length == 0)
                return;
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            // Entries go through SplitSemiText, so "li:" and "ph:" entries are compared as literal
            // text.
            string[] sBcc = Util.SplitSemiText(_tw.condition.BccAddress);
            RestrictionSub rSub = (RestrictionSub)restrMain.Add(RestrictionKind.RES_SUBRESTRICTION);
            rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
            _restrObjects.Add(rSub);
            // With one entry the AND sits directly under the subrestriction; with more, an OR of
            // ANDs is used, as in FilterByExceptIfTo.
            if (sBcc.Length == 1)
            {
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                // Recipient type 3 is MAPI_BCC, so only Bcc rows can match.
                rPropsr.lpProp = 3;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = Util.isSMTPAddress(sBcc[0]) ? 0x3003001E : 0x3001001E;
                cTo.lpProp = sBcc[0];
            }
            else
            {
                rr = (RestrictionOr)rSub.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(rr);

                foreach (string s in sBcc)
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 3;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cTo.ulPropTag = Util.isSMTPAddress(s) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = s;
                }
            }
            // Unlike the ExceptIf builders, this clause is inclusive, so it marks the second group
            // as non-empty.
            _emptyrestriction2 = false;
        }

        /// <summary>
        /// Mirrors FilterByExceptIfTo with recipient type 2. It excludes messages that have a Cc
        /// recipient whose address or name contains any listed entry.
        /// </summary>
        private void FilterByExceptIfCc(RestrictionAnd restrMain)
        {
            if (!_tw.condition.ExceptIfCcEnable)
                return;
            if (_tw.condition.ExceptIfCc.Length == 0)
                return;
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            string[] sEx = Util.SplitSemiText(_tw.condition.ExceptIfCc);
            RestrictionNot rn = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(rn);
            RestrictionSub rSub = (RestrictionSub)rn.SetKind(RestrictionKind.RES_SUBRESTRICTION);
            rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
            _restrObjects.Add(rSub);
            if (sEx.Length == 1)
            {
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                rPropsr.lpProp = 2;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = Util.isSMTPAddress(sEx[0]) ? 0x3003001E : 0x3001001E;
                cTo.lpProp = sEx[0];
                return;
            }
            {
                rr = (RestrictionOr)rSub.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(rr);

                foreach (string s in sEx)
                {
                    rra = (RestrictionAnd)rr.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(rra);
                    rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                    _restrObjects.Add(rPropsr);
                    rPropsr.relop = PropsRelop.RELOP_EQ;
                    rPropsr.ulPropTag = 0x0C150003;
                    rPropsr.lpProp = 2;
                    cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(cTo);
                    cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                    cTo.ulPropTag = Util.isSMTPAddress(s) ? 0x3003001E : 0x3001001E;
                    cTo.lpProp = s;
                }
            }
        }

        /// <summary>
        /// Matches when any To entry appears on a To recipient or any Cc entry appears on a Cc
        /// recipient. A top-level OR holds one separate recipient subrestriction per entry, so To
        /// "a;b" with Cc "c" produces three subrestriction branches.
        /// </summary>
        private void FilterByToOrCc(GenericRestriction restrMain)
        {
            RestrictionOr rr = null;
            RestrictionAnd rra = null;
            RestrictionProperty rPropsr = null;
            RestrictionContent cTo = null;
            RestrictionSub rSub = null;
            RestrictionAnd rraCc = null;
            RestrictionProperty rPropsrCc = null;
            RestrictionContent cCc = null;
            RestrictionSub rSubCc = null;
            rr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
            _restrObjects.Add(rr);

            // Reads the same To list as FilterByTo and splits it with SplitSemiText, so "ph:" and
            // "li:" entries are compared as literal text.
            foreach (string s in Util.SplitSemiText(_rule.RuleType == RuleType.AfterDispatch ? _tw.condition.FromAddress : _tw.condition.ToAddress))
            {
                rSub = (RestrictionSub)rr.Add(RestrictionKind.RES_SUBRESTRICTION);
                _restrObjects.Add(rSub);
                rSub.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
                rra = (RestrictionAnd)rSub.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rra);
                rPropsr = (RestrictionProperty)rra.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsr);
                rPropsr.relop = PropsRelop.RELOP_EQ;
                rPropsr.ulPropTag = 0x0C150003;
                rPropsr.lpProp = 1;
                cTo = (RestrictionContent)rra.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cTo);
                cTo.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cTo.ulPropTag = Util.isSMTPAddress(s) ? 0x3003001E : 0x3001001E;
                cTo.lpProp = s;
            }
            // The Cc list is split by Util.SplitQuoted on ";" instead of SplitSemiTextEx, so "ph:"
            // and "li:" entries get no special handling here either.
            foreach (string s in Util.SplitQuoted(_tw.condition.CcAddress, ";"))
            {
                rSubCc = (RestrictionSub)rr.Add(RestrictionKind.RES_SUBRESTRICTION);
                _restrObjects.Add(rSubCc);
                rSubCc.ulSubObject = SubRestrictionProp.PR_MESSAGE_RECIPIENTS;
                rraCc = (RestrictionAnd)rSubCc.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(rraCc);
                rPropsrCc = (RestrictionProperty)rraCc.Add(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(rPropsrCc);
                rPropsrCc.relop = PropsRelop.RELOP_EQ;
                rPropsrCc.ulPropTag = 0x0C150003;
                // Recipient type 2 (MAPI_CC) keeps these branches from matching To or Bcc rows.
                rPropsrCc.lpProp = 2;
                cCc = (RestrictionContent)rraCc.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(cCc);
                cCc.ulFuzzyLevel = ContentFuzzyLevel.FL_SUBSTRING | ContentFuzzyLevel.FL_IGNORECASE;
                cCc.ulPropTag = Util.isSMTPAddress(s) ? 0x3003001E : 0x3001001E;
                cCc.lpProp = s;
            }
            // Set once both loops finish, even if neither loop produced a branch.
            _emptyrestriction2 = false;
        }
    }
}
