// Stand-in for the missing rest of the control library: which times a timeline appointment shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which times a timeline appointment shows.</summary>
	public enum TimelineViewAppointmentTimeVisibility
	{
		/// <summary>None.</summary>
		None,
		/// <summary>StartDateTime.</summary>
		StartDateTime,
		/// <summary>EndDateTime.</summary>
		EndDateTime,
		/// <summary>BothSeparate.</summary>
		BothSeparate,
		/// <summary>BothOnLeft.</summary>
		BothOnLeft,
		/// <summary>BothOnRight.</summary>
		BothOnRight,
	}
}
