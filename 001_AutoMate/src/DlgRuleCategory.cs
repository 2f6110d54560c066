/*
 * Loads the rule groups from the database, sorted by name, into a list box, and hands the chosen
 * group's id and name back to the caller after OK. Load fills the list. btnAdd saves a new group
 * at once and selects it. OK, or a double-click, copies the selected item into the result fields.
 * FormClosed disposes the dialog's context, but the result fields stay readable afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Picks the rule group (category) a rule is filed under, from the RuleGroups table; a new
    /// group can be added here and is saved at once. After OK, SelectedCategoryID and
    /// SelectedCategory hold the chosen group; Cancelled is false only then.
    /// </summary>
    public partial class DlgRuleCategory : OfficeForm
    {
        private AddinModule _addin;
        private Entities _context;
        /// <summary>
        /// Starts true, so closing the window by any route other than OK, including its close box,
        /// counts as cancelled.
        /// </summary>
        private bool _cancelled = true;
        private int _selectedcategoryid = 0;
        private string _selectedcategory = string.Empty;

        public DlgRuleCategory()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            // The dialog has its own context, disposed when the form closes.
            _context = Entities.Create(_addin.CS);
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public int SelectedCategoryID
        {
            get { return _selectedcategoryid; }
        }

        public string SelectedCategory
        {
            get { return _selectedcategory; }
        }

        private void DlgRuleCategory_Load(object sender, EventArgs e)
        {
            foreach (RuleGroup group in _context.RuleGroups.OrderBy(g => g.RuleGroupName))
            {
                lstCategories.Items.Add(new CBWrapper(group.RuleGroupName, group.RuleGroupID));
            }

            // Selecting index 0 in an empty list would throw, so an empty table leaves nothing
            // selected.
            if (lstCategories.Items.Count > 0)
                lstCategories.SelectedIndex = 0;
        }

        private void DlgRuleCategory_FormClosed(object sender, FormClosedEventArgs e)
        {
            _context.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtNewCategory.Text.Trim();
            if (name.Length == 0)
                return;

            // An existing group of the same name is selected instead of adding a second one.
            foreach (CBWrapper item in lstCategories.Items)
            {
                // Compares the trimmed text with each item's ToString(), ignoring case, so " work
                // " finds an existing "Work".
                if (string.Equals(item.ToString(), name, StringComparison.OrdinalIgnoreCase))
                {
                    lstCategories.SelectedItem = item;
                    txtNewCategory.Text = string.Empty;
                    return;
                }
            }

            RuleGroup group = new RuleGroup();
            group.RuleGroupName = name;
            _context.RuleGroups.Add(group);
            // The save comes before the wrapper is built so that RuleGroupID is read after the
            // store has assigned it. The new group stays saved even if the dialog is then
            // cancelled.
            _context.SaveChanges();

            CBWrapper added = new CBWrapper(group.RuleGroupName, group.RuleGroupID);
            lstCategories.Items.Add(added);
            lstCategories.SelectedItem = added;
            txtNewCategory.Text = string.Empty;
        }

        private void txtNewCategory_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text leaves Add disabled; btnAdd_Click still checks for it itself.
            btnAdd.Enabled = txtNewCategory.Text.Trim().Length > 0;
        }

        private void lstCategories_DoubleClick(object sender, EventArgs e)
        {
            // With nothing selected, a double-click does nothing instead of showing OK's warning.
            if (lstCategories.SelectedItem != null)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CBWrapper item = lstCategories.SelectedItem as CBWrapper;
            if (item == null)
            {
                MessageBoxEx.Show("Please select a category.", "Auto-Mate: Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // val holds the group id that Load or btnAdd stored in the wrapper.
            _selectedcategoryid = item.val;
            _selectedcategory = item.ToString();
            _cancelled = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Close();
        }
    }
}
