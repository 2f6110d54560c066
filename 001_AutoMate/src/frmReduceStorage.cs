/*
 * Builds one timed rule from the dialog's choices and writes it through the Entities context in
 * two saves: first the rule row, then its condition and action rows. The source folder comes from
 * the active explorer or the Outlook folder picker and is kept as entry and store IDs. After
 * creation the same form renames, tests or opens the rule, with button captions serving as its
 * state. The context and MAPI namespace live for the whole form and are released in FormClosing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AutoMate
{
    using DataModel;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Dialog that builds a single rule to reduce mailbox storage: the attachments of messages in
    /// a folder that are older than a chosen age are compressed, saved to disk and removed, or
    /// deleted. Like the archive rule it is a timed rule (type 5), so the scheduler runs it. One
    /// button steps through creating the rule and then opening the advanced settings.
    /// </summary>
    public partial class frmReduceStorage : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Stays false unless Cancel is pressed while its caption is still "Cancel", so once a rule
        /// exists, closing the form does not count as cancelling.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// Entry and store IDs of the source folder; an empty entry ID means no folder was chosen,
        /// and Create Rule refuses to save.
        /// </summary>
        private string _srcentryid;
        private string _srcstoreid;
        private string _sourcefoldername;

        /// <summary>
        /// Null until Create Rule succeeds; Rename, Test Rule and Advanced... only become visible
        /// afterwards, so their handlers always find a rule.
        /// </summary>
        private Rule _rule;
        private Rule.TableWrapper _tw;
        private Entities _context;

        private AddinModule _addin;
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;

        public frmReduceStorage()
        {
            InitializeComponent();
            this.btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            txtName.Visible = false;
            lblSuccess.Visible = false;

            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");

            // The message ages must be loaded before a dropdown item can be selected.
            _context = Entities.Create(_addin.CS);
            initMsgAges();
            // Three months: attachments of recent mail are usually still wanted in place.
            CBWrapper.SelectDropdownItem(cmbMessageAge, 10);
            loadCurrentFolder();
            // The designer checks Compress but leaves the disk-folder controls enabled, so their
            // enabled state is synced once here.
            rbDetach_CheckedChanged(null, null);
        }

        /// <summary>
        /// Disposes the context and releases the MAPI namespace.
        /// </summary>
        private void frmReduceStorage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every save goes through this context, so nothing can be saved after the form closes.
            _context.Dispose();
            if (_namespace != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        /// <summary>
        /// The source folder starts as the folder shown in the active explorer; without an
        /// explorer it stays empty until the user picks one.
        /// </summary>
        private void loadCurrentFolder()
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder olfolder = null;
            try
            {
                Microsoft.Office.Interop.Outlook.Explorer olexp = _addin.OutlookApp.ActiveExplorer();
                // Any failure reading the explorer leaves the source folder empty rather than
                // aborting the dialog.
                if (olexp == null) return;
                olfolder = olexp.CurrentFolder;
            }
            catch (Exception)
            {
                return;
            }

            if (olfolder != null)
            {
                _srcentryid = olfolder.EntryID;
                _srcstoreid = olfolder.StoreID;
                _sourcefoldername = olfolder.Name;
                txtSourceFolder.Text = _addin.GetFolderPath(olfolder.EntryID, olfolder.StoreID);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(olfolder);
            }
        }

        public bool Cancelled
        {
            get { return this._cancelled; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (btnCancel.Text == "Cancel")
                _cancelled = true;
        }

        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            // PickFolder returns null when the user cancels, which keeps the earlier choice.
            Microsoft.Office.Interop.Outlook.MAPIFolder olfolder = this._namespace.PickFolder();
            if (olfolder != null)
            {
                _srcentryid = olfolder.EntryID;
                _srcstoreid = olfolder.StoreID;
                _sourcefoldername = olfolder.Name;
                txtSourceFolder.Text = _addin.GetFolderPath(olfolder.EntryID, olfolder.StoreID);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(olfolder);
            }
        }

        private void btnDetachFolder_Click(object sender, EventArgs e)
        {
            folderDialog.Description = "Please select a folder to save the attachments to";
            // An empty path is ignored, so a previous folder survives a dialog that returns no
            // selection.
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath.Length > 0)
                txtDetachFolder.Text = folderDialog.SelectedPath;
        }

        /// <summary>
        /// The disk folder applies only when the attachments are saved before they are removed.
        /// </summary>
        private void rbDetach_CheckedChanged(object sender, EventArgs e)
        {
            txtDetachFolder.Enabled = rbDetach.Checked;
            btnDetachFolder.Enabled = rbDetach.Checked;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the dialog's state, as in the other new-rule forms:
            // "Create Rule" saves the rule, then "Advanced..." opens it in the rule editor.
            if (btnCreate.Text == "Create Rule")
            {
                // Both checks run before anything is written, so a rejected click leaves no rule
                // row behind.
                if (string.IsNullOrEmpty(_srcentryid))
                {
                    MessageBoxEx.Show("Please select a Source Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (rbDetach.Checked && txtDetachFolder.Text.Length == 0)
                {
                    MessageBoxEx.Show("Please select a folder to save the attachments to before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                int attachmentaction;
                string what;
                if (rbCompress.Checked)
                {
                    attachmentaction = (int)AttachmentActionType.COMPRESS;
                    what = "Compress";
                }
                else if (rbDetach.Checked)
                {
                    attachmentaction = (int)AttachmentActionType.DETACH_RENAME;
                    what = "Save and Remove";
                }
                else
                {
                    attachmentaction = (int)AttachmentActionType.DETACH_DELETE;
                    what = "Delete";
                }

                _rule = new Rule(true);
                // For example, Delete with folder Inbox and an age shown as A gives "Delete
                // Attachments in Inbox older than A".
                _rule.RuleName = string.Format("{0} Attachments in {1} older than {2}", what, _sourcefoldername, cmbMessageAge.Text);
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = (int)RuleSettings.RuleType.reTypeAfterTime;
                _context.Rules.Add(_rule);
                // Saved first so that _rule.RuleID holds the key the condition and action rows
                // are attached to.
                _context.SaveChanges();

                // Returns the wrapper whose condition and action rows are filled in below and
                // written by the second SaveChanges.
                _tw = Rule.AddDependancies(_context, _rule.RuleID);

                _tw.condition.SrcEntryID = this._srcentryid;
                _tw.condition.SrcStoreID = this._srcstoreid;
                // Stored as the same path text shown in txtSourceFolder, derived from the IDs
                // rather than copied from the box.
                _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                // The combo values are MsgAgeIDs, because initMsgAges builds each CBWrapper from a
                // MsgAge's ID.
                _tw.condition.MsgAgeID = CBWrapper.GetSelectedValue(cmbMessageAge);
                // Only messages that have attachments are acted on.
                _tw.condition.AttachmentStatus = (int)AttachMatchType.amHasAttachments;

                _tw.action.AttachmentActionEnable = true;
                _tw.action.AttachmentAction = attachmentaction;
                // The disk folder is stored only for Save and Remove; the other actions leave it
                // unset.
                if (rbDetach.Checked)
                    _tw.action.AttachmentFolder = txtDetachFolder.Text;

                _context.SaveChanges();

                _cancelled = false;
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = true;
                btnCreate.Text = "Advanced...";
                // Renaming the button keeps a later Cancel click from setting _cancelled, since
                // the rule already exists.
                btnCancel.Text = "Close";

                // An open rule manager is reloaded so that it lists the new rule.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible)
                {
                    _addin.RuleManager.LoadAllRules(true);
                }
            }
            else if (btnCreate.Text == "Advanced...")
            {
                this.Visible = false;
                // The form is hidden first so that the rule editor opens on its own, working on
                // the saved RuleID.
                DlgRuleProperties dlg = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dlg.ShowDialog();
            }
        }

        private void btnTestRule_Click(object sender, EventArgs e)
        {
            // The engine runs against the same context, so it uses the rule exactly as last saved,
            // including any rename.
            this.Visible = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            RuleEngine engine = new RuleEngine(_context);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.Execute(_rule, true);

            // The preview shows the items the engine gathered into PreviewItems and is disposed
            // once it closes.
            DlgPreview preview = new DlgPreview(_addin, _rule.RuleID);
            preview.MailItems = engine.PreviewItems;
            preview.RuleName = _rule.RuleName;
            preview.ShowDialog();
            preview.Dispose();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // The caption toggles between editing and saving the name, as Create Rule does for the
            // whole form.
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

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Leaving the box also saves the name and makes it read-only again, so an edit is kept
            // even if Save is never clicked.
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.ReadOnly = true;
            btnCreate.Focus();
        }

        private void initMsgAges()
        {
            // Ordering by ID fixes the dropdown order; the ID stays with each entry for saving,
            // while the description is what the user sees.
            foreach (MsgAge item in _context.MsgAges.OrderBy(m => m.MsgAgeID))
            {
                // "After reading" (100) is no age for a timed rule.
                if (item.MsgAgeID != 100)
                {
                    cmbMessageAge.Items.Add(new CBWrapper(item.Description, Convert.ToInt32(item.MsgAgeID)));
                }
            }
        }
    }
}
