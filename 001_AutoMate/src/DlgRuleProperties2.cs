/*
 * Edits one Outlook automation rule in a tabbed DotNetBar dialog. The parameterless constructor
 * builds the controls, removes the Exceptions, Scheduling and Duplicates tabs, hides most optional
 * action controls, and restacks the Copy To and Move To rows below Set Status. The working
 * constructor chains to it, then stores the add-in, the Outlook application, the rule group and
 * rule ids, and the extract type, and labels the add/update button. Load starts a one-shot timer.
 * The timer opens the MAPI namespace and default folders, fills the dropdowns, binds the rule to
 * the controls, and applies a pending field update when one is flagged. On close, the dialog
 * records whether it was cancelled and releases the Outlook folder and namespace objects it
 * fetched.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using System.Resources;
using System.Runtime.InteropServices;
using SharedAutoMate;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
	public partial class DlgRuleProperties2 : DevComponents.DotNetBar.OfficeForm
	{
		#region Class Data

		/// <summary>
		/// Outlook application taken from the add-in in the working constructor; the namespace and
		/// default folders are all fetched through it.
		/// </summary>
		private Outlook._Application	_olApp;
		/// <summary>
		/// Add-in that opened this dialog; it is kept so the rest of the dialog can reach add-in
		/// services.
		/// </summary>
		private AddinModule				_addin;
		/// <summary>
		/// One-shot timer created in Load; it defers the Outlook setup until after the form is
		/// shown.
		/// </summary>
		private Timer					_startuptimer = null;
		/// <summary>
		/// MAPI namespace obtained on the first timer tick. It stays null if the dialog closes
		/// before that tick, which is why the close handler null-checks it before releasing it.
		/// </summary>
		private Outlook.NameSpace		_namespace = null;
		/// <summary>
		/// Default Inbox folder fetched on the first timer tick and released as a COM object when
		/// the form closes.
		/// </summary>
		private Outlook.MAPIFolder		_inboxFolder = null;
		/// <summary>
		/// Default Sent Items folder, with the same lifetime as the Inbox field.
		/// </summary>
		private Outlook.MAPIFolder		_sentitemsFolder = null;
		/// <summary>
		/// Default Deleted Items folder, with the same lifetime as the Inbox field.
		/// </summary>
		private Outlook.MAPIFolder		_deleteditemsFolder = null;
		/// <summary>
		/// Set to true on close for any result other than OK; callers can also set it through
		/// Cancelled.
		/// </summary>
		private bool					_cancelled;
		/// <summary>
		/// Group id passed to the working constructor; it identifies which rule group the rule
		/// belongs to.
		/// </summary>
		private long					_rulegroupid = 0;
		/// <summary>
		/// Zero marks a new rule: the button then reads "Add Rule", and record navigation and Apply
		/// are disabled once setup runs.
		/// </summary>
		private long					_ruleid = 0;
		/// <summary>
		/// Rule object exposed to the caller through BaseRule after the dialog closes.
		/// </summary>
		private Rules					_rule = null;
		private RuleCounters			_rulecounters = null;
		/// <summary>
		/// When true, the startup tick calls postUpdateField after binding. The working constructor
		/// resets it to false.
		/// </summary>
		private bool					_postupdate = false;
		/// <summary>
		/// Kept together with _postupdatedata and _postupdateaction as the details of a pending
		/// post-update.
		/// </summary>
		private int						_postupdatefield = 0;
		private string					_postupdatedata = null;
		private int						_postupdateaction = 0;

		private string					_startRulename = null;
		private int						_startruletype;
		/// <summary>
		/// Reported to the caller through FolderEventsRefresh; the working constructor starts it at
		/// false.
		/// </summary>
		private bool					_foldereventsrefresh = false;
        /// <summary>
        /// Returned unchanged through QuickRunStatus; it stays null unless something assigns it.
        /// </summary>
        private string                  _quickrunstatus = null;
		private ExtractType				_extracttype;
        private bool                    _startfavorite = false;
        private RuleSettings.RuleType   _ruletype;

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private Label label1;
		private TextBox txtRuleName;
		private CheckBox chkSun;
		private CheckBox chkSat;
		private CheckBox chkFri;
		private CheckBox chkThu;
		private CheckBox chkWed;
		private CheckBox chkTue;
		private CheckBox chkMon;
		private RadioButton rbRunScheduled;
		private RadioButton rbRunAlways;
		private DateTimePicker dtpToHour;
		private Label label6;
		private DateTimePicker dtpFromHour;
		private Label label5;
		private Label label7;
		private TextBox txtDetachFolder;
		private ComboBox cmbDetachTo;
		private TextBox txtExportFolder;
		private ComboBox cmbExportTo;
		private ComboBox cmbReplyTo;
		private TextBox txtSetSubject;
		private TextBox txtSetCategory;
		private ComboBox cmbSetFlagStatus;
		private ComboBox cmbSetImportance;
		private ComboBox cmbSetStatus;
		private ComboBox cmbSetCategory;
		private Button btnCopyFolder;
		private Button btnReplyWith;
		private Button btnCategoryAction;
		private Button btnSourceFolder;
		private Label lblSrcFolder;
		private Button btnMoveFolder;
		private Button btnAttachmentFolder;
		private Button btnExportFolder;
		private CheckBox chkSetStatus;
		private CheckBox chkSetCategory;
		private CheckBox chkSetFlag;
		private CheckBox chkSetImportance;
		private CheckBox chkSetSubject;
		private CheckBox chkMoveTo;
		private CheckBox chkCopyTo;
		private CheckBox chkPrint;
		private CheckBox chkDetach;
		private CheckBox chkExport;
		private CheckBox chkReply;
		private CheckBox chkForward;
		private CheckBox chkAlert;
		private TextBox txtPrinterName;
		private FolderBrowserDialog folderDialog;
		private Label label30;
		private Button btnCategory;
		private Label label29;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label25;
		private Label label24;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSubjectClause;
		private Label label8;
		private Label lblKB1;
		private CheckBox chkMessageSize;
		private CheckBox chkSound;
		private Button btnSoundFile;
		private TextBox txtSoundFile;
		private OpenFileDialog openFileDialog;
		private TextBox txtAlert;
		private Label lblOlderThan;
		private Label label11;
		private CheckBox chkDelete;
		private Label label3;
		private ComboBox cmbDeleteType;
		private Label lblCustomDays;
		private Button btnMoveOptions;
		private Button btnSoundPlay;
		private Button btnFlagCustom;
		private Label label12;
		private RadioButton rbAllMsgTypes;
		private RadioButton rbSelectedMsgTypes;
		private CheckedListBox lstMsgTypes;
		private Button btnAlertOptions;
		private Button btnCopyOptions;
		private TextBox txtCustomDays;
		private RadioButton rbRunManually;
		private RadioButton rbRunOnceDaily;
		private Label label14;
		private Label label13;
		private Button btnExceptCategory;
		private CheckBox chkExceptHeader;
		private CheckBox chkExceptCategory;
		private CheckBox chkExceptMessage;
		private CheckBox chkExceptSubject;
		private CheckBox chkExceptCc;
		private CheckBox chkExceptTo;
		private CheckBox chkExceptFrom;
		private CheckBox chkExceptFlagStatus;
		private CheckBox chkExceptImportance;
		private Button btnSendToOptions;
		private CheckBox chkSendMsg;
		private Label label16;
		private Button btnProgramConfig;
		private TextBox txtProgramName;
		private CheckBox chkRunProgram;
		private Button btnProgramChoose;
		private Button btnForwardTemplate;
		private Button btnPrintOptions;
		private CheckBox chkAttachIgnoreCase;
		private CheckBox chkAttachExactMatch;
		private CheckBox chkStopProcessing;
		private CheckBox chkDupRecipients;
		private CheckBox chkDupReceiveTime;
		private CheckBox chkDupSubject;
		private CheckBox chkDupSentTime;
		private CheckBox chkDupSenderName;
		private Label label19;
		private CheckBox chkDupAttachments;
		private CheckBox chkDupMsgID;
		private CheckBox chkDupBody;
		private DateTimePicker dtpToDate;
		private DateTimePicker dtpFromDate;
		private Label lblBetweenDates;
		private Label lblDatesAnd;
		private CheckBox chkExceptIfInSafeList;
		private CheckBox chkExceptInAB;
		private CheckBox chkExceptIfInBlockedList;
		private CheckBox chkExceptIfDomainInBlockedList;
		private CheckBox chkExceptIfDomainInSafeList;
		private Label label2;
		private LinkLabel lnkAddressbook;
		private LinkLabel lnkSafeSender1;
		private LinkLabel lnkBlockedSender2;
		private LinkLabel lnkSafeSender2;
		private LinkLabel lnkBlockedSender1;
		private LinkLabel lnkBlockedSenders;
		private LinkLabel lnkSafeSenders;
		private RadioButton rbPropertyMatchAny;
		private RadioButton rbPropertyMatchAll;
		private TextBox txtCntr1Value;
		private ComboBox cmbCntr1Operator;
		private Label label17;
		private TextBox txtCntr5Value;
		private ComboBox cmbCntr5Operator;
		private Label label22;
		private TextBox txtCntr4Value;
		private ComboBox cmbCntr4Operator;
		private Label label21;
		private TextBox txtCntr3Value;
		private ComboBox cmbCntr3Operator;
		private Label label20;
		private TextBox txtCntr2Value;
		private ComboBox cmbCntr2Operator;
		private Label label18;
		private Button btnModifyCounters;
		private CheckBox chkModifyCounters;
		private Button btnInsertField;
		private Label label31;
		private Label label23;
		private TextBox txtMacroName;
		private CheckBox chkRunMacro;
		private ListView lstFrom;
		private ColumnHeader columnHeader1;
		private ImageList imlAddresses;
		private ListView lstCc;
		private ColumnHeader columnHeader3;
		private ListView lstTo;
		private ColumnHeader columnHeader2;
		private DevComponents.DotNetBar.ButtonX btnFromAdd;
		private DevComponents.DotNetBar.ButtonX btnFromAB;
		private DevComponents.DotNetBar.ButtonX btnFromRemove;
		private DevComponents.DotNetBar.ButtonX btnCcAB;
		private DevComponents.DotNetBar.ButtonX btnCcRemove;
		private DevComponents.DotNetBar.ButtonX btnCcAdd;
		private DevComponents.DotNetBar.ButtonX btnToAB;
		private DevComponents.DotNetBar.ButtonX btnToRemove;
		private DevComponents.DotNetBar.ButtonX btnToAdd;
		private TextBox txtNote;
		/// <summary>
		/// Tab strip holding the rule pages; three of its tabs are taken off it in the
		/// parameterless constructor.
		/// </summary>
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
		private LinkLabel lnkAdditionalActions;
		private Panel pnlMoreActions;
		private CheckBox chkCreateNoteEnable;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRuleType;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMessageTime;
		private DevComponents.DotNetBar.Controls.TextBoxX txtAttachmentName;
		private Label lblAtMost;
		private Label lblKB2;
		private Label lblAtLeast;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMessageClause;
		private DevComponents.DotNetBar.Controls.TextBoxX txtMessage;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSubject;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCategory;
		private DevComponents.DotNetBar.Controls.TextBoxX txtHeader;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCategoryClause;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbHeaderClause;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOnlyItems;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFlagStatus;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbImportance;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbStatus;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAttachments;
		private Label label38;
		private Label label37;
		private Panel pnlCounters;
		private Panel pnlMoreExceptions;
		private LinkLabel lnkMoreExceptions;
		private DevComponents.DotNetBar.ButtonX btnExceptCcAB;
		private DevComponents.DotNetBar.ButtonX btnExceptCcRemove;
		private DevComponents.DotNetBar.ButtonX btnExceptCcAdd;
		private ListView lstExceptCc;
		private ColumnHeader columnHeader6;
		private DevComponents.DotNetBar.ButtonX btnExceptToAB;
		private DevComponents.DotNetBar.ButtonX btnExceptToRemove;
		private DevComponents.DotNetBar.ButtonX btnExceptToAdd;
		private ListView lstExceptTo;
		private ColumnHeader columnHeader5;
		private DevComponents.DotNetBar.ButtonX btnExceptFromAB;
		private DevComponents.DotNetBar.ButtonX btnExceptFromRemove;
		private DevComponents.DotNetBar.ButtonX btnExceptFromAdd;
		private ListView lstExceptFrom;
		private ColumnHeader columnHeader4;
		private Quaroro.UI.Controls.NotificationBar nbInformation;
		private CheckBox chkOpenMessage;
		private DevComponents.DotNetBar.ButtonX btnSaveAsFavorite;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkFromDynamic;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkCcDynamic;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkToDynamic;
		private RestoreState.RealPosition position;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExceptHeaderClause;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExceptMessageClause;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExceptSubjectClause;
		private DevComponents.DotNetBar.Controls.TextBoxX txtExceptHeader;
		private DevComponents.DotNetBar.Controls.TextBoxX txtExceptMessage;
		private DevComponents.DotNetBar.Controls.TextBoxX txtExceptSubject;
		private DevComponents.DotNetBar.Controls.TextBoxX txtExceptCategory;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExceptFlagStatus;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExceptImportance;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRunMinute;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRunHour;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDayOfWeek;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAccount;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRunMeridian;
		private DevComponents.DotNetBar.ButtonX btnWeekDays;
		private DevComponents.DotNetBar.ButtonX btnNoDays;
		private DevComponents.DotNetBar.ButtonX btnAllDays;
		private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeMost;
		private DevComponents.DotNetBar.Controls.TextBoxX txtMessageSizeLeast;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkOnlyToMe;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkQuickRunEnable;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkEnabled;
		private DevComponents.DotNetBar.LabelX lblCc;
		private DevComponents.DotNetBar.LabelX lblTo;
		private DevComponents.DotNetBar.LabelX lblFromTo;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkProcessNewer;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkRecurseSubfolders;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolder;
		private DevComponents.DotNetBar.Controls.TextBoxX txtReplyTemplate;
		private DevComponents.DotNetBar.Controls.TextBoxX txtForwardTemplate;
		private DevComponents.DotNetBar.ButtonX btnForwardAB;
		private DevComponents.DotNetBar.ButtonX btnForwardRemove;
		private DevComponents.DotNetBar.ButtonX btnForwardAdd;
		private ListView lstForward;
		private ColumnHeader columnHeader7;
		private DevComponents.DotNetBar.Controls.TextBoxX txtMoveFolder;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCopyFolder;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSendTemplate;
		private DevComponents.DotNetBar.ButtonX btnSendAB;
		private DevComponents.DotNetBar.ButtonX btnSendRemove;
		private DevComponents.DotNetBar.ButtonX btnSendAdd;
		private ListView lstSend;
		private ColumnHeader columnHeader8;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkSentOnBehalf;
		private ContextMenuStrip mnuContext;
		private ToolStripMenuItem mnuRename;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuCut;
		private ToolStripMenuItem mnuCopy;
		private ToolStripMenuItem mnuPaste;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem mnuDelete;
		private DevComponents.DotNetBar.ButtonX btnGroup;
		private DevComponents.DotNetBar.Controls.TextBoxX txtRuleCategory;

		#endregion

        #region	Startup Code

		/// <summary>
		/// Builds and pre-arranges the controls only; it sets no Outlook or rule state, so the
		/// working constructor chains to it first.
		/// </summary>
		public DlgRuleProperties2()
		{
			InitializeComponent();

            // Tabs.Remove takes only the tab items off the strip; the tab and panel fields still
            // reference them.
            tabControl1.Tabs.Remove(tabExceptions);					// these are enabled when the *any* rulte type is selected
            tabControl1.Tabs.Remove(tabScheduling);					// these are only for dynamically created rules
            tabControl1.Tabs.Remove(tabDuplicates);

			// These action controls start hidden, and nothing in this constructor shows them
			// again, so any that appear are made visible later.
			chkDelete.Visible = false;
			chkSound.Visible = false;
			chkAlert.Visible = false;
			chkPrint.Visible = false;
			chkDetach.Visible = false;
            chkModifyCounters.Visible = false;
            chkExport.Visible = false;
			chkReply.Visible = false;
			chkForward.Visible = false;
            chkSetSubject.Visible = false;
			chkSetCategory.Visible = false;
			chkSetFlag.Visible = false;
			chkSetImportance.Visible = false;
			chkRunProgram.Visible = false;
			chkSendMsg.Visible = false;
			txtAlert.Visible = false;
			txtDetachFolder.Visible = false;
			txtExportFolder.Visible = false;
			txtSoundFile.Visible = false;
			txtPrinterName.Visible = false;
			lstForward.Visible = false;
			btnForwardAdd.Visible = false;
			btnForwardRemove.Visible = false;
			btnForwardAB.Visible = false;
			lstSend.Visible = false;
			btnSendAdd.Visible = false;
			btnSendRemove.Visible = false;
			btnSendAB.Visible = false;
			txtSendTemplate.Visible = false;
			txtSetSubject.Visible = false;
            txtSetCategory.Visible = false;
			txtProgramName.Visible = false;
            cmbDeleteType.Visible = false;
            cmbSetCategory.Visible = false;
			cmbDetachTo.Visible = false;
			cmbExportTo.Visible = false;
			cmbReplyTo.Visible = false;
			cmbSetFlagStatus.Visible = false;
			cmbSetImportance.Visible = false;
			btnAlertOptions.Visible = false;
			btnFlagCustom.Visible = false;
			btnSoundPlay.Visible = false;
			btnSoundFile.Visible = false;
			btnAttachmentFolder.Visible = false;
			btnExportFolder.Visible = false;
			btnReplyWith.Visible = false;
			btnCategoryAction.Visible = false;
			btnSendToOptions.Visible = false;
			btnProgramChoose.Visible = false;
			btnProgramConfig.Visible = false;
			btnPrintOptions.Visible = false;
			btnForwardTemplate.Visible = false;
			chkStopProcessing.Visible = false;

			//---- Modify Counters tab ------------------------------------
            pnlCounters.Visible = false;
            btnModifyCounters.Visible = false;
            btnInsertField.Visible = false;

			//---- Other Actions tab --------------------------------------
			lnkAdditionalActions.Visible = false;
			chkOpenMessage.Visible = false;

            //---- Removed Reply When actions -----------------------------
            txtForwardTemplate.Visible = false;
            txtReplyTemplate.Visible = false;

            // Puts the Copy To row 28 pixels below Set Status. The text box lines up with
            // cmbSetStatus, and each button sits 5 pixels after the control before it. For
            // example, with chkSetStatus at Y 100 and a copy text box at X 200 and 250 wide, the
            // row lands at Y 128 and btnCopyFolder at X 455.
            chkCopyTo.Location = new System.Drawing.Point(chkSetStatus.Location.X, chkSetStatus.Location.Y + 28);
            txtCopyFolder.Location = new System.Drawing.Point(cmbSetStatus.Location.X, chkSetStatus.Location.Y + 28);
            btnCopyFolder.Location = new System.Drawing.Point(txtCopyFolder.Location.X + txtCopyFolder.Size.Width + 5, chkSetStatus.Location.Y + 28);
            btnCopyOptions.Location = new System.Drawing.Point(btnCopyFolder.Location.X + btnCopyFolder.Size.Width + 5, chkSetStatus.Location.Y + 28);

            // Placed relative to chkCopyTo's new position, so this must run after the Copy To
            // block; the Move To row ends up 56 pixels below Set Status, at Y 156 in the example
            // above.
            chkMoveTo.Location = new System.Drawing.Point(chkSetStatus.Location.X, chkCopyTo.Location.Y + 28);
            txtMoveFolder.Location = new System.Drawing.Point(cmbSetStatus.Location.X, chkCopyTo.Location.Y + 28);
            btnMoveFolder.Location = new System.Drawing.Point(txtMoveFolder.Location.X + txtMoveFolder.Size.Width + 5, chkCopyTo.Location.Y + 28);
            btnMoveOptions.Location = new System.Drawing.Point(btnMoveFolder.Location.X + btnMoveFolder.Size.Width + 5, chkCopyTo.Location.Y + 28);
        }

		/// <summary>
		/// The call to this() runs first, so the control layout is finished before any field here
		/// is set. A null addin throws when OutlookApp is read.
		/// </summary>
		public DlgRuleProperties2(AddinModule addin, long rulegroupid, long ruleid,
                                  ExtractType extracttype)
			: this()
        {
			_addin = addin;
			_olApp = addin.OutlookApp;
			_rulegroupid = rulegroupid;
			_ruleid = ruleid;
			_extracttype = extracttype;

			//---- Set Button text on Update/Add ------------------------
            if (ruleid == 0)
			{
				btnAddUpdate.Text = "Add Rule";
			}
			else
			{
				btnAddUpdate.Text = "Update Rule";
			}

			// Both flags start cleared for every dialog built through this constructor.
			_postupdate = false;
			_foldereventsrefresh = false;
		}

		/// <summary>
		/// Read by the caller after the dialog closes; the close handler sets it unless the result
		/// was OK.
		/// </summary>
		public bool Cancelled
		{
			get { return _cancelled; }
			set { _cancelled = value; }
		}

		/// <summary>
		/// Read-only to callers. No code here sets it true, so it reads false unless other code
		/// changes it.
		/// </summary>
		public bool FolderEventsRefresh	// to determine if it should re-initialize
		{								// its Folder items if rule has changed
			get { return _foldereventsrefresh; }
		}

		public Rules BaseRule			// get the rule object created/changed
		{
			get { return _rule; }
		}

        /// <summary>
        /// Reads the category text box directly, so the value is whatever the box holds when the
        /// property is read.
        /// </summary>
        public string CategoryName
        {
            get { return txtRuleCategory.Text; }
        }

        public string QuickRunStatus
        {
            get { return _quickrunstatus; }
        }

		/// <summary>
		/// Load only arms a 50 ms timer and returns. The Outlook calls then run on a later tick of
		/// the message loop, after the form has been shown.
		/// </summary>
		private void DlgRuleProperties_Load(object sender, EventArgs e)
        {
			//---- Populate the Dropdown Lists --------------------------
			_startuptimer = new Timer();
			_startuptimer.Tick += new EventHandler(ServiceStartupTimer);
			_startuptimer.Interval = 50;
			_startuptimer.Enabled = true;
		}

		/// <summary>
		/// Runs once: the timer is disabled first, so the wait cursor and Outlook lookups are not
		/// repeated on later ticks.
		/// </summary>
		private void ServiceStartupTimer(Object sender, EventArgs e)
        {
			Cursor.Current = Cursors.WaitCursor;
			_startuptimer.Enabled = false;

			// The namespace must come before the folder lookups, since each folder is requested
			// from it.
			_namespace = _olApp.GetNamespace("MAPI");
            _inboxFolder = _namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            _sentitemsFolder = _namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail);
            _deleteditemsFolder = _namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDeletedItems);

            // For a new rule there is no stored record to step to or apply yet, so the three
            // buttons are disabled before binding.
            if (_ruleid == 0)
			{
				btnPrevRec.Enabled = false;
				btnNextRec.Enabled = false;
				btnApply.Enabled = false;
			}

			InitializeDropdownLists();		// mostly for the Actions tab
			BindFields();					// bind the fields to controls

			// Only runs when _postupdate is true; the working constructor sets it false, so this
			// step needs the flag set before the first tick.
			if (_postupdate)
				postUpdateField();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Closing marks the dialog as cancelled unless it was closed with an OK result.
		/// </summary>
		private void DlgRuleProperties_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Cancel, the window's close box, or any result other than OK all count as cancelled.
			if (this.DialogResult != DialogResult.OK)
				_cancelled = true;

            // Each object is null-checked because closing before the first timer tick leaves them
            // unset. _olApp belongs to the add-in and is not released here.
            if (_deleteditemsFolder != null)
                Marshal.ReleaseComObject(_deleteditemsFolder);
			if( _namespace != null )
                Marshal.ReleaseComObject(_namespace);
            if (_inboxFolder != null)
                Marshal.ReleaseComObject(_inboxFolder);
            if (_sentitemsFolder != null)
                Marshal.ReleaseComObject(_sentitemsFolder);
		}
		#endregion
	}
}
