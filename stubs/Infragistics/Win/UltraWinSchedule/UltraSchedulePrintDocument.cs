// Stand-in for the missing rest of the control library: the print document of the schedule controls, which a control measures and lays out against while printing.
using System;
using System.Collections.Generic;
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
		private DateTime pageFirst;
		private DateTime pageLast;
		private Rectangle pageMarginBounds;

		/// <summary>Starts printing at the first date of the range.</summary>
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			this.nextPageDate = this.StartDate.Date;
			base.OnBeginPrint(e);
		}

		/// <summary>
		/// Prints a page of the range: a day, a week or a month by the print style (the monthly
		/// style as a grid of the month's weeks, the others as a list of the dates with their
		/// appointments, going on to the next page where a page is full); further pages follow
		/// while the range lasts. <see cref="PagePrinted"/> is raised after each page.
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
				case SchedulePrintStyle.Monthly: last = new DateTime(first.Year, first.Month, 1).AddMonths(1).AddDays(-1); break;
				default: last = first.AddMonths(1).AddDays(-1); break;
			}
			if (last > this.EndDate.Date)
				last = this.EndDate.Date;
			this.pageFirst = first;
			this.pageMarginBounds = e.MarginBounds;
			this.pageLast = this.DrawSchedulePage(e.Graphics, e.MarginBounds, first, last);
			this.nextPageDate = this.pageLast.AddDays(1);
			e.HasMorePages = this.nextPageDate <= this.EndDate.Date;
			if (this.PagePrinted != null)
				this.PagePrinted(this, new Infragistics.Win.Printing.PagePrintedEventArgs(e.Graphics));
		}

		/// <summary>
		/// Draws the page printed last again (header, footer and schedule), in the coordinates it
		/// was printed in, e.g. into a picture of the page.
		/// </summary>
		internal void DrawPrintedPage(Graphics graphics)
		{
			graphics.Clear(Color.White);
			this.DrawPageFrame(graphics, this.pageMarginBounds);
			this.DrawSchedulePage(graphics, this.pageMarginBounds, this.pageFirst, this.pageLast);
		}

		/// <summary>Draws the dates first..last below the header; returns the last date that fitted.</summary>
		private DateTime DrawSchedulePage(Graphics g, Rectangle bounds, DateTime first, DateTime last)
		{
			Rectangle area = new Rectangle(bounds.Left, bounds.Top + 40, bounds.Width, bounds.Height - 40);
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
			using (Font bold = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
			{
				if (this.PrintStyle == SchedulePrintStyle.Monthly)
				{
					this.DrawMonthGrid(g, area, first, last, font, bold);
					return last;
				}
				float y = area.Top;
				float lineHeight = font.GetHeight(g) + 1;
				for (DateTime day = first; day <= last; day = day.AddDays(1))
				{
					if (this.ExcludeNonWorkingDays && (day.DayOfWeek == System.DayOfWeek.Saturday || day.DayOfWeek == System.DayOfWeek.Sunday))
						continue;
					List<string> lines = this.GetAppointmentTexts(day);
					float height = (this.IncludeDateHeaderArea ? lineHeight + 1 : 0) + lines.Count * lineHeight + 4;
					// A date that does not fit goes to the next page (unless it is the page's first).
					if (day > first && y + height > area.Bottom)
						return day.AddDays(-1);
					if (this.IncludeDateHeaderArea)
					{
						g.DrawString(day.ToLongDateString(), bold, Brushes.Black, area.Left, y);
						y += lineHeight + 1;
					}
					foreach (string line in lines)
					{
						g.DrawString(line, font, Brushes.Black, area.Left + 16, y);
						y += lineHeight;
					}
					g.DrawLine(Pens.LightGray, area.Left, y, area.Right, y);
					y += 4;
				}
			}
			return last;
		}

		/// <summary>Draws the weeks of first..last as a grid, a column a day, with each date's appointments.</summary>
		private void DrawMonthGrid(Graphics g, Rectangle area, DateTime first, DateTime last, Font font, Font bold)
		{
			System.DayOfWeek firstDay = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			DateTime gridStart = first.AddDays(-(((int)first.DayOfWeek - (int)firstDay + 7) % 7));
			int weeks = (int)Math.Ceiling((last - gridStart).TotalDays / 7 + 0.0001);
			weeks = Math.Max(1, weeks);
			float lineHeight = font.GetHeight(g) + 1;
			float dayNameHeight = lineHeight + 4;
			float cellWidth = area.Width / 7f;
			float cellHeight = (area.Height - dayNameHeight) / weeks;
			for (int column = 0; column < 7; column++)
			{
				string name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(gridStart.AddDays(column).DayOfWeek);
				g.DrawString(name, bold, Brushes.Black, new RectangleF(area.Left + column * cellWidth, area.Top, cellWidth, dayNameHeight),
					new StringFormat { Alignment = StringAlignment.Center });
			}
			for (int week = 0; week < weeks; week++)
			{
				for (int column = 0; column < 7; column++)
				{
					DateTime day = gridStart.AddDays(week * 7 + column);
					RectangleF cell = new RectangleF(area.Left + column * cellWidth, area.Top + dayNameHeight + week * cellHeight, cellWidth, cellHeight);
					bool inRange = day >= first && day <= last;
					if (!inRange)
						g.FillRectangle(Brushes.WhiteSmoke, cell);
					g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
					if (this.IncludeDateHeaderArea)
						g.DrawString(day.Day.ToString(), bold, inRange ? Brushes.Black : Brushes.Gray, cell.X + 2, cell.Y + 1);
					if (!inRange)
						continue;
					float y = cell.Y + lineHeight + 2;
					List<string> lines = this.GetAppointmentTexts(day);
					for (int i = 0; i < lines.Count; i++)
					{
						bool more = y + 2 * lineHeight > cell.Bottom && i < lines.Count - 1;
						string text = more ? "(" + (lines.Count - i) + " more)" : lines[i];
						g.DrawString(text, font, Brushes.Black, new RectangleF(cell.X + 2, y, cell.Width - 4, lineHeight),
							new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
						y += lineHeight;
						if (more || y + lineHeight > cell.Bottom)
							break;
					}
				}
			}
		}

		/// <summary>The texts of the appointments on the date (time and subject), in start order.</summary>
		private List<string> GetAppointmentTexts(DateTime day)
		{
			List<string> lines = new List<string>();
			if (this.CalendarInfo == null)
				return lines;
			List<Appointment> appointments = new List<Appointment>();
			foreach (Appointment appointment in this.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)))
				appointments.Add(appointment);
			appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
			foreach (Appointment appointment in appointments)
			{
				if (!appointment.AllDayEvent && this.PrintStyle == SchedulePrintStyle.Daily && this.EndTime > this.StartTime
					&& (appointment.EndDateTime.TimeOfDay < this.StartTime || appointment.StartDateTime.TimeOfDay > this.EndTime) && appointment.StartDateTime.Date == appointment.EndDateTime.Date)
					continue;
				lines.Add((appointment.AllDayEvent ? "" : appointment.StartDateTime.ToShortTimeString() + " ") + appointment.Subject);
			}
			return lines;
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
