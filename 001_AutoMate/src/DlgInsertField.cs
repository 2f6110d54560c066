using System;
using System.Linq;
using System.Windows.Forms;

using DataModel;
using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Edits the new subject of the Subject action with the fields the rule engine replaces when
    /// it runs (&lt;SUBJECT&gt;, &lt;FROMNAME&gt;, the counters, ...). The constructor takes the
    /// current subject and the id of the text extract the rule uses (0 or less for none); that
    /// extract adds its own &lt;name&gt; field. SubjectRemove is text removed from the result. After
    /// OK, TaggedSubject holds the edited subject; Cancelled is false only then.
    /// </summary>
    public partial class DlgInsertField : OfficeForm
    {
        // Field and meaning, as RuleEngine.ActionSubject replaces them.
        private static readonly string[,] SubjectFields = new string[,]
        {
            { "<SUBJECT>", "The message's subject" },
            { "<FROMNAME>", "Sender name" },
            { "<FROMEMAIL>", "Sender e-mail address" },
            { "<TONAME>", "Recipient names" },
            { "<TOEMAIL>", "Recipient e-mail addresses" },
            { "<RCVDATE>", "Received date and time (yyyyMMddHHmmss)" },
            { "<CURDATE>", "Current date and time (yyyyMMddHHmmssfff)" },
            { "<CNTR1>", "Value of counter 1" },
            { "<CNTR2>", "Value of counter 2" },
            { "<CNTR3>", "Value of counter 3" },
            { "<CNTR4>", "Value of counter 4" },
            { "<CNTR5>", "Value of counter 5" }
        };

        private AddinModule _addin;
        private bool _cancelled = true;
        private string _taggedsubject;
        private string _subjectremove = string.Empty;
        private int _extractid;

        public DlgInsertField(string subject, int extractid)
        {
            InitializeComponent();
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            _taggedsubject = subject ?? string.Empty;
            _extractid = extractid;
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public string TaggedSubject
        {
            get { return _taggedsubject; }
        }

        public string SubjectRemove
        {
            get { return _subjectremove; }
            set { _subjectremove = value ?? string.Empty; }
        }

        private void DlgInsertField_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < SubjectFields.GetLength(0); i++)
            {
                lstFields.Items.Add(new ListViewItem(new string[] { SubjectFields[i, 0], SubjectFields[i, 1] }));
            }

            // The engine puts the extracted text in place of <extract name>.
            if (_extractid > 0)
            {
                using (Entities context = Entities.Create(_addin.CS))
                {
                    TextExtract te = context.TextExtracts.FirstOrDefault(t => t.TextExtractID == _extractid);
                    if (te != null)
                        lstFields.Items.Add(new ListViewItem(new string[] { "<" + te.ExtractName + ">", "Text found by the extract \"" + te.ExtractName + "\"" }));
                }
            }

            foreach (ColumnHeader h in lstFields.Columns)
            {
                h.Width = -2;
            }

            txtSubject.Text = _taggedsubject;
            txtSubjectRemove.Text = _subjectremove;
            txtSubject.SelectionStart = txtSubject.TextLength;
        }

        private void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnInsert.Enabled = lstFields.SelectedItems.Count > 0;
        }

        private void lstFields_DoubleClick(object sender, EventArgs e)
        {
            btnInsert_Click(sender, e);
        }

        /// <summary>
        /// The field replaces the selected text of the subject, or goes in at the caret.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (lstFields.SelectedItems.Count == 0)
                return;

            string field = lstFields.SelectedItems[0].Text;
            int start = txtSubject.SelectionStart;
            txtSubject.Text = txtSubject.Text.Remove(start, txtSubject.SelectionLength).Insert(start, field);
            txtSubject.SelectionStart = start + field.Length;
            txtSubject.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _taggedsubject = txtSubject.Text;
            _subjectremove = txtSubjectRemove.Text;
            _cancelled = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancelled = true;
            Close();
        }
    }
}
