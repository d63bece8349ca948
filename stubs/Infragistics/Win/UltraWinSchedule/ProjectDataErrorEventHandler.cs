// Stand-in for the missing rest of the control library: handler of the schedule event that takes ProjectDataErrorEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="ProjectDataErrorEventArgs"/>.</summary>
	public delegate void ProjectDataErrorEventHandler( object sender, ProjectDataErrorEventArgs e );
}
