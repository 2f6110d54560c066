/*
 * Event handlers and helpers for the rule-properties dialog. They copy counter actions and
 * subject-field settings to and from child dialogs, and step to the next or previous rule by
 * SortID by setting _ruleid before clearing and rebuilding the data bindings. They also enable or
 * disable input controls to match combo-box and checkbox choices. Every address ListView (From,
 * To, Cc, the three exception lists, Forward and Send) goes through the same add, remove and
 * address-book helpers and one shared context menu, which moves entries through the clipboard as
 * semicolon lists. A final group checks through Outlook COM calls that the folders the rule refers
 * to still exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MyGeneration.dOOdads.sqlite;
using Microsoft.Office.Interop.Outlook;
using RestoreState;
using Quaroro.UI.Controls;

namespace AutoMate
{
    public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Copies the five counter actions from _rulecounters into the dialog and shows it modally.
        /// The five values are written back only when the dialog was not cancelled, so a cancel
        /// leaves _rulecounters exactly as it was.
        /// </summary>
        private void btnModifyCounters_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog only after its values have been read back, so
            // the reads at the end of the block still see the user's choices.
            using (DlgModifyCounters f = new DlgModifyCounters())
            {
                f.Counter1Action = _rulecounters.Cntr1Action;
                f.Counter2Action = _rulecounters.Cntr2Action;
                f.Counter3Action = _rulecounters.Cntr3Action;
                f.Counter4Action = _rulecounters.Cntr4Action;
                f.Counter5Action = _rulecounters.Cntr5Action;
                
                f.ShowDialog();
                if (!f.Cancelled)
                {
                    _rulecounters.Cntr1Action = f.Counter1Action;
                    _rulecounters.Cntr2Action = f.Counter2Action;
                    _rulecounters.Cntr3Action = f.Counter3Action;
                    _rulecounters.Cntr4Action = f.Counter4Action;
                    _rulecounters.Cntr5Action = f.Counter5Action;
                }

            }

        }

        private void btnInsertField_Click(object sender, EventArgs e)
        {
            // The dialog is built from the rule's ModifySubject and seeded with the current
            // SubjectRemove flag. Both the tagged subject and the flag are taken back only on
            // accept.
            using (DlgInsertField f = new DlgInsertField(_rule.ModifySubject))
            {

                f.SubjectRemove = _rule.SubjectRemove;
                f.ShowDialog();

                if (!f.Cancelled)
                {
                    // The returned TaggedSubject replaces the whole subject text; it is not
                    // inserted at the caret.
                    txtSetSubject.Text = f.TaggedSubject;
                    txtSetSubject.Focus();
                    btnInsertField.Focus();
                    _rule.SubjectRemove = f.SubjectRemove;
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply and Add/Update share ApplyUpdate_Click and differ only by this flag: true
            // here, false in btnAddUpdate_Click.
            ApplyUpdate_Click(true);
        }


        private void btnAddUpdate_Click(object sender, EventArgs e)
        {
            ApplyUpdate_Click(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // _cancelled records the cancel. The form is only hidden here, not closed or disposed.
            _cancelled = true;
            Visible = false;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {


        }


        /// <summary>
        /// Queries the non-favorite rule whose SortID is one above the current rule's; for example,
        /// SortID 5 looks for SortID 6. If the load succeeds and a row matches, _ruleid takes that
        /// rule's ID. The controls are then unbound and rebound. If nothing matches, _ruleid is
        /// left as it was and the current rule is simply rebound.
        /// </summary>
        private void btnNextRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Rules rdr = new Rules();
            rdr.Where.SortID.Value = _rule.SortID + 1;
            rdr.Where.SortID.Operator = WhereParameter.Operand.Equal;
            rdr.Where.SortID.Conjuction = WhereParameter.Conj.And;
            rdr.Where.Favorite.Value = false;
            rdr.Where.SortID.Operator = WhereParameter.Operand.Equal;

            // When Load returns false, nothing is rebound and the dialog keeps showing the same
            // rule.
            bool success = rdr.Query.Load();

            if (success)
            {
                if (rdr.RowCount > 0)
                {
                    _ruleid = rdr.RuleID;
                }

                // Old bindings are cleared before BindFields runs, so the controls are not bound
                // twice to the same properties.
                clearDataBindings();
                BindFields();

            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Mirror of btnNextRec_Click using SortID minus one; for example, SortID 5 looks for
        /// SortID 4. It differs in one way: a matching row whose RuleType is 99 stops the move
        /// completely, and nothing is rebound.
        /// </summary>
        private void btnPrevRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Rules rdr = new Rules();
            rdr.Where.SortID.Value = _rule.SortID - 1;
            rdr.Where.SortID.Operator = WhereParameter.Operand.Equal;
            rdr.Where.SortID.Conjuction = WhereParameter.Conj.And;
            rdr.Where.Favorite.Value = false;
            rdr.Where.SortID.Operator = WhereParameter.Operand.Equal;

            bool success = rdr.Query.Load();

            // Rebinding happens only when the load succeeded and either nothing matched or the
            // matched row's RuleType is not 99. An empty result rebinds the current rule with
            // _ruleid unchanged.
            if (success && (rdr.RowCount == 0 || rdr.RuleType != 99))
            {
                if (rdr.RowCount > 0)
                {
                    _ruleid = rdr.RuleID;



                }

                clearDataBindings();
                BindFields();
            }

            Cursor.Current = Cursors.Default;
        }

        private void lstFrom_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key on lstFrom does what doAddressRemove does: it removes the selected
            // items.
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem item in lstFrom.SelectedItems)
                {
                    item.Remove();
                }
            }

        }

        private void lnkAdditionalActions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's own text serves as the toggle state. The comparison string must match the
            // designer text and the text set below exactly, or the panel can only ever be shown.
            if (lnkAdditionalActions.Text == "Show additional actions...")
            {
                pnlMoreActions.Visible = true;
                lnkAdditionalActions.Text = "Hide additional actions...";
            }
            else
            {
                lnkAdditionalActions.Text = "Show additional actions...";
                pnlMoreActions.Visible = false;
            }

        }

        private void cmbRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            configureRuleType();

        }

        private void cmbMessageTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Custom days enables only the custom-days controls, and between dates enables only
            // the date controls. Only the final branch disables all six controls, so moving
            // straight from one special choice to the other leaves the first group enabled.
            if (GetSelectedValue(cmbMessageTime) == (int)RuleSettings.TimeType.tyCustomDays)
            {
                lblCustomDays.Enabled = true;
                txtCustomDays.Enabled = true;
            }
            else if (GetSelectedValue(cmbMessageTime) == (int)RuleSettings.TimeType.tyBetweenDates)
            {
                lblBetweenDates.Enabled = true;
                lblDatesAnd.Enabled = true;
                dtpFromDate.Enabled = true;
                dtpToDate.Enabled = true;

            }
            else
            {
                lblBetweenDates.Enabled = false;
                lblDatesAnd.Enabled = false;
                dtpFromDate.Enabled = false;
                dtpToDate.Enabled = false;
                lblCustomDays.Enabled = false;
                txtCustomDays.Enabled = false;
            }
        }

        private void cmbSubjectClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Any message" needs no subject text, so the box is emptied and locked. Any other
            // clause unlocks it, and it is then empty if it was cleared before.
            if (GetSelectedValue(cmbSubjectClause) == (int)RuleSettings.ClauseType.ctyAnyMessage)
            {
                txtSubject.Text = string.Empty;
                txtSubject.Enabled = false;
            }
            else
            {
                txtSubject.Enabled = true;
            }
        }

        private void cmbMessageClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((int)GetSelectedValue(cmbMessageClause) == (int)RuleSettings.ClauseType.ctyAnyMessage)
            {
                txtMessage.Text = string.Empty;
                txtMessage.Enabled = false;
            }
            else
            {
                txtMessage.Enabled = true;
            }
        }

        private void cmbCategoryClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For no-category and any-category there is nothing to type, so the box is cleared,
            // made read-only and its picker button disabled. The watermark tells which of the two
            // applies. Any other clause makes the box editable again with a hint about the
            // semicolon format.
            int index = GetSelectedValue(cmbCategoryClause);
            if (index == (int)RuleSettings.ClauseType.ctyNoCategory || index == (int)RuleSettings.ClauseType.ctyAnyCategory)
            {
                txtCategory.Text = string.Empty;
                txtCategory.ReadOnly = true;
                btnCategory.Enabled = false;
                txtCategory.WatermarkText = index == (int)RuleSettings.ClauseType.ctyNoCategory ? "No Categories Set" : "Any Category Set";
            }
            else
            {
                txtCategory.ReadOnly = false;
                btnCategory.Enabled = true;
                txtCategory.WatermarkText = "Enter categories separated by semicolons";
            }

        }

        private void cmbHeaderClause_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the attachment-filter choice enables the name box and its two match options.
            // Leaving that choice clears the name but keeps the two checkbox values.
            if (GetSelectedValue(cmbAttachments) == (int)RuleSettings.ClauseType.ctyAttachmentFilter)
            {
                txtAttachmentName.Enabled = true;
                chkAttachExactMatch.Enabled = true;
                chkAttachIgnoreCase.Enabled = true;
            }
            else
            {
                txtAttachmentName.Enabled = false;
                txtAttachmentName.Text = string.Empty;
                chkAttachExactMatch.Enabled = false;
                chkAttachIgnoreCase.Enabled = false;
            }
        }



        private void lnkMoreExceptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the same text-as-state toggle as lnkAdditionalActions_LinkClicked, so these
            // strings must also stay in step with the designer.
            if (lnkMoreExceptions.Text == "Show additional exceptions...")
            {
                lnkMoreExceptions.Text = "Hide additional exceptions...";
                pnlMoreExceptions.Visible = true;
            }
            else
            {
                lnkMoreExceptions.Text = "Show additional exceptions...";
                pnlMoreExceptions.Visible = false;
            }
        }

        /// <summary>
        /// Each address button passes its own ListView to one of three shared helpers. This means
        /// From, To, Cc, the exception lists, Forward and Send all add, remove and pick from the
        /// address book the same way.
        /// </summary>
        private void btnFromAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstFrom);
        }

        private void btnFromRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstFrom);
        }

        private void btnFromAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstFrom);
        }

        private void btnToAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstTo);
        }

        private void btnToRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstTo);
        }

        private void btnToAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstTo);
        }

        private void btnCcAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstCc);
        }

        private void btnCcRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstCc);
        }

        private void btnCcAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstCc);
        }

        private void btnExceptFromAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstExceptFrom);
        }

        private void btnExceptFromRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstExceptFrom);
        }

        private void btnExceptFromAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstExceptFrom);
        }

        private void btnExceptToAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstExceptTo);
        }

        private void btnExceptToRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstExceptTo);
        }

        private void btnExceptToAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstExceptTo);
        }

        private void btnExceptCcAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstExceptCc);
        }

        private void btnExceptCcRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstExceptCc);
        }

        private void btnExceptCcAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstExceptCc);
        }

        private void doAddressAdd(ListView lst)
        {
            // Adds a placeholder item with image index 0 and scrolls it into view. It then starts
            // an in-place edit so the user types over the placeholder text. BeginEdit throws if
            // LabelEdit is not enabled on the list.
            System.Windows.Forms.ListViewItem i = new ListViewItem("new contact", 0);
            lst.Items.Add(i);
            i.EnsureVisible();
            // A column width of -2 tells the ListView to size column 0 to fit both its header and
            // its content. Column 0 must exist.
            lst.Columns[0].Width = -2;
            i.BeginEdit();
        }

        private void doAddressRemove(ListView lst)
        {
            // Removes the selected items of whichever list is passed in. With no selection,
            // nothing changes.
            foreach (ListViewItem item in lst.SelectedItems)
            {
                item.Remove();
            }

        }

        private void doAddressAB(ListView lst)
        {

            // Opens the contact chooser seeded with the list's current items.
            ContactChooser f = new ContactChooser();

            List<string> contacts = f.ShowContactDialog(lst.Items);

            // Only a non-empty result replaces the list, and it replaces the whole list. An empty
            // result leaves the list untouched, so the chooser cannot be used to empty it.
            if (contacts.Count > 0)
            {
                lst.Items.Clear();
                ListViewItem lv = null;
                foreach (string contact in contacts)
                {
                    lv = new ListViewItem(contact, 0);
                    lst.Items.Add(lv);
                }
                lst.Columns[0].Width = -2;
            }
            // Runs whether or not contacts were chosen, bringing the dialog back in front after
            // the chooser closes.
            this.BringToFront();
        }

        private void chkCreateNoteEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The note text box is editable exactly when note creation is checked.
            txtNote.Enabled = chkCreateNoteEnable.Checked;
        }

        private void chkFromDynamic_CheckedChanged(object sender, EventArgs e)
        {
            setFromDynamic();
        }

        private void chkToDynamic_CheckedChanged(object sender, EventArgs e)
        {
            setToDynamic();
        }

        private void chkCcDynamic_CheckedChanged(object sender, EventArgs e)
        {
            setCcDynamic();
        }

        /// <summary>
        /// For favorite rules only, a checked dynamic box disables lstFrom and its three buttons
        /// and clears the list. Unchecking re-enables them but does not bring back the cleared
        /// entries. setToDynamic and setCcDynamic follow the same pattern for To and Cc.
        /// </summary>
        private void setFromDynamic()
        {
            // The test reads _rule.Favorite, not btnSaveAsFavorite.Checked. For a non-favorite
            // rule the controls are left untouched.
            if (!_rule.Favorite) { return; }  //only apply to favorites

            lstFrom.Enabled = !chkFromDynamic.Checked;
            btnFromAdd.Enabled = !chkFromDynamic.Checked;
            btnFromRemove.Enabled = !chkFromDynamic.Checked;
            btnFromAB.Enabled = !chkFromDynamic.Checked;
            if (chkFromDynamic.Checked)
            {
                lstFrom.Items.Clear();
            }
        }

        private void setToDynamic()
        {
            if (!_rule.Favorite) { return; } //only apply to favorites

            lstTo.Enabled = !chkToDynamic.Checked;
            btnToAdd.Enabled = !chkToDynamic.Checked;
            btnToRemove.Enabled = !chkToDynamic.Checked;
            btnToAB.Enabled = !chkToDynamic.Checked;
            if (chkToDynamic.Checked)
            {
                lstTo.Items.Clear();
            }
        }

        private void setCcDynamic()
        {
            if (!_rule.Favorite) { return; } //only apply to favorites

            lstCc.Enabled = !chkCcDynamic.Checked;
            btnCcAdd.Enabled = !chkCcDynamic.Checked;
            btnCcRemove.Enabled = !chkCcDynamic.Checked;
            btnCcAB.Enabled = !chkCcDynamic.Checked;
            if (chkCcDynamic.Checked)
            {
                lstCc.Items.Clear();
            }
        }

        private void btnSaveAsFavorite_CheckedChanged(object sender, EventArgs e)
        {

            // The three dynamic checkboxes and the information bar are visible only while the
            // favorite button is checked.
            chkFromDynamic.Visible = btnSaveAsFavorite.Checked;
            chkToDynamic.Visible = btnSaveAsFavorite.Checked;
            chkCcDynamic.Visible = btnSaveAsFavorite.Checked;

            // The bar's text and image index 2 are set on every change, even when the bar is being
            // hidden.
            nbInformation.Text = "This is a favorite rule to build other rules from. It will never run.";
            nbInformation.ImageIndex = 2;
            nbInformation.Visible = btnSaveAsFavorite.Checked;

        }

        private void cmbExceptSubjectClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as cmbSubjectClause_SelectedIndexChanged, applied to the exception subject
            // box.
            if (GetSelectedValue(cmbExceptSubjectClause) == (int)RuleSettings.ClauseType.ctyAnyMessage)
            {
                txtExceptSubject.Text = string.Empty;
                txtExceptSubject.Enabled = false;
            }
            else
            {
                txtExceptSubject.Enabled = true;
            }
        }

        private void cmbExceptMessageClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as cmbMessageClause_SelectedIndexChanged, applied to the exception message
            // box.
            if ((int)GetSelectedValue(cmbExceptMessageClause) == (int)RuleSettings.ClauseType.ctyAnyMessage)
            {
                txtExceptMessage.Text = string.Empty;
                txtExceptMessage.Enabled = false;
            }
            else
            {
                txtExceptMessage.Enabled = true;
            }
        }

        private void chkOnlyToMe_CheckedChanged(object sender, EventArgs e)
        {
            //skip the "To settings for duplicate scans
            if (_ruletype == RuleSettings.RuleType.reTypeDuplicateScan) { return; }

            // The To list is emptied whether the box is being checked or unchecked. Unchecking
            // therefore also removes the current-user entry along with anything else that was in
            // the list.
            lstTo.Items.Clear();

            // A checked box that is disabled still clears and locks the list, but no user address
            // is added.
            if (chkOnlyToMe.Checked && chkOnlyToMe.Enabled)
            {
                //email address could be SMTP or exchange address, or username.
                var smtpaddress = _addin.GetCurrentUser();
                ListViewItem item = new ListViewItem(smtpaddress, 0);
                lstTo.Items.Add(item);
            }

            // The To controls are locked whenever the box is checked, whatever its Enabled state,
            // so the single current-user entry cannot be edited.
            lstTo.Enabled = !chkOnlyToMe.Checked;
            btnToAdd.Enabled = !chkOnlyToMe.Checked;
            btnToRemove.Enabled = !chkOnlyToMe.Checked;
            btnToAB.Enabled = !chkOnlyToMe.Checked;
        }



        private void btnForwardAdd_Click(object sender, EventArgs e)
        {
            // Forward and Send recipient lists use the same shared helpers as the other address
            // lists.
            doAddressAdd(lstForward);
        }

        private void btnForwardRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstForward);
        }

        private void btnForwardAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstForward);
        }

        private void btnSendAdd_Click(object sender, EventArgs e)
        {
            doAddressAdd(lstSend);
        }

        private void btnSendRemove_Click(object sender, EventArgs e)
        {
            doAddressRemove(lstSend);
        }

        private void btnSendAB_Click(object sender, EventArgs e)
        {
            doAddressAB(lstSend);
        }

        private void DlgRuleProperties2_Shown(object sender, EventArgs e)
        {

            // Briefly setting TopMost raises the dialog above other windows when it first appears.
            // Resetting it afterwards stops the dialog from staying always on top.
            this.TopMost = true;
            this.Focus();
            this.BringToFront();
            this.TopMost = false;

        }

        private void cmbSetFlagStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom-flag button is enabled only while flagging is on and the status is
            // neither "Mark Complete" nor "Clear Flag". The test compares display text, so
            // renaming those combo items changes the result. The handler runs only when the combo
            // selection changes.
            if (chkSetFlag.Checked && !(GetSelectedText(cmbSetFlagStatus) == "Mark Complete" || GetSelectedText(cmbSetFlagStatus) == "Clear Flag"))
            {
                btnFlagCustom.Enabled = true;
            }
            else
            {
                btnFlagCustom.Enabled = false;
            }
        }

        private void mnuRename_Click(object sender, System.EventArgs e)
        {
            // Each context-menu handler finds its target ListView through the menu's
            // SourceControl, which is the control that opened the menu. This lets one menu serve
            // every address list. The handler returns silently if the sender or owner is not of
            // the expected type.
            ToolStripItem tsMenu = sender as ToolStripItem;
            if (tsMenu == null)
                return;

            ContextMenuStrip owner = tsMenu.Owner as ContextMenuStrip;
            if (owner == null)
                return;

            // The direct cast requires that the menu be attached only to ListViews; any other
            // source control makes this line throw.
            ListView lst = (ListView)owner.SourceControl;
            if (lst == null)
                return;


            // This needs at least one selected item. With none, nothing is renamed.
            if (lst.SelectedItems.Count == 0)
                return;
            // With several items selected, only the first one enters edit mode.
            lst.SelectedItems[0].BeginEdit();


        }

        private void mnuCut_Click(object sender, System.EventArgs e)
        {
            ToolStripItem tsMenu = sender as ToolStripItem;
            if (tsMenu == null)
                return;

            ContextMenuStrip owner = tsMenu.Owner as ContextMenuStrip;
            if (owner == null)
                return;

            ListView lst = (ListView)owner.SourceControl;
            if (lst == null)
                return;

            // GetSemiList turns the selected items into one semicolon-separated string for the
            // clipboard.
            string semiable = ContactChooser.GetSemiList(lst.SelectedItems);
            // The clipboard is written only when that string is non-empty, but the selected items
            // are removed either way.
            if (!string.IsNullOrEmpty(semiable))
                Clipboard.SetText(semiable);

            foreach (ListViewItem item in lst.SelectedItems)
            {
                item.Remove();
            }

        }

        private void mnuCopy_Click(object sender, System.EventArgs e)
        {
            ToolStripItem tsMenu = sender as ToolStripItem;
            if (tsMenu == null)
                return;

            ContextMenuStrip owner = tsMenu.Owner as ContextMenuStrip;
            if (owner == null)
                return;

            ListView lst = (ListView)owner.SourceControl;
            if (lst == null)
                return;


            // Same as cut but keeps the items; an empty selection leaves the clipboard as it was.
            string semiable = ContactChooser.GetSemiList(lst.SelectedItems);

            if (!string.IsNullOrEmpty(semiable))
                Clipboard.SetText(semiable);
        }

        private void mnuPaste_Click(object sender, System.EventArgs e)
        {
            ToolStripItem tsMenu = sender as ToolStripItem;
            if (tsMenu == null)
                return;

            ContextMenuStrip owner = tsMenu.Owner as ContextMenuStrip;
            if (owner == null)
                return;

            ListView lst = (ListView)owner.SourceControl;
            if (lst == null)
                return;

            // Text containing a semicolon is split into several entries by FillListFromSemiString;
            // for example, "a;b" gives two entries. Any other text, such as a single address,
            // becomes exactly one item with image index 0.
            string semiable = Clipboard.GetText();
            if (semiable.Contains(";"))
            {
                ContactChooser.FillListFromSemiString(lst, semiable, true);
            }
            else
            {
                //add single thing
                ListViewItem item = new ListViewItem(semiable, 0);
                lst.Items.Add(item);
            }
            // Resizes column 0 to fit the pasted entries, as doAddressAdd does.
            lst.Columns[0].Width = -2;
        }

        private void mnuContext_Opening(object sender, CancelEventArgs e)
        {

            // Re-checked each time the menu opens, so Paste is offered only while the clipboard
            // holds text.
            if (Clipboard.ContainsText()) { mnuPaste.Enabled = true; }
            else { mnuPaste.Enabled = false; }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            ToolStripItem tsMenu = sender as ToolStripItem;
            if (tsMenu == null)
                return;

            ContextMenuStrip owner = tsMenu.Owner as ContextMenuStrip;
            if (owner == null)
                return;

            ListView lst = (ListView)owner.SourceControl;
            if (lst == null)
                return;

            // Delete on the context menu removes the selection through the same helper as the
            // Remove buttons.
            doAddressRemove(lst);
        }

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // On accept, the chosen category's ID goes to _rule.RuleGroupID and its name to the
            // text box. A cancel changes neither.
            DlgRuleCategory f = new DlgRuleCategory();

            f.ShowDialog();
            f.Dispose();

            if (!f.Cancelled)
            {
                _rule.RuleGroupID = f.SelectedCategoryID;
                txtRuleCategory.Text = f.SelectedCategory;


            }
        }



        /// <summary>
        /// Returns true when any folder the rule depends on cannot be found, so true means out of
        /// sync. The source folder is checked only for folder, duplicate-scan, message-age and
        /// attachment rules. The copy and move targets are checked only when those actions are on.
        /// A check that is skipped counts as passing.
        /// </summary>
        private bool folderSyncCheck()
        {
            bool sync1 = false;
            bool sync2 = false;
            bool sync3 = false;

            //check the existence of a folder only 
            //if the action is involved with that folder.

            if (_rule.RuleType == (int)RuleSettings.RuleType.reTypeFolder
                || _rule.RuleType == (int)RuleSettings.RuleType.reTypeDuplicateScan
                || _rule.RuleType == (int)RuleSettings.RuleType.reTypeMessageAge
                || _rule.RuleType == (int)RuleSettings.RuleType.reTypeAttachment
                    )
            {
                if (OutlookFolderExists(_rule.SrcEntryID, _rule.SrcStoreID))
                {
                    sync1 = true;
                }
            }
            else
            {
                sync1 = true;
            }

            if (_rule.CopyAction)
            {
                if (OutlookFolderExists(_rule.EntryIDCopy, _rule.StoreIDCopy))
                {
                    sync2 = true;
                }
            }
            else
            {
                sync2 = true;
            }

            if (_rule.MoveAction)
            {
                if (OutlookFolderExists(_rule.EntryIDMove, _rule.StoreIDMove))
                {
                    sync3 = true;
                }
            }
            else
            {
                sync3 = true;
            }

            // All three flags are already set, so the non-short-circuit & makes no difference. For
            // example, a move rule whose target folder is gone leaves sync3 false, and the method
            // returns true.
            return !(sync1 & sync2 & sync3);
        }

        /// <summary>
        /// Checks that a folder exists by resolving it from its entry and store IDs and reading its
        /// Name. Any exception from either step counts as not found.
        /// </summary>
        private bool OutlookFolderExists(string entryid, string storeid)
        {
            MAPIFolder folder = null;
            bool exists = false;
            try
            {
                folder = _namespace.GetFolderFromID(entryid, storeid);
                string name = folder.Name;
                exists = true;
            }
            catch (System.Exception)
            {
                exists = false;
            }
            finally
            {
                // The COM reference is released in finally, so the found and not-found paths both
                // let go of the Outlook folder object.
                if (folder != null) Marshal.ReleaseComObject(folder);
            }
            return exists;
        }

        private bool isContactInGAL(string address)
        {
            bool found = false;

            return found;
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
