// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeActiveDayChangedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeActiveDayChangedEventArgs"/>.</summary>
	public delegate void BeforeActiveDayChangedEventHandler( object sender, BeforeActiveDayChangedEventArgs e );
}
