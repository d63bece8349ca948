// Stand-in for the missing rest of the control library: how a view that groups by owner shows more owners than fit.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How a view that groups by owner shows more owners than fit.</summary>
	public enum OwnerNavigationStyle
	{
		/// <summary>All owners are fitted into the view.</summary>
		Fit,
		/// <summary>The owners scroll.</summary>
		Scrolling,
	}
}
