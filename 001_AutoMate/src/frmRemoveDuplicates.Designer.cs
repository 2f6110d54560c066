namespace AutoMate
{
    partial class frmRemoveDuplicates
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtSourceFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSourceFolder = new DevComponents.DotNetBar.ButtonX();
            this.chkSubFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSubject = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSenderName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRecipients = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMessageID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSendTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkReceiveTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMessageBody = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.rbDeleteItems = new System.Windows.Forms.RadioButton();
            this.rbDeletePermanent = new System.Windows.Forms.RadioButton();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnTestRule = new DevComponents.DotNetBar.ButtonX();
            this.btnRename = new DevComponents.DotNetBar.ButtonX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Find duplicate messages in the following folder:";
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Border.Class = "TextBoxBorder";
            this.txtSourceFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceFolder.Location = new System.Drawing.Point(18, 29);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.ReadOnly = true;
            this.txtSourceFolder.Size = new System.Drawing.Size(348, 20);
            this.txtSourceFolder.TabIndex = 1;
            this.txtSourceFolder.WatermarkText = "Choose the folder to scan";
            // 
            // btnSourceFolder
            // 
            this.btnSourceFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceFolder.Location = new System.Drawing.Point(370, 28);
            this.btnSourceFolder.Name = "btnSourceFolder";
            this.btnSourceFolder.Size = new System.Drawing.Size(25, 23);
            this.btnSourceFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSourceFolder.TabIndex = 2;
            this.btnSourceFolder.Text = "...";
            this.btnSourceFolder.Click += new System.EventHandler(this.btnSourceFolder_Click);
            // 
            // chkSubFolders
            // 
            this.chkSubFolders.AutoSize = true;
            this.chkSubFolders.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSubFolders.Location = new System.Drawing.Point(18, 56);
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Size = new System.Drawing.Size(200, 15);
            this.chkSubFolders.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSubFolders.TabIndex = 3;
            this.chkSubFolders.Text = "Include the subfolders of this folder";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Messages are duplicates when all of these are the same:";
            // 
            // chkSubject
            // 
            this.chkSubject.AutoSize = true;
            this.chkSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSubject.Checked = true;
            this.chkSubject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubject.Location = new System.Drawing.Point(18, 100);
            this.chkSubject.Name = "chkSubject";
            this.chkSubject.Size = new System.Drawing.Size(64, 15);
            this.chkSubject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSubject.TabIndex = 5;
            this.chkSubject.Text = "Subject";
            // 
            // chkSenderName
            // 
            this.chkSenderName.AutoSize = true;
            this.chkSenderName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSenderName.Checked = true;
            this.chkSenderName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSenderName.Location = new System.Drawing.Point(18, 122);
            this.chkSenderName.Name = "chkSenderName";
            this.chkSenderName.Size = new System.Drawing.Size(84, 15);
            this.chkSenderName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSenderName.TabIndex = 6;
            this.chkSenderName.Text = "Sender name";
            // 
            // chkRecipients
            // 
            this.chkRecipients.AutoSize = true;
            this.chkRecipients.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRecipients.Location = new System.Drawing.Point(18, 144);
            this.chkRecipients.Name = "chkRecipients";
            this.chkRecipients.Size = new System.Drawing.Size(74, 15);
            this.chkRecipients.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkRecipients.TabIndex = 7;
            this.chkRecipients.Text = "Recipients";
            // 
            // chkMessageID
            // 
            this.chkMessageID.AutoSize = true;
            this.chkMessageID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMessageID.Location = new System.Drawing.Point(18, 166);
            this.chkMessageID.Name = "chkMessageID";
            this.chkMessageID.Size = new System.Drawing.Size(120, 15);
            this.chkMessageID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMessageID.TabIndex = 8;
            this.chkMessageID.Text = "Internet message ID";
            // 
            // chkSendTime
            // 
            this.chkSendTime.AutoSize = true;
            this.chkSendTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSendTime.Checked = true;
            this.chkSendTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendTime.Location = new System.Drawing.Point(200, 100);
            this.chkSendTime.Name = "chkSendTime";
            this.chkSendTime.Size = new System.Drawing.Size(70, 15);
            this.chkSendTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSendTime.TabIndex = 9;
            this.chkSendTime.Text = "Time sent";
            // 
            // chkReceiveTime
            // 
            this.chkReceiveTime.AutoSize = true;
            this.chkReceiveTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReceiveTime.Location = new System.Drawing.Point(200, 122);
            this.chkReceiveTime.Name = "chkReceiveTime";
            this.chkReceiveTime.Size = new System.Drawing.Size(90, 15);
            this.chkReceiveTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkReceiveTime.TabIndex = 10;
            this.chkReceiveTime.Text = "Time received";
            // 
            // chkMessageBody
            // 
            this.chkMessageBody.AutoSize = true;
            this.chkMessageBody.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMessageBody.Checked = true;
            this.chkMessageBody.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageBody.Location = new System.Drawing.Point(200, 144);
            this.chkMessageBody.Name = "chkMessageBody";
            this.chkMessageBody.Size = new System.Drawing.Size(90, 15);
            this.chkMessageBody.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMessageBody.TabIndex = 11;
            this.chkMessageBody.Text = "Message body";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(252, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Keep the first message and delete the other copies:";
            // 
            // rbDeleteItems
            // 
            this.rbDeleteItems.AutoSize = true;
            this.rbDeleteItems.Checked = true;
            this.rbDeleteItems.Location = new System.Drawing.Point(18, 212);
            this.rbDeleteItems.Name = "rbDeleteItems";
            this.rbDeleteItems.Size = new System.Drawing.Size(238, 17);
            this.rbDeleteItems.TabIndex = 13;
            this.rbDeleteItems.TabStop = true;
            this.rbDeleteItems.Text = "Move the copies to the Deleted Items folder";
            this.rbDeleteItems.UseVisualStyleBackColor = true;
            // 
            // rbDeletePermanent
            // 
            this.rbDeletePermanent.AutoSize = true;
            this.rbDeletePermanent.Location = new System.Drawing.Point(18, 234);
            this.rbDeletePermanent.Name = "rbDeletePermanent";
            this.rbDeletePermanent.Size = new System.Drawing.Size(170, 17);
            this.rbDeletePermanent.TabIndex = 14;
            this.rbDeletePermanent.Text = "Delete the copies permanently";
            this.rbDeletePermanent.UseVisualStyleBackColor = true;
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(18, 264);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 25;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(36, 264);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 15;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(39, 286);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 16;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 318);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 42);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(330, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestRule
            // 
            this.btnTestRule.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestRule.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTestRule.Location = new System.Drawing.Point(249, 6);
            this.btnTestRule.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Click += new System.EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRename.Location = new System.Drawing.Point(168, 6);
            this.btnRename.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCreate.Location = new System.Drawing.Point(87, 6);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // frmRemoveDuplicates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 360);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.rbDeletePermanent);
            this.Controls.Add(this.rbDeleteItems);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkMessageBody);
            this.Controls.Add(this.chkReceiveTime);
            this.Controls.Add(this.chkSendTime);
            this.Controls.Add(this.chkMessageID);
            this.Controls.Add(this.chkRecipients);
            this.Controls.Add(this.chkSenderName);
            this.Controls.Add(this.chkSubject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkSubFolders);
            this.Controls.Add(this.btnSourceFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRemoveDuplicates";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove Duplicate Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRemoveDuplicates_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolder;
        private DevComponents.DotNetBar.ButtonX btnSourceFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSubFolders;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSubject;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSenderName;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRecipients;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMessageID;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSendTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReceiveTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMessageBody;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbDeleteItems;
        private System.Windows.Forms.RadioButton rbDeletePermanent;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblSuccess;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnTestRule;
        private DevComponents.DotNetBar.ButtonX btnRename;
        private DevComponents.DotNetBar.ButtonX btnCreate;
    }
}
