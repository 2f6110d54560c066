using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// The alert window: lists the messages that rules with a "show alert" action acted on, with
    /// the details of the selected one. The add-in keeps one window; rules add alerts to it and
    /// the add-in shows it after a run while it holds any. Alerts stay until cleared, and closing
    /// the window only hides it.
    /// </summary>
    public partial class DlgAlert : OfficeForm
    {
        private AddinModule _addin;
        private List<Alert> _alerts = new List<Alert>();

        public DlgAlert()
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
        }

        /// <summary>
        /// The number of alerts in the window.
        /// </summary>
        public int AlertCount
        {
            get { return _alerts.Count; }
        }

        /// <summary>
        /// Adds an alert to the list.
        /// </summary>
        public void AddAlert(Alert alert)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<Alert>(AddAlert), alert);
                return;
            }

            _alerts.Add(alert);

            ListViewItem item = new ListViewItem(new string[] { alert.EventDate, alert.RuleName, alert.From, alert.Subject, alert.Message });
            item.Tag = alert;
            lstAlerts.Items.Add(item);
            lblCount.Text = _alerts.Count.ToString() + " alert(s)";
        }

        private void lstAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Alert alert = selectedAlert();
            pgAlert.SelectedObject = alert;
            btnOpen.Enabled = alert != null && !String.IsNullOrEmpty(alert.EntryID);
        }

        private void lstAlerts_DoubleClick(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }

        /// <summary>
        /// Opens the message the selected alert is about, where the rule left it.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            Alert alert = selectedAlert();
            if (alert == null || String.IsNullOrEmpty(alert.EntryID))
                return;

            OutlookItem item = new OutlookItem(_addin.OutlookApp.Session.GetItemFromID(alert.EntryID, alert.StoreID));
            if (item.LastError.Length == 0)
            {
                item.Display(false);
            }
            else
            {
                MessageBoxEx.Show("The message cannot be found. It may have been moved or deleted.", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            item.Dispose();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _alerts.Clear();
            lstAlerts.Items.Clear();
            pgAlert.SelectedObject = null;
            btnOpen.Enabled = false;
            lblCount.Text = "0 alert(s)";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void DlgAlert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The add-in shows this window again later, so the user's close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private Alert selectedAlert()
        {
            if (lstAlerts.SelectedItems.Count == 0)
                return null;

            return lstAlerts.SelectedItems[0].Tag as Alert;
        }
    }
}
