namespace AutoMate
{
    partial class frmReduceStorage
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
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMessageAge = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.rbCompress = new System.Windows.Forms.RadioButton();
            this.rbDetach = new System.Windows.Forms.RadioButton();
            this.txtDetachFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDetachFolder = new DevComponents.DotNetBar.ButtonX();
            this.rbDelete = new System.Windows.Forms.RadioButton();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnTestRule = new DevComponents.DotNetBar.ButtonX();
            this.btnRename = new DevComponents.DotNetBar.ButtonX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reduce the size of the messages in the following folder:";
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
            this.txtSourceFolder.WatermarkText = "Choose the folder to reduce";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "That are older than:";
            // 
            // cmbMessageAge
            // 
            this.cmbMessageAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageAge.FormattingEnabled = true;
            this.cmbMessageAge.Location = new System.Drawing.Point(18, 78);
            this.cmbMessageAge.Name = "cmbMessageAge";
            this.cmbMessageAge.Size = new System.Drawing.Size(157, 20);
            this.cmbMessageAge.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbMessageAge.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "By doing this with their attachments:";
            // 
            // rbCompress
            // 
            this.rbCompress.AutoSize = true;
            this.rbCompress.Checked = true;
            this.rbCompress.Location = new System.Drawing.Point(18, 130);
            this.rbCompress.Name = "rbCompress";
            this.rbCompress.Size = new System.Drawing.Size(231, 17);
            this.rbCompress.TabIndex = 6;
            this.rbCompress.TabStop = true;
            this.rbCompress.Text = "Compress the attachments into zip archives";
            this.rbCompress.UseVisualStyleBackColor = true;
            // 
            // rbDetach
            // 
            this.rbDetach.AutoSize = true;
            this.rbDetach.Location = new System.Drawing.Point(18, 153);
            this.rbDetach.Name = "rbDetach";
            this.rbDetach.Size = new System.Drawing.Size(318, 17);
            this.rbDetach.TabIndex = 7;
            this.rbDetach.Text = "Save the attachments to this folder on disk and remove them:";
            this.rbDetach.UseVisualStyleBackColor = true;
            this.rbDetach.CheckedChanged += new System.EventHandler(this.rbDetach_CheckedChanged);
            // 
            // txtDetachFolder
            // 
            this.txtDetachFolder.Border.Class = "TextBoxBorder";
            this.txtDetachFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDetachFolder.Location = new System.Drawing.Point(36, 176);
            this.txtDetachFolder.Name = "txtDetachFolder";
            this.txtDetachFolder.ReadOnly = true;
            this.txtDetachFolder.Size = new System.Drawing.Size(330, 20);
            this.txtDetachFolder.TabIndex = 8;
            // 
            // btnDetachFolder
            // 
            this.btnDetachFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDetachFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDetachFolder.Location = new System.Drawing.Point(370, 175);
            this.btnDetachFolder.Name = "btnDetachFolder";
            this.btnDetachFolder.Size = new System.Drawing.Size(25, 23);
            this.btnDetachFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDetachFolder.TabIndex = 9;
            this.btnDetachFolder.Text = "...";
            this.btnDetachFolder.Click += new System.EventHandler(this.btnDetachFolder_Click);
            // 
            // rbDelete
            // 
            this.rbDelete.AutoSize = true;
            this.rbDelete.Location = new System.Drawing.Point(18, 204);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(139, 17);
            this.rbDelete.TabIndex = 10;
            this.rbDelete.Text = "Delete the attachments";
            this.rbDelete.UseVisualStyleBackColor = true;
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(18, 234);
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
            this.lblSuccess.Location = new System.Drawing.Point(36, 234);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 11;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(39, 256);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 12;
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 288);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 42);
            this.flowLayoutPanel1.TabIndex = 13;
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
            // folderDialog
            // 
            this.folderDialog.ShowNewFolderButton = true;
            // 
            // frmReduceStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 330);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.rbDelete);
            this.Controls.Add(this.btnDetachFolder);
            this.Controls.Add(this.txtDetachFolder);
            this.Controls.Add(this.rbDetach);
            this.Controls.Add(this.rbCompress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbMessageAge);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSourceFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReduceStorage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reduce Mailbox Storage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReduceStorage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolder;
        private DevComponents.DotNetBar.ButtonX btnSourceFolder;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMessageAge;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbCompress;
        private System.Windows.Forms.RadioButton rbDetach;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDetachFolder;
        private DevComponents.DotNetBar.ButtonX btnDetachFolder;
        private System.Windows.Forms.RadioButton rbDelete;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblSuccess;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnTestRule;
        private DevComponents.DotNetBar.ButtonX btnRename;
        private DevComponents.DotNetBar.ButtonX btnCreate;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
    }
}
