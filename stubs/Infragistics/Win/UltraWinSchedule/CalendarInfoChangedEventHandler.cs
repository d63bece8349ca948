// Stand-in for the missing rest of the control library: handler of the schedule event that takes CalendarInfoChangedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="CalendarInfoChangedEventArgs"/>.</summary>
	public delegate void CalendarInfoChangedEventHandler( object sender, CalendarInfoChangedEventArgs e );
}
