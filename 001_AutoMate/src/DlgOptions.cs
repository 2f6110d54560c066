/*
 * Loads the add-in's stored settings into a multi-tab options dialog and releases its data and
 * Outlook resources when the dialog closes. The constructor that takes the add-in module creates
 * an entity context from the module's connection string and opens the MAPI namespace. The Load
 * handler then reads several single settings rows by fixed IDs, works out the database path from
 * the current user's registry, and only then calls InitializeDropdownLists and BindFields. Load
 * and FormClosing both use _context, so the dialog has to be built through the module constructor
 * and not the parameterless one alone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Outlook = Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using DevComponents.DotNetBar;
using System.Linq.Expressions;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using MachineInfo;
using DevComponents.DotNetBar.Controls;

using DataModel;
namespace AutoMate
{
    public partial class DlgOptions : OfficeForm
    {
        /// <summary>
        /// Read by callers through the Cancelled property; it starts as false.
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// The add-in module passed to the second constructor, cast to the concrete AddinModule so
        /// that CS, OutlookApp and InstallDir can be read from it.
        /// </summary>
        private AddinModule _addin;
        private Outlook.NameSpace _namespace;
        /// <summary>
        /// Entity context created in the module constructor and disposed in DlgOptions_FormClosing;
        /// every settings row below is loaded through it.
        /// </summary>
        private DataModel.Entities _context; 
        /// <summary>
        /// Settings row with OptionID 1; if it is missing, Load disables OK and stops before
        /// anything else is loaded.
        /// </summary>
        private DataModel.Option _options;
        /// <summary>
        /// Spam filter row with ID 1; unlike _options, a missing row only shows a warning, so it
        /// can still be null after Load.
        /// </summary>
        private DataModel.SpamFilterSetting _spamsetting;
        private long _runningalertid;
        /// <summary>
        /// The Action belonging to the rule whose RuleType is 99; it stays null when no such rule
        /// exists.
        /// </summary>
        private DataModel.Action _snoozerule;
        /// <summary>
        /// OneClick settings row with OneClickActionID 1, or null after a warning if that row is
        /// missing.
        /// </summary>
        private DataModel.OneClickAction _oneclick;
        /// <summary>
        /// Backup settings row with BackupID 1, or null after a warning if that row is missing.
        /// </summary>
        private DataModel.Backup _backup;
        private int _starthash;
        private bool _customizetabselected;
        /// <summary>
        /// Starts as the add-in's install directory and is replaced by the registry's DBPath value
        /// when that value is present and not empty.
        /// </summary>
        private string _dbpath;
        private bool _dbpathchanged;

        /// <summary>
        /// Designer component container; the controls declared after it are built by
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbExportUnderscore;
        private System.Windows.Forms.RadioButton rbExportDash;
        private System.Windows.Forms.RadioButton rbExportSpace;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbExportField4;
        private System.Windows.Forms.ComboBox cmbExportField3;
        private System.Windows.Forms.ComboBox cmbExportField2;
        private System.Windows.Forms.ComboBox cmbExportField1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbExportNone;
        private System.Windows.Forms.GroupBox grpOnStart;
        private System.Windows.Forms.CheckBox chkAttachLink;
        private System.Windows.Forms.CheckBox chkAttachIdentify;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAttachNone;
        private System.Windows.Forms.RadioButton rbAttachUnderscore;
        private System.Windows.Forms.RadioButton rbAttachDash;
        private System.Windows.Forms.RadioButton rbAttachSpace;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblAttachPreview;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbAttachNaming1;
        private System.Windows.Forms.GroupBox grpRules;
        private System.Windows.Forms.CheckBox chkShowProgress;
        private System.Windows.Forms.CheckBox chkRunAllRules;
        private System.Windows.Forms.ComboBox cmbAttachNaming2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkPause;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cmbNameRule;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbSetMsgAge;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbSetStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkImportance;
        private System.Windows.Forms.CheckBox chkSubject;
        private System.Windows.Forms.CheckBox chkTo;
        private System.Windows.Forms.CheckBox chkFrom;
        private System.Windows.Forms.CheckBox chkCategory;
        private System.Windows.Forms.CheckBox chkRunMinimized;
        private System.Windows.Forms.CheckBox chkManual;
        private System.Windows.Forms.ComboBox cmbAttachNaming4;
        private System.Windows.Forms.ComboBox cmbAttachNaming3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkAlertsMinimized;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkRemoveInline;
        private System.Windows.Forms.CheckBox chkExportRemoveReFw;
        private System.Windows.Forms.CheckBox chkKeepAttachmentIcon;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMaxEvents;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkTruncateEvents;
        private System.Windows.Forms.CheckBox chkLogEvents;
        private System.Windows.Forms.CheckBox chkAutoUpdates;
        /// <summary>
        /// Tab strip for the dialog; each SuperTabItem below is shown with its matching
        /// SuperTabControlPanel.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl tabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabGeneral;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.SuperTabItem tabLogging;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem tabActions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem tabNaming;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabAttachments;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabExport;
        private System.Windows.Forms.RadioButton rbExportGreater;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbDateFormatExport;
        private System.Windows.Forms.ComboBox cmbDateFormatAttach;
        private System.Windows.Forms.CheckBox chkRunWhenNotInteracting;
        private System.Windows.Forms.Label lblInactiveMin;
        private System.Windows.Forms.Label lblInactiveMax;
        /// <summary>
        /// Slider whose range ends are shown by lblInactiveMin and lblInactiveMax.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider sdrInactivity;
        private System.Windows.Forms.Label lblScanDelayMax;
        /// <summary>
        /// Slider whose range ends are shown by lblScanDelayMin and lblScanDelayMax.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider sdrScanDelay;
        private System.Windows.Forms.Label lblScanDelayMin;
        private System.Windows.Forms.CheckBox chkForwardAsAttachment;
        private System.Windows.Forms.CheckBox chkTaskAsAttachment;
        private System.Windows.Forms.CheckBox chkCompressIndividual;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem tabCustomize;
        private System.Windows.Forms.RadioButton rbFullRibbon;
        private System.Windows.Forms.CheckBox chkInspectorRibbons;
        private System.Windows.Forms.RadioButton rbCompactRibbon;
        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.Label labelX2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.ButtonX btnTestAlert;
        private DevComponents.Editors.IntegerInput updAlertDuration;
        private System.Windows.Forms.Label labelX6;
        private System.Windows.Forms.ComboBox cmbAlertLocation;
        private System.Windows.Forms.ComboBox cmbAlertColor;
        private System.Windows.Forms.Label labelX4;
        private System.Windows.Forms.Label labelX3;
        private DevComponents.DotNetBar.SuperTabItem tabAlerts;
        private System.Windows.Forms.CheckBox chkAlertSound;
        private System.Windows.Forms.Label labelX5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private System.Windows.Forms.Label labelX9;
        private System.Windows.Forms.CheckBox chkSnoozeMarkAsRead;
        private System.Windows.Forms.CheckBox chkUnsnoozeFlag;
        private System.Windows.Forms.Label labelX8;
        private System.Windows.Forms.CheckBox chkUnsnoozeMarkUread;
        private System.Windows.Forms.Label labelX7;
        private System.Windows.Forms.ComboBox cmbDefaultSnoozeTime;
        private DevComponents.DotNetBar.SuperTabItem TabSnooze;
        private System.Windows.Forms.CheckBox chkUnsnoozeAlert;
        private System.Windows.Forms.CheckBox chkUnsnoozeTask;
        private System.Windows.Forms.Button btnCategories;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUnsnoozeCategories;
        private System.Windows.Forms.CheckBox chkUnsnoozeCategorize;
        private System.Windows.Forms.Label labelX10;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private DevComponents.DotNetBar.Controls.ListViewEx lstCustomTimes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX btnTimeDelete;
        private DevComponents.DotNetBar.ButtonX btnTimeAdd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomDays;
        private DevComponents.DotNetBar.SuperTabItem tabAdvanced;
        private DevComponents.DotNetBar.ButtonX btnTimeChange;
        private System.Windows.Forms.ComboBox cmbOlderTime;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label labelX13;
        private DevComponents.DotNetBar.ButtonX btnClearAutoSuggest;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
        private DevComponents.DotNetBar.SuperTabItem tabBackup;
        private System.Windows.Forms.Label labelX11;
        private System.Windows.Forms.GroupBox grpBackupDay;
        private System.Windows.Forms.Label labelX12;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkSun;
        private DevComponents.DotNetBar.ButtonX btnNoDays;
        private DevComponents.DotNetBar.ButtonX btnWeekDays;
        private DevComponents.DotNetBar.ButtonX btnAllDays;
        private System.Windows.Forms.ComboBox cmbBackupMinute;
        private System.Windows.Forms.ComboBox cmbBackupHour;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBackupFolder;
        private System.Windows.Forms.Label lblBackupLocation;
        private System.Windows.Forms.Button btnBackupFolder;
        /// <summary>
        /// Folder picker dialog, declared next to txtBackupFolder and btnBackupFolder on the backup
        /// tab.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.CheckBox chkKeepMaxBackups;
        private System.Windows.Forms.Label lblBackupInfo;
        private System.Windows.Forms.Label labelX16;
        private System.Windows.Forms.ComboBox cmbNumberOfBackups;
        private System.Windows.Forms.CheckBox chkEnableBackups;
        private System.Windows.Forms.GroupBox grpStorageInfo;
        private System.Windows.Forms.ComboBox cmbOneClickAction3;
        private System.Windows.Forms.ComboBox cmbOneClickAction2;
        private System.Windows.Forms.ComboBox cmbOneClickAction1;
        private System.Windows.Forms.Label labelX17;
        private System.Windows.Forms.Label labelX15;
        private System.Windows.Forms.Label labelX14;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNameAction3;
        private System.Windows.Forms.Label labelX20;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNameAction2;
        private System.Windows.Forms.Label labelX19;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNameAction1;
        private System.Windows.Forms.Label labelX18;
        private System.Windows.Forms.Label labelX22;
        private DevComponents.DotNetBar.ButtonX btnAdditionalAccount;
        private DevComponents.DotNetBar.ButtonX btnViewFiles;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private DevComponents.DotNetBar.Controls.Slider sdrThrottle;
        private System.Windows.Forms.CheckBox chkThrottle;
        private System.Windows.Forms.GroupBox grpOneClicks;
        private System.Windows.Forms.CheckBox chkEnableOneClicks;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
        private System.Windows.Forms.Label labelX23;
        private DevComponents.DotNetBar.ButtonX btnDefaultDBLocation;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDatabasePath;
        private System.Windows.Forms.Button btnDatabasePath;
        private System.Windows.Forms.Label labelX21;
        private DevComponents.DotNetBar.SuperTabItem tabDatabase;
        private System.Windows.Forms.GroupBox grpSnoozeSettings;
        private System.Windows.Forms.CheckBox chkSnoozeEnable;
        private System.Windows.Forms.Label labelX24;
        private System.Windows.Forms.CheckBox chkEnhancedRuleProcess;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel13;
        private DevComponents.DotNetBar.SuperTabItem TabJunkFilter;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtAvgMessageSize;
        private System.Windows.Forms.TextBox txtInterestingWordCount;
        private System.Windows.Forms.TextBox txtCertainSpamCount;
        private System.Windows.Forms.TextBox txtCertainSpamScore;
        private System.Windows.Forms.TextBox txtLikelySpamScore;
        private System.Windows.Forms.TextBox txtMaxScore;
        private System.Windows.Forms.TextBox txtMinScore;
        private System.Windows.Forms.TextBox txtMinCountForInclusion;
        private System.Windows.Forms.TextBox txtMinTokenCount;
        private System.Windows.Forms.TextBox txtGoodTokenWeight;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnResetJunkFilter;

        /// <summary>
        /// Builds the controls only; it opens no database context and no Outlook namespace, so on
        /// its own it leaves _context and _namespace null.
        /// </summary>
        public DlgOptions()
        {
            InitializeComponent();

            // DesktopAlert.BeforeAlertDisplayed is a static event, so this subscription keeps a
            // reference to the form for as long as it stays attached.
            DesktopAlert.BeforeAlertDisplayed += this.BeforeAlertDisplayed;

        }

        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before the data fields
        /// are set.
        /// </summary>
        public DlgOptions(AddinExpress.MSO.ADXAddinModule module) : this()
        {
            // The cast throws InvalidCastException if the module passed in is not an AddinModule.
            _addin = (AddinModule)module; ;
            // Every settings row that Load reads comes from this one context, and FormClosing
            // disposes it.
            _context = DataModel.Entities.Create(_addin.CS);
            // The namespace is a COM object, and FormClosing releases it explicitly.
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");
        }
        public bool Cancelled
        {
            get { return _cancelled; }
        }

        /// <summary>
        /// Reads the settings rows in a fixed order. Only the main options row can stop the load:
        /// if it is missing, none of the later rows, the registry path, the dropdowns or the
        /// bindings are set up.
        /// </summary>
        private void DlgOptions_Load(object sender, System.EventArgs e)
        {

            //Get the Options
            _options = _context.Options.SingleOrDefault(o => o.OptionID == 1);

            // Without an options row there is nothing to save into, so OK is disabled and the user
            // can only cancel.
            if (_options == null)
            {
                MessageBox.Show("Cannot load options from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // Disabling OK before returning keeps the user from confirming a dialog whose
                // fields were never filled.
                this.btnOK.Enabled = false;
                return;
            }

            // SingleOrDefault returns null when no row matches but throws
            // InvalidOperationException when more than one row has ID 1. The same holds for each
            // lookup below.
            _spamsetting = _context.SpamFilterSettings.SingleOrDefault(s => s.ID == 1);
            // A missing spam row only warns the user; loading goes on, so later code must cope
            // with _spamsetting being null.
            if (_spamsetting == null)
            {
                MessageBox.Show("Cannot load SPAM Filter options from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }

            // RuleType 99 marks the rule whose action holds the snooze settings. If no such rule
            // exists, nothing is shown and _snoozerule simply stays null.
            DataModel.Rule rule = _context.Rules.SingleOrDefault(r => r.RuleType == 99);
            if (rule != null)
            { 
                // This is looked up by RuleID, so a rule with more than one Action makes
                // SingleOrDefault throw instead of returning null.
                _snoozerule = _context.Actions.SingleOrDefault(r => r.RuleID == rule.RuleID);
                // The warning appears only when the rule exists but has no matching action.
                if (_snoozerule == null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load snooze settings from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            // Like the spam row, a missing backup row warns the user but does not stop the load.
            _backup = _context.Backups.SingleOrDefault(b => b.BackupID == 1);
            if (_backup == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load backup settings from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // Like the backup row, a missing OneClick row warns the user and loading continues.
            _oneclick = _context.OneClickActions.SingleOrDefault(o => o.OneClickActionID == 1);
            if (_oneclick == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot load OneClick settings from the database. Please contact Quaroro Support", "Auto-Mate: Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // 
            // DB path	
            //
            _dbpath = _addin.InstallDir;
            // OpenSubKey opens the key read-only and returns null when the key does not exist, in
            // which case _dbpath stays as the install directory.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Quaroro Software\Auto-Mate 12.0");
            if (key != null)
            {
                // A missing value comes back as null. A value stored as something other than a
                // string would make this cast throw InvalidCastException.
                string database_path = (string)key.GetValue("DBPath");
                // Both null and empty values fall back to the install directory. For example,
                // DBPath set to "" leaves _dbpath equal to _addin.InstallDir, while a non-empty
                // DBPath replaces it.
                if ((database_path != null) && (database_path.Length > 0))
                {
                    _dbpath = database_path;
                }
                // The key is closed as soon as the value is read, on the normal path.
                key.Close();
            }

            // The text is filled before the TextChanged handler is attached, so this first
            // assignment does not reach txtDatabasePath_TextChanged; only edits made after loading
            // do.
            this.txtDatabasePath.Text = _dbpath;
            this.txtDatabasePath.TextChanged += txtDatabasePath_TextChanged;

            // This runs only after every settings row and the database path are in place, so the
            // dropdowns are filled before BindFields copies stored values into the controls.
            InitializeDropdownLists();
    
            //Set the UI to the values retrieved from the Options and SpamSetting tables
            BindFields();
        }

        /// <summary>
        /// Cleans up what the module constructor acquired. It runs whenever the form starts to
        /// close, whether the user pressed OK or Cancel.
        /// </summary>
        private void DlgOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The namespace is released only when the module constructor set it; the parameterless
            // constructor alone leaves it null.
            if (_namespace != null)
            {
                // ReleaseComObject lowers the runtime callable wrapper's reference count, so the
                // form does not go on holding Outlook's namespace object after it closes.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_namespace);
            }

            // The context is disposed with no null check, which relies on the module constructor
            // having created it. Once disposed, none of the settings rows can be saved through it
            // any more.
            _context.Dispose();
        }
    }
}
