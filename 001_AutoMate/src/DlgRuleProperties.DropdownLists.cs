/*
 * Event handlers and setup code for the rule dialog keep its controls and the `_action` and
 * `_condition` objects in step. Check boxes and combo selections enable or disable the controls
 * that depend on them. Option buttons open modal sub-dialogs, which are seeded from `_action` and
 * copy their values back when not cancelled. `UpdateField` stores an address update from outside
 * the dialog, and `postUpdateField` later routes it to one list on the right tab.
 * `InitializeDropdownLists` fills every combo and list once from Outlook accounts,
 * `Util.GetDataList`, the `_context` tables and the installed printers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Reflection;

using DevComponents.DotNetBar;

namespace AutoMate
{
	public partial class DlgRuleProperties : OfficeForm
	{
		/// <summary>
		/// The folder box and both folder buttons are usable only when detaching is checked and the
		/// selected value is neither 2 nor 3. Disabling them also clears the folder text, so a
		/// hidden path is not left behind.
		/// </summary>
		private void cmbDetachTo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (chkDetach.Checked == false ||
				GetSelectedValue(cmbDetachTo) == 2 ||
				GetSelectedValue(cmbDetachTo) == 3)
			{
				txtDetachFolder.Enabled = false;
				txtDetachFolder.Text = "";
				btnAttachmentFolder.Enabled = false;
				btnAttachmentOptions.Enabled = false;
			}
			else
			{
				txtDetachFolder.Enabled = true;
				btnAttachmentFolder.Enabled = true;
				btnAttachmentOptions.Enabled = true;
			}
		}

		private void cmbDeleteType_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Only backspace and the digits 0 to 9 get through. Any other key is dropped by setting
		/// `Handled`, so the text box never receives it. An allowed key is passed on as the
		/// upper-cased character, which for these keys is the same character.
		/// </summary>
		private void txtMessageSizeLeast_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyChar = e.KeyChar.ToString().ToUpper();
			char[] AllowedChars = new char[] { '\b', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

			if (keyChar.IndexOfAny(AllowedChars) == -1)
				e.Handled = true;
			else
				e.KeyChar = keyChar[0];
		}

		private void txtMessageSizeMost_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyChar = e.KeyChar.ToString().ToUpper();
			char[] AllowedChars = new char[] { '\b', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

			if (keyChar.IndexOfAny(AllowedChars) == -1)
				e.Handled = true;
			else
				e.KeyChar = keyChar[0];
		}

		/// <summary>
		/// Copy options need a chosen copy folder, because the dialog is seeded from that folder's
		/// name. Without one the handler warns and returns.
		/// </summary>
		private void btnCopyOptions_Click(object sender, EventArgs e)
		{
			if (txtCopyFolder.Text.Length == 0)
			{
				MessageBoxEx.Show("Please select a Copy to folder first", "Auto-Mate: Warning",
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			string folderName = _addin.GetFolderName(_action.EntryIDCopy, _action.StoreIDCopy);
			DlgFolderOptions dlg = new DlgFolderOptions();
			dlg.SourceFolder = folderName;
			dlg.FolderCreateMode = _action.CopyFolderCreateMode;
			dlg.ShowDialog();

			// On cancel nothing in `_action` or the text box changes. Either way the dialog is
			// disposed afterwards.
			if (dlg.Cancelled == false)
			{
				_action.AutoCreateUserText1 = dlg.UserText1;
				_action.AutoCreateUserText2 = dlg.UserText2;
				_action.CopyFolderCreateMode = dlg.FolderCreateMode;

				// The shown text is rebuilt from the stored entry and store IDs, not from the old
				// text, so repeated edits do not stack placeholders. If the path is P and the
				// create mode is above 0 with level-1 name N, the box shows `P\[N]`.
				txtCopyFolder.Text = _addin.GetFolderPath(_action.EntryIDCopy, _action.StoreIDCopy);

				if (dlg.FolderCreateMode > 0)
					txtCopyFolder.Text += @"\[" + dlg.FolderNameL1 + "]";
			}

			dlg.Dispose();
		}

		private void btnMoveOptions_Click(object sender, EventArgs e)
		{
			if (txtMoveFolder.Text.Length == 0)
			{
				MessageBoxEx.Show("Please select a Move to folder first", "Auto-Mate: Warning",
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Works like copy options but for the move target, with a second folder level. The
			// selected extract template is passed to the dialog only while text extraction is
			// checked.
			string folderName = _addin.GetFolderName(_action.EntryIDMove, _action.StoreIDMove);
			DlgFolderOptions dlg = new DlgFolderOptions();
			dlg.SourceFolder = folderName;
			dlg.FolderCreateMode = _action.MoveFolderCreateMode;
			dlg.FolderCreateModeL2 = _action.MoveFolderCreateModeL2;
			if (chkExtractText.Checked)
				dlg.ExtractTemplateID = GetSelectedValue(cmbExtractText);

			dlg.ShowDialog();

			if (dlg.Cancelled == false)
			{
				_action.MoveFolderCreateMode = dlg.FolderCreateMode;
				_action.MoveFolderCreateModeL2 = dlg.FolderCreateModeL2;
				_action.AutoCreateUserText1 = dlg.UserText1;
				_action.AutoCreateUserText2 = dlg.UserText2;

				txtMoveFolder.Text = _addin.GetFolderPath(_action.EntryIDMove, _action.StoreIDMove);

				// The two levels are checked separately and appended in order. With both modes
				// above 0 and names A and B, path P becomes `P\[A]\[B]`.
				if (dlg.FolderCreateMode > 0)
					txtMoveFolder.Text += @"\[" + dlg.FolderNameL1 + "]";

				if (dlg.FolderCreateModeL2 > 0)
					txtMoveFolder.Text += @"\[" + dlg.FolderNameL2 + "]";
			}

			dlg.Dispose();
		}

		private void btnSoundPlay_Click(object sender, EventArgs e)
		{
			// `SoundPlayer.Play` loads and plays the .wav file on another thread, so the click
			// returns without waiting for the sound.
			SoundPlayer sp = new SoundPlayer(txtSoundFile.Text);
			sp.Play();
		}

		/// <summary>
		/// This handler runs on every change of the button's checked state. It disables the type
		/// list without reading `Checked`; the paired handler below enables it.
		/// </summary>
		private void rbAllMsgTypes_CheckedChanged(object sender, EventArgs e)
		{
			lstMsgTypes.Enabled = false;
		}

		private void rbSelectedMsgTypes_CheckedChanged(object sender, EventArgs e)
		{
			lstMsgTypes.Enabled = true;
		}

		private void txtCustomDays_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyChar = e.KeyChar.ToString().ToUpper();
			char[] AllowedChars = new char[] { '\b', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

			if (keyChar.IndexOfAny(AllowedChars) == -1)
				e.Handled = true;
			else
				e.KeyChar = keyChar[0];
		}

		private void btnFromOptions_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Mirrors the check box into the sender exception list and all seven of its controls. The
		/// To and Cc handlers below do the same for their own sets.
		/// </summary>
		private void chkExceptFrom_CheckedChanged(object sender, EventArgs e)
		{
			lstExceptFrom.Enabled = chkExceptFrom.Checked;
			btnExceptFromAdd.Enabled = chkExceptFrom.Checked;
			btnExceptFromRemove.Enabled = chkExceptFrom.Checked;
			btnExceptFromAB.Enabled = chkExceptFrom.Checked;
			btnExceptFromDomain.Enabled = chkExceptFrom.Checked;
			btnExceptFromList.Enabled = chkExceptFrom.Checked;
			btnExceptFromSort.Enabled = chkExceptFrom.Checked;
		}

		private void chkExceptTo_CheckedChanged(object sender, EventArgs e)
		{
			lstExceptTo.Enabled = chkExceptTo.Checked;
			btnExceptToAdd.Enabled = chkExceptTo.Checked;
			btnExceptToRemove.Enabled = chkExceptTo.Checked;
			btnExceptToAB.Enabled = chkExceptTo.Checked;
			btnExceptToDomain.Enabled = chkExceptTo.Checked;
			btnExceptToList.Enabled = chkExceptTo.Checked;
			btnExceptToSort.Enabled = chkExceptTo.Checked;
		}

		private void chkExceptCc_CheckedChanged(object sender, EventArgs e)
		{
			lstExceptCc.Enabled = chkExceptCc.Checked;
			btnExceptCcAdd.Enabled = chkExceptCc.Checked;
			btnExceptCcRemove.Enabled = chkExceptCc.Checked;
			btnExceptCcAB.Enabled = chkExceptCc.Checked;
			btnExceptCcDomain.Enabled = chkExceptCc.Checked;
			btnExceptCcList.Enabled = chkExceptCc.Checked;
			btnExceptCcSort.Enabled = chkExceptCc.Checked;
		}

		private void chkExceptSubject_CheckedChanged(object sender, EventArgs e)
		{
			txtExceptSubject.Enabled = chkExceptSubject.Checked;
		}

		private void chkExceptIfStatus_CheckedChanged(object sender, EventArgs e)
		{
			cmbExceptStatus.Enabled = chkExceptIfStatus.Checked;
		}

		private void chkExceptMessage_CheckedChanged(object sender, EventArgs e)
		{
			txtExceptMessage.Enabled = chkExceptMessage.Checked;
		}

		private void chkExceptCategory_CheckedChanged(object sender, EventArgs e)
		{
			txtExceptCategory.Enabled = chkExceptCategory.Checked;
			btnExceptCategory.Enabled = chkExceptCategory.Checked;
		}

		private void chkExceptHeader_CheckedChanged(object sender, EventArgs e)
		{
			txtExceptHeader.Enabled = chkExceptHeader.Checked;
		}

		private void chkExceptImportance_CheckedChanged(object sender, EventArgs e)
		{
			cmbExceptImportance.Enabled = chkExceptImportance.Checked;
		}

		private void chkExceptFlagStatus_CheckedChanged(object sender, EventArgs e)
		{
			cmbExceptFlagStatus.Enabled = chkExceptFlagStatus.Checked;
		}

		private void btnExceptCategory_Click(object sender, EventArgs e)
		{
			DlgCategories dlg = new DlgCategories(txtExceptCategory.Text);
			dlg.ShowDialog();

			if (dlg.Cancelled == false)
			{
				txtExceptCategory.Text = dlg.Categories;
				txtExceptCategory.Focus();
				// Focus goes to the text box and then to the button, so it ends on the button.
				btnExceptCategory.Focus();
			}

			dlg.Dispose();
		}

		private void btnFlagCustom_Click(object sender, EventArgs e)
		{
			// The four flag settings are copied into the dialog and written back to `_action` only
			// when it is not cancelled.
			DlgFlagOptions dlg = new DlgFlagOptions();
			dlg.DueDateAddUnits = _action.FlagDueDateUnits;
			dlg.DueDateAddValue = _action.FlagDueDateValue;
			dlg.AddReminder = _action.FlagAddReminder;
			dlg.ReminderTime = _action.FlagReminderTime;
			dlg.ShowDialog();

			if (dlg.Cancelled == false)
			{
				_action.FlagDueDateUnits = dlg.DueDateAddUnits;
				_action.FlagDueDateValue = dlg.DueDateAddValue;
				_action.FlagAddReminder = dlg.AddReminder;
				_action.FlagReminderTime = dlg.ReminderTime;
			}

			dlg.Dispose();
		}

		private void btnAlertOptions_Click(object sender, EventArgs e)
		{
			DlgAlertConfig dlg = new DlgAlertConfig();
			// The alert type is cast between the `_action` integer and the dialog's enum. It is
			// written back after the dialog closes, and this handler does not check `Cancelled`.
			dlg.AlertType = (DlgAlertConfig.AMAlertType)_action.AlertType;
			dlg.ShowDialog();
			_action.AlertType = (int)dlg.AlertType;
			dlg.Dispose();
		}

		public void ActivateFirstTab()
		{
			tabControl1.SelectedTab = tabBasics;
		}

		/// <summary>
		/// Stores a pending update and sets `_postupdate`, without touching any control.
		/// `postUpdateField` later applies the stored field, data and action.
		/// </summary>
		public void UpdateField(int field, string updatedata, int action)
		{
			_postupdate = true;
			_postupdatefield = field;
			_postupdatedata = updatedata;
			_postupdateaction = action;
		}

		private void postUpdateField()
		{
			ListView lv = null;

			// Fields 0 to 3 go to the From, To, Cc and Bcc lists on the addresses tab, and fields
			// 4 and 5 to the forward and send lists on the actions tab. Fields 6 to 8 go to the
			// exception lists and also switch on the matching exception flag in `_condition`. Any
			// other number leaves `lv` null.
			switch (_postupdatefield)
			{
				case 0:
					lv = lstFrom;
					tabControl1.SelectedTab = tabAddresses;
					break;
				case 1:
					lv = lstTo;
					tabControl1.SelectedTab = tabAddresses;
					break;
				case 2:
					lv = lstCc;
					tabControl1.SelectedTab = tabAddresses;
					break;
				case 3:
					lv = lstBcc;
					tabControl1.SelectedTab = tabAddresses;
					break;
				case 4:
					lv = lstForward;
					tabControl1.SelectedTab = tabActions;
					break;
				case 5:
					lv = lstSend;
					tabControl1.SelectedTab = tabActions;
					break;
				case 6:
					_condition.ExceptIfFromEnable = true;
					lv = lstExceptFrom;
					tabControl1.SelectedTab = tabExceptions;
					break;
				case 7:
					_condition.ExceptIfToEnable = true;
					lv = lstExceptTo;
					tabControl1.SelectedTab = tabExceptions;
					break;
				case 8:
					_condition.ExceptIfCcEnable = true;
					lv = lstExceptCc;
					tabControl1.SelectedTab = tabExceptions;
					break;
			}

			// An action of 0 passes true and any other action passes false. For example, field 7
			// with action 0 fills `lstExceptTo` with the stored data, passes true, shows the
			// exceptions tab and sets `ExceptIfToEnable`.
			ContactChooser.FillListFromSemiString(lv, _postupdatedata, _postupdateaction == 0 ? true : false);

			// in case of dual-monitor
			BringToFront();
		}

		private void InitializeDropdownLists()
		{
			try
			{
				// "Any" is added first, so accounts start at index 1.
				cmbAccount.Items.Add("Any");

				// Account loading has its own try, so an Outlook failure here is only logged and
				// the other lists below are still filled.
				try
				{
					foreach (Microsoft.Office.Interop.Outlook.Account account in _addin.OutlookApp.GetNamespace("MAPI").Accounts)
					{
						// Only Exchange, POP3 and IMAP accounts are added. Each adds one combo
						// item, one inbox and one sent folder in the same order. While nothing
						// throws, combo item i+1 matches `_inboxes[i]` and `_sentitems[i]`.
						if (account.AccountType == Microsoft.Office.Interop.Outlook.OlAccountType.olExchange || account.AccountType == Microsoft.Office.Interop.Outlook.OlAccountType.olPop3 || account.AccountType == Microsoft.Office.Interop.Outlook.OlAccountType.olImap)
						{
							cmbAccount.Items.Add(account.DisplayName);
							_inboxes.Add(_namespace.Folders[account.DisplayName].Store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox));
							_sentitems.Add(_namespace.Folders[account.DisplayName].Store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSentMail));
						}
					}
				}
				catch (System.Exception e)
				{
					string message = MethodBase.GetCurrentMethod().Name + ": " + e.Message;
					_addin.Logger.Error(message);
				}

				cmbFrom.Items.AddRange(Util.GetDataList("FromType"));
				cmbTo.Items.AddRange(Util.GetDataList("ToType"));
				cmbCc.Items.AddRange(Util.GetDataList("CcType"));
				cmbSubjectClause.Items.AddRange(Util.GetDataList("SubjectClause"));
				cmbMessageClause.Items.AddRange(Util.GetDataList("MessageClause"));
				cmbCategoryClause.Items.AddRange(Util.GetDataList("CategoryClause"));
				cmbHeaderClause.Items.AddRange(Util.GetDataList("HeaderClause"));
				cmbStatus.Items.AddRange(Util.GetDataList("Status"));
				cmbImportance.Items.AddRange(Util.GetDataList("Importance"));
				cmbOnlyItems.Items.AddRange(Util.GetDataList("OnlyItems"));
				cmbAttachments.Items.AddRange(Util.GetDataList("Attachments"));
				cmbSetStatus.Items.AddRange(Util.GetDataList("SetStatus"));
				cmbSetImportance.Items.AddRange(Util.GetDataList("SetImportance"));
				cmbFlagStatus.Items.AddRange(Util.GetDataList("FlagStatus"));
				cmbSetFlagStatus.Items.AddRange(Util.GetDataList("SetFlagStatus"));
				cmbExceptFlagStatus.Items.AddRange(Util.GetDataList("ExceptFlagStatus"));
				cmbExceptStatus.Items.AddRange(Util.GetDataList("ExceptStatus"));
				cmbSetCategory.Items.AddRange(Util.GetDataList("SetCategory"));
				cmbReplyTo.Items.AddRange(Util.GetDataList("ReplyTo"));
				cmbExportTo.Items.AddRange(Util.GetDataList("ExportTo"));
				cmbDetachTo.Items.AddRange(Util.GetDataList("DetachType"));
				cmbDeleteType.Items.AddRange(Util.GetDataList("DeleteAction"));
				cmbRespondType.Items.AddRange(Util.GetDataList("RespondType"));
				cmbExceptImportance.Items.AddRange(Util.GetDataList("ExceptImportance"));
				cmbExceptSubjectClause.Items.AddRange(Util.GetDataList("ExceptSubjectClause"));
				cmbExceptMessageClause.Items.AddRange(Util.GetDataList("ExceptMessageClause"));
				cmbExceptHeaderClause.Items.AddRange(Util.GetDataList("ExceptHeaderClause"));
				cmbMonthOfYear.Items.AddRange(Util.GetDataList("MonthOfYear"));
				cmbDayOfWeek.Items.AddRange(Util.GetDataList("DayOfWeek"));
				cmbRunHour.Items.AddRange(new string[] { "01", "02", "03", "04", "05", "06", "07",
          "08", "09", "10", "11", "12" });
				cmbRunMinute.Items.AddRange(new string[] { "00", "15", "30", "45" });
				cmbRunMeridian.Items.AddRange(new string[] { "AM", "PM" });
				// The five counter operator combos each get their own copy of the same
				// `CntrMatchOper` list.
				cmbCntr1Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
				cmbCntr2Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
				cmbCntr3Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
				cmbCntr4Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
				cmbCntr5Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
				cmbRunEvery.Items.AddRange(Util.GetDataList("RunEvery"));
				cmbHour.Items.AddRange(Util.GetDataList("Hours"));
				// These tags hold the number each radio button stands for. The run buttons use 0,
				// 2, 3 and 4, and the match buttons use 0 for all and 1 for any.
				rbRunAlways.Tag = 0;
				rbRunOnceDaily.Tag = 2;
				rbRunManually.Tag = 3;
				rbRunEvery.Tag = 4;
				rbPropertyMatchAll.Tag = 0;
				rbPropertyMatchAny.Tag = 1;

				// message ages
				foreach (DataModel.MsgAge msgAge in _context.MsgAges.OrderBy(m => m.MsgAgeID))
				{
					// Both age combos get the same entries in ascending `MsgAgeID` order, so an
					// index means the same age in either combo.
					cmbMessageTime.Items.Add(new CBWrapper
						 (msgAge.Description, Convert.ToInt32(msgAge.MsgAgeID)));

					cmbNewerThan.Items.Add(new CBWrapper
						 (msgAge.Description, Convert.ToInt32(msgAge.MsgAgeID)));
				}

				// "Custom" with value 999 is added after the table rows, so it is always the last
				// entry.
				cmbMessageTime.Items.Add(new CBWrapper("Custom", 999));
				cmbNewerThan.Items.Add(new CBWrapper("Custom", 999));

				// message types
				foreach (DataModel.MessageType msgType in _context.MessageTypes)
				{
					// Each message type is added unchecked, with its ID kept in the wrapper.
					lstMsgTypes.Items.Add(new CBWrapper(msgType.MessageTypeName,
						 Convert.ToInt32(msgType.MessageTypeID)), false);
				}

				// rule types
				foreach (DataModel.RuleType ruleType in _context.RuleTypes)
				{
					cmbRuleType.Items.Add(new CBWrapper(ruleType.RuleTypeTitle,
						 Convert.ToInt32(ruleType.RuleTypeID)));
				}

				// printers
				foreach (string printer in PrinterSettings.InstalledPrinters)
				{
					cmbTargetPrinter.Items.Add(printer);
				}

				// rules to execute
				foreach (DataModel.ExecuteRule rule in _context.ExecuteRules)
				{
					// `RuleID` goes into the wrapper as it is, while the other tables' IDs go
					// through `Convert.ToInt32`.
					cmbExecuteRule.Items.Add(new CBWrapper(rule.RuleName, rule.RuleID));
				}

				// text extracts
				foreach (DataModel.TextExtract textExtract in _context.TextExtracts.OrderBy(t => t.TextExtractID))
				{
					cmbExtractText.Items.Add(new CBWrapper(textExtract.ExtractName, textExtract.TextExtractID));
				}
			}
			catch (System.Exception ex)
			{
				string message = MethodBase.GetCurrentMethod().Name + ": " + ex.Message;
				MessageBoxEx.Show(message, "Auto-Mate: Error",
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				_addin.Logger.Error(message);
				_addin.Logger.Fatal(ex.StackTrace);
			}
		}
	}
}
