// Stand-in for the missing rest of the control library: how the tab key moves.
namespace Infragistics.Win
{
	/// <summary>how the tab key moves.</summary>
	public enum TabNavigation
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>NextControl.</summary>
		NextControl,
		/// <summary>NextActivity.</summary>
		NextActivity,
		/// <summary>NextControlOnLastActivity.</summary>
		NextControlOnLastActivity,
		/// <summary>NextControlOnLastCell.</summary>
		NextControlOnLastCell,
	}
}
