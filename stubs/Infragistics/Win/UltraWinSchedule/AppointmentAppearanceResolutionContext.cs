// Stand-in for the missing rest of the control library: which part of a timeline appointment an appearance is resolved for.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which part of a timeline appointment an appearance is resolved for.</summary>
	public enum AppointmentAppearanceResolutionContext
	{
		/// <summary>Appointment.</summary>
		Appointment,
		/// <summary>Subject.</summary>
		Subject,
	}
}
