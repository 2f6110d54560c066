/*
 * Event handlers for the rule properties dialog, covering the address lists, the context menu,
 * enable states, Outlook folder checks and the sub-dialogs. The address ListViews (From, To, Cc,
 * Bcc, the exceptions, Forward and Send) can get a placeholder item that opens in in-place edit,
 * lose their selected items, be sorted once, be filled from a contact chooser or address-list
 * dialog, or exchange semicolon lists with the clipboard. Combo values and checkboxes decide which
 * editing controls are enabled, and some choices clear a list or fill it with the current user.
 * Sub-dialogs for category, export, attachments and templates write their results into the shared
 * `_rule` and `_action` objects only when they were not cancelled, and template file choices are
 * stored through `_context`. `folderSyncCheck` resolves the folders the rule points at through
 * `_namespace`.
 */
using DataModel;
using DevComponents.DotNetBar;
using DragAndDropListView;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AutoMate
{
    public partial class DlgRuleProperties : OfficeForm
    {
        /// <summary>
        /// Each one-line handler passes its own ListView to a shared helper, so every address list
        /// handles add, remove and address-book picks the same way.
        /// </summary>
        private void btnExceptToAB_Click(object sender, EventArgs e) { doAddressAB(lstExceptTo); }
        private void btnExceptCcAdd_Click(object sender, EventArgs e) { doAddressAdd(lstExceptCc); }
        private void btnExceptCcRemove_Click(object sender, EventArgs e) { doAddressRemove(lstExceptCc); }
        private void btnExceptCcAB_Click(object sender, EventArgs e) { doAddressAB(lstExceptCc); }
        private void btnBccAdd_Click(object sender, EventArgs e) { doAddressAdd(lstBcc); }
        private void cobtnBccAddDomain_Click(object sender, EventArgs e) { doDomainAdd(lstBcc); }
        private void btnBccAB_Click(object sender, EventArgs e) { doAddressAB(lstBcc); }
        private void btnBccAddPhrase_Click(object sender, EventArgs e) { doPhraseAdd(lstBcc); }
        /// <summary>
        /// Sorting stays switched on only for one `Sort` call. Setting it back to `None` stops
        /// later items from being placed in sorted order, so new placeholders land at the end where
        /// `EnsureVisible` and `BeginEdit` expect them.
        /// </summary>
        private void btBccSort_Click(object sender, EventArgs e)
        {
            lstBcc.Sorting = SortOrder.Ascending;
            lstBcc.Sort();
            lstBcc.Sorting = SortOrder.None;
        }
        private void btnBccRemove_Click(object sender, EventArgs e) { doAddressRemove(lstBcc); }

        /// <summary>
        /// Appends a placeholder with image index 0, scrolls it into view and opens its label for
        /// editing so the user types over the text. `BeginEdit` needs the list's `LabelEdit` to be
        /// enabled.
        /// </summary>
        private void doAddressAdd(ListView lst)
        {
            ListViewItem lvi = new ListViewItem("new contact", 0);
            lst.Items.Add(lvi);
            lvi.EnsureVisible();
            // A width of -2 makes WinForms size the column to fit both its content and its header,
            // so the new text is not cut off.
            lst.Columns[0].Width = -2;
            lvi.BeginEdit();
        }

        /// <summary>
        /// Works like `doAddressAdd`, but the placeholder shows a domain pattern to overwrite.
        /// </summary>
        private void doDomainAdd(ListView lst)
        {
            ListViewItem lvi = new ListViewItem("@domain.com", 0);
            lst.Items.Add(lvi);
            lvi.EnsureVisible();
            lst.Columns[0].Width = -2;
            lvi.BeginEdit();
        }

        /// <summary>
        /// Works like `doAddressAdd`, but uses image index 3 so a phrase entry looks different from
        /// an address in the list.
        /// </summary>
        private void doPhraseAdd(ListView lst)
        {
            ListViewItem lvi = new ListViewItem("new phrase", 3);
            lst.Items.Add(lvi);
            lvi.EnsureVisible();
            lst.Columns[0].Width = -2;
            lvi.BeginEdit();
        }

        /// <summary>
        /// Removes every selected item. Nothing happens when the selection is empty.
        /// </summary>
        private void doAddressRemove(ListView lst)
        {
            foreach (ListViewItem lstItem in lst.SelectedItems)
                lstItem.Remove();
        }

        /// <summary>
        /// Opens the contact chooser seeded with the list's current items. A non-empty result
        /// replaces the whole list, so the chooser's return is the complete new set and not an
        /// addition. For example, a list of two addresses and a returned list of three ends with
        /// exactly those three. An empty result leaves the list unchanged.
        /// </summary>
        private void doAddressAB(ListView lst)
        {
            ContactChooser dlg = new ContactChooser();
            List<string> addressList = dlg.ShowContactDialog(lst.Items);
            if (addressList.Count > 0)
            {
                ListViewItem lvi = null;
                lst.Items.Clear();
                foreach (string address in addressList)
                {
                    lvi = new ListViewItem(address, 0);
                    lst.Items.Add(lvi);
                }
                lst.Columns[0].Width = -2;
            }
            // Brings this dialog back in front after the chooser closes, whether or not anything
            // was picked.
            BringToFront();
        }

        /// <summary>
        /// Appends one entry named after the chosen address list, using image index 4 to tell it
        /// apart from single addresses. Unlike `doAddressAB`, existing items are kept, and nothing
        /// is added when the dialog is cancelled.
        /// </summary>
        private void doAddressList(ListView lst)
        {
            DlgAddressList dlg = new DlgAddressList(DlgAddressList.AddressListsType.SelectionMode, 0);
            // Setting `Owner` and passing `this` to `ShowDialog` keeps the picker modal over this
            // form.
            dlg.Owner = this;
            dlg.ShowDialog(this);
            if (!dlg.Cancelled)
            {
                ListViewItem lvi = null;
                lvi = new ListViewItem(dlg.ListName, 4);
                lst.Items.Add(lvi);
                lst.Columns[0].Width = -2;
                BringToFront();
            }
        }

        /// <summary>
        /// Each checkbox handler only mirrors its state into the linked controls, so the checkbox
        /// is the single source of the enabled state.
        /// </summary>
        private void chkCreateNoteEnable_CheckedChanged(object sender, EventArgs e) { txtNote.Enabled = chkCreateNoteEnable.Checked; }
        private void chkFromDynamic_CheckedChanged(object sender, EventArgs e) { setFromDynamic(); }
        private void chkToDynamic_CheckedChanged(object sender, EventArgs e) { setToDynamic(); }
        private void chkCcDynamic_CheckedChanged(object sender, EventArgs e) { setCcDynamic(); }

        /// <summary>
        /// Runs only for favorite rules, read from `_rule.Favorite` and not from the favorite
        /// button. Checking Dynamic disables the From editing controls and empties the list.
        /// Unchecking re-enables them but does not bring the removed items back.
        /// </summary>
        private void setFromDynamic()
        {  //disable from fields if dynamic is checked
            if (!_rule.Favorite) return;  //if not a favorite need to save address
            lstFrom.Enabled = !chkFromDynamic.Checked;
            btnFromAdd.Enabled = !chkFromDynamic.Checked;
            btnFromRemove.Enabled = !chkFromDynamic.Checked;
            btnFromAB.Enabled = !chkFromDynamic.Checked;
            if (chkFromDynamic.Checked)
                lstFrom.Items.Clear();
        }

        /// <summary>
        /// Same rule as `setFromDynamic`, applied to the To list and its buttons.
        /// </summary>
        private void setToDynamic()
        {  //disable to fields if dynamic is checked
            if (!_rule.Favorite) return;  //if not a favorite need to save address
            lstTo.Enabled = !chkToDynamic.Checked;
            btnToAdd.Enabled = !chkToDynamic.Checked;
            btnToRemove.Enabled = !chkToDynamic.Checked;
            btnToAB.Enabled = !chkToDynamic.Checked;
            if (chkToDynamic.Checked)
                lstTo.Items.Clear();
        }

        /// <summary>
        /// Same rule as `setFromDynamic`, applied to the Cc list and its buttons.
        /// </summary>
        private void setCcDynamic()
        {  //disable cc fields if dynamic is checked
            if (!_rule.Favorite) return; //if not a favorite need to save address
            lstCc.Enabled = !chkCcDynamic.Checked;
            btnCcAdd.Enabled = !chkCcDynamic.Checked;
            btnCcRemove.Enabled = !chkCcDynamic.Checked;
            btnCcAB.Enabled = !chkCcDynamic.Checked;
            if (chkCcDynamic.Checked)
                lstCc.Items.Clear();
        }

        /// <summary>
        /// The three Dynamic checkboxes and the information bar appear only while the favorite
        /// button is checked. The bar's text and image are set on every toggle, and only its
        /// visibility follows the button.
        /// </summary>
        private void btnSaveAsFavorite_CheckedChanged(object sender, EventArgs e)
        {
            chkFromDynamic.Visible = btnSaveAsFavorite.Checked;
            chkToDynamic.Visible = btnSaveAsFavorite.Checked;
            chkCcDynamic.Visible = btnSaveAsFavorite.Checked;
            nbInformation.Text = "This is a favorite rule to build other rules from. It will never run.";
            nbInformation.ImageIndex = 2;
            nbInformation.Visible = btnSaveAsFavorite.Checked;
        }

        private void cmbExceptSubjectClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selected value 3 blanks and disables the subject text, so no leftover text is kept
            // with that clause. Any other value re-enables the box but does not restore earlier
            // text.
            if (GetSelectedValue(cmbExceptSubjectClause) == 3)  //clear text if not used
            {
                txtExceptSubject.Text = string.Empty;
                txtExceptSubject.Enabled = false;
                return;
            }
            txtExceptSubject.Enabled = true;
        }

        private void cmbExceptMessageClause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same handling as the subject clause: value 3 blanks and disables the message text.
            if (GetSelectedValue(cmbExceptMessageClause) == 3)  //clear text if not used
            {
                txtExceptMessage.Text = string.Empty;
                txtExceptMessage.Enabled = false;
                return;
            }
            txtExceptMessage.Enabled = true;
        }

        /// <summary>
        /// These handlers route the Forward and Send lists through the same shared helpers as the
        /// other address lists.
        /// </summary>
        private void btnForwardAdd_Click(object sender, EventArgs e) { doAddressAdd(lstForward); }
        private void btnForwardRemove_Click(object sender, EventArgs e) { doAddressRemove(lstForward); }
        private void btnForwardAB_Click(object sender, EventArgs e) { doAddressAB(lstForward); }
        private void btnSendAdd_Click(object sender, EventArgs e) { doAddressAdd(lstSend); }
        private void btnSendRemove_Click(object sender, EventArgs e) { doAddressRemove(lstSend); }
        private void btnSendAB_Click(object sender, EventArgs e) { doAddressAB(lstSend); }
        /// <summary>
        /// Briefly making the form topmost and then clearing it raises the dialog in front of other
        /// windows when it first shows, without leaving it stuck above them.
        /// </summary>
        private void DlgRuleProperties_Shown(object sender, EventArgs e)
        {
            TopMost = true;
            Focus();
            BringToFront();
            TopMost = false;
        }

        /// <summary>
        /// The custom flag button is enabled only when flagging is checked, an item is selected,
        /// and that item is neither "Mark Complete" nor "Clear Flag". The test compares display
        /// text, so renaming those combo items changes which choices allow custom settings.
        /// </summary>
        private void cmbSetFlagStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chkSetFlag.Checked || cmbSetFlagStatus.SelectedItem == null ||
                GetSelectedText(cmbSetFlagStatus) == "Mark Complete" ||
                GetSelectedText(cmbSetFlagStatus) == "Clear Flag")
            {
                btnFlagCustom.Enabled = false;
                return;
            }
            btnFlagCustom.Enabled = true;
        }

        /******************** ListView Menu Items  **********************/

        private void mnuRename_Click(object sender, EventArgs e)
        {
            // Every menu handler walks from the clicked item to its ContextMenuStrip and then to
            // `SourceControl`, the control the menu was opened on, so one menu serves every
            // address list. It returns quietly when any link is missing. The cast assumes that
            // control is a ListView.
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null) return;
            ListView thisLV = (ListView)owner.SourceControl;
            if (thisLV == null || thisLV.SelectedItems.Count == 0) return;
            // Only the first selected item is put into edit, even when several are selected.
            thisLV.SelectedItems[0].BeginEdit();
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null) return;
            ListView thisLV = (ListView)owner.SourceControl;
            if (thisLV == null) return;
            // The selection is joined into one semicolon-separated string for the clipboard before
            // the items are removed, so cut items can be pasted into another list.
            Clipboard.SetText(ContactChooser.GetSemiList(thisLV.SelectedItems));
            foreach (ListViewItem lstItem in thisLV.SelectedItems)
                lstItem.Remove();
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null) return;
            ListView thisLV = (ListView)owner.SourceControl;
            if (thisLV == null) return;
            // Same as cut, but the items stay in the list.
            Clipboard.SetText(ContactChooser.GetSemiList(thisLV.SelectedItems));
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null) return;
            ListView thisLV = (ListView)owner.SourceControl;
            if (thisLV == null) return;
            string clipText = Clipboard.GetText();
            if (clipText.Contains(";"))
                ContactChooser.FillListFromSemiString(thisLV, clipText, true);
            else
            {
                ListViewItem item1 = new ListViewItem(clipText, 0);
                thisLV.Items.Add(item1);
            }
            thisLV.Columns[0].Width = -2;
        }

        /// <summary>
        /// Runs each time the menu opens, so Paste is enabled only while the clipboard holds text
        /// at that moment.
        /// </summary>
        private void mnuContext_Opening(object sender, CancelEventArgs e)
        {
            if (Clipboard.ContainsText())
                mnuPaste.Enabled = true;
            else
                mnuPaste.Enabled = false;
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null) return;
            ListView thisLV = (ListView)owner.SourceControl;
            if (thisLV == null) return;
            // Delete reuses `doAddressRemove`, so it behaves exactly like the Remove buttons on
            // the list the menu was opened from.
            doAddressRemove(thisLV);
        }

        /**********************  End Menu Items  **********************/

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // The `using` block disposes the category dialog. The rule's group id and the shown
            // category name change together, and only when the user confirms.
            using (DlgRuleCategory frm = new DlgRuleCategory())
            {
                frm.ShowDialog();
                if (!frm.Cancelled)
                {
                    _rule.RuleGroupID = frm.SelectedCategoryID;
                    txtRuleCategory.Text = frm.SelectedCategory;
                }
            }
        }

        /// <summary>
        /// Returns true when the rule refers to a folder that cannot be resolved, and false when
        /// everything checks out. Dynamic-source rules and rule type 10 skip the check and return
        /// false. Only rule types 5, 6, 7 and 9 have their source folder checked. Copy and move
        /// folders are checked only when that action is on. For example, a copy action whose folder
        /// id no longer resolves leaves `copyExists` false, so the method returns true.
        /// </summary>
        private bool folderSyncCheck()
        {
            if (_rule.DynamicSourceFolder) return false;
            if (_rule.RuleType == 10) return false;
            //confirm rules use valid folder ids
            bool srcExists = false;  //no need to check compose rules
            bool copyExists = false;
            bool moveExists = false;
            if (_rule.RuleType == 5 || _rule.RuleType == 9
                || _rule.RuleType == 7 || _rule.RuleType == 6)
            {
                // The source folder is identified by the condition's entry id and store id, so
                // both must be set for the lookup to succeed.
                if (OutlookFolderExists(_condition.SrcEntryID, _condition.SrcStoreID))
                    srcExists = true;
            }
            else
                srcExists = true;

            if (_action.CopyAction && OutlookFolderExists(_action.EntryIDCopy, _action.StoreIDCopy))
                copyExists = true;
            else if (!_action.CopyAction)  //no copy folder, so no need to check
                copyExists = true;

            if (_action.MoveAction && OutlookFolderExists(_action.EntryIDMove, _action.StoreIDMove))
                moveExists = true;
            else if (!_action.MoveAction)  //no move folder, so no need to check
                moveExists = true;

            return !((srcExists) && (copyExists) && (moveExists));  //if folders don't exist, rule is no good
        }

        /// <summary>
        /// Reports whether an entry id and store id pair resolves to an Outlook folder. Any
        /// exception from the lookup or the name read counts as not found.
        /// </summary>
        private bool OutlookFolderExists(string entryid, string storeid)
        {  //confirm that folders exist and get paths
            bool ret = false;
            //get MAPIFolders to confirm they exist
            MAPIFolder thisFolder = null;
            try
            {
                thisFolder = _namespace.GetFolderFromID(entryid, storeid);
                // Reading `Name` makes the COM call actually touch the folder, so a bad reference
                // fails inside the try.
                string confirmName = thisFolder.Name;  //to confirm retrieval
                ret = true;
            }
            catch (System.Exception)
            {
                ret = false;
            }
            finally
            {
                // The `MAPIFolder` is released in `finally` whether or not the lookup succeeded,
                // so the COM reference is not held after the check.
                if (thisFolder != null)
                    Marshal.ReleaseComObject(thisFolder);
            }
            return ret;
        }

        private bool isContactInGAL(string address)
        {
            return false;
        }

        /// <summary>
        /// Both checkboxes call `configureRuleType`, so a change to either one goes through the
        /// same update.
        /// </summary>
        private void chkDynamicSourceFolder_CheckedChanged(object sender, EventArgs e) { configureRuleType(); }
        private void chkCurrentMsgOnly_CheckedChanged(object sender, EventArgs e) { configureRuleType(); }

        /// <summary>
        /// When Set Category is unchecked or value 2 is selected, the category text is blanked and
        /// both it and the category button are disabled. Otherwise both are enabled again with
        /// whatever text they now hold.
        /// </summary>
        private void cmbSetCategory_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (!chkSetCategory.Checked || GetSelectedValue(cmbSetCategory) == 2)
            {
                txtSetCategory.Enabled = false;
                txtSetCategory.Text = "";
                btnCategoryAction.Enabled = false;
                return;
            }
            txtSetCategory.Enabled = true;
            btnCategoryAction.Enabled = true;
        }

        /// <summary>
        /// Requires an export folder first. It passes the current create modes to the options
        /// dialog, and an extract template id only when text extraction is checked.
        /// </summary>
        private void btnExportOptions_Click(object sender, EventArgs e)
        {
            if (txtExportFolder.Text.Length == 0)
            {
                MessageBoxEx.Show("Please select an Export to folder first", "Auto-Mate: Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DlgFolderOptions frm = new DlgFolderOptions();
            frm.SourceFolder = txtExportFolder.Text;
            frm.FolderCreateMode = _action.ExportFolderCreateMode;
            frm.FolderCreateModeL2 = _action.ExportFolderCreateModeL2;

            if (chkExtractText.Checked)
                frm.ExtractTemplateID = GetSelectedValue(cmbExtractText);
            frm.ShowDialog();
            if (!frm.Cancelled)
            {
                _action.ExportFolderCreateMode = frm.FolderCreateMode;
                _action.ExportFolderCreateModeL2 = frm.FolderCreateModeL2;
                _action.AutoCreateUserText1 = frm.UserText1;
                _action.AutoCreateUserText2 = frm.UserText2;
                txtExportFolder.Text = _action.ExportFolder;
                if (frm.FolderCreateMode > 0) txtExportFolder.Text += "\\[" + frm.FolderNameL1 + "]";
                if (frm.FolderCreateModeL2 > 0) txtExportFolder.Text += "\\[" + frm.FolderNameL2 + "]";
            }
            // The dialog is disposed by hand here, not with `using` as in `btnGroup_Click`.
            frm.Dispose();
        }

        /// <summary>
        /// Like the export options, but with the second level turned off. Only the first-level
        /// create mode is stored, and the folder text box is left as it is.
        /// </summary>
        private void btnAttachmentOptions_Click(object sender, EventArgs e)
        {
            if (txtDetachFolder.Text.Length == 0)
            {
                MessageBoxEx.Show("Please select a folder to save attachments first", "Auto-Mate: Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DlgFolderOptions frm = new DlgFolderOptions();
            frm.SourceFolder = txtDetachFolder.Text;
            frm.FolderCreateMode = _action.AttachmentFolderCreateMode;
            frm.Level2Enable = false;
            frm.ShowDialog();
            if (!frm.Cancelled)
                _action.AttachmentFolderCreateMode = frm.FolderCreateMode;
            frm.Dispose();
        }

        /// <summary>
        /// Value 0 enables every From editing control. Any other value empties the list and
        /// disables them all, so that choice never keeps stale addresses.
        /// </summary>
        private void cmbFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GetSelectedValue(cmbFrom) == 0)
            {
                lstFrom.Enabled = true;
                btnFromAdd.Enabled = true;
                btnFromRemove.Enabled = true;
                btnFromAB.Enabled = true;
                btnFromAddList.Enabled = true;
                btnFromSort.Enabled = true;
                btnFromAddDomain.Enabled = true;
                btnFromAddPhrase.Enabled = true;
            }
            else
            {
                lstFrom.Items.Clear();
                lstFrom.Enabled = false;
                btnFromAdd.Enabled = false;
                btnFromRemove.Enabled = false;
                btnFromAddList.Enabled = false;
                btnFromSort.Enabled = false;
                btnFromAB.Enabled = false;
                btnFromAddDomain.Enabled = false;
                btnFromAddPhrase.Enabled = false;
            }
        }

        /// <summary>
        /// Value 0 enables the To editing controls, and any other value disables them. Values 1 and
        /// 2 also replace the list with a single entry for the current user from `_addin`. Other
        /// nonzero values only disable the controls and keep the current items.
        /// </summary>
        private void cmbTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GetSelectedValue(cmbTo) == 0)
            {
                lstTo.Enabled = true;
                btnToAdd.Enabled = true;
                btnToRemove.Enabled = true;
                btnToAB.Enabled = true;
                btnToAddList.Enabled = true;
                btnToSort.Enabled = true;
                btnToAddDomain.Enabled = true;
                btnToAddPhrase.Enabled = true;
            }
            else
            {
                lstTo.Enabled = false;
                btnToAdd.Enabled = false;
                btnToRemove.Enabled = false;
                btnToAddList.Enabled = false;
                btnToAB.Enabled = false;
                btnToSort.Enabled = false;
                btnToAddDomain.Enabled = false;
                btnToAddPhrase.Enabled = false;
            }
            if (GetSelectedValue(cmbTo) == 1 || GetSelectedValue(cmbTo) == 2)
            {
                lstTo.Items.Clear();
                ListViewItem lvi = new ListViewItem(_addin.GetCurrentUser(), 0);
                lstTo.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Same logic as the To combo: value 0 enables editing, and values 1 and 2 set the list to
        /// just the current user.
        /// </summary>
        private void cmbCc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GetSelectedValue(cmbCc) == 0)
            {
                lstCc.Enabled = true;
                btnCcAdd.Enabled = true;
                btnCcRemove.Enabled = true;
                btnCcAddList.Enabled = true;
                btnCcAB.Enabled = true;
                btnCcSort.Enabled = true;
                btnCcAddDomain.Enabled = true;
                btnCcAddPhrase.Enabled = true;
            }
            else
            {
                lstCc.Enabled = false;
                btnCcAdd.Enabled = false;
                btnCcRemove.Enabled = false;
                btnCcAddList.Enabled = false;
                btnCcAB.Enabled = false;
                btnCcSort.Enabled = false;
                btnCcAddDomain.Enabled = false;
                btnCcAddPhrase.Enabled = false;
            }
            if (GetSelectedValue(cmbCc) == 1 || GetSelectedValue(cmbCc) == 2)
            {
                lstCc.Items.Clear();
                ListViewItem lvi = new ListViewItem(_addin.GetCurrentUser(), 0);
                lstCc.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Every schedule control, including the day buttons, hour pickers, weekday boxes and
        /// labels, follows the Only Run Times checkbox.
        /// </summary>
        private void chkOnlyRunTimes_CheckedChanged(object sender, EventArgs e)
        {
            btnAllDays.Enabled = chkOnlyRunTimes.Checked;
            btnNoDays.Enabled = chkOnlyRunTimes.Checked;
            btnWeekDays.Enabled = chkOnlyRunTimes.Checked;
            dtpFromHour.Enabled = chkOnlyRunTimes.Checked;
            dtpToHour.Enabled = chkOnlyRunTimes.Checked;
            chkMon.Enabled = chkOnlyRunTimes.Checked;
            chkTue.Enabled = chkOnlyRunTimes.Checked;
            chkWed.Enabled = chkOnlyRunTimes.Checked;
            chkThu.Enabled = chkOnlyRunTimes.Checked;
            chkFri.Enabled = chkOnlyRunTimes.Checked;
            chkSat.Enabled = chkOnlyRunTimes.Checked;
            chkSun.Enabled = chkOnlyRunTimes.Checked;
            lblOnlyRunFrom.Enabled = chkOnlyRunTimes.Checked;
            lblOnlyRunTo.Enabled = chkOnlyRunTimes.Checked;
        }

        /// <summary>
        /// Builds a preview string from five counter settings, one per counter in order. Setting 1
        /// adds "(+1)", 2 adds "(-1)" and 3 adds "(C)". Setting 0, or any other value, adds
        /// nothing. For example, (1, 0, 3, 0, 0) gives "CNTR1(+1) CNTR3(C) " with a trailing space.
        /// All zeros give an empty string.
        /// </summary>
        public string getCounterPreview(int c1, int c2, int c3, int c4, int c5)
        {
            string ret = string.Empty;
            switch (c1)
            {
                case 1:
                    ret += "CNTR1(+1) ";
                    break;
                case 2:
                    ret += "CNTR1(-1) ";
                    break;
                case 3:
                    ret += "CNTR1(C) ";
                    break;
                case 0:
                    break;
            }
            switch (c2)
            {
                case 1:
                    ret += "CNTR2(+1) ";
                    break;
                case 2:
                    ret += "CNTR2(-1) ";
                    break;
                case 3:
                    ret += "CNTR2(C) ";
                    break;
                case 0:
                    break;
            }
            switch (c3)
            {
                case 1:
                    ret += "CNTR3(+1) ";
                    break;
                case 2:
                    ret += "CNTR3(-1) ";
                    break;
                case 3:
                    ret += "CNTR3(C) ";
                    break;
                case 0:
                    break;
            }
            switch (c4)
            {
                case 1:
                    ret += "CNTR4(+1) ";
                    break;
                case 2:
                    ret += "CNTR4(-1) ";
                    break;
                case 3:
                    ret += "CNTR4(C) ";
                    break;
                case 0:
                    break;
            }
            switch (c5)
            {
                case 1:
                    ret += "CNTR5(+1) ";
                    break;
                case 2:
                    ret += "CNTR5(-1) ";
                    break;
                case 3:
                    ret += "CNTR5(C) ";
                    break;
                case 0:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// These three sort handlers use the same switch-on, sort, switch-off steps as the Bcc
        /// sort, so later additions keep their insertion position.
        /// </summary>
        private void btnFromSort_Click(object sender, EventArgs e)
        {
            lstFrom.Sorting = SortOrder.Ascending;
            lstFrom.Sort();
            lstFrom.Sorting = SortOrder.None;
        }

        private void btnToSort_Click(object sender, EventArgs e)
        {
            lstTo.Sorting = SortOrder.Ascending;
            lstTo.Sort();
            lstTo.Sorting = SortOrder.None;
        }

        private void btnCcSort_Click(object sender, EventArgs e)
        {
            lstCc.Sorting = SortOrder.Ascending;
            lstCc.Sort();
            lstCc.Sorting = SortOrder.None;
        }

        /// <summary>
        /// Value 14 fills the second combo with day-of-week names, and any other value fills it
        /// with day numbers. The list is rebuilt on every change and its first entry is selected.
        /// </summary>
        private void cmbMonthOfYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDayOfWeek.Items.Clear();
            if (GetSelectedValue(cmbMonthOfYear) == 14)
                cmbDayOfWeek.Items.AddRange(Util.GetDataList("DayOfWeek"));
            else
            {
                cmbDayOfWeek.Items.Clear();
                cmbDayOfWeek.Items.AddRange(Util.GetDataList("DayNumber"));
            }
            cmbDayOfWeek.SelectedIndex = 0;
        }

        /// <summary>
        /// After a file is chosen, the rule's current compose template is deleted only if it is
        /// type 1, the file-reference kind these handlers create. Templates of other types are left
        /// in place. A new type 1 row holding the file path is then saved.
        /// </summary>
        private void btnSendOFT_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Browse For Template File";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Outlook Template files (*.oft)|*.oft|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // `SingleOrDefault` gives null when no template has this id, as with id 0 after a
                // clear, and then nothing is deleted.
                Template currTemplate = _context.Templates.SingleOrDefault(c => c.TemplateID == _action.ComposeTemplateID);
                if (currTemplate != null && currTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(currTemplate);
                    _context.SaveChanges();
                }
                currTemplate = new Template();
                currTemplate.TemplateName = openFileDialog.FileName;  //store template file name
                currTemplate.TemplateType = 1;
                _context.Templates.Add(currTemplate);
                _context.SaveChanges();
                // The id is read only after `SaveChanges`, so the action stores the id the
                // database assigned.
                _action.ComposeTemplateID = currTemplate.TemplateID;
                txtSendTemplate.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same replace-then-save flow as the compose template, applied to the forward template id.
        /// </summary>
        private void btnForwardOFT_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Browse For Template File";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Outlook Template files (*.oft)|*.oft|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Template currTemplate = _context.Templates.SingleOrDefault(c => c.TemplateID == _action.ForwardTemplateID);
                if (currTemplate != null && currTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(currTemplate);
                    _context.SaveChanges();
                }
                currTemplate = new Template();
                currTemplate.TemplateName = openFileDialog.FileName;  //store template file name
                currTemplate.TemplateType = 1;
                _context.Templates.Add(currTemplate);
                _context.SaveChanges();
                _action.ForwardTemplateID = currTemplate.TemplateID;
                txtForwardTemplate.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same replace-then-save flow, applied to the reply template id.
        /// </summary>
        private void btnReplyOFT_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Browse For Template File";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Outlook Template files (*.oft)|*.oft|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Template currTemplate = _context.Templates.SingleOrDefault(c => c.TemplateID == _action.ReplyTemplateID);
                if (currTemplate != null && currTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(currTemplate);
                    _context.SaveChanges();
                }
                currTemplate = new Template();
                currTemplate.TemplateName = openFileDialog.FileName;  //store template file name
                currTemplate.TemplateType = 1;
                _context.Templates.Add(currTemplate);
                _context.SaveChanges();
                _action.ReplyTemplateID = currTemplate.TemplateID;
                txtReplyTemplate.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// From is the only list in this file wired to the address-list picker.
        /// </summary>
        private void btnFromAddList_Click(object sender, EventArgs e)
        {
            doAddressList(lstFrom);
        }

        /// <summary>
        /// Clearing only resets the id to 0 and blanks the text. The stored template row is not
        /// deleted here. The next browse skips deletion because no template has id 0.
        /// </summary>
        private void btnClearForwardTemplate_Click(object sender, EventArgs e)
        {
            _action.ForwardTemplateID = 0;
            txtForwardTemplate.Text = "";
        }

        private void btnClearReplyTemplate_Click(object sender, EventArgs e)
        {
            _action.ReplyTemplateID = 0;
            txtReplyTemplate.Text = "";
        }

        private void btnClearSendTemplate_Click(object sender, EventArgs e)
        {
            _action.ComposeTemplateID = 0;
            txtSendTemplate.Text = "";
        }

        /// <summary>
        /// The respond type combo can be used only while Respond is checked.
        /// </summary>
        private void chkRespond_CheckedChanged(object sender, EventArgs e)
        {
            cmbRespondType.Enabled = chkRespond.Checked;
        }

        /// <summary>
        /// The rule-to-execute combo can be used only while Execute Rule is checked.
        /// </summary>
        private void chkExecuteRule_CheckedChanged(object sender, EventArgs e)
        {
            cmbExecuteRule.Enabled = chkExecuteRule.Checked;
        }
    }
}
