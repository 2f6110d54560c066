using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Quaroro.UI;
using System.Linq;
using System.Data.Entity;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Reflection;

namespace AutoMate
{
    #region Class frmRuleManager

    /// <summary>
    /// Summary description for frmRuleManager
    /// </summary>
    public partial class frmRuleManager : Office2007RibbonForm
    {

        #region Private Methods

        /// <summary>
        /// Load the rules from the rules database
        /// </summary>
        private void ServiceStartupTimer(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            Cursor.Current = Cursors.WaitCursor;

            // Disabled before any slow work because loadRules calls Application.DoEvents, which
            // would otherwise let this startup tick fire again in the middle of loading.
            _startuptimer.Enabled = false;

            // Load registry options from HKCU
            RegistryKey RegSubKey = Registry.CurrentUser.OpenSubKey(@"Software\Quaroro Software\Auto-Mate 12.0\Layouts");
            if (RegSubKey != null)
            {
                try
                {
                    // Load the grid info
                    object RegValue = RegSubKey.GetValue("RuleManagerGridLines");
                    if (RegValue != null)
                        btnGridlines.Checked = Convert.ToBoolean(RegValue);

                    // Load the Quick Access Toolbar info
                    string qatLayout = RegSubKey.GetValue("RuleManagerQATLayout", "").ToString();
                    if (qatLayout != "" && qatLayout != null)
                    {
                        ribbonMain.QatLayout = qatLayout;
                    }
                }
                catch (Exception ex)
                {
                    _addin.Logger.Error("ServiceStartupTimer: Error reading from registry - " + ex.Message);
                }
                finally
                {
                    RegSubKey.Close();
                }
            }

            // Check if this is the first time the addon is being run
            if (_addin.NewDatabase)
            {
                // Run the rule import upgrade
                ProcessStartInfo startInfo = new ProcessStartInfo();
                FileInfo thisfile = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
                string path = thisfile.Directory.FullName;
                startInfo.FileName = Path.Combine(path, "ruleimport.exe");
                startInfo.Arguments = "upgrade";
                Process processimport = Process.Start(startInfo);
                // MainWindowHandle is only set once the import window exists and is idle.
                // WaitForInputIdle throws if the process has no message loop.
                processimport.WaitForInputIdle();
                SetForegroundWindow(processimport.MainWindowHandle);
                // Blocks the UI thread until the import ends, so the rules loaded below already
                // include whatever it imported.
                processimport.WaitForExit();

                // Reset status flag
                _addin.NewDatabase = false;

                // The import window had the foreground, so focus is taken back once it exits.
                BringToFront();
            }

            // Load the rule type descriptions
            DataModel.Entities context = DataModel.Entities.Create(_addin.CS);
            DbSet<DataModel.RuleType> ruletypes = context.RuleTypes;
            // The array is sized by one query and filled in the order a second query returns rows.
            // Later lookups index it by rs.RuleType and rule.RuleType, so type values must run
            // 0..n-1 in that order.
            _ruletypetext = new string[ruletypes.Count()];
            int i = 0;
            foreach (DataModel.RuleType ruletype in ruletypes)
            {
                _ruletypetext[i++] = ruletype.ShortDescription;
            }

            // Load the rules
            bool showingroups = btnShowInGroups.Checked;
            int sortedcolumn = _sortcolumn;
            // The query is deferred and only runs inside loadRules, so the context must stay open
            // until loadRules returns. It is disposed further down for that reason.
            IOrderedQueryable<DataModel.RuleSummary> rules =
                context.RuleSummaries.Where(r => r.Favorite == btnRuleTemplates.Checked)
                     .OrderBy(r => r.SortID);
            loadRules(rules, showingroups, sortedcolumn);
            BringToFront();

            // Disable the save button - it gets enabled by other events
            btnQATSave.Enabled = false;
            // Set after loading so the initial load is never taken for an unsaved change.
            btnFileSave.Enabled = false;

            // Update the paste button
            updatePaste();

            // Restore the cursor
            Cursor.Current = Cursors.Default;

            // Close the context
            context.Dispose();

            // Display timing in Debug Window when it's done processing
            TimeSpan ts = _stopWatch.Elapsed;
            // Minutes, seconds and hundredths, for example 65.237 s prints as "00:01:05.23", since
            // 237 ms / 10 = 23.
            string informationString = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            _addin.Logger.Debug("Rule Manager Load Time: " + informationString);
            // Elapsed was read above, so the logged time covers everything up to that read.
            _stopWatch.Stop();
        }

        /// <summary>
        /// Load all Rules grouped by type
        /// </summary>
        public void LoadAllRules(bool setsaveactive = false)
        {
            // Grouping and the sort column are read from the current UI state on every reload.
            bool showingroups = btnShowInGroups.Checked;
            int sortedcolumn = _sortcolumn;
            using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
            {
                // Same deferred query as at startup. loadRules runs inside the using block so the
                // context is still open while rows are read.
                IOrderedQueryable<DataModel.RuleSummary> rules =
                    context.RuleSummaries.Where(r => r.Favorite == btnRuleTemplates.Checked)
                         .OrderBy(r => r.SortID);
                loadRules(rules, showingroups, sortedcolumn);
            }

            // Enable the save button
            if (setsaveactive)
            {
                btnQATSave.Enabled = true;
                btnFileSave.Enabled = true;
            }

            BringToFront();
        }

        /// <summary>
        /// Loads the specified rules into the listview
        /// </summary>
        /// <param name="showingroups">true of groups are shown</param>
        /// <param name="col">the zero based column index</param>
        private void loadRules(IQueryable<DataModel.RuleSummary> rules, bool showingroups, int col)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Loading rules...";
            // Pumps pending messages so "Loading rules..." paints before the UI thread blocks.
            // Timer ticks and clicks can also run here, which is why the startup timer is switched
            // off first.
            Application.DoEvents();
            ListViewItem item = null;

            // Turn off UI painting
            lstRules.BeginUpdate();

            // Make sure the list is empty
            lstRules.Items.Clear();
            lstRules.Groups.Clear();

            // Refresh the status bar
            lstRules.ShowGroups = showingroups;
            ListViewGroup gp = null;

            // Clear the Hashtables
            _ruletypes.Clear();
            _rulecategories.Clear();
            _rulesrcfolders.Clear();
            _ruledstfolders.Clear();

            // If no records to load, end here
            if (rules == null || rules.Count() == 0)
            {
                // An empty load must still balance BeginUpdate and refresh the counts, buttons and
                // status.
                lstRules.EndUpdate();
                Cursor.Current = Cursors.Default;
                updateRuleCounts();
                EnableButtons(lstRules);
                setAutoStatus("Loading rules...done");
                return;
            }

            // Setting item.Checked while adding rows raises ItemChecked. This flag makes that
            // handler skip enabling Save during a load.
            _loading = true;

            try
            {
                foreach (DataModel.RuleSummary rs in rules)
                {
                    // Options rows live in the same summary table. They are never listed and never
                    // added to the export tables.
                    if (rs.RuleType != (int)Util.RuleTypes.rtOptions)
                    {
                        string quickrun = string.Empty;
                        // Scheduled and create-email rules have no quick-run setting, so the cell
                        // shows N/A.
                        if (rs.RuleType == (int)Util.RuleTypes.rtRRScheduled
                        || rs.RuleType == (int)Util.RuleTypes.rtCreateEmail)
                            quickrun = "N/A";
                        else
                            quickrun = rs.QuickRun == true ? "Yes" : "No";

                        string listfolder = rs.SourceFolderPath;
                        if (rs.RuleType == (int)Util.RuleTypes.rtDiskCleanup || rs.DynamicSourceFolder)
                            listfolder = "[user selected]";

                        string moveto = AutoCreateFolderName(rs.MoveFolderPath,
                                            rs.MoveFolderCreateMode,
                                            true);
                        // The second level is applied to the result of the first, so the folder
                        // name carries both auto-create steps.
                        if (rs.MoveFolderCreateModeL2 > 0)
                            moveto = AutoCreateFolderName(moveto,
                                            rs.MoveFolderCreateModeL2,
                                            true);

                        // Checked after the auto-create naming so it overrides whatever that
                        // produced. Disk cleanup with no stored path means the user picks a folder
                        // at run time.
                        if (rs.RuleType == (int)Util.RuleTypes.rtDiskCleanup
                        && string.IsNullOrEmpty(rs.MoveFolderPath))
                            moveto = "[user selected]";
                        else if (moveto.Length == 0)
                            moveto = "[none selected]";

                        // The group follows the sort column. For any column not matched below, gp
                        // stays null for every row and rows are added without a group.
                        if (showingroups)
                        {
                            // Handle the search group
                            if (_sortcolumn == colType.Index)
                            {
                                // Groups are looked up by name and created the first time a value
                                // is seen, so each distinct text gets exactly one group.
                                gp = lstRules.Groups[_ruletypetext[rs.RuleType]];
                                if (gp == null)
                                {
                                    gp = new ListViewGroup(_ruletypetext[rs.RuleType], _ruletypetext[rs.RuleType]);
                                    lstRules.Groups.Add(gp);
                                }
                            }
                            else if (_sortcolumn == colSourceFolder.Index)
                            {
                                // This groups on the stored SourceFolderPath, not the "[user
                                // selected]" text shown in the cell, so such rows group under
                                // their saved path.
                                gp = lstRules.Groups[rs.SourceFolderPath];
                                if (gp == null)
                                {
                                    gp = new ListViewGroup(rs.SourceFolderPath, rs.SourceFolderPath);
                                    lstRules.Groups.Add(gp);
                                }
                            }
                            else if (_sortcolumn == colMoveTo.Index)
                            {
                                gp = lstRules.Groups[moveto];
                                if (gp == null)
                                {
                                    gp = new ListViewGroup(moveto, moveto);
                                    lstRules.Groups.Add(gp);
                                }
                            }
                            else if (_sortcolumn == colQuickRun.Index)
                            {
                                gp = lstRules.Groups[quickrun];
                                if (gp == null)
                                {
                                    gp = new ListViewGroup(quickrun, quickrun);
                                    lstRules.Groups.Add(gp);
                                }
                            }
                            else if (_sortcolumn == colGroup.Index)
                            {
                                gp = lstRules.Groups[rs.RuleGroupName];
                                if (gp == null)
                                {
                                    gp = new ListViewGroup(rs.RuleGroupName, rs.RuleGroupName);
                                    lstRules.Groups.Add(gp);
                                }
                            }
                        }

                        // Create a new ListViewItem
                        item = new ListViewItem(new string[]{"", "", "", "", "", "", "", "", ""}, rs.RuleType);
                        // The nine empty strings give every column a subitem up front, so
                        // SubItems[col.Index] exists for each column. The image index is the rule
                        // type, so the image list must follow the same numbering.
                        item.SubItems[colRuleName.Index].Text = rs.RuleName;
                        item.SubItems[colType.Index].Text = _ruletypetext[rs.RuleType];
                        item.SubItems[colQuickRun.Index].Text = quickrun;
                        item.SubItems[colGroup.Index].Text = rs.RuleGroupName;
                        item.SubItems[colMoveTo.Index].Text = moveto;
                        item.SubItems[colSourceFolder.Index].Text = listfolder;

                        // Normal rules, hide order, last acted and exec time
                        if (!rs.Favorite)
                            item.SubItems[colOrder.Index].Text = rs.SortID.ToString();
                        else
                            item.SubItems[colOrder.Index].Text = "N/A";

                        // As with the order column, template rows (Favorite) show N/A for last
                        // acted and execution time.
                        if (!rs.Favorite)
                            item.SubItems[colLastActed.Index].Text = rs.LastActed;
                        else
                            item.SubItems[colLastActed.Index].Text = "N/A";

                        // "0.##" keeps up to two decimals with no trailing zeros, for example
                        // 1.256 shows as "1.26" and 2 as "2".
                        if (!rs.Favorite)
                            item.SubItems[colExecutionTime.Index].Text = String.Format("{0:0.##}", rs.ExecutionTime);
                        else
                            item.SubItems[colExecutionTime.Index].Text = "N/A";

                        // Add the group
                        if (showingroups)
                            item.Group = gp;

                        // Check for out of sync folders
                        if (rs.FoldersOutOfSync)
                        {
                            // Per-subitem ForeColor only takes effect once item-level styling is
                            // turned off.
                            item.UseItemStyleForSubItems = false;
                            item.SubItems[colSourceFolder.Index].ForeColor = System.Drawing.Color.Red;
                            item.SubItems[colMoveTo.Index].ForeColor = System.Drawing.Color.Red;
                        }

                        // Save the rulecode
                        item.Tag = rs.RuleID;

                        // Check the active boxes as we go
                        if (rs.Active)
                            item.Checked = true;

                        // Add the ListViewItem to the ListView
                        lstRules.Items.Add(item);

                        // Collect the Hashtable information for exporting
                        if (!_ruletypes.ContainsKey(rs.RuleType))
                            _ruletypes.Add(rs.RuleType, _ruletypetext[rs.RuleType]);
                        // ContainsKey guards each Add, because adding an existing key throws.
                        if (!_rulecategories.ContainsKey(rs.RuleGroupID))
                            _rulecategories.Add(rs.RuleGroupID, rs.RuleGroupName);
                        // Null paths are skipped because they cannot be used as keys.
                        if (rs.SourceFolderPath != null && !_rulesrcfolders.ContainsKey(rs.SourceFolderPath))
                            _rulesrcfolders.Add(rs.SourceFolderPath, rs.SourceFolderPath);
                        if (rs.MoveFolderPath != null && !_ruledstfolders.ContainsKey(rs.MoveFolderPath))
                            _ruledstfolders.Add(rs.MoveFolderPath, rs.MoveFolderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Cleared in finally so a failed load does not leave check changes ignored for the
                // rest of the session.
                _loading = false;
            }

            // Size the columns to fit the header
            foreach (ColumnHeader col1 in lstRules.Columns)
            {
                // Select autosize, based on header size
                col1.Width = -2;
            }

            // Turn on the UI
            lstRules.EndUpdate();

            // Update the number of rules in the listview
            updateRuleCounts();

            // Enable the buttons
            EnableButtons(lstRules);
            setAutoStatus("Loading rules...done");

            // Restore the cursor
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refresh the latest LastActivated and ExecutionTime on each row
        /// </summary>
        /// <param name="target">the target rows to refresh</param>
        private void refreshRowInfo(RefreshTarget target)
        {
            DataModel.Entities context = DataModel.Entities.Create(_addin.CS);

            // Disable UI rendering
            lstRules.BeginUpdate();

            if (target == RefreshTarget.rmRefreshSelected)
            {
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    // Tag holds the RuleID set in loadRules. SingleOrDefault throws if more than
                    // one summary row has that ID.
                    int ruleid = (int)item.Tag;
                    DataModel.RuleSummary rs1 =
                        context.RuleSummaries.SingleOrDefault(r => r.RuleID == ruleid);
                    // This only clears the red marking when folders are back in sync. A row that
                    // has newly gone out of sync is not turned red here.
                    if (rs1 != null)
                    {
                        // Check for out of sync folders
                        if (!rs1.FoldersOutOfSync)
                        {
                            item.UseItemStyleForSubItems = false;
                            item.SubItems[colSourceFolder.Index].ForeColor = System.Drawing.Color.Black;
                            item.SubItems[colMoveTo.Index].ForeColor = System.Drawing.Color.Black;
                        }

                        item.SubItems[colLastActed.Index].Text = rs1.LastActed;
                        item.SubItems[colExecutionTime.Index].Text = String.Format("{0:0.##}", rs1.ExecutionTime);
                    }
                }
            }
            else
            {
                // Any target other than rmRefreshSelected refreshes the checked (active) rows.
                foreach (ListViewItem item in lstRules.CheckedItems)
                {
                    int ruleid = (int)item.Tag;
                    DataModel.RuleSummary rs1 =
                        context.RuleSummaries.SingleOrDefault(r => r.RuleID == ruleid);
                    if (rs1 != null)
                    {
                        // Check for out of sync folders
                        if (!rs1.FoldersOutOfSync)
                        {
                            item.UseItemStyleForSubItems = false;
                            item.SubItems[colSourceFolder.Index].ForeColor = System.Drawing.Color.Black;
                            item.SubItems[colMoveTo.Index].ForeColor = System.Drawing.Color.Black;
                        }

                        item.SubItems[colLastActed.Index].Text = rs1.LastActed;
                        item.SubItems[colExecutionTime.Index].Text = String.Format("{0:0.##}", rs1.ExecutionTime);
                    }
                }
            }

            // Enable UI rendering
            lstRules.EndUpdate();

            // Close the context
            context.Dispose();
        }

        /// <summary>
        /// Refresh the specified Row info
        /// </summary>
        /// <param name="rule">Rule Info to refresh</param>
        /// <param name="tw">The Tablewrapper information</param>
        public void RefreshRow(
            DataModel.Rule rule, DataModel.Rule.TableWrapper tw,
            string rulename, string categoryname, string quickrunstatus,
            bool foldersyncstatus, bool activestatus)
        {
            // Update the appropriate line in the list view
            lstRules.BeginUpdate();
            // The row is found by its current text, so rulename must be the name before any
            // rename. rule.RuleName is written into the row afterwards.
            ListViewItem lvi = lstRules.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[colRuleName.Index].Text == rulename);
            if (lvi != null)
            {
                string moveto = Util.AutoCreateFolderName(tw.action.MoveFolderPath,
                                    tw.action.MoveFolderCreateMode,
                                    true);

                // Refresh the UI
                lvi.SubItems[colRuleName.Index].Text = rule.RuleName;
                lvi.SubItems[colType.Index].Text = _ruletypetext[rule.RuleType];
                lvi.SubItems[colSourceFolder.Index].Text = tw.condition.SourceFolderPath;
                lvi.SubItems[colMoveTo.Index].Text = moveto;
                lvi.SubItems[colQuickRun.Index].Text = quickrunstatus;
                lvi.SubItems[colGroup.Index].Text = categoryname;
                lvi.ImageIndex = rule.RuleType;

                // Check if folders are out of sync
                if(!foldersyncstatus)
                {
                    // False means the folders are in sync, matching the meaning of
                    // FoldersOutOfSync in loadRules, so the red marking is cleared.
                    lvi.UseItemStyleForSubItems = false;
                    lvi.SubItems[colSourceFolder.Index].ForeColor = System.Drawing.Color.Black;
                    lvi.SubItems[colMoveTo.Index].ForeColor = System.Drawing.Color.Black;
                }

                // Update active status field
                lvi.Checked = activestatus;
            }
            lstRules.EndUpdate();
        }

        /// <summary>
        /// Show the Options dialog
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            btnApplication.Expanded = false;

            // Show the Options dialog
            using (DlgOptions dlgopt = new DlgOptions(_addin))
            {
                // Setting the owner lets the dialog be centred on this form.
                dlgopt.Owner = this;   // center Options dialog 
                dlgopt.ShowDialog();
                if (!dlgopt.Cancelled)
                {
                    _addin.InitializeOptions();
                    _addin.InitializeBackups();
                    _addin.InitializeOneClicks();
                }
            }
        }

        /// <summary>
        /// Sets the auto status message and starts a timer to clear it
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        private void setAutoStatus(string message)
        {
            lblStatus.Text = message;
            // The timer clears the message after 3 seconds. ServiceStatusTimer disables it on its
            // first tick, so it fires once per message.
            _statustimer.Interval = 3000;
            _statustimer.Enabled = true;
        }

        /// <summary>
        /// Clear the status message
        /// </summary>
        private void ServiceStatusTimer(object sender, EventArgs e)
        {
            _statustimer.Enabled = false;
            lblStatus.Text = "";
        }

        private void btnTestRule_Click(object sender, EventArgs e)
        {
            doTestRule();
        }

        private void btnErrorLog_Click(object sender, EventArgs e)
        {
            foreach (Form frm in System.Windows.Forms.Application.OpenForms)
            {
                // A single error log window is kept. It is found by its form Name, so that name
                // must stay "DlgErrorLog".
                if (frm.Name == "DlgErrorLog")
                {
                    frm.Activate();
                    return;
                }
            }

            DlgErrorLog dlgErrLog = new DlgErrorLog(_addin);
            dlgErrLog.Show();
        }

        /** Handle mouse events on the ListView columns **/
        private void lstRules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is 
            // being sorted.
            if (e.Column == _columnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_columnSorter.Order == SortOrder.Ascending)
                {
                    _columnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    _columnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _columnSorter.SortColumn = e.Column;
                _columnSorter.Order = SortOrder.Ascending;
            }

            // Grouping in loadRules reads _sortcolumn, so it is set before the reload that
            // rebuilds groups for the new column.
            _sortcolumn = e.Column;
            // Without grouping, the Sort below is enough. With grouping, the groups must be
            // rebuilt first.
            if (btnShowInGroups.Checked)
            {
                // Reload the list, this loads the sort/group info too
                LoadAllRules();
            }

            // Perform the sort with these new sort options.
            lstRules.Sort();

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        #region Button Events

        /** Select all of the rule  **/
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstRules.Items)
            {
                item.Selected = true;
            }
        }

        /** Deselect all of the rules  **/
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstRules.Items)
            {
                item.Selected = false;
            }
        }

        /** Activate all of the rules **/
        private void btnActivateAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstRules.Items)
            {
                item.Checked = true;
            }

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        /** Inactivate all of the rules **/
        private void btnActivateNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstRules.Items)
            {
                item.Checked = false;
            }

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        /** Up Arrow Button  **/
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveRowUp();

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        /** Down Arrow Button  **/
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveRowDown();

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        /// <summary>
        /// Moves one selected item in the ListView one position down
        /// </summary>
        private void MoveRowDown()
        {
            // Disable the column sorter
            _columnSorter.Order = SortOrder.None;

            // The sorter's order was set to None above so a later Sort does not put the row back.
            // A selection is required, since SelectedItems[0] throws when it is empty, and only
            // the first selected row moves.
            ListViewItem item = lstRules.SelectedItems[0];
            int index = item.Index;
            if (index == lstRules.Items.Count - 1)
                return;                             // cannot move below the last list item!
            // (bottom)

            lstRules.Items[index].Remove();
            // Example with rows A,B,C and A selected (index 0): Remove leaves B,C, and Insert at 1
            // gives B,A,C.
            lstRules.Items.Insert(index + 1, item);
            item.EnsureVisible();       // visible if long list!
            lstRules.Refresh();
            lstRules.Focus();
        } // MoveRowDown



        /// <summary>
        /// Moves one selected item in the ListView one position up
        /// </summary>
        private void MoveRowUp()
        {
            // Disable the column sorter
            _columnSorter.Order = SortOrder.None;

            // Same rules as MoveRowDown: at least one row must be selected, only the first one
            // moves, and sorting is already off.
            ListViewItem item = lstRules.SelectedItems[0];

            int index = item.Index;
            if (index == 0)
                return; // cannot move above the first list item! (top)

            lstRules.Items[index].Remove();
            // Example with rows A,B,C and C selected (index 2): Remove leaves A,B, and Insert at 1
            // gives A,C,B.
            lstRules.Items.Insert(index - 1, item);
            item.EnsureVisible();       // visible if long list!
            lstRules.Refresh();
            lstRules.Focus();
        } // MoveRowUp

        /** Delete Button **/
        private void btnDelete_Click(object sender, EventArgs e)
        {
            doDelete();
        }

        /** Cut Button **/
        private void btnCut_Click(object sender, EventArgs e)
        {
            doCut();
        }

        /** Copy Button **/
        private void btnCopy_Click(object sender, EventArgs e)
        {
            doCopy();
        }

        /** Paste Button **/
        private void btnPaste_Click(object sender, EventArgs e)
        {
            doPaste();
        }

        #endregion

        #region String AssemblyProperties

        #region Assembly Attribute Accessors

        /// <summary>
        /// Falls back to the assembly file name when there is no Title attribute or the Title is
        /// empty.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                // Get all Description attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // If there aren't any Description attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Description attribute, return its value
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Product attribute, return its value
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                // Get all Copyright attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // If there aren't any Copyright attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Copyright attribute, return its value
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // If there aren't any Company attributes, return an empty string
                if (attributes.Length == 0)
                return "";
                // If there is a Company attribute, return its value
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        #endregion

        #region Search Ribbon Events

        private void btnSearchClose_Click(object sender, EventArgs e)
        {
            rbtSearch.Visible = false;
            ribbonMain.TabGroupsVisible = false;
            ribbonMain.SelectedRibbonTabItem = rbtRules;
            ribbonMain.RecalcLayout();
            // The search text is cleared before the reload so the full list comes back.
            txtFind.Text = String.Empty;
            LoadAllRules();
            lstRules.Focus();
        }

        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter, which searches at once.
            if (e.KeyChar == 13)
            {
                performSearch();
            }

            // Every key restarts the 1.5 s timer, so a search also runs 1.5 s after the last
            // keystroke.
            _keytimer.Stop();
            _keytimer.Interval = 1500;
            _keytimer.Enabled = true;
            _keytimer.Start();
        }
        #endregion

        #endregion
        #region List View Events

        private void lstRules_Click(object sender, EventArgs e)
        {

            // Track the selected item and it's check state
            if (lstRules.SelectedItems.Count > 0)
                _checkstate = lstRules.SelectedItems[0].Checked;
        }

        private void lstRules_DoubleClick(object sender, EventArgs e)
        {
            doModifyProperties();
        }

        private void lstRules_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // SelectedItems[0] throws when nothing is selected rather than returning null, so the
            // null check never sees an empty selection.
            ListViewItem item = lstRules.SelectedItems[0];
            if (item != null)
            {
                // Get the original rulename
                int ruleid = (int)item.Tag;
                using (DataModel.Entities context = DataModel.Entities.Create(_addin.CS))
                {
                    DataModel.Rule rule = context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                    if (rule != null)
                    {
                        // Kept so AfterLabelEdit can skip the duplicate check when the name is
                        // unchanged.
                        _startRulename = rule.RuleName;
                    }
                }
            }
        }

        // Validates the label being edited.  No duplicate Rule Names are allowed.
        private void lstRules_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled or left unchanged. In either case nothing
            // is written.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Label.Length == 0)
            {
                e.CancelEdit = true;
                return;
            }

            DataModel.Entities context = DataModel.Entities.Create(_addin.CS);
            ListViewItem item = lstRules.SelectedItems[0];
            if (item != null)
            {
                // An unchanged name would otherwise match its own rule and be reported as a
                // duplicate.
                if (e.Label != _startRulename)
                {

                    // Check for duplicate rule name
                    DataModel.Rule dupecheck = context.Rules.SingleOrDefault(c => c.RuleName == e.Label);
                    // SingleOrDefault throws if two rules already share this name.
                    if (dupecheck != null)
                    {
                        MessageBoxEx.Show(
                            "This Rule Name already exists. Please choose a unique Rule Name before saving your changes.",
                            "Auto-Mate: Warning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        return;
                    }
                }

                // Retrieve the rule from the database
                int ruleid = (int)item.Tag;
                DataModel.Rule rule = context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                if (rule != null)
                {
                    rule.RuleName = e.Label;
                    context.SaveChanges();
                }
            }
            context.Dispose();
        }

        private void lstRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons(sender);
        }

        /// <summary>
        /// The load guard matters here because loadRules sets Checked on each active row it adds.
        /// </summary>
        private void lstRules_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Do not process on load
            if (_loading)
                return;

            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        private void lstRules_DragDrop(object sender, DragEventArgs e)
        {
            // Enable the save button
            btnQATSave.Enabled = true;
            btnFileSave.Enabled = true;
        }

        #endregion


    #region Timer Events

    private void ServiceKeyTimer(object sender, EventArgs e)
    {
        // Stopped first so one pause in typing triggers only one search.
        _keytimer.Stop();
        performSearch();
    }
    #endregion
}
#endregion
}
