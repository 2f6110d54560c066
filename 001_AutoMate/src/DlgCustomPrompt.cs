using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// A warning the user confirms or declines. Callers set Topic and Message before ShowDialog and
    /// read Cancelled and DisableWarning afterwards; the check box lets the user turn the warning
    /// off, which the caller stores through Warning.Disable.
    /// </summary>
    public partial class DlgCustomPrompt : OfficeForm
    {
        // Any way of closing other than OK counts as a cancel.
        private bool _cancelled = true;
        private bool _disablewarning = false;

        public DlgCustomPrompt()
        {
            InitializeComponent();
            picIcon.Image = SystemIcons.Warning.ToBitmap();
        }

        public string Topic
        {
            get { return lblTopic.Text; }
            set { lblTopic.Text = value; }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// True when the user ticked "Don't show this warning again", whichever button closed the
        /// dialog.
        /// </summary>
        public bool DisableWarning
        {
            get { return _disablewarning; }
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _cancelled = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Close();
        }

        private void DlgCustomPrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            _disablewarning = chkDisableWarning.Checked;
        }
    }
}
