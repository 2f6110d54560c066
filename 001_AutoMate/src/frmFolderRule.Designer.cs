namespace AutoMate
{
    partial class frmFolderRule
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFolderRule));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnTestRule = new DevComponents.DotNetBar.ButtonX();
            this.btnRename = new DevComponents.DotNetBar.ButtonX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.cmbMoveFolder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.imlNotifier = new System.Windows.Forms.ImageList(this.components);
            this.btnMoveFolder = new DevComponents.DotNetBar.ButtonX();
            this.lstFrom = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.btnFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbEveryone = new System.Windows.Forms.RadioButton();
            this.rbFollowing = new System.Windows.Forms.RadioButton();
            this.chkAutoCreateFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "When Messages arrive in my Inbox from the following people:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Move the messages to the following folder:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(18, 256);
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 309);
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
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(36, 256);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 11;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // cmbMoveFolder
            // 
            this.cmbMoveFolder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMoveFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFolder.FormattingEnabled = true;
            this.cmbMoveFolder.ItemHeight = 14;
            this.cmbMoveFolder.Location = new System.Drawing.Point(18, 193);
            this.cmbMoveFolder.Name = "cmbMoveFolder";
            this.cmbMoveFolder.Size = new System.Drawing.Size(348, 20);
            this.cmbMoveFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbMoveFolder.TabIndex = 8;
            this.cmbMoveFolder.WatermarkText = "Choose the folder to move messages to";
            // 
            // imlNotifier
            // 
            this.imlNotifier.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlNotifier.ImageStream")));
            this.imlNotifier.TransparentColor = System.Drawing.Color.Transparent;
            this.imlNotifier.Images.SetKeyName(0, "info16-2.png");
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMoveFolder.Location = new System.Drawing.Point(370, 192);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(25, 23);
            this.btnMoveFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMoveFolder.TabIndex = 9;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // lstFrom
            // 
            this.lstFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new System.Drawing.Point(18, 84);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Size = new System.Drawing.Size(345, 76);
            this.lstFrom.SmallImageList = this.imlAddresses;
            this.lstFrom.TabIndex = 3;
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
            this.btnFromAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnFromAB.Location = new System.Drawing.Point(370, 137);
            this.btnFromAB.Name = "btnFromAB";
            this.btnFromAB.Size = new System.Drawing.Size(25, 23);
            this.btnFromAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFromAB.TabIndex = 6;
            this.btnFromAB.Click += new System.EventHandler(this.btnFromAB_Click);
            // 
            // btnFromRemove
            // 
            this.btnFromRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnFromRemove.Location = new System.Drawing.Point(370, 110);
            this.btnFromRemove.Name = "btnFromRemove";
            this.btnFromRemove.Size = new System.Drawing.Size(25, 23);
            this.btnFromRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFromRemove.TabIndex = 5;
            this.btnFromRemove.Click += new System.EventHandler(this.btnFromRemove_Click);
            // 
            // btnFromAdd
            // 
            this.btnFromAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnFromAdd.Location = new System.Drawing.Point(370, 84);
            this.btnFromAdd.Name = "btnFromAdd";
            this.btnFromAdd.Size = new System.Drawing.Size(25, 23);
            this.btnFromAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFromAdd.TabIndex = 4;
            this.btnFromAdd.Click += new System.EventHandler(this.btnFromAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(39, 278);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(328, 20);
            this.txtName.TabIndex = 12;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // rbEveryone
            // 
            this.rbEveryone.AutoSize = true;
            this.rbEveryone.Location = new System.Drawing.Point(18, 36);
            this.rbEveryone.Name = "rbEveryone";
            this.rbEveryone.Size = new System.Drawing.Size(87, 17);
            this.rbEveryone.TabIndex = 1;
            this.rbEveryone.Text = "From Anyone";
            this.rbEveryone.UseVisualStyleBackColor = true;
            this.rbEveryone.CheckedChanged += new System.EventHandler(this.rbEveryone_CheckedChanged);
            // 
            // rbFollowing
            // 
            this.rbFollowing.AutoSize = true;
            this.rbFollowing.Checked = true;
            this.rbFollowing.Location = new System.Drawing.Point(18, 58);
            this.rbFollowing.Name = "rbFollowing";
            this.rbFollowing.Size = new System.Drawing.Size(148, 17);
            this.rbFollowing.TabIndex = 2;
            this.rbFollowing.TabStop = true;
            this.rbFollowing.Text = "From the following people:";
            this.rbFollowing.UseVisualStyleBackColor = true;
            this.rbFollowing.CheckedChanged += new System.EventHandler(this.rbFollowing_CheckedChanged);
            // 
            // chkAutoCreateFolder
            // 
            this.chkAutoCreateFolder.AutoSize = true;
            this.chkAutoCreateFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoCreateFolder.Location = new System.Drawing.Point(18, 219);
            this.chkAutoCreateFolder.Name = "chkAutoCreateFolder";
            this.chkAutoCreateFolder.Size = new System.Drawing.Size(356, 15);
            this.chkAutoCreateFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoCreateFolder.TabIndex = 10;
            this.chkAutoCreateFolder.Text = "Automatically create folder(s) below this folder by the Sender\'s name";
            // 
            // frmFolderRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 351);
            this.Controls.Add(this.chkAutoCreateFolder);
            this.Controls.Add(this.rbEveryone);
            this.Controls.Add(this.rbFollowing);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnFromAB);
            this.Controls.Add(this.btnFromRemove);
            this.Controls.Add(this.btnFromAdd);
            this.Controls.Add(this.lstFrom);
            this.Controls.Add(this.btnMoveFolder);
            this.Controls.Add(this.cmbMoveFolder);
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
            this.Name = "frmFolderRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Folder Rule";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFolderRule_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblSuccess;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMoveFolder;
        private System.Windows.Forms.ImageList imlNotifier;
        private DevComponents.DotNetBar.ButtonX btnCreate;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnTestRule;
        private DevComponents.DotNetBar.ButtonX btnRename;
        private DevComponents.DotNetBar.ButtonX btnMoveFolder;
        private System.Windows.Forms.ListView lstFrom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX btnFromAB;
        private DevComponents.DotNetBar.ButtonX btnFromRemove;
        private DevComponents.DotNetBar.ButtonX btnFromAdd;
        private System.Windows.Forms.ImageList imlAddresses;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.RadioButton rbEveryone;
        private System.Windows.Forms.RadioButton rbFollowing;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoCreateFolder;
    }
}
