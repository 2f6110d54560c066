using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// The rule manager's command handlers: new rules, editing, clipboard, running, view, search
    /// and filter, and the File (backstage) commands.
    /// </summary>
    public partial class frmRuleManager : Office2007RibbonForm
    {
        /// <summary>
        /// Rules of this type run on folder events, so adding or removing one means the add-in's
        /// folder rules must be refreshed.
        /// </summary>
        private const int folderUpdateRuleType = 6;

        #region New Rule Events

        /** New button: a custom rule, as the ribbon's Add Rule **/
        private void btnNew_Click(object sender, EventArgs e)
        {
            _addin.doCustomRule();
        }

        private void btnNew_PopupShowing(object sender, EventArgs e)
        {
            // A new rule from a template copies the template selected in the Rule Templates view.
            btmFromFavorite.Enabled = btnRuleTemplates.Checked && lstRules.SelectedItems.Count == 1;
        }

        private void btmNewFileToFolder_Click(object sender, EventArgs e)
        {
            _addin.doFileToFolderRule();
        }

        private void btmFileAfterReading_Click(object sender, EventArgs e)
        {
            _addin.doFileAfterRead();
        }

        private void btmFileAfterReplying_Click(object sender, EventArgs e)
        {
            _addin.doFileAfterReply();
        }

        private void btmFileAfterForwarding_Click(object sender, EventArgs e)
        {
            _addin.doFileAfterForward();
        }

        private void btmFileMessage_Click(object sender, EventArgs e)
        {
            _addin.doSelectedMessage();
        }

        private void btmArchiveOldMail_Click(object sender, EventArgs e)
        {
            _addin.doArchive();
        }

        private void btmReduceStorage_Click(object sender, EventArgs e)
        {
            _addin.doReduceStorage();
        }

        private void btmRemoveDuplicates_Click(object sender, EventArgs e)
        {
            _addin.doRemoveDuplicatesRule();
        }

        private void btmRespondToMeetings_Click(object sender, EventArgs e)
        {
            _addin.doRespondToMeetingRule();
        }

        private void btmCustomRule_Click(object sender, EventArgs e)
        {
            _addin.doCustomRule();
        }

        private void btmFromFavorite_Click(object sender, EventArgs e)
        {
            createFromTemplate();
        }

        private void mnuContextCreateFavorite_Click(object sender, EventArgs e)
        {
            createFromTemplate();
        }

        /// <summary>
        /// Copies the selected template into a new rule and opens it in the rule editor, as the
        /// ribbon's template menu does. The list then goes back to the rules.
        /// </summary>
        private void createFromTemplate()
        {
            if (!btnRuleTemplates.Checked || lstRules.SelectedItems.Count == 0)
                return;

            int favid = (int)lstRules.SelectedItems[0].Tag;
            _addin.CreateFromFavorite(favid);

            btnRuleTemplates.Checked = false;
            btnRuleTemplates_Click(btnRuleTemplates, EventArgs.Empty);
        }

        #endregion

        #region Modify Events

        private void btnProperties_Click(object sender, EventArgs e)
        {
            doModifyProperties();
        }

        private void btmModifyProperties_Click(object sender, EventArgs e)
        {
            doModifyProperties();
        }

        private void mnuContextModify_Click(object sender, EventArgs e)
        {
            doModifyProperties();
        }

        private void btmModifyBulkUpdates_Click(object sender, EventArgs e)
        {
            doBulkEdit();
        }

        /// <summary>
        /// Opens the selected rule in the rule editor. The editor refreshes the rule's row itself
        /// when it saves. Several selected rules go to bulk edit instead.
        /// </summary>
        private void doModifyProperties()
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            if (lstRules.SelectedItems.Count > 1)
            {
                doBulkEdit();
                return;
            }

            int ruleid = (int)lstRules.SelectedItems[0].Tag;
            using (DlgRuleProperties dlg = new DlgRuleProperties(_addin, 0, ruleid, DlgRuleProperties.ExtractType.rpExtractNone))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Bulk edit applies one set of properties, so every selected rule must have the type of
        /// the first one.
        /// </summary>
        private void doBulkEdit()
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            int ruletype = getRuleType(lstRules.SelectedItems[0]);
            foreach (ListViewItem lvi in lstRules.SelectedItems)
            {
                if (getRuleType(lvi) != ruletype)
                {
                    MessageBoxEx.Show("Cannot apply bulk property updates to different type rules. Please select only rules with the same type.", "Auto-Mate: Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            using (DlgBulkEdit dlg = new DlgBulkEdit(_addin, getSelectedRuleIDs()))
            {
                dlg.ShowDialog(this);

                if (!dlg.Cancelled)
                {
                    LoadAllRules(false);
                    _addin.updateFolderRules();
                }
            }
        }

        #endregion

        #region Edit Events

        private void mnuContext_Opening(object sender, CancelEventArgs e)
        {
            updatePaste();
            EnableButtons(lstRules);

            // Only a template can become a new rule.
            mnuContextCreateFavorite.Visible = btnRuleTemplates.Checked;
            toolStripMenuItem1.Visible = btnRuleTemplates.Checked;
            mnuContextCreateFavorite.Enabled = lstRules.SelectedItems.Count == 1;
        }

        private void mnuContextCut_Click(object sender, EventArgs e)
        {
            doCut();
        }

        private void mnuContextCopy_Click(object sender, EventArgs e)
        {
            doCopy();
        }

        private void mnuContextPaste_Click(object sender, EventArgs e)
        {
            doPaste();
        }

        private void mnuContextDelete_Click(object sender, EventArgs e)
        {
            doDelete();
        }

        private void mnuContextRename_Click(object sender, EventArgs e)
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            // edit in place; lstRules_AfterLabelEdit checks and stores the new name
            lstRules.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// Deletes the selected rules with their conditions, actions and other rows, after asking.
        /// </summary>
        private void doDelete()
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            if (MessageBoxEx.Show("Are you sure you wish to delete the selected rules?", "Auto-Mate: Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Deleting rules...";
            Application.DoEvents();

            // After the reload, the row just above the first deleted one is reselected.
            int pos = lstRules.SelectedItems[0].Index - 1;
            if (pos < 0) pos = 0;

            bool foldersChanged = false;
            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                foreach (int ruleid in getSelectedRuleIDs())
                {
                    DataModel.Rule rule = context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                    if (rule == null)
                        continue;

                    if (rule.RuleType == folderUpdateRuleType)
                        foldersChanged = true;

                    DataModel.Rule.DeleteRuleDependancies(context, ruleid);
                    context.Rules.Remove(rule);
                }
                context.SaveChanges();
            }

            // The save flag stays set, so a later save renumbers the run order.
            LoadAllRules(true);
            if (lstRules.Items.Count > 0)
            {
                if (pos >= lstRules.Items.Count) pos = lstRules.Items.Count - 1;
                lstRules.Items[pos].Selected = true;
                lstRules.EnsureVisible(pos);
            }

            if (foldersChanged)
                _addin.updateFolderRules();

            setAutoStatus("Deleting rules...done");
            Cursor.Current = Cursors.Default;
        }

        private void doCut()
        {
            copyToClipboard(ClipObject.ClipActionType.coCutAction);
        }

        private void doCopy()
        {
            copyToClipboard(ClipObject.ClipActionType.coCopyAction);
        }

        /// <summary>
        /// Puts the selected rule IDs on the clipboard for a later paste.
        /// </summary>
        private void copyToClipboard(ClipObject.ClipActionType cliptype)
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            ClipObject clipobj = new ClipObject();
            foreach (int ruleid in getSelectedRuleIDs())
            {
                clipobj.RuleList.Add(ruleid);
            }
            clipobj.ClipType = cliptype;
            clipobj.CopyToClipboard();

            // Copies are numbered from 1 again after each cut or copy.
            _dupcount = 1;
            updatePaste();
            setAutoStatus("Item(s) copied to clipboard");
        }

        /// <summary>
        /// Pastes the clipboard's rules into the list shown: the rules or the rule templates. A
        /// copy becomes a new rule named "&lt;name&gt; copy (n)" with its own condition, action,
        /// counters and address entries, placed last in the run order. A cut moves the rule itself
        /// between the rules and the templates.
        /// </summary>
        private void doPaste()
        {
            ClipObject clipobj = getClipObject();
            if (clipobj == null)
                return;

            bool favorite = btnRuleTemplates.Checked;
            bool foldersChanged = false;

            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                foreach (object id in clipobj.RuleList)
                {
                    int ruleid = Convert.ToInt32(id);

                    if (clipobj.ClipType == ClipObject.ClipActionType.coCutAction)
                    {
                        DataModel.Rule rule = context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                        if (rule == null)
                            continue;

                        rule.Favorite = favorite;
                        if (rule.RuleType == folderUpdateRuleType)
                            foldersChanged = true;
                        context.SaveChanges();
                    }
                    else
                    {
                        DataModel.Rule copy = context.Rules.AsNoTracking().SingleOrDefault(r => r.RuleID == ruleid);
                        if (copy == null)
                            continue;

                        copy.RuleID = 0;
                        copy.RuleName = copy.RuleName + " copy (" + _dupcount.ToString() + ")";
                        copy.Favorite = favorite;
                        // 0 puts the new rule last in the run order
                        copy.SortID = 0;
                        copy.Created = DateTime.Now.ToString();
                        copy.Modified = copy.Created;
                        context.Rules.Add(copy);
                        context.SaveChanges();

                        if (copy.RuleType == folderUpdateRuleType)
                            foldersChanged = true;

                        copyRuleDependencies(context, ruleid, copy.RuleID);

                        // Counts across the whole paste; each cut or copy starts it at 1 again.
                        _dupcount++;
                    }
                }
            }

            LoadAllRules(true);

            if (foldersChanged)
                _addin.updateFolderRules();
        }

        /// <summary>
        /// Gives the new rule copies of the original's condition, action, counter settings, From
        /// phrases and address list, and fresh statistics.
        /// </summary>
        private void copyRuleDependencies(DataModel.Entities context, int fromid, int toid)
        {
            DataModel.Condition condition = context.Conditions.AsNoTracking().SingleOrDefault(c => c.RuleID == fromid);
            if (condition != null)
            {
                condition.ConditionID = 0;
                condition.RuleID = toid;
                context.Conditions.Add(condition);
            }

            DataModel.Action action = context.Actions.AsNoTracking().SingleOrDefault(a => a.RuleID == fromid);
            if (action != null)
            {
                action.ActionID = 0;
                action.RuleID = toid;
                context.Actions.Add(action);
            }

            DataModel.RuleCounter counter = context.RuleCounters.AsNoTracking().SingleOrDefault(c => c.RuleID == fromid);
            if (counter != null)
            {
                counter.RuleCounterID = 0;
                counter.RuleID = toid;
                context.RuleCounters.Add(counter);
            }

            foreach (DataModel.RuleToPhrase phrase in context.RuleToPhrases.AsNoTracking().Where(p => p.RuleID == fromid).ToList())
            {
                phrase.RuleToPhraseID = 0;
                phrase.RuleID = toid;
                context.RuleToPhrases.Add(phrase);
            }

            DataModel.RuleToAddressList list = context.RuleToAddressLists.AsNoTracking().SingleOrDefault(l => l.RuleID == fromid);
            if (list != null)
            {
                list.RuleID = toid;
                context.RuleToAddressLists.Add(list);
            }

            context.SaveChanges();

            // Adds whatever the original lacked, and the statistics row, and saves.
            DataModel.Rule.AddDependancies(context, toid);
        }

        /// <summary>
        /// The rule manager's clip object on the clipboard, or null.
        /// </summary>
        private ClipObject getClipObject()
        {
            IDataObject iData = Clipboard.GetDataObject();
            string fmt = typeof(ClipObject).FullName;

            if (iData == null || !iData.GetDataPresent(fmt))
                return null;

            return iData.GetData(fmt) as ClipObject;
        }

        /// <summary>
        /// Paste is enabled while the clipboard holds rules.
        /// </summary>
        private void updatePaste()
        {
            IDataObject iData = Clipboard.GetDataObject();
            bool present = iData != null && iData.GetDataPresent(typeof(ClipObject).FullName);

            btnPaste.Enabled = present;
            mnuContextPaste.Enabled = present;
        }

        #endregion

        #region Test and Run Events

        private void mnuContextTest_Click(object sender, EventArgs e)
        {
            doTestRule();
        }

        /// <summary>
        /// Runs the selected rule without taking actions and lists the messages it would act on.
        /// </summary>
        private void doTestRule()
        {
            if (lstRules.SelectedItems.Count == 0)
                return;

            int ruleid = (int)lstRules.SelectedItems[0].Tag;

            Cursor.Current = Cursors.WaitCursor;
            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                DataModel.Rule rule = context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                if (rule == null)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                RuleEngine ruleengine = new RuleEngine(context);

                // A rule for sent and received mail is tested against the Inbox and Sent Items.
                if (rule.RuleType == (int)DataModel.Rule.RuleTypes.RULE_TYPE_BOTH)
                {
                    ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderInbox;
                    ruleengine.Execute(rule, true);

                    ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderSentItems;
                    ruleengine.Execute(rule, true);
                }
                else
                {
                    ruleengine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
                    ruleengine.Execute(rule, true);
                }

                Cursor.Current = Cursors.Default;

                using (DlgPreview dlg = new DlgPreview(_addin, rule.RuleID))
                {
                    dlg.MailItems = ruleengine.PreviewItems;
                    dlg.RuleName = rule.RuleName;
                    dlg.ShowDialog(this);
                }
            }
        }

        /** Run button: all rules, as the ribbon's Run All **/
        private void btnRun_Click(object sender, EventArgs e)
        {
            runAllRules();
        }

        private void btmRunAll_Click(object sender, EventArgs e)
        {
            runAllRules();
        }

        private void btmRunSelected_Click(object sender, EventArgs e)
        {
            runSelectedRules();
        }

        private void mnuContextRun_Click(object sender, EventArgs e)
        {
            runSelectedRules();
        }

        private void runAllRules()
        {
            _addin.Logger.Debug("Running rules from Rule Manager...");
            _addin.RunAllRules(true);

            refreshRowInfo(RefreshTarget.rmRefreshAll);
        }

        /// <summary>
        /// Runs the selected rules now, in their run order. Only active rules run, as in every
        /// other run.
        /// </summary>
        private void runSelectedRules()
        {
            List<int> ruleids = getSelectedRuleIDs();
            if (ruleids.Count == 0)
                return;

            _addin.Logger.Debug("Running selected rules from Rule Manager...");

            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                IQueryable<DataModel.ExecutionRule> rules =
                    context.ExecutionRules.Where(r => ruleids.Contains(r.RuleID)).OrderBy(r => r.SortID);
                if (rules.Count() == 0)
                {
                    setAutoStatus("Only active rules can be run");
                    return;
                }

                _addin.ExecuteRulesQ(rules, String.Empty, null, null, null, true);
            }

            refreshRowInfo(RefreshTarget.rmRefreshSelected);
        }

        private void btnPause_CheckedChanged(object sender, EventArgs e)
        {
            // The constructor sets the button from the add-in's state; only a change is passed on.
            if (btnPause.Checked != _addin.Paused)
                _addin.PauseRules(btnPause.Checked);
        }

        #endregion

        #region Tools Events

        private void btnTemplates_Click(object sender, EventArgs e)
        {
            using (DlgTemplates dlg = new DlgTemplates(DlgTemplates.ReplyDialogType.FullMode, 0))
            {
                dlg.ShowDialog(this);
            }
        }

        private void btnCounters_Click(object sender, EventArgs e)
        {
            using (DlgCounters dlg = new DlgCounters())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Files the selected rules under the category chosen (or created) in the dialog.
        /// </summary>
        private void btnCategories_Click(object sender, EventArgs e)
        {
            List<int> ruleids = getSelectedRuleIDs();

            using (DlgRuleCategory dlg = new DlgRuleCategory())
            {
                dlg.ShowDialog(this);
                if (dlg.Cancelled || ruleids.Count == 0)
                    return;

                using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
                {
                    foreach (DataModel.Rule rule in context.Rules.Where(r => ruleids.Contains(r.RuleID)))
                    {
                        rule.RuleGroupID = dlg.SelectedCategoryID;
                    }
                    context.SaveChanges();
                }

                foreach (ListViewItem lvi in lstRules.SelectedItems)
                {
                    lvi.SubItems[colGroup.Index].Text = dlg.SelectedCategory;
                }
            }
        }

        private void btnQuickrunOn_Click(object sender, EventArgs e)
        {
            setQuickRun(true);
        }

        private void btnQuickrunOff_Click(object sender, EventArgs e)
        {
            setQuickRun(false);
        }

        /// <summary>
        /// Turns quick run on or off for the selected rules.
        /// </summary>
        private void setQuickRun(bool value)
        {
            List<int> ruleids = getSelectedRuleIDs();
            if (ruleids.Count == 0)
                return;

            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                foreach (DataModel.Rule rule in context.Rules.Where(r => ruleids.Contains(r.RuleID)))
                {
                    rule.QuickRun = value;
                }
                context.SaveChanges();
            }

            // Rules without a quick-run setting keep showing N/A.
            foreach (ListViewItem lvi in lstRules.SelectedItems)
            {
                if (lvi.SubItems[colQuickRun.Index].Text != "N/A")
                    lvi.SubItems[colQuickRun.Index].Text = value ? "Yes" : "No";
            }
        }

        private void btnSetupWizard_Click(object sender, EventArgs e)
        {
            using (DlgSetupWizard dlg = new DlgSetupWizard())
            {
                dlg.ShowDialog(this);

                if (!dlg.Cancelled)
                    LoadAllRules(false);
            }
        }

        private void btnDiagnose_Click(object sender, EventArgs e)
        {
            using (DlgSyncFolders dlg = new DlgSyncFolders(_addin))
            {
                dlg.ShowDialog(this);

                if (dlg.CorrectExecuted)
                    LoadAllRules(false);
            }
        }

        #endregion

        #region View Events

        private void btnShowInGroups_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing to regroup before the startup load has read the rule types.
            if (_ruletypetext == null)
                return;

            LoadAllRules();
        }

        private void btnGridlines_CheckedChanged(object sender, EventArgs e)
        {
            lstRules.GridLines = btnGridlines.Checked;
        }

        /** The ribbon's minimize button **/
        private void btnRibbonControl_Click(object sender, EventArgs e)
        {
            ribbonMain.Expanded = !btnRibbonControl.Checked;
        }

        #endregion

        #region Search and Filter Events

        private void textFind_Enter(object sender, EventArgs e)
        {
            txtFind.BackColor = SystemColors.Window;
        }

        private void txtFind_Leave(object sender, EventArgs e)
        {
            txtFind.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Lists the rules of the current view whose fields chosen on the Search tab contain the
        /// find text. An empty find text lists them all again.
        /// </summary>
        private void performSearch()
        {
            string text = txtFind.Text.Trim();
            if (text.Length == 0)
            {
                LoadAllRules();
                return;
            }

            // Show the search tab, where the fields to search are chosen.
            if (!rbtSearch.Visible)
            {
                rbtSearch.Visible = true;
                ribbonMain.TabGroupsVisible = true;
                ribbonMain.SelectedRibbonTabItem = rbtSearch;
                ribbonMain.RecalcLayout();
            }

            bool favorite = btnRuleTemplates.Checked;
            bool byFrom = btnSearchFrom.Checked;
            bool byTo = btnSearchTo.Checked;
            bool bySource = btnSearchSource.Checked;
            bool byDest = btnSearchDest.Checked;
            // The rule name is searched when no field is chosen.
            bool byName = btnSearchName.Checked || !(byFrom || byTo || bySource || byDest);

            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                IQueryable<DataModel.RuleSummary> rules =
                    context.RuleSummaries.Where(r => r.Favorite == favorite &&
                        ((byName && r.RuleName.Contains(text))
                        || (bySource && r.SourceFolderPath.Contains(text))
                        || (byDest && r.MoveFolderPath.Contains(text))
                        || (byFrom && context.Conditions.Any(c => c.RuleID == r.RuleID && c.FromAddress.Contains(text)))
                        || (byTo && context.Conditions.Any(c => c.RuleID == r.RuleID && c.ToAddress.Contains(text)))))
                        .OrderBy(r => r.SortID);
                loadRules(rules, btnShowInGroups.Checked, _sortcolumn);
            }
        }

        /// <summary>
        /// Lists the values to filter by for the kind chosen, taken from the full list of rules.
        /// </summary>
        private void cmbFilterBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFilterValue.Items.Clear();
            if (cmbFilterBy.SelectedItem == null)
                return;

            // The value lists are gathered by loadRules, so the full list is loaded first.
            LoadAllRules();

            List<object> values = new List<object>();
            switch (CBWrapper.GetSelectedValue(cmbFilterBy))
            {
                case 1: //Rule type
                    foreach (DictionaryEntry de in _ruletypes)
                        values.Add(new CBWrapper((string)de.Value, (int)de.Key));
                    break;

                case 2: //Source Folder
                    foreach (DictionaryEntry de in _rulesrcfolders)
                        values.Add(new CBWrapper((string)de.Value, 0));
                    break;

                case 3: //Move To Folder
                    foreach (DictionaryEntry de in _ruledstfolders)
                        values.Add(new CBWrapper((string)de.Value, 0));
                    break;

                case 4: //Rule Group
                    foreach (DictionaryEntry de in _rulecategories)
                        values.Add(new CBWrapper((string)de.Value, (int)de.Key));
                    break;

                case 5: //Actions
                    foreach (DictionaryEntry de in _ruleactions)
                        values.Add(new CBWrapperOpt((string)de.Key, (string)de.Value, 0));
                    break;
            }

            cmbFilterValue.Items.AddRange(values.OrderBy(v => v.ToString()).ToArray());
            cmbFilterValue.Enabled = cmbFilterValue.Items.Count > 0;
        }

        private void cmbFilterValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFilterValue.SelectedItem == null)
                return;

            loadRulesByFilter();
        }

        private void btnResetFilters_Click(object sender, EventArgs e)
        {
            if (cmbFilterBy.SelectedIndex != 0 && cmbFilterBy.Items.Count > 0)
            {
                // loads the full list through cmbFilterBy_SelectedIndexChanged
                cmbFilterBy.SelectedIndex = 0;
            }
            else
            {
                cmbFilterValue.Items.Clear();
                LoadAllRules();
            }
        }

        /// <summary>
        /// The text of the selected item; the folder filters list folder paths.
        /// </summary>
        private string GetSelectedText(ComboBox cb)
        {
            return cb.SelectedItem == null ? String.Empty : cb.SelectedItem.ToString();
        }

        #endregion

        #region File Events

        /// <summary>
        /// Fills the Info page of the File tab.
        /// </summary>
        private void btnApplication_Click(object sender, EventArgs e)
        {
            lblProductName.Text = AssemblyProduct + " " + AddinModule.EDITION;
            lblVersion.Text = "Version " + AssemblyVersion;
            labelCopyright.Text = AssemblyCopyright;
            lblProductCode.Text = "Product Code " + AddinModule.PRODCODE;
            lblDescription.Text = AssemblyDescription;
            lblLicenseType.Text = "License: " + DlgLicense.StatusText(_addin.LicStatus);
        }

        /// <summary>
        /// Saves the active state of the listed rules and their run order as listed. The listed
        /// rules take their own run order numbers in list order, so a filtered list keeps the
        /// place of the rules it does not show.
        /// </summary>
        private void btnFileSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Saving updates...";
            Application.DoEvents();

            // Templates have no active state; their list shows no check boxes.
            bool templates = btnRuleTemplates.Checked;

            List<int> ruleids = new List<int>();
            foreach (ListViewItem lvi in lstRules.Items)
            {
                ruleids.Add((int)lvi.Tag);
            }

            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                Dictionary<int, DataModel.Rule> rules = context.Rules.Where(r => ruleids.Contains(r.RuleID)).ToDictionary(r => r.RuleID);
                List<int> sortids = rules.Values.Select(r => r.SortID).OrderBy(s => s).ToList();

                int i = 0;
                foreach (ListViewItem lvi in lstRules.Items)
                {
                    DataModel.Rule rule;
                    if (!rules.TryGetValue((int)lvi.Tag, out rule))
                        continue;

                    rule.SortID = sortids[i++];
                    if (!templates)
                    {
                        rule.Active = lvi.Checked;
                        lvi.SubItems[colOrder.Index].Text = rule.SortID.ToString();
                    }
                }
                context.SaveChanges();
            }

            updateRuleCounts();

            _addin.updateRFStatus();
            _addin.updateFolderRules();

            btnQATSave.Enabled = false;
            btnFileSave.Enabled = false;

            setAutoStatus("Saving updates...done");
            Cursor.Current = Cursors.Default;
        }

        private void btnQATSave_Click(object sender, EventArgs e)
        {
            btnFileSave_Click(sender, e);
        }

        /// <summary>
        /// Saves without asking, then closes.
        /// </summary>
        private void btnFileExit_Click(object sender, EventArgs e)
        {
            if (btnFileSave.Enabled)
                btnFileSave_Click(sender, e);

            Close();
        }

        private void btnLicensing_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            using (DlgLicense dlg = new DlgLicense())
            {
                dlg.ShowDialog(this);
            }

            lblLicenseType.Text = "License: " + DlgLicense.StatusText(_addin.LicStatus);
        }

        private void btnUpdates_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;
            _addin.RunAutoUpdates();
        }

        /// <summary>
        /// Copies the rules database to a chosen folder, as the ribbon's Backup does.
        /// </summary>
        private void btnBackupRules_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            folderDialog.Description = "Please select a destination folder to backup your rules to:";
            if (folderDialog.ShowDialog(this) == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
            {
                File.Copy(Path.Combine(_addin.InstallDir, "auto-mate.vdb6"), Path.Combine(folderDialog.SelectedPath, "auto-mate.vdb6"), true);
                MessageBoxEx.Show("Rules saved", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Restores the rules from a backup through the rule import program, as the ribbon's
        /// Restore does.
        /// </summary>
        private void btnRestoreRules_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            if (runRuleImport("restore") == 0)
            {
                LoadAllRules(false);
            }
        }

        /// <summary>
        /// Converts the Outlook rules of the add-in's mail store through the rule import program.
        /// </summary>
        private void btnImportRules_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            if (runRuleImport("outlook \"" + _addin.InboxFolder.Store.FilePath + "\"") == 0)
            {
                LoadAllRules(false);
            }
        }

        /// <summary>
        /// Runs ruleimport.exe from this assembly's folder with the given command, waits for it
        /// and returns its exit code.
        /// </summary>
        private int runRuleImport(string command)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
            psi.FileName = Path.Combine(fi.Directory.FullName, "ruleimport.exe");
            psi.Arguments = command;
            Process proc = Process.Start(psi);
            proc.WaitForInputIdle();
            proc.WaitForExit();
            return proc.ExitCode;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            _addin.ShowHelp();
        }

        private void btnHelpBS_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;
            _addin.ShowHelp();
        }

        /// <summary>
        /// Opens the web page named by the pressed button's command parameter.
        /// </summary>
        private void AppCommandGoToUrl_Executed(object sender, EventArgs e)
        {
            string url = ((ICommandSource)sender).CommandParameter as string;
            if (String.IsNullOrEmpty(url))
                return;

            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                _addin.Logger.Error("AppCommandGoToUrl_Executed error: " + ex.Message);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Enables the commands that need a selection, for the rows selected in the list.
        /// </summary>
        private void EnableButtons(object sender)
        {
            if (sender == null || sender.GetType() != typeof(Quaroro.UI.DragAndDropListView))
                return;

            int selected = lstRules.SelectedItems.Count;
            bool any = selected > 0;
            bool one = selected == 1;

            // Reply and forward rules act only when a message is replied to or forwarded, so they
            // cannot be tested or run from here. With several rows the first one decides.
            bool runnable = false;
            if (any)
            {
                int ruletype = getRuleType(lstRules.SelectedItems[0]);
                runnable = ruletype != (int)Util.RuleTypes.rtRRScheduled && ruletype != (int)Util.RuleTypes.rtCreateEmail;
            }

            btnProperties.Enabled = any;
            btmModifyProperties.Enabled = any;
            btmModifyBulkUpdates.Enabled = any;
            mnuContextModify.Enabled = any;

            btnDelete.Enabled = any;
            btnCut.Enabled = any;
            btnCopy.Enabled = any;
            btnDuplicate.Enabled = any;
            mnuContextDelete.Enabled = any;
            mnuContextCut.Enabled = any;
            mnuContextCopy.Enabled = any;
            mnuContextRename.Enabled = one;

            btnMoveUp.Enabled = one;
            btnMoveDown.Enabled = one;

            btnTestRule.Enabled = one && runnable;
            mnuContextTest.Enabled = one && runnable;
            btnDebug.Enabled = one;

            // Templates are not run (see btnRuleTemplates_Click).
            btmRunSelected.Enabled = runnable && !btnRuleTemplates.Checked;
            mnuContextRun.Enabled = runnable && !btnRuleTemplates.Checked;

            btnQuickrunOn.Enabled = any;
            btnQuickrunOff.Enabled = any;
            btmEventsForRule.Enabled = one;
        }

        /// <summary>
        /// Shows the number of rules listed and how many are active in the title.
        /// </summary>
        private void updateRuleCounts()
        {
            // For example "Auto-Mate Rule Manager - 12 rules (9 active)".
            this.Text = "Auto-Mate Rule Manager - " + lstRules.Items.Count.ToString() + " rules (" + lstRules.CheckedItems.Count.ToString() + " active)";
        }

        /// <summary>
        /// The rule type of a row: the type column holds the type's description, and
        /// _ruletypetext lists the descriptions by type value.
        /// </summary>
        private int getRuleType(ListViewItem item)
        {
            return Array.IndexOf(_ruletypetext, item.SubItems[colType.Index].Text);
        }

        private List<int> getSelectedRuleIDs()
        {
            List<int> ruleids = new List<int>();
            foreach (ListViewItem lvi in lstRules.SelectedItems)
            {
                ruleids.Add((int)lvi.Tag);
            }
            return ruleids;
        }

        #endregion
    }
}
