// Stand-in for the missing rest of the control library: the print document of the schedule controls, which a control measures and lays out against while printing.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The print document of the schedule controls: the print style, date range and layout
	/// options it prints with (a page a day, week or month of the range, with the appointments
	/// of its calendar info), on top of the header, footer and colour of a print document.
	/// </summary>
	public class UltraSchedulePrintDocument : Infragistics.Win.Printing.UltraPrintDocument
	{
		private Bitmap measureBitmap;

		/// <summary>Gets or sets the calendar info whose appointments are printed.</summary>
		public UltraCalendarInfo CalendarInfo { get; set; }

		/// <summary>Gets or sets the layout the schedule prints in.</summary>
		public SchedulePrintStyle PrintStyle { get; set; } = SchedulePrintStyle.Monthly;

		/// <summary>Gets or sets which dates are printed.</summary>
		public SchedulePrintRange PrintRange { get; set; }

		/// <summary>Gets or sets the first date printed.</summary>
		public DateTime StartDate { get; set; } = DateTime.Today;

		/// <summary>Gets or sets the last date printed.</summary>
		public DateTime EndDate { get; set; } = DateTime.Today;

		/// <summary>Gets or sets the first time of day printed (daily and weekly styles).</summary>
		public TimeSpan StartTime { get; set; }

		/// <summary>Gets or sets the last time of day printed (daily and weekly styles).</summary>
		public TimeSpan EndTime { get; set; } = new TimeSpan(23, 59, 59);

		/// <summary>Gets or sets whether non-working days are left out.</summary>
		public bool ExcludeNonWorkingDays { get; set; }

		/// <summary>Gets or sets whether the date header area is printed.</summary>
		public bool IncludeDateHeaderArea { get; set; } = true;

		/// <summary>Gets the appearance of the date header area.</summary>
		public AppearanceBase DateHeaderAreaAppearance { get; } = new Infragistics.Win.Appearance();

		/// <summary>Gets or sets the creation filter of the printed elements.</summary>
		public IUIElementCreationFilter CreationFilter { get; set; }

		/// <summary>Gets or sets the draw filter of the printed elements.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Gets or sets the day view whose settings the daily and weekly styles copy.</summary>
		public UltraDayView TemplateDayView { get; set; }

		/// <summary>Gets or sets the layout of the monthly style.</summary>
		public MonthlyLayoutStyle MonthlyLayoutStyle { get; set; }

		/// <summary>Gets or sets the most pages a month takes.</summary>
		public int MaximumPagesPerMonth { get; set; } = 1;

		/// <summary>Gets or sets the layout of the weekly style.</summary>
		public WeeklyLayoutStyle WeeklyLayoutStyle { get; set; }

		/// <summary>Gets or sets the most pages a week takes.</summary>
		public int MaximumPagesPerWeek { get; set; } = 1;

		/// <summary>Gets or sets whether Saturday and Sunday share a column.</summary>
		public DefaultableBoolean CompressWeekends { get; set; }

		/// <summary>Gets or sets how the three sections of the tri-fold style are arranged.</summary>
		public TriFoldLayoutStyle TriFoldLayoutStyle { get; set; }

		/// <summary>Gets or sets the left section of the tri-fold style.</summary>
		public TriFoldSectionStyle TriFoldStyleLeft { get; set; }

		/// <summary>Gets or sets the centre section of the tri-fold style.</summary>
		public TriFoldSectionStyle TriFoldStyleCenter { get; set; }

		/// <summary>Gets or sets the right section of the tri-fold style.</summary>
		public TriFoldSectionStyle TriFoldStyleRight { get; set; }

		/// <summary>Raised after each page has printed.</summary>
		public event Infragistics.Win.Printing.PagePrintedEventHandler PagePrinted;

		/// <summary>Puts the schedule settings back to their defaults.</summary>
		public void Reset()
		{
			this.PrintStyle = SchedulePrintStyle.Monthly;
			this.PrintRange = SchedulePrintRange.DateRange;
			this.StartDate = this.EndDate = DateTime.Today;
			this.StartTime = TimeSpan.Zero;
			this.EndTime = new TimeSpan(23, 59, 59);
			this.ExcludeNonWorkingDays = false;
			this.IncludeDateHeaderArea = true;
			this.CreationFilter = null;
			this.DrawFilter = null;
			this.CompressWeekends = DefaultableBoolean.Default;
			this.MaximumPagesPerMonth = this.MaximumPagesPerWeek = 1;
		}

		private DateTime nextPageDate;

		/// <summary>Starts printing at the first date of the range.</summary>
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			this.nextPageDate = this.StartDate.Date;
			base.OnBeginPrint(e);
		}

		/// <summary>
		/// Prints a page of the range: a day, a week or a month by the print style (a year for the
		/// yearly style), listing each date with the appointments that fall on it; further pages
		/// follow while the range lasts.
		/// </summary>
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			DateTime first = this.nextPageDate;
			DateTime last;
			switch (this.PrintStyle)
			{
				case SchedulePrintStyle.Daily: last = first; break;
				case SchedulePrintStyle.Weekly: last = first.AddDays(6); break;
				case SchedulePrintStyle.Yearly: last = first.AddYears(1).AddDays(-1); break;
				default: last = first.AddMonths(1).AddDays(-1); break;
			}
			if (last > this.EndDate.Date)
				last = this.EndDate.Date;
			Rectangle bounds = e.MarginBounds;
			float y = bounds.Top + 40;
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
			{
				for (DateTime day = first; day <= last && y < bounds.Bottom; day = day.AddDays(1))
				{
					if (this.ExcludeNonWorkingDays && (day.DayOfWeek == System.DayOfWeek.Saturday || day.DayOfWeek == System.DayOfWeek.Sunday))
						continue;
					if (this.IncludeDateHeaderArea)
					{
						e.Graphics.DrawString(day.ToLongDateString(), font, Brushes.Black, bounds.Left, y);
						y += font.GetHeight(e.Graphics) + 2;
					}
					if (this.CalendarInfo != null)
					{
						foreach (Appointment appointment in this.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)))
						{
							string text = (appointment.AllDayEvent ? "" : appointment.StartDateTime.ToShortTimeString() + " ") + appointment.Subject;
							e.Graphics.DrawString(text, font, Brushes.Black, bounds.Left + 16, y);
							y += font.GetHeight(e.Graphics) + 1;
						}
					}
					e.Graphics.DrawLine(Pens.LightGray, bounds.Left, y, bounds.Right, y);
					y += 4;
				}
			}
			this.nextPageDate = last.AddDays(1);
			e.HasMorePages = this.nextPageDate <= this.EndDate.Date;
			if (this.PagePrinted != null)
				this.PagePrinted(this, new Infragistics.Win.Printing.PagePrintedEventArgs(e.Graphics));
		}

		/// <summary>A graphics object to measure text with while printing.</summary>
		internal Graphics GetMeasurementGraphics()
		{
			if (this.measureBitmap == null)
				this.measureBitmap = new Bitmap(1, 1);
			return Graphics.FromImage(this.measureBitmap);
		}

		/// <summary>Whether a day of the week is printed (when it is visible).</summary>
		internal bool IsDayOfWeekVisible(DayOfWeek dayOfWeek, object control)
		{
			return dayOfWeek != null && dayOfWeek.Visible;
		}
	}
}
