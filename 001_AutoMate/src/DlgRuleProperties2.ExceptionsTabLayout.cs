namespace AutoMate
{
    public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponentPart3()
        {
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnFromAdd)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnFromAdd)).TabIndex = 18;
            this.btnFromAdd.Tooltip = "Add an address";
            ((System.Windows.Forms.Control)(this.btnFromAdd)).Click += new System.EventHandler(this.btnFromAdd_Click);
            // 
            // tabBasics
            // 
            this.tabBasics.AttachedControl = this.superTabControlPanel2;
            ((DevComponents.DotNetBar.BaseItem)(this.tabBasics)).GlobalItem = false;
            ((DevComponents.DotNetBar.BaseItem)(this.tabBasics)).Name = "tabBasics";
            ((DevComponents.DotNetBar.BaseItem)(this.tabBasics)).Text = "Basics";
            // 
            // superTabControlPanel8
            // 
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtMessageSizeMost));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtMessageSizeLeast));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbAttachments));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbOnlyItems));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbFlagStatus));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbImportance));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbStatus));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbHeaderClause));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbCategoryClause));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtCategory));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtHeader));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtMessage));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtSubject));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbMessageClause));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.labelX1));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.lblAtMost));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.lblKB2));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.lblAtLeast));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.txtAttachmentName));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.chkAttachIgnoreCase));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.lblKB1));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.rbPropertyMatchAny));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.chkMessageSize));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.chkAttachExactMatch));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label3));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.rbPropertyMatchAll));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.cmbSubjectClause));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label8));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label30));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label24));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.btnCategory));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label29));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label25));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label26));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label27));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Controls.Add((System.Windows.Forms.Control)(this.label28));
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Location = new System.Drawing.Point(87, 0);
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Name = "superTabControlPanel8";
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).Size = new System.Drawing.Size(568, 573);
            ((System.Windows.Forms.Control)(this.superTabControlPanel8)).TabIndex = 2;
            this.superTabControlPanel8.TabItem = this.tabConditions;
            // 
            // txtMessageSizeMost
            // 
            this.txtMessageSizeMost.Border.Class = "TextBoxBorder";
            this.txtMessageSizeMost.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtMessageSizeMost)).Location = new System.Drawing.Point(85, 410);
            ((System.Windows.Forms.Control)(this.txtMessageSizeMost)).Name = "txtMessageSizeMost";
            ((System.Windows.Forms.Control)(this.txtMessageSizeMost)).Size = new System.Drawing.Size(116, 20);
            ((System.Windows.Forms.Control)(this.txtMessageSizeMost)).TabIndex = 34;
            this.txtMessageSizeMost.WatermarkText = "size in KB";
            ((System.Windows.Forms.Control)(this.txtMessageSizeMost)).KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessageSizeMost_KeyPress);
            // 
            // txtMessageSizeLeast
            // 
            this.txtMessageSizeLeast.Border.Class = "TextBoxBorder";
            this.txtMessageSizeLeast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtMessageSizeLeast)).Location = new System.Drawing.Point(85, 384);
            ((System.Windows.Forms.Control)(this.txtMessageSizeLeast)).Name = "txtMessageSizeLeast";
            ((System.Windows.Forms.Control)(this.txtMessageSizeLeast)).Size = new System.Drawing.Size(116, 20);
            ((System.Windows.Forms.Control)(this.txtMessageSizeLeast)).TabIndex = 31;
            this.txtMessageSizeLeast.WatermarkText = "size in KB";
            ((System.Windows.Forms.Control)(this.txtMessageSizeLeast)).KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessageSizeLeast_KeyPress);
            // 
            // cmbAttachments
            // 
            this.cmbAttachments.DisplayMember = "Text";
            this.cmbAttachments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAttachments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttachments.FormattingEnabled = true;
            this.cmbAttachments.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbAttachments)).Location = new System.Drawing.Point(85, 311);
            ((System.Windows.Forms.Control)(this.cmbAttachments)).Name = "cmbAttachments";
            ((System.Windows.Forms.Control)(this.cmbAttachments)).Size = new System.Drawing.Size(116, 20);
            this.cmbAttachments.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbAttachments)).TabIndex = 25;
            this.cmbAttachments.SelectedIndexChanged += new System.EventHandler(this.cmbAttachments_SelectedIndexChanged);
            // 
            // cmbOnlyItems
            // 
            this.cmbOnlyItems.DisplayMember = "Text";
            this.cmbOnlyItems.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOnlyItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnlyItems.FormattingEnabled = true;
            this.cmbOnlyItems.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbOnlyItems)).Location = new System.Drawing.Point(85, 283);
            ((System.Windows.Forms.Control)(this.cmbOnlyItems)).Name = "cmbOnlyItems";
            ((System.Windows.Forms.Control)(this.cmbOnlyItems)).Size = new System.Drawing.Size(116, 20);
            this.cmbOnlyItems.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbOnlyItems)).TabIndex = 23;
            // 
            // cmbFlagStatus
            // 
            this.cmbFlagStatus.DisplayMember = "Text";
            this.cmbFlagStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlagStatus.FormattingEnabled = true;
            this.cmbFlagStatus.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbFlagStatus)).Location = new System.Drawing.Point(85, 257);
            ((System.Windows.Forms.Control)(this.cmbFlagStatus)).Name = "cmbFlagStatus";
            ((System.Windows.Forms.Control)(this.cmbFlagStatus)).Size = new System.Drawing.Size(116, 20);
            this.cmbFlagStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbFlagStatus)).TabIndex = 21;
            // 
            // cmbImportance
            // 
            this.cmbImportance.DisplayMember = "Text";
            this.cmbImportance.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImportance.FormattingEnabled = true;
            this.cmbImportance.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbImportance)).Location = new System.Drawing.Point(85, 231);
            ((System.Windows.Forms.Control)(this.cmbImportance)).Name = "cmbImportance";
            ((System.Windows.Forms.Control)(this.cmbImportance)).Size = new System.Drawing.Size(116, 20);
            this.cmbImportance.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbImportance)).TabIndex = 19;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "Text";
            this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbStatus)).Location = new System.Drawing.Point(85, 206);
            ((System.Windows.Forms.Control)(this.cmbStatus)).Name = "cmbStatus";
            ((System.Windows.Forms.Control)(this.cmbStatus)).Size = new System.Drawing.Size(116, 20);
            this.cmbStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbStatus)).TabIndex = 17;
            // 
            // cmbHeaderClause
            // 
            this.cmbHeaderClause.DisplayMember = "Text";
            this.cmbHeaderClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHeaderClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderClause.FormattingEnabled = true;
            this.cmbHeaderClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbHeaderClause)).Location = new System.Drawing.Point(85, 134);
            ((System.Windows.Forms.Control)(this.cmbHeaderClause)).Name = "cmbHeaderClause";
            ((System.Windows.Forms.Control)(this.cmbHeaderClause)).Size = new System.Drawing.Size(116, 20);
            this.cmbHeaderClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbHeaderClause)).TabIndex = 10;
            this.cmbHeaderClause.SelectedIndexChanged += new System.EventHandler(this.cmbHeaderClause_SelectedIndexChanged);
            // 
            // cmbCategoryClause
            // 
            this.cmbCategoryClause.DisplayMember = "Text";
            this.cmbCategoryClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCategoryClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryClause.FormattingEnabled = true;
            this.cmbCategoryClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbCategoryClause)).Location = new System.Drawing.Point(85, 160);
            ((System.Windows.Forms.Control)(this.cmbCategoryClause)).Name = "cmbCategoryClause";
            ((System.Windows.Forms.Control)(this.cmbCategoryClause)).Size = new System.Drawing.Size(116, 20);
            this.cmbCategoryClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbCategoryClause)).TabIndex = 13;
            this.cmbCategoryClause.SelectedIndexChanged += new System.EventHandler(this.cmbCategoryClause_SelectedIndexChanged);
            // 
            // txtCategory
            // 
            this.txtCategory.Border.Class = "TextBoxBorder";
            this.txtCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtCategory)).Location = new System.Drawing.Point(207, 161);
            ((System.Windows.Forms.Control)(this.txtCategory)).Name = "txtCategory";
            ((System.Windows.Forms.Control)(this.txtCategory)).Size = new System.Drawing.Size(312, 20);
            ((System.Windows.Forms.Control)(this.txtCategory)).TabIndex = 14;
            this.txtCategory.WatermarkText = "Enter categories separated by semicolons";
            // 
            // txtHeader
            // 
            this.txtHeader.Border.Class = "TextBoxBorder";
            this.txtHeader.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtHeader)).Location = new System.Drawing.Point(207, 135);
            ((System.Windows.Forms.Control)(this.txtHeader)).Name = "txtHeader";
            ((System.Windows.Forms.Control)(this.txtHeader)).Size = new System.Drawing.Size(312, 20);
            ((System.Windows.Forms.Control)(this.txtHeader)).TabIndex = 1;
            this.txtHeader.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // txtMessage
            // 
            this.txtMessage.Border.Class = "TextBoxBorder";
            this.txtMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtMessage)).Location = new System.Drawing.Point(207, 107);
            ((System.Windows.Forms.Control)(this.txtMessage)).Name = "txtMessage";
            ((System.Windows.Forms.Control)(this.txtMessage)).Size = new System.Drawing.Size(312, 20);
            ((System.Windows.Forms.Control)(this.txtMessage)).TabIndex = 8;
            this.txtMessage.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // txtSubject
            // 
            this.txtSubject.Border.Class = "TextBoxBorder";
            this.txtSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtSubject)).Location = new System.Drawing.Point(207, 82);
            ((System.Windows.Forms.Control)(this.txtSubject)).Name = "txtSubject";
            ((System.Windows.Forms.Control)(this.txtSubject)).Size = new System.Drawing.Size(312, 20);
            ((System.Windows.Forms.Control)(this.txtSubject)).TabIndex = 5;
            this.txtSubject.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // cmbMessageClause
            // 
            this.cmbMessageClause.DisplayMember = "Text";
            this.cmbMessageClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMessageClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageClause.FormattingEnabled = true;
            this.cmbMessageClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbMessageClause)).Location = new System.Drawing.Point(85, 108);
            ((System.Windows.Forms.Control)(this.cmbMessageClause)).Name = "cmbMessageClause";
            ((System.Windows.Forms.Control)(this.cmbMessageClause)).Size = new System.Drawing.Size(116, 20);
            this.cmbMessageClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbMessageClause)).TabIndex = 7;
            this.cmbMessageClause.SelectedIndexChanged += new System.EventHandler(this.cmbMessageClause_SelectedIndexChanged);
            // 
            // labelX1
            // 
            ((System.Windows.Forms.Control)(this.labelX1)).AutoSize = true;
            ((System.Windows.Forms.Control)(this.labelX1)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.labelX1)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.labelX1)).Location = new System.Drawing.Point(99, 63);
            ((System.Windows.Forms.Control)(this.labelX1)).Name = "labelX1";
            ((System.Windows.Forms.Control)(this.labelX1)).Size = new System.Drawing.Size(60, 15);
            ((System.Windows.Forms.Control)(this.labelX1)).TabIndex = 2;
            this.labelX1.Text = "Match Type";
            // 
            // lblAtMost
            // 
            this.lblAtMost.BackColor = System.Drawing.Color.Transparent;
            this.lblAtMost.Location = new System.Drawing.Point(30, 413);
            this.lblAtMost.Name = "lblAtMost";
            this.lblAtMost.Size = new System.Drawing.Size(50, 18);
            this.lblAtMost.TabIndex = 33;
            this.lblAtMost.Text = "At Most:";
            // 
            // lblKB2
            // 
            this.lblKB2.BackColor = System.Drawing.Color.Transparent;
            this.lblKB2.Location = new System.Drawing.Point(207, 415);
            this.lblKB2.Name = "lblKB2";
            this.lblKB2.Size = new System.Drawing.Size(54, 20);
            this.lblKB2.TabIndex = 35;
            this.lblKB2.Text = "kilobytes";
            // 
            // lblAtLeast
            // 
            this.lblAtLeast.BackColor = System.Drawing.Color.Transparent;
            this.lblAtLeast.Location = new System.Drawing.Point(30, 385);
            this.lblAtLeast.Name = "lblAtLeast";
            this.lblAtLeast.Size = new System.Drawing.Size(50, 16);
            this.lblAtLeast.TabIndex = 30;
            this.lblAtLeast.Text = "At Least:";
            // 
            // txtAttachmentName
            // 
            this.txtAttachmentName.Border.Class = "TextBoxBorder";
            this.txtAttachmentName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtAttachmentName)).Location = new System.Drawing.Point(207, 310);
            ((System.Windows.Forms.Control)(this.txtAttachmentName)).Name = "txtAttachmentName";
            ((System.Windows.Forms.Control)(this.txtAttachmentName)).Size = new System.Drawing.Size(312, 20);
            ((System.Windows.Forms.Control)(this.txtAttachmentName)).TabIndex = 26;
            this.txtAttachmentName.WatermarkText = "Optional attachment names separated by spaces";
            // 
            // tabConditions
            // 
            this.tabConditions.AttachedControl = this.superTabControlPanel8;
            ((DevComponents.DotNetBar.BaseItem)(this.tabConditions)).GlobalItem = false;
            ((DevComponents.DotNetBar.BaseItem)(this.tabConditions)).Name = "tabConditions";
            ((DevComponents.DotNetBar.BaseItem)(this.tabConditions)).Text = "Conditions";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.AutoScroll = true;
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.pnlMoreExceptions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkMoreExceptions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptCcAB));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptCcRemove));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptCcAdd));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lstExceptCc));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptToAB));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptToRemove));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptToAdd));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lstExceptTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptFromAB));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptFromRemove));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.btnExceptFromAdd));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lstExceptFrom));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkBlockedSenders));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkSafeSenders));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkBlockedSender2));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkSafeSender2));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkBlockedSender1));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkSafeSender1));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.lnkAddressbook));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptIfDomainInBlockedList));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptIfDomainInSafeList));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptIfInBlockedList));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptIfInSafeList));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptInAB));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptFrom));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Controls.Add((System.Windows.Forms.Control)(this.chkExceptCc));
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Location = new System.Drawing.Point(87, 0);
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Name = "superTabControlPanel3";
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).Size = new System.Drawing.Size(568, 573);
            ((System.Windows.Forms.Control)(this.superTabControlPanel3)).TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.tabExceptions;
            // 
            // pnlMoreExceptions
            // 
            this.pnlMoreExceptions.BackColor = System.Drawing.Color.Transparent;
            this.pnlMoreExceptions.Controls.Add(this.cmbExceptFlagStatus);
            this.pnlMoreExceptions.Controls.Add(this.cmbExceptImportance);
            this.pnlMoreExceptions.Controls.Add(this.txtExceptCategory);
            this.pnlMoreExceptions.Controls.Add(this.txtExceptHeader);
            this.pnlMoreExceptions.Controls.Add(this.txtExceptMessage);
            this.pnlMoreExceptions.Controls.Add(this.txtExceptSubject);
            this.pnlMoreExceptions.Controls.Add(this.labelX2);
            this.pnlMoreExceptions.Controls.Add(this.cmbExceptHeaderClause);
            this.pnlMoreExceptions.Controls.Add(this.cmbExceptMessageClause);
            this.pnlMoreExceptions.Controls.Add(this.cmbExceptSubjectClause);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptSubject);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptMessage);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptCategory);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptHeader);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptImportance);
            this.pnlMoreExceptions.Controls.Add(this.chkExceptFlagStatus);
            this.pnlMoreExceptions.Controls.Add(this.btnExceptCategory);
            this.pnlMoreExceptions.Location = new System.Drawing.Point(9, 458);
            this.pnlMoreExceptions.Name = "pnlMoreExceptions";
            this.pnlMoreExceptions.Size = new System.Drawing.Size(533, 214);
            this.pnlMoreExceptions.TabIndex = 75;
            this.pnlMoreExceptions.Visible = false;
            // 
            // cmbExceptFlagStatus
            // 
            this.cmbExceptFlagStatus.DisplayMember = "Text";
            this.cmbExceptFlagStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExceptFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceptFlagStatus.FormattingEnabled = true;
            this.cmbExceptFlagStatus.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbExceptFlagStatus)).Location = new System.Drawing.Point(138, 173);
            ((System.Windows.Forms.Control)(this.cmbExceptFlagStatus)).Name = "cmbExceptFlagStatus";
            ((System.Windows.Forms.Control)(this.cmbExceptFlagStatus)).Size = new System.Drawing.Size(96, 20);
            this.cmbExceptFlagStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbExceptFlagStatus)).TabIndex = 44;
            // 
            // cmbExceptImportance
            // 
            this.cmbExceptImportance.DisplayMember = "Text";
            this.cmbExceptImportance.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExceptImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceptImportance.FormattingEnabled = true;
            this.cmbExceptImportance.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbExceptImportance)).Location = new System.Drawing.Point(138, 147);
            ((System.Windows.Forms.Control)(this.cmbExceptImportance)).Name = "cmbExceptImportance";
            ((System.Windows.Forms.Control)(this.cmbExceptImportance)).Size = new System.Drawing.Size(96, 20);
            this.cmbExceptImportance.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbExceptImportance)).TabIndex = 43;
            // 
            // txtExceptCategory
            // 
            this.txtExceptCategory.Border.Class = "TextBoxBorder";
            this.txtExceptCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtExceptCategory)).Location = new System.Drawing.Point(138, 119);
            ((System.Windows.Forms.Control)(this.txtExceptCategory)).Name = "txtExceptCategory";
            ((System.Windows.Forms.Control)(this.txtExceptCategory)).Size = new System.Drawing.Size(351, 20);
            ((System.Windows.Forms.Control)(this.txtExceptCategory)).TabIndex = 42;
            this.txtExceptCategory.WatermarkText = "Enter words or phrases separated by semicolons";
            // 
            // txtExceptHeader
            // 
            this.txtExceptHeader.Border.Class = "TextBoxBorder";
            this.txtExceptHeader.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtExceptHeader)).Location = new System.Drawing.Point(239, 78);
            ((System.Windows.Forms.Control)(this.txtExceptHeader)).Name = "txtExceptHeader";
            ((System.Windows.Forms.Control)(this.txtExceptHeader)).Size = new System.Drawing.Size(282, 20);
            ((System.Windows.Forms.Control)(this.txtExceptHeader)).TabIndex = 41;
            this.txtExceptHeader.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // txtExceptMessage
            // 
            this.txtExceptMessage.Border.Class = "TextBoxBorder";
            this.txtExceptMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtExceptMessage)).Location = new System.Drawing.Point(239, 51);
            ((System.Windows.Forms.Control)(this.txtExceptMessage)).Name = "txtExceptMessage";
            ((System.Windows.Forms.Control)(this.txtExceptMessage)).Size = new System.Drawing.Size(282, 20);
            ((System.Windows.Forms.Control)(this.txtExceptMessage)).TabIndex = 40;
            this.txtExceptMessage.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // txtExceptSubject
            // 
            this.txtExceptSubject.Border.Class = "TextBoxBorder";
            this.txtExceptSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtExceptSubject)).Location = new System.Drawing.Point(239, 23);
            ((System.Windows.Forms.Control)(this.txtExceptSubject)).Name = "txtExceptSubject";
            ((System.Windows.Forms.Control)(this.txtExceptSubject)).Size = new System.Drawing.Size(282, 20);
            ((System.Windows.Forms.Control)(this.txtExceptSubject)).TabIndex = 39;
            this.txtExceptSubject.WatermarkText = "Enter words or phrases separated by spaces";
            // 
            // labelX2
            // 
            ((System.Windows.Forms.Control)(this.labelX2)).AutoSize = true;
            ((System.Windows.Forms.Control)(this.labelX2)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.labelX2)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.labelX2)).Location = new System.Drawing.Point(147, 5);
            ((System.Windows.Forms.Control)(this.labelX2)).Name = "labelX2";
            ((System.Windows.Forms.Control)(this.labelX2)).Size = new System.Drawing.Size(60, 15);
            ((System.Windows.Forms.Control)(this.labelX2)).TabIndex = 38;
            this.labelX2.Text = "Match Type";
            // 
            // cmbExceptHeaderClause
            // 
            this.cmbExceptHeaderClause.DisplayMember = "Text";
            this.cmbExceptHeaderClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExceptHeaderClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceptHeaderClause.FormattingEnabled = true;
            this.cmbExceptHeaderClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbExceptHeaderClause)).Location = new System.Drawing.Point(138, 78);
            ((System.Windows.Forms.Control)(this.cmbExceptHeaderClause)).Name = "cmbExceptHeaderClause";
            ((System.Windows.Forms.Control)(this.cmbExceptHeaderClause)).Size = new System.Drawing.Size(96, 20);
            this.cmbExceptHeaderClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbExceptHeaderClause)).TabIndex = 37;
            // 
            // cmbExceptMessageClause
            // 
            this.cmbExceptMessageClause.DisplayMember = "Text";
            this.cmbExceptMessageClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExceptMessageClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceptMessageClause.FormattingEnabled = true;
            this.cmbExceptMessageClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbExceptMessageClause)).Location = new System.Drawing.Point(138, 51);
            ((System.Windows.Forms.Control)(this.cmbExceptMessageClause)).Name = "cmbExceptMessageClause";
            ((System.Windows.Forms.Control)(this.cmbExceptMessageClause)).Size = new System.Drawing.Size(96, 20);
            this.cmbExceptMessageClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbExceptMessageClause)).TabIndex = 36;
            this.cmbExceptMessageClause.SelectedIndexChanged += new System.EventHandler(this.cmbExceptMessageClause_SelectedIndexChanged);
            // 
            // cmbExceptSubjectClause
            // 
            this.cmbExceptSubjectClause.DisplayMember = "Text";
            this.cmbExceptSubjectClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExceptSubjectClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceptSubjectClause.FormattingEnabled = true;
            this.cmbExceptSubjectClause.ItemHeight = 14;
            ((System.Windows.Forms.Control)(this.cmbExceptSubjectClause)).Location = new System.Drawing.Point(138, 23);
            ((System.Windows.Forms.Control)(this.cmbExceptSubjectClause)).Name = "cmbExceptSubjectClause";
            ((System.Windows.Forms.Control)(this.cmbExceptSubjectClause)).Size = new System.Drawing.Size(96, 20);
            this.cmbExceptSubjectClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.cmbExceptSubjectClause)).TabIndex = 35;
            this.cmbExceptSubjectClause.SelectedIndexChanged += new System.EventHandler(this.cmbExceptSubjectClause_SelectedIndexChanged);
            // 
            // lnkMoreExceptions
            // 
            this.lnkMoreExceptions.AutoSize = true;
            this.lnkMoreExceptions.BackColor = System.Drawing.Color.Transparent;
            this.lnkMoreExceptions.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkMoreExceptions.Location = new System.Drawing.Point(43, 442);
            this.lnkMoreExceptions.Name = "lnkMoreExceptions";
            this.lnkMoreExceptions.Size = new System.Drawing.Size(145, 13);
            this.lnkMoreExceptions.TabIndex = 74;
            this.lnkMoreExceptions.TabStop = true;
            this.lnkMoreExceptions.Text = "Show additional exceptions...";
            this.lnkMoreExceptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMoreExceptions_LinkClicked);
            // 
            // btnExceptCcAB
            // 
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptCcAB.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptCcAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).Location = new System.Drawing.Point(411, 288);
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).Name = "btnExceptCcAB";
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptCcAB)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).TabIndex = 73;
            this.btnExceptCcAB.Tooltip = "Lookup addresses from addressbook";
            ((System.Windows.Forms.Control)(this.btnExceptCcAB)).Click += new System.EventHandler(this.btnExceptCcAB_Click);
            // 
            // btnExceptCcRemove
            // 
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptCcRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptCcRemove.Image = global::AutoMate.Properties.Resources.removeuser_16;
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).Location = new System.Drawing.Point(411, 261);
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).Name = "btnExceptCcRemove";
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptCcRemove)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).TabIndex = 72;
            this.btnExceptCcRemove.Tooltip = "Remove addresses";
            ((System.Windows.Forms.Control)(this.btnExceptCcRemove)).Click += new System.EventHandler(this.btnExceptCcRemove_Click);
            // 
            // btnExceptCcAdd
            // 
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptCcAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptCcAdd.Image = global::AutoMate.Properties.Resources.adduser_16;
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).Location = new System.Drawing.Point(411, 235);
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).Name = "btnExceptCcAdd";
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptCcAdd)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).TabIndex = 71;
            this.btnExceptCcAdd.Tooltip = "Add an address";
            ((System.Windows.Forms.Control)(this.btnExceptCcAdd)).Click += new System.EventHandler(this.btnExceptCcAdd_Click);
            // 
            // lstExceptCc
            // 
            this.lstExceptCc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lstExceptCc.ContextMenuStrip = this.mnuContext;
            this.lstExceptCc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstExceptCc.LabelEdit = true;
            this.lstExceptCc.Location = new System.Drawing.Point(22, 237);
            this.lstExceptCc.Name = "lstExceptCc";
            this.lstExceptCc.Size = new System.Drawing.Size(383, 70);
            this.lstExceptCc.SmallImageList = this.imlAddresses;
            this.lstExceptCc.TabIndex = 70;
            this.lstExceptCc.UseCompatibleStateImageBehavior = false;
            this.lstExceptCc.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "From";
            this.columnHeader6.Width = 316;
            // 
            // btnExceptToAB
            // 
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptToAB.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptToAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).Location = new System.Drawing.Point(412, 187);
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).Name = "btnExceptToAB";
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptToAB)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).TabIndex = 69;
            this.btnExceptToAB.Tooltip = "Lookup addresses from addressbook";
            ((System.Windows.Forms.Control)(this.btnExceptToAB)).Click += new System.EventHandler(this.btnExceptToAB_Click);
            // 
            // btnExceptToRemove
            // 
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptToRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptToRemove.Image = global::AutoMate.Properties.Resources.removeuser_16;
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).Location = new System.Drawing.Point(412, 160);
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).Name = "btnExceptToRemove";
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptToRemove)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).TabIndex = 68;
            this.btnExceptToRemove.Tooltip = "Remove addresses";
            ((System.Windows.Forms.Control)(this.btnExceptToRemove)).Click += new System.EventHandler(this.btnExceptToRemove_Click);
            // 
            // btnExceptToAdd
            // 
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptToAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptToAdd.Image = global::AutoMate.Properties.Resources.adduser_16;
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).Location = new System.Drawing.Point(412, 134);
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).Name = "btnExceptToAdd";
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptToAdd)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).TabIndex = 67;
            this.btnExceptToAdd.Tooltip = "Add an address";
            ((System.Windows.Forms.Control)(this.btnExceptToAdd)).Click += new System.EventHandler(this.btnExceptToAdd_Click);
            // 
            // lstExceptTo
            // 
            this.lstExceptTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lstExceptTo.ContextMenuStrip = this.mnuContext;
            this.lstExceptTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstExceptTo.LabelEdit = true;
            this.lstExceptTo.Location = new System.Drawing.Point(22, 134);
            this.lstExceptTo.Name = "lstExceptTo";
            this.lstExceptTo.Size = new System.Drawing.Size(383, 70);
            this.lstExceptTo.SmallImageList = this.imlAddresses;
            this.lstExceptTo.TabIndex = 66;
            this.lstExceptTo.UseCompatibleStateImageBehavior = false;
            this.lstExceptTo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "From";
            this.columnHeader5.Width = 316;
            // 
            // btnExceptFromAB
            // 
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptFromAB.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptFromAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).Location = new System.Drawing.Point(411, 86);
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).Name = "btnExceptFromAB";
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptFromAB)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).TabIndex = 65;
            this.btnExceptFromAB.Tooltip = "Lookup addresses from addressbook";
            ((System.Windows.Forms.Control)(this.btnExceptFromAB)).Click += new System.EventHandler(this.btnExceptFromAB_Click);
            // 
            // btnExceptFromRemove
            // 
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptFromRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptFromRemove.Image = global::AutoMate.Properties.Resources.removeuser_16;
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).Location = new System.Drawing.Point(411, 59);
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).Name = "btnExceptFromRemove";
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptFromRemove)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).TabIndex = 64;
            this.btnExceptFromRemove.Tooltip = "Remove addresses";
            ((System.Windows.Forms.Control)(this.btnExceptFromRemove)).Click += new System.EventHandler(this.btnExceptFromRemove_Click);
            // 
            // btnExceptFromAdd
            // 
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExceptFromAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnExceptFromAdd.Image = global::AutoMate.Properties.Resources.adduser_16;
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).Location = new System.Drawing.Point(411, 33);
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).Name = "btnExceptFromAdd";
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnExceptFromAdd)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).TabIndex = 63;
            this.btnExceptFromAdd.Tooltip = "Add an address";
            ((System.Windows.Forms.Control)(this.btnExceptFromAdd)).Click += new System.EventHandler(this.btnExceptFromAdd_Click);
            // 
            // lstExceptFrom
            // 
            this.lstExceptFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.lstExceptFrom.ContextMenuStrip = this.mnuContext;
            this.lstExceptFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstExceptFrom.LabelEdit = true;
            this.lstExceptFrom.Location = new System.Drawing.Point(22, 34);
            this.lstExceptFrom.Name = "lstExceptFrom";
            this.lstExceptFrom.Size = new System.Drawing.Size(383, 70);
            this.lstExceptFrom.SmallImageList = this.imlAddresses;
            this.lstExceptFrom.TabIndex = 62;
            this.lstExceptFrom.UseCompatibleStateImageBehavior = false;
            this.lstExceptFrom.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "From";
            this.columnHeader4.Width = 316;
            // 
            // tabExceptions
            // 
            this.tabExceptions.AttachedControl = this.superTabControlPanel3;
            ((DevComponents.DotNetBar.BaseItem)(this.tabExceptions)).GlobalItem = false;
            ((DevComponents.DotNetBar.BaseItem)(this.tabExceptions)).Name = "tabExceptions";
            ((DevComponents.DotNetBar.BaseItem)(this.tabExceptions)).Text = "Exceptions";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.AutoScroll = true;
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtMoveFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtCopyFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtForwardTemplate));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnForwardAB));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnForwardRemove));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnForwardAdd));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.lstForward));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtReplyTemplate));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkOpenMessage));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.pnlMoreActions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.lnkAdditionalActions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbSetFlagStatus));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnInsertField));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbDeleteType));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.label7));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkDelete));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbSetStatus));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbSetImportance));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtSetCategory));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtSetSubject));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbReplyTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtPrinterName));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbExportTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtExportFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkMoveTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbDetachTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkCopyTo));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.txtDetachFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkPrint));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.cmbSetCategory));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkDetach));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkExport));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnCategoryAction));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkReply));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnCopyFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkForward));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkSetSubject));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnMoveFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkSetCategory));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnExportFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkSetFlag));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnAttachmentFolder));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkSetImportance));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.chkSetStatus));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnReplyWith));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnMoveOptions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnFlagCustom));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnCopyOptions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnForwardTemplate));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Controls.Add((System.Windows.Forms.Control)(this.btnPrintOptions));
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Location = new System.Drawing.Point(87, 0);
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Name = "superTabControlPanel1";
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).Size = new System.Drawing.Size(568, 573);
            ((System.Windows.Forms.Control)(this.superTabControlPanel1)).TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.tabActions;
            // 
            // txtMoveFolder
            // 
            ((System.Windows.Forms.Control)(this.txtMoveFolder)).BackColor = System.Drawing.Color.White;
            this.txtMoveFolder.Border.Class = "TextBoxBorder";
            this.txtMoveFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtMoveFolder)).Location = new System.Drawing.Point(125, 437);
            ((System.Windows.Forms.Control)(this.txtMoveFolder)).Name = "txtMoveFolder";
            ((System.Windows.Forms.TextBoxBase)(this.txtMoveFolder)).ReadOnly = true;
            ((System.Windows.Forms.Control)(this.txtMoveFolder)).Size = new System.Drawing.Size(359, 20);
            ((System.Windows.Forms.Control)(this.txtMoveFolder)).TabIndex = 93;
            this.txtMoveFolder.WatermarkText = "choose a folder to move messages";
            // 
            // txtCopyFolder
            // 
            ((System.Windows.Forms.Control)(this.txtCopyFolder)).BackColor = System.Drawing.Color.White;
            this.txtCopyFolder.Border.Class = "TextBoxBorder";
            this.txtCopyFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtCopyFolder)).Location = new System.Drawing.Point(125, 409);
            ((System.Windows.Forms.Control)(this.txtCopyFolder)).Name = "txtCopyFolder";
            ((System.Windows.Forms.TextBoxBase)(this.txtCopyFolder)).ReadOnly = true;
            ((System.Windows.Forms.Control)(this.txtCopyFolder)).Size = new System.Drawing.Size(359, 20);
            ((System.Windows.Forms.Control)(this.txtCopyFolder)).TabIndex = 92;
            this.txtCopyFolder.WatermarkText = "choose a folder to copy messages";
            // 
            // txtForwardTemplate
            // 
            ((System.Windows.Forms.Control)(this.txtForwardTemplate)).BackColor = System.Drawing.Color.White;
            this.txtForwardTemplate.Border.Class = "TextBoxBorder";
            this.txtForwardTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtForwardTemplate)).Location = new System.Drawing.Point(124, 254);
            ((System.Windows.Forms.Control)(this.txtForwardTemplate)).Name = "txtForwardTemplate";
            ((System.Windows.Forms.TextBoxBase)(this.txtForwardTemplate)).ReadOnly = true;
            ((System.Windows.Forms.Control)(this.txtForwardTemplate)).Size = new System.Drawing.Size(359, 20);
            ((System.Windows.Forms.Control)(this.txtForwardTemplate)).TabIndex = 91;
            this.txtForwardTemplate.WatermarkText = "choose an optional forward template";
            // 
            // btnForwardAB
            // 
            ((System.Windows.Forms.Control)(this.btnForwardAB)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardAB.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnForwardAB.Image = global::AutoMate.Properties.Resources.contacts_16;
            ((System.Windows.Forms.Control)(this.btnForwardAB)).Location = new System.Drawing.Point(488, 225);
            ((System.Windows.Forms.Control)(this.btnForwardAB)).Name = "btnForwardAB";
            ((System.Windows.Forms.Control)(this.btnForwardAB)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnForwardAB)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnForwardAB)).TabIndex = 90;
            this.btnForwardAB.Tooltip = "Lookup addresses from addressbook";
            ((System.Windows.Forms.Control)(this.btnForwardAB)).Click += new System.EventHandler(this.btnForwardAB_Click);
            // 
            // btnForwardRemove
            // 
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnForwardRemove.Image = global::AutoMate.Properties.Resources.removeuser_16;
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).Location = new System.Drawing.Point(488, 198);
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).Name = "btnForwardRemove";
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnForwardRemove)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).TabIndex = 89;
            this.btnForwardRemove.Tooltip = "Remove addresses";
            ((System.Windows.Forms.Control)(this.btnForwardRemove)).Click += new System.EventHandler(this.btnForwardRemove_Click);
            // 
            // btnForwardAdd
            // 
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForwardAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.btnForwardAdd.Image = global::AutoMate.Properties.Resources.adduser_16;
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).Location = new System.Drawing.Point(488, 172);
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).Name = "btnForwardAdd";
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).Size = new System.Drawing.Size(25, 23);
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnForwardAdd)).Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).TabIndex = 88;
            this.btnForwardAdd.Tooltip = "Add an address";
            ((System.Windows.Forms.Control)(this.btnForwardAdd)).Click += new System.EventHandler(this.btnForwardAdd_Click);
            // 
            // lstForward
            // 
            this.lstForward.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lstForward.ContextMenuStrip = this.mnuContext;
            this.lstForward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstForward.LabelEdit = true;
            this.lstForward.Location = new System.Drawing.Point(124, 172);
            this.lstForward.Name = "lstForward";
            this.lstForward.Size = new System.Drawing.Size(359, 76);
            this.lstForward.SmallImageList = this.imlAddresses;
            this.lstForward.TabIndex = 87;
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
            ((System.Windows.Forms.Control)(this.txtReplyTemplate)).BackColor = System.Drawing.Color.White;
            this.txtReplyTemplate.Border.Class = "TextBoxBorder";
            this.txtReplyTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.txtReplyTemplate)).Location = new System.Drawing.Point(251, 284);
            ((System.Windows.Forms.Control)(this.txtReplyTemplate)).Name = "txtReplyTemplate";
            ((System.Windows.Forms.TextBoxBase)(this.txtReplyTemplate)).ReadOnly = true;
            ((System.Windows.Forms.Control)(this.txtReplyTemplate)).Size = new System.Drawing.Size(232, 20);
            ((System.Windows.Forms.Control)(this.txtReplyTemplate)).TabIndex = 86;
            this.txtReplyTemplate.WatermarkText = "choose a reply template";
            // 
            // chkOpenMessage
            // 
            this.chkOpenMessage.AutoSize = true;
            this.chkOpenMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkOpenMessage.Location = new System.Drawing.Point(16, 387);
            this.chkOpenMessage.Name = "chkOpenMessage";
            this.chkOpenMessage.Size = new System.Drawing.Size(98, 17);
            this.chkOpenMessage.TabIndex = 69;
            this.chkOpenMessage.Text = "Open Message";
            this.chkOpenMessage.UseVisualStyleBackColor = false;
            // 
            // pnlMoreActions
            // 
            this.pnlMoreActions.BackColor = System.Drawing.Color.Transparent;
            this.pnlMoreActions.Controls.Add(this.txtSendTemplate);
            this.pnlMoreActions.Controls.Add(this.btnSendAB);
            this.pnlMoreActions.Controls.Add(this.btnSendRemove);
            this.pnlMoreActions.Controls.Add(this.btnSendAdd);
            this.pnlMoreActions.Controls.Add(this.lstSend);
            this.pnlMoreActions.Controls.Add(this.chkSound);
            this.pnlMoreActions.Controls.Add(this.chkCreateNoteEnable);
            this.pnlMoreActions.Controls.Add(this.btnSendToOptions);
            this.pnlMoreActions.Controls.Add(this.txtSoundFile);
            this.pnlMoreActions.Controls.Add(this.chkModifyCounters);
            this.pnlMoreActions.Controls.Add(this.chkAlert);
            this.pnlMoreActions.Controls.Add(this.chkStopProcessing);
            this.pnlMoreActions.Controls.Add(this.txtNote);
            this.pnlMoreActions.Controls.Add(this.btnAlertOptions);
            this.pnlMoreActions.Controls.Add(this.btnProgramChoose);
            this.pnlMoreActions.Controls.Add(this.btnSoundFile);
        }
    }
}
