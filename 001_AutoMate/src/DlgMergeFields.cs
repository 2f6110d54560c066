/*
 * Loads a fixed table of template merge fields and their meanings into a two-column list when the
 * dialog opens. Copy is enabled only while a row is selected, and it puts just that row's field
 * name on the clipboard. Nothing is read from or written back to the rule.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Lists the merge fields a message template may hold: the rule engine replaces them when it
    /// sends a reply, forward or new message from the template. Copy puts the selected field on the
    /// clipboard for pasting into the template.
    /// </summary>
    public partial class DlgMergeFields : OfficeForm
    {
        // Field and meaning, as RuleEngine.doMailMerge replaces them.
        private static readonly string[,] MergeFields = new string[,]
        {
            { "[First]", "First name of the sender (or reply-to name)" },
            { "[Last]", "Last name of the sender (or reply-to name)" },
            { "[Fullname]", "Full name of the sender (or reply-to name)" },
            { "[FromAddress]", "Sender of the message" },
            { "[ToAddress]", "Recipients of the message" },
            { "[CcAddress]", "Cc recipients of the message" },
            { "[ReceivedDate]", "Date and time the message was received" },
            { "[Date]", "Current date" },
            { "[Time]", "Current time" },
            { "[DateTime]", "Current date and time" },
            { "[Year]", "Current year" },
            { "[Month]", "Current month (number)" },
            { "[Day]", "Current day of the month" },
            { "[DayOfWeek]", "Current day of the week" },
            { "[Counter1]", "Value of counter 1" },
            { "[Counter2]", "Value of counter 2" },
            { "[Counter3]", "Value of counter 3" },
            { "[Counter4]", "Value of counter 4" },
            { "[Counter5]", "Value of counter 5" },
            { "[ExtractedText]", "Text found by the rule's text extract" }
        };

        public DlgMergeFields()
        {
            InitializeComponent();
        }

        private void DlgMergeFields_Load(object sender, EventArgs e)
        {
            // GetLength(0) is the number of rows (20 here). Each row becomes one list item: column
            // 0 is the item text and column 1 its subitem.
            for (int i = 0; i < MergeFields.GetLength(0); i++)
            {
                lstFields.Items.Add(new ListViewItem(new string[] { MergeFields[i, 0], MergeFields[i, 1] }));
            }

            foreach (ColumnHeader h in lstFields.Columns)
            {
                // A width of -2 sizes each column to fit the wider of its header and its contents.
                // This runs after the items are added, so their widths count.
                h.Width = -2;
            }
        }

        private void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected. Copy is disabled again when the
            // selection is cleared.
            btnCopy.Enabled = lstFields.SelectedItems.Count > 0;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Item Text is the first column, so only the field name, for example "[First]", is
            // copied, without its description.
            if (lstFields.SelectedItems.Count > 0)
                Clipboard.SetText(lstFields.SelectedItems[0].Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
