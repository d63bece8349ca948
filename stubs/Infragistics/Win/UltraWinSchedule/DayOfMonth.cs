// Stand-in for the missing rest of the control library: a day of the month, whose settings apply to that day of every month.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The calendar info's object for a day of the month, whose settings apply to that day of every month (the views repaint when its settings change).</summary>
	public class DayOfMonth : SubObjectBase
	{
	}
}
