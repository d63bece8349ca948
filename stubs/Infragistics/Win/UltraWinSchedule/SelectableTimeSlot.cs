// Stand-in for the missing rest of the control library: a time slot of a day view column as a selectable item.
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
	/// <summary>A time slot of a day view column as a selectable item: its start and end, column day and owner.</summary>
	public class SelectableTimeSlot : ISelectableItem
	{
		private UltraDayView dayView;
		private DateTime startDateTime;
		private DateTime endDateTime;
		private SelectableTimeSlotType type;
		private int overallPosition;
		private Owner owner;
		private VisibleDay visibleDay;

		internal SelectableTimeSlot( UltraDayView dayView, DateTime startDateTime, DateTime endDateTime, SelectableTimeSlotType type, int overallPosition, Owner owner, VisibleDay visibleDay )
		{
			this.dayView = dayView;
			this.startDateTime = startDateTime;
			// The slot's last minute: a time slot element ends at second 59 of it.
			this.endDateTime = endDateTime.AddSeconds( -endDateTime.Second );
			this.type = type;
			this.overallPosition = overallPosition;
			this.owner = owner;
			this.visibleDay = visibleDay;
		}

		/// <summary>Start of the slot.</summary>
		public DateTime StartDateTime { get { return this.startDateTime; } }

		/// <summary>End of the slot.</summary>
		public DateTime EndDateTime { get { return this.endDateTime; } }

		/// <summary>What the slot stands for.</summary>
		public SelectableTimeSlotType Type { get { return this.type; } set { this.type = value; } }

		/// <summary>Position of the slot across all columns.</summary>
		public int OverallPosition { get { return this.overallPosition; } }

		/// <summary>The owner of the slot's column.</summary>
		public Owner Owner { get { return this.owner; } }

		/// <summary>The day of the slot's column.</summary>
		public VisibleDay VisibleDay { get { return this.visibleDay; } }

		/// <summary>Whether the slot lies in the selected range.</summary>
		public bool IsSelected
		{
			get
			{
				SelectedTimeSlotRange range = this.dayView.SelectedTimeSlotRange;
				return range != null && this.startDateTime >= range.StartDateTime && this.startDateTime <= range.EndDateTime;
			}
		}

		/// <summary>Whether the slot stands for a time slot element (same start and owner).</summary>
		internal bool IsAssociatedWith( TimeSlotUIElement element )
		{
			return element != null && element.StartDateTime == this.startDateTime && element.Owner == this.owner;
		}

		/// <summary>Moves the slot by a number of time slots (of the day view's interval).</summary>
		internal void OffsetTimeSlot( int count )
		{
			TimeSpan offset = TimeSpan.FromMinutes( count * (int)this.dayView.TimeSlotInterval );
			this.startDateTime += offset;
			this.endDateTime += offset;
			this.overallPosition += count;
		}

		bool ISelectableItem.IsSelectable { get { return true; } }
		bool ISelectableItem.IsSelected { get { return this.IsSelected; } }
		bool ISelectableItem.IsDraggable { get { return false; } }
		bool ISelectableItem.IsTabStop { get { return false; } }
	}
}
