// Stand-in for the missing rest of the control library: a note for a day of the calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A note: a text for a day.</summary>
	[Serializable]
	public class Note : ActivityBase
	{
		/// <summary>Width of a note in edit mode.</summary>
		public const int EDIT_MODE_RECT_WIDTH = 200;
		/// <summary>Height of a note in edit mode.</summary>
		public const int EDIT_MODE_RECT_HEIGHT = 100;

		private DateTime date;

		/// <summary>Creates a note for a day.</summary>
		public Note( DateTime date, string description )
		{
			this.date = date.Date;
			if ( description != null )
				this.Description = description;
		}

		/// <summary>The day of the note.</summary>
		public DateTime Date
		{
			get { return this.date; }
			set { this.date = value.Date; this.NotifyPropChange( PropertyIds.StartDate ); }
		}

		/// <summary>Start of the day.</summary>
		public override DateTime StartDateTime
		{
			get { return this.date; }
			set { this.Date = value; }
		}

		/// <summary>End of the day.</summary>
		public override DateTime EndDateTime
		{
			get { return this.date.AddDays( 1 ); }
			set { }
		}

		/// <summary>Returns the description.</summary>
		public override string ToString()
		{
			return this.Description;
		}
	}
}
