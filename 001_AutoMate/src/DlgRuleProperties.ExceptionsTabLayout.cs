/*
 * Sets the position, size, style and tab order of the scheduling, exceptions and actions tab
 * controls, and attaches their click and change handlers.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Media;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Web.Services;
using Xceed.FileSystem;

namespace AutoMate
{
	/// <summary>
	/// Used to manage all the Rule Properties
	/// including Actions, Scheduling, and Exceptions
	/// </summary>
	public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
	{

		/// <summary>
		/// Every control it touches must already be constructed, because each property assignment
		/// dereferences a field.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.cmbRunEvery.ItemHeight = 13;
			this.cmbRunEvery.Location = new System.Drawing.Point(43, 96);
			this.cmbRunEvery.Name = "cmbRunEvery";
			this.cmbRunEvery.Size = new System.Drawing.Size(156, 21);
			this.cmbRunEvery.TabIndex = 2;
			this.rbRunEvery.AutoSize = true;
			this.rbRunEvery.BackColor = System.Drawing.Color.Transparent;
			this.rbRunEvery.Location = new System.Drawing.Point(21, 73);
			this.rbRunEvery.Name = "rbRunEvery";
			this.rbRunEvery.Size = new System.Drawing.Size(80, 17);
			this.rbRunEvery.TabIndex = 1;
			this.rbRunEvery.TabStop = true;
			this.rbRunEvery.Text = "Once every";
			this.rbRunEvery.UseVisualStyleBackColor = false;
			this.rbRunEvery.CheckedChanged += new System.EventHandler(this.rbRunEvery_CheckedChanged);
			this.cmbRunMeridian.DisplayMember = "Text";
			this.cmbRunMeridian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRunMeridian.FormattingEnabled = true;
			this.cmbRunMeridian.ItemHeight = 13;
			this.cmbRunMeridian.Location = new System.Drawing.Point(374, 170);
			this.cmbRunMeridian.Name = "cmbRunMeridian";
			this.cmbRunMeridian.Size = new System.Drawing.Size(42, 21);
			this.cmbRunMeridian.TabIndex = 7;
			this.cmbRunMinute.DisplayMember = "Text";
			this.cmbRunMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRunMinute.FormattingEnabled = true;
			this.cmbRunMinute.ItemHeight = 13;
			this.cmbRunMinute.Location = new System.Drawing.Point(315, 170);
			this.cmbRunMinute.Name = "cmbRunMinute";
			this.cmbRunMinute.Size = new System.Drawing.Size(42, 21);
			this.cmbRunMinute.TabIndex = 6;
			this.cmbRunHour.DisplayMember = "Text";
			this.cmbRunHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRunHour.FormattingEnabled = true;
			this.cmbRunHour.ItemHeight = 13;
			this.cmbRunHour.Location = new System.Drawing.Point(260, 170);
			this.cmbRunHour.Name = "cmbRunHour";
			this.cmbRunHour.Size = new System.Drawing.Size(42, 21);
			this.cmbRunHour.TabIndex = 5;
			this.cmbDayOfWeek.DisplayMember = "Text";
			this.cmbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayOfWeek.FormattingEnabled = true;
			this.cmbDayOfWeek.ItemHeight = 13;
			this.cmbDayOfWeek.Location = new System.Drawing.Point(150, 170);
			this.cmbDayOfWeek.Name = "cmbDayOfWeek";
			this.cmbDayOfWeek.Size = new System.Drawing.Size(100, 21);
			this.cmbDayOfWeek.TabIndex = 4;
			this.tabScheduling.AttachedControl = this.superTabControlPanel4;
			this.tabScheduling.GlobalItem = false;
			this.tabScheduling.Name = "tabScheduling";
			this.tabScheduling.Text = "Scheduling";
			this.superTabControlPanel3.AutoScroll = true;
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcDomain);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToDomain);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromDomain);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcSort);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToSort);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromSort);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcList);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToList);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromList);
			this.superTabControlPanel3.Controls.Add(this.label4);
			this.superTabControlPanel3.Controls.Add(this.chkExceptIfStatus);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptStatus);
			this.superTabControlPanel3.Controls.Add(this.lblExceptionsSpacer);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptFlagStatus);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptImportance);
			this.superTabControlPanel3.Controls.Add(this.txtExceptCategory);
			this.superTabControlPanel3.Controls.Add(this.txtExceptHeader);
			this.superTabControlPanel3.Controls.Add(this.txtExceptMessage);
			this.superTabControlPanel3.Controls.Add(this.txtExceptSubject);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcAB);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcRemove);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCcAdd);
			this.superTabControlPanel3.Controls.Add(this.lstExceptCc);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptHeaderClause);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptMessageClause);
			this.superTabControlPanel3.Controls.Add(this.cmbExceptSubjectClause);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToAB);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToRemove);
			this.superTabControlPanel3.Controls.Add(this.btnExceptToAdd);
			this.superTabControlPanel3.Controls.Add(this.lstExceptTo);
			this.superTabControlPanel3.Controls.Add(this.chkExceptSubject);
			this.superTabControlPanel3.Controls.Add(this.chkExceptMessage);
			this.superTabControlPanel3.Controls.Add(this.chkExceptCategory);
			this.superTabControlPanel3.Controls.Add(this.chkExceptHeader);
			this.superTabControlPanel3.Controls.Add(this.chkExceptImportance);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromAB);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromRemove);
			this.superTabControlPanel3.Controls.Add(this.btnExceptFromAdd);
			this.superTabControlPanel3.Controls.Add(this.lstExceptFrom);
			this.superTabControlPanel3.Controls.Add(this.chkExceptFlagStatus);
			this.superTabControlPanel3.Controls.Add(this.btnExceptCategory);
			this.superTabControlPanel3.Controls.Add(this.lnkBlockedSender2);
			this.superTabControlPanel3.Controls.Add(this.lnkSafeSender2);
			this.superTabControlPanel3.Controls.Add(this.lnkBlockedSender1);
			this.superTabControlPanel3.Controls.Add(this.lnkSafeSender1);
			this.superTabControlPanel3.Controls.Add(this.lnkAddressbook);
			this.superTabControlPanel3.Controls.Add(this.chkExceptIfDomainInBlockedList);
			this.superTabControlPanel3.Controls.Add(this.chkExceptIfDomainInSafeList);
			this.superTabControlPanel3.Controls.Add(this.chkExceptIfInBlockedList);
			this.superTabControlPanel3.Controls.Add(this.chkExceptIfInSafeList);
			this.superTabControlPanel3.Controls.Add(this.chkExceptInAB);
			this.superTabControlPanel3.Controls.Add(this.chkExceptFrom);
			this.superTabControlPanel3.Controls.Add(this.chkExceptTo);
			this.superTabControlPanel3.Controls.Add(this.chkExceptCc);
			this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel3.Location = new System.Drawing.Point(152, 0);
			this.superTabControlPanel3.Name = "superTabControlPanel3";
			this.superTabControlPanel3.Size = new System.Drawing.Size(603, 697);
			this.superTabControlPanel3.TabIndex = 0;
			this.superTabControlPanel3.TabItem = this.tabExceptions;
			// 
			// btnExceptCcDomain
			// 
			this.btnExceptCcDomain.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcDomain.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcDomain.Image = global::AutoMate.Properties.Resources.group_add_icon;
			this.btnExceptCcDomain.Location = new System.Drawing.Point(407, 242);
			this.btnExceptCcDomain.Name = "btnExceptCcDomain";
			this.btnExceptCcDomain.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcDomain.TabIndex = 88;
			this.btnExceptCcDomain.Tooltip = "Add a domain";
			this.btnExceptCcDomain.Click += new System.EventHandler(this.btnExceptCcDomain_Click);
			// 
			// btnExceptToDomain
			// 
			this.btnExceptToDomain.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToDomain.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToDomain.Image = global::AutoMate.Properties.Resources.group_add_icon;
			this.btnExceptToDomain.Location = new System.Drawing.Point(407, 137);
			this.btnExceptToDomain.Name = "btnExceptToDomain";
			this.btnExceptToDomain.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToDomain.TabIndex = 87;
			this.btnExceptToDomain.Tooltip = "Add a domain";
			this.btnExceptToDomain.Click += new System.EventHandler(this.btnExceptToDomain_Click);
			// 
			// btnExceptFromDomain
			// 
			this.btnExceptFromDomain.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromDomain.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromDomain.Image = global::AutoMate.Properties.Resources.group_add_icon;
			this.btnExceptFromDomain.Location = new System.Drawing.Point(409, 31);
			this.btnExceptFromDomain.Name = "btnExceptFromDomain";
			this.btnExceptFromDomain.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromDomain.TabIndex = 86;
			this.btnExceptFromDomain.Tooltip = "Add a domain";
			this.btnExceptFromDomain.Click += new System.EventHandler(this.btnExceptFromDomain_Click);
			// 
			// btnExceptCcSort
			// 
			this.btnExceptCcSort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcSort.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcSort.Image = global::AutoMate.Properties.Resources.sort_descending;
			this.btnExceptCcSort.Location = new System.Drawing.Point(499, 242);
			this.btnExceptCcSort.Name = "btnExceptCcSort";
			this.btnExceptCcSort.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcSort.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcSort.TabIndex = 85;
			this.btnExceptCcSort.Tooltip = "Sort Addresses";
			this.btnExceptCcSort.Click += new System.EventHandler(this.btnExceptCcSort_Click);
			// 
			// btnExceptToSort
			// 
			this.btnExceptToSort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToSort.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToSort.Image = global::AutoMate.Properties.Resources.sort_descending;
			this.btnExceptToSort.Location = new System.Drawing.Point(499, 137);
			this.btnExceptToSort.Name = "btnExceptToSort";
			this.btnExceptToSort.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToSort.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToSort.TabIndex = 84;
			this.btnExceptToSort.Tooltip = "Sort Addresses";
			this.btnExceptToSort.Click += new System.EventHandler(this.btnExceptToSort_Click);
			// 
			// btnExceptFromSort
			// 
			this.btnExceptFromSort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromSort.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromSort.Image = global::AutoMate.Properties.Resources.sort_descending;
			this.btnExceptFromSort.Location = new System.Drawing.Point(499, 31);
			this.btnExceptFromSort.Name = "btnExceptFromSort";
			this.btnExceptFromSort.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromSort.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromSort.TabIndex = 83;
			this.btnExceptFromSort.Tooltip = "Sort Addresses";
			this.btnExceptFromSort.Click += new System.EventHandler(this.btnExceptFromSort_Click);
			// 
			// btnExceptCcList
			// 
			this.btnExceptCcList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcList.Image = global::AutoMate.Properties.Resources.view_list_icon;
			this.btnExceptCcList.Location = new System.Drawing.Point(468, 242);
			this.btnExceptCcList.Name = "btnExceptCcList";
			this.btnExceptCcList.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcList.TabIndex = 82;
			this.btnExceptCcList.Tooltip = "Add a list of addresses";
			this.btnExceptCcList.Click += new System.EventHandler(this.btnExceptCcList_Click);
			// 
			// btnExceptToList
			// 
			this.btnExceptToList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToList.Image = global::AutoMate.Properties.Resources.view_list_icon;
			this.btnExceptToList.Location = new System.Drawing.Point(468, 137);
			this.btnExceptToList.Name = "btnExceptToList";
			this.btnExceptToList.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToList.TabIndex = 81;
			this.btnExceptToList.Tooltip = "Add a list of addresses";
			this.btnExceptToList.Click += new System.EventHandler(this.btnExceptToList_Click);
			// 
			// btnExceptFromList
			// 
			this.btnExceptFromList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromList.Image = global::AutoMate.Properties.Resources.view_list_icon;
			this.btnExceptFromList.Location = new System.Drawing.Point(470, 31);
			this.btnExceptFromList.Name = "btnExceptFromList";
			this.btnExceptFromList.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromList.TabIndex = 80;
			this.btnExceptFromList.Tooltip = "Add a list of addresses";
			this.btnExceptFromList.Click += new System.EventHandler(this.btnExceptFromList_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(9, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(202, 13);
			this.label4.TabIndex = 78;
			this.label4.Text = "Apply the following exceptions to the rule:";
			// 
			// chkExceptIfStatus
			// 
			this.chkExceptIfStatus.AutoSize = true;
			this.chkExceptIfStatus.BackColor = System.Drawing.Color.Transparent;
			this.chkExceptIfStatus.Location = new System.Drawing.Point(16, 643);
			this.chkExceptIfStatus.Name = "chkExceptIfStatus";
			this.chkExceptIfStatus.Size = new System.Drawing.Size(103, 17);
			this.chkExceptIfStatus.TabIndex = 77;
			this.chkExceptIfStatus.Text = "Except if Status:";
			this.chkExceptIfStatus.UseVisualStyleBackColor = false;
			this.chkExceptIfStatus.CheckedChanged += new System.EventHandler(this.chkExceptIfStatus_CheckedChanged);
			// 
			// cmbExceptStatus
			// 
			this.cmbExceptStatus.DisplayMember = "Text";
			this.cmbExceptStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptStatus.FormattingEnabled = true;
			this.cmbExceptStatus.ItemHeight = 13;
			this.cmbExceptStatus.Location = new System.Drawing.Point(145, 643);
			this.cmbExceptStatus.Name = "cmbExceptStatus";
			this.cmbExceptStatus.Size = new System.Drawing.Size(95, 21);
			this.cmbExceptStatus.TabIndex = 76;
			// 
			// lblExceptionsSpacer
			// 
			this.lblExceptionsSpacer.BackColor = System.Drawing.Color.Transparent;
			this.lblExceptionsSpacer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblExceptionsSpacer.Location = new System.Drawing.Point(16, 669);
			this.lblExceptionsSpacer.Name = "lblExceptionsSpacer";
			this.lblExceptionsSpacer.Size = new System.Drawing.Size(512, 23);
			this.lblExceptionsSpacer.TabIndex = 74;
			// 
			// cmbExceptFlagStatus
			// 
			this.cmbExceptFlagStatus.DisplayMember = "Text";
			this.cmbExceptFlagStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptFlagStatus.FormattingEnabled = true;
			this.cmbExceptFlagStatus.ItemHeight = 13;
			this.cmbExceptFlagStatus.Location = new System.Drawing.Point(145, 617);
			this.cmbExceptFlagStatus.Name = "cmbExceptFlagStatus";
			this.cmbExceptFlagStatus.Size = new System.Drawing.Size(96, 21);
			this.cmbExceptFlagStatus.TabIndex = 44;
			// 
			// cmbExceptImportance
			// 
			this.cmbExceptImportance.DisplayMember = "Text";
			this.cmbExceptImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptImportance.FormattingEnabled = true;
			this.cmbExceptImportance.ItemHeight = 13;
			this.cmbExceptImportance.Location = new System.Drawing.Point(145, 591);
			this.cmbExceptImportance.Name = "cmbExceptImportance";
			this.cmbExceptImportance.Size = new System.Drawing.Size(96, 21);
			this.cmbExceptImportance.TabIndex = 43;
			// 
			// txtExceptCategory
			// 
			this.txtExceptCategory.Border.Class = "TextBoxBorder";
			this.txtExceptCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtExceptCategory.Location = new System.Drawing.Point(145, 563);
			this.txtExceptCategory.Name = "txtExceptCategory";
			this.txtExceptCategory.Size = new System.Drawing.Size(351, 20);
			this.txtExceptCategory.TabIndex = 42;
			this.txtExceptCategory.WatermarkText = "Enter words or phrases separated by semicolons";
			// 
			// txtExceptHeader
			// 
			this.txtExceptHeader.Border.Class = "TextBoxBorder";
			this.txtExceptHeader.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtExceptHeader.Location = new System.Drawing.Point(246, 529);
			this.txtExceptHeader.Name = "txtExceptHeader";
			this.txtExceptHeader.Size = new System.Drawing.Size(309, 20);
			this.txtExceptHeader.TabIndex = 41;
			this.txtExceptHeader.WatermarkText = "Enter words or phrases separated by spaces";
			// 
			// txtExceptMessage
			// 
			this.txtExceptMessage.Border.Class = "TextBoxBorder";
			this.txtExceptMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtExceptMessage.Location = new System.Drawing.Point(246, 502);
			this.txtExceptMessage.Name = "txtExceptMessage";
			this.txtExceptMessage.Size = new System.Drawing.Size(309, 20);
			this.txtExceptMessage.TabIndex = 40;
			this.txtExceptMessage.WatermarkText = "Enter words or phrases separated by spaces";
			// 
			// txtExceptSubject
			// 
			this.txtExceptSubject.Border.Class = "TextBoxBorder";
			this.txtExceptSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtExceptSubject.Location = new System.Drawing.Point(246, 474);
			this.txtExceptSubject.Name = "txtExceptSubject";
			this.txtExceptSubject.Size = new System.Drawing.Size(309, 20);
			this.txtExceptSubject.TabIndex = 39;
			this.txtExceptSubject.WatermarkText = "Enter words or phrases separated by spaces";
			// 
			// btnExceptCcAB
			// 
			this.btnExceptCcAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcAB.Image = global::AutoMate.Properties.Resources.contacts_16;
			this.btnExceptCcAB.Location = new System.Drawing.Point(437, 242);
			this.btnExceptCcAB.Name = "btnExceptCcAB";
			this.btnExceptCcAB.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcAB.TabIndex = 73;
			this.btnExceptCcAB.Tooltip = "Lookup addresses from addressbook";
			this.btnExceptCcAB.Click += new System.EventHandler(this.btnExceptCcAB_Click);
			// 
			// btnExceptCcRemove
			// 
			this.btnExceptCcRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcRemove.Image = global::AutoMate.Properties.Resources.delete;
			this.btnExceptCcRemove.Location = new System.Drawing.Point(529, 242);
			this.btnExceptCcRemove.Name = "btnExceptCcRemove";
			this.btnExceptCcRemove.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcRemove.TabIndex = 72;
			this.btnExceptCcRemove.Tooltip = "Remove addresses";
			this.btnExceptCcRemove.Click += new System.EventHandler(this.btnExceptCcRemove_Click);
			// 
			// btnExceptCcAdd
			// 
			this.btnExceptCcAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptCcAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptCcAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
			this.btnExceptCcAdd.Location = new System.Drawing.Point(376, 242);
			this.btnExceptCcAdd.Name = "btnExceptCcAdd";
			this.btnExceptCcAdd.Size = new System.Drawing.Size(25, 23);
			this.btnExceptCcAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptCcAdd.TabIndex = 71;
			this.btnExceptCcAdd.Tooltip = "Add an address";
			this.btnExceptCcAdd.Click += new System.EventHandler(this.btnExceptCcAdd_Click);
			// 
			// lstExceptCc
			// 
			this.lstExceptCc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
			this.lstExceptCc.ContextMenuStrip = this.mnuContext;
			this.lstExceptCc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstExceptCc.HideSelection = false;
			this.lstExceptCc.LabelEdit = true;
			this.lstExceptCc.Location = new System.Drawing.Point(111, 274);
			this.lstExceptCc.Name = "lstExceptCc";
			this.lstExceptCc.Size = new System.Drawing.Size(445, 70);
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
			// cmbExceptHeaderClause
			// 
			this.cmbExceptHeaderClause.DisplayMember = "Text";
			this.cmbExceptHeaderClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptHeaderClause.FormattingEnabled = true;
			this.cmbExceptHeaderClause.ItemHeight = 13;
			this.cmbExceptHeaderClause.Location = new System.Drawing.Point(145, 529);
			this.cmbExceptHeaderClause.Name = "cmbExceptHeaderClause";
			this.cmbExceptHeaderClause.Size = new System.Drawing.Size(96, 21);
			this.cmbExceptHeaderClause.TabIndex = 37;
			// 
			// cmbExceptMessageClause
			// 
			this.cmbExceptMessageClause.DisplayMember = "Text";
			this.cmbExceptMessageClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptMessageClause.FormattingEnabled = true;
			this.cmbExceptMessageClause.ItemHeight = 13;
			this.cmbExceptMessageClause.Location = new System.Drawing.Point(145, 502);
			this.cmbExceptMessageClause.Name = "cmbExceptMessageClause";
			this.cmbExceptMessageClause.Size = new System.Drawing.Size(96, 21);
			this.cmbExceptMessageClause.TabIndex = 36;
			this.cmbExceptMessageClause.SelectedIndexChanged += new System.EventHandler(this.cmbExceptMessageClause_SelectedIndexChanged);
			// 
			// cmbExceptSubjectClause
			// 
			this.cmbExceptSubjectClause.DisplayMember = "Text";
			this.cmbExceptSubjectClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExceptSubjectClause.FormattingEnabled = true;
			this.cmbExceptSubjectClause.ItemHeight = 13;
			this.cmbExceptSubjectClause.Location = new System.Drawing.Point(145, 474);
			this.cmbExceptSubjectClause.Name = "cmbExceptSubjectClause";
			this.cmbExceptSubjectClause.Size = new System.Drawing.Size(96, 21);
			this.cmbExceptSubjectClause.TabIndex = 35;
			this.cmbExceptSubjectClause.SelectedIndexChanged += new System.EventHandler(this.cmbExceptSubjectClause_SelectedIndexChanged);
			// 
			// btnExceptToAB
			// 
			this.btnExceptToAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToAB.Image = global::AutoMate.Properties.Resources.contacts_16;
			this.btnExceptToAB.Location = new System.Drawing.Point(437, 137);
			this.btnExceptToAB.Name = "btnExceptToAB";
			this.btnExceptToAB.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToAB.TabIndex = 69;
			this.btnExceptToAB.Tooltip = "Lookup addresses from addressbook";
			this.btnExceptToAB.Click += new System.EventHandler(this.btnExceptToAB_Click);
			// 
			// btnExceptToRemove
			// 
			this.btnExceptToRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToRemove.Image = global::AutoMate.Properties.Resources.delete;
			this.btnExceptToRemove.Location = new System.Drawing.Point(529, 137);
			this.btnExceptToRemove.Name = "btnExceptToRemove";
			this.btnExceptToRemove.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToRemove.TabIndex = 68;
			this.btnExceptToRemove.Tooltip = "Remove addresses";
			this.btnExceptToRemove.Click += new System.EventHandler(this.btnExceptToRemove_Click);
			// 
			// btnExceptToAdd
			// 
			this.btnExceptToAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptToAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptToAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
			this.btnExceptToAdd.Location = new System.Drawing.Point(376, 137);
			this.btnExceptToAdd.Name = "btnExceptToAdd";
			this.btnExceptToAdd.Size = new System.Drawing.Size(25, 23);
			this.btnExceptToAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptToAdd.TabIndex = 67;
			this.btnExceptToAdd.Tooltip = "Add an address";
			this.btnExceptToAdd.Click += new System.EventHandler(this.btnExceptToAdd_Click);
			// 
			// lstExceptTo
			// 
			this.lstExceptTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
			this.lstExceptTo.ContextMenuStrip = this.mnuContext;
			this.lstExceptTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstExceptTo.HideSelection = false;
			this.lstExceptTo.LabelEdit = true;
			this.lstExceptTo.Location = new System.Drawing.Point(111, 166);
			this.lstExceptTo.Name = "lstExceptTo";
			this.lstExceptTo.Size = new System.Drawing.Size(445, 70);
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
			this.btnExceptFromAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromAB.Image = global::AutoMate.Properties.Resources.contacts_16;
			this.btnExceptFromAB.Location = new System.Drawing.Point(439, 31);
			this.btnExceptFromAB.Name = "btnExceptFromAB";
			this.btnExceptFromAB.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromAB.TabIndex = 65;
			this.btnExceptFromAB.Tooltip = "Lookup addresses from addressbook";
			this.btnExceptFromAB.Click += new System.EventHandler(this.btnExceptFromAB_Click);
			// 
			// btnExceptFromRemove
			// 
			this.btnExceptFromRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromRemove.Image = global::AutoMate.Properties.Resources.delete;
			this.btnExceptFromRemove.Location = new System.Drawing.Point(529, 31);
			this.btnExceptFromRemove.Name = "btnExceptFromRemove";
			this.btnExceptFromRemove.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromRemove.TabIndex = 64;
			this.btnExceptFromRemove.Tooltip = "Remove addresses";
			this.btnExceptFromRemove.Click += new System.EventHandler(this.btnExceptFromRemove_Click);
			// 
			// btnExceptFromAdd
			// 
			this.btnExceptFromAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExceptFromAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExceptFromAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
			this.btnExceptFromAdd.Location = new System.Drawing.Point(378, 31);
			this.btnExceptFromAdd.Name = "btnExceptFromAdd";
			this.btnExceptFromAdd.Size = new System.Drawing.Size(25, 23);
			this.btnExceptFromAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnExceptFromAdd.TabIndex = 63;
			this.btnExceptFromAdd.Tooltip = "Add an address";
			this.btnExceptFromAdd.Click += new System.EventHandler(this.btnExceptFromAdd_Click);
			// 
			// lstExceptFrom
			// 
			this.lstExceptFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
			this.lstExceptFrom.ContextMenuStrip = this.mnuContext;
			this.lstExceptFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstExceptFrom.HideSelection = false;
			this.lstExceptFrom.LabelEdit = true;
			this.lstExceptFrom.Location = new System.Drawing.Point(111, 60);
			this.lstExceptFrom.Name = "lstExceptFrom";
			this.lstExceptFrom.Size = new System.Drawing.Size(445, 70);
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
			this.tabExceptions.GlobalItem = false;
			this.tabExceptions.Name = "tabExceptions";
			this.tabExceptions.Text = "Exceptions";
			// 
			// superTabControlPanel1
			// 
			this.superTabControlPanel1.AutoScroll = true;
			this.superTabControlPanel1.Controls.Add(this.btnAutoBccDelete);
			this.superTabControlPanel1.Controls.Add(this.btnAutoBccAB);
			this.superTabControlPanel1.Controls.Add(this.btnAutoBccAdd);
			this.superTabControlPanel1.Controls.Add(this.lstAutoBcc);
			this.superTabControlPanel1.Controls.Add(this.chkAutoBcc);
			this.superTabControlPanel1.Controls.Add(this.txtConfirmPrompt);
			this.superTabControlPanel1.Controls.Add(this.chkConfirmPrompt);
			this.superTabControlPanel1.Controls.Add(this.txtSMSNumber);
			this.superTabControlPanel1.Controls.Add(this.chkSendSMS);
			this.superTabControlPanel1.Controls.Add(this.cmbExtractText);
			this.superTabControlPanel1.Controls.Add(this.chkExtractText);
			this.superTabControlPanel1.Controls.Add(this.cmbExecuteRule);
			this.superTabControlPanel1.Controls.Add(this.chkExecuteRule);
			this.superTabControlPanel1.Controls.Add(this.btnForwardOFT);
			this.superTabControlPanel1.Controls.Add(this.btnReplyOFT);
			this.superTabControlPanel1.Controls.Add(this.cmbRespondType);
			this.superTabControlPanel1.Controls.Add(this.chkRespond);
			this.superTabControlPanel1.Controls.Add(this.btnSendOFT);
			this.superTabControlPanel1.Controls.Add(this.txtModifyCounter);
			this.superTabControlPanel1.Controls.Add(this.chkCreateTask);
			this.superTabControlPanel1.Controls.Add(this.lblActionsSpacer);
			this.superTabControlPanel1.Controls.Add(this.txtSendTemplate);
			this.superTabControlPanel1.Controls.Add(this.cmbDetachTo);
			this.superTabControlPanel1.Controls.Add(this.txtDetachFolder);
			this.superTabControlPanel1.Controls.Add(this.txtExportFolder);
			this.superTabControlPanel1.Controls.Add(this.cmbExportTo);
			this.superTabControlPanel1.Controls.Add(this.btnTaskOptions);
			this.superTabControlPanel1.Controls.Add(this.btnSMSOptions);
			this.superTabControlPanel1.Controls.Add(this.btnAttachmentOptions);
			this.superTabControlPanel1.Controls.Add(this.btnExportOptions);
			this.superTabControlPanel1.Controls.Add(this.btnClearSendTemplate);
			this.superTabControlPanel1.Controls.Add(this.btnClearForwardTemplate);
			this.superTabControlPanel1.Controls.Add(this.btnClearReplyTemplate);
			this.superTabControlPanel1.Controls.Add(this.btnSendAB);
			this.superTabControlPanel1.Controls.Add(this.btnSendRemove);
			this.superTabControlPanel1.Controls.Add(this.btnSendAdd);
			this.superTabControlPanel1.Controls.Add(this.lstSend);
			this.superTabControlPanel1.Controls.Add(this.cmbReplyTo);
			this.superTabControlPanel1.Controls.Add(this.chkSound);
			this.superTabControlPanel1.Controls.Add(this.chkCreateNoteEnable);
			this.superTabControlPanel1.Controls.Add(this.cmbDeleteType);
			this.superTabControlPanel1.Controls.Add(this.cmbSetCategory);
			this.superTabControlPanel1.Controls.Add(this.txtSoundFile);
			this.superTabControlPanel1.Controls.Add(this.cmbSetFlagStatus);
			this.superTabControlPanel1.Controls.Add(this.chkModifyCounters);
			this.superTabControlPanel1.Controls.Add(this.cmbSetImportance);
			this.superTabControlPanel1.Controls.Add(this.chkAlert);
			this.superTabControlPanel1.Controls.Add(this.cmbSetStatus);
			this.superTabControlPanel1.Controls.Add(this.chkStopProcessing);
			this.superTabControlPanel1.Controls.Add(this.cmbTargetPrinter);
			this.superTabControlPanel1.Controls.Add(this.txtNote);
			this.superTabControlPanel1.Controls.Add(this.txtMoveFolder);
			this.superTabControlPanel1.Controls.Add(this.txtCopyFolder);
			this.superTabControlPanel1.Controls.Add(this.btnProgramChoose);
			this.superTabControlPanel1.Controls.Add(this.txtForwardTemplate);
			this.superTabControlPanel1.Controls.Add(this.btnSoundFile);
			this.superTabControlPanel1.Controls.Add(this.txtProgramName);
			this.superTabControlPanel1.Controls.Add(this.btnSendToOptions);
			this.superTabControlPanel1.Controls.Add(this.btnAlertOptions);
			this.superTabControlPanel1.Controls.Add(this.btnProgramConfig);
			this.superTabControlPanel1.Controls.Add(this.btnForwardAB);
			this.superTabControlPanel1.Controls.Add(this.btnForwardRemove);
			this.superTabControlPanel1.Controls.Add(this.btnForwardAdd);
			this.superTabControlPanel1.Controls.Add(this.lstForward);
			this.superTabControlPanel1.Controls.Add(this.txtAlert);
			this.superTabControlPanel1.Controls.Add(this.txtReplyTemplate);
			this.superTabControlPanel1.Controls.Add(this.chkRunProgram);
			this.superTabControlPanel1.Controls.Add(this.chkOpenMessage);
			this.superTabControlPanel1.Controls.Add(this.btnInsertField);
			this.superTabControlPanel1.Controls.Add(this.chkSendMsg);
			this.superTabControlPanel1.Controls.Add(this.lblActionsHeading);
			this.superTabControlPanel1.Controls.Add(this.chkDelete);
			this.superTabControlPanel1.Controls.Add(this.txtSetCategory);
			this.superTabControlPanel1.Controls.Add(this.txtSetSubject);
			this.superTabControlPanel1.Controls.Add(this.chkMoveTo);
			this.superTabControlPanel1.Controls.Add(this.chkCopyTo);
			this.superTabControlPanel1.Controls.Add(this.chkPrint);
			this.superTabControlPanel1.Controls.Add(this.chkDetach);
			this.superTabControlPanel1.Controls.Add(this.chkExport);
			this.superTabControlPanel1.Controls.Add(this.btnCategoryAction);
			this.superTabControlPanel1.Controls.Add(this.chkReply);
			this.superTabControlPanel1.Controls.Add(this.btnCopyFolder);
			this.superTabControlPanel1.Controls.Add(this.chkForward);
			this.superTabControlPanel1.Controls.Add(this.chkSetSubject);
			this.superTabControlPanel1.Controls.Add(this.btnMoveFolder);
			this.superTabControlPanel1.Controls.Add(this.chkSetCategory);
			this.superTabControlPanel1.Controls.Add(this.btnExportFolder);
			this.superTabControlPanel1.Controls.Add(this.chkSetFlag);
			this.superTabControlPanel1.Controls.Add(this.btnAttachmentFolder);
			this.superTabControlPanel1.Controls.Add(this.chkSetImportance);
			this.superTabControlPanel1.Controls.Add(this.chkSetStatus);
			this.superTabControlPanel1.Controls.Add(this.btnSoundPlay);
			this.superTabControlPanel1.Controls.Add(this.btnModifyCounters);
			this.superTabControlPanel1.Controls.Add(this.btnReplyWith);
			this.superTabControlPanel1.Controls.Add(this.btnMoveOptions);
			this.superTabControlPanel1.Controls.Add(this.btnFlagCustom);
			this.superTabControlPanel1.Controls.Add(this.btnCopyOptions);
			this.superTabControlPanel1.Controls.Add(this.btnForwardTemplate);
			this.superTabControlPanel1.Controls.Add(this.btnPrintOptions);
			this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel1.Location = new System.Drawing.Point(152, 0);
			this.superTabControlPanel1.Name = "superTabControlPanel1";
			this.superTabControlPanel1.Size = new System.Drawing.Size(603, 697);
			this.superTabControlPanel1.TabIndex = 0;
			this.superTabControlPanel1.TabItem = this.tabActions;
			// 
			// btnAutoBccDelete
			// 
			this.btnAutoBccDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAutoBccDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAutoBccDelete.Image = global::AutoMate.Properties.Resources.delete;
			this.btnAutoBccDelete.Location = new System.Drawing.Point(487, 131);
			this.btnAutoBccDelete.Name = "btnAutoBccDelete";
			this.btnAutoBccDelete.Size = new System.Drawing.Size(25, 23);
			this.btnAutoBccDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAutoBccDelete.TabIndex = 7;
			this.btnAutoBccDelete.Tooltip = "Remove addresses";
			this.btnAutoBccDelete.Click += new System.EventHandler(this.btnAutoBccDelete_Click);
			// 
			// btnAutoBccAB
			// 
			this.btnAutoBccAB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAutoBccAB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAutoBccAB.Image = global::AutoMate.Properties.Resources.contacts_16;
			this.btnAutoBccAB.Location = new System.Drawing.Point(487, 103);
			this.btnAutoBccAB.Name = "btnAutoBccAB";
			this.btnAutoBccAB.Size = new System.Drawing.Size(25, 23);
			this.btnAutoBccAB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAutoBccAB.TabIndex = 6;
			this.btnAutoBccAB.Tooltip = "Lookup addresses from addressbook";
			this.btnAutoBccAB.Click += new System.EventHandler(this.btnAutoBccAB_Click);
			// 
			// btnAutoBccAdd
			// 
			this.btnAutoBccAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAutoBccAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAutoBccAdd.Image = global::AutoMate.Properties.Resources.user_add_icon;
			this.btnAutoBccAdd.Location = new System.Drawing.Point(487, 76);
			this.btnAutoBccAdd.Name = "btnAutoBccAdd";
			this.btnAutoBccAdd.Size = new System.Drawing.Size(25, 23);
			this.btnAutoBccAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAutoBccAdd.TabIndex = 5;
			this.btnAutoBccAdd.Tooltip = "Add an address";
			this.btnAutoBccAdd.Click += new System.EventHandler(this.btnAutoBccAdd_Click);
			// 
			// lstAutoBcc
			// 
			this.lstAutoBcc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
			this.lstAutoBcc.ContextMenuStrip = this.mnuContext;
			this.lstAutoBcc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstAutoBcc.HideSelection = false;
			this.lstAutoBcc.LabelEdit = true;
			this.lstAutoBcc.Location = new System.Drawing.Point(123, 75);
			this.lstAutoBcc.Name = "lstAutoBcc";
			this.lstAutoBcc.Size = new System.Drawing.Size(359, 76);
			this.lstAutoBcc.SmallImageList = this.imlAddresses;
			this.lstAutoBcc.TabIndex = 4;
			this.lstAutoBcc.UseCompatibleStateImageBehavior = false;
			this.lstAutoBcc.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "From";
			this.columnHeader10.Width = 316;
			// 
			// chkAutoBcc
			// 
			this.chkAutoBcc.AutoSize = true;
			this.chkAutoBcc.BackColor = System.Drawing.Color.Transparent;
			this.chkAutoBcc.Location = new System.Drawing.Point(15, 79);
			this.chkAutoBcc.Name = "chkAutoBcc";
			this.chkAutoBcc.Size = new System.Drawing.Size(70, 17);
			this.chkAutoBcc.TabIndex = 3;
			this.chkAutoBcc.Text = "Auto Bcc";
			this.chkAutoBcc.UseVisualStyleBackColor = false;
			this.chkAutoBcc.CheckedChanged += new System.EventHandler(this.chkAutoBcc_CheckedChanged);
			// 
			// txtConfirmPrompt
			// 
			this.txtConfirmPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.txtConfirmPrompt.Location = new System.Drawing.Point(123, 49);
			this.txtConfirmPrompt.Name = "txtConfirmPrompt";
			this.txtConfirmPrompt.Size = new System.Drawing.Size(359, 20);
			this.txtConfirmPrompt.TabIndex = 2;
			// 
			// chkConfirmPrompt
			// 
			this.chkConfirmPrompt.AutoSize = true;
			this.chkConfirmPrompt.BackColor = System.Drawing.Color.Transparent;
			this.chkConfirmPrompt.Location = new System.Drawing.Point(15, 47);
			this.chkConfirmPrompt.Name = "chkConfirmPrompt";
			this.chkConfirmPrompt.Size = new System.Drawing.Size(97, 17);
			this.chkConfirmPrompt.TabIndex = 1;
			this.chkConfirmPrompt.Text = "Confirm Prompt";
			this.chkConfirmPrompt.UseVisualStyleBackColor = false;
			this.chkConfirmPrompt.CheckedChanged += new System.EventHandler(this.chkConfirmPrompt_CheckedChanged);
			// 
			// txtSMSNumber
			// 
			this.txtSMSNumber.BackColor = System.Drawing.Color.White;
			this.txtSMSNumber.Border.Class = "TextBoxBorder";
			this.txtSMSNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtSMSNumber.Location = new System.Drawing.Point(123, 933);
			this.txtSMSNumber.Name = "txtSMSNumber";
			this.txtSMSNumber.Size = new System.Drawing.Size(359, 20);
			this.txtSMSNumber.TabIndex = 87;
			this.txtSMSNumber.WatermarkText = "enter phone number";
			// 
			// chkSendSMS
			// 
			this.chkSendSMS.AutoSize = true;
			this.chkSendSMS.BackColor = System.Drawing.Color.Transparent;
			this.chkSendSMS.Location = new System.Drawing.Point(15, 937);
			this.chkSendSMS.Name = "chkSendSMS";
			this.chkSendSMS.Size = new System.Drawing.Size(77, 17);
			this.chkSendSMS.TabIndex = 86;
			this.chkSendSMS.Text = "Send SMS";
			this.chkSendSMS.UseVisualStyleBackColor = false;
			this.chkSendSMS.CheckedChanged += new System.EventHandler(this.chkSendSMS_CheckedChanged);
			// 
			// cmbExtractText
			// 
			this.cmbExtractText.DisplayMember = "Text";
			this.cmbExtractText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExtractText.FormattingEnabled = true;
			this.cmbExtractText.ItemHeight = 13;
			this.cmbExtractText.Location = new System.Drawing.Point(123, 266);
			this.cmbExtractText.Name = "cmbExtractText";
			this.cmbExtractText.Size = new System.Drawing.Size(359, 21);
			this.cmbExtractText.TabIndex = 20;
			// 
			// chkExtractText
			// 
			this.chkExtractText.AutoSize = true;
			this.chkExtractText.BackColor = System.Drawing.Color.Transparent;
			this.chkExtractText.Location = new System.Drawing.Point(15, 265);
			this.chkExtractText.Name = "chkExtractText";
			this.chkExtractText.Size = new System.Drawing.Size(83, 17);
			this.chkExtractText.TabIndex = 19;
			this.chkExtractText.Text = "Extract Text";
			this.chkExtractText.UseVisualStyleBackColor = false;
			this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
			// 
			// cmbExecuteRule
			// 
			this.cmbExecuteRule.DisplayMember = "Text";
			this.cmbExecuteRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExecuteRule.FormattingEnabled = true;
			this.cmbExecuteRule.ItemHeight = 13;
			this.cmbExecuteRule.Location = new System.Drawing.Point(123, 983);
			this.cmbExecuteRule.Name = "cmbExecuteRule";
			this.cmbExecuteRule.Size = new System.Drawing.Size(359, 21);
			this.cmbExecuteRule.TabIndex = 93;
			// 
			// chkExecuteRule
			// 
			this.chkExecuteRule.AutoSize = true;
			this.chkExecuteRule.BackColor = System.Drawing.Color.Transparent;
			this.chkExecuteRule.Location = new System.Drawing.Point(15, 983);
			this.chkExecuteRule.Name = "chkExecuteRule";
			this.chkExecuteRule.Size = new System.Drawing.Size(90, 17);
			this.chkExecuteRule.TabIndex = 92;
			this.chkExecuteRule.Text = "Execute Rule";
			this.chkExecuteRule.UseVisualStyleBackColor = false;
			this.chkExecuteRule.CheckedChanged += new System.EventHandler(this.chkExecuteRule_CheckedChanged);
			// 
			// btnForwardOFT
			// 
			this.btnForwardOFT.Location = new System.Drawing.Point(515, 399);
			this.btnForwardOFT.Name = "btnForwardOFT";
			this.btnForwardOFT.Size = new System.Drawing.Size(26, 23);
			this.btnForwardOFT.TabIndex = 31;
			this.btnForwardOFT.Text = "...";
			this.btnForwardOFT.UseVisualStyleBackColor = true;
			this.btnForwardOFT.Click += new System.EventHandler(this.btnForwardOFT_Click);
			// 
			// btnReplyOFT
			// 
			this.btnReplyOFT.Location = new System.Drawing.Point(515, 452);
			this.btnReplyOFT.Name = "btnReplyOFT";
			this.btnReplyOFT.Size = new System.Drawing.Size(26, 23);
			this.btnReplyOFT.TabIndex = 36;
			this.btnReplyOFT.Text = "...";
			this.btnReplyOFT.UseVisualStyleBackColor = true;
			this.btnReplyOFT.Click += new System.EventHandler(this.btnReplyOFT_Click);
			// 
			// cmbRespondType
			// 
			this.cmbRespondType.DisplayMember = "Text";
			this.cmbRespondType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRespondType.FormattingEnabled = true;
			this.cmbRespondType.ItemHeight = 13;
			this.cmbRespondType.Location = new System.Drawing.Point(123, 563);
			this.cmbRespondType.Name = "cmbRespondType";
			this.cmbRespondType.Size = new System.Drawing.Size(359, 21);
			this.cmbRespondType.TabIndex = 51;
			// 
			// chkRespond
			// 
			this.chkRespond.AutoSize = true;
			this.chkRespond.BackColor = System.Drawing.Color.Transparent;
			this.chkRespond.Location = new System.Drawing.Point(15, 563);
			this.chkRespond.Name = "chkRespond";
			this.chkRespond.Size = new System.Drawing.Size(69, 17);
			this.chkRespond.TabIndex = 50;
			this.chkRespond.Text = "Respond";
			this.chkRespond.UseVisualStyleBackColor = false;
			this.chkRespond.CheckedChanged += new System.EventHandler(this.chkRespond_CheckedChanged);
			// 
			// btnSendOFT
			// 
			this.btnSendOFT.Location = new System.Drawing.Point(515, 824);
			this.btnSendOFT.Name = "btnSendOFT";
			this.btnSendOFT.Size = new System.Drawing.Size(26, 23);
			this.btnSendOFT.TabIndex = 76;
			this.btnSendOFT.Text = "...";
			this.btnSendOFT.UseVisualStyleBackColor = true;
			this.btnSendOFT.Click += new System.EventHandler(this.btnSendOFT_Click);
			// 
			// txtModifyCounter
			// 
			this.txtModifyCounter.BackColor = System.Drawing.Color.White;
			this.txtModifyCounter.Border.Class = "TextBoxBorder";
			this.txtModifyCounter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtModifyCounter.Location = new System.Drawing.Point(123, 957);
			this.txtModifyCounter.Name = "txtModifyCounter";
			this.txtModifyCounter.ReadOnly = true;
		}
	}
}
