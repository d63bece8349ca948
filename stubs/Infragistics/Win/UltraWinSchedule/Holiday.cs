// Stand-in for the missing rest of the control library: a holiday (a named day or run of days) of the calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A holiday: a name over one or more whole days.</summary>
	[Serializable]
	public class Holiday : ActivityBase
	{
		private DateTime startDate;
		private int numberOfDays = 1;
		private string name = string.Empty;

		/// <summary>Creates a one-day holiday.</summary>
		public Holiday( DateTime date, string name ) : this( date, 1, name )
		{
		}

		/// <summary>Creates a holiday of a number of days.</summary>
		public Holiday( DateTime startDate, int numberOfDays, string name )
		{
			this.startDate = startDate.Date;
			this.numberOfDays = Math.Max( 1, numberOfDays );
			this.name = name == null ? string.Empty : name;
		}

		/// <summary>Name of the holiday.</summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.Name ); }
		}

		/// <summary>The first day.</summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value.Date; this.NotifyPropChange( PropertyIds.StartDate ); }
		}

		/// <summary>The last day.</summary>
		public DateTime EndDate
		{
			get { return this.startDate.AddDays( this.numberOfDays - 1 ); }
			set { this.NumberOfDays = Math.Max( 1, (int)( value.Date - this.startDate ).TotalDays + 1 ); }
		}

		/// <summary>Number of days.</summary>
		public int NumberOfDays
		{
			get { return this.numberOfDays; }
			set { this.numberOfDays = Math.Max( 1, value ); this.NotifyPropChange( PropertyIds.Holiday ); }
		}

		/// <summary>Start of the first day.</summary>
		public override DateTime StartDateTime
		{
			get { return this.startDate; }
			set { this.StartDate = value; }
		}

		/// <summary>End of the last day.</summary>
		public override DateTime EndDateTime
		{
			get { return this.startDate.AddDays( this.numberOfDays ); }
			set { this.EndDate = value.TimeOfDay == TimeSpan.Zero ? value.AddDays( -1 ) : value; }
		}

		/// <summary>Returns the name.</summary>
		public override string ToString()
		{
			return this.name;
		}

		/// <summary>A holiday covers whole days.</summary>
		public override Infragistics.Win.DefaultableBoolean IsAllDayEvent { get { return Infragistics.Win.DefaultableBoolean.True; } }
	}
}
