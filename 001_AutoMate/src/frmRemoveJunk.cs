/*
 * Builds a junk-mail filtering rule from this form's checkboxes, radio buttons and slider, and
 * stores it through an Entities context that every handler shares. The Create button's caption
 * acts as the form's state. On "Create Rule" it inserts a rule, adds its condition and action
 * rows, fills them from the controls and saves, then reveals the rename and test controls. The
 * caption then becomes "Advanced...", which opens the full rule properties dialog for that rule.
 * The context is disposed and the MAPI namespace is released when the form closes.
 */
using System;
using System.Windows.Forms;
using AddinExpress.MSO;
using DataModel;

namespace AutoMate
{
    public class frmRemoveJunk : DevComponents.DotNetBar.OfficeForm
    {
        private AddinModule _addin;
        private bool _cancelled;
        private Rule _rule;
        /// <summary>
        /// Holds the condition and action rows that AddDependancies returns for _rule; like _rule,
        /// it stays null until the rule has been created.
        /// </summary>
        private Rule.TableWrapper _tw;
        private Entities _context;
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnCancel;
        private Button btnTestRule;
        private Button btnRename;
        private Button btnCreate;
        private RadioButton rbtnMoveToJunk;
        private RadioButton rbtnDelete;
        private CheckBox chkOnlyExternal;
        private CheckBox chkHeaderPatterns;
        private CheckBox chkBodyPatterns;
        private CheckBox chkExcludeSafeSenders;
        private Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private Label lblSuccess;
        private PictureBox picStatus;
        private CheckBox chkBayesianFiler;
        private TrackBar trkSensitivity;
        private Label label3;
        private Label label4;
        private CheckBox chkAddressBook;
        private Label label5;
        private Label label6;

        public frmRemoveJunk()
        {
            InitializeComponent();
            // The Test and Rename handlers read _rule, so these controls stay hidden until the
            // create branch has set it.
            btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            lblSuccess.Visible = false;
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            _context = Entities.Create(_addin.CS);
        }

        #region Class Events

        /// <summary>
        /// Runs at close; after this the shared context and namespace are gone, so no handler may
        /// use them afterwards.
        /// </summary>
        private void frmRemoveJunk_FormClosed(object sender, FormClosedEventArgs e)
        {
            _context.Dispose();
            if (_namespace != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        #endregion

        #region Control Events

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (btnCreate.Text == "Create Rule")
            {

                _rule = new Rule(true);
                _rule.RuleName = "Junk Mail";
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = (int)Rule.RuleTypes.rtMove;
                _rule.ProcessNewerOnly = true;
                _context.Rules.Add(_rule);
                // Saving first stores the row whose RuleID is then passed to AddDependancies; the
                // second SaveChanges below persists the condition and action edits.
                _context.SaveChanges();
                _tw = Rule.AddDependancies(_context, _rule.RuleID);
                // The source folder is always the Inbox, and its display path is looked up from
                // the same two IDs.
                _tw.condition.SrcEntryID = _addin.InboxFolder.EntryID;
                _tw.condition.SrcStoreID = _addin.InboxFolder.StoreID;
                _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                _tw.condition.PropertyMatchType = (int)Rule.MatchTypes.mtMessage;
                if (chkOnlyExternal.Checked == true)
                    _tw.condition.FromType = (int)Rule.RecipientTypes.rtExternal;
                // Each fixed pattern string is stored only when its checkbox is on, paired with
                // the pcStringCheck clause; otherwise those condition fields keep whatever
                // AddDependancies gave them.
                if (chkHeaderPatterns.Checked == true)
                {
                    _tw.condition.HeaderClause = (int)Rule.MessagePartClauses.pcStringCheck;
                    _tw.condition.Header = "Bcc: X-UIDL: \"X-Distribution: bulk\"";
                }
                if (chkBodyPatterns.Checked == true)
                {
                    _tw.condition.MessageClause = (int)Rule.MessagePartClauses.pcStringCheck;
                    _tw.condition.Message = "unsubscribe opt-out \"manage subscriptions\"";
                }
                if (chkExcludeSafeSenders.Checked == true)
                {
                    _tw.condition.ExceptIfInSafeSenders = true;
                }
                if (chkAddressBook.Checked == true)
                {
                    _tw.condition.ExceptIfInAddressbook = true;
                }

                // The slider uses TrackBar's default range of 0 to 10, which matches the 0 and 10
                // labels, and it starts at 5.
                if (chkBayesianFiler.Checked == true)
                {
                    _tw.condition.FilterJunkEnable = true;
                    _tw.condition.JunkSensitivity = trkSensitivity.Value;
                }

                // Both radio buttons sit directly on the form, so only one is checked at a time;
                // Move to Junk is checked by default.
                if (rbtnDelete.Checked == true)
                {
                    _tw.action.DeleteAction = true;
                    _tw.action.DeleteType = (int)Rule.DeleteTypes.dtPermanete;
                }
                if (rbtnMoveToJunk.Checked == true)
                {
                    // The Junk folder is fetched from the namespace on each create; its IDs and
                    // path are copied into the action before the COM object is released.
                    Microsoft.Office.Interop.Outlook.MAPIFolder junkFolder =
                        _namespace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.
                        OlDefaultFolders.olFolderJunk);
                    _tw.action.MoveAction = true;
                    _tw.action.EntryIDMove = junkFolder.EntryID;
                    _tw.action.StoreIDMove = junkFolder.StoreID;
                    _tw.action.MoveFolderPath = _addin.GetFolderPath(junkFolder.EntryID, junkFolder.StoreID);
                    if (junkFolder != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(junkFolder);
                }

                _context.SaveChanges();
                _cancelled = false;
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = true;
                // These caption changes move the form to its second state; the Close button still
                // carries DialogResult.Cancel.
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";
                if (_addin.RuleManager != null && _addin.RuleManager.Visible == true)
                    _addin.RuleManager.LoadAllRules(true);
            }
            else if (btnCreate.Text == "Advanced...")
            {
                Visible = false;
                DlgRuleProperties dlg = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the new rule with true as the second argument and hands the engine's PreviewItems
        /// to DlgPreview. The wait cursor is reset only after the preview closes.
        /// </summary>
        private void btnTestRule_Click(object sender, EventArgs e)
        {
            Visible = false;
            Cursor = Cursors.WaitCursor;
            RuleEngine engine = new RuleEngine(_context);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.Execute(_rule, true);
            DlgPreview preview = new DlgPreview(_addin, _rule.RuleID);
            preview.MailItems = engine.PreviewItems;
            preview.RuleName = _rule.RuleName;
            preview.ShowDialog();
            preview.Dispose();
            Cursor = Cursors.Default;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // The button toggles between Rename, which unlocks the name box, and Save, which
            // writes the name to _rule and saves the context.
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

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls in flowLayoutPanel1 flow right to left, so btnCancel, added first, sits
        /// rightmost and btnCreate sits leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnCancel = new Button();
            this.btnTestRule = new Button();
            this.btnRename = new Button();
            this.btnCreate = new Button();
            this.rbtnMoveToJunk = new RadioButton();
            this.rbtnDelete = new RadioButton();
            this.chkOnlyExternal = new CheckBox();
            this.chkHeaderPatterns = new CheckBox();
            this.chkBodyPatterns = new CheckBox();
            this.chkExcludeSafeSenders = new CheckBox();
            this.label2 = new Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSuccess = new Label();
            this.picStatus = new PictureBox();
            this.chkBayesianFiler = new CheckBox();
            this.trkSensitivity = new TrackBar();
            this.label3 = new Label();
            this.label4 = new Label();
            this.chkAddressBook = new CheckBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(324, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filter messages that are potential SPAM by the following conditions:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 410);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(443, 42);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 6);
            this.btnCancel.Margin = new Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnTestRule
            // 
            this.btnTestRule.Location = new System.Drawing.Point(284, 6);
            this.btnTestRule.Margin = new Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Visible = false;
            this.btnTestRule.Click += new EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(203, 6);
            this.btnRename.Margin = new Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Visible = false;
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(103, 6);
            this.btnCreate.Margin = new Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(94, 23);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // rbtnMoveToJunk
            // 
            this.rbtnMoveToJunk.AutoSize = true;
            this.rbtnMoveToJunk.Checked = true;
            this.rbtnMoveToJunk.Location = new System.Drawing.Point(11, 295);
            this.rbtnMoveToJunk.Margin = new Padding(2);
            this.rbtnMoveToJunk.Name = "rbtnMoveToJunk";
            this.rbtnMoveToJunk.Size = new System.Drawing.Size(144, 17);
            this.rbtnMoveToJunk.TabIndex = 0;
            this.rbtnMoveToJunk.TabStop = true;
            this.rbtnMoveToJunk.Text = "Move to Junk Mail Folder";
            this.rbtnMoveToJunk.UseVisualStyleBackColor = true;
            // 
            // rbtnDelete
            // 
            this.rbtnDelete.AutoSize = true;
            this.rbtnDelete.Location = new System.Drawing.Point(11, 318);
            this.rbtnDelete.Margin = new Padding(2);
            this.rbtnDelete.Name = "rbtnDelete";
            this.rbtnDelete.Size = new System.Drawing.Size(56, 17);
            this.rbtnDelete.TabIndex = 16;
            this.rbtnDelete.Text = "Delete";
            this.rbtnDelete.UseVisualStyleBackColor = true;
            // 
            // chkOnlyExternal
            // 
            this.chkOnlyExternal.AutoSize = true;
            this.chkOnlyExternal.Checked = true;
            this.chkOnlyExternal.CheckState = CheckState.Checked;
            this.chkOnlyExternal.Location = new System.Drawing.Point(11, 34);
            this.chkOnlyExternal.Margin = new Padding(2);
            this.chkOnlyExternal.Name = "chkOnlyExternal";
            this.chkOnlyExternal.Size = new System.Drawing.Size(137, 17);
            this.chkOnlyExternal.TabIndex = 17;
            this.chkOnlyExternal.Text = "Only external messages";
            this.chkOnlyExternal.UseVisualStyleBackColor = true;
            // 
            // chkHeaderPatterns
            // 
            this.chkHeaderPatterns.AutoSize = true;
            this.chkHeaderPatterns.Checked = true;
            this.chkHeaderPatterns.CheckState = CheckState.Checked;
            this.chkHeaderPatterns.Location = new System.Drawing.Point(11, 61);
            this.chkHeaderPatterns.Margin = new Padding(2);
            this.chkHeaderPatterns.Name = "chkHeaderPatterns";
            this.chkHeaderPatterns.Size = new System.Drawing.Size(181, 17);
            this.chkHeaderPatterns.TabIndex = 18;
            this.chkHeaderPatterns.Text = "Filter well-known header patterns";
            this.chkHeaderPatterns.UseVisualStyleBackColor = true;
            // 
            // chkBodyPatterns
            // 
            this.chkBodyPatterns.AutoSize = true;
            this.chkBodyPatterns.Checked = true;
            this.chkBodyPatterns.CheckState = CheckState.Checked;
            this.chkBodyPatterns.Location = new System.Drawing.Point(11, 90);
            this.chkBodyPatterns.Margin = new Padding(2);
            this.chkBodyPatterns.Name = "chkBodyPatterns";
            this.chkBodyPatterns.Size = new System.Drawing.Size(219, 17);
            this.chkBodyPatterns.TabIndex = 19;
            this.chkBodyPatterns.Text = "Filter well-known message body contents";
            this.chkBodyPatterns.UseVisualStyleBackColor = true;
            // 
            // chkExcludeSafeSenders
            // 
            this.chkExcludeSafeSenders.AutoSize = true;
            this.chkExcludeSafeSenders.Checked = true;
            this.chkExcludeSafeSenders.CheckState = CheckState.Checked;
            this.chkExcludeSafeSenders.Location = new System.Drawing.Point(11, 119);
            this.chkExcludeSafeSenders.Margin = new Padding(2);
            this.chkExcludeSafeSenders.Name = "chkExcludeSafeSenders";
            this.chkExcludeSafeSenders.Size = new System.Drawing.Size(244, 17);
            this.chkExcludeSafeSenders.TabIndex = 20;
            this.chkExcludeSafeSenders.Text = "Do not filter addresses on my Safe Senders list";
            this.chkExcludeSafeSenders.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 272);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Perform the following actions:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(32, 379);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(356, 20);
            this.txtName.TabIndex = 40;
            this.txtName.Visible = false;
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(31, 352);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 38;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            this.lblSuccess.Visible = false;
            // 
            // picStatus
            // 
            this.picStatus.Image = AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(12, 352);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 39;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            this.picStatus.Visible = false;
            // 
            // chkBayesianFiler
            // 
            this.chkBayesianFiler.AutoSize = true;
            this.chkBayesianFiler.Checked = true;
            this.chkBayesianFiler.CheckState = CheckState.Checked;
            this.chkBayesianFiler.Location = new System.Drawing.Point(11, 178);
            this.chkBayesianFiler.Margin = new Padding(2);
            this.chkBayesianFiler.Name = "chkBayesianFiler";
            this.chkBayesianFiler.Size = new System.Drawing.Size(159, 17);
            this.chkBayesianFiler.TabIndex = 41;
            this.chkBayesianFiler.Text = "Apply Bayesian content filter";
            this.chkBayesianFiler.UseVisualStyleBackColor = true;
            // 
            // trkSensitivity
            // 
            this.trkSensitivity.Location = new System.Drawing.Point(46, 205);
            this.trkSensitivity.Name = "trkSensitivity";
            this.trkSensitivity.Size = new System.Drawing.Size(342, 45);
            this.trkSensitivity.TabIndex = 42;
            this.trkSensitivity.Value = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 205);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(394, 205);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "10";
            // 
            // chkAddressBook
            // 
            this.chkAddressBook.AutoSize = true;
            this.chkAddressBook.Checked = true;
            this.chkAddressBook.CheckState = CheckState.Checked;
            this.chkAddressBook.Location = new System.Drawing.Point(11, 149);
            this.chkAddressBook.Margin = new Padding(2);
            this.chkAddressBook.Name = "chkAddressBook";
            this.chkAddressBook.Size = new System.Drawing.Size(225, 17);
            this.chkAddressBook.TabIndex = 45;
            this.chkAddressBook.Text = "Do not filter addresses in my address book";
            this.chkAddressBook.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 237);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "More Sensitive";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 237);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 47;
            this.label6.Text = "Less Sensitive";
            // 
            // frmRemoveJunk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 452);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkAddressBook);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trkSensitivity);
            this.Controls.Add(this.chkBayesianFiler);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkExcludeSafeSenders);
            this.Controls.Add(this.chkBodyPatterns);
            this.Controls.Add(this.chkHeaderPatterns);
            this.Controls.Add(this.chkOnlyExternal);
            this.Controls.Add(this.rbtnDelete);
            this.Controls.Add(this.rbtnMoveToJunk);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRemoveJunk";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remove Junk Mail";
            this.FormClosed += new FormClosedEventHandler(this.frmRemoveJunk_FormClosed);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
