// Stand-in for the missing rest of the control library: the base of the calendar info's selected appointments, holidays and notes.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The base of the calendar info's collections of selected activities.</summary>
	public abstract class SelectedActivitiesCollectionBase : SubObjectsCollectionBase
	{
	}
}
