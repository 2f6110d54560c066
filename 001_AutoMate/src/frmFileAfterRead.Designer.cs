namespace AutoMate
{
    partial class frmFileAfterRead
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileAfterRead));
            this.lblSuccess = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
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
            this.lblInformation = new System.Windows.Forms.Label();
            this.cmbMoveFolder = new System.Windows.Forms.ComboBox();
            this.rbFollowing = new System.Windows.Forms.RadioButton();
            this.rbEveryone = new System.Windows.Forms.RadioButton();
            this.btnFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstFrom = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(36, 292);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(221, 13);
            this.lblSuccess.TabIndex = 13;
            this.lblSuccess.Text = "Your new rule has successfully been created:";
            // 
            // txtRuleName
            // 
            this.txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRuleName.Location = new System.Drawing.Point(39, 318);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.ReadOnly = true;
            this.txtRuleName.Size = new System.Drawing.Size(328, 13);
            this.txtRuleName.TabIndex = 14;
            this.txtRuleName.Text = "[placeholder for rulename here]";
            this.txtRuleName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRuleName_KeyUp);
            this.txtRuleName.Leave += new System.EventHandler(this.txtRuleName_Leave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnTestRule);
            this.flowLayoutPanel1.Controls.Add(this.btnRename);
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 350);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(409, 42);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(331, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestRule
            // 
            this.btnTestRule.Location = new System.Drawing.Point(250, 6);
            this.btnTestRule.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnTestRule.Name = "btnTestRule";
            this.btnTestRule.Size = new System.Drawing.Size(75, 23);
            this.btnTestRule.TabIndex = 2;
            this.btnTestRule.Text = "Test Rule";
            this.btnTestRule.Click += new System.EventHandler(this.btnTestRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(169, 6);
            this.btnRename.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(69, 6);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(94, 23);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create Rule";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.Location = new System.Drawing.Point(373, 219);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(25, 23);
            this.btnMoveFolder.TabIndex = 11;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Move the messages to the following folder:";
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
            this.label1.Location = new System.Drawing.Point(19, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "After I read Messages in the following folder:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::AutoMate.Properties.Resources.check;
            this.picStatus.Location = new System.Drawing.Point(18, 292);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 36;
            this.picStatus.TabStop = false;
            this.picStatus.Text = "pictureBox1";
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(16, 260);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(300, 13);
            this.lblInformation.TabIndex = 12;
            this.lblInformation.Text = "Note: Messages will be moved within an hour after being read.";
            // 
            // cmbMoveFolder
            // 
            this.cmbMoveFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFolder.FormattingEnabled = true;
            this.cmbMoveFolder.Location = new System.Drawing.Point(19, 221);
            this.cmbMoveFolder.Name = "cmbMoveFolder";
            this.cmbMoveFolder.Size = new System.Drawing.Size(348, 21);
            this.cmbMoveFolder.TabIndex = 10;
            // 
            // rbFollowing
            // 
            this.rbFollowing.AutoSize = true;
            this.rbFollowing.Location = new System.Drawing.Point(19, 82);
            this.rbFollowing.Name = "rbFollowing";
            this.rbFollowing.Size = new System.Drawing.Size(148, 17);
            this.rbFollowing.TabIndex = 4;
            this.rbFollowing.TabStop = true;
            this.rbFollowing.Text = "From the following people:";
            this.rbFollowing.UseVisualStyleBackColor = true;
            // 
            // rbEveryone
            // 
            this.rbEveryone.AutoSize = true;
            this.rbEveryone.Location = new System.Drawing.Point(19, 60);
            this.rbEveryone.Name = "rbEveryone";
            this.rbEveryone.Size = new System.Drawing.Size(99, 17);
            this.rbEveryone.TabIndex = 3;
            this.rbEveryone.TabStop = true;
            this.rbEveryone.Text = "From Everyone:";
            this.rbEveryone.UseVisualStyleBackColor = true;
            // 
            // btnFromAB
            // 
            this.btnFromAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnFromAB.Location = new System.Drawing.Point(373, 161);
            this.btnFromAB.Name = "btnFromAB";
            this.btnFromAB.Size = new System.Drawing.Size(25, 23);
            this.btnFromAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFromAB.TabIndex = 8;
            this.btnFromAB.Click += new System.EventHandler(this.btnFromAB_Click);
            // 
            // btnFromRemove
            // 
            this.btnFromRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnFromRemove.Location = new System.Drawing.Point(373, 134);
            this.btnFromRemove.Name = "btnFromRemove";
            this.btnFromRemove.Size = new System.Drawing.Size(25, 23);
            this.btnFromRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFromRemove.TabIndex = 7;
            this.btnFromRemove.Click += new System.EventHandler(this.btnFromRemove_Click);
            // 
            // btnFromAdd
            // 
            this.btnFromAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnFromAdd.Location = new System.Drawing.Point(373, 108);
            this.btnFromAdd.Name = "btnFromAdd";
            this.btnFromAdd.Size = new System.Drawing.Size(25, 23);
            this.btnFromAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFromAdd.TabIndex = 6;
            this.btnFromAdd.Click += new System.EventHandler(this.btnFromAdd_Click);
            // 
            // lstFrom
            // 
            this.lstFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new System.Drawing.Point(19, 108);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Size = new System.Drawing.Size(348, 76);
            this.lstFrom.SmallImageList = this.imlAddresses;
            this.lstFrom.TabIndex = 5;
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
            // frmFileAfterRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(409, 392);
            this.Controls.Add(this.btnFromAB);
            this.Controls.Add(this.btnFromRemove);
            this.Controls.Add(this.btnFromAdd);
            this.Controls.Add(this.lstFrom);
            this.Controls.Add(this.rbEveryone);
            this.Controls.Add(this.rbFollowing);
            this.Controls.Add(this.cmbMoveFolder);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.txtRuleName);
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
            this.Name = "frmFileAfterRead";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Messages After Reading Rule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileAfterRead_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.TextBox txtRuleName;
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
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.ComboBox cmbMoveFolder;
        private System.Windows.Forms.RadioButton rbFollowing;
        private System.Windows.Forms.RadioButton rbEveryone;
        private DevComponents.DotNetBar.ButtonX btnFromAB;
        private DevComponents.DotNetBar.ButtonX btnFromRemove;
        private DevComponents.DotNetBar.ButtonX btnFromAdd;
        private System.Windows.Forms.ListView lstFrom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imlAddresses;

    }
}
