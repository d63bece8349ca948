// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeSelectedNotesEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeSelectedNotesEventArgs"/>.</summary>
	public delegate void BeforeSelectedNotesEventHandler( object sender, BeforeSelectedNotesEventArgs e );
}
