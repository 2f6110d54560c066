using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// What the Print action prints besides, or instead of, the message body. Scope is the code the
    /// rule engine reads: 0 every attachment, 1 attachments whose extension is in Extensions,
    /// 2 the attachment named Specific. The caller sets the values before ShowDialog and copies
    /// them back only when Cancelled is false.
    /// </summary>
    public partial class DlgPrintOptions : OfficeForm
    {
        private bool _cancelled = true;
        private bool _attachmentsenable = false;
        private int _scope = 0;
        private string _extensions = string.Empty;
        private string _specific = string.Empty;
        private bool _nomessagebody = false;

        public DlgPrintOptions()
        {
            InitializeComponent();
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public bool AttachmentsEnable
        {
            get { return _attachmentsenable; }
            set { _attachmentsenable = value; }
        }

        public int Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        /// <summary>Extensions without the dot, for example "PDF DOC XLS".</summary>
        public string Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }

        /// <summary>The file name of the one attachment to print, compared without regard to case.</summary>
        public string Specific
        {
            get { return _specific; }
            set { _specific = value; }
        }

        public bool NoMessageBody
        {
            get { return _nomessagebody; }
            set { _nomessagebody = value; }
        }

        private void DlgPrintOptions_Load(object sender, EventArgs e)
        {
            chkNoMessageBody.Checked = _nomessagebody;
            chkPrintAttachments.Checked = _attachmentsenable;
            rbAllAttachments.Checked = _scope != 1 && _scope != 2;
            rbExtensions.Checked = _scope == 1;
            rbSpecific.Checked = _scope == 2;
            txtExtensions.Text = _extensions;
            txtSpecific.Text = _specific;
            enableControls();
        }

        private void chkPrintAttachments_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void rbScope_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void enableControls()
        {
            grpAttachments.Enabled = chkPrintAttachments.Checked;
            txtExtensions.Enabled = rbExtensions.Checked;
            txtSpecific.Enabled = rbSpecific.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _nomessagebody = chkNoMessageBody.Checked;
            _attachmentsenable = chkPrintAttachments.Checked;
            _scope = rbSpecific.Checked ? 2 : rbExtensions.Checked ? 1 : 0;
            _extensions = txtExtensions.Text.Trim();
            _specific = txtSpecific.Text.Trim();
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
