// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// DevComponents.Editors: the integer input (a NumericUpDown with an int Value) and the date-time
// input (a DateTimePicker); calendar and button settings are kept as set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Settings of an input's drop-down button (kept as set).</summary>
    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public eShortcut Shortcut { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>An integer input: a NumericUpDown whose Value is an int.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        public bool ShowUpDown { get; set; } = true;
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down calendar (kept as set).</summary>
    public class MonthCalendarSettings
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; set; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; set; } = new ElementStyle();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
    }

    /// <summary>A date-time input: a DateTimePicker.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public MonthCalendarSettings MonthCalendar { get; } = new MonthCalendarSettings();
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return base.Format == DateTimePickerFormat.Long ? eDateTimePickerFormat.Long : base.Format == DateTimePickerFormat.Short ? eDateTimePickerFormat.Short : base.Format == DateTimePickerFormat.Time ? eDateTimePickerFormat.Time : eDateTimePickerFormat.Custom; }
            set { base.Format = ToPickerFormat(value); }
        }

        internal static DateTimePickerFormat ToPickerFormat(eDateTimePickerFormat f)
        {
            switch (f)
            {
                case eDateTimePickerFormat.Long: return DateTimePickerFormat.Long;
                case eDateTimePickerFormat.Short: return DateTimePickerFormat.Short;
                case eDateTimePickerFormat.Time: return DateTimePickerFormat.Time;
                default: return DateTimePickerFormat.Custom;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
