/*
 * Fills the rule-properties dialog from the data context, either for the rule whose id is in
 * _ruleid or for a new rule it creates and saves first. For an existing rule it loads the rule and
 * one row each from Conditions, Actions, RuleCounters and RuleStats by RuleID. For a new rule it
 * builds those four companion rows itself. The _rule, _condition, _action, _rulecounters and
 * _stats fields it sets are then bound to the dialog's controls, copied into dropdowns, lists and
 * date pickers, and passed through the change handlers so that dependent controls match the loaded
 * values. Folder paths and template names are looked up last, and _initinprogress is cleared at
 * the very end.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataModel;

namespace AutoMate
{
    public partial class DlgRuleProperties : OfficeForm
    {
        #region Bind fields private void BindFields()
        /// <summary>
        /// Loads or creates the rule records, then copies their values onto the form in a fixed
        /// order: bindings, then dropdown selections, then handler calls, then folder and template
        /// lookups. The handler calls come after the bindings and selections because they read the
        /// control state those steps set.
        /// </summary>
        private void BindFields()
        {
            // Any exception from the steps below is caught by the outer handler. It shows the
            // error, logs the message and stack trace, and still reaches the _initinprogress
            // reset.
            try
            {
                // This default object is only kept on the new-rule path. When editing, it is
                // replaced at once by the stored row.
                _rule = new Rule(true);

                // A positive id means an existing rule is being edited. Zero or a negative id
                // takes the create path.
                if (_ruleid > 0)
                {
                    // SingleOrDefault gives null when no row matches and throws when more than one
                    // row matches. A throw goes to the outer catch.
                    _rule = _context.Rules.SingleOrDefault(c => c.RuleID == _ruleid);

                    // These are the name and type at load time, recorded before the user can
                    // change the name box or the type dropdown.
                    _startRulename = _rule.RuleName;
                    _startruletype = _rule.RuleType;

                    // Each companion table is expected to hold at most one row per rule. A second
                    // row makes SingleOrDefault throw.
                    _condition = _context.Conditions.SingleOrDefault(c => c.RuleID == _ruleid);
                    _action = _context.Actions.SingleOrDefault(c => c.RuleID == _ruleid);
                    _rulecounters = _context.RuleCounters.SingleOrDefault(c => c.RuleID == _ruleid);
                    _stats = _context.RuleStats.SingleOrDefault(c => c.RuleID == _ruleid);

                    // A missing companion row stops the load after the message. Returning here
                    // skips the _initinprogress reset at the bottom, so the flag keeps its earlier
                    // value.
                    if (_rule == null || _condition == null || _action == null || _rulecounters == null || _stats == null)
                    {
                        MessageBoxEx.Show("Cannot load Rule Properties", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    // The new rule joins the group the dialog was opened for.
                    _rule.RuleGroupID = _rulegroupid;

                    _context.Rules.Add(_rule);
                    // The rule is saved before its companion rows are built because each of them
                    // copies _rule.RuleID. The new rule's key is read only after this save.
                    _context.SaveChanges();

                    // The four companion rows are only added to the context here. No further
                    // SaveChanges is called in this method, so they are not yet written.
                    _condition = new Condition();
                    _condition.RuleID = _rule.RuleID;
                    _context.Conditions.Add(_condition);

                    _action = new DataModel.Action();
                    _action.RuleID = _rule.RuleID;
                    _context.Actions.Add(_action);

                    _rulecounters = new RuleCounter();
                    _rulecounters.RuleID = _rule.RuleID;
                    _context.RuleCounters.Add(_rulecounters);

                    _stats = new RuleStat();
                    _stats.RuleID = _rule.RuleID;
                    _context.RuleStats.Add(_stats);

                    // Smart extraction runs after all five objects exist but before any binding is
                    // created. Any values it writes to them are therefore picked up when the
                    // controls are bound below.
                    if (_extracttype == ExtractType.rpSmartExtract)
                    {
                        ExtractFields();
                    }
                }

                // The favorite state is recorded before the Favorite binding is added, so it holds
                // the stored value rather than any later toggle.
                _startfavorite = _rule.Favorite;

                // The template notice takes precedence. A favorite rule never shows the
                // out-of-sync warning, even when its stats flag it.
                if (_rule.Favorite)
                {
                    nbInformation.Text = "This is a template rule to build other rules from. It will never run.";
                    nbInformation.ImageIndex = 2;
                    nbInformation.Visible = true;

                    // The dynamic address checkboxes are made visible only for template rules.
                    // Their bindings below are created either way.
                    chkFromDynamic.Visible = true;
                    chkToDynamic.Visible = true;
                    chkCcDynamic.Visible = true;
                }
                else if (_stats.FoldersOutOfSync)
                {
                    nbInformation.Text = "The Source or Destination Folder is out-of-sync with Outlook, please re-select and save.";
                    nbInformation.ImageIndex = 1;
                    nbInformation.PlaySoundWhenShown = true;
                    nbInformation.Visible = true;
                }

                // Rule type and name are copied once rather than bound, so edits to them do not
                // flow back into _rule through a binding.
                SelectDropdownItem(cmbRuleType, _rule.RuleType);
                txtRuleName.Text = _rule.RuleName;

                // command bar buttons
                btnSaveAsFavorite.DataBindings.Add(new Binding("Checked", _rule, "Favorite"));

                // left control pannel
                txtSubject.DataBindings.Add(new Binding("Text", _condition, "Subject"));
                // Each binding names its property as a string. An unknown name makes the Add throw
                // ArgumentException, which the outer catch handles, so every step after it is
                // skipped.
                txtMessage.DataBindings.Add(new Binding("Text", _condition, "Message"));
                txtHeader.DataBindings.Add(new Binding("Text", _condition, "Header"));
                txtAttachmentName.DataBindings.Add(new Binding("Text", _condition, "AttachmentName"));
                txtCategory.DataBindings.Add(new Binding("Text", _condition, "Category"));
                txtSetCategory.DataBindings.Add(new Binding("Text", _action, "ModifyCategory"));
                txtSetSubject.DataBindings.Add(new Binding("Text", _action, "ModifySubject"));
                txtDetachFolder.DataBindings.Add(new Binding("Text", _action, "AttachmentFolder"));
                txtSMSNumber.DataBindings.Add(new Binding("Text", _action, "SMSNumber"));
                txtSoundFile.DataBindings.Add(new Binding("Text", _action, "SoundFile"));
                txtAlert.DataBindings.Add(new Binding("Text", _action, "AlertMessage"));
                txtProgramName.DataBindings.Add(new Binding("Text", _action, "RunProgramName"));

                // The size limits are bound through the Text property, so the box shows the stored
                // value as text and the binding converts typed text back to the property's type.
                txtMessageSizeLeast.DataBindings.Add(new Binding("Text", _condition, "MessageSizeLeast"));
                txtMessageSizeMost.DataBindings.Add(new Binding("Text", _condition, "MessageSizeMost"));

                txtExceptSubject.DataBindings.Add(new Binding("Text", _condition, "ExceptIfSubject"));
                txtExceptMessage.DataBindings.Add(new Binding("Text", _condition, "ExceptIfMessage"));
                txtExceptHeader.DataBindings.Add(new Binding("Text", _condition, "ExceptIfHeader"));
                txtExceptCategory.DataBindings.Add(new Binding("Text", _condition, "ExceptIfCategory"));

                txtNote.DataBindings.Add(new Binding("Text", _action, "CreateNoteText"));
                txtTrackedMessage.DataBindings.Add(new Binding("Text", _condition, "ConversationTopic"));
                txtTrackingSentOn.DataBindings.Add(new Binding("Text", _condition, "ConversationTime"));
                txtConfirmPrompt.DataBindings.Add(new Binding("Text", _action, "PromptText"));

                chkEnableJunkFiltering.DataBindings.Add(new Binding("Checked", _condition, "FilterJunkEnable"));
                chkAutoDeleteTracking.DataBindings.Add(new Binding("Checked", _action, "AutoDeleteTrackingRule"));
                chkTrackingStatus.DataBindings.Add(new Binding("Checked", _rule, "ReplyTrackEnabled"));
                chkSentOnBehalf.DataBindings.Add(new Binding("Checked", _condition, "SentOnBehalf"));
                // The three dynamic flags are bound even when their checkboxes stay hidden for
                // non-template rules.
                chkFromDynamic.DataBindings.Add(new Binding("Checked", _condition, "FromAddressDynamic"));
                chkToDynamic.DataBindings.Add(new Binding("Checked", _condition, "ToAddressDynamic"));
                chkCcDynamic.DataBindings.Add(new Binding("Checked", _condition, "CcAddressDynamic"));
                chkEnabled.DataBindings.Add(new Binding("Checked", _rule, "Active"));
                chkProcessNewer.DataBindings.Add(new Binding("Checked", _rule, "ProcessNewerOnly"));
                chkRecurseSubfolders.DataBindings.Add(new Binding("Checked", _rule, "RecurseSubFolders"));
                chkAttachExactMatch.DataBindings.Add(new Binding("Checked", _condition, "AttachmentExactMatch"));
                chkAttachIgnoreCase.DataBindings.Add(new Binding("Checked", _condition, "AttachmentIgnoreCase"));
                chkMessageSize.DataBindings.Add(new Binding("Checked", _condition, "MessageSizeEnable"));
                chkSetImportance.DataBindings.Add(new Binding("Checked", _action, "ImportanceActionEnable"));
                chkSetStatus.DataBindings.Add(new Binding("Checked", _action, "StatusActionEnable"));
                chkSetFlag.DataBindings.Add(new Binding("Checked", _action, "FlagStatusActionEnable"));
                chkSetCategory.DataBindings.Add(new Binding("Checked", _action, "ModifyCategoryEnable"));
                chkSetSubject.DataBindings.Add(new Binding("Checked", _action, "ModifySubjectEnable"));
                chkForward.DataBindings.Add(new Binding("Checked", _action, "ForwardEnable"));
                chkReply.DataBindings.Add(new Binding("Checked", _action, "ReplyActionEnable"));
                chkSendMsg.DataBindings.Add(new Binding("Checked", _action, "SendMessageEnable"));
                chkExport.DataBindings.Add(new Binding("Checked", _action, "ExportActionEnable"));
                chkDetach.DataBindings.Add(new Binding("Checked", _action, "AttachmentActionEnable"));
                chkPrint.DataBindings.Add(new Binding("Checked", _action, "PrintAction"));
                chkRespond.DataBindings.Add(new Binding("Checked", _action, "RespondActionEnable"));
                chkExecuteRule.DataBindings.Add(new Binding("Checked", _action, "ExecuteRuleEnable"));
                chkSendSMS.DataBindings.Add(new Binding("Checked", _action, "SMSActionEnable"));
                chkModifyCounters.DataBindings.Add(new Binding("Checked", _action, "ModifyCountersEnable"));

                chkOpenMessage.DataBindings.Add(new Binding("Checked", _action, "OpenMessageAction"));
                chkCopyTo.DataBindings.Add(new Binding("Checked", _action, "CopyAction"));
                chkMoveTo.DataBindings.Add(new Binding("Checked", _action, "MoveAction"));
                chkDelete.DataBindings.Add(new Binding("Checked", _action, "DeleteAction"));

                chkSound.DataBindings.Add(new Binding("Checked", _action, "SoundAction"));
                chkRunProgram.DataBindings.Add(new Binding("Checked", _action, "RunProgramEnable"));
                chkAlert.DataBindings.Add(new Binding("Checked", _action, "AlertAction"));
                chkCreateNoteEnable.DataBindings.Add(new Binding("Checked", _action, "CreateNoteEnable"));
                chkStopProcessing.DataBindings.Add(new Binding("Checked", _action, "StopProcessingAction"));

                chkMon.DataBindings.Add(new Binding("Checked", _rule, "RuleDayMon"));
                chkTue.DataBindings.Add(new Binding("Checked", _rule, "RuleDayTue"));
                chkWed.DataBindings.Add(new Binding("Checked", _rule, "RuleDayWed"));
                chkThu.DataBindings.Add(new Binding("Checked", _rule, "RuleDayThu"));
                chkFri.DataBindings.Add(new Binding("Checked", _rule, "RuleDayFri"));
                chkSat.DataBindings.Add(new Binding("Checked", _rule, "RuleDaySat"));
                chkSun.DataBindings.Add(new Binding("Checked", _rule, "RuleDaySun"));

                chkExceptFrom.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfFromEnable"));
                chkExceptTo.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfToEnable"));
                chkExceptCc.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfCcEnable"));
                chkExceptSubject.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfSubjectEnable"));
                chkExceptMessage.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfMessageEnable"));
                chkExceptCategory.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfCategoryEnable"));
                chkExceptHeader.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfHeaderEnable"));
                chkExceptImportance.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfImportanceEnable"));
                chkExceptFlagStatus.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfFlagStatusEnable"));
                chkExceptIfStatus.DataBindings.Add(new Binding("Checked", _condition, "ExceptIfStatus"));

                chkDupSenderName.DataBindings.Add(new Binding("Checked", _condition, "DupSenderName"));
                chkDupSentTime.DataBindings.Add(new Binding("Checked", _condition, "DupSendTime"));
                chkDupReceiveTime.DataBindings.Add(new Binding("Checked", _condition, "DupReceiveTime"));
                chkDupSubject.DataBindings.Add(new Binding("Checked", _condition, "DupSubject"));
                chkDupBody.DataBindings.Add(new Binding("Checked", _condition, "DupMessageBody"));
                chkDupRecipients.DataBindings.Add(new Binding("Checked", _condition, "DupRecipients"));
                chkDupMsgID.DataBindings.Add(new Binding("Checked", _condition, "DupMessageID"));
                chkDupAttachments.DataBindings.Add(new Binding("Checked", _condition, "DupAttachments"));

                chkOnlyRunTimes.DataBindings.Add(new Binding("Checked", _rule, "RunOnlyBetween"));
                chkCreateTask.DataBindings.Add(new Binding("Checked", _action, "CreateTaskEnable"));

                // The day-of-week dropdown is bound here and is also selected again by value
                // further down, after the bindings.
                cmbDayOfWeek.DataBindings.Add(new Binding("SelectedItem", _rule, "RunOnceDays"));
                cmbRunHour.DataBindings.Add(new Binding("SelectedItem", _rule, "RunOnceHour"));
                cmbRunMinute.DataBindings.Add(new Binding("SelectedItem", _rule, "RunOnceMinute"));
                cmbRunMeridian.DataBindings.Add(new Binding("SelectedItem", _rule, "RunOnceMeridian"));
                cmbTargetPrinter.DataBindings.Add(new Binding("SelectedItem", _action, "TargetPrinter"));
                cmbAccount.DataBindings.Add(new Binding("SelectedItem", _condition, "AccountName"));

                chkEntireConversation.DataBindings.Add(new Binding("Checked", _rule, "EntireConversation"));
                chkExtractText.DataBindings.Add(new Binding("Checked", _action, "ExtractTextEnable"));
                chkConfirmPrompt.DataBindings.Add(new Binding("Checked", _action, "PromptEnable"));
                chkAutoBcc.DataBindings.Add(new Binding("Checked", _action, "AutoBccEnable"));

                cmbExtractText.DataBindings.Add(new Binding("SelectedItem", _action, "ExtractTextID"));
                // The slider's Value is bound directly to the stored junk sensitivity.
                sldrJunkSensitivity.DataBindings.Add(new Binding("Value", _condition, "JunkSensitivity"));

                // These two flags are set once rather than bound, so toggling them does not write
                // back to _rule through a binding.
                chkDynamicSourceFolder.Checked = _rule.DynamicSourceFolder;
                chkQuickRunEnable.Checked = _rule.QuickRun;

                // rule counters
                txtCntr1Value.DataBindings.Add(new Binding("Text", _rulecounters, "Cntr1MatchValue"));
                // Each of the five counter match values is bound to its own text box, counter 1
                // through counter 5.
                txtCntr2Value.DataBindings.Add(new Binding("Text", _rulecounters, "Cntr2MatchValue"));
                txtCntr3Value.DataBindings.Add(new Binding("Text", _rulecounters, "Cntr3MatchValue"));
                txtCntr4Value.DataBindings.Add(new Binding("Text", _rulecounters, "Cntr4MatchValue"));
                txtCntr5Value.DataBindings.Add(new Binding("Text", _rulecounters, "Cntr5MatchValue"));

                // The counter operators are chosen through SelectDropdownItem instead of a
                // SelectedItem binding.
                SelectDropdownItem(cmbCntr1Operator, _rulecounters.Cntr1Operator);
                SelectDropdownItem(cmbCntr2Operator, _rulecounters.Cntr2Operator);
                SelectDropdownItem(cmbCntr3Operator, _rulecounters.Cntr3Operator);
                SelectDropdownItem(cmbCntr4Operator, _rulecounters.Cntr4Operator);
                SelectDropdownItem(cmbCntr5Operator, _rulecounters.Cntr5Operator);

                // The five counter actions are combined into a single read-only preview string
                // instead of being bound one by one.
                txtModifyCounter.Text =
                    getCounterPreview(
                        _rulecounters.Cntr1Action,
                        _rulecounters.Cntr2Action,
                        _rulecounters.Cntr3Action,
                        _rulecounters.Cntr4Action,
                        _rulecounters.Cntr5Action);

                // exception ab
                setABException();

                // blocked, safe lists
                setBlockedListException();
                // The safe and blocked lists and domains are set after the rule objects are bound,
                // so these calls see the loaded values.
                setSafeListException();

                setBlockedDomainException();
                setSafeDomainException();

                // rule category
                RuleGroup rulegroup = _context.RuleGroups.SingleOrDefault(g => g.RuleGroupID == _rule.RuleGroupID);
                // If the rule's group id matches no row, the category box keeps its current text.
                if (rulegroup != null)
                {
                    txtRuleCategory.Text = rulegroup.RuleGroupName;
                }

                //////////////////////////////////////////////////////////////////////
                //
                // setup control from data
                //
                //////////////////////////////////////////////////////////////////////
                SelectDropdownItem(cmbFrom, _condition.FromType);
                // These dropdowns are set by value rather than bound, so each one shows the stored
                // selection before the change handlers below run.
                SelectDropdownItem(cmbTo, _condition.ToType);
                SelectDropdownItem(cmbCc, _condition.CcType);
                SelectDropdownItem(cmbSubjectClause, _condition.SubjectClause);
                SelectDropdownItem(cmbMessageClause, _condition.MessageClause);
                SelectDropdownItem(cmbHeaderClause, _condition.HeaderClause);
                SelectDropdownItem(cmbCategoryClause, _condition.CategoryClause);
                SelectDropdownItem(cmbStatus, _condition.Status);
                SelectDropdownItem(cmbImportance, _condition.Importance);
                SelectDropdownItem(cmbFlagStatus, _condition.FlagStatus);
                SelectDropdownItem(cmbOnlyItems, _condition.LastVerb);
                SelectDropdownItem(cmbMessageTime, _condition.MsgAgeID);
                SelectDropdownItem(cmbNewerThan, _condition.MsgAgeNewerID);
                SelectDropdownItem(cmbAttachments, _condition.AttachmentStatus);
                SelectDropdownItem(cmbSetStatus, _action.StatusAction);
                SelectDropdownItem(cmbSetImportance, _action.ImportanceAction);
                SelectDropdownItem(cmbSetFlagStatus, _action.FlagStatusAction);
                SelectDropdownItem(cmbSetCategory, _action.ModifyCategoryType);

                SelectDropdownItem(cmbReplyTo, _action.ReplyAction);
                SelectDropdownItem(cmbExportTo, _action.ExportType);
                SelectDropdownItem(cmbDetachTo, _action.AttachmentAction);
                SelectDropdownItem(cmbDeleteType, _action.DeleteType);
                SelectDropdownItem(cmbRespondType, _action.RespondAction);
                SelectDropdownItem(cmbExceptImportance, _condition.ExceptIfImportance);
                SelectDropdownItem(cmbExceptStatus, _condition.ExceptStatus);
                SelectDropdownItem(cmbExceptFlagStatus, _condition.ExceptIfFlagStatus);
                SelectDropdownItem(cmbExceptSubjectClause, _condition.ExceptSubjectClause);
                SelectDropdownItem(cmbExceptMessageClause, _condition.ExceptMessageClause);
                SelectDropdownItem(cmbExceptHeaderClause, _condition.ExceptHeaderClause);
                
                SelectDropdownItem(cmbMonthOfYear, _rule.RunOnceMonth);
                SelectDropdownItem(cmbDayOfWeek, _rule.RunOnceDays);
                SelectDropdownItem(cmbRunEvery, _rule.RunEveryTime);
                SelectDropdownItem(cmbExecuteRule, _action.ExecuteRuleID);
                SelectDropdownItem(cmbExtractText, _action.ExtractTextID);
                SelectDropdownItem(cmbHour, _condition.ReplyByHour);

                // work around for cmb custom property
                if (_action.FlagStatusAction == 2)
                {
                    // When FlagStatusAction is 2, the index selected by value above is overridden
                    // by matching the stored SetFlagTo text.
                    SelectDropdownText(cmbSetFlagStatus, _action.SetFlagTo);
                }

                // Handlers are called directly with null sender and event args here and below, so
                // they must not rely on either argument.
                cmbSubjectClause_SelectedIndexChanged(null, null);

                // reply by time
                if (_condition.ReplyByTime.Length > 0)
                {
                    // A non-empty value that Convert.ToDateTime cannot parse throws
                    // FormatException. This one sits outside the inner try, so it ends the whole
                    // load through the outer catch.
                    dtpReplyDate.Value = Convert.ToDateTime(_condition.ReplyByTime);
                }

                // For Types\Category classification
                if (_condition.MessageTypes == 0)
                {
                    // A MessageTypes value of 0 means all types. Any other value selects the
                    // listed ids instead; for example "3,7" checks the items with ids 3 and 7.
                    rbAllMsgTypes.Checked = true;
                }
                else
                {
                    rbSelectedMsgTypes.Checked = true;
                    // An empty entry, as a trailing comma in "3,7," would produce, makes
                    // Convert.ToInt32 throw. That ends the load through the outer catch.
                    string[] itemids = _condition.MessageTypeIds.Split(',');
                    foreach (string itemid in itemids)
                    {
                        int id = Convert.ToInt32(itemid);
                        SelectCheckedListItem(lstMsgTypes, id);
                    }
                }

                // from date / to date
                try
                {
                    // The four date values share one try block. If FromDate fails to parse,
                    // ToDate, RuleTimeFrom and RuleTimeTo are not applied, and the error is
                    // dropped silently.
                    if (_condition.FromDate.Length > 0)
                    {
                        dtpFromDate.Value = Convert.ToDateTime(_condition.FromDate);
                    }

                    if (_condition.ToDate.Length > 0)
                    {
                        dtpToDate.Value = Convert.ToDateTime(_condition.ToDate);
                    }

                    if (_rule.RuleTimeFrom.Length > 0)
                    {
                        dtpFromHour.Value = Convert.ToDateTime(_rule.RuleTimeFrom);
                    }

                    if (_rule.RuleTimeTo.Length > 0)
                    {
                        dtpToHour.Value = Convert.ToDateTime(_rule.RuleTimeTo);
                    }
                }
                catch (Exception)
                {
                }

                // lookup copy folder name
                if (_ruleid > 0)
                {
                    // Copy and move folder paths are resolved only for existing rules. A null
                    // result leaves the text box as it was.
                    string folderpath = _addin.GetFolderPath(_action.EntryIDCopy, _action.StoreIDCopy);
                    if (folderpath != null)
                    {
                        txtCopyFolder.Text = folderpath;
                    }
                }

                // lookup move folder name
                if (_ruleid > 0)
                {
                    string folderpath = _addin.GetFolderPath(_action.EntryIDMove, _action.StoreIDMove);
                    if (folderpath != null)
                    {
                        txtMoveFolder.Text = folderpath;
                    }
                }

                // record original export folder
                if (_ruleid > 0)
                {
                    // The export folder at load time is kept apart from the text box, which the
                    // user can edit.
                    _exportfolder = _action.ExportFolder;
                    txtExportFolder.Text = _action.ExportFolder;
                }

                // force manual changes to take effect
                chkMessageSize_CheckedChanged(null, null);
                // Running each checkbox and dropdown handler once after the bindings enables or
                // shows the dependent controls to match the loaded values. chkForward and
                // chkSendMsg are each called twice.
                chkSetStatus_CheckedChanged(null, null);
                chkSetImportance_CheckedChanged(null, null);
                chkSetFlag_CheckedChanged(null, null);
                chkSetCategory_CheckedChanged(null, null);
                chkSetSubject_CheckedChanged(null, null);
                chkAlert_CheckedChanged(null, null);
                chkForward_CheckedChanged(null, null);
                chkReply_CheckedChanged(null, null);
                chkExport_CheckedChanged(null, null);
                chkDetach_CheckedChanged(null, null);
                chkPrint_CheckedChanged(null, null);
                chkCopyTo_CheckedChanged(null, null);
                chkMoveTo_CheckedChanged(null, null);
                chkSound_CheckedChanged(null, null);
                chkDelete_CheckedChanged(null, null);
                chkModifyCounters_CheckedChanged(null, null);
                chkExceptFrom_CheckedChanged(null, null);
                chkExceptTo_CheckedChanged(null, null);
                chkExceptCc_CheckedChanged(null, null);
                chkExceptSubject_CheckedChanged(null, null);
                chkExceptMessage_CheckedChanged(null, null);
                chkExceptCategory_CheckedChanged(null, null);
                chkExceptHeader_CheckedChanged(null, null);
                chkExceptImportance_CheckedChanged(null, null);
                chkExceptFlagStatus_CheckedChanged(null, null);
                chkExceptIfStatus_CheckedChanged(null, null);
                chkSendMsg_CheckedChanged(null, null);
                chkRunProgram_CheckedChanged(null, null);
                cmbSetCategory_SelectedIndexChanged(null, null);
                cmbDetachTo_SelectedIndexChanged(null, null);
                chkForward_CheckedChanged(null, null);
                chkSendMsg_CheckedChanged(null, null);
                chkRespond_CheckedChanged(null, null);
                chkExecuteRule_CheckedChanged(null, null);
                chkExtractText_CheckedChanged(null, null);
                chkSendSMS_CheckedChanged(null, null);
                chkConfirmPrompt_CheckedChanged(null, null);
                chkAutoBcc_CheckedChanged(null, null);

                // create / modified text
                lblCreated.Text = _rule.Created;
                // Created and Modified are shown as stored. They are not bound, so they are
                // display only.
                lblModified.Text = _rule.Modified;

                // default's copy buttons
                if (txtCopyFolder.Text.Length > 0)
                {
                    // This runs before the AppendAutoCreate calls further down, so the button
                    // state depends only on the folder path looked up above.
                    btnCopyOptions.Enabled = true;
                }
                else
                {
                    btnCopyOptions.Enabled = false;
                }

                if (txtMoveFolder.Text.Length > 0)
                {
                    btnMoveOptions.Enabled = true;
                }
                else
                {
                    btnMoveOptions.Enabled = false;
                }

                // default rule mode's
                if (_rule.RuleRunMode == 0)
                {
                    // Run modes 0, 2, 3 and 4 each select one radio button. Any other value, such
                    // as 1, leaves the radio buttons in their designer state.
                    rbRunAlways.Checked = true;
                }
                else if (_rule.RuleRunMode == 2)
                {
                    rbRunOnceDaily.Checked = true;
                }
                else if (_rule.RuleRunMode == 3)
                {
                    rbRunManually.Checked = true;
                }
                else if (_rule.RuleRunMode == 4)
                {
                    rbRunEvery.Checked = true;
                    // Only the run-every mode calls its handler here, so its dependent controls
                    // are updated as part of this step.
                    rbRunEvery_CheckedChanged(null, null);
                }

                // property match
                if (_condition.PropertyMatchType == 0)
                {
                    // Values other than 0 and 1 leave both property-match radio buttons unchanged.
                    rbPropertyMatchAll.Checked = true;
                }
                else if (_condition.PropertyMatchType == 1)
                {
                    rbPropertyMatchAny.Checked = true;
                }

                // Rule-type configuration runs after the type dropdown, bindings and handler calls
                // are in place.
                configureRuleType();

                // trigger these manaully to set form based on drop down state
                cmbFrom_SelectedIndexChanged(null, null);
                // The address-type dropdowns are re-applied after the rule-type configuration so
                // that their dependent controls reflect the loaded selections.
                cmbTo_SelectedIndexChanged(null, null);
                cmbCc_SelectedIndexChanged(null, null);

                // verify folder exists, otherwise ask to refind it
                RuleSettings.RuleType ruletype = (RuleSettings.RuleType)_rule.RuleType;
                // Only these four rule types resolve a source folder. A folder that cannot be
                // found only triggers a warning, and loading continues with the source box
                // unchanged.
                if (ruletype == RuleSettings.RuleType.reTypeAfterTime ||
                    ruletype == RuleSettings.RuleType.reTypeOnAdd ||
                    ruletype == RuleSettings.RuleType.reTypeIfNotPresent ||
                    ruletype == RuleSettings.RuleType.reTypeDuplicateScan)
                {
                    string folderpath = _addin.GetFolderPath(_condition.SrcEntryID, _condition.SrcStoreID);
                    if (folderpath != null)
                    {
                        txtSourceFolder.Text = folderpath;
                    }
                    else
                    {
                        MessageBoxEx.Show("Cannot find the source folder. Please re-select it.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // These calls run after the copy and move button states were fixed above.
                AppendAutoCreateCopyFolders();
                AppendAutoCreateMoveFolders();
                AppendAutoCreateExportFolders();

                // A template id of 0 or below means no template. An id with no matching row leaves
                // the text box unchanged.
                if (_action.ReplyTemplateID > 0)
                {
                    Template reply_template =
                        _context.Templates.SingleOrDefault(t => t.TemplateID == _action.ReplyTemplateID);

                    if (reply_template != null)
                    {
                        txtReplyTemplate.Text = reply_template.TemplateName;
                    }
                }

                // Forward templates follow the same rule: a positive id with a matching row shows
                // its name, anything else leaves the box alone.
                if (_action.ForwardTemplateID > 0)
                {
                    Template forward_template =
                        _context.Templates.SingleOrDefault(t => t.TemplateID == _action.ForwardTemplateID);

                    if (forward_template != null)
                    {
                        txtForwardTemplate.Text = forward_template.TemplateName;
                    }
                }

                // The compose template is resolved the same way and its name goes to the
                // send-template box.
                if (_action.ComposeTemplateID > 0)
                {
                    Template compose_template =
                        _context.Templates.SingleOrDefault(t => t.TemplateID == _action.ComposeTemplateID);

                    if (compose_template != null)
                    {
                        txtSendTemplate.Text = compose_template.TemplateName;
                    }
                }

                // fill lists
                ContactChooser.FillListFromSemiString(lstFrom, _condition.FromAddress, false);
                // Each address list is filled from its stored string, passing false for the third
                // argument on every call.
                ContactChooser.FillListFromSemiString(lstTo, _condition.ToAddress, false);
                ContactChooser.FillListFromSemiString(lstCc, _condition.CcAddress, false);
                ContactChooser.FillListFromSemiString(lstBcc, _condition.BccAddress, false);
                ContactChooser.FillListFromSemiString(lstExceptFrom, _condition.ExceptIfFrom, false);
                ContactChooser.FillListFromSemiString(lstExceptTo, _condition.ExceptIfTo, false);
                ContactChooser.FillListFromSemiString(lstExceptCc, _condition.ExceptIfCc, false);
                ContactChooser.FillListFromSemiString(lstForward, _action.ForwardAddress, false);
                ContactChooser.FillListFromSemiString(lstSend, _action.SendMessageTo, false);
                ContactChooser.FillListFromSemiString(lstAutoBcc, _action.AutoBccAddress, false);
                
                // The dynamic address states are applied after the address lists are filled.
                setFromDynamic();
                setToDynamic();
                setCcDynamic();

                if (_extracttype == ExtractType.rpFavoritesExtract)
                {
                    // Favorites extraction runs last, after every control has been filled from the
                    // loaded or new rule.
                    FavoritesExtract();
                }

            }
            catch (Exception ex)
            {
                // The message is prefixed with the name of the method that is running, BindFields,
                // so the log shows where the load failed.
                String msg = MethodBase.GetCurrentMethod().Name + ": " + ex.Message;
                MessageBoxEx.Show(msg, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _addin.Logger.Error(msg);
                _addin.Logger.Fatal(ex.StackTrace);
            }

            // This is reached after normal completion or a caught exception, but not after the
            // early return. Every handler called above therefore ran while the flag still had its
            // earlier value.
            _initinprogress = false;
        }
        #endregion

    }
}
