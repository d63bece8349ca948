// Stand-in for the missing rest of the control library: handler of the schedule event that takes OwnerDataErrorEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="OwnerDataErrorEventArgs"/>.</summary>
	public delegate void OwnerDataErrorEventHandler( object sender, OwnerDataErrorEventArgs e );
}
