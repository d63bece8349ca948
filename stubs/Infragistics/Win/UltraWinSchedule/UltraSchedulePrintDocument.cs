// Stand-in for the missing rest of the control library: the print document of the schedule controls, which a control measures and lays out against while printing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The print document of the schedule controls: the print style, date range and layout
	/// options it prints with (a page a day, week, month or year of the range, or a list of the
	/// range's appointments, from its calendar info), on top of the header, footer and colour of
	/// a print document.
	/// </summary>
	public class UltraSchedulePrintDocument : Infragistics.Win.Printing.UltraPrintDocument
	{
		private Bitmap measureBitmap;
		private System.Windows.Forms.Control printControl;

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
		private List<Appointment> listItems;
		private int nextItem;
		private int pageItem;

		/// <summary>Starts printing at the first date (and the first appointment) of the range.</summary>
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			this.nextPageDate = this.StartDate.Date;
			this.listItems = null;
			this.nextItem = 0;
			base.OnBeginPrint(e);
		}

		/// <summary>Whether the print style lists the appointments of the range rather than its dates.</summary>
		private bool IsListStyle
		{
			get
			{
				return this.PrintStyle == SchedulePrintStyle.DetailsList || this.PrintStyle == SchedulePrintStyle.EventListing
					|| this.PrintStyle == SchedulePrintStyle.Memo || this.PrintStyle == SchedulePrintStyle.EventListingMemo;
			}
		}

		/// <summary>
		/// Prints a page of the range by the print style: a day with its time slots (daily), a
		/// week (weekly: seven day columns with time slots, or seven rows of events), a month grid
		/// (monthly), twelve month grids (yearly), three sections of a day (tri-fold), the
		/// appointments with their details or a memo block each (details and memo, going on to the
		/// next page where a page is full), the others as a list of the dates with their
		/// appointments. Further pages follow while the range lasts. <see cref="PagePrinted"/> is
		/// raised after each page.
		/// </summary>
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			this.pageMarginBounds = e.MarginBounds;
			if (this.IsListStyle)
			{
				if (this.listItems == null)
					this.listItems = this.GetRangeAppointments();
				this.pageItem = this.nextItem;
				this.nextItem = this.DrawListPage(e.Graphics, e.MarginBounds, this.pageItem);
				e.HasMorePages = this.nextItem < this.listItems.Count;
			}
			else
			{
				DateTime first = this.nextPageDate;
				DateTime last;
				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Daily:
					case SchedulePrintStyle.TriFold: last = first; break;
					// A page a week: the week that holds the date, from its first day.
					case SchedulePrintStyle.Weekly: first = WeekStart(first); last = first.AddDays(6); break;
					case SchedulePrintStyle.Yearly: last = first.AddYears(1).AddDays(-1); break;
					case SchedulePrintStyle.Monthly: last = new DateTime(first.Year, first.Month, 1).AddMonths(1).AddDays(-1); break;
					default: last = first.AddMonths(1).AddDays(-1); break;
				}
				if (last > this.EndDate.Date)
					last = this.EndDate.Date;
				this.pageFirst = first;
				this.pageLast = this.DrawSchedulePage(e.Graphics, e.MarginBounds, first, last);
				this.nextPageDate = this.pageLast.AddDays(1);
				e.HasMorePages = this.nextPageDate <= this.EndDate.Date;
			}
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
			if (this.IsListStyle && this.listItems != null)
				this.DrawListPage(graphics, this.pageMarginBounds, this.pageItem);
			else
				this.DrawSchedulePage(graphics, this.pageMarginBounds, this.pageFirst, this.pageLast);
		}

		/// <summary>The first day of the week that holds the date (the printed calendar's first day of the week).</summary>
		private DateTime WeekStart(DateTime date)
		{
			System.DayOfWeek firstDay = this.CalendarInfo.FirstDayOfWeekResolvedSystem;
			return date.Date.AddDays(-(((int)date.DayOfWeek - (int)firstDay + 7) % 7));
		}

		private static bool IsWeekend(DateTime day)
		{
			return day.DayOfWeek == System.DayOfWeek.Saturday || day.DayOfWeek == System.DayOfWeek.Sunday;
		}

		/// <summary>Draws the page of first..last below the header; returns the last date that fitted.</summary>
		private DateTime DrawSchedulePage(Graphics g, Rectangle bounds, DateTime first, DateTime last)
		{
			Rectangle area = new Rectangle(bounds.Left, bounds.Top + 40, bounds.Width, bounds.Height - 40);
			float size = this.GetFilteredFontSize(g, 8f);
			using (Font font = new Font(FontFamily.GenericSansSerif, size))
			using (Font bold = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold))
			{
				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Monthly:
						this.DrawMonthGrid(g, area, first, last, font, bold);
						return last;
					case SchedulePrintStyle.Daily:
						this.DrawDayColumns(g, area, new DateTime[] { first }, font, bold);
						return last;
					case SchedulePrintStyle.Weekly:
						List<DateTime> days = new List<DateTime>();
						for (int i = 0; i < 7; i++)
							if (!this.ExcludeNonWorkingDays || !IsWeekend(first.AddDays(i)))
								days.Add(first.AddDays(i));
						if (this.WeeklyLayoutStyle == WeeklyLayoutStyle.Days)
							this.DrawDayColumns(g, area, days.ToArray(), font, bold);
						else
							this.DrawWeekRows(g, area, days.ToArray(), font, bold);
						return last;
					case SchedulePrintStyle.TriFold:
						this.DrawTriFold(g, area, first, font, bold);
						return last;
					case SchedulePrintStyle.Yearly:
						this.DrawYear(g, area, new DateTime(first.Year, first.Month, 1), font, bold);
						return last;
				}
				float y = area.Top;
				float lineHeight = font.GetHeight(g) + 1;
				for (DateTime day = first; day <= last; day = day.AddDays(1))
				{
					if (this.ExcludeNonWorkingDays && IsWeekend(day))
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

		/// <summary>
		/// The size in points a printed text takes: its appearance, in the page's own size, goes
		/// through the <see cref="DrawFilter"/> as a text element's does before it draws (e.g. to
		/// the font size chosen for the print); without a filter, the page's own size.
		/// </summary>
		private float GetFilteredFontSize(Graphics g, float size)
		{
			if (this.DrawFilter == null)
				return size;
			if (this.printControl == null)
				this.printControl = new System.Windows.Forms.Control();
			UIElementDrawParams drawParams = new UIElementDrawParams(new TextUIElement(new PrintControlUIElement(this.printControl), string.Empty), g, Rectangle.Empty, AlphaBlendMode.Disabled);
			drawParams.AppearanceData.FontData.SizeInPoints = size;
			if ((this.DrawFilter.GetPhasesToFilter(ref drawParams) & DrawPhase.BeforeDrawElement) != 0)
			{
				drawParams.DrawPhase = DrawPhase.BeforeDrawElement;
				this.DrawFilter.DrawElement(DrawPhase.BeforeDrawElement, ref drawParams);
			}
			return drawParams.AppearanceData.FontData.SizeInPoints > 0 ? drawParams.AppearanceData.FontData.SizeInPoints : size;
		}

		/// <summary>Whether the date lies in the printed range.</summary>
		private bool InRange(DateTime day)
		{
			return day >= this.StartDate.Date && day <= this.EndDate.Date;
		}

		/// <summary>Whether the appointment is shown in a day's all-day band rather than at its time slots.</summary>
		private static bool IsBanded(Appointment appointment)
		{
			return appointment.AllDayEvent || appointment.EndDateTime - appointment.StartDateTime >= TimeSpan.FromDays(1);
		}

		/// <summary>
		/// Draws the days as columns side by side: a header with each date, a band with the
		/// all-day appointments, and the time slots from <see cref="StartTime"/> to
		/// <see cref="EndTime"/> (an hour a row, the hours along the left) with each timed
		/// appointment as a box over the slots it covers (overlapping ones side by side).
		/// </summary>
		private void DrawDayColumns(Graphics g, RectangleF area, DateTime[] days, Font font, Font bold)
		{
			float lineHeight = font.GetHeight(g) + 1;
			float timeWidth = g.MeasureString(new DateTime(2000, 1, 1, 23, 0, 0).ToShortTimeString(), font).Width + 6;
			int startHour = this.StartTime.Hours;
			int endHour = Math.Min(24, (int)Math.Ceiling(this.EndTime.TotalHours));
			if (endHour <= startHour)
			{
				startHour = 0;
				endHour = 24;
			}
			float columnWidth = (area.Width - timeWidth) / Math.Max(1, days.Length);
			float headerHeight = this.IncludeDateHeaderArea ? lineHeight + 6 : 0;
			Font headerFont = days.Length == 1 ? new Font(bold.FontFamily, this.GetFilteredFontSize(g, 11f), FontStyle.Bold) : bold;
			if (days.Length == 1 && g.MeasureString(days[0].ToLongDateString(), headerFont).Width > columnWidth)
			{
				headerFont.Dispose();
				headerFont = bold;
			}
			if (headerFont != bold && this.IncludeDateHeaderArea)
				headerHeight = headerFont.GetHeight(g) + 8;

			List<Appointment>[] banded = new List<Appointment>[days.Length];
			List<Appointment>[] timed = new List<Appointment>[days.Length];
			int bandRows = 0;
			for (int i = 0; i < days.Length; i++)
			{
				banded[i] = new List<Appointment>();
				timed[i] = new List<Appointment>();
				if (!this.InRange(days[i]))
					continue;
				foreach (Appointment appointment in this.GetDayAppointments(days[i]))
				{
					if (IsBanded(appointment))
						banded[i].Add(appointment);
					else if (appointment.EndDateTime > days[i].AddHours(startHour) && appointment.StartDateTime < days[i].AddHours(endHour))
						timed[i].Add(appointment);
				}
				bandRows = Math.Max(bandRows, banded[i].Count);
			}
			float bandHeight = bandRows == 0 ? 0 : bandRows * (lineHeight + 2) + 4;
			float gridTop = area.Top + headerHeight + bandHeight;
			float slotHeight = (area.Bottom - gridTop) / (endHour - startHour);

			for (int i = 0; i < days.Length; i++)
			{
				float left = area.Left + timeWidth + i * columnWidth;
				if (!this.InRange(days[i]))
					g.FillRectangle(Brushes.WhiteSmoke, left, area.Top, columnWidth, area.Height);
				if (this.IncludeDateHeaderArea)
				{
					string text = days.Length == 1 ? days[i].ToLongDateString() : days[i].ToString("ddd d");
					g.DrawRectangle(Pens.Gray, left, area.Top, columnWidth, headerHeight);
					g.DrawString(text, headerFont, Brushes.Black, new RectangleF(left, area.Top + 3, columnWidth, headerHeight - 3),
						new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
				}
				for (int row = 0; row < banded[i].Count; row++)
					this.DrawAppointmentBox(g, banded[i][row], new RectangleF(left + 2, area.Top + headerHeight + 2 + row * (lineHeight + 2), columnWidth - 4, lineHeight), font, false);
			}
			if (headerFont != bold)
				headerFont.Dispose();

			// The time slots: a line an hour (dotted at the half hour) and the hour at the left.
			using (Pen half = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
			{
				for (int hour = startHour; hour < endHour; hour++)
				{
					float y = gridTop + (hour - startHour) * slotHeight;
					g.DrawLine(Pens.Gray, area.Left, y, area.Right, y);
					g.DrawLine(half, area.Left + timeWidth, y + slotHeight / 2, area.Right, y + slotHeight / 2);
					g.DrawString(DateTime.Today.AddHours(hour).ToShortTimeString(), font, Brushes.Black, area.Left + 1, y + 1);
				}
			}
			g.DrawRectangle(Pens.Gray, area.Left, gridTop, area.Width, area.Bottom - gridTop);
			for (int i = 0; i <= days.Length; i++)
				g.DrawLine(Pens.Gray, area.Left + timeWidth + i * columnWidth, gridTop, area.Left + timeWidth + i * columnWidth, area.Bottom);

			for (int i = 0; i < days.Length; i++)
			{
				float left = area.Left + timeWidth + i * columnWidth;
				DateTime gridStart = days[i].AddHours(startHour);
				DateTime gridEnd = days[i].AddHours(endHour);
				// Overlapping appointments share the column: each cluster of overlaps is split
				// into lanes, an appointment in the first lane free at its start.
				List<Appointment> items = timed[i];
				int index = 0;
				while (index < items.Count)
				{
					DateTime clusterEnd = items[index].EndDateTime;
					int clusterFirst = index;
					List<DateTime> laneEnds = new List<DateTime>();
					int[] lanes = new int[items.Count];
					while (index < items.Count && (index == clusterFirst || items[index].StartDateTime < clusterEnd))
					{
						int lane = laneEnds.FindIndex(end => end <= items[index].StartDateTime);
						if (lane < 0)
						{
							lane = laneEnds.Count;
							laneEnds.Add(items[index].EndDateTime);
						}
						else
							laneEnds[lane] = items[index].EndDateTime;
						lanes[index] = lane;
						if (items[index].EndDateTime > clusterEnd)
							clusterEnd = items[index].EndDateTime;
						index++;
					}
					float laneWidth = (columnWidth - 4) / laneEnds.Count;
					for (int k = clusterFirst; k < index; k++)
					{
						DateTime start = items[k].StartDateTime < gridStart ? gridStart : items[k].StartDateTime;
						DateTime end = items[k].EndDateTime > gridEnd ? gridEnd : items[k].EndDateTime;
						float top = gridTop + (float)(start - gridStart).TotalHours * slotHeight;
						float height = Math.Max(lineHeight, (float)(end - start).TotalHours * slotHeight);
						if (top + height > area.Bottom)
							top = Math.Max(gridTop, area.Bottom - height);
						this.DrawAppointmentBox(g, items[k], new RectangleF(left + 2 + lanes[k] * laneWidth, top, laneWidth - 1, height), font, true);
					}
				}
			}
		}

		/// <summary>Draws an appointment as a box (filled with its colour when printing in colour) with its time, subject and description.</summary>
		private void DrawAppointmentBox(Graphics g, Appointment appointment, RectangleF box, Font font, bool withTime)
		{
			using (Brush fill = new SolidBrush(this.GetAppointmentColor(appointment)))
				g.FillRectangle(fill, box);
			g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
			string text = (withTime ? appointment.StartDateTime.ToShortTimeString() + " " : "") + appointment.Subject;
			if (!string.IsNullOrEmpty(appointment.Location))
				text += " (" + appointment.Location + ")";
			if (!string.IsNullOrEmpty(appointment.Description))
				text += "\n" + appointment.Description;
			text = this.GetFilteredText(appointment, box, text);
			g.DrawString(text, font, Brushes.Black, new RectangleF(box.X + 2, box.Y + 1, box.Width - 3, box.Height - 1),
				new StringFormat { Trimming = StringTrimming.EllipsisCharacter });
		}

		/// <summary>
		/// The text of an appointment's box as the <see cref="CreationFilter"/> lays it out: the
		/// filter gets the editor element (the subject as its text) of a day view appointment
		/// element on a print control, which is on no form; without a filter, the given text.
		/// </summary>
		private string GetFilteredText(Appointment appointment, RectangleF box, string text)
		{
			if (this.CreationFilter == null)
				return text;
			if (this.printControl == null)
				this.printControl = new System.Windows.Forms.Control();
			UIElement element = new DayView.AppointmentUIElement(new PrintControlUIElement(this.printControl), appointment);
			EditorWithTextUIElement editor = new EditorWithTextUIElement(element, null, null, appointment, false, false, false, false);
			element.Rect = editor.Rect = Rectangle.Round(box);
			element.ChildElements.Add(editor);
			editor.ChildElements.Add(new EditorWithTextDisplayTextUIElement(editor, appointment.Subject) { Rect = editor.Rect });
			// Laid out here, so not positioned again by the day view's own layout.
			element.childElementsCollectionDirty = editor.childElementsCollectionDirty = false;
			this.CreationFilter.AfterCreateChildElements(editor);
			TextUIElement shown = editor.ChildElements.Count > 0 ? editor.ChildElements[0] as TextUIElement : null;
			return shown != null ? shown.Text : text;
		}

		/// <summary>The main element of the control the printed elements are laid out on.</summary>
		private class PrintControlUIElement : ControlUIElementBase
		{
			/// <summary>Creates the main element of the control.</summary>
			public PrintControlUIElement(System.Windows.Forms.Control control) : base(control) { }
		}

		/// <summary>
		/// The fill of an appointment's box: a light tint of its own colour or else its calendar's
		/// when printing in colour, a grey of the same lightness in grayscale.
		/// </summary>
		private Color GetAppointmentColor(Appointment appointment)
		{
			Color color = Color.Empty;
			if (appointment.HasAppearance && !appointment.Appearance.BackColor.IsEmpty)
				color = appointment.Appearance.BackColor;
			else if (appointment.Owner != null && !appointment.Owner.HeaderAppearance.BackColor.IsEmpty)
				color = appointment.Owner.HeaderAppearance.BackColor;
			if (color.IsEmpty || color.A == 0)
				color = Color.Gainsboro;
			color = Color.FromArgb((color.R + 255 * 2) / 3, (color.G + 255 * 2) / 3, (color.B + 255 * 2) / 3);
			if (this.PrintColorStyle == ColorRenderMode.GrayScale)
			{
				int gray = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
				color = Color.FromArgb(gray, gray, gray);
			}
			return color;
		}

		/// <summary>Draws the days as rows one below the other, each with its date at the left and its appointments listed beside it.</summary>
		private void DrawWeekRows(Graphics g, RectangleF area, DateTime[] days, Font font, Font bold)
		{
			float lineHeight = font.GetHeight(g) + 1;
			float rowHeight = area.Height / Math.Max(1, days.Length);
			string dayFormat = g.MeasureString("Wednesday", bold).Width + 8 > area.Width / 3 ? "ddd" : "dddd";
			float dateWidth = this.IncludeDateHeaderArea ? Math.Min(area.Width / 3, g.MeasureString("Wednesday 30", bold).Width + 8) : 0;
			for (int i = 0; i < days.Length; i++)
			{
				RectangleF row = new RectangleF(area.Left, area.Top + i * rowHeight, area.Width, rowHeight);
				bool inRange = this.InRange(days[i]);
				if (!inRange)
					g.FillRectangle(Brushes.WhiteSmoke, row);
				g.DrawRectangle(this.WeeklyLayoutStyle == WeeklyLayoutStyle.DaysWithColoredBorders && inRange ? Pens.Black : Pens.Gray, row.X, row.Y, row.Width, row.Height);
				if (this.IncludeDateHeaderArea)
				{
					g.DrawString(days[i].ToString(dayFormat), bold, inRange ? Brushes.Black : Brushes.Gray, row.X + 3, row.Y + 2);
					g.DrawString(days[i].ToShortDateString(), font, inRange ? Brushes.Black : Brushes.Gray, row.X + 3, row.Y + 2 + lineHeight);
					g.DrawLine(Pens.LightGray, row.X + dateWidth, row.Y, row.X + dateWidth, row.Bottom);
				}
				if (!inRange)
					continue;
				List<string> lines = this.GetAppointmentTexts(days[i]);
				float y = row.Y + 2;
				for (int k = 0; k < lines.Count; k++)
				{
					bool more = y + 2 * lineHeight > row.Bottom && k < lines.Count - 1;
					string text = more ? "(" + (lines.Count - k) + " more)" : lines[k];
					g.DrawString(text, font, Brushes.Black, new RectangleF(row.X + dateWidth + 4, y, row.Width - dateWidth - 6, lineHeight),
						new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
					y += lineHeight;
					if (more || y + lineHeight > row.Bottom)
						break;
				}
			}
		}

		/// <summary>
		/// Draws the three sections of the tri-fold style for the day: side by side (vertical
		/// layout) or one below the other (horizontal), each the day, its week, its month or its
		/// year as <see cref="TriFoldStyleLeft"/>, <see cref="TriFoldStyleCenter"/> and
		/// <see cref="TriFoldStyleRight"/> say (none: left blank).
		/// </summary>
		private void DrawTriFold(Graphics g, Rectangle area, DateTime day, Font font, Font bold)
		{
			TriFoldSectionStyle[] styles = { this.TriFoldStyleLeft, this.TriFoldStyleCenter, this.TriFoldStyleRight };
			const int gap = 10;
			bool vertical = this.TriFoldLayoutStyle == TriFoldLayoutStyle.Vertical;
			int size = ((vertical ? area.Width : area.Height) - 2 * gap) / 3;
			for (int i = 0; i < 3; i++)
			{
				Rectangle section = vertical
					? new Rectangle(area.Left + i * (size + gap), area.Top, size, area.Height)
					: new Rectangle(area.Left, area.Top + i * (size + gap), area.Width, size);
				switch (styles[i])
				{
					case TriFoldSectionStyle.DayView:
						this.DrawDayColumns(g, section, new DateTime[] { day }, font, bold);
						break;
					case TriFoldSectionStyle.WeekView:
						DateTime[] week = new DateTime[7];
						for (int k = 0; k < 7; k++)
							week[k] = WeekStart(day).AddDays(k);
						this.DrawWeekRows(g, section, week, font, bold);
						break;
					case TriFoldSectionStyle.MonthView:
						DateTime month = new DateTime(day.Year, day.Month, 1);
						g.DrawString(month.ToString("Y"), bold, Brushes.Black, section.Left, section.Top);
						int top = (int)bold.GetHeight(g) + 4;
						this.DrawMonthGrid(g, new Rectangle(section.Left, section.Top + top, section.Width, section.Height - top), month, month.AddMonths(1).AddDays(-1), font, bold);
						break;
					case TriFoldSectionStyle.YearView:
						this.DrawYear(g, section, new DateTime(day.Year, 1, 1), font, bold);
						break;
				}
			}
		}

		/// <summary>Draws twelve months from the given one as small grids of their dates, the dates with appointments in bold.</summary>
		private void DrawYear(Graphics g, RectangleF area, DateTime firstMonth, Font font, Font bold)
		{
			int columns = area.Width >= area.Height ? 4 : 3;
			int rows = 12 / columns;
			float monthWidth = area.Width / columns;
			float monthHeight = area.Height / rows;
			float cellWidth = (monthWidth - 8) / 7;
			float cellHeight = (monthHeight - 8) / 8;
			StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
			for (int m = 0; m < 12; m++)
			{
				DateTime month = firstMonth.AddMonths(m);
				float left = area.Left + (m % columns) * monthWidth + 4;
				float top = area.Top + (m / columns) * monthHeight + 4;
				g.DrawString(month.ToString("Y"), bold, Brushes.Black, new RectangleF(left, top, monthWidth - 8, cellHeight), center);
				DateTime gridStart = WeekStart(month);
				for (int column = 0; column < 7; column++)
					g.DrawString(gridStart.AddDays(column).ToString("ddd").Substring(0, 1), font, Brushes.Gray,
						new RectangleF(left + column * cellWidth, top + cellHeight, cellWidth, cellHeight), center);
				for (DateTime day = month; day.Month == month.Month; day = day.AddDays(1))
				{
					int index = (int)(day - gridStart).TotalDays;
					RectangleF cell = new RectangleF(left + (index % 7) * cellWidth, top + (2 + index / 7) * cellHeight, cellWidth, cellHeight);
					bool busy = this.InRange(day) && this.GetDayAppointments(day).Count > 0;
					g.DrawString(day.Day.ToString(), busy ? bold : font, this.InRange(day) ? Brushes.Black : Brushes.Gray, cell, center);
				}
				g.DrawRectangle(Pens.LightGray, left - 2, top - 2, monthWidth - 4, monthHeight - 4);
			}
		}

		/// <summary>
		/// Draws the appointments of the range from the one at <paramref name="firstItem"/> on, as
		/// many as fit on the page: the details style as a list under each date, with each
		/// appointment's times, subject, location and description; the memo style as a block an
		/// appointment. Returns the index of the first appointment that did not fit.
		/// </summary>
		private int DrawListPage(Graphics g, Rectangle bounds, int firstItem)
		{
			RectangleF area = new RectangleF(bounds.Left, bounds.Top + 40, bounds.Width, bounds.Height - 40);
			bool memo = this.PrintStyle == SchedulePrintStyle.Memo || this.PrintStyle == SchedulePrintStyle.EventListingMemo;
			using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
			using (Font bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
			using (Font title = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
			{
				float lineHeight = font.GetHeight(g) + 2;
				float y = area.Top;
				DateTime shownDate = DateTime.MinValue;
				for (int i = firstItem; i < this.listItems.Count; i++)
				{
					Appointment appointment = this.listItems[i];
					DateTime date = appointment.StartDateTime.Date < this.StartDate.Date ? this.StartDate.Date : appointment.StartDateTime.Date;
					string times = appointment.AllDayEvent
						? appointment.StartDateTime.ToShortDateString() + (appointment.EndDateTime.Date > appointment.StartDateTime.Date.AddDays(1) ? " - " + appointment.EndDateTime.AddTicks(-1).ToShortDateString() : "")
						: appointment.StartDateTime.ToString("g") + " - " + (appointment.EndDateTime.Date == appointment.StartDateTime.Date ? appointment.EndDateTime.ToShortTimeString() : appointment.EndDateTime.ToString("g"));
					string description = appointment.Description ?? string.Empty;
					float textWidth = area.Width - (memo ? 16 : 24);
					float descriptionHeight = description.Length == 0 ? 0 : g.MeasureString(description, font, (int)textWidth).Height + 2;
					bool hasLocation = !string.IsNullOrEmpty(appointment.Location);
					float height;
					if (memo)
						height = title.GetHeight(g) + 4 + lineHeight * (hasLocation ? 3 : 2) + 6 + descriptionHeight + 12;
					else
						height = (date != shownDate ? lineHeight + 6 : 0) + lineHeight * (hasLocation ? 2 : 1) + descriptionHeight + 6;
					// An appointment that does not fit goes to the next page (unless it is the page's first).
					if (i > firstItem && y + height > area.Bottom)
						return i;
					if (memo)
					{
						RectangleF block = new RectangleF(area.Left, y, area.Width, height - 8);
						g.DrawRectangle(Pens.Gray, block.X, block.Y, block.Width, block.Height);
						float x = block.X + 8;
						float by = block.Y + 4;
						g.DrawString(appointment.Subject, title, Brushes.Black, new RectangleF(x, by, textWidth, title.GetHeight(g) + 2),
							new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
						by += title.GetHeight(g) + 4;
						by = DrawLabelled(g, "When:", times, x, by, font, bold, lineHeight);
						if (hasLocation)
							by = DrawLabelled(g, "Location:", appointment.Location, x, by, font, bold, lineHeight);
						by = DrawLabelled(g, "Calendar:", appointment.Owner != null ? appointment.Owner.Name : string.Empty, x, by, font, bold, lineHeight);
						g.DrawLine(Pens.LightGray, x, by + 2, block.Right - 8, by + 2);
						by += 6;
						if (descriptionHeight > 0)
							g.DrawString(description, font, Brushes.Black, new RectangleF(x, by, textWidth, descriptionHeight));
					}
					else
					{
						if (date != shownDate)
						{
							shownDate = date;
							g.DrawString(date.ToLongDateString(), bold, Brushes.Black, area.Left, y + 2);
							y += lineHeight + 2;
							g.DrawLine(Pens.Gray, area.Left, y, area.Right, y);
							y += 4;
						}
						using (Brush mark = new SolidBrush(this.GetAppointmentColor(appointment)))
							g.FillRectangle(mark, area.Left + 4, y + 2, 10, lineHeight - 4);
						g.DrawRectangle(Pens.Black, area.Left + 4, y + 2, 10, lineHeight - 4);
						g.DrawString(times + "   " + appointment.Subject, bold, Brushes.Black, new RectangleF(area.Left + 20, y, textWidth, lineHeight),
							new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
						y += lineHeight;
						if (hasLocation)
						{
							g.DrawString(appointment.Location, font, Brushes.Black, area.Left + 20, y);
							y += lineHeight;
						}
						if (descriptionHeight > 0)
							g.DrawString(description, font, Brushes.Black, new RectangleF(area.Left + 20, y, textWidth, descriptionHeight));
						y += descriptionHeight + 6;
						continue;
					}
					y += height;
				}
			}
			return this.listItems.Count;
		}

		/// <summary>Draws a label and its value on a line; returns the top of the next line.</summary>
		private static float DrawLabelled(Graphics g, string label, string value, float x, float y, Font font, Font bold, float lineHeight)
		{
			g.DrawString(label, bold, Brushes.Black, x, y);
			g.DrawString(value, font, Brushes.Black, x + 80, y);
			return y + lineHeight;
		}

		/// <summary>The appointments of the printed range (each once), in start order.</summary>
		private List<Appointment> GetRangeAppointments()
		{
			List<Appointment> appointments = new List<Appointment>();
			if (this.CalendarInfo == null)
				return appointments;
			foreach (Appointment appointment in this.CalendarInfo.GetAppointmentsInRange(this.StartDate.Date, this.EndDate.Date.AddDays(1).AddTicks(-1)))
				if (!appointments.Contains(appointment))
					appointments.Add(appointment);
			appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
			return appointments;
		}

		/// <summary>Draws the weeks of first..last as a grid, a column a day, with each date's appointments.</summary>
		private void DrawMonthGrid(Graphics g, Rectangle area, DateTime first, DateTime last, Font font, Font bold)
		{
			DateTime gridStart = WeekStart(first);
			int weeks = (int)Math.Ceiling((last - gridStart).TotalDays / 7 + 0.0001);
			weeks = Math.Max(1, weeks);
			float lineHeight = font.GetHeight(g) + 1;
			float dayNameHeight = lineHeight + 4;
			float cellWidth = area.Width / 7f;
			float cellHeight = (area.Height - dayNameHeight) / weeks;
			for (int column = 0; column < 7; column++)
			{
				string name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(gridStart.AddDays(column).DayOfWeek);
				if (g.MeasureString(name, bold).Width > cellWidth)
					name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(gridStart.AddDays(column).DayOfWeek);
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

		/// <summary>The appointments on the date, in start order.</summary>
		private List<Appointment> GetDayAppointments(DateTime day)
		{
			List<Appointment> appointments = new List<Appointment>();
			if (this.CalendarInfo == null)
				return appointments;
			foreach (Appointment appointment in this.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)))
				appointments.Add(appointment);
			appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
			return appointments;
		}

		/// <summary>The texts of the appointments on the date (time and subject), in start order: each one the views show on the date, whatever its hour.</summary>
		private List<string> GetAppointmentTexts(DateTime day)
		{
			List<string> lines = new List<string>();
			foreach (Appointment appointment in this.GetDayAppointments(day))
			{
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
