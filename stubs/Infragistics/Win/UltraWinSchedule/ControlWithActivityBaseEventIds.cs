// Stand-in for the missing rest of the control library: the ids of the events shared by the schedule controls that show activities.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Ids of the events of <see cref="ControlWithActivityBase"/>.</summary>
	public enum ControlWithActivityBaseEventIds
	{
		/// <summary>AppointmentResizing</summary>
		AppointmentResizing,
		/// <summary>AppointmentResized</summary>
		AppointmentResized,
		/// <summary>AppointmentsDragging</summary>
		AppointmentsDragging,
		/// <summary>AppointmentsDragDrop</summary>
		AppointmentsDragDrop,
	}
}
