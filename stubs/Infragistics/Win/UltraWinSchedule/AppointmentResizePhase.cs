// Stand-in for the missing rest of the control library: the phase of an appointment resize.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The phase of an appointment resize.</summary>
	public enum AppointmentResizePhase
	{
		/// <summary>Beginning.</summary>
		Beginning,
		/// <summary>Moving.</summary>
		Moving,
		/// <summary>Ending.</summary>
		Ending,
	}
}
