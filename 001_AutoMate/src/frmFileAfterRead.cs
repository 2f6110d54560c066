/*
 * Builds and saves a rule that moves messages out of a source folder once they have been read,
 * optionally only for listed senders. Unless the form is in limited mode, the constructor fills
 * the source folder, sender list and destination choices from the Outlook selection, the folder
 * suggester and the recent-folder table. Create Rule saves the rule and its condition and action
 * through the shared entity context. The form then switches to a post-creation state in which
 * Rename, Test Rule and Advanced... all act on that saved rule. When the form closes, the context
 * is disposed and the MAPI namespace released.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Linq;
using DataModel;
using AddinExpress.MSO;
using Microsoft.VisualBasic;


namespace AutoMate
{
    public partial class frmFileAfterRead : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Set true only by Cancel while its caption is still "Cancel", and reset to false once a
        /// rule has been saved; callers read it through Cancelled.
        /// </summary>
        bool _cancelled;
        /// <summary>
        /// When true, the constructor leaves the source folder, sender list and destination list
        /// empty for the user to fill.
        /// </summary>
        bool _limitedmode;

        AutoMate.AddinModule _addin;
        Microsoft.Office.Interop.Outlook._Application _olApp;
        Microsoft.Office.Interop.Outlook.NameSpace _namespace;
        FolderSuggest _suggest;
        bool _onbehalf;
        /// <summary>
        /// These three fields come from the first qualifying selected item or from the source
        /// picker; if neither supplies them they stay null when the rule is created.
        /// </summary>
        string _srcentryid;
        string _srcstoreid;
        string _sourcefoldername;
        /// <summary>
        /// _rule and _tw stay null until Create Rule succeeds. Rename, Test Rule, Advanced... and
        /// the rule-name box become visible only after that, which is what keeps their handlers
        /// from dereferencing null.
        /// </summary>
        DataModel.Rule _rule;
        DataModel.Rule.TableWrapper _tw;
        /// <summary>
        /// One context serves the folder suggester, recent folders and rule saving; it lives until
        /// FormClosing disposes it.
        /// </summary>
        DataModel.Entities _context;

        /// <summary>
        /// Hides the post-creation controls, defaults the sender filter to "following people", and
        /// opens the context and suggester from the add-in's CS. The limited-mode constructor runs
        /// this first.
        /// </summary>
        public frmFileAfterRead()
        {
            InitializeComponent();
            btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            txtRuleName.Visible = false;
            lblSuccess.Visible = false;
            rbFollowing.Checked = true;
            _addin = (AddinModule)AutoMate.AddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            _context = DataModel.Entities.Create(_addin.CS);
            _suggest = new FolderSuggest(_context);
        }

        public frmFileAfterRead(bool limitedmode)
            : this()
        {
            _limitedmode = limitedmode;
            // Order matters here: selection suggestions are listed first, recent folders are
            // appended only if their path is not already listed, and only then is the best match
            // chosen.
            if (!_limitedmode)
            {
                loadSelectionData();
                addRecentFolders();
                selectBestFolderMatch();
            }
        }

        /// <summary>
        /// Closing disposes the context, so no handler may touch _context afterwards; the namespace
        /// is released because it is a COM object obtained in the constructor.
        /// </summary>
        private void frmFileAfterRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();

            if (_namespace != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
            }
        }

        public bool Cancelled
        {
            get{return _cancelled;}
        }

        /// <summary>
        /// After a rule is created the caption reads "Close", so dismissing the form at that point
        /// does not report cancellation.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (btnCancel.Text == "Cancel")
            {
                _cancelled = true;
            }
        }

        /// <summary>
        /// Returns without changes if there is no active explorer or asking for one throws. Only
        /// mail, post, sharing and meeting items are used. The first of them sets the source
        /// folder, and every one of them feeds folder suggestions and at most one sender.
        /// </summary>
        private void loadSelectionData()
        {
            ListViewItem lvi = null;
            
            Microsoft.Office.Interop.Outlook.Explorer explorer = null;
            try
            {
                explorer = _addin.OutlookApp.ActiveExplorer();
                if (explorer == null)
                {
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            bool captured = false;
            if ((explorer.Selection != null)
               && (explorer.Selection.Count > 0))
            {
                foreach (object itm in explorer.Selection)
                {
                    if (itm is Microsoft.Office.Interop.Outlook.MailItem
                        || itm is Microsoft.Office.Interop.Outlook.PostItem
                        || itm is Microsoft.Office.Interop.Outlook.SharingItem
                        || itm is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        OutlookItem olitem = new OutlookItem(itm);
                        if (!captured)
                        {
                            captured = true;
                            Microsoft.Office.Interop.Outlook.MAPIFolder olFolder = olitem.Parent;
                            if (olFolder != null)
                            {
                                _srcentryid = olFolder.EntryID;
                                _srcstoreid = olFolder.StoreID;
                                _sourcefoldername = olFolder.Name;
                                txtSourceFolder.Text = _addin.GetFolderPath(olFolder.EntryID, olFolder.StoreID);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(olFolder);
                            }
                        }

                        suggestFolders(olitem);

                        // The on-behalf-of address wins; the plain From address is used only when
                        // it is empty. Entries are deduplicated by exact text, so three mails from
                        // a@x, a@x and b@y list two senders.
                        string s = olitem.OnBehalfOfFromAddress(_addin.ActiveRDOSession);
                        
                        if (s.Length > 0)
                        {
                            lvi = new ListViewItem(s, 0);
                            if (!lstFrom.Items.Cast<ListViewItem>().Any(x => x.Text == lvi.Text))
                            {
                                lstFrom.Items.Add(lvi);
                            }
                            _onbehalf = true;
                        }
                        else
                        {
                            s = olitem.FromAddress;
                            if (s.Length > 0)
                            {
                                lvi = new ListViewItem(s, 0);
                                if (!lstFrom.Items.Cast<ListViewItem>().Any(x => x.Text == lvi.Text))
                                {
                                    lstFrom.Items.Add(lvi);
                                }
                            }
                        }
                        olitem.Dispose();
                    }
                }
            }

            // -2 is the ListView auto-size setting, reapplied once the items have been added.
            lstFrom.Columns[0].Width = -2;
        }

        /// <summary>
        /// Keeps the first wrapper whose Hits beats the current best and bumps the stored Hits of
        /// each one it takes. With Hits 2, 5, 3 and a start of 0, it takes the first (now 3), then
        /// the second (5 &gt; 3, now 6), skips the third (3 &gt; 6 fails), and selects the second.
        /// Ties keep the earlier item.
        /// </summary>
        private void selectBestFolderMatch()
        {
            if (cmbMoveFolder.Items.Count == 0)
            {
                return;
            }
            
                FolderWrapper hitList = new FolderWrapper();
                foreach (FolderWrapper fw in cmbMoveFolder.Items)
                {
                    if (fw.Hits > hitList.Hits)
                    {
                        hitList = fw;
                        hitList.Hits = hitList.Hits + 1;
                    }
                    cmbMoveFolder.SelectedItem = hitList;
                }
        }

      
        /// <summary>
        /// Runs once per selected item; suggestions whose path is already listed are skipped, and
        /// index 0 is reselected after each call.
        /// </summary>
        private void suggestFolders(OutlookItem olitem)
        {
            foreach (FolderWrapper fw in _suggest.Execute(olitem))
            {
                if (!itemExists(fw.PropertyName))
                {
                    cmbMoveFolder.Items.Add(fw);
                }
            }
            if (cmbMoveFolder.Items.Count > 0)
            {
                cmbMoveFolder.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Compares by folder path string and casts every entry, so the combo must only ever hold
        /// FolderWrapper objects.
        /// </summary>
        private bool itemExists(string value)
        {
            foreach (object itm in cmbMoveFolder.Items)
            {
                if (((FolderWrapper)itm).PropertyName == value)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            // PickFolder returns null when the user cancels, leaving the current source unchanged.
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                _srcentryid = folder.EntryID;
                _srcstoreid = folder.StoreID;
                _sourcefoldername = folder.Name;
                txtSourceFolder.Text = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        /// <summary>
        /// The picked folder is listed with ID 0, selected at once, and recorded as a recent
        /// folder, so later forms offer it through addRecentFolders.
        /// </summary>
        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = _namespace.PickFolder();
            if (folder != null)
            {
                FolderWrapper newfolderWrapper = new FolderWrapper();
                newfolderWrapper.ID = 0;
                newfolderWrapper.EntryID = folder.EntryID;
                newfolderWrapper.StoreID = folder.StoreID;
                newfolderWrapper.FolderName = folder.Name;
                newfolderWrapper.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                cmbMoveFolder.Items.Add(newfolderWrapper);
                cmbMoveFolder.SelectedItem = newfolderWrapper;
                DataModel.RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, newfolderWrapper.PropertyName);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        /// <summary>
        /// The button's caption selects the mode: "Create Rule" saves a new rule, and "Advanced..."
        /// opens the full properties dialog for the rule already saved.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (btnCreate.Text == "Create Rule")
            {
                if (cmbMoveFolder.SelectedItem == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                FolderWrapper folderWrapper = (FolderWrapper)cmbMoveFolder.SelectedItem;
                _suggest.UpdateDomain(folderWrapper);

                // Example name: source "Inbox" and destination "Archive" give "After reading
                // messages in Inbox file to Archive".
                _rule = new DataModel.Rule(true);
                _rule.RuleName = string.Format("After reading messages in {0} file to {1}",_sourcefoldername,folderWrapper.FolderName);

                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = (int)DataModel.Rule.RuleTypeEnum.rtEMailAfterRead;
                _rule.ProcessNewerOnly = false;
                _context.Rules.Add(_rule);
                // This first save must come before AddDependancies, which is given _rule.RuleID;
                // the condition and action it returns are then filled and saved by the second
                // SaveChanges.
                _context.SaveChanges();
                _tw = DataModel.Rule.AddDependancies(_context, _rule.RuleID);
                _tw.condition.SrcEntryID = _srcentryid;
                _tw.condition.SrcStoreID = _srcstoreid;
                _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                _tw.condition.MsgAgeID = (int)DataModel.Condition.MsgAgeEnum.ageAfterReading;
                //populate From addresses if they chose that option
                if (rbFollowing.Checked)
                {
                    _tw.condition.FromAddress = ContactChooser.GetSemiList(lstFrom.Items);
                }
                _tw.condition.Status = (int)DataModel.Condition.StatusEnum.statusboth;

                _tw.action.MoveAction = true;
                // The stored path is the combo's display text, which is the wrapper's text as
                // shown in the list, while the entry and store IDs come from the wrapper itself.
                _tw.action.MoveFolderPath = cmbMoveFolder.Text;
                _tw.action.EntryIDMove = folderWrapper.EntryID;
                _tw.action.StoreIDMove = folderWrapper.StoreID;
                _context.SaveChanges();

                _cancelled= false;

                txtRuleName.Text = _rule.RuleName;
                txtRuleName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = true;
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";

                // Refreshes the rule manager only if it exists and is showing, so the new rule
                // appears there.
                if (_addin.RuleManager != null)
                {
                    if (_addin.RuleManager.Visible)
                    {
                        _addin.RuleManager.LoadAllRules(true);
                    }
                }
            }
            else
            {
                if (btnCreate.Text == "Advanced...")
                {
                    this.Visible = false;
                    DlgRuleProperties dlg = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Hides this form while the engine runs against the saved rule and collects PreviewItems,
        /// then shows them in the preview dialog for the same rule ID.
        /// </summary>
        private void btnTestRule_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            RuleEngine engine = new RuleEngine(_context);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.Execute(_rule, true);

            DlgPreview dlg = new DlgPreview(_addin, _rule.RuleID);
            dlg.MailItems = engine.PreviewItems;
            dlg.RuleName = _rule.RuleName;
            dlg.ShowDialog();
            dlg.Dispose();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Editing is committed by Enter or by leaving the box and abandoned by Escape. Escape
        /// undoes the text and then moves focus to Create, and that focus change also raises Leave,
        /// which saves whatever text remains.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtRuleName.ReadOnly = false;
            txtRuleName.SelectAll();
        }

        private void txtRuleName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _rule.RuleName = txtRuleName.Text;
                _context.SaveChanges();
                txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.None;
                txtRuleName.ReadOnly = true;
                btnCreate.Focus();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    txtRuleName.Undo();
                    txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    txtRuleName.ReadOnly = true;
                    btnCreate.Focus();
                }
            }
        }

        /// <summary>
        /// Saves on every focus loss, including the one that follows Enter, so Enter leads to a
        /// second save of the same name.
        /// </summary>
        private void txtRuleName_Leave(object sender, EventArgs e)
        {
            _rule.RuleName = txtRuleName.Text;
            _context.SaveChanges();
            txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtRuleName.ReadOnly = true;
            btnCreate.Focus();
        }

        /// <summary>
        /// Adds a placeholder sender and starts in-place editing; the designer enables LabelEdit on
        /// the list.
        /// </summary>
        private void btnFromAdd_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem("new contact", 0);
            lstFrom.Items.Add(lvi);
            lvi.EnsureVisible();
            lvi.BeginEdit();
        }

        /// <summary>
        /// Removes every selected sender; nothing is saved until Create Rule reads the list.
        /// </summary>
        private void btnFromRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem itm in lstFrom.SelectedItems)
            {
                itm.Remove();
            }
        }

        private void btnFromAB_Click(object sender, EventArgs e)
        {
            ContactChooser contacts = new ContactChooser();
            // The chooser returns the listed entries with the chosen ones, so a non-empty result
            // replaces the list.
            List<string> selectedValues = contacts.ShowContactDialog(lstFrom.Items);
            if (selectedValues.Count > 0) lstFrom.Items.Clear();
            ListViewItem lvi = null;
            foreach (string itm in selectedValues)
            {
                lvi = new ListViewItem(itm, 0);
                lstFrom.Items.Add(lvi);

            }
            // Resizes the column after the list has been rebuilt from the chooser's result.
            lstFrom.Columns[0].Width = -2;
        }

        /// <summary>
        /// Resolves each stored recent folder to its path and name through the add-in, and skips
        /// any path that the selection suggestions have already listed.
        /// </summary>
        private void addRecentFolders()
        {
            foreach (DataModel.RecentFolder recentFolder in _context.RecentFolders)
            {
                FolderWrapper fw = new FolderWrapper();
                fw.EntryID = recentFolder.EntryID;
                fw.StoreID = recentFolder.StoreID;
                fw.PropertyName = _addin.GetFolderPath(recentFolder.EntryID, recentFolder.StoreID);
                fw.FolderName = _addin.GetFolderName(recentFolder.EntryID, recentFolder.StoreID);
                fw.FolderPath = fw.PropertyName;
                if (!itemExists(fw.PropertyName))
                {
                    cmbMoveFolder.Items.Add(fw);
                }
            }
        }
    }
}
