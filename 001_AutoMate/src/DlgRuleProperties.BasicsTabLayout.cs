/*
 * Sets the dialog controls' layout, text, tab order and event handlers, and fills the left-aligned
 * tab control.
 */
namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponentPart2()
        {
            this.chkSetSubject.Text = "Subject";
            this.chkSetSubject.UseVisualStyleBackColor = false;
            this.chkSetSubject.CheckedChanged += new System.EventHandler(this.chkSetSubject_CheckedChanged);
            // 
            // chkSetCategory
            // 
            this.chkSetCategory.AutoSize = true;
            this.chkSetCategory.BackColor = System.Drawing.Color.Transparent;
            this.chkSetCategory.Location = new System.Drawing.Point(15, 243);
            this.chkSetCategory.Name = "chkSetCategory";
            this.chkSetCategory.Size = new System.Drawing.Size(76, 17);
            this.chkSetCategory.TabIndex = 15;
            this.chkSetCategory.Text = "Categories";
            this.chkSetCategory.UseVisualStyleBackColor = false;
            this.chkSetCategory.CheckedChanged += new System.EventHandler(this.chkSetCategory_CheckedChanged);
            this.chkSetFlag.AutoSize = true;
            this.chkSetFlag.BackColor = System.Drawing.Color.Transparent;
            this.chkSetFlag.Location = new System.Drawing.Point(15, 216);
            this.chkSetFlag.Name = "chkSetFlag";
            this.chkSetFlag.Size = new System.Drawing.Size(79, 17);
            this.chkSetFlag.TabIndex = 12;
            this.chkSetFlag.Text = "Flag Status";
            this.chkSetFlag.UseVisualStyleBackColor = false;
            this.chkSetFlag.CheckedChanged += new System.EventHandler(this.chkSetFlag_CheckedChanged);
            this.chkSetImportance.AutoSize = true;
            this.chkSetImportance.BackColor = System.Drawing.Color.Transparent;
            this.chkSetImportance.Location = new System.Drawing.Point(15, 189);
            this.chkSetImportance.Name = "chkSetImportance";
            this.chkSetImportance.Size = new System.Drawing.Size(79, 17);
            this.chkSetImportance.TabIndex = 10;
            this.chkSetImportance.Text = "Importance";
            this.chkSetImportance.UseVisualStyleBackColor = false;
            this.chkSetImportance.CheckedChanged += new System.EventHandler(this.chkSetImportance_CheckedChanged);
            this.chkSetStatus.AutoSize = true;
            this.chkSetStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkSetStatus.Location = new System.Drawing.Point(15, 162);
            this.chkSetStatus.Name = "chkSetStatus";
            this.chkSetStatus.Size = new System.Drawing.Size(56, 17);
            this.chkSetStatus.TabIndex = 8;
            this.chkSetStatus.Text = "Status";
            this.chkSetStatus.UseVisualStyleBackColor = false;
            this.chkSetStatus.CheckedChanged += new System.EventHandler(this.chkSetStatus_CheckedChanged);
            // 
            // btnAttachmentFolder
            // 
            this.btnAttachmentFolder.Location = new System.Drawing.Point(486, 509);
            this.btnAttachmentFolder.Name = "btnAttachmentFolder";
            this.btnAttachmentFolder.Size = new System.Drawing.Size(26, 23);
            this.btnAttachmentFolder.TabIndex = 45;
            this.btnAttachmentFolder.Text = "...";
            this.btnAttachmentFolder.UseVisualStyleBackColor = true;
            this.btnAttachmentFolder.Click += new System.EventHandler(this.btnAttachmentFolder_Click);
            // 
            // btnExportFolder
            // 
            this.btnExportFolder.Location = new System.Drawing.Point(486, 483);
            this.btnExportFolder.Name = "btnExportFolder";
            this.btnExportFolder.Size = new System.Drawing.Size(26, 23);
            this.btnExportFolder.TabIndex = 40;
            this.btnExportFolder.Text = "...";
            this.btnExportFolder.UseVisualStyleBackColor = true;
            this.btnExportFolder.Click += new System.EventHandler(this.btnExportFolder_Click);
            // 
            // btnMoveFolder
            // 
            this.btnMoveFolder.Location = new System.Drawing.Point(486, 663);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(26, 23);
            this.btnMoveFolder.TabIndex = 61;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.UseVisualStyleBackColor = true;
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // 
            // btnCopyFolder
            // 
            this.btnCopyFolder.Location = new System.Drawing.Point(486, 637);
            this.btnCopyFolder.Name = "btnCopyFolder";
            this.btnCopyFolder.Size = new System.Drawing.Size(26, 23);
            this.btnCopyFolder.TabIndex = 57;
            this.btnCopyFolder.Text = "...";
            this.btnCopyFolder.UseVisualStyleBackColor = true;
            this.btnCopyFolder.Click += new System.EventHandler(this.btnCopyFolder_Click);
            // 
            // btnCategoryAction
            // 
            this.btnCategoryAction.Location = new System.Drawing.Point(486, 242);
            this.btnCategoryAction.Name = "btnCategoryAction";
            this.btnCategoryAction.Size = new System.Drawing.Size(26, 23);
            this.btnCategoryAction.TabIndex = 18;
            this.btnCategoryAction.Text = "...";
            this.btnCategoryAction.UseVisualStyleBackColor = true;
            this.btnCategoryAction.Click += new System.EventHandler(this.btnCategoryAction_Click);
            // 
            // txtSetSubject
            // 
            this.txtSetSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetSubject.Location = new System.Drawing.Point(123, 291);
            this.txtSetSubject.Name = "txtSetSubject";
            this.txtSetSubject.ReadOnly = true;
            this.txtSetSubject.Size = new System.Drawing.Size(359, 20);
            this.txtSetSubject.TabIndex = 22;
            // 
            // txtSetCategory
            // 
            this.txtSetCategory.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetCategory.Location = new System.Drawing.Point(250, 243);
            this.txtSetCategory.Name = "txtSetCategory";
            this.txtSetCategory.Size = new System.Drawing.Size(232, 20);
            this.txtSetCategory.TabIndex = 17;
            // 
            // lblActionsHeading
            // 
            this.lblActionsHeading.AutoSize = true;
            this.lblActionsHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblActionsHeading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblActionsHeading.Location = new System.Drawing.Point(7, 18);
            this.lblActionsHeading.Name = "lblActionsHeading";
            this.lblActionsHeading.Size = new System.Drawing.Size(291, 13);
            this.lblActionsHeading.TabIndex = 0;
            this.lblActionsHeading.Text = "Perform the following actions in sequence from top to bottom";
            // 
            // lnkBlockedSender2
            // 
            this.lnkBlockedSender2.AutoSize = true;
            this.lnkBlockedSender2.BackColor = System.Drawing.Color.Transparent;
            this.lnkBlockedSender2.LinkArea = new System.Windows.Forms.LinkArea(38, 5);
            this.lnkBlockedSender2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBlockedSender2.LinkColor = System.Drawing.Color.Blue;
            this.lnkBlockedSender2.Location = new System.Drawing.Point(39, 449);
            this.lnkBlockedSender2.Name = "lnkBlockedSender2";
            this.lnkBlockedSender2.Size = new System.Drawing.Size(348, 17);
            this.lnkBlockedSender2.TabIndex = 12;
            this.lnkBlockedSender2.TabStop = true;
            this.lnkBlockedSender2.Text = "Except if the message sender\'s domain is in my Blocked Senders list";
            this.lnkBlockedSender2.UseCompatibleTextRendering = true;
            this.lnkBlockedSender2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBlockedSender2_LinkClicked);
            // 
            // lnkSafeSender2
            // 
            this.lnkSafeSender2.AutoSize = true;
            this.lnkSafeSender2.BackColor = System.Drawing.Color.Transparent;
            this.lnkSafeSender2.LinkArea = new System.Windows.Forms.LinkArea(38, 5);
            this.lnkSafeSender2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSafeSender2.LinkColor = System.Drawing.Color.Blue;
            this.lnkSafeSender2.Location = new System.Drawing.Point(39, 404);
            this.lnkSafeSender2.Name = "lnkSafeSender2";
            this.lnkSafeSender2.Size = new System.Drawing.Size(331, 17);
            this.lnkSafeSender2.TabIndex = 8;
            this.lnkSafeSender2.TabStop = true;
            this.lnkSafeSender2.Text = "Except if the message sender\'s domain is in my Safe Senders list";
            this.lnkSafeSender2.UseCompatibleTextRendering = true;
            this.lnkSafeSender2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSafeSender2_LinkClicked);
            // 
            // lnkBlockedSender1
            // 
            this.lnkBlockedSender1.AutoSize = true;
            this.lnkBlockedSender1.BackColor = System.Drawing.Color.Transparent;
            this.lnkBlockedSender1.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkBlockedSender1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBlockedSender1.LinkColor = System.Drawing.Color.Blue;
            this.lnkBlockedSender1.Location = new System.Drawing.Point(39, 426);
            this.lnkBlockedSender1.Name = "lnkBlockedSender1";
            this.lnkBlockedSender1.Size = new System.Drawing.Size(300, 17);
            this.lnkBlockedSender1.TabIndex = 10;
            this.lnkBlockedSender1.TabStop = true;
            this.lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
            this.lnkBlockedSender1.UseCompatibleTextRendering = true;
            this.lnkBlockedSender1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBlockedSender1_LinkClicked);
            // 
            // lnkSafeSender1
            // 
            this.lnkSafeSender1.AutoSize = true;
            this.lnkSafeSender1.BackColor = System.Drawing.Color.Transparent;
            this.lnkSafeSender1.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkSafeSender1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSafeSender1.LinkColor = System.Drawing.Color.Blue;
            this.lnkSafeSender1.Location = new System.Drawing.Point(39, 380);
            this.lnkSafeSender1.Name = "lnkSafeSender1";
            this.lnkSafeSender1.Size = new System.Drawing.Size(283, 17);
            this.lnkSafeSender1.TabIndex = 6;
            this.lnkSafeSender1.TabStop = true;
            this.lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
            this.lnkSafeSender1.UseCompatibleTextRendering = true;
            this.lnkSafeSender1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSafeSender1_LinkClicked);
            // 
            // lnkAddressbook
            // 
            this.lnkAddressbook.AutoSize = true;
            this.lnkAddressbook.BackColor = System.Drawing.Color.Transparent;
            this.lnkAddressbook.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkAddressbook.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkAddressbook.LinkColor = System.Drawing.Color.Blue;
            this.lnkAddressbook.Location = new System.Drawing.Point(39, 358);
            this.lnkAddressbook.Name = "lnkAddressbook";
            this.lnkAddressbook.Size = new System.Drawing.Size(263, 17);
            this.lnkAddressbook.TabIndex = 4;
            this.lnkAddressbook.TabStop = true;
            this.lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
            this.lnkAddressbook.UseCompatibleTextRendering = true;
            this.lnkAddressbook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddressbook_LinkClicked);
            // 
            // chkExceptIfDomainInBlockedList
            // 
            this.chkExceptIfDomainInBlockedList.AutoSize = true;
            this.chkExceptIfDomainInBlockedList.Location = new System.Drawing.Point(16, 449);
            this.chkExceptIfDomainInBlockedList.Name = "chkExceptIfDomainInBlockedList";
            this.chkExceptIfDomainInBlockedList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfDomainInBlockedList.TabIndex = 11;
            this.chkExceptIfDomainInBlockedList.UseVisualStyleBackColor = true;
            // 
            // chkExceptIfDomainInSafeList
            // 
            this.chkExceptIfDomainInSafeList.AutoSize = true;
            this.chkExceptIfDomainInSafeList.Location = new System.Drawing.Point(16, 404);
            this.chkExceptIfDomainInSafeList.Name = "chkExceptIfDomainInSafeList";
            this.chkExceptIfDomainInSafeList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfDomainInSafeList.TabIndex = 7;
            this.chkExceptIfDomainInSafeList.UseVisualStyleBackColor = true;
            // 
            // chkExceptIfInBlockedList
            // 
            this.chkExceptIfInBlockedList.AutoSize = true;
            this.chkExceptIfInBlockedList.Location = new System.Drawing.Point(16, 426);
            this.chkExceptIfInBlockedList.Name = "chkExceptIfInBlockedList";
            this.chkExceptIfInBlockedList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfInBlockedList.TabIndex = 9;
            this.chkExceptIfInBlockedList.UseVisualStyleBackColor = true;
            // 
            // chkExceptIfInSafeList
            // 
            this.chkExceptIfInSafeList.AutoSize = true;
            this.chkExceptIfInSafeList.Location = new System.Drawing.Point(16, 380);
            this.chkExceptIfInSafeList.Name = "chkExceptIfInSafeList";
            this.chkExceptIfInSafeList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfInSafeList.TabIndex = 5;
            this.chkExceptIfInSafeList.UseVisualStyleBackColor = true;
            // 
            // chkExceptInAB
            // 
            this.chkExceptInAB.AutoSize = true;
            this.chkExceptInAB.Location = new System.Drawing.Point(16, 357);
            this.chkExceptInAB.Name = "chkExceptInAB";
            this.chkExceptInAB.Size = new System.Drawing.Size(15, 14);
            this.chkExceptInAB.TabIndex = 3;
            this.chkExceptInAB.UseVisualStyleBackColor = true;
            // 
            // chkExceptFlagStatus
            // 
            this.chkExceptFlagStatus.AutoSize = true;
            this.chkExceptFlagStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptFlagStatus.Location = new System.Drawing.Point(16, 619);
            this.chkExceptFlagStatus.Name = "chkExceptFlagStatus";
            this.chkExceptFlagStatus.Size = new System.Drawing.Size(126, 17);
            this.chkExceptFlagStatus.TabIndex = 33;
            this.chkExceptFlagStatus.Text = "Except if Flag Status:";
            this.chkExceptFlagStatus.UseVisualStyleBackColor = false;
            this.chkExceptFlagStatus.CheckedChanged += new System.EventHandler(this.chkExceptFlagStatus_CheckedChanged);
            // 
            // chkExceptImportance
            // 
            this.chkExceptImportance.AutoSize = true;
            this.chkExceptImportance.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptImportance.Location = new System.Drawing.Point(16, 591);
            this.chkExceptImportance.Name = "chkExceptImportance";
            this.chkExceptImportance.Size = new System.Drawing.Size(126, 17);
            this.chkExceptImportance.TabIndex = 31;
            this.chkExceptImportance.Text = "Except if Importance:";
            this.chkExceptImportance.UseVisualStyleBackColor = false;
            this.chkExceptImportance.CheckedChanged += new System.EventHandler(this.chkExceptImportance_CheckedChanged);
            // 
            // chkExceptHeader
            // 
            this.chkExceptHeader.AutoSize = true;
            this.chkExceptHeader.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptHeader.Location = new System.Drawing.Point(16, 529);
            this.chkExceptHeader.Name = "chkExceptHeader";
            this.chkExceptHeader.Size = new System.Drawing.Size(108, 17);
            this.chkExceptHeader.TabIndex = 29;
            this.chkExceptHeader.Text = "Except if Header:";
            this.chkExceptHeader.UseVisualStyleBackColor = false;
            this.chkExceptHeader.CheckedChanged += new System.EventHandler(this.chkExceptHeader_CheckedChanged);
            // 
            // chkExceptCategory
            // 
            this.chkExceptCategory.AutoSize = true;
            this.chkExceptCategory.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptCategory.Location = new System.Drawing.Point(16, 564);
            this.chkExceptCategory.Name = "chkExceptCategory";
            this.chkExceptCategory.Size = new System.Drawing.Size(115, 17);
            this.chkExceptCategory.TabIndex = 26;
            this.chkExceptCategory.Text = "Except if Category:";
            this.chkExceptCategory.UseVisualStyleBackColor = false;
            this.chkExceptCategory.CheckedChanged += new System.EventHandler(this.chkExceptCategory_CheckedChanged);
            // 
            // chkExceptMessage
            // 
            this.chkExceptMessage.AutoSize = true;
            this.chkExceptMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptMessage.Location = new System.Drawing.Point(16, 502);
            this.chkExceptMessage.Name = "chkExceptMessage";
            this.chkExceptMessage.Size = new System.Drawing.Size(116, 17);
            this.chkExceptMessage.TabIndex = 24;
            this.chkExceptMessage.Text = "Except if Message:";
            this.chkExceptMessage.UseVisualStyleBackColor = false;
            this.chkExceptMessage.CheckedChanged += new System.EventHandler(this.chkExceptMessage_CheckedChanged);
            // 
            // chkExceptSubject
            // 
            this.chkExceptSubject.AutoSize = true;
            this.chkExceptSubject.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptSubject.Location = new System.Drawing.Point(16, 476);
            this.chkExceptSubject.Name = "chkExceptSubject";
            this.chkExceptSubject.Size = new System.Drawing.Size(109, 17);
            this.chkExceptSubject.TabIndex = 22;
            this.chkExceptSubject.Text = "Except if Subject:";
            this.chkExceptSubject.UseVisualStyleBackColor = false;
            this.chkExceptSubject.CheckedChanged += new System.EventHandler(this.chkExceptSubject_CheckedChanged);
            // 
            // chkExceptCc
            // 
            this.chkExceptCc.AutoSize = true;
            this.chkExceptCc.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptCc.Location = new System.Drawing.Point(16, 274);
            this.chkExceptCc.Name = "chkExceptCc";
            this.chkExceptCc.Size = new System.Drawing.Size(86, 17);
            this.chkExceptCc.TabIndex = 19;
            this.chkExceptCc.Text = "Except if Cc:";
            this.chkExceptCc.UseVisualStyleBackColor = false;
            this.chkExceptCc.CheckedChanged += new System.EventHandler(this.chkExceptCc_CheckedChanged);
            // 
            // chkExceptTo
            // 
            this.chkExceptTo.AutoSize = true;
            this.chkExceptTo.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptTo.Location = new System.Drawing.Point(11, 166);
            this.chkExceptTo.Name = "chkExceptTo";
            this.chkExceptTo.Size = new System.Drawing.Size(86, 17);
            this.chkExceptTo.TabIndex = 16;
            this.chkExceptTo.Text = "Except if To:";
            this.chkExceptTo.UseVisualStyleBackColor = false;
            this.chkExceptTo.CheckedChanged += new System.EventHandler(this.chkExceptTo_CheckedChanged);
            // 
            // chkExceptFrom
            // 
            this.chkExceptFrom.AutoSize = true;
            this.chkExceptFrom.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptFrom.Location = new System.Drawing.Point(11, 60);
            this.chkExceptFrom.Name = "chkExceptFrom";
            this.chkExceptFrom.Size = new System.Drawing.Size(96, 17);
            this.chkExceptFrom.TabIndex = 13;
            this.chkExceptFrom.Text = "Except if From:";
            this.chkExceptFrom.UseVisualStyleBackColor = false;
            this.chkExceptFrom.CheckedChanged += new System.EventHandler(this.chkExceptFrom_CheckedChanged);
            // 
            // btnExceptCategory
            // 
            this.btnExceptCategory.Location = new System.Drawing.Point(502, 561);
            this.btnExceptCategory.Name = "btnExceptCategory";
            this.btnExceptCategory.Size = new System.Drawing.Size(26, 23);
            this.btnExceptCategory.TabIndex = 28;
            this.btnExceptCategory.Text = "...";
            this.btnExceptCategory.UseVisualStyleBackColor = true;
            this.btnExceptCategory.Click += new System.EventHandler(this.btnExceptCategory_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(361, 173);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = ":";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(304, 173);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = ":";
            // 
            // rbRunManually
            // 
            this.rbRunManually.AutoSize = true;
            this.rbRunManually.BackColor = System.Drawing.Color.Transparent;
            this.rbRunManually.Location = new System.Drawing.Point(21, 218);
            this.rbRunManually.Name = "rbRunManually";
            this.rbRunManually.Size = new System.Drawing.Size(189, 17);
            this.rbRunManually.TabIndex = 8;
            this.rbRunManually.TabStop = true;
            this.rbRunManually.Text = "Manually Only - from Quick Run list";
            this.rbRunManually.UseVisualStyleBackColor = false;
            this.rbRunManually.CheckedChanged += new System.EventHandler(this.rbRunManually_CheckedChanged);
            // 
            // rbRunAlways
            // 
            this.rbRunAlways.AutoSize = true;
            this.rbRunAlways.BackColor = System.Drawing.Color.Transparent;
            this.rbRunAlways.Location = new System.Drawing.Point(21, 27);
            this.rbRunAlways.Name = "rbRunAlways";
            this.rbRunAlways.Size = new System.Drawing.Size(72, 17);
            this.rbRunAlways.TabIndex = 0;
            this.rbRunAlways.TabStop = true;
            this.rbRunAlways.Text = "Automatic";
            this.rbRunAlways.UseVisualStyleBackColor = false;
            this.rbRunAlways.CheckedChanged += new System.EventHandler(this.rbRunAlways_CheckedChanged);
            // 
            // rbRunOnceDaily
            // 
            this.rbRunOnceDaily.AutoSize = true;
            this.rbRunOnceDaily.BackColor = System.Drawing.Color.Transparent;
            this.rbRunOnceDaily.Location = new System.Drawing.Point(21, 142);
            this.rbRunOnceDaily.Name = "rbRunOnceDaily";
            this.rbRunOnceDaily.Size = new System.Drawing.Size(124, 17);
            this.rbRunOnceDaily.TabIndex = 3;
            this.rbRunOnceDaily.TabStop = true;
            this.rbRunOnceDaily.Text = "On this day and time:";
            this.rbRunOnceDaily.UseVisualStyleBackColor = false;
            this.rbRunOnceDaily.CheckedChanged += new System.EventHandler(this.rbRunOnceDaily_CheckedChanged);
            // 
            // chkSun
            // 
            this.chkSun.AutoSize = true;
            this.chkSun.BackColor = System.Drawing.Color.Transparent;
            this.chkSun.Location = new System.Drawing.Point(352, 86);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(45, 17);
            this.chkSun.TabIndex = 19;
            this.chkSun.Text = "Sun";
            this.chkSun.UseVisualStyleBackColor = false;
            // 
            // dtpToHour
            // 
            this.dtpToHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToHour.Location = new System.Drawing.Point(239, 109);
            this.dtpToHour.Name = "dtpToHour";
            this.dtpToHour.ShowUpDown = true;
            this.dtpToHour.Size = new System.Drawing.Size(102, 20);
            this.dtpToHour.TabIndex = 23;
            // 
            // lblOnlyRunTo
            // 
            this.lblOnlyRunTo.AutoSize = true;
            this.lblOnlyRunTo.BackColor = System.Drawing.Color.Transparent;
            this.lblOnlyRunTo.Location = new System.Drawing.Point(210, 113);
            this.lblOnlyRunTo.Name = "lblOnlyRunTo";
            this.lblOnlyRunTo.Size = new System.Drawing.Size(23, 13);
            this.lblOnlyRunTo.TabIndex = 22;
            this.lblOnlyRunTo.Text = "To:";
            // 
            // dtpFromHour
            // 
            this.dtpFromHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromHour.Location = new System.Drawing.Point(93, 109);
            this.dtpFromHour.Name = "dtpFromHour";
            this.dtpFromHour.ShowUpDown = true;
            this.dtpFromHour.Size = new System.Drawing.Size(102, 20);
            this.dtpFromHour.TabIndex = 21;
            // 
            // chkSat
            // 
            this.chkSat.AutoSize = true;
            this.chkSat.BackColor = System.Drawing.Color.Transparent;
            this.chkSat.Location = new System.Drawing.Point(304, 86);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(42, 17);
            this.chkSat.TabIndex = 18;
            this.chkSat.Text = "Sat";
            this.chkSat.UseVisualStyleBackColor = false;
            // 
            // lblOnlyRunFrom
            // 
            this.lblOnlyRunFrom.AutoSize = true;
            this.lblOnlyRunFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblOnlyRunFrom.Location = new System.Drawing.Point(51, 113);
            this.lblOnlyRunFrom.Name = "lblOnlyRunFrom";
            this.lblOnlyRunFrom.Size = new System.Drawing.Size(33, 13);
            this.lblOnlyRunFrom.TabIndex = 20;
            this.lblOnlyRunFrom.Text = "From:";
            // 
            // chkFri
            // 
            this.chkFri.AutoSize = true;
            this.chkFri.BackColor = System.Drawing.Color.Transparent;
            this.chkFri.Location = new System.Drawing.Point(261, 86);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(37, 17);
            this.chkFri.TabIndex = 17;
            this.chkFri.Text = "Fri";
            this.chkFri.UseVisualStyleBackColor = false;
            // 
            // chkThu
            // 
            this.chkThu.AutoSize = true;
            this.chkThu.BackColor = System.Drawing.Color.Transparent;
            this.chkThu.Location = new System.Drawing.Point(208, 86);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(45, 17);
            this.chkThu.TabIndex = 16;
            this.chkThu.Text = "Thu";
            this.chkThu.UseVisualStyleBackColor = false;
            // 
            // chkMon
            // 
            this.chkMon.AutoSize = true;
            this.chkMon.BackColor = System.Drawing.Color.Transparent;
            this.chkMon.Location = new System.Drawing.Point(49, 86);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(47, 17);
            this.chkMon.TabIndex = 13;
            this.chkMon.Text = "Mon";
            this.chkMon.UseVisualStyleBackColor = false;
            // 
            // chkWed
            // 
            this.chkWed.AutoSize = true;
            this.chkWed.BackColor = System.Drawing.Color.Transparent;
            this.chkWed.Location = new System.Drawing.Point(155, 86);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(49, 17);
            this.chkWed.TabIndex = 15;
            this.chkWed.Text = "Wed";
            this.chkWed.UseVisualStyleBackColor = false;
            // 
            // chkTue
            // 
            this.chkTue.AutoSize = true;
            this.chkTue.BackColor = System.Drawing.Color.Transparent;
            this.chkTue.Location = new System.Drawing.Point(102, 86);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(45, 17);
            this.chkTue.TabIndex = 14;
            this.chkTue.Text = "Tue";
            this.chkTue.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rule Name:";
            // 
            // txtRuleName
            // 
            this.txtRuleName.BackColor = System.Drawing.SystemColors.Window;
            this.txtRuleName.Location = new System.Drawing.Point(86, 8);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(538, 20);
            this.txtRuleName.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(16, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(291, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Perform the following actions in sequence from top to bottom";
            // 
            // tabControl1
            // 
            this.tabControl1.ControlBox.CloseBox.Name = "";
            this.tabControl1.ControlBox.MenuBox.Name = "";
            this.tabControl1.ControlBox.Name = "";
            this.tabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.tabControl1.ControlBox.MenuBox,
            this.tabControl1.ControlBox.CloseBox});
            this.tabControl1.Controls.Add(this.superTabControlPanel8);
            this.tabControl1.Controls.Add(this.superTabControlPanel2);
            this.tabControl1.Controls.Add(this.superTabControlPanel4);
            this.tabControl1.Controls.Add(this.superTabControlPanel3);
            this.tabControl1.Controls.Add(this.superTabControlPanel1);
            this.tabControl1.Controls.Add(this.superTabControlPanel10);
            this.tabControl1.Controls.Add(this.superTabControlPanel9);
            this.tabControl1.Controls.Add(this.superTabControlPanel6);
            this.tabControl1.Controls.Add(this.superTabControlPanel5);
            this.tabControl1.Controls.Add(this.superTabControlPanel7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.FixedTabSize = new System.Drawing.Size(150, 0);
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.ReorderTabsEnabled = true;
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(755, 697);
            this.tabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControl1.TabFont = new System.Drawing.Font("Segoe UI", 9F);
            this.tabControl1.TabIndex = 12;
            this.tabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabBasics,
            this.tabAddresses,
            this.tabConditions,
            this.tabTrackConditions,
            this.tabDuplicates,
            this.tabAdvanced,
            this.tabActions,
            this.tabExceptions,
            this.tabScheduling});
            this.tabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabControl1.TabVerticalSpacing = 3;
            this.tabControl1.Text = "superTabControl2";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.AutoScroll = true;
            this.superTabControlPanel2.Controls.Add(this.chkEntireConversation);
            this.superTabControlPanel2.Controls.Add(this.lblModified);
            this.superTabControlPanel2.Controls.Add(this.lblCreated);
            this.superTabControlPanel2.Controls.Add(this.labelX7);
            this.superTabControlPanel2.Controls.Add(this.labelX6);
            this.superTabControlPanel2.Controls.Add(this.labelX4);
            this.superTabControlPanel2.Controls.Add(this.txtLastExecutionTime);
            this.superTabControlPanel2.Controls.Add(this.lblCurrentTimestamp);
            this.superTabControlPanel2.Controls.Add(this.lblSrcFolder);
            this.superTabControlPanel2.Controls.Add(this.lblRuleType);
            this.superTabControlPanel2.Controls.Add(this.dtpToDate);
            this.superTabControlPanel2.Controls.Add(this.dtpFromDate);
            this.superTabControlPanel2.Controls.Add(this.lblNewerThan);
            this.superTabControlPanel2.Controls.Add(this.lblOlderThan);
            this.superTabControlPanel2.Controls.Add(this.chkDynamicSourceFolder);
            this.superTabControlPanel2.Controls.Add(this.cmbNewerThan);
            this.superTabControlPanel2.Controls.Add(this.txtRuleCategory);
            this.superTabControlPanel2.Controls.Add(this.txtSourceFolder);
            this.superTabControlPanel2.Controls.Add(this.chkQuickRunEnable);
            this.superTabControlPanel2.Controls.Add(this.labelX3);
            this.superTabControlPanel2.Controls.Add(this.chkEnabled);
            this.superTabControlPanel2.Controls.Add(this.chkProcessNewer);
            this.superTabControlPanel2.Controls.Add(this.chkRecurseSubfolders);
            this.superTabControlPanel2.Controls.Add(this.nbInformation);
            this.superTabControlPanel2.Controls.Add(this.cmbMessageTime);
            this.superTabControlPanel2.Controls.Add(this.cmbRuleType);
            this.superTabControlPanel2.Controls.Add(this.btnSourceFolder);
            this.superTabControlPanel2.Controls.Add(this.btnGroup);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel2.TabIndex = 1;
            this.superTabControlPanel2.TabItem = this.tabBasics;
            // 
            // chkEntireConversation
            // 
            this.chkEntireConversation.AutoSize = true;
            this.chkEntireConversation.BackColor = System.Drawing.Color.Transparent;
            this.chkEntireConversation.Location = new System.Drawing.Point(98, 160);
            this.chkEntireConversation.Name = "chkEntireConversation";
            this.chkEntireConversation.Size = new System.Drawing.Size(150, 17);
            this.chkEntireConversation.TabIndex = 29;
            this.chkEntireConversation.Text = "Act on entire conversation";
            this.chkEntireConversation.UseVisualStyleBackColor = false;
            // 
            // lblModified
            // 
            this.lblModified.AutoSize = true;
            this.lblModified.BackColor = System.Drawing.Color.Transparent;
            this.lblModified.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModified.Location = new System.Drawing.Point(99, 506);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(0, 0);
            this.lblModified.TabIndex = 28;
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = true;
            this.lblCreated.BackColor = System.Drawing.Color.Transparent;
            this.lblCreated.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreated.Location = new System.Drawing.Point(98, 482);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(0, 0);
            this.lblCreated.TabIndex = 27;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(17, 506);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(71, 15);
            this.labelX7.TabIndex = 26;
            this.labelX7.Text = "Last Modified:";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(17, 482);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(62, 15);
            this.labelX6.TabIndex = 25;
            this.labelX6.Text = "Created On:";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(17, 226);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(73, 15);
            this.labelX4.TabIndex = 24;
            this.labelX4.Text = "Message Age:";
            // 
            // txtLastExecutionTime
            // 
            this.txtLastExecutionTime.BackColor = System.Drawing.Color.White;
            this.txtLastExecutionTime.Border.Class = "TextBoxBorder";
            this.txtLastExecutionTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLastExecutionTime.Location = new System.Drawing.Point(322, 183);
            this.txtLastExecutionTime.Name = "txtLastExecutionTime";
            this.txtLastExecutionTime.PreventEnterBeep = true;
            this.txtLastExecutionTime.Size = new System.Drawing.Size(141, 20);
            this.txtLastExecutionTime.TabIndex = 23;
            this.txtLastExecutionTime.Visible = false;
            // 
            // lblCurrentTimestamp
            // 
            this.lblCurrentTimestamp.AutoSize = true;
            this.lblCurrentTimestamp.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentTimestamp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrentTimestamp.Location = new System.Drawing.Point(277, 183);
            this.lblCurrentTimestamp.Name = "lblCurrentTimestamp";
            this.lblCurrentTimestamp.Size = new System.Drawing.Size(40, 15);
            this.lblCurrentTimestamp.TabIndex = 22;
            this.lblCurrentTimestamp.Text = "current:";
            this.lblCurrentTimestamp.Visible = false;
            // 
            // lblSrcFolder
            // 
            this.lblSrcFolder.AutoSize = true;
            this.lblSrcFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblSrcFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSrcFolder.Location = new System.Drawing.Point(16, 78);
            this.lblSrcFolder.Name = "lblSrcFolder";
            this.lblSrcFolder.Size = new System.Drawing.Size(75, 15);
            this.lblSrcFolder.TabIndex = 4;
            this.lblSrcFolder.Text = "Source Folder:";
            // 
            // lblRuleType
            // 
            this.lblRuleType.AutoSize = true;
            this.lblRuleType.BackColor = System.Drawing.Color.Transparent;
            this.lblRuleType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRuleType.Location = new System.Drawing.Point(17, 43);
            this.lblRuleType.Name = "lblRuleType";
            this.lblRuleType.Size = new System.Drawing.Size(56, 15);
            this.lblRuleType.TabIndex = 2;
            this.lblRuleType.Text = "Rule Type:";
            // 
            // dtpToDate
            // 
            this.dtpToDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpToDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpToDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtpToDate.ButtonDropDown.Visible = true;
            this.dtpToDate.IsPopupCalendarOpen = false;
            this.dtpToDate.Location = new System.Drawing.Point(322, 288);
            this.dtpToDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpToDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtpToDate.MonthCalendar.ClearButtonVisible = true;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpToDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpToDate.MonthCalendar.DisplayMonth = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
            this.dtpToDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.dtpToDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpToDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.dtpToDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpToDate.MonthCalendar.TodayButtonVisible = true;
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(141, 20);
            this.dtpToDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtpToDate.TabIndex = 15;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpFromDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpFromDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtpFromDate.ButtonDropDown.Visible = true;
            this.dtpFromDate.IsPopupCalendarOpen = false;
            this.dtpFromDate.Location = new System.Drawing.Point(322, 256);
            this.dtpFromDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpFromDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtpFromDate.MonthCalendar.ClearButtonVisible = true;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpFromDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpFromDate.MonthCalendar.DisplayMonth = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
            this.dtpFromDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.dtpFromDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpFromDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.dtpFromDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpFromDate.MonthCalendar.TodayButtonVisible = true;
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(142, 20);
            this.dtpFromDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtpFromDate.TabIndex = 12;
            // 
            // lblNewerThan
            // 
            this.lblNewerThan.BackColor = System.Drawing.Color.Transparent;
            this.lblNewerThan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNewerThan.Location = new System.Drawing.Point(98, 288);
            this.lblNewerThan.Name = "lblNewerThan";
            this.lblNewerThan.Size = new System.Drawing.Size(63, 17);
            this.lblNewerThan.TabIndex = 13;
            this.lblNewerThan.Text = "Newer Than:";
            // 
            // lblOlderThan
            // 
            this.lblOlderThan.BackColor = System.Drawing.Color.Transparent;
            this.lblOlderThan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOlderThan.Location = new System.Drawing.Point(98, 256);
            this.lblOlderThan.Name = "lblOlderThan";
            this.lblOlderThan.Size = new System.Drawing.Size(59, 17);
            this.lblOlderThan.TabIndex = 10;
            this.lblOlderThan.Text = "Older Than:";
            // 
            // chkDynamicSourceFolder
            // 
            this.chkDynamicSourceFolder.AutoSize = true;
            this.chkDynamicSourceFolder.BackColor = System.Drawing.Color.Transparent;
            this.chkDynamicSourceFolder.Location = new System.Drawing.Point(98, 113);
            this.chkDynamicSourceFolder.Name = "chkDynamicSourceFolder";
            this.chkDynamicSourceFolder.Size = new System.Drawing.Size(224, 17);
            this.chkDynamicSourceFolder.TabIndex = 7;
            this.chkDynamicSourceFolder.Text = "Dynamic source folder - choose at runtime";
            this.chkDynamicSourceFolder.UseVisualStyleBackColor = false;
            this.chkDynamicSourceFolder.CheckedChanged += new System.EventHandler(this.chkDynamicSourceFolder_CheckedChanged);
            // 
            // cmbNewerThan
            // 
            this.cmbNewerThan.DisplayMember = "Text";
            this.cmbNewerThan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewerThan.FormattingEnabled = true;
            this.cmbNewerThan.ItemHeight = 13;
            this.cmbNewerThan.Location = new System.Drawing.Point(170, 288);
            this.cmbNewerThan.Name = "cmbNewerThan";
            this.cmbNewerThan.Size = new System.Drawing.Size(141, 21);
            this.cmbNewerThan.TabIndex = 14;
            this.cmbNewerThan.SelectedIndexChanged += new System.EventHandler(this.cmbNewerThan_SelectedIndexChanged);
            // 
            // txtRuleCategory
            // 
            this.txtRuleCategory.BackColor = System.Drawing.Color.White;
            this.txtRuleCategory.Border.Class = "TextBoxBorder";
            this.txtRuleCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRuleCategory.Location = new System.Drawing.Point(99, 352);
            this.txtRuleCategory.Name = "txtRuleCategory";
            this.txtRuleCategory.ReadOnly = true;
            this.txtRuleCategory.Size = new System.Drawing.Size(366, 20);
            this.txtRuleCategory.TabIndex = 17;
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.BackColor = System.Drawing.Color.White;
            this.txtSourceFolder.Border.Class = "TextBoxBorder";
            this.txtSourceFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceFolder.Location = new System.Drawing.Point(98, 76);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.ReadOnly = true;
            this.txtSourceFolder.Size = new System.Drawing.Size(366, 20);
            this.txtSourceFolder.TabIndex = 5;
            this.txtSourceFolder.WatermarkText = "choose a folder to scan";
            // 
            // chkQuickRunEnable
            // 
            this.chkQuickRunEnable.AutoSize = true;
            this.chkQuickRunEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkQuickRunEnable.Location = new System.Drawing.Point(99, 393);
            this.chkQuickRunEnable.Name = "chkQuickRunEnable";
            this.chkQuickRunEnable.Size = new System.Drawing.Size(249, 17);
            this.chkQuickRunEnable.TabIndex = 19;
            this.chkQuickRunEnable.Text = "Quick Run (List rule in Toolbar/Ribbon Run list)";
            this.chkQuickRunEnable.UseVisualStyleBackColor = false;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(16, 356);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(76, 15);
            this.labelX3.TabIndex = 16;
            this.labelX3.Text = "Rule Category:";
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkEnabled.Location = new System.Drawing.Point(99, 421);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(84, 17);
            this.chkEnabled.TabIndex = 20;
            this.chkEnabled.Text = "Enable Rule";
            this.chkEnabled.UseVisualStyleBackColor = false;
            // 
            // chkProcessNewer
            // 
            this.chkProcessNewer.AutoSize = true;
            this.chkProcessNewer.BackColor = System.Drawing.Color.Transparent;
            this.chkProcessNewer.Location = new System.Drawing.Point(98, 183);
            this.chkProcessNewer.Name = "chkProcessNewer";
            this.chkProcessNewer.Size = new System.Drawing.Size(160, 17);
            this.chkProcessNewer.TabIndex = 9;
            this.chkProcessNewer.Text = "Only process new messages";
            this.chkProcessNewer.UseVisualStyleBackColor = false;
            // 
            // chkRecurseSubfolders
            // 
            this.chkRecurseSubfolders.AutoSize = true;
            this.chkRecurseSubfolders.BackColor = System.Drawing.Color.Transparent;
            this.chkRecurseSubfolders.Location = new System.Drawing.Point(98, 137);
            this.chkRecurseSubfolders.Name = "chkRecurseSubfolders";
            this.chkRecurseSubfolders.Size = new System.Drawing.Size(213, 17);
            this.chkRecurseSubfolders.TabIndex = 8;
            this.chkRecurseSubfolders.Text = "Include subfolders (may slow execution)";
            this.chkRecurseSubfolders.UseVisualStyleBackColor = false;
            // 
            // nbInformation
            // 
            this.nbInformation.BackColor = System.Drawing.SystemColors.Info;
            this.nbInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbInformation.ImageIndex = 1;
            this.nbInformation.Location = new System.Drawing.Point(0, 0);
            this.nbInformation.Name = "nbInformation";
            this.nbInformation.PlaySoundWhenShown = false;
            this.nbInformation.Size = new System.Drawing.Size(603, 25);
            this.nbInformation.SmallImageList = this.imlAddresses;
            this.nbInformation.TabIndex = 1;
            this.nbInformation.Visible = false;
            // 
            // cmbMessageTime
            // 
            this.cmbMessageTime.DisplayMember = "Text";
            this.cmbMessageTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageTime.FormattingEnabled = true;
            this.cmbMessageTime.ItemHeight = 13;
            this.cmbMessageTime.Location = new System.Drawing.Point(170, 256);
            this.cmbMessageTime.Name = "cmbMessageTime";
            this.cmbMessageTime.Size = new System.Drawing.Size(141, 21);
            this.cmbMessageTime.TabIndex = 11;
            this.cmbMessageTime.SelectedIndexChanged += new System.EventHandler(this.cmbMessageTime_SelectedIndexChanged);
            // 
            // cmbRuleType
            // 
            this.cmbRuleType.DisplayMember = "Text";
            this.cmbRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuleType.FormattingEnabled = true;
            this.cmbRuleType.ItemHeight = 13;
            this.cmbRuleType.Location = new System.Drawing.Point(100, 40);
            this.cmbRuleType.Name = "cmbRuleType";
            this.cmbRuleType.Size = new System.Drawing.Size(365, 21);
            this.cmbRuleType.TabIndex = 3;
            this.cmbRuleType.SelectedIndexChanged += new System.EventHandler(this.cmbRuleType_SelectedIndexChanged);
            // 
            // btnGroup
            // 
            this.btnGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGroup.Image = global::AutoMate.Properties.Resources.category_icon16;
            this.btnGroup.Location = new System.Drawing.Point(471, 351);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(25, 23);
            this.btnGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGroup.TabIndex = 18;
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // tabBasics
            // 
            this.tabBasics.AttachedControl = this.superTabControlPanel2;
            this.tabBasics.GlobalItem = false;
            this.tabBasics.Name = "tabBasics";
            this.tabBasics.Text = "Basics";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.cmbMonthOfYear);
            this.superTabControlPanel4.Controls.Add(this.grpOnlyRunBetween);
            this.superTabControlPanel4.Controls.Add(this.cmbRunEvery);
            this.superTabControlPanel4.Controls.Add(this.rbRunEvery);
            this.superTabControlPanel4.Controls.Add(this.cmbRunMeridian);
            this.superTabControlPanel4.Controls.Add(this.cmbRunMinute);
            this.superTabControlPanel4.Controls.Add(this.cmbRunHour);
            this.superTabControlPanel4.Controls.Add(this.cmbDayOfWeek);
            this.superTabControlPanel4.Controls.Add(this.rbRunAlways);
            this.superTabControlPanel4.Controls.Add(this.label14);
            this.superTabControlPanel4.Controls.Add(this.label13);
            this.superTabControlPanel4.Controls.Add(this.rbRunManually);
            this.superTabControlPanel4.Controls.Add(this.rbRunOnceDaily);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(152, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(603, 697);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.tabScheduling;
            // 
            // cmbMonthOfYear
            // 
            this.cmbMonthOfYear.DisplayMember = "Text";
            this.cmbMonthOfYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonthOfYear.FormattingEnabled = true;
            this.cmbMonthOfYear.ItemHeight = 13;
            this.cmbMonthOfYear.Location = new System.Drawing.Point(43, 170);
            this.cmbMonthOfYear.Name = "cmbMonthOfYear";
            this.cmbMonthOfYear.Size = new System.Drawing.Size(100, 21);
            this.cmbMonthOfYear.TabIndex = 47;
            this.cmbMonthOfYear.SelectedIndexChanged += new System.EventHandler(this.cmbMonthOfYear_SelectedIndexChanged);
            // 
            // grpOnlyRunBetween
            // 
            this.grpOnlyRunBetween.BackColor = System.Drawing.Color.Transparent;
            this.grpOnlyRunBetween.Controls.Add(this.btnNoDays);
            this.grpOnlyRunBetween.Controls.Add(this.chkOnlyRunTimes);
            this.grpOnlyRunBetween.Controls.Add(this.lblOnlyRunTo);
            this.grpOnlyRunBetween.Controls.Add(this.dtpToHour);
            this.grpOnlyRunBetween.Controls.Add(this.dtpFromHour);
            this.grpOnlyRunBetween.Controls.Add(this.btnWeekDays);
            this.grpOnlyRunBetween.Controls.Add(this.chkSun);
            this.grpOnlyRunBetween.Controls.Add(this.chkSat);
            this.grpOnlyRunBetween.Controls.Add(this.btnAllDays);
            this.grpOnlyRunBetween.Controls.Add(this.lblOnlyRunFrom);
            this.grpOnlyRunBetween.Controls.Add(this.chkFri);
            this.grpOnlyRunBetween.Controls.Add(this.chkThu);
            this.grpOnlyRunBetween.Controls.Add(this.chkMon);
            this.grpOnlyRunBetween.Controls.Add(this.chkWed);
            this.grpOnlyRunBetween.Controls.Add(this.chkTue);
            this.grpOnlyRunBetween.Location = new System.Drawing.Point(21, 322);
            this.grpOnlyRunBetween.Name = "grpOnlyRunBetween";
            this.grpOnlyRunBetween.Size = new System.Drawing.Size(497, 147);
            this.grpOnlyRunBetween.TabIndex = 46;
            this.grpOnlyRunBetween.TabStop = false;
            this.grpOnlyRunBetween.Text = "Limit Execution Time";
            // 
            // btnNoDays
            // 
            this.btnNoDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNoDays.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNoDays.Location = new System.Drawing.Point(104, 52);
            this.btnNoDays.Name = "btnNoDays";
            this.btnNoDays.Size = new System.Drawing.Size(47, 23);
            this.btnNoDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNoDays.TabIndex = 11;
            this.btnNoDays.Text = "None";
            this.btnNoDays.Click += new System.EventHandler(this.btnNoDays_Click);
            // 
            // chkOnlyRunTimes
            // 
            this.chkOnlyRunTimes.AutoSize = true;
            this.chkOnlyRunTimes.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlyRunTimes.Location = new System.Drawing.Point(28, 23);
            this.chkOnlyRunTimes.Name = "chkOnlyRunTimes";
            this.chkOnlyRunTimes.Size = new System.Drawing.Size(228, 17);
            this.chkOnlyRunTimes.TabIndex = 9;
            this.chkOnlyRunTimes.Text = "Only run this rule during the following times:";
            this.chkOnlyRunTimes.UseVisualStyleBackColor = false;
            this.chkOnlyRunTimes.CheckedChanged += new System.EventHandler(this.chkOnlyRunTimes_CheckedChanged);
            // 
            // btnWeekDays
            // 
            this.btnWeekDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWeekDays.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWeekDays.Location = new System.Drawing.Point(157, 52);
            this.btnWeekDays.Name = "btnWeekDays";
            this.btnWeekDays.Size = new System.Drawing.Size(47, 23);
            this.btnWeekDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWeekDays.TabIndex = 12;
            this.btnWeekDays.Text = "M-F";
            this.btnWeekDays.Click += new System.EventHandler(this.btnWeekDays_Click);
            // 
            // btnAllDays
            // 
            this.btnAllDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllDays.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAllDays.Location = new System.Drawing.Point(48, 52);
            this.btnAllDays.Name = "btnAllDays";
            this.btnAllDays.Size = new System.Drawing.Size(47, 23);
            this.btnAllDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAllDays.TabIndex = 10;
            this.btnAllDays.Text = "All";
            this.btnAllDays.Click += new System.EventHandler(this.btnAllDays_Click);
            // 
            // cmbRunEvery
            // 
            this.cmbRunEvery.DisplayMember = "Text";
            this.cmbRunEvery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRunEvery.FormattingEnabled = true;
        }
    }
}
