using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows the licence state that the add-in's licence check found (trial, expired, activated)
    /// and activates an activation key through the registration service. The add-in keeps one
    /// instance and shows it again while the trial has expired, so closing only hides it.
    /// </summary>
    public partial class DlgLicense : OfficeForm
    {
        private AddinModule _addin;

        public DlgLicense()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
        }

        /// <summary>
        /// A short description of a licence state, as the dialog and the rule manager's Info page
        /// show it.
        /// </summary>
        public static string StatusText(AddinModule.AddinLicenseStatus status)
        {
            switch (status)
            {
                case AddinModule.AddinLicenseStatus.licTrial:
                    return "Trial version";
                case AddinModule.AddinLicenseStatus.licExpired:
                    return "Trial period expired";
                case AddinModule.AddinLicenseStatus.licActivated:
                    return "Activated";
                case AddinModule.AddinLicenseStatus.Demo:
                    return "Demo version";
                default:
                    return "Not activated";
            }
        }

        /// <summary>
        /// The state is read each time the dialog is shown, since the add-in shows the same
        /// instance again later.
        /// </summary>
        private void DlgLicense_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                showStatus();
        }

        private void showStatus()
        {
            AddinModule.AddinLicenseStatus status = _addin.LicStatus;
            lblStatus.Text = StatusText(status);

            switch (status)
            {
                case AddinModule.AddinLicenseStatus.licTrial:
                    lblInfo.Text = "Auto-Mate runs as a 30-day trial from its first start. To keep using it after the trial, enter the activation key you received with your purchase and press Activate.";
                    break;
                case AddinModule.AddinLicenseStatus.licExpired:
                    lblInfo.Text = "Your trial period has ended. Enter the activation key you received with your purchase and press Activate to continue using Auto-Mate.";
                    break;
                case AddinModule.AddinLicenseStatus.licActivated:
                    lblInfo.Text = "Your copy of Auto-Mate is activated on this computer.";
                    break;
                default:
                    lblInfo.Text = "Enter the activation key you received with your purchase and press Activate.";
                    break;
            }

            bool activated = status == AddinModule.AddinLicenseStatus.licActivated;
            txtKey.Enabled = !activated;
            btnActivate.Enabled = !activated && txtKey.Text.Trim().Length > 0;
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            btnActivate.Enabled = txtKey.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Sends the key to the registration service. Only the service's acceptance activates
        /// the licence (Register stores it and sets the add-in's state).
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            if (key.Length == 0)
                return;

            string result;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                result = Register.Execute(key);
            }
            catch (Exception ex)
            {
                _addin.Logger.Error("DlgLicense: activation error " + ex.Message);
                result = ex.Message;
            }
            Cursor.Current = Cursors.Default;

            if (_addin.LicStatus == AddinModule.AddinLicenseStatus.licActivated)
            {
                MessageBoxEx.Show("Thank you. Auto-Mate has been activated.", "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            _addin.Logger.Warning("DlgLicense: activation refused (" + result + ")");
            MessageBoxEx.Show("The activation key could not be activated (" + result + ").\r\n\r\nPlease check the key and your internet connection, or contact Quaroro Support.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            showStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
