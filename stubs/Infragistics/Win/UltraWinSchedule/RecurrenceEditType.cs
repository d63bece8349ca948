// Stand-in for the missing rest of the control library: whether an edit or delete applies to one occurrence or the whole series.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether an edit or delete applies to one occurrence or the whole series.</summary>
	public enum RecurrenceEditType
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Occurrence.</summary>
		Occurrence = 1,
		/// <summary>Series.</summary>
		Series = 2,
		/// <summary>UserSelect.</summary>
		UserSelect = 3,
	}
}
