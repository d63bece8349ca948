// Stand-in for the missing rest of the control library: handler of the schedule event that takes NoteDataErrorEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="NoteDataErrorEventArgs"/>.</summary>
	public delegate void NoteDataErrorEventHandler( object sender, NoteDataErrorEventArgs e );
}
