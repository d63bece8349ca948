// Stand-in for the missing rest of the control library: handler of the schedule event that takes NoteDataInitializedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="NoteDataInitializedEventArgs"/>.</summary>
	public delegate void NoteDataInitializedEventHandler( object sender, NoteDataInitializedEventArgs e );
}
