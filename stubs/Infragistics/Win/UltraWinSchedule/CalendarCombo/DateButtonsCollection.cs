// Stand-in for the missing rest of the control library: the date buttons of a calendar combo.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>The date buttons of a calendar combo.</summary>
	public class DateButtonsCollection : Collection<DateButton>
	{
	}
}
