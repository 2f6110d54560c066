/*
 * Lays out the rule dialog's action, scheduling, advanced and criteria tabs, hooks up their
 * handlers, then resumes the suspended layouts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AutoMate
{
	public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
	{
		private void InitializeComponentPart4()
		{
		    this.pnlMoreActions.Controls.Add(this.txtProgramName);
		    this.pnlMoreActions.Controls.Add(this.btnProgramConfig);
		    this.pnlMoreActions.Controls.Add(this.chkRunMacro);
		    this.pnlMoreActions.Controls.Add(this.txtAlert);
		    this.pnlMoreActions.Controls.Add(this.chkRunProgram);
		    this.pnlMoreActions.Controls.Add(this.btnSoundPlay);
		    this.pnlMoreActions.Controls.Add(this.txtMacroName);
		    this.pnlMoreActions.Controls.Add(this.btnModifyCounters);
		    this.pnlMoreActions.Controls.Add(this.chkSendMsg);
		    this.pnlMoreActions.Location = new System.Drawing.Point(10, 514);
		    this.pnlMoreActions.Name = "pnlMoreActions";
		    this.pnlMoreActions.Size = new System.Drawing.Size(547, 322);
		    this.pnlMoreActions.TabIndex = 68;
		    this.pnlMoreActions.Visible = false;
		    // 
		    // txtSendTemplate
		    // 
		    this.txtSendTemplate.BackColor = System.Drawing.Color.White;
		    // 
		    // 
		    // 
		    this.txtSendTemplate.Border.Class = "TextBoxBorder";
		    this.txtSendTemplate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		    this.txtSendTemplate.Location = new System.Drawing.Point(114, 119);
		    this.txtSendTemplate.Name = "txtSendTemplate";
		    this.txtSendTemplate.ReadOnly = true;
		    this.txtSendTemplate.Size = new System.Drawing.Size(359, 20);
		    this.txtSendTemplate.TabIndex = 95;
		    this.txtSendTemplate.WatermarkText = "choose a message template";
		    // 
		    // btnSendAB
		    // 
		    this.btnSendAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnSendAB.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnSendAB.Image = global::AutoMate.Properties.Resources.contacts_16;
		    this.btnSendAB.Location = new System.Drawing.Point(478, 90);
		    this.btnSendAB.Name = "btnSendAB";
		    this.btnSendAB.Size = new System.Drawing.Size(25, 23);
		    this.btnSendAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnSendAB.TabIndex = 94;
		    this.btnSendAB.Tooltip = "Lookup addresses from addressbook";
		    this.btnSendAB.Click += new System.EventHandler(this.btnSendAB_Click);
		    // 
		    // btnSendRemove
		    // 
		    this.btnSendRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnSendRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnSendRemove.Image = global::AutoMate.Properties.Resources.removeuser_16;
		    this.btnSendRemove.Location = new System.Drawing.Point(478, 63);
		    this.btnSendRemove.Name = "btnSendRemove";
		    this.btnSendRemove.Size = new System.Drawing.Size(25, 23);
		    this.btnSendRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnSendRemove.TabIndex = 93;
		    this.btnSendRemove.Tooltip = "Remove addresses";
		    this.btnSendRemove.Click += new System.EventHandler(this.btnSendRemove_Click);
		    // 
		    // btnSendAdd
		    // 
		    this.btnSendAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnSendAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnSendAdd.Image = global::AutoMate.Properties.Resources.adduser_16;
		    this.btnSendAdd.Location = new System.Drawing.Point(478, 37);
		    this.btnSendAdd.Name = "btnSendAdd";
		    this.btnSendAdd.Size = new System.Drawing.Size(25, 23);
		    this.btnSendAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnSendAdd.TabIndex = 92;
		    this.btnSendAdd.Tooltip = "Add an address";
		    this.btnSendAdd.Click += new System.EventHandler(this.btnSendAdd_Click);
		    // 
		    // lstSend
		    // 
		    this.lstSend.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
		    this.lstSend.ContextMenuStrip = this.mnuContext;
		    this.lstSend.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
		    this.lstSend.LabelEdit = true;
		    this.lstSend.Location = new System.Drawing.Point(114, 37);
		    this.lstSend.Name = "lstSend";
		    this.lstSend.Size = new System.Drawing.Size(359, 76);
		    this.lstSend.SmallImageList = this.imlAddresses;
		    this.lstSend.TabIndex = 91;
		    this.lstSend.UseCompatibleStateImageBehavior = false;
		    this.lstSend.View = System.Windows.Forms.View.Details;
		    // 
		    // columnHeader8
		    // 
		    this.columnHeader8.Text = "From";
		    this.columnHeader8.Width = 316;
		    // 
		    // chkCreateNoteEnable
		    // 
		    this.chkCreateNoteEnable.AutoSize = true;
		    this.chkCreateNoteEnable.BackColor = System.Drawing.Color.Transparent;
		    this.chkCreateNoteEnable.Location = new System.Drawing.Point(6, 232);
		    this.chkCreateNoteEnable.Name = "chkCreateNoteEnable";
		    this.chkCreateNoteEnable.Size = new System.Drawing.Size(83, 17);
		    this.chkCreateNoteEnable.TabIndex = 67;
		    this.chkCreateNoteEnable.Text = "Create Note";
		    this.chkCreateNoteEnable.UseVisualStyleBackColor = false;
		    this.chkCreateNoteEnable.CheckedChanged += new System.EventHandler(this.chkCreateNoteEnable_CheckedChanged);
		    // 
		    // btnSendToOptions
		    // 
		    this.btnSendToOptions.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnSendToOptions.Location = new System.Drawing.Point(477, 119);
		    this.btnSendToOptions.Name = "btnSendToOptions";
		    this.btnSendToOptions.Size = new System.Drawing.Size(26, 23);
		    this.btnSendToOptions.TabIndex = 50;
		    this.btnSendToOptions.UseVisualStyleBackColor = true;
		    this.btnSendToOptions.Click += new System.EventHandler(this.btnSendToOptions_Click);
		    // 
		    // btnAlertOptions
		    // 
		    this.btnAlertOptions.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnAlertOptions.Location = new System.Drawing.Point(477, 200);
		    this.btnAlertOptions.Name = "btnAlertOptions";
		    this.btnAlertOptions.Size = new System.Drawing.Size(26, 23);
		    this.btnAlertOptions.TabIndex = 57;
		    this.btnAlertOptions.UseVisualStyleBackColor = true;
		    this.btnAlertOptions.Click += new System.EventHandler(this.btnAlertOptions_Click);
		    // 
		    // btnProgramConfig
		    // 
		    this.btnProgramConfig.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnProgramConfig.Location = new System.Drawing.Point(506, 147);
		    this.btnProgramConfig.Name = "btnProgramConfig";
		    this.btnProgramConfig.Size = new System.Drawing.Size(26, 23);
		    this.btnProgramConfig.TabIndex = 54;
		    this.btnProgramConfig.UseVisualStyleBackColor = true;
		    this.btnProgramConfig.Click += new System.EventHandler(this.btnProgramConfig_Click);
		    // 
		    // btnSoundPlay
		    // 
		    this.btnSoundPlay.Image = global::AutoMate.Properties.Resources.media_play_green;
		    this.btnSoundPlay.Location = new System.Drawing.Point(506, 9);
		    this.btnSoundPlay.Name = "btnSoundPlay";
		    this.btnSoundPlay.Size = new System.Drawing.Size(26, 23);
		    this.btnSoundPlay.TabIndex = 46;
		    this.btnSoundPlay.UseVisualStyleBackColor = true;
		    this.btnSoundPlay.Click += new System.EventHandler(this.btnSoundPlay_Click);
		    // 
		    // btnModifyCounters
		    // 
		    this.btnModifyCounters.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnModifyCounters.Location = new System.Drawing.Point(114, 258);
		    this.btnModifyCounters.Name = "btnModifyCounters";
		    this.btnModifyCounters.Size = new System.Drawing.Size(26, 23);
		    this.btnModifyCounters.TabIndex = 59;
		    this.btnModifyCounters.UseVisualStyleBackColor = true;
		    this.btnModifyCounters.Click += new System.EventHandler(this.btnModifyCounters_Click);
		    // 
		    // lnkAdditionalActions
		    // 
		    this.lnkAdditionalActions.AutoSize = true;
		    this.lnkAdditionalActions.BackColor = System.Drawing.Color.Transparent;
		    this.lnkAdditionalActions.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
		    this.lnkAdditionalActions.Location = new System.Drawing.Point(125, 494);
		    this.lnkAdditionalActions.Name = "lnkAdditionalActions";
		    this.lnkAdditionalActions.Size = new System.Drawing.Size(128, 13);
		    this.lnkAdditionalActions.TabIndex = 66;
		    this.lnkAdditionalActions.TabStop = true;
		    this.lnkAdditionalActions.Text = "Show additional actions...";
		    this.lnkAdditionalActions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdditionalActions_LinkClicked);
		    // 
		    // btnReplyWith
		    // 
		    this.btnReplyWith.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnReplyWith.Location = new System.Drawing.Point(487, 284);
		    this.btnReplyWith.Name = "btnReplyWith";
		    this.btnReplyWith.Size = new System.Drawing.Size(26, 23);
		    this.btnReplyWith.TabIndex = 21;
		    this.btnReplyWith.UseVisualStyleBackColor = true;
		    this.btnReplyWith.Click += new System.EventHandler(this.btnReplyWith_Click);
		    // 
		    // btnMoveOptions
		    // 
		    this.btnMoveOptions.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnMoveOptions.Location = new System.Drawing.Point(516, 435);
		    this.btnMoveOptions.Name = "btnMoveOptions";
		    this.btnMoveOptions.Size = new System.Drawing.Size(26, 23);
		    this.btnMoveOptions.TabIndex = 40;
		    this.btnMoveOptions.UseVisualStyleBackColor = true;
		    this.btnMoveOptions.Click += new System.EventHandler(this.btnMoveOptions_Click);
		    // 
		    // btnFlagCustom
		    // 
		    this.btnFlagCustom.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnFlagCustom.Location = new System.Drawing.Point(251, 89);
		    this.btnFlagCustom.Name = "btnFlagCustom";
		    this.btnFlagCustom.Size = new System.Drawing.Size(26, 23);
		    this.btnFlagCustom.TabIndex = 7;
		    this.btnFlagCustom.UseVisualStyleBackColor = true;
		    this.btnFlagCustom.Click += new System.EventHandler(this.btnFlagCustom_Click);
		    // 
		    // btnCopyOptions
		    // 
		    this.btnCopyOptions.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnCopyOptions.Location = new System.Drawing.Point(516, 410);
		    this.btnCopyOptions.Name = "btnCopyOptions";
		    this.btnCopyOptions.Size = new System.Drawing.Size(26, 23);
		    this.btnCopyOptions.TabIndex = 36;
		    this.btnCopyOptions.UseVisualStyleBackColor = true;
		    this.btnCopyOptions.Click += new System.EventHandler(this.btnCopyOptions_Click);
		    // 
		    // btnForwardTemplate
		    // 
		    this.btnForwardTemplate.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnForwardTemplate.Location = new System.Drawing.Point(487, 254);
		    this.btnForwardTemplate.Name = "btnForwardTemplate";
		    this.btnForwardTemplate.Size = new System.Drawing.Size(26, 23);
		    this.btnForwardTemplate.TabIndex = 18;
		    this.btnForwardTemplate.UseVisualStyleBackColor = true;
		    this.btnForwardTemplate.Click += new System.EventHandler(this.btnForwardTemplate_Click);
		    // 
		    // btnPrintOptions
		    // 
		    this.btnPrintOptions.Image = global::AutoMate.Properties.Resources.edit_16;
		    this.btnPrintOptions.Location = new System.Drawing.Point(487, 362);
		    this.btnPrintOptions.Name = "btnPrintOptions";
		    this.btnPrintOptions.Size = new System.Drawing.Size(26, 23);
		    this.btnPrintOptions.TabIndex = 32;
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
		    // superTabControlPanel4
		    // 
		    this.superTabControlPanel4.Controls.Add(this.btnWeekDays);
		    this.superTabControlPanel4.Controls.Add(this.btnNoDays);
		    this.superTabControlPanel4.Controls.Add(this.btnAllDays);
		    this.superTabControlPanel4.Controls.Add(this.cmbRunMeridian);
		    this.superTabControlPanel4.Controls.Add(this.cmbRunMinute);
		    this.superTabControlPanel4.Controls.Add(this.cmbRunHour);
		    this.superTabControlPanel4.Controls.Add(this.cmbDayOfWeek);
		    this.superTabControlPanel4.Controls.Add(this.rbRunAlways);
		    this.superTabControlPanel4.Controls.Add(this.chkTue);
		    this.superTabControlPanel4.Controls.Add(this.label14);
		    this.superTabControlPanel4.Controls.Add(this.chkWed);
		    this.superTabControlPanel4.Controls.Add(this.chkMon);
		    this.superTabControlPanel4.Controls.Add(this.label13);
		    this.superTabControlPanel4.Controls.Add(this.chkThu);
		    this.superTabControlPanel4.Controls.Add(this.rbRunManually);
		    this.superTabControlPanel4.Controls.Add(this.chkFri);
		    this.superTabControlPanel4.Controls.Add(this.rbRunScheduled);
		    this.superTabControlPanel4.Controls.Add(this.label5);
		    this.superTabControlPanel4.Controls.Add(this.rbRunOnceDaily);
		    this.superTabControlPanel4.Controls.Add(this.chkSat);
		    this.superTabControlPanel4.Controls.Add(this.chkSun);
		    this.superTabControlPanel4.Controls.Add(this.dtpFromHour);
		    this.superTabControlPanel4.Controls.Add(this.dtpToHour);
		    this.superTabControlPanel4.Controls.Add(this.label6);
		    this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.superTabControlPanel4.Location = new System.Drawing.Point(87, 0);
		    this.superTabControlPanel4.Name = "superTabControlPanel4";
		    this.superTabControlPanel4.Size = new System.Drawing.Size(568, 573);
		    this.superTabControlPanel4.TabIndex = 0;
		    this.superTabControlPanel4.TabItem = this.tabScheduling;
		    // 
		    // btnWeekDays
		    // 
		    this.btnWeekDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnWeekDays.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnWeekDays.Location = new System.Drawing.Point(154, 91);
		    this.btnWeekDays.Name = "btnWeekDays";
		    this.btnWeekDays.Size = new System.Drawing.Size(47, 23);
		    this.btnWeekDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnWeekDays.TabIndex = 42;
		    this.btnWeekDays.Text = "M-F";
		    this.btnWeekDays.Click += new System.EventHandler(this.btnWeekDays_Click);
		    // 
		    // btnNoDays
		    // 
		    this.btnNoDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnNoDays.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnNoDays.Location = new System.Drawing.Point(101, 91);
		    this.btnNoDays.Name = "btnNoDays";
		    this.btnNoDays.Size = new System.Drawing.Size(47, 23);
		    this.btnNoDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnNoDays.TabIndex = 41;
		    this.btnNoDays.Text = "None";
		    this.btnNoDays.Click += new System.EventHandler(this.btnNoDays_Click);
		    // 
		    // btnAllDays
		    // 
		    this.btnAllDays.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnAllDays.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnAllDays.Location = new System.Drawing.Point(45, 91);
		    this.btnAllDays.Name = "btnAllDays";
		    this.btnAllDays.Size = new System.Drawing.Size(47, 23);
		    this.btnAllDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnAllDays.TabIndex = 40;
		    this.btnAllDays.Text = "All";
		    this.btnAllDays.Click += new System.EventHandler(this.btnAllDays_Click);
		    // 
		    // cmbRunMeridian
		    // 
		    this.cmbRunMeridian.DisplayMember = "Text";
		    this.cmbRunMeridian.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		    this.cmbRunMeridian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cmbRunMeridian.FormattingEnabled = true;
		    this.cmbRunMeridian.ItemHeight = 14;
		    this.cmbRunMeridian.Location = new System.Drawing.Point(326, 211);
		    this.cmbRunMeridian.Name = "cmbRunMeridian";
		    this.cmbRunMeridian.Size = new System.Drawing.Size(42, 20);
		    this.cmbRunMeridian.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.cmbRunMeridian.TabIndex = 39;
		    // 
		    // cmbRunMinute
		    // 
		    this.cmbRunMinute.DisplayMember = "Text";
		    this.cmbRunMinute.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		    this.cmbRunMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cmbRunMinute.FormattingEnabled = true;
		    this.cmbRunMinute.ItemHeight = 14;
		    this.cmbRunMinute.Location = new System.Drawing.Point(267, 211);
		    this.cmbRunMinute.Name = "cmbRunMinute";
		    this.cmbRunMinute.Size = new System.Drawing.Size(42, 20);
		    this.cmbRunMinute.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.cmbRunMinute.TabIndex = 38;
		    // 
		    // cmbRunHour
		    // 
		    this.cmbRunHour.DisplayMember = "Text";
		    this.cmbRunHour.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		    this.cmbRunHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cmbRunHour.FormattingEnabled = true;
		    this.cmbRunHour.ItemHeight = 14;
		    this.cmbRunHour.Location = new System.Drawing.Point(212, 211);
		    this.cmbRunHour.Name = "cmbRunHour";
		    this.cmbRunHour.Size = new System.Drawing.Size(42, 20);
		    this.cmbRunHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.cmbRunHour.TabIndex = 37;
		    // 
		    // cmbDayOfWeek
		    // 
		    this.cmbDayOfWeek.DisplayMember = "Text";
		    this.cmbDayOfWeek.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		    this.cmbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cmbDayOfWeek.FormattingEnabled = true;
		    this.cmbDayOfWeek.ItemHeight = 14;
		    this.cmbDayOfWeek.Location = new System.Drawing.Point(46, 211);
		    this.cmbDayOfWeek.Name = "cmbDayOfWeek";
		    this.cmbDayOfWeek.Size = new System.Drawing.Size(155, 20);
		    this.cmbDayOfWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.cmbDayOfWeek.TabIndex = 36;
		    // 
		    // tabScheduling
		    // 
		    this.tabScheduling.AttachedControl = this.superTabControlPanel4;
		    this.tabScheduling.GlobalItem = false;
		    this.tabScheduling.Name = "tabScheduling";
		    this.tabScheduling.Text = "Scheduling";
		    // 
		    // superTabControlPanel10
		    // 
		    this.superTabControlPanel10.Controls.Add(this.cmbAccount);
		    this.superTabControlPanel10.Controls.Add(this.pnlCounters);
		    this.superTabControlPanel10.Controls.Add(this.label37);
		    this.superTabControlPanel10.Controls.Add(this.lstMsgTypes);
		    this.superTabControlPanel10.Controls.Add(this.label12);
		    this.superTabControlPanel10.Controls.Add(this.rbSelectedMsgTypes);
		    this.superTabControlPanel10.Controls.Add(this.rbAllMsgTypes);
		    this.superTabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.superTabControlPanel10.Location = new System.Drawing.Point(87, 0);
		    this.superTabControlPanel10.Name = "superTabControlPanel10";
		    this.superTabControlPanel10.Size = new System.Drawing.Size(568, 573);
		    this.superTabControlPanel10.TabIndex = 4;
		    this.superTabControlPanel10.TabItem = this.tabAdvanced;
		    // 
		    // cmbAccount
		    // 
		    this.cmbAccount.DisplayMember = "Text";
		    this.cmbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		    this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cmbAccount.FormattingEnabled = true;
		    this.cmbAccount.ItemHeight = 14;
		    this.cmbAccount.Location = new System.Drawing.Point(80, 25);
		    this.cmbAccount.Name = "cmbAccount";
		    this.cmbAccount.Size = new System.Drawing.Size(404, 20);
		    this.cmbAccount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.cmbAccount.TabIndex = 36;
		    // 
		    // pnlCounters
		    // 
		    this.pnlCounters.BackColor = System.Drawing.Color.Transparent;
		    this.pnlCounters.Controls.Add(this.label38);
		    this.pnlCounters.Controls.Add(this.txtCntr2Value);
		    this.pnlCounters.Controls.Add(this.label20);
		    this.pnlCounters.Controls.Add(this.label31);
		    this.pnlCounters.Controls.Add(this.cmbCntr2Operator);
		    this.pnlCounters.Controls.Add(this.cmbCntr3Operator);
		    this.pnlCounters.Controls.Add(this.label23);
		    this.pnlCounters.Controls.Add(this.label18);
		    this.pnlCounters.Controls.Add(this.txtCntr3Value);
		    this.pnlCounters.Controls.Add(this.txtCntr5Value);
		    this.pnlCounters.Controls.Add(this.txtCntr1Value);
		    this.pnlCounters.Controls.Add(this.label21);
		    this.pnlCounters.Controls.Add(this.cmbCntr5Operator);
		    this.pnlCounters.Controls.Add(this.label17);
		    this.pnlCounters.Controls.Add(this.cmbCntr4Operator);
		    this.pnlCounters.Controls.Add(this.label22);
		    this.pnlCounters.Controls.Add(this.cmbCntr1Operator);
		    this.pnlCounters.Controls.Add(this.txtCntr4Value);
		    this.pnlCounters.Location = new System.Drawing.Point(19, 342);
		    this.pnlCounters.Name = "pnlCounters";
		    this.pnlCounters.Size = new System.Drawing.Size(465, 179);
		    this.pnlCounters.TabIndex = 19;
		    // 
		    // label38
		    // 
		    this.label38.AutoSize = true;
		    this.label38.BackColor = System.Drawing.Color.Transparent;
		    this.label38.Location = new System.Drawing.Point(5, 5);
		    this.label38.Name = "label38";
		    this.label38.Size = new System.Drawing.Size(52, 13);
		    this.label38.TabIndex = 18;
		    this.label38.Text = "Counters:";
		    this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
		    // 
		    // label37
		    // 
		    this.label37.AutoSize = true;
		    this.label37.BackColor = System.Drawing.Color.Transparent;
		    this.label37.Location = new System.Drawing.Point(19, 66);
		    this.label37.Name = "label37";
		    this.label37.Size = new System.Drawing.Size(85, 13);
		    this.label37.TabIndex = 17;
		    this.label37.Text = "Message Types:";
		    this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
		    this.superTabControlPanel9.Controls.Add(this.label2);
		    this.superTabControlPanel9.Controls.Add(this.chkDupSentTime);
		    this.superTabControlPanel9.Controls.Add(this.chkDupBody);
		    this.superTabControlPanel9.Controls.Add(this.chkDupSenderName);
		    this.superTabControlPanel9.Controls.Add(this.chkDupAttachments);
		    this.superTabControlPanel9.Controls.Add(this.chkDupSubject);
		    this.superTabControlPanel9.Controls.Add(this.chkDupMsgID);
		    this.superTabControlPanel9.Controls.Add(this.chkDupReceiveTime);
		    this.superTabControlPanel9.Controls.Add(this.label19);
		    this.superTabControlPanel9.Controls.Add(this.chkDupRecipients);
		    this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.superTabControlPanel9.Location = new System.Drawing.Point(87, 0);
		    this.superTabControlPanel9.Name = "superTabControlPanel9";
		    this.superTabControlPanel9.Size = new System.Drawing.Size(568, 573);
		    this.superTabControlPanel9.TabIndex = 3;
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
		    // btnAddUpdate
		    // 
		    this.btnAddUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnAddUpdate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnAddUpdate.Location = new System.Drawing.Point(406, 6);
		    this.btnAddUpdate.Name = "btnAddUpdate";
		    this.btnAddUpdate.Size = new System.Drawing.Size(75, 23);
		    this.btnAddUpdate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnAddUpdate.TabIndex = 5;
		    this.btnAddUpdate.Text = "Add Rule";
		    this.btnAddUpdate.Click += new System.EventHandler(this.btnAddUpdate_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.btnCancel.Location = new System.Drawing.Point(488, 6);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(75, 23);
		    this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnCancel.TabIndex = 6;
		    this.btnCancel.Text = "Cancel";
		    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		    // 
		    // btnApply
		    // 
		    this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnApply.Location = new System.Drawing.Point(569, 6);
		    this.btnApply.Name = "btnApply";
		    this.btnApply.Size = new System.Drawing.Size(75, 23);
		    this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnApply.TabIndex = 7;
		    this.btnApply.Text = "Apply";
		    this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
		    // 
		    // panelEx1
		    // 
		    this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
		    this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.panelEx1.Controls.Add(this.btnNextRec);
		    this.panelEx1.Controls.Add(this.btnPrevRec);
		    this.panelEx1.Controls.Add(this.txtRuleName);
		    this.panelEx1.Controls.Add(this.label1);
		    this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
		    this.panelEx1.Location = new System.Drawing.Point(0, 0);
		    this.panelEx1.Name = "panelEx1";
		    this.panelEx1.Size = new System.Drawing.Size(655, 36);
		    this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
		    this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
		    this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
		    this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
		    this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		    this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		    this.panelEx1.Style.GradientAngle = 90;
		    this.panelEx1.TabIndex = 17;
		    // 
		    // btnNextRec
		    // 
		    this.btnNextRec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnNextRec.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnNextRec.Image = global::AutoMate.Properties.Resources.arrow_right_blue;
		    this.btnNextRec.Location = new System.Drawing.Point(617, 8);
		    this.btnNextRec.Name = "btnNextRec";
		    this.btnNextRec.Size = new System.Drawing.Size(26, 23);
		    this.btnNextRec.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnNextRec.TabIndex = 3;
		    this.btnNextRec.Tooltip = "Next Rule";
		    this.btnNextRec.Click += new System.EventHandler(this.btnNextRec_Click);
		    // 
		    // btnPrevRec
		    // 
		    this.btnPrevRec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnPrevRec.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnPrevRec.Image = global::AutoMate.Properties.Resources.arrow_left_blue;
		    this.btnPrevRec.Location = new System.Drawing.Point(585, 8);
		    this.btnPrevRec.Name = "btnPrevRec";
		    this.btnPrevRec.Size = new System.Drawing.Size(26, 23);
		    this.btnPrevRec.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnPrevRec.TabIndex = 2;
		    this.btnPrevRec.Tooltip = "Previous rule";
		    this.btnPrevRec.Click += new System.EventHandler(this.btnPrevRec_Click);
		    // 
		    // panelEx2
		    // 
		    this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
		    this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.panelEx2.Controls.Add(this.btnSaveAsFavorite);
		    this.panelEx2.Controls.Add(this.btnAddUpdate);
		    this.panelEx2.Controls.Add(this.btnApply);
		    this.panelEx2.Controls.Add(this.btnCancel);
		    this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.panelEx2.Location = new System.Drawing.Point(0, 609);
		    this.panelEx2.Name = "panelEx2";
		    this.panelEx2.Size = new System.Drawing.Size(655, 34);
		    this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
		    this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
		    this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
		    this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
		    this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		    this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		    this.panelEx2.Style.GradientAngle = 90;
		    this.panelEx2.TabIndex = 18;
		    // 
		    // btnSaveAsFavorite
		    // 
		    this.btnSaveAsFavorite.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		    this.btnSaveAsFavorite.AutoCheckOnClick = true;
		    this.btnSaveAsFavorite.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		    this.btnSaveAsFavorite.Image = global::AutoMate.Properties.Resources.favorite_16_hot;
		    this.btnSaveAsFavorite.Location = new System.Drawing.Point(10, 6);
		    this.btnSaveAsFavorite.Name = "btnSaveAsFavorite";
		    this.btnSaveAsFavorite.Size = new System.Drawing.Size(79, 23);
		    this.btnSaveAsFavorite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		    this.btnSaveAsFavorite.TabIndex = 4;
		    this.btnSaveAsFavorite.Text = "Favorite";
		    this.btnSaveAsFavorite.CheckedChanged += new System.EventHandler(this.btnSaveAsFavorite_CheckedChanged);

		    // 
		    // position
		    // 
		    this.position.Parent = null;
		    this.position.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 7.0\\RuleProperties";
		    this.AcceptButton = this.btnAddUpdate;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.CancelButton = this.btnCancel;
		    this.ClientSize = new System.Drawing.Size(655, 643);
		    this.Controls.Add(this.tabControl1);
		    this.Controls.Add(this.panelEx2);
		    this.Controls.Add(this.panelEx1);
		    this.EnableGlass = false;
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.KeyPreview = true;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "DlgRuleProperties2";
		    this.position.SetRestoreLocation(this, true);
		    this.ShowIcon = false;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "Auto-Mate Rule Properties";
		    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgRuleProperties_FormClosed);
		    this.Load += new System.EventHandler(this.DlgRuleProperties_Load);
		    this.Shown += new System.EventHandler(this.DlgRuleProperties2_Shown);
		    this.mnuContext.ResumeLayout(false);
		    this.tabControl1.EndInit();
		    this.tabControl1.ResumeLayout(false);
		    this.superTabControlPanel2.ResumeLayout(false);
		    this.superTabControlPanel2.PerformLayout();
		    this.superTabControlPanel8.ResumeLayout(false);
		    this.superTabControlPanel8.PerformLayout();
		    this.superTabControlPanel3.ResumeLayout(false);
		    this.superTabControlPanel3.PerformLayout();
		    this.pnlMoreExceptions.ResumeLayout(false);
		    this.pnlMoreExceptions.PerformLayout();
		    this.superTabControlPanel1.ResumeLayout(false);
		    this.superTabControlPanel1.PerformLayout();
		    this.pnlMoreActions.ResumeLayout(false);
		    this.pnlMoreActions.PerformLayout();
		    this.superTabControlPanel4.ResumeLayout(false);
		    this.superTabControlPanel4.PerformLayout();
		    this.superTabControlPanel10.ResumeLayout(false);
		    this.superTabControlPanel10.PerformLayout();
		    this.pnlCounters.ResumeLayout(false);
		    this.pnlCounters.PerformLayout();
		    this.superTabControlPanel9.ResumeLayout(false);
		    this.superTabControlPanel9.PerformLayout();
		    this.panelEx1.ResumeLayout(false);
		    this.panelEx1.PerformLayout();
		    this.panelEx2.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
	}
}
