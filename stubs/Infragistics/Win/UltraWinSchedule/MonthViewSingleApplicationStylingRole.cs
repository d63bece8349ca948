// Stand-in for the missing rest of the control library: the styled areas of the month view.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The styled areas of the month view.</summary>
	public enum MonthViewSingleApplicationStylingRole
	{
		/// <summary>The control area.</summary>
		MonthViewSingleControlArea,
	}
}
