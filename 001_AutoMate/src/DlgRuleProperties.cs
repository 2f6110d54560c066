#region Using Directives

using AddressTools;
using AutoMate.Common;
using AutoMate.Dialogs;
using AutoMate.UserControls;
using DataModel;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using FastReport.Export.Mht;
using FolderTools;
using HelpTools;
using MachineInfo;
using Microsoft.Office.Interop.Outlook;
using OutlookActions;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Exception = System.Exception;
using Folder = DataModel.Folder;
using TextBox = RichTextBoxEx.TextBox;
using Timer = System.Windows.Forms.Timer;

#endregion Using Directives

namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        private Microsoft.Office.Interop.Outlook._Application _olApp;
        private AddinModule _addin;
        private Timer _startuptimer;
        private NameSpace _namespace;
        private MAPIFolder _inboxFolder;
        private MAPIFolder _sentitemsFolder;
        private MAPIFolder _deleteditemsFolder;

        private bool _cancelled;
        private int _rulegroupid;
        private int _ruleid;
        private DataModel.Entities _context;
        private DataModel.Rule _rule;
        private RuleCounter _rulecounters;
        private Condition _condition;
        private DataModel.Action _action;
        private RuleStat _stats;
        private bool _postupdate;
        private int _postupdatefield;
        private string _postupdatedata;
        private int _postupdateaction;
        private string _startRulename;
        private int _startruletype;
        private bool _foldereventsrefresh;
        private string _quickrunstatus;
        private ExtractType _extracttype;
        private string _exportfolder = String.Empty;
        private bool _startfavorite;
        private RuleSettings.RuleType _ruletype;
        private bool _initinprogress = true;

        private ArrayList _inboxes;
        private ArrayList _sentitems;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.RadioButton rbRunAlways;
        private System.Windows.Forms.DateTimePicker dtpToHour;
        private System.Windows.Forms.Label lblOnlyRunTo;
        private System.Windows.Forms.DateTimePicker dtpFromHour;
        private System.Windows.Forms.Label lblOnlyRunFrom;
        private System.Windows.Forms.Label lblActionsHeading;
        private System.Windows.Forms.TextBox txtSetSubject;
        private System.Windows.Forms.TextBox txtSetCategory;
        private System.Windows.Forms.Button btnCopyFolder;
        private System.Windows.Forms.Button btnReplyWith;
        private System.Windows.Forms.Button btnCategoryAction;
        private System.Windows.Forms.Button btnSourceFolder;
        private System.Windows.Forms.Button btnMoveFolder;
        private System.Windows.Forms.Button btnAttachmentFolder;
        private System.Windows.Forms.Button btnExportFolder;
        private System.Windows.Forms.CheckBox chkSetStatus;
        private System.Windows.Forms.CheckBox chkSetCategory;
        private System.Windows.Forms.CheckBox chkSetFlag;
        private System.Windows.Forms.CheckBox chkSetImportance;
        private System.Windows.Forms.CheckBox chkSetSubject;
        private System.Windows.Forms.CheckBox chkMoveTo;
        private System.Windows.Forms.CheckBox chkCopyTo;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkDetach;
        private System.Windows.Forms.CheckBox chkExport;
        private System.Windows.Forms.CheckBox chkReply;
        private System.Windows.Forms.CheckBox chkForward;
        private System.Windows.Forms.CheckBox chkAlert;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnCategory;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbSubjectClause;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblKB1;
        private System.Windows.Forms.CheckBox chkMessageSize;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Button btnSoundFile;
        private System.Windows.Forms.TextBox txtSoundFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox txtAlert;
        private System.Windows.Forms.CheckBox chkDelete;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnMoveOptions;
        private System.Windows.Forms.Button btnSoundPlay;
        private System.Windows.Forms.Button btnFlagCustom;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbAllMsgTypes;
        private System.Windows.Forms.RadioButton rbSelectedMsgTypes;
        private System.Windows.Forms.CheckedListBox lstMsgTypes;
        private System.Windows.Forms.Button btnAlertOptions;
        private System.Windows.Forms.Button btnCopyOptions;
        private System.Windows.Forms.RadioButton rbRunManually;
        private System.Windows.Forms.RadioButton rbRunOnceDaily;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnExceptCategory;
        private System.Windows.Forms.CheckBox chkExceptHeader;
        private System.Windows.Forms.CheckBox chkExceptCategory;
        private System.Windows.Forms.CheckBox chkExceptMessage;
        private System.Windows.Forms.CheckBox chkExceptSubject;
        private System.Windows.Forms.CheckBox chkExceptCc;
        private System.Windows.Forms.CheckBox chkExceptTo;
        private System.Windows.Forms.CheckBox chkExceptFrom;
        private System.Windows.Forms.CheckBox chkExceptFlagStatus;
        private System.Windows.Forms.CheckBox chkExceptImportance;
        private System.Windows.Forms.Button btnSendToOptions;
        private System.Windows.Forms.CheckBox chkSendMsg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnProgramConfig;
        private System.Windows.Forms.TextBox txtProgramName;
        private System.Windows.Forms.CheckBox chkRunProgram;
        private System.Windows.Forms.Button btnProgramChoose;
        private System.Windows.Forms.Button btnForwardTemplate;
        private System.Windows.Forms.Button btnPrintOptions;
        private System.Windows.Forms.CheckBox chkAttachIgnoreCase;
        private System.Windows.Forms.CheckBox chkAttachExactMatch;
        private System.Windows.Forms.CheckBox chkStopProcessing;
        private System.Windows.Forms.CheckBox chkDupRecipients;
        private System.Windows.Forms.CheckBox chkDupReceiveTime;
        private System.Windows.Forms.CheckBox chkDupSubject;
        private System.Windows.Forms.CheckBox chkDupSentTime;
        private System.Windows.Forms.CheckBox chkDupSenderName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkDupAttachments;
        private System.Windows.Forms.CheckBox chkDupMsgID;
        private System.Windows.Forms.CheckBox chkDupBody;
        private System.Windows.Forms.CheckBox chkExceptIfInSafeList;
        private System.Windows.Forms.CheckBox chkExceptInAB;
        private System.Windows.Forms.CheckBox chkExceptIfInBlockedList;
        private System.Windows.Forms.CheckBox chkExceptIfDomainInBlockedList;
        private System.Windows.Forms.CheckBox chkExceptIfDomainInSafeList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnkAddressbook;
        private System.Windows.Forms.LinkLabel lnkSafeSender1;
        private System.Windows.Forms.LinkLabel lnkBlockedSender2;
        private System.Windows.Forms.LinkLabel lnkSafeSender2;
        private System.Windows.Forms.LinkLabel lnkBlockedSender1;
        private System.Windows.Forms.RadioButton rbPropertyMatchAny;
        private System.Windows.Forms.RadioButton rbPropertyMatchAll;
        private System.Windows.Forms.TextBox txtCntr1Value;
        private System.Windows.Forms.ComboBox cmbCntr1Operator;
        private System.Windows.Forms.Label label17;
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
        private System.Windows.Forms.Button btnModifyCounters;
        private System.Windows.Forms.CheckBox chkModifyCounters;
        private System.Windows.Forms.Button btnInsertField;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ListView lstFrom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imlAddresses;
        private System.Windows.Forms.ListView lstCc;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView lstTo;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX btnFromAdd;
        private DevComponents.DotNetBar.ButtonX btnFromAB;
        private DevComponents.DotNetBar.ButtonX btnFromRemove;
        private DevComponents.DotNetBar.ButtonX btnCcAB;
        private DevComponents.DotNetBar.ButtonX btnCcRemove;
        private DevComponents.DotNetBar.ButtonX btnCcAdd;
        private DevComponents.DotNetBar.ButtonX btnToAB;
        private DevComponents.DotNetBar.ButtonX btnToRemove;
        private DevComponents.DotNetBar.ButtonX btnToAdd;
        private System.Windows.Forms.TextBox txtNote;
        private DevComponents.DotNetBar.SuperTabControl tabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabBasics;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem tabScheduling;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabExceptions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabActions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private DevComponents.DotNetBar.SuperTabItem tabAdvanced;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem tabDuplicates;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.SuperTabItem tabConditions;
        private DevComponents.DotNetBar.ButtonX btnAddUpdate;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnNextRec;
        private DevComponents.DotNetBar.ButtonX btnPrevRec;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.CheckBox chkCreateNoteEnable;
        private System.Windows.Forms.ComboBox cmbRuleType;
        private System.Windows.Forms.ComboBox cmbMessageTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAttachmentName;
        private System.Windows.Forms.Label lblAtMost;
        private System.Windows.Forms.Label lblKB2;
        private System.Windows.Forms.Label lblAtLeast;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ComboBox cmbMessageClause;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHeader;
        private System.Windows.Forms.ComboBox cmbCategoryClause;
        private System.Windows.Forms.ComboBox cmbHeaderClause;
        private System.Windows.Forms.ComboBox cmbOnlyItems;
        private System.Windows.Forms.ComboBox cmbFlagStatus;
        private System.Windows.Forms.ComboBox cmbImportance;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ComboBox cmbAttachments;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel pnlCounters;
        private DevComponents.DotNetBar.ButtonX btnExceptCcAB;
        private DevComponents.DotNetBar.ButtonX btnExceptCcRemove;
        private DevComponents.DotNetBar.ButtonX btnExceptCcAdd;
        private System.Windows.Forms.ListView lstExceptCc;
        private System.Windows.Forms.ColumnHeader columnHeader6;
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
        private Quaroro.UI.Controls.NotificationBar nbInformation;
        private System.Windows.Forms.CheckBox chkOpenMessage;
        private DevComponents.DotNetBar.ButtonX btnSaveAsFavorite;
        private System.Windows.Forms.CheckBox chkFromDynamic;
        private System.Windows.Forms.CheckBox chkCcDynamic;
        private System.Windows.Forms.CheckBox chkToDynamic;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptHeader;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExceptCategory;
        private DevComponents.DotNetBar.ButtonX btnWeekDays;
        private DevComponents.DotNetBar.ButtonX btnNoDays;
        private DevComponents.DotNetBar.ButtonX btnAllDays;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeMost;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeLeast;
        private System.Windows.Forms.CheckBox chkQuickRunEnable;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.CheckBox chkEnabled;
        private DevComponents.DotNetBar.LabelX lblCc;
        private DevComponents.DotNetBar.LabelX lblTo;
        private DevComponents.DotNetBar.LabelX lblFromTo;
        private System.Windows.Forms.CheckBox chkProcessNewer;
        private System.Windows.Forms.CheckBox chkRecurseSubfolders;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReplyTemplate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtForwardTemplate;
        private DevComponents.DotNetBar.ButtonX btnForwardAB;
        private DevComponents.DotNetBar.ButtonX btnForwardRemove;
        private DevComponents.DotNetBar.ButtonX btnForwardAdd;
        private System.Windows.Forms.ListView lstForward;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMoveFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCopyFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSendTemplate;
        private DevComponents.DotNetBar.ButtonX btnSendAB;
        private DevComponents.DotNetBar.ButtonX btnSendRemove;
        private DevComponents.DotNetBar.ButtonX btnSendAdd;
        private System.Windows.Forms.ListView lstSend;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.CheckBox chkSentOnBehalf;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private DevComponents.DotNetBar.ButtonX btnGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRuleCategory;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem tabAddresses;
        private System.Windows.Forms.ComboBox cmbNewerThan;
        private System.Windows.Forms.CheckBox chkDynamicSourceFolder;
        private DevComponents.DotNetBar.ButtonX btnFromAddPhrase;
        private DevComponents.DotNetBar.ButtonX btnCcAddPhrase;
        private DevComponents.DotNetBar.ButtonX btnToAddPhrase;
        private RestoreState.RealPosition realPosition1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtExportFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDetachFolder;
        private DevComponents.DotNetBar.LabelX lblNewerThan;
        private DevComponents.DotNetBar.LabelX lblOlderThan;
        private System.Windows.Forms.Button btnExportOptions;
        private System.Windows.Forms.Button btnAttachmentOptions;
        private System.Windows.Forms.ComboBox cmbFrom;
        private System.Windows.Forms.ComboBox cmbTo;
        private DevComponents.DotNetBar.ButtonX btnCcAddDomain;
        private DevComponents.DotNetBar.ButtonX btnToAddDomain;
        private DevComponents.DotNetBar.ButtonX btnFromAddDomain;
        private System.Windows.Forms.RadioButton rbRunEvery;
        private System.Windows.Forms.CheckBox chkOnlyRunTimes;
        private System.Windows.Forms.GroupBox grpOnlyRunBetween;
        private DevComponents.DotNetBar.LabelX lblExceptionsSpacer;
        private DevComponents.DotNetBar.LabelX lblActionsSpacer;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpFromDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpToDate;
        private DevComponents.DotNetBar.LabelX lblSrcFolder;
        private DevComponents.DotNetBar.LabelX lblRuleType;
        private DevComponents.DotNetBar.ButtonX btnTest;
        private System.Windows.Forms.CheckBox chkCreateTask;
        private DevComponents.DotNetBar.Controls.TextBoxX txtModifyCounter;
        private System.Windows.Forms.Panel pnlAdvancedTop;
        private DevComponents.DotNetBar.ButtonX btnFromSort;
        private DevComponents.DotNetBar.ButtonX btnCcSort;
        private DevComponents.DotNetBar.ButtonX btnToSort;
        private System.Windows.Forms.ComboBox cmbCc;
        private DevComponents.DotNetBar.ButtonX btBccSort;
        private DevComponents.DotNetBar.ButtonX btnBccAddDomain;
        private DevComponents.DotNetBar.ButtonX btnBccAddPhrase;
        private DevComponents.DotNetBar.ButtonX btnBccAB;
        private DevComponents.DotNetBar.ButtonX btnBccRemove;
        private DevComponents.DotNetBar.ButtonX btnBccAdd;
        private System.Windows.Forms.ListView lstBcc;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private DevComponents.DotNetBar.LabelX lblBcc;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Button btnSendOFT;
        private System.Windows.Forms.CheckBox chkRespond;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLastExecutionTime;
        private DevComponents.DotNetBar.LabelX lblCurrentTimestamp;
        private System.Windows.Forms.Button btnReplyOFT;
        private System.Windows.Forms.Button btnForwardOFT;
        private DevComponents.DotNetBar.ButtonX btnClearSendTemplate;
        private DevComponents.DotNetBar.ButtonX btnClearForwardTemplate;
        private DevComponents.DotNetBar.ButtonX btnClearReplyTemplate;
        private DevComponents.DotNetBar.ButtonX btnFromAddList;
        private System.Windows.Forms.CheckBox chkExecuteRule;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX lblModified;
        private DevComponents.DotNetBar.LabelX lblCreated;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.CheckBox chkEntireConversation;
        private System.Windows.Forms.CheckBox chkExtractText;
        private DevComponents.DotNetBar.ButtonX btnRunRule;
        private System.Windows.Forms.CheckBox chkSendSMS;
        private System.Windows.Forms.Button btnSMSOptions;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSMSNumber;
        private System.Windows.Forms.CheckBox chkExceptIfStatus;
        private System.Windows.Forms.Button btnTaskOptions;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX btnExceptCcSort;
        private DevComponents.DotNetBar.ButtonX btnExceptToSort;
        private DevComponents.DotNetBar.ButtonX btnExceptFromSort;
        private DevComponents.DotNetBar.ButtonX btnExceptCcList;
        private DevComponents.DotNetBar.ButtonX btnExceptToList;
        private DevComponents.DotNetBar.ButtonX btnExceptFromList;
        private DevComponents.DotNetBar.ButtonX btnExceptCcDomain;
        private DevComponents.DotNetBar.ButtonX btnExceptToDomain;
        private DevComponents.DotNetBar.ButtonX btnExceptFromDomain;
        private DevComponents.DotNetBar.ButtonX btnBccAddList;
        private DevComponents.DotNetBar.ButtonX btnCcAddList;
        private DevComponents.DotNetBar.ButtonX btnToAddList;
        private System.Windows.Forms.Panel pnlBcc;
        private System.Windows.Forms.Panel pnlCc;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private System.Windows.Forms.TextBox txtTrackingSentOn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTrackedMessage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkAutoDeleteTracking;
        private System.Windows.Forms.ComboBox cmbHour;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpReplyDate;
        private DevComponents.DotNetBar.SuperTabItem tabTrackConditions;
        private System.Windows.Forms.CheckBox chkTrackingStatus;
        private System.Windows.Forms.Button btnSelectMessage;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInactiveMax;
        private System.Windows.Forms.Label lblInactiveMin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar sldrJunkSensitivity;
        private System.Windows.Forms.CheckBox chkEnableJunkFiltering;
        private DevComponents.DotNetBar.ButtonX btnRegexHeader;
        private DevComponents.DotNetBar.ButtonX btnRegexBody;
        private DevComponents.DotNetBar.ButtonX btnRegexSubject;
        private System.Windows.Forms.TextBox txtConfirmPrompt;
        private System.Windows.Forms.CheckBox chkConfirmPrompt;
        private System.Windows.Forms.ComboBox cmbExceptHeaderClause;
        private System.Windows.Forms.ComboBox cmbExceptMessageClause;
        private System.Windows.Forms.ComboBox cmbExceptSubjectClause;
        private System.Windows.Forms.ComboBox cmbExceptFlagStatus;
        private System.Windows.Forms.ComboBox cmbExceptImportance;
        private System.Windows.Forms.ComboBox cmbRunMinute;
        private System.Windows.Forms.ComboBox cmbRunHour;
        private System.Windows.Forms.ComboBox cmbDayOfWeek;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.ComboBox cmbRunMeridian;
        private System.Windows.Forms.ComboBox cmbTargetPrinter;
        private System.Windows.Forms.ComboBox cmbSetStatus;
        private System.Windows.Forms.ComboBox cmbSetImportance;
        private System.Windows.Forms.ComboBox cmbSetFlagStatus;
        private System.Windows.Forms.ComboBox cmbSetCategory;
        private System.Windows.Forms.ComboBox cmbDeleteType;
        private System.Windows.Forms.ComboBox cmbReplyTo;
        private System.Windows.Forms.ComboBox cmbExportTo;
        private System.Windows.Forms.ComboBox cmbDetachTo;
        private System.Windows.Forms.ComboBox cmbRunEvery;
        private System.Windows.Forms.ComboBox cmbMonthOfYear;
        private System.Windows.Forms.ComboBox cmbRespondType;
        private System.Windows.Forms.ComboBox cmbExecuteRule;
        private System.Windows.Forms.ComboBox cmbExtractText;
        private System.Windows.Forms.ComboBox cmbExceptStatus;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.ButtonX btnHdrView;
        private DevComponents.DotNetBar.ButtonX btnAutoBccDelete;
        private DevComponents.DotNetBar.ButtonX btnAutoBccAB;
        private DevComponents.DotNetBar.ButtonX btnAutoBccAdd;
        private System.Windows.Forms.ListView lstAutoBcc;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.CheckBox chkAutoBcc;

        public DlgRuleProperties()
        {
            // The designer builds the controls first. Both address lists are then created empty,
            // so code that runs later can add to them without checking for null.
            InitializeComponent();
            _inboxes = new ArrayList();
            _sentitems = new ArrayList();
        }

        //normal constructor for rules product
        public DlgRuleProperties(AddinModule addin, int rulegroupid, int ruleid, ExtractType extracttype) : this()
        {
            _addin = addin;
            // Each dialog creates its own Entities context from the add-in's connection setting,
            // so changes made here are tracked apart from other open dialogs.
            _context = Entities.Create(_addin.CS);
            _olApp = addin.OutlookApp;
            _rulegroupid = rulegroupid;
            _ruleid = ruleid;
            _extracttype = extracttype;

            // A ruleid of zero means a new rule is being created. Test and Run stay disabled
            // because there is no stored rule to act on yet.
            if (ruleid == 0)
            {
                btnAddUpdate.Text = "Add Rule";
                btnTest.Enabled = false;
                btnRunRule.Enabled = false;
            }
            else
            {
                btnAddUpdate.Text = "Update Rule";
                btnTest.Enabled = true;
                btnRunRule.Enabled = true;
            }

            // By default no field update is pending after load. If _postupdate is true, the
            // startup timer calls postUpdateField once binding has finished.
            _postupdate = false;
            // This stays false unless something later in the dialog sets it. The caller reads it
            // through FolderEventsRefresh after the dialog closes.
            _foldereventsrefresh = false;
        }

        /// <summary>
        /// The caller reads this after the dialog returns. FormClosed always sets it to true, so it
        /// gives a usable answer only if the save path changes it later than that.
        /// </summary>
        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public bool FolderEventsRefresh
        {
            get { return _foldereventsrefresh; }
        }

        /// <summary>
        /// This returns the rule entity held by the dialog. It stays null until something in the
        /// dialog assigns _rule.
        /// </summary>
        public DataModel.Rule BaseRule
        {
            get { return _rule; }
        }

        /// <summary>
        /// The category shown in the dialog is taken straight from the text box, so it reflects
        /// what the user typed rather than a saved value.
        /// </summary>
        public string CategoryName
        {
            get { return txtRuleCategory.Text; }
        }

        public string QuickRunStatus
        {
            get { return _quickrunstatus; }
        }

        private void DlgRuleProperties_Load(object sender, EventArgs e)
        {
            //start timer
            _startuptimer = new Timer();
            // The Outlook folder work is deferred to a short one-shot timer so the form can finish
            // loading and paint before the slower MAPI calls and data binding run. The 50 ms
            // interval only needs to let the Load handler return first.
            _startuptimer.Tick += ServiceStartupTimer;
            _startuptimer.Interval = 50;
            _startuptimer.Enabled = true;
        }

        //timer start for things to happen after dlg loads
        private void ServiceStartupTimer(object sender, EventArgs e)
        {
            // The wait cursor is shown while Outlook and the database are queried, and it is set
            // back to the default at the end of this handler.
            Cursor.Current = Cursors.WaitCursor;

            // Disable the timer before doing any work so this handler runs only once. If it stayed
            // enabled, a second tick could fire while this handler is still running and repeat the
            // folder lookups and binding.
            _startuptimer.Enabled = false;

            // The namespace and the three default folders are held in fields for the life of the
            // dialog. They are released in DlgRuleProperties_FormClosed, so each one obtained here
            // must also be checked and released there.
            _namespace = _olApp.GetNamespace("MAPI");
            _inboxFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            _sentitemsFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            _deleteditemsFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);

            //if we are adding a new record, disable the previous and next button
            if (_ruleid == 0)
            {
                // With no stored rule there is no position in a list of records to move from, and
                // Apply is turned off, so the only way to save is the Add Rule button.
                btnPrevRec.Enabled = false;
                btnNextRec.Enabled = false;
                btnApply.Enabled = false;
            }

            //setup dropdown lists
            InitializeDropdownLists();

            //bind to fields
            BindFields();

            // Any pending field update is applied only after the lists are filled and the rule is
            // bound. Run earlier, BindFields would overwrite the value it sets.
            if (_postupdate)
            {
                postUpdateField();
            }

            Cursor.Current = Cursors.Default;
        }

        //form closed
        private void DlgRuleProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form by any route, including the caption close button, marks the dialog
            // as cancelled.
            _cancelled = true;

            //cleanup objects
            if (_deleteditemsFolder != null)
            {
                // ReleaseComObject drops this wrapper's reference to the Outlook object straight
                // away instead of waiting for garbage collection. The fields are not cleared
                // afterwards, so nothing in the dialog should use them after close.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_deleteditemsFolder);
            }

            if (_namespace != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
            }

            if (_inboxFolder != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_inboxFolder);
            }

            if (_sentitemsFolder != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_sentitemsFolder);
            }
        }

        //apply button
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply and Add/Update share one save routine. The flag tells it which button called,
            // with true for Apply and false for Add/Update.
            ApplyUpdate_Click(true);
        }

        //add update button
        private void btnAddUpdate_Click(object sender, EventArgs e)
        {
            ApplyUpdate_Click(false);
        }
    }
}
