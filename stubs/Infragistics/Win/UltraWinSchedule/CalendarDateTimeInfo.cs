// Stand-in for the missing rest of the control library: the range of dates a calendar info covers.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The range of dates a calendar info covers.</summary>
	public class CalendarDateTimeInfo
	{
		private DateTime minDate;
		private DateTime maxDate;

		internal CalendarDateTimeInfo( DateTime minDate, DateTime maxDate )
		{
			this.minDate = minDate;
			this.maxDate = maxDate;
		}

		/// <summary>The first day.</summary>
		public DateTime MinDate
		{
			get { return this.minDate; }
		}

		/// <summary>The last day.</summary>
		public DateTime MaxDate
		{
			get { return this.maxDate; }
		}
	}
}
