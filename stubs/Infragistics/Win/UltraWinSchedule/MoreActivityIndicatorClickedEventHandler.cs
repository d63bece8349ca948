// Stand-in for the missing rest of the control library: handler of the event raised when the more-activities indicator of a day is clicked.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised when the more-activities indicator of a day is clicked.</summary>
	public delegate void MoreActivityIndicatorClickedEventHandler( object sender, MoreActivityIndicatorClickedEventArgs e );
}
