// Stand-in for the missing rest of the control library: a week of the year (its number), whose settings apply to that week of every year.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The calendar info's object for a week of the year (its number), whose settings apply to that week of every year (the views repaint when its settings change).</summary>
	public class WeekOfYear : SubObjectBase
	{
	}
}
