/*
 * Holds the add-in module's shared state: fixed identifying constants, counters and flags, Outlook
 * interop references, dialog and helper objects, and the ribbon controls, image lists and timers
 * owned by the module. The class is partial and derives from ADXAddinModule, so every field here
 * is one value shared by all methods of the same class, and a flag set in one place is seen by all
 * the others. On construction, the field initializers run first, then visual styles are turned on,
 * and then the designer components are built, in that order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Web;
using System.Media;
using System.Threading;
using System.Collections;
using AddinExpress.MSO;
using DataModel;
using Redemption;
using Microsoft.Office.Interop.Outlook;
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
using RestoreState;

namespace AutoMate
{
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// 0x0010 is the standard Win32 close request; it is an int, which is the message parameter
        /// type that PostMessage below takes.
        /// </summary>
        private const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Public const values are copied into any assembly that references them when that assembly
        /// is compiled, so changing one here also means rebuilding those callers.
        /// </summary>
        public const string PRODUCTNAME = "Auto-Mate 12.0";
        /// <summary>
        /// PRODCODE is a string while PRODCODE_NEW is an int, so the two cannot be compared or
        /// swapped without a conversion.
        /// </summary>
        public const string PRODCODE = "197";
        public const int PRODCODE_NEW = 498;
        public const string HMESSAGE = "PS.MS.Outlook.InboxProperties.65";
        public const string EDITION = "Professional";
        public const string ACTPREFIX = "AP12";

        /// <summary>
        /// Starts as NotActivated, so the module counts as unactivated until some code assigns
        /// another status.
        /// </summary>
        AddinLicenseStatus _licstatus = AddinLicenseStatus.NotActivated;
        /// <summary>
        /// These three counters start at zero, which is the same value C# would give an int field
        /// anyway.
        /// </summary>
        int _croncount = 0;
        int _cronsyncstate = 0;
        int _hourcount = 0;
        /// <summary>
        /// Has no initializer, so it stays null until assigned; _olmajorversion likewise stays 0
        /// until assigned.
        /// </summary>
        string _version;
        int _olmajorversion;

        OutlookFolderEvents _folderEvents;
        ItemEvents _itemEvents;
        NameSpace _namespace;
        /// <summary>
        /// MAPIFolder here is the alias declared above for the Outlook interop folder type, so
        /// these three fields hold Outlook folders.
        /// </summary>
        MAPIFolder _inboxFolder;
        MAPIFolder _sentitemsFolder;
        MAPIFolder _snoozeFolder;
        MailItem _lastverbitem;
        RDOSession _rdoSession;
        EZLogger _logger;
        EZLogger.Level _loglevel;
        /// <summary>
        /// Created together with the module object, so it exists before the constructor body runs.
        /// </summary>
        MAPIUtils _maputils = new MAPIUtils();
        /// <summary>
        /// Starts false, so the module does not begin in the paused state.
        /// </summary>
        Boolean _paused = false;
        Explorer _explorer;
        Option _options;
        SpamFilterSetting _spamsettings;
        Backup _backup;
        OneClickAction _oneclick;
        WebBrowser _webControl = null;
        /// <summary>
        /// These four flags all start false and keep that value until some method sets them.
        /// </summary>
        Boolean _rulesexecuting = false;
        Boolean _rfrulesactive = false;
        Boolean _itemsendactive = false;
        Boolean _exploreractive=false;
        DlgLicense _dlglicense;
        frmRuleManager _frmrulemanager;
        /// <summary>
        /// Created eagerly with no sound source attached.
        /// </summary>
        SoundPlayer _sound = new SoundPlayer();
        /// <summary>
        /// Non-generic table: keys and values are stored as object and must be cast back when read.
        /// Add throws on a duplicate key, while assigning through the indexer replaces the old
        /// value.
        /// </summary>
        Hashtable _folderEventRules = new Hashtable();
        Boolean _canConnect = false;
        /// <summary>
        /// Both strings start empty rather than null, so string operations on them before
        /// assignment do not meet a null reference.
        /// </summary>
        string _installdir = "";
        string _cs = "";
        /// <summary>
        /// Null until an alert window is assigned.
        /// </summary>
        DlgAlert _alertwin = null;
        Boolean _initcomplete = false;
        Boolean _newdatabase = false;
        int _lastverb = 0;
        VerbSource _lastverbsource;
        Boolean _checkforupdatesdone = false;
        Boolean _checkforautoactivate = true;
        /// <summary>
        /// nint is a native-sized integer, the same type as the window-handle parameter of
        /// PostMessage below.
        /// </summary>
        nint _dlgStatusThreadFormHandle;
        Boolean _outlookinactive = false;
        /// <summary>
        /// A long that starts at zero.
        /// </summary>
        long _runningalertid = 0;
        /// <summary>
        /// First-in, first-out queue of RuleInfo entries; Dequeue on an empty queue throws
        /// InvalidOperationException, so Count must be checked first.
        /// </summary>
        Queue<RuleInfo> _queue = new Queue<RuleInfo>();
        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        IDItem _firstmessage;
        Boolean _trackreplyinprog = false;

        /// <summary>
        /// These are Windows Forms timers: their Tick handlers run on the UI thread through the
        /// message loop, so a tick waits while that thread is busy and never overlaps other
        /// UI-thread code.
        /// </summary>
        private System.Windows.Forms.Timer tmrEvents;
        private System.Windows.Forms.Timer tmrReceive;
        private System.Windows.Forms.Timer tmrSend;
        private System.Windows.Forms.Timer tmrCron;
        /// <summary>
        /// imlPopup is the only public field among the image lists and controls declared here; the
        /// others are private to the class.
        /// </summary>
        public System.Windows.Forms.ImageList imlPopup;
        private System.Windows.Forms.ImageList imlMain;
        private ADXOutlookAppEvents adxOutlookEvents;
        /// <summary>
        /// The ribbon tabs, groups, menus, buttons and separators from here down have no
        /// initializers, so they are null before InitializeComponent runs.
        /// </summary>
        private ADXRibbonTab adxRibbonTabMain;
        private ADXRibbonGroup adxRibbonGroup1;
        private ADXRibbonButton rbbUpdateRule;
        private ADXRibbonMenu rbmRunRule;
        private ADXRibbonButton rbbRunAll;
        private ADXRibbonButton rbbPause;
        private ADXRibbonTab adxRibbonTabRead;
        private ADXRibbonGroup adxRibbonGroup3;
        private ADXRibbonGroup adxRibbonGroup4;
        private ADXRibbonGroup adxRibbonGroupActions;
        private ADXRibbonSplitButton rbbAddRule;
        private ADXRibbonMenu rbmNewRule;
        private ADXRibbonButton rbmRuleFileToFolder;
        private ADXRibbonButton rbmRuleFileAfterRead;
        private ADXRibbonButton rbbFileAfterReply;
        private ADXRibbonButton rbbFileAfterForward;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator1;
        private ADXRibbonButton rbmArchiveRule;
        private ADXRibbonButton rbmReduceStorage;
        private ADXRibbonButton rbmRemoveDuplicates;
        private ADXRibbonButton rbbInspFolderRule;
        private ADXRibbonGroup adxRibbonGroup2;
        private ADXRibbonMenu rbmQuickFile;
        private ADXRibbonButton rbbInspFileAfterRead;
        private ADXRibbonButton rbbInspFileAfterReply;
        private ADXRibbonButton rbbInspFileAfterForward;
        private ADXRibbonButton rbbInspArchiveRule;
        private ADXRibbonButton rbmCustomRule;
        private ADXRibbonSplitButton rbbInspSnooze;
        private ADXRibbonMenu adxRibbonMenu2;
        private ADXRibbonButton rbmInsp15min;
        private ADXRibbonButton rbmInsp1hour;
        private ADXRibbonButton rbmInsp2hours;
        private ADXRibbonButton rbmInsp4hours;
        private ADXRibbonButton rbmInsp8hours;
        private ADXRibbonButton rbmInsp1day;
        private ADXRibbonButton rbmInsp2days;
        private ADXRibbonButton rbmInsp3days;
        private ADXRibbonButton rbmInsp4days;
        private ADXRibbonButton rbmInsp5days;
        private ADXRibbonButton rbmInsp1week;
        private ADXRibbonMenu rbmFavorites;
        private ADXRibbonButton rbm15min;
        private ADXRibbonButton rbm1hour;
        private ADXRibbonButton rbm2hours;
        private ADXRibbonButton rbm4hours;
        private ADXRibbonButton rbm8hours;
        private ADXRibbonButton rbm1day;
        private ADXRibbonButton rbm2days;
        private ADXRibbonButton rbm3days;
        private ADXRibbonButton rbm4days;
        private ADXRibbonButton rbm5days;
        private ADXRibbonButton rbm1week;
        private ADXRibbonButton rbm2weeks;
        private ADXRibbonButton rbm1month;
        private ADXRibbonContextMenu adxRibbonContextMenu;
        private ADXRibbonMenuSeparator mnuRCtxSep1;
        private ADXRibbonMenu mnuRCtxAM;
        private ADXRibbonButton mnuRCtxNewFolderRule;
        private ADXRibbonButton mnuRCtxNewCustomRule;
        private ADXRibbonMenuSeparator mnuRCtxSep2;
        private ADXRibbonButton mnuRCtxAddAddresses;
        private ADXRibbonMenuSeparator mnuRCtxSep3;
        private ADXRibbonMenu mnuRCtxSnooze;
        private ADXRibbonButton mnuRCtxSnooze1Hr;
        private ADXRibbonButton mnuRCtxSnooze2Hr;
        private ADXRibbonButton mnuRCtxSnooze4Hr;
        private ADXRibbonButton mnuRCtxSnooze8Hr;
        private ADXRibbonButton mnuRCtxSnooze1Day;
        private ADXRibbonButton mnuRCtxSnooze2Days;
        private ADXRibbonButton mnuRCtxSnooze3Days;
        private ADXRibbonButton mnuRCtxSnooze4Days;
        private ADXRibbonButton mnuRCtxSnooze5Days;
        private ADXRibbonButton mnuRCtxSnooze1Wk;
        private ADXRibbonButton mnuRCtxSnooze2Wk;
        private ADXRibbonButton mnuRCtxSnooze1Mn;
        private ADXRibbonSplitButton rbsRuleManager;
        private ADXRibbonMenu rbmRuleManager;
        private ADXRibbonButton rbtBackup;
        private ADXRibbonButton rbtRestore;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator3;
        private ADXRibbonButton rbtPrint;
        private ADXRibbonButton rbtEvents;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator4;
        private ADXRibbonButton rbtOptions;
        /// <summary>
        /// The folder picker and the tmrActivity and tmrRuleScheduler timers are also uninitialized
        /// fields and are null before InitializeComponent.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Timer tmrActivity;
        private ADXRibbonButton rbtShowRuleManager;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator5;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator6;
        private ADXRibbonButton rbtHelp;
        private System.Windows.Forms.Timer tmrRuleScheduler;
        private ADXRibbonTab adxRibbonTabCompact;
        private ADXRibbonGroup adxRibbonGroupAM;
        private ADXRibbonSplitButton adxrbtRuleManager;
        private ADXRibbonMenu adxRibbonMenuAM;
        private ADXRibbonButton rmbRuleManager;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator7;
        private ADXRibbonButton rmbAddAddresses;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator8;
        private ADXRibbonMenu rmbRunRule;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator9;
        private ADXRibbonButton rmbOptions;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator10;
        private ADXRibbonButton rmbHelp;
        private ADXRibbonButton rmbPauseRules;
        private ADXRibbonButton rbmRespondToMeeting;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator11;
        private ADXRibbonMenu adxRibbonMenu1;
        private ADXRibbonButton rmbFileToFolder;
        private ADXRibbonButton rmbFileAfterReading;
        private ADXRibbonButton rmbFileAfterReplying;
        private ADXRibbonButton rmbFileAfterForwarding;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator12;
        private ADXRibbonButton rmbArchiveOldMail;
        private ADXRibbonButton rmbReduceMailboxStorage;
        private ADXRibbonButton rmbReduceDuplicates;
        private ADXRibbonButton rmbRespondToMeetings;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator14;
        private ADXRibbonButton rmbCustomRule;
        private ADXRibbonSplitButton btnSplitSnooze;
        private ADXRibbonMenu btmSnooze;
        private ADXRibbonGroup adxRibbonGroup1Click;
        private ADXRibbonButton adxrbtExpAction1;
        private ADXRibbonButton adxrbtExpAction2;
        private ADXRibbonButton adxrbtExpAction3;
        private System.Windows.Forms.ImageList imlActions;
        private ADXRibbonButton rbbInspAction1;
        private ADXRibbonButton rbbInspAction2;
        private ADXRibbonButton rbbInspAction3;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator2;
        private ADXRibbonButton rbmSelectedMessage;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator13;
        private ADXRibbonButton rmbSelectedMessage;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator15;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator16;
        /// <summary>
        /// tmrQueue is another UI-thread timer, declared next to the ribbon controls with the other
        /// designer fields.
        /// </summary>
        private System.Windows.Forms.Timer tmrQueue;
        private ADXRibbonGroup adxRibbonGroup6;
        private ADXRibbonButton rbbInspAddAddresses;
        private ADXRibbonGroup adxRibbonGroupInsp1Click;
        private ADXRibbonButton rmbEvents;
        private ADXRibbonButton rmbReports;
        private ADXRibbonButton rmbErrorLog;
        private ADXRibbonMenuSeparator adxRibbonMenuSeparator17;
        private ADXRibbonGroup adxRibbonGroupReports;
        private ADXRibbonButton rbbEvents;
        private ADXRibbonButton rbbReports;
        private ADXRibbonButton rbbErrorLog;
        private ADXRibbonMenu mnuContextRun;
        private ADXRibbonTab adxRibbonTabCompose;
        private ADXRibbonGroup adxRibbonGroup5;
        private ADXRibbonButton rbtTrackReply;
        private ADXRibbonButton rbmTrackReply;
        private ADXRibbonButton rbmJunkRule;
        private ADXRibbonGroup adxRibbonGroup7;
        private ADXRibbonButton rbbIsSPAM;
        private ADXRibbonButton rbbNotJunk;
        private System.Windows.Forms.ImageList imlRibbon32;
        private System.Windows.Forms.ImageList imlRibbon16;
        private ADXRibbonButton rbmCompactTrackReply;
        private ADXRibbonButton rmbRunAllRules;

        /// <summary>
        /// Imports the Win32 PostMessage function, which puts a message into the target window's
        /// queue and returns at once without waiting for the window to handle it. A non-zero result
        /// means the message was queued.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "PostMessage")]
        private static extern nint PostMessage(nint hWnd, int message, nint wParam, nint lParam);
        /// <summary>
        /// Runs after every field initializer above, so the helper objects, collections and flag
        /// defaults already exist here.
        /// </summary>
        public AddinModule()
        {
            // Visual styles only affect controls created after this call, so it has to come before
            // InitializeComponent builds any controls.
            System.Windows.Forms.Application.EnableVisualStyles();
            // The ribbon, timer and image-list fields are null before this point, so code that
            // touches them must run after this call.
            InitializeComponent();
        }

    }
}
