// Stand-in for the missing rest of the control library: a timeline interval of whole days.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A timeline interval of whole days (one day unless Interval says otherwise).</summary>
	[Serializable]
	public class DateInterval : DateTimeInterval
	{
		/// <summary>Creates a one-day interval.</summary>
		public DateInterval() { }

		/// <summary>The span of one column: Interval days.</summary>
		public override TimeSpan NormalSpan { get { return TimeSpan.FromDays( this.Interval ); } }

		/// <summary>Days.</summary>
		protected internal override TimeScaleResolution TimeScaleResolution { get { return TimeScaleResolution.Day; } }

		/// <summary>Every column is Interval days long.</summary>
		protected internal override bool HasFixedDuration { get { return true; } }

		/// <summary>The column starts at midnight of the date (counted in Interval-day steps).</summary>
		protected override DateTime Floor( DateTime dateTime, out TimeSpan duration )
		{
			int days = this.Interval;
			DateTime start = dateTime.Date;
			if ( days > 1 )
				start = start.AddDays( -( (int)( start.Ticks / TimeSpan.TicksPerDay ) % days ) );
			duration = TimeSpan.FromDays( days ).Subtract( TimeSpan.FromSeconds( 1 ) );
			return start;
		}

		/// <summary>The long date pattern.</summary>
		protected override string GetDefaultHeaderTextFormat()
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
		}

		/// <summary>A copy of the interval.</summary>
		public override DateTimeInterval Clone()
		{
			DateInterval clone = new DateInterval();
			clone.InitializeFrom( this, false );
			return clone;
		}
	}
}
