using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows the licence terms that are installed with the add-in (License.rtf in its folder).
    /// </summary>
    public partial class DlgLicenceTerms : OfficeForm
    {
        public DlgLicenceTerms()
        {
            InitializeComponent();
        }

        private void DlgLicenceTerms_Load(object sender, EventArgs e)
        {
            // The terms sit next to this assembly, like the add-in's other installed files.
            FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", string.Empty));
            string terms = Path.Combine(fi.Directory.FullName, "License.rtf");

            if (File.Exists(terms))
                rtbTerms.LoadFile(terms, RichTextBoxStreamType.RichText);
            else
                rtbTerms.Text = "The license terms cannot be found (" + terms + "). Please contact Quaroro Support.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
