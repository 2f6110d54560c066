/*
 * Runs a diagnostic pass over one stored rule and shows the result of each check as a row in a
 * three-column list: step, result and message count. The ruleid constructor takes the add-in
 * instance, opens the MAPI namespace and creates a data context, and every handler relies on
 * these. Load sets the title, and both Shown and the Run button clear the list and call
 * ExecuteDebug. ExecuteDebug reads the rule and its condition and action records, checks folders
 * through OutlookFolderExists, and asks a RuleEngine for a count for each configured condition.
 * Because rows are pumped with DoEvents, _debugRunning and _closeRequested let FormClosing put off
 * a close until the run ends, after which FormClosed disposes the context and releases the
 * namespace.
 */
namespace AutoMate
{
    using DataModel;
    using DevComponents.DotNetBar;
    using RestoreState;
    using System;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Form holding the step list; which rule it examines is fixed when it is constructed, through
    /// _ruleid.
    /// </summary>
    public class DlgDebugger : OfficeForm
    {
        /// <summary>
        /// Key of the Rule read in Load and again at the start of each run, and passed to
        /// GetRuleDependancies to fetch its condition and action records.
        /// </summary>
        private int _ruleid;
        /// <summary>
        /// True for the whole of ExecuteDebug. Each row is followed by Application.DoEvents, so the
        /// user can press Close, Esc or the window's close box mid-run, and FormClosing reads this
        /// flag to refuse the close.
        /// </summary>
        private bool _debugRunning;
        /// <summary>
        /// Set when a close was refused during a run and checked at the end of ExecuteDebug to
        /// close then; nothing sets it back to false.
        /// </summary>
        private bool _closeRequested;
        private AddinModule _addin;
        /// <summary>
        /// Outlook MAPI namespace used by OutlookFolderExists to look up folders by entry and store
        /// ID; released with ReleaseComObject in FormClosed.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.NameSpace _namespace;
        /// <summary>
        /// One data context per dialog, shared by Load, every run and each RuleEngine built in
        /// ExecuteDebug; disposed in FormClosed.
        /// </summary>
        private Entities _context;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private ButtonX btnClose;
        private ButtonX btnStartDebug;
        private ImageList imgSmallIcons;
        private ListView lstSteps;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private RealPosition position;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Builds the controls only, leaving _ruleid at 0 and the context, namespace and add-in
        /// fields null; the event handlers need the values set by the ruleid constructor.
        /// </summary>
        public DlgDebugger()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the fields
        /// are filled. The cast throws InvalidCastException if the current add-in instance is not
        /// an AddinModule.
        /// </summary>
        public DlgDebugger(int ruleid) : this()
        {
            this._ruleid = ruleid;
            this._addin = (AddinModule) AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            // GetNamespace with "MAPI" is the way Outlook exposes its folder tree, which is what
            // GetFolderFromID needs.
            this._namespace = this._addin.OutlookApp.GetNamespace("MAPI");
            // The context is built from the add-in's CS value, so the dialog reads the same store
            // the add-in uses.
            this._context = Entities.Create(this._addin.CS);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so during a run this click only records _closeRequested
            // and the dialog closes when the run finishes.
            base.Close();
        }

        private void btnStartDebug_Click(object sender, EventArgs e)
        {
            // Clearing first keeps rows from an earlier run from mixing with the new ones.
            this.lstSteps.Items.Clear();
            this.ExecuteDebug();
        }

        /// <summary>
        /// Keeps the dialog open while a debug run is still using the context and namespace; it
        /// closes when the run ends.
        /// </summary>
        private void DlgDebugger_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._debugRunning)
            {
                e.Cancel = true;
                // The cancelled close is remembered here and carried out at the end of
                // ExecuteDebug.
                this._closeRequested = true;
            }
        }

        private void DlgDebugger_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed only follows a FormClosing that was not cancelled, so with the handler
            // above no run is still using the context or the namespace here.
            this._context.Dispose();
            if (this._namespace != null)
            {
                // Releases the runtime wrapper's reference to the namespace; the null check covers
                // a dialog built with the parameterless constructor.
                Marshal.ReleaseComObject(this._namespace);
            }
        }

        private void DlgDebugger_Load(object sender, EventArgs e)
        {
            // SingleOrDefault throws if more than one rule has this ID; the next line expects
            // exactly one to exist.
            Rule rule = this._context.Rules.SingleOrDefault<Rule>(r => r.RuleID == this._ruleid);
            this.Text = "Rule Debugger - " + rule.RuleName;
        }

        private void DlgDebugger_Shown(object sender, EventArgs e)
        {
            // Shown fires after the window first appears, so the first run starts by itself and
            // its rows are drawn on a visible list as they are added.
            this.lstSteps.Items.Clear();
            this.ExecuteDebug();
        }

        /// <summary>
        /// Performs one full diagnostic pass. It sets the wait cursor and _debugRunning, builds a
        /// RuleEngine on the shared context, and loads the rule and its dependency records. It then
        /// adds rows in a fixed order: active flag, source folder, copy and move folders, each
        /// configured condition, reply tracking, and then each enabled exception. Image index 0
        /// marks a pass and 1 a failure. After every row, DoEvents repaints the list. At the end it
        /// clears the flag, restores the cursor and carries out any close requested meanwhile.
        /// </summary>
        private void ExecuteDebug()
        {
            // Counts returned by RuleEngine.DebugCondition; both are reused by every row that
            // follows.
            int matched = 0;
            int unfiltered = 0;
            ListViewItem item = null;
            this.Cursor = Cursors.WaitCursor;
            this._debugRunning = true;
            // The engine works on the dialog's own context, so it sees the same rule entity loaded
            // on the next line.
            RuleEngine engine = new RuleEngine(this._context);
            Rule rule = this._context.Rules.SingleOrDefault<Rule>(r => r.RuleID == this._ruleid);
            // The wrapper's condition and action records decide which of the rows below are shown
            // at all; a setting left at its default produces no row.
            Rule.TableWrapper tableWrapper = Rule.GetRuleDependancies(this._context, this._ruleid);
            this._context.Counters.SingleOrDefault<Counter>(p => p.CountersID == 1);
            // Set once before any DebugCondition call, so every count below is taken in this scan
            // mode.
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            // The active flag is only reported; an inactive rule still has every later check run,
            // with the row showing "No" and the failure icon.
            item = new ListViewItem(new string[] { "Enabled to run", rule.Active ? "Yes" : "No", "N/A" }, rule.Active ? 0 : 1);
            this.lstSteps.Items.Add(item);
            // Starts true, so a rule with a dynamic source folder, or of RuleType 10, shows
            // "Exists" without any lookup. For example, a RuleType 10 rule gets a check-mark row
            // even if its stored source IDs point nowhere.
            var exists = true;
            if (!(rule.DynamicSourceFolder || (rule.RuleType == 10)))
            {
                exists = this.OutlookFolderExists(tableWrapper.condition.SrcEntryID, tableWrapper.condition.SrcStoreID);
            }
            item = new ListViewItem(new string[] { "Source Folder", exists ? "Exists" : "Cannot Locate", "N/A" }, exists ? 0 : 1);
            this.lstSteps.Items.Add(item);
            // Besides repainting, DoEvents processes pending clicks and close requests, which is
            // why FormClosing must check _debugRunning.
            Application.DoEvents();
            // The copy and move rows appear only when those actions are enabled, and each reuses
            // exists for its own folder lookup.
            if (tableWrapper.action.CopyAction)
            {
                exists = this.OutlookFolderExists(tableWrapper.action.EntryIDCopy, tableWrapper.action.StoreIDCopy);
                item = new ListViewItem(new string[] { "Copy to Folder", exists ? "Exists" : "Cannot Locate", "N/A" }, exists ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.action.MoveAction)
            {
                exists = this.OutlookFolderExists(tableWrapper.action.EntryIDMove, tableWrapper.action.StoreIDMove);
                item = new ListViewItem(new string[] { "Move to Folder", exists ? "Exists" : "Cannot Locate", "N/A" }, exists ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.FilterJunkEnable)
            {
                // A condition row reads "Matched" with the failure-free icon when the engine
                // counts at least one message. For example, 3 gives "Matched" and 3, while 0 gives
                // "No Matches", 0 and icon 1.
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugJunk);
                item = new ListViewItem(new string[] { "Filter Junk Mail", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Newer Than row is left out when MsgAgeNewerID is 13 or 100; any other value
            // produces the row.
            if ((tableWrapper.condition.MsgAgeNewerID != 13) && (tableWrapper.condition.MsgAgeNewerID != 100))
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNewerThan);
                item = new ListViewItem(new string[] { "Newer Than", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The From row appears when FromType is 1 or 2, whatever the address, or when FromType
            // is 0 and FromAddress is not empty. For example, type 0 with "" gives no row, while
            // type 2 with "" does.
            if (((tableWrapper.condition.FromType == 1) || (tableWrapper.condition.FromType == 2)) || ((tableWrapper.condition.FromType == 0) && (tableWrapper.condition.FromAddress.Length > 0)))
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugFrom);
                item = new ListViewItem(new string[] { "From Address", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // Same rule as the From row, applied to ToType and ToAddress.
            if (((tableWrapper.condition.ToType == 1) || (tableWrapper.condition.ToType == 2)) || ((tableWrapper.condition.ToType == 0) && (tableWrapper.condition.ToAddress.Length > 0)))
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugTo);
                item = new ListViewItem(new string[] { "To Address", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Cc, Bcc, Subject, Message Body and Message Header rows each appear only when
            // their text field is not empty.
            if (tableWrapper.condition.CcAddress.Length > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugCc);
                item = new ListViewItem(new string[] { "Cc Address", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.BccAddress.Length > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugBcc);
                item = new ListViewItem(new string[] { "Bcc Address", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.Subject.Length > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugSubject);
                item = new ListViewItem(new string[] { "Subject", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.Message.Length > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugBody);
                item = new ListViewItem(new string[] { "Message Body", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.Header.Length > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugHeader);
                item = new ListViewItem(new string[] { "Message Header", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Category row appears for non-empty category text, or when CategoryClause is 3 or
            // 4 even with no category text.
            if (((tableWrapper.condition.Category.Length > 0) || (tableWrapper.condition.CategoryClause == 3)) || (tableWrapper.condition.CategoryClause == 4))
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugCategory);
                item = new ListViewItem(new string[] { "Category", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Status row is skipped only for the value 2, and the Importance row below only
            // for 3; any other value runs the check.
            if (tableWrapper.condition.Status != 2)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugStatus);
                item = new ListViewItem(new string[] { "Status", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.Importance != 3)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugImportance);
                item = new ListViewItem(new string[] { "Importance", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Flag Status, Only Items and Attachments rows each appear only when their field
            // is positive.
            if (tableWrapper.condition.FlagStatus > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugFlag);
                item = new ListViewItem(new string[] { "Flag Status", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.LastVerb > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugOnlyItems);
                item = new ListViewItem(new string[] { "Only Items", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.AttachmentStatus > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugAttachments);
                item = new ListViewItem(new string[] { "Attachments", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.MessageSizeEnable)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugMessageSize);
                item = new ListViewItem(new string[] { "Message Size", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The comparison is exact and case-sensitive, so only the literal "Any" leaves the
            // Account row out.
            if (tableWrapper.condition.AccountName != "Any")
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugAccount);
                item = new ListViewItem(new string[] { "Account", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.MessageTypes > 0)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugMessageTypes);
                item = new ListViewItem(new string[] { "Message Types", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // Reply tracking depends on the rule's type, not on a condition field, so only
            // RuleType 11 gets this row.
            if (rule.RuleType == 11)
            {
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugReplyTrack);
                item = new ListViewItem(new string[] { "Reply Track", (matched > 0) ? "Matched" : "No Matches", matched.ToString() }, (matched > 0) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // Exception rows are counted differently from condition rows. unfiltered is the count with
            // no single condition applied, and matched is the count under the exception. The row
            // shows their difference as the number of messages the exception would take out. For
            // example, 40 with no condition and 34 under the exception gives "Matched" with 6.
            // When the two counts are equal, the row shows "No Matches" with 0.
            if (tableWrapper.condition.ExceptIfFromEnable && (tableWrapper.condition.ExceptIfFrom.Length > 0))
            {
                // The baseline with no condition is taken again for every exception row, so each
                // difference is measured against a fresh count at the moment of that check.
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptFrom);
                item = new ListViewItem(new string[] { "Except if From Address", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfToEnable && (tableWrapper.condition.ExceptIfTo.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptTo);
                item = new ListViewItem(new string[] { "Except if To Address", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfCcEnable && (tableWrapper.condition.ExceptIfCc.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptCc);
                item = new ListViewItem(new string[] { "Except if Cc Address", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The address-book and sender-list exceptions carry no text, so each appears whenever
            // its flag is set.
            if (tableWrapper.condition.ExceptIfInAddressbook)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptInAddressBook);
                item = new ListViewItem(new string[] { "Except if in Addressbook", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfNotInAddressbook)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptNotInAddressBook);
                item = new ListViewItem(new string[] { "Except if not in Addressbook", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfInBlockedSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptInBlockedSenders);
                item = new ListViewItem(new string[] { "Except if in Blocked Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfNotInBlockedSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptNotInBlockedSenders);
                item = new ListViewItem(new string[] { "Except if not in Blocked Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfInSafeSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptInSafeSenders);
                item = new ListViewItem(new string[] { "Except if in in Safe Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfNotInSafeSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptNotInSafeSenders);
                item = new ListViewItem(new string[] { "Except if not in Safe Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfDomainInBlockedSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptDomainInBlockedSenders);
                item = new ListViewItem(new string[] { "Except if Domain in Blocked Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfDomainNotInBlockedSenders)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptDomainNotInBlockedSenders);
                item = new ListViewItem(new string[] { "Except if Domain not in Blocked Senders", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfSubjectEnable && (tableWrapper.condition.ExceptIfSubject.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptSubject);
                item = new ListViewItem(new string[] { "Except if Subject", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfMessageEnable && (tableWrapper.condition.ExceptIfMessage.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptMessage);
                item = new ListViewItem(new string[] { "Except if Message", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfHeaderEnable && (tableWrapper.condition.ExceptIfHeader.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptHeader);
                item = new ListViewItem(new string[] { "Except if Header", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfCategoryEnable && (tableWrapper.condition.ExceptIfCategory.Length > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptCategory);
                item = new ListViewItem(new string[] { "Except if Category", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // The Importance exception needs only its enable flag, while the Flag Status exception
            // below also needs a positive status value.
            if (tableWrapper.condition.ExceptIfImportanceEnable)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptImportance);
                item = new ListViewItem(new string[] { "Except if Importance", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfFlagStatusEnable && (tableWrapper.condition.ExceptIfFlagStatus > 0))
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptFlagStatus);
                item = new ListViewItem(new string[] { "Except if Flag Status", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            if (tableWrapper.condition.ExceptIfStatus)
            {
                unfiltered = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugNone);
                matched = engine.DebugCondition(rule, RuleEngine.RuleDebugCondition.reDebugExceptStatus);
                item = new ListViewItem(new string[] { "Except if Status", (unfiltered > matched) ? "Matched" : "No Matches", (unfiltered - matched).ToString() }, (unfiltered > matched) ? 0 : 1);
                this.lstSteps.Items.Add(item);
                Application.DoEvents();
            }
            // Cleared only after the last row, so a close attempted at any point during the run is
            // held back until here.
            this._debugRunning = false;
            this.Cursor = Cursors.Default;
            // Calling Close now runs FormClosing again. With _debugRunning false it is not
            // cancelled, so FormClosed then disposes the context and releases the namespace.
            if (this._closeRequested)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The components container owns the image list and the position component, since both were
        /// built with it. The context and the namespace are released in FormClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the Run and Close buttons in a flow panel docked at the bottom, with the details
        /// list filling the rest. The list uses the small image list, whose index 0 and 1 images
        /// are the ones the rows use. btnClose is the CancelButton, so Esc goes through the same
        /// FormClosing check. The Load, Shown, FormClosing and FormClosed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDebugger));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStartDebug = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstSteps = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imgSmallIcons = new System.Windows.Forms.ImageList(this.components);
            this.position = new RestoreState.RealPosition(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // flowLayoutPanel1
            this.flowLayoutPanel1.Controls.Add(this.btnStartDebug);
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 370);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(494, 35);
            this.flowLayoutPanel1.TabIndex = 0;
            // btnStartDebug
            this.btnStartDebug.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartDebug.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStartDebug.Location = new System.Drawing.Point(3, 3);
            this.btnStartDebug.Name = "btnStartDebug";
            this.btnStartDebug.Size = new System.Drawing.Size(75, 23);
            this.btnStartDebug.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnStartDebug.TabIndex = 0;
            this.btnStartDebug.Text = "Run";
            this.btnStartDebug.Click += new System.EventHandler(this.btnStartDebug_Click);
            // btnClose
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(84, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // panel1
            this.panel1.Controls.Add(this.lstSteps);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 370);
            this.panel1.TabIndex = 1;
            // lstSteps
            this.lstSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSteps.FullRowSelect = true;
            this.lstSteps.HideSelection = false;
            this.lstSteps.Location = new System.Drawing.Point(0, 0);
            this.lstSteps.Name = "lstSteps";
            this.lstSteps.Size = new System.Drawing.Size(494, 370);
            this.lstSteps.SmallImageList = this.imgSmallIcons;
            this.lstSteps.TabIndex = 0;
            this.lstSteps.UseCompatibleStateImageBehavior = false;
            this.lstSteps.View = System.Windows.Forms.View.Details;
            // columnHeader1
            this.columnHeader1.Text = "Step/Condition";
            this.columnHeader1.Width = 225;
            // columnHeader2
            this.columnHeader2.Text = "Results";
            this.columnHeader2.Width = 140;
            // columnHeader3
            this.columnHeader3.Text = "Messages";
            this.columnHeader3.Width = 111;
            // imgSmallIcons
            this.imgSmallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmallIcons.ImageStream")));
            this.imgSmallIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSmallIcons.Images.SetKeyName(0, "check.png");
            this.imgSmallIcons.Images.SetKeyName(1, "error2.png");
            this.imgSmallIcons.Images.SetKeyName(2, "warning.png");
            // position
            this.position.Parent = null;
            this.position.RegistryPath = "Software\\Quaroro Software\\Auto-Mate 12.0\\RuleDebugger";
            // DlgDebugger
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(494, 405);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DlgDebugger";
            this.position.SetRestoreLocation(this, true);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule Debugger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgDebugger_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgDebugger_FormClosed);
            this.Load += new System.EventHandler(this.DlgDebugger_Load);
            this.Shown += new System.EventHandler(this.DlgDebugger_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns true only if Outlook can resolve the folder from its entry and store IDs and its
        /// Name can be read. Any exception in either step, such as for a deleted folder or an
        /// unknown store, yields false.
        /// </summary>
        private bool OutlookFolderExists(string entryid, string storeid)
        {
            bool flag = false;
            Microsoft.Office.Interop.Outlook.MAPIFolder folderFromID = null;
            try
            {
                folderFromID = this._namespace.GetFolderFromID(entryid, storeid);
                // The name itself is unused; reading it makes a folder object that cannot actually
                // be accessed count as missing.
                string name = folderFromID.Name;
                flag = true;
            }
            catch (Exception)
            {
                // Every exception type is treated as "cannot locate", so this method never throws
                // to ExecuteDebug.
                flag = false;
            }
            finally
            {
                // The folder is released only if the lookup returned one; when GetFolderFromID
                // threw, there is nothing to release.
                if (folderFromID != null)
                {
                    Marshal.ReleaseComObject(folderFromID);
                }
            }
            return flag;
        }
    }
}
