namespace AutoMate
{
    partial class frmMeetingRule
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingRule));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnTestRule = new DevComponents.DotNetBar.ButtonX();
            this.btnRename = new DevComponents.DotNetBar.ButtonX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.imlNotifier = new System.Windows.Forms.ImageList(this.components);
            this.lstFrom = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.btnFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbRespondType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkDelete = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(333, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "When Meeting Requests arrive in my Inbox from the following people:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Send the following response:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(17, 204);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 25;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 262);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 42);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(330, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestRule
            // 
            this.btnTestRule.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestRule.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnTestRule.Location = new System.Drawing.Point(249, 6);
            this.btnTestRule.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Click += new System.EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRename.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnRename.Location = new System.Drawing.Point(168, 6);
            this.btnRename.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreate.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnCreate.Location = new System.Drawing.Point(87, 6);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(35, 204);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 9;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // imlNotifier
            // 
            this.imlNotifier.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlNotifier.ImageStream")));
            this.imlNotifier.TransparentColor = System.Drawing.Color.Transparent;
            this.imlNotifier.Images.SetKeyName(0, "info16-2.png");
            // 
            // lstFrom
            // 
            this.lstFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new System.Drawing.Point(17, 31);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Size = new System.Drawing.Size(345, 76);
            this.lstFrom.SmallImageList = this.imlAddresses;
            this.lstFrom.TabIndex = 2;
            this.lstFrom.UseCompatibleStateImageBehavior = false;
            this.lstFrom.View = System.Windows.Forms.View.Details;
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
            // btnFromAB
            // 
            this.btnFromAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAB.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnFromAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnFromAB.Location = new System.Drawing.Point(369, 84);
            this.btnFromAB.Name = "btnFromAB";
            this.btnFromAB.Size = new System.Drawing.Size(25, 23);
            this.btnFromAB.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnFromAB.TabIndex = 5;
            this.btnFromAB.Click += new System.EventHandler(this.btnFromAB_Click);
            // 
            // btnFromRemove
            // 
            this.btnFromRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromRemove.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnFromRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnFromRemove.Location = new System.Drawing.Point(369, 57);
            this.btnFromRemove.Name = "btnFromRemove";
            this.btnFromRemove.Size = new System.Drawing.Size(25, 23);
            this.btnFromRemove.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnFromRemove.TabIndex = 4;
            this.btnFromRemove.Click += new System.EventHandler(this.btnFromRemove_Click);
            // 
            // btnFromAdd
            // 
            this.btnFromAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAdd.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnFromAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnFromAdd.Location = new System.Drawing.Point(369, 31);
            this.btnFromAdd.Name = "btnFromAdd";
            this.btnFromAdd.Size = new System.Drawing.Size(25, 23);
            this.btnFromAdd.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.btnFromAdd.TabIndex = 3;
            this.btnFromAdd.Click += new System.EventHandler(this.btnFromAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
            this.txtName.Location = new System.Drawing.Point(38, 226);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 26;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // cmbRespondType
            // 
            this.cmbRespondType.DisplayMember = "Text";
            this.cmbRespondType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRespondType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRespondType.FormattingEnabled = true;
            this.cmbRespondType.ItemHeight = 14;
            this.cmbRespondType.Location = new System.Drawing.Point(20, 132);
            this.cmbRespondType.Name = "cmbRespondType";
            this.cmbRespondType.Size = new System.Drawing.Size(342, 20);
            this.cmbRespondType.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
            this.cmbRespondType.TabIndex = 83;
            this.cmbRespondType.WatermarkText = "select a response type";
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
            this.chkDelete.Checked = true;
            this.chkDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelete.CheckValue = "Y";
            this.chkDelete.Location = new System.Drawing.Point(20, 167);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(195, 15);
            this.chkDelete.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.chkDelete.TabIndex = 84;
            this.chkDelete.Text = "Delete the request after responding";
            // 
            // frmMeetingRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 304);
            this.Controls.Add(this.chkDelete);
            this.Controls.Add(this.cmbRespondType);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnFromAB);
            this.Controls.Add(this.btnFromRemove);
            this.Controls.Add(this.btnFromAdd);
            this.Controls.Add(this.lstFrom);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeetingRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meeting Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMeetingRule_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.ImageList imlNotifier;
        private DevComponents.DotNetBar.ButtonX btnCreate;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnTestRule;
        private DevComponents.DotNetBar.ButtonX btnRename;
        private System.Windows.Forms.ListView lstFrom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX btnFromAB;
        private DevComponents.DotNetBar.ButtonX btnFromRemove;
        private DevComponents.DotNetBar.ButtonX btnFromAdd;
        private System.Windows.Forms.ImageList imlAddresses;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRespondType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDelete;
    }
}
