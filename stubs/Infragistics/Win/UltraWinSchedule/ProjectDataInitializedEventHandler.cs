// Stand-in for the missing rest of the control library: handler of the schedule event that takes ProjectDataInitializedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="ProjectDataInitializedEventArgs"/>.</summary>
	public delegate void ProjectDataInitializedEventHandler( object sender, ProjectDataInitializedEventArgs e );
}
