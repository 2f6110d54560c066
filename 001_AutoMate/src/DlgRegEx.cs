using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Writes and tests a regular expression for a subject, body or header condition. The test
    /// uses the options the rule engine matches with (ignore case, multiline). Pattern holds the
    /// expression after OK and stays empty otherwise, so a caller that appends it changes nothing
    /// when the dialog is cancelled.
    /// </summary>
    public partial class DlgRegEx : OfficeForm
    {
        private const RegexOptions MatchOptions = RegexOptions.IgnoreCase | RegexOptions.Multiline;

        private string _pattern = string.Empty;

        public DlgRegEx()
        {
            InitializeComponent();
        }

        public string Pattern
        {
            get { return _pattern; }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            lstMatches.Items.Clear();

            try
            {
                MatchCollection matches = Regex.Matches(txtSample.Text, txtPattern.Text, MatchOptions);
                foreach (Match m in matches)
                {
                    lstMatches.Items.Add(m.Value);
                }
                lblResult.Text = matches.Count == 0 ? "No match" : matches.Count == 1 ? "1 match" : matches.Count + " matches";
            }
            catch (ArgumentException ex)
            {
                lblResult.Text = "Invalid expression: " + ex.Message;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An expression that does not compile would make the rule fail when it runs, so it is
            // not handed back.
            try
            {
                new Regex(txtPattern.Text, MatchOptions);
            }
            catch (ArgumentException ex)
            {
                MessageBoxEx.Show("The regular expression is not valid:\r\n" + ex.Message, "Auto-Mate: Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _pattern = txtPattern.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _pattern = string.Empty;
            Close();
        }
    }
}
