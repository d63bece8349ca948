// Stand-in for the missing rest of the control library: handler of the event raised before the user edits a note in place.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before the user edits a note in place.</summary>
	public delegate void BeforeNoteEditEventHandler( object sender, BeforeNoteEditEventArgs e );
}
