// Stand-in for the missing rest of the control library: the phase of an appointment drag.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The phase of an appointment drag.</summary>
	public enum AppointmentDragPhase
	{
		/// <summary>Starting.</summary>
		Starting,
		/// <summary>Beginning.</summary>
		Beginning,
		/// <summary>Moving.</summary>
		Moving,
		/// <summary>CopyStatusChanging.</summary>
		CopyStatusChanging,
		/// <summary>Ending.</summary>
		Ending,
	}
}
