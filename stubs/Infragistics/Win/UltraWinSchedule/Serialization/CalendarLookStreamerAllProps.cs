// Stand-in for the missing rest of the control library: what UltraCalendarLook.Save writes and Load reads.
using System;

namespace Infragistics.Win.UltraWinSchedule.Serialization
{
	/// <summary>The saved settings of a calendar look (its view style).</summary>
	[Serializable]
	internal class CalendarLookStreamerAllProps
	{
		private ViewStyle viewStyle;

		internal CalendarLookStreamerAllProps(UltraCalendarLook calendarLook, CalendarLookCategories categories)
		{
			this.viewStyle = calendarLook.ViewStyle;
		}

		/// <summary>The saved view style.</summary>
		internal ViewStyle ViewStyle { get { return this.viewStyle; } }
	}
}
