// Stand-in for the missing rest of the control library: what a day element of a month or week view offers its accessible object.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What a day element of a month or week view offers its accessible object.</summary>
	internal interface IAccessibleDayUIElement
	{
		/// <summary>The accessible object of the day.</summary>
		AccessibleObject AccessibilityInstance { get; }
		/// <summary>The date.</summary>
		DateTime Date { get; }
		/// <summary>The accessible object next to an activity element.</summary>
		AccessibleObject NavigateActivities(UIElement activityUIElement, AccessibleNavigation navdir);
		/// <summary>The day element.</summary>
		UIElement DayUIElement { get; }
		/// <summary>The day.</summary>
		Day Day { get; }
		/// <summary>The activity elements of the day.</summary>
		ArrayList GetAccessibleActivityUIElements();
		/// <summary>The element holding the day's multi-day activities.</summary>
		UIElement MultiDayActivityContainingUIElement { get; }
		/// <summary>The element grouping the days (the week).</summary>
		UIElement DayGroupingUIElement { get; }
	}
}
