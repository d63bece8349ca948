// Stand-in for the missing rest of the control library: handler of the schedule event that takes OwnerDataInitializedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="OwnerDataInitializedEventArgs"/>.</summary>
	public delegate void OwnerDataInitializedEventHandler( object sender, OwnerDataInitializedEventArgs e );
}
