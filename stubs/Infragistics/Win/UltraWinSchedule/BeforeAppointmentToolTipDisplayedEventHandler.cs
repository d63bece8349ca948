// Stand-in for the missing rest of the control library: handler of the event raised before an appointment's tooltip shows.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before an appointment's tooltip shows.</summary>
	public delegate void BeforeAppointmentToolTipDisplayedEventHandler( object sender, BeforeAppointmentToolTipDisplayedEventArgs e );
}
