using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Shows a list of entries under a title, such as the safe or blocked senders of the junk
    /// mail settings. The list is for viewing only.
    /// </summary>
    public partial class DlgItemList : OfficeForm
    {
        public DlgItemList()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            Text = "Auto-Mate: " + title;
            lblTitle.Text = title + ":";
        }

        public void FillItemList(string[] items)
        {
            lstItems.Items.Clear();
            lstItems.Items.AddRange(items);
            lblCount.Text = items.Length.ToString() + " entries";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
