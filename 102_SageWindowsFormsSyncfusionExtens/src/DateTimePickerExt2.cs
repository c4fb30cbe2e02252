/*
 * Defines a date picker on Syncfusion's DateTimePickerAdv whose constructor applies a fixed set of
 * appearance and behaviour settings. These settings cover the picker itself, its drop-down
 * calendar, and the calendar's None and Today buttons. No other members are added, so all of this
 * configuration happens once, when an instance is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;

/*
 * This control is a replacement for the .NET DateTimePicker control that sets some properties based on our UI guidelines.
 */

namespace Sage.Windows.Forms.SyncfusionExtensions
{
	/// <summary>
	/// Summary description for DateTimePickerExt2.
	/// </summary>
	public class DateTimePickerExt2 : DateTimePickerAdv
	{
		public DateTimePickerExt2()
		{
			// The settings are applied in the constructor, so each instance has them before any
			// designer or caller code sets its own values.
			this.SetProperties();
		}

		private void SetProperties()
		{
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderColor = System.Drawing.Color.Black;
			this.UseCurrentCulture = true;

			base.Calendar.AllowMultipleSelection = false;
			// Copies the picker's Culture after UseCurrentCulture has been set, so the calendar
			// takes whatever culture the picker now reports.
			base.Calendar.Culture = Culture;
			base.Calendar.DayNamesFont = new Font("Tahoma", 7, FontStyle.Regular,GraphicsUnit.Point,0);
			base.Calendar.DaysFont = new Font("Tahoma", 7);
			BrushInfo brush = new BrushInfo( Color.FromArgb(212, 220, 238));
			base.Calendar.DaysHeaderInterior = brush;
			base.Calendar.Dock = DockStyle.Fill;
			base.Calendar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular,GraphicsUnit.Point, 0);
			base.Calendar.HeadForeColor = System.Drawing.SystemColors.ControlText;
			// The calendar uses the same range as the picker's own MinValue and MaxValue further
			// down, so keep both pairs in step.
			base.Calendar.MaxValue = new System.DateTime (9999, 12, 31, 23, 59, 59, 999);
			base.Calendar.MinValue = new System.DateTime (1753, 1, 1, 0, 0, 0, 0);
			base.Calendar.Name = "monthCalendar";
			base.Calendar.ScrollButtonSize = new System.Drawing.Size(15, 15);
			base.Calendar.Size = new System.Drawing.Size(266, 174);
			base.Calendar.SizeToFit = true;
			base.Calendar.TabIndex = 0;

			// The None button is docked right at x 194 and is 72 wide, and the Today button fills
			// the other 194. Together they span the 266-pixel calendar width.
			base.Calendar.NoneButton.Dock = DockStyle.Right;
			base.Calendar.NoneButton.Location = new System.Drawing.Point(194, 0);
			base.Calendar.NoneButton.Name = "nullButton";
			base.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
			base.Calendar.NoneButton.TabIndex = 1;
			base.Calendar.NoneButton.Text = Strings.NONE;

			base.Calendar.TodayButton.Dock = DockStyle.Fill;
			base.Calendar.TodayButton.Name = "todayButton";
			base.Calendar.TodayButton.Size = new System.Drawing.Size(194, 20);
			base.Calendar.TodayButton.TabIndex = 0;
			base.Calendar.TodayButton.Text = Strings.TODAY;
 
			// Properties             			
			base.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular,GraphicsUnit.Point, 0);
			base.CalendarForeColor = System.Drawing.SystemColors.ControlText;
			base.CalendarMonthBackground = System.Drawing.SystemColors.Window;
			base.CalendarSize = new System.Drawing.Size(176, 176);
			base.CalendarTitleBackColor = System.Drawing.Color.FromArgb(156, 173, 214);
			base.CalendarTitleForeColor = System.Drawing.SystemColors.ControlText;
			base.CalendarTrailingForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			base.CustomDrop = false;
			base.CustomFormat = "";
			base.CustomPopupWindow = null;
			base.DigitYear = 2000;
			base.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// With null dates enabled, an empty value shows as the single space set in NullString,
			// and NullModeKeyReset lets the Space key clear the date.
			base.EnableNullDate = true;
			base.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			base.Location = new System.Drawing.Point(88, 120);
			base.MaxValue = new System.DateTime (9999, 12, 31, 23, 59, 59, 999);
			base.MinValue = new System.DateTime (1753, 1, 1, 0, 0, 0, 0);
			base.MonthImageList = null;
			base.NullModeKeyReset = Syncfusion.Windows.Forms.Tools.NullModeKeyReset.Space;
			base.NullString = " ";
			base.ShowCheckBox = false;
			base.Size = new System.Drawing.Size(88, 20);
			base.TabForwarding = true;
			base.TabLeave = true;
			base.TabStop = true;
		}
	}
}
