using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows a text read-only, for example the transport header of a message, so it can be read
    /// and copied.
    /// </summary>
    public partial class frmTextViewer : OfficeForm
    {
        public frmTextViewer(string text)
        {
            InitializeComponent();
            txtText.Text = text ?? string.Empty;
            txtText.SelectionStart = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
