// Stand-in for the missing rest of the control library: which end of an appointment a resize moves.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which end of an appointment a resize moves.</summary>
	public enum AppointmentResizeType
	{
		/// <summary>ResizeStartDateTime.</summary>
		ResizeStartDateTime,
		/// <summary>ResizeEndDateTime.</summary>
		ResizeEndDateTime,
		/// <summary>ResizeStartTime.</summary>
		ResizeStartTime,
		/// <summary>ResizeEndTime.</summary>
		ResizeEndTime,
		/// <summary>AdjustStartDateTime.</summary>
		AdjustStartDateTime,
		/// <summary>AdjustEndDateTime.</summary>
		AdjustEndDateTime,
		/// <summary>StartDateTime.</summary>
		StartDateTime = ResizeStartDateTime,
		/// <summary>EndDateTime.</summary>
		EndDateTime = ResizeEndDateTime,
	}
}
