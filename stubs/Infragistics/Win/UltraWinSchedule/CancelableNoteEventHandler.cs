// Stand-in for the missing rest of the control library: handler of the schedule event that takes CancelableNoteEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="CancelableNoteEventArgs"/>.</summary>
	public delegate void CancelableNoteEventHandler( object sender, CancelableNoteEventArgs e );
}
