// Stand-in for the missing rest of the control library: one day shown by the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One day shown by the day view.</summary>
	public class VisibleDay : ISelectableItem
	{
		private UltraDayView dayView;
		private DateTime date;

		internal VisibleDay( UltraDayView dayView, DateTime date )
		{
			this.dayView = dayView;
			this.date = date.Date;
		}

		/// <summary>The date of the day.</summary>
		public DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>The day view that shows the day.</summary>
		public UltraDayView DayView
		{
			get { return this.dayView; }
		}

		/// <summary>The calendar info's day object of the date.</summary>
		public Day Day
		{
			get { return this.dayView.CalendarInfo == null ? null : this.dayView.CalendarInfo.GetDay( this.date, true ); }
		}

		/// <summary>Whether the day is among the day view's selected visible days.</summary>
		public bool Selected
		{
			get { return this.dayView.SelectedVisibleDays.Exists( this.date ); }
		}

		/// <summary>Same as Selected.</summary>
		public bool IsSelected
		{
			get { return this.Selected; }
		}

		private string text;

		/// <summary>Text shown in the day's header instead of the date, when set.</summary>
		public string Text
		{
			get { return this.text ?? string.Empty; }
			set { this.text = value; }
		}

		/// <summary>Returns the date.</summary>
		public override string ToString()
		{
			return this.date.ToLongDateString();
		}

		#region ISelectableItem
		bool ISelectableItem.IsSelectable { get { return true; } }
		bool ISelectableItem.IsSelected { get { return this.Selected; } }
		bool ISelectableItem.IsDraggable { get { return false; } }
		bool ISelectableItem.IsTabStop { get { return false; } }
		#endregion ISelectableItem
	}
}
