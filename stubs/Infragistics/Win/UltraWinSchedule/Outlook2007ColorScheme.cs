// Stand-in for the missing rest of the control library: the colours the schedule controls use in the Office 2007 view style (one scheme per owner colour).
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The colours of the Office 2007 view style, derived from one base colour (blue by default).</summary>
	public class Outlook2007ColorScheme
	{
		private readonly Color baseColor;

		/// <summary>Creates a scheme from a base colour.</summary>
		public Outlook2007ColorScheme(Color baseColor)
		{
			this.baseColor = baseColor;
		}

		/// <summary>The base colour.</summary>
		public Color BaseColor { get { return this.baseColor; } }

		private Color Blend(double towardsWhite)
		{
			return Color.FromArgb(
				(int)(this.baseColor.R + (255 - this.baseColor.R) * towardsWhite),
				(int)(this.baseColor.G + (255 - this.baseColor.G) * towardsWhite),
				(int)(this.baseColor.B + (255 - this.baseColor.B) * towardsWhite));
		}

		/// <summary>The back colour of a day of the current month.</summary>
		public Color DayBackColor { get { return Color.White; } }

		/// <summary>The back colour of a day of the other months.</summary>
		public Color AlternateMonthDayBackColor { get { return this.Blend(0.85); } }

		/// <summary>The border colour of the days.</summary>
		public Color DayBorderColor { get { return this.Blend(0.45); } }

		/// <summary>The border colour of today.</summary>
		public Color CurrentDayBorderColor { get { return Color.FromArgb(235, 137, 0); } }

		/// <summary>The back colour of the selected days in the month view.</summary>
		public Color SelectedDayBackColorMonthViewSingle { get { return this.Blend(0.7); } }

		/// <summary>The back colour of the headers.</summary>
		public Color HeaderBackColor { get { return this.Blend(0.75); } }

		/// <summary>The back colour of a header under the mouse.</summary>
		public Color HotTrackingHeaderBackColor { get { return this.Blend(0.6); } }

		/// <summary>The second (gradient) back colour of the headers.</summary>
		public Color HeaderBackColor2 { get { return this.Blend(0.55); } }

		/// <summary>The second (gradient) back colour of a header under the mouse.</summary>
		public Color HotTrackingHeaderBackColor2 { get { return this.Blend(0.4); } }

		/// <summary>The text colour of owner headers.</summary>
		public Color OwnerForeColor { get { return Color.Black; } }

		/// <summary>The border colour of the week headers.</summary>
		public Color WeekHeaderBorderColor { get { return this.Blend(0.45); } }

		/// <summary>The text colour of the week headers.</summary>
		public Color WeekHeaderForeColor { get { return Color.Black; } }

		/// <summary>The text colour of the "click to add" prompt.</summary>
		public Color ClickToAddIndicatorForeColor { get { return Color.Gray; } }

		/// <summary>The text colour of the control.</summary>
		public Color ControlForeColor { get { return Color.Black; } }

		/// <summary>The border colour of the control.</summary>
		public Color ControlBorderColor { get { return this.Blend(0.45); } }

		/// <summary>The back colour of the control.</summary>
		public Color ControlBackColor { get { return Color.White; } }

		/// <summary>The back colour of appointments (gradient start).</summary>
		public Color AppointmentBackColor { get { return Color.White; } }

		/// <summary>The back colour of appointments (gradient end).</summary>
		public Color AppointmentBackColor2 { get { return this.Blend(0.85); } }

		/// <summary>The border colour of appointments.</summary>
		public Color AppointmentBorderColor { get { return this.Blend(0.3); } }

		/// <summary>The back colour of holidays (gradient start).</summary>
		public Color HolidayBackColor { get { return this.Blend(0.8); } }

		/// <summary>The back colour of holidays (gradient end).</summary>
		public Color HolidayBackColor2 { get { return this.Blend(0.6); } }

		/// <summary>The border colour of holidays.</summary>
		public Color HolidayBorderColor { get { return this.Blend(0.3); } }

		/// <summary>The back colour of the all-day event area.</summary>
		public Color AllDayEventAreaBackColor { get { return this.Blend(0.85); } }

		/// <summary>The back colour of the selected part of the all-day event area.</summary>
		public Color SelectedAllDayEventAreaBackColor { get { return this.Blend(0.6); } }

		/// <summary>The back colour of the current time indicator.</summary>
		public Color CurrentTimeIndicatorBackColor { get { return Color.FromArgb(247, 212, 133); } }

		/// <summary>The border colour of the current time indicator.</summary>
		public Color CurrentTimeIndicatorBorderColor { get { return Color.FromArgb(235, 137, 0); } }
	}
}
