/*
 * Turns a rule's stored conditions in _tw.condition into a tree of Redemption MAPI restriction
 * nodes, with one method per kind of condition. Each positive filter adds its nodes under a parent
 * supplied by the caller and clears _emptyrestriction2 when it adds anything, so the caller can
 * tell whether any positive condition applied. The ExceptIf variants instead hang a NOT node under
 * a RestrictionAnd parent, so matching messages are excluded, and they leave that flag unchanged.
 * Every node created is also appended to _restrObjects. Text conditions are split into terms by
 * Util.SplitQuotes or Util.SplitSemiText, and each term becomes a case-insensitive substring
 * content test, combined by AND, OR or negation according to a clause code.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Data;

using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Outlook;

using Redemption;
using DataModel;
using Console = System.Console;

namespace AutoMate
{
    public partial class RuleEngine
    {

        /// <summary>
        /// Adds a bitmask test on the lowest bit of property tag 235339779 when Status is 1 or
        /// less, negative values included. A Status of 2 or more adds nothing and leaves
        /// _emptyrestriction2 untouched.
        /// </summary>
        void FilterByStatus(GenericRestriction restrMain)
        {
            if (_tw.condition.Status > 1) {
                return;
            }

                 RestrictionBitmask
                    restrBitmask = (RestrictionBitmask)restrMain.Add(RestrictionKind.RES_BITMASK);
                // _restrObjects collects every node created, in creation order, alongside the tree
                // itself.
                _restrObjects.Add(restrBitmask);

                // Status 0 requires the masked bit to be clear (BMR_EQZ); any other value that
                // gets here, such as 1 or -1, requires it to be set (BMR_NEZ).
                restrBitmask.relBMR = (_tw.condition.Status == 0) ? BitmaskBMR.BMR_EQZ : BitmaskBMR.BMR_NEZ; //RELBMR_ALLBITSCLEAR

                restrBitmask.ulPropTag = 235339779;

                // A mask of 1 limits the test to the lowest bit of the property value.
                restrBitmask.ulMask = 1;

                // Records that a positive condition was added, so the overall restriction is no
                // longer empty.
                _emptyrestriction2 = false;

        }

        /// <summary>
        /// When ExceptIfStatus is on, adds NOT(bitmask) under restrMain, so messages whose lowest
        /// bit of tag 235339779 matches ExceptStatus are excluded. For example, ExceptStatus 0
        /// excludes messages with that bit clear. It does not touch _emptyrestriction2.
        /// </summary>
        void FilterByExceptIfStatus(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfStatus) 
                return;



                RestrictionNot
                    restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNot);

                // SetKind gives the NOT node its single child, and the returned object is cast to
                // the bitmask type that matches the kind requested.
                RestrictionBitmask
                    restrBitmask = (RestrictionBitmask)restrNot.SetKind(RestrictionKind.RES_BITMASK);
                _restrObjects.Add(restrBitmask);

                restrBitmask.relBMR = _tw.condition.ExceptStatus == 0 ? BitmaskBMR.BMR_EQZ : BitmaskBMR.BMR_NEZ; //RELBMR_ALLBITSCLEAR

                restrBitmask.ulPropTag = 235339779;

                restrBitmask.ulMask = 1;

        }

        /// <summary>
        /// Importance values 0, 1 and 2 each add an equality test on tag 1507331, while values
        /// above 2 add nothing. For example, Importance 2 keeps only messages whose value there
        /// equals 2.
        /// </summary>
        void FilterByImportance(GenericRestriction restrMain)
        {
            if (_tw.condition.Importance > 2) {
                return;
            }

            RestrictionProperty
                restrProperty = (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(restrProperty);

            restrProperty.relop = PropsRelop.RELOP_EQ;

            restrProperty.ulPropTag = 1507331;

            restrProperty.lpProp = _tw.condition.Importance;
            _emptyrestriction2 = false;

        }
        /// <summary>
        /// Needs both the enable flag and an ExceptIfImportance of 2 or less. It then adds
        /// NOT(value == ExceptIfImportance), so a value of 0, for example, excludes messages whose
        /// property equals 0.
        /// </summary>
        void FilterByExceptIfImportance(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfImportanceEnable)
                return;

            if (_tw.condition.ExceptIfImportance > 2) { // "Ignore"
                return;
            }


                RestrictionNot
                    restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNot);

                RestrictionProperty
                    restrProperty = (RestrictionProperty)restrNot.SetKind(RestrictionKind.RES_PROPERTY);
                _restrObjects.Add(restrProperty);

                restrProperty.relop = PropsRelop.RELOP_EQ;

                restrProperty.ulPropTag = 1507331;

                restrProperty.lpProp = _tw.condition.ExceptIfImportance;

        }

        /// <summary>
        /// Builds the subject condition from SubjectClause: 0 means every term must occur, 1 any
        /// term, 2 no term, and 3 a missing or empty subject. Values above 3 add nothing.
        /// </summary>
        void FilterBySubject(GenericRestriction restrMain)
        {



            if (_tw.condition.SubjectClause > 3)
                return;



            // Empty Subject text means no filter, except for clause 3, which does not use that text.
            if (_tw.condition.SubjectClause != 3 && _tw.condition.Subject.Length == 0)
                return;

           RestrictionNot
                restrNot = null;
            RestrictionExist
                restrExist = null;

            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;
            RestrictionContent
                restrContent = null;
            RestrictionProperty
                restrProperty = null;

            // Clause 3 matches when the normalized subject property is absent or PR_SUBJECT equals
            // the empty string, joined by OR so that either case qualifies.
            if (_tw.condition.SubjectClause == 3)
            { //Has No Subject

                restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);

                restrNot = (RestrictionNot)restrOr.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNot);

                restrExist = (RestrictionExist)restrNot.SetKind(RestrictionKind.RES_EXIST);
                restrExist.ulPropTag = 236781598; //PR_NORMALIZED_SUBJECT
                _restrObjects.Add(restrExist);

                restrProperty = (RestrictionProperty)restrOr.Add(RestrictionKind.RES_PROPERTY);
                restrProperty.relop = PropsRelop.RELOP_EQ;
                restrProperty.ulPropTag = 3604510; //PR_SUBJECT
                restrProperty.lpProp = "";
                _restrObjects.Add(restrProperty);
            }
            else
            {

                // Terms come from Util.SplitQuotes. If it yields a and b, clause 0 gives AND(a,
                // b), clause 1 gives OR(a, b) and clause 2 gives AND(NOT a, NOT b).
                string[]
                    sclauses = Util.SplitQuotes(_tw.condition.Subject);

                // Clauses 0 and 2 both hang their terms under one AND node. Clause 2 negates each
                // term on its own, which gives "contains none of the terms".
                if (_tw.condition.SubjectClause == 0 || _tw.condition.SubjectClause == 2) {

                    restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(restrAnd);
 
                } else {


                    restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                    _restrObjects.Add(restrOr);
                }

                foreach (string
                    clauseitem in sclauses) {


                    // The container chosen above decides where each term goes: restrAnd for
                    // clauses 0 and 2, restrOr for clause 1.
                    if (_tw.condition.SubjectClause == 0) {

                        restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);

                    } else if (_tw.condition.SubjectClause == 1) {
                        
                        restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);

                    } else if (_tw.condition.SubjectClause == 2) {

                        // Each term gets its own NOT node, so the AND requires every term to be
                        // absent.
                        restrNot = (RestrictionNot)restrAnd.Add(RestrictionKind.RES_NOT);
                        _restrObjects.Add(restrNot);

                        restrContent = (RestrictionContent)restrNot.SetKind(RestrictionKind.RES_CONTENT);
                    }

                    // Recorded after the branch, so the content node is added to the list
                    // whichever container received it.
                    _restrObjects.Add(restrContent);

                    // Case-insensitive substring match: a term "inv" matches a subject "Invoice
                    // 42".
                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 3604510; //PR_SUBJECT

                    restrContent.lpProp = clauseitem;


                }
            }

            _emptyrestriction2 = false;

        }

        /// <summary>
        /// Excludes messages by subject text when the flag is enabled and the text is non-empty.
        /// ExceptSubjectClause 0 builds NOT(AND(terms)), which excludes only subjects containing
        /// every term. Clause 1 builds NOT(OR(terms)), which excludes subjects containing any term.
        /// </summary>
        void FilterByExceptIfSubject(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfSubjectEnable)
                return;

            if (_tw.condition.ExceptIfSubject.Length == 0)
                return;


            RestrictionContent
                restrContent = null;

            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;


            string[]
                sclauses = Util.SplitQuotes(_tw.condition.ExceptIfSubject);

            // The NOT node is added to restrMain first; its child is then set to an AND or OR node
            // holding the terms.
            RestrictionNot
                restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(restrNot);

            if (_tw.condition.ExceptSubjectClause == 0) {

                restrAnd = (RestrictionAnd)restrNot.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAnd);

                foreach (string
                    clauseitem in sclauses) {

                    restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 3604510; //PR_SUBJECT

                    restrContent.lpProp = clauseitem;


                }


            } else if (_tw.condition.ExceptSubjectClause == 1) {


                restrOr = (RestrictionOr)restrNot.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);

                foreach (string
                    clauseitem in sclauses) {

                   restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 3604510; //PR_SUBJECT

                    restrContent.lpProp = clauseitem;


                }

            }
 

        }

        /// <summary>
        /// Uses the same clause scheme as FilterBySubject but tests PR_BODY: 0 means all terms, 1
        /// any term, 2 none, and 3 a missing or empty body. Clauses 4 and 5 add nothing.
        /// </summary>
        void FilterByMessage(GenericRestriction restrMain)
        {




            if (_tw.condition.MessageClause == 4)
                return;

            if (_tw.condition.MessageClause == 5)
                return;

            // Empty Message text means no filter, except for clause 3, which does not use that text.
            if (_tw.condition.MessageClause != 3 && _tw.condition.Message.Length == 0)
                return;


            RestrictionNot
                restrNot = null;
            RestrictionExist
                restrExist = null;

            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;
            RestrictionContent
                restrContent = null;
            RestrictionProperty
                restrProperty = null;

            // A message counts as empty when PR_BODY is absent or PR_BODY equals
            // the empty string.
            if (_tw.condition.MessageClause == 3)
            { //Empty Message

                restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);

                restrNot = (RestrictionNot)restrOr.Add(RestrictionKind.RES_NOT);
                _restrObjects.Add(restrNot);

                restrExist = (RestrictionExist)restrNot.SetKind(RestrictionKind.RES_EXIST);
                restrExist.ulPropTag = 268435486; //PR_BODY
                _restrObjects.Add(restrExist);

                restrProperty = (RestrictionProperty)restrOr.Add(RestrictionKind.RES_PROPERTY);
                restrProperty.relop = PropsRelop.RELOP_EQ;
                restrProperty.ulPropTag = 268435486; //PR_BODY
                restrProperty.lpProp = "";
                _restrObjects.Add(restrProperty);
            }
            else
            {

                string[]
                    sclauses = Util.SplitQuotes(_tw.condition.Message);

                // With two terms x and y, clause 2 yields AND(NOT x, NOT y), which keeps bodies
                // that mention neither.
                if (_tw.condition.MessageClause == 0 || _tw.condition.MessageClause == 2) {

                    restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                    _restrObjects.Add(restrAnd);

                } else if (_tw.condition.MessageClause == 1) {

                    restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                    _restrObjects.Add(restrOr);
                }

                foreach (string
                    clauseitem in sclauses) {


                    if (_tw.condition.MessageClause == 0) {

                        restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);

                    } else if (_tw.condition.MessageClause == 1) {

                        restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);

                    } else if (_tw.condition.MessageClause == 2) {

                        restrNot = (RestrictionNot)restrAnd.Add(RestrictionKind.RES_NOT);
                        _restrObjects.Add(restrNot);

                        restrContent = (RestrictionContent)restrNot.SetKind(RestrictionKind.RES_CONTENT);
                    }

                    _restrObjects.Add(restrContent);

                    // The substring and ignore-case flags let each term match anywhere in the
                    // body, regardless of case.
                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 268435486; //PR_BODY

                    restrContent.lpProp = clauseitem;


                }
            }


            _emptyrestriction2 = false;

        }
        /// <summary>
        /// Body-text exclusion: with the flag enabled and the text non-empty, ExceptMessageClause 0
        /// excludes bodies containing every term (NOT of AND), and 1 excludes bodies containing any
        /// term (NOT of OR). It leaves _emptyrestriction2 as it is.
        /// </summary>
        void FilterByExceptIfMessage(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfMessageEnable)
                return;

            if (_tw.condition.ExceptIfMessage.Length == 0)
                return;


            RestrictionContent
                restrContent = null;

            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;


            string[]
                sclauses = Util.SplitQuotes(_tw.condition.ExceptIfMessage);

            // Created before the clause branch so that either branch can set its single child.
            RestrictionNot
                restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(restrNot);

            if (_tw.condition.ExceptMessageClause == 0) {

                restrAnd = (RestrictionAnd)restrNot.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAnd);

                foreach (string
                    clauseitem in sclauses) {

                    restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 268435486; //PR_BODY

                    restrContent.lpProp = clauseitem;
                }


            }
            else if (_tw.condition.ExceptMessageClause == 1)
            {


               restrOr = (RestrictionOr)restrNot.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);

                foreach (string
                    clauseitem in sclauses)
                {

                  restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 268435486; //PR_BODY

                    restrContent.lpProp = clauseitem;
                }

            }

        }
        /// <summary>
        /// Filters on the transport header text with the same clause meanings as subject and body:
        /// 0 means all terms, 1 any, 2 none. HeaderClause 3 and empty Header text add nothing, and
        /// there is no "missing headers" case here.
        /// </summary>
        void FilterByHeader (GenericRestriction restrMain)
        {




            if (_tw.condition.HeaderClause == 3)
                return;

            if (_tw.condition.Header.Length == 0)
                return;


            RestrictionNot
                restrNot = null;


            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;
            RestrictionContent
                restrContent = null;


            string[]
                sclauses = Util.SplitQuotes(_tw.condition.Header);

            if (_tw.condition.HeaderClause == 0 || _tw.condition.HeaderClause == 2) {

                restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAnd);

            } else if (_tw.condition.HeaderClause == 1) {

                restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);
            }

            // Each term becomes a case-insensitive substring test on the whole header block, so a
            // term can match any header name or value.
            foreach (string
                clauseitem in sclauses) {


                if (_tw.condition.HeaderClause == 0) {

                    restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);

                } else if (_tw.condition.HeaderClause == 1) {

                    restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);

                } else if (_tw.condition.HeaderClause == 2) {

                    restrNot = (RestrictionNot)restrAnd.Add(RestrictionKind.RES_NOT);
                    _restrObjects.Add(restrNot);

                    restrContent = (RestrictionContent)restrNot.SetKind(RestrictionKind.RES_CONTENT);
                }

                _restrObjects.Add(restrContent);

                restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                restrContent.ulPropTag = 8192030; //PR_TRANSPORT_MESSAGE_HEADERS

                restrContent.lpProp = clauseitem;


            }

            _emptyrestriction2 = false;

        }
        /// <summary>
        /// Header counterpart of the other exclusions. When enabled and non-empty, it wraps the
        /// terms in NOT(AND) for ExceptHeaderClause 0 or NOT(OR) for 1, under the AND supplied by
        /// the caller.
        /// </summary>
        void FilterByExceptIfHeader(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfHeaderEnable)
                return;

            if (_tw.condition.ExceptIfHeader.Length == 0)
                return;


            RestrictionContent
                restrContent = null;

            RestrictionAnd
                restrAnd = null;
            RestrictionOr
                restrOr = null;


            string[]
                sclauses = Util.SplitQuotes(_tw.condition.ExceptIfHeader);

            RestrictionNot
                restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(restrNot);

            if (_tw.condition.ExceptHeaderClause == 0) {

                restrAnd = (RestrictionAnd)restrNot.SetKind(RestrictionKind.RES_AND);
                _restrObjects.Add(restrAnd);

                foreach (string
                    clauseitem in sclauses) {

                    restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 8192030; //PR_TRANSPORT_MESSAGE_HEADERS

                    restrContent.lpProp = clauseitem;
                }


            } else if (_tw.condition.ExceptHeaderClause == 1) {


                restrOr = (RestrictionOr)restrNot.SetKind(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);

                foreach (string
                    clauseitem in sclauses) {

                    restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);
                    _restrObjects.Add(restrContent);

                    restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                    restrContent.ulPropTag = 8192030; //PR_TRANSPORT_MESSAGE_HEADERS

                    restrContent.lpProp = clauseitem;
                }

            }
 

        }
        /// <summary>
        /// Builds the category condition against a named property whose ID is resolved through the
        /// source folder. It adds nothing when there is no source folder or the folder has no
        /// items. CategoryClause 3 tests that the property is absent, 4 that it is present, and 0,
        /// 1 and 2 test category terms.
        /// </summary>
        void FilterByCategory(GenericRestriction restrMain)
        {

            if (_srcFolder == null)
                return;

            if (_srcFolder.Items.Count == 0)
                return;


            // GetIDsFromNames maps the property-set GUID and name to a property ID for this store.
            // ORing in the type 0x101E completes the tag, and every node below uses that same
            // value.
            int
                categoryPIDLID = _addin.MapiUtils.GetIDsFromNames(_srcFolder.MAPIOBJECT, "{00020329-0000-0000-C000-000000000046}", "Keywords", false);
            categoryPIDLID = categoryPIDLID | 0x101E; //PT_MV_STRING8

            RestrictionNot
                restrNot = null;

           RestrictionContent
                restrContent;
            RestrictionAnd
                restrAnd;
            RestrictionOr
                restrOr;

            // Clauses 3 and 4 return early and ignore the Category text, so they apply even when
            // it is empty.
            if (_tw.condition.CategoryClause == 3) { //Category does not exist

                 restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);

                RestrictionExist
                    restrExist = (RestrictionExist)restrNot.SetKind(RestrictionKind.RES_EXIST);
                restrExist.ulPropTag = categoryPIDLID;

                _restrObjects.Add(restrNot);
                _restrObjects.Add(restrExist);
                _emptyrestriction2 = false;


                return;

            } else  if (_tw.condition.CategoryClause == 4) { //Category exists

                RestrictionExist
                    restrExist = (RestrictionExist)restrMain.Add(RestrictionKind.RES_EXIST);
                restrExist.ulPropTag = categoryPIDLID;

                _restrObjects.Add(restrExist);
                _emptyrestriction2 = false;



                return;
            }


            // The term clauses need Category text; an empty string adds nothing.
            if (_tw.condition.Category.Length == 0)
                return;


            // Category text is split with Util.SplitSemiText rather than SplitQuotes.
            string[]
                sclauses = Util.SplitSemiText(_tw.condition.Category);

            restrContent = null;

             restrAnd = null;
             restrOr = null;

            // Clause 0 is an AND of the terms, and clause 2 wraps NOT around that same AND, so it
            // keeps messages lacking at least one term. Clause 1 is an OR of the terms.
            if (_tw.condition.CategoryClause == 0 || _tw.condition.CategoryClause == 2) {

                if (_tw.condition.CategoryClause == 2) {

                    restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
                    _restrObjects.Add(restrNot);

                    restrAnd = (RestrictionAnd)restrNot.SetKind(RestrictionKind.RES_AND);

                } else {

                    restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
                }
                _restrObjects.Add(restrAnd);

            } else if (_tw.condition.CategoryClause == 1) {

                restrOr = (RestrictionOr)restrMain.Add(RestrictionKind.RES_OR);
                _restrObjects.Add(restrOr);
            }

            foreach (string
                cclauseitem in sclauses) {


                // Terms for clauses 0 and 2 go under the AND node built above; terms for clause 1
                // go under the OR node.
                if (_tw.condition.CategoryClause == 0 || _tw.condition.CategoryClause == 2) {

                    restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);

                } else {

                    restrContent = (RestrictionContent)restrOr.Add(RestrictionKind.RES_CONTENT);

                }

                _restrObjects.Add(restrContent);

                // Each term is a case-insensitive substring test against the category property tag
                // resolved above.
                restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                restrContent.ulPropTag = categoryPIDLID;

                restrContent.lpProp = cclauseitem;


            }

            _emptyrestriction2 = false;

        }
        /// <summary>
        /// Excludes messages whose category property contains every term, as NOT(AND(terms)), with
        /// no clause choice. Requires the enable flag, non-empty text, a source folder and at least
        /// one item in it.
        /// </summary>
        void FilterByExceptIfCategory(RestrictionAnd restrMain)
        {

            if (!_tw.condition.ExceptIfCategoryEnable)
                return;

            if (_tw.condition.ExceptIfCategory.Length == 0)
                return;

            if (_srcFolder == null)
                return;

            if (_srcFolder.Items.Count == 0)
                return;


             // Resolved the same way as in FilterByCategory, so both methods test the same tag.
             int
                categoryPIDLID = _addin.MapiUtils.GetIDsFromNames(_srcFolder.MAPIOBJECT, "{00020329-0000-0000-C000-000000000046}", "Keywords", false);
            categoryPIDLID =categoryPIDLID | 0x101E; //PT_MV_STRING8


            string[]
                sclauses = Util.SplitSemiText(_tw.condition.ExceptIfCategory);

            RestrictionContent
                restrContent = null;

            RestrictionNot
                restrNot = (RestrictionNot)restrMain.Add(RestrictionKind.RES_NOT);
            _restrObjects.Add(restrNot);

           RestrictionAnd
              restrAnd = (RestrictionAnd)restrNot.SetKind(RestrictionKind.RES_AND);
            _restrObjects.Add(restrAnd);

            foreach (string
                clauseitem in sclauses) {

                restrContent = (RestrictionContent)restrAnd.Add(RestrictionKind.RES_CONTENT);
                _restrObjects.Add(restrContent);

                restrContent.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE | ContentFuzzyLevel.FL_SUBSTRING;

                restrContent.ulPropTag = categoryPIDLID;

                restrContent.lpProp = clauseitem;


            }
 

        }



        /// <summary>
        /// Applies only to rule type 11 with a stored ConversationID. It keeps messages delivered
        /// strictly after ConversationTime whose conversation ID equals the stored one, with both
        /// tests combined under one AND.
        /// </summary>
        void FilterByTrackReply(GenericRestriction restrMain)
        {
            _logger.Debug("FilterByTrackReply Top - Rule: " + _rule.RuleName);

            if (_rule.RuleType != 11 || _tw.condition.ConversationID.Length == 0) {
                return;
            }
            _logger.Debug("FilterByTrackReply - ConversationID: " + _tw.condition.ConversationID);
            _logger.Debug("FilterByTrackReply - ConversationTopic: " + _tw.condition.ConversationTopic);
            RestrictionAnd
                restrAnd = (RestrictionAnd)restrMain.Add(RestrictionKind.RES_AND);
            _restrObjects.Add(restrAnd);

            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // parse. ToUniversalTime treats an unspecified kind as local time, so a stored 10:00
            // in a UTC+2 zone becomes 08:00 UTC before the comparison.
            DateTime utcTime = DateTime.Parse(_tw.condition.ConversationTime);
            utcTime = utcTime.ToUniversalTime();

             RestrictionProperty
                restrProperty = (RestrictionProperty)restrAnd.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(restrProperty);

            // RELOP_GT leaves out a message delivered at exactly ConversationTime.
            restrProperty.relop = PropsRelop.RELOP_GT;

            restrProperty.ulPropTag = 235274304; //"PR_MESSAGE_DELIVERY_TIME"

            restrProperty.lpProp = utcTime;


            restrProperty = (RestrictionProperty)restrAnd.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(restrProperty);

            restrProperty.relop = PropsRelop.RELOP_EQ;

            restrProperty.ulPropTag = 806551810; //"PR_CONVERSATION_ID",

            restrProperty.lpProp = _tw.condition.ConversationID;

            // Reached only after both the time node and the conversation node have been added.
            _emptyrestriction2 = false;

        }

        /// <summary>
        /// Matches messages whose account named property equals AccountName; the value "Any" means
        /// no filter. A missing source folder is logged as an error, while an empty folder adds
        /// nothing without logging.
        /// </summary>
        void FilterByAccount(GenericRestriction restrMain)
        {

            if (_tw.condition.AccountName == "Any")
                return;

            if (_srcFolder  == null) {
                _logger.Error("FilterByAccount: Source Folder null");
                return;
            }


            if (_srcFolder.Items.Count == 0)
                return;


             // The first item serves as the object used to resolve the named property ID, since
             // Outlook collections are 1-based. An empty folder has no such item, which is why it
             // returns above.
             int
                accountPIDLID = _addin.MapiUtils.GetIDsFromNames(_srcFolder.Items[1], "{00062008-0000-0000-C000-000000000046}", 34176, false);

            // ORing in the type 0x001E turns the resolved ID into a full string property tag.
            accountPIDLID = accountPIDLID | 0x001E; //PT_STRING8



            RestrictionProperty
                restrProperty= (RestrictionProperty)restrMain.Add(RestrictionKind.RES_PROPERTY);
            _restrObjects.Add(restrProperty);

            restrProperty.relop = PropsRelop.RELOP_EQ;

            restrProperty.ulPropTag = accountPIDLID;

            // This is an equality test on the whole value, unlike the substring content tests used
            // by the text filters.
            restrProperty.lpProp = _tw.condition.AccountName;

            _logger.Debug("FilterByAccount: Account Name: " + _tw.condition.AccountName);


            _emptyrestriction2 = false;

        }


    }
}
