// Stand-in for the missing rest of the control library: the handler of the calendar look's changed event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The handler of the calendar look's changed event.</summary>
	public delegate void CalendarLookChangedEventHandler(object sender, CalendarLookChangedEventArgs e);
}
