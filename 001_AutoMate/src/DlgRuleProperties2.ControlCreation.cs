/*
 * Creates the rule dialog's controls, sets up the first batch with their event handlers, then
 * calls three more setup methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMate
{
    public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Child layout is suspended before any control is configured, and the three part calls run
        /// last.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRuleProperties2));
            this.lblDatesAnd = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblBetweenDates = new System.Windows.Forms.Label();
            this.txtCustomDays = new System.Windows.Forms.TextBox();
            this.lblCustomDays = new System.Windows.Forms.Label();
            this.lblOlderThan = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSourceFolder = new System.Windows.Forms.Button();
            this.lblSrcFolder = new System.Windows.Forms.Label();
            this.lstCc = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imlAddresses = new System.Windows.Forms.ImageList(this.components);
            this.lstTo = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lstFrom = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.rbPropertyMatchAny = new System.Windows.Forms.RadioButton();
            this.rbPropertyMatchAll = new System.Windows.Forms.RadioButton();
            this.chkAttachIgnoreCase = new System.Windows.Forms.CheckBox();
            this.chkAttachExactMatch = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblKB1 = new System.Windows.Forms.Label();
            this.chkMessageSize = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnCategory = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbSubjectClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.chkDupBody = new System.Windows.Forms.CheckBox();
            this.chkDupAttachments = new System.Windows.Forms.CheckBox();
            this.chkDupMsgID = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chkDupRecipients = new System.Windows.Forms.CheckBox();
            this.chkDupReceiveTime = new System.Windows.Forms.CheckBox();
            this.chkDupSubject = new System.Windows.Forms.CheckBox();
            this.chkDupSentTime = new System.Windows.Forms.CheckBox();
            this.chkDupSenderName = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCntr5Value = new System.Windows.Forms.TextBox();
            this.cmbCntr5Operator = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCntr4Value = new System.Windows.Forms.TextBox();
            this.cmbCntr4Operator = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCntr3Value = new System.Windows.Forms.TextBox();
            this.cmbCntr3Operator = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCntr2Value = new System.Windows.Forms.TextBox();
            this.cmbCntr2Operator = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCntr1Value = new System.Windows.Forms.TextBox();
            this.cmbCntr1Operator = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lstMsgTypes = new System.Windows.Forms.CheckedListBox();
            this.rbSelectedMsgTypes = new System.Windows.Forms.RadioButton();
            this.rbAllMsgTypes = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.chkRunMacro = new System.Windows.Forms.CheckBox();
            this.btnInsertField = new System.Windows.Forms.Button();
            this.chkModifyCounters = new System.Windows.Forms.CheckBox();
            this.chkStopProcessing = new System.Windows.Forms.CheckBox();
            this.btnProgramChoose = new System.Windows.Forms.Button();
            this.txtProgramName = new System.Windows.Forms.TextBox();
            this.chkRunProgram = new System.Windows.Forms.CheckBox();
            this.chkSendMsg = new System.Windows.Forms.CheckBox();
            this.cmbDeleteType = new System.Windows.Forms.ComboBox();
            this.chkDelete = new System.Windows.Forms.CheckBox();
            this.txtAlert = new System.Windows.Forms.TextBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.btnSoundFile = new System.Windows.Forms.Button();
            this.txtSoundFile = new System.Windows.Forms.TextBox();
            this.txtPrinterName = new System.Windows.Forms.TextBox();
            this.chkAlert = new System.Windows.Forms.CheckBox();
            this.chkMoveTo = new System.Windows.Forms.CheckBox();
            this.chkCopyTo = new System.Windows.Forms.CheckBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkDetach = new System.Windows.Forms.CheckBox();
            this.chkExport = new System.Windows.Forms.CheckBox();
            this.chkReply = new System.Windows.Forms.CheckBox();
            this.chkForward = new System.Windows.Forms.CheckBox();
            this.chkSetSubject = new System.Windows.Forms.CheckBox();
            this.chkSetCategory = new System.Windows.Forms.CheckBox();
            this.chkSetFlag = new System.Windows.Forms.CheckBox();
            this.chkSetImportance = new System.Windows.Forms.CheckBox();
            this.chkSetStatus = new System.Windows.Forms.CheckBox();
            this.btnAttachmentFolder = new System.Windows.Forms.Button();
            this.btnExportFolder = new System.Windows.Forms.Button();
            this.btnMoveFolder = new System.Windows.Forms.Button();
            this.btnCopyFolder = new System.Windows.Forms.Button();
            this.btnCategoryAction = new System.Windows.Forms.Button();
            this.cmbSetCategory = new System.Windows.Forms.ComboBox();
            this.txtDetachFolder = new System.Windows.Forms.TextBox();
            this.cmbDetachTo = new System.Windows.Forms.ComboBox();
            this.txtExportFolder = new System.Windows.Forms.TextBox();
            this.cmbExportTo = new System.Windows.Forms.ComboBox();
            this.cmbReplyTo = new System.Windows.Forms.ComboBox();
            this.txtSetSubject = new System.Windows.Forms.TextBox();
            this.txtSetCategory = new System.Windows.Forms.TextBox();
            this.cmbSetFlagStatus = new System.Windows.Forms.ComboBox();
            this.cmbSetImportance = new System.Windows.Forms.ComboBox();
            this.cmbSetStatus = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lnkBlockedSenders = new System.Windows.Forms.LinkLabel();
            this.lnkSafeSenders = new System.Windows.Forms.LinkLabel();
            this.lnkBlockedSender2 = new System.Windows.Forms.LinkLabel();
            this.lnkSafeSender2 = new System.Windows.Forms.LinkLabel();
            this.lnkBlockedSender1 = new System.Windows.Forms.LinkLabel();
            this.lnkSafeSender1 = new System.Windows.Forms.LinkLabel();
            this.lnkAddressbook = new System.Windows.Forms.LinkLabel();
            this.chkExceptIfDomainInBlockedList = new System.Windows.Forms.CheckBox();
            this.chkExceptIfDomainInSafeList = new System.Windows.Forms.CheckBox();
            this.chkExceptIfInBlockedList = new System.Windows.Forms.CheckBox();
            this.chkExceptIfInSafeList = new System.Windows.Forms.CheckBox();
            this.chkExceptInAB = new System.Windows.Forms.CheckBox();
            this.chkExceptFlagStatus = new System.Windows.Forms.CheckBox();
            this.chkExceptImportance = new System.Windows.Forms.CheckBox();
            this.chkExceptHeader = new System.Windows.Forms.CheckBox();
            this.chkExceptCategory = new System.Windows.Forms.CheckBox();
            this.chkExceptMessage = new System.Windows.Forms.CheckBox();
            this.chkExceptSubject = new System.Windows.Forms.CheckBox();
            this.chkExceptCc = new System.Windows.Forms.CheckBox();
            this.chkExceptTo = new System.Windows.Forms.CheckBox();
            this.chkExceptFrom = new System.Windows.Forms.CheckBox();
            this.btnExceptCategory = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.rbRunManually = new System.Windows.Forms.RadioButton();
            this.rbRunScheduled = new System.Windows.Forms.RadioButton();
            this.rbRunAlways = new System.Windows.Forms.RadioButton();
            this.rbRunOnceDaily = new System.Windows.Forms.RadioButton();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.dtpToHour = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpFromHour = new System.Windows.Forms.DateTimePicker();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label16 = new System.Windows.Forms.Label();
            this.tabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtRuleCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnGroup = new DevComponents.DotNetBar.ButtonX();
            this.chkSentOnBehalf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSourceFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkQuickRunEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.chkEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCc = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.lblFromTo = new DevComponents.DotNetBar.LabelX();
            this.chkProcessNewer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRecurseSubfolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOnlyToMe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCcDynamic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkToDynamic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFromDynamic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nbInformation = new Quaroro.UI.Controls.NotificationBar();
            this.cmbMessageTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbRuleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCcAB = new DevComponents.DotNetBar.ButtonX();
            this.btnCcRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnCcAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnToAB = new DevComponents.DotNetBar.ButtonX();
            this.btnToRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnToAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.tabBasics = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtMessageSizeMost = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMessageSizeLeast = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbAttachments = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOnlyItems = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbFlagStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbImportance = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbHeaderClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbCategoryClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbMessageClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblAtMost = new System.Windows.Forms.Label();
            this.lblKB2 = new System.Windows.Forms.Label();
            this.lblAtLeast = new System.Windows.Forms.Label();
            this.txtAttachmentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabConditions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlMoreExceptions = new System.Windows.Forms.Panel();
            this.cmbExceptFlagStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExceptImportance = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtExceptCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbExceptHeaderClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExceptMessageClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExceptSubjectClause = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lnkMoreExceptions = new System.Windows.Forms.LinkLabel();
            this.btnExceptCcAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptCc = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnExceptToAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptTo = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnExceptFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptFrom = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabExceptions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtMoveFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCopyFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtForwardTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnForwardAB = new DevComponents.DotNetBar.ButtonX();
            this.btnForwardRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnForwardAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstForward = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.txtReplyTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkOpenMessage = new System.Windows.Forms.CheckBox();
            this.pnlMoreActions = new System.Windows.Forms.Panel();
            this.txtSendTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSendAB = new DevComponents.DotNetBar.ButtonX();
            this.btnSendRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnSendAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstSend = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.chkCreateNoteEnable = new System.Windows.Forms.CheckBox();
            this.btnSendToOptions = new System.Windows.Forms.Button();
            this.btnAlertOptions = new System.Windows.Forms.Button();
            this.btnProgramConfig = new System.Windows.Forms.Button();
            this.btnSoundPlay = new System.Windows.Forms.Button();
            this.btnModifyCounters = new System.Windows.Forms.Button();
            this.lnkAdditionalActions = new System.Windows.Forms.LinkLabel();
            this.btnReplyWith = new System.Windows.Forms.Button();
            this.btnMoveOptions = new System.Windows.Forms.Button();
            this.btnFlagCustom = new System.Windows.Forms.Button();
            this.btnCopyOptions = new System.Windows.Forms.Button();
            this.btnForwardTemplate = new System.Windows.Forms.Button();
            this.btnPrintOptions = new System.Windows.Forms.Button();
            this.tabActions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnWeekDays = new DevComponents.DotNetBar.ButtonX();
            this.btnNoDays = new DevComponents.DotNetBar.ButtonX();
            this.btnAllDays = new DevComponents.DotNetBar.ButtonX();
            this.cmbRunMeridian = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbRunMinute = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbRunHour = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDayOfWeek = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabScheduling = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cmbAccount = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pnlCounters = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tabAdvanced = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabDuplicates = new DevComponents.DotNetBar.SuperTabItem();
            this.btnAddUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnNextRec = new DevComponents.DotNetBar.ButtonX();
            this.btnPrevRec = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnSaveAsFavorite = new DevComponents.DotNetBar.ButtonX();
            this.position = new RestoreState.RealPosition(this.components);
            this.mnuContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.pnlMoreExceptions.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlMoreActions.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.pnlCounters.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDatesAnd
            // 
            this.lblDatesAnd.AutoSize = true;
            this.lblDatesAnd.BackColor = System.Drawing.Color.Transparent;
            this.lblDatesAnd.Enabled = false;
            this.lblDatesAnd.Location = new System.Drawing.Point(270, 97);
            this.lblDatesAnd.Name = "lblDatesAnd";
            this.lblDatesAnd.Size = new System.Drawing.Size(25, 13);
            this.lblDatesAnd.TabIndex = 8;
            this.lblDatesAnd.Text = "and";
            this.lblDatesAnd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtpToDate
            // 
            this.dtpToDate.Enabled = false;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(302, 92);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(161, 20);
            this.dtpToDate.TabIndex = 9;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Enabled = false;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(98, 91);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(161, 20);
            this.dtpFromDate.TabIndex = 7;
            // 
            // lblBetweenDates
            // 
            this.lblBetweenDates.AutoSize = true;
            this.lblBetweenDates.BackColor = System.Drawing.Color.Transparent;
            this.lblBetweenDates.Enabled = false;
            this.lblBetweenDates.Location = new System.Drawing.Point(14, 92);
            this.lblBetweenDates.Name = "lblBetweenDates";
            this.lblBetweenDates.Size = new System.Drawing.Size(52, 13);
            this.lblBetweenDates.TabIndex = 6;
            this.lblBetweenDates.Text = "Between:";
            this.lblBetweenDates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustomDays
            // 
            this.txtCustomDays.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustomDays.Location = new System.Drawing.Point(408, 60);
            this.txtCustomDays.MaxLength = 4;
            this.txtCustomDays.Name = "txtCustomDays";
            this.txtCustomDays.Size = new System.Drawing.Size(55, 20);
            this.txtCustomDays.TabIndex = 9;
            this.txtCustomDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomDays_KeyPress);
            // 
            // lblCustomDays
            // 
            this.lblCustomDays.AutoSize = true;
            this.lblCustomDays.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomDays.Location = new System.Drawing.Point(323, 64);
            this.lblCustomDays.Name = "lblCustomDays";
            this.lblCustomDays.Size = new System.Drawing.Size(70, 13);
            this.lblCustomDays.TabIndex = 8;
            this.lblCustomDays.Text = "Custom days:";
            this.lblCustomDays.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOlderThan
            // 
            this.lblOlderThan.BackColor = System.Drawing.Color.Transparent;
            this.lblOlderThan.Location = new System.Drawing.Point(14, 61);
            this.lblOlderThan.Name = "lblOlderThan";
            this.lblOlderThan.Size = new System.Drawing.Size(73, 16);
            this.lblOlderThan.TabIndex = 6;
            this.lblOlderThan.Text = "Older Than:";
            this.lblOlderThan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(14, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Rule Type:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSourceFolder
            // 
            this.btnSourceFolder.Location = new System.Drawing.Point(469, 118);
            this.btnSourceFolder.Name = "btnSourceFolder";
            this.btnSourceFolder.Size = new System.Drawing.Size(26, 23);
            this.btnSourceFolder.TabIndex = 12;
            this.btnSourceFolder.Text = "...";
            this.btnSourceFolder.UseVisualStyleBackColor = true;
            this.btnSourceFolder.Click += new System.EventHandler(this.btnSourceFolder_Click);
            // 
            // lblSrcFolder
            // 
            this.lblSrcFolder.AutoSize = true;
            this.lblSrcFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblSrcFolder.Location = new System.Drawing.Point(14, 120);
            this.lblSrcFolder.Name = "lblSrcFolder";
            this.lblSrcFolder.Size = new System.Drawing.Size(76, 13);
            this.lblSrcFolder.TabIndex = 10;
            this.lblSrcFolder.Text = "Source Folder:";
            this.lblSrcFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstCc
            // 
            this.lstCc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lstCc.ContextMenuStrip = this.mnuContext;
            this.lstCc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstCc.LabelEdit = true;
            this.lstCc.Location = new System.Drawing.Point(96, 431);
            this.lstCc.Name = "lstCc";
            this.lstCc.Size = new System.Drawing.Size(368, 76);
            this.lstCc.SmallImageList = this.imlAddresses;
            this.lstCc.TabIndex = 31;
            this.lstCc.UseCompatibleStateImageBehavior = false;
            this.lstCc.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "From";
            this.columnHeader3.Width = 316;
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRename,
            this.toolStripMenuItem1,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.toolStripMenuItem2,
            this.mnuDelete});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new System.Drawing.Size(118, 126);
            this.mnuContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContext_Opening);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Size = new System.Drawing.Size(117, 22);
            this.mnuRename.Text = "Rename";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(114, 6);
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(117, 22);
            this.mnuCut.Text = "Cut";
            this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(117, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(117, 22);
            this.mnuPaste.Text = "Paste";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(114, 6);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(117, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // imlAddresses
            // 
            this.imlAddresses.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlAddresses.ImageStream")));
            this.imlAddresses.TransparentColor = System.Drawing.Color.Transparent;
            this.imlAddresses.Images.SetKeyName(0, "user3.png");
            this.imlAddresses.Images.SetKeyName(1, "warning.png");
            this.imlAddresses.Images.SetKeyName(2, "info16.png");
            // 
            // lstTo
            // 
            this.lstTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstTo.ContextMenuStrip = this.mnuContext;
            this.lstTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTo.LabelEdit = true;
            this.lstTo.Location = new System.Drawing.Point(97, 310);
            this.lstTo.Name = "lstTo";
            this.lstTo.Size = new System.Drawing.Size(368, 76);
            this.lstTo.SmallImageList = this.imlAddresses;
            this.lstTo.TabIndex = 24;
            this.lstTo.UseCompatibleStateImageBehavior = false;
            this.lstTo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "From";
            this.columnHeader2.Width = 316;
            // 
            // lstFrom
            // 
            this.lstFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFrom.ContextMenuStrip = this.mnuContext;
            this.lstFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new System.Drawing.Point(97, 191);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Size = new System.Drawing.Size(368, 76);
            this.lstFrom.SmallImageList = this.imlAddresses;
            this.lstFrom.TabIndex = 17;
            this.lstFrom.UseCompatibleStateImageBehavior = false;
            this.lstFrom.View = System.Windows.Forms.View.Details;
            this.lstFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstFrom_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 316;
            // 
            // rbPropertyMatchAny
            // 
            this.rbPropertyMatchAny.AutoSize = true;
            this.rbPropertyMatchAny.BackColor = System.Drawing.Color.Transparent;
            this.rbPropertyMatchAny.Location = new System.Drawing.Point(177, 28);
            this.rbPropertyMatchAny.Name = "rbPropertyMatchAny";
            this.rbPropertyMatchAny.Size = new System.Drawing.Size(141, 17);
            this.rbPropertyMatchAny.TabIndex = 1;
            this.rbPropertyMatchAny.TabStop = true;
            this.rbPropertyMatchAny.Text = "Match any property (OR)";
            this.rbPropertyMatchAny.UseVisualStyleBackColor = false;
            this.rbPropertyMatchAny.CheckedChanged += new System.EventHandler(this.rbPropertyMatchAny_CheckedChanged);
            // 
            // rbPropertyMatchAll
            // 
            this.rbPropertyMatchAll.AutoSize = true;
            this.rbPropertyMatchAll.BackColor = System.Drawing.Color.Transparent;
            this.rbPropertyMatchAll.Location = new System.Drawing.Point(19, 28);
            this.rbPropertyMatchAll.Name = "rbPropertyMatchAll";
            this.rbPropertyMatchAll.Size = new System.Drawing.Size(149, 17);
            this.rbPropertyMatchAll.TabIndex = 0;
            this.rbPropertyMatchAll.TabStop = true;
            this.rbPropertyMatchAll.Text = "Match all properties (AND)";
            this.rbPropertyMatchAll.UseVisualStyleBackColor = false;
            this.rbPropertyMatchAll.CheckedChanged += new System.EventHandler(this.rbPropertyMatchAll_CheckedChanged);
            // 
            // chkAttachIgnoreCase
            // 
            this.chkAttachIgnoreCase.AutoSize = true;
            this.chkAttachIgnoreCase.BackColor = System.Drawing.Color.Transparent;
            this.chkAttachIgnoreCase.Location = new System.Drawing.Point(298, 335);
            this.chkAttachIgnoreCase.Name = "chkAttachIgnoreCase";
            this.chkAttachIgnoreCase.Size = new System.Drawing.Size(82, 17);
            this.chkAttachIgnoreCase.TabIndex = 28;
            this.chkAttachIgnoreCase.Text = "Ignore case";
            this.chkAttachIgnoreCase.UseVisualStyleBackColor = false;
            // 
            // chkAttachExactMatch
            // 
            this.chkAttachExactMatch.AutoSize = true;
            this.chkAttachExactMatch.BackColor = System.Drawing.Color.Transparent;
            this.chkAttachExactMatch.Location = new System.Drawing.Point(207, 336);
            this.chkAttachExactMatch.Name = "chkAttachExactMatch";
            this.chkAttachExactMatch.Size = new System.Drawing.Size(85, 17);
            this.chkAttachExactMatch.TabIndex = 27;
            this.chkAttachExactMatch.Text = "Exact match";
            this.chkAttachExactMatch.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(14, 311);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Attachments:";
            // 
            // lblKB1
            // 
            this.lblKB1.BackColor = System.Drawing.Color.Transparent;
            this.lblKB1.Location = new System.Drawing.Point(207, 388);
            this.lblKB1.Name = "lblKB1";
            this.lblKB1.Size = new System.Drawing.Size(54, 20);
            this.lblKB1.TabIndex = 32;
            this.lblKB1.Text = "kilobytes";
            // 
            // chkMessageSize
            // 
            this.chkMessageSize.BackColor = System.Drawing.Color.Transparent;
            this.chkMessageSize.Location = new System.Drawing.Point(18, 355);
            this.chkMessageSize.Name = "chkMessageSize";
            this.chkMessageSize.Size = new System.Drawing.Size(95, 24);
            this.chkMessageSize.TabIndex = 29;
            this.chkMessageSize.Text = "Message Size";
            this.chkMessageSize.UseVisualStyleBackColor = false;
            this.chkMessageSize.CheckedChanged += new System.EventHandler(this.chkMessageSize_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(16, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Header:";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(16, 288);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 17);
            this.label30.TabIndex = 22;
            this.label30.Text = "Only Items:";
            // 
            // btnCategory
            // 
            this.btnCategory.Location = new System.Drawing.Point(524, 159);
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Size = new System.Drawing.Size(26, 23);
            this.btnCategory.TabIndex = 15;
            this.btnCategory.Text = "...";
            this.btnCategory.UseVisualStyleBackColor = true;
            this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(16, 160);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 20);
            this.label29.TabIndex = 12;
            this.label29.Text = "Category:";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(16, 263);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 16);
            this.label26.TabIndex = 20;
            this.label26.Text = "Flag:";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(16, 234);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 17);
            this.label27.TabIndex = 18;
            this.label27.Text = "Importance:";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(16, 208);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(64, 17);
            this.label28.TabIndex = 16;
            this.label28.Text = "Status:";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(16, 109);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 16);
            this.label25.TabIndex = 6;
            this.label25.Text = "Body:";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(16, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 16);
            this.label24.TabIndex = 3;
            this.label24.Text = "Subject:";
            // 
            // cmbSubjectClause
            // 
            this.cmbSubjectClause.DisplayMember = "Text";
            this.cmbSubjectClause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSubjectClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubjectClause.FormattingEnabled = true;
            this.cmbSubjectClause.ItemHeight = 14;
            this.cmbSubjectClause.Location = new System.Drawing.Point(85, 82);
            this.cmbSubjectClause.Name = "cmbSubjectClause";
            this.cmbSubjectClause.Size = new System.Drawing.Size(116, 20);
            this.cmbSubjectClause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSubjectClause.TabIndex = 4;
            this.cmbSubjectClause.SelectedIndexChanged += new System.EventHandler(this.cmbSubjectClause_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(24, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Note: the more properties selected for comparison, the greater the accuracy but s" +
                "lower the performance.";
            // 
            // chkDupBody
            // 
            this.chkDupBody.AutoSize = true;
            this.chkDupBody.BackColor = System.Drawing.Color.Transparent;
            this.chkDupBody.Location = new System.Drawing.Point(32, 145);
            this.chkDupBody.Name = "chkDupBody";
            this.chkDupBody.Size = new System.Drawing.Size(96, 17);
            this.chkDupBody.TabIndex = 5;
            this.chkDupBody.Text = "Message Body";
            this.chkDupBody.UseVisualStyleBackColor = false;
            // 
            // chkDupAttachments
            // 
            this.chkDupAttachments.AutoSize = true;
            this.chkDupAttachments.BackColor = System.Drawing.Color.Transparent;
            this.chkDupAttachments.Location = new System.Drawing.Point(32, 214);
            this.chkDupAttachments.Name = "chkDupAttachments";
            this.chkDupAttachments.Size = new System.Drawing.Size(85, 17);
            this.chkDupAttachments.TabIndex = 8;
            this.chkDupAttachments.Text = "Attachments";
            this.chkDupAttachments.UseVisualStyleBackColor = false;
            this.chkDupAttachments.Visible = false;
            // 
            // chkDupMsgID
            // 
            this.chkDupMsgID.AutoSize = true;
            this.chkDupMsgID.BackColor = System.Drawing.Color.Transparent;
            this.chkDupMsgID.Location = new System.Drawing.Point(32, 191);
            this.chkDupMsgID.Name = "chkDupMsgID";
            this.chkDupMsgID.Size = new System.Drawing.Size(179, 17);
            this.chkDupMsgID.TabIndex = 7;
            this.chkDupMsgID.Text = "Internet Message ID (Unique ID)";
            this.chkDupMsgID.UseVisualStyleBackColor = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(24, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(298, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Select the Properties that must match to determine duplicates:";
            // 
            // chkDupRecipients
            // 
            this.chkDupRecipients.AutoSize = true;
            this.chkDupRecipients.BackColor = System.Drawing.Color.Transparent;
            this.chkDupRecipients.Location = new System.Drawing.Point(32, 168);
            this.chkDupRecipients.Name = "chkDupRecipients";
            this.chkDupRecipients.Size = new System.Drawing.Size(76, 17);
            this.chkDupRecipients.TabIndex = 6;
            this.chkDupRecipients.Text = "Recipients";
            this.chkDupRecipients.UseVisualStyleBackColor = false;
            // 
            // chkDupReceiveTime
            // 
            this.chkDupReceiveTime.AutoSize = true;
            this.chkDupReceiveTime.BackColor = System.Drawing.Color.Transparent;
            this.chkDupReceiveTime.Location = new System.Drawing.Point(32, 100);
            this.chkDupReceiveTime.Name = "chkDupReceiveTime";
            this.chkDupReceiveTime.Size = new System.Drawing.Size(184, 17);
            this.chkDupReceiveTime.TabIndex = 3;
            this.chkDupReceiveTime.Text = "Received Date/Time of Message";
            this.chkDupReceiveTime.UseVisualStyleBackColor = false;
            // 
            // chkDupSubject
            // 
            this.chkDupSubject.AutoSize = true;
            this.chkDupSubject.BackColor = System.Drawing.Color.Transparent;
            this.chkDupSubject.Location = new System.Drawing.Point(32, 123);
            this.chkDupSubject.Name = "chkDupSubject";
            this.chkDupSubject.Size = new System.Drawing.Size(108, 17);
            this.chkDupSubject.TabIndex = 4;
            this.chkDupSubject.Text = "Message Subject";
            this.chkDupSubject.UseVisualStyleBackColor = false;
            // 
            // chkDupSentTime
            // 
            this.chkDupSentTime.AutoSize = true;
            this.chkDupSentTime.BackColor = System.Drawing.Color.Transparent;
            this.chkDupSentTime.Location = new System.Drawing.Point(32, 77);
            this.chkDupSentTime.Name = "chkDupSentTime";
            this.chkDupSentTime.Size = new System.Drawing.Size(159, 17);
            this.chkDupSentTime.TabIndex = 2;
            this.chkDupSentTime.Text = "Sent Date/Time of message";
            this.chkDupSentTime.UseVisualStyleBackColor = false;
            // 
            // chkDupSenderName
            // 
            this.chkDupSenderName.AutoSize = true;
            this.chkDupSenderName.BackColor = System.Drawing.Color.Transparent;
            this.chkDupSenderName.Location = new System.Drawing.Point(32, 53);
            this.chkDupSenderName.Name = "chkDupSenderName";
            this.chkDupSenderName.Size = new System.Drawing.Size(91, 17);
            this.chkDupSenderName.TabIndex = 1;
            this.chkDupSenderName.Text = "Sender Name";
            this.chkDupSenderName.UseVisualStyleBackColor = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(199, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(34, 13);
            this.label31.TabIndex = 16;
            this.label31.Text = "Value";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(126, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "Operator";
            // 
            // txtCntr5Value
            // 
            this.txtCntr5Value.Location = new System.Drawing.Point(196, 145);
            this.txtCntr5Value.Name = "txtCntr5Value";
            this.txtCntr5Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr5Value.TabIndex = 14;
            // 
            // cmbCntr5Operator
            // 
            this.cmbCntr5Operator.FormattingEnabled = true;
            this.cmbCntr5Operator.Location = new System.Drawing.Point(121, 145);
            this.cmbCntr5Operator.Name = "cmbCntr5Operator";
            this.cmbCntr5Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr5Operator.TabIndex = 13;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(61, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Counter 5";
            // 
            // txtCntr4Value
            // 
            this.txtCntr4Value.Location = new System.Drawing.Point(196, 118);
            this.txtCntr4Value.Name = "txtCntr4Value";
            this.txtCntr4Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr4Value.TabIndex = 11;
            // 
            // cmbCntr4Operator
            // 
            this.cmbCntr4Operator.FormattingEnabled = true;
            this.cmbCntr4Operator.Location = new System.Drawing.Point(121, 118);
            this.cmbCntr4Operator.Name = "cmbCntr4Operator";
            this.cmbCntr4Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr4Operator.TabIndex = 10;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(61, 121);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Counter 4";
            // 
            // txtCntr3Value
            // 
            this.txtCntr3Value.Location = new System.Drawing.Point(196, 91);
            this.txtCntr3Value.Name = "txtCntr3Value";
            this.txtCntr3Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr3Value.TabIndex = 8;
            // 
            // cmbCntr3Operator
            // 
            this.cmbCntr3Operator.FormattingEnabled = true;
            this.cmbCntr3Operator.Location = new System.Drawing.Point(121, 91);
            this.cmbCntr3Operator.Name = "cmbCntr3Operator";
            this.cmbCntr3Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr3Operator.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(61, 94);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Counter 3";
            // 
            // txtCntr2Value
            // 
            this.txtCntr2Value.Location = new System.Drawing.Point(196, 63);
            this.txtCntr2Value.Name = "txtCntr2Value";
            this.txtCntr2Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr2Value.TabIndex = 5;
            // 
            // cmbCntr2Operator
            // 
            this.cmbCntr2Operator.FormattingEnabled = true;
            this.cmbCntr2Operator.Location = new System.Drawing.Point(121, 63);
            this.cmbCntr2Operator.Name = "cmbCntr2Operator";
            this.cmbCntr2Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr2Operator.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(61, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Counter 2";
            // 
            // txtCntr1Value
            // 
            this.txtCntr1Value.Location = new System.Drawing.Point(197, 36);
            this.txtCntr1Value.Name = "txtCntr1Value";
            this.txtCntr1Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr1Value.TabIndex = 2;
            // 
            // cmbCntr1Operator
            // 
            this.cmbCntr1Operator.FormattingEnabled = true;
            this.cmbCntr1Operator.Location = new System.Drawing.Point(122, 36);
            this.cmbCntr1Operator.Name = "cmbCntr1Operator";
            this.cmbCntr1Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr1Operator.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(61, 39);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Counter 1";
            // 
            // lstMsgTypes
            // 
            this.lstMsgTypes.CheckOnClick = true;
            this.lstMsgTypes.FormattingEnabled = true;
            this.lstMsgTypes.Location = new System.Drawing.Point(80, 132);
            this.lstMsgTypes.Name = "lstMsgTypes";
            this.lstMsgTypes.Size = new System.Drawing.Size(404, 184);
            this.lstMsgTypes.TabIndex = 2;
            // 
            // rbSelectedMsgTypes
            // 
            this.rbSelectedMsgTypes.AutoSize = true;
            this.rbSelectedMsgTypes.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectedMsgTypes.Location = new System.Drawing.Point(80, 107);
            this.rbSelectedMsgTypes.Name = "rbSelectedMsgTypes";
            this.rbSelectedMsgTypes.Size = new System.Drawing.Size(181, 17);
            this.rbSelectedMsgTypes.TabIndex = 1;
            this.rbSelectedMsgTypes.TabStop = true;
            this.rbSelectedMsgTypes.Text = "Only the following message types";
            this.rbSelectedMsgTypes.UseVisualStyleBackColor = false;
            this.rbSelectedMsgTypes.CheckedChanged += new System.EventHandler(this.rbSelectedMsgTypes_CheckedChanged);
            // 
            // rbAllMsgTypes
            // 
            this.rbAllMsgTypes.AutoSize = true;
            this.rbAllMsgTypes.BackColor = System.Drawing.Color.Transparent;
            this.rbAllMsgTypes.Location = new System.Drawing.Point(80, 86);
            this.rbAllMsgTypes.Name = "rbAllMsgTypes";
            this.rbAllMsgTypes.Size = new System.Drawing.Size(109, 17);
            this.rbAllMsgTypes.TabIndex = 0;
            this.rbAllMsgTypes.TabStop = true;
            this.rbAllMsgTypes.Text = "All message types";
            this.rbAllMsgTypes.UseVisualStyleBackColor = false;
            this.rbAllMsgTypes.CheckedChanged += new System.EventHandler(this.rbAllMsgTypes_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(19, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Account:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtNote.Location = new System.Drawing.Point(115, 229);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(359, 20);
            this.txtNote.TabIndex = 64;
            // 
            // txtMacroName
            // 
            this.txtMacroName.BackColor = System.Drawing.SystemColors.Window;
            this.txtMacroName.Location = new System.Drawing.Point(114, 173);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(359, 20);
            this.txtMacroName.TabIndex = 62;
            // 
            // chkRunMacro
            // 
            this.chkRunMacro.AutoSize = true;
            this.chkRunMacro.BackColor = System.Drawing.Color.Transparent;
            this.chkRunMacro.Location = new System.Drawing.Point(6, 175);
            this.chkRunMacro.Name = "chkRunMacro";
            this.chkRunMacro.Size = new System.Drawing.Size(79, 17);
            this.chkRunMacro.TabIndex = 61;
            this.chkRunMacro.Text = "Run Macro";
            this.chkRunMacro.UseVisualStyleBackColor = false;
            // 
            // btnInsertField
            // 
            this.btnInsertField.Location = new System.Drawing.Point(487, 143);
            this.btnInsertField.Name = "btnInsertField";
            this.btnInsertField.Size = new System.Drawing.Size(26, 23);
            this.btnInsertField.TabIndex = 14;
            this.btnInsertField.Text = "...";
            this.btnInsertField.UseVisualStyleBackColor = true;
            this.btnInsertField.Click += new System.EventHandler(this.btnInsertField_Click);
            // 
            // chkModifyCounters
            // 
            this.chkModifyCounters.AutoSize = true;
            this.chkModifyCounters.BackColor = System.Drawing.Color.Transparent;
            this.chkModifyCounters.Location = new System.Drawing.Point(6, 260);
            this.chkModifyCounters.Name = "chkModifyCounters";
            this.chkModifyCounters.Size = new System.Drawing.Size(102, 17);
            this.chkModifyCounters.TabIndex = 58;
            this.chkModifyCounters.Text = "Modify Counters";
            this.chkModifyCounters.UseVisualStyleBackColor = false;
            this.chkModifyCounters.CheckedChanged += new System.EventHandler(this.chkModifyCounters_CheckedChanged);
            // 
            // chkStopProcessing
            // 
            this.chkStopProcessing.AutoSize = true;
            this.chkStopProcessing.BackColor = System.Drawing.Color.Transparent;
            this.chkStopProcessing.Location = new System.Drawing.Point(6, 287);
            this.chkStopProcessing.Name = "chkStopProcessing";
            this.chkStopProcessing.Size = new System.Drawing.Size(304, 17);
            this.chkStopProcessing.TabIndex = 60;
            this.chkStopProcessing.Text = "Block additional rules from processing after this rule finishes";
            this.chkStopProcessing.UseVisualStyleBackColor = false;
            // 
            // btnProgramChoose
            // 
            this.btnProgramChoose.Location = new System.Drawing.Point(477, 147);
            this.btnProgramChoose.Name = "btnProgramChoose";
            this.btnProgramChoose.Size = new System.Drawing.Size(26, 23);
            this.btnProgramChoose.TabIndex = 53;
            this.btnProgramChoose.Text = "...";
            this.btnProgramChoose.UseVisualStyleBackColor = true;
            this.btnProgramChoose.Click += new System.EventHandler(this.btnProgramChoose_Click);
            // 
            // txtProgramName
            // 
            this.txtProgramName.BackColor = System.Drawing.SystemColors.Window;
            this.txtProgramName.Location = new System.Drawing.Point(114, 147);
            this.txtProgramName.Name = "txtProgramName";
            this.txtProgramName.Size = new System.Drawing.Size(359, 20);
            this.txtProgramName.TabIndex = 52;
            // 
            // chkRunProgram
            // 
            this.chkRunProgram.AutoSize = true;
            this.chkRunProgram.BackColor = System.Drawing.Color.Transparent;
            this.chkRunProgram.Location = new System.Drawing.Point(6, 149);
            this.chkRunProgram.Name = "chkRunProgram";
            this.chkRunProgram.Size = new System.Drawing.Size(88, 17);
            this.chkRunProgram.TabIndex = 51;
            this.chkRunProgram.Text = "Run Program";
            this.chkRunProgram.UseVisualStyleBackColor = false;
            this.chkRunProgram.CheckedChanged += new System.EventHandler(this.chkRunProgram_CheckedChanged);
            // 
            // chkSendMsg
            // 
            this.chkSendMsg.AutoSize = true;
            this.chkSendMsg.BackColor = System.Drawing.Color.Transparent;
            this.chkSendMsg.Location = new System.Drawing.Point(6, 37);
            this.chkSendMsg.Name = "chkSendMsg";
            this.chkSendMsg.Size = new System.Drawing.Size(97, 17);
            this.chkSendMsg.TabIndex = 47;
            this.chkSendMsg.Text = "Send Message";
            this.chkSendMsg.UseVisualStyleBackColor = false;
            this.chkSendMsg.CheckedChanged += new System.EventHandler(this.chkSendMsg_CheckedChanged);
            // 
            // cmbDeleteType
            // 
            this.cmbDeleteType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDeleteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeleteType.FormattingEnabled = true;
            this.cmbDeleteType.Location = new System.Drawing.Point(124, 462);
            this.cmbDeleteType.Name = "cmbDeleteType";
            this.cmbDeleteType.Size = new System.Drawing.Size(359, 21);
            this.cmbDeleteType.TabIndex = 42;
            this.cmbDeleteType.SelectedIndexChanged += new System.EventHandler(this.cmbDeleteType_SelectedIndexChanged);
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.BackColor = System.Drawing.Color.Transparent;
            this.chkDelete.Location = new System.Drawing.Point(16, 462);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(57, 17);
            this.chkDelete.TabIndex = 41;
            this.chkDelete.Text = "Delete";
            this.chkDelete.UseVisualStyleBackColor = false;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // txtAlert
            // 
            this.txtAlert.BackColor = System.Drawing.SystemColors.Window;
            this.txtAlert.Location = new System.Drawing.Point(114, 201);
            this.txtAlert.Name = "txtAlert";
            this.txtAlert.Size = new System.Drawing.Size(359, 20);
            this.txtAlert.TabIndex = 56;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.BackColor = System.Drawing.Color.Transparent;
            this.chkSound.Location = new System.Drawing.Point(6, 11);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(78, 17);
            this.chkSound.TabIndex = 43;
            this.chkSound.Text = "Play sound";
            this.chkSound.UseVisualStyleBackColor = false;
            this.chkSound.CheckedChanged += new System.EventHandler(this.chkSound_CheckedChanged);
            // 
            // btnSoundFile
            // 
            this.btnSoundFile.Location = new System.Drawing.Point(477, 9);
            this.btnSoundFile.Name = "btnSoundFile";
            this.btnSoundFile.Size = new System.Drawing.Size(26, 23);
            this.btnSoundFile.TabIndex = 45;
            this.btnSoundFile.Text = "...";
            this.btnSoundFile.UseVisualStyleBackColor = true;
            this.btnSoundFile.Click += new System.EventHandler(this.btnSoundFile_Click);
            // 
            // txtSoundFile
            // 
            this.txtSoundFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtSoundFile.ForeColor = System.Drawing.Color.Silver;
            this.txtSoundFile.Location = new System.Drawing.Point(114, 11);
            this.txtSoundFile.Name = "txtSoundFile";
            this.txtSoundFile.ReadOnly = true;
            this.txtSoundFile.Size = new System.Drawing.Size(359, 20);
            this.txtSoundFile.TabIndex = 44;
            this.txtSoundFile.Text = "choose sound file";
            // 
            // txtPrinterName
            // 
            this.txtPrinterName.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrinterName.Location = new System.Drawing.Point(124, 364);
            this.txtPrinterName.Name = "txtPrinterName";
            this.txtPrinterName.ReadOnly = true;
            this.txtPrinterName.Size = new System.Drawing.Size(359, 20);
            this.txtPrinterName.TabIndex = 31;
            // 
            // chkAlert
            // 
            this.chkAlert.AutoSize = true;
            this.chkAlert.BackColor = System.Drawing.Color.Transparent;
            this.chkAlert.Location = new System.Drawing.Point(6, 203);
            this.chkAlert.Name = "chkAlert";
            this.chkAlert.Size = new System.Drawing.Size(77, 17);
            this.chkAlert.TabIndex = 55;
            this.chkAlert.Text = "Show Alert";
            this.chkAlert.UseVisualStyleBackColor = false;
            this.chkAlert.CheckedChanged += new System.EventHandler(this.chkAlert_CheckedChanged);
            // 
            // chkMoveTo
            // 
            this.chkMoveTo.AutoSize = true;
            this.chkMoveTo.BackColor = System.Drawing.Color.Transparent;
            this.chkMoveTo.Location = new System.Drawing.Point(16, 436);
            this.chkMoveTo.Name = "chkMoveTo";
            this.chkMoveTo.Size = new System.Drawing.Size(69, 17);
            this.chkMoveTo.TabIndex = 37;
            this.chkMoveTo.Text = "Move To";
            this.chkMoveTo.UseVisualStyleBackColor = false;
            this.chkMoveTo.CheckedChanged += new System.EventHandler(this.chkMoveTo_CheckedChanged);
            // 
            // chkCopyTo
            // 
            this.chkCopyTo.AutoSize = true;
            this.chkCopyTo.BackColor = System.Drawing.Color.Transparent;
            this.chkCopyTo.Location = new System.Drawing.Point(16, 410);
            this.chkCopyTo.Name = "chkCopyTo";
            this.chkCopyTo.Size = new System.Drawing.Size(66, 17);
            this.chkCopyTo.TabIndex = 33;
            this.chkCopyTo.Text = "Copy To";
            this.chkCopyTo.UseVisualStyleBackColor = false;
            this.chkCopyTo.CheckedChanged += new System.EventHandler(this.chkCopyTo_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint.Location = new System.Drawing.Point(16, 364);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(47, 17);
            this.chkPrint.TabIndex = 30;
            this.chkPrint.Text = "Print";
            this.chkPrint.UseVisualStyleBackColor = false;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
            // 
            // chkDetach
            // 
            this.chkDetach.AutoSize = true;
            this.chkDetach.BackColor = System.Drawing.Color.Transparent;
            this.chkDetach.Location = new System.Drawing.Point(16, 338);
            this.chkDetach.Name = "chkDetach";
            this.chkDetach.Size = new System.Drawing.Size(85, 17);
            this.chkDetach.TabIndex = 26;
            this.chkDetach.Text = "Attachments";
            this.chkDetach.UseVisualStyleBackColor = false;
            this.chkDetach.CheckedChanged += new System.EventHandler(this.chkDetach_CheckedChanged);
            // 
            // chkExport
            // 
            this.chkExport.AutoSize = true;
            this.chkExport.BackColor = System.Drawing.Color.Transparent;
            this.chkExport.Location = new System.Drawing.Point(16, 312);
            this.chkExport.Name = "chkExport";
            this.chkExport.Size = new System.Drawing.Size(71, 17);
            this.chkExport.TabIndex = 22;
            this.chkExport.Text = "Export As";
            this.chkExport.UseVisualStyleBackColor = false;
            this.chkExport.CheckedChanged += new System.EventHandler(this.chkExport_CheckedChanged);
            // 
            // chkReply
            // 
            this.chkReply.AutoSize = true;
            this.chkReply.BackColor = System.Drawing.Color.Transparent;
            this.chkReply.Location = new System.Drawing.Point(16, 284);
            this.chkReply.Name = "chkReply";
            this.chkReply.Size = new System.Drawing.Size(53, 17);
            this.chkReply.TabIndex = 19;
            this.chkReply.Text = "Reply";
            this.chkReply.UseVisualStyleBackColor = false;
            this.chkReply.CheckedChanged += new System.EventHandler(this.chkReply_CheckedChanged);
            // 
            // chkForward
            // 
            this.chkForward.AutoSize = true;
            this.chkForward.BackColor = System.Drawing.Color.Transparent;
            this.chkForward.Location = new System.Drawing.Point(16, 171);
            this.chkForward.Name = "chkForward";
            this.chkForward.Size = new System.Drawing.Size(64, 17);
            this.chkForward.TabIndex = 15;
            this.chkForward.Text = "Forward";
            this.chkForward.UseVisualStyleBackColor = false;
            this.chkForward.CheckedChanged += new System.EventHandler(this.chkForward_CheckedChanged);
            // 
            // chkSetSubject
            // 
            this.chkSetSubject.AutoSize = true;
            this.chkSetSubject.BackColor = System.Drawing.Color.Transparent;
            this.chkSetSubject.Location = new System.Drawing.Point(16, 145);
            this.chkSetSubject.Name = "chkSetSubject";
            this.chkSetSubject.Size = new System.Drawing.Size(62, 17);
            this.chkSetSubject.TabIndex = 12;
            this.chkSetSubject.Text = "Subject";
            this.chkSetSubject.UseVisualStyleBackColor = false;
            this.chkSetSubject.CheckedChanged += new System.EventHandler(this.chkSetSubject_CheckedChanged);
            // 
            // chkSetCategory
            // 
            this.chkSetCategory.AutoSize = true;
            this.chkSetCategory.BackColor = System.Drawing.Color.Transparent;
            this.chkSetCategory.Location = new System.Drawing.Point(16, 117);
            this.chkSetCategory.Name = "chkSetCategory";
            this.chkSetCategory.Size = new System.Drawing.Size(76, 17);
            this.chkSetCategory.TabIndex = 8;
            this.chkSetCategory.Text = "Categories";
            this.chkSetCategory.UseVisualStyleBackColor = false;
            this.chkSetCategory.CheckedChanged += new System.EventHandler(this.chkSetCategory_CheckedChanged);
            // 
            // chkSetFlag
            // 
            this.chkSetFlag.AutoSize = true;
            this.chkSetFlag.BackColor = System.Drawing.Color.Transparent;
            this.chkSetFlag.Location = new System.Drawing.Point(16, 89);
            this.chkSetFlag.Name = "chkSetFlag";
            this.chkSetFlag.Size = new System.Drawing.Size(79, 17);
            this.chkSetFlag.TabIndex = 5;
            this.chkSetFlag.Text = "Flag Status";
            this.chkSetFlag.UseVisualStyleBackColor = false;
            this.chkSetFlag.CheckedChanged += new System.EventHandler(this.chkSetFlag_CheckedChanged);
            // 
            // chkSetImportance
            // 
            this.chkSetImportance.AutoSize = true;
            this.chkSetImportance.BackColor = System.Drawing.Color.Transparent;
            this.chkSetImportance.Location = new System.Drawing.Point(16, 62);
            this.chkSetImportance.Name = "chkSetImportance";
            this.chkSetImportance.Size = new System.Drawing.Size(79, 17);
            this.chkSetImportance.TabIndex = 3;
            this.chkSetImportance.Text = "Importance";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
