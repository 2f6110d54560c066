/*
 * Loads one rule record, or starts a new one, together with its counters row, and pushes their
 * values into the rule properties dialog's controls. The rule type list is loaded first. Existing
 * rules are read by primary key, and a counters row is created when none exists. Rules of type 7,
 * 8 or 9 lock the dialog and stop early. After that, controls are data-bound to the entities' s_
 * properties, dropdowns are selected by value, folder and template names are looked up, and
 * CheckedChanged handlers are called directly so dependent controls match the loaded values. The
 * method shares state with the rest of the form through _rule, _rulecounters, _ruleid,
 * _rulegroupid and _extracttype. Any exception is shown to the user and logged, not rethrown.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using Outlook = Microsoft.Office.Interop.Outlook;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.DotNetBar;

namespace AutoMate
{
	/// <summary>
	/// Summary description for DlgRuleProperties2.
	/// </summary>
	public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
	{
		/// <summary>
		/// Meant to run once per dialog instance: ControlBindingsCollection.Add throws
		/// ArgumentException when a control property is bound a second time, and that would be
		/// caught below as an error.
		/// </summary>
		private void BindFields()
		{
			// One variable is reused for the copy, move and source folder lookups. A null result
			// from GetFolderPath leaves the matching text box unchanged.
			string sFolderPath;

			try
			{
				RuleType oRuleType;
				oRuleType = new RuleType();
				// Only rule types whose ProEdition flag is not true are offered in the combo.
				oRuleType.Where.ProEdition.Value = true;
				oRuleType.Where.ProEdition.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.NotEqual;
				oRuleType.Query.Load();
				// DisplayMember and ValueMember are set before DataSource, so the combo binds to
				// the right columns at once. SelectedValue later matches against RuleTypeID.
				cmbRuleType.DisplayMember = "RuleType";
				cmbRuleType.ValueMember = "RuleTypeID";
				cmbRuleType.DataSource = oRuleType.DefaultView;

				// New entity objects are made on each call, and every binding below attaches to
				// these instances.
				_rule = new Rules();
				_rulecounters = new RuleCounters();
				// A positive _ruleid means an existing rule is being edited. Zero or a negative
				// value means a new rule.
				if (_ruleid > 0)
				{
					// If the rule cannot be loaded, the method returns with only the rule type
					// combo filled and no bindings made.
					if (!_rule.LoadByPrimaryKey(_ruleid))
						return;

					// The name and type are recorded before any bound control can change the
					// entity.
					_startRulename = _rule.RuleName;
					_startruletype = _rule.RuleType;

					_rulecounters.Where.RuleID.Value = _ruleid;
					_rulecounters.Where.RuleID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
					_rulecounters.Query.Load();
					// If the rule has no counters row, one is added and saved right away, keyed to
					// this rule, so the counter bindings below have a row to read.
					if (_rulecounters == null || _rulecounters.RowCount == 0)
					{
						_rulecounters.AddNew();
						_rulecounters.RuleID = _rule.RuleID;
						_rulecounters.Save();
					}

					// These three types put the dialog into a read-only state: tabs disabled, the
					// duplicates tab removed, save buttons off and a notice shown. The return
					// skips all bindings, so no rule data is displayed.
					if (_rule.RuleType == 9 ||
						_rule.RuleType == 8 ||
						_rule.RuleType == 7)
					{
						tabControl1.Enabled = false;

						// The Contains check keeps Remove from acting on a tab that is already
						// gone.
						if (tabControl1.Tabs.Contains(tabDuplicates))
							tabControl1.Tabs.Remove(tabDuplicates);

						btnAddUpdate.Enabled = false;
						btnApply.Enabled = false;
						nbInformation.Text = "       This rule is not supported with the Standard Edition.";
						nbInformation.Visible = true;

						return;
					}
					else
					{
						// The other types turn editing back on and clear the notice, in case it
						// was left visible.
						tabControl1.Enabled = true;
						btnAddUpdate.Enabled = true;
						btnApply.Enabled = true;
						nbInformation.Text = "";
						nbInformation.Visible = false;
					}
				}
				else
				{
					// A new rule gets a fresh row placed in the group the dialog was opened for.
					// _rulegroupid is cast to int.
					_rule.AddNew();
					_rule.RuleGroupID = (int)_rulegroupid;

					// The new counters row gets no RuleID here, because the new rule has no saved
					// key yet.
					_rulecounters.AddNew();

					// Smart extract fills fields before the bindings are added, so the controls
					// show the extracted values.
					if (_extracttype == ExtractType.rpSmartExtract)
						ExtractFields();
				}
				
				// The favorite flag is recorded before the bound check box can change it.
				_startfavorite = _rule.Favorite;
				// The favorite notice takes precedence, so a favorite rule never shows the
				// out-of-sync warning. Only favorites reveal the three dynamic address check
				// boxes.
				if (_rule.Favorite)
				{
					nbInformation.Text = "This is a favorite rule to build other rules from. It will never run.";
					nbInformation.ImageIndex = 2;
					nbInformation.Visible = true;
					chkFromDynamic.Visible = true;
					chkToDynamic.Visible = true;
					chkCcDynamic.Visible = true;
				}
				else if (_rule.FoldersOutOfSync)
				{
					nbInformation.Text = "The Source or Destination Folder is out-of-sync with Outlook, please re-select and save.";
					nbInformation.ImageIndex = 1;
					nbInformation.PlaySoundWhenShown = true;
					nbInformation.Visible = true;
				}

				// Selection is by RuleTypeID. A value not in the filtered list leaves the combo
				// without that type selected.
				cmbRuleType.SelectedValue = _rule.RuleType;

				// Each binding ties a control property to an s_ property on the entity. Edits flow
				// back into _rule or _rulecounters, not into local copies.
				btnSaveAsFavorite.DataBindings.Add("Checked", _rule, "s_Favorite");
				txtRuleName.DataBindings.Add("Text", _rule, "s_RuleName");
				txtSubject.DataBindings.Add("Text", _rule, "s_Subject");
				txtMessage.DataBindings.Add("Text", _rule, "s_Message");
				txtHeader.DataBindings.Add("Text", _rule, "s_Header");
				txtAttachmentName.DataBindings.Add("Text", _rule, "s_AttachmentName");
				txtCategory.DataBindings.Add("Text", _rule, "s_Category");
				txtSetCategory.DataBindings.Add("Text", _rule, "s_ModifyCategory");
				txtSetSubject.DataBindings.Add("Text", _rule, "s_ModifySubject");
				txtDetachFolder.DataBindings.Add("Text", _rule, "s_AttachmentFolder");
				txtExportFolder.DataBindings.Add("Text", _rule, "s_ExportFolder");
				txtSoundFile.DataBindings.Add("Text", _rule, "s_SoundFile");
				txtAlert.DataBindings.Add("Text", _rule, "s_AlertMessage");
				txtProgramName.DataBindings.Add("Text", _rule, "s_RunProgramName");
				txtMacroName.DataBindings.Add("Text", _rule, "s_MacroName");
				txtMessageSizeLeast.DataBindings.Add("Text", _rule, "s_MessageSizeLeast");
				txtMessageSizeMost.DataBindings.Add("Text", _rule, "s_MessageSizeMost");
				txtCustomDays.DataBindings.Add("Text", _rule, "s_CustomAgeDays");
				txtExceptSubject.DataBindings.Add("Text", _rule, "s_ExceptIfSubject");
				txtExceptMessage.DataBindings.Add("Text", _rule, "s_ExceptIfMessage");
				txtExceptHeader.DataBindings.Add("Text", _rule, "s_ExceptIfHeader");
				txtExceptCategory.DataBindings.Add("Text", _rule, "s_ExceptIfCategory");
				txtNote.DataBindings.Add("Text", _rule, "s_CreateNoteText");

				// Check boxes bind their Checked property, so each s_ value must convert to a
				// boolean or the binding raises an error.
				chkSentOnBehalf.DataBindings.Add("Checked", _rule, "s_SentOnBehalf");
				chkOnlyToMe.DataBindings.Add("Checked", _rule, "s_OnlyToMe");
				chkFromDynamic.DataBindings.Add("Checked", _rule, "s_FromAddressDynamic");
				chkToDynamic.DataBindings.Add("Checked", _rule, "s_ToAddressDynamic");
				chkCcDynamic.DataBindings.Add("Checked", _rule, "s_CcAddressDynamic");
				chkEnabled.DataBindings.Add("Checked", _rule, "s_Active");
				chkProcessNewer.DataBindings.Add("Checked", _rule, "s_ProcessNewerOnly");
				chkRecurseSubfolders.DataBindings.Add("Checked", _rule, "s_RecurseSubFolders");
				chkAttachExactMatch.DataBindings.Add("Checked", _rule, "s_AttachmentExactMatch");
				chkAttachIgnoreCase.DataBindings.Add("Checked", _rule, "s_AttachmentIgnoreCase");
				chkMessageSize.DataBindings.Add("Checked", _rule, "s_MessageSizeEnable");
				chkSetImportance.DataBindings.Add("Checked", _rule, "s_ImportanceActionEnable");
				chkSetStatus.DataBindings.Add("Checked", _rule, "s_StatusActionEnable");
				chkSetFlag.DataBindings.Add("Checked", _rule, "s_FlagStatusActionEnable");
				chkSetCategory.DataBindings.Add("Checked", _rule, "s_ModifyCategoryEnable");
				chkSetSubject.DataBindings.Add("Checked", _rule, "s_ModifySubjectEnable");
				chkForward.DataBindings.Add("Checked", _rule, "s_ForwardEnable");
				chkReply.DataBindings.Add("Checked", _rule, "s_ReplyActionEnable");
				chkSendMsg.DataBindings.Add("Checked", _rule, "s_SendMessageEnable");
				chkExport.DataBindings.Add("Checked", _rule, "s_ExportActionEnable");
				chkDetach.DataBindings.Add("Checked", _rule, "s_AttachmentActionEnable");
				chkPrint.DataBindings.Add("Checked", _rule, "s_PrintAction");
				chkModifyCounters.DataBindings.Add("Checked", _rule, "s_ModifyCountersEnable");
				
				chkOpenMessage.DataBindings.Add("Checked", _rule, "s_OpenMessageAction");
				chkCopyTo.DataBindings.Add("Checked", _rule, "s_CopyAction");
				chkMoveTo.DataBindings.Add("Checked", _rule, "s_MoveAction");
				chkDelete.DataBindings.Add("Checked", _rule, "s_DeleteAction");
				chkSound.DataBindings.Add("Checked", _rule, "s_SoundAction");
				chkRunProgram.DataBindings.Add("Checked", _rule, "s_RunProgramEnable");
				chkRunMacro.DataBindings.Add("Checked", _rule, "s_ExecuteMacroEnable");
				chkAlert.DataBindings.Add("Checked", _rule, "s_AlertAction");
				chkCreateNoteEnable.DataBindings.Add("Checked", _rule, "s_CreateNoteEnable");
				chkStopProcessing.DataBindings.Add("Checked", _rule, "s_StopProcessingAction");
				chkMon.DataBindings.Add("Checked", _rule, "s_RuleDayMon");
				chkTue.DataBindings.Add("Checked", _rule, "s_RuleDayTue");
				chkWed.DataBindings.Add("Checked", _rule, "s_RuleDayWed");
				chkThu.DataBindings.Add("Checked", _rule, "s_RuleDayThu");
				chkFri.DataBindings.Add("Checked", _rule, "s_RuleDayFri");
				chkSat.DataBindings.Add("Checked", _rule, "s_RuleDaySat");
				chkSun.DataBindings.Add("Checked", _rule, "s_RuleDaySun");
				chkQuickRunEnable.DataBindings.Add("Checked", _rule, "s_QuickRun");
				
				chkExceptFrom.DataBindings.Add("Checked", _rule, "s_ExceptIfFromEnable"); 
				chkExceptTo.DataBindings.Add("Checked", _rule, "s_ExceptIfToEnable"); 
				chkExceptCc.DataBindings.Add("Checked", _rule, "s_ExceptIfCcEnable"); 
				chkExceptSubject.DataBindings.Add("Checked", _rule, "s_ExceptIfSubjectEnable"); 
				chkExceptMessage.DataBindings.Add("Checked", _rule, "s_ExceptIfMessageEnable"); 
				chkExceptCategory.DataBindings.Add("Checked", _rule, "s_ExceptIfCategoryEnable"); 
				chkExceptHeader.DataBindings.Add("Checked", _rule, "s_ExceptIfHeaderEnable"); 
				chkExceptImportance.DataBindings.Add("Checked", _rule, "s_ExceptIfImportanceEnable"); 
				chkExceptFlagStatus.DataBindings.Add("Checked", _rule, "s_ExceptIfFlagStatusEnable"); 

				chkDupSenderName.DataBindings.Add("Checked", _rule, "s_DupSenderName");
				chkDupSentTime.DataBindings.Add("Checked", _rule, "s_DupSendTime");
				chkDupReceiveTime.DataBindings.Add("Checked", _rule, "s_DupReceiveTime");
				chkDupSubject.DataBindings.Add("Checked", _rule, "s_DupSubject");
				chkDupBody.DataBindings.Add("Checked", _rule, "s_DupMessageBody");
				chkDupRecipients.DataBindings.Add("Checked", _rule, "s_DupRecipients");
				chkDupMsgID.DataBindings.Add("Checked", _rule, "s_DupMessageID");
				chkDupAttachments.DataBindings.Add("Checked", _rule, "s_DupAttachments");

				// These combos bind SelectedItem, so a stored value shows only when it equals one
				// of the combo's items.
				cmbRunHour.DataBindings.Add("SelectedItem", _rule, "s_RunOnceHour");
				cmbRunMinute.DataBindings.Add("SelectedItem", _rule, "s_RunOnceMinute");
				cmbRunMeridian.DataBindings.Add("SelectedItem", _rule, "s_RunOnceMeridian");

				// The counter match values come from _rulecounters, which for an existing rule is
				// the loaded or just-created row.
				txtCntr1Value.DataBindings.Add("Text", _rulecounters, "s_Cntr1MatchValue");
				txtCntr2Value.DataBindings.Add("Text", _rulecounters, "s_Cntr2MatchValue");
				txtCntr3Value.DataBindings.Add("Text", _rulecounters, "s_Cntr3MatchValue");
				txtCntr4Value.DataBindings.Add("Text", _rulecounters, "s_Cntr4MatchValue");
				txtCntr5Value.DataBindings.Add("Text", _rulecounters, "s_Cntr5MatchValue");

				// Operators are set through SelectDropdownItem instead of bindings, so changes to
				// these combos do not flow back into the entity by binding.
				SelectDropdownItem(cmbCntr1Operator, _rulecounters.Cntr1Operator);
				SelectDropdownItem(cmbCntr2Operator, _rulecounters.Cntr2Operator);
				SelectDropdownItem(cmbCntr3Operator, _rulecounters.Cntr3Operator);
				SelectDropdownItem(cmbCntr4Operator, _rulecounters.Cntr4Operator);
				SelectDropdownItem(cmbCntr5Operator, _rulecounters.Cntr5Operator);

				// The five exception settings are applied after the bindings and before the
				// dropdowns.
				setABException();
				setBlockedListException();
				setSafeListException();
				setBlockedDomainException();
				setSafeDomainException();

				// The group name is shown only when the group row loads. Otherwise the category
				// text box keeps its current text.
				RuleGroup oRuleGroup = new RuleGroup();
				if (oRuleGroup.LoadByPrimaryKey(_rule.RuleGroupID))
					txtRuleCategory.Text = oRuleGroup.RuleGroupName;

				// Each dropdown is chosen by the id stored on the rule, not by display text.
				SelectDropdownItem(cmbSubjectClause, _rule.SubjectClause);
				SelectDropdownItem(cmbMessageClause, _rule.MessageClause);
				SelectDropdownItem(cmbHeaderClause, _rule.HeaderClause);
				SelectDropdownItem(cmbCategoryClause, _rule.CategoryClause);
				SelectDropdownItem(cmbStatus, _rule.Status);
				SelectDropdownItem(cmbImportance, _rule.Importance);
				SelectDropdownItem(cmbFlagStatus, _rule.FlagStatus);
				SelectDropdownItem(cmbOnlyItems, _rule.LastVerb);
				SelectDropdownItem(cmbMessageTime, _rule.MsgAgeID);
				SelectDropdownItem(cmbAttachments, _rule.AttachmentStatus);
				SelectDropdownItem(cmbSetStatus, _rule.StatusAction);
				SelectDropdownItem(cmbSetImportance, _rule.ImportanceAction);
				SelectDropdownItem(cmbSetFlagStatus, _rule.FlagStatusAction);
				SelectDropdownItem(cmbSetCategory, _rule.ModifyCategoryType);
				SelectDropdownItem(cmbReplyTo, _rule.ReplyAction);
				SelectDropdownItem(cmbExportTo, _rule.ExportType);
				SelectDropdownItem(cmbDetachTo, _rule.AttachmentAction);
				SelectDropdownItem(cmbDeleteType, _rule.DeleteType);
				SelectDropdownItem(cmbAccount, _rule.AccountID);
				SelectDropdownItem(cmbExceptImportance, _rule.ExceptIfImportance);
				SelectDropdownItem(cmbExceptFlagStatus, _rule.ExceptIfFlagStatus);
				SelectDropdownItem(cmbDayOfWeek, _rule.RunOnceDays);

				SelectDropdownItem(cmbExceptSubjectClause, _rule.ExceptSubjectClause);
				SelectDropdownItem(cmbExceptMessageClause, _rule.ExceptMessageClause);
				SelectDropdownItem(cmbExceptHeaderClause, _rule.ExceptHeaderClause);

				// For the marked flag action, the dropdown is chosen a second time by the
				// SetFlagTo text, overriding the id-based choice made just above.
				if (_rule.FlagStatusAction == (int)OlFlagStatus.olFlagMarked)
					SelectDropdownText(cmbSetFlagStatus, _rule.SetFlagTo);

				// Update the UI first
				this.cmbSubjectClause_SelectedIndexChanged(null, null);

				// Message types are in a comma-delimited string
				if (_rule.MessageTypes == 0)
				{
					// A MessageTypes value of zero selects all message types, and MessageTypeIds
					// is not read.
					rbAllMsgTypes.Checked = true;
				}
				else
				{
					rbSelectedMsgTypes.Checked = true;
					// For example, "1,3" checks list items 1 and 3. A blank or non-numeric entry
					// makes Convert.ToInt32 throw, and the outer catch then skips all remaining
					// setup.
					string[] MsgTypesArray = _rule.MessageTypeIds.Split(',');
					foreach (string sTypeId in MsgTypesArray)
					{
						int iType = Convert.ToInt32(sTypeId);

						SelectCheckedListItem(lstMsgTypes, iType);
					}
				}

				// Date parse failures are swallowed here so the rest of the binding still runs. A
				// failure stops the remaining date and time assignments, leaving those pickers at
				// their current values.
				try 
				{
					if (_rule.FromDate.Length > 0)
						dtpFromDate.Value = Convert.ToDateTime(_rule.FromDate);
					if (_rule.ToDate.Length > 0)
						dtpToDate.Value = Convert.ToDateTime(_rule.ToDate);

					if (_rule.RuleTimeFrom.Length > 0)
						dtpFromHour.Value = Convert.ToDateTime(_rule.RuleTimeFrom);
					if (_rule.RuleTimeTo.Length > 0)
						dtpToHour.Value = Convert.ToDateTime(_rule.RuleTimeTo);
				}
				catch (Exception) {}

				// Copy and move paths are looked up only for saved rules. New rules keep empty
				// folder text boxes.
				if (_ruleid > 0)
				{
					if ((sFolderPath = _addin.GetFolderPath(_rule.EntryIDCopy, _rule.StoreIDCopy)) != null)
						txtCopyFolder.Text = sFolderPath;
				}

				if (_ruleid > 0)
				{
					if ((sFolderPath = _addin.GetFolderPath(_rule.EntryIDMove, _rule.StoreIDMove)) != null)
						txtMoveFolder.Text = sFolderPath;
				}

				// To enable/disbled menus
				this.chkMessageSize_CheckedChanged(null, null);
				// These direct handler calls depend on the bindings above having already set each
				// check box, so they must stay after the bindings.
				this.chkSetStatus_CheckedChanged(null, null);
				this.chkSetImportance_CheckedChanged(null, null);
				this.chkSetFlag_CheckedChanged(null, null);
				this.chkSetCategory_CheckedChanged(null, null);
				this.chkSetSubject_CheckedChanged(null, null);
				this.chkAlert_CheckedChanged(null, null);
				this.chkForward_CheckedChanged(null, null);
				this.chkReply_CheckedChanged(null, null);
				this.chkExport_CheckedChanged(null, null);
				this.chkDetach_CheckedChanged(null, null);
				this.chkPrint_CheckedChanged(null, null);
				this.chkCopyTo_CheckedChanged(null, null);
				this.chkMoveTo_CheckedChanged(null, null);
				this.chkSound_CheckedChanged(null, null);
				this.chkDelete_CheckedChanged(null, null);
				this.chkModifyCounters_CheckedChanged(null, null);
				this.chkExceptFrom_CheckedChanged(null, null);
				this.chkExceptTo_CheckedChanged(null, null);
				this.chkExceptCc_CheckedChanged(null, null);
				this.chkExceptSubject_CheckedChanged(null, null);
				this.chkExceptMessage_CheckedChanged(null, null);
				this.chkExceptCategory_CheckedChanged(null, null);
				this.chkExceptHeader_CheckedChanged(null, null);
				this.chkExceptImportance_CheckedChanged(null, null);
				this.chkExceptFlagStatus_CheckedChanged(null, null);
				this.chkSendMsg_CheckedChanged(null, null);
				this.chkRunProgram_CheckedChanged(null, null);
				this.cmbSetCategory_SelectedIndexChanged(null, null);
				this.cmbDetachTo_SelectedIndexChanged(null, null);
				// The forward and send-message handlers run a second time here, after the category
				// and detach combo handlers.
				this.chkForward_CheckedChanged(null, null);
				this.chkSendMsg_CheckedChanged(null, null);

				// Each Options button depends on the folder text box not being empty. This check
				// runs before any auto-create suffix is appended.
				if (txtCopyFolder.Text.Length > 0)
					btnCopyOptions.Enabled = true;
				else
					btnCopyOptions.Enabled = false;

				if (txtMoveFolder.Text.Length > 0)
					btnMoveOptions.Enabled = true;
				else
					btnMoveOptions.Enabled = false;

				// A run mode matching none of the four values leaves every radio button in its
				// designer state.
				if (_rule.RuleRunMode == (int)AutoMate.ItemRunMode.rmRunAlways)
					rbRunAlways.Checked = true;
				else if (_rule.RuleRunMode == (int)AutoMate.ItemRunMode.rmRunScheduled)
					rbRunScheduled.Checked = true;
				else if (_rule.RuleRunMode == (int)AutoMate.ItemRunMode.rmRunOnceDaily)
					rbRunOnceDaily.Checked = true;
				else if (_rule.RuleRunMode == (int)AutoMate.ItemRunMode.rmRunManually)
					rbRunManually.Checked = true;

				// An unmatched match type likewise leaves both match radio buttons untouched.
				if (_rule.PropertyMatchType == (int)PropertyMatchMode.mmMatchAll)
					rbPropertyMatchAll.Checked = true;
				else if (_rule.PropertyMatchType == (int)PropertyMatchMode.mmMatchAny)
					rbPropertyMatchAny.Checked = true;

				// configureRuleType runs after the rule type combo and the bindings are set, so it
				// sees the loaded values.
				configureRuleType();

				// The stored integer is cast to the enum without range checking. An unknown value
				// simply matches none of the cases below.
				RuleSettings.RuleType eRuleType = (RuleSettings.RuleType)_rule.RuleType;

				// These four types use a source folder. If it cannot be found, the user is warned
				// and loading continues with the source folder box left empty.
				if (eRuleType == RuleSettings.RuleType.reTypeAfterTime ||
					eRuleType == RuleSettings.RuleType.reTypeOnAdd ||
					eRuleType == RuleSettings.RuleType.reTypeIfNotPresent ||
                    eRuleType == RuleSettings.RuleType.reTypeDuplicateScan)
				{
					if ((sFolderPath = _addin.GetFolderPath(_rule.SrcEntryID, _rule.SrcStoreID)) != null)
						txtSourceFolder.Text = sFolderPath;
					else
						MessageBoxEx.Show("Cannot find the source folder. Please re-select it.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// The folder name is built by a DlgFolderOptions instance that is never shown,
				// then disposed. Its name is appended in brackets, so "Inbox\Archive" becomes
				// "Inbox\Archive\[name]".
				if (_rule.CopyFolderAutoCreate)
				{
					DlgFolderOptions oFolderCreateOptions = new DlgFolderOptions();
					oFolderCreateOptions.FolderCreateMode = _rule.CopyFolderCreateMode;
					oFolderCreateOptions.InitFields();
					oFolderCreateOptions.BuildFolderName();
					txtCopyFolder.Text += @"\[" + oFolderCreateOptions.FolderName + "]";
					oFolderCreateOptions.Dispose();
				}

				// The move folder text gets the same bracketed suffix, built from the move create
				// mode.
				if (_rule.MoveFolderAutoCreate)
				{
					DlgFolderOptions oFolderCreateOptions = new DlgFolderOptions();
					oFolderCreateOptions.FolderCreateMode = _rule.MoveFolderCreateMode;
					oFolderCreateOptions.InitFields();
					oFolderCreateOptions.BuildFolderName();
					txtMoveFolder.Text += @"\[" + oFolderCreateOptions.FolderName + "]";
					oFolderCreateOptions.Dispose();
				}

				// Template names are shown only for a positive id whose template row loads.
				// Otherwise the template text box stays blank.
				if (_rule.ReplyTemplateID > 0)
				{
					Templates oTemplate = new Templates();
					if (oTemplate.LoadByPrimaryKey(_rule.ReplyTemplateID))
						txtReplyTemplate.Text = oTemplate.TemplateName;
				}

				// The forward template follows the same rule as the reply template above.
				if (_rule.ForwardTemplateID > 0)
				{
					Templates oTemplate = new Templates();
					if (oTemplate.LoadByPrimaryKey(_rule.ForwardTemplateID))
						txtForwardTemplate.Text = oTemplate.TemplateName;
				}

				// Each stored address string is split into entries in its list box. The same false
				// argument is passed in all eight calls.
				ContactChooser.FillListFromSemiString(lstFrom, _rule.FromAddress, false);
				ContactChooser.FillListFromSemiString(lstTo, _rule.ToAddress, false);
				ContactChooser.FillListFromSemiString(lstCc, _rule.CcAddress, false);
				ContactChooser.FillListFromSemiString(lstExceptFrom, _rule.ExceptIfFrom, false);
				ContactChooser.FillListFromSemiString(lstExceptTo, _rule.ExceptIfTo, false);
				ContactChooser.FillListFromSemiString(lstExceptCc, _rule.ExceptIfCc, false);
				ContactChooser.FillListFromSemiString(lstForward, _rule.ForwardAddress, false);
				ContactChooser.FillListFromSemiString(lstSend, _rule.SendMessageTo, false);

				// The dynamic address settings are applied after the address lists are filled.
				this.setFromDynamic();
				this.setToDynamic();
				this.setCcDynamic();

				// Favorites extract runs last, after every binding and list has been filled from
				// the rule.
				if (_extracttype == ExtractType.rpFavoritesExtract)
					FavoritesExtract();
		
			}
			catch (Exception ex)
			{
				// The message is prefixed with the method name, for example "BindFields: ...". The
				// exception is not rethrown, so the dialog stays open with whatever was bound
				// before the failure.
				string sMsg = MethodInfo.GetCurrentMethod().Name + ": " + ex.Message;
				MessageBoxEx.Show(sMsg, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// The message is logged at Error level and the stack trace separately at Fatal
				// level.
				_addin.Logger.Error(sMsg);
				_addin.Logger.Fatal(ex.StackTrace);
			}
		}
	}
}
