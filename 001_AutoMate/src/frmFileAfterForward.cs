/*
 * An Outlook add-in dialog that builds a rule to move a message into a chosen folder after it is
 * forwarded to listed recipients. The recipient list starts with the selected item's sender, and
 * the folder combo is filled from FolderSuggest suggestions and stored recent folders. The
 * highest-Hits entry is then preselected. Create Rule validates both inputs and saves a Rule row
 * to get its ID. It then fills the rule's condition (Inbox source, recipients) and move action,
 * and switches the dialog into a rename/advanced mode. The form owns its data context and MAPI
 * namespace and releases both on FormClosing.
 */
using DevComponents.DotNetBar;
using DataModel;
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Outlook = Microsoft.Office.Interop.Outlook;


namespace AutoMate
{
    /// <summary>
    /// Button captions double as mode flags: btnCreate_Click, btnCancel_Click and btnRename_Click
    /// branch on the current Text, so changing a caption string changes behavior.
    /// </summary>
    public class frmFileAfterForward : OfficeForm
    {
        /// <summary>
        /// Set true only by Cancel while its caption is still "Cancel"; reset to false once a rule
        /// is created, and exposed through Cancelled.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// When true, the constructor skips loading the selection, recent folders and best-match
        /// selection.
        /// </summary>
        private bool _limitedmode;
        /// <summary>
        /// Assigned only when Create Rule succeeds; Rename, the name box's Leave handler and
        /// Advanced... all depend on it being set.
        /// </summary>
        private Rule _rule;
        /// <summary>
        /// Created per form in the constructor and disposed on FormClosing; every SaveChanges in
        /// this form goes through it.
        /// </summary>
        private Entities _context;
        private AddinModule _addin;
        private FolderSuggest _suggest;

        /// <summary>
        /// Held for the form's lifetime and released on closing; btnMoveFolder_Click fetches and
        /// releases its own separate namespace.
        /// </summary>
        private Outlook.NameSpace _namespace;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbMoveFolder;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTestRule;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Button btnMoveFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btnToAB;
        private DevComponents.DotNetBar.ButtonX btnToRemove;
        private DevComponents.DotNetBar.ButtonX btnToAdd;
        private System.Windows.Forms.ListView lstTo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imlAddresses;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;

        public frmFileAfterForward()
        {
            // Controls for the after-creation state start hidden; btnCreate_Click shows them once
            // the rule is saved.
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
            // FolderSuggest is given this form's context, so suggestions and UpdateDomain work
            // against the same data.
            _suggest = new FolderSuggest(_context);

        }
        /// <summary>
        /// Chains to the default constructor first, so _addin, _context and _suggest exist before
        /// any loading runs.
        /// </summary>
        public frmFileAfterForward(bool limitedmode) : this()
        {
            _limitedmode = limitedmode;
            if (!_limitedmode)
            {
                // Order matters: suggestions come first, recent folders are then appended,
                // skipping paths already listed, and only then is the highest-Hits entry chosen.
                loadSelectionData();
                addRecentFolders();
                selectBestFolderMatch();
            }                
        }

        private void frmFileAfterForward_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();

            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
            
        }

        /// <summary>
        /// Looks only at the first selected item of the active explorer; if no explorer is
        /// available it returns without adding anything.
        /// </summary>
        private void loadSelectionData()
        {
            Outlook.Explorer explorer = null;
            try
            {
                explorer = _addin.OutlookApp.ActiveExplorer();
                if (explorer == null) { return; } //Explorer seems to return null under certain conditions (for example Ctrl-Shift-O from a selected message).  We will just exit and do nothing in this case.
            }
            catch (Exception) { return; }

            ListViewItem newitem = null;
            ArrayList oItems = new ArrayList();
            string csvItems = string.Empty;

            if (explorer.Selection != null && explorer.Selection.Count > 0)
            {
                // Outlook collections are 1-based, so index 1 is the first selected item.
                object MailObject = explorer.Selection[1];

                if (MailObject is Outlook.MailItem || MailObject is Outlook.PostItem  || MailObject is Outlook.SharingItem ||  MailObject is Outlook.MeetingItem)
                {
                    OutlookItem olitem = new OutlookItem(MailObject);

                    suggestFolders(olitem);

                    // An empty sender address leaves the recipient list unchanged.
                    if (olitem.FromAddress.Length > 0)
                    {
                        newitem = new ListViewItem(olitem.FromAddress, 0);
                        if (!lstTo.Items.Contains(newitem)) { lstTo.Items.Add(newitem); }
                    }

                    olitem.Dispose();
                }
            }
        }

        private void selectBestFolderMatch()
        {
          
            if (cmbMoveFolder.Items.Count == 0)
                return;            

            // The first entry is the baseline, so another item is chosen only if its Hits beats
            // the first entry's.
            FolderWrapper maxitem = (FolderWrapper)cmbMoveFolder.Items[0];

            // Example: Hits of 3, 7, 7 select the second entry, because only a strictly greater
            // count replaces the current choice.
            foreach (FolderWrapper item in cmbMoveFolder.Items)
            {
                if (item.Hits > maxitem.Hits) 
                {
                    maxitem = item;
                }
                cmbMoveFolder.SelectedItem = maxitem;
            }
        }

        /// <summary>
        /// A folder already listed under the same PropertyName is not added again; the first entry
        /// is selected as a default that selectBestFolderMatch may later override.
        /// </summary>
        private void suggestFolders(OutlookItem olitem)
        {            
            foreach (FolderWrapper folder in _suggest.Execute(olitem))
            {
                if (!itemExists(folder.PropertyName))
                    cmbMoveFolder.Items.Add(folder);
            }

            if (cmbMoveFolder.Items.Count > 0)
                cmbMoveFolder.SelectedIndex = 0;
        }

        /// <summary>
        /// Compares PropertyName with ordinal, case-sensitive equality and casts every entry, so
        /// the combo must hold only FolderWrapper items.
        /// </summary>
        private bool itemExists(string value)
        {
            foreach (object item in cmbMoveFolder.Items)
            {
                if (((FolderWrapper)item).PropertyName == value)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// PickFolder returns null when the user cancels the picker, in which case the combo stays
        /// as it was. A picked folder is added without a duplicate check, selected, and recorded
        /// through RecentFolder.AddNewTrimExtras.
        /// </summary>
        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            Outlook.NameSpace nemspace = _addin.OutlookApp.GetNamespace("MAPI");            
            Outlook.MAPIFolder folder = nemspace.PickFolder();
            
            if (folder != null)
            {
                FolderWrapper item = new FolderWrapper();
                item.ID = 0;
                item.EntryID = folder.EntryID;
                item.StoreID = folder.StoreID;
                item.FolderName = folder.Name;
                item.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);

                cmbMoveFolder.Items.Add(item);
                cmbMoveFolder.SelectedItem = item;

                RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, item.PropertyName);

                // Released after its IDs and name have been copied into the wrapper.
                Marshal.ReleaseComObject(folder);
            }

            if (nemspace != null)
                Marshal.ReleaseComObject(nemspace);
        }

        public bool Cancelled { get { return _cancelled; } }

        /// <summary>
        /// Hides rather than closes the form; after creation the caption reads "Close", so hiding
        /// then leaves Cancelled false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (btnCancel.Text == "Cancel")
                _cancelled = true;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {           
            if (btnCreate.Text == "Create Rule")
            {
                // Both a destination folder and at least one recipient are required; either check
                // stops before anything is written.
                if (cmbMoveFolder.SelectedItem == null)
                {
                    MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                    return;
                }

                if (lstTo.Items.Count == 0)
                {
                    MessageBoxEx.Show("Please add at least one recipient before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                FolderWrapper folderitem = (FolderWrapper)cmbMoveFolder.SelectedItem;
                _suggest.UpdateDomain(folderitem); //update the domain hit history
                // The rule's source condition is always the default Inbox, whichever folder the
                // selection came from.
                Outlook.MAPIFolder folder = _namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);

                //Create the main rule record
                Outlook.Explorer explorer = null;
                try
                {
                    explorer = _addin.OutlookApp.ActiveExplorer();
                    if (explorer == null) { return; } //Explorer seems to return null under certain conditions (for example Ctrl-Shift-O from a selected message).  We will just exit and do nothing in this case.
                }
                catch (Exception) { return; }

                _rule = new Rule(true);
                OutlookItem olitem = explorer.Selection.Count > 0 ? new OutlookItem(explorer.Selection[1]) : null;

                if (explorer != null)
                    Marshal.ReleaseComObject(explorer);

                // Only the first recipient appears in the name, even when several are listed.
                _rule.RuleName = string.Format("After forwarding to {0} file to {1}", lstTo.Items[0].Text, folderitem.FolderName);
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = (int)RuleType.FileAfterForward;
                _rule.ProcessNewerOnly = false;

                _context.Rules.Add(_rule);                
                // Saving here gives _rule its RuleID, which is then passed to AddDependancies to
                // obtain the condition and action records.
                _context.SaveChanges();

                Rule.TableWrapper table = Rule.AddDependancies(_context, _rule.RuleID);                
                table.condition.SrcEntryID = folder.EntryID;
                table.condition.SrcStoreID = folder.StoreID;
                table.condition.SourceFolderPath = _addin.GetFolderPath(table.condition.SrcEntryID, table.condition.SrcStoreID);

                // All list entries, including any typed in by hand, are joined by
                // ContactChooser.GetSemiList into the single ToAddress value.
                table.condition.ToAddress = ContactChooser.GetSemiList(lstTo.Items);

                table.action.MoveAction = true;
                // The path stored is the combo's displayed text, while the entry and store IDs
                // come from the selected wrapper.
                table.action.MoveFolderPath = cmbMoveFolder.Text;
                table.action.EntryIDMove = folderitem.EntryID;
                table.action.StoreIDMove = folderitem.StoreID;
                
                // This second save persists the condition and action fields set above.
                _context.SaveChanges();
                                
                if(folder!=null)
                    Marshal.ReleaseComObject(folder);

                //Updates specific for Creation Mode
                _cancelled = false;
                // Switches to creation-complete mode: the name box and Rename appear, Create
                // becomes "Advanced..." and Cancel becomes "Close".
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;                

                btnRename.Visible = true;
                btnTestRule.Visible = false;
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";

                _addin.updateRFStatus();
                   
                //Refresh RuleManager if loaded
                if (_addin.RuleManager != null && _addin.RuleManager.Visible)
                {
                    // Reloads an open, visible RuleManager so the new rule shows there.
                    _addin.RuleManager.LoadAllRules(true);
                }
            }
            else if (btnCreate.Text == "Advanced...")
            {
               //Update to Save and Reopen Rule in default Rule Manager
                this.Visible = false;

                // Opens the full rule properties dialog for the rule already saved; this form is
                // hidden first.
                DlgRuleProperties dlgprops = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dlgprops.ShowDialog();
            }
        }

        /// <summary>
        /// The first click unlocks the name box for editing; the second saves the text as the rule
        /// name and locks it again.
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
        /// Saves whatever text the box holds whenever focus leaves it, so the name is stored even
        /// without clicking Save.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.BorderStyle = BorderStyle.None;
            txtName.ReadOnly = true;
            btnCreate.Focus();            
        }

        private void btnTestRule_Click(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// Adds a placeholder entry and starts in-place editing, which works because lstTo has
        /// LabelEdit enabled; -2 is the ListView auto-size width for the column.
        /// </summary>
        private void btnToAdd_Click(object sender, EventArgs e)
        {
            ListViewItem newitem = new ListViewItem("new contact", 0);
            lstTo.Items.Add(newitem);
            newitem.EnsureVisible();
            lstTo.Columns[0].Width = -2;
            newitem.BeginEdit();
        }

        private void btnToRemove_Click(object sender, EventArgs e)
        {
            foreach (var item in lstTo.SelectedItems)
                ((ListViewItem)item).Remove();
        }

        private void btnToAB_Click(object sender, EventArgs e)
        {
            ContactChooser cchooser = new ContactChooser();            
            // The current entries are passed in and come back with the chosen ones, so a
            // non-empty result replaces the list.
            List<string> lstresults = cchooser.ShowContactDialog(lstTo.Items);
            // An empty result keeps the existing recipients rather than clearing them.
            if (lstresults.Count > 0) lstTo.Items.Clear();

            //Populate the entries as new items in the listview
            ListViewItem item = null;
            foreach (string s in lstresults)
            {
                item = new ListViewItem(s, 0);
                lstTo.Items.Add(item);
            }
            lstTo.Columns[0].Width = -2;
        }

        /// <summary>
        /// Resolves each stored recent folder's path and display name through the add-in from its
        /// entry and store IDs; folders whose path is already listed are skipped.
        /// </summary>
        void addRecentFolders()
        {
            foreach (RecentFolder f in _context.RecentFolders)
            {
                FolderWrapper item = new FolderWrapper();                
                item.EntryID = f.EntryID;
                item.StoreID = f.StoreID;                
                item.PropertyName = _addin.GetFolderPath(f.EntryID, f.StoreID);
                item.FolderName = _addin.GetFolderName(f.EntryID, f.StoreID);
                item.FolderPath = item.PropertyName;

                if (!itemExists(item.PropertyName))
                    cmbMoveFolder.Items.Add(item);
            }           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel is both the form's CancelButton and has DialogResult.Cancel, so Escape
        /// triggers btnCancel_Click. The right-to-left flow panel places Cancel at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileAfterForward));
            this.cmbMoveFolder = new System.Windows.Forms.ComboBox();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTestRule = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnMoveFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.btnToAB = new DevComponents.DotNetBar.ButtonX();
            this.btnToRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnToAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstTo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMoveFolder
            // 
            this.cmbMoveFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFolder.FormattingEnabled = true;
            this.cmbMoveFolder.Location = new System.Drawing.Point(19, 139);
            this.cmbMoveFolder.Name = "cmbMoveFolder";
            this.cmbMoveFolder.Size = new System.Drawing.Size(348, 21);
            this.cmbMoveFolder.TabIndex = 6;
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(37, 175);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 8;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 235);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 42);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(330, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestRule
            // 
            this.btnTestRule.Location = new System.Drawing.Point(249, 6);
            this.btnTestRule.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Click += new System.EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(168, 6);
            this.btnRename.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(68, 6);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(94, 23);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.Location = new System.Drawing.Point(374, 139);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(25, 23);
            this.btnMoveFolder.TabIndex = 7;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Move the message to the following folder:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(235, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "After I forward messages to the following person:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(19, 175);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 46;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // btnToAB
            // 
            this.btnToAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnToAB.Location = new System.Drawing.Point(374, 78);
            this.btnToAB.Name = "btnToAB";
            this.btnToAB.Size = new System.Drawing.Size(25, 23);
            this.btnToAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnToAB.TabIndex = 4;
            this.btnToAB.Click += new System.EventHandler(this.btnToAB_Click);
            // 
            // btnToRemove
            // 
            this.btnToRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnToRemove.Location = new System.Drawing.Point(374, 51);
            this.btnToRemove.Name = "btnToRemove";
            this.btnToRemove.Size = new System.Drawing.Size(25, 23);
            this.btnToRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnToRemove.TabIndex = 3;
            this.btnToRemove.Click += new System.EventHandler(this.btnToRemove_Click);
            // 
            // btnToAdd
            // 
            this.btnToAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnToAdd.Location = new System.Drawing.Point(374, 25);
            this.btnToAdd.Name = "btnToAdd";
            this.btnToAdd.Size = new System.Drawing.Size(25, 23);
            this.btnToAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnToAdd.TabIndex = 2;
            this.btnToAdd.Click += new System.EventHandler(this.btnToAdd_Click);
            // 
            // lstTo
            // 
            this.lstTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTo.LabelEdit = true;
            this.lstTo.Location = new System.Drawing.Point(19, 25);
            this.lstTo.Name = "lstTo";
            this.lstTo.Size = new System.Drawing.Size(349, 76);
            this.lstTo.SmallImageList = this.imlAddresses;
            this.lstTo.TabIndex = 1;
            this.lstTo.UseCompatibleStateImageBehavior = false;
            this.lstTo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 316;
            // 
            // imlAddresses
            // 
            this.imlAddresses.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlAddresses.ImageStream")));
            this.imlAddresses.TransparentColor = System.Drawing.Color.Transparent;
            this.imlAddresses.Images.SetKeyName(0, "user3.png");
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(40, 200);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 47;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // frmFileAfterForward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 277);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnToAB);
            this.Controls.Add(this.btnToRemove);
            this.Controls.Add(this.btnToAdd);
            this.Controls.Add(this.lstTo);
            this.Controls.Add(this.cmbMoveFolder);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.btnMoveFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileAfterForward";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File After Forward Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileAfterForward_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
