namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Continues the layout where Part3 stops: the rest of the Actions tab, the Advanced,
        /// Duplicates (Criteria), Track Conditions and Conditions tabs. It adds those tabs' controls
        /// to their panels and wires the option, template, address and condition handlers that no
        /// other part wires; Part5 goes on with txtCategory.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.txtModifyCounter.Size = new System.Drawing.Size(359, 20);
            this.txtModifyCounter.TabIndex = 90;
            // 
            // chkCreateTask
            // 
            this.chkCreateTask.AutoSize = true;
            this.chkCreateTask.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateTask.Location = new System.Drawing.Point(15, 589);
            this.chkCreateTask.Name = "chkCreateTask";
            this.chkCreateTask.Size = new System.Drawing.Size(84, 17);
            this.chkCreateTask.TabIndex = 52;
            this.chkCreateTask.Text = "Create Task";
            this.chkCreateTask.UseVisualStyleBackColor = false;
            // 
            // lblActionsSpacer
            // 
            this.lblActionsSpacer.BackColor = System.Drawing.Color.Transparent;
            this.lblActionsSpacer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblActionsSpacer.Location = new System.Drawing.Point(15, 1027);
            this.lblActionsSpacer.Name = "lblActionsSpacer";
            this.lblActionsSpacer.Size = new System.Drawing.Size(512, 23);
            this.lblActionsSpacer.TabIndex = 95;
            // 
            // txtSendTemplate
            // 
            this.txtSendTemplate.BackColor = System.Drawing.Color.White;
            this.txtSendTemplate.Border.Class = "TextBoxBorder";
            this.txtSendTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSendTemplate.Location = new System.Drawing.Point(123, 825);
            this.txtSendTemplate.Name = "txtSendTemplate";
            this.txtSendTemplate.ReadOnly = true;
            this.txtSendTemplate.Size = new System.Drawing.Size(330, 20);
            this.txtSendTemplate.TabIndex = 74;
            this.txtSendTemplate.WatermarkText = "choose a message template";
            // 
            // cmbDetachTo
            // 
            this.cmbDetachTo.DisplayMember = "Text";
            this.cmbDetachTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetachTo.FormattingEnabled = true;
            this.cmbDetachTo.ItemHeight = 13;
            this.cmbDetachTo.Location = new System.Drawing.Point(123, 509);
            this.cmbDetachTo.Name = "cmbDetachTo";
            this.cmbDetachTo.Size = new System.Drawing.Size(121, 21);
            this.cmbDetachTo.TabIndex = 43;
            this.cmbDetachTo.SelectedIndexChanged += new System.EventHandler(this.cmbDetachTo_SelectedIndexChanged);
            // 
            // txtDetachFolder
            // 
            this.txtDetachFolder.BackColor = System.Drawing.Color.White;
            this.txtDetachFolder.Border.Class = "TextBoxBorder";
            this.txtDetachFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDetachFolder.Location = new System.Drawing.Point(250, 510);
            this.txtDetachFolder.Name = "txtDetachFolder";
            this.txtDetachFolder.ReadOnly = true;
            this.txtDetachFolder.Size = new System.Drawing.Size(232, 20);
            this.txtDetachFolder.TabIndex = 44;
            this.txtDetachFolder.WatermarkText = "choose a folder to save attachments";
            // 
            // txtExportFolder
            // 
            this.txtExportFolder.BackColor = System.Drawing.Color.White;
            this.txtExportFolder.Border.Class = "TextBoxBorder";
            this.txtExportFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtExportFolder.Location = new System.Drawing.Point(250, 484);
            this.txtExportFolder.Name = "txtExportFolder";
            this.txtExportFolder.ReadOnly = true;
            this.txtExportFolder.Size = new System.Drawing.Size(232, 20);
            this.txtExportFolder.TabIndex = 39;
            this.txtExportFolder.WatermarkText = "choose a folder to export to";
            // 
            // cmbExportTo
            // 
            this.cmbExportTo.DisplayMember = "Text";
            this.cmbExportTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportTo.FormattingEnabled = true;
            this.cmbExportTo.ItemHeight = 13;
            this.cmbExportTo.Location = new System.Drawing.Point(123, 483);
            this.cmbExportTo.Name = "cmbExportTo";
            this.cmbExportTo.Size = new System.Drawing.Size(121, 21);
            this.cmbExportTo.TabIndex = 38;
            // 
            // btnTaskOptions
            // 
            this.btnTaskOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnTaskOptions.Location = new System.Drawing.Point(123, 587);
            this.btnTaskOptions.Name = "btnTaskOptions";
            this.btnTaskOptions.Size = new System.Drawing.Size(26, 23);
            this.btnTaskOptions.TabIndex = 53;
            this.btnTaskOptions.UseVisualStyleBackColor = true;
            this.btnTaskOptions.Click += new System.EventHandler(this.btnTaskOptions_Click);
            // 
            // btnSMSOptions
            // 
            this.btnSMSOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnSMSOptions.Location = new System.Drawing.Point(486, 932);
            this.btnSMSOptions.Name = "btnSMSOptions";
            this.btnSMSOptions.Size = new System.Drawing.Size(26, 23);
            this.btnSMSOptions.TabIndex = 88;
            this.btnSMSOptions.UseVisualStyleBackColor = true;
            this.btnSMSOptions.Click += new System.EventHandler(this.btnSMSOptions_Click);
            // 
            // btnAttachmentOptions
            // 
            this.btnAttachmentOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnAttachmentOptions.Location = new System.Drawing.Point(515, 509);
            this.btnAttachmentOptions.Name = "btnAttachmentOptions";
            this.btnAttachmentOptions.Size = new System.Drawing.Size(26, 23);
            this.btnAttachmentOptions.TabIndex = 46;
            this.btnAttachmentOptions.UseVisualStyleBackColor = true;
            this.btnAttachmentOptions.Click += new System.EventHandler(this.btnAttachmentOptions_Click);
            // 
            // btnExportOptions
            // 
            this.btnExportOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnExportOptions.Location = new System.Drawing.Point(515, 483);
            this.btnExportOptions.Name = "btnExportOptions";
            this.btnExportOptions.Size = new System.Drawing.Size(26, 23);
            this.btnExportOptions.TabIndex = 41;
            this.btnExportOptions.UseVisualStyleBackColor = true;
            this.btnExportOptions.Click += new System.EventHandler(this.btnExportOptions_Click);
            // 
            // btnClearSendTemplate
            // 
            this.btnClearSendTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearSendTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearSendTemplate.Image = global::AutoMate.Properties.Resources.delete;
            this.btnClearSendTemplate.Location = new System.Drawing.Point(457, 824);
            this.btnClearSendTemplate.Name = "btnClearSendTemplate";
            this.btnClearSendTemplate.Size = new System.Drawing.Size(25, 23);
            this.btnClearSendTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearSendTemplate.TabIndex = 74;
            this.btnClearSendTemplate.Tooltip = "Clear template";
            this.btnClearSendTemplate.Click += new System.EventHandler(this.btnClearSendTemplate_Click);
            // 
            // btnClearForwardTemplate
            // 
            this.btnClearForwardTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearForwardTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearForwardTemplate.Image = global::AutoMate.Properties.Resources.delete;
            this.btnClearForwardTemplate.Location = new System.Drawing.Point(457, 399);
            this.btnClearForwardTemplate.Name = "btnClearForwardTemplate";
            this.btnClearForwardTemplate.Size = new System.Drawing.Size(25, 23);
            this.btnClearForwardTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearForwardTemplate.TabIndex = 29;
            this.btnClearForwardTemplate.Tooltip = "Clear template";
            this.btnClearForwardTemplate.Click += new System.EventHandler(this.btnClearForwardTemplate_Click);
            // 
            // btnClearReplyTemplate
            // 
            this.btnClearReplyTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearReplyTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearReplyTemplate.Image = global::AutoMate.Properties.Resources.delete;
            this.btnClearReplyTemplate.Location = new System.Drawing.Point(457, 452);
            this.btnClearReplyTemplate.Name = "btnClearReplyTemplate";
            this.btnClearReplyTemplate.Size = new System.Drawing.Size(25, 23);
            this.btnClearReplyTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearReplyTemplate.TabIndex = 34;
            this.btnClearReplyTemplate.Tooltip = "Clear template";
            this.btnClearReplyTemplate.Click += new System.EventHandler(this.btnClearReplyTemplate_Click);
            // 
            // btnSendAB
            // 
            this.btnSendAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSendAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnSendAB.Location = new System.Drawing.Point(487, 797);
            this.btnSendAB.Name = "btnSendAB";
            this.btnSendAB.Size = new System.Drawing.Size(25, 23);
            this.btnSendAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSendAB.TabIndex = 73;
            this.btnSendAB.Tooltip = "Lookup addresses from addressbook";
            this.btnSendAB.Click += new System.EventHandler(this.btnSendAB_Click);
            // 
            // btnSendRemove
            // 
            this.btnSendRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSendRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnSendRemove.Location = new System.Drawing.Point(487, 770);
            this.btnSendRemove.Name = "btnSendRemove";
            this.btnSendRemove.Size = new System.Drawing.Size(25, 23);
            this.btnSendRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSendRemove.TabIndex = 72;
            this.btnSendRemove.Tooltip = "Remove addresses";
            this.btnSendRemove.Click += new System.EventHandler(this.btnSendRemove_Click);
            // 
            // btnSendAdd
            // 
            this.btnSendAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSendAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnSendAdd.Location = new System.Drawing.Point(487, 743);
            this.btnSendAdd.Name = "btnSendAdd";
            this.btnSendAdd.Size = new System.Drawing.Size(25, 23);
            this.btnSendAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSendAdd.TabIndex = 71;
            this.btnSendAdd.Tooltip = "Add an address";
            this.btnSendAdd.Click += new System.EventHandler(this.btnSendAdd_Click);
            // 
            // lstSend
            // 
            this.lstSend.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
            this.lstSend.ContextMenuStrip = this.mnuContext;
            this.lstSend.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstSend.HideSelection = false;
            this.lstSend.LabelEdit = true;
            this.lstSend.Location = new System.Drawing.Point(123, 743);
            this.lstSend.Name = "lstSend";
            this.lstSend.Size = new System.Drawing.Size(359, 76);
            this.lstSend.TabIndex = 70;
            this.lstSend.SmallImageList = this.imlAddresses;
            this.lstSend.UseCompatibleStateImageBehavior = false;
            this.lstSend.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "From";
            this.columnHeader8.Width = 316;
            // 
            // cmbReplyTo
            // 
            this.cmbReplyTo.DisplayMember = "Text";
            this.cmbReplyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplyTo.FormattingEnabled = true;
            this.cmbReplyTo.ItemHeight = 13;
            this.cmbReplyTo.Location = new System.Drawing.Point(123, 427);
            this.cmbReplyTo.Name = "cmbReplyTo";
            this.cmbReplyTo.Size = new System.Drawing.Size(359, 21);
            this.cmbReplyTo.TabIndex = 33;
            // 
            // chkCreateNoteEnable
            // 
            this.chkCreateNoteEnable.AutoSize = true;
            this.chkCreateNoteEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateNoteEnable.Location = new System.Drawing.Point(15, 913);
            this.chkCreateNoteEnable.Name = "chkCreateNoteEnable";
            this.chkCreateNoteEnable.Size = new System.Drawing.Size(83, 17);
            this.chkCreateNoteEnable.TabIndex = 84;
            this.chkCreateNoteEnable.Text = "Create Note";
            this.chkCreateNoteEnable.UseVisualStyleBackColor = false;
            this.chkCreateNoteEnable.CheckedChanged += new System.EventHandler(this.chkCreateNoteEnable_CheckedChanged);
            // 
            // cmbDeleteType
            // 
            this.cmbDeleteType.DisplayMember = "Text";
            this.cmbDeleteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeleteType.FormattingEnabled = true;
            this.cmbDeleteType.ItemHeight = 13;
            this.cmbDeleteType.Location = new System.Drawing.Point(123, 687);
            this.cmbDeleteType.Name = "cmbDeleteType";
            this.cmbDeleteType.Size = new System.Drawing.Size(359, 21);
            this.cmbDeleteType.TabIndex = 64;
            this.cmbDeleteType.SelectedIndexChanged += new System.EventHandler(this.cmbDeleteType_SelectedIndexChanged);
            // 
            // cmbSetCategory
            // 
            this.cmbSetCategory.DisplayMember = "Text";
            this.cmbSetCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetCategory.FormattingEnabled = true;
            this.cmbSetCategory.ItemHeight = 13;
            this.cmbSetCategory.Location = new System.Drawing.Point(123, 242);
            this.cmbSetCategory.Name = "cmbSetCategory";
            this.cmbSetCategory.Size = new System.Drawing.Size(121, 21);
            this.cmbSetCategory.TabIndex = 16;
            this.cmbSetCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSetCategory_SelectedIndexChanged_1);
            // 
            // cmbSetFlagStatus
            // 
            this.cmbSetFlagStatus.DisplayMember = "Text";
            this.cmbSetFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetFlagStatus.FormattingEnabled = true;
            this.cmbSetFlagStatus.ItemHeight = 13;
            this.cmbSetFlagStatus.Location = new System.Drawing.Point(123, 214);
            this.cmbSetFlagStatus.Name = "cmbSetFlagStatus";
            this.cmbSetFlagStatus.Size = new System.Drawing.Size(359, 21);
            this.cmbSetFlagStatus.TabIndex = 13;
            this.cmbSetFlagStatus.SelectedIndexChanged += new System.EventHandler(this.cmbSetFlagStatus_SelectedIndexChanged);
            // 
            // cmbSetImportance
            // 
            this.cmbSetImportance.DisplayMember = "Text";
            this.cmbSetImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetImportance.FormattingEnabled = true;
            this.cmbSetImportance.ItemHeight = 13;
            this.cmbSetImportance.Location = new System.Drawing.Point(123, 187);
            this.cmbSetImportance.Name = "cmbSetImportance";
            this.cmbSetImportance.Size = new System.Drawing.Size(359, 21);
            this.cmbSetImportance.TabIndex = 11;
            // 
            // cmbSetStatus
            // 
            this.cmbSetStatus.DisplayMember = "Text";
            this.cmbSetStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetStatus.FormattingEnabled = true;
            this.cmbSetStatus.ItemHeight = 13;
            this.cmbSetStatus.Location = new System.Drawing.Point(123, 160);
            this.cmbSetStatus.Name = "cmbSetStatus";
            this.cmbSetStatus.Size = new System.Drawing.Size(359, 21);
            this.cmbSetStatus.TabIndex = 9;
            // 
            // cmbTargetPrinter
            // 
            this.cmbTargetPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetPrinter.FormattingEnabled = true;
            this.cmbTargetPrinter.Location = new System.Drawing.Point(123, 534);
            this.cmbTargetPrinter.Name = "cmbTargetPrinter";
            this.cmbTargetPrinter.Size = new System.Drawing.Size(359, 21);
            this.cmbTargetPrinter.TabIndex = 48;
            // 
            // txtMoveFolder
            // 
            this.txtMoveFolder.BackColor = System.Drawing.Color.White;
            this.txtMoveFolder.Border.Class = "TextBoxBorder";
            this.txtMoveFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMoveFolder.Location = new System.Drawing.Point(123, 663);
            this.txtMoveFolder.Name = "txtMoveFolder";
            this.txtMoveFolder.ReadOnly = true;
            this.txtMoveFolder.Size = new System.Drawing.Size(359, 20);
            this.txtMoveFolder.TabIndex = 60;
            this.txtMoveFolder.WatermarkText = "choose an Outlook folder to move messages";
            // 
            // txtCopyFolder
            // 
            this.txtCopyFolder.BackColor = System.Drawing.Color.White;
            this.txtCopyFolder.Border.Class = "TextBoxBorder";
            this.txtCopyFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCopyFolder.Location = new System.Drawing.Point(123, 637);
            this.txtCopyFolder.Name = "txtCopyFolder";
            this.txtCopyFolder.ReadOnly = true;
            this.txtCopyFolder.Size = new System.Drawing.Size(359, 20);
            this.txtCopyFolder.TabIndex = 56;
            this.txtCopyFolder.WatermarkText = "choose an Outlook folder to copy messages";
            // 
            // txtForwardTemplate
            // 
            this.txtForwardTemplate.BackColor = System.Drawing.Color.White;
            this.txtForwardTemplate.Border.Class = "TextBoxBorder";
            this.txtForwardTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtForwardTemplate.Location = new System.Drawing.Point(123, 400);
            this.txtForwardTemplate.Name = "txtForwardTemplate";
            this.txtForwardTemplate.ReadOnly = true;
            this.txtForwardTemplate.Size = new System.Drawing.Size(330, 20);
            this.txtForwardTemplate.TabIndex = 29;
            this.txtForwardTemplate.WatermarkText = "choose a message template";
            // 
            // btnSendToOptions
            // 
            this.btnSendToOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnSendToOptions.Location = new System.Drawing.Point(486, 824);
            this.btnSendToOptions.Name = "btnSendToOptions";
            this.btnSendToOptions.Size = new System.Drawing.Size(26, 23);
            this.btnSendToOptions.TabIndex = 75;
            this.btnSendToOptions.UseVisualStyleBackColor = true;
            this.btnSendToOptions.Click += new System.EventHandler(this.btnSendToOptions_Click);
            // 
            // btnAlertOptions
            // 
            this.btnAlertOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnAlertOptions.Location = new System.Drawing.Point(486, 880);
            this.btnAlertOptions.Name = "btnAlertOptions";
            this.btnAlertOptions.Size = new System.Drawing.Size(26, 23);
            this.btnAlertOptions.TabIndex = 83;
            this.btnAlertOptions.UseVisualStyleBackColor = true;
            this.btnAlertOptions.Click += new System.EventHandler(this.btnAlertOptions_Click);
            // 
            // btnProgramConfig
            // 
            this.btnProgramConfig.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnProgramConfig.Location = new System.Drawing.Point(515, 853);
            this.btnProgramConfig.Name = "btnProgramConfig";
            this.btnProgramConfig.Size = new System.Drawing.Size(26, 23);
            this.btnProgramConfig.TabIndex = 80;
            this.btnProgramConfig.UseVisualStyleBackColor = true;
            this.btnProgramConfig.Click += new System.EventHandler(this.btnProgramConfig_Click);
            // 
            // btnForwardAB
            // 
            this.btnForwardAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnForwardAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            this.btnForwardAB.Location = new System.Drawing.Point(487, 371);
            this.btnForwardAB.Name = "btnForwardAB";
            this.btnForwardAB.Size = new System.Drawing.Size(25, 23);
            this.btnForwardAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnForwardAB.TabIndex = 28;
            this.btnForwardAB.Tooltip = "Lookup addresses from addressbook";
            this.btnForwardAB.Click += new System.EventHandler(this.btnForwardAB_Click);
            // 
            // btnForwardRemove
            // 
            this.btnForwardRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnForwardRemove.Image = global::AutoMate.Properties.Resources.delete;
            this.btnForwardRemove.Location = new System.Drawing.Point(487, 344);
            this.btnForwardRemove.Name = "btnForwardRemove";
            this.btnForwardRemove.Size = new System.Drawing.Size(25, 23);
            this.btnForwardRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnForwardRemove.TabIndex = 27;
            this.btnForwardRemove.Tooltip = "Remove addresses";
            this.btnForwardRemove.Click += new System.EventHandler(this.btnForwardRemove_Click);
            // 
            // btnForwardAdd
            // 
            this.btnForwardAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnForwardAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
            this.btnForwardAdd.Location = new System.Drawing.Point(487, 317);
            this.btnForwardAdd.Name = "btnForwardAdd";
            this.btnForwardAdd.Size = new System.Drawing.Size(25, 23);
            this.btnForwardAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnForwardAdd.TabIndex = 26;
            this.btnForwardAdd.Tooltip = "Add an address";
            this.btnForwardAdd.Click += new System.EventHandler(this.btnForwardAdd_Click);
            // 
            // lstForward
            // 
            this.lstForward.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lstForward.ContextMenuStrip = this.mnuContext;
            this.lstForward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstForward.HideSelection = false;
            this.lstForward.LabelEdit = true;
            this.lstForward.Location = new System.Drawing.Point(123, 317);
            this.lstForward.Name = "lstForward";
            this.lstForward.Size = new System.Drawing.Size(359, 76);
            this.lstForward.TabIndex = 25;
            this.lstForward.SmallImageList = this.imlAddresses;
            this.lstForward.UseCompatibleStateImageBehavior = false;
            this.lstForward.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "From";
            this.columnHeader7.Width = 316;
            // 
            // txtReplyTemplate
            // 
            this.txtReplyTemplate.BackColor = System.Drawing.Color.White;
            this.txtReplyTemplate.Border.Class = "TextBoxBorder";
            this.txtReplyTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReplyTemplate.Location = new System.Drawing.Point(123, 453);
            this.txtReplyTemplate.Name = "txtReplyTemplate";
            this.txtReplyTemplate.ReadOnly = true;
            this.txtReplyTemplate.Size = new System.Drawing.Size(330, 20);
            this.txtReplyTemplate.TabIndex = 34;
            this.txtReplyTemplate.WatermarkText = "choose a message template";
            // 
            // chkOpenMessage
            // 
            this.chkOpenMessage.AutoSize = true;
            this.chkOpenMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkOpenMessage.Location = new System.Drawing.Point(15, 613);
            this.chkOpenMessage.Name = "chkOpenMessage";
            this.chkOpenMessage.Size = new System.Drawing.Size(98, 17);
            this.chkOpenMessage.TabIndex = 54;
            this.chkOpenMessage.Text = "Open Message";
            this.chkOpenMessage.UseVisualStyleBackColor = false;
            // 
            // btnSoundPlay
            // 
            this.btnSoundPlay.Image = global::AutoMate.Properties.Resources.media_play_green;
            this.btnSoundPlay.Location = new System.Drawing.Point(515, 715);
            this.btnSoundPlay.Name = "btnSoundPlay";
            this.btnSoundPlay.Size = new System.Drawing.Size(26, 23);
            this.btnSoundPlay.TabIndex = 68;
            this.btnSoundPlay.UseVisualStyleBackColor = true;
            this.btnSoundPlay.Click += new System.EventHandler(this.btnSoundPlay_Click);
            // 
            // btnModifyCounters
            // 
            this.btnModifyCounters.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnModifyCounters.Location = new System.Drawing.Point(486, 956);
            this.btnModifyCounters.Name = "btnModifyCounters";
            this.btnModifyCounters.Size = new System.Drawing.Size(26, 23);
            this.btnModifyCounters.TabIndex = 91;
            this.btnModifyCounters.UseVisualStyleBackColor = true;
            this.btnModifyCounters.Click += new System.EventHandler(this.btnModifyCounters_Click);
            // 
            // btnReplyWith
            // 
            this.btnReplyWith.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnReplyWith.Location = new System.Drawing.Point(486, 452);
            this.btnReplyWith.Name = "btnReplyWith";
            this.btnReplyWith.Size = new System.Drawing.Size(26, 23);
            this.btnReplyWith.TabIndex = 35;
            this.btnReplyWith.UseVisualStyleBackColor = true;
            this.btnReplyWith.Click += new System.EventHandler(this.btnReplyWith_Click);
            // 
            // btnMoveOptions
            // 
            this.btnMoveOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnMoveOptions.Location = new System.Drawing.Point(515, 663);
            this.btnMoveOptions.Name = "btnMoveOptions";
            this.btnMoveOptions.Size = new System.Drawing.Size(26, 23);
            this.btnMoveOptions.TabIndex = 62;
            this.btnMoveOptions.UseVisualStyleBackColor = true;
            this.btnMoveOptions.Click += new System.EventHandler(this.btnMoveOptions_Click);
            // 
            // btnFlagCustom
            // 
            this.btnFlagCustom.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnFlagCustom.Location = new System.Drawing.Point(486, 213);
            this.btnFlagCustom.Name = "btnFlagCustom";
            this.btnFlagCustom.Size = new System.Drawing.Size(26, 23);
            this.btnFlagCustom.TabIndex = 14;
            this.btnFlagCustom.UseVisualStyleBackColor = true;
            this.btnFlagCustom.Click += new System.EventHandler(this.btnFlagCustom_Click);
            // 
            // btnCopyOptions
            // 
            this.btnCopyOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnCopyOptions.Location = new System.Drawing.Point(515, 637);
            this.btnCopyOptions.Name = "btnCopyOptions";
            this.btnCopyOptions.Size = new System.Drawing.Size(26, 23);
            this.btnCopyOptions.TabIndex = 58;
            this.btnCopyOptions.UseVisualStyleBackColor = true;
            this.btnCopyOptions.Click += new System.EventHandler(this.btnCopyOptions_Click);
            // 
            // btnForwardTemplate
            // 
            this.btnForwardTemplate.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnForwardTemplate.Location = new System.Drawing.Point(486, 399);
            this.btnForwardTemplate.Name = "btnForwardTemplate";
            this.btnForwardTemplate.Size = new System.Drawing.Size(26, 23);
            this.btnForwardTemplate.TabIndex = 30;
            this.btnForwardTemplate.UseVisualStyleBackColor = true;
            this.btnForwardTemplate.Click += new System.EventHandler(this.btnForwardTemplate_Click);
            // 
            // btnPrintOptions
            // 
            this.btnPrintOptions.Image = global::AutoMate.Properties.Resources.edit_16;
            this.btnPrintOptions.Location = new System.Drawing.Point(486, 533);
            this.btnPrintOptions.Name = "btnPrintOptions";
            this.btnPrintOptions.Size = new System.Drawing.Size(26, 23);
            this.btnPrintOptions.TabIndex = 49;
            this.btnPrintOptions.UseVisualStyleBackColor = true;
            this.btnPrintOptions.Click += new System.EventHandler(this.btnPrintOptions_Click);
            // 
            // tabActions
            // 
            this.tabActions.AttachedControl = this.superTabControlPanel1;
            this.tabActions.GlobalItem = false;
            this.tabActions.Name = "tabActions";
            this.tabActions.Text = "Actions";
            // 
            // superTabControlPanel10
            // 
            this.superTabControlPanel10.AutoScroll = true;
            this.superTabControlPanel10.Controls.Add(this.pnlAdvancedTop);
            this.superTabControlPanel10.Controls.Add(this.pnlCounters);
            this.superTabControlPanel10.Controls.Add(this.panel1);
            this.superTabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel10.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel10.Name = "superTabControlPanel10";
            this.superTabControlPanel10.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel10.TabIndex = 0;
            this.superTabControlPanel10.TabItem = this.tabAdvanced;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.chkEnableJunkFiltering);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.sldrJunkSensitivity);
            this.panel1.Controls.Add(this.lblInactiveMin);
            this.panel1.Controls.Add(this.lblInactiveMax);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Location = new System.Drawing.Point(3, 444);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 130);
            this.panel1.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Junk Mail:";
            // 
            // lblInactiveMax
            // 
            this.lblInactiveMax.AutoSize = true;
            this.lblInactiveMax.BackColor = System.Drawing.Color.Transparent;
            this.lblInactiveMax.Location = new System.Drawing.Point(366, 80);
            this.lblInactiveMax.Name = "lblInactiveMax";
            this.lblInactiveMax.Size = new System.Drawing.Size(22, 13);
            this.lblInactiveMax.TabIndex = 5;
            this.lblInactiveMax.Text = "1.0";
            // 
            // lblInactiveMin
            // 
            this.lblInactiveMin.AutoSize = true;
            this.lblInactiveMin.BackColor = System.Drawing.Color.Transparent;
            this.lblInactiveMin.Location = new System.Drawing.Point(92, 80);
            this.lblInactiveMin.Name = "lblInactiveMin";
            this.lblInactiveMin.Size = new System.Drawing.Size(22, 13);
            this.lblInactiveMin.TabIndex = 4;
            this.lblInactiveMin.Text = "0.0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(92, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(292, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Messages whose junk score is below this level are skipped";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(5, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Sensitivity:";
            // 
            // sldrJunkSensitivity
            // 
            this.sldrJunkSensitivity.LargeChange = 2;
            this.sldrJunkSensitivity.Location = new System.Drawing.Point(85, 35);
            this.sldrJunkSensitivity.Name = "sldrJunkSensitivity";
            this.sldrJunkSensitivity.Size = new System.Drawing.Size(300, 45);
            this.sldrJunkSensitivity.TabIndex = 3;
            // 
            // chkEnableJunkFiltering
            // 
            this.chkEnableJunkFiltering.AutoSize = true;
            this.chkEnableJunkFiltering.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableJunkFiltering.Location = new System.Drawing.Point(71, 7);
            this.chkEnableJunkFiltering.Name = "chkEnableJunkFiltering";
            this.chkEnableJunkFiltering.Size = new System.Drawing.Size(258, 17);
            this.chkEnableJunkFiltering.TabIndex = 1;
            this.chkEnableJunkFiltering.Text = "Only act on messages the junk filter scores as junk";
            this.chkEnableJunkFiltering.UseVisualStyleBackColor = false;
            // 
            // pnlAdvancedTop
            // 
            this.pnlAdvancedTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlAdvancedTop.Controls.Add(this.label12);
            this.pnlAdvancedTop.Controls.Add(this.cmbAccount);
            this.pnlAdvancedTop.Controls.Add(this.label37);
            this.pnlAdvancedTop.Controls.Add(this.rbAllMsgTypes);
            this.pnlAdvancedTop.Controls.Add(this.rbSelectedMsgTypes);
            this.pnlAdvancedTop.Controls.Add(this.lstMsgTypes);
            this.pnlAdvancedTop.Location = new System.Drawing.Point(3, 3);
            this.pnlAdvancedTop.Name = "pnlAdvancedTop";
            this.pnlAdvancedTop.Size = new System.Drawing.Size(560, 250);
            this.pnlAdvancedTop.TabIndex = 0;
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new System.Drawing.Point(71, 8);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(404, 21);
            this.cmbAccount.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(10, 52);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(85, 13);
            this.label37.TabIndex = 2;
            this.label37.Text = "Message Types:";
            // 
            // pnlCounters
            // 
            this.pnlCounters.BackColor = System.Drawing.Color.Transparent;
            this.pnlCounters.Controls.Add(this.label38);
            this.pnlCounters.Controls.Add(this.label23);
            this.pnlCounters.Controls.Add(this.label31);
            this.pnlCounters.Controls.Add(this.label17);
            this.pnlCounters.Controls.Add(this.cmbCntr1Operator);
            this.pnlCounters.Controls.Add(this.txtCntr1Value);
            this.pnlCounters.Controls.Add(this.label18);
            this.pnlCounters.Controls.Add(this.cmbCntr2Operator);
            this.pnlCounters.Controls.Add(this.txtCntr2Value);
            this.pnlCounters.Controls.Add(this.label20);
            this.pnlCounters.Controls.Add(this.cmbCntr3Operator);
            this.pnlCounters.Controls.Add(this.txtCntr3Value);
            this.pnlCounters.Controls.Add(this.label21);
            this.pnlCounters.Controls.Add(this.cmbCntr4Operator);
            this.pnlCounters.Controls.Add(this.txtCntr4Value);
            this.pnlCounters.Controls.Add(this.label22);
            this.pnlCounters.Controls.Add(this.cmbCntr5Operator);
            this.pnlCounters.Controls.Add(this.txtCntr5Value);
            this.pnlCounters.Location = new System.Drawing.Point(3, 259);
            this.pnlCounters.Name = "pnlCounters";
            this.pnlCounters.Size = new System.Drawing.Size(560, 179);
            this.pnlCounters.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(5, 5);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(52, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Counters:";
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.AttachedControl = this.superTabControlPanel10;
            this.tabAdvanced.GlobalItem = false;
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Text = "Advanced";
            // 
            // superTabControlPanel9
            // 
            this.superTabControlPanel9.Controls.Add(this.label19);
            this.superTabControlPanel9.Controls.Add(this.chkDupSenderName);
            this.superTabControlPanel9.Controls.Add(this.chkDupSentTime);
            this.superTabControlPanel9.Controls.Add(this.chkDupReceiveTime);
            this.superTabControlPanel9.Controls.Add(this.chkDupSubject);
            this.superTabControlPanel9.Controls.Add(this.chkDupBody);
            this.superTabControlPanel9.Controls.Add(this.chkDupRecipients);
            this.superTabControlPanel9.Controls.Add(this.chkDupMsgID);
            this.superTabControlPanel9.Controls.Add(this.chkDupAttachments);
            this.superTabControlPanel9.Controls.Add(this.label2);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.tabDuplicates;
            // 
            // tabDuplicates
            // 
            this.tabDuplicates.AttachedControl = this.superTabControlPanel9;
            this.tabDuplicates.GlobalItem = false;
            this.tabDuplicates.Name = "tabDuplicates";
            this.tabDuplicates.Text = "Criteria";
            this.tabDuplicates.Visible = false;
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.label6);
            this.superTabControlPanel6.Controls.Add(this.txtTrackedMessage);
            this.superTabControlPanel6.Controls.Add(this.btnSelectMessage);
            this.superTabControlPanel6.Controls.Add(this.label9);
            this.superTabControlPanel6.Controls.Add(this.txtTrackingSentOn);
            this.superTabControlPanel6.Controls.Add(this.label5);
            this.superTabControlPanel6.Controls.Add(this.dtpReplyDate);
            this.superTabControlPanel6.Controls.Add(this.cmbHour);
            this.superTabControlPanel6.Controls.Add(this.chkTrackingStatus);
            this.superTabControlPanel6.Controls.Add(this.chkAutoDeleteTracking);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.tabTrackConditions;
            // 
            // btnSelectMessage
            // 
            this.btnSelectMessage.Location = new System.Drawing.Point(465, 35);
            this.btnSelectMessage.Name = "btnSelectMessage";
            this.btnSelectMessage.Size = new System.Drawing.Size(26, 23);
            this.btnSelectMessage.TabIndex = 2;
            this.btnSelectMessage.Text = "...";
            this.btnSelectMessage.UseVisualStyleBackColor = true;
            this.btnSelectMessage.Click += new System.EventHandler(this.btnSelectMessage_Click);
            // 
            // chkTrackingStatus
            // 
            this.chkTrackingStatus.AutoSize = true;
            this.chkTrackingStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackingStatus.Location = new System.Drawing.Point(19, 182);
            this.chkTrackingStatus.Name = "chkTrackingStatus";
            this.chkTrackingStatus.Size = new System.Drawing.Size(108, 17);
            this.chkTrackingStatus.TabIndex = 8;
            this.chkTrackingStatus.Text = "Tracking is active";
            this.chkTrackingStatus.UseVisualStyleBackColor = false;
            // 
            // txtTrackingSentOn
            // 
            this.txtTrackingSentOn.BackColor = System.Drawing.SystemColors.Window;
            this.txtTrackingSentOn.Location = new System.Drawing.Point(19, 89);
            this.txtTrackingSentOn.Name = "txtTrackingSentOn";
            this.txtTrackingSentOn.Size = new System.Drawing.Size(252, 20);
            this.txtTrackingSentOn.TabIndex = 4;
            this.txtTrackingSentOn.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(16, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Sent On:";
            // 
            // txtTrackedMessage
            // 
            this.txtTrackedMessage.BackColor = System.Drawing.SystemColors.Window;
            this.txtTrackedMessage.Location = new System.Drawing.Point(19, 37);
            this.txtTrackedMessage.Name = "txtTrackedMessage";
            this.txtTrackedMessage.Size = new System.Drawing.Size(440, 20);
            this.txtTrackedMessage.TabIndex = 1;
            this.txtTrackedMessage.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(16, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Track replies to this message:";
            // 
            // chkAutoDeleteTracking
            // 
            this.chkAutoDeleteTracking.AutoSize = true;
            this.chkAutoDeleteTracking.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoDeleteTracking.Location = new System.Drawing.Point(19, 205);
            this.chkAutoDeleteTracking.Name = "chkAutoDeleteTracking";
            this.chkAutoDeleteTracking.Size = new System.Drawing.Size(218, 17);
            this.chkAutoDeleteTracking.TabIndex = 9;
            this.chkAutoDeleteTracking.Text = "Auto delete rule when tracking complete";
            this.chkAutoDeleteTracking.UseVisualStyleBackColor = false;
            // 
            // cmbHour
            // 
            this.cmbHour.DisplayMember = "Text";
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.ItemHeight = 13;
            this.cmbHour.Location = new System.Drawing.Point(284, 141);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(86, 21);
            this.cmbHour.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(16, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(262, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Expect a reply to this message by this date and time:";
            // 
            // dtpReplyDate
            // 
            this.dtpReplyDate.Location = new System.Drawing.Point(19, 141);
            this.dtpReplyDate.Name = "dtpReplyDate";
            this.dtpReplyDate.Size = new System.Drawing.Size(252, 20);
            this.dtpReplyDate.TabIndex = 6;
            // 
            // tabTrackConditions
            // 
            this.tabTrackConditions.AttachedControl = this.superTabControlPanel6;
            this.tabTrackConditions.GlobalItem = false;
            this.tabTrackConditions.Name = "tabTrackConditions";
            this.tabTrackConditions.Text = "Track Conditions";
            this.tabTrackConditions.Visible = false;
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.AutoScroll = true;
            this.superTabControlPanel8.Controls.Add(this.rbPropertyMatchAll);
            this.superTabControlPanel8.Controls.Add(this.rbPropertyMatchAny);
            this.superTabControlPanel8.Controls.Add(this.labelX1);
            this.superTabControlPanel8.Controls.Add(this.label24);
            this.superTabControlPanel8.Controls.Add(this.cmbSubjectClause);
            this.superTabControlPanel8.Controls.Add(this.txtSubject);
            this.superTabControlPanel8.Controls.Add(this.btnRegexSubject);
            this.superTabControlPanel8.Controls.Add(this.label25);
            this.superTabControlPanel8.Controls.Add(this.cmbMessageClause);
            this.superTabControlPanel8.Controls.Add(this.txtMessage);
            this.superTabControlPanel8.Controls.Add(this.btnRegexBody);
            this.superTabControlPanel8.Controls.Add(this.label3);
            this.superTabControlPanel8.Controls.Add(this.cmbHeaderClause);
            this.superTabControlPanel8.Controls.Add(this.txtHeader);
            this.superTabControlPanel8.Controls.Add(this.btnRegexHeader);
            this.superTabControlPanel8.Controls.Add(this.btnHdrView);
            this.superTabControlPanel8.Controls.Add(this.label29);
            this.superTabControlPanel8.Controls.Add(this.cmbCategoryClause);
            this.superTabControlPanel8.Controls.Add(this.txtCategory);
            this.superTabControlPanel8.Controls.Add(this.btnCategory);
            this.superTabControlPanel8.Controls.Add(this.label28);
            this.superTabControlPanel8.Controls.Add(this.cmbStatus);
            this.superTabControlPanel8.Controls.Add(this.label27);
            this.superTabControlPanel8.Controls.Add(this.cmbImportance);
            this.superTabControlPanel8.Controls.Add(this.label26);
            this.superTabControlPanel8.Controls.Add(this.cmbFlagStatus);
            this.superTabControlPanel8.Controls.Add(this.label30);
            this.superTabControlPanel8.Controls.Add(this.cmbOnlyItems);
            this.superTabControlPanel8.Controls.Add(this.label8);
            this.superTabControlPanel8.Controls.Add(this.cmbAttachments);
            this.superTabControlPanel8.Controls.Add(this.txtAttachmentName);
            this.superTabControlPanel8.Controls.Add(this.chkAttachExactMatch);
            this.superTabControlPanel8.Controls.Add(this.chkAttachIgnoreCase);
            this.superTabControlPanel8.Controls.Add(this.chkMessageSize);
            this.superTabControlPanel8.Controls.Add(this.lblAtLeast);
            this.superTabControlPanel8.Controls.Add(this.txtMessageSizeLeast);
            this.superTabControlPanel8.Controls.Add(this.lblKB1);
            this.superTabControlPanel8.Controls.Add(this.lblAtMost);
            this.superTabControlPanel8.Controls.Add(this.txtMessageSizeMost);
            this.superTabControlPanel8.Controls.Add(this.lblKB2);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.tabConditions;
            // 
            // btnHdrView
            // 
            this.btnHdrView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHdrView.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHdrView.Location = new System.Drawing.Point(565, 134);
            this.btnHdrView.Name = "btnHdrView";
            this.btnHdrView.Size = new System.Drawing.Size(25, 23);
            this.btnHdrView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHdrView.TabIndex = 39;
            this.btnHdrView.Text = "Hdr";
            this.btnHdrView.Tooltip = "View the header of the selected message";
            this.btnHdrView.Click += new System.EventHandler(this.btnHdrView_Click);
            // 
            // btnRegexHeader
            // 
            this.btnRegexHeader.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRegexHeader.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRegexHeader.Location = new System.Drawing.Point(536, 134);
            this.btnRegexHeader.Name = "btnRegexHeader";
            this.btnRegexHeader.Size = new System.Drawing.Size(25, 23);
            this.btnRegexHeader.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRegexHeader.TabIndex = 38;
            this.btnRegexHeader.Text = ".*";
            this.btnRegexHeader.Tooltip = "Build and test a regular expression";
            this.btnRegexHeader.Click += new System.EventHandler(this.btnRegexHeader_Click);
            // 
            // btnRegexBody
            // 
            this.btnRegexBody.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRegexBody.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRegexBody.Location = new System.Drawing.Point(536, 102);
            this.btnRegexBody.Name = "btnRegexBody";
            this.btnRegexBody.Size = new System.Drawing.Size(25, 23);
            this.btnRegexBody.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRegexBody.TabIndex = 37;
            this.btnRegexBody.Text = ".*";
            this.btnRegexBody.Tooltip = "Build and test a regular expression";
            this.btnRegexBody.Click += new System.EventHandler(this.btnRegexBody_Click);
            // 
            // btnRegexSubject
            // 
            this.btnRegexSubject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRegexSubject.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRegexSubject.Location = new System.Drawing.Point(536, 72);
            this.btnRegexSubject.Name = "btnRegexSubject";
            this.btnRegexSubject.Size = new System.Drawing.Size(25, 23);
            this.btnRegexSubject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRegexSubject.TabIndex = 36;
            this.btnRegexSubject.Text = ".*";
            this.btnRegexSubject.Tooltip = "Build and test a regular expression";
            this.btnRegexSubject.Click += new System.EventHandler(this.btnRegexSubject_Click);
            // 
            // txtMessageSizeMost
            // 
            this.txtMessageSizeMost.Border.Class = "TextBoxBorder";
            this.txtMessageSizeMost.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessageSizeMost.Location = new System.Drawing.Point(81, 411);
            this.txtMessageSizeMost.Name = "txtMessageSizeMost";
            this.txtMessageSizeMost.Size = new System.Drawing.Size(130, 20);
            this.txtMessageSizeMost.TabIndex = 34;
            this.txtMessageSizeMost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessageSizeMost_KeyPress);
            // 
            // txtMessageSizeLeast
            // 
            this.txtMessageSizeLeast.Border.Class = "TextBoxBorder";
            this.txtMessageSizeLeast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessageSizeLeast.Location = new System.Drawing.Point(81, 383);
            this.txtMessageSizeLeast.Name = "txtMessageSizeLeast";
            this.txtMessageSizeLeast.Size = new System.Drawing.Size(130, 20);
            this.txtMessageSizeLeast.TabIndex = 31;
            this.txtMessageSizeLeast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessageSizeLeast_KeyPress);
            // 
            // cmbAttachments
            // 
            this.cmbAttachments.DisplayMember = "Text";
            this.cmbAttachments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttachments.FormattingEnabled = true;
            this.cmbAttachments.ItemHeight = 13;
            this.cmbAttachments.Location = new System.Drawing.Point(81, 305);
            this.cmbAttachments.Name = "cmbAttachments";
            this.cmbAttachments.Size = new System.Drawing.Size(132, 21);
            this.cmbAttachments.TabIndex = 25;
            this.cmbAttachments.SelectedIndexChanged += new System.EventHandler(this.cmbAttachments_SelectedIndexChanged);
            // 
            // cmbOnlyItems
            // 
            this.cmbOnlyItems.DisplayMember = "Text";
            this.cmbOnlyItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnlyItems.FormattingEnabled = true;
            this.cmbOnlyItems.ItemHeight = 13;
            this.cmbOnlyItems.Location = new System.Drawing.Point(81, 281);
            this.cmbOnlyItems.Name = "cmbOnlyItems";
            this.cmbOnlyItems.Size = new System.Drawing.Size(132, 21);
            this.cmbOnlyItems.TabIndex = 23;
            // 
            // cmbFlagStatus
            // 
            this.cmbFlagStatus.DisplayMember = "Text";
            this.cmbFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlagStatus.FormattingEnabled = true;
            this.cmbFlagStatus.ItemHeight = 13;
            this.cmbFlagStatus.Location = new System.Drawing.Point(81, 256);
            this.cmbFlagStatus.Name = "cmbFlagStatus";
            this.cmbFlagStatus.Size = new System.Drawing.Size(132, 21);
            this.cmbFlagStatus.TabIndex = 21;
            // 
            // cmbImportance
            // 
            this.cmbImportance.DisplayMember = "Text";
            this.cmbImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImportance.FormattingEnabled = true;
            this.cmbImportance.ItemHeight = 13;
            this.cmbImportance.Location = new System.Drawing.Point(81, 228);
            this.cmbImportance.Name = "cmbImportance";
            this.cmbImportance.Size = new System.Drawing.Size(132, 21);
            this.cmbImportance.TabIndex = 19;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "Text";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.ItemHeight = 13;
            this.cmbStatus.Location = new System.Drawing.Point(81, 202);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(132, 21);
            this.cmbStatus.TabIndex = 17;
            // 
            // cmbHeaderClause
            // 
            this.cmbHeaderClause.DisplayMember = "Text";
            this.cmbHeaderClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderClause.FormattingEnabled = true;
            this.cmbHeaderClause.ItemHeight = 13;
            this.cmbHeaderClause.Location = new System.Drawing.Point(81, 135);
            this.cmbHeaderClause.Name = "cmbHeaderClause";
            this.cmbHeaderClause.Size = new System.Drawing.Size(132, 21);
            this.cmbHeaderClause.TabIndex = 10;
            this.cmbHeaderClause.SelectedIndexChanged += new System.EventHandler(this.cmbHeaderClause_SelectedIndexChanged);
            // 
            // cmbCategoryClause
            // 
            this.cmbCategoryClause.DisplayMember = "Text";
            this.cmbCategoryClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryClause.FormattingEnabled = true;
            this.cmbCategoryClause.ItemHeight = 13;
            this.cmbCategoryClause.Location = new System.Drawing.Point(81, 166);
            this.cmbCategoryClause.Name = "cmbCategoryClause";
            this.cmbCategoryClause.Size = new System.Drawing.Size(132, 21);
            this.cmbCategoryClause.TabIndex = 13;
            this.cmbCategoryClause.SelectedIndexChanged += new System.EventHandler(this.cmbCategoryClause_SelectedIndexChanged);
            // 
            // txtCategory
            // 
            this.txtCategory.Border.Class = "TextBoxBorder";
            this.txtCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }
    }
}
