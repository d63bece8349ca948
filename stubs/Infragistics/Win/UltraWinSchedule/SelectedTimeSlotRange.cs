// Stand-in for the missing rest of the control library: the range of time slots selected in the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The range of time slots selected in the day view: start and end in time order, the ends
	/// as the user picked them, and the date of the column the selection was made in.
	/// </summary>
	public class SelectedTimeSlotRange
	{
		private UltraDayView dayView;
		private DateTime startAsSelected;
		private DateTime endAsSelected;
		private DateTime selectionDate;
		private bool hasSelectionDate;

		internal SelectedTimeSlotRange( UltraDayView dayView, DateTime start, DateTime end )
		{
			this.dayView = dayView;
			this.SetRange( start, end );
		}

		/// <summary>The earlier end of the range.</summary>
		public DateTime StartDateTime
		{
			get { return this.startAsSelected <= this.endAsSelected ? this.startAsSelected : this.endAsSelected; }
		}

		/// <summary>The later end of the range.</summary>
		public DateTime EndDateTime
		{
			get { return this.startAsSelected <= this.endAsSelected ? this.endAsSelected : this.startAsSelected; }
		}

		/// <summary>The end the selection was started at.</summary>
		public DateTime StartDateTimeAsSelectedByUser
		{
			get { return this.startAsSelected; }
		}

		/// <summary>The end the selection was extended to.</summary>
		public DateTime EndDateTimeAsSelectedByUser
		{
			get { return this.endAsSelected; }
		}

		/// <summary>Index of the time slot of the start.</summary>
		public int StartDateTimeSlotIndex
		{
			get { return this.SlotIndex( this.StartDateTime ); }
		}

		/// <summary>Index of the time slot of the end.</summary>
		public int EndDateTimeSlotIndex
		{
			get { return this.SlotIndex( this.EndDateTime ); }
		}

		/// <summary>Index of the time slot of the end the selection was started at.</summary>
		public int StartDateTimeSlotIndexAsSelectedByUser
		{
			get { return this.SlotIndex( this.startAsSelected ); }
		}

		/// <summary>Index of the time slot of the end the selection was extended to.</summary>
		public int EndDateTimeSlotIndexAsSelectedByUser
		{
			get { return this.SlotIndex( this.endAsSelected ); }
		}

		/// <summary>Whether the date of the selection's column is set.</summary>
		internal bool HasSelectionDate
		{
			get { return this.hasSelectionDate; }
		}

		/// <summary>The column date of the selection's start.</summary>
		internal DateTime SelectionDateStart
		{
			get { return this.hasSelectionDate ? this.selectionDate : this.StartDateTime.Date; }
		}

		/// <summary>The column date of the selection's end.</summary>
		internal DateTime SelectionDateEnd
		{
			get { return this.hasSelectionDate ? this.selectionDate.AddDays( ( this.EndDateTime.Date - this.StartDateTime.Date ).Days ) : this.EndDateTime.Date; }
		}

		/// <summary>Sets the date of the column the selection was made in.</summary>
		internal void SetSelectionDate( object date )
		{
			if ( date is DateTime )
				this.SetSelectionDate( (DateTime)date );
		}

		/// <summary>Sets the date of the column the selection was made in.</summary>
		internal void SetSelectionDate( DateTime date )
		{
			this.selectionDate = date.Date;
			this.hasSelectionDate = true;
		}

		/// <summary>Sets both ends, as the user picked them.</summary>
		internal void SetRange( DateTime start, DateTime end )
		{
			this.startAsSelected = start;
			this.endAsSelected = end;
		}

		/// <summary>Moves both ends (and the selection date) by a number of days.</summary>
		internal void OffsetStartAndEndDates( double days )
		{
			this.startAsSelected = this.startAsSelected.AddDays( days );
			this.endAsSelected = this.endAsSelected.AddDays( days );
			if ( this.hasSelectionDate )
				this.selectionDate = this.selectionDate.AddDays( days );
		}

		/// <summary>A copy of the range.</summary>
		internal SelectedTimeSlotRange Clone()
		{
			SelectedTimeSlotRange copy = new SelectedTimeSlotRange( this.dayView, this.startAsSelected, this.endAsSelected );
			copy.selectionDate = this.selectionDate;
			copy.hasSelectionDate = this.hasSelectionDate;
			return copy;
		}

		private int SlotIndex( DateTime dateTime )
		{
			int minutes = Math.Max( 1, (int)this.dayView.TimeSlotInterval );
			return (int)dateTime.TimeOfDay.TotalMinutes / minutes;
		}
	}
}
