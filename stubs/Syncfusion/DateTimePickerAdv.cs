// Stand-in for Syncfusion's DateTimePickerAdv and its MonthCalendarAdv settings, on the WinForms DateTimePicker.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum NullModeKeyReset { None, Space, Delete, Backspace }

    /// <summary>Settings of the picker's drop-down calendar, with its None and Today buttons.</summary>
    public class MonthCalendarAdv : Control
    {
        public MonthCalendarAdv()
        {
            Controls.Add(TodayButton);
            Controls.Add(NoneButton);
        }

        public bool AllowMultipleSelection { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public Font DayNamesFont { get; set; }
        public Font DaysFont { get; set; }
        public BrushInfo DaysHeaderInterior { get; set; }
        public Color HeadForeColor { get; set; }
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public Size ScrollButtonSize { get; set; }
        public bool SizeToFit { get; set; }
        public ButtonAdv NoneButton { get; } = new ButtonAdv();
        public ButtonAdv TodayButton { get; } = new ButtonAdv();
    }

    /// <summary>
    /// A date picker that may show no date: with EnableNullDate the NullModeKeyReset key clears
    /// it to NullString, and picking a date shows the date again.
    /// </summary>
    public class DateTimePickerAdv : DateTimePicker
    {
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        private string _customFormat = "";
        private bool _isNullDate;
        private bool _useCurrentCulture;

        public MonthCalendarAdv Calendar { get; } = new MonthCalendarAdv();
        public Color BorderColor { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public Size CalendarSize { get; set; }
        public bool CustomDrop { get; set; }
        public Control CustomPopupWindow { get; set; }
        public int DigitYear { get; set; }
        public bool EnableNullDate { get; set; }
        public ImageList MonthImageList { get; set; }
        public NullModeKeyReset NullModeKeyReset { get; set; }
        public string NullString { get; set; } = "";
        public bool TabForwarding { get; set; }
        public bool TabLeave { get; set; }

        public bool UseCurrentCulture
        {
            get { return _useCurrentCulture; }
            set
            {
                _useCurrentCulture = value;
                if (value)
                    Culture = CultureInfo.CurrentCulture;
            }
        }

        /// <summary>The latest date; dates past what the base picker holds are kept to its limit.</summary>
        public DateTime MaxValue
        {
            get { return MaxDate; }
            set { MaxDate = value > MaximumDateTime ? MaximumDateTime : value; }
        }

        public DateTime MinValue
        {
            get { return MinDate; }
            set { MinDate = value < MinimumDateTime ? MinimumDateTime : value; }
        }

        public new DateTimePickerFormat Format
        {
            get { return _format; }
            set { _format = value; ShowValue(); }
        }

        public new string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value ?? ""; ShowValue(); }
        }

        public bool IsNullDate
        {
            get { return _isNullDate; }
            set { _isNullDate = value && EnableNullDate; ShowValue(); }
        }

        private void ShowValue()
        {
            if (_isNullDate)
            {
                base.Format = DateTimePickerFormat.Custom;
                base.CustomFormat = "'" + NullString.Replace("'", "") + "'";
            }
            else
            {
                base.CustomFormat = _customFormat;
                base.Format = _format;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keys reset = NullModeKeyReset == NullModeKeyReset.Space ? Keys.Space
                : NullModeKeyReset == NullModeKeyReset.Delete ? Keys.Delete
                : NullModeKeyReset == NullModeKeyReset.Backspace ? Keys.Back : Keys.None;
            if (EnableNullDate && reset != Keys.None && e.KeyCode == reset)
            {
                IsNullDate = true;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (_isNullDate)
                IsNullDate = false;
            base.OnValueChanged(e);
        }
    }
}
