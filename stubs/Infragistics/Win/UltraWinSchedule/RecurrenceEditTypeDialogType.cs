// Stand-in for the missing rest of the control library: what the recurrence edit type dialog asks for.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What the recurrence edit type dialog asks for.</summary>
	public enum RecurrenceEditTypeDialogType
	{
		/// <summary>Open.</summary>
		Open,
		/// <summary>Delete.</summary>
		Delete,
	}
}
