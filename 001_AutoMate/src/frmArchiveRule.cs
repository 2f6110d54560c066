/*
 * Builds one archive rule: messages older than a chosen age in a source Outlook folder are moved
 * to a destination folder. The constructor opens a data context and fills the age list. Unless
 * limited mode is on, it then fills the form from the current Outlook selection, adds recent
 * folders and preselects a destination. Create Rule saves the rule and its condition and action,
 * then turns the form into a post-create panel whose buttons rename, test or open the rule. Button
 * captions double as the form's state, so the click handlers branch on their text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AutoMate
{
    using DataModel;
    using DevComponents.DotNetBar;

    public class frmArchiveRule : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Set only when Cancel is pressed while its caption is still "Cancel", so before a rule
        /// exists; Create Rule resets it to false.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// When true, the form does not prefill from the Outlook selection or the recent folders,
        /// leaving source and destination to the pickers.
        /// </summary>
        private bool _limitedmode;
        /// <summary>
        /// Source folder IDs, set either from the selection or from the picker; Create Rule writes
        /// them into the rule's condition, and they stay null if neither path ran.
        /// </summary>
        private string _srcentryid;
        private string _srcstoreid;

        /// <summary>
        /// Created by Create Rule; the rename, test, advanced and name-leave handlers all read it
        /// and assume it has been set.
        /// </summary>
        private Rule _rule;
        private Rule.TableWrapper _tw;
        /// <summary>
        /// Shared by every query and save on the form; disposed in FormClosing.
        /// </summary>
        private Entities _context;

        private AddinModule _addin;
        private Microsoft.Office.Interop.Outlook._Application _olApp;
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;
        
        private FolderSuggest _suggest;
        private string _sourcefoldername;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTestRule;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Button btnMoveFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSourceFolder;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbMessageAge;
        private System.Windows.Forms.ComboBox cmbMoveFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;

        public frmArchiveRule()
        {
            InitializeComponent();
            this.btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            txtName.Visible = false;
            lblSuccess.Visible = false;

            // Needs a running add-in module, because the Outlook application, the connection
            // string and folder-path lookups all come from it.
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");

            _context = Entities.Create(_addin.CS);
            _suggest = new FolderSuggest(_context);
            initMsgAges();
            // Must run after initMsgAges has filled the list; it preselects the entry whose value
            // is 9.
            CBWrapper.SelectDropdownItem(cmbMessageAge, 9);
        }

        /// <summary>
        /// The order matters: the selection's suggestions go in first, recent folders only add
        /// paths not yet listed, and selectBestFolderMatch then chooses from the full list.
        /// </summary>
        public frmArchiveRule(bool limitedmode) : this()
        {
            _limitedmode = limitedmode;
            if (!_limitedmode)
            {
                loadSelectionData();
                addRecentFolders();
                selectBestFolderMatch();
            }
        }

        private void frmArchiveRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The context and the MAPI namespace are released here, not in Dispose.
            _context.Dispose();
            if (_namespace != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        private void loadSelectionData()
        {
            Microsoft.Office.Interop.Outlook.Explorer olexp = null;
            try
            {
                // If ActiveExplorer throws or returns null, the form stays empty and the user must
                // pick the folders by hand.
                olexp = _addin.OutlookApp.ActiveExplorer();
                if (olexp == null) return;
            }
            catch (Exception)
            {
                return;
            }
            
            // Only the first supported item sets the source folder, but every supported item feeds
            // suggestions to the destination list.
            bool first = false;
            
            if (olexp.Selection != null &&
                olexp.Selection.Count > 0)
            {
                foreach (object olitem in olexp.Selection)
                {
                    // Other selected item types, such as contacts or appointments, are skipped
                    // entirely.
                    if (olitem is Microsoft.Office.Interop.Outlook.MailItem || 
                        olitem is Microsoft.Office.Interop.Outlook.PostItem ||
                        olitem is Microsoft.Office.Interop.Outlook.SharingItem ||
                        olitem is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        OutlookItem item = new OutlookItem(olitem);
                        if (first == false)
                        {
                            first = true;
                            Microsoft.Office.Interop.Outlook.MAPIFolder olfolder = item.Parent;
                            if (olfolder != null)
                            {
                                _srcentryid = olfolder.EntryID;
                                _srcstoreid = olfolder.StoreID;
                                _sourcefoldername = olfolder.Name;
                                txtSourceFolder.Text = _addin.GetFolderPath(olfolder.EntryID, olfolder.StoreID);
                                // Releases the folder COM object at once, keeping only its IDs,
                                // name and path.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(olfolder);
                            }
                        }
                        suggestFolders(item);
                        item.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the first item with the strictly highest Hits, so ties go to the earlier entry.
        /// For example, hits 2, 5, 5 select the second item. SelectedItem is set on every pass, but
        /// its final value is that maximum.
        /// </summary>
        private void selectBestFolderMatch()
        {
            if (this.cmbMoveFolder.Items.Count == 0) return;

            FolderWrapper fw = (FolderWrapper)cmbMoveFolder.Items[0];
            foreach (FolderWrapper f in cmbMoveFolder.Items)
            {
                if (f.Hits > fw.Hits)
                {
                    fw = f;
                }
                cmbMoveFolder.SelectedItem = fw;
            }
        }

        /// <summary>
        /// Adds each suggestion whose PropertyName is not yet listed, then selects index 0;
        /// selectBestFolderMatch may later change that choice.
        /// </summary>
        private void suggestFolders(OutlookItem olitem)
        {
            var suggestions = this._suggest.Execute(olitem);
            foreach (FolderWrapper item in suggestions)
            {
                if (itemExists(item.PropertyName) == false)
                    cmbMoveFolder.Items.Add(item);
            }

            if (cmbMoveFolder.Items.Count > 0) cmbMoveFolder.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Linear search comparing full folder paths; this is the only duplicate check the lists
        /// use.
        /// </summary>
        private bool itemExists(string value)
        {
            foreach (FolderWrapper item in cmbMoveFolder.Items)
            {
                if (item.PropertyName == value)
                    return true;
            }
            return false;
        }

        public bool Cancelled
        {
            get { return this._cancelled; }
        }

        /// <summary>
        /// Only hides the form. After a rule is created the caption reads "Close", so _cancelled
        /// stays false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (btnCancel.Text == "Cancel")
                _cancelled = true;
        }

        private void btnSourceFolder_Click(object sender, EventArgs e)
        {
            // PickFolder returns null when the user dismisses the picker, which leaves the current
            // source unchanged.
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

        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            // A picked destination is added and selected, and also stored as a recent folder, so
            // addRecentFolders can offer it next time.
            Microsoft.Office.Interop.Outlook.MAPIFolder olfolder = this._namespace.PickFolder();
            if (olfolder != null)
            {
                FolderWrapper item = new FolderWrapper();
                item.ID = 0;
                item.EntryID = olfolder.EntryID;
                item.StoreID = olfolder.StoreID;
                item.FolderName = olfolder.Name;
                item.PropertyName = _addin.GetFolderPath(olfolder.EntryID, olfolder.StoreID);

                cmbMoveFolder.Items.Add(item);
                cmbMoveFolder.SelectedItem = item;

                RecentFolder.AddNewTrimExtras(_context, olfolder.EntryID, olfolder.StoreID, item.PropertyName);

                System.Runtime.InteropServices.Marshal.ReleaseComObject(olfolder);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (btnCreate.Text == "Create Rule")
            {
                // A destination is required; without one no rule is created.
                if (this.cmbMoveFolder.SelectedItem == null)
                {
                    MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                FolderWrapper fw = (FolderWrapper)cmbMoveFolder.SelectedItem;
                _suggest.UpdateDomain(fw);

                // The rule is saved before AddDependancies is called with its RuleID, so the
                // condition and action rows can be tied to it.
                _rule = new Rule(true);
                _rule.RuleName = string.Format("Archive Messages from {0} to {1}", _sourcefoldername, fw.FolderName);
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = 5;
                _context.Rules.Add(_rule);
                _context.SaveChanges();

                _tw = Rule.AddDependancies(_context, _rule.RuleID);

                _tw.condition.SrcEntryID = this._srcentryid;
                _tw.condition.SrcStoreID = this._srcstoreid;
                _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                // The age comes from the selected entry's value in the age list.
                _tw.condition.MsgAgeID = CBWrapper.GetSelectedValue(cmbMessageAge);

                _tw.action.MoveAction = true;
                // The path is the combo's display text, while the IDs come from the selected
                // FolderWrapper.
                _tw.action.MoveFolderPath = cmbMoveFolder.Text;
                _tw.action.EntryIDMove = fw.EntryID;
                _tw.action.StoreIDMove = fw.StoreID;
                
                // The second save stores the condition and action fields filled in above.
                _context.SaveChanges();
                
                _cancelled = false;
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = true;
                // These captions switch Create into Advanced and Cancel into Close; the click
                // handlers branch on exactly these strings.
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";
                
                // Reloads the rule manager only when it is open and visible, so it shows the new
                // rule.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible)
                {
                    _addin.RuleManager.LoadAllRules(true);
                }
            }
            else if (btnCreate.Text == "Advanced...")
            {
                this.Visible = false;
                // The form hides and opens the full properties dialog on the saved rule's ID.
                DlgRuleProperties dlg = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dlg.ShowDialog();
            }
        }
        
        private void btnTestRule_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            // The form is hidden first, and nothing here shows it again after the preview closes.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            RuleEngine engine = new RuleEngine(_context);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            // The engine runs with a custom scan folder and true as its second argument, then its
            // PreviewItems are handed to the preview dialog.
            engine.Execute(_rule, true);
            
            DlgPreview preview = new DlgPreview(_addin, _rule.RuleID);
            preview.MailItems = engine.PreviewItems;
            preview.RuleName = _rule.RuleName;
            preview.ShowDialog();
            preview.Dispose();
            
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// A two-state toggle: "Rename" unlocks the name box, "Save" writes the name and locks the
        /// box again.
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
                // Moving focus away also raises txtName_Leave, which saves the name a second time.
                btnCreate.Focus();
            }
        }

        /// <summary>
        /// Saves the box's text as the rule name whenever focus leaves the name box, then locks the
        /// box and removes its border.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.BorderStyle = BorderStyle.None;
            txtName.ReadOnly = true;
            btnCreate.Focus();
        }

        /// <summary>
        /// Fills the age list in ID order, skipping the entry with ID 100; each entry's value is
        /// the ID that Create Rule stores.
        /// </summary>
        private void initMsgAges()
        {
            foreach (MsgAge item in _context.MsgAges.OrderBy(m => m.MsgAgeID))
            {
                if (item.MsgAgeID != 100)
                {
                    cmbMessageAge.Items.Add(new CBWrapper(item.Description, Convert.ToInt32(item.MsgAgeID)));
                }
            }
        }

        private void addRecentFolders()
        {
            // Each recent folder's path and name are resolved through the add-in; paths already
            // listed from suggestions are skipped, so those entries, with their Hits, are kept.
            foreach (RecentFolder folder in _context.RecentFolders)
            {
                FolderWrapper item = new FolderWrapper();
                item.EntryID = folder.EntryID;
                item.StoreID = folder.StoreID;
                item.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);
                item.FolderName = _addin.GetFolderName(folder.EntryID, folder.StoreID);
                item.FolderPath = item.PropertyName;

                if (itemExists(item.PropertyName) == false)
                    cmbMoveFolder.Items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the context and namespace are handled in
            // FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The button panel flows right to left, so Cancel sits at the right edge.
        /// Cancel is also the form's CancelButton, so Escape runs the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSuccess = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTestRule = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnMoveFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSourceFolder = new System.Windows.Forms.Button();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMessageAge = new System.Windows.Forms.ComboBox();
            this.cmbMoveFolder = new System.Windows.Forms.ComboBox();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(37, 163);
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 226);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(410, 42);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestRule
            // 
            this.btnTestRule.Location = new System.Drawing.Point(251, 6);
            this.btnTestRule.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Click += new System.EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(170, 6);
            this.btnRename.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(70, 6);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(94, 23);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.Location = new System.Drawing.Point(373, 131);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(25, 23);
            this.btnMoveFolder.TabIndex = 7;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "By moving the messages to the following folder:";
            // 
            // btnSourceFolder
            // 
            this.btnSourceFolder.Location = new System.Drawing.Point(373, 29);
            this.btnSourceFolder.Name = "btnSourceFolder";
            this.btnSourceFolder.Size = new System.Drawing.Size(25, 23);
            this.btnSourceFolder.TabIndex = 2;
            this.btnSourceFolder.Text = "...";
            this.btnSourceFolder.Click += new System.EventHandler(this.btnSourceFolder_Click);
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Location = new System.Drawing.Point(19, 29);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.ReadOnly = true;
            this.txtSourceFolder.Size = new System.Drawing.Size(348, 20);
            this.txtSourceFolder.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Archive Messages in the following folder:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(19, 163);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 36;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "That are older than:";
            // 
            // cmbMessageAge
            // 
            this.cmbMessageAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageAge.Location = new System.Drawing.Point(19, 78);
            this.cmbMessageAge.Name = "cmbMessageAge";
            this.cmbMessageAge.Size = new System.Drawing.Size(157, 21);
            this.cmbMessageAge.TabIndex = 4;
            // 
            // cmbMoveFolder
            // 
            this.cmbMoveFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFolder.FormattingEnabled = true;
            this.cmbMoveFolder.Location = new System.Drawing.Point(19, 132);
            this.cmbMoveFolder.Name = "cmbMoveFolder";
            this.cmbMoveFolder.Size = new System.Drawing.Size(348, 21);
            this.cmbMoveFolder.TabIndex = 6;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(39, 190);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 37;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // frmArchiveRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 268);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmbMoveFolder);
            this.Controls.Add(this.cmbMessageAge);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.btnMoveFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSourceFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmArchiveRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Archive Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmArchiveRule_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
