// Stand-in for the missing rest of the control library: handler of the schedule event that takes NoteEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="NoteEventArgs"/>.</summary>
	public delegate void NoteEventHandler( object sender, NoteEventArgs e );
}
