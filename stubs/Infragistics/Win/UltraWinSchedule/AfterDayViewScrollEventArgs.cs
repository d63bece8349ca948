// Stand-in for the missing rest of the control library: arguments of the event raised after the day view scrolled.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after the day view scrolled: the new first time slot, or the new first column date and owner.</summary>
	public class AfterDayViewScrollEventArgs : EventArgs
	{
		private TimeSlot timeSlot;
		private DateTime date;
		private Owner owner;
		private DayViewScrollType scrollType;

		/// <summary>Creates the arguments of a vertical (time slot) scroll.</summary>
		public AfterDayViewScrollEventArgs( TimeSlot timeSlot )
		{
			this.timeSlot = timeSlot;
		}

		/// <summary>Creates the arguments of a horizontal (column or group) scroll.</summary>
		public AfterDayViewScrollEventArgs( DateTime date, Owner owner, DayViewScrollType scrollType )
		{
			this.date = date;
			this.owner = owner;
			this.scrollType = scrollType;
		}

		/// <summary>The new first visible time slot of a vertical scroll.</summary>
		public TimeSlot NewFirstVisibleTimeSlot { get { return this.timeSlot; } }

		/// <summary>The date of the new first column of a horizontal scroll.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The owner of the new first column of a horizontal scroll.</summary>
		public Owner Owner { get { return this.owner; } }

		/// <summary>What scrolled horizontally.</summary>
		public DayViewScrollType ScrollType { get { return this.scrollType; } }
	}
}
