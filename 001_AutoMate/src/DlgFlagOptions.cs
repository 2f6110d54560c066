using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Due date and reminder of the flag that the Flag Status action sets. The caller sets the four
    /// values before ShowDialog and copies them back only when Cancelled is false. The due date is
    /// DueDateAddValue units after the message was received; a value of 0 sets no due date, and the
    /// reminder then falls away too. Only the time of day of ReminderTime is used. DlgTaskOptions asks
    /// the same for the task that the Create Task action makes.
    /// </summary>
    public partial class DlgFlagOptions : OfficeForm
    {
        private bool _cancelled = true;
        private string _duedateaddunits = "Days";
        private decimal _duedateaddvalue = 0;
        private readonly bool _task;
        private bool _addreminder = false;
        private DateTime _remindertime = DateTime.Today.AddHours(8);

        public DlgFlagOptions() : this(false)
        {
        }

        /// <summary>For a task the due date may be a fraction and 0 means on receipt, so a reminder
        /// needs no due date.</summary>
        protected DlgFlagOptions(bool task)
        {
            InitializeComponent();
            _task = task;
            if (task)
            {
                Text = "Task Options";
                numDueDateValue.DecimalPlaces = 1;
            }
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

        public int DueDateAddValue
        {
            get { return (int)_duedateaddvalue; }
            set { _duedateaddvalue = value; }
        }

        protected decimal DueDateValue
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

        private void DlgFlagOptions_Load(object sender, EventArgs e)
        {
            numDueDateValue.Value = Math.Max(numDueDateValue.Minimum, Math.Min(numDueDateValue.Maximum, _duedateaddvalue));
            cmbDueDateUnits.SelectedItem = cmbDueDateUnits.Items.Contains(_duedateaddunits) ? _duedateaddunits : "Days";
            chkAddReminder.Checked = _addreminder;
            dtpReminderTime.Value = DateTime.Today.Add(_remindertime.TimeOfDay);
            enableReminder();
        }

        private void numDueDateValue_ValueChanged(object sender, EventArgs e)
        {
            enableReminder();
        }

        private void chkAddReminder_CheckedChanged(object sender, EventArgs e)
        {
            enableReminder();
        }

        // A reminder needs a due date, because it is set on the due day.
        private void enableReminder()
        {
            chkAddReminder.Enabled = _task || numDueDateValue.Value > 0;
            dtpReminderTime.Enabled = chkAddReminder.Enabled && chkAddReminder.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _duedateaddvalue = numDueDateValue.Value;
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
