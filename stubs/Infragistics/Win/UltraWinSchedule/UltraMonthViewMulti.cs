// Stand-in for the missing rest of the control library: a grid of month calendars tied to a calendar info (a WinForms MonthCalendar).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A grid of month calendars tied to a calendar info: selecting days selects them in the calendar info
	/// (and makes the first one the active day), the calendar info's selection is shown, and days that have
	/// appointments are shown in bold.
	/// </summary>
	public class UltraMonthViewMulti : MonthCalendar, ISupportInitialize
	{
		private UltraCalendarInfo calendarInfo;
		private AppearanceBase appearance;
		private bool synchronizing;

		/// <summary>Creates the view.</summary>
		public UltraMonthViewMulti()
		{
			this.MaxSelectionCount = 42;
		}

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
					this.ShowCalendarInfo();
				}
			}
		}

		/// <summary>The first month shown.</summary>
		public Month FirstMonth
		{
			get
			{
				DateTime first = this.GetDisplayRange( true ).Start;
				return this.CalendarInfo.GetMonth( first );
			}
			set
			{
				if ( value == null )
					return;
				BeforeMonthScrollEventArgs e = new BeforeMonthScrollEventArgs( value );
				BeforeMonthScrollEventHandler handler = this.BeforeMonthScroll;
				if ( handler != null )
					handler( this, e );
				if ( e.Cancel )
					return;
				this.SetDisplayStart( value.Date );
			}
		}

		/// <summary>Columns and rows of months shown.</summary>
		public Size MonthDimensions
		{
			get { return this.CalendarDimensions; }
			set { this.CalendarDimensions = value; }
		}

		/// <summary>Whether week numbers are shown.</summary>
		public bool WeekNumbersVisible
		{
			get { return this.ShowWeekNumbers; }
			set { this.ShowWeekNumbers = value; }
		}

		/// <summary>Where the months sit in the control.</summary>
		public ContentAlignment CalendarAlign { get; set; }

		/// <summary>The appearance of the view.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		/// <summary>The border style of the view.</summary>
		public UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>Name of the style library.</summary>
		public string StyleLibraryName { get; set; }

		/// <summary>Filter that can change how elements are drawn.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Filter that can change the elements made.</summary>
		public IUIElementCreationFilter CreationFilter { get; set; }

		/// <summary>Whether clicking a month header shows a list of months.</summary>
		public bool AllowMonthPopup { get; set; }

		/// <summary>How the day-of-week headers are written.</summary>
		public DayOfWeekDisplayStyle DayOfWeekDisplayStyle { get; set; }

		/// <summary>Whether the fonts of the appearance override the control's.</summary>
		public bool OverrideFontSettings { get; set; }

		/// <summary>Whether the month scroll buttons are shown.</summary>
		public DefaultableBoolean MonthScrollButtonsVisible { get; set; }

		/// <summary>Whether the year scroll buttons are shown.</summary>
		public DefaultableBoolean YearScrollButtonsVisible { get; set; }

		/// <summary>Whether the days of the neighbouring months are shown.</summary>
		public bool TrailingDaysVisible { get; set; }

		/// <summary>Padding of the month headers.</summary>
		public Size MonthHeaderPadding { get; set; }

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
			SelectionRange shown = this.GetDisplayRange( true );
			if ( date < shown.Start || date > shown.End )
				this.SetDisplayStart( date );
		}

		/// <summary>The day under the point (client coordinates), or null.</summary>
		public Day GetDayFromPoint( Point point )
		{
			HitTestInfo hit = this.HitTest( point );
			if ( hit.HitArea != HitArea.Date && hit.HitArea != HitArea.PrevMonthDate && hit.HitArea != HitArea.NextMonthDate )
				return null;
			return this.CalendarInfo.GetDay( hit.Time, true );
		}

		/// <summary>Performs an action; returns whether it was done.</summary>
		public bool PerformAction( MonthViewMultiAction action )
		{
			switch ( action )
			{
				case MonthViewMultiAction.FirstMonth:
					this.SetDisplayStart( this.MinDate );
					return true;
				case MonthViewMultiAction.LastMonth:
					this.SetDisplayStart( this.MaxDate );
					return true;
				case MonthViewMultiAction.PreviousMonth:
					this.SetDisplayStart( this.GetDisplayRange( true ).Start.AddMonths( -1 ) );
					return true;
				case MonthViewMultiAction.NextMonth:
					this.SetDisplayStart( this.GetDisplayRange( true ).Start.AddMonths( 1 ) );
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

		private void SetDisplayStart( DateTime date )
		{
			if ( date < this.MinDate )
				date = this.MinDate;
			if ( date > this.MaxDate )
				date = this.MaxDate;
			this.synchronizing = true;
			try
			{
				this.SetDate( date );
			}
			finally
			{
				this.synchronizing = false;
			}
			this.ShowCalendarInfo();
		}

		/// <summary>Puts the days picked into the calendar info's selection and active day.</summary>
		protected override void OnDateChanged( DateRangeEventArgs drevent )
		{
			base.OnDateChanged( drevent );
			if ( this.synchronizing || this.calendarInfo == null )
				return;
			this.synchronizing = true;
			try
			{
				this.calendarInfo.SelectedDateRanges.Add( drevent.Start, drevent.End, true );
				this.calendarInfo.ActiveDay = this.calendarInfo.GetDay( drevent.Start, true );
			}
			finally
			{
				this.synchronizing = false;
			}
		}

		/// <summary>The mouse entered the view (MouseEnterElement is not raised: no elements).</summary>
		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			// The stand-in draws no elements, and the event args take none: nothing to raise.
		}

		/// <summary>The mouse left the view (MouseLeaveElement is not raised: no elements).</summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			// The stand-in draws no elements, and the event args take none: nothing to raise.
		}

		private void OnCalendarInfoSelectionChanged( object sender, EventArgs e )
		{
			if ( !this.synchronizing )
				this.ShowCalendarInfo();
		}

		private void OnCalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
		{
			if ( !this.synchronizing )
				this.ShowCalendarInfo();
		}

		/// <summary>Shows the calendar info's selection and bolds the days with appointments.</summary>
		private void ShowCalendarInfo()
		{
			if ( this.calendarInfo == null || this.synchronizing )
				return;
			this.synchronizing = true;
			try
			{
				SelectedDateRanges ranges = this.calendarInfo.SelectedDateRanges;
				if ( ranges.Count > 0 )
				{
					DateTime start = ranges[ 0 ].StartDate;
					DateTime end = ranges[ ranges.Count - 1 ].EndDate;
					if ( ( end - start ).TotalDays < this.MaxSelectionCount && start >= this.MinDate && end <= this.MaxDate )
						this.SelectionRange = new SelectionRange( start, end );
				}
				SelectionRange shown = this.GetDisplayRange( false );
				List<DateTime> bold = new List<DateTime>();
				foreach ( Appointment appt in this.calendarInfo.GetAppointmentsInRange( shown.Start, shown.End.AddDays( 1 ).AddTicks( -1 ) ) )
				{
					DateTime end = appt.EndDateTime > appt.StartDateTime ? appt.EndDateTime.AddTicks( -1 ) : appt.StartDateTime;
					for ( DateTime d = appt.StartDateTime.Date; d <= end.Date && d <= shown.End; d = d.AddDays( 1 ) )
						if ( d >= shown.Start && !bold.Contains( d ) )
							bold.Add( d );
				}
				this.BoldedDates = bold.ToArray();
			}
			finally
			{
				this.synchronizing = false;
			}
		}
	}
}
