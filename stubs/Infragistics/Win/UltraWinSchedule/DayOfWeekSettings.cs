// Stand-in for the missing rest of the control library: an owner's own settings for one day of the week (work day and working hours).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>An owner's own settings for one day of the week; what is not set comes from the calendar info's DaysOfWeek.</summary>
	[Serializable]
	public class DayOfWeekSettings : SubObjectBase
	{
		private System.DayOfWeek dayOfTheWeek;
		private DefaultableBoolean isWorkDay = DefaultableBoolean.Default;
		private DateTime? workDayStartTime;
		private DateTime? workDayEndTime;

		internal DayOfWeekSettings( System.DayOfWeek dayOfTheWeek )
		{
			this.dayOfTheWeek = dayOfTheWeek;
		}

		/// <summary>Which day of the week.</summary>
		public System.DayOfWeek DayOfTheWeek
		{
			get { return this.dayOfTheWeek; }
		}

		/// <summary>Whether the day is a work day for the owner (Default: as the calendar info says).</summary>
		public DefaultableBoolean IsWorkDay
		{
			get { return this.isWorkDay; }
			set { this.isWorkDay = value; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>Start of the owner's working hours.</summary>
		public DateTime WorkDayStartTime
		{
			get { return this.workDayStartTime ?? DateTime.MinValue.AddHours( 8 ); }
			set { this.workDayStartTime = DateTime.MinValue + value.TimeOfDay; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>End of the owner's working hours.</summary>
		public DateTime WorkDayEndTime
		{
			get { return this.workDayEndTime ?? DateTime.MinValue.AddHours( 17 ); }
			set { this.workDayEndTime = DateTime.MinValue + value.TimeOfDay; this.NotifyPropChange( PropertyIds.DaysOfWeek ); }
		}

		/// <summary>Whether IsWorkDay was set.</summary>
		public bool ShouldSerializeIsWorkDay()
		{
			return this.isWorkDay != DefaultableBoolean.Default;
		}

		/// <summary>Whether WorkDayStartTime was set.</summary>
		public bool ShouldSerializeWorkDayStartTime()
		{
			return this.workDayStartTime.HasValue;
		}

		/// <summary>Whether WorkDayEndTime was set.</summary>
		public bool ShouldSerializeWorkDayEndTime()
		{
			return this.workDayEndTime.HasValue;
		}
	}
}
