// Stand-in for the missing rest of the control library: handler of the schedule event that takes InitializeYearEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="InitializeYearEventArgs"/>.</summary>
	public delegate void InitializeYearEventHandler( object sender, InitializeYearEventArgs e );
}
