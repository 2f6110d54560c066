using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    /// <summary>
    /// Adds the sender addresses of messages to the sender lists (Condition.FromAddress) of the
    /// rules the user ticks. The messages are the explorer's selection, the message open in the
    /// active inspector, or the IDs the caller fills in (the rule test preview), as ExtractTarget
    /// says. The rules offered are those that already match a list of senders, plus the rule the
    /// caller names, which starts ticked. Cancelled is false only after OK has saved.
    /// </summary>
    public partial class DlgRuleUpdate : OfficeForm
    {
        public enum ExtractTarget
        {
            exExtractTargetExplorer,
            exExtractTargetInspector,
            exExtractTargetList
        }

        private AddinModule _addin;
        private Entities _context;
        private ExtractTarget _target;
        private int _ruleid;
        private bool _cancelled = true;
        private List<IDItem> _ids = new List<IDItem>();

        public DlgRuleUpdate()
            : this(ExtractTarget.exExtractTargetExplorer, 0)
        {
        }

        /// <param name="target">Where the messages come from.</param>
        /// <param name="ruleid">A rule to offer and tick, or 0.</param>
        public DlgRuleUpdate(ExtractTarget target, int ruleid)
        {
            InitializeComponent();
            _target = target;
            _ruleid = ruleid;
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            // The dialog has its own context, disposed when the form closes.
            _context = Entities.Create(_addin.CS);
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        /// <summary>
        /// The messages for exExtractTargetList; the caller adds them before ShowDialog.
        /// </summary>
        public List<IDItem> IDs
        {
            get { return _ids; }
        }

        private void DlgRuleUpdate_Load(object sender, EventArgs e)
        {
            extractAddresses();
            loadRules();
        }

        private void DlgRuleUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            _context.Dispose();
        }

        private void extractAddresses()
        {
            switch (_target)
            {
                case ExtractTarget.exExtractTargetInspector:
                    Outlook.Inspector inspector = _addin.OutlookApp.ActiveInspector();
                    if (inspector != null)
                    {
                        addSender(inspector.CurrentItem);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(inspector);
                    }
                    break;

                case ExtractTarget.exExtractTargetList:
                    Outlook.NameSpace olNs = _addin.OutlookApp.GetNamespace("MAPI");
                    foreach (IDItem id in _ids)
                    {
                        addSender(olNs.GetItemFromID(id.EntryID, id.StoreID));
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(olNs);
                    break;

                default:
                    Outlook.Explorer explorer = null;
                    try
                    {
                        explorer = _addin.OutlookApp.ActiveExplorer();
                    }
                    catch (Exception)
                    {
                    }
                    if (explorer != null && explorer.Selection != null)
                    {
                        foreach (object item in explorer.Selection)
                        {
                            addSender(item);
                        }
                    }
                    break;
            }
            colAddress.Width = -2;
        }

        /// <summary>
        /// Adds the sender of a mail, post, sharing or meeting item once, ticked; a sent-on-behalf
        /// address is preferred over the plain sender, as in the new-rule forms.
        /// </summary>
        private void addSender(object olitem)
        {
            if (!(olitem is Outlook.MailItem || olitem is Outlook.PostItem ||
                  olitem is Outlook.SharingItem || olitem is Outlook.MeetingItem))
                return;

            OutlookItem item = new OutlookItem(olitem);
            string address = item.OnBehalfOfFromAddress(_addin.ActiveRDOSession);
            if (address.Length == 0)
                address = item.FromAddress;
            item.Dispose();

            if (address.Length == 0)
                return;
            foreach (ListViewItem lvi in lstAddresses.Items)
            {
                if (string.Equals(lvi.Text, address, StringComparison.OrdinalIgnoreCase))
                    return;
            }
            ListViewItem added = new ListViewItem(address);
            added.Checked = true;
            lstAddresses.Items.Add(added);
        }

        private void loadRules()
        {
            int ruleid = _ruleid;
            var rules = from r in _context.Rules
                        join c in _context.Conditions on r.RuleID equals c.RuleID
                        where c.FromAddress != "" || r.RuleID == ruleid
                        orderby r.RuleName
                        select new { r.RuleID, r.RuleName, c.FromAddress };

            foreach (var rule in rules)
            {
                ListViewItem lvi = new ListViewItem(rule.RuleName);
                lvi.SubItems.Add(rule.FromAddress);
                lvi.Tag = rule.RuleID;
                lvi.Checked = rule.RuleID == _ruleid;
                lstRules.Items.Add(lvi);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> addresses = new List<string>();
            foreach (ListViewItem lvi in lstAddresses.CheckedItems)
            {
                addresses.Add(lvi.Text);
            }

            if (addresses.Count == 0)
            {
                MessageBoxEx.Show("Please tick the addresses to add.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (lstRules.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show("Please tick the rules to add the addresses to.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (ListViewItem lvi in lstRules.CheckedItems)
            {
                int ruleid = (int)lvi.Tag;
                Condition condition = _context.Conditions.SingleOrDefault(c => c.RuleID == ruleid);
                if (condition == null)
                    continue;

                // The list keeps its entries as they are ("ph:" and "li:" ones too) and gains
                // the addresses it lacks, in the "a; b" form the rule editor writes.
                List<string> senders = ContactChooser.GetContactsFromSemiList(condition.FromAddress);
                foreach (string address in addresses)
                {
                    if (!senders.Exists(s => string.Equals(s, address, StringComparison.OrdinalIgnoreCase)))
                        senders.Add(address);
                }
                condition.FromAddress = string.Join("; ", senders);

                Rule rule = _context.Rules.Single(r => r.RuleID == ruleid);
                rule.Modified = DateTime.Now.ToString();
            }
            _context.SaveChanges();

            // If the rule manager is open it is refreshed so it shows the changed rules.
            if (_addin.RuleManager != null && _addin.RuleManager.Visible)
            {
                _addin.RuleManager.LoadAllRules(true);
            }

            _cancelled = false;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Close();
        }
    }
}
