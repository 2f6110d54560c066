/*
 * Lays out the rule dialog's action, exception and scheduling controls, wires their event
 * handlers, and builds the left-aligned seven-tab strip and the basics panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System.Web.Services.Protocols;
using DevComponents.Editors;
using Microsoft.Win32;
using Xceed.Zip;
using Xceed.FileSystem;

namespace BelveNex
{
    public partial class DlgRuleProperties2 : OfficeForm
    {
        /// <summary>
        /// Only assigns properties and attaches handlers, so every control field must already be
        /// constructed before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            chkSetImportance.UseVisualStyleBackColor = false;
            chkSetImportance.CheckedChanged += new EventHandler(chkSetImportance_CheckedChanged);
            // chkSetStatus
            this.chkSetStatus.AutoSize = true;
            this.chkSetStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkSetStatus.Location = new System.Drawing.Point(16, 34);
            this.chkSetStatus.Name = "chkSetStatus";
            this.chkSetStatus.Size = new System.Drawing.Size(56, 17);
            this.chkSetStatus.TabIndex = 1;
            this.chkSetStatus.Text = "Status";
            this.chkSetStatus.UseVisualStyleBackColor = false;
            this.chkSetStatus.CheckedChanged += new System.EventHandler(this.chkSetStatus_CheckedChanged);
            // btnAttachmentFolder
            this.btnAttachmentFolder.Location = new System.Drawing.Point(487, 337);
            this.btnAttachmentFolder.Name = "btnAttachmentFolder";
            this.btnAttachmentFolder.Size = new System.Drawing.Size(26, 23);
            this.btnAttachmentFolder.TabIndex = 29;
            this.btnAttachmentFolder.Text = "...";
            this.btnAttachmentFolder.UseVisualStyleBackColor = true;
            this.btnAttachmentFolder.Click += new System.EventHandler(this.btnAttachmentFolder_Click);
            // btnExportFolder
            this.btnExportFolder.Location = new System.Drawing.Point(487, 311);
            this.btnExportFolder.Name = "btnExportFolder";
            this.btnExportFolder.Size = new System.Drawing.Size(26, 23);
            this.btnExportFolder.TabIndex = 25;
            this.btnExportFolder.Text = "...";
            this.btnExportFolder.UseVisualStyleBackColor = true;
            this.btnExportFolder.Click += new System.EventHandler(this.btnExportFolder_Click);
            // btnMoveFolder
            this.btnMoveFolder.Location = new System.Drawing.Point(487, 435);
            this.btnMoveFolder.Name = "btnMoveFolder";
            this.btnMoveFolder.Size = new System.Drawing.Size(26, 23);
            this.btnMoveFolder.TabIndex = 39;
            this.btnMoveFolder.Text = "...";
            this.btnMoveFolder.UseVisualStyleBackColor = true;
            this.btnMoveFolder.Click += new System.EventHandler(this.btnMoveFolder_Click);
            // btnCopyFolder
            this.btnCopyFolder.Location = new System.Drawing.Point(487, 409);
            this.btnCopyFolder.Name = "btnCopyFolder";
            this.btnCopyFolder.Size = new System.Drawing.Size(26, 23);
            this.btnCopyFolder.TabIndex = 35;
            this.btnCopyFolder.Text = "...";
            this.btnCopyFolder.UseVisualStyleBackColor = true;
            this.btnCopyFolder.Click += new System.EventHandler(this.btnCopyFolder_Click);
            // btnCategoryAction
            this.btnCategoryAction.Location = new System.Drawing.Point(487, 116);
            this.btnCategoryAction.Name = "btnCategoryAction";
            this.btnCategoryAction.Size = new System.Drawing.Size(26, 23);
            this.btnCategoryAction.TabIndex = 11;
            this.btnCategoryAction.Text = "...";
            this.btnCategoryAction.UseVisualStyleBackColor = true;
            this.btnCategoryAction.Click += new System.EventHandler(this.btnCategoryAction_Click);
            // cmbSetCategory
            this.cmbSetCategory.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSetCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetCategory.FormattingEnabled = true;
            this.cmbSetCategory.Location = new System.Drawing.Point(124, 117);
            this.cmbSetCategory.Name = "cmbSetCategory";
            this.cmbSetCategory.Size = new System.Drawing.Size(121, 21);
            this.cmbSetCategory.TabIndex = 9;
            this.cmbSetCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSetCategory_SelectedIndexChanged);
            // txtDetachFolder
            this.txtDetachFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtDetachFolder.Location = new System.Drawing.Point(251, 338);
            this.txtDetachFolder.Name = "txtDetachFolder";
            this.txtDetachFolder.Size = new System.Drawing.Size(232, 20);
            this.txtDetachFolder.TabIndex = 28;
            // cmbDetachTo
            this.cmbDetachTo.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDetachTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetachTo.FormattingEnabled = true;
            this.cmbDetachTo.Location = new System.Drawing.Point(124, 337);
            this.cmbDetachTo.Name = "cmbDetachTo";
            this.cmbDetachTo.Size = new System.Drawing.Size(121, 21);
            this.cmbDetachTo.TabIndex = 27;
            this.cmbDetachTo.SelectedIndexChanged += new System.EventHandler(this.cmbDetachTo_SelectedIndexChanged);
            // txtExportFolder
            this.txtExportFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtExportFolder.Location = new System.Drawing.Point(251, 312);
            this.txtExportFolder.Name = "txtExportFolder";
            this.txtExportFolder.Size = new System.Drawing.Size(232, 20);
            this.txtExportFolder.TabIndex = 24;
            // cmbExportTo
            this.cmbExportTo.BackColor = System.Drawing.SystemColors.Window;
            this.cmbExportTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportTo.FormattingEnabled = true;
            this.cmbExportTo.Location = new System.Drawing.Point(124, 311);
            this.cmbExportTo.Name = "cmbExportTo";
            this.cmbExportTo.Size = new System.Drawing.Size(120, 21);
            this.cmbExportTo.TabIndex = 23;
            // cmbReplyTo
            this.cmbReplyTo.BackColor = System.Drawing.SystemColors.Window;
            this.cmbReplyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplyTo.FormattingEnabled = true;
            this.cmbReplyTo.Location = new System.Drawing.Point(124, 284);
            this.cmbReplyTo.Name = "cmbReplyTo";
            this.cmbReplyTo.Size = new System.Drawing.Size(121, 21);
            this.cmbReplyTo.TabIndex = 20;
            // txtSetSubject
            this.txtSetSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetSubject.Location = new System.Drawing.Point(124, 146);
            this.txtSetSubject.Name = "txtSetSubject";
            this.txtSetSubject.ReadOnly = true;
            this.txtSetSubject.Size = new System.Drawing.Size(359, 20);
            this.txtSetSubject.TabIndex = 13;
            // txtSetCategory
            this.txtSetCategory.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetCategory.Location = new System.Drawing.Point(251, 117);
            this.txtSetCategory.Name = "txtSetCategory";
            this.txtSetCategory.Size = new System.Drawing.Size(232, 20);
            this.txtSetCategory.TabIndex = 10;
            // cmbSetFlagStatus
            this.cmbSetFlagStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSetFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetFlagStatus.FormattingEnabled = true;
            this.cmbSetFlagStatus.Location = new System.Drawing.Point(124, 89);
            this.cmbSetFlagStatus.Name = "cmbSetFlagStatus";
            this.cmbSetFlagStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbSetFlagStatus.TabIndex = 6;
            this.cmbSetFlagStatus.SelectedIndexChanged += new System.EventHandler(this.cmbSetFlagStatus_SelectedIndexChanged);
            // cmbSetImportance
            this.cmbSetImportance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSetImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetImportance.FormattingEnabled = true;
            this.cmbSetImportance.Location = new System.Drawing.Point(124, 62);
            this.cmbSetImportance.Name = "cmbSetImportance";
            this.cmbSetImportance.Size = new System.Drawing.Size(121, 21);
            this.cmbSetImportance.TabIndex = 4;
            // cmbSetStatus
            this.cmbSetStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSetStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetStatus.FormattingEnabled = true;
            this.cmbSetStatus.Location = new System.Drawing.Point(124, 34);
            this.cmbSetStatus.Name = "cmbSetStatus";
            this.cmbSetStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbSetStatus.TabIndex = 2;
            // label7
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(7, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(291, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Perform the following actions in sequence from top to bottom";
            // lnkBlockedSenders
            this.lnkBlockedSenders.AutoSize = true;
            this.lnkBlockedSenders.BackColor = System.Drawing.Color.Transparent;
            this.lnkBlockedSenders.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBlockedSenders.LinkColor = System.Drawing.Color.Blue;
            this.lnkBlockedSenders.Location = new System.Drawing.Point(461, 30);
            this.lnkBlockedSenders.Name = "lnkBlockedSenders";
            this.lnkBlockedSenders.Size = new System.Drawing.Size(88, 13);
            this.lnkBlockedSenders.TabIndex = 2;
            this.lnkBlockedSenders.TabStop = true;
            this.lnkBlockedSenders.Text = "Blocked Senders";
            this.lnkBlockedSenders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBlockedSenders_LinkClicked);
            // lnkSafeSenders
            this.lnkSafeSenders.AutoSize = true;
            this.lnkSafeSenders.BackColor = System.Drawing.Color.Transparent;
            this.lnkSafeSenders.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSafeSenders.LinkColor = System.Drawing.Color.Blue;
            this.lnkSafeSenders.Location = new System.Drawing.Point(461, 13);
            this.lnkSafeSenders.Name = "lnkSafeSenders";
            this.lnkSafeSenders.Size = new System.Drawing.Size(71, 13);
            this.lnkSafeSenders.TabIndex = 1;
            this.lnkSafeSenders.TabStop = true;
            this.lnkSafeSenders.Text = "Safe Senders";
            this.lnkSafeSenders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSafeSenders_LinkClicked);
            // lnkBlockedSender2
            this.lnkBlockedSender2.AutoSize = true;
            this.lnkBlockedSender2.BackColor = System.Drawing.Color.Transparent;
            this.lnkBlockedSender2.LinkArea = new System.Windows.Forms.LinkArea(38, 5);
            this.lnkBlockedSender2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBlockedSender2.LinkColor = System.Drawing.Color.Blue;
            this.lnkBlockedSender2.Location = new System.Drawing.Point(45, 413);
            this.lnkBlockedSender2.Name = "lnkBlockedSender2";
            this.lnkBlockedSender2.Size = new System.Drawing.Size(348, 17);
            this.lnkBlockedSender2.TabIndex = 12;
            this.lnkBlockedSender2.TabStop = true;
            this.lnkBlockedSender2.Text = "Except if the message sender\'s domain is in my Blocked Senders list";
            this.lnkBlockedSender2.UseCompatibleTextRendering = true;
            this.lnkBlockedSender2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBlockedSender2_LinkClicked);
            // lnkSafeSender2
            this.lnkSafeSender2.AutoSize = true;
            this.lnkSafeSender2.BackColor = System.Drawing.Color.Transparent;
            this.lnkSafeSender2.LinkArea = new System.Windows.Forms.LinkArea(38, 5);
            this.lnkSafeSender2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSafeSender2.LinkColor = System.Drawing.Color.Blue;
            this.lnkSafeSender2.Location = new System.Drawing.Point(45, 367);
            this.lnkSafeSender2.Name = "lnkSafeSender2";
            this.lnkSafeSender2.Size = new System.Drawing.Size(331, 17);
            this.lnkSafeSender2.TabIndex = 8;
            this.lnkSafeSender2.TabStop = true;
            this.lnkSafeSender2.Text = "Except if the message sender\'s domain is in my Safe Senders list";
            this.lnkSafeSender2.UseCompatibleTextRendering = true;
            this.lnkSafeSender2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSafeSender2_LinkClicked);
            // lnkBlockedSender1
            this.lnkBlockedSender1.AutoSize = true;
            this.lnkBlockedSender1.BackColor = System.Drawing.Color.Transparent;
            this.lnkBlockedSender1.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkBlockedSender1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBlockedSender1.LinkColor = System.Drawing.Color.Blue;
            this.lnkBlockedSender1.Location = new System.Drawing.Point(45, 390);
            this.lnkBlockedSender1.Name = "lnkBlockedSender1";
            this.lnkBlockedSender1.Size = new System.Drawing.Size(300, 17);
            this.lnkBlockedSender1.TabIndex = 10;
            this.lnkBlockedSender1.TabStop = true;
            this.lnkBlockedSender1.Text = "Except if the message sender is in my Blocked Senders list";
            this.lnkBlockedSender1.UseCompatibleTextRendering = true;
            this.lnkBlockedSender1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBlockedSender1_LinkClicked);
            // lnkSafeSender1
            this.lnkSafeSender1.AutoSize = true;
            this.lnkSafeSender1.BackColor = System.Drawing.Color.Transparent;
            this.lnkSafeSender1.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkSafeSender1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSafeSender1.LinkColor = System.Drawing.Color.Blue;
            this.lnkSafeSender1.Location = new System.Drawing.Point(45, 344);
            this.lnkSafeSender1.Name = "lnkSafeSender1";
            this.lnkSafeSender1.Size = new System.Drawing.Size(283, 17);
            this.lnkSafeSender1.TabIndex = 6;
            this.lnkSafeSender1.TabStop = true;
            this.lnkSafeSender1.Text = "Except if the message sender is in my Safe Senders list";
            this.lnkSafeSender1.UseCompatibleTextRendering = true;
            this.lnkSafeSender1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSafeSender1_LinkClicked);
            // lnkAddressbook
            this.lnkAddressbook.AutoSize = true;
            this.lnkAddressbook.BackColor = System.Drawing.Color.Transparent;
            this.lnkAddressbook.LinkArea = new System.Windows.Forms.LinkArea(29, 5);
            this.lnkAddressbook.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkAddressbook.LinkColor = System.Drawing.Color.Blue;
            this.lnkAddressbook.Location = new System.Drawing.Point(45, 322);
            this.lnkAddressbook.Name = "lnkAddressbook";
            this.lnkAddressbook.Size = new System.Drawing.Size(263, 17);
            this.lnkAddressbook.TabIndex = 4;
            this.lnkAddressbook.TabStop = true;
            this.lnkAddressbook.Text = "Except if the message sender is in my Addressbook";
            this.lnkAddressbook.UseCompatibleTextRendering = true;
            this.lnkAddressbook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddressbook_LinkClicked);
            // chkExceptIfDomainInBlockedList
            this.chkExceptIfDomainInBlockedList.AutoSize = true;
            this.chkExceptIfDomainInBlockedList.Location = new System.Drawing.Point(22, 413);
            this.chkExceptIfDomainInBlockedList.Name = "chkExceptIfDomainInBlockedList";
            this.chkExceptIfDomainInBlockedList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfDomainInBlockedList.TabIndex = 11;
            this.chkExceptIfDomainInBlockedList.UseVisualStyleBackColor = true;
            // chkExceptIfDomainInSafeList
            this.chkExceptIfDomainInSafeList.AutoSize = true;
            this.chkExceptIfDomainInSafeList.Location = new System.Drawing.Point(22, 367);
            this.chkExceptIfDomainInSafeList.Name = "chkExceptIfDomainInSafeList";
            this.chkExceptIfDomainInSafeList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfDomainInSafeList.TabIndex = 7;
            this.chkExceptIfDomainInSafeList.UseVisualStyleBackColor = true;
            // chkExceptIfInBlockedList
            this.chkExceptIfInBlockedList.AutoSize = true;
            this.chkExceptIfInBlockedList.Location = new System.Drawing.Point(22, 390);
            this.chkExceptIfInBlockedList.Name = "chkExceptIfInBlockedList";
            this.chkExceptIfInBlockedList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfInBlockedList.TabIndex = 9;
            this.chkExceptIfInBlockedList.UseVisualStyleBackColor = true;
            // chkExceptIfInSafeList
            this.chkExceptIfInSafeList.AutoSize = true;
            this.chkExceptIfInSafeList.Location = new System.Drawing.Point(22, 344);
            this.chkExceptIfInSafeList.Name = "chkExceptIfInSafeList";
            this.chkExceptIfInSafeList.Size = new System.Drawing.Size(15, 14);
            this.chkExceptIfInSafeList.TabIndex = 5;
            this.chkExceptIfInSafeList.UseVisualStyleBackColor = true;
            // chkExceptInAB
            this.chkExceptInAB.AutoSize = true;
            this.chkExceptInAB.Location = new System.Drawing.Point(22, 321);
            this.chkExceptInAB.Name = "chkExceptInAB";
            this.chkExceptInAB.Size = new System.Drawing.Size(15, 14);
            this.chkExceptInAB.TabIndex = 3;
            this.chkExceptInAB.UseVisualStyleBackColor = true;
            // chkExceptFlagStatus
            this.chkExceptFlagStatus.AutoSize = true;
            this.chkExceptFlagStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptFlagStatus.Location = new System.Drawing.Point(9, 174);
            this.chkExceptFlagStatus.Name = "chkExceptFlagStatus";
            this.chkExceptFlagStatus.Size = new System.Drawing.Size(126, 17);
            this.chkExceptFlagStatus.TabIndex = 33;
            this.chkExceptFlagStatus.Text = "Except if Flag Status:";
            this.chkExceptFlagStatus.UseVisualStyleBackColor = false;
            this.chkExceptFlagStatus.CheckedChanged += new System.EventHandler(this.chkExceptFlagStatus_CheckedChanged);
            // chkExceptImportance
            this.chkExceptImportance.AutoSize = true;
            this.chkExceptImportance.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptImportance.Location = new System.Drawing.Point(9, 147);
            this.chkExceptImportance.Name = "chkExceptImportance";
            this.chkExceptImportance.Size = new System.Drawing.Size(126, 17);
            this.chkExceptImportance.TabIndex = 31;
            this.chkExceptImportance.Text = "Except if Importance:";
            this.chkExceptImportance.UseVisualStyleBackColor = false;
            this.chkExceptImportance.CheckedChanged += new System.EventHandler(this.chkExceptImportance_CheckedChanged);
            // chkExceptHeader
            this.chkExceptHeader.AutoSize = true;
            this.chkExceptHeader.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptHeader.Location = new System.Drawing.Point(9, 78);
            this.chkExceptHeader.Name = "chkExceptHeader";
            this.chkExceptHeader.Size = new System.Drawing.Size(108, 17);
            this.chkExceptHeader.TabIndex = 29;
            this.chkExceptHeader.Text = "Except if Header:";
            this.chkExceptHeader.UseVisualStyleBackColor = false;
            this.chkExceptHeader.CheckedChanged += new System.EventHandler(this.chkExceptHeader_CheckedChanged);
            // chkExceptCategory
            this.chkExceptCategory.AutoSize = true;
            this.chkExceptCategory.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptCategory.Location = new System.Drawing.Point(9, 120);
            this.chkExceptCategory.Name = "chkExceptCategory";
            this.chkExceptCategory.Size = new System.Drawing.Size(115, 17);
            this.chkExceptCategory.TabIndex = 26;
            this.chkExceptCategory.Text = "Except if Category:";
            this.chkExceptCategory.UseVisualStyleBackColor = false;
            this.chkExceptCategory.CheckedChanged += new System.EventHandler(this.chkExceptCategory_CheckedChanged);
            // chkExceptMessage
            this.chkExceptMessage.AutoSize = true;
            this.chkExceptMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptMessage.Location = new System.Drawing.Point(9, 51);
            this.chkExceptMessage.Name = "chkExceptMessage";
            this.chkExceptMessage.Size = new System.Drawing.Size(116, 17);
            this.chkExceptMessage.TabIndex = 24;
            this.chkExceptMessage.Text = "Except if Message:";
            this.chkExceptMessage.UseVisualStyleBackColor = false;
            this.chkExceptMessage.CheckedChanged += new System.EventHandler(this.chkExceptMessage_CheckedChanged);
            // chkExceptSubject
            this.chkExceptSubject.AutoSize = true;
            this.chkExceptSubject.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptSubject.Location = new System.Drawing.Point(9, 25);
            this.chkExceptSubject.Name = "chkExceptSubject";
            this.chkExceptSubject.Size = new System.Drawing.Size(109, 17);
            this.chkExceptSubject.TabIndex = 22;
            this.chkExceptSubject.Text = "Except if Subject:";
            this.chkExceptSubject.UseVisualStyleBackColor = false;
            this.chkExceptSubject.CheckedChanged += new System.EventHandler(this.chkExceptSubject_CheckedChanged);
            // chkExceptCc
            this.chkExceptCc.AutoSize = true;
            this.chkExceptCc.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptCc.Location = new System.Drawing.Point(22, 214);
            this.chkExceptCc.Name = "chkExceptCc";
            this.chkExceptCc.Size = new System.Drawing.Size(86, 17);
            this.chkExceptCc.TabIndex = 19;
            this.chkExceptCc.Text = "Except if Cc:";
            this.chkExceptCc.UseVisualStyleBackColor = false;
            this.chkExceptCc.CheckedChanged += new System.EventHandler(this.chkExceptCc_CheckedChanged);
            // chkExceptTo
            this.chkExceptTo.AutoSize = true;
            this.chkExceptTo.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptTo.Location = new System.Drawing.Point(22, 114);
            this.chkExceptTo.Name = "chkExceptTo";
            this.chkExceptTo.Size = new System.Drawing.Size(86, 17);
            this.chkExceptTo.TabIndex = 16;
            this.chkExceptTo.Text = "Except if To:";
            this.chkExceptTo.UseVisualStyleBackColor = false;
            this.chkExceptTo.CheckedChanged += new System.EventHandler(this.chkExceptTo_CheckedChanged);
            // chkExceptFrom
            this.chkExceptFrom.AutoSize = true;
            this.chkExceptFrom.BackColor = System.Drawing.Color.Transparent;
            this.chkExceptFrom.Location = new System.Drawing.Point(22, 13);
            this.chkExceptFrom.Name = "chkExceptFrom";
            this.chkExceptFrom.Size = new System.Drawing.Size(96, 17);
            this.chkExceptFrom.TabIndex = 13;
            this.chkExceptFrom.Text = "Except if From:";
            this.chkExceptFrom.UseVisualStyleBackColor = false;
            this.chkExceptFrom.CheckedChanged += new System.EventHandler(this.chkExceptFrom_CheckedChanged);
            // btnExceptCategory
            this.btnExceptCategory.Location = new System.Drawing.Point(495, 117);
            this.btnExceptCategory.Name = "btnExceptCategory";
            this.btnExceptCategory.Size = new System.Drawing.Size(26, 23);
            this.btnExceptCategory.TabIndex = 28;
            this.btnExceptCategory.Text = "...";
            this.btnExceptCategory.UseVisualStyleBackColor = true;
            this.btnExceptCategory.Click += new System.EventHandler(this.btnExceptCategory_Click);
            // label14
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(313, 214);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = ":";
            // label13
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(256, 213);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = ":";
            // rbRunManually
            this.rbRunManually.AutoSize = true;
            this.rbRunManually.BackColor = System.Drawing.Color.Transparent;
            this.rbRunManually.Location = new System.Drawing.Point(25, 261);
            this.rbRunManually.Name = "rbRunManually";
            this.rbRunManually.Size = new System.Drawing.Size(189, 17);
            this.rbRunManually.TabIndex = 23;
            this.rbRunManually.TabStop = true;
            this.rbRunManually.Text = "Manually Only - from Quick Run list";
            this.rbRunManually.UseVisualStyleBackColor = false;
            this.rbRunManually.CheckedChanged += new System.EventHandler(this.rbRunManually_CheckedChanged);
            // rbRunScheduled
            this.rbRunScheduled.AutoSize = true;
            this.rbRunScheduled.BackColor = System.Drawing.Color.Transparent;
            this.rbRunScheduled.Location = new System.Drawing.Point(25, 65);
            this.rbRunScheduled.Name = "rbRunScheduled";
            this.rbRunScheduled.Size = new System.Drawing.Size(230, 17);
            this.rbRunScheduled.TabIndex = 1;
            this.rbRunScheduled.TabStop = true;
            this.rbRunScheduled.Text = "Only run this rule durring the following times:";
            this.rbRunScheduled.UseVisualStyleBackColor = false;
            this.rbRunScheduled.CheckedChanged += new System.EventHandler(this.rbRunScheduled_CheckedChanged);
            // rbRunAlways
            this.rbRunAlways.AutoSize = true;
            this.rbRunAlways.BackColor = System.Drawing.Color.Transparent;
            this.rbRunAlways.Location = new System.Drawing.Point(25, 27);
            this.rbRunAlways.Name = "rbRunAlways";
            this.rbRunAlways.Size = new System.Drawing.Size(191, 17);
            this.rbRunAlways.TabIndex = 0;
            this.rbRunAlways.TabStop = true;
            this.rbRunAlways.Text = "Automatic - managed by BelveNex";
            this.rbRunAlways.UseVisualStyleBackColor = false;
            this.rbRunAlways.CheckedChanged += new System.EventHandler(this.rbRunAlways_CheckedChanged);
            // rbRunOnceDaily
            this.rbRunOnceDaily.AutoSize = true;
            this.rbRunOnceDaily.BackColor = System.Drawing.Color.Transparent;
            this.rbRunOnceDaily.Location = new System.Drawing.Point(25, 185);
            this.rbRunOnceDaily.Name = "rbRunOnceDaily";
            this.rbRunOnceDaily.Size = new System.Drawing.Size(124, 17);
            this.rbRunOnceDaily.TabIndex = 16;
            this.rbRunOnceDaily.TabStop = true;
            this.rbRunOnceDaily.Text = "On this day and time:";
            this.rbRunOnceDaily.UseVisualStyleBackColor = false;
            this.rbRunOnceDaily.CheckedChanged += new System.EventHandler(this.rbRunOnceDaily_CheckedChanged);
            // chkSun
            this.chkSun.AutoSize = true;
            this.chkSun.BackColor = System.Drawing.Color.Transparent;
            this.chkSun.Location = new System.Drawing.Point(349, 125);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(45, 17);
            this.chkSun.TabIndex = 11;
            this.chkSun.Text = "Sun";
            this.chkSun.UseVisualStyleBackColor = false;
            // dtpToHour
            this.dtpToHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToHour.Location = new System.Drawing.Point(236, 148);
            this.dtpToHour.Name = "dtpToHour";
            this.dtpToHour.ShowUpDown = true;
            this.dtpToHour.Size = new System.Drawing.Size(102, 20);
            this.dtpToHour.TabIndex = 15;
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(207, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "To:";
            // dtpFromHour
            this.dtpFromHour.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromHour.Location = new System.Drawing.Point(90, 148);
            this.dtpFromHour.Name = "dtpFromHour";
            this.dtpFromHour.ShowUpDown = true;
            this.dtpFromHour.Size = new System.Drawing.Size(102, 20);
            this.dtpFromHour.TabIndex = 13;
            // chkSat
            this.chkSat.AutoSize = true;
            this.chkSat.BackColor = System.Drawing.Color.Transparent;
            this.chkSat.Location = new System.Drawing.Point(301, 125);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(42, 17);
            this.chkSat.TabIndex = 10;
            this.chkSat.Text = "Sat";
            this.chkSat.UseVisualStyleBackColor = false;
            // label5
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(48, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "From:";
            // chkFri
            this.chkFri.AutoSize = true;
            this.chkFri.BackColor = System.Drawing.Color.Transparent;
            this.chkFri.Location = new System.Drawing.Point(258, 125);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(37, 17);
            this.chkFri.TabIndex = 9;
            this.chkFri.Text = "Fri";
            this.chkFri.UseVisualStyleBackColor = false;
            // chkThu
            this.chkThu.AutoSize = true;
            this.chkThu.BackColor = System.Drawing.Color.Transparent;
            this.chkThu.Location = new System.Drawing.Point(205, 125);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(45, 17);
            this.chkThu.TabIndex = 8;
            this.chkThu.Text = "Thu";
            this.chkThu.UseVisualStyleBackColor = false;
            // chkMon
            this.chkMon.AutoSize = true;
            this.chkMon.BackColor = System.Drawing.Color.Transparent;
            this.chkMon.Location = new System.Drawing.Point(46, 125);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(47, 17);
            this.chkMon.TabIndex = 5;
            this.chkMon.Text = "Mon";
            this.chkMon.UseVisualStyleBackColor = false;
            // chkWed
            this.chkWed.AutoSize = true;
            this.chkWed.BackColor = System.Drawing.Color.Transparent;
            this.chkWed.Location = new System.Drawing.Point(152, 125);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(49, 17);
            this.chkWed.TabIndex = 7;
            this.chkWed.Text = "Wed";
            this.chkWed.UseVisualStyleBackColor = false;
            // chkTue
            this.chkTue.AutoSize = true;
            this.chkTue.BackColor = System.Drawing.Color.Transparent;
            this.chkTue.Location = new System.Drawing.Point(99, 125);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(45, 17);
            this.chkTue.TabIndex = 6;
            this.chkTue.Text = "Tue";
            this.chkTue.UseVisualStyleBackColor = false;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rule Name:";
            // txtRuleName
            this.txtRuleName.BackColor = System.Drawing.SystemColors.Window;
            this.txtRuleName.Location = new System.Drawing.Point(86, 8);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(480, 20);
            this.txtRuleName.TabIndex = 1;
            // folderDialog
            this.folderDialog.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
            // label16
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(16, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(291, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Perform the following actions in sequence from top to bottom";
            // tabControl1
            this.tabControl1.ControlBox.CloseBox.Name = "";
            this.tabControl1.ControlBox.MenuBox.Name = "";
            this.tabControl1.ControlBox.Name = "";
            this.tabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControl1.ControlBox.MenuBox,
            this.tabControl1.ControlBox.CloseBox});
            this.tabControl1.Controls.Add(this.superTabControlPanel2);
            this.tabControl1.Controls.Add(this.superTabControlPanel10);
            this.tabControl1.Controls.Add(this.superTabControlPanel9);
            this.tabControl1.Controls.Add(this.superTabControlPanel8);
            this.tabControl1.Controls.Add(this.superTabControlPanel3);
            this.tabControl1.Controls.Add(this.superTabControlPanel1);
            this.tabControl1.Controls.Add(this.superTabControlPanel4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.FixedTabSize = new System.Drawing.Size(85, 0);
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.ReorderTabsEnabled = true;
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(655, 573);
            this.tabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControl1.TabFont = new System.Drawing.Font("Segoe UI", 9F);
            this.tabControl1.TabIndex = 12;
            this.tabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabBasics,
            this.tabConditions,
            this.tabDuplicates,
            this.tabAdvanced,
            this.tabActions,
            this.tabExceptions,
            this.tabScheduling});
            this.tabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabControl1.TabVerticalSpacing = 3;
            this.tabControl1.Text = "superTabControl2";
            // superTabControlPanel2
            this.superTabControlPanel2.AutoScroll = true;
            this.superTabControlPanel2.Controls.Add(this.txtRuleCategory);
            this.superTabControlPanel2.Controls.Add(this.btnGroup);
            this.superTabControlPanel2.Controls.Add(this.chkSentOnBehalf);
            this.superTabControlPanel2.Controls.Add(this.txtSourceFolder);
            this.superTabControlPanel2.Controls.Add(this.chkQuickRunEnable);
            this.superTabControlPanel2.Controls.Add(this.labelX3);
            this.superTabControlPanel2.Controls.Add(this.chkEnabled);
            this.superTabControlPanel2.Controls.Add(this.lblCc);
            this.superTabControlPanel2.Controls.Add(this.lblTo);
            this.superTabControlPanel2.Controls.Add(this.lblFromTo);
            this.superTabControlPanel2.Controls.Add(this.chkProcessNewer);
            this.superTabControlPanel2.Controls.Add(this.chkRecurseSubfolders);
            this.superTabControlPanel2.Controls.Add(this.chkOnlyToMe);
            this.superTabControlPanel2.Controls.Add(this.chkCcDynamic);
            this.superTabControlPanel2.Controls.Add(this.chkToDynamic);
            this.superTabControlPanel2.Controls.Add(this.chkFromDynamic);
            this.superTabControlPanel2.Controls.Add(this.nbInformation);
            this.superTabControlPanel2.Controls.Add(this.cmbMessageTime);
            this.superTabControlPanel2.Controls.Add(this.cmbRuleType);
            this.superTabControlPanel2.Controls.Add(this.dtpFromDate);
            this.superTabControlPanel2.Controls.Add(this.lblDatesAnd);
            this.superTabControlPanel2.Controls.Add(this.dtpToDate);
            this.superTabControlPanel2.Controls.Add(this.lblSrcFolder);
            this.superTabControlPanel2.Controls.Add(this.lblBetweenDates);
            this.superTabControlPanel2.Controls.Add(this.btnSourceFolder);
            this.superTabControlPanel2.Controls.Add(this.btnCcAB);
            this.superTabControlPanel2.Controls.Add(this.btnCcRemove);
            this.superTabControlPanel2.Controls.Add(this.btnCcAdd);
            this.superTabControlPanel2.Controls.Add(this.btnToAB);
            this.superTabControlPanel2.Controls.Add(this.btnToRemove);
            this.superTabControlPanel2.Controls.Add(this.btnToAdd);
            this.superTabControlPanel2.Controls.Add(this.btnFromAB);
            this.superTabControlPanel2.Controls.Add(this.btnFromRemove);
            this.superTabControlPanel2.Controls.Add(this.btnFromAdd);
            this.superTabControlPanel2.Controls.Add(this.lstCc);
            this.superTabControlPanel2.Controls.Add(this.label11);
            this.superTabControlPanel2.Controls.Add(this.txtCustomDays);
            this.superTabControlPanel2.Controls.Add(this.lstTo);
            this.superTabControlPanel2.Controls.Add(this.lstFrom);
            this.superTabControlPanel2.Controls.Add(this.lblOlderThan);
            this.superTabControlPanel2.Controls.Add(this.lblCustomDays);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(87, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(568, 573);
            this.superTabControlPanel2.TabIndex = 1;
            this.superTabControlPanel2.TabItem = this.tabBasics;
            // txtRuleCategory
            this.txtRuleCategory.BackColor = System.Drawing.Color.White;
            this.txtRuleCategory.Border.Class = "TextBoxBorder";
            this.txtRuleCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRuleCategory.Location = new System.Drawing.Point(97, 517);
            this.txtRuleCategory.Name = "txtRuleCategory";
            this.txtRuleCategory.ReadOnly = true;
            this.txtRuleCategory.Size = new System.Drawing.Size(366, 20);
            this.txtRuleCategory.TabIndex = 75;
            // btnGroup
            this.btnGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGroup.Image = global::BelveNex.Properties.Resources.group16x16_24_bit;
            this.btnGroup.Location = new System.Drawing.Point(472, 516);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(25, 23);
            this.btnGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnGroup.TabIndex = 74;
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // chkSentOnBehalf
            this.chkSentOnBehalf.AutoSize = true;
            this.chkSentOnBehalf.BackColor = System.Drawing.Color.Transparent;
            this.chkSentOnBehalf.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSentOnBehalf.Location = new System.Drawing.Point(96, 271);
            this.chkSentOnBehalf.Name = "chkSentOnBehalf";
            this.chkSentOnBehalf.Size = new System.Drawing.Size(184, 15);
            this.chkSentOnBehalf.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSentOnBehalf.TabIndex = 73;
            this.chkSentOnBehalf.Text = "Include sent on behalf addresses";
            // txtSourceFolder
            this.txtSourceFolder.BackColor = System.Drawing.Color.White;
            this.txtSourceFolder.Border.Class = "TextBoxBorder";
            this.txtSourceFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceFolder.Location = new System.Drawing.Point(99, 119);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.ReadOnly = true;
            this.txtSourceFolder.Size = new System.Drawing.Size(366, 20);
            this.txtSourceFolder.TabIndex = 11;
            this.txtSourceFolder.WatermarkText = "choose a folder to scan";
            // chkQuickRunEnable
            this.chkQuickRunEnable.AutoSize = true;
            this.chkQuickRunEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkQuickRunEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkQuickRunEnable.Location = new System.Drawing.Point(97, 545);
            this.chkQuickRunEnable.Name = "chkQuickRunEnable";
            this.chkQuickRunEnable.Size = new System.Drawing.Size(190, 15);
            this.chkQuickRunEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkQuickRunEnable.TabIndex = 37;
            this.chkQuickRunEnable.Text = "List rule in Toolbar/Ribbon Run list";
            // labelX3
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(14, 521);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(76, 15);
            this.labelX3.TabIndex = 35;
            this.labelX3.Text = "Rule Category:";
            // chkEnabled
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnabled.Location = new System.Drawing.Point(301, 545);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(82, 15);
            this.chkEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkEnabled.TabIndex = 38;
            this.chkEnabled.Text = "Enable Rule";
            // lblCc
            this.lblCc.AutoSize = true;
            this.lblCc.BackColor = System.Drawing.Color.Transparent;
            this.lblCc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCc.Location = new System.Drawing.Point(14, 431);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(62, 15);
            this.lblCc.TabIndex = 30;
            this.lblCc.Text = "Cc Address:";
            // lblTo
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTo.Location = new System.Drawing.Point(14, 310);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(62, 15);
            this.lblTo.TabIndex = 23;
            this.lblTo.Text = "To Address:";
            // lblFromTo
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.BackColor = System.Drawing.Color.Transparent;
            this.lblFromTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFromTo.Location = new System.Drawing.Point(14, 190);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(74, 15);
            this.lblFromTo.TabIndex = 16;
            this.lblFromTo.Text = "From Address:";
            // chkProcessNewer
            this.chkProcessNewer.AutoSize = true;
            this.chkProcessNewer.BackColor = System.Drawing.Color.Transparent;
            this.chkProcessNewer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkProcessNewer.Location = new System.Drawing.Point(229, 145);
            this.chkProcessNewer.Name = "chkProcessNewer";
            this.chkProcessNewer.Size = new System.Drawing.Size(177, 15);
            this.chkProcessNewer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkProcessNewer.TabIndex = 14;
            this.chkProcessNewer.Text = "Only process newest messages";
            // chkRecurseSubfolders
            this.chkRecurseSubfolders.AutoSize = true;
            this.chkRecurseSubfolders.BackColor = System.Drawing.Color.Transparent;
            this.chkRecurseSubfolders.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRecurseSubfolders.Location = new System.Drawing.Point(99, 145);
            this.chkRecurseSubfolders.Name = "chkRecurseSubfolders";
            this.chkRecurseSubfolders.Size = new System.Drawing.Size(121, 15);
            this.chkRecurseSubfolders.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkRecurseSubfolders.TabIndex = 13;
            this.chkRecurseSubfolders.Text = "Recurse sub-folders";
            // chkOnlyToMe
            this.chkOnlyToMe.AutoSize = true;
            this.chkOnlyToMe.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlyToMe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOnlyToMe.Location = new System.Drawing.Point(98, 390);
            this.chkOnlyToMe.Name = "chkOnlyToMe";
            this.chkOnlyToMe.Size = new System.Drawing.Size(226, 15);
            this.chkOnlyToMe.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOnlyToMe.TabIndex = 28;
            this.chkOnlyToMe.Text = "Where I am the only person on the To line";
            this.chkOnlyToMe.CheckedChanged += new System.EventHandler(this.chkOnlyToMe_CheckedChanged);
            // chkCcDynamic
            this.chkCcDynamic.AutoSize = true;
            this.chkCcDynamic.BackColor = System.Drawing.Color.Transparent;
            this.chkCcDynamic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCcDynamic.Location = new System.Drawing.Point(398, 412);
            this.chkCcDynamic.Name = "chkCcDynamic";
            this.chkCcDynamic.Size = new System.Drawing.Size(65, 15);
            this.chkCcDynamic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCcDynamic.TabIndex = 29;
            this.chkCcDynamic.Text = "Dynamic";
            this.chkCcDynamic.Visible = false;
            this.chkCcDynamic.CheckedChanged += new System.EventHandler(this.chkCcDynamic_CheckedChanged);
            // chkToDynamic
            this.chkToDynamic.AutoSize = true;
            this.chkToDynamic.BackColor = System.Drawing.Color.Transparent;
            this.chkToDynamic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkToDynamic.Location = new System.Drawing.Point(398, 291);
            this.chkToDynamic.Name = "chkToDynamic";
            this.chkToDynamic.Size = new System.Drawing.Size(65, 15);
            this.chkToDynamic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkToDynamic.TabIndex = 22;
            this.chkToDynamic.Text = "Dynamic";
            this.chkToDynamic.Visible = false;
            this.chkToDynamic.CheckedChanged += new System.EventHandler(this.chkToDynamic_CheckedChanged);
            // chkFromDynamic
            this.chkFromDynamic.AutoSize = true;
            this.chkFromDynamic.BackColor = System.Drawing.Color.Transparent;
            this.chkFromDynamic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFromDynamic.Location = new System.Drawing.Point(400, 171);
            this.chkFromDynamic.Name = "chkFromDynamic";
            this.chkFromDynamic.Size = new System.Drawing.Size(65, 15);
            this.chkFromDynamic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkFromDynamic.TabIndex = 15;
            this.chkFromDynamic.Text = "Dynamic";
            this.chkFromDynamic.Visible = false;
            this.chkFromDynamic.CheckedChanged += new System.EventHandler(this.chkFromDynamic_CheckedChanged);
            // nbInformation
            this.nbInformation.BackColor = System.Drawing.SystemColors.Info;
            this.nbInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbInformation.ImageIndex = 1;
            this.nbInformation.Location = new System.Drawing.Point(0, 0);
            this.nbInformation.Name = "nbInformation";
            this.nbInformation.PlaySoundWhenShown = false;
            this.nbInformation.Size = new System.Drawing.Size(568, 25);
            this.nbInformation.SmallImageList = this.imlAddresses;
            this.nbInformation.TabIndex = 72;
            this.nbInformation.Visible = false;
            // cmbMessageTime
            this.cmbMessageTime.DisplayMember = "Text";
            this.cmbMessageTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMessageTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageTime.FormattingEnabled = true;
            this.cmbMessageTime.ItemHeight = 14;
            this.cmbMessageTime.Location = new System.Drawing.Point(98, 58);
            this.cmbMessageTime.Name = "cmbMessageTime";
            this.cmbMessageTime.Size = new System.Drawing.Size(161, 20);
            this.cmbMessageTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbMessageTime.TabIndex = 7;
            this.cmbMessageTime.SelectedIndexChanged += new System.EventHandler(this.cmbMessageTime_SelectedIndexChanged);
            // cmbRuleType
            this.cmbRuleType.DisplayMember = "Text";
            this.cmbRuleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuleType.FormattingEnabled = true;
            this.cmbRuleType.ItemHeight = 14;
            this.cmbRuleType.Location = new System.Drawing.Point(98, 29);
            this.cmbRuleType.Name = "cmbRuleType";
            this.cmbRuleType.Size = new System.Drawing.Size(365, 20);
            this.cmbRuleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbRuleType.TabIndex = 1;
            this.cmbRuleType.SelectedIndexChanged += new System.EventHandler(this.cmbRuleType_SelectedIndexChanged);
            // btnCcAB
            this.btnCcAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCcAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCcAB.Image = global::BelveNex.Properties.Resources.contacts_16;
            this.btnCcAB.Location = new System.Drawing.Point(472, 484);
            this.btnCcAB.Name = "btnCcAB";
            this.btnCcAB.Size = new System.Drawing.Size(25, 23);
            this.btnCcAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCcAB.TabIndex = 34;
            this.btnCcAB.Click += new System.EventHandler(this.btnCcAB_Click);
            // btnCcRemove
            this.btnCcRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCcRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCcRemove.Image = global::BelveNex.Properties.Resources.removeuser_16;
            this.btnCcRemove.Location = new System.Drawing.Point(472, 457);
            this.btnCcRemove.Name = "btnCcRemove";
            this.btnCcRemove.Size = new System.Drawing.Size(25, 23);
            this.btnCcRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCcRemove.TabIndex = 33;
            this.btnCcRemove.Click += new System.EventHandler(this.btnCcRemove_Click);
            // btnCcAdd
            this.btnCcAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCcAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCcAdd.Image = global::BelveNex.Properties.Resources.adduser_16;
            this.btnCcAdd.Location = new System.Drawing.Point(472, 431);
            this.btnCcAdd.Name = "btnCcAdd";
            this.btnCcAdd.Size = new System.Drawing.Size(25, 23);
            this.btnCcAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCcAdd.TabIndex = 32;
            this.btnCcAdd.Click += new System.EventHandler(this.btnCcAdd_Click);
            // btnToAB
            this.btnToAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToAB.CommandParameter = "";
            this.btnToAB.Image = global::BelveNex.Properties.Resources.contacts_16;
            this.btnToAB.Location = new System.Drawing.Point(472, 363);
            this.btnToAB.Name = "btnToAB";
            this.btnToAB.Size = new System.Drawing.Size(25, 23);
            this.btnToAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnToAB.TabIndex = 27;
            this.btnToAB.Click += new System.EventHandler(this.btnToAB_Click);
            // btnToRemove
            this.btnToRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToRemove.CommandParameter = "";
            this.btnToRemove.Image = global::BelveNex.Properties.Resources.removeuser_16;
            this.btnToRemove.Location = new System.Drawing.Point(472, 336);
            this.btnToRemove.Name = "btnToRemove";
            this.btnToRemove.Size = new System.Drawing.Size(25, 23);
            this.btnToRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnToRemove.TabIndex = 26;
            this.btnToRemove.Click += new System.EventHandler(this.btnToRemove_Click);
            // btnToAdd
            this.btnToAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToAdd.CommandParameter = "";
            this.btnToAdd.Image = global::BelveNex.Properties.Resources.adduser_16;
            this.btnToAdd.Location = new System.Drawing.Point(472, 310);
            this.btnToAdd.Name = "btnToAdd";
            this.btnToAdd.Size = new System.Drawing.Size(25, 23);
            this.btnToAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnToAdd.TabIndex = 25;
            this.btnToAdd.Click += new System.EventHandler(this.btnToAdd_Click);
            // btnFromAB
            this.btnFromAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAB.Image = global::BelveNex.Properties.Resources.contacts_16;
            this.btnFromAB.Location = new System.Drawing.Point(472, 244);
            this.btnFromAB.Name = "btnFromAB";
            this.btnFromAB.Size = new System.Drawing.Size(25, 23);
            this.btnFromAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFromAB.TabIndex = 21;
            this.btnFromAB.Tooltip = "Lookup addresses from addressbook";
            this.btnFromAB.Click += new System.EventHandler(this.btnFromAB_Click);
            // btnFromRemove
            this.btnFromRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromRemove.Image = global::BelveNex.Properties.Resources.removeuser_16;
            this.btnFromRemove.Location = new System.Drawing.Point(472, 217);
            this.btnFromRemove.Name = "btnFromRemove";
            this.btnFromRemove.Size = new System.Drawing.Size(25, 23);
            this.btnFromRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFromRemove.TabIndex = 20;
            this.btnFromRemove.Tooltip = "Remove addresses";
            this.btnFromRemove.Click += new System.EventHandler(this.btnFromRemove_Click);
            // btnFromAdd
            this.btnFromAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFromAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFromAdd.Image = global::BelveNex.Properties.Resources.adduser_16;
            this.btnFromAdd.Location = new System.Drawing.Point(472, 191);
            this.btnFromAdd.Name = "btnFromAdd";
            this.btnFromAdd.Size = new System.Drawing.Size(25, 23);
        }
    }
}
