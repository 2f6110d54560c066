/*
 * Handles the option controls of the rule properties dialog. Checkboxes enable or disable the
 * controls that depend on them. Option buttons open sub-dialogs seeded from the shared _action and
 * _condition objects and copy accepted values back. List buttons pass the target list to shared
 * helpers such as doDomainAdd, doAddressList and doAddressAdd. Closing the dialog while _ruleid is
 * 0 asks for confirmation, then removes the rule and its related entities from _context and saves.
 * Message selection and header viewing read live Outlook items through COM and release the COM
 * references they obtain.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
  public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        //Events---------------------------------------------------------------------------------
        private void DlgRuleProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a _ruleid of 0 triggers the prompt and the removal; with any nonzero _ruleid
            // the form closes without touching _context here.
            if (_ruleid == 0)
            {
                var res = DevComponents.DotNetBar.MessageBoxEx.Show(
                  "You have unsaved edits, do you really want to close this window?",
                  "Auto-Mate: Warning", MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question);

                if (res == DialogResult.No)
                {
                    // Setting e.Cancel keeps the dialog open, and the early return skips the
                    // removal below, so nothing is deleted when the user answers No.
                    e.Cancel = true;
                    return;
                }

                // All five entities held by the dialog are removed and then committed together by
                // the single SaveChanges call that follows.
                _context.Rules.Remove(_rule);
                _context.Conditions.Remove(_condition);
                _context.Actions.Remove(_action);
                _context.RuleCounters.Remove(_rulecounters);
                _context.RuleStats.Remove(_stats);

                _context.SaveChanges();
            }
        }

        private void chkExtractText_CheckedChanged(object sender, EventArgs e)
        {
            // The extract-text combo is usable only while its checkbox is ticked.
            cmbExtractText.Enabled = chkExtractText.Checked;
        }

        private void btnSMSOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new DlgSMSOptions())
            {
                // The sub-dialog is seeded with the current values, and they are copied back only
                // when it closes with OK, so cancelling leaves _action unchanged.
                frm.ProviderID = _action.SMSProviderID;
                frm.Message = _action.SMSMessage;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    _action.SMSMessage = frm.Message;
                    _action.SMSProviderID = frm.ProviderID;
                }
            }
        }

        private void chkSendSMS_CheckedChanged(object sender, EventArgs e)
        {
            // The SMS number box and the SMS options button both follow the single checkbox.
            txtSMSNumber.Enabled = chkSendSMS.Checked;
            btnSMSOptions.Enabled = chkSendSMS.Checked;
        }

        private void btnTaskOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new DlgTaskOptions())
            {
                frm.DueDateAddUnits = _action.TaskDueDateUnits;
                frm.DueDateAddValue = _action.TaskDueDateValue;
                frm.AddReminder = _action.TaskAddReminder;
                frm.ReminderTime = _action.TaskReminderTime;
                frm.ShowDialog();
                // DlgTaskOptions reports its outcome through its Cancelled property rather than
                // through DialogResult, so all four task settings are written back unless that
                // flag is set.
                if (!frm.Cancelled)
                {
                    _action.TaskDueDateUnits = frm.DueDateAddUnits;
                    _action.TaskDueDateValue = frm.DueDateAddValue;
                    _action.TaskAddReminder = frm.AddReminder;
                    _action.TaskReminderTime = frm.ReminderTime;
                }
            }
        }


        private void btnExceptFromDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstExceptFrom);
        }

        private void btnExceptFromList_Click(object sender, EventArgs e)
        {
            doAddressList(lstExceptFrom);
        }

        private void btnExceptFromSort_Click(object sender, EventArgs e)
        {
            // The list is sorted once and Sorting is then reset to None, so items added later are
            // appended in place instead of being re-sorted automatically.
            lstExceptFrom.Sorting = SortOrder.Ascending;
            lstExceptFrom.Sort();
            lstExceptFrom.Sorting = SortOrder.None;
        }

        private void btnExceptToDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstExceptTo);
        }

        private void btnExceptToList_Click(object sender, EventArgs e)
        {
            doAddressList(lstExceptTo);
        }

        private void btnExceptToSort_Click(object sender, EventArgs e)
        {
            lstExceptTo.Sorting = SortOrder.Ascending;
            lstExceptTo.Sort();
            lstExceptTo.Sorting = SortOrder.None;
        }

        private void btnExceptCcDomain_Click(object sender, EventArgs e)
        {
            doDomainAdd(lstExceptCc);
        }

        private void btnExceptCcList_Click(object sender, EventArgs e)
        {
            doAddressList(lstExceptCc);
        }

        private void btnExceptCcSort_Click(object sender, EventArgs e)
        {
            lstExceptCc.Sorting = SortOrder.Ascending;
            lstExceptCc.Sort();
            lstExceptCc.Sorting = SortOrder.None;
        }

        private void btnToAddList_Click(object sender, EventArgs e)
        {
            doAddressList(lstTo);
        }

        private void btnCcAddList_Click(object sender, EventArgs e)
        {
            doAddressList(lstCc);
        }

        private void btnBccAddList_Click(object sender, EventArgs e)
        {
            doAddressList(lstBcc);
        }

        private void btnSelectMessage_Click(object sender, EventArgs e)
        {
            // The message picker is opened on its sent-items target.
            var frm = new DlgSelectMessage(DlgSelectMessage.TargetFolder.reScanFolderSentItems);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                var selmsg = frm.SelectedMessage;
                var ns = _olApp.GetNamespace("MAPI");
                // The chosen message is fetched again from the MAPI namespace by EntryID and
                // StoreID, so the conversation fields below come from the live Outlook item.
                var olmsg = new OutlookItem(ns.GetItemFromID(selmsg.EntryID, selmsg.StoreID));
                _condition.ConversationID = olmsg.MailItemOOM.ConversationID;
                _condition.ConversationTopic = olmsg.MailItemOOM.ConversationTopic;
                // CreationTime is stored as text using ToString, so its format follows the current
                // culture, and the same text is shown in txtTrackingSentOn.
                _condition.ConversationTime = olmsg.MailItemOOM.CreationTime.ToString();
                txtTrackingSentOn.Text = _condition.ConversationTime;
                txtTrackedMessage.Text = _condition.ConversationTopic;
                // The message's EntryID is kept on _action, and its conversation ID, topic and
                // time are kept on _condition.
                _action.ConversationEntryID = olmsg.MailItemOOM.EntryID;
                if (ns != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(ns);
            }
        }

        private void btnRegexSubject_Click(object sender, EventArgs e)
        {
            using (var frm = new DlgRegEx())
            {
                frm.ShowDialog();
                // The pattern from the regex dialog is appended to any existing subject text
                // rather than replacing it.
                txtSubject.Text += frm.Pattern;
            }
        }

        private void btnRegexBody_Click(object sender, EventArgs e)
        {
            using (var frm = new DlgRegEx())
            {
                frm.ShowDialog();
                txtMessage.Text += frm.Pattern;
            }
        }

        private void btnRegexHeader_Click(object sender, EventArgs e)
        {
            using (var frm = new DlgRegEx())
            {
                frm.ShowDialog();
                txtHeader.Text += frm.Pattern;
            }
        }

        private void btnHdrView_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Outlook.Explorer explorer = null;
            try
            {
                // ActiveExplorer can return null or throw when no explorer window is available; in
                // either case the handler returns without opening the viewer.
                explorer = _addin.OutlookApp.ActiveExplorer();
                if (explorer == null) return;
            }
            catch (System.Exception)
            {
                return;
            }

            var hdr = "";
            // The header is taken from the first selected item that is a mail, post, sharing or
            // meeting item. If no selected item matches, hdr stays empty and the viewer opens with
            // empty text.
            if (explorer.Selection != null && explorer.Selection.Count > 0)
                foreach (var itm in explorer.Selection)
                {
                    if (!(itm is MailItem) && !(itm is PostItem) && !(itm is SharingItem) &&
                      !(itm is MeetingItem)) continue;
                    var olmsg = new OutlookItem(itm);
                    hdr = olmsg.MessageHeader;
                    break;
                }

            // The explorer COM reference is released before the modal viewer opens, so it is not
            // held while the viewer stays open.
            if (explorer != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(explorer);

            var dlg = new frmTextViewer(hdr);
            dlg.ShowDialog(this);
        }

        private void btnAutoBccAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstAutoBcc);
        }

        private void btnAutoBccAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstAutoBcc);
        }

        private void btnAutoBccDelete_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstAutoBcc);
        }

        private void chkAutoBcc_CheckedChanged(object sender, EventArgs e)
        {
            // The list and its add, delete and address-book buttons are all enabled or disabled
            // together by the one checkbox.
            lstAutoBcc.Enabled = chkAutoBcc.Checked;
            btnAutoBccAdd.Enabled = chkAutoBcc.Checked;
            btnAutoBccDelete.Enabled = chkAutoBcc.Checked;
            btnAutoBccAB.Enabled = chkAutoBcc.Checked;
        }

        private void chkConfirmPrompt_CheckedChanged(object sender, EventArgs e)
        {
            // The prompt text can be edited only while confirmation is ticked.
            txtConfirmPrompt.Enabled = chkConfirmPrompt.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components container is disposed only on an explicit dispose,
            // and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
