/*
 * Shows a dialog that scans the stored automation rules, checks whether the Outlook folders named
 * by each rule's condition and move action still resolve to the stored paths, and lets the user
 * repair the rules. Loading starts a one-shot timer whose handler fills the list. Each row is
 * tagged with a SyncWrapper holding the rule ID, the rule type, the entry and store IDs of two
 * root folders, and a problem flag. The buttons act on the selected rows, reading and editing
 * those wrappers and writing rule changes through one Entities context. Outlook folders come from
 * one MAPI namespace, and both are opened by the add-in constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DataModel;

using Microsoft.Office.Interop.Outlook;

using _Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    public class DlgSyncFolders : DevComponents.DotNetBar.OfficeForm
    {
        // PRIVATE VARIABLES
        private AddinModule _addin;
        /// <summary>
        /// Database context shared by every handler; each edit goes through it and is committed
        /// with SaveChanges.
        /// </summary>
        private DataModel.Entities _context;
        /// <summary>
        /// MAPI namespace used to look up top-level folders by name, to open folders by entry and
        /// store ID, and to show the folder picker.
        /// </summary>
        private _Outlook.NameSpace _namespace;
        /// <summary>
        /// Defers the scan until after the Load event has returned; RunFolderChecks turns it off on
        /// its first tick, so it fires only once.
        /// </summary>
        private Timer _startuptimer;

        /// <summary>
        /// Becomes true after Auto Correct, Make Inactive or Delete, and is exposed through
        /// CorrectExecuted so the caller can tell that rules changed.
        /// </summary>
        private bool _correctexecuted;

        /// <summary>
        /// Kept on the instance so that repeated column clicks can compare against the previous
        /// sort column and direction.
        /// </summary>
        private ListViewColumnSorter _columnSorter;

        /// <summary>
        /// Source-column text for rule types that have no source folder of their own, indexed by
        /// the numeric rule type.
        /// </summary>
        private string[] _sourcetext;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFixSource;
        private System.Windows.Forms.Button btnFixMove;
        private System.Windows.Forms.ListView lstRules;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList imgSmallIcons;
        private System.Windows.Forms.Button btnAutoCorrect;
        private System.Windows.Forms.Button btnParent;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// Restores the form location and the list column widths between sessions.
        /// </summary>
        private RestoreState.RealPosition positions;
        private System.Windows.Forms.Button btnMoveParent;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnInactive;
        /// <summary>
        /// Shows scan progress; it is visible only while RunFolderChecks runs.
        /// </summary>
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button btnSelect;

        // PUBLIC CONSTRUCTOR
        public DlgSyncFolders()
        {
            // The parameterless constructor leaves _addin, _namespace and _context unset, and
            // RunFolderChecks needs _addin, so a working dialog must be built with the AddinModule
            // overload.
            InitializeComponent();

            // Assigning the sorter here makes lstRules sort through _columnSorter whenever
            // lstRules.Sort is called from the column-click handler.
            _columnSorter = new ListViewColumnSorter();
            lstRules.ListViewItemSorter = _columnSorter;
        }

        public DlgSyncFolders(AddinModule addin)
          : this()
        {
            _addin = addin;
            // The namespace is a COM object, and it is released in the finalizer.
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            // Opens the rule database with the add-in's connection setting; the context lives as
            // long as the dialog.
            _context = DataModel.Entities.Create(_addin.CS);
        }

        /// <summary>
        /// Releases the context and the COM namespace when the object is collected.
        /// </summary>
        ~DlgSyncFolders()
        {
            _context.Dispose();
            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
        }

        /// <summary>
        /// Read by the caller after the dialog closes to decide whether the rules need to be
        /// reloaded.
        /// </summary>
        public bool CorrectExecuted
        {
            get { return _correctexecuted; }

        }



        /// <summary>
        /// Fills the source-text table, then starts the startup timer instead of scanning straight
        /// away.
        /// </summary>
        private void DlgSyncFolders_Load(object sender, EventArgs e)
        {
            // Twelve entries, so only rule types whose numeric value is from 0 to 11 can be looked
            // up here; a larger value would throw IndexOutOfRangeException in RunFolderChecks.
            _sourcetext = new string[12];
            _sourcetext[0] = "[Default Inbox]";
            _sourcetext[1] = "[Default Sent Items]";
            _sourcetext[2] = "[Default Inbox/Sent Items]";
            _sourcetext[3] = "[N/A]";
            _sourcetext[4] = "[N/A]";
            _sourcetext[5] = "";
            _sourcetext[6] = "";
            _sourcetext[7] = "";
            _sourcetext[8] = "[N/A]";
            _sourcetext[9] = "";
            _sourcetext[10] = "[N/A]";
            _sourcetext[11] = "[Default Sent Items]";


            // A 50 ms tick lets the form finish loading and appear before the scan starts.
            _startuptimer = new Timer();
            _startuptimer.Tick += RunFolderChecks;
            _startuptimer.Interval = 50;
            _startuptimer.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the whole list from the database, so every fix handler that calls it afterwards
        /// loses the current selection and sorting. A rule is listed only if it is active, its type
        /// is not reUndefined, and its action, condition, counter and stats records all exist. The
        /// other rules are skipped without any notice.
        /// </summary>
        private void RunFolderChecks(object sender, EventArgs e)
        {
            // Disabling first keeps the timer from firing again while DoEvents lets messages run
            // during the scan.
            _startuptimer.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem item = null;

            lstRules.BeginUpdate();
            lstRules.Items.Clear();

            // The parent of the add-in's Inbox is the top of the default store. It is the fallback
            // root whenever a stored path's first segment cannot be opened.
            var inbox = (MAPIFolder)_addin.InboxFolder.Parent;
            if (inbox == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Auto-Mate cannot locate the top of the default folder tree. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var sent = (MAPIFolder)_addin.InboxFolder.Parent;

            char[] delimiters = new char[] { '\\' };

            ArrayList items;
            var rules = from r in _context.Rules
                        orderby r.RuleName
                        select r;

            // Count() runs the query; it is called again below for the progress maximum and the
            // title text.
            if (rules != null && rules.Count() > 0)
            {
                int counter = 0;
                // The bar goes from 0 to Count-1 because the value is set before each rule; with 5
                // rules the maximum is 4 and the values are 0, 1, 2, 3, 4.
                progress.Maximum = rules.Count() - 1;
                progress.Visible = true;

                Text = $"Diagnose Folders - Scanning {rules.Count().ToString()} rules...";
                // Pumps messages so the new title and the progress bar repaint during the blocking
                // scan.
                System.Windows.Forms.Application.DoEvents();

                foreach (DataModel.Rule rule in rules)
                {
                    progress.Value = counter++;
                    System.Windows.Forms.Application.DoEvents();
                    // Loads the rule's action, condition, counter and stats records, which are
                    // checked for null on the next line.
                    var rx = DataModel.Rule.GetRuleDependancies(_context, rule.RuleID);
                    if (rx.action != null && rx.condition != null && rx.counter != null && rx.stats != null &&
                        rule.RuleType != (int)RuleSettings.RuleType.reUndefined && rule.Active)
                    {

                        // 0 means no problem and 1 means a problem; either one sets the error icon
                        // and the wrapper's Problem flag.
                        int sourceproblem = 0, moveproblem = 0;
                        string sourcedisplay = rx.condition.SourceFolderPath;

                        // check source folder
                        try
                        {
                            // The first path segment is taken as the name of a top-level folder.
                            // If SplitX yields "Mailbox", "Inbox", "Projects", then
                            // Folders["Mailbox"] becomes the source root.
                            items = Util.SplitX(rx.condition.SourceFolderPath, delimiters);
                            // An unknown name or an empty list throws here, and the catch falls
                            // back to the default root.
                            inbox = _namespace.Folders[items[0]];
                        }
                        catch (System.Exception)
                        {
                            inbox = (MAPIFolder)_addin.InboxFolder.Parent;
                        }
                        // Only the move-on-receipt, move-on-send, move-on-send-or-receive and
                        // copy-on-receipt types are checked. A source counts as bad if its stored
                        // IDs resolve to a different path than the stored text, or if the stored
                        // path is empty.
                        if ((rule.RuleType == (int)RuleSettings.RuleType.reMoveOnReceipt ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSend ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSendOrReceive ||
                            rule.RuleType == (int)RuleSettings.RuleType.reCopyOnReceipt) && _addin.GetFolderPath(rx.condition.SrcEntryID, rx.condition.SrcStoreID) != rx.condition.SourceFolderPath
                            ||
                            (rule.RuleType == (int)RuleSettings.RuleType.reMoveOnReceipt ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSend ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSendOrReceive ||
                            rule.RuleType == (int)RuleSettings.RuleType.reCopyOnReceipt) && rx.condition.SourceFolderPath.Length == 0)
                        {
                            // This changes only the displayed text. The entity is left untouched.
                            sourcedisplay = "[not found]";
                            // A source problem only changes the row text and icon; only the move
                            // column is coloured red below.
                            sourceproblem = 1;
                        }
                        // Types other than the four checked ones and reMonitorFolder show fixed
                        // text from _sourcetext instead of a path. reMonitorFolder keeps its
                        // stored path and is never flagged here.
                        if (rule.RuleType != (int)RuleSettings.RuleType.reMoveOnReceipt &&
                            rule.RuleType != (int)RuleSettings.RuleType.reMoveOnSend &&
                            rule.RuleType != (int)RuleSettings.RuleType.reMoveOnSendOrReceive &&
                            rule.RuleType != (int)RuleSettings.RuleType.reCopyOnReceipt &&
                            rule.RuleType != (int)RuleSettings.RuleType.reMonitorFolder)
                        {
                            sourcedisplay = _sourcetext[(int)rule.RuleType];
                        }

                        // check target folder                    
                        try
                        {
                            // Same top-level lookup as for the source, using the move path; the
                            // result becomes the Move To Parent root.
                            items = Util.SplitX(rx.action.MoveFolderPath, delimiters);
                            sent = _namespace.Folders[items[0]];
                        }
                        catch (System.Exception)
                        {
                            sent = (MAPIFolder)_addin.InboxFolder.Parent;
                        }

                        // Only rules with MoveAction set are checked, using the same
                        // mismatch-or-empty test as the source.
                        if (rx.action.MoveAction && _addin.GetFolderPath(rx.action.EntryIDMove, rx.action.StoreIDMove) != rx.action.MoveFolderPath
                            ||
                            rx.action.MoveAction && rx.action.MoveFolderPath.Length == 0)
                        {
                            rx.action.MoveFolderPath = rx.action.MoveFolderPath;
                            moveproblem = 1;
                        }


                        // The columns are rule name, source text, move path, source root path and
                        // move root path; the ImageList maps index 0 to the check icon and index 1
                        // to the error icon.
                        string[] text = { rule.RuleName, sourcedisplay, rx.action.MoveFolderPath, inbox.FolderPath, sent.FolderPath };
                        item = new ListViewItem(text, sourceproblem == 1 || moveproblem == 1 ? 1 : 0);
                        // The wrapper stores the two root folders' IDs. The root buttons edit them
                        // later, and Auto Correct reads them to rebuild the paths.
                        item.Tag = new SyncWrapper(rule.RuleID,
                                                    (RuleSettings.RuleType)rule.RuleType,
                                                    inbox.EntryID,
                                                    inbox.StoreID,
                                                    sent.EntryID,
                                                    sent.StoreID,
                        sourceproblem == 1 || moveproblem == 1);
                        // Per-subitem colours take effect only after UseItemStyleForSubItems is
                        // turned off.
                        if (moveproblem == 1)
                        {
                            item.UseItemStyleForSubItems = false;
                            item.SubItems[2].ForeColor = Color.Red;
                        }

                        lstRules.Items.Add(item);
                        // inbox is released and cleared on every listed rule, so the next rule
                        // always opens it again; sent is released only once, after the loop.
                        if (inbox != null)
                            Marshal.ReleaseComObject(inbox);
                        inbox = null;
                    }
                }
            }


            // manually resize the columns of the list view (with autosize + asymmetry list boxes just dont work)
            foreach (var col in lstRules.Columns)
                ((ColumnHeader)col).Width = -2;



            // sent holds whatever root was assigned last; when no rule is listed it is still the
            // default root from before the loop.
            if (sent != null)
                Marshal.ReleaseComObject(sent);

            lstRules.EndUpdate();

            // Restores the title that was replaced by the scanning message.
            Text = "Diagnose Folders";
            progress.Visible = false;
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape reaches this handler too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Gives every selected rule the exact folder picked by the user as its source, stores the
        /// IDs and the resolved path in its condition, and then rescans. Cancelling the picker
        /// returns null and changes nothing.
        /// </summary>
        private void btnFixSource_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var folder = _namespace.PickFolder();

            if (folder != null)
            {
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    var data = (SyncWrapper)item.Tag;
                    int ruleid = data.ID;

                    // SingleOrDefault throws if a rule has more than one condition row; if it has
                    // none, nothing is changed for that rule.
                    var condition = _context.Conditions.SingleOrDefault(r => r.RuleID == ruleid);
                    if (condition != null)
                    {
                        condition.SrcEntryID = folder.EntryID;
                        condition.SrcStoreID = folder.StoreID;
                        condition.SourceFolderPath = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                    }
                    // Saves once per selected row, so rows already processed stay saved even if a
                    // later one throws.
                    _context.SaveChanges();
                }
                Marshal.ReleaseComObject(folder);

                // The rescan rebuilds the rows from the saved data, which clears the red marks for
                // rules that now resolve.
                RunFolderChecks(sender, e);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same as btnFixSource_Click but for the move target kept in the rule's action record. The
        /// wait cursor is set only after a folder was picked.
        /// </summary>
        private void btnFixMove_Click(object sender, EventArgs e)
        {

            var folder = _namespace.PickFolder();

            if (folder != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    var data = (SyncWrapper)item.Tag;
                    int ruleid = data.ID;

                    var action = _context.Actions.SingleOrDefault(r => r.RuleID == ruleid);
                    if (action != null)
                    {
                        action.EntryIDMove = folder.EntryID;
                        action.StoreIDMove = folder.StoreID;
                        action.MoveFolderPath = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                    }
                    _context.SaveChanges();
                }
                Marshal.ReleaseComObject(folder);

                RunFolderChecks(sender, e);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the broken paths of the selected rows under the root folders held in their
        /// wrappers. Root edits made with Source Parent or Move To Parent are therefore what steer
        /// the rebuild. Rows whose Problem flag is false are skipped. The rows are updated in
        /// place, with no rescan afterwards.
        /// </summary>
        private void btnAutoCorrect_Click(object sender, EventArgs e)
        {
            // The warning can be switched off through the prompt; once it is off, the correction
            // runs without asking.
            var warn = new Warning("WarnSyncAllRules");

            var pr = new DlgCustomPrompt();
            if (!warn.IsDisabled())
            {
                pr.Topic = "Rule Synchronization warning";
                pr.Message = "The selected rules will be corrected by attempting to match folders using the root folder listed. If folders in the tree cannot be found, they will be created automatically.\r\n\r\nOK to Proceed?";
                pr.ShowDialog();
                if (pr.DisableWarning)
                    warn.Disable();
                // Cancelling leaves the wait cursor unset and changes nothing.
                if (pr.Cancelled)
                    return;
            }


            Cursor.Current = Cursors.WaitCursor;

            char[] delimiters = new char[] { '\\' };
            MAPIFolder folder = null;

            MAPIFolder sfolder = null;
            MAPIFolder dfolder = null;

            foreach (ListViewItem item in lstRules.SelectedItems)
            {
                var data = (SyncWrapper)item.Tag;
                if (data.Problem)
                {

                    int ruleid = data.ID;

                    // The roots come from the wrapper IDs, not from the stored paths, so a root
                    // chosen in this dialog overrides the path's first segment.
                    sfolder = _namespace.GetFolderFromID(data.SourceEntryID, data.SourceStoreID);
                    dfolder = _namespace.GetFolderFromID(data.MoveEntryID, data.MoveStoreID);


                    var rule = _context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                    if (rule != null)
                    {
                        var rx = DataModel.Rule.GetRuleDependancies(_context, rule.RuleID);
                        // problems goes up for each issue found and down for each one repaired;
                        // the row gets the check icon only if it ends at zero.
                        int problems = 0;
                        // Only the move-on-receipt and move-on-send types with an empty source
                        // path are sent to manual correction, because an empty path has no
                        // segments to rebuild from.
                        if ((rule.RuleType == (int)RuleSettings.RuleType.reMoveOnReceipt || rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSend) &&
                            rx.condition.SourceFolderPath.Length == 0)
                        {
                            item.SubItems[1].Text = "[must be corrected manually]";
                            problems++;
                        }
                        else if (rule.RuleType == (int)RuleSettings.RuleType.reMoveOnReceipt ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSend ||
                            rule.RuleType == (int)RuleSettings.RuleType.reMoveOnSendOrReceive ||
                            rule.RuleType == (int)RuleSettings.RuleType.reCopyOnReceipt)
                        {
                            if (_addin.GetFolderPath(rx.condition.SrcEntryID, rx.condition.SrcStoreID) != rx.condition.SourceFolderPath)
                            {
                                problems++;
                                // The first segment names the old root and is dropped. If SplitX
                                // yields "Mailbox", "Inbox", "Projects", then "Inbox", "Projects"
                                // are resolved under sfolder by Util.buildtree.
                                var items = Util.SplitX(rx.condition.SourceFolderPath, delimiters);
                                if (items.Count > 0)
                                {
                                    items.RemoveAt(0);
                                    // A null result leaves the condition as it was and marks the
                                    // cell "[cannot correct]".
                                    folder = Util.buildtree(sfolder, items);
                                    if (folder != null)
                                    {
                                        rx.condition.SrcEntryID = folder.EntryID;
                                        rx.condition.SrcStoreID = folder.StoreID;
                                        // The stored path is read back from the new IDs, so it
                                        // matches exactly what the next scan compares it with.
                                        rx.condition.SourceFolderPath = _addin.GetFolderPath(rx.condition.SrcEntryID, rx.condition.SrcStoreID);
                                        // Clearing FoldersOutOfSync in the stats record marks the
                                        // rule as in sync again once the changes are saved.
                                        rx.stats.FoldersOutOfSync = false;
                                        item.SubItems[1].Text = rx.condition.SourceFolderPath;

                                        item.UseItemStyleForSubItems = false;
                                        item.SubItems[1].ForeColor = Color.Black;
                                        problems--;
                                    }
                                    else
                                        item.SubItems[1].Text = "[cannot correct]";
                                }
                                else
                                    item.SubItems[1].Text = "[cannot correct]";
                            }
                        }


                        // An empty move path with MoveAction set cannot be rebuilt and is counted
                        // as a remaining problem.
                        if (rx.action.MoveAction && rx.action.MoveFolderPath.Length == 0)
                        {
                            item.SubItems[2].Text = "[must be corrected manually]";
                            problems++;
                        }
                        else
                        {
                            if (rx.action.MoveAction && _addin.GetFolderPath(rx.action.EntryIDMove, rx.action.StoreIDMove) != rx.action.MoveFolderPath)
                            {
                                problems++;
                                var items = Util.SplitX(rx.action.MoveFolderPath, delimiters);
                                if (items.Count > 0)
                                {
                                    items.RemoveAt(0);
                                    // Same rebuild as for the source, but under dfolder, the root
                                    // taken from the wrapper's move IDs.
                                    folder = Util.buildtree(dfolder, items);
                                    if (folder != null)
                                    {
                                        rx.action.EntryIDMove = folder.EntryID;
                                        rx.action.StoreIDMove = folder.StoreID;
                                        rx.action.MoveFolderPath = _addin.GetFolderPath(rx.action.EntryIDMove, rx.action.StoreIDMove);
                                        rx.stats.FoldersOutOfSync = false;
                                        item.SubItems[2].Text = rx.action.MoveFolderPath;
                                        item.UseItemStyleForSubItems = false;

                                        item.SubItems[2].ForeColor = Color.Black;
                                        problems--;
                                    }
                                    else
                                        item.SubItems[2].Text = "[cannot correct]";
                                }
                                else
                                    item.SubItems[2].Text = "[cannot correct]";
                            }
                        }
                        item.ImageIndex = problems == 0 ? 0 : 1;
                    }
                }
            }

            // No save happens inside the loop; this single call commits every edit made to the
            // context's entities above.
            _context.SaveChanges();
            // folder, sfolder and dfolder are overwritten for each row, so these calls release
            // only the objects held after the last row.
            if (folder != null)
                Marshal.ReleaseComObject(folder);

            if (sfolder != null)
                Marshal.ReleaseComObject(sfolder);

            if (dfolder != null)
                Marshal.ReleaseComObject(dfolder);

            // Set even when nothing could be corrected, so the caller reloads the rules anyway.
            _correctexecuted = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables the rule-action buttons only while at least one row is selected; btnSelect and
        /// btnClose stay available.
        /// </summary>
        private void lstRules_Click(object sender, EventArgs e)
        {
            if (lstRules.SelectedItems.Count == 0)
            {
                btnAutoCorrect.Enabled = false;
                btnParent.Enabled = false;
                btnMoveParent.Enabled = false;
                btnFixMove.Enabled = false;
                btnFixSource.Enabled = false;
                btnInactive.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                btnAutoCorrect.Enabled = true;
                btnParent.Enabled = true;
                btnMoveParent.Enabled = true;
                btnFixMove.Enabled = true;
                btnFixSource.Enabled = true;
                btnInactive.Enabled = true;
                btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the source root held in each selected row's wrapper and shows it in the Source
        /// Parent column. Nothing is written to the database; the new root is used only by a later
        /// Auto Correct.
        /// </summary>
        private void btnParent_Click(object sender, EventArgs e)
        {
            var folder = _namespace.PickFolder();

            if (folder != null)
            {
                bool failed = false;
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    var data = (SyncWrapper)item.Tag;
                    // The IDs are stored before the type check, so rows that are refused below
                    // still carry the new root in their wrapper.
                    data.SourceEntryID = folder.EntryID;
                    data.SourceStoreID = folder.StoreID;
                    // The reTypeOnReceipt, reTypeOnSend and reTypeOnSendOrReceive rows keep their
                    // old column text and cause the notice below.
                    if (data.RuleType != RuleSettings.RuleType.reTypeOnReceipt &&
                        data.RuleType != RuleSettings.RuleType.reTypeOnSend &&
                        data.RuleType != RuleSettings.RuleType.reTypeOnSendOrReceive)
                        item.SubItems[3].Text = _addin.GetFolderPath(data.SourceEntryID, data.SourceStoreID);
                    else
                        failed = true;
                }
                Marshal.ReleaseComObject(folder);
                if (failed)
                    DevComponents.DotNetBar.MessageBoxEx.Show("Some of the rules cannot have the Root folder changed because of the rule type.", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets the move root held in each selected row's wrapper and shows it in the Move To
        /// Parent column, with no type restriction and no database write.
        /// </summary>
        private void btnMoveParent_Click(object sender, EventArgs e)
        {
            var folder = _namespace.PickFolder();

            if (folder != null)
            {
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    var data = (SyncWrapper)item.Tag;
                    data.MoveEntryID = folder.EntryID;
                    data.MoveStoreID = folder.StoreID;
                    item.SubItems[4].Text = _addin.GetFolderPath(data.MoveEntryID, data.MoveStoreID);
                    // Reselecting the rows and focusing the list keeps the selection ready for
                    // Auto Correct after the picker dialog closes.
                    item.Selected = true;
                }
                Marshal.ReleaseComObject(folder);
            }
            lstRules.Focus();
        }

        /// <summary>
        /// Ctrl+A selects every row; the form's KeyPreview does not change that this handler is
        /// attached to the list.
        /// </summary>
        private void lstRules_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
                foreach (var item in lstRules.Items)
                    ((ListViewItem)item).Selected = true;
        }

        /// <summary>
        /// Marks each selected rule inactive and removes its row. A rescan lists only active rules,
        /// so these rules do not come back.
        /// </summary>
        private void btnInactive_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            foreach (ListViewItem item in lstRules.SelectedItems)
            {
                var data = (SyncWrapper)item.Tag;
                int ruleid = data.ID;

                var rule = _context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                if (rule != null)
                {
                    rule.Active = false;
                    // The row is removed only when the rule was found; a missing rule leaves its
                    // row in place.
                    item.Remove();
                }
                _context.SaveChanges();
            }
            _correctexecuted = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After a Yes answer, deletes each selected rule together with its dependent records and
        /// removes its row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you wish to delete the selected rules?", "Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                bool stop = false;
                foreach (ListViewItem item in lstRules.SelectedItems)
                {
                    var data = (SyncWrapper)item.Tag;
                    int ruleid = data.ID;

                    var rule = _context.Rules.SingleOrDefault(r => r.RuleID == ruleid);
                    if (rule != null)
                    {
                        // Remembers that a move-on-send rule was deleted, so the add-in's folder
                        // rules are refreshed once after the loop rather than once per rule.
                        if (rule.RuleType == (int)AutoMate.RuleSettings.RuleType.reMoveOnSend)
                            stop = true;

                        _context.Rules.Remove(rule);
                        // The dependent records are looked up by rule ID, so the ID is read before
                        // the rule row is gone.
                        DataModel.Rule.DeleteRuleDependancies(_context, ruleid);
                        item.Remove();
                    }
                    _context.SaveChanges();
                }
                _correctexecuted = true;
                if (stop)
                    _addin.updateFolderRules();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clicking the current sort column reverses the direction; clicking any other column sorts
        /// it ascending.
        /// </summary>
        private void lstRules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _columnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_columnSorter.Order == SortOrder.Ascending)
                    _columnSorter.Order = SortOrder.Descending;
                else
                    _columnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _columnSorter.SortColumn = e.Column;
                _columnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lstRules.Sort();
        }

        /// <summary>
        /// The button's own text holds the toggle state: "Select All" selects every row and
        /// relabels the button, and "Select None" clears the selection and relabels it back.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            bool all = false;
            if (btnSelect.Text == "Select All")
            {
                btnSelect.Text = "Select None";
                all = true;
            }
            else if (btnSelect.Text == "Select None")
            {
                btnSelect.Text = "Select All";
                all = false;
            }
            // Setting Selected in code does not raise the list's Click event, so the action
            // buttons keep whatever enabled state they had.
            foreach (var item in lstRules.Items)
                ( item as ListViewItem).Selected = all;

            lstRules.Focus();
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list and the position restorer;
        /// the context and namespace are released in the finalizer instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top panel holds the help label with the progress bar over it, the
        /// bottom panel holds the buttons, and the list fills the rest. Every button except Select
        /// All and Close starts disabled until rows are selected. The image list's two entries give
        /// the row status icons, index 0 for ok and index 1 for a problem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSyncFolders));
            this.panel2 = new System.Windows.Forms.Panel();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnInactive = new System.Windows.Forms.Button();
            this.btnMoveParent = new System.Windows.Forms.Button();
            this.btnParent = new System.Windows.Forms.Button();
            this.btnAutoCorrect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFixSource = new System.Windows.Forms.Button();
            this.btnFixMove = new System.Windows.Forms.Button();
            this.lstRules = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imgSmallIcons = new System.Windows.Forms.ImageList(this.components);
            this.positions = new RestoreState.RealPosition(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progress);
            this.panel2.Controls.Add(this.lblInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 24);
            this.panel2.TabIndex = 10;
            // 
            // progress
            // 
            this.progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progress.Location = new System.Drawing.Point(0, 0);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(793, 24);
            this.progress.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(3, 6);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(673, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Folder paths in red cannot be found. Please select the rules you wish to correct and click the \"Auto Correct\" button. Use CTRL-A to select all.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnInactive);
            this.panel1.Controls.Add(this.btnMoveParent);
            this.panel1.Controls.Add(this.btnParent);
            this.panel1.Controls.Add(this.btnAutoCorrect);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnFixSource);
            this.panel1.Controls.Add(this.btnFixMove);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 409);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 33);
            this.panel1.TabIndex = 11;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(563, 4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 23);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(646, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInactive
            // 
            this.btnInactive.Enabled = false;
            this.btnInactive.Location = new System.Drawing.Point(470, 4);
            this.btnInactive.Name = "btnInactive";
            this.btnInactive.Size = new System.Drawing.Size(91, 23);
            this.btnInactive.TabIndex = 8;
            this.btnInactive.Text = "Make Inactive";
            this.btnInactive.UseVisualStyleBackColor = true;
            this.btnInactive.Click += new System.EventHandler(this.btnInactive_Click);
            // 
            // btnMoveParent
            // 
            this.btnMoveParent.Enabled = false;
            this.btnMoveParent.Location = new System.Drawing.Point(188, 4);
            this.btnMoveParent.Name = "btnMoveParent";
            this.btnMoveParent.Size = new System.Drawing.Size(105, 23);
            this.btnMoveParent.TabIndex = 7;
            this.btnMoveParent.Text = "Move To Parent...";
            this.btnMoveParent.UseVisualStyleBackColor = true;
            this.btnMoveParent.Click += new System.EventHandler(this.btnMoveParent_Click);
            // 
            // btnParent
            // 
            this.btnParent.Enabled = false;
            this.btnParent.Location = new System.Drawing.Point(88, 4);
            this.btnParent.Name = "btnParent";
            this.btnParent.Size = new System.Drawing.Size(99, 23);
            this.btnParent.TabIndex = 6;
            this.btnParent.Text = "Source Parent...";
            this.btnParent.UseVisualStyleBackColor = true;
            this.btnParent.Click += new System.EventHandler(this.btnParent_Click);
            // 
            // btnAutoCorrect
            // 
            this.btnAutoCorrect.Enabled = false;
            this.btnAutoCorrect.Location = new System.Drawing.Point(7, 4);
            this.btnAutoCorrect.Name = "btnAutoCorrect";
            this.btnAutoCorrect.Size = new System.Drawing.Size(77, 23);
            this.btnAutoCorrect.TabIndex = 5;
            this.btnAutoCorrect.Text = "Auto Correct";
            this.btnAutoCorrect.UseVisualStyleBackColor = true;
            this.btnAutoCorrect.Click += new System.EventHandler(this.btnAutoCorrect_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(717, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFixSource
            // 
            this.btnFixSource.Enabled = false;
            this.btnFixSource.Location = new System.Drawing.Point(296, 4);
            this.btnFixSource.Name = "btnFixSource";
            this.btnFixSource.Size = new System.Drawing.Size(81, 23);
            this.btnFixSource.TabIndex = 1;
            this.btnFixSource.Text = "Fix Source...";
            this.btnFixSource.UseVisualStyleBackColor = true;
            this.btnFixSource.Click += new System.EventHandler(this.btnFixSource_Click);
            // 
            // btnFixMove
            // 
            this.btnFixMove.Enabled = false;
            this.btnFixMove.Location = new System.Drawing.Point(381, 4);
            this.btnFixMove.Name = "btnFixMove";
            this.btnFixMove.Size = new System.Drawing.Size(87, 23);
            this.btnFixMove.TabIndex = 2;
            this.btnFixMove.Text = "Fix Move To...";
            this.btnFixMove.UseVisualStyleBackColor = true;
            this.btnFixMove.Click += new System.EventHandler(this.btnFixMove_Click);
            // 
            // lstRules
            // 
            this.lstRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRules.FullRowSelect = true;
            this.lstRules.HideSelection = false;
            this.lstRules.Location = new System.Drawing.Point(0, 24);
            this.lstRules.Name = "lstRules";
            this.positions.SetRestoreColumnsWidth(this.lstRules, true);
            this.lstRules.Size = new System.Drawing.Size(793, 385);
            this.lstRules.SmallImageList = this.imgSmallIcons;
            this.lstRules.TabIndex = 12;
            this.lstRules.UseCompatibleStateImageBehavior = false;
            this.lstRules.View = System.Windows.Forms.View.Details;
            this.lstRules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstRules_ColumnClick);
            this.lstRules.Click += new System.EventHandler(this.lstRules_Click);
            this.lstRules.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstRules_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Rule Name";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Source Folder";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Move To Folder";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Source Parent";
            this.columnHeader5.Width = 93;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Move To Parent";
            // 
            // imgSmallIcons
            // 
            this.imgSmallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmallIcons.ImageStream")));
            this.imgSmallIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSmallIcons.Images.SetKeyName(0, "check16.png");
            this.imgSmallIcons.Images.SetKeyName(1, "closewindow16.png");
            // 
            // positions
            // 
            this.positions.Parent = this;
            this.positions.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\SyncFolders";
            // 
            // DlgSyncFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(793, 442);
            this.Controls.Add(this.lstRules);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(716, 262);
            this.Name = "DlgSyncFolders";
            this.positions.SetRestoreLocation(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diagnose Folders";
            this.Load += new System.EventHandler(this.DlgSyncFolders_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
