// Stand-in for the missing rest of the control library: what shows while a tab group is maximized.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>What shows while a tab group is maximized.</summary>
	public enum MaximizedMdiTabGroupDisplayStyle
	{
		/// <summary>The other groups stay, made small.</summary>
		Compressed,
		/// <summary>Only the maximized group shows.</summary>
		ShowMaximizedGroupOnly,
	}
}
