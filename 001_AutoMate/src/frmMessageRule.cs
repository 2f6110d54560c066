/*
 * Builds a quick filing rule for the selected Outlook message or its conversation. The user picks
 * one of three actions: move to a chosen folder, prompt for a folder, or delete. Create Rule saves
 * the rule, attaches its dependent records and names it after the chosen action. The form then
 * changes mode by rewriting button captions: Create becomes "Advanced...", which opens the full
 * rule properties dialog, Cancel becomes Close, and Rename and Test Rule appear. Every handler
 * shares one data context, opened in the constructor and disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AutoMate
{
#pragma warning disable S4487 // Unread "private" fields should be removed
    public class frmMessageRule : OfficeForm
    {

        /// <summary>
        /// Set only when the Cancel button is pressed while it still reads "Cancel". It is reset
        /// after a rule is saved, so closing afterwards reports the dialog as not cancelled.
        /// </summary>
        private bool _cancelled = false;
        private bool _limitedmode = false;

        private string _srcentryid;
        private string _srcstoreid;

        /// <summary>
        /// Created by btnCreate_Click. Rename, name edits, Test Rule and Advanced all use it, and
        /// their controls stay hidden until it exists.
        /// </summary>
        private DataModel.Rule _rule;
        /// <summary>
        /// Dependent records for the new rule; its action entry receives the move or delete
        /// settings.
        /// </summary>
        private DataModel.Rule.TableWrapper _tw;
        /// <summary>
        /// Single context for the form's lifetime; every save in this form goes through it.
        /// </summary>
        private DataModel.Entities _context;
        private AddinModule _addin;

        private Microsoft.Office.Interop.Outlook._Application _olApp;
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTestRule;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.ComboBox cmbMoveFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEntireConversation;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Button btnMoveFolder;
        private DevComponents.DotNetBar.LabelX lblSuccess;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbDeleteMessages;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbSelectedFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbPromptForFolder;

        public frmMessageRule()
        {

            InitializeComponent();

            // Post-creation controls stay hidden until a rule has been saved.
            btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;

            txtName.Visible = false;
            lblSuccess.Visible = false;

            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");

            _context = DataModel.Entities.Create(_addin.CS);

        }

        
        /// <summary>
        /// Disposes the shared context and releases the MAPI namespace this form obtained. The
        /// Outlook application object belongs to the add-in and is not released here.
        /// </summary>
        private void frmMessageRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();

            if (_namespace != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
            }

        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        /// <summary>
        /// Hides the form rather than closing it. Cancelled is flagged only before a rule exists,
        /// while the caption is still "Cancel".
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (btnCancel.Text == "Cancel")
            {
                _cancelled = true;
            }
        }

        private void btnMoveFolder_Click(object sender, EventArgs e)
        {
            // PickFolder returns null if the user dismisses the picker, in which case nothing
            // changes.
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = _namespace.PickFolder();

            if (folder != null)
            {
                FolderWrapper ifolder = new FolderWrapper();

                // ID 0 marks a folder picked here rather than loaded from stored data. The wrapper
                // keeps the entry and store IDs needed later by the move action.
                ifolder.ID = 0;
                ifolder.EntryID = folder.EntryID;
                ifolder.StoreID = folder.StoreID;
                ifolder.FolderName = folder.Name;
                ifolder.PropertyName = _addin.GetFolderPath(folder.EntryID, folder.StoreID);

                cmbMoveFolder.Items.Add(ifolder);
                cmbMoveFolder.SelectedItem = ifolder;

                // Records the pick in the recent-folders list stored through the same context.
                DataModel.RecentFolder.AddNewTrimExtras(_context, folder.EntryID, folder.StoreID, ifolder.PropertyName);

                // Only strings were copied out of the folder, so the COM object can be released
                // immediately.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
            }
        }

        /// <summary>
        /// The button caption selects the mode, so these literals must match the captions set below
        /// exactly.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            
            FolderWrapper ifolder = null;
            //Create new rule

            if (btnCreate.Text == "Create Rule")
            {

                // Only the move-to-folder option needs a destination; the other options skip this
                // check.
                if ((rbSelectedFolder.Checked) && (cmbMoveFolder.SelectedItem == null))
                {
                    MessageBoxEx.Show("Please select a Destination Folder before saving your changes.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (rbSelectedFolder.Checked)
                {
                    ifolder = (FolderWrapper)cmbMoveFolder.SelectedItem;
                }

                // The rule is saved once under the name "Temp" so it gets a RuleID, which
                // AddDependancies needs. Its real name and action are applied afterwards and
                // committed by the second SaveChanges.
                _rule = new DataModel.Rule(true);
                _rule.RuleName = "Temp";
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = 10;
                _rule.QuickRun = true; // as the editor keeps it: selected-message rules run from the Quick Run list
                _rule.EntireConversation = chkEntireConversation.Checked;

                _context.Rules.Add(_rule);
                _context.SaveChanges();

                _tw = DataModel.Rule.AddDependancies(_context, _rule.RuleID);

                // Example: with "Act on entire conversation" checked and a folder named Projects,
                // the rule is named "File Conversation to Projects".
                if (rbSelectedFolder.Checked)
                {

                    if (chkEntireConversation.Checked)
                    {
                        _rule.RuleName = string.Format("File Conversation to {0}", ifolder.FolderName);
                    }
                    else
                    {
                        _rule.RuleName = string.Format("File Message to {0}", ifolder.FolderName);
                    }

                    _tw.action.MoveAction = true;
                    _tw.action.MoveFolderPath = cmbMoveFolder.Text;
                    _tw.action.EntryIDMove = ifolder.EntryID;
                    _tw.action.StoreIDMove = ifolder.StoreID;
                }
                else if (rbPromptForFolder.Checked)
                {
                    if (chkEntireConversation.Checked)
                    {
                        _rule.RuleName = string.Format("File Conversation, prompt for folder");
                    }
                    else
                    {
                        _rule.RuleName = string.Format("File Message, prompt for folder");
                    }

                    // The move flag is set but no folder IDs are stored, unlike the
                    // selected-folder branch.
                    _tw.action.MoveAction = true;

                }
                else if (rbDeleteMessages.Checked)
                {
                    if (chkEntireConversation.Checked)
                    {
                        _rule.RuleName = string.Format("Delete Conversation, prompt for folder");
                    }
                    else
                    {
                        _rule.RuleName = string.Format("Delete Message, prompt for folder");
                    }

                    _tw.action.DeleteAction = true;
                    _tw.action.DeleteType = 1;
                }

                _context.SaveChanges();

                // Switches the form into its post-creation mode. The new captions route the next
                // Create and Cancel clicks to their second branches.
                _cancelled = false;
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;

                btnRename.Visible = true;
                btnTestRule.Visible = true;
                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";

                // Refreshes an open rule manager so the new rule appears there.
                if ((_addin.RuleManager != null) && (_addin.RuleManager.Visible))
                {
                    _addin.RuleManager.LoadAllRules(true);
                }
            }
            else if (btnCreate.Text == "Advanced...")
            {
                this.Visible = false;
                // The form is hidden before the full properties dialog opens for the same RuleID.
                DlgRuleProperties dlg = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the new rule against the message selected in the active explorer and shows what it
        /// would affect. At least one item must be selected, because Outlook collections start at
        /// index 1.
        /// </summary>
        private void btnTestRule_Click(object sender, EventArgs e)
        {

            this.Visible = false;

            this.Cursor = Cursors.WaitCursor;

            RuleEngine engine = new RuleEngine(_context);
            // The custom scan type together with EntryID narrows the run to that single item.
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.EntryID = new OutlookItem(_olApp.ActiveExplorer().Selection[1]).EntryID;
            engine.Execute(_rule, true);
            DlgPreview frm = new DlgPreview(_addin, _rule.RuleID);
            // PreviewItems is read only after Execute has run, so it holds the results of this
            // test.
            frm.MailItems = engine.PreviewItems;

            frm.RuleName = _rule.RuleName;
            frm.ShowDialog();
            frm.Dispose();
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// One button toggles between editing and saving the name, keyed on its caption.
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
                // Saves the edited name through the shared context and makes the box read-only
                // again.
                _rule.RuleName = txtName.Text;
                _context.SaveChanges();
                txtName.ReadOnly = true;
                btnCreate.Focus();
            }
        }

        /// <summary>
        /// Any loss of focus also commits the name, so edits persist even without pressing Save.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.BorderStyle = BorderStyle.None;
            txtName.ReadOnly = true;
            btnCreate.Focus();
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
        /// Designer layout. The move-to-folder option starts checked, and the three option controls
        /// are CheckBoxX controls styled as radio buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTestRule = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.cmbMoveFolder = new System.Windows.Forms.ComboBox();
            this.chkEntireConversation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnMoveFolder = new System.Windows.Forms.Button();
            this.lblSuccess = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbDeleteMessages = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbSelectedFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbPromptForFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 249);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(410, 42);
            this.flowLayoutPanel1.TabIndex = 9;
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
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(19, 191);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 36;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // cmbMoveFolder
            // 
            this.cmbMoveFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFolder.FormattingEnabled = true;
            this.cmbMoveFolder.Location = new System.Drawing.Point(36, 55);
            this.cmbMoveFolder.Name = "cmbMoveFolder";
            this.cmbMoveFolder.Size = new System.Drawing.Size(327, 21);
            this.cmbMoveFolder.TabIndex = 2;
            // 
            // chkEntireConversation
            // 
            this.chkEntireConversation.AutoSize = true;
            this.chkEntireConversation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEntireConversation.Location = new System.Drawing.Point(19, 150);
            this.chkEntireConversation.Name = "chkEntireConversation";
            this.chkEntireConversation.Size = new System.Drawing.Size(149, 15);
            this.chkEntireConversation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEntireConversation.TabIndex = 6;
            this.chkEntireConversation.Text = "Act on entire conversation";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(19, 6);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(127, 15);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "File the message I select:";
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.Location = new System.Drawing.Point(369, 53);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(24, 24);
            this.btnMoveFolder.TabIndex = 3;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.UseVisualStyleBackColor = true;
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSuccess.Location = new System.Drawing.Point(39, 192);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(223, 15);
            this.lblSuccess.TabIndex = 7;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(39, 213);
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 8;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // rbDeleteMessages
            // 
            this.rbDeleteMessages.AutoSize = true;
            this.rbDeleteMessages.BackColor = System.Drawing.Color.Transparent;
            this.rbDeleteMessages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDeleteMessages.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDeleteMessages.Location = new System.Drawing.Point(19, 118);
            this.rbDeleteMessages.Name = "rbDeleteMessages";
            this.rbDeleteMessages.Size = new System.Drawing.Size(148, 15);
            this.rbDeleteMessages.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDeleteMessages.TabIndex = 5;
            this.rbDeleteMessages.Text = "By deleting the messages";
            // 
            // rbSelectedFolder
            // 
            this.rbSelectedFolder.AutoSize = true;
            this.rbSelectedFolder.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectedFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSelectedFolder.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbSelectedFolder.Checked = true;
            this.rbSelectedFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbSelectedFolder.CheckValue = "Y";
            this.rbSelectedFolder.Location = new System.Drawing.Point(19, 34);
            this.rbSelectedFolder.Name = "rbSelectedFolder";
            this.rbSelectedFolder.Size = new System.Drawing.Size(255, 15);
            this.rbSelectedFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbSelectedFolder.TabIndex = 1;
            this.rbSelectedFolder.Text = "By moving the messages to the following folder:";
            // 
            // rbPromptForFolder
            // 
            this.rbPromptForFolder.AutoSize = true;
            this.rbPromptForFolder.BackColor = System.Drawing.Color.Transparent;
            this.rbPromptForFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbPromptForFolder.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbPromptForFolder.Location = new System.Drawing.Point(19, 88);
            this.rbPromptForFolder.Name = "rbPromptForFolder";
            this.rbPromptForFolder.Size = new System.Drawing.Size(230, 15);
            this.rbPromptForFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbPromptForFolder.TabIndex = 4;
            this.rbPromptForFolder.Text = "By suggesting/prompt me to select a folder";
            // 
            // frmMessageRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 291);
            this.Controls.Add(this.rbPromptForFolder);
            this.Controls.Add(this.rbDeleteMessages);
            this.Controls.Add(this.rbSelectedFolder);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.btnMoveFolder);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.chkEntireConversation);
            this.Controls.Add(this.cmbMoveFolder);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picStatus);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Message/Conversation Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageRule_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
#pragma warning restore S4487 // Unread "private" fields should be removed
}
