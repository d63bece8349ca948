// Stand-in for the missing rest of the control library: the settings of one day of the week (visible, enabled, working hours, names).
using System;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The settings of one day of the week: whether it is shown, enabled and a work day, its working hours and names.</summary>
	[Serializable]
	public class DayOfWeek : SubObjectBase
	{
		private System.DayOfWeek dayOfTheWeek;
		private bool visible = true;
		private bool enabled = true;
		private DefaultableBoolean isWorkDay = DefaultableBoolean.Default;
		private DateTime workDayStartTime = DateTime.MinValue.AddHours( 8 );
		private DateTime workDayEndTime = DateTime.MinValue.AddHours( 17 );
		private string shortDescription = string.Empty;
		private string longDescription = string.Empty;
		private Infragistics.Win.AppearanceBase headerAppearance;

		internal DayOfWeek( System.DayOfWeek dayOfTheWeek )
		{
			this.dayOfTheWeek = dayOfTheWeek;
		}

		/// <summary>Which day of the week.</summary>
		public DayOfWeekEnum DayOfTheWeek
		{
			get { return (DayOfWeekEnum)this.dayOfTheWeek; }
		}

		/// <summary>Whether the day is shown in the views.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set { if ( this.visible != value ) { this.visible = value; this.NotifyPropChange( PropertyIds.Visible ); } }
		}

		/// <summary>Whether the day can be selected.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { if ( this.enabled != value ) { this.enabled = value; this.NotifyPropChange( PropertyIds.Enabled ); } }
		}

		/// <summary>Whether the day is a work day (Default: Monday to Friday).</summary>
		public bool IsWorkDay
		{
			get
			{
				if ( this.isWorkDay == DefaultableBoolean.Default )
					return this.dayOfTheWeek != System.DayOfWeek.Saturday && this.dayOfTheWeek != System.DayOfWeek.Sunday;
				return this.isWorkDay == DefaultableBoolean.True;
			}
			set { this.isWorkDay = value ? DefaultableBoolean.True : DefaultableBoolean.False; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>Start of the working hours (time of day).</summary>
		public DateTime WorkDayStartTime
		{
			get { return this.workDayStartTime; }
			set { this.workDayStartTime = DateTime.MinValue + value.TimeOfDay; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>End of the working hours (time of day).</summary>
		public DateTime WorkDayEndTime
		{
			get { return this.workDayEndTime; }
			set { this.workDayEndTime = DateTime.MinValue + value.TimeOfDay; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>Whether the time of day is in the working hours of a work day.</summary>
		public bool IsInWorkingHours( DateTime time )
		{
			return this.IsWorkDay && time.TimeOfDay >= this.workDayStartTime.TimeOfDay && time.TimeOfDay < this.workDayEndTime.TimeOfDay;
		}

		/// <summary>
		/// Whether the span (times of day) lies in the working hours of this day: False on a day off,
		/// True on a work day when the time is not observed, else whether start and end fall within the hours.
		/// The span is clipped to the working hours when asked.
		/// </summary>
		internal DefaultableBoolean IsInWorkingHours( ref TimeSpan start, ref TimeSpan end, bool observeTime, bool clipStart, bool clipEnd )
		{
			if ( !this.IsWorkDay )
				return DefaultableBoolean.False;
			if ( !observeTime )
				return DefaultableBoolean.True;
			TimeSpan workStart = this.workDayStartTime.TimeOfDay;
			TimeSpan workEnd = this.workDayEndTime.TimeOfDay;
			bool inside = start >= workStart && start < workEnd && end <= workEnd;
			if ( clipStart && start < workStart )
				start = workStart;
			if ( clipEnd && end > workEnd )
				end = workEnd;
			return inside ? DefaultableBoolean.True : DefaultableBoolean.False;
		}

		/// <summary>Short name set for the day (empty: the culture's).</summary>
		public string ShortDescription
		{
			get { return this.shortDescription; }
			set { this.shortDescription = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>Long name set for the day (empty: the culture's).</summary>
		public string LongDescription
		{
			get { return this.longDescription; }
			set { this.longDescription = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>The short name shown.</summary>
		public string ShortDescriptionResolved
		{
			get { return this.shortDescription.Length > 0 ? this.shortDescription : CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName( this.dayOfTheWeek ); }
		}

		/// <summary>The long name shown.</summary>
		public string LongDescriptionResolved
		{
			get { return this.longDescription.Length > 0 ? this.longDescription : CultureInfo.CurrentCulture.DateTimeFormat.GetDayName( this.dayOfTheWeek ); }
		}

		/// <summary>Appearance of the day's header.</summary>
		public Infragistics.Win.AppearanceBase HeaderAppearance
		{
			get
			{
				if ( this.headerAppearance == null )
					this.headerAppearance = new Infragistics.Win.Appearance();
				return this.headerAppearance;
			}
		}

		/// <summary>Whether a header appearance has been made.</summary>
		public bool HasHeaderAppearance
		{
			get { return this.headerAppearance != null; }
		}

		/// <summary>Returns the long name.</summary>
		public override string ToString()
		{
			return this.LongDescriptionResolved;
		}
	}
}
