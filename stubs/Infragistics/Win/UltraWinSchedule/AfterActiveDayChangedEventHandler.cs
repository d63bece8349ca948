// Stand-in for the missing rest of the control library: handler of the schedule event that takes AfterActiveDayChangedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="AfterActiveDayChangedEventArgs"/>.</summary>
	public delegate void AfterActiveDayChangedEventHandler( object sender, AfterActiveDayChangedEventArgs e );
}
