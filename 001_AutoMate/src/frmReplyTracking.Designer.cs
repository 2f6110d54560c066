using System;
using System.Linq;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    public class frmReplyTracking : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Indicate if user has cancelled the dialog.
        /// </summary>
        private bool _cancelled;
        public bool Cancelled
        {
            get { return _cancelled; }
        }

        private bool _limitedmode;
        private string _srcentryid;
        private string _srcstoreid;
        private DataModel.Rule _rule;
        private DataModel.Rule.TableWrapper _tw;
        private DataModel.Entities _context;
        private AddinModule _addin;
        private Outlook._Application _olApp;
        private Outlook.NameSpace _namespace;
        private int _replytemplateid;
        private int _templateid;
        private OutlookItem _olitem;
        private TargetMode _targetmode;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnTrack;
        private System.Windows.Forms.DateTimePicker dtpReplyDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDesktopAlert;
        private System.Windows.Forms.CheckBox chkReply;
        private System.Windows.Forms.Button btnReplyWith;
        private System.Windows.Forms.ComboBox cmbHour;
        private System.Windows.Forms.Button btnCancelTracking;
        private System.Windows.Forms.ComboBox cmbTemplateName;
        private System.Windows.Forms.CheckBox chkAutoDelete;
        private System.Windows.Forms.Button btnSelectMessage;
        private System.Windows.Forms.TextBox txtTrackedMessage;
        private System.Windows.Forms.Label label2;


        /// <summary>
        /// Private enum for maintaining target mode for this dialog.
        /// </summary>
        public enum TargetMode { tmFromInspector, tmFromRuleManager }

        public frmReplyTracking()
        {
            InitializeComponent();
        }

        public frmReplyTracking(TargetMode tm):this()
        {
            _targetmode = tm;

            // Change Text if Rule Manager Mode.
            if (_targetmode == TargetMode.tmFromRuleManager) btnTrack.Text = "Create Rule";
            _addin = (AddinModule)AddinModule.CurrentInstance;
            _olApp = _addin.OutlookApp;
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
            _context = DataModel.Entities.Create(_addin.CS);

            // Load The Hours Combo.
            cmbHour.Items.AddRange(Util.GetDataList("Hours"));

            // Default to the first hour in the list.
            Util.SelectDropdownItem(cmbHour, 0);

            loadTemplates();

        }

        private void frmMessageRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_context != null) _context.Dispose();
            if (_namespace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
        }

        #region "Event Handlers"

        private void btnTrack_Click(object sender, EventArgs e)
        {
            // When on the dialog and the newly added message rule is saved, load the actions the table.
            if (_targetmode == TargetMode.tmFromRuleManager && _olitem == null)
            {
                MessageBox.Show(this, "Please select a message to track.", this.Text);
                return;
            }

            // Step 1: Is this the first Save of the dialog?
            if (_rule == null)
            {
                string replyuid = Guid.NewGuid().ToString();
                // step 1a.  Create the rule.
                _rule = new DataModel.Rule(true);
                if (_targetmode == TargetMode.tmFromInspector)
                {
                    _rule.RuleName = "Track-Reply:" + replyuid;
                    btnSelectMessage.Enabled = false;
                }
                else
                {
                    _rule.RuleName = "Track-Reply:" + _olitem.MailItemOOM.ConversationTopic;
                    btnSelectMessage.Enabled = true;
                }
                _rule.Active = true;
                _rule.RuleGroupID = (int)DataModel.Rule.RuleGroups.ReplyTracking;
                _rule.RuleType = (int)DataModel.Rule.RuleTypes.ReplyTracking;
                _rule.ReplyTrackEnabled = true;
                _rule.ProcessNewerOnly = false;

                _context.Rules.Add(_rule);
                _context.SaveChanges();
            }

            // Step 2.  Add related entities to the Rule.
            // Don't need a prefilter.
            _tw = DataModel.Rule.AddDependancies(_context, _rule.RuleID);

            _tw.condition.SrcEntryID = _addin.InboxFolder.EntryID;
            _tw.condition.SrcStoreID = _addin.InboxFolder.StoreID;

            // Step 3: Save the Condition Object

            _tw.condition.ReplyByTime = dtpReplyDate.Value.ToString();
            _tw.condition.ReplyByHour = Util.GetSelectedValue(cmbHour);

            // Step 4: Save the Action Object
            if (chkDesktopAlert.Checked)
            {
                _tw.action.AlertType = (int)DataModel.Action.AlertTypes.AlertDesktop;
                _tw.action.AlertAction = true;
            }

            _tw.action.AutoDeleteTrackingRule = chkAutoDelete.Checked;

            if (chkReply.Checked)
            {
                _tw.action.ReplyActionEnable = true;
                _tw.action.ReplyAction = (int)DataModel.Action.ReplyActionTypes.ReplyAndMarkPriority;
                _tw.action.ReplyTemplateID = cmbTemplateName.SelectedItem == null ? _replytemplateid : CBWrapper.GetSelectedValue(cmbTemplateName);
            }

            if (_targetmode == TargetMode.tmFromRuleManager)
            {
                _tw.condition.ConversationID = _olitem.MailItemOOM.ConversationID;
                _tw.condition.ConversationTopic = _olitem.MailItemOOM.ConversationTopic;
                _tw.condition.ConversationTime = _olitem.MailItemOOM.CreationTime.ToString();
                _tw.action.ConversationEntryID = _olitem.MailItemOOM.EntryID;
            }
            _context.SaveChanges();

            // Step 5: In inspector mode
            if (_targetmode == TargetMode.tmFromInspector)
            {
                // Store the Rule Id in a custom MAPI named property of the message.

                Outlook.MailItem mitem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;

                string prtag = @"http://schemas.microsoft.com/mapi/string/" +
                           "{00020386-0000-0000-C000-000000000046}/PS-RuleID";


                mitem.PropertyAccessor.SetProperty(prtag, _rule.RuleID);
                if (mitem != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(mitem);

                _addin.TrackReplyInProg = true;
            }

            _cancelled = false;

            // this guarantees the row will display if the rule manager is visible.
            if (_addin.RuleManager != null && _addin.RuleManager.Visible)
            {
                _addin.RuleManager.LoadAllRules(true);
            }

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void btnCancelTracking_Click(object sender, EventArgs e)
        {
            (_addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem).
            PropertyAccessor.DeleteProperty(@"http://schemas.microsoft.com/mapi/string/" +
                           "{00020386-0000-0000-C000-000000000046}/PS-RuleID");

            _context.Rules.Remove(_rule);
            _context.SaveChanges();
            this.Close();
        }

        // Selects the reply template.
        private void btnReplyWith_Click(object sender, EventArgs e)
        {
            DlgTemplates frm = new DlgTemplates(DlgTemplates.ReplyDialogType.SelectionMode, _replytemplateid);
            frm.ShowDialog();
            if (!frm.Cancelled)
            {
                // remove the previous reply tracker template.
                var t = _context.Templates.SingleOrDefault(temp => temp.TemplateID == _replytemplateid);

                if (t != null && frm.TemplateId != _replytemplateid && t.TemplateType == (int)DataModel.Template.TemplateTypes.ReplyTracker)
                {
                    _context.Templates.Remove(t);
                    _context.SaveChanges();
                }

                _replytemplateid = frm.TemplateId;
                loadTemplates();
                CBWrapper.SelectDropdownItem(cmbTemplateName, _replytemplateid);
            }
        }

        /// <summary>
        /// Loads the lists of existing templates that can be used as a reply for the tracking action.
        /// </summary>
        private void loadTemplates()
        {
            // Note: Refresh entilies assoc with the cb before calling this function. 
            cmbTemplateName.Items.Clear();

            // Note:  This function is called when the all templates dialog returns. Context could be empty.
            try
            {
                // Repopulate the list.

                var _collection = _context.Templates.OrderBy(t => t.TemplateName);
                if (_collection.Count() > 0)
                {
                    foreach (DataModel.Template template in _collection)
                    {
                        // only templates.
                        if (template.TemplateType == (int)DataModel.Template.TemplateTypes.Normal)
                        {
                            cmbTemplateName.Items.Add(
                            (
                                new CBWrapper(template.TemplateName, template.TemplateID)
                                )
                            );
                        }
                    }
                }
                if (cmbTemplateName.Items.Count > 0)
                {
                    if (_templateid != 0)
                    {
                        CBWrapper.SelectDropdownItem(cmbTemplateName, _templateid);
                    }
                    else
                    {
                        cmbTemplateName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void frmReplyTracking_Load(object sender, EventArgs e)
        {
            if (_targetmode == TargetMode.tmFromInspector)
            {
                Outlook.MailItem mitem = null;

                try
                {
                    mitem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;

                    // Check to see if there is an AM Rule ID in the PR_PS
                    // User field.

                    int id = mitem.PropertyAccessor.GetProperty(
                        @"http://schemas.microsoft.com/mapi/string/" +
                           "{00020386-0000-0000-C000-000000000046}/PS-RuleID");

                    btnCancelTracking.Visible = true;


                    // Load the existing rule.
                    _rule = _context.Rules.SingleOrDefault(r => r.RuleID == id);
                }
                catch
                {
                    return;
                }
                finally
                {
                    if (mitem != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(mitem);
                }
            }
        }

        private void btnSelectMessage_Click(object sender, EventArgs e)
        {
            DlgSelectMessage frm = new DlgSelectMessage(DlgSelectMessage.TargetFolder.reScanFolderSentItems);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                IDItem item = frm.SelectedMessage;

                Outlook.NameSpace ns = _olApp.GetNamespace("MAPI");

                object obj = ns.GetItemFromID(item.EntryID, item.StoreID);

                _olitem = new OutlookItem(obj);
                this.txtTrackedMessage.Text = _olitem.MailItemOOM.ConversationTopic;

                if (ns != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(ns);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTrack = new System.Windows.Forms.Button();
            this.btnCancelTracking = new System.Windows.Forms.Button();
            this.dtpReplyDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDesktopAlert = new System.Windows.Forms.CheckBox();
            this.chkReply = new System.Windows.Forms.CheckBox();
            this.btnReplyWith = new System.Windows.Forms.Button();
            this.cmbHour = new System.Windows.Forms.ComboBox();
            this.cmbTemplateName = new System.Windows.Forms.ComboBox();
            this.chkAutoDelete = new System.Windows.Forms.CheckBox();
            this.btnSelectMessage = new System.Windows.Forms.Button();
            this.txtTrackedMessage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Controls.Add(this.btnTrack);
            this.flowLayoutPanel1.Controls.Add(this.btnCancelTracking);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 382);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(622, 65);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(506, 9);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 9, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnTrack
            // 
            this.btnTrack.Location = new System.Drawing.Point(348, 9);
            this.btnTrack.Margin = new System.Windows.Forms.Padding(4, 9, 4, 5);
            this.btnTrack.Name = "btnTrack";
            this.btnTrack.Size = new System.Drawing.Size(150, 35);
            this.btnTrack.TabIndex = 0;
            this.btnTrack.Text = "Track On Send";
            this.btnTrack.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // btnCancelTracking
            // 
            this.btnCancelTracking.Location = new System.Drawing.Point(190, 9);
            this.btnCancelTracking.Margin = new System.Windows.Forms.Padding(4, 9, 4, 5);
            this.btnCancelTracking.Name = "btnCancelTracking";
            this.btnCancelTracking.Size = new System.Drawing.Size(150, 35);
            this.btnCancelTracking.TabIndex = 4;
            this.btnCancelTracking.Text = "Cancel Tracking";
            this.btnCancelTracking.Visible = false;
            this.btnCancelTracking.Click += new System.EventHandler(this.btnCancelTracking_Click);
            // 
            // dtpReplyDate
            // 
            this.dtpReplyDate.Location = new System.Drawing.Point(28, 117);
            this.dtpReplyDate.Name = "dtpReplyDate";
            this.dtpReplyDate.Size = new System.Drawing.Size(378, 26);
            this.dtpReplyDate.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(378, 20);
            this.label1.TabIndex = 40;
            this.label1.Text = "Expect a reply to this message by this date and time:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(290, 20);
            this.label3.TabIndex = 42;
            this.label3.Text = "Otherwise perform the following actions:";
            // 
            // chkDesktopAlert
            // 
            this.chkDesktopAlert.AutoSize = true;
            this.chkDesktopAlert.Location = new System.Drawing.Point(32, 206);
            this.chkDesktopAlert.Name = "chkDesktopAlert";
            this.chkDesktopAlert.Size = new System.Drawing.Size(176, 24);
            this.chkDesktopAlert.TabIndex = 43;
            this.chkDesktopAlert.Text = "Show Desktop Alert";
            this.chkDesktopAlert.UseVisualStyleBackColor = true;
            // 
            // chkReply
            // 
            this.chkReply.AutoSize = true;
            this.chkReply.Location = new System.Drawing.Point(32, 244);
            this.chkReply.Name = "chkReply";
            this.chkReply.Size = new System.Drawing.Size(361, 24);
            this.chkReply.TabIndex = 45;
            this.chkReply.Text = "Reply to Recipient with the following message:";
            this.chkReply.UseVisualStyleBackColor = true;
            // 
            // btnReplyWith
            // 
            this.btnReplyWith.Image = global::AutoMate.Properties.Resources.options16;
            this.btnReplyWith.Location = new System.Drawing.Point(563, 275);
            this.btnReplyWith.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnReplyWith.Name = "btnReplyWith";
            this.btnReplyWith.Size = new System.Drawing.Size(39, 35);
            this.btnReplyWith.TabIndex = 88;
            this.btnReplyWith.UseVisualStyleBackColor = true;
            this.btnReplyWith.Click += new System.EventHandler(this.btnReplyWith_Click);
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Location = new System.Drawing.Point(426, 115);
            this.cmbHour.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(129, 28);
            this.cmbHour.TabIndex = 91;
            // 
            // cmbTemplateName
            // 
            this.cmbTemplateName.DisplayMember = "Text";
            this.cmbTemplateName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplateName.FormattingEnabled = true;
            this.cmbTemplateName.Location = new System.Drawing.Point(59, 279);
            this.cmbTemplateName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbTemplateName.Name = "cmbTemplateName";
            this.cmbTemplateName.Size = new System.Drawing.Size(496, 28);
            this.cmbTemplateName.TabIndex = 93;
            // 
            // chkAutoDelete
            // 
            this.chkAutoDelete.AutoSize = true;
            this.chkAutoDelete.Checked = true;
            this.chkAutoDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDelete.Location = new System.Drawing.Point(32, 329);
            this.chkAutoDelete.Name = "chkAutoDelete";
            this.chkAutoDelete.Size = new System.Drawing.Size(318, 24);
            this.chkAutoDelete.TabIndex = 94;
            this.chkAutoDelete.Text = "Auto delete rule when tracking complete";
            this.chkAutoDelete.UseVisualStyleBackColor = true;
            // 
            // btnSelectMessage
            // 
            this.btnSelectMessage.Location = new System.Drawing.Point(563, 38);
            this.btnSelectMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSelectMessage.Name = "btnSelectMessage";
            this.btnSelectMessage.Size = new System.Drawing.Size(39, 35);
            this.btnSelectMessage.TabIndex = 108;
            this.btnSelectMessage.Text = "...";
            this.btnSelectMessage.UseVisualStyleBackColor = true;
            this.btnSelectMessage.Click += new System.EventHandler(this.btnSelectMessage_Click);
            // 
            // txtTrackedMessage
            // 
            this.txtTrackedMessage.Location = new System.Drawing.Point(28, 43);
            this.txtTrackedMessage.Name = "txtTrackedMessage";
            this.txtTrackedMessage.ReadOnly = true;
            this.txtTrackedMessage.Size = new System.Drawing.Size(527, 26);
            this.txtTrackedMessage.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 109;
            this.label2.Text = "Track replies to this message";
            // 
            // frmReplyTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(622, 447);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelectMessage);
            this.Controls.Add(this.txtTrackedMessage);
            this.Controls.Add(this.chkAutoDelete);
            this.Controls.Add(this.cmbTemplateName);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.btnReplyWith);
            this.Controls.Add(this.chkReply);
            this.Controls.Add(this.chkDesktopAlert);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpReplyDate);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReplyTracking";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reply Tracking Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageRule_FormClosing);
            this.Load += new System.EventHandler(this.frmReplyTracking_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
