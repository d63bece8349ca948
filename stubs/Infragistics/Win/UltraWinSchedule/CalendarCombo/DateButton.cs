// Stand-in for the missing rest of the control library: a button under the drop-down calendar of a calendar combo (e.g. Today).
using System;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>A button under the drop-down calendar of a calendar combo; by default it picks today.</summary>
	public class DateButton
	{
		private string caption = "Today";
		private DateButtonType type = DateButtonType.Today;

		/// <summary>Creates a Today button.</summary>
		public DateButton()
		{
		}

		/// <summary>Text of the button.</summary>
		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value == null ? string.Empty : value; }
		}

		/// <summary>What the button picks.</summary>
		public DateButtonType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>The date the button picks, or null for None.</summary>
		internal DateTime? GetDate()
		{
			if ( this.type == DateButtonType.None )
				return null;
			return DateTime.Today;
		}
	}
}
