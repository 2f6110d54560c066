using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataModel;
using System.Linq;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.IO;

namespace AutoMate
{
    public partial class frmFileAfterReply : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Set to true only by Cancel while its caption still reads "Cancel", so closing after a
        /// rule was created does not count as cancelled.
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// When true, the constructor skips the selection, suggestion and recent-folder loading,
        /// leaving both lists empty.
        /// </summary>
        private bool _limitedmode = false;
        /// <summary>
        /// Assigned only in btnCreate_Click; the Rename, name-edit and Advanced paths all rely on
        /// it having been set there.
        /// </summary>
        private DataModel.Rule _rule;
        private Entities _context;
        private AddinModule _addin = null;
        private FolderSuggest _suggest;
        private NameSpace _namespace = null;


        /// <summary>
        /// Hides every control that only makes sense after a rule exists, then connects to the
        /// running add-in, its MAPI namespace, a new data context and the folder suggester built on
        /// it.
        /// </summary>
        public frmFileAfterReply()
        {
            InitializeComponent();

            btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            txtName.Visible = false;
            lblSuccess.Visible = false;

            cmbMoveFolder.Items.Clear();
            cmbMoveFolder.Text = "";

            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            _context = Entities.Create(_addin.CS);
            _suggest = new FolderSuggest(_context);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the shared setup exists first. Order matters:
        /// suggestions enter the combo first, recent folders are appended only when their path is
        /// new, and the best match is then picked from the combined list.
        /// </summary>
        public frmFileAfterReply(bool limitedmode) : this()
        {
            _limitedmode = limitedmode;

            if (!_limitedmode)
            {
                loadSelectionData();

                //Additional frequenctly used folder information, based on data collected
                addRecentFolders();

                //Select the folder that appears to be the best candidate to use. This is based on history, processing,the selected
                //email items recent folder list positioning (history),etc.
                selectBestFolderMatch();
            }
        }

        private void frmFileAfterReply_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();

            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
        }

        /// <summary>
        /// Returns silently when there is no active explorer or asking for it throws; the sender
        /// list and folder combo are then left as they are.
        /// </summary>
        private void loadSelectionData()
        {
            ListViewItem lvitm = null;
            Microsoft.Office.Interop.Outlook.Explorer Explorer = null;

            try
            {
                Explorer = _addin.OutlookApp.ActiveExplorer();
                if (Explorer == null)
                    return;
            }
            catch (System.Exception)
            {
                return;
            }

            //Only the first selected message is used for this dialog
            if (Explorer.Selection != null && Explorer.Selection.Count > 0)
            {
                //Select only supported message types (i.e. everything except filesystem objects - saved folders, documents, etc.)
                var itm = Explorer.Selection[1];

                // Only these item types are turned into an OutlookItem; any other selected object
                // adds nothing.
                if (itm is MailItem || itm is PostItem || itm is SharingItem || itm is MeetingItem)
                {
                    var olitem = new OutlookItem(itm);
                    suggestFolders(olitem);

                    //Save the sender so we can present it in the From address (if enabled)
                    if (olitem.FromAddress.Length > 0)
                    {
                        // Image index 0 is the single user3.png entry in imlAddresses.
                        lvitm = new ListViewItem(olitem.FromAddress, 0);    //Assume all are contacts from AB for now
                        if (!lstFrom.Items.Contains(lvitm))
                            lstFrom.Items.Add(lvitm);
                    }

                    // Released only after both the folder suggestions and the sender address have
                    // been read from it.
                    olitem.Dispose();
                }
            }
        }

        /// <summary>
        /// Keeps the first item with the strictly highest Hits, so ties go to the earlier entry.
        /// Example: Hits 3, 5, 5 selects the second item.
        /// </summary>
        private void selectBestFolderMatch()
        {
            if (cmbMoveFolder.Items.Count == 0)
                return;

            FolderWrapper fw = (FolderWrapper)cmbMoveFolder.Items[0];

            foreach (FolderWrapper itm in cmbMoveFolder.Items)
            {
                if (itm.Hits > fw.Hits)
                {
                    fw = itm;
                }
                // Reassigned on every pass, so the selection ends on the winner once the loop
                // finishes.
                cmbMoveFolder.SelectedItem = fw;
            }
        }

        /// <summary>
        /// Merges suggester results into the combo, skipping any whose PropertyName is already
        /// listed, and preselects the first entry.
        /// </summary>
        private void suggestFolders(OutlookItem olitem)
        {
            //Get the suggest list and merge into the mix of candidate items that may appear in the drop-down
            var folders = _suggest.Execute(olitem);

            foreach (FolderWrapper fw in folders)
            {
                if (!itemExists(fw.PropertyName))
                    cmbMoveFolder.Items.Add(fw);
            }

            //Select first item in list by default
            if (cmbMoveFolder.Items.Count > 0)
                cmbMoveFolder.SelectedIndex = 0;
        }

        /// <summary>
        /// Linear scan that casts every combo item to FolderWrapper and compares it by
        /// PropertyName, the folder path used as the de-duplication key.
        /// </summary>
        private bool itemExists(string value)
        {
            foreach (var itm in cmbMoveFolder.Items)
            {
                if (((FolderWrapper)itm).PropertyName == value)
                    return true;
            }
            return false;
        }

        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            // This local shadows the _namespace field, so releasing it below leaves the form's own
            // namespace untouched.
            NameSpace _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            MAPIFolder destFolder = _namespace.PickFolder();

            // PickFolder gives null when the user dismisses the picker, and then nothing is added.
            if (destFolder != null)
            {
                FolderWrapper fw = new FolderWrapper();
                fw.ID = 0;
                fw.EntryID = destFolder.EntryID;
                fw.StoreID = destFolder.StoreID;
                fw.FolderName = destFolder.Name;
                fw.PropertyName = _addin.GetFolderPath(destFolder.EntryID, destFolder.StoreID);

                cmbMoveFolder.Items.Add(fw);
                cmbMoveFolder.SelectedItem = fw;

                //Add this folder to the recent list
                RecentFolder.AddNewTrimExtras(_context, destFolder.EntryID, destFolder.StoreID, fw.PropertyName);

                Marshal.ReleaseComObject(destFolder);
            }

            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes; the caller reads Cancelled afterwards.
            Hide();
            if (btnCancel.Text == "Cancel")
                _cancelled = true;
        }


        /// <summary>
        /// Behaviour depends on the button caption: "Create Rule" validates and saves a new rule,
        /// and "Advanced..." opens the full properties dialog for the rule just saved.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (btnCreate.Text == "Create Rule")
            {
                if (cmbMoveFolder.SelectedItem == null)
                {
                    MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (lstFrom.Items.Count == 0)
                {
                    MessageBoxEx.Show("Please add a sender before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var fw = (FolderWrapper)cmbMoveFolder.SelectedItem;
                // Passes the chosen folder to the suggester before the rule is written.
                _suggest.UpdateDomain(fw);

                // The Inbox becomes the condition's source folder further down.
                var Inbox = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

                Explorer Explorer = null;
                try
                {
                    Explorer = _addin.OutlookApp.ActiveExplorer();
                    // With no active explorer the method returns here and no rule is created. If
                    // the call throws, Explorer stays null and creation goes on.
                    if (Explorer == null)
                        return;
                }
                catch (System.Exception)
                {
                }

                //New rule (inbox) that moves to selected folder
                _rule = new DataModel.Rule(true);
                var olitem = (Explorer != null && Explorer.Selection.Count > 0) ? new OutlookItem(Explorer.Selection[1]) : null;
                // The explorer is released once its selection has been read.
                if (Explorer != null)
                    Marshal.ReleaseComObject(Explorer);

                _rule.RuleName = string.Format("After replying to {0} file to {1}", lstFrom.Items[0].Text, fw.FolderName);
                _rule.Active = true;
                _rule.RuleGroupID = (int)RuleGroups.Movers;
                _rule.RuleType = (int)RuleTypes.AfterReply;
                _rule.ProcessNewerOnly = false;

                _context.Rules.Add(_rule);
                // Saved before AddDependancies so the rule's RuleID passed to it refers to the
                // stored row.
                _context.SaveChanges();

                var wrapper = DataModel.Rule.AddDependancies(_context, _rule.RuleID);
                wrapper.condition.SrcEntryID = Inbox.EntryID;
                wrapper.condition.SrcStoreID = Inbox.StoreID;

                wrapper.condition.SourceFolderPath = _addin.GetFolderPath(wrapper.condition.SrcEntryID, wrapper.condition.SrcStoreID);
                // Every entry in lstFrom, not just the first, goes into the condition's sender
                // field.
                wrapper.condition.FromAddress = ContactChooser.GetSemiList(lstFrom.Items);

                wrapper.action.MoveAction = true;
                // The path comes from the combo's displayed text, while the entry and store IDs
                // come from the selected wrapper.
                wrapper.action.MoveFolderPath = cmbMoveFolder.Text;
                wrapper.action.EntryIDMove = fw.EntryID;
                wrapper.action.StoreIDMove = fw.StoreID;

                // A second save persists the condition and action values set above.
                _context.SaveChanges();

                if (Inbox != null)
                    Marshal.ReleaseComObject(Inbox);

                // Switches the form into its post-creation state: name box, success marker,
                // Rename, and the relabelled Advanced... and Close buttons.
                _cancelled = false;

                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = false;
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";
                _addin.updateRFStatus();

                // Refreshes the rule manager only when it exists and is showing, so the new rule
                // appears there.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible == true)
                    _addin.RuleManager.LoadAllRules(true);
            }
            else if (btnCreate.Text == "Advanced...")
            {
                Hide();
                // Opens the full rule editor for the rule saved earlier, as a modal dialog, after
                // hiding this one.
                var dgrp = new DlgRuleProperties(_addin, (int)RuleGroups.Movers, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dgrp.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles by caption: Rename unlocks txtName for editing; Save writes the edited name to
        /// the rule and locks the box again.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (btnRename.Text == "Rename")
            {
                btnRename.Text = "Save";
                txtName.ReadOnly = false;
                txtName.SelectAll();
                txtName.Focus();
            }
            else if (btnRename.Text == "Save")
            {
                btnRename.Text = "Rename";
                _rule.RuleName = txtName.Text;
                _context.SaveChanges();
                txtName.ReadOnly = true;
                btnCreate.Focus();
            }
        }
        /// <summary>
        /// Saves whenever focus leaves the box, even without pressing Save; txtName only becomes
        /// visible after creation, so _rule is set by then.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            //Same as Save logic in btnRename_Click but with designer BorderStyle logic added
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.BorderStyle = BorderStyle.None;
            txtName.ReadOnly = true;
            btnCreate.Focus();
        }

        private void btnTestRule_Click(object sender, EventArgs e)
        {
        }

        private void btnFromAdd_Click(object sender, EventArgs e)
        {
            // Adds a placeholder entry and opens it for in-place editing, which lstFrom allows
            // through LabelEdit.
            ListViewItem lvitem = new ListViewItem("new contact", 0);
            lstFrom.Items.Add(lvitem);
            lvitem.EnsureVisible();
            lvitem.BeginEdit();
        }

        private void btnFromRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem itm in lstFrom.SelectedItems)
                itm.Remove();
        }

        private void btnFromAB_Click(object sender, EventArgs e)
        {
            ContactChooser cc = new ContactChooser();
            var result = cc.ShowContactDialog(lstFrom.Items);
            // The existing senders are replaced only when the chooser returns something, so an
            // empty result keeps the current list.
            if (result.Count > 0) lstFrom.Items.Clear();

            ListViewItem lvitem = null;

            foreach (var resitem in result)
            {
                lvitem = new ListViewItem(resitem, 0);    //Assume all are contacts from AB for now
                lstFrom.Items.Add(lvitem);
            }

            // A width of -2 asks WinForms to auto-size the column.
            lstFrom.Columns[0].Width = -2;
        }

        /// <summary>
        /// Resolves each stored recent folder through the add-in into a path and a display name,
        /// adding it only if that path is not already in the combo.
        /// </summary>
        private void addRecentFolders()
        {
            foreach (var itm in _context.RecentFolders)
            {
                FolderWrapper fw = new FolderWrapper();
                fw.EntryID = itm.EntryID;
                fw.StoreID = itm.StoreID;
                fw.PropertyName = _addin.GetFolderPath(itm.EntryID, itm.StoreID);
                fw.FolderName = _addin.GetFolderName(itm.EntryID, itm.StoreID);
                fw.FolderPath = fw.PropertyName;

                if (!itemExists(fw.PropertyName))
                    cmbMoveFolder.Items.Add(fw);
            }
        }
    }
}
