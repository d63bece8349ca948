// Stand-in for the missing rest of the control library: the TaskConstraintViolationAction enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TaskConstraintViolationAction.</summary>
	public enum TaskConstraintViolationAction
	{
		/// <summary>DoNothing.</summary>
		DoNothing,
		/// <summary>Override.</summary>
		Override,
	}
}
