// Stand-in for the missing rest of the control library: one column (date and owner) in view in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One column in view in the day view: its date, owner and index, and whether more items lie above or below the visible slots.</summary>
	public class InViewColumn
	{
		private UltraDayView dayView;
		private DateTime date;
		private Owner owner;
		private int index;

		internal InViewColumn( UltraDayView dayView, DateTime date, Owner owner, int index )
		{
			this.dayView = dayView;
			this.date = date.Date;
			this.owner = owner;
			this.index = index;
		}

		/// <summary>The date of the column.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The owner of the column.</summary>
		public Owner Owner { get { return this.owner; } }

		/// <summary>Index of the column among the columns in view.</summary>
		public int Index { get { return this.index; } }

		/// <summary>Whether items lie above the visible time slots.</summary>
		internal bool ShowMoreItemsUpIndicator;

		/// <summary>Whether items lie below the visible time slots.</summary>
		internal bool ShowMoreItemsDownIndicator;

		/// <summary>Whether the column is in the same group as a column of a date and owner.</summary>
		internal bool IsInSameGroup( DateTime date, Owner owner )
		{
			switch ( this.dayView.GroupingStyle )
			{
				case DayViewGroupingStyle.DateWithinOwner:
					return this.owner == owner;
				case DayViewGroupingStyle.OwnerWithinDate:
					return this.date == date.Date;
				default:
					return true;
			}
		}

		/// <summary>Whether an all-day event shows in the column.</summary>
		internal bool IsAllDayEventInColumn( AllDayEvent allDayEvent )
		{
			if ( allDayEvent == null || !allDayEvent.IsDateInRange( this.date ) )
				return false;
			Appointment appt = allDayEvent.EventReference as Appointment;
			if ( appt == null || this.owner == null || this.dayView.GroupingStyle == DayViewGroupingStyle.NoGrouping )
				return true;
			return appt.Owner == this.owner || ( appt.Owner == null && this.owner.IsUnassigned );
		}
	}
}
