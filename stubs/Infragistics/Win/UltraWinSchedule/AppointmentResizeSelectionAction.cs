// Stand-in for the missing rest of the control library: what happens to the selection when an appointment is resized.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What happens to the selection when an appointment is resized with the mouse.</summary>
	public enum AppointmentResizeSelectionAction
	{
		/// <summary>The selection stays as it is.</summary>
		PreserveExistingSelection,
		/// <summary>The appointment is added to the selection.</summary>
		SelectAppointment,
		/// <summary>The appointment becomes the only selected one.</summary>
		SelectOnlyAppointment,
		/// <summary>The appointment is removed from the selection.</summary>
		UnselectAppointment,
	}
}
