/*
 * Adjusts the Rule Properties dialog to the rule type picked in cmbRuleType, showing or hiding
 * tabs and enabling or disabling the address filters, source folder, message-age filters, run-mode
 * radios and action checkboxes. configureRuleType first puts the controls into a common baseline
 * and stores the chosen type in _ruletype. A switch then applies one group of settings per type or
 * group of types. Besides the controls, it writes shared state: the source folder IDs on
 * _condition and the ProcessNewerOnly and RecurseSubFolders flags on _rule. The _initinprogress
 * flag decides whether a default run mode may be checked, and updateLastExecutionTime runs once
 * the case has been applied.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Net.Mime;
using System.Net.Mail;

namespace AutoMate
{
    //Rule Properties dialog
    public partial class DlgRuleProperties : OfficeForm
    {
        //Called whenever the value of a rule type drop-down changes
        private void configureRuleType()
        {
            // The selected value is read before the null check. With no _rule loaded, the method
            // returns before touching any control, so the dialog keeps whatever state it already
            // had.
            int nRuleType = GetSelectedValue(cmbRuleType);

            if (_rule == null)
                return;

            // This baseline runs on every call. All action checkboxes are re-enabled, so a type
            // that disabled them (reTypeIfNotPresent, reTypeActionsPerSchedule) does not leave
            // them greyed out once another type is applied. Each case below then only has to turn
            // off what it forbids. The track-conditions tab is hidden here, and only
            // reTypeTrackReply shows it again.
            tabTrackConditions.Visible = false;
            // Only reTypeTrackReply disables the rule-type drop-down. Re-enabling it on each call
            // means it stays locked only while that type is the one applied.
            cmbRuleType.Enabled = true;
            chkEntireConversation.Enabled = false;
            chkSetImportance.Enabled = true;
            chkSetStatus.Enabled = true;
            chkSetFlag.Enabled = true;
            chkSetCategory.Enabled = true;
            chkSetSubject.Enabled = true;
            chkForward.Enabled = true;
            chkReply.Enabled = true;
            chkExport.Enabled = true;
            chkDetach.Enabled = true;
            chkPrint.Enabled = true;
            chkCopyTo.Enabled = true;
            chkMoveTo.Enabled = true;
            chkDelete.Enabled = true;
            chkSound.Enabled = true;
            chkRespond.Enabled = true;
            chkExecuteRule.Enabled = true;
            chkRunProgram.Enabled = true;
            chkAlert.Enabled = true;
            pnlAdvancedTop.Enabled = true;
            // Bcc, confirm-prompt and auto-Bcc controls start disabled, and only the send-side
            // cases and reply/forward turn them back on. Receive, add, scan, schedule,
            // selected-message and track-reply rules leave them disabled.
            lstBcc.Enabled = false;
            pnlBcc.Enabled = false;
            lblBcc.Enabled = false;
            btnToSort.Enabled = true;
            btnCcSort.Enabled = true;
            chkExtractText.Enabled = true;
            chkCreateTask.Enabled = true;
            chkConfirmPrompt.Enabled = false;
            txtConfirmPrompt.Enabled = false;
            chkAutoBcc.Enabled = false;
            lstAutoBcc.Enabled = false;
            btnAutoBccAdd.Enabled = false;
            btnAutoBccAB.Enabled = false;
            btnAutoBccDelete.Enabled = false;

            // The drop-down value is cast straight to the enum. A number with no matching case
            // skips the switch, so tabs and address controls keep whatever the previous call set,
            // and only the baseline above and updateLastExecutionTime apply.
            _ruletype = (RuleSettings.RuleType)nRuleType;

            switch (_ruletype)
            {
                //send, receive or send/receive
                case RuleSettings.RuleType.reTypeOnSend:
                case RuleSettings.RuleType.reTypeOnReceive:
                case RuleSettings.RuleType.reTypeOnSendOrReceive:
                    // Send, receive and send/receive share this setup and differ only in the
                    // sub-branches keyed on _ruletype. The first test enables the confirm prompt
                    // and auto-Bcc for send and send/receive. The second test repeats those
                    // settings for send/receive alongside its own address changes, so
                    // reTypeOnReceive is the only one of the three left without them.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = true;
                    tabConditions.Visible = true;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = true;
                    tabActions.Visible = true;
                    tabExceptions.Visible = true;
                    tabScheduling.Visible = true;

                    if (_ruletype != RuleSettings.RuleType.reTypeOnReceive)
                    {
                        chkConfirmPrompt.Enabled = true;
                        txtConfirmPrompt.Enabled = true;
                        chkAutoBcc.Enabled = true;
                        lstAutoBcc.Enabled = true;
                        btnAutoBccAdd.Enabled = true;
                        btnAutoBccAB.Enabled = true;
                        btnAutoBccDelete.Enabled = true;
                    }
                    if (_ruletype == RuleSettings.RuleType.reTypeOnSendOrReceive)
                    {
                        chkConfirmPrompt.Enabled = true;
                        txtConfirmPrompt.Enabled = true;
                        chkAutoBcc.Enabled = true;
                        lstAutoBcc.Enabled = true;
                        btnAutoBccAdd.Enabled = true;
                        btnAutoBccAB.Enabled = true;
                        btnAutoBccDelete.Enabled = true;

                        // For send/receive, one From/To list stands for both directions. The
                        // separate To and Cc filters are disabled while Bcc is enabled. Their list
                        // items are not cleared, only greyed out.
                        lblFromTo.Text = "From/To:";

                        cmbTo.Enabled = false;
                        lstTo.Enabled = false;
                        lblTo.Enabled = false;
                        btnToAdd.Enabled = false;
                        btnToRemove.Enabled = false;
                        btnToAB.Enabled = false;
                        lstTo.Enabled = false;
                        btnToAdd.Enabled = false;
                        btnToAddDomain.Enabled = false;
                        btnToRemove.Enabled = false;
                        btnToAB.Enabled = false;
                        btnToAddPhrase.Enabled = false;
                        btnToSort.Enabled = false;

                        lstCc.Enabled = false;
                        pnlCc.Enabled = false;
                        lblCc.Enabled = false;
                        btnCcAdd.Enabled = false;
                        btnCcAddDomain.Enabled = false;
                        btnCcRemove.Enabled = false;
                        btnCcAB.Enabled = false;
                        btnCcAddPhrase.Enabled = false;
                        btnCcSort.Enabled = false;

                        lstBcc.Enabled = true;
                        pnlBcc.Enabled = true;
                        lblBcc.Enabled = true;
                    }
                    else
                    {
                        // The send and receive types reach this branch, so the From label and the
                        // To and Cc filters are restored. The other types may have disabled them
                        // earlier.
                        lblFromTo.Text = "From:";

                        lstTo.Enabled = true;
                        lblTo.Enabled = true;
                        cmbTo.Enabled = true;
                        btnToAdd.Enabled = true;
                        btnToRemove.Enabled = true;
                        btnToAB.Enabled = true;
                        lstTo.Enabled = true;
                        btnToAdd.Enabled = true;
                        btnToAddDomain.Enabled = true;
                        btnToRemove.Enabled = true;
                        btnToAB.Enabled = true;
                        btnToAddPhrase.Enabled = true;

                        lstCc.Enabled = true;
                        pnlCc.Enabled = true;
                        lblCc.Enabled = true;
                        btnCcAdd.Enabled = true;
                        btnCcAddDomain.Enabled = true;
                        btnCcRemove.Enabled = true;
                        btnCcAB.Enabled = true;
                        btnCcAddPhrase.Enabled = true;
                    }

                    // These event-triggered types turn dynamic source and entire-conversation off
                    // and uncheck them. The message-age filters below are disabled, and the time
                    // selection is reset.
                    chkDynamicSourceFolder.Enabled = false;
                    chkDynamicSourceFolder.Checked = false;
                    chkEntireConversation.Enabled = false;
                    chkEntireConversation.Checked = false;
                    cmbFrom.Enabled = true;
                    lblFromTo.Enabled = true;
                    lstFrom.Enabled = true;
                    btnFromAdd.Enabled = true;
                    btnFromAddDomain.Enabled = true;
                    btnFromAddPhrase.Enabled = true;
                    btnFromRemove.Enabled = true;
                    btnFromAB.Enabled = true;
                    chkSentOnBehalf.Enabled = true;

                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    SelectDropdownItem(cmbMessageTime, 13); //this is the none selection
                    cmbNewerThan.Enabled = false;

                    rbPropertyMatchAll.Enabled = true;
                    rbPropertyMatchAny.Enabled = true;

                    // The source folder is fixed by type. Receive uses the Inbox and send uses
                    // Sent Items; both are written into _condition and shown as a folder path
                    // obtained from _addin. Send also enables Bcc. Send/receive only shows a fixed
                    // label and leaves the source IDs on _condition as they were.
                    if (_ruletype == RuleSettings.RuleType.reTypeOnReceive)
                    {
                        _condition.SrcEntryID = _inboxFolder.EntryID;
                        _condition.SrcStoreID = _inboxFolder.StoreID;
                        txtSourceFolder.Text = _addin.GetFolderPath(_inboxFolder.EntryID, _inboxFolder.StoreID);
                    }
                    else if (_ruletype == RuleSettings.RuleType.reTypeOnSend)
                    {
                        _condition.SrcEntryID = _sentitemsFolder.EntryID;
                        _condition.SrcStoreID = _sentitemsFolder.StoreID;
                        txtSourceFolder.Text = _addin.GetFolderPath(_sentitemsFolder.EntryID, _sentitemsFolder.StoreID);
                        lstBcc.Enabled = true;
                        pnlBcc.Enabled = true;
                        lblBcc.Enabled = true;
                    }
                    else
                        txtSourceFolder.Text = "Inbox/Sent Items";

                    // The source folder is shown but cannot be edited or browsed, because the
                    // branch above has already set it.
                    txtSourceFolder.Enabled = false;
                    lblSrcFolder.Enabled = false;
                    txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";

                    btnSourceFolder.Enabled = false;

                    chkQuickRunEnable.Enabled = true;

                    //they need to enable some type of schedule
                    //so if they are now seeing this, make
                    //immediate execution checked by default
                    if(_addin.Options.ManualRules)
                    {
                        // With the ManualRules option on, every run radio is disabled, and Manual
                        // is selected outside initialization. Otherwise these event types offer
                        // only Always and Manual, with interval and daily runs disabled. While
                        // _initinprogress is set, the checked radio is left untouched, so the
                        // selection already shown is kept.
                        rbRunAlways.Enabled = false;
                        rbRunOnceDaily.Enabled = false;
                        rbRunEvery.Enabled = false;
                        rbRunManually.Enabled = false;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }
                    else
                    {
                        rbRunAlways.Enabled = true;
                        rbRunEvery.Enabled = false;
                        rbRunOnceDaily.Enabled = false;
                        rbRunManually.Enabled = true;

                        if(!_initinprogress)
                            rbRunAlways.Checked = true;
                    }

                    chkProcessNewer.Enabled = true;

                    chkRecurseSubfolders.Enabled = false;
                    chkRecurseSubfolders.Checked = false;
                    chkOpenMessage.Enabled = true;
                    // Recursion is cleared on _rule itself as well as on the checkbox, so the rule
                    // object matches the disabled, unchecked box for these types.
                    _rule.RecurseSubFolders = false;
                    break;

                case RuleSettings.RuleType.reTypeOnReply:
                case RuleSettings.RuleType.reTypeOnForward:
                    // Reply and forward share this setup. The source folder shows placeholder text
                    // instead of a path and cannot be chosen.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = true;
                    tabConditions.Visible = true;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = true;
                    tabActions.Visible = true;
                    tabExceptions.Visible = true;
                    tabScheduling.Visible = true;

                    lblFromTo.Text = "From:";

                    // Reply filters on From and forward filters on To. The list that is not used
                    // is disabled and also emptied, so any addresses entered in it are removed
                    // from the list rather than just hidden.
                    if (_ruletype == RuleSettings.RuleType.reTypeOnReply)
                    {
                        lblFromTo.Enabled = true;
                        lstFrom.Enabled = true;
                        btnFromAdd.Enabled = true;
                        btnFromAddDomain.Enabled = true;
                        btnFromAddPhrase.Enabled = true;
                        btnFromRemove.Enabled = true;
                        btnFromAB.Enabled = true;
                        chkSentOnBehalf.Enabled = true;

                        lstTo.Enabled = false;
                        cmbTo.Enabled = false;
                        lstTo.Items.Clear();
                        lblTo.Enabled = false;
                        btnToAdd.Enabled = false;
                        btnToAddDomain.Enabled = false;
                        btnToAddPhrase.Enabled = false;
                        btnToRemove.Enabled = false;
                        btnToAB.Enabled = false;
                        btnToSort.Enabled = false;
                    }
                    else
                    {
                        lblFromTo.Enabled = false;
                        lstFrom.Enabled = false;
                        cmbFrom.Enabled = false;
                        lstFrom.Items.Clear();
                        btnFromAdd.Enabled = false;
                        btnFromAddDomain.Enabled = false;
                        btnFromAddPhrase.Enabled = false;
                        btnFromRemove.Enabled = false;
                        btnFromAB.Enabled = false;
                        chkSentOnBehalf.Enabled = false;

                        lstTo.Enabled = true;
                        lblTo.Enabled = true;
                        cmbTo.Enabled = true;
                        btnToAdd.Enabled = true;
                        btnToAddDomain.Enabled = true;
                        btnToAddPhrase.Enabled = true;
                        btnToRemove.Enabled = true;
                        btnToAB.Enabled = true;
                    }

                    chkConfirmPrompt.Enabled = true;
                    txtConfirmPrompt.Enabled = true;
                    chkAutoBcc.Enabled = true;
                    lstAutoBcc.Enabled = true;
                    btnAutoBccAdd.Enabled = true;
                    btnAutoBccAB.Enabled = true;
                    btnAutoBccDelete.Enabled = true;

                    chkDynamicSourceFolder.Enabled = false;
                    chkDynamicSourceFolder.Checked = false;
                    chkEntireConversation.Enabled = true;
                    chkEntireConversation.Checked = false;
                
                    // The Bcc list and label are enabled while the Bcc panel stays disabled. Cc is
                    // turned off entirely for both types.
                    lstBcc.Enabled = true;
                    pnlBcc.Enabled = false;
                    lblBcc.Enabled = true;

                    lstCc.Enabled = false;
                    pnlCc.Enabled = false;
                    lblCc.Enabled = false;
                    btnCcAdd.Enabled = false;
                    btnCcAddDomain.Enabled = false;
                    btnCcAddPhrase.Enabled = false;
                    btnCcRemove.Enabled = false;
                    btnCcAB.Enabled = false;
                    btnCcSort.Enabled = false;

                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    SelectDropdownItem(cmbMessageTime, 13); //this is the none selection
                    cmbNewerThan.Enabled = false;

                    txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";
                    txtSourceFolder.Text = "[varies based on message]";
                    txtSourceFolder.Enabled = false;
                    lblSrcFolder.Enabled = false;
                    btnSourceFolder.Enabled = false;
                    chkQuickRunEnable.Enabled = false;

                    rbPropertyMatchAll.Enabled = true;
                    rbPropertyMatchAny.Enabled = true;

                    // Among the run radios touched here, only Always is enabled. rbRunEvery is not
                    // set in this case and keeps its previous state, and no radio is checked.
                    // ProcessNewerOnly and RecurseSubFolders are both cleared directly on _rule.
                    rbRunAlways.Enabled = true;
                    rbRunOnceDaily.Enabled = false;
                    rbRunManually.Enabled = false;

                    chkProcessNewer.Enabled = false;
                    chkProcessNewer.Checked = false;
                    _rule.ProcessNewerOnly = false;
                    chkRecurseSubfolders.Enabled = false;
                    chkRecurseSubfolders.Checked = false;
                    chkOpenMessage.Enabled = true;
                    _rule.RecurseSubFolders = false;
                    break;

                case RuleSettings.RuleType.reTypeIfNotPresent:
                case RuleSettings.RuleType.reTypeAfterTime:
                    // The if-not-present and after-time types let the user pick a source folder,
                    // recurse into subfolders and optionally use a dynamic source.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = true;
                    tabConditions.Visible = true;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = true;
                    tabActions.Visible = true;
                    tabExceptions.Visible = true;
                    tabScheduling.Visible = true;
                    
                    chkRecurseSubfolders.Enabled = true;
                    chkDynamicSourceFolder.Enabled = true;

                    //a Quick Run isn't allowed with dynamic source so
                    //only make it accessible when the user isn't using
                    //a dynamic source
                    chkQuickRunEnable.Enabled = !chkDynamicSourceFolder.Checked;
                    lblSrcFolder.Enabled = !chkDynamicSourceFolder.Checked;
                    txtSourceFolder.Enabled = !chkDynamicSourceFolder.Checked;
                    btnSourceFolder.Enabled = !chkDynamicSourceFolder.Checked;
                
                    // If chkDynamicSourceFolder is checked when this runs, any stored source is
                    // wiped from the text box and from _condition, Quick Run is checked, and
                    // Manual is selected outside initialization. For example, a source previously
                    // set to the Inbox leaves this block with empty SrcEntryID and SrcStoreID.
                    if (chkDynamicSourceFolder.Checked)
                    {
                        //clear these in case they previously had values
                        txtSourceFolder.Text = "";
                        _condition.SrcEntryID = "";
                        _condition.SrcStoreID = "";
                        chkQuickRunEnable.Checked = true;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }

                    chkEntireConversation.Enabled = false;
                    chkEntireConversation.Checked = false;

                    // These are set after the dynamic-source block, so Quick Run, recursion and
                    // dynamic source end up enabled regardless of whether a dynamic source is
                    // checked.
                    chkQuickRunEnable.Enabled = true;
                    chkRecurseSubfolders.Enabled = true;
                    chkDynamicSourceFolder.Enabled = true;
                    txtSourceFolder.WatermarkText = "Choose a folder to scan";
                    txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";
                    lblFromTo.Text = "From:";
                    cmbFrom.Enabled = true;
                    lblFromTo.Enabled = true;
                    lstFrom.Enabled = true;
                    btnFromAdd.Enabled = true;
                    btnFromAddDomain.Enabled = true;
                    btnFromAddPhrase.Enabled = true;
                    btnFromRemove.Enabled = true;
                    btnFromAB.Enabled = true;
                    chkSentOnBehalf.Enabled = true;
                    cmbTo.Enabled = true;
                    lstTo.Enabled = true;
                    lblTo.Enabled = true;
                    btnToAdd.Enabled = true;
                    btnToAddDomain.Enabled = true;
                    btnToRemove.Enabled = true;
                    btnToAB.Enabled = true;
                    lstCc.Enabled = true;
                    pnlCc.Enabled = true;
                    lblCc.Enabled = true;
                    btnCcAdd.Enabled = true;
                    btnCcAddDomain.Enabled = true;
                    btnCcAddPhrase.Enabled = true;
                    btnCcRemove.Enabled = true;
                    btnCcAB.Enabled = true;
                    // These two types are the only case in the method that enables the older-than
                    // and newer-than controls.
                    lblOlderThan.Enabled = true;
                    lblNewerThan.Enabled = true;
                    cmbMessageTime.Enabled = true;
                    cmbNewerThan.Enabled = true;
                    rbPropertyMatchAll.Enabled = true;
                    rbPropertyMatchAny.Enabled = true;
                    
                    // A dynamic source forces manual running just as the ManualRules option does:
                    // all run radios are disabled, and Manual is selected outside initialization.
                    // Otherwise all four run modes are offered, with Always as the default.
                    if(_addin.Options.ManualRules || chkDynamicSourceFolder.Checked)
                    {
                        rbRunAlways.Enabled = false;
                        rbRunEvery.Enabled = false;
                        rbRunOnceDaily.Enabled = false;
                        rbRunManually.Enabled = false;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }
                    else
                    {
                        rbRunAlways.Enabled = true;
                        rbRunEvery.Enabled = true;
                        rbRunOnceDaily.Enabled = true;
                        rbRunManually.Enabled = true;

                        if(!_initinprogress)
                            rbRunAlways.Checked = true;
                    }

                    // Process-newer-only is unavailable for these types, so it is cleared on both
                    // the checkbox and _rule.
                    chkProcessNewer.Enabled = false;
                    chkProcessNewer.Checked = false;
                    _rule.ProcessNewerOnly = false;
                    
                    // For reTypeIfNotPresent, only sound, run-program and alert stay enabled among
                    // the actions set here. chkExecuteRule is not touched and keeps the enabled
                    // state from the baseline. reTypeAfterTime keeps the full action list from the
                    // baseline.
                    if (_ruletype == RuleSettings.RuleType.reTypeIfNotPresent)
                    {
                        chkSetImportance.Enabled = false;
                        chkSetStatus.Enabled = false;
                        chkSetFlag.Enabled = false;
                        chkSetCategory.Enabled = false;
                        chkSetSubject.Enabled = false;
                        chkForward.Enabled = false;
                        chkReply.Enabled = false;
                        chkExport.Enabled = false;
                        chkDetach.Enabled = false;
                        chkPrint.Enabled = false;
                        chkCopyTo.Enabled = false;
                        chkMoveTo.Enabled = false;
                        chkDelete.Enabled = false;
                        chkSound.Enabled = true;
                        chkRunProgram.Enabled = true;
                        chkAlert.Enabled = true;
                        chkOpenMessage.Enabled = false;
                        chkCreateTask.Enabled = false;
                        chkRespond.Enabled = false;
                        chkExtractText.Enabled = false;
                    }
                    break;


                case RuleSettings.RuleType.reTypeOnAdd:
                    // Add rules use a folder the user chooses. The source text is cleared and made
                    // editable along with its browse button, while dynamic source,
                    // entire-conversation and the age filters are off.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = true;
                    tabConditions.Visible = true;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = true;
                    tabActions.Visible = true;
                    tabExceptions.Visible = true;
                    tabScheduling.Visible = true;

                    txtSourceFolder.WatermarkText = "Choose a folder to scan";
                    txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";

                    chkDynamicSourceFolder.Enabled = false;
                    chkDynamicSourceFolder.Checked = false;
                    chkEntireConversation.Enabled = false;
                    chkEntireConversation.Checked = false;

                    lblFromTo.Text = "From:";
                    lblFromTo.Enabled = true;
                    lstFrom.Enabled = true;
                    btnFromAdd.Enabled = true;
                    btnFromRemove.Enabled = true;
                    btnFromAB.Enabled = true;
                    chkSentOnBehalf.Enabled = true;

                    cmbTo.Enabled = true;
                    lstTo.Enabled = true;
                    lblTo.Enabled = true;
                    btnToAdd.Enabled = true;
                    btnToAddDomain.Enabled = true;
                    btnToRemove.Enabled = true;
                    btnToAB.Enabled = true;

                    lstCc.Enabled = true;
                    pnlCc.Enabled = true;
                    lblCc.Enabled = true;
                    btnCcAdd.Enabled = true;
                    btnCcAddDomain.Enabled = true;
                    btnCcRemove.Enabled = true;
                    btnCcAB.Enabled = true;

                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    SelectDropdownItem(cmbMessageTime, 13); //this is the none selection
                    cmbNewerThan.Enabled = false;

                    txtSourceFolder.Text = "";
                    txtSourceFolder.Enabled = true;
                    lblSrcFolder.Enabled = true;

                    btnSourceFolder.Enabled = true;
                    chkQuickRunEnable.Enabled = true;

                    rbPropertyMatchAll.Enabled = true;
                    rbPropertyMatchAny.Enabled = true;
                    
                    if(_addin.Options.ManualRules)
                    {
                        // Without ManualRules, Always and Every are offered while Once Daily and
                        // Manual are disabled, with Always as the default outside initialization.
                        // The send/receive case instead offers Always and Manual.
                        rbRunAlways.Enabled = false;
                        rbRunEvery.Enabled = false;
                        rbRunOnceDaily.Enabled = false;
                        rbRunManually.Enabled = false;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }
                    else
                    {
                        rbRunAlways.Enabled = true;
                        rbRunEvery.Enabled = true;
                        rbRunOnceDaily.Enabled = false;
                        rbRunManually.Enabled = false;

                        if(!_initinprogress)
                            rbRunAlways.Checked = true;
                    }

                    // Add and the send/receive group are the only cases that leave
                    // process-newer-only enabled without resetting its checked state.
                    chkProcessNewer.Enabled = true;

                    chkRecurseSubfolders.Enabled = false;
                    chkRecurseSubfolders.Checked = false;
                    chkOpenMessage.Enabled = true;
                    _rule.RecurseSubFolders = false;
                    break;

                case RuleSettings.RuleType.reTypeSeletedMessage:
                    // Only the Basics and Actions tabs stay visible. Quick Run is checked and
                    // cannot be changed, and every run radio is disabled, so outside
                    // initialization the rule is left on Manual.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = false;
                    tabConditions.Visible = false;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = false;
                    tabActions.Visible = true;
                    tabScheduling.Visible = false;
                    tabExceptions.Visible = false;

                    chkEntireConversation.Enabled = true;
                    chkQuickRunEnable.Enabled = false;
                    chkRecurseSubfolders.Enabled = false;
                    chkDynamicSourceFolder.Checked = false;
                    chkDynamicSourceFolder.Enabled = false;

                    //these rules are always designed to be a Quick Run
                    chkQuickRunEnable.Checked = true;

                    if(!_initinprogress)
                        rbRunManually.Checked = true;

                    lblSrcFolder.Enabled = false;
                    txtSourceFolder.Enabled = false;
                    btnSourceFolder.Enabled = false;
                    txtSourceFolder.Text = "[varies based on message]";
                    txtSourceFolder.WatermarkText = "This folder is set manually";
                    txtMoveFolder.WatermarkText = "choose a move to folder or leave blank to prompt";
                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    SelectDropdownItem(cmbMessageTime, 13); //this is the none selection
                    cmbNewerThan.Enabled = false;
                    cmbRunEvery.Enabled = false;
                    rbPropertyMatchAll.Enabled = true;
                    rbPropertyMatchAny.Enabled = true;

                    rbRunAlways.Enabled = false;
                    rbRunEvery.Enabled = false;
                    rbRunOnceDaily.Enabled = false;
                    rbRunManually.Enabled = false;

                    if(!_initinprogress)
                        rbRunManually.Checked = true;

                    chkProcessNewer.Enabled = false;
                    chkProcessNewer.Checked = false;
                    _rule.ProcessNewerOnly = false;
                    break;

                case RuleSettings.RuleType.reTypeActionsPerSchedule:
                    // With the address, condition and exception tabs hidden, this type has no
                    // message filter. The top of the Advanced panel is disabled, and the source
                    // folder is emptied and locked.
                    tabBasics.Visible = true;
                    tabAddresses.Visible = false;
                    tabConditions.Visible = false;
                    tabDuplicates.Visible = false;
                    tabAdvanced.Visible = true;
                    tabActions.Visible = true;
                    tabScheduling.Visible = true;
                    tabExceptions.Visible = false;

                    pnlAdvancedTop.Enabled = false;
                    chkDynamicSourceFolder.Enabled = false;
                    chkDynamicSourceFolder.Checked = false;
                    chkEntireConversation.Enabled = false;
                    chkEntireConversation.Checked = false;
                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    cmbNewerThan.Enabled = false;

                    txtSourceFolder.Text = "";
                    txtSourceFolder.Enabled = false;
                    lblSrcFolder.Enabled = false;
                    btnSourceFolder.Enabled = false;

                    rbPropertyMatchAll.Enabled = false;
                    rbPropertyMatchAny.Enabled = false;

                    // Only Every and Once Daily can be chosen. No radio is checked here, so the
                    // existing selection stays as it is.
                    rbRunAlways.Enabled = false;
                    rbRunEvery.Enabled = true;
                    rbRunOnceDaily.Enabled = true;
                    rbRunManually.Enabled = false;

                    chkProcessNewer.Enabled = false;
                    chkProcessNewer.Checked = false;
                    _rule.ProcessNewerOnly = false;
                    chkRecurseSubfolders.Enabled = false;

                    // As with reTypeIfNotPresent, only sound, run-program and alert stay enabled
                    // among these actions, with chkExecuteRule left as the baseline set it.
                    chkSetImportance.Enabled = false;
                    chkSetStatus.Enabled = false;
                    chkSetFlag.Enabled = false;
                    chkSetCategory.Enabled = false;
                    chkSetSubject.Enabled = false;
                    chkForward.Enabled = false;
                    chkReply.Enabled = false;
                    chkExport.Enabled = false;
                    chkDetach.Enabled = false;
                    chkPrint.Enabled = false;
                    chkCopyTo.Enabled = false;
                    chkMoveTo.Enabled = false;
                    chkDelete.Enabled = false;
                    chkCreateTask.Enabled = false;
                    chkSound.Enabled = true;
                    chkRunProgram.Enabled = true;
                    chkAlert.Enabled = true;
                    chkOpenMessage.Enabled = false;
                    chkRespond.Enabled = false;
                    chkExtractText.Enabled = false;

                    break;

                //find and delete duplicates
                case RuleSettings.RuleType.reTypeDuplicateScan:
                    // The Duplicates tab is shown only for this type. The property-match radios
                    // are disabled further down, and recursion into subfolders is allowed.
                    tabBasics.Visible = true;
                    tabConditions.Visible = false;
                    tabAddresses.Visible = false;
                    tabDuplicates.Visible = true;
                    tabAdvanced.Visible = false;
                    tabActions.Visible = true;
                    tabExceptions.Visible = false;
                    tabScheduling.Visible = true;

                    chkDynamicSourceFolder.Enabled = true;

                    //duplicate detection can't use quick run mode with a dynamic
                    //source because there is no fixed folder to scan from
                    chkQuickRunEnable.Enabled = !chkDynamicSourceFolder.Checked;
                    lblSrcFolder.Enabled = !chkDynamicSourceFolder.Checked;
                    txtSourceFolder.Enabled = !chkDynamicSourceFolder.Checked;
                    btnSourceFolder.Enabled = !chkDynamicSourceFolder.Checked;

                    if (chkDynamicSourceFolder.Checked)
                    {
                        //clear these in case they previously had values
                        txtSourceFolder.Text = "";
                        _condition.SrcEntryID = "";
                        _condition.SrcStoreID = "";
                        chkQuickRunEnable.Checked = true;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }

                    chkEntireConversation.Enabled = false;
                    chkEntireConversation.Checked = false;
                    txtSourceFolder.WatermarkText = "Choose a folder to scan";
                    txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";
                    lblOlderThan.Enabled = false;
                    lblNewerThan.Enabled = false;
                    cmbMessageTime.Enabled = false;
                    cmbNewerThan.Enabled = false;
                    // The source text is emptied whenever this type is applied, whether or not a
                    // dynamic source is in use.
                    txtSourceFolder.Text = "";

                    rbPropertyMatchAll.Enabled = false;
                    rbPropertyMatchAny.Enabled = false;

                    // Scheduling follows the same test as the scan types: a dynamic source or
                    // ManualRules forces Manual, and otherwise all four modes are enabled with
                    // Always as the default.
                    if (_addin.Options.ManualRules || chkDynamicSourceFolder.Checked)
                    {
                        rbRunAlways.Enabled = false;
                        rbRunEvery.Enabled = false;
                        rbRunOnceDaily.Enabled = false;
                        rbRunManually.Enabled = false;

                        if(!_initinprogress)
                            rbRunManually.Checked = true;
                    }
                    else
                    {
                        rbRunAlways.Enabled = true;
                        rbRunEvery.Enabled = true;
                        rbRunOnceDaily.Enabled = true;
                        rbRunManually.Enabled = true;

                        if(!_initinprogress)
                            rbRunAlways.Checked = true;
                    }

                    chkProcessNewer.Enabled = false;
                    chkProcessNewer.Checked = false;
                    _rule.ProcessNewerOnly = false;
                    chkRecurseSubfolders.Enabled = true;
                    chkOpenMessage.Enabled = true;
                    break;

                case RuleSettings.RuleType.reTypeTrackReply:
                    // Track-reply rules show only the Basics, Track Conditions and Actions tabs.
                    // The rule-type drop-down is disabled, so the type cannot be changed in the
                    // dialog while this type is applied.
                    tabBasics.Visible = true;
                    tabTrackConditions.Visible = true;
                    tabAddresses.Visible = false;
                    tabConditions.Visible = false;
                    tabDuplicates.Visible = false;
                    tabExceptions.Visible = false;
                    tabScheduling.Visible = false;
                    tabAdvanced.Visible = false;
                    tabActions.Visible = true;

                    cmbRuleType.Enabled = false;
                    chkDynamicSourceFolder.Enabled = false;
                    chkRecurseSubfolders.Enabled = false;
                    chkEntireConversation.Enabled = false;
                    chkProcessNewer.Enabled = false;

                    cmbMessageTime.Enabled = false;
                    cmbNewerThan.Enabled = false;
                    dtpFromDate.Enabled = false;
                    dtpToDate.Enabled = false;

                    // The last-execution timestamp label and text box are hidden here, and no case
                    // in this method makes them visible again.
                    lblCurrentTimestamp.Visible = false;
                    txtLastExecutionTime.Visible = false;
                    break;
            }

            // This runs after the switch for every type, including one that matched no case, so
            // the last-execution display is refreshed after each reconfiguration.
            updateLastExecutionTime();
        }
    }
}
