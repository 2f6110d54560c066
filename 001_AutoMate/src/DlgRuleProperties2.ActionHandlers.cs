/*
 * Handles the events of the rule-properties dialog. It saves a rule, lets the user choose folders,
 * files, categories and templates for it, and enables or disables dependent controls as check
 * boxes and radio buttons change. ApplyUpdate_Click is the save path: it runs a fixed series of
 * checks against the shared _rule object and the form's controls, and the first failure stops it
 * with a warning, usually after switching to the tab that holds the problem. Once every check
 * passes it writes the rule through updateRule, then refreshes the add-in's folder rules and the
 * rule manager window. The folder pickers write Outlook EntryID and StoreID pairs straight into
 * _rule, while most CheckedChanged handlers only change control state; the run-mode radios also
 * set _rule.RuleRunMode, and the Move and Delete boxes clear and disable each other so that at
 * most one stays checked through these handlers.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;

using MyGeneration.dOOdads;
using DevComponents.DotNetBar;
using AutoMate.Constants;

namespace AutoMate
{
    public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Validates and saves the rule. apply is true for a save that leaves the dialog open and
        /// false for a save that hides it on success. Every check returns early, so nothing is
        /// written unless all of them pass. The mode comes from btnAddUpdate.Text, which must read
        /// exactly "Add Rule" or "Update Rule"; any other text skips the duplicate-name check
        /// entirely.
        /// </summary>
        private void ApplyUpdate_Click(bool apply)
        {
            // Check for blank rule name.
            if (_rule.RuleName.Length == 0)
            {
                MessageBoxEx.Show(
                    "A Rule Name is required before saving your changes.",
                    "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                return;
            }

            // Check for duplicate rule name.
            if (btnAddUpdate.Text == "Add Rule")
            {
                // In add mode the name is always looked up. The dOOdads query filters Rules on
                // RuleName equal to the new name, and any returned row means the name is taken. If
                // Load returns false the check passes silently.
                Rules rules = new Rules();

                rules.Where.RuleName.Value      = _rule.RuleName;
                rules.Where.RuleName.Operator   = WhereParameter.Operand.Equal;

                if (rules.Query.Load())
                {
                    if (rules.RowCount > 0)
                    {
                        MessageBoxEx.Show(
                        "This Rule Name already exists. Please choose a unique Rule Name before saving your changes.",
                        "Auto-Mate: Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                        );
                        return;
                    }
                }
            }
            else if (btnAddUpdate.Text == "Update Rule")
            {
                // In update mode the lookup runs only when the name differs from _startRulename,
                // which keeps a rule from colliding with its own row. For example, renaming "A" to
                // "B" while a rule "B" exists is refused, and saving "A" under its unchanged name
                // skips the query altogether.
                if (_rule.RuleName != _startRulename)
                {
                    Rules rules = new Rules();

                    rules.Where.RuleName.Value      = _rule.RuleName;
                    rules.Where.RuleName.Operator   = WhereParameter.Operand.Equal;

                    if (rules.Query.Load())
                    {
                        if (rules.RowCount > 0)
                        {
                            MessageBoxEx.Show(
                                "This Rule Name already exists. Please choose a unique Rule Name before saving your changes.",
                                "Auto-Mate: Warning",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation
                                );
                            return;
                        }
                    }
                }
            }

            // The address list boxes are copied into _rule before the action and exception checks,
            // so _rule holds the current lists when actionsConfigured and the later checks run. If
            // a later check fails, these fields stay updated even though nothing is saved.
            _rule.FromAddress       = ContactChooser.GetSemiList(lstFrom.Items);
            _rule.ToAddress         = ContactChooser.GetSemiList(lstTo.Items);
            _rule.CcAddress         = ContactChooser.GetSemiList(lstCc.Items);

            _rule.ExceptIfFrom      = ContactChooser.GetSemiList(lstExceptFrom.Items);
            _rule.ExceptIfTo        = ContactChooser.GetSemiList(lstExceptTo.Items);
            _rule.ExceptIfCc        = ContactChooser.GetSemiList(lstExceptCc.Items);

            _rule.ForwardAddress    = ContactChooser.GetSemiList(lstForward.Items);
            _rule.s_SendMessageTo   = ContactChooser.GetSemiList(lstSend.Items);

            // Check for no actions.
            if (actionsConfigured() == false)
            {
                MessageBoxEx.Show(
                    "There are no actions configured for this rule.",
                    "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                tabControl1.SelectedTab = tabActions;

                return;
            }

            // Check for same folder MOVE error.
            if (
                _rule.MoveAction == true &&
                _rule.EntryIDMove == _rule.SrcEntryID && _rule.StoreIDMove == _rule.SrcStoreID &&
                _rule.MoveFolderAutoCreate == false
                )
            {
                // A move is refused when its destination EntryID and StoreID both match the source
                // folder, since messages would go into the folder being scanned. The check is
                // skipped when MoveFolderAutoCreate is on; in that case btnMoveOptions_Click shows
                // the target as the chosen path with a bracketed folder name appended.
                MessageBoxEx.Show(
                    "You cannot move messages to the same folder being scanned.",
                    "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                tabControl1.SelectedTab = tabActions;

                return;
            }

            // Check for initialized logic for Deleted Items DELETE option
            if (_rule.DeleteAction == true && GetSelectedValue(cmbDeleteType) == 1)
            {
                // With delete type 1 selected, the rule may not scan the Deleted Items folder
                // itself. Both the source EntryID and the source StoreID must match
                // _deleteditemsFolder for the warning to fire.
                if (_rule.SrcEntryID == _deleteditemsFolder.EntryID && _rule.SrcStoreID == _deleteditemsFolder.StoreID)
                {
                    MessageBoxEx.Show(
                        "The selected Delete action is not valid for this folder.",
                        "Auto-Mate: Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                        );

                    tabControl1.SelectedTab = tabActions;

                    return;
                }
            }

            //
            // Ensure PERMANENT DELETE available for Exchange Folders only
            //
            if (_rule.DeleteAction == true && GetSelectedValue(cmbDeleteType) == 2)
            {
                // Delete type 2 belongs to the permanent-delete warning and is allowed only when
                // isExchangeStore accepts the source folder. Unlike the neighbouring checks, this
                // one leaves the current tab unchanged.
                if (isExchangeStore(_rule.SrcEntryID, _rule.SrcStoreID) == false)
                {
                    MessageBoxEx.Show(
                        "Permanent Delete is only available for Exchange Folders.",
                        "Auto-Mate: Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                        );
                    return;
                }
            }

            // Check for errors
            string msg = actionsVerified();

            // actionsVerified returns an empty string when nothing is wrong. Any other text is
            // shown under a fixed heading, and the Actions tab is selected.
            if (msg.Length > 0)
            {
                MessageBoxEx.Show(
                   "Please correct the following problems before saving:\r\n\r\n" + msg,
                   "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                tabControl1.SelectedTab = tabActions;

                return;
            }

            // Exceptions are checked only after actions pass, so each save attempt shows at most
            // one problem list. On failure the Exceptions tab is selected.
            msg = exceptionsVerified();

            if (msg.Length > 0)
            {
                MessageBoxEx.Show(
                   "Please correct the following problems before saving:\r\n\r\n" + msg,
                   "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                tabControl1.SelectedTab = tabExceptions;
                
                return;
            }

            // Check for matched quotes in data entry fields
            if (Util.QuotesMatched(_rule.Subject) == false)
            {
                // Subject, Message and Header are each passed to Util.QuotesMatched in that order.
                // The first one that fails stops the save and selects the Conditions tab.
                MessageBoxEx.Show(
                   "There are unmatched quotes in the Subject text",
                   "Auto-Mate: Warning",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation
                   );

                tabControl1.SelectedTab = tabConditions;

                return;
            }

            if (Util.QuotesMatched(_rule.Message) == false)
            {
                MessageBoxEx.Show(
                   "There are unmatched quotes in the Message text",
                   "Auto-Mate: Warning",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation
                   );

                tabControl1.SelectedTab = tabConditions;

                return;
            }

            if (Util.QuotesMatched(_rule.Header) == false)
            {
                MessageBoxEx.Show(
                   "There are unmatched quotes in the Header text",
                   "Auto-Mate: Warning",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation
                   );

                tabControl1.SelectedTab = tabConditions;

                return;
            }

            // Set focus to RuleName textbox
            txtRuleName.Focus();

            // Set focus to Category Category & adjust any address fields.
            txtCategory.Text = adjustAddress(txtCategory.Text);
            // The three category boxes have their text passed through adjustAddress and written
            // back. Focus then moves through each box in turn and ends on txtRuleName. In Windows
            // Forms these focus changes raise the controls' Enter, Leave and validation events, so
            // any handlers attached to them run here, before the rule is written.
            txtCategory.Focus();

            // Set focus to SET CATEGORY & adjust any address fields.
            txtSetCategory.Text = adjustAddress(txtSetCategory.Text);
            txtSetCategory.Focus();                

            // Set focus to Except IF category & adjust any address fields.
            txtExceptCategory.Text = adjustAddress(txtExceptCategory.Text);
            txtExceptCategory.Focus();

            // Set focus back to RuleName textbox
            txtRuleName.Focus();

            // Check if folders are out of sync and update Rule property
            _rule.FoldersOutOfSync = folderSyncCheck();

            // The out-of-sync flag is recomputed on every save before updateRule, so the stored
            // rule and the rule manager row both get the current result. Only a save with apply
            // set touches the information bar and shows the three-second toast; the other path
            // hides the dialog.
            if (apply)
            {
                // Hide the Information warning if folders are no longer out of sync
                if (nbInformation.Visible == true && nbInformation.ImageIndex == 1 && _rule.FoldersOutOfSync == false)
                {
                    // The bar is hidden only when it shows image index 1 and the fresh check found
                    // the folders in sync. A bar showing any other image is left alone.
                    nbInformation.Visible = false;
                }

                // Notify user changes are being saved
                DevComponents.DotNetBar.ToastNotification.Show(
                    this,
                    "Saving changes",
                     3000,
                    DevComponents.DotNetBar.eToastPosition.BottomCenter);
            }

            // Update the rule collection
            if (updateRule())
            {
                // On success, a save with apply false marks the dialog as not cancelled and hides
                // it rather than closing it. A save with apply true instead adopts the new name as
                // _startRulename, so the next duplicate check compares against the saved name.
                if (apply == false)
                {
                    _cancelled = false;
                    this.Visible = false;
                }
                else
                {
                    _startRulename         = _rule.RuleName;
                }

                // Folder rules in the add-in are rebuilt only when _foldereventsrefresh is set.
                if (_foldereventsrefresh == true) _addin.updateFolderRules();

                // The rule manager is updated only if it exists and is visible. A new rule reloads
                // the whole list with true, a rule just made a favourite reloads it with false,
                // and any other update refreshes only its row, passing _startRulename to find it.
                // After a save with apply set, that name already equals the new one.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible)
                {
                    if (btnAddUpdate.Text == "Add Rule")
                    {
                        _addin.RuleManager.LoadAllRules(true);
                    }
                    else if (_startfavorite == false && _rule.Favorite == true)
                    {
                        _addin.RuleManager.LoadAllRules(false);
                    }
                    else
                    {
                        _addin.RuleManager.RefreshRow(
                            _rule,
                            _startRulename,
                            txtRuleCategory.Text,
                            _quickrunstatus,
                            _rule.FoldersOutOfSync);
                    }
                }
            }
        }

        /// <summary>
        /// PickFolder returns null when the user cancels, which leaves the rule unchanged.
        /// Otherwise the folder is stored as its EntryID and StoreID pair, the pair every folder
        /// comparison in this dialog uses, and the path text is rebuilt from those IDs. Choosing a
        /// folder clears FoldersOutOfSync, and the COM wrapper is released once the IDs have been
        /// copied out as strings.
        /// </summary>
        private void btnSourceFolder_Click(object sender, System.EventArgs e)
        {
            MAPIFolder sourceFolder = _namespace.PickFolder();
            if (sourceFolder != null)
            {
                _rule.SrcEntryID = sourceFolder.EntryID;
                _rule.SrcStoreID = sourceFolder.StoreID;
                txtSourceFolder.Text = _addin.GetFolderPath(sourceFolder.EntryID, sourceFolder.StoreID);
                _rule.FoldersOutOfSync = false;

                System.Runtime.InteropServices.Marshal.ReleaseComObject(sourceFolder);
            }
        }

        /// <summary>
        /// Follows the source-picker pattern for the copy destination. A chosen folder also enables
        /// btnCopyOptions, whose handler refuses to run while txtCopyFolder is empty.
        /// </summary>
        private void btnCopyFolder_Click(object sender, System.EventArgs e)
        {
            MAPIFolder copyToFolder = _namespace.PickFolder();
            if (copyToFolder != null)
            {
                _rule.EntryIDCopy = copyToFolder.EntryID;
                _rule.StoreIDCopy = copyToFolder.StoreID;
                txtCopyFolder.Text = _addin.GetFolderPath(copyToFolder.EntryID, copyToFolder.StoreID);
                btnCopyOptions.Enabled = true;
                _rule.FoldersOutOfSync = false;

 
                System.Runtime.InteropServices.Marshal.ReleaseComObject(copyToFolder);

            }
        }

        /// <summary>
        /// Follows the same pattern for the move destination. These IDs are what the same-folder
        /// check in ApplyUpdate_Click compares against the source.
        /// </summary>
        private void btnMoveFolder_Click(object sender, System.EventArgs e)
        {
            MAPIFolder moveToFolder = _namespace.PickFolder();
            if (moveToFolder != null)
            {
                _rule.EntryIDMove = moveToFolder.EntryID;
                _rule.StoreIDMove = moveToFolder.StoreID;
                txtMoveFolder.Text = _addin.GetFolderPath(moveToFolder.EntryID, moveToFolder.StoreID);
                btnMoveOptions.Enabled = true;
                _rule.FoldersOutOfSync = false;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(moveToFolder);
            }
        }

        /// <summary>
        /// Opens the category chooser seeded with the current set-category text. The text is
        /// replaced only when the chooser is not cancelled. The chooser is disposed in every case,
        /// because a form shown with ShowDialog is hidden, not disposed, when it closes.
        /// </summary>
        private void btnCategoryAction_Click(object sender, System.EventArgs e)
        {
            DlgCategories categories = new DlgCategories(txtSetCategory.Text);
            categories.ShowDialog();

            if (categories.Cancelled == false)
            {
                // Set focus to SET CATEGORY
                txtSetCategory.Text = categories.Categories;
                // Focusing the text box and then the button moves focus through txtSetCategory
                // after its new text is set, the same pattern ApplyUpdate_Click uses.
                txtSetCategory.Focus();
                btnCategoryAction.Focus();
            }

            categories.Dispose();
        }

        private void btnReplyWith_Click(object sender, System.EventArgs e)
        {
            // The template dialog opens in selection mode on the rule's current ReplyTemplateID.
            // On confirmation the chosen ID is cast to int and stored in _rule, and the template's
            // name is shown.
            DlgTemplates2 templates = new DlgTemplates2(DlgTemplates2.ReplyDialogType.SelectionMode , _rule.ReplyTemplateID);
            templates.ShowDialog();

            if (templates.Cancelled == false)
            {
                _rule.ReplyTemplateID = (int)templates.TemplateId;
                txtReplyTemplate.Text = templates.TemplateName;
            }
        }

        private void btnExportFolder_Click(object sender, System.EventArgs e)
        {
            // folderDialog is shared with btnAttachmentFolder_Click, so it opens on whichever path
            // either button chose last. An empty selected path leaves the export folder text as it
            // was.
            if (folderDialog.ShowDialog() != DialogResult.OK) return;

            if (folderDialog.SelectedPath.Length > 0)
            {
                // Set focus to Export Folder & adjust any address fields.
                txtExportFolder.Text = folderDialog.SelectedPath;

                txtExportFolder.Focus();
                btnExportFolder.Focus();
            }
        }

        private void btnAttachmentFolder_Click(object sender, System.EventArgs e)
        {
            // Same flow as the export picker, writing the chosen path to txtDetachFolder.
            if (folderDialog.ShowDialog() != DialogResult.OK) return;

            if (folderDialog.SelectedPath.Length > 0)
            {
                // Set focus to Attachment Folder
                txtDetachFolder.Text = folderDialog.SelectedPath;

                txtDetachFolder.Focus();
                btnAttachmentFolder.Focus();
            }
        }

        private void chkSetStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbSetStatus.Enabled = chkSetStatus.Checked;
        }

        /// <summary>
        /// Each simple action check box enables only the one combo that configures it.
        /// </summary>
        private void chkSetImportance_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbSetImportance.Enabled = chkSetImportance.Checked;
        }

        /// <summary>
        /// After the flag-status combo is enabled or disabled, its SelectedIndexChanged handler is
        /// called directly so that its logic runs again under the new check state.
        /// </summary>
        private void chkSetFlag_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbSetFlagStatus.Enabled = chkSetFlag.Checked;
            cmbSetFlagStatus_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbSetCategory_SelectedIndexChanged is called directly because it tests chkSetCategory
        /// as well as the combo value. Unchecking the box therefore also clears and disables
        /// txtSetCategory.
        /// </summary>
        private void chkSetCategory_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbSetCategory.Enabled = chkSetCategory.Checked;
            cmbSetCategory_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// The insert-field button follows the subject box, so fields can be inserted only while
        /// the subject action is on.
        /// </summary>
        private void chkSetSubject_CheckedChanged(object sender, System.EventArgs e)
        {
            txtSetSubject.Enabled = chkSetSubject.Checked;
            btnInsertField.Enabled = chkSetSubject.Checked;
        }

        /// <summary>
        /// All six forwarding controls follow the check box together.
        /// </summary>
        private void chkForward_CheckedChanged(object sender, System.EventArgs e)
        {
            lstForward.Enabled = chkForward.Checked;
            btnForwardAdd.Enabled = chkForward.Checked;
            btnForwardRemove.Enabled = chkForward.Checked;
            btnForwardAB.Enabled = chkForward.Checked;
            btnForwardTemplate.Enabled = chkForward.Checked;
            txtForwardTemplate.Enabled = chkForward.Checked;
        }

        /// <summary>
        /// The reply target combo and the template button are enabled and disabled as a pair.
        /// </summary>
        private void chkReply_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbReplyTo.Enabled = chkReply.Checked;
            btnReplyWith.Enabled = chkReply.Checked;
        }

        private void chkExport_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbExportTo.Enabled = chkExport.Checked;
            txtExportFolder.Enabled = chkExport.Checked;
            btnExportFolder.Enabled = chkExport.Checked;
        }

        /// <summary>
        /// As with the set-category pair, the detach combo's handler is run again so that the
        /// folder box and browse button follow both the check box and the selected detach target.
        /// </summary>
        private void chkDetach_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbDetachTo.Enabled = chkDetach.Checked;
            cmbDetachTo_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Runs on checking and on unchecking. Each toggle creates a PrintDocument only to read the
        /// system's default printer name, then writes that name into txtPrinterName, replacing any
        /// name already shown.
        /// </summary>
        private void chkPrint_CheckedChanged(object sender, System.EventArgs e)
        {
            txtPrinterName.Enabled = chkPrint.Checked;
            btnPrintOptions.Enabled = chkPrint.Checked;

            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();

            txtPrinterName.Text = printDoc.PrinterSettings.PrinterName;
        }

        private void chkModifyCounters_CheckedChanged(object sender, System.EventArgs e)
        {
            btnModifyCounters.Enabled = chkModifyCounters.Checked;
        }

        /// <summary>
        /// Unchecking always disables the options button. Checking enables it only when a copy
        /// folder path is already shown, because btnCopyOptions_Click needs one.
        /// </summary>
        private void chkCopyTo_CheckedChanged(object sender, System.EventArgs e)
        {
            txtCopyFolder.Enabled = chkCopyTo.Checked;
            btnCopyFolder.Enabled = chkCopyTo.Checked;

            if (chkCopyTo.Checked == false)
            {
                btnCopyOptions.Enabled = false;
            }
            else
            {
                // Only enable copy options if copy-to folder path is populated
                if (txtCopyFolder.Text.Length > 0)
                {
                    btnCopyOptions.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Checking Move unchecks and disables Delete. If Delete was checked, setting
        /// chkDelete.Checked to false raises chkDelete_CheckedChanged, which disables cmbDeleteType
        /// and re-enables chkMoveTo; the following lines then disable cmbDeleteType again.
        /// Unchecking Move enables the Delete box and its type combo and disables the move options
        /// button.
        /// </summary>
        private void chkMoveTo_CheckedChanged(object sender, System.EventArgs e)
        {
            txtMoveFolder.Enabled = chkMoveTo.Checked;
            btnMoveFolder.Enabled = chkMoveTo.Checked;

            if (chkMoveTo.Checked == true)
            {
                chkDelete.Checked = false;
                chkDelete.Enabled = false;
                cmbDeleteType.Enabled = false;

                // Only enable move options if move-to folder path is populated
                if (txtMoveFolder.Text.Length > 0)
                {
                    btnMoveOptions.Enabled = true;
                }
            }
            else
            {
                chkDelete.Enabled = true;
                cmbDeleteType.Enabled = true;
                btnMoveOptions.Enabled = false;
            }
        }

        /// <summary>
        /// Works like chkMoveTo_CheckedChanged in the other direction. Setting chkMoveTo.Checked to
        /// false runs that handler, which re-enables chkDelete and cmbDeleteType. chkMoveTo is
        /// disabled only afterwards, so it ends up unchecked and disabled while Delete is on.
        /// </summary>
        private void chkDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbDeleteType.Enabled = chkDelete.Checked;

            if (chkDelete.Checked == true)
            {
                chkMoveTo.Checked = false;
                chkMoveTo.Enabled = false;
            }
            else
            {
                chkMoveTo.Enabled = true;
            }
        }

        /// <summary>
        /// The alert text and its options button follow the check box.
        /// </summary>
        private void chkAlert_CheckedChanged(object sender, System.EventArgs e)
        {
            txtAlert.Enabled = chkAlert.Checked;
            btnAlertOptions.Enabled = chkAlert.Checked;
        }

        /// <summary>
        /// Both size labels, both KB labels and both size boxes follow the check box.
        /// </summary>
        private void chkMessageSize_CheckedChanged(object sender, System.EventArgs e)
        {
            lblAtLeast.Enabled = chkMessageSize.Checked;
            lblAtMost.Enabled = chkMessageSize.Checked;
            lblKB1.Enabled = chkMessageSize.Checked;
            lblKB2.Enabled = chkMessageSize.Checked;
            txtMessageSizeLeast.Enabled = chkMessageSize.Checked;
            txtMessageSizeMost.Enabled = chkMessageSize.Checked;
        }

        /// <summary>
        /// The sound file box, browse button and play button are toggled together.
        /// </summary>
        private void chkSound_CheckedChanged(object sender, System.EventArgs e)
        {
            txtSoundFile.Enabled = chkSound.Checked;
            btnSoundFile.Enabled = chkSound.Checked;
            btnSoundPlay.Enabled = chkSound.Checked;
        }

        /// <summary>
        /// Each day box is focused before it is set, and focus then returns to the button, so focus
        /// events fire on every box from Monday to Sunday. All seven days end up checked.
        /// </summary>
        private void btnAllDays_Click(object sender, System.EventArgs e)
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
        /// Same focus-then-set sequence as btnAllDays_Click, clearing all seven days.
        /// </summary>
        private void btnNoDays_Click(object sender, System.EventArgs e)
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

            btnNoDays.Focus();
        }

        /// <summary>
        /// Checks Monday through Friday and clears Saturday and Sunday, using the same
        /// focus-then-set sequence.
        /// </summary>
        private void btnWeekDays_Click(object sender, System.EventArgs e)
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
        /// RuleRunMode is set from the radio's Tag, which must hold a boxed int or the cast throws.
        /// The handler does not test rbRunAlways.Checked, so it also runs when another radio in the
        /// group clears this one. Always mode disables both the scheduled controls (day boxes, day
        /// buttons, hour range) and the once-daily combos (day, hour, minute, meridian).
        /// </summary>
        private void rbRunAlways_CheckedChanged(object sender, System.EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunAlways.Tag;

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
            cmbDayOfWeek.Enabled = false;
            cmbRunHour.Enabled = false;
            cmbRunMinute.Enabled = false;
            cmbRunMeridian.Enabled = false;
        }

        /// <summary>
        /// Scheduled mode enables the day boxes, the day buttons and the from/to hour pickers, and
        /// disables the once-daily combos. Its run mode comes from rbRunScheduled.Tag.
        /// </summary>
        private void rbRunScheduled_CheckedChanged(object sender, System.EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunScheduled.Tag;

            btnAllDays.Enabled = true;
            btnNoDays.Enabled = true;
            btnWeekDays.Enabled = true;
            dtpFromHour.Enabled = true;
            dtpToHour.Enabled = true;
            chkMon.Enabled = true;
            chkTue.Enabled = true;
            chkWed.Enabled = true;
            chkThu.Enabled = true;
            chkFri.Enabled = true;
            chkSat.Enabled = true;
            chkSun.Enabled = true;

            cmbDayOfWeek.Enabled = false;
            cmbRunHour.Enabled = false;
            cmbRunMinute.Enabled = false;
            cmbRunMeridian.Enabled = false;
        }

        /// <summary>
        /// Once-daily mode is the reverse of scheduled: the day-of-week, hour, minute and meridian
        /// combos are enabled, and every scheduled control is disabled.
        /// </summary>
        private void rbRunOnceDaily_CheckedChanged(object sender, System.EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunOnceDaily.Tag;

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
        /// Manual mode disables every scheduling control. It leaves the same control state as
        /// Always mode, with a different RuleRunMode.
        /// </summary>
        private void rbRunManually_CheckedChanged(object sender, System.EventArgs e)
        {
            _rule.RuleRunMode = (int)rbRunManually.Tag;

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
        /// Works like btnCategoryAction_Click on the condition side, editing txtCategory with the
        /// same cancel check and disposal.
        /// </summary>
        private void btnCategory_Click(object sender, System.EventArgs e)
        {
            DlgCategories categories = new DlgCategories(txtCategory.Text);
            categories.ShowDialog();

            if (categories.Cancelled == false)
            {
                // Set focus to Category
                txtCategory.Text = categories.Categories;
                txtCategory.Focus();
                btnCategory.Focus();
            }

            categories.Dispose();
        }

        /// <summary>
        /// The sound browser starts in the user's Personal folder with the WAV filter selected.
        /// RestoreDirectory puts the process's current directory back after the dialog closes.
        /// </summary>
        private void btnSoundFile_Click(object sender, System.EventArgs e)
        {
            openFileDialog.Title = "Browse For Sound File";
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "WAV files (*.wav)|*.wav|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Set focus to SoundFile
                txtSoundFile.Text = openFileDialog.FileName;

                txtSoundFile.Focus();
                btnSoundFile.Focus();
            }
        }

        /// <summary>
        /// The set-category box and chooser button are usable only while the check box is on and
        /// the combo value is not 2. In the disabled case the text is also cleared, so any
        /// categories entered earlier are lost.
        /// </summary>
        private void cmbSetCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (chkSetCategory.Checked == false || GetSelectedValue(cmbSetCategory) == 2)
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
        /// The detach folder box and browse button are disabled, and the folder text cleared, when
        /// detaching is off or the selected value is 2 or 3; any other value enables both. For
        /// example, switching the combo to 3 and back discards the folder chosen before.
        /// </summary>
        private void cmbDetachTo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (chkDetach.Checked == false || 
                GetSelectedValue(cmbDetachTo) == 2 ||
                GetSelectedValue(cmbDetachTo) == 3)
            {
                txtDetachFolder.Enabled = false;
                txtDetachFolder.Text = "";

                btnAttachmentFolder.Enabled = false;
                return;
            }

            txtDetachFolder.Enabled = true;
            btnAttachmentFolder.Enabled = true;
        }

        private void cmbDeleteType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Accepts only digits and backspace. The key is uppercased first, which leaves those
        /// characters unchanged; any other character gets Handled set to true, which stops the text
        /// box from inserting it. For example, typing 7 goes through and typing k is dropped.
        /// (char)Keys.Back is character 8, the backspace character, so deleting still works.
        /// </summary>
        private void txtMessageSizeLeast_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString().ToUpper();

            char[] chars = {
                         (char)Keys.Back,
                         '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                         };

            if (c.IndexOfAny(chars) == -1)
                e.Handled = true;
            else
                e.KeyChar = c[0];
        }

        /// <summary>
        /// Same filter as txtMessageSizeLeast_KeyPress, applied to the upper size bound.
        /// </summary>
        private void txtMessageSizeMost_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString().ToUpper();

            char[] chars = {
                         (char)Keys.Back,
                         '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                         };

            if (c.IndexOfAny(chars) == -1)
                e.Handled = true;
            else
                e.KeyChar = c[0];
        }

        /// <summary>
        /// A copy folder must be chosen first, since the options dialog is seeded with that
        /// folder's name. The dialog starts from the rule's current auto-create flag and create
        /// mode and writes both back only when not cancelled. The path text is rebuilt from the
        /// stored IDs rather than appended to, so repeated confirmations never stack suffixes. With
        /// auto-create on, the folder name is added in brackets: a path ending in Archive with the
        /// name Reports becomes ...\Archive\[Reports].
        /// </summary>
        private void btnCopyOptions_Click(object sender, System.EventArgs e)
        {
            if (txtCopyFolder.Text.Length == 0)
            {
                MessageBoxEx.Show(
                    "Please select a Copy to folder first",
                    "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                return;
            }

            string destFolder = _addin.GetFolderName(_rule.EntryIDCopy, _rule.StoreIDCopy);

            DlgFolderOptions dialog = new DlgFolderOptions();

            dialog.SourceFolder = destFolder;
            dialog.AutoCreate = _rule.CopyFolderAutoCreate;
            dialog.FolderCreateMode = _rule.CopyFolderCreateMode;

            
            dialog.ShowDialog();

            if (dialog.Cancelled == false)
            {
                _rule.CopyFolderAutoCreate = dialog.AutoCreate;
                _rule.CopyFolderCreateMode = dialog.FolderCreateMode;

                txtCopyFolder.Text = _addin.GetFolderPath(_rule.EntryIDCopy, _rule.StoreIDCopy);
                if (dialog.AutoCreate == true)
                {
                    txtCopyFolder.Text += "\\[" + dialog.FolderName + "]";
                }
            }

            dialog.Dispose();
        }

        /// <summary>
        /// Works like btnCopyOptions_Click for the move side, reading and writing the move
        /// auto-create settings and txtMoveFolder. The MoveFolderAutoCreate value set here lets
        /// ApplyUpdate_Click accept a move whose target equals the source.
        /// </summary>
        private void btnMoveOptions_Click(object sender, System.EventArgs e)
        {
            if (txtMoveFolder.Text.Length == 0)
            {
                MessageBoxEx.Show(
                    "Please select a Move to folder first",
                    "Auto-Mate: Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                return;
            }

            string destFolder = _addin.GetFolderName(_rule.EntryIDMove, _rule.StoreIDMove);

            DlgFolderOptions dialog = new DlgFolderOptions();

            dialog.SourceFolder = destFolder;
            dialog.AutoCreate = _rule.MoveFolderAutoCreate;
            dialog.FolderCreateMode = _rule.MoveFolderCreateMode;

            dialog.ShowDialog();

            if (dialog.Cancelled == false)
            {
                _rule.MoveFolderAutoCreate = dialog.AutoCreate;
                _rule.MoveFolderCreateMode = dialog.FolderCreateMode;

                txtMoveFolder.Text = _addin.GetFolderPath(_rule.EntryIDMove, _rule.StoreIDMove);
                if (dialog.AutoCreate == true)
                {
                    txtMoveFolder.Text += "\\[" + dialog.FolderName + "]";
                }
            }

            dialog.Dispose();
        }

        /// <summary>
        /// Plays whatever path is in txtSoundFile. SoundPlayer.Play loads the file and plays it on
        /// another thread, and it throws if the file is missing or is not a wave file.
        /// </summary>
        private void btnSoundPlay_Click(object sender, System.EventArgs e)
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(txtSoundFile.Text);
            player.Play();
        }

        /// <summary>
        /// This handler runs on any check change of rbAllMsgTypes and disables the list. Only the
        /// selected-types radio enables it again.
        /// </summary>
        private void rbAllMsgTypes_CheckedChanged(object sender, System.EventArgs e)
        {
            lstMsgTypes.Enabled = false;
        }

        private void rbSelectedMsgTypes_CheckedChanged(object sender, System.EventArgs e)
        {
            lstMsgTypes.Enabled = true;
        }

        /// <summary>
        /// Same digit-and-backspace filter as the message size boxes.
        /// </summary>
        private void txtCustomDays_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString().ToUpper();

            char[] chars = {
                         (char)Keys.Back,
                         '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                         };

            if (c.IndexOfAny(chars) == -1)
                e.Handled = true;
            else
                e.KeyChar = c[0];
        }

        private void btnFromOptions_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each except-if address group (its list and its add, remove and address book buttons)
        /// follows its check box.
        /// </summary>
        private void chkExceptFrom_CheckedChanged(object sender, System.EventArgs e)
        {
            lstExceptFrom.Enabled = chkExceptFrom.Checked;
            btnExceptFromAdd.Enabled = chkExceptFrom.Checked;
            btnExceptFromRemove.Enabled = chkExceptFrom.Checked;
            btnExceptFromAB.Enabled = chkExceptFrom.Checked;
        }

        private void chkExceptTo_CheckedChanged(object sender, System.EventArgs e)
        {
            lstExceptTo.Enabled = chkExceptTo.Checked;
            btnExceptToAdd.Enabled = chkExceptTo.Checked;
            btnExceptToRemove.Enabled = chkExceptTo.Checked;
            btnExceptToAB.Enabled = chkExceptTo.Checked;
        }

        private void chkExceptCc_CheckedChanged(object sender, System.EventArgs e)
        {
            lstExceptCc.Enabled = chkExceptCc.Checked;
            btnExceptCcAdd.Enabled = chkExceptCc.Checked;
            btnExceptCcRemove.Enabled = chkExceptCc.Checked;
            btnExceptCcAB.Enabled = chkExceptCc.Checked;
        }

        private void chkExceptSubject_CheckedChanged(object sender, System.EventArgs e)
        {
            txtExceptSubject.Enabled = chkExceptSubject.Checked;
        }

        private void chkExceptMessage_CheckedChanged(object sender, System.EventArgs e)
        {
            txtExceptMessage.Enabled = chkExceptMessage.Checked;
        }

        /// <summary>
        /// The except category box and its chooser button are toggled together.
        /// </summary>
        private void chkExceptCategory_CheckedChanged(object sender, System.EventArgs e)
        {
            txtExceptCategory.Enabled = chkExceptCategory.Checked;
            btnExceptCategory.Enabled = chkExceptCategory.Checked;
        }

        private void chkExceptHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            txtExceptHeader.Enabled = chkExceptHeader.Checked;
        }



        //
        // EXCEPTION TAB METHODS
        //
        private void chkExceptImportance_CheckedChanged(object sender, EventArgs e)
        {
            // The except importance combo follows its check box, as the flag status combo does
            // below.
            cmbExceptImportance.Enabled = chkExceptImportance.Checked;
        }

        private void chkExceptFlagStatus_CheckedChanged(object sender, EventArgs e)
        {
            cmbExceptFlagStatus.Enabled = chkExceptFlagStatus.Checked;
        }
    }
}
