// Stand-in for the missing rest of the control library: one time slot of a day in the day view.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One time slot of a day in the day view: its start and end (times of day).</summary>
	public class TimeSlot
	{
		private DateTime startTime;
		private DateTime endTime;

		internal TimeSlot( DateTime startTime, DateTime endTime )
		{
			this.startTime = startTime;
			this.endTime = endTime;
		}

		/// <summary>Start of the slot.</summary>
		public DateTime StartTime
		{
			get { return this.startTime; }
		}

		/// <summary>End of the slot.</summary>
		public DateTime EndTime
		{
			get { return this.endTime; }
		}

		/// <summary>Length of the slot.</summary>
		public TimeSpan TimeSpanned
		{
			get { return this.endTime - this.startTime; }
		}

		/// <summary>Returns the start and end.</summary>
		public override string ToString()
		{
			return this.startTime.ToShortTimeString() + " - " + this.endTime.ToShortTimeString();
		}
	}
}
