// Stand-in for the missing rest of the control library: a day of the year, whose settings apply to that day of every year.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The calendar info's object for a day of the year, whose settings apply to that day of every year (the views repaint when its settings change).</summary>
	public class DayOfYear : SubObjectBase
	{
	}
}
