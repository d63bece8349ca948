// Stand-in for the missing rest of the control library: the styled areas of the week view.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The styled areas of the week view.</summary>
	public enum WeekViewApplicationStylingRole
	{
		/// <summary>The control area.</summary>
		WeekViewControlArea,
	}
}
