/*
 * Event handlers for the rule properties dialog. They move what the user picks into the shared
 * `_rule`, `_condition`, `_action` and `_stats` objects and the database context `_context`, and
 * they enable or disable the controls that depend on each checkbox or radio button.
 * ApplyUpdate_Click is the save path. It copies the list boxes and flags into the model and
 * rewrites the rule's phrase rows. It then runs a fixed sequence of checks, each of which can stop
 * the save with a warning. Only after all checks pass does it call updateRule and refresh the open
 * rule manager grid. The folder pickers store Outlook entry and store IDs, show the folder path
 * and append any dynamic subfolder placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// When apply is true the dialog stays open after saving and shows a toast. When it is
        /// false, a successful save hides the dialog with DialogResult.OK. Any failed check returns
        /// before updateRule, so nothing is saved through that call. Most checks also switch to the
        /// tab holding the faulty field.
        /// </summary>
        private void ApplyUpdate_Click(bool apply)
        {
            if (txtRuleName.Text.Length == 0)
            {
                MessageBoxEx.Show("A Rule Name is required before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Because && binds tighter than ||, this reads as: adding a rule, or updating it under
            // a changed name. For example, updating rule "A" and keeping the name "A" skips the
            // uniqueness query, while renaming it to "B" checks that no other summary is called
            // "B".
            if (btnAddUpdate.Text == "Add Rule" || btnAddUpdate.Text == "Update Rule" && txtRuleName.Text != _startRulename)
            {
                if (_context.RuleSummaries.Where(r => r.RuleName == txtRuleName.Text).Count() > 0)
                {
                    MessageBoxEx.Show("This Rule Name already exists. Please choose a unique Rule Name before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            _rule.RuleName = txtRuleName.Text;
            // Each address list box is flattened with ContactChooser.GetSemiList into the single
            // string field that the condition or action stores. The From field is then searched
            // for the "ph:" and "li:" markers below.
            _condition.FromAddress = ContactChooser.GetSemiList(lstFrom.Items);
            _condition.ToAddress = ContactChooser.GetSemiList(lstTo.Items);
            _condition.CcAddress = ContactChooser.GetSemiList(lstCc.Items);
            _condition.BccAddress = ContactChooser.GetSemiList(lstBcc.Items);
            _condition.ExceptIfFrom = ContactChooser.GetSemiList(lstExceptFrom.Items);
            _condition.ExceptIfTo = ContactChooser.GetSemiList(lstExceptTo.Items);
            _condition.ExceptIfCc = ContactChooser.GetSemiList(lstExceptCc.Items);
            _action.ForwardAddress = ContactChooser.GetSemiList(lstForward.Items);
            _action.SendMessageTo = ContactChooser.GetSemiList(lstSend.Items);
            _action.AutoBccAddress = ContactChooser.GetSemiList(lstAutoBcc.Items);
            _rule.DynamicSourceFolder = chkDynamicSourceFolder.Checked;
            _rule.QuickRun = chkQuickRunEnable.Checked;
            _rule.RuleType = GetSelectedValue(cmbRuleType);
            // From entries marked "ph:" are phrases kept in their own table. The rule's existing
            // RuleToPhrase rows are removed and saved, then one new row is added per marked entry.
            // Replace strips every "ph:" in the entry, not only a leading one, so "ph:invoice"
            // becomes the phrase "invoice". The new rows are only added to the context here; this
            // method does not call SaveChanges after adding them.
            if (_condition.FromAddress.Contains("ph:"))
            {
                var phrases = _context.RuleToPhrases.Where(r => r.RuleID == _rule.RuleID);
                if ((phrases != null) && (phrases.Count() > 0))
                {
                    foreach (RuleToPhrase p in phrases)
                        _context.RuleToPhrases.Remove(p);
                }
                _context.SaveChanges();
                var parsed = Util.SplitSemiTextEx(_condition.FromAddress);
                foreach (string t in parsed)
                {
                    if (t.StartsWith("ph:"))
                    {
                        RuleToPhrase p = new RuleToPhrase();
                        p.RuleID = _rule.RuleID;
                        string s = t.Replace("ph:", "");
                        p.Phrase = s;
                        _context.RuleToPhrases.Add(p);
                    }
                }
            }
            // A "li:" entry clears the rule's RuleToAddressList row and saves at once.
            // SingleOrDefault throws if more than one row matches the RuleID.
            if (_condition.FromAddress.Contains("li:"))
            {
                RuleToAddressList a = _context.RuleToAddressLists.SingleOrDefault(r => r.RuleID == _rule.RuleID);
                if (a != null)
                    _context.RuleToAddressLists.Remove(a);
                _context.SaveChanges();
            }
            // parse the last execution time
            if (chkProcessNewer.Checked)
            {
                // TryParse only validates the text. The raw text is what gets stored, not the
                // parsed DateTime. An unparsable entry is logged and leaves the previous value in
                // place. An empty box explicitly clears the stored time. None of this runs unless
                // chkProcessNewer is checked.
                if (txtLastExecutionTime.Text.Length > 0)
                {
                    if (DateTime.TryParse(txtLastExecutionTime.Text, out DateTime dummy))
                        _stats.LastExecutionTime = txtLastExecutionTime.Text;
                    else
                        _addin.Logger.Error("Saving rule...invalid date entered, Last Execution Time not updated");
                }
                else if (txtLastExecutionTime.Text.Length == 0)
                    _stats.LastExecutionTime = ""; // clear it
            }
            if (actionsConfigured() == false)
            {
                MessageBoxEx.Show("There are no actions configured for this rule.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            // All four conditions must hold to reject the move. A different store with the same
            // entry ID passes, and so does RuleType 10 or any non-zero folder create mode.
            if (_action.MoveAction && _rule.RuleType != 10 && _action.EntryIDMove == _condition.SrcEntryID && _action.StoreIDMove == _condition.SrcStoreID && _action.MoveFolderCreateMode == 0) // move action mode field is 0 for 'Move the message to specified folder'
            {
                MessageBoxEx.Show("You cannot move messages to the same folder being scanned.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            // The source folder counts as Deleted Items only when both its EntryID and StoreID
            // equal those of _deleteditemsFolder.
            if (_action.DeleteAction && GetSelectedValue(cmbDeleteType) == 1 && _condition.SrcEntryID == _deleteditemsFolder.EntryID && _condition.SrcStoreID == _deleteditemsFolder.StoreID) // invalid Delete action for the Deleted Items folder
            {
                MessageBoxEx.Show("The selected Delete action is not valid for this folder.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            // A selected value of 0 in cmbExecuteRule is treated as no rule chosen.
            if (_action.ExecuteRuleEnable && GetSelectedValue(cmbExecuteRule) == 0)
            {
                MessageBoxEx.Show("Please select a rule to execute on the actions tab", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            if (_action.SMSActionEnable && _action.SMSNumber.Length == 0)
            {
                MessageBoxEx.Show("Please enter a number to send the SMS message to", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            // Delete type 2 is checked only with the delete action ticked. This is the one
            // validation that leaves the current tab unchanged.
            if (_action.DeleteAction && GetSelectedValue(cmbDeleteType) == 2 && !isExchangeStore(_condition.SrcEntryID, _condition.SrcStoreID))
            {
                MessageBoxEx.Show("Permanent Delete is only available for Exchange Folders.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // actionsVerified and exceptionsVerified return an empty string when there are no
            // problems. Any other text is shown as-is under the header, and the user is sent to
            // the tab that holds the problem.
            string verified_failure = actionsVerified();
            if (verified_failure.Length > 0)
            {
                MessageBoxEx.Show("Please correct the following problems before saving:\r\n\r\n" + verified_failure, "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabActions;
                return;
            }
            verified_failure = exceptionsVerified();
            if (verified_failure.Length > 0)
            {
                MessageBoxEx.Show("Please correct the following problems before saving:\r\n\r\n" + verified_failure, "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabExceptions;
                return;
            }
            // Subject, message and header are each checked on their own, in that order. Only the
            // first one with unmatched quotes is reported per save attempt.
            if (Util.QuotesMatched(_condition.Subject) == false)
            {
                MessageBoxEx.Show("There are unmatched quotes in the Subject text", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabConditions;
                return;
            }
            if (Util.QuotesMatched(_condition.Message) == false)
            {
                MessageBoxEx.Show("There are unmatched quotes in the Message text", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabConditions;
                return;
            }
            if (Util.QuotesMatched(_condition.Header) == false)
            {
                MessageBoxEx.Show("There are unmatched quotes in the Header text", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabConditions;
                return;
            }
            txtCategory.Text = adjustAddress(txtCategory.Text); // this is necessary since txtCategory doesn't round-trip when read from the DB in case of a customization (ordering the category list differently in the database changes the item order in the UI when read from database)
            // Setting Text in code does not push the value to the bound source until validation
            // runs. WriteValue forces the adjusted text into the data source before updateRule
            // reads it.
            txtCategory.DataBindings[0].WriteValue();
            txtSetCategory.Text = adjustAddress(txtSetCategory.Text);
            txtSetCategory.DataBindings[0].WriteValue();
            txtExceptCategory.Text = adjustAddress(txtExceptCategory.Text);
            txtExceptCategory.DataBindings[0].WriteValue();
            // The sync flag is recomputed before the save so that updateRule and the grid refresh
            // below both see the current value.
            _stats.FoldersOutOfSync = folderSyncCheck();
            if (apply)
            {
                // On Apply the dialog stays open, so a stale subfolder warning bar is hidden here
                // once the folders are back in sync.
                if (nbInformation.Visible)
                {
                    if ((nbInformation.ImageIndex == 1) && _stats.FoldersOutOfSync == false) // nbinformation was only used to convey subfolder scan warning, hide it
                        nbInformation.Visible = false;
                }
                ToastNotification.Show(this, "Saving changes...", 3000, DevComponents.DotNetBar.eToastPosition.TopRight);
            }
            // If updateRule returns false, none of the closing or grid refresh steps run and the
            // dialog stays as it is.
            if (updateRule())
            {
                // The grid row is found by the old name; later saves compare with the saved name.
                string startrulename = _startRulename;
                _startRulename = _rule.RuleName;
                // Setting _cancelled to false and DialogResult to OK, then hiding the form, tells
                // the caller that the rule was saved.
                if (apply == false)
                {
                    _cancelled = false;
                    this.DialogResult = DialogResult.OK;
                    this.Visible = false;
                }
                if (_foldereventsrefresh)
                    _addin.updateFolderRules();
                // Only one grid action runs per save. A new rule or a rule newly made a favorite
                // reloads the list and returns. Any other update patches the existing row in
                // place.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible) // if rule manager exists and is visible, update grid row
                {
                    if (btnAddUpdate.Text == "Add Rule") // a new rule was added
                    {
                        _addin.RuleManager.LoadAllRules(true); // reload the grid and show the new rule as selected
                        return;
                    }
                    if (!_startfavorite && _rule.Favorite) // if rule was converted from non-favorite to favorite we need to reload the list (add it)
                    {
                        _addin.RuleManager.LoadAllRules(false); // don't reload the grid and show the updated rule as selected
                        return;
                    }
                    // The wrapper bundles the in-memory condition, action, counters and stats so
                    // RefreshRow can redraw the row without querying the database. startrulename,
                    // the name before this save, is how RefreshRow locates the row.
                    DataModel.Rule.TableWrapper updatedrule = new DataModel.Rule.TableWrapper();
                    updatedrule.condition = _condition;
                    updatedrule.action = _action;
                    updatedrule.counter = _rulecounters;
                    updatedrule.stats = _stats;
                    _addin.RuleManager.RefreshRow(_rule, updatedrule, startrulename, txtRuleCategory.Text, _quickrunstatus, _stats.FoldersOutOfSync, _rule.Active);
                }
            }
        }

        /// <summary>
        /// PickFolder returns null when the user cancels, which leaves the previous source
        /// unchanged. The folder's COM reference is released once its IDs and path have been copied
        /// out.
        /// </summary>
        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                _condition.SrcEntryID = folder.EntryID;
                _condition.SrcStoreID = folder.StoreID;
                txtSourceFolder.Text = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                _stats.FoldersOutOfSync = false; // user is selecting a source folder, it can't be out of sync
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        /// <summary>
        /// A picked copy target enables its options button and records the folder in the recent
        /// list. Appending the placeholders first means the recent entry stores the path text with
        /// the placeholders.
        /// </summary>
        private void btnCopyFolder_Click(object sender, EventArgs e)
        {
            MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                _action.EntryIDCopy = folder.EntryID;
                _action.StoreIDCopy = folder.StoreID;
                txtCopyFolder.Text = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                btnCopyOptions.Enabled = true;
                _stats.FoldersOutOfSync = false;
                AppendAutoCreateCopyFolders(); // append dynamic folder info if needed
                DataModel.RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, txtCopyFolder.Text);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        /// <summary>
        /// The folder options dialog is created only to compute folder names and is never shown. It
        /// reads the create modes from the `_action` fields named here. For example,
        /// "\\Mailbox\Archive" with a level-1 name "X" and no level 2 becomes
        /// "\\Mailbox\Archive\[X]". When the level-2 mode is above 0 a second bracketed segment
        /// follows. With mode 0 the text is left as picked.
        /// </summary>
        private void AppendAutoCreateCopyFolders()
        {
            if (_action.MoveFolderCreateMode > 0)
            {
                DlgFolderOptions fo = new DlgFolderOptions();
                fo.FolderCreateMode = _action.MoveFolderCreateMode;
                fo.FolderCreateModeL2 = _action.MoveFolderCreateModeL2;
                fo.ExtractTemplateID = _action.ExtractTextID;
                fo.InitFields();
                fo.BuildFolderName();
                txtCopyFolder.Text += @"\[" + fo.FolderNameL1 + @"]";
                if (fo.FolderCreateModeL2 > 0)
                    txtCopyFolder.Text += @"\[" + fo.FolderNameL2 + @"]";
                fo.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the copy picker, but the IDs go into the move fields, which the same-folder
        /// check in ApplyUpdate_Click compares against the source.
        /// </summary>
        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                _action.EntryIDMove = folder.EntryID;
                _action.StoreIDMove = folder.StoreID;
                txtMoveFolder.Text = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                btnMoveOptions.Enabled = true;
                _stats.FoldersOutOfSync = false;
                AppendAutoCreateMoveFolders(); // append dynamic folder info if needed
                DataModel.RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, txtMoveFolder.Text);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
                this.BringToFront(); // OutlookSpy forces Auto-Mate behind PickFolderForm, so try this
            }
        }

        /// <summary>
        /// Builds the move target's display text the same way the copy version does, reading the
        /// same `_action` create modes.
        /// </summary>
        private void AppendAutoCreateMoveFolders()
        {
            if (_action.MoveFolderCreateMode > 0)
            {
                DlgFolderOptions fo = new DlgFolderOptions();
                fo.FolderCreateMode = _action.MoveFolderCreateMode;
                fo.FolderCreateModeL2 = _action.MoveFolderCreateModeL2;
                fo.ExtractTemplateID = _action.ExtractTextID;
                fo.InitFields();
                fo.BuildFolderName();
                txtMoveFolder.Text += @"\[" + fo.FolderNameL1 + @"]";
                if (fo.FolderCreateModeL2 > 0)
                    txtMoveFolder.Text += @"\[" + fo.FolderNameL2 + @"]";
                fo.Dispose();
            }
        }

        /// <summary>
        /// The bound value is written straight away, so the chosen categories reach the action
        /// object even if the text box never loses focus.
        /// </summary>
        private void btnCategoryAction_Click(object sender, EventArgs e)
        {
            DlgCategories categories = new DlgCategories(txtSetCategory.Text);
            categories.ShowDialog();
            if (!categories.Cancelled)
            {
                txtSetCategory.Text = categories.Categories;
                txtSetCategory.DataBindings[0].WriteValue();
            }
            categories.Dispose();
        }

        /// <summary>
        /// When a new template is confirmed, the template the action pointed to is deleted first if
        /// its TemplateType is 1, then the action is repointed to the new ID. Cancelling leaves
        /// both the database and the action unchanged.
        /// </summary>
        private void btnReplyWith_Click(object sender, EventArgs e)
        {
            DlgTemplates _dlg = new DlgTemplates(DlgTemplates.ReplyDialogType.SelectionMode, _action.ReplyTemplateID);
            _dlg.ShowDialog();
            if (!_dlg.Cancelled)
            {
                Template dbTemplate = _context.Templates.SingleOrDefault(c => c.TemplateID == _action.ReplyTemplateID);
                if (dbTemplate != null && dbTemplate.TemplateType == 1)
                {
                    _context.Templates.Remove(dbTemplate);
                    _context.SaveChanges();
                }
                _action.ReplyTemplateID = _dlg.TemplateId;
                txtReplyTemplate.Text = _dlg.TemplateName;
            }
        }

        /// <summary>
        /// _exportfolder keeps the plain selected path, while the text box also shows any appended
        /// placeholders. An empty selection is ignored.
        /// </summary>
        private void btnExportFolder_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                _exportfolder = folderDialog.SelectedPath;
                txtExportFolder.Text = folderDialog.SelectedPath;
                AppendAutoCreateExportFolders(); // append dynamic folder info if needed
            }
        }

        /// <summary>
        /// Same placeholder logic as the move and copy versions, but driven by the export create
        /// modes.
        /// </summary>
        private void AppendAutoCreateExportFolders()
        {
            if (_action.ExportFolderCreateMode > 0)
            {
                DlgFolderOptions fo = new DlgFolderOptions();
                fo.FolderCreateMode = _action.ExportFolderCreateMode;
                fo.FolderCreateModeL2 = _action.ExportFolderCreateModeL2;
                fo.ExtractTemplateID = _action.ExtractTextID;
                fo.InitFields();
                fo.BuildFolderName();
                txtExportFolder.Text += @"\[" + fo.FolderNameL1 + @"]";
                if (fo.FolderCreateModeL2 > 0)
                    txtExportFolder.Text += @"\[" + fo.FolderNameL2 + @"]";
                fo.Dispose();
            }
        }

        /// <summary>
        /// WriteValue pushes the picked path to the bound field at once, as with the category text
        /// boxes.
        /// </summary>
        private void btnAttachmentFolder_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                txtDetachFolder.Text = folderDialog.SelectedPath;
                txtDetachFolder.DataBindings[0].WriteValue();
            }
        }

        private void chkSetStatus_CheckedChanged(object sender, EventArgs e)
        {
            cmbSetStatus.Enabled = chkSetStatus.Checked;
        }

        private void chkSetImportance_CheckedChanged(object sender, EventArgs e)
        {
            cmbSetImportance.Enabled = chkSetImportance.Checked;
        }

        /// <summary>
        /// Calling the combo's handler refreshes the controls that depend on the combo's current
        /// selection whenever the checkbox flips.
        /// </summary>
        private void chkSetFlag_CheckedChanged(object sender, EventArgs e)
        {
            cmbSetFlagStatus.Enabled = chkSetFlag.Checked;
            cmbSetFlagStatus_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Going through cmbSetCategory_SelectedIndexChanged means that unchecking also clears
        /// txtSetCategory and disables its button.
        /// </summary>
        private void chkSetCategory_CheckedChanged(object sender, EventArgs e)
        {
            cmbSetCategory.Enabled = chkSetCategory.Checked;
            cmbSetCategory_SelectedIndexChanged(sender, e);
        }

        private void chkSetSubject_CheckedChanged(object sender, EventArgs e)
        {
            txtSetSubject.Enabled = chkSetSubject.Checked;
            btnInsertField.Enabled = chkSetSubject.Checked;
        }

        private void chkForward_CheckedChanged(object sender, EventArgs e)
        {
            lstForward.Enabled = chkForward.Checked;
            btnForwardAdd.Enabled = chkForward.Checked;
            btnForwardRemove.Enabled = chkForward.Checked;
            btnForwardAB.Enabled = chkForward.Checked;
            btnForwardTemplate.Enabled = chkForward.Checked;
            txtForwardTemplate.Enabled = chkForward.Checked;
            btnForwardOFT.Enabled = chkForward.Checked;
            btnClearForwardTemplate.Enabled = chkForward.Checked;
        }

        private void chkReply_CheckedChanged(object sender, EventArgs e)
        {
            cmbReplyTo.Enabled = chkReply.Checked;
            btnReplyWith.Enabled = chkReply.Checked;
            txtReplyTemplate.Enabled = chkReply.Checked;
            btnReplyOFT.Enabled = chkReply.Checked;
            btnClearReplyTemplate.Enabled = chkReply.Checked;
        }
        
        private void chkExport_CheckedChanged(object sender, EventArgs e)
        {
            cmbExportTo.Enabled = chkExport.Checked;
            txtExportFolder.Enabled = chkExport.Checked;
            btnExportFolder.Enabled = chkExport.Checked;
            btnExportOptions.Enabled = chkExport.Checked;
        }

        /// <summary>
        /// Runs the destination combo's handler so the controls that follow it are refreshed with
        /// the checkbox.
        /// </summary>
        private void chkDetach_CheckedChanged(object sender, EventArgs e)
        {
            cmbDetachTo.Enabled = chkDetach.Checked;
            cmbDetachTo_SelectedIndexChanged(sender, e);
        }

        private void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            cmbTargetPrinter.Enabled = chkPrint.Checked;
            btnPrintOptions.Enabled = chkPrint.Checked;
        }

        private void chkModifyCounters_CheckedChanged(object sender, EventArgs e)
        {
            btnModifyCounters.Enabled = chkModifyCounters.Checked;
            txtModifyCounter.Enabled = chkModifyCounters.Checked;
        }

        /// <summary>
        /// The options button is enabled only when a copy folder has already been chosen, and it is
        /// always disabled when copying is off.
        /// </summary>
        private void chkCopyTo_CheckedChanged(object sender, EventArgs e)
        {
            txtCopyFolder.Enabled = chkCopyTo.Checked;
            btnCopyFolder.Enabled = chkCopyTo.Checked;
            if (chkCopyTo.Checked)
            {
                if (txtCopyFolder.Text.Length > 0)
                    btnCopyOptions.Enabled = true;
            }
            else
                btnCopyOptions.Enabled = false;
        }

        /// <summary>
        /// Move and delete exclude each other. Checking move unchecks and locks delete. If delete
        /// was checked, clearing it also runs chkDelete_CheckedChanged. Unchecking move re-enables
        /// delete and its type combo and disables move options.
        /// </summary>
        private void chkMoveTo_CheckedChanged(object sender, EventArgs e)
        {
            txtMoveFolder.Enabled = chkMoveTo.Checked;
            btnMoveFolder.Enabled = chkMoveTo.Checked;
            if (chkMoveTo.Checked)
            {
                chkDelete.Checked = false;
                chkDelete.Enabled = false;
                cmbDeleteType.Enabled = false;
                if (txtMoveFolder.Text.Length > 0)
                    btnMoveOptions.Enabled = true;
            }
            else
            {
                chkDelete.Enabled = true;
                cmbDeleteType.Enabled = true;
                btnMoveOptions.Enabled = false;
            }
        }

        /// <summary>
        /// The mirror of chkMoveTo_CheckedChanged. Clearing chkMoveTo fires that handler only if it
        /// was actually checked, since CheckedChanged is raised only on a real change.
        /// </summary>
        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            cmbDeleteType.Enabled = chkDelete.Checked;
            if (chkDelete.Checked)
            {
                chkMoveTo.Checked = false;
                chkMoveTo.Enabled = false;
            }
            else
                chkMoveTo.Enabled = true;
        }

        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            txtAlert.Enabled = chkAlert.Checked;
            btnAlertOptions.Enabled = chkAlert.Checked;
        }

        private void chkMessageSize_CheckedChanged(object sender, EventArgs e)
        {
            lblAtLeast.Enabled = chkMessageSize.Checked;
            lblAtMost.Enabled = chkMessageSize.Checked;
            lblKB1.Enabled = chkMessageSize.Checked;
            lblKB2.Enabled = chkMessageSize.Checked;
            txtMessageSizeLeast.Enabled = chkMessageSize.Checked;
            txtMessageSizeMost.Enabled = chkMessageSize.Checked;
        }

        private void chkSound_CheckedChanged(object sender, EventArgs e)
        {
            txtSoundFile.Enabled = chkSound.Checked;
            btnSoundFile.Enabled = chkSound.Checked;
            btnSoundPlay.Enabled = chkSound.Checked;
        }

        /// <summary>
        /// Each box is focused before it is changed, and focus then moves on, so every box goes
        /// through focus loss and validation. With WinForms' default OnValidation binding mode,
        /// that is when a bound value is written to its source. The last Focus call makes Sunday
        /// lose focus too.
        /// </summary>
        private void btnAllDays_Click(object sender, EventArgs e)
        {
            chkMon.Focus();
            chkMon.Checked = true;
            chkTue.Focus();
            chkTue.Checked = true;
            chkWed.Focus();
            chkWed.Checked = true;
            chkThu.Focus();
            chkThu.Checked = true;
            chkFri.Focus();
            chkFri.Checked = true;
            chkSat.Focus();
            chkSat.Checked = true;
            chkSun.Focus();
            chkSun.Checked = true;
            btnAllDays.Focus();
        }

        /// <summary>
        /// Unchecks all seven days with the same focus-then-set sequence. Focus finally moves to
        /// btnAllDays so Sunday's change also gets validated.
        /// </summary>
        private void btnNoDays_Click(object sender, EventArgs e)
        {
            chkMon.Focus();
            chkMon.Checked = false;
            chkTue.Focus();
            chkTue.Checked = false;
            chkWed.Focus();
            chkWed.Checked = false;
            chkThu.Focus();
            chkThu.Checked = false;
            chkFri.Focus();
            chkFri.Checked = false;
            chkSat.Focus();
            chkSat.Checked = false;
            chkSun.Focus();
            chkSun.Checked = false;
            btnAllDays.Focus();
        }

        /// <summary>
        /// Checks Monday to Friday and clears Saturday and Sunday, using the same focus sequence as
        /// the other day buttons.
        /// </summary>
        private void btnWeekDays_Click(object sender, EventArgs e)
        {
            chkMon.Focus();
            chkMon.Checked = true;
            chkTue.Focus();
            chkTue.Checked = true;
            chkWed.Focus();
            chkWed.Checked = true;
            chkThu.Focus();
            chkThu.Checked = true;
            chkFri.Focus();
            chkFri.Checked = true;
            chkSat.Focus();
            chkSat.Checked = false;
            chkSun.Focus();
            chkSun.Checked = false;
            btnWeekDays.Focus();
        }

        /// <summary>
        /// RuleRunMode is taken by unboxing the radio's Tag as an int. The handler runs on every
        /// CheckedChanged without testing Checked. It enables the time window group but disables
        /// the day and hour controls, as well as the interval and daily schedule combos.
        /// </summary>
        private void rbRunAlways_CheckedChanged(object sender, EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunAlways.Tag;
            grpOnlyRunBetween.Enabled = true;
            cmbRunEvery.Enabled = false;
            btnAllDays.Enabled = false;
            btnNoDays.Enabled = false;
            btnWeekDays.Enabled = false;
            dtpFromHour.Enabled = false;
            dtpToHour.Enabled = false;
            chkMon.Enabled = false;
            chkTue.Enabled = false;
            chkWed.Enabled = false;
            chkThu.Enabled = false;
            chkFri.Enabled = false;
            chkSat.Enabled = false;
            chkSun.Enabled = false;
            cmbMonthOfYear.Enabled = false;
            cmbDayOfWeek.Enabled = false;
            cmbRunHour.Enabled = false;
            cmbRunMinute.Enabled = false;
            cmbRunMeridian.Enabled = false;
        }

        /// <summary>
        /// Only the interval combo and the daily schedule combos are switched here. The day
        /// buttons, day checkboxes and hour pickers keep whatever state they had.
        /// </summary>
        private void rbRunEvery_CheckedChanged(object sender, EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunEvery.Tag;
            grpOnlyRunBetween.Enabled = true;
            cmbRunEvery.Enabled = true;
            cmbMonthOfYear.Enabled = false;
            cmbDayOfWeek.Enabled = false;
            cmbRunHour.Enabled = false;
            cmbRunMinute.Enabled = false;
            cmbRunMeridian.Enabled = false;
        }

        /// <summary>
        /// Enables only the daily schedule combos and disables the time window group, the interval
        /// combo and the day and hour controls.
        /// </summary>
        private void rbRunOnceDaily_CheckedChanged(object sender, EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunOnceDaily.Tag;
            grpOnlyRunBetween.Enabled = false;
            cmbRunEvery.Enabled = false;
            cmbMonthOfYear.Enabled = true;
            cmbDayOfWeek.Enabled = true;
            cmbRunHour.Enabled = true;
            cmbRunMinute.Enabled = true;
            cmbRunMeridian.Enabled = true;
            btnAllDays.Enabled = false;
            btnNoDays.Enabled = false;
            btnWeekDays.Enabled = false;
            dtpFromHour.Enabled = false;
            dtpToHour.Enabled = false;
            chkMon.Enabled = false;
            chkTue.Enabled = false;
            chkWed.Enabled = false;
            chkThu.Enabled = false;
            chkFri.Enabled = false;
            chkSat.Enabled = false;
            chkSun.Enabled = false;
        }

        /// <summary>
        /// Disables the schedule and time window controls but leaves cmbRunEvery's enabled state as
        /// it was.
        /// </summary>
        private void rbRunManually_CheckedChanged(object sender, EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunManually.Tag;
            grpOnlyRunBetween.Enabled = false;
            cmbMonthOfYear.Enabled = false;
            cmbDayOfWeek.Enabled = false;
            cmbRunHour.Enabled = false;
            cmbRunMinute.Enabled = false;
            cmbRunMeridian.Enabled = false;
            btnAllDays.Enabled = false;
            btnNoDays.Enabled = false;
            btnWeekDays.Enabled = false;
            dtpFromHour.Enabled = false;
            dtpToHour.Enabled = false;
            chkMon.Enabled = false;
            chkTue.Enabled = false;
            chkWed.Enabled = false;
            chkThu.Enabled = false;
            chkFri.Enabled = false;
            chkSat.Enabled = false;
            chkSun.Enabled = false;
        }

        /// <summary>
        /// The focus moves after a confirmed choice let the text box validate and write its
        /// binding, in line with the day buttons above.
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            DlgCategories categories = new DlgCategories(txtCategory.Text);
            categories.ShowDialog();
            if (!categories.Cancelled)
            {
                txtCategory.Text = categories.Categories;
                txtCategory.Focus();
                btnCategory.Focus();
            }
            categories.Dispose();
        }

        /// <summary>
        /// FilterIndex is 1-based, so 1 preselects the WAV filter. RestoreDirectory puts the
        /// process working directory back after the dialog closes.
        /// </summary>
        private void btnSoundFile_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Browse For Sound File";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "WAV files (*.wav)|*.wav|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtSoundFile.Text = openFileDialog.FileName;
                txtSoundFile.Focus();
                btnSoundFile.Focus();
            }
        }

        /// <summary>
        /// Selected value 2, or an unchecked Set Category box, disables and clears the category
        /// text and its button. Any other value with the box checked enables them again but keeps
        /// the text as it is.
        /// </summary>
        private void cmbSetCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chkSetCategory.Checked || GetSelectedValue(cmbSetCategory) == 2)
            {
                txtSetCategory.Enabled = false;
                txtSetCategory.Text = "";
                btnCategoryAction.Enabled = false;
            }
            else
            {
                txtSetCategory.Enabled = true;
                btnCategoryAction.Enabled = true;
            }
        }
    }
}
