using System;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows the add-in's log file (Auto-Mate.log in the add-in's data folder), the timestamped
    /// errors and other messages the add-in's logger writes. Refresh reads it again.
    /// </summary>
    public partial class DlgErrorLog : OfficeForm
    {
        private AddinModule _addin;

        public DlgErrorLog(AddinModule addin)
        {
            InitializeComponent();
            _addin = addin;
        }

        /// <summary>
        /// The log file, where the add-in's logger writes it.
        /// </summary>
        private string LogFile
        {
            get { return Path.Combine(_addin.InstallDir, "Auto-Mate.log"); }
        }

        private void DlgErrorLog_Load(object sender, EventArgs e)
        {
            loadLog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            loadLog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the log while the logger keeps it open for writing, and scrolls to its end,
        /// where the newest lines are.
        /// </summary>
        private void loadLog()
        {
            lblFile.Text = LogFile;

            if (!File.Exists(LogFile))
            {
                txtLog.Text = "The log file has not been written yet.";
                return;
            }

            try
            {
                using (FileStream fs = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (StreamReader reader = new StreamReader(fs))
                {
                    txtLog.Text = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                txtLog.Text = "The log file cannot be read: " + ex.Message;
                return;
            }

            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();
        }
    }
}
