/*
 * Fills the rule dialog's combo boxes, checked list and radio-button tags from the mail session's
 * accounts, named Util data lists and fixed CBWrapper entries. It also handles buttons that open
 * sub-dialogs for categories, flag options and alert type, seeding each sub-dialog from the form
 * or rule and copying results back. UpdateField only records a pending change in four fields, and
 * postUpdateField later reads them to refill the From, To or Cc list, so UpdateField has to run
 * first.
 */
#region

using System;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Redemption;

#endregion

namespace AutoMate
{
    public partial class DlgRuleProperties2 : OfficeForm
    {
        private void btnExceptCategory_Click(object sender, EventArgs e)
        {
            // The categories dialog opens preloaded with the text already typed, so it can show
            // the current selection.
            DlgCategories c = new DlgCategories((txtExceptCategory).Text);
            c.ShowDialog();
            // The text is replaced only when the dialog was not cancelled, so cancelling keeps
            // what the user typed.
            if (!c.Cancelled)
            {
                (txtExceptCategory).Text = c.Categories;
                (txtExceptCategory).Focus();
                // Focus goes to the text box and then straight back to the button, so the text box
                // gets and loses focus once after its text changes.
                btnExceptCategory.Focus();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after Categories has been read.
            c.Dispose();
            return;
        }

        private void btnFlagCustom_Click(object sender, EventArgs e)
        {
            DlgFlagOptions dlg = new DlgFlagOptions();
            // The dialog starts from the rule's current flag settings, so its fields show what is
            // already saved.
            dlg.DueDateAddUnits = _rule.FlagDueDateUnits;
            dlg.DueDateAddValue = _rule.FlagDueDateValue;
            dlg.AddReminder = _rule.FlagAddReminder;
            dlg.ReminderTime = _rule.FlagReminderTime;
            dlg.ShowDialog();
            if (!dlg.Cancelled)
            {
                // The rule changes only on a non-cancelled close; otherwise the old flag settings
                // stay as they were.
                _rule.FlagDueDateUnits = dlg.DueDateAddUnits;
                _rule.FlagDueDateValue = dlg.DueDateAddValue;
                _rule.FlagAddReminder = dlg.AddReminder;
                _rule.FlagReminderTime = dlg.ReminderTime;
            }
            dlg.Dispose();
            return;
        }

        private void btnAlertOptions_Click(object sender, EventArgs e)
        {
            DlgAlertConfig dlg = new DlgAlertConfig();
            // The rule stores the alert type as an int, which is cast to the dialog's enum here
            // and cast back to int below.
            dlg.AlertType = (DlgAlertConfig.AMAlertType)_rule.AlertType;
            dlg.ShowDialog();
            _rule.AlertType = (int)dlg.AlertType;
            dlg.Dispose();
        }

        public void ActivateFirstTab()
        {
            tabControl1.SelectedTab = tabBasics;
        }

        /// <summary>
        /// Nothing on screen changes here; the values wait in these fields until postUpdateField
        /// applies them.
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
            System.Windows.Forms.ListView lst = null;

            // Field 0 selects From, 1 selects To and 2 selects Cc; any other value leaves lst
            // null.
            switch (_postupdatefield)
            {
                case 0:
                    lst = lstFrom;
                    break;
                case 1:
                    lst = lstTo;
                    break;
                case 2:
                    lst = lstCc;
                    break;
            }

            // The last argument is true only when action is 0: for example, action 0 passes true
            // and action 1 passes false.
            ContactChooser.FillListFromSemiString(lst, _postupdatedata, (_postupdateaction != 0) ? false : true);
            ActivateFirstTab();
            BringToFront();
        }

        private void InitializeDropdownLists()
        {
            try
            {
                // "Any" is added first with the value 9999, ahead of every account entry.
                cmbAccount.Items.Add(new CBWrapper("Any", 9999));

                try
                {
                    // The loop runs i from 1 to Count inclusive, so it treats the Accounts
                    // collection as 1-based.
                    for (int i = 1; i <= _addin.ActiveRDOSession.Accounts.Count; i++)
                    {
                        RDOAccount a = _addin.ActiveRDOSession.Accounts[i];

                        // disable SMS and MAPI & PST, as they can't be monitored..
                        if (a.AccountType == rdoAccountType.atPOP3 || 
                            a.AccountType == rdoAccountType.atExchange || 
                            a.AccountType == rdoAccountType.atIMAP)
                        {
                            // only accounts in the mail category (2) can be monitored
                            if ((a.AccountCategories & 2) == 2)
                                cmbAccount.Items.Add(new CBWrapper(a.Name, a.ID));
                        }
                        // The COM account object is released on every pass, whether or not it was
                        // added to the list.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(a);
                        a = null;
                    }
                }
                catch (Exception ex)
                {
                    // An account error is only logged, which ends the account loop but lets the
                    // remaining lists below still fill.
                    string msg = MethodInfo.GetCurrentMethod().Name + ": " + ex.Message;
                    _addin.Logger.Error(msg);
                }

                cmbSubjectClause.Items.AddRange(Util.GetDataList("SubjectClause"));
                cmbMessageClause.Items.AddRange(Util.GetDataList("MessageClause"));
                cmbCategoryClause.Items.AddRange(Util.GetDataList("CategoryClause"));
                cmbHeaderClause.Items.AddRange(Util.GetDataList("HeaderClause"));
                cmbStatus.Items.AddRange(Util.GetDataList("Status"));
                cmbImportance.Items.AddRange(Util.GetDataList("Importance"));
                cmbOnlyItems.Items.AddRange(Util.GetDataList("OnlyItems"));
                cmbMessageTime.Items.AddRange(Util.GetDataList("MsgAge"));
                cmbAttachments.Items.AddRange(Util.GetDataList("Attachments"));
                cmbSetStatus.Items.AddRange(Util.GetDataList("SetStatus"));
                cmbSetImportance.Items.AddRange(Util.GetDataList("SetImportance"));
                cmbFlagStatus.Items.AddRange(Util.GetDataList("FlagStatus"));
                cmbSetFlagStatus.Items.AddRange(Util.GetDataList("SetFlagStatus"));
                cmbExceptFlagStatus.Items.AddRange(Util.GetDataList("ExceptFlagStatus"));

                // The values are not in display order: the entries read 1, 3, 4, 2 from top to
                // bottom, so code must use the wrapped value rather than the list index.
                cmbSetCategory.Items.Add(new CBWrapper("Add Only", 1));
                cmbSetCategory.Items.Add(new CBWrapper("Clear Only", 3));
                cmbSetCategory.Items.Add(new CBWrapper("Make Exactly", 4));
                cmbSetCategory.Items.Add(new CBWrapper("Clear All", 2));

                cmbReplyTo.Items.Add(new CBWrapper("To Sender", 1));
                cmbReplyTo.Items.Add(new CBWrapper("To All", 2));

                // The export entries likewise carry the values 0, 3, 1 and 5 in their display
                // order.
                cmbExportTo.Items.Add(new CBWrapper("Text(.TXT)", 0));
                cmbExportTo.Items.Add(new CBWrapper("Message(.MSG)", 3));
                cmbExportTo.Items.Add(new CBWrapper("Rich Text(.RTF)", 1));
                cmbExportTo.Items.Add(new CBWrapper("HTML(.HTM)", 5));

                cmbDetachTo.Items.AddRange(Util.GetDataList("DetachType"));
                cmbDeleteType.Items.AddRange(Util.GetDataList("DeleteAction"));

                cmbExceptImportance.Items.Add(new CBWrapper("Low", 0));
                cmbExceptImportance.Items.Add(new CBWrapper("Normal", 1));
                cmbExceptImportance.Items.Add(new CBWrapper("High", 2));

                cmbExceptSubjectClause.Items.AddRange(Util.GetDataList("ExceptSubjectClause"));
                cmbExceptMessageClause.Items.AddRange(Util.GetDataList("ExceptMessageClause"));
                cmbExceptHeaderClause.Items.AddRange(Util.GetDataList("ExceptHeaderClause"));

                cmbDayOfWeek.Items.AddRange(Util.GetDataList("DayOfWeek"));
                // These lists hold twelve-hour times: hours 01 to 12, minutes in 15-minute steps,
                // and AM or PM.
                cmbRunHour.Items.AddRange(new[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" });
                cmbRunMinute.Items.AddRange(new[] { "00", "15", "30", "45" });
                cmbRunMeridian.Items.AddRange(new[] { "AM", "PM" });

                // Each of the five operator combos gets its own result from a separate GetDataList
                // call.
                cmbCntr1Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
                cmbCntr2Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
                cmbCntr3Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
                cmbCntr4Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));
                cmbCntr5Operator.Items.AddRange(Util.GetDataList("CntrMatchOper"));

                // Each run-mode radio button carries its mode number, 0 to 3, in its Tag.
                rbRunAlways.Tag = 0;
                rbRunScheduled.Tag = 1;
                rbRunOnceDaily.Tag = 2;
                rbRunManually.Tag = 3;

                // Property matching uses 0 for all and 1 for any.
                rbPropertyMatchAll.Tag = 0;
                rbPropertyMatchAny.Tag = 1;

                MessageTypes mt = new MessageTypes();
                mt.LoadAll();
                // The do-while adds the current record before calling MoveNext and stops once
                // MoveNext returns false.
                do
                {
                    // Each message type is added unchecked, with its ID converted to int for the
                    // wrapper.
                    lstMsgTypes.Items.Add(
                        new CBWrapper(mt.MessageTypeName, Convert.ToInt32(mt.MessageTypeID)), false);
                } while (mt.MoveNext());
            }
            catch (Exception e)
            {
                // Any other error stops filling the remaining controls, shows a warning, and logs
                // both the message and the stack trace.
                string msg = MethodInfo.GetCurrentMethod().Name + ": " + e.Message;
                MessageBoxEx.Show(msg, "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _addin.Logger.Error(msg);
                _addin.Logger.Fatal(e.StackTrace);
            }
        }
    }
}
