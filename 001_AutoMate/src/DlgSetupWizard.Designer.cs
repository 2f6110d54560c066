namespace AutoMate
{
	partial class DlgSetupWizard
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSetupWizard));
			this.imlPreview = new System.Windows.Forms.ImageList(this.components);
			this.imlRules = new System.Windows.Forms.ImageList(this.components);
			this.btnParentFolder = new System.Windows.Forms.Button();
			this.tvwPreview = new System.Windows.Forms.TreeView();
			this.label5 = new System.Windows.Forms.Label();
			this.wizard1 = new DevComponents.DotNetBar.Wizard();
			this.pgWelcome = new DevComponents.DotNetBar.WizardPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.pgStart = new DevComponents.DotNetBar.WizardPage();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.rbTime = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.rbPerson = new System.Windows.Forms.RadioButton();
			this.pgChooseTime = new DevComponents.DotNetBar.WizardPage();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbOlderThan = new System.Windows.Forms.ComboBox();
			this.cmbNaming = new System.Windows.Forms.ComboBox();
			this.tvwPreviewTime = new System.Windows.Forms.TreeView();
			this.label4 = new System.Windows.Forms.Label();
			this.lblPreview = new System.Windows.Forms.Label();
			this.btnTimeParent = new System.Windows.Forms.Button();
			this.pgChooseContacts = new DevComponents.DotNetBar.WizardPage();
			this.chkFromTo = new System.Windows.Forms.CheckBox();
			this.lstPeople = new System.Windows.Forms.CheckedListBox();
			this.btnUncheckAllContacts = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCheckAllContacts = new System.Windows.Forms.Button();
			this.cmbAddressBook = new System.Windows.Forms.ComboBox();
			this.pgConfigureFolders = new DevComponents.DotNetBar.WizardPage();
			this.pgFinish = new DevComponents.DotNetBar.WizardPage();
			this.btnAdjust = new System.Windows.Forms.Button();
			this.lstRulesFolders = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.chkReadStatus = new System.Windows.Forms.CheckBox();
			this.wizard1.SuspendLayout();
			this.pgWelcome.SuspendLayout();
			this.pgStart.SuspendLayout();
			this.pgChooseTime.SuspendLayout();
			this.pgChooseContacts.SuspendLayout();
			this.pgConfigureFolders.SuspendLayout();
			this.pgFinish.SuspendLayout();
			this.SuspendLayout();
			// 
			// imlPreview
			// 
			this.imlPreview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlPreview.ImageStream")));
			this.imlPreview.TransparentColor = System.Drawing.Color.Transparent;
			this.imlPreview.Images.SetKeyName(0, "mailroot.ico");
			this.imlPreview.Images.SetKeyName(1, "timefolder.ico");
			// 
			// imlRules
			// 
			this.imlRules.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRules.ImageStream")));
			this.imlRules.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRules.Images.SetKeyName(0, "inbox.ico");
			this.imlRules.Images.SetKeyName(1, "sentitems.ico");
			this.imlRules.Images.SetKeyName(2, "sentitems.ico");
			this.imlRules.Images.SetKeyName(3, "reply.ico");
			this.imlRules.Images.SetKeyName(4, "forward.ico");
			this.imlRules.Images.SetKeyName(5, "foldertime.gif");
			// 
			// btnParentFolder
			// 
			this.btnParentFolder.Location = new System.Drawing.Point(64, 22);
			this.btnParentFolder.Name = "btnParentFolder";
			this.btnParentFolder.Size = new System.Drawing.Size(131, 23);
			this.btnParentFolder.TabIndex = 4;
			this.btnParentFolder.Text = "Select Parent Folder...";
			this.btnParentFolder.UseVisualStyleBackColor = true;
			this.btnParentFolder.Click += new System.EventHandler(this.btnParentFolder_Click);
			// 
			// tvwPreview
			// 
			this.tvwPreview.ImageIndex = 0;
			this.tvwPreview.ImageList = this.imlPreview;
			this.tvwPreview.Location = new System.Drawing.Point(64, 71);
			this.tvwPreview.Name = "tvwPreview";
			this.tvwPreview.SelectedImageIndex = 1;
			this.tvwPreview.ShowLines = false;
			this.tvwPreview.Size = new System.Drawing.Size(266, 199);
			this.tvwPreview.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(64, 55);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Preview:";
			// 
			// wizard1
			// 
			this.wizard1.CancelButtonText = "Cancel";
			this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
			this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard1.FinishButtonTabIndex = 3;
			this.wizard1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
			this.wizard1.FooterStyle.BackColorGradientAngle = 90;
			this.wizard1.FooterStyle.BorderBottomWidth = 1;
			this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.wizard1.FooterStyle.BorderLeftWidth = 1;
			this.wizard1.FooterStyle.BorderRightWidth = 1;
			this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
			this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
			this.wizard1.FooterStyle.BorderTopWidth = 1;
			this.wizard1.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizard1.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizard1.HeaderDescriptionIndent = 11;
			this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
			this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
			this.wizard1.HeaderStyle.BorderBottomWidth = 1;
			this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.wizard1.HeaderStyle.BorderLeftWidth = 1;
			this.wizard1.HeaderStyle.BorderRightWidth = 1;
			this.wizard1.HeaderStyle.BorderTopWidth = 1;
			this.wizard1.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.wizard1.HeaderTitleIndent = 11;
			this.wizard1.HelpButtonVisible = false;
			this.wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.Size = new System.Drawing.Size(550, 454);
			this.wizard1.TabIndex = 1;
			this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
			this.pgWelcome,
			this.pgStart,
			this.pgChooseTime,
			this.pgChooseContacts,
			this.pgConfigureFolders,
			this.pgFinish});
			this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
			this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
			this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
			// 
			// pgWelcome
			// 
			this.pgWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgWelcome.BackColor = System.Drawing.Color.White;
			this.pgWelcome.Controls.Add(this.label2);
			this.pgWelcome.Controls.Add(this.label7);
			this.pgWelcome.Controls.Add(this.label8);
			this.pgWelcome.InteriorPage = false;
			this.pgWelcome.Location = new System.Drawing.Point(0, 0);
			this.pgWelcome.Name = "pgWelcome";
			this.pgWelcome.Size = new System.Drawing.Size(550, 408);
			this.pgWelcome.Style.BackColor = System.Drawing.Color.White;
			this.pgWelcome.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgWelcome.Style.BackgroundImage")));
			this.pgWelcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
			this.pgWelcome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgWelcome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgWelcome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgWelcome.TabIndex = 12;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 16F);
			this.label2.Location = new System.Drawing.Point(210, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(326, 66);
			this.label2.TabIndex = 0;
			this.label2.Text = "Welcome to the Auto-Mate Quick Start Wizard";
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(210, 100);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(325, 276);
			this.label7.TabIndex = 1;
			this.label7.Text = "Auto-Mate can help you accomplish many different goals with email organization and message management. Use this advisor to get you started to accomplish your specific goals.";
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(210, 384);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "To continue, click Next.";
			// 
			// pgStart
			// 
			this.pgStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgStart.AntiAlias = false;
			this.pgStart.Controls.Add(this.radioButton1);
			this.pgStart.Controls.Add(this.rbTime);
			this.pgStart.Controls.Add(this.label1);
			this.pgStart.Controls.Add(this.rbPerson);
			this.pgStart.Location = new System.Drawing.Point(5, 68);
			this.pgStart.Name = "pgStart";
			this.pgStart.PageDescription = "Determine what specific task you would like Auto-Mate to help you accomplish";
			this.pgStart.PageHeaderImage = global::AutoMate.Properties.Resources.table_sql_check;
			this.pgStart.PageTitle = "Goals";
			this.pgStart.Size = new System.Drawing.Size(541, 332);
			this.pgStart.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgStart.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgStart.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgStart.TabIndex = 7;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(62, 114);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(206, 17);
			this.radioButton1.TabIndex = 9;
			this.radioButton1.Text = "Reduce the size of my mailbox storage";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.Visible = false;
			// 
			// rbTime
			// 
			this.rbTime.AutoSize = true;
			this.rbTime.Location = new System.Drawing.Point(62, 67);
			this.rbTime.Name = "rbTime";
			this.rbTime.Size = new System.Drawing.Size(268, 17);
			this.rbTime.TabIndex = 3;
			this.rbTime.Text = "Archive/File my Inbox messages based on their age";
			this.rbTime.UseVisualStyleBackColor = true;
			this.rbTime.CheckedChanged += new System.EventHandler(this.rbTime_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(59, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "I would like to:";
			// 
			// rbPerson
			// 
			this.rbPerson.AutoSize = true;
			this.rbPerson.Location = new System.Drawing.Point(62, 91);
			this.rbPerson.Name = "rbPerson";
			this.rbPerson.Size = new System.Drawing.Size(218, 17);
			this.rbPerson.TabIndex = 4;
			this.rbPerson.Text = "File my Inbox messages by contact name";
			this.rbPerson.UseVisualStyleBackColor = true;
			this.rbPerson.CheckedChanged += new System.EventHandler(this.rbPerson_CheckedChanged);
			// 
			// pgChooseTime
			// 
			this.pgChooseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgChooseTime.Controls.Add(this.label6);
			this.pgChooseTime.Controls.Add(this.cmbOlderThan);
			this.pgChooseTime.Controls.Add(this.cmbNaming);
			this.pgChooseTime.Controls.Add(this.tvwPreviewTime);
			this.pgChooseTime.Controls.Add(this.label4);
			this.pgChooseTime.Controls.Add(this.lblPreview);
			this.pgChooseTime.Controls.Add(this.btnTimeParent);
			this.pgChooseTime.Location = new System.Drawing.Point(5, 68);
			this.pgChooseTime.Name = "pgChooseTime";
			this.pgChooseTime.PageDescription = "This will allow you to organize your messages in folders based on their age.";
			this.pgChooseTime.PageHeaderImage = global::AutoMate.Properties.Resources.folder_clock;
			this.pgChooseTime.PageTitle = "Organize Messages by Time";
			this.pgChooseTime.Size = new System.Drawing.Size(541, 332);
			this.pgChooseTime.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseTime.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseTime.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseTime.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(59, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(214, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Archive Inbox messages that are older than:";
			// 
			// cmbOlderThan
			// 
			this.cmbOlderThan.DropDownHeight = 150;
			this.cmbOlderThan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOlderThan.FormattingEnabled = true;
			this.cmbOlderThan.IntegralHeight = false;
			this.cmbOlderThan.Location = new System.Drawing.Point(59, 45);
			this.cmbOlderThan.Name = "cmbOlderThan";
			this.cmbOlderThan.Size = new System.Drawing.Size(222, 21);
			this.cmbOlderThan.TabIndex = 11;
			// 
			// cmbNaming
			// 
			this.cmbNaming.DropDownHeight = 150;
			this.cmbNaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNaming.FormattingEnabled = true;
			this.cmbNaming.IntegralHeight = false;
			this.cmbNaming.Location = new System.Drawing.Point(59, 161);
			this.cmbNaming.Name = "cmbNaming";
			this.cmbNaming.Size = new System.Drawing.Size(222, 21);
			this.cmbNaming.TabIndex = 3;
			this.cmbNaming.SelectedIndexChanged += new System.EventHandler(this.cmbNaming_SelectedIndexChanged);
			// 
			// tvwPreviewTime
			// 
			this.tvwPreviewTime.ImageIndex = 0;
			this.tvwPreviewTime.ImageList = this.imlPreview;
			this.tvwPreviewTime.Location = new System.Drawing.Point(59, 213);
			this.tvwPreviewTime.Name = "tvwPreviewTime";
			this.tvwPreviewTime.SelectedImageIndex = 0;
			this.tvwPreviewTime.Size = new System.Drawing.Size(290, 67);
			this.tvwPreviewTime.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(59, 126);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(394, 32);
			this.label4.TabIndex = 4;
			this.label4.Text = "Folders will be created automatically when the rule executes. Choose how the folders should be named based on the age of the message:";
			// 
			// lblPreview
			// 
			this.lblPreview.AutoSize = true;
			this.lblPreview.Location = new System.Drawing.Point(59, 197);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(48, 13);
			this.lblPreview.TabIndex = 10;
			this.lblPreview.Text = "Preview:";
			// 
			// btnTimeParent
			// 
			this.btnTimeParent.Location = new System.Drawing.Point(59, 86);
			this.btnTimeParent.Name = "btnTimeParent";
			this.btnTimeParent.Size = new System.Drawing.Size(222, 23);
			this.btnTimeParent.TabIndex = 5;
			this.btnTimeParent.Text = "Select Destination Folder Parent...";
			this.btnTimeParent.UseVisualStyleBackColor = true;
			this.btnTimeParent.Click += new System.EventHandler(this.btnTimeParent_Click);
			// 
			// pgChooseContacts
			// 
			this.pgChooseContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgChooseContacts.Controls.Add(this.chkFromTo);
			this.pgChooseContacts.Controls.Add(this.lstPeople);
			this.pgChooseContacts.Controls.Add(this.btnUncheckAllContacts);
			this.pgChooseContacts.Controls.Add(this.label3);
			this.pgChooseContacts.Controls.Add(this.btnCheckAllContacts);
			this.pgChooseContacts.Controls.Add(this.cmbAddressBook);
			this.pgChooseContacts.Location = new System.Drawing.Point(5, 68);
			this.pgChooseContacts.Name = "pgChooseContacts";
			this.pgChooseContacts.PageDescription = "Auto-Mate will create a folder for each contact and a corresponsing rule to filter messages to that folder.";
			this.pgChooseContacts.PageHeaderImage = global::AutoMate.Properties.Resources.users4;
			this.pgChooseContacts.PageTitle = "Organize Messages by Person";
			this.pgChooseContacts.Size = new System.Drawing.Size(541, 332);
			this.pgChooseContacts.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseContacts.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseContacts.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgChooseContacts.TabIndex = 9;
			// 
			// chkFromTo
			// 
			this.chkFromTo.AutoSize = true;
			this.chkFromTo.Location = new System.Drawing.Point(54, 280);
			this.chkFromTo.Name = "chkFromTo";
			this.chkFromTo.Size = new System.Drawing.Size(289, 17);
			this.chkFromTo.TabIndex = 6;
			this.chkFromTo.Text = "File both messages received and sent to these contacts";
			this.chkFromTo.UseVisualStyleBackColor = true;
			// 
			// lstPeople
			// 
			this.lstPeople.CheckOnClick = true;
			this.lstPeople.FormattingEnabled = true;
			this.lstPeople.Location = new System.Drawing.Point(54, 62);
			this.lstPeople.Name = "lstPeople";
			this.lstPeople.Size = new System.Drawing.Size(348, 184);
			this.lstPeople.TabIndex = 2;
			// 
			// btnUncheckAllContacts
			// 
			this.btnUncheckAllContacts.Location = new System.Drawing.Point(416, 92);
			this.btnUncheckAllContacts.Name = "btnUncheckAllContacts";
			this.btnUncheckAllContacts.Size = new System.Drawing.Size(84, 23);
			this.btnUncheckAllContacts.TabIndex = 5;
			this.btnUncheckAllContacts.Text = "Uncheck All";
			this.btnUncheckAllContacts.UseVisualStyleBackColor = true;
			this.btnUncheckAllContacts.Click += new System.EventHandler(this.btnUncheckAllContacts_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(55, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(105, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Search for people in:";
			// 
			// btnCheckAllContacts
			// 
			this.btnCheckAllContacts.Location = new System.Drawing.Point(416, 62);
			this.btnCheckAllContacts.Name = "btnCheckAllContacts";
			this.btnCheckAllContacts.Size = new System.Drawing.Size(84, 23);
			this.btnCheckAllContacts.TabIndex = 4;
			this.btnCheckAllContacts.Text = "Check All";
			this.btnCheckAllContacts.UseVisualStyleBackColor = true;
			this.btnCheckAllContacts.Click += new System.EventHandler(this.btnCheckAllContacts_Click);
			// 
			// cmbAddressBook
			// 
			this.cmbAddressBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddressBook.FormattingEnabled = true;
			this.cmbAddressBook.Location = new System.Drawing.Point(168, 27);
			this.cmbAddressBook.Name = "cmbAddressBook";
			this.cmbAddressBook.Size = new System.Drawing.Size(234, 21);
			this.cmbAddressBook.TabIndex = 3;
			this.cmbAddressBook.SelectedIndexChanged += new System.EventHandler(this.cmbAddressBook_SelectedIndexChanged);
			// 
			// pgConfigureFolders
			// 
			this.pgConfigureFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgConfigureFolders.Controls.Add(this.btnParentFolder);
			this.pgConfigureFolders.Controls.Add(this.tvwPreview);
			this.pgConfigureFolders.Controls.Add(this.label5);
			this.pgConfigureFolders.Location = new System.Drawing.Point(5, 68);
			this.pgConfigureFolders.Name = "pgConfigureFolders";
			this.pgConfigureFolders.PageDescription = "Choose the parent folder location to create the new folders to store messages filtered by the rules.";
			this.pgConfigureFolders.PageHeaderImage = global::AutoMate.Properties.Resources.folders48;
			this.pgConfigureFolders.PageTitle = "Configure Folders";
			this.pgConfigureFolders.Size = new System.Drawing.Size(541, 332);
			this.pgConfigureFolders.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgConfigureFolders.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgConfigureFolders.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgConfigureFolders.TabIndex = 10;
			// 
			// pgFinish
			// 
			this.pgFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgFinish.Controls.Add(this.btnAdjust);
			this.pgFinish.Controls.Add(this.lstRulesFolders);
			this.pgFinish.Controls.Add(this.chkReadStatus);
			this.pgFinish.Location = new System.Drawing.Point(5, 68);
			this.pgFinish.Name = "pgFinish";
			this.pgFinish.PageDescription = "The following rules and folders will be created. Please review and click the Finish button to complete the process.";
			this.pgFinish.PageHeaderImage = global::AutoMate.Properties.Resources.folder_gear;
			this.pgFinish.PageTitle = "Finish";
			this.pgFinish.Size = new System.Drawing.Size(541, 332);
			this.pgFinish.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgFinish.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgFinish.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pgFinish.TabIndex = 11;
			// 
			// btnAdjust
			// 
			this.btnAdjust.Location = new System.Drawing.Point(400, 275);
			this.btnAdjust.Name = "btnAdjust";
			this.btnAdjust.Size = new System.Drawing.Size(87, 23);
			this.btnAdjust.TabIndex = 8;
			this.btnAdjust.Text = "Adjust Item...";
			this.btnAdjust.UseVisualStyleBackColor = true;
			this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
			// 
			// lstRulesFolders
			// 
			this.lstRulesFolders.CheckBoxes = true;
			this.lstRulesFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.lstRulesFolders.FullRowSelect = true;
			this.lstRulesFolders.Location = new System.Drawing.Point(42, 39);
			this.lstRulesFolders.Name = "lstRulesFolders";
			this.lstRulesFolders.Size = new System.Drawing.Size(445, 230);
			this.lstRulesFolders.SmallImageList = this.imlRules;
			this.lstRulesFolders.TabIndex = 1;
			this.lstRulesFolders.UseCompatibleStateImageBehavior = false;
			this.lstRulesFolders.View = System.Windows.Forms.View.Details;
			this.lstRulesFolders.Click += new System.EventHandler(this.lstRulesFolders_Click);
			this.lstRulesFolders.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstRulesFolders_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Rule Name";
			this.columnHeader1.Width = 164;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Folder Name";
			this.columnHeader2.Width = 190;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "From";
			// 
			// chkReadStatus
			// 
			this.chkReadStatus.AutoSize = true;
			this.chkReadStatus.Location = new System.Drawing.Point(42, 275);
			this.chkReadStatus.Name = "chkReadStatus";
			this.chkReadStatus.Size = new System.Drawing.Size(190, 17);
			this.chkReadStatus.TabIndex = 7;
			this.chkReadStatus.Text = "File the messages after I read them";
			this.chkReadStatus.UseVisualStyleBackColor = true;
			// 
			// DlgSetupWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(550, 454);
			this.Controls.Add(this.wizard1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSetupWizard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Quick Start Wizard";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgSetupWizard_FormClosed);
			this.Load += new System.EventHandler(this.DlgSetupWizard_Load);
			this.wizard1.ResumeLayout(false);
			this.pgWelcome.ResumeLayout(false);
			this.pgStart.ResumeLayout(false);
			this.pgStart.PerformLayout();
			this.pgChooseTime.ResumeLayout(false);
			this.pgChooseTime.PerformLayout();
			this.pgChooseContacts.ResumeLayout(false);
			this.pgChooseContacts.PerformLayout();
			this.pgConfigureFolders.ResumeLayout(false);
			this.pgConfigureFolders.PerformLayout();
			this.pgFinish.ResumeLayout(false);
			this.pgFinish.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RadioButton rbPerson;
		private System.Windows.Forms.RadioButton rbTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckedListBox lstPeople;
		private System.Windows.Forms.ComboBox cmbAddressBook;
		private System.Windows.Forms.Button btnParentFolder;
		private System.Windows.Forms.TreeView tvwPreview;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ImageList imlPreview;
		private System.Windows.Forms.Button btnUncheckAllContacts;
		private System.Windows.Forms.Button btnCheckAllContacts;
		private System.Windows.Forms.CheckBox chkFromTo;
		private System.Windows.Forms.ListView lstRulesFolders;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ImageList imlRules;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.CheckBox chkReadStatus;
		private System.Windows.Forms.Button btnAdjust;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.ComboBox cmbNaming;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnTimeParent;
		private System.Windows.Forms.TreeView tvwPreviewTime;
		private System.Windows.Forms.Label lblPreview;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbOlderThan;
		private DevComponents.DotNetBar.Wizard wizard1;
		private DevComponents.DotNetBar.WizardPage pgWelcome;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DevComponents.DotNetBar.WizardPage pgStart;
		private DevComponents.DotNetBar.WizardPage pgChooseTime;
		private DevComponents.DotNetBar.WizardPage pgChooseContacts;
		private DevComponents.DotNetBar.WizardPage pgConfigureFolders;
		private DevComponents.DotNetBar.WizardPage pgFinish;
	}
}
