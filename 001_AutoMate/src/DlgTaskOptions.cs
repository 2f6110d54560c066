namespace AutoMate
{
    /// <summary>
    /// Due date and reminder of the Outlook task that the Create Task action makes: the flag options
    /// dialog, with the due date in tenths (TaskDueDateValue is a double). The task is due
    /// DueDateAddValue units after the message was received (0 means on receipt); the reminder is set
    /// on the due day at the time of day of ReminderTime.
    /// </summary>
    public class DlgTaskOptions : DlgFlagOptions
    {
        public DlgTaskOptions() : base(true)
        {
        }

        public new double DueDateAddValue
        {
            get { return (double)DueDateValue; }
            set { DueDateValue = (decimal)value; }
        }
    }
}
