/*
 * Edits one rule in a dialog. The constructor stores the add-in, a new data context, the Outlook
 * application and the rule ids. Load starts a 50 ms timer whose single tick gets the MAPI
 * namespace and default folders, sets up the buttons for a new rule, and then calls list setup,
 * field binding and an optional post-update step, in that order. Closing the form sets the
 * cancelled flag unless the result is OK, and releases the Outlook COM objects. Apply and
 * Add/Update both go through ApplyUpdate_Click and differ only in the flag they pass.
 */
#region Using Directives

using DataModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MachineInfo;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Exception = System.Exception;
using Folder = DataModel.Folder;
using Timer = System.Windows.Forms.Timer;

#endregion Using Directives

namespace AutoMate
{
    public partial class DlgRuleProperties : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Only the four-argument constructor sets this, and the startup tick calls GetNamespace on
        /// it, so the dialog must be built through that constructor.
        /// </summary>
        private Microsoft.Office.Interop.Outlook._Application _olApp;
        private AddinModule _addin;
        private Timer _startuptimer;
        /// <summary>
        /// This and the three folders below are set in the startup tick and released in FormClosed.
        /// </summary>
        private NameSpace _namespace;
        private MAPIFolder _inboxFolder;
        private MAPIFolder _sentitemsFolder;
        private MAPIFolder _deleteditemsFolder;

        /// <summary>
        /// Read and written through Cancelled, and forced to true on close when DialogResult is not
        /// OK.
        /// </summary>
        private bool _cancelled;
        private int _rulegroupid;
        /// <summary>
        /// A value of 0 means a new rule: the constructor and the startup tick both test for it to
        /// disable buttons.
        /// </summary>
        private int _ruleid;
        private DataModel.Entities _context;
        private DataModel.Rule _rule;
        private RuleCounter _rulecounters;
        private Condition _condition;
        private DataModel.Action _action;
        private RuleStat _stats;
        /// <summary>
        /// The constructor sets this to false; when it is true, the startup tick calls
        /// postUpdateField after BindFields.
        /// </summary>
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

        /// <summary>
        /// Both lists start empty in the parameterless constructor, which the main constructor
        /// chains to.
        /// </summary>
        private ArrayList _inboxes;
        private ArrayList _sentitems;

        public DlgRuleProperties()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the combo boxes must exist before their
            // heights can be set.
            FitListRows(this);
            _inboxes = new ArrayList();
            _sentitems = new ArrayList();
        }

        // The designers give the lists ItemHeight 13, which Windows ignores for a normal list and Mono
        // keeps, too short for it to draw the text: each row gets the height Windows gives it.
        private static void FitListRows(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Owner-drawn combos are skipped, and the recursive call reaches combos inside
                // panels and other containers; for example, a Font.Height of 15 gives an
                // ItemHeight of 17.
                if (c is ComboBox cb && cb.DrawMode == DrawMode.Normal) cb.ItemHeight = cb.Font.Height + 2;
                FitListRows(c);
            }
        }

        //normal constructor for rules product
        public DlgRuleProperties(AddinModule addin, int rulegroupid, int ruleid, ExtractType extracttype) : this()
        {
            _addin = addin;
            // Each dialog gets its own context, built from the add-in's CS value.
            _context = Entities.Create(_addin.CS);
            _olApp = addin.OutlookApp;
            _rulegroupid = rulegroupid;
            _ruleid = ruleid;
            _extracttype = extracttype;

            // A new rule has nothing saved yet to test or run, so those buttons start disabled.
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

            _postupdate = false;
            _foldereventsrefresh = false;
        }

        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public bool FolderEventsRefresh
        {
            get { return _foldereventsrefresh; }
        }

        public DataModel.Rule BaseRule
        {
            get { return _rule; }
        }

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
            // Load returns right away, so the form can show before the Outlook calls in the tick
            // begin.
            _startuptimer.Tick += ServiceStartupTimer;
            _startuptimer.Interval = 50;
            _startuptimer.Enabled = true;
        }

        //timer start for things to happen after dlg loads
        private void ServiceStartupTimer(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Stopping the timer first makes the setup run once instead of on every 50 ms tick.
            _startuptimer.Enabled = false;

            _namespace = _olApp.GetNamespace("MAPI");
            _inboxFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            _sentitemsFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            _deleteditemsFolder = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);

            //if we are adding a new record, disable the previous and next button
            if (_ruleid == 0)
            {
                btnPrevRec.Enabled = false;
                btnNextRec.Enabled = false;
                btnApply.Enabled = false;
            }

            //setup dropdown lists
            InitializeDropdownLists();

            //bind to fields
            BindFields();

            // This comes after BindFields, so the post-update step runs once the fields have been
            // bound.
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
            // as cancelled unless Add/Update saved the rule and set an OK result.
            if (this.DialogResult != DialogResult.OK)
                _cancelled = true;

            //cleanup objects
            if (_deleteditemsFolder != null)
            {
                // Each release is guarded by a null check, because the form can close before the
                // startup tick has set these objects.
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
            // Passes true, while Add/Update passes false; this flag is the only difference between
            // the two buttons.
            ApplyUpdate_Click(true);
        }

        //add update button
        private void btnAddUpdate_Click(object sender, EventArgs e)
        {
            ApplyUpdate_Click(false);
        }
    }
}
