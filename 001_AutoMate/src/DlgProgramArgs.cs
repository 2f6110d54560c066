using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Command line of the Run Program action. ArgList is passed to the program as it is; with
    /// EmailArgs the rule engine appends the sender address of each message the rule acted on,
    /// each followed by EmailSepChar. The caller sets the values before ShowDialog and copies them
    /// back only when Cancelled is false.
    /// </summary>
    public partial class DlgProgramArgs : OfficeForm
    {
        private bool _cancelled = true;
        private string _arglist = string.Empty;
        private bool _emailargs = false;
        private string _emailsepchar = string.Empty;

        public DlgProgramArgs()
        {
            InitializeComponent();
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public string ArgList
        {
            get { return _arglist; }
            set { _arglist = value; }
        }

        public bool EmailArgs
        {
            get { return _emailargs; }
            set { _emailargs = value; }
        }

        public string EmailSepChar
        {
            get { return _emailsepchar; }
            set { _emailsepchar = value; }
        }

        private void DlgProgramArgs_Load(object sender, EventArgs e)
        {
            txtArgs.Text = _arglist;
            chkEmailArgs.Checked = _emailargs;
            txtSepChar.Text = _emailsepchar;
            txtSepChar.Enabled = chkEmailArgs.Checked;
        }

        private void chkEmailArgs_CheckedChanged(object sender, EventArgs e)
        {
            txtSepChar.Enabled = chkEmailArgs.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _arglist = txtArgs.Text;
            _emailargs = chkEmailArgs.Checked;
            _emailsepchar = txtSepChar.Text;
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
