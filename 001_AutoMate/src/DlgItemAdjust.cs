using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Lets the setup wizard's user change the name of a rule it will create and of the folder
    /// that rule files into. Where the caller allows it (a rule per person), the folder can be
    /// named after the rule as it is typed. After OK, RuleName and FolderName hold the edited
    /// names; Cancelled is false only then.
    /// </summary>
    public partial class DlgItemAdjust : OfficeForm
    {
        private bool _cancelled = true;

        public DlgItemAdjust(string rulename, string foldername, bool samenameenabled)
        {
            InitializeComponent();

            txtRuleName.Text = rulename;
            txtFolderName.Text = foldername;
            chkSameName.Enabled = samenameenabled;
            chkSameName.Checked = samenameenabled && rulename == foldername;
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public string RuleName
        {
            get { return txtRuleName.Text.Trim(); }
        }

        public string FolderName
        {
            get { return txtFolderName.Text.Trim(); }
        }

        private void txtRuleName_TextChanged(object sender, EventArgs e)
        {
            if (chkSameName.Checked)
                txtFolderName.Text = txtRuleName.Text;
        }

        private void chkSameName_CheckedChanged(object sender, EventArgs e)
        {
            txtFolderName.Enabled = !chkSameName.Checked;
            if (chkSameName.Checked)
                txtFolderName.Text = txtRuleName.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (RuleName.Length == 0 || FolderName.Length == 0)
            {
                MessageBoxEx.Show("Please enter a name.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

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
