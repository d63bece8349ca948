// Stand-in for the missing rest of the control library: handler of the event raised when an appointment drag has ended.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised when an appointment drag has ended.</summary>
	public delegate void AppointmentsDragCompleteEventHandler( object sender, AppointmentsDragCompleteEventArgs e );
}
