// Stand-in for the missing rest of the control library: a grid of month calendars tied to a calendar info, drawn as UI elements.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A grid of month calendars tied to a calendar info, drawn with plain drawing as UI elements (a month area per
	/// month holding its header, day-of-week headers, week numbers and days), so draw and creation filters apply.
	/// Clicking a day selects it in the calendar info (and makes it the active day); the calendar info's selection
	/// is shown, and days that have appointments are shown in bold.
	/// </summary>
	public class UltraMonthViewMulti : UltraControlBase, ISupportInitialize
	{
		private UltraCalendarInfo calendarInfo;
		private AppearanceBase appearance;
		private DateTime firstMonth = new DateTime( DateTime.Today.Year, DateTime.Today.Month, 1 );
		private Size monthDimensions = new Size( 1, 1 );
		private bool weekNumbersVisible;
		private DayOfWeekDisplayStyle dayOfWeekDisplayStyle = DayOfWeekDisplayStyle.FirstLetter;
		private Size monthHeaderPadding;
		private HashSet<DateTime> boldedDates;
		private MainElement mainElement;
		private UIElement lastEntered;

		/// <summary>Creates the view.</summary>
		public UltraMonthViewMulti()
		{
			this.mainElement = new MainElement( this );
			this.TrailingDaysVisible = true;
			this.BackColor = SystemColors.Window;
		}

		/// <summary>The main element of the view.</summary>
		protected override ControlUIElementBase ControlUIElement { get { return this.mainElement; } }

		/// <summary>The main element of the view (the month areas are its children).</summary>
		public UIElement UIElement { get { return this.mainElement; } }

		/// <summary>The calendar info whose days are shown and selected.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( this.calendarInfo == null )
					this.CalendarInfo = new UltraCalendarInfo();
				return this.calendarInfo;
			}
			set
			{
				if ( this.calendarInfo == value )
					return;
				if ( this.calendarInfo != null )
				{
					this.calendarInfo.AfterSelectedDateRangeChange -= this.OnCalendarInfoSelectionChanged;
					this.calendarInfo.CalendarInfoChanged -= this.OnCalendarInfoChanged;
				}
				this.calendarInfo = value;
				if ( value != null )
				{
					value.AfterSelectedDateRangeChange += this.OnCalendarInfoSelectionChanged;
					value.CalendarInfoChanged += this.OnCalendarInfoChanged;
				}
				this.Changed( true );
			}
		}

		/// <summary>The first month shown.</summary>
		public Month FirstMonth
		{
			get { return this.CalendarInfo.GetMonth( this.firstMonth ); }
			set
			{
				if ( value == null || value.Date == this.firstMonth )
					return;
				BeforeMonthScrollEventArgs e = new BeforeMonthScrollEventArgs( value );
				BeforeMonthScrollEventHandler handler = this.BeforeMonthScroll;
				if ( handler != null )
					handler( this, e );
				if ( e.Cancel )
					return;
				this.firstMonth = value.Date;
				this.Changed( true );
			}
		}

		/// <summary>Columns and rows of months shown.</summary>
		public Size MonthDimensions
		{
			get { return this.monthDimensions; }
			set { this.monthDimensions = new Size( Math.Max( 1, value.Width ), Math.Max( 1, value.Height ) ); this.Changed( true ); }
		}

		/// <summary>Whether week numbers are shown.</summary>
		public bool WeekNumbersVisible
		{
			get { return this.weekNumbersVisible; }
			set { this.weekNumbersVisible = value; this.Changed( false ); }
		}

		/// <summary>Where the months sit in the control.</summary>
		public ContentAlignment CalendarAlign { get; set; }

		/// <summary>The appearance of the view (its font size sets the size of the texts).</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.Changed( false ); }
		}

		/// <summary>The border style of the view.</summary>
		public UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>Whether clicking a month header shows a list of months.</summary>
		public bool AllowMonthPopup { get; set; }

		/// <summary>How the day-of-week headers are written.</summary>
		public DayOfWeekDisplayStyle DayOfWeekDisplayStyle
		{
			get { return this.dayOfWeekDisplayStyle; }
			set { this.dayOfWeekDisplayStyle = value; this.Changed( false ); }
		}

		/// <summary>Whether the fonts of the appearance override the control's.</summary>
		public bool OverrideFontSettings { get; set; }

		/// <summary>Whether the month scroll buttons are shown.</summary>
		public DefaultableBoolean MonthScrollButtonsVisible { get; set; }

		/// <summary>Whether the year scroll buttons are shown.</summary>
		public DefaultableBoolean YearScrollButtonsVisible { get; set; }

		/// <summary>Whether the days of the neighbouring months are shown.</summary>
		public bool TrailingDaysVisible { get; set; }

		/// <summary>Padding of the month headers.</summary>
		public Size MonthHeaderPadding
		{
			get { return this.monthHeaderPadding; }
			set { this.monthHeaderPadding = value; this.Changed( false ); }
		}

		/// <summary>The shown days (trailing days included) that have appointments.</summary>
		public DateTime[] BoldedDates
		{
			get { return new List<DateTime>( this.Bold ).ToArray(); }
		}

		private HashSet<DateTime> Bold
		{
			get
			{
				if ( this.boldedDates == null )
				{
					this.boldedDates = new HashSet<DateTime>();
					DateTime first = this.GridStart( this.firstMonth );
					DateTime last = this.GridStart( this.firstMonth.AddMonths( this.MonthCount - 1 ) ).AddDays( 42 );
					foreach ( Appointment appt in this.CalendarInfo.GetAppointmentsInRange( first, last.AddTicks( -1 ) ) )
					{
						DateTime end = appt.EndDateTime > appt.StartDateTime ? appt.EndDateTime.AddTicks( -1 ) : appt.StartDateTime;
						for ( DateTime d = appt.StartDateTime.Date; d <= end.Date && d < last; d = d.AddDays( 1 ) )
							if ( d >= first )
								this.boldedDates.Add( d );
					}
				}
				return this.boldedDates;
			}
		}

		/// <summary>The first selected date (today when nothing is selected).</summary>
		public DateTime SelectionStart
		{
			get
			{
				SelectedDateRanges ranges = this.CalendarInfo.SelectedDateRanges;
				return ranges.Count > 0 ? ranges[ 0 ].StartDate : DateTime.Today;
			}
		}

		/// <summary>Raised before the view scrolls to another first month.</summary>
		public event BeforeMonthScrollEventHandler BeforeMonthScroll;

		/// <summary>Raised when the mouse enters a part of the view.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>Raised when the mouse leaves a part of the view.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Shows the month.</summary>
		public void EnsureVisible( Month month )
		{
			if ( month != null )
				this.EnsureVisible( month.Date );
		}

		/// <summary>Shows the month of the date.</summary>
		public void EnsureVisible( DateTime date )
		{
			if ( date < this.firstMonth || date >= this.firstMonth.AddMonths( this.MonthCount ) )
				this.FirstMonth = this.CalendarInfo.GetMonth( date );
		}

		/// <summary>The day under the point (client coordinates), or null.</summary>
		public Day GetDayFromPoint( Point point )
		{
			UIElement element = this.mainElement.ElementFromPoint( point );
			return element == null ? null : element.GetContext( typeof( Day ), true ) as Day;
		}

		/// <summary>Performs an action; returns whether it was done.</summary>
		public bool PerformAction( MonthViewMultiAction action )
		{
			switch ( action )
			{
				case MonthViewMultiAction.FirstMonth:
					this.FirstMonth = this.CalendarInfo.GetMonth( this.CalendarInfo.MinDate );
					return true;
				case MonthViewMultiAction.LastMonth:
					this.FirstMonth = this.CalendarInfo.GetMonth( new DateTime( this.CalendarInfo.MaxDate.Year, this.CalendarInfo.MaxDate.Month, 1 ).AddMonths( 1 - this.MonthCount ) );
					return true;
				case MonthViewMultiAction.PreviousMonth:
					this.FirstMonth = this.CalendarInfo.GetMonth( this.firstMonth.AddMonths( -1 ) );
					return true;
				case MonthViewMultiAction.NextMonth:
					this.FirstMonth = this.CalendarInfo.GetMonth( this.firstMonth.AddMonths( 1 ) );
					return true;
				default:
					return false;
			}
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Ends initialization.</summary>
		public void EndInit()
		{
		}

		private int MonthCount { get { return this.monthDimensions.Width * this.monthDimensions.Height; } }

		/// <summary>The first date of the six-week grid of the month.</summary>
		private DateTime GridStart( DateTime month )
		{
			int back = ( (int)month.DayOfWeek - (int)this.CalendarInfo.FirstDayOfWeekResolvedSystem + 7 ) % 7;
			return month.AddDays( -back );
		}

		/// <summary>Marks the elements to be made again (and the bold days worked out again) and redraws.</summary>
		private void Changed( bool data )
		{
			if ( data )
				this.boldedDates = null;
			this.mainElement.DirtyChildElements( false );
			this.Invalidate();
		}

		private void OnCalendarInfoSelectionChanged( object sender, EventArgs e )
		{
			this.Changed( false );
		}

		private void OnCalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
		{
			this.Changed( true );
		}

		/// <summary>Whether the date has appointments (bold).</summary>
		internal bool IsBold( DateTime date )
		{
			return this.Bold.Contains( date );
		}

		/// <summary>Gives an element the view's appearance (back color and font).</summary>
		internal void InitElementAppearance( ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			AppearanceData.ResolveAppearance( ref appData, this.Appearance, ref flags );
		}

		/// <summary>Selects a clicked day: the shift key extends the selection from the active day, control adds to it.</summary>
		internal void SelectDay( Day day )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if ( !info.IsDateSelectable( day.Date ) )
				return;
			this.Focus();
			if ( ( Control.ModifierKeys & Keys.Shift ) != 0 && info.ActiveDay != null )
			{
				DateTime anchor = info.ActiveDay.Date;
				info.SelectedDateRanges.Add( anchor < day.Date ? anchor : day.Date, anchor < day.Date ? day.Date : anchor, true );
				return;
			}
			if ( ( Control.ModifierKeys & Keys.Control ) != 0 )
				day.Selected = !day.Selected;
			else
				info.SelectedDateRanges.Add( day.Date, true );
			info.ActiveDay = day;
		}

		/// <summary>Arrow keys move the selected day (a day, or a week up and down).</summary>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			if ( e.Handled || e.Modifiers != Keys.None )
				return;
			int step = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
			if ( step == 0 )
				return;
			DateTime date = ( this.CalendarInfo.ActiveDay != null ? this.CalendarInfo.ActiveDay.Date : this.SelectionStart ).AddDays( step );
			this.SelectDay( this.CalendarInfo.GetDay( date, true ) );
			this.EnsureVisible( date );
			e.Handled = true;
		}

		/// <summary>The arrow keys are the view's own.</summary>
		protected override bool IsInputKey( Keys keyData )
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down || base.IsInputKey( keyData );
		}

		/// <summary>Raises MouseLeaveElement and MouseEnterElement when the mouse moves to another element.</summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			this.SetEntered( this.mainElement.ElementFromPoint( e.Location ) );
		}

		/// <summary>Raises MouseLeaveElement for the element the mouse was over.</summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			this.SetEntered( null );
		}

		private void SetEntered( UIElement element )
		{
			if ( element == this.lastEntered )
				return;
			UIElement old = this.lastEntered;
			this.lastEntered = element;
			if ( old != null && this.MouseLeaveElement != null )
				this.MouseLeaveElement( this, new UIElementEventArgs( old ) );
			if ( element != null && this.MouseEnterElement != null )
				this.MouseEnterElement( this, new UIElementEventArgs( element ) );
		}

		/// <summary>Lays out the months (and in each its header, day-of-week headers, week numbers and days).</summary>
		internal void PositionMonths( UIElement parent )
		{
			parent.ChildElements.DisposeElements();
			parent.ChildElements.Clear();
			this.lastEntered = null;
			Rectangle area = parent.Rect;
			int cols = this.monthDimensions.Width, rows = this.monthDimensions.Height;
			for ( int i = 0; i < this.MonthCount; i++ )
			{
				int c = i % cols, r = i / cols;
				Rectangle rect = Rectangle.FromLTRB( area.X + area.Width * c / cols, area.Y + area.Height * r / rows,
					area.X + area.Width * ( c + 1 ) / cols, area.Y + area.Height * ( r + 1 ) / rows );
				MonthAreaUIElement month = new MonthAreaUIElement( parent, this.CalendarInfo.GetMonth( this.firstMonth.AddMonths( i ) ) );
				month.Rect = Rectangle.Inflate( rect, -2, -2 );
				parent.ChildElements.Add( month );
			}
		}

		/// <summary>Lays out one month: the header, the day-of-week headers, the week numbers and six weeks of days.</summary>
		internal void PositionMonth( MonthAreaUIElement area, Month month )
		{
			area.ChildElements.DisposeElements();
			area.ChildElements.Clear();
			Rectangle r = area.Rect;
			int fontHeight;
			using ( Font font = this.Appearance.FontData.CreateFont( this.Font ) )
				fontHeight = font.Height;
			int headerHeight = Math.Min( r.Height / 4, fontHeight + 4 + 2 * this.monthHeaderPadding.Height );
			int dowHeight = this.dayOfWeekDisplayStyle == DayOfWeekDisplayStyle.None ? 0 : Math.Min( r.Height / 5, fontHeight + 2 );
			int cols = this.weekNumbersVisible ? 8 : 7;
			int cellWidth = r.Width / cols;
			int left = r.X + ( r.Width - cellWidth * cols ) / 2 + ( this.weekNumbersVisible ? cellWidth : 0 );
			int top = r.Y + headerHeight + dowHeight;
			int rowHeight = Math.Max( 0, ( r.Bottom - top ) / 6 );

			MonthHeaderAreaUIElement header = new MonthHeaderAreaUIElement( area, month.Date.ToString( "MMMM yyyy" ) );
			header.Rect = new Rectangle( r.X, r.Y, r.Width, headerHeight );
			area.ChildElements.Add( header );

			DateTime start = this.GridStart( month.Date );
			System.Globalization.DateTimeFormatInfo names = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			for ( int i = 0; i < 7 && dowHeight > 0; i++ )
			{
				System.DayOfWeek dow = start.AddDays( i ).DayOfWeek;
				string text = this.dayOfWeekDisplayStyle == DayOfWeekDisplayStyle.FirstLetter ? names.GetDayName( dow ).Substring( 0, 1 )
					: this.dayOfWeekDisplayStyle == DayOfWeekDisplayStyle.ShortDescription || cellWidth < fontHeight * 4 ? names.GetAbbreviatedDayName( dow )
					: names.GetDayName( dow );
				DayOfWeekHeaderUIElement dowHeader = new DayOfWeekHeaderUIElement( area, text );
				dowHeader.Rect = new Rectangle( left + i * cellWidth, r.Y + headerHeight, cellWidth, dowHeight );
				area.ChildElements.Add( dowHeader );
			}

			for ( int week = 0; week < 6; week++ )
			{
				DateTime weekStart = start.AddDays( week * 7 );
				int y = top + week * rowHeight;
				bool inMonth = weekStart.Month == month.MonthNumber || weekStart.AddDays( 6 ).Month == month.MonthNumber;
				if ( this.weekNumbersVisible && inMonth )
				{
					DateTime firstInMonth = weekStart.Month == month.MonthNumber ? weekStart : month.Date;
					WeekNumberUIElement number = new WeekNumberUIElement( area, this.CalendarInfo.GetWeekNumberForDate( firstInMonth ).ToString() );
					number.Rect = new Rectangle( left - cellWidth, y, cellWidth, rowHeight );
					area.ChildElements.Add( number );
				}
				for ( int i = 0; i < 7; i++ )
				{
					DateTime date = weekStart.AddDays( i );
					if ( date.Month != month.MonthNumber && !this.TrailingDaysVisible )
						continue;
					DayUIElement day = new DayUIElement( area, this.CalendarInfo.GetDay( date, true ), date.Month != month.MonthNumber );
					day.Rect = new Rectangle( left + i * cellWidth, y, cellWidth, rowHeight );
					area.ChildElements.Add( day );
				}
			}
		}

		/// <summary>The main element: fills the control with the view's appearance and holds the month areas.</summary>
		private class MainElement : ControlUIElementBase
		{
			public MainElement( UltraMonthViewMulti control ) : base( control )
			{
			}

			protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
			{
				( (UltraMonthViewMulti)this.Control ).InitElementAppearance( ref appearance, ref requestedProps );
			}

			public override UIElementBorderStyle BorderStyle { get { return ( (UltraMonthViewMulti)this.Control ).BorderStyle; } }

			protected override void PositionChildElements()
			{
				( (UltraMonthViewMulti)this.Control ).PositionMonths( this );
			}
		}
	}
}
