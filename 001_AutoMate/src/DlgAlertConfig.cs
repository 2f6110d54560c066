using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Chooses how a rule's Show Alert action appears. The caller sets AlertType before ShowDialog
    /// and reads it back afterwards; only OK changes it, so a cancelled dialog returns the value
    /// it was given.
    /// </summary>
    public partial class DlgAlertConfig : OfficeForm
    {
        /// <summary>
        /// The values are stored in Action.AlertType: the rule engine shows a tray alert for 0 and
        /// a desktop alert for 1.
        /// </summary>
        public enum AMAlertType
        {
            atTrayAlert = 0,
            atDesktopAlert = 1
        }

        private AMAlertType _alerttype = AMAlertType.atTrayAlert;

        public DlgAlertConfig()
        {
            InitializeComponent();
        }

        public AMAlertType AlertType
        {
            get { return _alerttype; }
            set { _alerttype = value; }
        }

        private void DlgAlertConfig_Load(object sender, EventArgs e)
        {
            rbDesktopAlert.Checked = _alerttype == AMAlertType.atDesktopAlert;
            rbTrayAlert.Checked = !rbDesktopAlert.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _alerttype = rbDesktopAlert.Checked ? AMAlertType.atDesktopAlert : AMAlertType.atTrayAlert;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
