// Stand-in for the missing rest of the control library: handler of the schedule event that takes InitializeMonthEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="InitializeMonthEventArgs"/>.</summary>
	public delegate void InitializeMonthEventHandler( object sender, InitializeMonthEventArgs e );
}
