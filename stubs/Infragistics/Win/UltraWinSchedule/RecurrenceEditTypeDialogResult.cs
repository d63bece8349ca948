// Stand-in for the missing rest of the control library: the choice made in the dialog that asks whether to open or delete one occurrence or the series.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The choice made in the dialog that asks whether to open or delete one occurrence or the series.</summary>
	public enum RecurrenceEditTypeDialogResult
	{
		/// <summary>Cancel.</summary>
		Cancel = 0,
		/// <summary>Occurrence.</summary>
		Occurrence = 1,
		/// <summary>Series.</summary>
		Series = 2,
	}
}
