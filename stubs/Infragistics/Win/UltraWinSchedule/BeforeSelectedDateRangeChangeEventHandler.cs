// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeSelectedDateRangeChangeEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeSelectedDateRangeChangeEventArgs"/>.</summary>
	public delegate void BeforeSelectedDateRangeChangeEventHandler( object sender, BeforeSelectedDateRangeChangeEventArgs e );
}
