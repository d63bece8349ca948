// Stand-in for the missing rest of the control library: handler of the timeline view event raised before an appointment tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before an appointment tooltip shows.</summary>
	public delegate void AppointmentToolTipDisplayingHandler( object sender, AppointmentToolTipDisplayingEventArgs e );
}
