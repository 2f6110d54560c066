/*
 * Copies the values edited in the rule-properties dialog into the rule, condition, action and
 * counter records, checks them, and saves them through the data context. updateRule reads each
 * combo box through GetSelectedValue and turns each checkbox-and-link pair into two exception
 * flags. It then checks the rule with emptyRule, deleteRule and duplicatingRule, and any prompt
 * the user cancels makes it return false before SaveChanges runs. Other helpers select combo and
 * checked-list entries by their wrapped value or text, and list which enabled actions or
 * exceptions are incomplete. Two extraction routines fill the address lists and the records from
 * the items selected in the active Outlook explorer, releasing the explorer and folder COM objects
 * they obtain.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using DataModel;
using Xceed.Zip;
using Xceed.FileSystem;
using Microsoft.Office.Interop.Outlook;
using Dialogs = Microsoft.Office.Interop.Outlook.Dialogs;

namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Shows the stored last-execution time only when "process newer" is checked and the stats
        /// record holds a non-empty time; otherwise it hides both the label and the text box, so
        /// their visibility always follows these two inputs.
        /// </summary>
        private void updateLastExecutionTime()
        {
            // Both conditions must hold. For example, with the box checked but LastExecutionTime
            // equal to "", the else branch runs and both controls are hidden.
            if ((chkProcessNewer.Checked) && (_stats.LastExecutionTime != string.Empty))
            {
                lblCurrentTimestamp.Visible = true;
                txtLastExecutionTime.Visible = true;
                txtLastExecutionTime.Text = _stats.LastExecutionTime.ToString();

            }
            else
            {
                lblCurrentTimestamp.Visible = false;
                txtLastExecutionTime.Visible = false;
            }
        }

        /// <summary>
        /// Empties the Binding collection of each control listed below. Values then stop flowing
        /// between these controls and their data sources until new bindings are added. Controls
        /// that are not listed keep their bindings.
        /// </summary>
        private void clearDataBindings()
        {
            // Clear the textbox data bindings
            this.txtRuleName.DataBindings.Clear();
            this.txtSubject.DataBindings.Clear();
            this.txtMessage.DataBindings.Clear();
            this.txtHeader.DataBindings.Clear();
            this.txtAttachmentName.DataBindings.Clear();
            this.txtCategory.DataBindings.Clear();
            this.txtSetCategory.DataBindings.Clear();
            this.txtSetSubject.DataBindings.Clear();
            this.txtDetachFolder.DataBindings.Clear();
            this.txtSoundFile.DataBindings.Clear();
            this.txtProgramName.DataBindings.Clear();
            this.txtAlert.DataBindings.Clear();
            this.txtMessageSizeLeast.DataBindings.Clear();
            this.txtMessageSizeMost.DataBindings.Clear();
            this.txtExceptSubject.DataBindings.Clear();
            this.txtExceptMessage.DataBindings.Clear();
            this.txtExceptHeader.DataBindings.Clear();
            this.txtExceptCategory.DataBindings.Clear();
            this.txtNote.DataBindings.Clear();

            // Clear the checkboxes data bindings
            this.chkEntireConversation.DataBindings.Clear();
            this.chkSentOnBehalf.DataBindings.Clear();
            this.chkEnabled.DataBindings.Clear();
            this.chkRecurseSubfolders.DataBindings.Clear();
            this.chkProcessNewer.DataBindings.Clear();
            this.chkAttachExactMatch.DataBindings.Clear();
            this.chkAttachIgnoreCase.DataBindings.Clear();
            this.chkMessageSize.DataBindings.Clear();
            this.chkSetImportance.DataBindings.Clear();
            this.chkSetStatus.DataBindings.Clear();
            this.chkSetFlag.DataBindings.Clear();
            this.chkSetCategory.DataBindings.Clear();
            this.chkSetSubject.DataBindings.Clear();
            this.chkForward.DataBindings.Clear();
            this.chkReply.DataBindings.Clear();
            this.chkExport.DataBindings.Clear();
            this.chkDetach.DataBindings.Clear();
            this.chkPrint.DataBindings.Clear();
            this.chkRespond.DataBindings.Clear();
            this.chkExecuteRule.DataBindings.Clear();
            this.chkModifyCounters.DataBindings.Clear();
            this.chkCopyTo.DataBindings.Clear();
            this.chkMoveTo.DataBindings.Clear();
            this.chkDelete.DataBindings.Clear();
            this.chkSound.DataBindings.Clear();
            this.chkRunProgram.DataBindings.Clear();
            this.chkAlert.DataBindings.Clear();
            this.chkMon.DataBindings.Clear();
            this.chkTue.DataBindings.Clear();
            this.chkWed.DataBindings.Clear();
            this.chkThu.DataBindings.Clear();
            this.chkFri.DataBindings.Clear();
            this.chkSat.DataBindings.Clear();
            this.chkSun.DataBindings.Clear();
            this.chkExceptInAB.DataBindings.Clear();
            this.chkExceptIfInBlockedList.DataBindings.Clear();
            this.chkExceptIfInSafeList.DataBindings.Clear();
            this.chkExceptIfDomainInSafeList.DataBindings.Clear();
            this.chkExceptIfDomainInBlockedList.DataBindings.Clear();
            this.chkExceptFrom.DataBindings.Clear();
            this.chkExceptTo.DataBindings.Clear();
            this.chkExceptCc.DataBindings.Clear();
            this.chkExceptSubject.DataBindings.Clear();
            this.chkExceptMessage.DataBindings.Clear();
            this.chkExceptCategory.DataBindings.Clear();
            this.chkExceptHeader.DataBindings.Clear();
            this.chkExceptImportance.DataBindings.Clear();
            this.chkExceptFlagStatus.DataBindings.Clear();
            this.chkExceptIfStatus.DataBindings.Clear();
            this.chkSendMsg.DataBindings.Clear();
            this.chkStopProcessing.DataBindings.Clear();
            this.chkDupSenderName.DataBindings.Clear();
            this.chkDupSentTime.DataBindings.Clear();
            this.chkDupReceiveTime.DataBindings.Clear();
            this.chkDupSubject.DataBindings.Clear();
            this.chkDupBody.DataBindings.Clear();
            this.chkDupRecipients.DataBindings.Clear();
            this.chkDupMsgID.DataBindings.Clear();
            this.chkDupAttachments.DataBindings.Clear();
            this.chkFromDynamic.DataBindings.Clear();
            this.chkToDynamic.DataBindings.Clear();
            this.chkCcDynamic.DataBindings.Clear();
            this.chkOpenMessage.DataBindings.Clear();
            this.chkCreateNoteEnable.DataBindings.Clear();

            // Clear the dropdown data bindings
            this.cmbDayOfWeek.DataBindings.Clear();
            this.cmbRunHour.DataBindings.Clear();
            this.cmbRunMinute.DataBindings.Clear();
            this.cmbRunMeridian.DataBindings.Clear();
            this.cmbAccount.DataBindings.Clear();
            this.cmbExtractText.DataBindings.Clear();

            // Counter related bindings
            this.txtCntr1Value.DataBindings.Clear();
            this.txtCntr2Value.DataBindings.Clear();
            this.txtCntr3Value.DataBindings.Clear();
            this.txtCntr4Value.DataBindings.Clear();
            this.txtCntr5Value.DataBindings.Clear();
            this.btnSaveAsFavorite.DataBindings.Clear();

            // The remaining controls cover the printer choice, run-time limits, task and SMS
            // options, text extraction, confirmation prompts, junk filtering and message tracking,
            // including the junk sensitivity slider.
            this.cmbTargetPrinter.DataBindings.Clear();
            this.chkOnlyRunTimes.DataBindings.Clear();

            this.chkCreateTask.DataBindings.Clear();
            this.txtSMSNumber.DataBindings.Clear();
            this.chkSendSMS.DataBindings.Clear();

            this.chkExtractText.DataBindings.Clear();
            this.chkRespond.DataBindings.Clear();

            this.chkConfirmPrompt.DataBindings.Clear();
            this.chkEnableJunkFiltering.DataBindings.Clear();

            this.chkAutoDeleteTracking.DataBindings.Clear();
            this.chkAutoBcc.DataBindings.Clear();
            this.chkTrackingStatus.DataBindings.Clear();
            this.txtConfirmPrompt.DataBindings.Clear();
            this.txtTrackedMessage.DataBindings.Clear();
            this.txtTrackingSentOn.DataBindings.Clear();
            this.sldrJunkSensitivity.DataBindings.Clear();
        }

        // Read values from the form and update the rule record
        private bool updateRule()
        {
            // Any exception in the block below is shown and logged, and the method returns
            // false, as the validation and warning paths also do.
            try
            {
                // Each combo box value goes through GetSelectedValue, so a combo with nothing
                // selected stores 0 here instead of failing.
                _condition.FromType = GetSelectedValue(cmbFrom);
                _condition.ToType = GetSelectedValue(cmbTo);
                _condition.CcType = GetSelectedValue(cmbCc);
                _condition.CategoryClause = GetSelectedValue(cmbCategoryClause);
                _condition.SubjectClause = GetSelectedValue(cmbSubjectClause);
                _condition.MessageClause = GetSelectedValue(cmbMessageClause);
                _condition.HeaderClause = GetSelectedValue(cmbHeaderClause);
                _condition.Importance = GetSelectedValue(cmbImportance);
                _condition.Status = GetSelectedValue(cmbStatus);
                _condition.FlagStatus = GetSelectedValue(cmbFlagStatus);
                _condition.LastVerb = GetSelectedValue(cmbOnlyItems);
                _condition.MsgAgeID = GetSelectedValue(cmbMessageTime);
                _condition.MsgAgeNewerID = GetSelectedValue(cmbNewerThan);
                _condition.AttachmentStatus = GetSelectedValue(cmbAttachments);

                _action.StatusAction = GetSelectedValue(cmbSetStatus);
                _action.FlagStatusAction = GetSelectedValue(cmbSetFlagStatus);
                // SetFlagTo stores the display text of the selected flag entry, not its value.
                // Unlike the value reads, GetSelectedText needs an item to be selected in
                // cmbSetFlagStatus.
                _action.SetFlagTo = GetSelectedText(cmbSetFlagStatus);
                _action.ImportanceAction = GetSelectedValue(cmbSetImportance);
                _action.ModifyCategoryType = GetSelectedValue(cmbSetCategory);
                _action.ReplyAction = GetSelectedValue(cmbReplyTo);
                _action.ExportType = GetSelectedValue(cmbExportTo);
                _action.AttachmentAction = GetSelectedValue(cmbDetachTo);
                _action.RespondAction = GetSelectedValue(cmbRespondType);
                _action.ExtractTextID = GetSelectedValue(cmbExtractText);

                // The date and time pickers are stored as strings from DateTime.ToString(), which
                // uses the current culture's format.
                _rule.RuleTimeFrom = dtpFromHour.Value.ToString();
                _rule.RuleTimeTo = dtpToHour.Value.ToString();
                _condition.FromDate = dtpFromDate.Value.ToString();
                _condition.ToDate = dtpToDate.Value.ToString();
                _action.DeleteType = GetSelectedValue(cmbDeleteType);

                // The three folder paths are rebuilt from the stored entry and store IDs on every
                // save. SourceFolderPath therefore takes the add-in's path even when ExtractFields
                // set only the folder name.
                _condition.SourceFolderPath = _addin.GetFolderPath(_condition.SrcEntryID, _condition.SrcStoreID);
                _action.MoveFolderPath = _addin.GetFolderPath(_action.EntryIDMove, _action.StoreIDMove);
                _action.CopyFolderPath = _addin.GetFolderPath(_action.EntryIDCopy, _action.StoreIDCopy);

                // The export folder comes from the dialog field _exportfolder, which
                // actionsVerified also checks.
                _action.ExportFolder = _exportfolder;
                // The value is 0 when the "all message types" radio button is checked and 1
                // otherwise. The chosen type ids are stored separately in MessageTypeIds below.
                _condition.MessageTypes = (rbAllMsgTypes.Checked) ? 0 : 1;

                //Exceptions
                _condition.ExceptIfImportance = GetSelectedValue(cmbExceptImportance);
                _condition.ExceptIfFlagStatus = GetSelectedValue(cmbExceptFlagStatus);
                // The run-once month and day and the run-every interval are read from their combos
                // in the same way, so an unselected combo gives 0.
                _rule.RunOnceMonth = GetSelectedValue(cmbMonthOfYear);
                _rule.RunOnceDays = GetSelectedValue(cmbDayOfWeek);

                _condition.ExceptSubjectClause = GetSelectedValue(cmbExceptSubjectClause);
                _condition.ExceptMessageClause = GetSelectedValue(cmbExceptMessageClause);
                _condition.ExceptHeaderClause = GetSelectedValue(cmbExceptHeaderClause);

                _rule.RunEveryTime = GetSelectedValue(cmbRunEvery);

                _action.ExecuteRuleID = GetSelectedValue(cmbExecuteRule);

                // The Modified stamp is local time written as a culture-formatted string, and it
                // is set before any check below can still cancel the save.
                _rule.Modified = DateTime.Now.ToString();

                // Each exception pair is fed by one checkbox and one link whose wording picks the
                // sense. A changed link caption silently selects the "not" flag. While checked,
                // one flag of the pair is set and the other is cleared.
                if (chkExceptInAB.Checked == false)
                {
                    _condition.ExceptIfInAddressbook = false;
                    _condition.ExceptIfNotInAddressbook = false;
                }
                else
                {
                    // The comparison is exact and case-sensitive, so any other caption selects the
                    // "not in addressbook" flag.
                    if (lnkAddressbook.Text == "Except if the message sender is in my Addressbook")
                    {
                        _condition.ExceptIfInAddressbook = true;
                        _condition.ExceptIfNotInAddressbook = false;
                    }
                    else
                    {
                        _condition.ExceptIfNotInAddressbook = true;
                        _condition.ExceptIfInAddressbook = false;
                    }
                }

                // The safe and blocked sender checks follow the same pattern as the addressbook
                // check: an unchecked box clears both flags, and the link caption picks which flag
                // is set.
                if (chkExceptIfInSafeList.Checked == false)
                {
                    _condition.ExceptIfInSafeSenders = false;
                    _condition.ExceptIfNotInSafeSenders = false;
                }
                else
                {
                    if (lnkSafeSender1.Text == "Except if the message sender is in my Safe Senders list")
                    {
                        _condition.ExceptIfInSafeSenders = true;
                        _condition.ExceptIfNotInSafeSenders = false;
                    }
                    else
                    {
                        _condition.ExceptIfNotInSafeSenders = true;
                        _condition.ExceptIfInSafeSenders = false;
                    }
                }

                if (chkExceptIfInBlockedList.Checked == false)
                {
                    _condition.ExceptIfInBlockedSenders = false;
                    _condition.ExceptIfNotInBlockedSenders = false;
                }
                else
                {
                    if (lnkBlockedSender1.Text == "Except if the message sender is in my Blocked Senders list")
                    {
                        _condition.ExceptIfInBlockedSenders = true;
                        _condition.ExceptIfNotInBlockedSenders = false;
                    }
                    else
                    {
                        _condition.ExceptIfNotInBlockedSenders = true;
                        _condition.ExceptIfInBlockedSenders = false;
                    }
                }

                // These two checks test the sender's domain rather than the sender's address, and
                // use the second safe-sender and blocked-sender links.
                if (chkExceptIfDomainInSafeList.Checked == false)
                {
                    _condition.ExceptIfDomainInSafeSenders = false;
                    _condition.ExceptIfDomainNotInSafeSenders = false;
                }
                else
                {
                    if (lnkSafeSender2.Text == "Except if the message sender's domain is in my Safe Senders list")
                    {
                        _condition.ExceptIfDomainInSafeSenders = true;
                        _condition.ExceptIfDomainNotInSafeSenders = false;
                    }
                    else
                    {
                        _condition.ExceptIfDomainNotInSafeSenders = true;
                        _condition.ExceptIfDomainInSafeSenders = false;
                    }
                }

                if (chkExceptIfDomainInBlockedList.Checked == false)
                {
                    _condition.ExceptIfDomainInBlockedSenders = false;
                    _condition.ExceptIfDomainNotInBlockedSenders = false;
                }
                else
                {
                    if (lnkBlockedSender2.Text == "Except if the message sender's domain is in my Blocked Senders list")
                    {
                        _condition.ExceptIfDomainInBlockedSenders = true;
                        _condition.ExceptIfDomainNotInBlockedSenders = false;
                    }
                    else
                    {
                        _condition.ExceptIfDomainNotInBlockedSenders = true;
                        _condition.ExceptIfDomainInBlockedSenders = false;
                    }
                }

                // HasExceptions depends only on the enable flags named here and on ExceptIfStatus.
                // The address-book and sender-list flags set above do not affect it.
                if (_condition.ExceptIfCategoryEnable || _condition.ExceptIfCcEnable || _condition.ExceptIfFlagStatusEnable ||
                    _condition.ExceptIfFromEnable  || _condition.ExceptIfHeaderEnable || _condition.ExceptIfImportanceEnable ||
                    _condition.ExceptIfMessageEnable || _condition.ExceptIfSubjectEnable || _condition.ExceptIfToEnable || _condition.ExceptIfStatus)
                {
                    _rule.HasExceptions = true;
                }
                else
                    _rule.HasExceptions = false;

                //build the comma-delimited string from the Limit checkedListBox
                string idlist = "";
                // counter always equals i + 1, so a comma follows every id except the last. For
                // example, checked items with values 2, 5 and 7 give "2,5,7", one item gives "5",
                // and no checked items give "".
                int counter = 0;
                for (int i = 0; i < lstMsgTypes.CheckedItems.Count; i++)
                {
                    counter++;
                    CBWrapper item = (CBWrapper)lstMsgTypes.CheckedItems[i];
                    idlist += item.val.ToString();
                    if (counter < lstMsgTypes.CheckedItems.Count)
                    {
                        idlist += ",";
                    }
                }
                _condition.MessageTypeIds = idlist;

                // Determine if rule is set to do anything: Scan Rules
                if ((_rule.RuleType == 5) || (_rule.RuleType == 6) || (_rule.RuleType == 7) || (_rule.RuleType == 9))
                {
                    // The record fields above are already assigned, so returning false here leaves
                    // the changed values in memory but skips SaveChanges. The folder check applies
                    // only when the rule has no dynamic source folder.
                    if ((_condition.SourceFolderPath.Length == 0) && (_rule.DynamicSourceFolder != true))
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("Please select a Source Folder to scan before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The dialog switches to the Basics tab so the user lands on the place
                        // where the source folder is chosen.
                        tabControl1.SelectedTab = tabBasics;
                        return false;
                    }
                }

                // Ask user to confirm the rule by clicking the OK button
                // Don't show if option is disabled
                if (_rule.RecurseSubFolders == true)
                {
                    // Each warning prompt works the same way. A Warning looked up by key can be
                    // switched off for good; when it is off, no dialog appears and the save goes
                    // on. DisableWarning is recorded before Cancelled is checked, so a user can
                    // switch the warning off and still cancel this save.
                    Warning w = new Warning("WarnRecurseRule");
                    DlgCustomPrompt question = new DlgCustomPrompt();
                    if (w.IsDisabled() == false)
                    {
                        question.Topic = "Rule Configuration warning";
                        question.Message = "Recursing subfolder may cause the rule execution time to be extremely long!" + "\r\n" + "\r\n" + "OK to Proceed?";
                        question.ShowDialog();

                        if (question.DisableWarning == true)
                        {
                            w.Disable();
                        }

                        if (question.Cancelled == true)
                        {
                            return false;
                        }
                    }
                }

                // The two paths below ask different questions. If only newer messages are
                // processed and no run has been recorded yet, the user is asked whether to start
                // from now. Otherwise the user is asked to confirm a rule that acts on every
                // message.
                if (emptyRule() == true)
                {
                    // A Yes answer sets LastExecutionTime to now, so the first run starts from the
                    // current time. No keeps the empty time. Cancel stops the save.
                    if ((_rule.ProcessNewerOnly) && (_stats.LastExecutionTime.Length <= 0))
                    {
                        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show("This rule as configured will initially act on every message in the source folder." + "\r\n" + "\r\n" + "Would you like to start with just messages newer than the current time?", "Auto-Mate: Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Cancel)
                            return false;
                        else if (result == DialogResult.Yes)
                            _stats.LastExecutionTime = DateTime.Now.ToString();
                    }
                    else if (!_rule.ProcessNewerOnly)
                    {
                        // Scope is empty - warn user and get confirmation
                        Warning w = new Warning("WarnEmptyRule");
                        // This prompt is reached only when ProcessNewerOnly is false. In that case
                        // there is no starting time to offer, so the user can only confirm or
                        // cancel.
                        DlgCustomPrompt question = new DlgCustomPrompt();
                        if (w.IsDisabled() == false)
                        {
                            question.Topic = "Rule Configuration warning";
                            question.Message = "This rule as configured will act on every message in the source folder." + "\r\n" + "\r\n" + "OK to Proceed?";
                            question.ShowDialog();

                            if (question.DisableWarning == true)
                            {
                                w.Disable();
                            }

                            if (question.Cancelled == true)
                            {
                                return false;
                            }
                        }
                    }
                }

                // This prompt appears only for the delete types that deleteRule selects.
                if (deleteRule())
                {
                    Warning w = new Warning("WarnDeleteRule");
                    DlgCustomPrompt question = new DlgCustomPrompt();
                    if (w.IsDisabled() == false)
                    {
                        question.Topic = "Rule Configuration warning";
                        question.Message = "This rule will permanently delete messages. There is no undelete. Please make sure you test this rule for proper operation before making it active." + "\r\n" + "\r\n" + "OK to Proceed?";
                        question.ShowDialog();

                        if (question.DisableWarning == true)
                        {
                            w.Disable();
                        }

                        if (question.Cancelled == true)
                        {
                            return false;
                        }
                    }
                }

                // The duplication warning is skipped when only newer messages are processed,
                // because each message is then looked at once after the last execution time.
                if ((duplicatingRule()) && (!_rule.ProcessNewerOnly))
                {
                    Warning w = new Warning("WarnDuplicatingRule");
                    DlgCustomPrompt question = new DlgCustomPrompt();
                    if (w.IsDisabled() == false)
                    {
                        question.Topic = "Rule Configuration warning";
                        question.Message = "This rule as configured may result duplicating actions since the messages are not moved from the source folder. See the Help file for suggestions to prevent this from happening." + "\r\n" + "\r\n" + "OK to Proceed?";
                        question.ShowDialog();

                        if (question.DisableWarning == true)
                        {
                            w.Disable();
                        }

                        if (question.Cancelled == true)
                        {
                            return false;
                        }
                    }
                }

                // The folder-events refresh flag is set only after every validation and prompt
                // above has passed.
                _foldereventsrefresh = true;

                // The counter operators are read here, after the checks, and the counter row is
                // tied to the rule through RuleID before the save.
                _rulecounters.Cntr1Operator = GetSelectedValue(cmbCntr1Operator);
                _rulecounters.Cntr2Operator = GetSelectedValue(cmbCntr2Operator);
                _rulecounters.Cntr3Operator = GetSelectedValue(cmbCntr3Operator);
                _rulecounters.Cntr4Operator = GetSelectedValue(cmbCntr4Operator);
                _rulecounters.Cntr5Operator = GetSelectedValue(cmbCntr5Operator);
                _rulecounters.RuleID = _rule.RuleID;

                // SaveChanges writes every change the context is tracking, including the rule,
                // condition, action, stats and counter edits made above, in one call.
                _context.SaveChanges();

                // Rule types 3 and 4 show "N/A" for quick run. Every other type shows "Yes" or
                // "No", taken from the QuickRun flag.
                if ((_rule.RuleType == 3) || (_rule.RuleType == 4))
                    _quickrunstatus = "N/A";
                else
                {
                    if (_rule.QuickRun == true)
                        _quickrunstatus = "Yes";
                    else
                        _quickrunstatus = "No";
                }

                // The add-in's status is refreshed only after a successful save.
                _addin.updateRFStatus();
            }
            catch (System.Exception ex)
            {
                // The message starts with the current method's name, for example "updateRule: "
                // followed by the exception text, and the same message is shown to the user and
                // written to the log.
                string msg = System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + ex.Message;
                DevComponents.DotNetBar.MessageBoxEx.Show(msg, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _addin.Logger.Error(msg);
                // The stack trace is logged separately at Fatal level, while the message itself is
                // logged at Error level.
                _addin.Logger.Fatal(ex.StackTrace);
                return false;
            }
            return true;
        }

        //is the scope empty?
        private bool emptyRule()
        {
            if ((_rule.RuleType == 8) || (_rule.RuleType == 7) || (_rule.RuleType == 9)) //Mail On Demand or Daily Tasks don't need any criteria for From/To/Cc, etc
                return false;

            // Six text criteria are added together by length, and any non-zero total means the
            // rule has a filter. For example, a FromAddress of "a@b" with the other five empty
            // gives i = 3, so the method returns false. Each of these strings must be non-null.
            int i = _condition.FromAddress.Length +
                _condition.ToAddress.Length +
                _condition.CcAddress.Length +
                _condition.Message.Length +
                _condition.Category.Length +
                _condition.Header.Length;

            if (_condition.SubjectClause < 3) //if not "don't filter by subject" then check the Subject field
            {
                if (_condition.Subject.Length > 0)
                {
                    i += _condition.Subject.Length;
                }
            }

            if (i > 0)
                return false;

            // Subject clause 3 also counts as a criterion, so a rule with no text criteria but
            // this clause set is not treated as empty.
            if (_condition.SubjectClause == 3)
            {
                return false;
            }

            // Each remaining check returns false as soon as one setting differs from its
            // unfiltered value. Only when message size is off, Status ≥ 2, Importance ≥ 3,
            // FlagStatus and LastVerb are 0, and both age ids equal 13 does the rule count as
            // empty.
            if (_condition.MessageSizeEnable)
            {
                return false;
            }

            if (_condition.Status < 2)
            {
                return false;
            }

            if (_condition.Importance < 3)
            {
                return false;
            }

            if (_condition.FlagStatus > 0)
            {
                return false;
            }

            if (_condition.LastVerb > 0)
            {
                return false;
            }

            if (_condition.MsgAgeID != 13)
            {
                return false;
            }

            if (_condition.MsgAgeNewerID != 13)
            {
                return false;
            }

            return true; //still here? then this must be an empty rule.
        }

        /// <summary>
        /// Returns true when none of the move, category, flag-status or delete actions is enabled,
        /// so matching messages stay in the source folder unchanged. Rule types 7 and 8 always
        /// return false. updateRule shows its duplication warning on a true result.
        /// </summary>
        private bool duplicatingRule()
        {
            if ((_rule.RuleType == 8) || (_rule.RuleType == 7)) //Mail On Demand or Daily Tasks don't need any criteria for From/To/Cc, etc
                return false;

            //if no actions have been set
            if (!(_action.MoveAction || _action.ModifyCategoryEnable || _action.MoveAction || _action.FlagStatusActionEnable || _action.DeleteAction ||
                _action.ModifyCategoryEnable || _action.DeleteAction || _action.FlagStatusActionEnable))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the delete action is enabled and DeleteType is 0 or 2. Any other
        /// delete type does not trigger the permanent-delete warning in updateRule.
        /// </summary>
        private bool deleteRule()
        {
            if (_action.DeleteAction)
            {
                if (_action.DeleteType == 0 || _action.DeleteType == 2)
                {
                    return true;
                }
            }
            return false;
        }

        //is there an action attached to this rule?
        private bool actionsConfigured()
        {
            // Checks the action flags one at a time and returns true at the first enabled one, or
            // false if none is enabled. The order of the checks does not change the result.
            if (_action.PromptEnable)
            {
                return true;
            }

            if (_action.AutoBccEnable)
            {
                return true;
            }

            if (_action.StatusActionEnable)
            {
                return true;
            }

            if (_action.MoveAction)
            {
                return true;
            }

            if (_action.CopyAction)
            {
                return true;
            }

            if (_action.OpenMessageAction)
            {
                return true;
            }

            if (_action.CreateNoteEnable)
            {
                return true;
            }

            if (_action.DeleteAction)
            {
                return true;
            }

            if (_action.ImportanceActionEnable)
            {
                return true;
            }

            if (_action.FlagStatusActionEnable)
            {
                return true;
            }

            if (_action.ModifyCategoryEnable)
            {
                return true;
            }

            if (_action.ModifySubjectEnable)
            {
                return true;
            }

            if (_action.AlertAction)
            {
                return true;
            }

            if (_action.ForwardEnable)
            {
                return true;
            }

            if (_action.SendMessageEnable)
            {
                return true;
            }

            if (_action.ReplyActionEnable)
            {
                return true;
            }

            if (_action.ExportActionEnable)
            {
                return true;
            }

            if (_action.AttachmentActionEnable)
            {
                return true;
            }

            if (_action.RespondActionEnable)
            {
                return true;
            }

            if (_action.PrintAction)
            {
                return true;
            }

            if (_action.SoundAction)
            {
                return true;
            }

            if (_action.RunProgramEnable)
            {
                return true;
            }

            if (_action.ModifyCountersEnable)
            {
                return true;
            }

            if (_action.CreateTaskEnable)
            {
                return true;
            }

            if (_action.ExecuteRuleEnable)
            {
                return true;
            }

            if (_action.SMSActionEnable)
            {
                return true;
            }

            return false;
        }

        // Is the action complete?
        // Actions cannot be run without a folder or address that is missing
        // Return a string of missing components
        private string actionsVerified()
        {
            // Adds one line for each enabled action that lacks the folder, address, template or
            // file it needs. Each line starts with "-" and ends with CRLF, and an empty string
            // means every enabled action is complete. For example, a move with no folder plus a
            // sound with no file gives two lines.
            string msg = string.Empty;

            // Rule type 10 skips the move-folder check, and it skips the export-folder check below
            // as well.
            if (_action.MoveAction && (_rule.RuleType != 10))
            {
                if (_action.EntryIDMove.Length == 0)
                {
                    msg += "-Move Folder not selected" + "\r\n";
                }
            }

            if (_action.CopyAction)
            {
                if (_action.EntryIDCopy.Length == 0)
                {
                    msg += "-Copy Folder not selected" + "\r\n";
                }
            }

            if (_action.ModifyCategoryEnable)
            {
                // The replace mode is read straight from the combo rather than from
                // ModifyCategoryType, and updateRule fills ModifyCategoryType from the same combo.
                if (GetSelectedValue(cmbSetCategory) == 1 && _action.ModifyCategory.Length == 0)  // if replace, then category is required
                {
                    msg += "-Category not chosen" + "\r\n";
                }
            }

            if (_action.ModifySubjectEnable)
            {
                if (_action.ModifySubject.Length == 0)
                {
                    msg += "-Subject phrase not chosen" + "\r\n";
                }
            }

            if (_action.ForwardEnable)
            {
                if (_action.ForwardAddress.Length == 0)
                {
                    msg += "-Forward address not chosen" + "\r\n";
                }
            }

            if (_action.ReplyActionEnable)
            {
                // A template id of 0 means that no reply or compose template has been chosen.
                if (_action.ReplyTemplateID == 0)
                {
                    msg += "-Reply Template not chosen" + "\r\n";
                }
            }

            if (_action.SendMessageEnable)
            {
                if (_action.ComposeTemplateID == 0)
                {
                    msg += "-Send Message Compose Template not chosen" + "\r\n";
                }
            }

            if (_action.ExportActionEnable && (_rule.RuleType != 10))
            {
                // This check reads the dialog's _exportfolder field, which updateRule copies into
                // ExportFolder.
                if (_exportfolder.Length == 0)
                {
                    msg += "-Export folder not chosen" + "\r\n";
                }
            }

            if (_action.AttachmentActionEnable)
            {
                // An attachment folder is needed only when the detach combo's value is 1. Other
                // detach targets pass without one.
                if (GetSelectedValue(cmbDetachTo) == 1 && _action.AttachmentFolder.Length == 0)
                {
                    msg += "-Attachment folder not chosen" + "\r\n";
                }
            }

            if (_action.SoundAction)
            {
                if (_action.SoundFile.Length == 0)
                {
                    msg += "-Sound file not chosen" + "\r\n";
                }
            }

            return msg;
        }

        // Are the exceptions complete?
        // Exceptions cannot be made without an address that is missing
        // Return a string of missing components
        private string exceptionsVerified()
        {
            // Uses the same output format as actionsVerified. Only the From, To, Cc, Subject,
            // Message and Header exceptions are checked for missing text; the importance,
            // flag-status and category exceptions are not checked.
            string msg = string.Empty;

            if (_condition.ExceptIfFromEnable)
            {
                if (_condition.ExceptIfFrom.Length == 0)
                {
                    msg += "-Except If From address not chosen" + "\r\n";
                }
            }

            if (_condition.ExceptIfToEnable)
            {
                if (_condition.ExceptIfTo.Length == 0)
                {
                    msg += "-Except If To address not chosen" + "\r\n";
                }
            }

            if (_condition.ExceptIfCcEnable)
            {
                if (_condition.ExceptIfCc.Length == 0)
                {
                    msg += "-Except If Cc address not chosen" + "\r\n";
                }
            }

            if (_condition.ExceptIfSubjectEnable)
            {
                if (_condition.ExceptIfSubject.Length == 0)
                {
                    msg += "-Except If Subject text not chosen" + "\r\n";
                }
            }

            if (_condition.ExceptIfMessageEnable)
            {
                if (_condition.ExceptIfMessage.Length == 0)
                {
                    msg += "-Except If Message text not chosen" + "\r\n";
                }
            }

            if (_condition.ExceptIfHeaderEnable)
            {
                if (_condition.ExceptIfHeader.Length == 0)
                {
                    msg += "-Except If Header text not chosen" + "\r\n";
                }
            }

            return msg;
        }

        //remove any  >1 semicolon, remove any trailing semicolon
        private string adjustAddress(string input)
        {
            // Trims whitespace, then replaces each pair of semicolons with one in a single
            // left-to-right pass, then strips semicolons from the end. For example, " a;;b; "
            // becomes "a;b". A run of three semicolons becomes two, and leading semicolons are
            // kept.
            char[] TrimChars = { ';' };
            return input.Trim().Replace(";;", ";").TrimEnd(TrimChars);
        }

        //select the item in the dropdown list
        private void SelectDropdownItem(ComboBox cb, int val)
        {
            // Searches the items in order and selects the first one whose val matches. When
            // nothing matches, index 0 is selected. An empty combo returns early, because setting
            // SelectedIndex to 0 with no items would throw. Every item must be a CBWrapper, or the
            // foreach cast fails.
            int i = 0;
            bool found = false;

            if (cb.Items.Count == 0) { return; }

            foreach (CBWrapper cbw in cb.Items)
            {
                if (cbw.val == val)
                {
                    cb.SelectedIndex = i;
                    found = true;
                    break;
                }
                i++;
            }

            if (found == false)
                cb.SelectedIndex = 0;
        }

        private void SelectDropdownText(ComboBox cb, string val)
        {
            // Works like SelectDropdownItem but matches txt with exact, case-sensitive string
            // equality. It has no empty-list guard, so it needs a combo that holds at least one
            // item.
            int i = 0;
            bool found = false;

            foreach (CBWrapper cbw in cb.Items)
            {
                if (cbw.txt == val)
                {
                    cb.SelectedIndex = i;
                    found = true;
                    break;
                }
                i++;
            }

            if (found == false)
                cb.SelectedIndex = 0;
        }

        private void SelectCheckedListItem(CheckedListBox lb, int val)
        {
            // Checks the first item whose val matches and leaves all other items as they are. It
            // never unchecks anything, and a value with no match changes nothing, so several calls
            // build up checked items.
            for (int i = 0; i < lb.Items.Count; i++)
            {
                CBWrapper item = (CBWrapper)lb.Items[i];
                if (item.val == val)
                {
                    lb.SetItemChecked(i, true);
                    return;
                }
            }
        }

        // Given a ComboBox, return the val associated with the item selected
        private int GetSelectedValue(ComboBox cb)
        {
            // A combo with no selection gives 0, so a returned 0 can mean either no selection or a
            // real item whose val is 0.
            int ID = 0;
            if (cb.SelectedItem != null)
            {
                ID = ((CBWrapper)cb.SelectedItem).val;
            }
            return ID;
        }

        private string GetSelectedText(ComboBox cb)
        {
            // The selected item is cast directly, so this needs an item to be selected.
            return ((CBWrapper)cb.SelectedItem).txt;
        }

        private void FavoritesExtract()
        {
            // Each of the From, To and Cc lists whose dynamic flag is set is cleared and refilled
            // from the current Outlook selection. Lists whose flag is off keep their entries, and
            // the Bcc list is not touched here.
            if (_condition.FromAddressDynamic == true)
            {
                lstFrom.Items.Clear();
                ExtractAddresses(lstFrom);
            }

            if (_condition.ToAddressDynamic == true)
            {
                lstTo.Items.Clear();
                ExtractAddresses(lstTo);
            }

            if (_condition.CcAddressDynamic == true)
            {
                lstCc.Items.Clear();
                ExtractAddresses(lstCc);
            }
        }

        private void ExtractAddresses(System.Windows.Forms.ListView lst)
        {
            // Chooses which field to extract from the list's Name, so a ListView with any other
            // name collects nothing. Duplicate checks use FindItemWithText, which matches by
            // prefix, so a new value that begins an existing entry's text is skipped.
            ListViewItem lvi = null;

            Explorer olApp = null;
            try
            {
                // When there is no active explorer, or obtaining one throws, the method returns
                // without changing any list.
                olApp = _addin.OutlookApp.ActiveExplorer();
                if(olApp == null)
                { 
                    return; 
                }
            }
            catch (System.Exception)
            { 
                return; 
            }
            
            // Only mail, post, sharing and meeting items are read, and other selected item types
            // are skipped.
            if (olApp.Selection != null && olApp.Selection.Count > 0)
            {
                foreach (object item in olApp.Selection)
                {
                    if ((item is MailItem) || (item is PostItem) || (item is SharingItem) || (item is MeetingItem))
                    {
                        OutlookItem olItem = new OutlookItem(item);
                        string val = string.Empty;

                        if (lst.Name == "lstFrom")
                        {
                            // The sent-on-behalf address is preferred, and finding one also sets
                            // the SentOnBehalf condition. Only when it is empty does the plain
                            // From address get used.
                            val = olItem.OnBehalfOfFromAddress(_addin.ActiveRDOSession);
                            if (val.Length > 0)
                            {
                                lvi = lstFrom.FindItemWithText(val);
                                if (lvi == null)
                                {
                                    lvi = new ListViewItem(val, 0);
                                    lst.Items.Add(lvi);
                                }
                                _condition.SentOnBehalf = true;
                            }
                            else
                            {
                                val = olItem.FromAddress;
                                if (val.Length > 0)
                                {
                                    lvi = lstFrom.FindItemWithText(val);
                                    if (lvi == null)
                                    {
                                        lvi = new ListViewItem(val, 0);
                                        lst.Items.Add(lvi);
                                    }
                                }
                            }
                        }
                        else if (lst.Name == "lstTo")
                        {
                            val = olItem.To;
                            if (val.Length > 0)
                            {
                                lvi = lstTo.FindItemWithText(val);
                                if (lvi == null)
                                {
                                    lvi = new ListViewItem(val, 0);
                                    lst.Items.Add(lvi);
                                }
                            }
                        }
                        else if (lst.Name == "lstCc")
                        {
                            val = olItem.Cc;
                            if (val.Length > 0)
                            {
                                lvi = lstCc.FindItemWithText(val);
                                if (lvi == null)
                                {
                                    lvi = new ListViewItem(val, 0);
                                    lst.Items.Add(lvi);
                                }
                            }
                        }
                        else if (lst.Name == "lstBcc")
                        {
                            val = olItem.Bcc;
                            if (val.Length > 0)
                            {
                                lvi = lstBcc.FindItemWithText(val);
                                if (lvi == null)
                                {
                                    lvi = new ListViewItem(val, 0);
                                    lst.Items.Add(lvi);
                                }
                            }
                        }

                        // Each wrapper is disposed once its single field has been read.
                        olItem.Dispose();
                    }
                }
            }

            if (olApp != null)
            {
                // The explorer obtained at the start is released after the selection has been
                // processed.
                Marshal.ReleaseComObject(olApp);
            }
        }

        private void ExtractFields()
        {
            // Without a rule record there is nothing to fill, so the method returns before
            // reaching Outlook.
            if (_rule == null) { return; }

            OutlookItem item = null;
            Explorer olApp = null;

            try
            {
                // This call uses the _olApp field, while ExtractAddresses goes through
                // _addin.OutlookApp.
                olApp = _olApp.ActiveExplorer();

                if (olApp == null)
                {
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            if(olApp.Selection != null && olApp.Selection.Count > 0)
            {
                // Outlook collections start at index 1, so only the first selected item supplies
                // the fields, even when several items are selected.
                item = new OutlookItem(olApp.Selection[1]);

                // A non-empty LastError from the wrapper stops the extraction before any record
                // field is changed.
                if (item.LastError.Length > 0) { return; }

                // The explorer is released here and the reference cleared, so the release at the
                // end of the method is skipped on this path.
                if (olApp != null)
                {
                    Marshal.ReleaseComObject(olApp);
                    olApp = null;
                }

                // The RuleAddName option chooses where the rule name comes from. Values outside
                // 0–3, or a null subject under case 0, leave the existing name unchanged.
                switch (_addin.Options.RuleAddName)
                {
                    case 0: //Subject
                        if (item.Subject != null)
                            _rule.RuleName = item.Subject;
                        break;
                    case 1: //From
                        _rule.RuleName = item.From;
                        break;
                    case 2: //To
                        _rule.RuleName = item.To;
                        break;
                    case 3: //None
                        _rule.RuleName = "";
                        break;
                }

                // Each RuleAdd option copies one field from the item into the condition. The
                // category option sets an empty category instead of copying one.
                if (_addin.Options.RuleAddFrom)
                {
                    _condition.FromAddress = item.FromAddress;
                }

                if (_addin.Options.RuleAddTo)
                {
                    _condition.ToAddress = item.To;
                }

                if (_addin.Options.RuleAddSubject)
                {
                    _condition.Subject = item.Subject;
                }

                if (_addin.Options.RuleAddCategory)
                {
                    _condition.Category = "";
                }

                if (_addin.Options.RuleAddImportance)
                {
                    // The item's importance is stored as its integer enum value.
                    _condition.Importance = (int)item.Importance;
                }

                // Status is always taken from the options, whatever the RuleAdd flags say.
                _condition.Status = _addin.Options.RuleSetStatus;

                // SourceFolderPath gets only the parent folder's name here, and updateRule later
                // replaces it with the path built from the same entry and store IDs.
                MAPIFolder parent = item.Parent;
                if (parent != null)
                {
                    _condition.SrcEntryID = parent.EntryID;
                    _condition.SrcStoreID = parent.StoreID;
                    _condition.SourceFolderPath = parent.Name;

                    Marshal.ReleaseComObject(parent);
                }

                // Both the entry ID and the store ID must match. The inbox gives type 0 and sent
                // items gives type 1; any other folder gives type 5, one of the scan types for
                // which updateRule requires a source folder.
                if (_condition.SrcEntryID == _inboxFolder.EntryID && _condition.SrcStoreID == _inboxFolder.StoreID)
                {
                    _rule.RuleType = 0;
                }
                else if (_condition.SrcEntryID == _sentitemsFolder.EntryID && _condition.SrcStoreID == _sentitemsFolder.StoreID)
                {
                    _rule.RuleType = 1;
                }
                else
                {
                    _rule.RuleType = 5;
                }

                // On this path the explorer has already been released and set to null, so the
                // release check at the end of the method does nothing.
                item.Dispose();          
            }

            if (olApp != null)
            {
                Marshal.ReleaseComObject(olApp);
            }
        }
    }
}
