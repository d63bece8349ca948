// Stand-in for the missing rest of the control library: the order Ctrl+Tab walks the MDI tabs in.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The order Ctrl+Tab walks the MDI tabs in.</summary>
	public enum MdiTabNavigationMode
	{
		/// <summary>The order the forms were last active in.</summary>
		ActivationOrder,
		/// <summary>The order of the tabs.</summary>
		VisibleOrder,
	}
}
