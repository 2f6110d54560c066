/*
 * Builds an Outlook rule that auto-responds to meeting requests from chosen senders. The
 * constructor loads the response types, opens the MAPI namespace and a data context, and the
 * limited-mode constructor can prefill senders from the current explorer selection. The first
 * Create click saves a Rule with its condition and action rows, then switches the form so Rename,
 * Test Rule and the name box work on that saved rule, and a second click opens the full properties
 * dialog. Every handler shares _context, which is disposed with the namespace when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataModel;
using Microsoft.Office.Interop.Outlook;
using DevComponents.DotNetBar;
using System.Linq;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using Exception = System.Exception;
using Rule = DataModel.Rule;


namespace AutoMate
{
    public partial class frmMeetingRule : OfficeForm
    {
        /// <summary>
        /// Read through Cancelled. It defaults to false, is set true only by btnCancel_Click while
        /// its caption still reads "Cancel", and is reset to false once a rule is saved.
        /// </summary>
        bool _cancelled;
        bool _onbehalf;
        bool _limitedmode;
        /// <summary>
        /// Null until btnCreate_Click saves a rule. Rename, Test Rule, the Advanced path and
        /// txtName_Leave all use it, which is why their controls stay hidden until then.
        /// </summary>
        Rule _rule;
        Rule.TableWrapper _tw;
        Entities _context;
        AddinModule _addin;
        FolderSuggest _suggest;
        NameSpace _namespace;

        public frmMeetingRule()
        {
            InitializeComponent();

            btnRename.Visible = false;
            btnTestRule.Visible = false;
            picStatus.Visible = false;
            lblSuccess.Visible = false;

            cmbRespondType.Items.AddRange(Util.GetDataList("RespondType"));
            // Preselects a default response so the combo is not left empty.
            CBWrapper.SelectDropdownItem(cmbRespondType, 3);
 
 
            _addin = (AddinModule)AddinModule.CurrentInstance;
            // Kept for the form's lifetime and released in FormClosing.
            _namespace = _addin.OutlookApp.GetNamespace("MAPI");

            // One context per form, shared by every handler, so nothing may touch it after
            // FormClosing disposes it.
            _context = DataModel.Entities.Create(_addin.CS);
            _suggest = new FolderSuggest(_context);
        }

        /// <summary>
        /// Limited mode skips the prefill, so the sender list starts empty and Create does nothing
        /// until a sender is added.
        /// </summary>
        public frmMeetingRule(bool limitedmode) : this()
        {
            _limitedmode = limitedmode;

            if (!_limitedmode)
                loadSelectionData();
        }

        private void frmMeetingRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            _context.Dispose();
            if (_namespace != null)
                Marshal.ReleaseComObject(_namespace);
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        private void loadSelectionData()
        {
            ListViewItem item = null;
            Explorer explorer = null;

            try
            {
                explorer = _addin.OutlookApp.ActiveExplorer();
                if (explorer == null)   return; // happens only if there's a modal dialog
            }
            catch (Exception)
            {
                return; // ignore an ActiveExplorer exception
            }

            // Only mail, post, sharing and meeting items contribute. An on-behalf-of address is
            // preferred, and the plain From address is used only when that comes back empty.
            if (explorer.Selection != null && explorer.Selection.Count > 0)
            {
                foreach (object selitem in explorer.Selection)
                {
                    if (!( selitem is MailItem || selitem is PostItem || selitem is SharingItem || selitem is MeetingItem)) continue;

                    OutlookItem olItem = new OutlookItem(selitem);
                    string address = olItem.OnBehalfOfFromAddress(_addin.ActiveRDOSession);
                    
                    if (address.Length > 0)
                    {
                        item = new ListViewItem(address, 0);
                        if (!lstFrom.Items.Contains(item))
                            lstFrom.Items.Add(item);
                        _onbehalf = true;
                    }
                    else
                    {
                        address = olItem.FromAddress;
                        if (address.Length > 0)
                        {
                            item = new ListViewItem(address, 0);
                            if (!lstFrom.Items.Contains(item))
                                lstFrom.Items.Add(item);
                        }
                    }    

                    olItem.Dispose();
                }
            }

            // A width of -2 makes the ListView autosize this column, and as the last column it
            // fills the remaining width.
            lstFrom.Columns[0].Width = -2;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the caller can still read Cancelled. After a rule
            // exists the caption is "Close" and _cancelled stays false.
            this.Visible = false;

            if (btnCancel.Text == "Cancel")
                _cancelled = true;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {   
            // The caption doubles as state: "Create Rule" before the rule is saved, "Advanced..."
            // afterwards.
            if (btnCreate.Text == "Create Rule")
            {
                // No rule is created without at least one sender.
                if (lstFrom.Items.Count == 0) return;

                MAPIFolder inbox = _namespace.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

                Explorer explorer = null;

                try
                {
                    explorer = _addin.OutlookApp.ActiveExplorer();
                    if (explorer == null) return; // happens only if there's a modal dialog
                }
                catch (Exception) // ignore an ActiveExplorer exception
                {               
                }

                _rule = new Rule(true);

                OutlookItem item = null;
                if (explorer != null && explorer.Selection != null && explorer.Selection.Count > 0)
                    item = new OutlookItem(explorer.Selection[1]);
                if (explorer != null)   Marshal.ReleaseComObject(explorer);
               
                // Only the first sender goes into the name, e.g. senders a and b give "Respond to
                // meetings from a".
                _rule.RuleName = String.Format("Respond to meetings from {0}", lstFrom.Items[0].Text);
                _rule.Active = true;
                _rule.RuleGroupID = 1;
                _rule.RuleType = 0;
    
                _rule.ProcessNewerOnly = false;

                _context.Rules.Add(_rule);
                // This first save assigns RuleID, which AddDependancies needs to attach the
                // condition and action rows.
                _context.SaveChanges();

                _tw = Rule.AddDependancies(_context, _rule.RuleID);

                // The condition watches the default Inbox, identified by its entry ID and store
                // ID.
                _tw.condition.SrcEntryID = inbox.EntryID;
                _tw.condition.SrcStoreID = inbox.StoreID;

                _tw.condition.SourceFolderPath = _addin.GetFolderPath(_tw.condition.SrcEntryID, _tw.condition.SrcStoreID);
                // All senders in the list go into the condition, joined by GetSemiList.
                _tw.condition.FromAddress = ContactChooser.GetSemiList(lstFrom.Items);
                
                _tw.condition.MessageTypes = 1;
                _tw.condition.MessageTypeIds = "8";

                _tw.action.RespondActionEnable = true;
                _tw.action.RespondAction = CBWrapper.GetSelectedValue(cmbRespondType);

                // When unchecked, no delete action is set.
                if (chkDelete.Checked)
                {
                    _tw.action.DeleteAction = true;
                    _tw.action.DeleteType = 1;
                }

                // Second save persists the condition and action edits made above.
                _context.SaveChanges();

                if (inbox != null) Marshal.ReleaseComObject(inbox);

                _cancelled = false;
         
                txtName.Text = _rule.RuleName;
                txtName.Visible = true;
                lblSuccess.Visible = true;
                picStatus.Visible = true;
                btnRename.Visible = true;
                btnTestRule.Visible = true;


                btnCreate.Text = "Advanced...";
                btnCancel.Text = "Close";

                // Refreshes an open rule manager so the new rule shows up there.
                if (_addin.RuleManager != null && _addin.RuleManager.Visible)
                    _addin.RuleManager.LoadAllRules(true);

            }
            else if (btnCreate.Text == "Advanced...")
            {
                this.Visible = false;
                // Opens the full properties dialog for the saved rule while this form stays
                // hidden.
                DlgRuleProperties ruleProps = new DlgRuleProperties(_addin, 1, _rule.RuleID, DlgRuleProperties.ExtractType.rpExtractNone);
                ruleProps.ShowDialog();
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // Same caption-as-state toggle as the Create button: "Rename" unlocks the box, "Save"
            // writes the name.
            if (btnRename.Text == "Rename")
            {
                btnRename.Text = "Save";
                txtName.ReadOnly = false;
                txtName.SelectAll();
                txtName.Focus();
            }
            else if (btnRename.Text == "Save")
            {
                btnRename.Text = "Rename";
                _rule.RuleName = txtName.Text;
                _context.SaveChanges();
                txtName.ReadOnly = true;
                btnCreate.Focus();
            }
        }

        private void btnTestRule_Click(object sender, EventArgs e)
        {
            // The form is hidden while the engine runs this rule and the preview dialog shows the
            // items it collected in PreviewItems.
            this.Visible = false;

            this.Cursor = Cursors.WaitCursor;
            RuleEngine engine = new RuleEngine(_context);
            engine.ScanFolder = RuleEngine.ScanFolderType.reScanFolderCustom;
            engine.Execute(_rule, true);

            DlgPreview prv = new DlgPreview((ADXAddinModule)_addin, _rule.RuleID);
            prv.MailItems = engine.PreviewItems;
            prv.RuleName = _rule.RuleName;
            prv.ShowDialog();
            prv.Dispose();
            this.Cursor = Cursors.Default;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the name the same way Save does, so an edit persists even if
            // Save is never pressed.
            _rule.RuleName = txtName.Text;
            _context.SaveChanges();
            txtName.ReadOnly = true;
            btnCreate.Focus();
        }

        private void btnFromAdd_Click(object sender, EventArgs e)
        {
            // Adds a placeholder and starts in-place editing, which works because LabelEdit is
            // enabled on the list.
            ListViewItem item = new ListViewItem("new contact", 0);
            lstFrom.Items.Add(item);
            item.EnsureVisible();
            item.BeginEdit();
        }

        private void btnFromRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstFrom.SelectedItems)
                item.Remove();
        }

        private void btnFromAB_Click(object sender, EventArgs e)
        {
            ContactChooser frmAB = new ContactChooser();
            // The current list is passed in. A non-empty result replaces the whole list, while an
            // empty result leaves the existing entries untouched.
            List<string> selitems = frmAB.ShowContactDialog(lstFrom.Items);
            if (selitems.Count > 0) lstFrom.Items.Clear();
            ListViewItem item = null;

            foreach (string sel in selitems)
            {

                item = new ListViewItem(sel, 0);
                lstFrom.Items.Add(item);
            }
 
                lstFrom.Columns[0].Width = -2;
        }
    }
}
