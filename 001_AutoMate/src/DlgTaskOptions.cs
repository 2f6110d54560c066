using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Due date and reminder of the Outlook task that the Create Task action makes. The caller sets
    /// the four values before ShowDialog and copies them back only when Cancelled is false. The
    /// task is due DueDateAddValue units after the message was received (0 means on receipt); the
    /// reminder is set on the due day at the time of day of ReminderTime.
    /// </summary>
    public partial class DlgTaskOptions : OfficeForm
    {
        private bool _cancelled = true;
        private string _duedateaddunits = "Days";
        private double _duedateaddvalue = 0;
        private bool _addreminder = false;
        private DateTime _remindertime = DateTime.Today.AddHours(8);

        public DlgTaskOptions()
        {
            InitializeComponent();
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        /// <summary>"Minutes", "Hours" or "Days"; the rule engine counts any other text as days.</summary>
        public string DueDateAddUnits
        {
            get { return _duedateaddunits; }
            set { _duedateaddunits = value; }
        }

        public double DueDateAddValue
        {
            get { return _duedateaddvalue; }
            set { _duedateaddvalue = value; }
        }

        public bool AddReminder
        {
            get { return _addreminder; }
            set { _addreminder = value; }
        }

        public DateTime ReminderTime
        {
            get { return _remindertime; }
            set { _remindertime = value; }
        }

        private void DlgTaskOptions_Load(object sender, EventArgs e)
        {
            numDueDateValue.Value = Math.Max(numDueDateValue.Minimum, Math.Min(numDueDateValue.Maximum, (decimal)_duedateaddvalue));
            cmbDueDateUnits.SelectedItem = cmbDueDateUnits.Items.Contains(_duedateaddunits) ? _duedateaddunits : "Days";
            chkAddReminder.Checked = _addreminder;
            dtpReminderTime.Value = DateTime.Today.Add(_remindertime.TimeOfDay);
            dtpReminderTime.Enabled = chkAddReminder.Checked;
        }

        private void chkAddReminder_CheckedChanged(object sender, EventArgs e)
        {
            dtpReminderTime.Enabled = chkAddReminder.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _duedateaddvalue = (double)numDueDateValue.Value;
            _duedateaddunits = (string)cmbDueDateUnits.SelectedItem;
            _addreminder = chkAddReminder.Checked;
            _remindertime = dtpReminderTime.Value;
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
