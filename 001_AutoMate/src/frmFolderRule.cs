/*
 * Shows a dialog that builds a simple rule moving Inbox messages from listed senders, or from
 * anyone, into a chosen Outlook folder, and stores it through the shared data context. The
 * constructor attaches to the running add-in, opens the MAPI namespace and the context, and the
 * overload with a flag can pre-fill senders from the explorer selection and fill the folder list
 * with suggested and recent folders. Create Rule checks the input, saves the rule and then its
 * condition and action rows, and turns the form into a post-creation state where the same buttons
 * rename, test, open advanced properties or close. The context and namespace stay open for the
 * form's lifetime and are released in FormClosed.
 */
namespace AutoMate
{
    // System Namespaces
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    // DataModel
    using DataModel;

    // MS Outlook
    using Outlook = Microsoft.Office.Interop.Outlook;

    public partial class frmFolderRule : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Becomes true only when the Cancel button is clicked while it still reads "Cancel"; a
        /// successful create sets it back to false.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// Set when a selected item supplies an on-behalf-of sender address.
        /// </summary>
        private bool _onbehalf;
        /// <summary>
        /// When true, the form starts with empty sender and folder lists.
        /// </summary>
        private bool _limitedmode;
        private AddinModule _addin;
        private FolderSuggest _suggest;
        /// <summary>
        /// The rule saved by Create Rule; Rename, Test, Advanced and txtName_Leave all use it, and
        /// their controls stay hidden until creation sets it.
        /// </summary>
        private Rule _rule;
        private Rule.TableWrapper _tw;
        /// <summary>
        /// Shared by the suggester, the rule engine and every save on this form; disposed in
        /// FormClosed.
        /// </summary>
        private Entities _context;
        private Outlook.NameSpace _namespace;

        /// <summary>
        /// The add-in instance is needed first because the namespace and the context both come from
        /// it. Rename, Test and the success controls are hidden until a rule exists.
        /// </summary>
        public frmFolderRule()
        {
            InitializeComponent();

            // Hide the following toolbar buttons
            this.btnRename.Visible = false;
            this.btnTestRule.Visible = false;
            
            // Hide the following labels
            this.picStatus.Visible = false;
            this.lblSuccess.Visible = false;
            this.cmbMoveFolder.Items.Clear();
            this.cmbMoveFolder.Text = string.Empty;
            this._addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            this._namespace = this._addin.OutlookApp.GetNamespace("MAPI");
            this._context = Entities.Create(this._addin.CS);
            this._suggest = new FolderSuggest(this._context);
        }
        /// <summary>
        /// The order matters: selection suggestions go in first and select index 0, recent folders
        /// are then appended without duplicate paths, and the best match is chosen last from the
        /// combined list.
        /// </summary>
        public frmFolderRule(bool limitedmode)
            : this()
        {
            this._limitedmode = limitedmode;
            if (!this._limitedmode)
            {
                this.loadSelectionData();
                this.addRecentFolders();
                this.SelectBestFolderMatch();
            }
        }
        /// <summary>
        /// Disposes the context and releases the COM namespace held since construction.
        /// </summary>
        private void frmFolderRule_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._context.Dispose();
            if (this._namespace != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this._namespace);
            }
        }
        public bool Cancelled
        {
            get { return this._cancelled; }
        }

        /// <summary>
        /// Picks the entry with the most Hits; because the test is a strict greater-than, the
        /// earliest entry wins ties, so hits 3, 5, 5 select the second entry. With zero or one
        /// entries it returns and leaves the current selection.
        /// </summary>
        private void SelectBestFolderMatch()
        {
            if (this.cmbMoveFolder.Items.Count <= 1)
            {
                return;
            }

            var highhit = (FolderWrapper)this.cmbMoveFolder.Items[0];
            foreach (FolderWrapper fw in this.cmbMoveFolder.Items)
            {
                if (fw.Hits > highhit.Hits)
                {
                    highhit = fw;
                }
                this.cmbMoveFolder.SelectedItem = highhit;
            }
        }
        /// <summary>
        /// Adds each suggested folder whose PropertyName is not already listed, then selects the
        /// first list entry.
        /// </summary>
        private void suggestFolders(OutlookItem olitem)
        {
            foreach (FolderWrapper folder in this._suggest.Execute(olitem))
            {
                if (!this.ItemExists(folder.PropertyName))
                {
                    this.cmbMoveFolder.Items.Add(folder);
                }
            }

            if (this.cmbMoveFolder.Items.Count > 0)
            {
                this.cmbMoveFolder.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Linear scan comparing PropertyName with ordinal, case-sensitive string equality; every
        /// list entry must be a FolderWrapper for the cast to succeed.
        /// </summary>
        private bool ItemExists(string value)
        {
            foreach (var item in this.cmbMoveFolder.Items)
            {
                if (((FolderWrapper)item).PropertyName == value)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Fills the sender list from the items selected in the active explorer, also feeding each
        /// item to the folder suggester.
        /// </summary>
        private void loadSelectionData()
        {
            var listviewitem = default(ListViewItem);
            var explore = default(Outlook.Explorer);

            try
            {
                explore = this._addin.OutlookApp.ActiveExplorer();
                // No explorer, or an exception from asking for one, ends the method silently with
                // the lists as they are.
                if (explore == null)
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            if ((explore.Selection != null) && explore.Selection.Count > 0)
            {
                foreach (var item in explore.Selection)
                {
                    // Only mail, post, sharing and meeting items are considered; other selected
                    // items are skipped.
                    if ((item is Outlook.MailItem) || (item is Outlook.PostItem) || (item is Outlook.SharingItem) || (item is Outlook.MeetingItem))
                    {
                        var olitem = new OutlookItem(item);
                        this.suggestFolders(olitem);
                        // An on-behalf-of address takes precedence; the plain From address is used
                        // only when that comes back empty, and an empty From adds nothing.
                        var s = olitem.OnBehalfOfFromAddress(this._addin.ActiveRDOSession);
                        if (s.Length > 0)
                        {
                            listviewitem = new ListViewItem(s, 0);
                            if (listviewitem != null && !this.lstFrom.Items.Contains(listviewitem))
                            {
                                this.lstFrom.Items.Add(listviewitem);
                            }
                            this._onbehalf = true;
                        }
                        else
                        {
                            s = olitem.FromAddress;
                            if (s.Length > 0)
                            {
                                listviewitem = new ListViewItem(s, 0);
                                if (!this.lstFrom.Items.Contains(listviewitem))
                                {
                                    this.lstFrom.Items.Add(listviewitem);
                                }
                            }
                        }
                        // Each wrapper is disposed after its addresses and suggestions have been
                        // read.
                        olitem.Dispose();
                    }
                }
            }
            // A width of -2 asks the ListView to size the column automatically after the items are
            // added.
            this.lstFrom.Columns[0].Width = -2;
        }

        /// <summary>
        /// Hides the form instead of closing it. Once a rule is created the button reads "Close",
        /// so Cancelled stays false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) 
        {
            this.Visible = false;
            if (this.btnCancel.Text == @"Cancel")
            {
                this._cancelled = true;
            }
        }
        /// <summary>
        /// PickFolder returns null when the picker is dismissed, in which case nothing changes.
        /// </summary>
        private void btnMoveFolder_Click(object sender, System.EventArgs e)
        {
            var folder = this._namespace.PickFolder();
            if (folder != null)
            {
                var fw = new FolderWrapper();
                // An ID of 0 marks an entry picked by hand rather than one loaded from stored
                // data.
                fw.ID = 0;
                fw.EntryID = folder.EntryID;
                fw.StoreID = folder.StoreID;
                fw.FolderName = folder.Name;
                fw.PropertyName = this._addin.GetFolderPath(folder.EntryID, folder.StoreID);
                
                this.cmbMoveFolder.Items.Add(fw);
                this.cmbMoveFolder.SelectedItem = fw;
                // Records the picked folder as recent so later dialogs list it, then releases the
                // COM folder once its values have been copied.
                RecentFolder.AddNewTrimExtras(this._context, folder.EntryID, folder.StoreID, fw.PropertyName);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }
        /// <summary>
        /// Behaves by the button text: "Create Rule" validates and saves a new rule, "Advanced..."
        /// opens the full properties dialog for the rule just saved.
        /// </summary>
        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            var folderWrapper = (FolderWrapper)this.cmbMoveFolder.SelectedItem;
            if (this.btnCreate.Text == @"Create Rule")
            {
                if (this.cmbMoveFolder.SelectedItem == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!this.rbEveryone.Checked && this.lstFrom.Items.Count == 0)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Please add at least one sender before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this._suggest.UpdateDomain(folderWrapper);
                var inboxfolder = this._namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                var explore = default(Microsoft.Office.Interop.Outlook.Explorer);

                try
                {
                    // If there is no active explorer the handler returns before any rule is saved;
                    // if asking throws, creation continues with a null explorer.
                    explore = this._addin.OutlookApp.ActiveExplorer();
                    if (explore == null)
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                }
                this._rule = new Rule(true);
                if (explore != null && explore.Selection != null && explore.Selection.Count > 0)
                {
                    new OutlookItem(explore.Selection[1]);
                }
             
                if (explore != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(explore);
                }
                if (this.rbEveryone.Checked)
                {
                    // The name uses only the first listed sender: with first sender S and folder
                    // Projects it becomes "File messages from S to Projects".
                    this._rule.RuleName = string.Format("File messages from people to {0} by Sender", folderWrapper.FolderName);
                }
                else
                {
                    this._rule.RuleName = string.Format("File messages from {0} to {1}", this.lstFrom.Items[0].Text, folderWrapper.FolderName);
                }
                this._rule.Active = true;
                this._rule.RuleGroupID = 1;
                this._rule.RuleType = 0;
                this._rule.ProcessNewerOnly = true;
                this._context.Rules.Add(this._rule);
                // The rule is saved before AddDependancies so the RuleID handed to it belongs to a
                // stored row.
                this._context.SaveChanges();

                this._tw = Rule.AddDependancies(this._context, this._rule.RuleID);
                // The condition always watches the default Inbox of the session.
                this._tw.condition.SrcEntryID = inboxfolder.EntryID;
                this._tw.condition.SrcStoreID = inboxfolder.StoreID;
                this._tw.condition.SourceFolderPath = this._addin.GetFolderPath(this._tw.condition.SrcEntryID, this._tw.condition.SrcStoreID);
                if (this.rbFollowing.Checked)
                {
                    // For "From Anyone" no FromAddress is written, so the condition carries no
                    // sender filter.
                    this._tw.condition.FromAddress = ContactChooser.GetSemiList(this.lstFrom.Items);
                }
                this._tw.action.MoveAction = true;
                // The path comes from the combo's display text, while the IDs come from the
                // selected wrapper.
                this._tw.action.MoveFolderPath = this.cmbMoveFolder.Text;
                this._tw.action.EntryIDMove = folderWrapper.EntryID;
                this._tw.action.StoreIDMove = folderWrapper.StoreID;
                if (this.chkAutoCreateFolder.Checked)
                {
                    // This create-mode value is stored only when the auto-create box is ticked;
                    // otherwise the action keeps its default.
                    this._tw.action.MoveFolderCreateMode = 8388609;
                }
                // A second save stores the condition and action edits made after the dependencies
                // were created.
                this._context.SaveChanges();

                if (inboxfolder != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(inboxfolder);
                }
                this._cancelled = false;
                this.txtName.Text = this._rule.RuleName;
                this.txtName.Visible = true;
                this.lblSuccess.Visible = true;
                this.picStatus.Visible = true;
                this.btnRename.Visible = true;
                this.btnTestRule.Visible = true;
                // From here on, the Create and Cancel buttons act as Advanced and Close, and the
                // rule name is shown read-only.
                this.btnCreate.Text = @"Advanced...";
                this.btnCancel.Text = @"Close";
                
                // Reloads the rule manager window only when it exists and is visible, so the new
                // rule appears there.
                if ((this._addin.RuleManager != null) && this._addin.RuleManager.Visible)
                {
                    this._addin.RuleManager.LoadAllRules(true);
                }
            }
            else if (this.btnCreate.Text == @"Advanced...")
            {
                this.Visible = false;
                var l = new DlgRuleProperties(this._addin, 1, this._rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                l.ShowDialog();
            }
        }
        /// <summary>
        /// Toggles between editing and saving the rule name, using the button text as the state.
        /// </summary>
        private void btnRename_Click(object sender, System.EventArgs e)
        {
            if (this.btnRename.Text == @"Rename")
            {
                this.btnRename.Text = @"Save";
                this.txtName.ReadOnly = false;
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
            else if (this.btnRename.Text == @"Save")
            {
                this.btnRename.Text = @"Rename";
                this._rule.RuleName = this.txtName.Text;
                this._context.SaveChanges();
                this.txtName.ReadOnly = true;
                this.btnCreate.Focus();
            }
        }
        /// <summary>
        /// Hides the form, runs the rule over its folders in preview mode, and shows the collected
        /// items in a modal preview dialog that is disposed afterwards.
        /// </summary>
        private void btnTestRule_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            this.Cursor = Cursors.WaitCursor;

            var engine = new RuleEngine(this._context);
            engine.ScanFolder = AutoMate.RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.Execute(this._rule, true);

            var prv = new DlgPreview((AddinExpress.MSO.ADXAddinModule)this._addin, this._rule.RuleID)
                          {
                              MailItems = engine.PreviewItems, 
                              RuleName = this._rule.RuleName
                          };
            prv.ShowDialog();
            prv.Dispose();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves whatever the box holds whenever focus leaves it, even when it was not opened for
        /// editing, and locks it again.
        /// </summary>
        private void txtName_Leave(object sender, System.EventArgs e)
        {
            this._rule.RuleName = this.txtName.Text;
            this._context.SaveChanges();
            this.txtName.ReadOnly = true;
            this.btnCreate.Focus();
        }
        /// <summary>
        /// Adds a placeholder sender and starts in-place editing, which works because the list
        /// allows label editing.
        /// </summary>
        private void btnFromAdd_Click(object sender, System.EventArgs e)
        {
            var listviewitem = new ListViewItem("new contact", 0);
            this.lstFrom.Items.Add(listviewitem);
            listviewitem.EnsureVisible();
            listviewitem.BeginEdit();
        }
        private void btnFromRemove_Click(object sender, System.EventArgs e)
        {
            foreach (var item in this.lstFrom.SelectedItems)
            {
                ((ListViewItem)item).Remove();
            }
        }
        /// <summary>
        /// The chooser's result replaces the list only when it returns at least one address, so an
        /// empty result leaves existing senders in place.
        /// </summary>
        private void btnFromAB_Click(object sender, System.EventArgs e)
        {
            var contact = new ContactChooser();
            var addresses = contact.ShowContactDialog(this.lstFrom.Items);
            if (addresses.Count > 0) this.lstFrom.Items.Clear();
            var listviewitem = default(ListViewItem);
            foreach (var item in addresses)
            {
                listviewitem = new ListViewItem(item, 0);
                this.lstFrom.Items.Add(listviewitem);
            }
            this.lstFrom.Columns[0].Width = -2;
        }
        /// <summary>
        /// Appends each stored recent folder, resolving its path and name through the add-in and
        /// skipping paths already listed.
        /// </summary>
        private void addRecentFolders()
        {
            foreach (RecentFolder row in this._context.RecentFolders)
            {
                var fw = new FolderWrapper();
                fw.EntryID = row.EntryID;
                fw.StoreID = row.StoreID;
                fw.PropertyName = this._addin.GetFolderPath(row.EntryID, row.StoreID);
                fw.FolderName = this._addin.GetFolderName(row.EntryID, row.StoreID);
                fw.FolderPath = fw.PropertyName;

                if (!this.ItemExists(fw.PropertyName))
                {
                    this.cmbMoveFolder.Items.Add(fw);
                }
            }
        }
        
        /// <summary>
        /// Both radio handlers read rbFollowing, so the sender controls end up enabled only while
        /// "following people" is checked, whichever button raised the event.
        /// </summary>
        private void rbEveryone_CheckedChanged(object sender, EventArgs e)
        {
            this.lstFrom.Enabled = this.rbFollowing.Checked;
            this.btnFromAdd.Enabled = this.rbFollowing.Checked;
            this.btnFromRemove.Enabled = this.rbFollowing.Checked;
            this.btnFromAB.Enabled = this.rbFollowing.Checked;
        }
        private void rbFollowing_CheckedChanged(object sender, EventArgs e)
        {
            this.lstFrom.Enabled = this.rbFollowing.Checked;
            this.btnFromAdd.Enabled = this.rbFollowing.Checked;
            this.btnFromRemove.Enabled = this.rbFollowing.Checked;
            this.btnFromAB.Enabled = this.rbFollowing.Checked;
        }
    }
}
