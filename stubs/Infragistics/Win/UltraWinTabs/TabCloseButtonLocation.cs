// Stand-in for the missing rest of the control library: where the close button of tabs is placed.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Where the close button is placed.</summary>
	public enum TabCloseButtonLocation
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>No close button.</summary>
		None,
		/// <summary>In the header area.</summary>
		HeaderArea,
		/// <summary>At the right.</summary>
		Right,
		/// <summary>On each tab.</summary>
		Tab,
	}
}
