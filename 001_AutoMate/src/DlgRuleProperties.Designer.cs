namespace AutoMate
{
    public partial class DlgRuleProperties
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSourceFolder;
        private System.Windows.Forms.ListView lstCc;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ImageList imlAddresses;
        private System.Windows.Forms.ListView lstTo;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lstFrom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.RadioButton rbPropertyMatchAny;
        private System.Windows.Forms.RadioButton rbPropertyMatchAll;
        private System.Windows.Forms.CheckBox chkAttachIgnoreCase;
        private System.Windows.Forms.CheckBox chkAttachExactMatch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblKB1;
        private System.Windows.Forms.CheckBox chkMessageSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnCategory;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbSubjectClause;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkDupBody;
        private System.Windows.Forms.CheckBox chkDupAttachments;
        private System.Windows.Forms.CheckBox chkDupMsgID;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkDupRecipients;
        private System.Windows.Forms.CheckBox chkDupReceiveTime;
        private System.Windows.Forms.CheckBox chkDupSubject;
        private System.Windows.Forms.CheckBox chkDupSentTime;
        private System.Windows.Forms.CheckBox chkDupSenderName;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtCntr5Value;
        private System.Windows.Forms.ComboBox cmbCntr5Operator;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCntr4Value;
        private System.Windows.Forms.ComboBox cmbCntr4Operator;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtCntr3Value;
        private System.Windows.Forms.ComboBox cmbCntr3Operator;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCntr2Value;
        private System.Windows.Forms.ComboBox cmbCntr2Operator;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtCntr1Value;
        private System.Windows.Forms.ComboBox cmbCntr1Operator;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckedListBox lstMsgTypes;
        private System.Windows.Forms.RadioButton rbSelectedMsgTypes;
        private System.Windows.Forms.RadioButton rbAllMsgTypes;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnInsertField;
        private System.Windows.Forms.CheckBox chkModifyCounters;
        private System.Windows.Forms.CheckBox chkStopProcessing;
        private System.Windows.Forms.Button btnProgramChoose;
        private System.Windows.Forms.TextBox txtProgramName;
        private System.Windows.Forms.CheckBox chkRunProgram;
        private System.Windows.Forms.CheckBox chkSendMsg;
        private System.Windows.Forms.CheckBox chkDelete;
        private System.Windows.Forms.TextBox txtAlert;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Button btnSoundFile;
        private System.Windows.Forms.TextBox txtSoundFile;
        private System.Windows.Forms.CheckBox chkAlert;
        private System.Windows.Forms.CheckBox chkMoveTo;
        private System.Windows.Forms.CheckBox chkCopyTo;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkDetach;
        private System.Windows.Forms.CheckBox chkExport;
        private System.Windows.Forms.CheckBox chkReply;
        private System.Windows.Forms.CheckBox chkForward;
        private System.Windows.Forms.CheckBox chkSetSubject;
        private System.Windows.Forms.CheckBox chkSetCategory;
        private System.Windows.Forms.CheckBox chkSetFlag;
        private System.Windows.Forms.CheckBox chkSetImportance;
        private System.Windows.Forms.CheckBox chkSetStatus;
        private System.Windows.Forms.Button btnAttachmentFolder;
        private System.Windows.Forms.Button btnExportFolder;
        private System.Windows.Forms.Button btnMoveFolder;
        private System.Windows.Forms.Button btnCopyFolder;
        private System.Windows.Forms.Button btnCategoryAction;
        private System.Windows.Forms.TextBox txtSetSubject;
        private System.Windows.Forms.TextBox txtSetCategory;
        private System.Windows.Forms.Label lblActionsHeading;
        private System.Windows.Forms.LinkLabel lnkBlockedSender2;
        private System.Windows.Forms.LinkLabel lnkSafeSender2;
        private System.Windows.Forms.LinkLabel lnkBlockedSender1;
        private System.Windows.Forms.LinkLabel lnkSafeSender1;
        private System.Windows.Forms.LinkLabel lnkAddressbook;
        private System.Windows.Forms.CheckBox chkExceptIfDomainInBlockedList;
        private System.Windows.Forms.CheckBox chkExceptIfDomainInSafeList;
        private System.Windows.Forms.CheckBox chkExceptIfInBlockedList;
        private System.Windows.Forms.CheckBox chkExceptIfInSafeList;
        private System.Windows.Forms.CheckBox chkExceptInAB;
        private System.Windows.Forms.CheckBox chkExceptFlagStatus;
        private System.Windows.Forms.CheckBox chkExceptImportance;
        private System.Windows.Forms.CheckBox chkExceptHeader;
        private System.Windows.Forms.CheckBox chkExceptCategory;
        private System.Windows.Forms.CheckBox chkExceptMessage;
        private System.Windows.Forms.CheckBox chkExceptSubject;
        private System.Windows.Forms.CheckBox chkExceptCc;
        private System.Windows.Forms.CheckBox chkExceptTo;
        private System.Windows.Forms.CheckBox chkExceptFrom;
        private System.Windows.Forms.Button btnExceptCategory;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rbRunManually;
        private System.Windows.Forms.RadioButton rbRunAlways;
        private System.Windows.Forms.RadioButton rbRunOnceDaily;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.DateTimePicker dtpToHour;
        private System.Windows.Forms.Label lblOnlyRunTo;
        private System.Windows.Forms.DateTimePicker dtpFromHour;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.Label lblOnlyRunFrom;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label16;
        private DevComponents.DotNetBar.SuperTabControl tabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private System.Windows.Forms.CheckBox chkEntireConversation;
        private DevComponents.DotNetBar.LabelX lblModified;
        private DevComponents.DotNetBar.LabelX lblCreated;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLastExecutionTime;
        private DevComponents.DotNetBar.LabelX lblCurrentTimestamp;
        private DevComponents.DotNetBar.LabelX lblSrcFolder;
        private DevComponents.DotNetBar.LabelX lblRuleType;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpToDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpFromDate;
        private DevComponents.DotNetBar.LabelX lblNewerThan;
        private DevComponents.DotNetBar.LabelX lblOlderThan;
        private System.Windows.Forms.CheckBox chkDynamicSourceFolder;
        private System.Windows.Forms.ComboBox cmbNewerThan;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRuleCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolder;
        private System.Windows.Forms.CheckBox chkQuickRunEnable;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.CheckBox chkProcessNewer;
        private System.Windows.Forms.CheckBox chkRecurseSubfolders;
        private Quaroro.UI.Controls.NotificationBar nbInformation;
        private System.Windows.Forms.ComboBox cmbMessageTime;
        private System.Windows.Forms.ComboBox cmbRuleType;
        private DevComponents.DotNetBar.ButtonX btnGroup;
        private DevComponents.DotNetBar.SuperTabItem tabBasics;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private System.Windows.Forms.ComboBox cmbMonthOfYear;
        private System.Windows.Forms.GroupBox grpOnlyRunBetween;
        private DevComponents.DotNetBar.ButtonX btnNoDays;
        private System.Windows.Forms.CheckBox chkOnlyRunTimes;
        private DevComponents.DotNetBar.ButtonX btnWeekDays;
        private DevComponents.DotNetBar.ButtonX btnAllDays;
        private System.Windows.Forms.ComboBox cmbRunEvery;
        private System.Windows.Forms.RadioButton rbRunEvery;
        private System.Windows.Forms.ComboBox cmbRunMeridian;
        private System.Windows.Forms.ComboBox cmbRunMinute;
        private System.Windows.Forms.ComboBox cmbRunHour;
        private System.Windows.Forms.ComboBox cmbDayOfWeek;
        private DevComponents.DotNetBar.SuperTabItem tabScheduling;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.ButtonX btnExceptCcDomain;
        private DevComponents.DotNetBar.ButtonX btnExceptToDomain;
        private DevComponents.DotNetBar.ButtonX btnExceptFromDomain;
        private DevComponents.DotNetBar.ButtonX btnExceptCcSort;
        private DevComponents.DotNetBar.ButtonX btnExceptToSort;
        private DevComponents.DotNetBar.ButtonX btnExceptFromSort;
        private DevComponents.DotNetBar.ButtonX btnExceptCcList;
        private DevComponents.DotNetBar.ButtonX btnExceptToList;
        private DevComponents.DotNetBar.ButtonX btnExceptFromList;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.SuperTabItem tabExceptions;
        private System.Windows.Forms.CheckBox chkExceptIfStatus;
        private System.Windows.Forms.ComboBox cmbExceptStatus;
        private DevComponents.DotNetBar.LabelX lblExceptionsSpacer;
        private System.Windows.Forms.ComboBox cmbExceptFlagStatus;
        private System.Windows.Forms.ComboBox cmbExceptImportance;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptHeader;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptSubject;
        private DevComponents.DotNetBar.ButtonX btnExceptCcAB;
        private DevComponents.DotNetBar.ButtonX btnExceptCcRemove;
        private DevComponents.DotNetBar.ButtonX btnExceptCcAdd;
        private System.Windows.Forms.ListView lstExceptCc;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ComboBox cmbExceptHeaderClause;
        private System.Windows.Forms.ComboBox cmbExceptMessageClause;
        private System.Windows.Forms.ComboBox cmbExceptSubjectClause;
        private DevComponents.DotNetBar.ButtonX btnExceptToAB;
        private DevComponents.DotNetBar.ButtonX btnExceptToRemove;
        private DevComponents.DotNetBar.ButtonX btnExceptToAdd;
        private System.Windows.Forms.ListView lstExceptTo;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private DevComponents.DotNetBar.ButtonX btnExceptFromAB;
        private DevComponents.DotNetBar.ButtonX btnExceptFromRemove;
        private DevComponents.DotNetBar.ButtonX btnExceptFromAdd;
        private System.Windows.Forms.ListView lstExceptFrom;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.ButtonX btnAutoBccDelete;
        private DevComponents.DotNetBar.ButtonX btnAutoBccAB;
        private DevComponents.DotNetBar.ButtonX btnAutoBccAdd;
        private System.Windows.Forms.ListView lstAutoBcc;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.CheckBox chkAutoBcc;
        private System.Windows.Forms.TextBox txtConfirmPrompt;
        private System.Windows.Forms.CheckBox chkConfirmPrompt;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSMSNumber;
        private System.Windows.Forms.CheckBox chkSendSMS;
        private System.Windows.Forms.ComboBox cmbExtractText;
        private System.Windows.Forms.CheckBox chkExtractText;
        private System.Windows.Forms.ComboBox cmbExecuteRule;
        private System.Windows.Forms.CheckBox chkExecuteRule;
        private System.Windows.Forms.Button btnForwardOFT;
        private System.Windows.Forms.Button btnReplyOFT;
        private System.Windows.Forms.ComboBox cmbRespondType;
        private System.Windows.Forms.CheckBox chkRespond;
        private System.Windows.Forms.Button btnSendOFT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtModifyCounter;
        private System.Windows.Forms.CheckBox chkCreateTask;
        private DevComponents.DotNetBar.LabelX lblActionsSpacer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSendTemplate;
        private System.Windows.Forms.ComboBox cmbDetachTo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDetachFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExportFolder;
        private System.Windows.Forms.ComboBox cmbExportTo;
        private System.Windows.Forms.Button btnTaskOptions;
        private System.Windows.Forms.Button btnSMSOptions;
        private System.Windows.Forms.Button btnAttachmentOptions;
        private System.Windows.Forms.Button btnExportOptions;
        private DevComponents.DotNetBar.ButtonX btnClearSendTemplate;
        private DevComponents.DotNetBar.ButtonX btnClearForwardTemplate;
        private DevComponents.DotNetBar.ButtonX btnClearReplyTemplate;
        private DevComponents.DotNetBar.ButtonX btnSendAB;
        private DevComponents.DotNetBar.ButtonX btnSendRemove;
        private DevComponents.DotNetBar.ButtonX btnSendAdd;
        private System.Windows.Forms.ListView lstSend;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ComboBox cmbReplyTo;
        private System.Windows.Forms.CheckBox chkCreateNoteEnable;
        private System.Windows.Forms.ComboBox cmbDeleteType;
        private System.Windows.Forms.ComboBox cmbSetCategory;
        private System.Windows.Forms.ComboBox cmbSetFlagStatus;
        private System.Windows.Forms.ComboBox cmbSetImportance;
        private System.Windows.Forms.ComboBox cmbSetStatus;
        private System.Windows.Forms.ComboBox cmbTargetPrinter;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMoveFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCopyFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtForwardTemplate;
        private System.Windows.Forms.Button btnSendToOptions;
        private System.Windows.Forms.Button btnAlertOptions;
        private System.Windows.Forms.Button btnProgramConfig;
        private DevComponents.DotNetBar.ButtonX btnForwardAB;
        private DevComponents.DotNetBar.ButtonX btnForwardRemove;
        private DevComponents.DotNetBar.ButtonX btnForwardAdd;
        private System.Windows.Forms.ListView lstForward;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReplyTemplate;
        private System.Windows.Forms.CheckBox chkOpenMessage;
        private System.Windows.Forms.Button btnSoundPlay;
        private System.Windows.Forms.Button btnModifyCounters;
        private System.Windows.Forms.Button btnReplyWith;
        private System.Windows.Forms.Button btnMoveOptions;
        private System.Windows.Forms.Button btnFlagCustom;
        private System.Windows.Forms.Button btnCopyOptions;
        private System.Windows.Forms.Button btnForwardTemplate;
        private System.Windows.Forms.Button btnPrintOptions;
        private DevComponents.DotNetBar.SuperTabItem tabActions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblInactiveMax;
        private System.Windows.Forms.Label lblInactiveMin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar sldrJunkSensitivity;
        private System.Windows.Forms.CheckBox chkEnableJunkFiltering;
        private System.Windows.Forms.Panel pnlAdvancedTop;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel pnlCounters;
        private System.Windows.Forms.Label label38;
        private DevComponents.DotNetBar.SuperTabItem tabAdvanced;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem tabDuplicates;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private System.Windows.Forms.Button btnSelectMessage;
        private System.Windows.Forms.CheckBox chkTrackingStatus;
        private System.Windows.Forms.TextBox txtTrackingSentOn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTrackedMessage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkAutoDeleteTracking;
        private System.Windows.Forms.ComboBox cmbHour;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpReplyDate;
        private DevComponents.DotNetBar.SuperTabItem tabTrackConditions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.ButtonX btnHdrView;
        private DevComponents.DotNetBar.ButtonX btnRegexHeader;
        private DevComponents.DotNetBar.ButtonX btnRegexBody;
        private DevComponents.DotNetBar.ButtonX btnRegexSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeMost;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeLeast;
        private System.Windows.Forms.ComboBox cmbAttachments;
        private System.Windows.Forms.ComboBox cmbOnlyItems;
        private System.Windows.Forms.ComboBox cmbFlagStatus;
        private System.Windows.Forms.ComboBox cmbImportance;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ComboBox cmbHeaderClause;
        private System.Windows.Forms.ComboBox cmbCategoryClause;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHeader;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSubject;
        private System.Windows.Forms.ComboBox cmbMessageClause;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label lblAtMost;
        private System.Windows.Forms.Label lblKB2;
        private System.Windows.Forms.Label lblAtLeast;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAttachmentName;
        private DevComponents.DotNetBar.SuperTabItem tabConditions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private System.Windows.Forms.Panel pnlCc;
        private DevComponents.DotNetBar.LabelX lblCc;
        private DevComponents.DotNetBar.ButtonX btnCcAddList;
        private System.Windows.Forms.CheckBox chkCcDynamic;
        private DevComponents.DotNetBar.ButtonX btnCcAdd;
        private DevComponents.DotNetBar.ButtonX btnCcRemove;
        private DevComponents.DotNetBar.ButtonX btnCcAB;
        private System.Windows.Forms.ComboBox cmbCc;
        private DevComponents.DotNetBar.ButtonX btnCcAddPhrase;
        private DevComponents.DotNetBar.ButtonX btnCcAddDomain;
        private DevComponents.DotNetBar.ButtonX btnCcSort;
        private System.Windows.Forms.Panel pnlBcc;
        private System.Windows.Forms.ListView lstBcc;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private DevComponents.DotNetBar.ButtonX btnBccAddList;
        private DevComponents.DotNetBar.LabelX lblBcc;
        private DevComponents.DotNetBar.ButtonX btnBccAdd;
        private DevComponents.DotNetBar.ButtonX btnBccRemove;
        private DevComponents.DotNetBar.ButtonX btnBccAB;
        private DevComponents.DotNetBar.ButtonX btnBccAddPhrase;
        private DevComponents.DotNetBar.ButtonX btBccSort;
        private DevComponents.DotNetBar.ButtonX btnBccAddDomain;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.ComboBox cmbTo;
        private System.Windows.Forms.ComboBox cmbFrom;
        private DevComponents.DotNetBar.ButtonX btnToAddList;
        private DevComponents.DotNetBar.ButtonX btnFromAddList;
        private DevComponents.DotNetBar.ButtonX btnToSort;
        private DevComponents.DotNetBar.ButtonX btnFromSort;
        private DevComponents.DotNetBar.ButtonX btnToAddDomain;
        private DevComponents.DotNetBar.ButtonX btnFromAddDomain;
        private DevComponents.DotNetBar.ButtonX btnToAddPhrase;
        private DevComponents.DotNetBar.ButtonX btnFromAddPhrase;
        private System.Windows.Forms.CheckBox chkSentOnBehalf;
        private System.Windows.Forms.CheckBox chkFromDynamic;
        private System.Windows.Forms.CheckBox chkToDynamic;
        private DevComponents.DotNetBar.LabelX lblTo;
        private DevComponents.DotNetBar.LabelX lblFromTo;
        private DevComponents.DotNetBar.ButtonX btnToAB;
        private DevComponents.DotNetBar.ButtonX btnFromAdd;
        private DevComponents.DotNetBar.ButtonX btnToRemove;
        private DevComponents.DotNetBar.ButtonX btnToAdd;
        private DevComponents.DotNetBar.ButtonX btnFromRemove;
        private DevComponents.DotNetBar.ButtonX btnFromAB;
        private DevComponents.DotNetBar.SuperTabItem tabAddresses;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.ButtonX btnAddUpdate;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnNextRec;
        private DevComponents.DotNetBar.ButtonX btnPrevRec;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnRunRule;
        private DevComponents.DotNetBar.ButtonX btnTest;
        private DevComponents.DotNetBar.ButtonX btnSaveAsFavorite;
        private RestoreState.RealPosition realPosition1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRuleProperties));
            this.btnSourceFolder = new System.Windows.Forms.Button();
            this.lstCc = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lstFrom = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.cmbSubjectClause = new System.Windows.Forms.ComboBox();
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
            this.btnInsertField = new System.Windows.Forms.Button();
            this.chkModifyCounters = new System.Windows.Forms.CheckBox();
            this.chkStopProcessing = new System.Windows.Forms.CheckBox();
            this.btnProgramChoose = new System.Windows.Forms.Button();
            this.txtProgramName = new System.Windows.Forms.TextBox();
            this.chkRunProgram = new System.Windows.Forms.CheckBox();
            this.chkSendMsg = new System.Windows.Forms.CheckBox();
            this.chkDelete = new System.Windows.Forms.CheckBox();
            this.txtAlert = new System.Windows.Forms.TextBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.btnSoundFile = new System.Windows.Forms.Button();
            this.txtSoundFile = new System.Windows.Forms.TextBox();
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
            this.txtSetSubject = new System.Windows.Forms.TextBox();
            this.txtSetCategory = new System.Windows.Forms.TextBox();
            this.lblActionsHeading = new System.Windows.Forms.Label();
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
            this.rbRunAlways = new System.Windows.Forms.RadioButton();
            this.rbRunOnceDaily = new System.Windows.Forms.RadioButton();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.dtpToHour = new System.Windows.Forms.DateTimePicker();
            this.lblOnlyRunTo = new System.Windows.Forms.Label();
            this.dtpFromHour = new System.Windows.Forms.DateTimePicker();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.lblOnlyRunFrom = new System.Windows.Forms.Label();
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
            this.chkEntireConversation = new System.Windows.Forms.CheckBox();
            this.lblModified = new DevComponents.DotNetBar.LabelX();
            this.lblCreated = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtLastExecutionTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCurrentTimestamp = new DevComponents.DotNetBar.LabelX();
            this.lblSrcFolder = new DevComponents.DotNetBar.LabelX();
            this.lblRuleType = new DevComponents.DotNetBar.LabelX();
            this.dtpToDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtpFromDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblNewerThan = new DevComponents.DotNetBar.LabelX();
            this.lblOlderThan = new DevComponents.DotNetBar.LabelX();
            this.chkDynamicSourceFolder = new System.Windows.Forms.CheckBox();
            this.cmbNewerThan = new System.Windows.Forms.ComboBox();
            this.txtRuleCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkQuickRunEnable = new System.Windows.Forms.CheckBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.chkProcessNewer = new System.Windows.Forms.CheckBox();
            this.chkRecurseSubfolders = new System.Windows.Forms.CheckBox();
            this.nbInformation = new Quaroro.UI.Controls.NotificationBar();
            this.cmbMessageTime = new System.Windows.Forms.ComboBox();
            this.cmbRuleType = new System.Windows.Forms.ComboBox();
            this.btnGroup = new DevComponents.DotNetBar.ButtonX();
            this.tabBasics = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cmbMonthOfYear = new System.Windows.Forms.ComboBox();
            this.grpOnlyRunBetween = new System.Windows.Forms.GroupBox();
            this.btnNoDays = new DevComponents.DotNetBar.ButtonX();
            this.chkOnlyRunTimes = new System.Windows.Forms.CheckBox();
            this.btnWeekDays = new DevComponents.DotNetBar.ButtonX();
            this.btnAllDays = new DevComponents.DotNetBar.ButtonX();
            this.cmbRunEvery = new System.Windows.Forms.ComboBox();
            this.rbRunEvery = new System.Windows.Forms.RadioButton();
            this.cmbRunMeridian = new System.Windows.Forms.ComboBox();
            this.cmbRunMinute = new System.Windows.Forms.ComboBox();
            this.cmbRunHour = new System.Windows.Forms.ComboBox();
            this.cmbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.tabScheduling = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnExceptCcDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcSort = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToSort = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromSort = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcList = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToList = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromList = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.chkExceptIfStatus = new System.Windows.Forms.CheckBox();
            this.cmbExceptStatus = new System.Windows.Forms.ComboBox();
            this.lblExceptionsSpacer = new DevComponents.DotNetBar.LabelX();
            this.cmbExceptFlagStatus = new System.Windows.Forms.ComboBox();
            this.cmbExceptImportance = new System.Windows.Forms.ComboBox();
            this.txtExceptCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExceptSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnExceptCcAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptCcAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptCc = new System.Windows.Forms.ListView();
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmbExceptHeaderClause = new System.Windows.Forms.ComboBox();
            this.cmbExceptMessageClause = new System.Windows.Forms.ComboBox();
            this.cmbExceptSubjectClause = new System.Windows.Forms.ComboBox();
            this.btnExceptToAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptToAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptTo = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnExceptFromAB = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnExceptFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstExceptFrom = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabExceptions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnAutoBccDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnAutoBccAB = new DevComponents.DotNetBar.ButtonX();
            this.btnAutoBccAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstAutoBcc = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.chkAutoBcc = new System.Windows.Forms.CheckBox();
            this.txtConfirmPrompt = new System.Windows.Forms.TextBox();
            this.chkConfirmPrompt = new System.Windows.Forms.CheckBox();
            this.txtSMSNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkSendSMS = new System.Windows.Forms.CheckBox();
            this.cmbExtractText = new System.Windows.Forms.ComboBox();
            this.chkExtractText = new System.Windows.Forms.CheckBox();
            this.cmbExecuteRule = new System.Windows.Forms.ComboBox();
            this.chkExecuteRule = new System.Windows.Forms.CheckBox();
            this.btnForwardOFT = new System.Windows.Forms.Button();
            this.btnReplyOFT = new System.Windows.Forms.Button();
            this.cmbRespondType = new System.Windows.Forms.ComboBox();
            this.chkRespond = new System.Windows.Forms.CheckBox();
            this.btnSendOFT = new System.Windows.Forms.Button();
            this.txtModifyCounter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkCreateTask = new System.Windows.Forms.CheckBox();
            this.lblActionsSpacer = new DevComponents.DotNetBar.LabelX();
            this.txtSendTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbDetachTo = new System.Windows.Forms.ComboBox();
            this.txtDetachFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtExportFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbExportTo = new System.Windows.Forms.ComboBox();
            this.btnTaskOptions = new System.Windows.Forms.Button();
            this.btnSMSOptions = new System.Windows.Forms.Button();
            this.btnAttachmentOptions = new System.Windows.Forms.Button();
            this.btnExportOptions = new System.Windows.Forms.Button();
            this.btnClearSendTemplate = new DevComponents.DotNetBar.ButtonX();
            this.btnClearForwardTemplate = new DevComponents.DotNetBar.ButtonX();
            this.btnClearReplyTemplate = new DevComponents.DotNetBar.ButtonX();
            this.btnSendAB = new DevComponents.DotNetBar.ButtonX();
            this.btnSendRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnSendAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstSend = new System.Windows.Forms.ListView();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmbReplyTo = new System.Windows.Forms.ComboBox();
            this.chkCreateNoteEnable = new System.Windows.Forms.CheckBox();
            this.cmbDeleteType = new System.Windows.Forms.ComboBox();
            this.cmbSetCategory = new System.Windows.Forms.ComboBox();
            this.cmbSetFlagStatus = new System.Windows.Forms.ComboBox();
            this.cmbSetImportance = new System.Windows.Forms.ComboBox();
            this.cmbSetStatus = new System.Windows.Forms.ComboBox();
            this.cmbTargetPrinter = new System.Windows.Forms.ComboBox();
            this.txtMoveFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCopyFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtForwardTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSendToOptions = new System.Windows.Forms.Button();
            this.btnAlertOptions = new System.Windows.Forms.Button();
            this.btnProgramConfig = new System.Windows.Forms.Button();
            this.btnForwardAB = new DevComponents.DotNetBar.ButtonX();
            this.btnForwardRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnForwardAdd = new DevComponents.DotNetBar.ButtonX();
            this.lstForward = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtReplyTemplate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkOpenMessage = new System.Windows.Forms.CheckBox();
            this.btnSoundPlay = new System.Windows.Forms.Button();
            this.btnModifyCounters = new System.Windows.Forms.Button();
            this.btnReplyWith = new System.Windows.Forms.Button();
            this.btnMoveOptions = new System.Windows.Forms.Button();
            this.btnFlagCustom = new System.Windows.Forms.Button();
            this.btnCopyOptions = new System.Windows.Forms.Button();
            this.btnForwardTemplate = new System.Windows.Forms.Button();
            this.btnPrintOptions = new System.Windows.Forms.Button();
            this.tabActions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInactiveMax = new System.Windows.Forms.Label();
            this.lblInactiveMin = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.sldrJunkSensitivity = new System.Windows.Forms.TrackBar();
            this.chkEnableJunkFiltering = new System.Windows.Forms.CheckBox();
            this.pnlAdvancedTop = new System.Windows.Forms.Panel();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pnlCounters = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.tabAdvanced = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabDuplicates = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnSelectMessage = new System.Windows.Forms.Button();
            this.chkTrackingStatus = new System.Windows.Forms.CheckBox();
            this.txtTrackingSentOn = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTrackedMessage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkAutoDeleteTracking = new System.Windows.Forms.CheckBox();
            this.cmbHour = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpReplyDate = new System.Windows.Forms.DateTimePicker();
            this.tabTrackConditions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnHdrView = new DevComponents.DotNetBar.ButtonX();
            this.btnRegexHeader = new DevComponents.DotNetBar.ButtonX();
            this.btnRegexBody = new DevComponents.DotNetBar.ButtonX();
            this.btnRegexSubject = new DevComponents.DotNetBar.ButtonX();
            this.txtMessageSizeMost = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMessageSizeLeast = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbAttachments = new System.Windows.Forms.ComboBox();
            this.cmbOnlyItems = new System.Windows.Forms.ComboBox();
            this.cmbFlagStatus = new System.Windows.Forms.ComboBox();
            this.cmbImportance = new System.Windows.Forms.ComboBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbHeaderClause = new System.Windows.Forms.ComboBox();
            this.cmbCategoryClause = new System.Windows.Forms.ComboBox();
            this.txtCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbMessageClause = new System.Windows.Forms.ComboBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblAtMost = new System.Windows.Forms.Label();
            this.lblKB2 = new System.Windows.Forms.Label();
            this.lblAtLeast = new System.Windows.Forms.Label();
            this.txtAttachmentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabConditions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlCc = new System.Windows.Forms.Panel();
            this.lblCc = new DevComponents.DotNetBar.LabelX();
            this.btnCcAddList = new DevComponents.DotNetBar.ButtonX();
            this.chkCcDynamic = new System.Windows.Forms.CheckBox();
            this.btnCcAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnCcRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnCcAB = new DevComponents.DotNetBar.ButtonX();
            this.cmbCc = new System.Windows.Forms.ComboBox();
            this.btnCcAddPhrase = new DevComponents.DotNetBar.ButtonX();
            this.btnCcAddDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnCcSort = new DevComponents.DotNetBar.ButtonX();
            this.pnlBcc = new System.Windows.Forms.Panel();
            this.lstBcc = new System.Windows.Forms.ListView();
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnBccAddList = new DevComponents.DotNetBar.ButtonX();
            this.lblBcc = new DevComponents.DotNetBar.LabelX();
            this.btnBccAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnBccRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnBccAB = new DevComponents.DotNetBar.ButtonX();
            this.btnBccAddPhrase = new DevComponents.DotNetBar.ButtonX();
            this.btBccSort = new DevComponents.DotNetBar.ButtonX();
            this.btnBccAddDomain = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cmbTo = new System.Windows.Forms.ComboBox();
            this.cmbFrom = new System.Windows.Forms.ComboBox();
            this.btnToAddList = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAddList = new DevComponents.DotNetBar.ButtonX();
            this.btnToSort = new DevComponents.DotNetBar.ButtonX();
            this.btnFromSort = new DevComponents.DotNetBar.ButtonX();
            this.btnToAddDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAddDomain = new DevComponents.DotNetBar.ButtonX();
            this.btnToAddPhrase = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAddPhrase = new DevComponents.DotNetBar.ButtonX();
            this.chkSentOnBehalf = new System.Windows.Forms.CheckBox();
            this.chkFromDynamic = new System.Windows.Forms.CheckBox();
            this.chkToDynamic = new System.Windows.Forms.CheckBox();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.lblFromTo = new DevComponents.DotNetBar.LabelX();
            this.btnToAB = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnToRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnToAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnFromRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnFromAB = new DevComponents.DotNetBar.ButtonX();
            this.tabAddresses = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnAddUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnNextRec = new DevComponents.DotNetBar.ButtonX();
            this.btnPrevRec = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnRunRule = new DevComponents.DotNetBar.ButtonX();
            this.btnTest = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveAsFavorite = new DevComponents.DotNetBar.ButtonX();
            this.realPosition1 = new RestoreState.RealPosition(this.components);
            this.mnuContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            this.superTabControlPanel4.SuspendLayout();
            this.grpOnlyRunBetween.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldrJunkSensitivity)).BeginInit();
            this.pnlAdvancedTop.SuspendLayout();
            this.pnlCounters.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.pnlCc.SuspendLayout();
            this.pnlBcc.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSourceFolder
            // 
            this.btnSourceFolder.Location = new System.Drawing.Point(469, 75);
            this.btnSourceFolder.Name = "btnSourceFolder";
            this.btnSourceFolder.Size = new System.Drawing.Size(26, 23);
            this.btnSourceFolder.TabIndex = 6;
            this.btnSourceFolder.Text = "...";
            this.btnSourceFolder.UseVisualStyleBackColor = true;
            this.btnSourceFolder.Click += new System.EventHandler(this.btnSourceFolder_Click);
            // 
            // lstCc
            // 
            this.lstCc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lstCc.ContextMenuStrip = this.mnuContext;
            this.lstCc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstCc.HideSelection = false;
            this.lstCc.LabelEdit = true;
            this.lstCc.Location = new System.Drawing.Point(89, 41);
            this.lstCc.Name = "lstCc";
            this.lstCc.Size = new System.Drawing.Size(447, 72);
            this.lstCc.SmallImageList = this.imlAddresses;
            this.lstCc.TabIndex = 27;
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
            this.mnuContext.ImageScalingSize = new System.Drawing.Size(24, 24);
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
            this.imlAddresses.Images.SetKeyName(3, "text_16.png");
            this.imlAddresses.Images.SetKeyName(4, "contact-list-icon.png");
            // 
            // lstTo
            // 
            this.lstTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstTo.ContextMenuStrip = this.mnuContext;
            this.lstTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTo.HideSelection = false;
            this.lstTo.LabelEdit = true;
            this.lstTo.Location = new System.Drawing.Point(94, 318);
            this.lstTo.Name = "lstTo";
            this.lstTo.Size = new System.Drawing.Size(447, 72);
            this.lstTo.SmallImageList = this.imlAddresses;
            this.lstTo.TabIndex = 19;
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
            this.lstFrom.HideSelection = false;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new System.Drawing.Point(95, 52);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.Size = new System.Drawing.Size(444, 193);
            this.lstFrom.SmallImageList = this.imlAddresses;
            this.lstFrom.TabIndex = 9;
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
            this.rbPropertyMatchAny.Location = new System.Drawing.Point(173, 19);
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
            this.rbPropertyMatchAll.Location = new System.Drawing.Point(15, 19);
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
            this.chkAttachIgnoreCase.Location = new System.Drawing.Point(308, 331);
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
            this.chkAttachExactMatch.Location = new System.Drawing.Point(217, 332);
            this.chkAttachExactMatch.Name = "chkAttachExactMatch";
            this.chkAttachExactMatch.Size = new System.Drawing.Size(85, 17);
            this.chkAttachExactMatch.TabIndex = 27;
            this.chkAttachExactMatch.Text = "Exact match";
            this.chkAttachExactMatch.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(10, 307);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Attachments:";
            // 
            // lblKB1
            // 
            this.lblKB1.BackColor = System.Drawing.Color.Transparent;
            this.lblKB1.Location = new System.Drawing.Point(217, 388);
            this.lblKB1.Name = "lblKB1";
            this.lblKB1.Size = new System.Drawing.Size(54, 20);
            this.lblKB1.TabIndex = 32;
            this.lblKB1.Text = "kilobytes";
            // 
            // chkMessageSize
            // 
            this.chkMessageSize.BackColor = System.Drawing.Color.Transparent;
            this.chkMessageSize.Location = new System.Drawing.Point(14, 355);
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
            this.label3.Location = new System.Drawing.Point(12, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Header:";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(12, 284);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 17);
            this.label30.TabIndex = 22;
            this.label30.Text = "Only Items:";
            // 
            // btnCategory
            // 
            this.btnCategory.Location = new System.Drawing.Point(536, 168);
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
            this.label29.Location = new System.Drawing.Point(12, 166);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 20);
            this.label29.TabIndex = 12;
            this.label29.Text = "Category:";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(12, 259);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 16);
            this.label26.TabIndex = 20;
            this.label26.Text = "Flag:";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(12, 230);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 17);
            this.label27.TabIndex = 18;
            this.label27.Text = "Importance:";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(12, 204);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(64, 17);
            this.label28.TabIndex = 16;
            this.label28.Text = "Status:";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(12, 105);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 16);
            this.label25.TabIndex = 6;
            this.label25.Text = "Body:";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(12, 71);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 16);
            this.label24.TabIndex = 3;
            this.label24.Text = "Subject:";
            // 
            // cmbSubjectClause
            // 
            this.cmbSubjectClause.DisplayMember = "Text";
            this.cmbSubjectClause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubjectClause.FormattingEnabled = true;
            this.cmbSubjectClause.ItemHeight = 13;
            this.cmbSubjectClause.Location = new System.Drawing.Point(81, 73);
            this.cmbSubjectClause.Name = "cmbSubjectClause";
            this.cmbSubjectClause.Size = new System.Drawing.Size(132, 21);
            this.cmbSubjectClause.TabIndex = 4;
            this.cmbSubjectClause.SelectedIndexChanged += new System.EventHandler(this.cmbSubjectClause_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(18, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Note: the more properties selected for comparison, the greater the accuracy but sl" +
    "ower the performance.";
            // 
            // chkDupBody
            // 
            this.chkDupBody.AutoSize = true;
            this.chkDupBody.BackColor = System.Drawing.Color.Transparent;
            this.chkDupBody.Location = new System.Drawing.Point(26, 145);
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
            this.chkDupAttachments.Location = new System.Drawing.Point(26, 214);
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
            this.chkDupMsgID.Location = new System.Drawing.Point(26, 191);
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
            this.label19.Location = new System.Drawing.Point(18, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(298, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Select the Properties that must match to determine duplicates:";
            // 
            // chkDupRecipients
            // 
            this.chkDupRecipients.AutoSize = true;
            this.chkDupRecipients.BackColor = System.Drawing.Color.Transparent;
            this.chkDupRecipients.Location = new System.Drawing.Point(26, 168);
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
            this.chkDupReceiveTime.Location = new System.Drawing.Point(26, 100);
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
            this.chkDupSubject.Location = new System.Drawing.Point(26, 123);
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
            this.chkDupSentTime.Location = new System.Drawing.Point(26, 77);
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
            this.chkDupSenderName.Location = new System.Drawing.Point(26, 53);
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
            this.label31.TabIndex = 2;
            this.label31.Text = "Value";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(126, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Operator";
            // 
            // txtCntr5Value
            // 
            this.txtCntr5Value.Location = new System.Drawing.Point(196, 145);
            this.txtCntr5Value.Name = "txtCntr5Value";
            this.txtCntr5Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr5Value.TabIndex = 17;
            // 
            // cmbCntr5Operator
            // 
            this.cmbCntr5Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCntr5Operator.FormattingEnabled = true;
            this.cmbCntr5Operator.Location = new System.Drawing.Point(121, 145);
            this.cmbCntr5Operator.Name = "cmbCntr5Operator";
            this.cmbCntr5Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr5Operator.TabIndex = 16;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(61, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 13);
            this.label22.TabIndex = 15;
            this.label22.Text = "Counter 5";
            // 
            // txtCntr4Value
            // 
            this.txtCntr4Value.Location = new System.Drawing.Point(196, 118);
            this.txtCntr4Value.Name = "txtCntr4Value";
            this.txtCntr4Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr4Value.TabIndex = 14;
            // 
            // cmbCntr4Operator
            // 
            this.cmbCntr4Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCntr4Operator.FormattingEnabled = true;
            this.cmbCntr4Operator.Location = new System.Drawing.Point(121, 118);
            this.cmbCntr4Operator.Name = "cmbCntr4Operator";
            this.cmbCntr4Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr4Operator.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(61, 121);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 12;
            this.label21.Text = "Counter 4";
            // 
            // txtCntr3Value
            // 
            this.txtCntr3Value.Location = new System.Drawing.Point(196, 91);
            this.txtCntr3Value.Name = "txtCntr3Value";
            this.txtCntr3Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr3Value.TabIndex = 11;
            // 
            // cmbCntr3Operator
            // 
            this.cmbCntr3Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCntr3Operator.FormattingEnabled = true;
            this.cmbCntr3Operator.Location = new System.Drawing.Point(121, 91);
            this.cmbCntr3Operator.Name = "cmbCntr3Operator";
            this.cmbCntr3Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr3Operator.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(61, 94);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 9;
            this.label20.Text = "Counter 3";
            // 
            // txtCntr2Value
            // 
            this.txtCntr2Value.Location = new System.Drawing.Point(196, 63);
            this.txtCntr2Value.Name = "txtCntr2Value";
            this.txtCntr2Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr2Value.TabIndex = 8;
            // 
            // cmbCntr2Operator
            // 
            this.cmbCntr2Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCntr2Operator.FormattingEnabled = true;
            this.cmbCntr2Operator.Location = new System.Drawing.Point(121, 63);
            this.cmbCntr2Operator.Name = "cmbCntr2Operator";
            this.cmbCntr2Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr2Operator.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(61, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "Counter 2";
            // 
            // txtCntr1Value
            // 
            this.txtCntr1Value.Location = new System.Drawing.Point(197, 36);
            this.txtCntr1Value.Name = "txtCntr1Value";
            this.txtCntr1Value.Size = new System.Drawing.Size(117, 20);
            this.txtCntr1Value.TabIndex = 5;
            // 
            // cmbCntr1Operator
            // 
            this.cmbCntr1Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCntr1Operator.FormattingEnabled = true;
            this.cmbCntr1Operator.Location = new System.Drawing.Point(122, 36);
            this.cmbCntr1Operator.Name = "cmbCntr1Operator";
            this.cmbCntr1Operator.Size = new System.Drawing.Size(69, 21);
            this.cmbCntr1Operator.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(61, 39);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Counter 1";
            // 
            // lstMsgTypes
            // 
            this.lstMsgTypes.CheckOnClick = true;
            this.lstMsgTypes.FormattingEnabled = true;
            this.lstMsgTypes.Location = new System.Drawing.Point(71, 118);
            this.lstMsgTypes.Name = "lstMsgTypes";
            this.lstMsgTypes.Size = new System.Drawing.Size(404, 124);
            this.lstMsgTypes.TabIndex = 5;
            // 
            // rbSelectedMsgTypes
            // 
            this.rbSelectedMsgTypes.AutoSize = true;
            this.rbSelectedMsgTypes.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectedMsgTypes.Location = new System.Drawing.Point(71, 93);
            this.rbSelectedMsgTypes.Name = "rbSelectedMsgTypes";
            this.rbSelectedMsgTypes.Size = new System.Drawing.Size(181, 17);
            this.rbSelectedMsgTypes.TabIndex = 4;
            this.rbSelectedMsgTypes.TabStop = true;
            this.rbSelectedMsgTypes.Text = "Only the following message types";
            this.rbSelectedMsgTypes.UseVisualStyleBackColor = false;
            this.rbSelectedMsgTypes.CheckedChanged += new System.EventHandler(this.rbSelectedMsgTypes_CheckedChanged);
            // 
            // rbAllMsgTypes
            // 
            this.rbAllMsgTypes.AutoSize = true;
            this.rbAllMsgTypes.BackColor = System.Drawing.Color.Transparent;
            this.rbAllMsgTypes.Location = new System.Drawing.Point(71, 72);
            this.rbAllMsgTypes.Name = "rbAllMsgTypes";
            this.rbAllMsgTypes.Size = new System.Drawing.Size(109, 17);
            this.rbAllMsgTypes.TabIndex = 3;
            this.rbAllMsgTypes.TabStop = true;
            this.rbAllMsgTypes.Text = "All message types";
            this.rbAllMsgTypes.UseVisualStyleBackColor = false;
            this.rbAllMsgTypes.CheckedChanged += new System.EventHandler(this.rbAllMsgTypes_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(10, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Account:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtNote.Location = new System.Drawing.Point(123, 911);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(359, 20);
            this.txtNote.TabIndex = 85;
            // 
            // btnInsertField
            // 
            this.btnInsertField.Location = new System.Drawing.Point(486, 289);
            this.btnInsertField.Name = "btnInsertField";
            this.btnInsertField.Size = new System.Drawing.Size(26, 23);
            this.btnInsertField.TabIndex = 23;
            this.btnInsertField.Text = "...";
            this.btnInsertField.UseVisualStyleBackColor = true;
            this.btnInsertField.Click += new System.EventHandler(this.btnInsertField_Click);
            // 
            // chkModifyCounters
            // 
            this.chkModifyCounters.AutoSize = true;
            this.chkModifyCounters.BackColor = System.Drawing.Color.Transparent;
            this.chkModifyCounters.Location = new System.Drawing.Point(15, 959);
            this.chkModifyCounters.Name = "chkModifyCounters";
            this.chkModifyCounters.Size = new System.Drawing.Size(102, 17);
            this.chkModifyCounters.TabIndex = 89;
            this.chkModifyCounters.Text = "Modify Counters";
            this.chkModifyCounters.UseVisualStyleBackColor = false;
            this.chkModifyCounters.CheckedChanged += new System.EventHandler(this.chkModifyCounters_CheckedChanged);
            // 
            // chkStopProcessing
            // 
            this.chkStopProcessing.AutoSize = true;
            this.chkStopProcessing.BackColor = System.Drawing.Color.Transparent;
            this.chkStopProcessing.Location = new System.Drawing.Point(15, 1007);
            this.chkStopProcessing.Name = "chkStopProcessing";
            this.chkStopProcessing.Size = new System.Drawing.Size(304, 17);
            this.chkStopProcessing.TabIndex = 94;
            this.chkStopProcessing.Text = "Block additional rules from processing after this rule finishes";
            this.chkStopProcessing.UseVisualStyleBackColor = false;
            // 
            // btnProgramChoose
            // 
            this.btnProgramChoose.Location = new System.Drawing.Point(486, 853);
            this.btnProgramChoose.Name = "btnProgramChoose";
            this.btnProgramChoose.Size = new System.Drawing.Size(26, 23);
            this.btnProgramChoose.TabIndex = 79;
            this.btnProgramChoose.Text = "...";
            this.btnProgramChoose.UseVisualStyleBackColor = true;
            this.btnProgramChoose.Click += new System.EventHandler(this.btnProgramChoose_Click);
            // 
            // txtProgramName
            // 
            this.txtProgramName.BackColor = System.Drawing.SystemColors.Window;
            this.txtProgramName.Location = new System.Drawing.Point(123, 853);
            this.txtProgramName.Name = "txtProgramName";
            this.txtProgramName.Size = new System.Drawing.Size(359, 20);
            this.txtProgramName.TabIndex = 78;
            // 
            // chkRunProgram
            // 
            this.chkRunProgram.AutoSize = true;
            this.chkRunProgram.BackColor = System.Drawing.Color.Transparent;
            this.chkRunProgram.Location = new System.Drawing.Point(15, 855);
            this.chkRunProgram.Name = "chkRunProgram";
            this.chkRunProgram.Size = new System.Drawing.Size(88, 17);
            this.chkRunProgram.TabIndex = 77;
            this.chkRunProgram.Text = "Run Program";
            this.chkRunProgram.UseVisualStyleBackColor = false;
            this.chkRunProgram.CheckedChanged += new System.EventHandler(this.chkRunProgram_CheckedChanged);
            // 
            // chkSendMsg
            // 
            this.chkSendMsg.AutoSize = true;
            this.chkSendMsg.BackColor = System.Drawing.Color.Transparent;
            this.chkSendMsg.Location = new System.Drawing.Point(15, 743);
            this.chkSendMsg.Name = "chkSendMsg";
            this.chkSendMsg.Size = new System.Drawing.Size(97, 17);
            this.chkSendMsg.TabIndex = 69;
            this.chkSendMsg.Text = "Send Message";
            this.chkSendMsg.UseVisualStyleBackColor = false;
            this.chkSendMsg.CheckedChanged += new System.EventHandler(this.chkSendMsg_CheckedChanged);
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.BackColor = System.Drawing.Color.Transparent;
            this.chkDelete.Location = new System.Drawing.Point(15, 689);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(57, 17);
            this.chkDelete.TabIndex = 63;
            this.chkDelete.Text = "Delete";
            this.chkDelete.UseVisualStyleBackColor = false;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // txtAlert
            // 
            this.txtAlert.BackColor = System.Drawing.SystemColors.Window;
            this.txtAlert.Location = new System.Drawing.Point(123, 881);
            this.txtAlert.Name = "txtAlert";
            this.txtAlert.Size = new System.Drawing.Size(359, 20);
            this.txtAlert.TabIndex = 82;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.BackColor = System.Drawing.Color.Transparent;
            this.chkSound.Location = new System.Drawing.Point(15, 717);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(78, 17);
            this.chkSound.TabIndex = 65;
            this.chkSound.Text = "Play sound";
            this.chkSound.UseVisualStyleBackColor = false;
            this.chkSound.CheckedChanged += new System.EventHandler(this.chkSound_CheckedChanged);
            // 
            // btnSoundFile
            // 
            this.btnSoundFile.Location = new System.Drawing.Point(486, 715);
            this.btnSoundFile.Name = "btnSoundFile";
            this.btnSoundFile.Size = new System.Drawing.Size(26, 23);
            this.btnSoundFile.TabIndex = 67;
            this.btnSoundFile.Text = "...";
            this.btnSoundFile.UseVisualStyleBackColor = true;
            this.btnSoundFile.Click += new System.EventHandler(this.btnSoundFile_Click);
            // 
            // txtSoundFile
            // 
            this.txtSoundFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtSoundFile.ForeColor = System.Drawing.Color.Silver;
            this.txtSoundFile.Location = new System.Drawing.Point(123, 717);
            this.txtSoundFile.Name = "txtSoundFile";
            this.txtSoundFile.ReadOnly = true;
            this.txtSoundFile.Size = new System.Drawing.Size(359, 20);
            this.txtSoundFile.TabIndex = 66;
            this.txtSoundFile.Text = "choose sound file";
            // 
            // chkAlert
            // 
            this.chkAlert.AutoSize = true;
            this.chkAlert.BackColor = System.Drawing.Color.Transparent;
            this.chkAlert.Location = new System.Drawing.Point(15, 884);
            this.chkAlert.Name = "chkAlert";
            this.chkAlert.Size = new System.Drawing.Size(77, 17);
            this.chkAlert.TabIndex = 81;
            this.chkAlert.Text = "Show Alert";
            this.chkAlert.UseVisualStyleBackColor = false;
            this.chkAlert.CheckedChanged += new System.EventHandler(this.chkAlert_CheckedChanged);
            // 
            // chkMoveTo
            // 
            this.chkMoveTo.AutoSize = true;
            this.chkMoveTo.BackColor = System.Drawing.Color.Transparent;
            this.chkMoveTo.Location = new System.Drawing.Point(15, 663);
            this.chkMoveTo.Name = "chkMoveTo";
            this.chkMoveTo.Size = new System.Drawing.Size(69, 17);
            this.chkMoveTo.TabIndex = 59;
            this.chkMoveTo.Text = "Move To";
            this.chkMoveTo.UseVisualStyleBackColor = false;
            this.chkMoveTo.CheckedChanged += new System.EventHandler(this.chkMoveTo_CheckedChanged);
            // 
            // chkCopyTo
            // 
            this.chkCopyTo.AutoSize = true;
            this.chkCopyTo.BackColor = System.Drawing.Color.Transparent;
            this.chkCopyTo.Location = new System.Drawing.Point(15, 637);
            this.chkCopyTo.Name = "chkCopyTo";
            this.chkCopyTo.Size = new System.Drawing.Size(66, 17);
            this.chkCopyTo.TabIndex = 55;
            this.chkCopyTo.Text = "Copy To";
            this.chkCopyTo.UseVisualStyleBackColor = false;
            this.chkCopyTo.CheckedChanged += new System.EventHandler(this.chkCopyTo_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint.Location = new System.Drawing.Point(15, 535);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(47, 17);
            this.chkPrint.TabIndex = 47;
            this.chkPrint.Text = "Print";
            this.chkPrint.UseVisualStyleBackColor = false;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
            // 
            // chkDetach
            // 
            this.chkDetach.AutoSize = true;
            this.chkDetach.BackColor = System.Drawing.Color.Transparent;
            this.chkDetach.Location = new System.Drawing.Point(15, 511);
            this.chkDetach.Name = "chkDetach";
            this.chkDetach.Size = new System.Drawing.Size(85, 17);
            this.chkDetach.TabIndex = 42;
            this.chkDetach.Text = "Attachments";
            this.chkDetach.UseVisualStyleBackColor = false;
            this.chkDetach.CheckedChanged += new System.EventHandler(this.chkDetach_CheckedChanged);
            // 
            // chkExport
            // 
            this.chkExport.AutoSize = true;
            this.chkExport.BackColor = System.Drawing.Color.Transparent;
            this.chkExport.Location = new System.Drawing.Point(15, 485);
            this.chkExport.Name = "chkExport";
            this.chkExport.Size = new System.Drawing.Size(71, 17);
            this.chkExport.TabIndex = 37;
            this.chkExport.Text = "Export As";
            this.chkExport.UseVisualStyleBackColor = false;
            this.chkExport.CheckedChanged += new System.EventHandler(this.chkExport_CheckedChanged);
            // 
            // chkReply
            // 
            this.chkReply.AutoSize = true;
            this.chkReply.BackColor = System.Drawing.Color.Transparent;
            this.chkReply.Location = new System.Drawing.Point(15, 429);
            this.chkReply.Name = "chkReply";
            this.chkReply.Size = new System.Drawing.Size(53, 17);
            this.chkReply.TabIndex = 32;
            this.chkReply.Text = "Reply";
            this.chkReply.UseVisualStyleBackColor = false;
            this.chkReply.CheckedChanged += new System.EventHandler(this.chkReply_CheckedChanged);
            // 
            // chkForward
            // 
            this.chkForward.AutoSize = true;
            this.chkForward.BackColor = System.Drawing.Color.Transparent;
            this.chkForward.Location = new System.Drawing.Point(15, 317);
            this.chkForward.Name = "chkForward";
            this.chkForward.Size = new System.Drawing.Size(64, 17);
            this.chkForward.TabIndex = 24;
            this.chkForward.Text = "Forward";
            this.chkForward.UseVisualStyleBackColor = false;
            this.chkForward.CheckedChanged += new System.EventHandler(this.chkForward_CheckedChanged);
            // 
            // chkSetSubject
            // 
            this.chkSetSubject.AutoSize = true;
            this.chkSetSubject.BackColor = System.Drawing.Color.Transparent;
            this.chkSetSubject.Location = new System.Drawing.Point(15, 289);
            this.chkSetSubject.Name = "chkSetSubject";
            this.chkSetSubject.Size = new System.Drawing.Size(62, 17);
            this.chkSetSubject.TabIndex = 21;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
